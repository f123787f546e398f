/*
 * Prints a patient's meetings as a numbered list, with ProcessPrint called once per page and a
 * header only on the first page. The fields Index and vIsFirstPage carry the position from one
 * page to the next and are reset once the whole list has been printed. MeetingSet and
 * PatientManager should be set before printing, since both start as blank instances.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using PhoenixDLL.Class.Managers;
using PhoenixDLL.Print.Root;
using PhoenixDLL.Class.Exceptions;
using System.Windows.Forms;
using System.Data.OleDb;
using Utils.Log;

namespace PhoenixDLL.Print
{
    /// <summary>
    /// Represent a meeting print sheet.
    /// </summary>
    public class MeetingPrint : RootPrint
    {
        #region Constructor
        public MeetingPrint()
            : base()
        {
        }
        #endregion

        #region Protected methods: ProcessPrint.
        protected override void ProcessPrint(PrintPageEventArgs e)
        {
            // With no meetings nothing is drawn and HasMorePages stays false, so printing ends on
            // this page.
            if (vMeetingSet.MeetingList.Count < 1)
                return;

            Font Police = new System.Drawing.Font("Times New Roman", 12);
            try
            {
                PointF Position;

                if (vIsFirstPage)
                {
                    string sx = "madame ";
                    // Chooses the form of address from the patient's sex; any value other than
                    // Homme gives madame.
                    if (PatientManager.Sex == Sex.Homme)
                        sx = "monsieur ";

                    string Header = "Rendez-vous de " + sx + " ";
                    Position = new PointF(e.PageSettings.Margins.Left, e.PageSettings.Margins.Top);
                    string Day = Utils.Misc.TextManager.FirstUpper(DateTime.Today.ToLongDateString());

                    SizeF DaySize = e.Graphics.MeasureString(Day, Police);

                    // Right-aligns today's date by measuring it and placing its left edge at the
                    // page width minus the right margin minus the text width.
                    e.Graphics.DrawString(Day, Police, Brushes.Black, new PointF(e.PageBounds.Width - (e.PageSettings.Margins.Right + DaySize.Width), Position.Y));

                    Position = new PointF(e.PageSettings.Margins.Left, Position.Y + Police.Height * 2);

                    // Only the header line is bold; the font goes back to regular for the list
                    // below.
                    Police = new Font(Police.Name, Police.SizeInPoints, FontStyle.Bold);
                    e.Graphics.DrawString(Header + vPatientManager.ToString(), Police, Brushes.Black, Position);

                    Police = new Font(Police.Name, Police.SizeInPoints, FontStyle.Regular);
                    Position = new PointF(e.PageSettings.Margins.Left, Position.Y + 2*Police.Height);

                    //Draw line
                    e.Graphics.DrawLine(Pens.Gray, Position, new PointF(e.PageBounds.Width - e.PageSettings.Margins.Right, Position.Y));
                
                }
                else
                    Position = new PointF(e.PageSettings.Margins.Left, e.PageSettings.Margins.Top);

                while (Index < vMeetingSet.Count)
                {
                    // Each meeting sits two font heights below the previous one; for example, with
                    // a font height of 19, rows are 38 units apart.
                    Position = new PointF(e.PageSettings.Margins.Left, Position.Y + Police.Height*2);

                    // Stops before a row whose position plus three font heights would pass the
                    // bottom margin and asks for another page. Index is kept, so the next page
                    // resumes at that meeting without the header.
                    if (Position.Y + Police.Height*3 > e.MarginBounds.Bottom)
                    {
                        e.HasMorePages = true;
                        vIsFirstPage = false;
                        return;
                    }

                    // Numbers the rows from 1, so Index 0 prints as "1- " followed by the
                    // meeting's text.
                    e.Graphics.DrawString((Index + 1) + "- " + vMeetingSet[Index].ToString(), Police, Brushes.Black, Position);
                    ++Index;
                }
                Index = 0; //Chaque impression du document repart du premier rendez-vous, sur une page avec l'en-tête
                vIsFirstPage = true;
            }
            catch (OutOfPageException err)
            {
                // On OutOfPageException the page is wiped to white and the user is shown the
                // message; Index and vIsFirstPage keep their values.
                e.Graphics.Clear(Color.White);
                MessageBox.Show(err.Message, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }
        #endregion

        #region Public properties:
        public Class.MeetingSet MeetingSet
        {
            get {return vMeetingSet;}
            set { vMeetingSet = value; }
        }

        public PatientManager PatientManager
        {
            get { return vPatientManager; }
            set { vPatientManager = value; }
        }
        #endregion

        #region Variables & Strings.
        private int Index;
        private Class.MeetingSet vMeetingSet = new Class.MeetingSet();
        private PatientManager vPatientManager = new PatientManager();
        #endregion

        #region Private atrributes.
        private bool vIsFirstPage = true;
        #endregion
    }
}
