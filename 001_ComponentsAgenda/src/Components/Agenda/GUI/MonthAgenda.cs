using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Components.Agenda.GUI.EventArgsObj;
using Components.Agenda.Management.StructsEnums;

namespace Components.Agenda.GUI
{
    /// <summary>
    ///     Vue d'un mois : six semaines de lundi à dimanche, les rendez-vous de chaque jour écrits dans sa case
    /// </summary>
    public class MonthAgenda : UserControl
    {
        #region Fields and Properties
        private DateTime vDateToDisplay = DateTime.Today;
        private List<MeetingRow> vMeetingList;

        private Color vDaysBackColor = Color.White;
        private Color vDaysBorderColor = Color.Silver;
        private Color vDaysNonInMonthColor = Color.Gainsboro;
        private Color vDaysTextColor = Color.Black;
        private Font vDaysTextFont = Control.DefaultFont;
        private Color vHeaderBackColor = Color.White;
        private Color vHeaderTextColor = Color.Black;
        private Font vHeaderTextFont = Control.DefaultFont;
        private Color vHeaderDayBackColor = Color.White;
        private Color vHeaderDayTextColor = Color.Black;
        private Font vHeaderDayTextFont = Control.DefaultFont;
        private Color vTodayBackColor = Color.LightCoral;

        private string vLanguage;
        private string vLanguageFile;
        /// <summary>
        ///     Noms des jours, du lundi au dimanche
        /// </summary>
        private string[] vDayNames;
        /// <summary>
        ///     Noms des mois, de janvier à décembre
        /// </summary>
        private string[] vMonthNames;

        /// <summary>
        ///     Clic sur un jour
        /// </summary>
        public event ClickedOnDayHandler ClickedOnDay;

        /// <summary>
        ///     Date dont le mois est affiché
        /// </summary>
        public DateTime DateToDisplay
        {
            get { return vDateToDisplay; }
            set { vDateToDisplay = value; Invalidate(); }
        }

        /// <summary>
        ///     Rendez-vous à afficher (la liste même de l'ensemble des rendez-vous, peut être nulle)
        /// </summary>
        public List<MeetingRow> MeetingList
        {
            get { return vMeetingList; }
            // The list is kept, not copied; meetings added to it later show only at the next
            // repaint.
            set { vMeetingList = value; Invalidate(); }
        }

        /// <summary>
        ///     Fond des jours du mois
        /// </summary>
        public Color DaysBackColor
        {
            get { return vDaysBackColor; }
            set { vDaysBackColor = value; Invalidate(); }
        }

        /// <summary>
        ///     Bordure des jours
        /// </summary>
        public Color DaysBorderColor
        {
            get { return vDaysBorderColor; }
            set { vDaysBorderColor = value; Invalidate(); }
        }

        /// <summary>
        ///     Fond des jours hors du mois
        /// </summary>
        public Color DaysNonInMonthColor
        {
            get { return vDaysNonInMonthColor; }
            set { vDaysNonInMonthColor = value; Invalidate(); }
        }

        /// <summary>
        ///     Texte des jours
        /// </summary>
        public Color DaysTextColor
        {
            get { return vDaysTextColor; }
            set { vDaysTextColor = value; Invalidate(); }
        }

        /// <summary>
        ///     Police des jours (les rendez-vous sont écrits aux trois quarts de sa taille)
        /// </summary>
        public Font DaysTextFont
        {
            get { return vDaysTextFont; }
            set { vDaysTextFont = value; Invalidate(); }
        }

        /// <summary>
        ///     Fond de l'entête du mois
        /// </summary>
        public Color HeaderBackColor
        {
            get { return vHeaderBackColor; }
            set { vHeaderBackColor = value; Invalidate(); }
        }

        /// <summary>
        ///     Texte de l'entête du mois
        /// </summary>
        public Color HeaderTextColor
        {
            get { return vHeaderTextColor; }
            set { vHeaderTextColor = value; Invalidate(); }
        }

        /// <summary>
        ///     Police de l'entête du mois
        /// </summary>
        public Font HeaderTextFont
        {
            get { return vHeaderTextFont; }
            set { vHeaderTextFont = value; Invalidate(); }
        }

        /// <summary>
        ///     Fond des noms des jours
        /// </summary>
        public Color HeaderDayBackColor
        {
            get { return vHeaderDayBackColor; }
            set { vHeaderDayBackColor = value; Invalidate(); }
        }

        /// <summary>
        ///     Texte des noms des jours
        /// </summary>
        public Color HeaderDayTextColor
        {
            get { return vHeaderDayTextColor; }
            set { vHeaderDayTextColor = value; Invalidate(); }
        }

