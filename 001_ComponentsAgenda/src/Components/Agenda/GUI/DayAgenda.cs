using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Components.Agenda.GUI.EventArgsObj;
using Components.Agenda.Management;
using Components.Agenda.Management.StructsEnums;

namespace Components.Agenda.GUI
{
    /// <summary>
    ///     Vue d'un jour : les heures par demi-heures, les rendez-vous du jour en cases dégradées
    /// </summary>
    public class DayAgenda : UserControl
    {
        #region Fields and Properties
        /// <summary>
        ///     Durée d'une ligne (plage horaire), en minutes
        /// </summary>
        private const int vSlotMinutes = 30;
        /// <summary>
        ///     Nombre de lignes dans un jour
        /// </summary>
        private const int vSlotCount = 24 * 60 / vSlotMinutes;

        private DateTime vDateToDisplay = DateTime.Today;
        private DateTime vFirstHourToDisplay = new DateTime(1, 1, 1, 8, 0, 0);
        private List<MeetingRow> vMeetingList;
        /// <summary>
        ///     Vrai quand DisplayFirstHour a été demandé alors que la vue était cachée
        /// </summary>
        private bool vIsFirstHourPending;

        private Color vMeetingFadeColorOne = SystemColors.ActiveCaption;
        private Color vMeetingFadeColorTwo = SystemColors.ActiveBorder;
        private Color vMeetingTextColor = Color.Black;
        private Font vMeetingTextFont = Control.DefaultFont;
        private Color vNonMeetingBackColor = Color.White;

        /// <summary>
        ///     Clic sur une plage libre
        /// </summary>
        public event MeetingAskedHandler MeetingAsked;

        /// <summary>
        ///     Clic sur un rendez-vous
        /// </summary>
        public event MeetingModificationAskedHandler MeetingModificationAsked;

        /// <summary>
        ///     Jour affiché
        /// </summary>
        public DateTime DateToDisplay
        {
            get { return vDateToDisplay; }
            set { vDateToDisplay = value; Invalidate(); }
        }

        /// <summary>
        ///     Heure montrée en haut par DisplayFirstHour (seule l'heure compte)
        /// </summary>
        public DateTime FirstHourToDisplay
        {
            get { return vFirstHourToDisplay; }
            set { vFirstHourToDisplay = value; }
        }

        /// <summary>
        ///     Rendez-vous (la liste même de l'ensemble des rendez-vous, peut être nulle)
        /// </summary>
        public List<MeetingRow> MeetingList
        {
            get { return vMeetingList; }
            set { vMeetingList = value; Invalidate(); }
        }

        /// <summary>
        ///     Couleur du haut des rendez-vous
        /// </summary>
        public Color MeetingFadeColorOne
        {
            get { return vMeetingFadeColorOne; }
            set { vMeetingFadeColorOne = value; Invalidate(); }
        }

        /// <summary>
        ///     Couleur du bas des rendez-vous
        /// </summary>
        public Color MeetingFadeColorTwo
        {
            get { return vMeetingFadeColorTwo; }
            set { vMeetingFadeColorTwo = value; Invalidate(); }
        }

        /// <summary>
        ///     Texte des rendez-vous
        /// </summary>
        public Color MeetingTextColor
        {
            get { return vMeetingTextColor; }
            set { vMeetingTextColor = value; Invalidate(); }
        }

        /// <summary>
        ///     Police des rendez-vous : elle donne aussi la hauteur des lignes (voir RefreshComponent)
        /// </summary>
        public Font MeetingTextFont
        {
            get { return vMeetingTextFont; }
            set { vMeetingTextFont = value; Invalidate(); }
        }

        /// <summary>
        ///     Fond des plages libres
        /// </summary>
        public Color NonMeetingBackColor
        {
            get { return vNonMeetingBackColor; }
            set { vNonMeetingBackColor = value; Invalidate(); }
        }

        /// <summary>
        ///     Hauteur d'une ligne
        /// </summary>
        private int LineHeight
        {
            get { return vMeetingTextFont.Height + 8; }
        }

        /// <summary>
        ///     Largeur de la colonne des heures
        /// </summary>
        private int HourWidth
        {
            get { return TextRenderer.MeasureText("00:00", Font).Width + 8; }
        }
        #endregion


        #region Building
        /// <summary>
        ///     Constructeur
        /// </summary>
        public DayAgenda()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            RefreshComponent();
        }
        #endregion


        #region Methods
        /// <summary>
        ///     Recalcule la hauteur du jour (après un changement de police) et redessine
        /// </summary>
        public void RefreshComponent()
        {
            AutoScrollMinSize = new Size(0, vSlotCount * LineHeight);
            Invalidate();
        }

        /// <summary>
        ///     Fait défiler jusqu'à la première heure à afficher
        /// </summary>
        public void DisplayFirstHour()
        {
            vIsFirstHourPending = !Visible;
            int line = (int)(vFirstHourToDisplay.TimeOfDay.TotalMinutes / vSlotMinutes);
            AutoScrollPosition = new Point(0, line * LineHeight);
            Invalidate();
        }

        /// <summary>
        ///     Défilement de la molette : des lignes vers le haut si positif, vers le bas si négatif
        /// </summary>
        public void Wheel(int _Lines)
        {
            AutoScrollPosition = new Point(0, Math.Max(0, -AutoScrollPosition.Y - _Lines * LineHeight));
            Invalidate();
        }

        /// <summary>
        ///     Ligne de la plage horaire qui contient l'heure donnée, à sa place dans le défilement
        /// </summary>
        protected Rectangle SlotRectangle(DateTime _Time)
        {
            int line = (int)(_Time.TimeOfDay.TotalMinutes / vSlotMinutes);
            return new Rectangle(HourWidth, line * LineHeight + AutoScrollPosition.Y, ClientSize.Width - HourWidth, LineHeight);
        }

