using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using Utils.DataBase;
using Xunit;

namespace Phoenix.Tests
{
    public class DataBaseTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test writes to its own copy.
        /// </summary>
        private readonly OleDbSql sql = new OleDbSql(TestDatabase.FreshCopy());

        public void Dispose()
        {
            File.Delete(sql.DbPath);
        }

        // INSERT_Patient comme PatientManager.Add : 22 paramètres, le premier (l'identifiant) n'est pas inséré
        private int AddPatient(string nom, string sexe, DateTime naissance)
        {
            sql.PrepareProcedure("INSERT_Patient");
            // Values bind by position, so their order must match the query's 22 parameters. The
            // shared name "[_x]" plays no part in binding.
            object[] values = { 0, nom, "Anne", "", naissance, "", "", "", "", "", "", sexe, "", DBNull.Value, DBNull.Value, DBNull.Value, "", "", DateTime.Today, DBNull.Value, 0, 0 };
            foreach (object value in values)
                sql.Parameters.Add("[_x]", value is DateTime ? OleDbType.Date : OleDbType.Variant).Value = value;
            object id = 0;
            // The boxed 0 is replaced by the identity of the new row.
            sql.ExecuteNonQueryProcedure(ref id);
            return (int)id;
        }

        // INSERT_Rendezvous comme MeetingSet.Add : six paramètres pour cinq colonnes, le dernier est ignoré
        private int AddMeeting(int idPatient, DateTime debut, string titre)
        {
            sql.PrepareProcedure("INSERT_Rendezvous");
            sql.Parameters.Add("_IDPatient", OleDbType.Integer).Value = idPatient;
            sql.Parameters.Add("_Debut", OleDbType.Date).Value = debut;
            sql.Parameters.Add("_Fin", OleDbType.Date).Value = debut.AddMinutes(45);
            sql.Parameters.Add("_Titre", OleDbType.Variant).Value = titre;
            sql.Parameters.Add("_Msg", OleDbType.Variant).Value = "";
            // The query reads only five parameters; this -1 is never stored.
            sql.Parameters.Add("_ID", OleDbType.Integer).Value = -1;
            object id = 0;
            sql.ExecuteNonQueryProcedure(ref id);
            return (int)id;
        }

        [Fact]
        public void SavedQueriesInsertByPositionAndGiveTheNewIdentity()
        {
            int dupont = AddPatient("DUPONT", "F", new DateTime(1950, 6, 1));
            int martin = AddPatient("MARTIN", "M", new DateTime(1980, 6, 1));
            int first = AddMeeting(martin, new DateTime(2024, 3, 5, 10, 30, 0), "Bilan");
            int second = AddMeeting(dupont, new DateTime(2024, 7, 1, 9, 0, 0), "Suivi");
            // Identities are consecutive on a fresh copy.
            Assert.Equal(first + 1, second);

            DataSet ds = new DataSet();
            sql.PrepareProcedure("SELECT_RendezVous");
            Assert.Equal(2, sql.ExecuteSqlProcedure(ref ds));
            DataRow row = ds.Tables[0].Select("ID_Rdv = " + first)[0];
            // The joined query returns the column under its alias-qualified name.
            Assert.Equal(martin, (int)row["p.ID_Patient"]);
            // 10:30 + 45 minutes = 11:15.
            Assert.Equal(new DateTime(2024, 3, 5, 11, 15, 0), (DateTime)row["Fin"]);
            Assert.Equal("Bilan", (string)row["Titre"]);

            ds = new DataSet();
            sql.PrepareProcedure("SELECT_Patient");
            // "dup%" matches DUPONT, so LIKE here ignores case.
            sql.Parameters.Add("[_Nom]", OleDbType.VarChar).Value = "dup%";
            sql.Parameters.Add("[_Prenom]", OleDbType.VarChar).Value = "%";
            Assert.Equal(1, sql.ExecuteSqlProcedure(ref ds));
            // The debt comes back as a float (single), and a new patient starts at 0 and not a bad
            // payer.
            Assert.Equal(0f, (float)ds.Tables[0].Rows[0]["Dette_Patient"]);
            Assert.False((bool)ds.Tables[0].Rows[0]["Mauvais_Payeur"]);

            sql.PrepareProcedure("STAT_CountPatientFemme");
            Assert.Equal(1, (int)sql.ExecuteScalarProcedure());
            sql.PrepareProcedure("STAT_MaxAge");
            // Born 1 June 1950, so the age is a double within a year either side of this year
            // minus 1950.
            Assert.InRange((double)sql.ExecuteScalarProcedure(), DateTime.Today.Year - 1951, DateTime.Today.Year - 1949);
        }

