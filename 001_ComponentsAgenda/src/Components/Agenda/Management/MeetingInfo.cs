using System;

namespace Components.Agenda.Management
{
    /// <summary>
    ///     Plage horaire d'un rendez-vous, demandé ou existant
    /// </summary>
    public class MeetingInfo
    {
        #region Fields and Properties
        private DateTime vStart;
        private DateTime vEnd;
        private int vIdentifiant;

        /// <summary>
        ///     Début (date complète et heure)
        /// </summary>
        public DateTime Start
        {
            get { return vStart; }
            set { vStart = value; }
        }

        /// <summary>
        ///     Fin (date complète et heure)
        /// </summary>
        public DateTime End
        {
            get { return vEnd; }
            set { vEnd = value; }
        }

        /// <summary>
        ///     Identifiant du rendez-vous (-1 pour une plage libre)
        /// </summary>
        public int Identifiant
        {
            get { return vIdentifiant; }
        }
        #endregion


        #region Building
        /// <summary>
        ///     Constructeur
        /// </summary>
        public MeetingInfo(DateTime _Start, DateTime _End, int _Identifiant)
        {
            vStart = _Start;
            vEnd = _End;
            vIdentifiant = _Identifiant;
        }
        #endregion
    }
}
