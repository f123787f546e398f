using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using PhoenixDLL.Class;
using PhoenixDLL.Class.Managers;
using PhoenixDLL.GUI.Seekers.Root;
using PhoenixDLL.Print;
using PhoenixPrescription.GUI;
using Utils.DataBase;
using Xunit;
using static Phoenix.Tests.TestWindows;

namespace Phoenix.Tests
{
    public class PrescriptionTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own fresh copy of the
        /// database, and the options point at that copy.
        /// </summary>
        private readonly string vDataBase = TestDatabase.UseFreshCopy();

        public void Dispose()
        {
            // This runs after each test, so the next test never sees rows left by this one.
            File.Delete(vDataBase);
        }

        private static PatientManager NewPatient(string _Name, string _Surname)
        {
            PatientManager patient = new PatientManager();
            patient.FamillyName = _Name;
            patient.Surname = _Surname;
            patient.Sex = Sex.Homme;
            patient.Add();
            return patient;
        }

        private static DrugsManager NewDrug(string _Name, string _Type)
        {
            DrugsTypeManager type = new DrugsTypeManager();
            type.Type = _Type;
            type.Add();
            DrugsManager drug = new DrugsManager();
            drug.Name = _Name;
            drug.DrugsType = type;
            drug.Add();
            return drug;
        }

        private static PrescriptionManager Prescription(PatientManager _Patient, DrugsManager _Drug, string _Remark)
        {
            PrescriptionManager prescription = new PrescriptionManager();
            prescription.PatientManager = _Patient;
            prescription.DrugsManager = _Drug;
            prescription.Remark = _Remark;
            // A fixed date, so the print test can draw the same date's long form and compare it.
            prescription.Date = new DateTime(2026, 3, 2);
            return prescription;
        }

        private static T Find<T>(Control _Form, string _Name) where T : Control
        {
            // The search covers nested controls too. A name that matches nothing throws here
            // instead of returning null.
            return (T)_Form.Controls.Find(_Name, true)[0];
        }

