using System;
using System.Windows.Forms;

namespace Components.Agenda.Frame
{
    /// <summary>
    ///     Choix d'une heure et de ses minutes
    /// </summary>
    public partial class fr_HourSelector : Form
    {
        #region Fields and Properties
        private DateTime vSelectedHour = DateTime.Today;

        /// <summary>
        ///     Heure choisie ; elle garde la date qui lui a été donnée
        /// </summary>
        public DateTime SelectedHour
        {
            get { return vSelectedHour; }
            set
            {
                vSelectedHour = value;
                nud_Hour.Value = value.Hour;
                nud_Minute.Value = value.Minute;
            }
        }
        #endregion


        #region Building
        /// <summary>
        ///     Constructeur
        /// </summary>
        public fr_HourSelector()
        {
            InitializeComponent();
        }
        #endregion


        #region Methods
        /// <summary>
        ///     Heure en texte : "08h30"
        /// </summary>
        public string HourToText(DateTime _Hour)
        {
            return _Hour.ToString("HH'h'mm");
        }
        #endregion


        #region Events
        /// <summary>
        ///     Valider : l'heure choisie, à la date donnée
        /// </summary>
        private void Click_OK(object sender, EventArgs e)
        {
            vSelectedHour = vSelectedHour.Date.AddHours((int)nud_Hour.Value).AddMinutes((int)nud_Minute.Value);
            this.DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
