using System;
using System.Windows.Forms;

namespace PhoenixStatistics
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            GUI.fr_Main frm = new GUI.fr_Main();
            frm.CalculateStatistice();
            //Seule, la fenêtre montre son menu (dans le Commander, il est fusionné au sien), au-dessus des onglets
            frm.MainMenuStrip.Visible = true;
            // SendToBack makes the strip dock first, so it takes the top edge before the other
            // docked controls.
            frm.MainMenuStrip.SendToBack();
            Application.Run(frm);
        }
    }
}
