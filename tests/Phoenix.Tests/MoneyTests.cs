using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using PhoenixDLL.GUI.Managers;
using PhoenixMoney.GUI;
using Utils.DataBase;
using Xunit;

namespace Phoenix.Tests
{
    /// <summary>
    /// PhoenixMoney (Paga) : les rendez-vous du jour, les dettes, les rendez-vous non payés ou non prestés, l'évaluation de la dette
    /// </summary>
    public class MoneyTests : IDisposable
    {
        private readonly string vDataBase = TestDatabase.UseFreshCopy();
        private readonly Queue<KeyValuePair<string, Action<Form>>> vModals = new Queue<KeyValuePair<string, Action<Form>>>();
        private readonly List<string> vTitles = new List<string>();
        private Timer vTimer;

        public void Dispose()
        {
            if (vTimer != null)
                vTimer.Dispose();
            File.Delete(vDataBase);
        }

        #region Données et fenêtres
        private object Scalar(string _Sql)
        {
            return new OleDbSql(vDataBase).ExecuteScalar(_Sql);
        }

        private int Patient(string _Nom, int _Dette, int _Honoraire)
        {
            new OleDbSql(vDataBase).ExecuteNonQuery("INSERT INTO Patient (Nom, Prenom, DateNaissance, Prem_Consult, Dette_Patient, Honoraire) VALUES (\""
                + _Nom + "\", \"Marie\", \"1970-05-12 00:00:00\", \"2020-01-01 00:00:00\", " + _Dette + ", " + _Honoraire + ")");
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
            return (T)_Form.GetType().GetField(_Field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_Form);
        }

        // La ligne d'une grille, double-cliquée
        private static void DoubleClick(Form _Form, string _Grid, string _Handler, int _Row)
        {
            DataGridView grid = Get<DataGridView>(_Form, _Grid);
            grid.ClearSelection();
            grid.Rows[_Row].Selected = true;
            _Form.GetType().GetMethod(_Handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_Form, new object[] { grid, EventArgs.Empty });
        }