        /// <summary>
        ///     Ordonnée d'une heure, à sa place dans le défilement
        /// </summary>
        private int HourToY(DateTime _Time)
        {
            return (int)(_Time.TimeOfDay.TotalMinutes * LineHeight / vSlotMinutes) + AutoScrollPosition.Y;
        }

        /// <summary>
        ///     Les rendez-vous du jour et leur case. Des rendez-vous qui se chevauchent sont mis côte à côte :
        ///     chacun prend la première colonne libre à son début.
        /// </summary>
        private List<KeyValuePair<MeetingRow, Rectangle>> MeetingBoxes()
        {
            List<KeyValuePair<MeetingRow, Rectangle>> boxes = new List<KeyValuePair<MeetingRow, Rectangle>>();
            if (vMeetingList == null)
                return boxes;

            List<MeetingRow> meetings = vMeetingList.FindAll(row => row.StartDate.Date == vDateToDisplay.Date);
            meetings.Sort((a, b) => a.StartDate.CompareTo(b.StartDate));

            // Fin du dernier rendez-vous de chaque colonne
            List<DateTime> columnEnds = new List<DateTime>();
            int[] columns = new int[meetings.Count];
            for (int i = 0; i < meetings.Count; i++)
            {
                int column = columnEnds.FindIndex(end => end <= meetings[i].StartDate);
                if (column < 0)
                {
                    column = columnEnds.Count;
                    columnEnds.Add(meetings[i].EndDate);
                }
                else
                    columnEnds[column] = meetings[i].EndDate;
                columns[i] = column;
            }

            int width = (ClientSize.Width - HourWidth) / Math.Max(1, columnEnds.Count);
            for (int i = 0; i < meetings.Count; i++)
            {
                int top = HourToY(meetings[i].StartDate);
                int bottom = meetings[i].EndDate.Date == vDateToDisplay.Date ? HourToY(meetings[i].EndDate) : vSlotCount * LineHeight + AutoScrollPosition.Y;
                boxes.Add(new KeyValuePair<MeetingRow, Rectangle>(meetings[i],
                    new Rectangle(HourWidth + columns[i] * width, top, width, Math.Max(bottom - top, LineHeight / 2))));
            }
            return boxes;
        }
        #endregion


        #region Events
        /// <summary>
        ///     Une vue cachée ne défile pas : la première heure est montrée quand elle apparaît
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && vIsFirstHourPending)
                DisplayFirstHour();
        }

        /// <summary>
        ///     La molette ne fait pas défiler la vue d'une page : elle remonte à l'hôte, qui appelle Wheel
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
        }

        /// <summary>
        ///     Dessine les heures, les plages libres et les rendez-vous
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // Les lignes, une heure écrite toutes les deux
            using (SolidBrush free = new SolidBrush(vNonMeetingBackColor))
            using (SolidBrush hourText = new SolidBrush(ForeColor))
            using (Pen line = new Pen(Color.Silver))
                for (int i = 0; i < vSlotCount; i++)
                {
                    Rectangle slot = SlotRectangle(vDateToDisplay.Date.AddMinutes(i * vSlotMinutes));
                    g.FillRectangle(free, slot);
                    g.DrawLine(line, i % 2 == 0 ? 0 : slot.X, slot.Y, slot.Right, slot.Y);
                    if (i % 2 == 0)
                        g.DrawString((i / 2).ToString("00") + ":00", Font, hourText, 2, slot.Y + 2);
                }

            // Les rendez-vous
            using (SolidBrush text = new SolidBrush(vMeetingTextColor))
                foreach (KeyValuePair<MeetingRow, Rectangle> box in MeetingBoxes())
                {
                    Rectangle r = box.Value;
                    if (r.Width < 2)
                        continue;
                    using (LinearGradientBrush fade = new LinearGradientBrush(r, vMeetingFadeColorOne, vMeetingFadeColorTwo, LinearGradientMode.Vertical))
                        g.FillRectangle(fade, r);
                    g.DrawRectangle(Pens.Gray, r.X, r.Y, r.Width - 1, r.Height - 1);
                    g.DrawString(box.Key.StartDate.ToString("HH:mm") + " - " + box.Key.EndDate.ToString("HH:mm") + "  " + box.Key.Title,
                        vMeetingTextFont, text, new RectangleF(r.X + 3, r.Y + 3, r.Width - 6, r.Height - 6));
                }
        }

        /// <summary>
        ///     Clic : sur un rendez-vous, sa modification ; sur une plage libre, un nouveau rendez-vous
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.X < HourWidth)
                return;

            foreach (KeyValuePair<MeetingRow, Rectangle> box in MeetingBoxes())
                if (box.Value.Contains(e.Location))
                {
                    if (MeetingModificationAsked != null)
                        MeetingModificationAsked(this, new MeetingModificationEventArgs(box.Key.IDMeeting,
                            new MeetingInfo(box.Key.StartDate, box.Key.EndDate, box.Key.IDMeeting)));
                    return;
                }

            int line = (e.Y - AutoScrollPosition.Y) / LineHeight;
            if (line < 0 || line >= vSlotCount)
                return;

            DateTime start = vDateToDisplay.Date.AddMinutes(line * vSlotMinutes);
            if (MeetingAsked != null)
                MeetingAsked(this, new MeetingEventArgs(new MeetingInfo(start, start.AddMinutes(vSlotMinutes), -1)));
        }
        #endregion
    }
}
