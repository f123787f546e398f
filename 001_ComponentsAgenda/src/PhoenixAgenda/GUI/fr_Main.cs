using System;
using System.Drawing;
using System.Windows.Forms;

using Utils.Log;
using Components.Agenda.GUI;
using Components.Agenda.GUI.EventArgsObj;
using Components.Agenda.Management;
using Components.Agenda.Management.StructsEnums;

using PhoenixDLL.Class;


namespace PhoenixAgenda.GUI
{
    /// <summary>
    ///     Fenêtre principale de l'Agenda
    /// </summary>
    public partial class fr_Main : Form
    {
        #region Fields and Properties
        private const string vApplicName = "Phoenix - Zennevik";

        /// <summary>
        ///     Position hors de la fenêtre
        /// </summary>
        private static Point vOutOfFrame = new Point(15000, 15000);

        /// <summary>
        ///     Log
        /// </summary>
        protected Log vLog = Log.GetInstance();
        /// <summary>
        ///     Options
        /// </summary>
        protected Options vOpt = Options.GetInstance();

        /// <summary>
        ///     Administrateur des rendez-vous
        /// </summary>
        protected MeetingSet vMeetingSet = new MeetingSet();

        /// <summary>
        ///     Administrateur des rendez-vous
        /// </summary>
        public MeetingSet MeetingSet
        {
            get { return vMeetingSet; }
            set
            {
                // Replacing the set also hands its list to the month view. Assigning vMeetingSet
                // directly would leave ma_Month on the previous list.
                vMeetingSet = value;
                ma_Month.MeetingList = vMeetingSet.MeetingList;
            }
        }
        #endregion


        #region Building
        /// <summary>
        ///     Constructeur
        /// </summary>
        public fr_Main()
        {
            // The date must be set before DrawComponents and ShowMonth so that the month view is
            // first built and shown on today's month.
            InitializeComponent();

            // Définition du jour sélectionné sur la date du jour
            ma_Month.DateToDisplay = DateTime.Today;


            // Set the display
            DrawComponents();

            // Displays Month Agenda
            ShowMonth();

            // set applic name
            this.Text = vApplicName;

            // set event
            this.MouseWheel += this.Event_MouseWheel;
            Options.Instance.OptionChanged += this.Event_OptionChanged;

            // Menu visible
            this.tsMenu_Option.Visible = Options.Instance.OptionsMenuVisible;

            // The day view opens at the first hour taken from the options, and Event_OptionChanged
            // keeps it in step afterwards.
            this.da_Day.FirstHourToDisplay = Options.Instance.FirstHourToDisplayDateTime;
        }

        /// <summary>
        ///     Afficher la vue des mois
        /// </summary>
        protected void ShowMonth()
        {
            da_Day.Visible = false;

            ma_Month.Visible = true;

            // The "month" item only makes sense from the day view, so it is hidden here and shown
            // again in ShowDay.
            this.tsmi_Month.Visible = false;

            this.da_Day.Dock = DockStyle.None;
            // ShowMonth parks da_Day at vOutOfFrame. Event_MouseWheel compares against that exact
            // point to tell which view is showing, so any other way of hiding the day view must
            // keep the same point.
            this.da_Day.Location = vOutOfFrame;
            this.ma_Month.Location = new Point(0, 0);
            this.ma_Month.Dock = DockStyle.Fill;

            this.ma_Month.Focus();

            // set applic name
            this.Text = vApplicName;
        }


        /// <summary>
        ///     Afficher la vue des journées
        /// </summary>
        protected void ShowDay()
        {
            // Both views stay hidden while their docking and position change, and da_Day is made
            // visible again only at the end, after its first hour is set.
            da_Day.Visible = false;
            ma_Month.Visible = false;

            this.ma_Month.Dock = DockStyle.None;
            this.ma_Month.Location = vOutOfFrame;

            this.tsmi_Month.Visible = true;
            // Fusionné au menu du Commander, l'élément n'y prend sa place que si ce menu se redispose (Mono)
            this.tsmi_Month.GetCurrentParent().PerformLayout();

            // First hour
            da_Day.DisplayFirstHour();

            // set applic name
            this.Text += " (" + this.da_Day.DateToDisplay.ToShortDateString() + ")";

            // display
            this.da_Day.Dock = DockStyle.Fill;
            da_Day.Visible = true;
        }