        /// <summary>
        ///     Police des noms des jours
        /// </summary>
        public Font HeaderDayTextFont
        {
            get { return vHeaderDayTextFont; }
            set { vHeaderDayTextFont = value; Invalidate(); }
        }

        /// <summary>
        ///     Fond du jour courant
        /// </summary>
        public Color TodayBackColor
        {
            get { return vTodayBackColor; }
            set { vTodayBackColor = value; Invalidate(); }
        }

        /// <summary>
        ///     Langue des noms des mois et des jours, par son nom dans cette langue ("français")
        /// </summary>
        public string Language
        {
            get { return vLanguage; }
            set { vLanguage = value; LoadNames(); }
        }

        /// <summary>
        ///     Fichier texte des noms (sept jours du lundi au dimanche puis douze mois, un par ligne) ; nul : ceux de la langue
        /// </summary>
        public string LanguageFile
        {
            get { return vLanguageFile; }
            set { vLanguageFile = value; LoadNames(); }
        }

        /// <summary>
        ///     Premier jour affiché : le lundi de la semaine du premier du mois
        /// </summary>
        private DateTime FirstDay
        {
            get
            {
                DateTime first = new DateTime(vDateToDisplay.Year, vDateToDisplay.Month, 1);
                // DayOfWeek counts Sunday as 0, so (d + 6) % 7 is the number of days back to
                // Monday: a first falling on Sunday steps back 6 days, on Monday 0. Six weeks
                // always suffice, since at most 6 leading days plus 31 days is 37, under 42.
                return first.AddDays(-(((int)first.DayOfWeek + 6) % 7));
            }
        }

        /// <summary>
        ///     Haut de la grille des jours, sous l'entête du mois et les noms des jours
        /// </summary>
        private int GridTop
        {
            // Header is its font plus 8 pixels, the day names row its font plus 4: two 13-pixel
            // fonts put the grid at 38.
            get { return vHeaderTextFont.Height + 8 + vHeaderDayTextFont.Height + 4; }
        }

        /// <summary>
        ///     Hauteur d'une semaine
        /// </summary>
        private int WeekHeight
        {
            // At least 1 so the division in OnMouseClick never divides by zero; height left over
            // after dividing by six stays blank under the grid. Height 338 with GridTop 38 gives
            // 50.
            get { return Math.Max(1, (ClientSize.Height - GridTop) / 6); }
        }
        #endregion


        #region Building
        /// <summary>
        ///     Constructeur
        /// </summary>
        public MonthAgenda()
        {
            // Drawing is fully custom and double buffered; ResizeRedraw repaints on resize so the
            // cells follow the client area.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            LoadNames();
        }

        /// <summary>
        ///     Lit les noms des jours et des mois, de la langue puis du fichier s'il y en a un
        /// </summary>
        private void LoadNames()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            // If no neutral culture has a matching native name, including when the language is
            // null, the current culture is kept; with several matches the last wins.
            foreach (CultureInfo neutral in CultureInfo.GetCultures(CultureTypes.NeutralCultures))
                if (string.Equals(neutral.NativeName, vLanguage, StringComparison.OrdinalIgnoreCase))
                    culture = neutral;

            string[] days = culture.DateTimeFormat.DayNames;
            vDayNames = new string[7];
            for (int i = 0; i < 7; i++)
                vDayNames[i] = days[(i + 1) % 7];
            // MonthNames holds 13 entries, the last empty for 13-month calendars; only the first
            // twelve are read, through Month - 1.
            vMonthNames = culture.DateTimeFormat.MonthNames;

            if (vLanguageFile != null)
            {
                // The file needs at least 19 lines, else Array.Copy throws; lines after the 19th
                // are ignored. It is read again each time Language or LanguageFile is set.
                string[] lines = File.ReadAllLines(vLanguageFile);
                Array.Copy(lines, 0, vDayNames, 0, 7);
                vMonthNames = new string[12];
                Array.Copy(lines, 7, vMonthNames, 0, 12);
            }
            Invalidate();
        }
        #endregion


        #region Methods
        /// <summary>
        ///     Affiche le mois du jour courant
        /// </summary>
        public void DisplayToday()
        {
            DateToDisplay = DateTime.Today;
        }

        /// <summary>
        ///     Avance (ou recule, si négatif) du nombre de mois donné
        /// </summary>
        public void MoveMonth(int _Months)
        {
            // AddMonths clamps the day to the end of the target month (31 January plus one month
            // gives the last day of February); only the month is used here.
            DateToDisplay = vDateToDisplay.AddMonths(_Months);
        }