        // Les fenêtres modales qu'ouvre la tâche (MessageBoxForm pour une boîte de message), servies dans l'ordre pendant leur boucle,
        // hors de la minuterie (une fenêtre modale que le pas ouvre est servie à son tour)
        private void WhenShown(string _Type, Action<Form> _Step)
        {
            vModals.Enqueue(new KeyValuePair<string, Action<Form>>(_Type, _Step));
            if (vTimer != null)
                return;
            vTimer = new Timer();
            vTimer.Interval = 50;
            vTimer.Tick += delegate
            {
                foreach (Form form in new List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
                    if (vModals.Count > 0 && form.Visible && form.GetType().Name == vModals.Peek().Key)
                    {
                        vTitles.Add(form.Text);
                        form.BeginInvoke(vModals.Dequeue().Value, form);
                        return;
                    }
            };
            vTimer.Start();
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
            int martin = Patient("MARTIN", 100, 40);
            int first = Meeting(dupont, DateTime.Today.AddHours(9), false, false);
            int second = Meeting(martin, DateTime.Today.AddHours(11), false, false);
            fr_Main main = new fr_Main();
            main.Show();

            DoubleClick(main, "dgv_Today", "EventDoubleClick_DGV_Today", 0);
            Assert.Equal("Dette: 120 € Hon: 50€", Get<Label>(main, "lbl_Sur").Text);
            Get<RadioButton>(main, "rb_Came_Yes").Checked = true;
            Get<RadioButton>(main, "rb_Payed_Yes").Checked = true;
            Get<TextBox>(main, "tb_APayer").Text = "50";
            WhenShown("MessageBoxForm", f => f.DialogResult = DialogResult.OK);
            Get<Button>(main, "btn_OK").PerformClick();

            Assert.Equal(new[] { "Information" }, vTitles);
            Assert.Equal(70f, Scalar("SELECT Dette_Patient FROM Patient WHERE id_Patient = " + dupont));
            Assert.Equal(true, Scalar("SELECT came_to_rdv FROM RendezVous WHERE id_rdv = " + first));
            Assert.Equal(true, Scalar("SELECT a_paye FROM RendezVous WHERE id_rdv = " + first));
            Assert.Equal("Dette: 70€  Hon: 50€", Get<Label>(main, "lbl_Sur").Text);
            Assert.True(Get<Label>(main, "lbl_Sur").Top >= 0, "la dette et l'honoraire restent dans leur cadre");

            // Le rendez-vous suivant, venu mais non payé, ne reprend pas la somme du précédent
            DoubleClick(main, "dgv_Today", "EventDoubleClick_DGV_Today", 1);
            Get<RadioButton>(main, "rb_Came_Yes").Checked = true;
            WhenShown("MessageBoxForm", f => f.DialogResult = DialogResult.OK);
            Get<Button>(main, "btn_OK").PerformClick();
            Assert.Equal(100f, Scalar("SELECT Dette_Patient FROM Patient WHERE id_Patient = " + martin));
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
            WhenShown("MessageBoxForm", f => f.DialogResult = DialogResult.OK);
            Get<Button>(main, "btn_OK").PerformClick();

            Assert.Equal(new[] { "Attention" }, vTitles);
            Assert.Equal(120f, Scalar("SELECT Dette_Patient FROM Patient WHERE id_Patient = " + dupont));
            Assert.Equal(false, Scalar("SELECT a_paye FROM RendezVous WHERE id_rdv = " + meeting));
            main.Dispose();
        }

        [Fact]
        public void PaymentOnADebtLowersIt()
        {
            Patient("MARTIN", 0, 40);
            int dupont = Patient("DUPONT", 120, 50);
            fr_Main main = new fr_Main();
            main.Show();
            Get<TabControl>(main, "tc_General").SelectedTab = Get<TabPage>(main, "tp_Endettes");

            Assert.Equal(1, Get<DataGridView>(main, "dgv_Dettes").Rows.Count);
            DoubleClick(main, "dgv_Dettes", "EventDoubleClick_DGV_Dette", 0);
            Assert.Equal("Marie DUPONT paye!", Get<Button>(main, "btn_Pay").Text);
            Get<TextBox>(main, "tb_DebtPayed").Text = "30";
            Get<Button>(main, "btn_Pay").PerformClick();

            Assert.Equal(90f, Scalar("SELECT Dette_Patient FROM Patient WHERE id_Patient = " + dupont));
            Assert.Equal(90f, Get<DataGridView>(main, "dgv_Dettes").Rows[0].Cells["Dette_Patient"].Value);
            main.Dispose();
        }

        [Fact]
        public void RefreshListsTheMeetingsAddedSinceTheLoad()
        {
            fr_Main main = new fr_Main();
            main.Show();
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
            int unpaid = Meeting(leroy, DateTime.Today.AddDays(-7), true, false);
            int missed = Meeting(leroy, DateTime.Today.AddDays(-1), false, false);
            Meeting(leroy, DateTime.Today.AddDays(-3), true, true);
            Meeting(leroy, DateTime.Today.AddDays(1), false, false);

            fr_HistoryNonCameMeeting frame = History(FrameUse.UnpayedMeetings);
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

            WhenShown("fr_MeetingManager", f =>
            {
                ((fr_MeetingManager)f).MeetingManager.Came = true;
                f.AcceptButton.PerformClick();
            });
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

            WhenShown("fr_PatientManager", f =>
            {
                ((fr_PatientManager)f).Manager.Surname = "Anne";
                f.AcceptButton.PerformClick();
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

            WhenShown("fr_Evaluate", f =>
            {
                missed = Get<Label>(f, "lbl_MissedMeetings").Text;
                automatic = Get<Label>(f, "lbl_Debt").Text;
                Get<RadioButton>(f, "rb_Manual").Checked = true;
                Get<NumericUpDown>(f, "nud_Tempo").Value = 45;
                Get<Button>(f, "btn_Debt").PerformClick();
                manual = Get<Label>(f, "lbl_Debt").Text;
                Get<Button>(f, "btn_Update").PerformClick();
            });
            WhenShown("MessageBoxForm", f => f.DialogResult = DialogResult.Yes);
            Get<ToolStripMenuItem>(frame, "tsMenu_Dette").PerformClick();

            Assert.Equal("Rendez-vous non payés: 2", missed);
            Assert.Equal("Evaluation de la dette: 120€", automatic);
            Assert.Equal("Evaluation de la dette: 90€", manual);
            Assert.Equal(90f, Scalar("SELECT Dette_Patient FROM Patient WHERE id_Patient = " + leroy));
            Assert.Equal(60, Scalar("SELECT Honoraire FROM Patient WHERE id_Patient = " + leroy));
            frame.Dispose();
        }
        #endregion
    }
}
