using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using PhoenixDLL.GUI.Managers;
using PhoenixMoney.GUI;
using Utils.DataBase;
using Xunit;
using static Phoenix.Tests.TestWindows;

namespace Phoenix.Tests
{
    /// <summary>
    /// PhoenixMoney (Paga) : les rendez-vous du jour, les dettes, les rendez-vous non payés ou non prestés, l'évaluation de la dette
    /// </summary>
    public class MoneyTests : IDisposable
    {
        private readonly string vDataBase = TestDatabase.UseFreshCopy();
        private readonly List<string> vTitles = new List<string>();

        public void Dispose()
        {
            File.Delete(vDataBase);
        }

        #region Données et fenêtres
        private object Scalar(string _Sql)
        {
            return new OleDbSql(vDataBase).ExecuteScalar(_Sql);
        }

        private int Patient(string _Nom, float _Dette, int _Honoraire)
        {
            new OleDbSql(vDataBase).ExecuteNonQuery("INSERT INTO Patient (Nom, Prenom, DateNaissance, Prem_Consult, Dette_Patient, Honoraire) VALUES (\""
                + _Nom + "\", \"Marie\", \"1970-05-12 00:00:00\", \"2020-01-01 00:00:00\", " + _Dette.ToString(CultureInfo.InvariantCulture) + ", " + _Honoraire + ")");
            // The highest identifier is taken as the new one, which holds while this test is the
            // only writer.
            return (int)Scalar("SELECT MAX(id_Patient) FROM Patient");
        }

        private int Meeting(int _IDPatient, DateTime _Debut, bool _Came, bool _Payed)
        {
            new OleDbSql(vDataBase).ExecuteNonQuery("INSERT INTO RendezVous (id_Patient, Debut, Fin, came_to_rdv, a_paye) VALUES (" + _IDPatient + ", \""
                + _Debut.ToString("yyyy-MM-dd HH:mm:ss") + "\", \"" + _Debut.AddHours(1).ToString("yyyy-MM-dd HH:mm:ss") + "\", " + _Came + ", " + _Payed + ")");
            return (int)Scalar("SELECT MAX(id_rdv) FROM RendezVous");
        }

        private static T Get<T>(Form _Form, string _Field)
        {
            // A renamed private field gives null here, and the GetValue call throws.
            return (T)_Form.GetType().GetField(_Field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_Form);
        }

        // La ligne d'une grille, double-cliquée
        private static void DoubleClick(Form _Form, string _Grid, string _Handler, int _Row)
        {
            DataGridView grid = Get<DataGridView>(_Form, _Grid);
            // Clears the selection so only the chosen row is selected when the handler reads it.
            grid.ClearSelection();
            grid.Rows[_Row].Selected = true;
            // The handler is invoked directly with the grid as sender, instead of raising a real
            // double-click.
            _Form.GetType().GetMethod(_Handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_Form, new object[] { grid, EventArgs.Empty });
        }

        private static fr_HistoryNonCameMeeting History(FrameUse _Use)
        {
            fr_HistoryNonCameMeeting frame = new fr_HistoryNonCameMeeting();
            frame.FrameUse = _Use;
            frame.Show();
            return frame;
        }

        private static List<int> Meetings(fr_HistoryNonCameMeeting _Frame)
        {
            List<int> ids = new List<int>();
            foreach (DataGridViewRow row in Get<DataGridView>(_Frame, "dgv_NonMeetings").Rows)
                ids.Add((int)row.Cells["id_rdv"].Value);
            return ids;
        }
        #endregion

