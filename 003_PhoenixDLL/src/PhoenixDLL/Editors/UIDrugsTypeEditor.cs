using PhoenixDLL.GUI.Seekers;

namespace PhoenixDLL.Editors
{
    /// <summary>
    /// Choisit le type de médicament par la fenêtre de recherche
    /// </summary>
    class UIDrugsTypeEditor : UISeekerEditor<fr_DrugsTypeSeeker>
    {
        /// <summary>
        /// Called only after OK. Otherwise the previous value stays.
        /// </summary>
        protected override object SelectedItem(fr_DrugsTypeSeeker _Seeker)
        {
            return _Seeker.SelectedItem;
        }
    }
}
