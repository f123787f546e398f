namespace Components.Agenda.Management.StructsEnums
{
    /// <summary>
    ///     Résultat d'une recherche de rendez-vous
    /// </summary>
    public struct ResultMeetingRow
    {
        #region Fields and Properties
        private bool vIsResult;
        private MeetingRow vResult;

        /// <summary>
        ///     Vrai si le rendez-vous a été trouvé
        /// </summary>
        public bool IsResult
        {
            get { return vIsResult; }
        }

        /// <summary>
        ///     Le rendez-vous trouvé
        /// </summary>
        public MeetingRow Result
        {
            get { return vResult; }
        }
        #endregion


        #region Building
        /// <summary>
        ///     Constructeur d'un résultat trouvé
        /// </summary>
        public ResultMeetingRow(MeetingRow _Result)
        {
            vIsResult = true;
            vResult = _Result;
        }
        #endregion
    }
}
