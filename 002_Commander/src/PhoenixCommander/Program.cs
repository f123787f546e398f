/*
 * Starts the desktop application. It first checks how long ago the database was last backed up and
 * offers to copy the file, then resolves the database path through the Options singleton and the
 * registry and runs a test query. A missing file lets the user pick a new one and carries on,
 * while any other startup error is logged and ends the program. Next it fills the meeting set and
 * computes the statistics behind a splash bar, gives both to the main form and runs it. Database
 * errors at this stage offer the options dialog instead.
 */
using System;
using PhoenixDLL.Class;
using System.IO;
using PhoenixDLL.GUI;
using System.Windows.Forms;
using PhoenixStatistics.Class;
using Utils.Log;
using Utils.DataBase;
using PhoenixCommander.GUI;
using System.Data.OleDb;

namespace PhoenixCommander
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

            // Created before the try blocks so that the path chosen in the file-not-found handler
            // can still be applied to it before loading.
            MeetingSet ms = new MeetingSet();

            try
            {
                if (Options.Instance.IsFirstInstance == false)
                {
                    // The check is skipped when AutomaticDBSave is false. It fires only past 30
                    // whole days, so a last save 31 days ago prompts and one 30 days ago does not.
                    if ((DateTime.Today - Options.Instance.LastDBSave).Days > 30 && Options.Instance.AutomaticDBSave == true)
                    {
                        DialogResult dr = MessageBox.Show("Cela fait plus de 30 jours que vous n'avez pas sauvegardé la base de données et il serait raisonnable de faire une sauvegarde de la base de données.\r\nVoulez-vous faire une sauvegarde?",
                            "Attention", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

                        if (dr == DialogResult.Yes)
                        {
                            SaveFileDialog sfd = new SaveFileDialog();
                            sfd.Filter = "\"Base de données\" (*.mdb)|*.mdb|\"Tous les fichiers\" (*.*)|*.*";
                            DateTime t = DateTime.Today;
                            // Month and day are not zero-padded, so month 3 and day 5 give
                            // "<year>-3-5-GestionPatient.mdb".
                            sfd.FileName = "" + t.Year + "-" + t.Month + "-" + t.Day + "-GestionPatient.mdb";

                            dr = sfd.ShowDialog();
                            if (dr == DialogResult.OK)
                            {
                                string str;
                                str = sfd.FileName;
                                // EndsWith is case-sensitive here, so a name ending in ".MDB"
                                // still gets ".mdb" appended.
                                if (!str.EndsWith(".mdb"))
                                    str += ".mdb";
                                FileInfo fi = new FileInfo(Options.Instance.Path);
                                // Overwrites an existing file of that name. LastDBSave moves
                                // forward only after the copy returns, so cancelling the dialog
                                // brings the reminder back on the next launch.
                                fi.CopyTo(str, true);
                                Options.Instance.LastDBSave = DateTime.Today;
                            }

                        } else if (dr == DialogResult.No)
                        {
                            // Answering Yes turns the reminder off. Answering No keeps it on.
                            dr = MessageBox.Show("Voulez-vous annuler le système de vérification de sauvegarde automatique?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (dr == DialogResult.No)
                                Options.Instance.AutomaticDBSave = true;
                            else
                                Options.Instance.AutomaticDBSave = false;
                        }
                    }
                } else {
                    Options.Instance.IsFirstInstance = false;
                }

                RegistryManager.ProcessRegistry();
                ms.Path = Options.GetInstance().Path;

                OleDbSql m = new OleDbSql(Options.Instance.Path);
                // Used only as a check. An exception here is handled by the catch blocks below,
                // before any form is built.
                m.ExecuteNonQuery("SELECT COUNT(*) FROM Honoraire;");
            }
            catch (FileNotFoundException)
            {
                MessageBox.Show("La base de données n'a pas été trouvée. Veuillez indiquer son emplacement...", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Title = "Sélection de la base de données...";
                DialogResult dr = ofd.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    // Execution then falls through to the loading block with the newly chosen
                    // path.
                    Options.GetInstance().Path = ofd.FileName;
                    ms.Path = Options.Instance.Path;
                }
                else
                {
                    // Cancelling the file choice ends the program without opening the main form.
                    return;
                }
            }
            catch (Exception e)
            {
                Log.Instance.Write(e.Message, "PhoenixCommander.Program()", LogType.ERROR);

                DialogResult dr = MessageBox.Show("Une erreur est intervenue.\r\n"+e.Message+ "\r\nEst-ce une erreur en rapport avec l'emplacement de la base de données?",
                    "Erreur", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                if (dr == DialogResult.Yes)
                {
                    OpenFileDialog ofd = new OpenFileDialog();
                    if (ofd.ShowDialog() == DialogResult.OK)
                        Options.Instance.Path = ofd.FileName;
                }

                MessageBox.Show("L'application va maintenant se fermer!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            try
            {
                StatManager Sm = new StatManager();
                Components.SplashBar.SplashBar.ShowSplash(9, 0, 1);

                Components.SplashBar.SplashBar.PerformStep();
                fr_Main main = new fr_Main();

                // The order is fixed by the splash steps: meetings first, then each statistic,
                // with one PerformStep after each.
                ms.Fill();
                Components.SplashBar.SplashBar.PerformStep();
                Sm.CalculateMeetingOnMonth();
                Components.SplashBar.SplashBar.PerformStep();
                Sm.CalculateAges();
                Components.SplashBar.SplashBar.PerformStep();
                Sm.CalculateWomenAges();
                Components.SplashBar.SplashBar.PerformStep();
                Sm.CalculateMenAges();
                Components.SplashBar.SplashBar.PerformStep();
                Sm.CalculateAllCount();
                Components.SplashBar.SplashBar.PerformStep();
                Sm.CalculateAllAverageAges();
                Components.SplashBar.SplashBar.PerformStep();

                Components.SplashBar.SplashBar.CloseSplash();

                main.StatManager = Sm;
                main.MeetingSet = ms;

                // Set only after every load step has succeeded, immediately before the message
                // loop starts.
                Options.Instance.IsEventable = true;
                
                Application.Run(main);
            }
            catch (OleDbException e)
            {
                Log.Instance.Write(e.Message, "PhoenixCommander.Program.Main()", LogType.ERROR);
                // The failure can happen while the splash is still showing, so it is closed before
                // the message box appears.
                Components.SplashBar.SplashBar.CloseSplash();
                DialogResult dr = MessageBox.Show("Une erreur est apparue au niveau de la base de données. La plus part du temps c'est parce que ce n'est pas la bonne base de données qui a été selectionnée dans les options\r\n("
                    + e.Message + ")\r\nVoulez-vous ouvrir le menu d'options?", "Attention", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                // Declining ends the program at once.
                if (dr == DialogResult.No)
                    return;
                try
                {
                    
                    fr_Options frOp = new fr_Options();
                    frOp.StartPosition = FormStartPosition.CenterScreen;
                    // Once this modal dialog closes, Main returns, so the main form is never
                    // shown. The application has to be restarted to use the new options.
                    frOp.ShowDialog();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Une erreur est survenue...\r\n" + ex.Message + "\r\nSi le problème persiste veuillez contacter votre administrateur", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception e)
            {
                // Any other failure during loading or while the main form runs lands here. The
                // message is shown and Main then returns.
                MessageBox.Show("Une erreur est intervenue.\r\n" + e.Message + "\r\nRedémarrer et si cela se reproduit, contactez votre administrateur", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Components.SplashBar.SplashBar.CloseSplash();
                
            }
        }
    }
}
