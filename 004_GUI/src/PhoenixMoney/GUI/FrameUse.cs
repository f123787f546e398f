namespace PhoenixMoney.GUI
{
    /// <summary>
    /// Les deux usages de fr_HistoryNonCameMeeting : les rendez-vous non payés ou non prestés
    /// </summary>
    public enum FrameUse
    {
        UnpayedMeetings,
        UncameMeetings
    }
}
