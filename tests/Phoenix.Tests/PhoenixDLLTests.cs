using System;
using System.IO;
using System.Reflection;
using Components.Agenda.Management.StructsEnums;
using PhoenixDLL.Class;
using PhoenixDLL.Class.Managers;
using Utils.DataBase;
using Utils.Misc;
using Xunit;

namespace Phoenix.Tests
{
    /// <summary>
    /// Each xUnit test gets its own instance, so every test starts from a fresh copy of the
    /// database, and Dispose deletes that copy.
    /// </summary>
    public class PhoenixDLLTests : IDisposable
    {
        private readonly string vDataBase = TestDatabase.UseFreshCopy();

        public void Dispose()
        {
            File.Delete(vDataBase);
        }

        /// <summary>
        /// The cast assumes the first column of the first row is an int. COUNT(*) gives that here,
        /// and so does the single id_rdv read in MeetingManagerDeletesItsMeeting.
        /// </summary>
        private int Count(string _Sql)
        {
            return (int)new OleDbSql(vDataBase).ExecuteScalar(_Sql);
        }

        /// <summary>
        /// The fee of 45 is what the debt assertions build on, such as 45 after one meeting and
        /// 90.5 after two plus 0.5.
        /// </summary>
        private static PatientManager NewPatient(string _Name)
        {
            PatientManager patient = new PatientManager();
            patient.FamillyName = _Name;
            patient.Surname = "Alice";
            patient.DateOfBirth = new DateTime(1970, 5, 12);
            patient.Sex = Sex.Femme;
            patient.Honoraire = 45;
            patient.Add();
            return patient;
        }

        [Fact]
        public void PatientIsAddedLoadedUpdatedAndDeleted()
        {
            ReputationManager reputation = new ReputationManager();
            reputation.Label = "Bouche à oreille";
            reputation.Add();
            MutuelleManager mutuelle = new MutuelleManager();
            mutuelle.Type = "MGEN";
            mutuelle.Add();

            PatientManager patient = NewPatient("Durand");
            patient.Reputation = reputation;
            patient.Mutuelle = mutuelle;
            patient.City = "Lyon";
            patient.Update();

            PatientManager loaded = PatientManager.Create(patient.IDPatient);
            // The family name is read back in upper case, so "Durand" becomes "DURAND".
            Assert.Equal("DURAND", loaded.FamillyName);
            Assert.Equal(new DateTime(1970, 5, 12), loaded.DateOfBirth);
            Assert.Equal("Lyon", loaded.City);
            Assert.Equal(45, loaded.Honoraire);
            Assert.Equal("Bouche à oreille", loaded.Reputation.Label);
            Assert.Equal("MGEN", loaded.Mutuelle.ToString());

            loaded.Delete();
            // Loading a deleted id returns a manager flagged Empty rather than throwing.
            Assert.True(PatientManager.Create(patient.IDPatient).Empty);
        }

        [Fact]
        public void DoctorReputationAndMutuelleAreAddedUpdatedAndDeleted()
        {
            DoctorManager doctor = new DoctorManager();
            doctor.Nom = "Martin";
            doctor.Prenom = "Paul";
            doctor.IsHomeo = true;
            doctor.Add();
            doctor.Ville = "Nantes";
            doctor.Update();
            DoctorManager loadedDoctor = DoctorManager.Create(doctor.ID);
            Assert.Equal("Nantes", loadedDoctor.Ville);
            Assert.True(loadedDoctor.IsHomeo);
            loadedDoctor.Delete();
            // Zero holds only because the fresh database starts with no Medecin rows.
            Assert.Equal(0, Count("SELECT COUNT(*) FROM Medecin"));

            ReputationManager reputation = new ReputationManager();
            reputation.Label = "Annuaire";
            reputation.Add();
            reputation.Label = "Internet";
            reputation.Update();
            Assert.Equal("Internet", ReputationManager.Create(reputation.ID).Label);
            reputation.Delete();
            Assert.Equal(0, Count("SELECT COUNT(*) FROM Reputation"));

            MutuelleManager mutuelle = new MutuelleManager();
            mutuelle.Type = "Harmonie";
            mutuelle.Add();
            mutuelle.Type = "Harmonie Mutuelle";
            mutuelle.Update();
            Assert.Equal("Harmonie Mutuelle", MutuelleManager.Create(mutuelle.ID).Type);
            mutuelle.Delete();
            Assert.True(MutuelleManager.Create(mutuelle.ID).Empty);
        }

