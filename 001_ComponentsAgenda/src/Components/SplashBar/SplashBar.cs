using System.Windows.Forms;

namespace Components.SplashBar
{
    /// <summary>
    ///     Petite fenêtre de chargement avec sa barre de progression, une seule à la fois
    /// </summary>
    public static class SplashBar
    {
        #region Fields
        /// <summary>
        ///     Fenêtre affichée, nulle s'il n'y en a pas
        /// </summary>
        private static fr_Splash vSplash;
        #endregion


        #region Methods
        /// <summary>
        ///     Affiche la fenêtre de chargement
        /// </summary>
        public static void ShowSplash(int _Maximum, int _Minimum, int _Step)
        {
            CloseSplash();

            vSplash = new fr_Splash();
            vSplash.pb_Progress.Minimum = _Minimum;
            vSplash.pb_Progress.Maximum = _Maximum;
            vSplash.pb_Progress.Step = _Step;
            vSplash.pb_Progress.Value = _Minimum;
            vSplash.Show();
            Application.DoEvents();
        }

        /// <summary>
        ///     Avance la barre d'un pas
        /// </summary>
        public static void PerformStep()
        {
            if (vSplash == null)
                return;

            vSplash.pb_Progress.PerformStep();
            Application.DoEvents();
        }

        /// <summary>
        ///     Ferme la fenêtre de chargement, s'il y en a une
        /// </summary>
        public static void CloseSplash()
        {
            if (vSplash == null)
                return;

            vSplash.Close();
            vSplash.Dispose();
            vSplash = null;
        }
        #endregion
    }
}
