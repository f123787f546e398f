using PhoenixDLL.GUI.Seekers;

namespace PhoenixDLL.Editors
{
    /// <summary>
    /// Choisit le patient par la fenêtre de recherche
    /// </summary>
    class UIPatientEditor : UISeekerEditor<fr_PatientSeeker>
    {
        /// <summary>
        /// Called only after OK. Otherwise the previous value stays.
        /// </summary>
        protected override object SelectedItem(fr_PatientSeeker _Seeker)
        {
            return _Seeker.SelectedItem;
        }
    }
}