        /// <summary>
        ///     Définit les couleurs des composants
        /// </summary>
        protected void DrawComponents()
        {
            // Day Column
            ma_Month.DaysBackColor = vOpt.DaysBackColor;
            ma_Month.DaysBorderColor = vOpt.DaysBorderColor;
            ma_Month.DaysTextColor = vOpt.DaysTextColor;
            ma_Month.DaysTextFont = vOpt.DaysTextFont;
            ma_Month.DaysNonInMonthColor = vOpt.DaysNonInMonthColor;

            // Header
            ma_Month.HeaderTextFont = vOpt.HeaderTextFont;
            ma_Month.HeaderTextColor = vOpt.HeaderTextColor;
            ma_Month.HeaderBackColor = vOpt.HeaderBackColor;

            // Header Day
            ma_Month.HeaderDayBackColor = vOpt.HeaderDayBackColor;
            ma_Month.HeaderDayTextFont = vOpt.HeaderDayTextFont;
            ma_Month.HeaderDayTextColor = vOpt.HeaderDayTextColor;

            // Today backcolor
            ma_Month.TodayBackColor = vOpt.TodayBackColor;


            // "Jour" control
            da_Day.MeetingFadeColorOne = vOpt.FirstMeetingFadeColor;
            da_Day.MeetingFadeColorTwo = vOpt.SecondMeetingFadeColor;

            da_Day.MeetingTextColor = vOpt.MeetingTextColor;
            da_Day.MeetingTextFont = vOpt.MeetingTextFont;

            da_Day.NonMeetingBackColor = vOpt.NonMeetingBackColor;


            // Redessiner
            da_Day.RefreshComponent();
        }
        #endregion


        #region Events
        /// <summary>
        ///     Afficher le mois
        /// </summary>
        private void Click_MonthVisible(object sender, EventArgs e)
        {
            this.ShowMonth();

            // The "today" item is hidden while a day is shown. When the view returns to the month,
            // it needs the same layout pass as tsmi_Month in ShowDay.
            tsmi_Today.Visible = true;
            tsmi_Today.GetCurrentParent().PerformLayout();
        }


        /// <summary>
        ///     Afficher le jour courant
        /// </summary>
        private void Click_TodayVisible(object sender, EventArgs e)
        {
            this.ma_Month.DisplayToday();
        }


        /// <summary>
        ///     Afficher les options
        /// </summary>
        private void Click_Options(object sender, EventArgs e)
        {
            PhoenixDLL.GUI.fr_Options frm = new PhoenixDLL.GUI.fr_Options();
            DialogResult res = frm.ShowDialog();
            frm.Dispose();
            if (res == DialogResult.OK)
            {
                // Re-dessiner les composants avec les nouvelles options
                this.DrawComponents();
                this.da_Day.RefreshComponent();

                // First hour
                this.da_Day.FirstHourToDisplay = Options.Instance.FirstHourToDisplayDateTime;

                // Déclenchement de l'évément Paint
                using (Graphics g = this.da_Day.CreateGraphics())
                    this.OnPaint(new PaintEventArgs(g, new Rectangle(this.da_Day.Location, this.da_Day.Size)));
            }
        }

