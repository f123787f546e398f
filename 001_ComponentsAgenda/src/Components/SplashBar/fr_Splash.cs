using System.Windows.Forms;

namespace Components.SplashBar
{
    /// <summary>
    ///     Fenêtre de chargement, montrée par SplashBar
    /// </summary>
    internal partial class fr_Splash : Form
    {
        #region Building
        /// <summary>
        ///     Constructeur
        /// </summary>
        public fr_Splash()
        {
            InitializeComponent();
        }
        #endregion
    }
}