        #region fr_Main
        [Fact]
        public void TodaysOutcomeLowersTheDebtBySumPaidAndSetsTheFlags()
        {
            int dupont = Patient("DUPONT", 120, 50);
            int martin = Patient("MARTIN", 100.5f, 40);
            int first = Meeting(dupont, DateTime.Today.AddHours(9), false, false);
            int second = Meeting(martin, DateTime.Today.AddHours(11), false, false);
            fr_Main main = new fr_Main();
            main.Show();

            DoubleClick(main, "dgv_Today", "EventDoubleClick_DGV_Today", 0);
            // The label's spacing differs before and after OK. Each assertion keeps its own form.
            Assert.Equal("Dette: 120 € Hon: 50€", Get<Label>(main, "lbl_Sur").Text);
            // Une autre ligne sélectionnée avant OK : le rendez-vous double-cliqué reste celui qui est mis à jour
            Get<DataGridView>(main, "dgv_Today").ClearSelection();
            Get<DataGridView>(main, "dgv_Today").Rows[1].Selected = true;
            Get<RadioButton>(main, "rb_Came_Yes").Checked = true;
            Get<RadioButton>(main, "rb_Payed_Yes").Checked = true;
            Get<TextBox>(main, "tb_APayer").Text = "50";
            Answer("MessageBoxForm", f => { vTitles.Add(f.Text); f.DialogResult = DialogResult.OK; return true; });
            Get<Button>(main, "btn_OK").PerformClick();

            // A single message box, the confirmation; no warning.
            Assert.Equal(new[] { "Information" }, vTitles);
            // 120 - 50 paid = 70.
            Assert.Equal(70f, Scalar("SELECT Dette_Patient FROM Patient WHERE id_Patient = " + dupont));
            Assert.Equal(true, Scalar("SELECT came_to_rdv FROM RendezVous WHERE id_rdv = " + first));
            Assert.Equal(true, Scalar("SELECT a_paye FROM RendezVous WHERE id_rdv = " + first));
            Assert.Equal("Dette: 70€  Hon: 50€", Get<Label>(main, "lbl_Sur").Text);
            Assert.True(Get<Label>(main, "lbl_Sur").Top >= 0, "la dette et l'honoraire restent dans leur cadre");

            // Le rendez-vous suivant, venu mais non payé, ne reprend pas la somme du précédent ni ne perd les centimes de la dette
            DoubleClick(main, "dgv_Today", "EventDoubleClick_DGV_Today", 1);
            Get<RadioButton>(main, "rb_Came_Yes").Checked = true;
            Answer(DialogResult.OK);
            Get<Button>(main, "btn_OK").PerformClick();
            // Nothing paid, so 100.5 stays, cents included.
            Assert.Equal(100.5f, Scalar("SELECT Dette_Patient FROM Patient WHERE id_Patient = " + martin));
            Assert.Equal(true, Scalar("SELECT came_to_rdv FROM RendezVous WHERE id_rdv = " + second));
            Assert.Equal(false, Scalar("SELECT a_paye FROM RendezVous WHERE id_rdv = " + second));
            main.Dispose();
        }

        [Fact]
        public void NonNumericSumIsRefusedWithItsWarning()
        {
            int dupont = Patient("DUPONT", 120, 50);
            int meeting = Meeting(dupont, DateTime.Today.AddHours(9), false, false);
            fr_Main main = new fr_Main();
            main.Show();

            DoubleClick(main, "dgv_Today", "EventDoubleClick_DGV_Today", 0);
            Get<RadioButton>(main, "rb_Payed_Yes").Checked = true;
            Get<TextBox>(main, "tb_APayer").Text = "cinquante";
            Answer("MessageBoxForm", f => { vTitles.Add(f.Text); f.DialogResult = DialogResult.OK; return true; });
            Get<Button>(main, "btn_OK").PerformClick();

            // Only the warning is shown. The debt and the paid flag stay as they were.
            Assert.Equal(new[] { "Attention" }, vTitles);
            Assert.Equal(120f, Scalar("SELECT Dette_Patient FROM Patient WHERE id_Patient = " + dupont));
            Assert.Equal(false, Scalar("SELECT a_paye FROM RendezVous WHERE id_rdv = " + meeting));
            main.Dispose();
        }

        [Fact]
        public void PaymentOnADebtLowersIt()
        {
            Patient("MARTIN", 0, 40);
            int dupont = Patient("DUPONT", 120.5f, 50);
            fr_Main main = new fr_Main();
            main.Show();
            Get<TabControl>(main, "tc_General").SelectedTab = Get<TabPage>(main, "tp_Endettes");

            // MARTIN owes 0 and is not listed; only DUPONT is.
            Assert.Equal(1, Get<DataGridView>(main, "dgv_Dettes").Rows.Count);
            DoubleClick(main, "dgv_Dettes", "EventDoubleClick_DGV_Dette", 0);
            Assert.Equal("Marie DUPONT paye!", Get<Button>(main, "btn_Pay").Text);
            Get<TextBox>(main, "tb_DebtPayed").Text = "30";
            Get<Button>(main, "btn_Pay").PerformClick();

            // 120.5 - 30 = 90.5, both in the database and in the grid.
            Assert.Equal(90.5f, Scalar("SELECT Dette_Patient FROM Patient WHERE id_Patient = " + dupont));
            Assert.Equal(90.5f, Get<DataGridView>(main, "dgv_Dettes").Rows[0].Cells["Dette_Patient"].Value);
            main.Dispose();
        }

        [Fact]
        public void RefreshListsTheMeetingsAddedSinceTheLoad()
        {
            fr_Main main = new fr_Main();
            main.Show();
            // The grid reads today's meetings at load, so a meeting added later only shows after
            // Refresh.
            Assert.Equal(0, Get<DataGridView>(main, "dgv_Today").Rows.Count);

            Meeting(Patient("DUPONT", 120, 50), DateTime.Today.AddHours(14), false, false);
            Get<ToolStripMenuItem>(main, "tsMenu_Refresh").PerformClick();

            Assert.Equal(1, Get<DataGridView>(main, "dgv_Today").Rows.Count);
            Assert.Equal(1, Get<DataGridView>(main, "dgv_Dettes").Rows.Count);
            main.Dispose();
        }
        #endregion

