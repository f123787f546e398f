/*
 * Prints one prescription sheet for a list of prescriptions, possibly across several pages.
 * ProcessPrint handles one page per PrintPageEventArgs call. While vHeaderDone is false it draws
 * the date, the header text and the patient line, then fills Buffer with one title and one remark
 * per prescription. On a later page it skips all of that and goes on from the rows left in Buffer.
 * When an entry would go past the bottom margin, the remaining rows are copied into a smaller
 * Buffer, HasMorePages is set and vHeaderDone is set to true. After the last entry it prints the
 * signature and clears vHeaderDone, so the next print starts over.
 */
using System;
using System.Collections.Generic;
using PhoenixDLL.Print.Root;
using PhoenixDLL.Class.Managers;
using System.Drawing.Printing;
using System.Drawing;
using System.Windows.Forms;
using Utils.DataBase;
using PhoenixDLL.Class.Exceptions;
using Utils.Misc;
using PhoenixDLL.Class;

namespace PhoenixDLL.Print
{
    public class PrescriptionPrint : RootPrint
    {
        #region Variables
        /// <summary>
        /// The constructor and the setter keep the caller's list itself, not a copy.
        /// </summary>
        private List<PrescriptionManager> vList = new List<PrescriptionManager>();
        private bool vHeaderDone;
        private string[,] Buffer;
        private SizeF MaxWidth;
        /// <summary>
        /// Read once when the object is built; RefreshHeader reloads it.
        /// </summary>
        string vHeader = Options.Instance.PrintPrescriptionHeader;
        #endregion

        #region Properties
        public List<PrescriptionManager> PrescriptionList
        {
            get
            {
                return this.vList;
            }
            set
            {
                this.vList = value;
            }
        }
        #endregion

        #region Constructeurs
        public PrescriptionPrint() { }

        public PrescriptionPrint(List<PrescriptionManager> _Prescriptions)
        {
            this.vList = _Prescriptions;
        }
        #endregion

        #region Impression