        [Fact]
        public void DrugTypeDrugAndPrescriptionAreAddedUpdatedAndDeleted()
        {
            DrugsTypeManager type = new DrugsTypeManager();
            type.Type = "Granules";
            type.Add();
            type.Remark = "5 CH";
            type.Update();
            Assert.Equal("5 CH", DrugsTypeManager.Create(type.ID).Remark);

            DrugsManager drug = new DrugsManager();
            drug.Name = "Arnica";
            drug.DrugsType = type;
            drug.Add();
            drug.Remark = "Coups";
            drug.Update();
            Assert.Equal("Coups", DrugsManager.Create(drug.ID).Remark);

            PrescriptionManager prescription = new PrescriptionManager();
            prescription.PatientManager = NewPatient("Petit");
            prescription.DrugsManager = drug;
            prescription.Remark = "Trois fois par jour";
            prescription.Date = new DateTime(2026, 11, 2);
            prescription.Add();
            prescription.Remark = "Deux fois par jour";
            prescription.Update();
            PrescriptionManager loaded = PrescriptionManager.Create(prescription.IDPrescription);
            Assert.Equal("Deux fois par jour", loaded.Remark);
            Assert.Equal("Arnica", loaded.DrugsManager.Name);

            // Un médicament prescrit et un type utilisé ne se suppriment pas
            Assert.Throws<System.Data.OleDb.OleDbException>(() => drug.Delete());
            // The prescription still references the drug, and the drug references the type. The
            // deletes below must therefore run in the order prescription, drug, type.
            Assert.Throws<System.Data.OleDb.OleDbException>(() => type.Delete());
            loaded.Delete();
            drug.Delete();
            type.Delete();
            Assert.Equal(0, Count("SELECT COUNT(*) FROM Type_Medicament"));
        }

        [Fact]
        public void MeetingSetAddsModifiesAndRemovesWithThePatientsDebt()
        {
            PatientManager patient = NewPatient("Leroy");
            MeetingSet set = new MeetingSet();
            set.Path = vDataBase;

            MeetingRow row = new MeetingRow();
            row.IDPatient = patient.IDPatient;
            row.StartDate = new DateTime(2026, 12, 14, 10, 0, 0);
            row.EndDate = new DateTime(2026, 12, 14, 11, 0, 0);
            row.Title = "Bilan";
            row.Message = "";
            row.Honoraire = patient.Honoraire;
            set.Add(row);
            // A new meeting adds its fee to the patient's debt, so 0 + 45 = 45.
            Assert.Equal(45f, PatientManager.Create(patient.IDPatient).Debt);

            set.Fill();
            Assert.Equal(1, set.Count);
            row = set[0];
            row.Title = "Suivi";
            set.Modify(row);
            MeetingSet reloaded = new MeetingSet();
            reloaded.Fill(patient.IDPatient);
            Assert.Equal("Suivi", reloaded[0].Title);

            set.Remove(row);
            Assert.Equal(0, set.Count);
            Assert.Equal(0, Count("SELECT COUNT(*) FROM RendezVous"));
            // Removing the meeting takes its fee back off, so 45 - 45 = 0.
            Assert.Equal(0f, PatientManager.Create(patient.IDPatient).Debt);
        }

        [Fact]
        public void PatientKeepsItsDebtAndFeeAndReferencesNoMissingMutuelle()
        {
            PatientManager patient = NewPatient("Moreau");
            // L'ajout enregistre les honoraires et, sans mutuelle choisie, ne référence aucune mutuelle, comme la modification
            Assert.Equal(45, PatientManager.Create(patient.IDPatient).Honoraire);
            Assert.Equal(1, Count("SELECT COUNT(*) FROM Patient WHERE id_honoraire IS NULL"));

            // Chaque rendez-vous ajouté s'ajoute à la dette, que la fiche modifiée garde, centimes compris
            patient.SetDebt(0.5f);
            patient.UpdateDebt(45);
            patient.UpdateDebt(45);
            // 0.5 + 45 + 45 = 90.5, so the half unit shows that debt is not rounded to whole
            // units.
            Assert.Equal(90.5f, PatientManager.Create(patient.IDPatient).Debt);
            patient.Update();
            Assert.Equal(90.5f, PatientManager.Create(patient.IDPatient).Debt);

            // La copie d'un patient enregistre sa dette et ses honoraires
            new PatientManager(PatientManager.Create(patient.IDPatient)).Update();
            PatientManager loaded = PatientManager.Create(patient.IDPatient);
            Assert.Equal(90.5f, loaded.Debt);
            Assert.Equal(45, loaded.Honoraire);
        }

