using System;
using Components.Agenda.Management;

namespace Components.Agenda.GUI.EventArgsObj
{
    /// <summary>
    ///     Plage horaire cliquée dans la vue du jour
    /// </summary>
    public class MeetingEventArgs : EventArgs
    {
        #region Fields and Properties
        private MeetingInfo vMeetingInfo;

        /// <summary>
        ///     Début et fin de la plage
        /// </summary>
        public MeetingInfo MeetingInfo
        {
            get { return vMeetingInfo; }
        }
        #endregion


        #region Building
        /// <summary>
        ///     Constructeur
        /// </summary>
        public MeetingEventArgs(MeetingInfo _MeetingInfo)
        {
            vMeetingInfo = _MeetingInfo;
        }
        #endregion
    }
}
