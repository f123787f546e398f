using System;
using System.IO;
using System.Windows.Forms;
using Components.Agenda.Management;
using Components.Agenda.Management.StructsEnums;
using PhoenixAgenda.GUI;
using PhoenixDLL.Class;
using PhoenixDLL.Class.Managers;
using Utils.DataBase;
using Xunit;
using static Phoenix.Tests.TestWindows;

namespace Phoenix.Tests
{
    public class AgendaTests : IDisposable
    {
        /// <summary>
        /// Each test gets its own copy, deleted in Dispose. The managers below take no path, so the
        /// tests rely on this copy being the one they write to and the one Count reads.
        /// </summary>
        private readonly string vDataBase = TestDatabase.UseFreshCopy();
        private static readonly DateTime vStart = new DateTime(2026, 12, 15, 10, 0, 0);

        public void Dispose()
        {
            File.Delete(vDataBase);
        }

        private int Count(string _Sql)
        {
            // Jet returns COUNT(*) as an int, so the cast holds.
            return (int)new OleDbSql(vDataBase).ExecuteScalar(_Sql);
        }

        private static PatientManager NewPatient(string _Name)
        {
            PatientManager patient = new PatientManager();
            patient.FamillyName = _Name;
            patient.Surname = "Alice";
            patient.DateOfBirth = new DateTime(1970, 5, 12);
            patient.Honoraire = 50;
            patient.Add();
            return patient;
        }

        // Le rendez-vous d'une demi-heure du patient, enregistré par l'ensemble que partagent les vues
        private static MeetingSet MeetingOf(PatientManager _Patient)
        {
            MeetingRow row = new MeetingRow();
            row.IDPatient = _Patient.IDPatient;
            row.StartDate = vStart;
            row.EndDate = vStart.AddMinutes(30);
            row.Title = "Bilan";
            row.Message = "";
            // The set adds this fee to the patient's debt. With NewPatient that is 50, which the
            // remove test checks before removing.
            row.Honoraire = _Patient.Honoraire;
            MeetingSet set = new MeetingSet();
            set.Add(row);
            return set;
        }

        // La fenêtre ouverte par un clic sur le rendez-vous du jour, comme fr_Main l'ouvre
        private static fr_AddMeeting UpdateFrame(MeetingSet _Set)
        {
            MeetingRow row = _Set[0];
            fr_AddMeeting frame = new fr_AddMeeting();
            frame.IsUpdate = true;
            frame.IdPatient = row.IDPatient;
            frame.Title = row.Title;
            frame.Message = row.Message;
            // The identifier is the one Add gave the row. Saving and removing find the row by it.
            frame.MeetingInfo = new MeetingInfo(row.StartDate, row.EndDate, row.IDMeeting);
            // The frame shares the list, so its changes show up in _Set, as the update and remove
            // tests assert.
            frame.MeetingSet.MeetingList = _Set.MeetingList;
            frame.Show();
            return frame;
        }

        /// <summary>
        /// Find searches nested controls too. If no button has that name, [0] throws.
        /// </summary>
        private static void Press(Form _Form, string _Button)
        {
            ((Button)_Form.Controls.Find(_Button, true)[0]).PerformClick();
        }

        [Fact]
        public void AddMeetingSavesTheMeetingOfThePatientFoundByNameAndRaisesHisDebt()
        {
            PatientManager patient = NewPatient("Garnier");
            MeetingSet set = new MeetingSet();
            fr_AddMeeting frame = new fr_AddMeeting();
            frame.MeetingInfo = new MeetingInfo(vStart, vStart.AddMinutes(30), -1);
            frame.MeetingSet.MeetingList = set.MeetingList;
            frame.Show();

            // A prefix is enough to find the patient. The grid fills later, not during the
            // assignment, hence the wait.
            frame.tb_Nom.Text = "Garn";
            WaitFor(() => frame.dgv_Patient.Rows.Count == 1);
            frame.Title = "Premier bilan";
            Press(frame, "btn_Add");

            Assert.Equal(DialogResult.OK, frame.DialogResult);
            Assert.Equal(1, Count("SELECT COUNT(*) FROM RendezVous WHERE Titre = \"Premier bilan\" AND id_Patient = " + patient.IDPatient));
            // 0 + 50, the patient's fee.
            Assert.Equal(50f, PatientManager.Create(patient.IDPatient).Debt);
            Assert.Equal(patient.IDPatient, set[0].IDPatient);
        }

        [Fact]
        public void AddMeetingWithoutAPatientSavesNothingAndStaysOpen()
        {
            fr_AddMeeting frame = new fr_AddMeeting();
            frame.MeetingInfo = new MeetingInfo(vStart, vStart.AddMinutes(30), -1);
            frame.Show();

            // Queued before the click, because the refusal comes as a message box during
            // PerformClick.
            Answer(DialogResult.OK);
            Press(frame, "btn_Add");

            Assert.NotEqual(DialogResult.OK, frame.DialogResult);
            Assert.True(frame.Visible);
            Assert.Equal(0, Count("SELECT COUNT(*) FROM RendezVous"));
            // The frame stays open, so it is disposed here.
            frame.Dispose();
        }

        [Fact]
        public void UpdateMeetingLoadsThePatientAndSavesTheChangedMeeting()
        {
            MeetingSet set = MeetingOf(NewPatient("Perrin"));
            fr_AddMeeting frame = UpdateFrame(set);

            // Waits for both the grid and the first name, which are loaded from the patient's
            // identifier.
            WaitFor(() => frame.dgv_Patient.Rows.Count == 1 && frame.tb_Prenom.Text == "Alice");
            frame.Title = "Suivi";
            Press(frame, "btn_Add");

            Assert.Equal(DialogResult.OK, frame.DialogResult);
            Assert.Equal(1, Count("SELECT COUNT(*) FROM RendezVous WHERE Titre = \"Suivi\""));
            Assert.Equal("Suivi", set[0].Title);
        }

        [Fact]
        public void RemoveMeetingTakesThePatientsFeeOffHisDebt()
        {
            PatientManager patient = NewPatient("Fabre");
            MeetingSet set = MeetingOf(patient);
            Assert.Equal(50f, PatientManager.Create(patient.IDPatient).Debt);
            fr_AddMeeting frame = UpdateFrame(set);

            // Yes confirms the removal.
            Answer(DialogResult.Yes);
            Press(frame, "btn_Remove");

            Assert.Equal(DialogResult.OK, frame.DialogResult);
            Assert.Equal(0, Count("SELECT COUNT(*) FROM RendezVous"));
            // 50 - 50: the fee is taken back off.
            Assert.Equal(0f, PatientManager.Create(patient.IDPatient).Debt);
            Assert.Equal(0, set.Count);
        }
    }
}
