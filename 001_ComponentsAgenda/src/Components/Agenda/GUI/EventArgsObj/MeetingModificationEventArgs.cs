using Components.Agenda.Management;

namespace Components.Agenda.GUI.EventArgsObj
{
    /// <summary>
    ///     Rendez-vous cliqué dans la vue du jour
    /// </summary>
    public class MeetingModificationEventArgs : MeetingEventArgs
    {
        #region Fields and Properties
        private int vIDMeeting;

        /// <summary>
        ///     Identifiant du rendez-vous
        /// </summary>
        public int IDMeeting
        {
            get { return vIDMeeting; }
        }
        #endregion


        #region Building
        /// <summary>
        ///     Constructeur
        /// </summary>
        public MeetingModificationEventArgs(int _IDMeeting, MeetingInfo _MeetingInfo)
            : base(_MeetingInfo)
        {
            vIDMeeting = _IDMeeting;
        }
        #endregion
    }
}
