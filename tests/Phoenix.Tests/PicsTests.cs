using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PhoenixDLL.Class.Managers;
using PhoenixDLL.GUI;
using PhoenixDLL.GUI.Seekers;
using Utils.DataBase;
using Xunit;
using static Phoenix.Tests.TestWindows;

namespace Phoenix.Tests
{
    /// <summary>
    /// PhoenixPics (Poto) : les photos d'un patient, par les menus et les boutons de sa fenêtre.
    /// </summary>
    public class PicsTests : IDisposable
    {
        /// <summary>
        /// Each test gets its own database copy and its own temporary folder for the generated
        /// pictures.
        /// </summary>
        private readonly string vDataBase = TestDatabase.UseFreshCopy();
        private readonly string vFolder = Path.Combine(Path.GetTempPath(), "pics-" + Guid.NewGuid());
        private readonly PatientManager vPatient = new PatientManager();
        private readonly PhoenixPics.GUI.fr_Main vFrame;

        /// <summary>
        /// The patient "Durand" is the one SelectPatient finds by typing "Dur".
        /// </summary>
        public PicsTests()
        {
            Directory.CreateDirectory(vFolder);
            vPatient.FamillyName = "Durand";
            vPatient.Surname = "Léa";
            vPatient.Add();
            vFrame = new PhoenixPics.GUI.fr_Main();
            vFrame.Show();
        }

        public void Dispose()
        {
            vFrame.Dispose();
            File.Delete(vDataBase);
            Directory.Delete(vFolder, true);
        }