        /// <summary>
        ///     Afficher la fenêtre "A propos..."
        /// </summary>
        private void Click_About(object sender, EventArgs e)
        {
            fr_About frm = new fr_About();
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        ///     Choisir un patient pour voir les rendez-vous à lui fixer
        /// </summary>
        private void Click_SelectMeetings(object sender, EventArgs e)
        {
            PhoenixDLL.GUI.Seekers.fr_PatientSeeker frm = new PhoenixDLL.GUI.Seekers.fr_PatientSeeker();
            frm.Text = "Recherche du patient...";
            DialogResult res = frm.ShowDialog();
            if (res != DialogResult.OK)
            {
                // On cancel the seeker is disposed here, because the method returns early and
                // skips the later Dispose.
                frm.Dispose();
                return;
            }

            PhoenixDLL.GUI.fr_MeetingsViewer frm2 = new PhoenixDLL.GUI.fr_MeetingsViewer();
            // The selection must be read before the seeker is disposed.
            frm2.PatientManager = frm.SelectedItem;
            frm.Dispose();
            frm2.ShowDialog();
            frm2.Dispose();
        }




        /// <summary>
        ///     Déroulement de la molette de la souris
        /// </summary>
        private void Event_MouseWheel(object sender, MouseEventArgs e)
        {
            // jour visible?
            if (this.da_Day.Location != vOutOfFrame)
            {
                // The wheel scrolls the day view by LinesToWheel lines in the wheel's direction.
                // With LinesToWheel = 3, Delta -120 gives Wheel(-3) and Delta 120 gives Wheel(3).
                // A Delta of 0 counts as upward here but as downward for the month view below.
                int nbToMove = 0;
                if (e.Delta < 0)
                    nbToMove = -Options.Instance.LinesToWheel;
                else
                    nbToMove = Options.Instance.LinesToWheel;


                da_Day.Wheel(nbToMove);
            }
            else
            {
                // déplacer le mois
                if (e.Delta > 0)
                {
                    // Wheel up shows the next month and wheel down the previous one, one month per
                    // notch event whatever its Delta.
                    this.ma_Month.MoveMonth(1);
                }
                else
                {
                    this.ma_Month.MoveMonth(-1);
                }
            }
        }


        /// <summary>
        ///     Quand l'utilisateur a changé des options
        /// </summary>
        private void Event_OptionChanged(object sender, EventArgs e)
        {
            this.da_Day.FirstHourToDisplay = Options.Instance.FirstHourToDisplayDateTime;
        }


        #region Agenda Component
        /// <summary>
        ///     Clic sur une journée
        /// </summary>
        private void MonthAgenda_ClickedOnDay(object sender, DayEventArgs e)
        {
            // The date must be set before ShowDay, which writes it into the window title.
            this.da_Day.DateToDisplay = e.Date;
            // The day view is given the month view's meeting list, so both read the same meetings.
            this.da_Day.MeetingList = this.ma_Month.MeetingList;
            this.tsmi_Today.Visible = false;

            this.ShowDay();
        }


        /// <summary>
        ///     Activé quand on doit afficher une fenêtre pour créer "manuellement" un rendez-vous
        /// </summary>
        private void Event_MeetingAsked(object sender, MeetingEventArgs e)
        {
            fr_AddMeeting frm = new fr_AddMeeting();
            frm.MeetingInfo = e.MeetingInfo;
            // The dialog works on the month view's list, so a saved meeting lands there. After OK,
            // the day view is pointed at that list again.
            frm.MeetingSet.MeetingList = ma_Month.MeetingList;

            // Annulation? Changements?
            DialogResult res = frm.ShowDialog();
            frm.Dispose();
            if (res == DialogResult.OK)
                // Ajouter le rendez-vous à la liste
                da_Day.MeetingList = this.ma_Month.MeetingList;


            // Actualisation
            da_Day.Refresh();
        }


        /// <summary>
        ///     Quand l'utilisateur veut modifier un rendez-vous
        /// </summary>
        private void Event_MeetingModificationAsked(object sender, MeetingModificationEventArgs e)
        {
            fr_AddMeeting frm = new fr_AddMeeting();
            frm.IsUpdate = true;

            // Seeking
            ResultMeetingRow res = this.vMeetingSet.Seek(e.IDMeeting);
            if (res.IsResult)
            {
                frm.IdPatient = res.Result.IDPatient;
                frm.Title = res.Result.Title;
                frm.Message = res.Result.Message;

                frm.MeetingInfo = e.MeetingInfo;
                frm.MeetingSet.MeetingList = this.ma_Month.MeetingList;

                // Annulation? Changements?
                DialogResult resBoite = frm.ShowDialog();
                frm.Dispose();
                if (resBoite == DialogResult.OK)
                    // Ajouter le rendez-vous à la liste
                    da_Day.MeetingList = this.ma_Month.MeetingList;


                // Actualisation
                da_Day.Refresh();
            }
        }
        #endregion
        #endregion
    }
}
