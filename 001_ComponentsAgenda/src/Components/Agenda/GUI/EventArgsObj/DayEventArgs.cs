using System;

namespace Components.Agenda.GUI.EventArgsObj
{
    /// <summary>
    ///     Jour cliqué dans la vue du mois
    /// </summary>
    public class DayEventArgs : EventArgs
    {
        #region Fields and Properties
        private DateTime vDate;

        /// <summary>
        ///     Date du jour cliqué
        /// </summary>
        public DateTime Date
        {
            get { return vDate; }
        }
        #endregion


        #region Building
        /// <summary>
        ///     Constructeur
        /// </summary>
        public DayEventArgs(DateTime _Date)
        {
            vDate = _Date;
        }
        #endregion
    }
}