        /// <summary>
        ///     Case d'un jour affiché
        /// </summary>
        protected Rectangle DayRectangle(DateTime _Day)
        {
            // Only indexes 0 to 41 fall in the grid; index / 7 is the week row.
            int index = (_Day.Date - FirstDay).Days;
            // Left and right edges are each computed from the total width, so columns touch and
            // the seven fill it exactly: width 100 gives edges 0, 14, 28, 42, 57, 71, 85, 100.
            int left = (index % 7) * ClientSize.Width / 7;
            int right = (index % 7 + 1) * ClientSize.Width / 7;
            return new Rectangle(left, GridTop + (index / 7) * WeekHeight, right - left, WeekHeight);
        }
        #endregion


        #region Events
        /// <summary>
        ///     Dessine l'entête, les noms des jours et les six semaines
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            DateTime first = FirstDay;
            int headerHeight = vHeaderTextFont.Height + 8;
            StringFormat centered = new StringFormat();
            centered.Alignment = StringAlignment.Center;
            centered.LineAlignment = StringAlignment.Center;

            // Entête : le mois et l'année
            Rectangle header = new Rectangle(0, 0, ClientSize.Width, headerHeight);
            using (SolidBrush back = new SolidBrush(vHeaderBackColor))
                g.FillRectangle(back, header);
            using (SolidBrush text = new SolidBrush(vHeaderTextColor))
                g.DrawString(Utils.Misc.TextManager.FirstUpper(vMonthNames[vDateToDisplay.Month - 1]) + " " + vDateToDisplay.Year,
                    vHeaderTextFont, text, header, centered);

            // Noms des jours
            using (SolidBrush back = new SolidBrush(vHeaderDayBackColor))
            using (SolidBrush text = new SolidBrush(vHeaderDayTextColor))
                for (int i = 0; i < 7; i++)
                {
                    Rectangle day = DayRectangle(first.AddDays(i));
                    // Keeps the column of the first week's box but moves it into the day names
                    // row, between the header and GridTop.
                    day = new Rectangle(day.X, headerHeight, day.Width, GridTop - headerHeight);
                    g.FillRectangle(back, day);
                    g.DrawString(vDayNames[i], vHeaderDayTextFont, text, day, centered);
                }
            centered.Dispose();

            // Rendez-vous des six semaines, dans l'ordre des heures
            List<MeetingRow> meetings = vMeetingList == null ? new List<MeetingRow>()
                : vMeetingList.FindAll(row => row.StartDate >= first && row.StartDate < first.AddDays(42));
            // FindAll above returns a new list, so this sort never reorders the caller's list. The
            // filter keeps the 42 shown days, end excluded, compared on the full start time.
            meetings.Sort((a, b) => a.StartDate.CompareTo(b.StartDate));

            // Les jours
            using (Font meetingFont = new Font(vDaysTextFont.FontFamily, vDaysTextFont.Size * 3 / 4, vDaysTextFont.Style))
            using (SolidBrush text = new SolidBrush(vDaysTextColor))
            using (Pen border = new Pen(vDaysBorderColor))
                for (int i = 0; i < 42; i++)
                {
                    DateTime day = first.AddDays(i);
                    Rectangle box = DayRectangle(day);
                    // Today wins over the out-of-month shade. The equality holds because FirstDay
                    // is at midnight, as is every day derived from it.
                    Color back = day == DateTime.Today ? vTodayBackColor
                        : day.Month != vDateToDisplay.Month ? vDaysNonInMonthColor : vDaysBackColor;
                    using (SolidBrush backBrush = new SolidBrush(back))
                        g.FillRectangle(backBrush, box);
                    g.DrawRectangle(border, box);

                    g.DrawString(day.Day.ToString(), vDaysTextFont, text, box.X + 2, box.Y + 2);

                    // Une ligne par rendez-vous, tant qu'il y a de la place
                    float y = box.Y + 2 + vDaysTextFont.Height;
                    foreach (MeetingRow row in meetings)
                    {
                        if (row.StartDate.Date != day)
                            continue;
                        // Meetings are in time order, so the earliest of the day are kept and the
                        // rest are dropped once a line would pass the bottom of the box.
                        if (y + meetingFont.Height > box.Bottom)
                            break;
                        g.DrawString(row.StartDate.ToString("HH:mm") + " " + row.Title, meetingFont, text,
                            new RectangleF(box.X + 2, y, box.Width - 4, meetingFont.Height));
                        y += meetingFont.Height;
                    }
                }
        }

        /// <summary>
        ///     Clic : le jour sous la souris
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            int column = e.X * 7 / Math.Max(1, ClientSize.Width);
            int line = (e.Y - GridTop) / WeekHeight;
            if (e.Y < GridTop || column > 6 || line > 5)
                return;

            // Nothing is raised without a subscriber; the clicked date can fall outside the
            // displayed month.
            if (ClickedOnDay != null)
                ClickedOnDay(this, new DayEventArgs(FirstDay.AddDays(line * 7 + column)));
        }
        #endregion
    }
}