        /// <summary>
        /// Each page starts at (10,10) in 8-point Times New Roman, so continuation pages begin at
        /// the top without a header.
        /// </summary>
        protected override void ProcessPrint(PrintPageEventArgs e)
        {
            try
            {
                Font font = new Font("Times New Roman", 8);
                PointF point = new PointF(10, 10);
                // Entête
                if (!this.vHeaderDone)
                {

                    #region Préparation des données
                    // One row per prescription: column 0 holds the drug title and column 1 the
                    // remark.
                    this.Buffer = new string[vList.Count, 2];
                    this.MaxWidth = new SizeF(e.PageSettings.Margins.Left, 0);
                    #endregion

                    #region En tete
                    font = new Font(font.Name, font.SizeInPoints, FontStyle.Bold);
                    string date;
                    // The first prescription's date is used, or today's date when the list is
                    // empty.
                    if (this.vList.Count > 0)
                    {
                        date = this.vList[0].Date.ToLongDateString();
                    }
                    else
                    {
                        date = DateTime.Today.ToLongDateString();
                    }
                    System.Drawing.SizeF dim = e.Graphics.MeasureString(date, font);

                    // Right-aligned so that the date ends 10 units before the page's right edge.
                    e.Graphics.DrawString(date, font, Brushes.Black, new PointF(e.PageBounds.Width - dim.Width - 10, point.Y));
                    e.Graphics.DrawString(this.vHeader, font, Brushes.Black, new PointF(point.X, point.Y + dim.Height));

                    int countHeaderLines = Utils.Misc.TextManager.CountIn(this.vHeader, new string[]{
                                "\r\n",
                                "\n"
                            });
                    font = new Font(font.Name, font.SizeInPoints, FontStyle.Regular);
                    // The height is still counted from the top (Y = 10) and not from below the
                    // date: one font height per counted line break, plus 20.
                    point = new PointF(10, point.Y + font.Height * countHeaderLines + 20);
                    // trac le lien de sépéaration
                    e.Graphics.DrawLine(Pens.Gray, point, new PointF(e.PageBounds.Width - 10, point.Y));
                    // With an empty list only the date, header and separator are printed.
                    // HasMorePages and vHeaderDone stay unset, and no signature is drawn.
                    if (this.vList.Count < 1)
                        return;
                    font = new Font(font.Name, font.SizeInPoints, FontStyle.Italic);
                    point = new PointF(point.X, point.Y + font.Height);
                    string sex = "madame ";
                    // Sex.Homme gives "monsieur", and any other value gives "madame".
                    if (this.vList[0].PatientManager.Sex == Sex.Homme)
                        sex = "monsieur ";

                    e.Graphics.DrawString("Pour " + sex + " " + this.vList[0].PatientManager.ToString(),
                   font, Brushes.Black, point);
                    font = new Font(font.Name, font.SizeInPoints, FontStyle.Regular);
                    point = new PointF(point.X, point.Y + 2 * font.Height);

                    e.Graphics.DrawLine(Pens.Gray, point, new PointF(e.PageBounds.Width - 10, point.Y));


                    #endregion

                    #region Données
                    for (int i = 0; i < vList.Count; i++)
                    {
                        this.Buffer[i, 0] = vList[i].DrugsManager.Name + " (" + vList[i].DrugsManager.DrugsType.Type + ")";
                        // CRLF pairs become spaces so that the remark is measured as a single line
                        // for the line count below.
                        this.Buffer[i, 1] = vList[i].Remark.Replace("\r\n", " ");
                    }
                    #endregion
                }

                // Length counts every cell of the two-column array, so halving it gives the row
                // count: 3 rows make Length 6, and the loop runs 3 times.
                for (int i = 0; i < this.Buffer.Length / 2; i++)
                {

                    SizeF dimRemark = e.Graphics.MeasureString(this.Buffer[i, 1], font);
                    point = new PointF(point.X, point.Y + 2 * font.Height);
                    // on calcul le nombre de ligne nécessaire pour la remarque, sa taile est de e.PageBounds.Width - 20
                    int countOfLine = 1;
                    // The line count is the width divided by the usable width, rounded up. A
                    // remark 1000 wide on a page 850 wide has 830 to use, so 1000/830 gives 1, and
                    // the remainder raises it to 2.
                    if (dimRemark.Width > e.PageBounds.Width - 20)
                    {
                        countOfLine = (int)(dimRemark.Width / (e.PageBounds.Width - 20));
                        if (dimRemark.Width % (e.PageBounds.Width - 20) != 0)
                            countOfLine++;
                    }

                    // Raised when a single entry could not fit even on an empty page, because
                    // repeating the page break would never make progress.
                    if(e.PageBounds.Height < 20 + ((font.Height * countOfLine) + 1))
                        throw new OutOfPageException();

                    // The entry plus a 60-unit reserve must stay above the bottom margin, or the
                    // page ends before this entry.
                    if (point.Y + font.Height * countOfLine + 60 > e.MarginBounds.Bottom)
                    {
                        // Copy into new buffer
                        string[,] newBuffer = new string[this.Buffer.Length / 2 - i, 2];
                        int counter = 0;
                        for (int k = i; k < this.Buffer.Length / 2; k++)
                        {
                            newBuffer[counter, 0] = this.Buffer[k, 0];
                            newBuffer[counter, 1] = this.Buffer[k, 1];
                            counter++;
                        }
                        this.Buffer = newBuffer;
                        i = 0;

                        e.HasMorePages = true;
                        // Tells the next call to skip the header and the buffer refill and to
                        // print from this shortened Buffer.
                        this.vHeaderDone = true;
                        return;
                    }

                    // Dessine le titre
                    font = new Font(font.Name, font.SizeInPoints, FontStyle.Underline);
                    e.Graphics.DrawString(this.Buffer[i, 0], font, Brushes.Black, point);

                    // On inscrit la remarque
                    font = new Font(font.Name, font.SizeInPoints, FontStyle.Regular);
                    // The remark is indented by 20 and drawn into a rectangle tall enough for
                    // countOfLine lines.
                    point = new PointF(point.X + 20, point.Y + font.Height);

                    e.Graphics.DrawString(this.Buffer[i, 1], font, Brushes.Black,
                        new RectangleF(point, new SizeF(e.PageBounds.Width - 20 - 20, countOfLine * font.Height)));
                    // Moves back to the left margin, below the lines the remark takes.
                    point = new PointF(point.X - 20, point.Y + countOfLine * font.Height);
                }
                // Signature
                e.HasMorePages = false;
                // Cleared so that the next print run rebuilds the header and Buffer from vList.
                this.vHeaderDone = false;
                font = new Font(font, FontStyle.Bold);
                e.Graphics.DrawString("Signature:", font, Brushes.Black, new PointF(10, point.Y + 2 * font.Height));
            }
            catch (OutOfPageException _e2)
            {
                this.vHeaderDone = false; // l'impression suivante repart de l'entête et de toute la liste
                // The page is wiped to white. HasMorePages is not set on this path, so printing
                // ends with this blank page.
                e.Graphics.Clear(Color.White);
                System.Windows.Forms.MessageBox.Show(_e2.Message, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion
        #region Methodes publiques
        /// <summary>
        /// Call this after the header option changes, since the header is otherwise read only once,
        /// when the object is built.
        /// </summary>
        public void RefreshHeader()
        {
            vHeader = Options.Instance.PrintPrescriptionHeader;
        }
        #endregion
    }
}