        #region fr_HistoryNonCameMeeting et fr_Evaluate
        [Fact]
        public void HistoryListsThePastMeetingsUnpaidOrMissed()
        {
            int leroy = Patient("LEROY", 80, 60);
            // Past and came but unpaid: the only unpaid meeting.
            int unpaid = Meeting(leroy, DateTime.Today.AddDays(-7), true, false);
            // Past and missed: the only missed meeting. The paid one and the future one appear in
            // neither list.
            int missed = Meeting(leroy, DateTime.Today.AddDays(-1), false, false);
            Meeting(leroy, DateTime.Today.AddDays(-3), true, true);
            Meeting(leroy, DateTime.Today.AddDays(1), false, false);

            fr_HistoryNonCameMeeting frame = History(FrameUse.UnpayedMeetings);
            // The missed meeting is also unpaid, yet it is not listed here.
            Assert.Equal(new[] { unpaid }, Meetings(frame));
            frame.Dispose();
            frame = History(FrameUse.UncameMeetings);
            Assert.Equal(new[] { missed }, Meetings(frame));
            frame.Dispose();
        }

        [Fact]
        public void HistoryManagesThePresenceOfTheMeeting()
        {
            int meeting = Meeting(Patient("LEROY", 80, 60), DateTime.Today.AddDays(-1), false, false);
            fr_HistoryNonCameMeeting frame = History(FrameUse.UncameMeetings);

            Answer("fr_MeetingManager", f =>
            {
                vTitles.Add(f.Text);
                ((fr_MeetingManager)f).MeetingManager.Came = true;
                f.AcceptButton.PerformClick();
                return true;
            });
            Answer(DialogResult.OK); // la liste rafraîchie est vide : l'information, puis la fenêtre se ferme
            Get<ToolStripMenuItem>(frame, "tsMenu_Came").PerformClick();

            Assert.Equal(new[] { "Gestion de la présence" }, vTitles);
            Assert.Equal(true, Scalar("SELECT came_to_rdv FROM RendezVous WHERE id_rdv = " + meeting));
            frame.Dispose();
        }

        [Fact]
        public void HistoryModifiesThePatientAndListsItAgain()
        {
            int leroy = Patient("LEROY", 80, 60);
            Meeting(leroy, DateTime.Today.AddDays(-1), true, false);
            fr_HistoryNonCameMeeting frame = History(FrameUse.UnpayedMeetings);

            Answer("fr_PatientManager", f =>
            {
                ((fr_PatientManager)f).Manager.Surname = "Anne";
                f.AcceptButton.PerformClick();
                return true;
            });
            Get<ToolStripMenuItem>(frame, "tsMenu_Modify").PerformClick();

            Assert.Equal("Anne", Scalar("SELECT Prenom FROM Patient WHERE id_Patient = " + leroy));
            Assert.Equal("Anne", Get<DataGridView>(frame, "dgv_NonMeetings").Rows[0].Cells["Prenom"].Value);
            frame.Dispose();
        }

        [Fact]
        public void EvaluateCountsTheUnpaidPastMeetingsAndSavesTheReevaluatedDebt()
        {
            int leroy = Patient("LEROY", 80, 60);
            Meeting(leroy, DateTime.Today.AddDays(-7), true, false);
            Meeting(leroy, DateTime.Today.AddDays(-1), false, false);
            Meeting(leroy, DateTime.Today.AddDays(-3), true, true);
            Meeting(leroy, DateTime.Today.AddDays(1), false, false);
            fr_HistoryNonCameMeeting frame = History(FrameUse.UnpayedMeetings);
            string missed = null, automatic = null, manual = null;

            Answer("fr_Evaluate", f =>
            {
                missed = Get<Label>(f, "lbl_MissedMeetings").Text;
                automatic = Get<Label>(f, "lbl_Debt").Text;
                Get<RadioButton>(f, "rb_Manual").Checked = true;
                Get<NumericUpDown>(f, "nud_Tempo").Value = 45;
                Get<Button>(f, "btn_Debt").PerformClick();
                manual = Get<Label>(f, "lbl_Debt").Text;
                Get<Button>(f, "btn_Update").PerformClick();
                return true;
            });
            // Queued for the confirmation that follows Update.
            Answer(DialogResult.Yes);
            Get<ToolStripMenuItem>(frame, "tsMenu_Dette").PerformClick();

            // The two past meetings with a_paye false, missed one included. The future one does
            // not count.
            Assert.Equal("Rendez-vous non payés: 2", missed);
            // 2 meetings × the 60 fee = 120.
            Assert.Equal("Evaluation de la dette: 120€", automatic);
            // 2 × 45 at the manual rate = 90.
            Assert.Equal("Evaluation de la dette: 90€", manual);
            Assert.Equal(90f, Scalar("SELECT Dette_Patient FROM Patient WHERE id_Patient = " + leroy));
            // The manual rate changes the debt but is not saved as the fee.
            Assert.Equal(60, Scalar("SELECT Honoraire FROM Patient WHERE id_Patient = " + leroy));
            frame.Dispose();
        }
        #endregion
    }
}
