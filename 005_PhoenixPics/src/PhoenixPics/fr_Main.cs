/*
 * Drives the main photo window for one patient at a time. Choosing a patient clears the thumbnails
 * and starts a background ThreadPicture run that fills ThumbList and lb_Thumb. Adding photos
 * shrinks each file and inserts it with a thumbnail and a remark. Selecting a list entry loads the
 * full picture and its remark from the database. ThumbList images and lb_Thumb items are parallel
 * lists: the item at index i holds the id_Photo text for the thumbnail at index i, and drawing,
 * lookup and deletion all depend on that alignment.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PhoenixDLL.Class;
using PhoenixDLL.Class.Managers;
using System.Threading;
using PhoenixDLL.GUI;
using Utils.DataBase;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data.OleDb;
using PhoenixDLL.GUI.Seekers;
using Utils.Log;

namespace PhoenixPics.GUI
{
    public partial class fr_Main : Form
    {
        /// <summary>
        /// Database helper shared by every query in this form; it is built from the options path
        /// and MenuClick_Options refreshes its DbPath.
        /// </summary>
        OleDbSql SqlManager = new OleDbSql(Options.GetInstance().Path);
        /// <summary>
        /// Current patient; MenuClick_AddPic does nothing while its IDPatient is -1.
        /// </summary>
        PatientManager pat = new PatientManager();

        //---------------------------------------------------
        // <summary>
        /// Constructeur de la fenetre principale.
        // </summary>
        //---------------------------------------------------
        public fr_Main()
        {
            this.InitializeComponent();
            tsMenu_Options.Visible = Options.Instance.OptionsMenuVisible;
        }

        //---------------------------------------------------
        // <summary>
        /// Evenement de clic sur le menu <c>Selection d'un patient</c>.
        /// Reference a un lancement de thread de traitement de photos.
        // </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //---------------------------------------------------
        private void MenuClick_SelectionPatient( object sender, EventArgs e )
        {
            // Clearing happens before the seeker opens, so the picture and the patient label are
            // reset even when the dialog is cancelled.
            ThumbList.Images.Clear();
            try
            {
                pb_Picture.Image = null;                
                stl_NomPatient.Text = "Aucun patient";
                fr_PatientSeeker vFrmSeeker = new fr_PatientSeeker();

                DialogResult vResult = vFrmSeeker.ShowDialog();
                if ( vResult == DialogResult.OK )
                {
                    pat = vFrmSeeker.SelectedItem;
                    ThumbList.Images.Clear();
                    stl_NomPatient.Text = pat.ToString();
                    // lb_Thumb is emptied together with ThumbList so that both restart at index 0
                    // and stay aligned as the thread appends pairs.
                    lb_Thumb.Items.Clear();

                    ThreadPicture ThreadPic = new ThreadPicture( this );
                    ThreadPic.PatientManager = pat;

                    // The database read runs on a new thread, and ThreadPicture marshals the list
                    // update back onto this form with Invoke.
                    vThread = new Thread( new ThreadStart( ThreadPic.ProcessPicsSelection ) );
                    vThread.Start();
                }
            }
            catch ( Exception ex )
            {
                // Only errors from the seeker or from starting the thread arrive here; exceptions
                // raised inside the background thread are handled in ThreadPicture.
                Log.GetInstance().Write( ex.Message, "Picture.fr_Main.MenuClick_SelectionPatient()", LogType.ERROR );
                MessageBox.Show( ex.Message, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
            }
        }
        //---------------------------------------------------
        // <summary>
        /// Evenement de clic sur le menu <c>Options</c>.
        /// Reference a un appel a la fenetre <see cref="PhoenixDLL.GUI.fr_Options">Options</see>.
        // </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //---------------------------------------------------
        private void MenuClick_Options( object sender, EventArgs e )
        {
            fr_Options vFrmOptions = new fr_Options();
            vFrmOptions.ShowDialog();
            // The path is re-read after the dialog so that later queries use the database chosen
            // in Options.
            SqlManager.DbPath = Options.GetInstance().Path;
        }
        //---------------------------------------------------
        // <summary>
        /// Evenement de clic sur le menu <c>Ajout de photos</c>.
        /// Reference a un appel a la fenetre <c>fr_Remarks</c>.
        // </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //---------------------------------------------------
        private void MenuClick_AddPic( object sender, EventArgs e )
        {
            if ( pat.IDPatient == -1 )
            {
                return;
            }

            DialogResult vResult = ofd_PicturesSelection.ShowDialog();
            if ( vResult == DialogResult.OK )
            {
                // One open connection covers every insert and is closed after the loop, including
                // after an exception, because the catch does not rethrow.
                SqlManager.Open();
                // Five steps per file: one after each of the three parameter stages and the
                // remark, then one after the insert, e.g. 3 files give Maximum 15.
                tspb_ProgressBar.Maximum = ofd_PicturesSelection.FileNames.Length * 5;
                tspb_ProgressBar.Minimum = 0;
                tspb_ProgressBar.Step = 1;
                try
                {
                    foreach ( string NomPhoto in ofd_PicturesSelection.FileNames )
                    {
                        MemoryStream MsTempo = new MemoryStream();
                        // Parameters are added in the order _ID, _Pic, _Thumb, _Rmq; OleDb binds
                        // them by position, so this order must match the procedure's parameters.
                        SqlManager.PrepareProcedure( "INSERT_Photo", false );
                        SqlManager.Parameters.Add( "[_ID]", OleDbType.Integer ).Value = pat.IDPatient;
                        tspb_ProgressBar.PerformStep();

                        Image NewPic;
                        // The stored picture is one third of the source in each dimension, e.g.
                        // 3000x2400 becomes 1000x800, and the source bitmap is disposed right
                        // after scaling.
                        using ( Image SourcePic = new Bitmap( NomPhoto ) )
                            NewPic = new Bitmap( SourcePic, new Size( SourcePic.Width / 3, SourcePic.Height / 3 ) );
                        NewPic.Save( MsTempo, ImageFormat.Jpeg );
                        SqlManager.Parameters.Add( "[_Pic]", OleDbType.Binary ).Value = MsTempo.ToArray();
                        tspb_ProgressBar.PerformStep();

                        // The reduced picture is disposed once a 100x100 copy is made, matching
                        // ThumbList.ImageSize without keeping the aspect ratio; NewPic now holds
                        // the thumbnail.
                        using ( Image ReducedPic = NewPic )
                            NewPic = new Bitmap( ReducedPic, new Size( 100, 100 ) );
                        MsTempo = new MemoryStream();
                        NewPic.Save( MsTempo, ImageFormat.Jpeg );
                        SqlManager.Parameters.Add( "[_Thumb]", OleDbType.Binary ).Value = MsTempo.ToArray();
                        tspb_ProgressBar.PerformStep();

                        // Whatever Remark holds when the dialog closes is stored, whatever the
                        // dialog result.
                        fr_Remarks vFrmRemarks = new fr_Remarks();
                        vFrmRemarks.Image = NewPic;
                        vFrmRemarks.ShowDialog();
                        SqlManager.Parameters.Add( "[_Rmq]", OleDbType.Variant ).Value = vFrmRemarks.Remark;
                        tspb_ProgressBar.PerformStep();
                        
                        // newvalue receives the procedure's returned value; its text is added to
                        // lb_Thumb and later parsed as id_Photo by Event_ListBoxIndexChanged.
                        object newvalue = 0;
                        SqlManager.ExecuteNonQueryProcedure( ref newvalue );

                        // Cleared so the next file starts with an empty parameter list.
                        SqlManager.Parameters.Clear();
                        // Thumbnail and id are appended together so the new entry keeps both lists
                        // aligned.
                        ThumbList.Images.Add( NewPic );
                        lb_Thumb.Items.Add( newvalue.ToString() );
                        tspb_ProgressBar.PerformStep();
                    }
                }
                catch ( Exception ex )
                {
                    // An exception stops the remaining files; photos already inserted stay in the
                    // database and in the lists.
                    Log.Instance.Write( ex.Message, "PhoenixPics.fr_Main.MenuClick_AddPic()", LogType.ERROR );
                    MessageBox.Show( "Une erreur est survenue lors de l'ajout d'une photo.\r\n" + ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error );
                }
                SqlManager.Close();
                tspb_ProgressBar.Value = 0;
            }
        }

        private void Event_ListBoxDrawItem( object sender, DrawItemEventArgs e )
        {
            // Owner drawing paints only the ImageList image at the item's index, and skips indices
            // that have no image.
            if ( e.Index < 0 || ThumbList.Images.Count <= e.Index )
            {
                return;
            }
            ThumbList.Draw( e.Graphics, e.Bounds.Location, e.Index );
        }

        private void Event_ListBoxIndexChanged( object sender, EventArgs e )
        {
            if ( lb_Thumb.SelectedIndex == -1 )
            {
                return;
            }
            // The item text is the photo id; only the first returned row is read, for BinPic and
            // Remarques.
            int id = int.Parse( (string)lb_Thumb.Items[lb_Thumb.SelectedIndex] );
            DataSet vDataSet = new DataSet();
            SqlManager.ExecuteSql( "SELECT * FROM PHOTO WHERE id_Photo = " + id, ref vDataSet );
            Bitmap img = new Bitmap( new MemoryStream( (byte[])vDataSet.Tables[0].Rows[0]["BinPic"] ) );
            string rmq = (string)vDataSet.Tables[0].Rows[0]["Remarques"];
            // The old image is disposed only after the box has switched to the new one, so the
            // PictureBox never shows a disposed image.
            Image OldImg = pb_Picture.Image;
            pb_Picture.Image = img;
            if ( OldImg != null )
            {
                OldImg.Dispose();
            }
            tb_Remarks.Text = rmq;
            // Delete and modify become available only once a photo is loaded.
            btn_Del.Enabled = btn_Modify.Enabled = true;
        }

        private void DoubleClick_PictureBox( object sender, EventArgs e )
        {
            //Ouvre la fenetre FullScreen
            if ( pb_Picture.Image == null )
            {
                return;
            }
            // The full-screen form receives the same Image instance that the PictureBox shows.
            fr_FullScreenPicture frFull = new fr_FullScreenPicture();
            frFull.Image = pb_Picture.Image;
            frFull.ShowDialog();
        }

        private void btn_Modify_Click( object sender, EventArgs e )
        {
            // The button text acts as a two-state switch: the first click unlocks the remarks box,
            // the second writes it to the database.
            if ( btn_Modify.Text.ToLower() == "Activer Modifier".ToLower() )
            {
                tb_Remarks.ReadOnly = false;
                btn_Modify.Text = "Modifier";
            }
            else
            {
                if ( lb_Thumb.SelectedItem == null )
                {
                    return;
                }
                // Double quotes in the remark are doubled to fit inside the quoted SQL literal;
                // afterwards the button stays disabled until another selection enables it again.
                SqlManager.ExecuteNonQuery( "UPDATE Photo SET Remarques = \"" + tb_Remarks.Text.Replace( "\"", "\"\"" ) + "\" WHERE id_Photo = " + (string)lb_Thumb.SelectedItem );
                tb_Remarks.ReadOnly = true;
                btn_Modify.Enabled = false;
                btn_Modify.Text = "Activer Modifier";
            }
        }

        private void btn_Del_Click( object sender, EventArgs e )
        {
            if ( lb_Thumb.SelectedItem != null )
            {
                DialogResult result = MessageBox.Show( "Voulez-vous supprimer cette photo?", "Question",
                                                       MessageBoxButtons.YesNo, MessageBoxIcon.Question );
                if ( result == DialogResult.Yes )
                {
                    // The selected index is read before RemoveAt and then removed from both
                    // lb_Thumb and ThumbList to keep them aligned.
                    SqlManager.ExecuteNonQuery( "DELETE * FROM Photo WHERE id_Photo = " + (string)lb_Thumb.SelectedItem );
                    pb_Picture.Image = null;
                    int i = lb_Thumb.SelectedIndex;
                    lb_Thumb.Items.RemoveAt( i );
                    ThumbList.Images.RemoveAt( i );
                    btn_Modify.Enabled = false;
                    btn_Del.Enabled = false;
                }
            }
        }

        private void tsMenu_APropos_Click( object sender, EventArgs e )
        {
            // The About window is shown modally and blocks the main form until it closes.
            fr_About about = new fr_About();
            about.ShowDialog();
        }
    }
}
