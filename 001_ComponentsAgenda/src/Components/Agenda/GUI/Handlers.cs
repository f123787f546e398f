using Components.Agenda.GUI.EventArgsObj;

namespace Components.Agenda.GUI
{
    /// <summary>
    ///     Clic sur un jour du mois
    /// </summary>
    public delegate void ClickedOnDayHandler(object sender, DayEventArgs e);

    /// <summary>
    ///     Clic sur une plage libre du jour : un rendez-vous est demandé
    /// </summary>
    public delegate void MeetingAskedHandler(object sender, MeetingEventArgs e);

    /// <summary>
    ///     Clic sur un rendez-vous du jour : sa modification est demandée
    /// </summary>
    public delegate void MeetingModificationAskedHandler(object sender, MeetingModificationEventArgs e);
}