        [Fact]
        public void ADrugReadBackKeepsItsTypeAndAFailedPrescriptionUpdateIsReported()
        {
            DrugsTypeManager type = new DrugsTypeManager();
            type.Type = "Granules";
            type.Add();
            DrugsManager drug = new DrugsManager();
            drug.Name = "Arnica";
            drug.DrugsType = type;
            drug.Add();

            // Le médicament relu, modifié puis enregistré garde son type
            DrugsManager loaded = DrugsManager.Create(drug.ID);
            loaded.Remark = "Coups";
            loaded.Update();
            Assert.Equal("Granules", DrugsManager.Create(drug.ID).DrugsType.Type);

            // La prescription sans médicament ne s'enregistre pas, et l'appelant le sait
            PrescriptionManager prescription = new PrescriptionManager();
            prescription.PatientManager = NewPatient("Petit");
            prescription.DrugsManager = loaded;
            prescription.Date = new DateTime(2026, 11, 2);
            prescription.Add();
            prescription.DrugsManager = new DrugsManager();
            // Replacing the drug with an unsaved one must make Update throw rather than return
            // quietly.
            Assert.Throws<System.Data.OleDb.OleDbException>(() => prescription.Update());
        }

        [Fact]
        public void MeetingManagerDeletesItsMeeting()
        {
            MeetingManager meeting = new MeetingManager();
            meeting.Patient = NewPatient("Leroy");
            meeting.Start = new DateTime(2026, 12, 14, 10, 0, 0);
            meeting.End = new DateTime(2026, 12, 14, 11, 0, 0);
            meeting.Add();

            // This works only while RendezVous holds exactly one row, whose id the scalar query
            // returns.
            MeetingManager.Create(Count("SELECT id_rdv FROM RendezVous")).Delete();
            Assert.Equal(0, Count("SELECT COUNT(*) FROM RendezVous"));
        }

        private static void ForgetOptions()
        {
            // Options caches its instance in the static field refOptions. Clearing it makes the
            // next Instance read the options file again.
            typeof(Options).GetField("refOptions", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        [Fact]
        public void OptionsAreSavedAndReadBack()
        {
            Options.Instance.PrintPrescriptionHeader = "Cabinet du Dr Phoenix";
            Options.Instance.PrinterSettingsPrescritions.Copies = 2;
            // The read-back below relies on Dispose writing the options to the file.
            Options.Instance.Dispose();

            ForgetOptions();
            Assert.Equal("Cabinet du Dr Phoenix", Options.Instance.PrintPrescriptionHeader);
            Assert.Equal(2, Options.Instance.PrinterSettingsPrescritions.Copies);
            Assert.Equal(vDataBase, Options.Instance.Path);
        }

        [Fact]
        public void AnUnreadableOptionsFileGivesDefaultOptions()
        {
            // An empty file cannot be read as options, so Instance must fall back to defaults.
            File.WriteAllText(RegistryManager.Option, "");
            ForgetOptions();

            // The default path is GestionPatient.mdb next to the executable.
            Assert.Equal(Path.Combine(ApplicationPath.CommandPath, "GestionPatient.mdb"), Options.Instance.Path);
            Assert.Equal("", Options.Instance.PrintPrescriptionHeader);
            // The options file is deleted so that later tests do not load the empty file.
            File.Delete(RegistryManager.Option);
        }

        [Fact]
        public void TheRegistryIsWrittenOnAMachineWithoutPhoenixsKey()
        {
            // Premier démarrage : la clé de Phoenix n'existe pas encore quand RegistryManager se charge
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(@"Software\Phoenix\");
            // Invoking the type initializer runs RegistryManager's static constructor again, now
            // with the key gone, as on a first start.
            typeof(RegistryManager).TypeInitializer.Invoke(null, null);

            RegistryManager.ProcessRegistry();
            // ProcessRegistry must recreate the key and store the test database as DataBase.
            Assert.Equal(vDataBase, Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Phoenix\").GetValue("DataBase"));
        }
    }
}
