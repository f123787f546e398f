using System;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;

using Utils.Log;

using PhoenixAgenda.GUI;
using PhoenixDLL.GUI;
using Components.SplashBar;
using PhoenixDLL.Class;
using Components.ErrorCatching;


namespace PhoenixAgenda
{
	static class Program
	{
		/// <summary>
		/// Point d'entrée principal de l'application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// SetCompatibleTextRenderingDefault throws if any window has already been created, so
			// these two calls must come before the splash and fr_Main.
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			// The catches go from specific to general: the database ones first, then Exception.
			// Each catch closes the splash first, since a failure can happen while it is still
			// open.
			try
			{
				//Affiche hage de démarrage
				SplashBar.ShowSplash(4, 0, 1);

				//Crée la fenêtre
				fr_Main frMain = new fr_Main();

				//Progression de la barre de chargement
				SplashBar.PerformStep();

				//Crée l'ensemble des rendez-vous
				MeetingSet set = new MeetingSet();

				//Progression de la barre de chargement
				SplashBar.PerformStep();

				//Défini le chemin de la base de données
				set.Path = Options.GetInstance().Path;

				//Progression de la barre de chargement
				SplashBar.PerformStep();

				//Fait le remplissage de l'ensemble
				set.Fill();

				//Progression de la barre de chargement
				SplashBar.PerformStep();

				//Ferme le splash du demarrage
				SplashBar.CloseSplash();

				//Associe l'ensemble à la fenêtre
				frMain.MeetingSet = set;

				//Seule, la fenêtre montre son menu (dans le Commander, il est fusionné au sien)
				frMain.MainMenuStrip.Visible = true;

				//Démarre l'application
				Application.Run(frMain);
			}
			catch(FileNotFoundException)
			{
				//Ferme le splash du demarrage
				SplashBar.CloseSplash();

				MessageBox.Show("Veuillez indiquer dans les options où se trouve la base de données.\nIndiquez les bonnes options et redémarrez l'application",
								"Attention",
								MessageBoxButtons.OK,
								MessageBoxIcon.Warning);

				// After the options dialog, Main returns and the application ends. The new options
				// only take effect on the next start, as the message says.
				fr_Options frOptions = new fr_Options();
				frOptions.StartPosition = FormStartPosition.CenterScreen;
				frOptions.ShowDialog();
				frOptions.Dispose();
			}
			catch(OleDbException ex)
			{
				//Ferme le splash du demarrage
				SplashBar.CloseSplash();

				MessageBox.Show("Une erreur au niveau de la base de données est survenue.\nIndiquez les bonnes options et redémarrez l'application \n(" + ex.Message + ")",
								"Attention",
								MessageBoxButtons.OK,
								MessageBoxIcon.Warning);

				fr_Options frOptions = new fr_Options();
				frOptions.StartPosition = FormStartPosition.CenterScreen;
				frOptions.ShowDialog();
				frOptions.Dispose();
			}
            catch (Exception ex)
            {
                //Ferme le splash du demarrage
                SplashBar.CloseSplash();

				fr_ErrorCatching frEr = new fr_ErrorCatching();

				Options option = Options.GetInstance();
				frEr.SMTPServer = option.SMTPServer;
				frEr.SMTPPort = option.SMTPPort;
				frEr.SMTPPassword = option.SMTPPassword;
				frEr.IsMailable = false;
				frEr.ExceptionToDisplay = ex;
				frEr.Remark = "Une erreur non traitée est survenue. Voulez-vous envoyer ces informations au développeur?";
				frEr.ShowDialog();
				frEr.Dispose();
            }
		}
	}
}