        [Fact]
        public void AProcedurePreparedOnTheCallersConnectionFillsItsDataSet()
        {
            AddPatient("DUPONT", "F", new DateTime(1950, 6, 1));

            // Comme l'ajout des photos : la connexion ouverte par l'appelant sert à la requête enregistrée
            DataSet ds = new DataSet();
            sql.Open();
            // With false the call works on the connection opened just above, and the caller closes
            // it.
            sql.PrepareProcedure("SELECT_Patient", false);
            sql.Parameters.Add("[_Nom]", OleDbType.VarChar).Value = "dup%";
            sql.Parameters.Add("[_Prenom]", OleDbType.VarChar).Value = "%";
            Assert.Equal(1, sql.ExecuteSqlProcedure(ref ds));
            Assert.Equal("DUPONT", ds.Tables[0].Rows[0]["Nom"]);
            sql.Close();
        }

        [Fact]
        public void TextQueriesUnderstandJetSyntax()
        {
            int martin = AddPatient("MARTIN", "M", new DateTime(1920, 1, 1));
            AddPatient("éloi", "M", new DateTime(1990, 1, 1));
            int march = AddMeeting(martin, new DateTime(2024, 3, 5, 10, 30, 0), "Bilan");
            AddMeeting(martin, new DateTime(2024, 4, 2, 14, 0, 0), "Suivi");

            // StatManager, PatientManager.Add : FORMAT "mm" comparé à un nombre, UCASE, guillemets doubles, COUNT en int
            Assert.Equal(1, (int)sql.ExecuteScalar("SELECT COUNT(*) FROM RendezVous WHERE FORMAT(Debut, \"mm\") = 3"));
            // UCASE turns "éloi" into "ÉLOI", and "a%" matches "Anne" regardless of case.
            Assert.Equal(1, (int)sql.ExecuteScalar("SELECT COUNT(*) FROM Patient WHERE UCASE(Nom) LIKE \"ÉLOI\" AND Prenom LIKE \"a%\""));
            // Both meetings are in 2024, before today, and unpaid by default.
            Assert.Equal(2, (int)sql.ExecuteScalar("SELECT COUNT(*) FROM RendezVous WHERE id_Patient = " + martin + " AND a_paye = false AND Debut < DATE();"));

            // fr_AgeCorrector : le texte de FORMAT comparé à une date
            DataSet ds = new DataSet();
            // ToString("d") follows the current culture. Only MARTIN, born in 1920, is earlier.
            Assert.Equal(1, sql.ExecuteSql("SELECT * FROM Patient WHERE DateNaissance < FORMAT(\"" + new DateTime(1925, 1, 1).ToString("d") + "\",\"dd/mm/yyyy\")", ref ds));
            Assert.Equal("MARTIN", ds.Tables[0].Rows[0]["Nom"]);

            // fr_HistoryNonCameMeeting : FORMAT "hh:nn" rend l'heure en texte, sous le nom de la colonne écrit dans la requête
            ds = new DataSet();
            sql.ExecuteSql("SELECT p.id_Patient,p.Nom, r.Debut, r.id_rdv, FORMAT(r.Fin, \"hh:nn\")as Fin FROM Patient p, RendezVous r WHERE r.id_Patient = p.id_Patient AND r.came_to_rdv = false", ref ds);
            Assert.Equal(new[] { "id_Patient", "Nom", "Debut", "id_rdv", "Fin" }, ds.Tables[0].Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            // 10:30 + 45 minutes, given as text under the name "Fin".
            Assert.Equal("11:15", ds.Tables[0].Select("id_rdv = " + march)[0]["Fin"]);

            // Pics : DELETE * et une remarque entre guillemets doubles qui en contient
            Assert.Equal(1, sql.ExecuteNonQuery("UPDATE RendezVous SET Message = \"dit \"\"oui\"\" l'an passé\" WHERE FORMAT(Debut, \"mm\") = 4"));
            Assert.Equal("dit \"oui\" l'an passé", sql.ExecuteScalar("SELECT Message FROM RendezVous WHERE FORMAT(Debut, \"mm\") = 4"));
            Assert.Equal(2, sql.ExecuteNonQuery("DELETE * FROM RendezVous WHERE id_Patient = " + martin));
        }

        [Fact]
        public void EngineErrorsComeAsOleDbException()
        {
            // Une méthode qui gère sa connexion la referme aussi sur une erreur
            Assert.Throws<OleDbException>(() => sql.ExecuteScalar("SELEC COUNT(*) FROM Patient"));
            Assert.Equal(ConnectionState.Closed, sql.ConnectionState);
            Assert.Throws<OleDbException>(() => sql.ExecuteNonQuery("DELETE * FROM Absente"));
            Assert.Equal(ConnectionState.Closed, sql.ConnectionState);

            // fr_DrugsSeeker, Pega : un type utilisé par un médicament ne se supprime pas
            sql.PrepareProcedure("INSERT_TypeMedic");
            sql.Parameters.Add("[_Type]", OleDbType.VarChar).Value = "Antalgique";
            sql.Parameters.Add("[_Rmq]", OleDbType.Variant).Value = "";
            object type = 0;
            sql.ExecuteNonQueryProcedure(ref type);
            sql.PrepareProcedure("INSERT_Medicament");
            sql.Parameters.Add("[_IDType]", OleDbType.Integer).Value = type;
            sql.Parameters.Add("[_Rmq]", OleDbType.VarChar).Value = "";
            sql.Parameters.Add("[_Nom]", OleDbType.VarChar).Value = "Arnica";
            sql.ExecuteNonQueryProcedure();
            sql.PrepareProcedure("DELETE_TypeMedic");
            sql.Parameters.Add("[_ID]", OleDbType.Integer).Value = type;
            // Removing a type that a medicament uses breaks the foreign key.
            OleDbException error = Assert.Throws<OleDbException>(() => sql.ExecuteNonQueryProcedure());
            Assert.Contains("FOREIGN KEY", error.Message);
            Assert.Equal(ConnectionState.Closed, sql.ConnectionState);
            sql.PrepareProcedure("INSERT_Medicament");
            // An identifier of -1 with the other parameters left out must throw as well.
            sql.Parameters.Add("[_IDType]", OleDbType.Integer).Value = -1;
            Assert.Throws<OleDbException>(() => sql.ExecuteNonQueryProcedure(ref type));
            Assert.Equal(ConnectionState.Closed, sql.ConnectionState);
            sql.PrepareProcedure("STAT_Absente");
            Assert.Throws<OleDbException>(() => sql.ExecuteScalarProcedure());
            Assert.Equal(ConnectionState.Closed, sql.ConnectionState);

            // A missing database file also comes as OleDbException, not as a file error.
            Assert.Throws<OleDbException>(() => new OleDbSql("/nulle/part/GestionPatient.mdb").ExecuteScalar("SELECT COUNT(*) FROM Honoraire"));
        }
    }
}