        /// <summary>
        /// Reads a private field of the main window by reflection, so the names must match the
        /// window's field names.
        /// </summary>
        private T Item<T>(string _Name)
        {
            return (T)typeof(PhoenixPics.GUI.fr_Main).GetField(_Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(vFrame);
        }

        private static void Call(object _Target, string _Method)
        {
            MethodInfo method = _Target.GetType().GetMethod(_Method, BindingFlags.NonPublic | BindingFlags.Instance);
            // Event handlers receive a null sender and EventArgs.Empty, and parameterless methods
            // receive no arguments.
            method.Invoke(_Target, method.GetParameters().Length == 0 ? null : new object[] { null, EventArgs.Empty });
        }

        // Fichier > Sélection d'un patient... : le patient cherché par son nom puis double-cliqué dans fr_PatientSeeker
        private void SelectPatient()
        {
            Answer("fr_PatientSeeker", form =>
            {
                fr_PatientSeeker seeker = (fr_PatientSeeker)form;
                // The name is typed only once, so a repeated call does not restart the search.
                if (seeker.tb_Name.Text == "")
                    seeker.tb_Name.Text = "Dur";
                // Returning false leaves the seeker open until the search has listed at least one
                // row.
                if (seeker.dgv_Results.Rows.Count == 0)
                    return false;
                Call(seeker, "ExecuteDoubleClick");
                return true;
            });
            Item<ToolStripMenuItem>("tsMenu_SelectionPatient").PerformClick();
            // The selection runs on the window's vThread, so the test waits for it to end before
            // reading the window.
            WaitFor(() => !Item<System.Threading.Thread>("vThread").IsAlive);
        }

        private string Picture(string _Name, int _Width, int _Height, ImageFormat _Format)
        {
            string path = Path.Combine(vFolder, _Name);
            using (Bitmap bitmap = new Bitmap(_Width, _Height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                    g.Clear(Color.SteelBlue);
                bitmap.Save(path, _Format);
            }
            return path;
        }

        /// <summary>
        /// Inserts a photo directly through INSERT_Photo, without the window. The same 100×100 JPEG
        /// serves as both picture and thumbnail.
        /// </summary>
        private void StorePhoto(string _Remark)
        {
            byte[] jpeg = File.ReadAllBytes(Picture("photo.jpg", 100, 100, ImageFormat.Jpeg));
            OleDbSql sql = new OleDbSql(vDataBase);
            sql.PrepareProcedure("INSERT_Photo");
            sql.Parameters.Add("[_ID]", OleDbType.Integer).Value = vPatient.IDPatient;
            sql.Parameters.Add("[_Pic]", OleDbType.Binary).Value = jpeg;
            sql.Parameters.Add("[_Thumb]", OleDbType.Binary).Value = jpeg;
            sql.Parameters.Add("[_Rmq]", OleDbType.Variant).Value = _Remark;
            sql.ExecuteNonQueryProcedure();
        }

        private DataTable Photos()
        {
            DataSet ds = new DataSet();
            new OleDbSql(vDataBase).ExecuteSql("SELECT * FROM Photo ORDER BY id_Photo", ref ds);
            return ds.Tables[0];
        }

        private static Size SizeOf(object _Jpeg)
        {
            using (Image image = Image.FromStream(new MemoryStream((byte[])_Jpeg)))
                return image.Size;
        }

        [Fact]
        public void AddedPhotosAreStoredShownAndListedForThePatient()
        {
            SelectPatient();
            string first = Picture("genou.jpg", 300, 240, ImageFormat.Jpeg);
            string second = Picture("dos.png", 600, 900, ImageFormat.Png);
            OpenFileDialog dialog = Item<OpenFileDialog>("ofd_PicturesSelection");
            // Ouverte dans le dossier courant, comme la première fois, non dans celui que Mono a retenu (~/.mono/mwf_config) et qui peut ne plus exister
            dialog.InitialDirectory = Environment.CurrentDirectory;
            // La fenêtre de Mono derrière OpenFileDialog : les deux fichiers tapés dans le nom, puis Ouvrir
            Size thumb = Size.Empty;
            Answer(null, form =>
            {
                Form dialogForm = (Form)typeof(FileDialog).GetField("form", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                // Only the dialog's own private form is answered, and any other window is left
                // alone.
                if (form != dialogForm)
                    return false;
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = "\"" + first + "\" \"" + second + "\"";
                ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
                return true;
            });
            // The first remarks window is accepted with a remark that contains quotes and an
            // accent.
            Answer("fr_Remarks", form =>
            {
                thumb = ((PictureBox)form.Controls["pb_Thumb"]).Image.Size;
                form.Controls["tb_Remark"].Text = "Genou gauche, \"épaule\"";
                ((Button)form.AcceptButton).PerformClick();
                return true;
            });
            // The second remarks window is cancelled. The photo is still stored, with an empty
            // remark.
            Answer("fr_Remarks", form =>
            {
                form.Controls["tb_Remark"].Text = "abandonnée";
                ((Button)form.CancelButton).PerformClick();
                return true;
            });
            Item<ToolStripMenuItem>("tsMenu_AjoutPhoto").PerformClick();

            Assert.Equal(new Size(100, 100), thumb);
            DataTable photos = Photos();
            Assert.Equal(2, photos.Rows.Count);
            Assert.Equal(vPatient.IDPatient, photos.Rows[0]["id_Patient"]);
            // The 300×240 picture is stored at 100×80, and the 600×900 one below at 200×300, both
            // a third of their size.
            Assert.Equal(new Size(100, 80), SizeOf(photos.Rows[0]["BinPic"]));
            Assert.Equal(new Size(100, 100), SizeOf(photos.Rows[0]["Thumb"]));
            Assert.Equal("Genou gauche, \"épaule\"", photos.Rows[0]["Remarques"]);
            Assert.Equal(new Size(200, 300), SizeOf(photos.Rows[1]["BinPic"]));
            Assert.Equal("", photos.Rows[1]["Remarques"]);
            // The list shows each photo's position, not its database id.
            Assert.Equal(new object[] { "1", "2" }, Item<ListBox>("lb_Thumb").Items.Cast<object>().ToArray());
            Assert.Equal(2, Item<ImageList>("ThumbList").Images.Count);

            // Selecting the patient again reloads from the database, which must give the same list
            // as right after adding.
            SelectPatient();
            Assert.Equal(new object[] { "1", "2" }, Item<ListBox>("lb_Thumb").Items.Cast<object>().ToArray());
            Assert.Equal(2, Item<ImageList>("ThumbList").Images.Count);
            Assert.Equal("2 photos", Item<ToolStripStatusLabel>("stl_Photos").Text);
            Assert.Equal("Léa DURAND", Item<ToolStripStatusLabel>("stl_NomPatient").Text);
        }
        [Fact]
        public void SelectedPhotoIsShownWithItsRemarkThenFullScreenUntilDoubleClicked()
        {
            StorePhoto("Cheville");
            SelectPatient();
            Item<ListBox>("lb_Thumb").SelectedIndex = 0;
            PictureBox picture = Item<PictureBox>("pb_Picture");
            Assert.Equal(new Size(100, 100), picture.Image.Size);
            Assert.Equal("Cheville", Item<TextBox>("tb_Remarks").Text);

            bool shown = false;
            Answer("fr_FullScreenPicture", form =>
            {
                fr_FullScreenPicture full = (fr_FullScreenPicture)form;
                // The full-screen window must show the very Image object of pb_Picture.
                shown = full.Image == picture.Image;
                Call(full, "EventDoubleClick_PictureBox");
                return true;
            });
            Call(vFrame, "DoubleClick_PictureBox");
            Assert.True(shown);
        }

        [Fact]
        public void ChangedRemarkIsSaved()
        {
            StorePhoto("Avant");
            SelectPatient();
            Item<ListBox>("lb_Thumb").SelectedIndex = 0;
            Button modify = Item<Button>("btn_Modify");
            TextBox remarks = Item<TextBox>("tb_Remarks");
            // The first click makes the remark editable, and the second saves it and locks it
            // again.
            modify.PerformClick();
            Assert.False(remarks.ReadOnly);
            remarks.Text = "Après \"séance\"";
            modify.PerformClick();

            Assert.Equal("Après \"séance\"", Photos().Rows[0]["Remarques"]);
            Assert.True(remarks.ReadOnly);
        }

        [Fact]
        public void DeletedPhotoIsRemovedOnceConfirmed()
        {
            StorePhoto("Genou");
            StorePhoto("Dos");
            SelectPatient();
            ListBox thumbs = Item<ListBox>("lb_Thumb");
            // Index 1 is "Dos", the second stored, so "Genou" is the one that must remain.
            thumbs.SelectedIndex = 1;
            // Answering No to the confirmation must leave both rows in place.
            Answer(DialogResult.No);
            Item<Button>("btn_Del").PerformClick();
            Assert.Equal(2, Photos().Rows.Count);

            Answer(DialogResult.Yes);
            Item<Button>("btn_Del").PerformClick();
            Assert.Equal("Genou", Photos().Rows.Cast<DataRow>().Single()["Remarques"]);
            Assert.Equal(new object[] { "1" }, thumbs.Items.Cast<object>().ToArray());
            Assert.Single(Item<ImageList>("ThumbList").Images);
        }
    }
}
