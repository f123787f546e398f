using PhoenixDLL.GUI.Seekers;

namespace PhoenixDLL.Editors
{
    /// <summary>
    /// Choisit le médicament par la fenêtre de recherche
    /// </summary>
    class UIDrugsEditor : UISeekerEditor<fr_DrugsSeeker>
    {
        /// <summary>
        /// Called only after OK. On any other result the grid keeps its value.
        /// </summary>
        protected override object SelectedItem(fr_DrugsSeeker _Seeker)
        {
            return _Seeker.SelectedItem;
        }
    }
}
