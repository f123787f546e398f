using PhoenixDLL.GUI.Seekers;

namespace PhoenixDLL.Editors
{
    /// <summary>
    /// Choisit la réputation par la fenêtre de recherche
    /// </summary>
    class UIReputationEditor : UISeekerEditor<fr_ReputationSeeker>
    {
        /// <summary>
        /// Called only after OK. Otherwise the previous value stays.
        /// </summary>
        protected override object SelectedItem(fr_ReputationSeeker _Seeker)
        {
            return _Seeker.SelectedItem;
        }
    }
}