        // Dans la fenêtre de recherche, tape le début du nom puis choisit le premier résultat, comme par un double-clic
        private static void Choose(string _Seeker, string _Field, string _Text)
        {
            // The step returns false on the tick that types the text, so it is queued again. It
            // acts only on a later tick, once results are listed. Until rows appear it keeps
            // returning false, for up to about 10 s.
            Answer(_Seeker, delegate(Form seeker)
            {
                TextBox field = Find<TextBox>(seeker, _Field);
                DataGridView results = ((fr_RootSeeker)seeker).dgv_Results;
                if (field.Text != _Text)
                    field.Text = _Text;
                else if (results.Rows.Count > 0)
                {
                    results.Rows[0].Selected = true;
                    // The private method is looked up by name, so renaming it makes this throw.
                    // Serve swallows the exception and retries the step until it is dropped.
                    typeof(fr_RootSeeker).GetMethod("ExecuteDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(seeker, null);
                    return true;
                }
                return false;
            });
        }

        // Fichier > Selection d'un patient, le premier dont le nom commence ainsi
        private static void SelectPatient(fr_Main _Frame, string _Name)
        {
            // The step must be queued before the click. The menu opens the seeker modally and
            // blocks until it closes, and only the timer can close it.
            Choose("fr_PatientSeeker", "tb_Name", _Name);
            ((ToolStripMenuItem)_Frame.MainMenuStrip.Items["fichierToolStripMenuItem"]).DropDownItems["tsMenu_SelectionPatient"].PerformClick();
        }

        // "Prescrire..." l'Arnica puis "Accepter" avec la remarque
        private static void Prescribe(fr_Main _Frame, string _Remark)
        {
            // This needs a drug whose name starts with "Arn" to exist.
            Choose("fr_DrugsSeeker", "tb_Nom", "Arn");
            Find<Button>(_Frame, "btn_SelectMedic").PerformClick();
            Find<TextBox>(_Frame, "tb_Remarks").Text = _Remark;
            Find<Button>(_Frame, "btn_Accepter").PerformClick();
        }

        [Fact]
        public void AcceptingAPrescriptionStoresItForTheSelectedPatientAndRaisesTheCount()
        {
            PatientManager patient = NewPatient("Moreau", "Paul");
            DrugsManager drug = NewDrug("Arnica 9CH", "Homéopathie");
            fr_Main frame = new fr_Main();
            frame.Show();

            SelectPatient(frame, "Mor");
            Prescribe(frame, "Trois granules le soir");

            Assert.Equal("Total des prescriptions: 1", Find<Label>(frame, "lbl_Prescriptions").Text);
            DataSet ds = new DataSet();
            new OleDbSql(vDataBase).ExecuteSql("SELECT id_Patient, id_Medicament, Rmq FROM Prescription", ref ds);
            DataRow stored = Assert.Single(ds.Tables[0].Rows.Cast<DataRow>());
            // The values follow the column order of the SELECT: patient id, drug id, remark.
            Assert.Equal(new object[] { patient.IDPatient, drug.ID, "Trois granules le soir" }, stored.ItemArray);
            Assert.Equal("Arnica 9CH", Find<DataGridView>(frame, "dgv_Prescription").Rows[0].Cells["DrugsManager"].FormattedValue);
            frame.Dispose();
        }

        [Fact]
        public void HistoryDeletesTheChosenPrescriptionAfterConfirmation()
        {
            PatientManager patient = NewPatient("Moreau", "Paul");
            DrugsManager drug = NewDrug("Arnica 9CH", "Homéopathie");
            Prescription(patient, drug, "Le soir").Add();
            Prescription(patient, drug, "Le matin").Add();
            fr_HistoriquePatient frame = new fr_HistoriquePatient();
            frame.PatientManager = patient;
            frame.Show();
            DataGridView grid = Find<DataGridView>(frame, "dgv_Prescriptions");
            Assert.False(grid.Columns["id_Prescription"].Visible);
            // The row is picked by its remark, not its index, because the grid's row order is not
            // fixed by the test.
            grid.ClearSelection();
            grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Remarque"].Value == "Le soir").Selected = true;

            // The confirmation box is modal, so its answer must be queued before the click that
            // opens it.
            Answer(DialogResult.Yes);
            Find<Button>(frame, "btn_Delete").PerformClick();

            Assert.True(frame.Deleted);
            // Only one row is left, so the scalar is its remark.
            Assert.Equal("Le matin", (string)new OleDbSql(vDataBase).ExecuteScalar("SELECT Rmq FROM Prescription"));
            Assert.Equal(1, (int)new OleDbSql(vDataBase).ExecuteScalar("SELECT COUNT(*) FROM Prescription"));
            Assert.Equal("Le matin", Assert.Single(grid.Rows.Cast<DataGridViewRow>()).Cells["Remarque"].Value);
            frame.Dispose();
        }

        [Fact]
        public void AnotherPatientChosenAfterASecondRowWasClickedGetsHisPrescriptionListed()
        {
            NewPatient("Moreau", "Paul");
            NewPatient("Bernard", "Luc");
            NewDrug("Arnica 9CH", "Homéopathie");
            fr_Main frame = new fr_Main();
            frame.Show();
            DataGridView grid = Find<DataGridView>(frame, "dgv_Prescription");

            SelectPatient(frame, "Mor");
            Prescribe(frame, "Le matin");
            Prescribe(frame, "Le soir");
            // This puts the current cell on row 1, which no longer exists once Bernard's single
            // prescription replaces Moreau's two.
            grid.CurrentCell = grid.Rows[1].Cells["DrugsManager"];

            SelectPatient(frame, "Ber");
            Prescribe(frame, "Pour Luc");

            Assert.Equal("Pour Luc", Assert.Single(grid.Rows.Cast<DataGridViewRow>()).Cells["Remark"].Value);
            Assert.Equal("Total des prescriptions: 1", Find<Label>(frame, "lbl_Prescriptions").Text);
            frame.Dispose();
        }

        [Fact]
        public void ModifyingAnotherPatientKeepsTheDisplayedPatientWithHisPrescriptions()
        {
            NewPatient("Moreau", "Paul");
            NewPatient("Bernard", "Luc");
            NewDrug("Arnica 9CH", "Homéopathie");
            fr_Main frame = new fr_Main();
            frame.Show();
            SelectPatient(frame, "Mor");
            Prescribe(frame, "Le matin");

            // Gestion > Modifier un patient : Bernard, accepté tel quel
            Choose("fr_PatientSeeker", "tb_Name", "Ber");
            // Steps are served in order. The seeker queued just above picks Bernard, then this
            // step accepts the patient form unchanged.
            Answer("fr_PatientManager", f => { f.AcceptButton.PerformClick(); return true; });
            ((ToolStripMenuItem)frame.MainMenuStrip.Items["gestionToolStripMenuItem"]).DropDownItems["modifierUnPatientToolStripMenuItem"].PerformClick();

            // The main window still shows Moreau, not the patient who was just edited.
            Assert.Equal("Monsieur Paul MOREAU", Find<Label>(frame, "lbl_Nom").Text);
            Assert.Equal("Le matin", Assert.Single(Find<DataGridView>(frame, "dgv_Prescription").Rows.Cast<DataGridViewRow>()).Cells["Remark"].Value);
            frame.Dispose();
        }

        [Fact]
        public void APatientAddedIsFoundByTheSeekerQueryWithTodayAsLastVisit()
        {
            NewPatient("Moreau", "Paul");
            OleDbSql sql = new OleDbSql(vDataBase);
            sql.PrepareProcedure("SELECT_Patient");
            // OleDb binds parameters by position, so they must be added in the order the query
            // declares them. "Mor%" and "%" are LIKE patterns.
            sql.Parameters.Add("[_Nom]", System.Data.OleDb.OleDbType.VarChar).Value = "Mor%";
            sql.Parameters.Add("[_Prenom]", System.Data.OleDb.OleDbType.VarChar).Value = "%";
            DataSet ds = new DataSet();
            sql.ExecuteSqlProcedure(ref ds);

            Assert.Equal(DateTime.Today, Assert.Single(ds.Tables[0].Rows.Cast<DataRow>())["Derniere_MAJ"]);
        }

        // Contrôleur d'impression qui dessine chaque page sur une image, en texte net (sans lissage)
        private class PagesController : PrintController
        {
            public List<Bitmap> Pages = new List<Bitmap>();

            public override Graphics OnStartPage(PrintDocument _Document, PrintPageEventArgs _Args)
            {
                // One pixel per page unit. Each printed page becomes one bitmap, in page order.
                Bitmap page = new Bitmap(_Args.PageBounds.Width, _Args.PageBounds.Height);
                Pages.Add(page);
                return Sheet(page);
            }
        }

        private static Graphics Sheet(Bitmap _Page)
        {
            Graphics graphics = Graphics.FromImage(_Page);
            graphics.Clear(Color.White);
            // With no anti-aliasing every text pixel is fully inked. This keeps the ink threshold
            // and the comparison with Ink() stable.
            graphics.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
            return graphics;
        }

        // Les lignes d'encre noire (le gris des séparateurs exclu) entre les colonnes _From et _To : une étendue par ligne,
        // les jambages et le soulignement séparés de leur ligne par moins de trois rangées blanches compris
        private static List<Rectangle> InkLines(Bitmap _Page, int _From, int _To)
        {
            // In 32bpp the stride is exactly Width * 4, so the rows can be copied as one flat int
            // array. Each int is 0xAARRGGBB, so its low byte is the blue channel.
            BitmapData data = _Page.LockBits(new Rectangle(0, 0, _Page.Width, _Page.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            int[] pixels = new int[_Page.Width * _Page.Height];
            Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
            _Page.UnlockBits(data);

            List<Rectangle> lines = new List<Rectangle>();
            Rectangle line = Rectangle.Empty;
            // The loop goes one row past the bottom. That pass reads no pixels and only flushes a
            // line that reaches the last row.
            for (int y = 0, blank = 0; y <= _Page.Height; y++)
            {
                int left = int.MaxValue, right = -1;
                for (int x = _From; y < _Page.Height && x < _To; x++)
                    if ((pixels[y * _Page.Width + x] & 0xFF) < 100)
                    {
                        left = Math.Min(left, x);
                        right = x;
                    }
                // `blank` counts empty rows in a row. A line closes on its third empty row, so
                // gaps of one or two rows merge. Text on rows 20–28 with an underline on row 30
                // gives one rectangle, rows 20–30.
                blank = right >= 0 ? 0 : blank + 1;
                // The union keeps the bounding box of all the ink rows merged so far.
                if (right >= 0)
                    line = line.IsEmpty ? new Rectangle(left, y, right - left + 1, 1) : Rectangle.Union(line, new Rectangle(left, y, right - left + 1, 1));
                else if (!line.IsEmpty && (blank > 2 || y == _Page.Height))
                {
                    lines.Add(line);
                    line = Rectangle.Empty;
                }
            }
            return lines;
        }

        // L'étendue d'encre du texte seul, écrit à l'abscisse _X dans la police de l'impression
        private static Rectangle Ink(string _Text, FontStyle _Style, int _X, int _Width)
        {
            // The text is drawn 20 px down on a 60 px sheet, which leaves room for descenders and
            // underline. Single() requires exactly one ink line.
            Bitmap page = new Bitmap(_Width, 60);
            using (Graphics graphics = Sheet(page))
                graphics.DrawString(_Text, new Font("Times New Roman", 8, _Style), Brushes.Black, _X, 20);
            return InkLines(page, 0, _Width).Single();
        }

        // La même étendue, aux arrondis du placement près (le soulignement suit la position verticale du texte)
        private static bool Near(Rectangle _Expected, Rectangle _Actual)
        {
            // Top is not compared, because the position on the page differs. Vertical order is
            // checked by the caller.
            return Math.Abs(_Expected.Left - _Actual.Left) <= 2 && Math.Abs(_Expected.Width - _Actual.Width) <= 2 && Math.Abs(_Expected.Height - _Actual.Height) <= 2;
        }

        [Fact]
        public void PrintLaysOutTheHeaderThePatientAndEachDrugWithItsRemark()
        {
            PatientManager patient = NewPatient("Moreau", "Paul");
            DrugsManager arnica = NewDrug("Arnica 9CH", "Homéopathie");
            DrugsManager camomille = NewDrug("Camomille", "Phytothérapie");
            // Options.Instance is shared by the whole program, which is one reason tests run one
            // at a time.
            Options.Instance.PrintPrescriptionHeader = "Cabinet du docteur Durand";
            PrescriptionPrint print = new PrescriptionPrint(new List<PrescriptionManager> {
                Prescription(patient, arnica, "Trois granules le matin"), Prescription(patient, camomille, "Une tasse le soir") });
            print.RefreshHeader();
            PagesController pages = new PagesController();
            // Replacing the controller sends every page to a bitmap instead of the printer.
            print.Document.PrintController = pages;
            print.Document.Print();

            Bitmap page = Assert.Single(pages.Pages);
            int width = page.Width;
            // A gauche, de haut en bas : l'entête, le patient, chaque médicament (souligné) et sa remarque (en retrait), la signature
            List<Rectangle> lines = InkLines(page, 0, width / 2);
            // The expected strings must match character for character, including the double space
            // after "monsieur". Remarks start at x 30, 20 px right of the drug lines.
            Rectangle[] expected = {
                Ink("Cabinet du docteur Durand", FontStyle.Bold, 10, width),
                Ink("Pour monsieur  Paul MOREAU", FontStyle.Italic, 10, width),
                Ink("Arnica 9CH (Homéopathie)", FontStyle.Underline, 10, width),
                Ink("Trois granules le matin", FontStyle.Regular, 30, width),
                Ink("Camomille (Phytothérapie)", FontStyle.Underline, 10, width),
                Ink("Une tasse le soir", FontStyle.Regular, 30, width),
                Ink("Signature:", FontStyle.Bold, 10, width) };
            Assert.Equal(expected.Length, lines.Count);
            // Each line must match its expected extent and start strictly below the previous
            // line's bottom.
            for (int i = 0; i < lines.Count; i++)
                Assert.True(Near(expected[i], lines[i]) && (i == 0 || lines[i].Top > lines[i - 1].Bottom), i + ": " + lines[i] + " / " + expected[i]);
            // A droite, en haut : la date des prescriptions
            Rectangle date = Assert.Single(InkLines(page, width / 2, width));
            // ToLongDateString follows the current culture, and so does the printed date, so both
            // agree in any culture.
            Rectangle expectedDate = Ink(new DateTime(2026, 3, 2).ToLongDateString(), FontStyle.Bold, 10, width);
            // The left edge is taken from the expected extent. The sample is drawn at x 10, while
            // the printed date sits at the right.
            Assert.True(Near(expectedDate, new Rectangle(expectedDate.Left, date.Top, date.Width, date.Height)), date + " / " + expectedDate);
            // The date must start higher than the header ends, and end between 10 and 40 px from
            // the right edge.
            Assert.True(date.Bottom < lines[0].Bottom && date.Right <= width - 10 && date.Right > width - 40, date.ToString());
        }
    }
}
