using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Components.Agenda.Management.StructsEnums;
using PhoenixDLL.Class;
using PhoenixDLL.Class.Managers;
using PhoenixStatistics.Class;
using PhoenixStatistics.GUI;
using Xunit;

namespace Phoenix.Tests
{
    public class StatisticsTests : IDisposable
    {
        /// <summary>
        /// A fresh database per test instance, deleted again by Dispose.
        /// </summary>
        private readonly string vDataBase = TestDatabase.UseFreshCopy();

        public void Dispose()
        {
            File.Delete(vDataBase);
        }

        private static int AddPatient(string _Name, Sex _Sex, DateTime _Birth)
        {
            PatientManager patient = new PatientManager();
            patient.FamillyName = _Name;
            patient.Sex = _Sex;
            patient.DateOfBirth = _Birth;
            patient.Add();
            return patient.IDPatient;
        }

        private static void AddMeeting(int _IDPatient, DateTime _Start)
        {
            MeetingRow row = new MeetingRow();
            row.IDPatient = _IDPatient;
            row.StartDate = _Start;
            row.EndDate = _Start.AddHours(1);
            row.Title = "Séance";
            row.Message = "";
            new MeetingSet().Add(row);
        }

        // Les statistiques comme les calcule le démarrage de PhoenixStatistics
        private static StatManager Calculate()
        {
            // The form is disposed before its StatManager is read by the test, so the statistics
            // must stay readable afterwards.
            using (fr_Main frame = new fr_Main())
            {
                frame.CalculateStatistice();
                return frame.StatManager;
            }
        }

        private static double AgeOf(DateTime _Birth)
        {
            // The age in years counts 365.25 days per year: 36525 days give 100.0.
            return (DateTime.Today - _Birth).TotalDays / 365.25;
        }

        [Fact]
        public void MeetingsAreCountedByMonthOfAnyYear()
        {
            int id = AddPatient("Martin", Sex.Homme, new DateTime(1970, 5, 5));
            AddMeeting(id, new DateTime(2024, 3, 5, 9, 0, 0));
            AddMeeting(id, new DateTime(2025, 3, 20, 17, 30, 0));
            AddMeeting(id, new DateTime(2024, 11, 30, 23, 0, 0));
            AddMeeting(id, new DateTime(2025, 1, 1, 0, 30, 0));

            // Index 0 is January. March counts twice (2024 and 2025), and the 23:00 and 00:30
            // meetings stay in November and January.
            Assert.Equal(new double[] { 1, 0, 2, 0, 0, 0, 0, 0, 0, 0, 1, 0 }, Calculate().MeetingOnMonth);
        }

        [Fact]
        public void PatientsAreCountedAtTheirAgeForAllWomenAndMen()
        {
            // 40 years and 100 days, and Leroy 100 days older still, both count as 40. Simon, 7
            // years and 10 days, counts as 7.
            DateTime forty = DateTime.Today.AddYears(-40).AddDays(-100);
            AddPatient("Durand", Sex.Femme, forty);
            AddPatient("Leroy", Sex.Femme, forty.AddDays(-100));
            AddPatient("Petit", Sex.Homme, forty);
            AddPatient("Simon", Sex.Homme, DateTime.Today.AddYears(-7).AddDays(-10));

            StatManager stats = Calculate();
            // The oldest patient is 40, so the age axis runs 0 to 40, and AgeList[i] holds i.
            Assert.Equal(41, stats.AgeList.Length);
            Assert.Equal(40, stats.AgeList[40]);
            Assert.Equal(7, stats.AgeList[7]);
            Assert.Equal(3, stats.Ages[40]);
            Assert.Equal(1, stats.Ages[7]);
            Assert.Equal(2, stats.WomenAges[40]);
            Assert.Equal(0, stats.WomenAges[7]);
            Assert.Equal(1, stats.MenAges[40]);
            Assert.Equal(1, stats.MenAges[7]);
        }

        [Fact]
        public void AverageAgesAreOfAllWomenAndMen()
        {
            DateTime[] births = { new DateTime(1950, 6, 15), new DateTime(1985, 3, 2), new DateTime(2010, 4, 4) };
            AddPatient("Garcia", Sex.Femme, births[0]);
            AddPatient("Moreau", Sex.Femme, births[1]);
            AddPatient("Laurent", Sex.Homme, births[2]);

            StatManager stats = Calculate();
            // The last argument compares to 6 decimal places.
            Assert.Equal((AgeOf(births[0]) + AgeOf(births[1]) + AgeOf(births[2])) / 3, stats.AverageAge, 6);
            Assert.Equal((AgeOf(births[0]) + AgeOf(births[1])) / 2, stats.AverageWomenAge, 6);
            Assert.Equal(AgeOf(births[2]), stats.AverageMenAge, 6);
        }

        [Fact]
        public void MenAndWomenAreCounted()
        {
            AddPatient("Michel", Sex.Homme, new DateTime(1965, 9, 9));
            AddPatient("Blanc", Sex.Femme, new DateTime(1972, 8, 8));
            AddPatient("Roux", Sex.Femme, new DateTime(2001, 2, 14));

            StatManager stats = Calculate();
            Assert.Equal(1, stats.CountMen);
            Assert.Equal(2, stats.CountWomen);
            Assert.Equal(3, stats.CountAll);
        }

        [Fact]
        public void AgeCorrectorFindsThePatientsBornBeforeTheLimit()
        {
            // Plus de 100 ans : nés avant le premier janvier d'il y a cent ans
            int limit = DateTime.Today.Year - 100;
            // Born on 31 December of limit - 1 counts, born on 1 January of limit does not. Names
            // come back upper-cased, Ancien before Vieux.
            AddPatient("Ancien", Sex.Femme, new DateTime(limit - 1, 12, 31));
            AddPatient("Vieux", Sex.Homme, new DateTime(limit - 40, 7, 7));
            AddPatient("Centenaire", Sex.Homme, new DateTime(limit, 1, 1));
            AddPatient("Jeune", Sex.Femme, new DateTime(1990, 1, 1));

            using (fr_AgeCorrector frame = new fr_AgeCorrector())
            {
                frame.Show();
                ((Button)frame.Controls.Find("btn_Seek", true)[0]).PerformClick();
                DataTable found = (DataTable)((DataGridView)frame.Controls.Find("dgv_Age", true)[0]).DataSource;

                Assert.Equal(2, found.Rows.Count);
                Assert.Equal("ANCIEN", found.Rows[0]["Nom"]);
                Assert.Equal("VIEUX", found.Rows[1]["Nom"]);
            }
        }
    }
}
