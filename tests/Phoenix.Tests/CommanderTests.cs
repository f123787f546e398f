using System;
using System.IO;
using System.Windows.Forms;
using PhoenixCommander.GUI;
using PhoenixDLL.Class;
using PhoenixStatistics.Class;
using Xunit;
using static Phoenix.Tests.TestWindows;

namespace Phoenix.Tests
{
    public class CommanderTests : IDisposable
    {
        private readonly string vDataBase = TestDatabase.UseFreshCopy();
        /// <summary>
        /// Field initialisers run in order, so the window is built once the fresh copy is in use.
        /// </summary>
        private readonly fr_Main vMain = new fr_Main();

        public CommanderTests()
        {
            // Comme Program.cs : les rendez-vous et les statistiques sont donnés à la fenêtre
            MeetingSet set = new MeetingSet();
            set.Path = vDataBase;
            set.Fill();
            StatManager stats = new StatManager();
            stats.CalculateMeetingOnMonth();
            stats.CalculateAges();
            stats.CalculateWomenAges();
            stats.CalculateMenAges();
            stats.CalculateAllCount();
            stats.CalculateAllAverageAges();
            vMain.MeetingSet = set;
            vMain.StatManager = stats;
            // Set before Show. The deck and path tests expect option changes to act on the open
            // window.
            Options.Instance.IsEventable = true;
            vMain.Show();
        }

        public void Dispose()
        {
            vMain.Close();
            File.Delete(vDataBase);
        }

        // Un élément du menu Modules de Phoenix
        private ToolStripItem Item(string _Name)
        {
            foreach (ToolStripItem item in vMain.MainMenuStrip.Items)
                if (item.Name == "tsmi_Modules")
                    return ((ToolStripMenuItem)item).DropDownItems[_Name];
            return null;
        }

        [Fact]
        public void EachModuleOpensOnceAsAChildWhoseMenuIsMerged()
        {
            // The count before any module; every merged child menu adds items to it.
            int own = vMain.MainMenuStrip.Items.Count;
            foreach (string module in new string[] { "Agenda", "Paga", "Poto", "Pega", "Stata" })
            {
                Item("tsmi_" + module).PerformClick();
                Form child = vMain.ActiveMdiChild;
                Assert.Same(vMain, child.MdiParent);
                // Namespaces are compared because every module's window is a class named fr_Main.
                Assert.Equal(child.GetType().Namespace, vMain.MdiChildren[vMain.MdiChildren.Length - 1].GetType().Namespace);
                Assert.True(vMain.MainMenuStrip.Items.Count > own, module + " : son menu n'a pas rejoint celui de Phoenix");
            }
            Item("tsmi_Agenda").PerformClick();
            // Clicking a module that is already open reactivates its window, so there are still
            // five children.
            Assert.Equal(5, vMain.MdiChildren.Length);
            Assert.IsType<PhoenixAgenda.GUI.fr_Main>(vMain.ActiveMdiChild);
        }

        [Fact]
        public void TheDeckMovesWithItsPosition()
        {
            ToolStrip deck = (ToolStrip)vMain.Controls["ts_Deck"];
            Options.Instance.DeckPosition = DeckPosition.Gauche;
            Assert.Equal(DockStyle.Left, deck.Dock);
            Options.Instance.DeckPosition = DeckPosition.Haut;
            Assert.Equal(DockStyle.Top, deck.Dock);
        }

        [Fact]
        public void AnotherDatabaseAsksToRestartAndNoKeepsTheSuiteRunning()
        {
            string question = null;
            Answer("MessageBoxForm", f => { question = f.Text; f.DialogResult = DialogResult.No; return true; });
            string other = TestDatabase.FreshCopy();
            Options.Instance.Path = other;

            Assert.Equal("Question", question);
            Assert.True(vMain.Visible);
            File.Delete(other);
        }

        [Fact]
        public void CancellingTheOverdueBackupStillStartsTheSuite()
        {
            // Le démarrage de Program.Main, la dernière sauvegarde vieille de 40 jours : Oui, puis Annuler dans la fenêtre d'enregistrement
            Options.Instance.IsFirstInstance = false;
            Options.Instance.AutomaticDBSave = true;
            // 40 days back makes the automatic backup overdue at start-up.
            Options.Instance.LastDBSave = DateTime.Today.AddDays(-40);
            Answer(DialogResult.Yes);
            Answer("DialogForm", f => { f.DialogResult = DialogResult.Cancel; return true; }); // la fenêtre de SaveFileDialog sous Mono
            bool started = false;
            // A Windows Forms timer ticks on the message loop that Main runs. Closing the suite's
            // new window is what lets Invoke return.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                    if (form is fr_Main && form != vMain && form.Visible)
                    {
                        started = true;
                        form.Close();
                        break;
                    }
            };
            timer.Start();
            // Passing null arguments only works because Main takes no parameters.
            typeof(fr_Main).Assembly.EntryPoint.Invoke(null, null);
            timer.Dispose();

            Assert.True(started, "Phoenix s'est fermé au lieu de passer la sauvegarde");
        }
    }
}
