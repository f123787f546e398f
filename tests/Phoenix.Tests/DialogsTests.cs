using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PhoenixDLL.Class;
using PhoenixDLL.Class.Managers;
using PhoenixDLL.GUI;
using PhoenixDLL.GUI.Managers;
using Utils.DataBase;
using Xunit;

namespace Phoenix.Tests
{
    public class DialogsTests : IDisposable
    {
        private readonly string vDataBase = TestDatabase.UseFreshCopy();

        public void Dispose()
        {
            File.Delete(vDataBase);
        }

        // Le bouton OK ou Annuler de la fenêtre, pressé comme par l'utilisateur
        private static DialogResult Press(Form _Form, IButtonControl _Button)
        {
            // Button.PerformClick does nothing unless the button can be selected, so the form is
            // shown first.
            _Form.Show();
            _Button.PerformClick();
            // Read before Dispose.
            DialogResult result = _Form.DialogResult;
            _Form.Dispose();
            return result;
        }

        [Fact]
        public void PatientManagerAddsTheNewPatient()
        {
            fr_PatientManager frame = new fr_PatientManager();
            frame.Use = Use.Add;
            frame.Manager.FamillyName = "Bernard";
            frame.Manager.Surname = "Julie";

            Assert.Equal(DialogResult.OK, Press(frame, frame.AcceptButton));
            // The name is saved in capitals: "Bernard" becomes "BERNARD".
            Assert.Equal("BERNARD", PatientManager.Create(frame.Manager.IDPatient).FamillyName);
        }

        [Fact]
        public void DoctorManagerDeletesTheDoctor()
        {
            DoctorManager doctor = new DoctorManager();
            doctor.Nom = "Roux";
            doctor.Add();

            fr_DoctorManager frame = new fr_DoctorManager();
            frame.Use = Use.Delete;
            frame.Manager = DoctorManager.Create(doctor.ID);

            Assert.Equal(DialogResult.OK, Press(frame, frame.AcceptButton));
            Assert.Equal(0, (int)new OleDbSql(vDataBase).ExecuteScalar("SELECT COUNT(*) FROM Medecin"));
        }

        [Fact]
        public void MeetingManagerSavesCameAndPayed()
        {
            PatientManager patient = new PatientManager();
            patient.FamillyName = "Blanc";
            patient.Add();
            Components.Agenda.Management.StructsEnums.MeetingRow row = new Components.Agenda.Management.StructsEnums.MeetingRow();
            row.IDPatient = patient.IDPatient;
            row.StartDate = new DateTime(2026, 12, 1, 10, 0, 0);
            row.EndDate = new DateTime(2026, 12, 1, 11, 0, 0);
            row.Title = "Bilan";
            row.Message = "";
            new MeetingSet().Add(row);

            fr_MeetingManager frame = new fr_MeetingManager();
            frame.Use = Use.Modification;
            // On a fresh copy the meeting just added gets identifier 1.
            frame.MeetingManager = PartialMeetingManager.Create(1);
            frame.MeetingManager.Came = true;
            frame.MeetingManager.Payed = true;

            Assert.Equal(DialogResult.OK, Press(frame, frame.AcceptButton));
            MeetingManager saved = MeetingManager.Create(1);
            Assert.True(saved.Came);
            Assert.True(saved.Payed);
        }

        [Fact]
        public void OptionsCancelRestoresTheChangedOption()
        {
            Color before = Options.Instance.HeaderBackColor;
            fr_Options frame = new fr_Options();
            PropertyGrid grid = (PropertyGrid)frame.Controls.Find("pg_Options", true)[0];
            // The grid edits the singleton itself, so Cancel has to put back the value changed on
            // it.
            Assert.Same(Options.Instance, grid.SelectedObject);
            Options.Instance.HeaderBackColor = Color.Red;

            Assert.Equal(DialogResult.Cancel, Press(frame, frame.CancelButton));
            Assert.Equal(before, Options.Instance.HeaderBackColor);
        }
    }
}
