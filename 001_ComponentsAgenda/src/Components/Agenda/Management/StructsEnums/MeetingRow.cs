using System;

namespace Components.Agenda.Management.StructsEnums
{
    /// <summary>
    ///     Un rendez-vous de l'agenda (structure : une copie à chaque affectation)
    /// </summary>
    [Serializable]
    public struct MeetingRow
    {
        #region Properties
        /// <summary>
        ///     Début du rendez-vous (date et heure)
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        ///     Fin du rendez-vous (date et heure)
        /// </summary>
        public DateTime EndDate { get; set; }

        /// <summary>
        ///     Titre du rendez-vous
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        ///     Message du rendez-vous
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        ///     Identifiant du rendez-vous dans la base
        /// </summary>
        public int IDMeeting { get; set; }

        /// <summary>
        ///     Identifiant du patient
        /// </summary>
        public int IDPatient { get; set; }

        /// <summary>
        ///     Honoraire du patient, ajouté à sa dette
        /// </summary>
        public int Honoraire { get; set; }
        #endregion


        #region Methods
        /// <summary>
        ///     Le rendez-vous en une ligne : "Jeudi 20 septembre 2007 de 10:00 à 11:00 : Titre"
        /// </summary>
        public override string ToString()
        {
            return Utils.Misc.TextManager.FirstUpper(StartDate.ToLongDateString())
                + " de " + StartDate.ToShortTimeString()
                + " à " + EndDate.ToShortTimeString()
                + (string.IsNullOrEmpty(Title) ? "" : " : " + Title);
        }
        #endregion
    }
}
