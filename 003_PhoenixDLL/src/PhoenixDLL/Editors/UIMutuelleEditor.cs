using PhoenixDLL.GUI.Seekers;

namespace PhoenixDLL.Editors
{
    /// <summary>
    /// Choisit la mutuelle par la fenêtre de recherche
    /// </summary>
    class UIMutuelleEditor : UISeekerEditor<fr_MutuelleSeeker>
    {
        /// <summary>
        /// Called only after OK. Otherwise the previous value stays.
        /// </summary>
        protected override object SelectedItem(fr_MutuelleSeeker _Seeker)
        {
            return _Seeker.SelectedItem;
        }
    }
}
