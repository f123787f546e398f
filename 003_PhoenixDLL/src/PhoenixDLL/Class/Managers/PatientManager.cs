/*
 * Holds one patient record so it can be shown and edited in a property grid, and moves that record
 * to and from a database through OLE DB stored queries and plain SQL. The properties carry the
 * values, with grid attributes that group and label them and custom editors for the linked doctor,
 * homeopath, reputation and mutuelle objects. Loading goes through Create, which reads one Patient
 * row into a fresh instance and marks it non-empty. Add, Update and Delete write this instance
 * back, each by preparing a procedure on the shared SqlManager, adding parameters in order and
 * executing it. The debt changes through the Debt setter after a confirmation dialog, through
 * UpdateDebt, which also writes to the table, or through SubDebt and SetDebt, which change only
 * memory.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

using Utils.DataBase;
using Utils.Log;

using PhoenixDLL.Class.Interface;
using PhoenixDLL.Editors;

namespace PhoenixDLL.Class.Managers
{
    /// <summary>
    /// One instance stands for one patient, and IDPatient identifies its row; UpdateDebt rejects an
    /// IDPatient of 0 or -1 as not pointing at a row.
    /// </summary>
    public class PatientManager :
        IManager<PatientManager>
    {
        /// <summary>
        /// Row identifier of the patient; it stays 0 until a caller sets it, Create fills it from
        /// the row, or Add stores the id handed back by the insert.
        /// </summary>
        private int vIDPatient = 0;

        private string vFamilyName = "";

        private string vName = "";

        private string vPlaceOfBirth = "";

        /// <summary>
        /// new DateTime() is DateTime.MinValue, so a patient never given a birth date sends that
        /// value to the database in Add and Update.
        /// </summary>
        private DateTime vDateOfBirth = new DateTime();

        /// <summary>
        /// Default sex; Add and Update map Femme to "F" and any other value to "M".
        /// </summary>
        private Sex vSex = Sex.Femme;

        private string vProfession = "";

        private string vPrivatePhone = "";

        private string vAddress = "";

        private string vCity = "";

        private string vZipCode = "";

        private string vProPhone = "";

        private string vMail = "";

        /// <summary>
        /// Starts as an empty DoctorManager, but Create can set the property to null when the row
        /// has no doctor; Add and Update replace null with a new instance before reading its ID.
        /// </summary>
        private DoctorManager vMedicManager = new DoctorManager();

        private DoctorManager vHomeoManager = new DoctorManager();

        private ReputationManager vReputation = new ReputationManager();

        private MutuelleManager vMutuelle = new MutuelleManager();

        /// <summary>
        /// Debt kept as a float; the Debt setter, UpdateDebt, SubDebt, SetDebt, Create and the
        /// Manager setter all change it.
        /// </summary>
        private float vDette = 0;

        private string vMotif1 = "";

        private string vMotif2 = "";

        private int vHonoraire = 0;

        /// <summary>
        /// Registration date defaults to the day the object is built; Create overwrites it from
        /// Prem_Consult.
        /// </summary>
        private DateTime vInscription = DateTime.Today;

        /// <summary>
        /// Last update date; Update sends it as [_MAJ] and never sets it itself, and Add sends no
        /// such value.
        /// </summary>
        private DateTime vLastUpdate = new DateTime();

        /// <summary>
        /// Connection helper built once per instance from the path in Options and reused by every
        /// database method except Create, which builds its own; each use is PrepareProcedure, then
        /// Parameters.Add calls, then the Execute call that consumes those parameters.
        /// </summary>
        private OleDbSql SqlManager = new OleDbSql(Class.Options.GetInstance().Path);

        /// <summary>
        /// True until Create fills an object from a found row; nothing else clears it, so a caller
        /// can tell a failed lookup from a loaded patient.
        /// </summary>
        private bool vEmpty = true;

        public PatientManager()
        {
        }

        /// <summary>
        /// Copy constructor: goes through the Manager setter, so every value but Empty is taken
        /// from _value and Empty stays true; a null _value throws NullReferenceException.
        /// </summary>
        public PatientManager(PatientManager _value)
        {
            this.Manager = _value;
        }

        #region Accesseurs

        /// <summary>
        /// Hidden from the property grid, so the key can only be set by code.
        /// </summary>
        [Browsable(false)]
        public int IDPatient
        {
            get { return this.vIDPatient; }
            set { this.vIDPatient = value; }
        }

        /// <summary>
        /// Browsable, Category and DisplayName drive the property grid; the numeric prefixes make
        /// the grid's alphabetical sort show groups and entries in their numbered order.
        /// </summary>
        [Browsable(true),
        Description("Initialise la dette du paitent"),
        Category("6- Données Sensibles"),
        DisplayName("6.1- Dette")]
        public float Debt
        {
            get { return this.vDette; }
            // Assigning a different value opens a Yes/No dialog and only Yes stores it; No keeps
            // the old debt, and assigning the same value does nothing. SetDebt and the Manager
            // setter change the debt without this prompt.
            set
            {
                if (this.vDette != value)
                {
                    DialogResult msg = MessageBox.Show("Vous êtes sur le point de changer la dette du patient. Voulez-vous vraiment faire cela?", "Attention", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (msg == DialogResult.Yes)
                        this.vDette = value;
                    else
                        return;
                }
            }
        }

        /// <summary>
        /// Stored as typed here; Add and Update upper-case it only in the value they send.
        /// </summary>
        [Browsable(true),
        Description("Initialise le nom de famille"),
        Category("1- Données personnelles"),
        DisplayName("1.1- Nom de famille")]
        public string FamillyName
        {
            get { return this.vFamilyName; }
            set { this.vFamilyName = value; }
        }

        [Browsable(true),
        Description("Initialise le prénom"),
        Category("1- Données personnelles"),
        DisplayName("1.2- Prénom")]
        public string Surname
        {
            get { return this.vName; }
            set { this.vName = value; }
        }

        [Browsable(true),
        Description("Initialise le lieu de naissance"),
        Category("1- Données personnelles"),
        DisplayName("1.3- Lieu de naissance")]
        public string PlaceOfBirth
        {
            get { return this.vPlaceOfBirth; }
            set { this.vPlaceOfBirth = value; }
        }

        [Browsable(true),
        Description("Initialise la date de naissance"),
        Category("1- Données personnelles"),
        DisplayName("1.4- Date de naissance")]
        public DateTime DateOfBirth
        {
            get { return this.vDateOfBirth; }
            // Rejects dates after today with ArgumentException, while today itself is accepted.
            // Create and the Manager setter assign through this setter, so a future date stored in
            // the database makes them throw.
            set
            {
                if (value > DateTime.Today)
                    throw new ArgumentException("La date de naissance ne peut pas être dans le futur");
                else
                    this.vDateOfBirth = value;
            }
        }

        [Browsable(true),
        Description("Initialise le sexe"),
        Category("1- Données personnelles"),
        DisplayName("1.5- Sexe")]
        public Sex Sex
        {
            get { return this.vSex; }
            set { this.vSex = value; }
        }

        [Browsable(true),
        Description("Initialise la profession"),
        Category("3- Données professionnelles"),
        DisplayName("3.1- Profession")]
        public string Profession
        {
            get { return this.vProfession; }
            set { this.vProfession = value; }
        }

        [Browsable(true),
        Description("Initialise le numéro de tél professionel"),
        Category("3- Données professionnelles"),
        DisplayName("3.2- Tél. professionel")]
        public string ProPhone
        {
            get { return this.vProPhone; }
            set { this.vProPhone = value; }
        }

        [Browsable(true),
        Description("Initialise le numéro de tél privé"),
        Category("2- Données privées"),
        DisplayName("2.3- Tél. privé")]
        public string PrivatePhone
        {
            get { return this.vPrivatePhone; }
            set { this.vPrivatePhone = value; }
        }

        [Browsable(true),
        Description("Iitialise l'adresse"),
        Category("2- Données privées"),
        DisplayName("2.1- Adresse")]
        public string Address
        {
            get { return this.vAddress; }
            set { this.vAddress = value; }
        }

        [Browsable(true),
        Description("Initialise la ville"),
        Category("2- Données privées"),
        DisplayName("2.2- Ville")]
        public string City
        {
            get { return this.vCity; }
            set { this.vCity = value; }
        }

        [Browsable(true),
        Description("Iitialise le code postal"),
        Category("2- Données privées"),
        DisplayName("2.3- Code postal")]
        public string ZipCode
        {
            get { return this.vZipCode; }
            set { this.vZipCode = value; }
        }

        [Browsable(true),
        Description("Iitialise le mail"),
        Category("2- Données privées"),
        DisplayName("2.4- Mail")]
        public string Mail
        {
            get { return this.vMail; }
            set { this.vMail = value; }
        }

        /// <summary>
        /// The Editor attribute makes the property grid open UIDoctorEditor to choose the doctor
        /// instead of editing the object's fields one by one.
        /// </summary>
        [Browsable(true),
        Description("Iitialise le médecin"),
        Category("4- Données externes"),
        DisplayName("4.1- Médecin traitant"),
        Editor(typeof(UIDoctorEditor), typeof(UITypeEditor))]
        public DoctorManager MedecinTraitant
        {
            get { return this.vMedicManager; }
            set { this.vMedicManager = value; }
        }

        [Browsable(true),
        Description("Initialise l'homéopathe"),
        Category("4- Données externes"),
        DisplayName("4.2- Homéopathe"),
        Editor(typeof(UIDoctorEditor), typeof(UITypeEditor))]
        public DoctorManager Homeopathe
        {
            get { return this.vHomeoManager; }
            set { this.vHomeoManager = value; }
        }

        /// <summary>
        /// Edited in the grid through UIReputationEditor; Create sets it to null when the row has
        /// no reputation.
        /// </summary>
        [Browsable(true),
        Description("Initialise la réputation"),
        Category("4- Données externes"),
        DisplayName("4.3- Réputation"),
        Editor(typeof(UIReputationEditor), typeof(UITypeEditor))]
        public ReputationManager Reputation
        {
            get { return this.vReputation; }
            set { this.vReputation = value; }
        }

        /// <summary>
        /// Edited through UIMutuelleEditor; GetHonoraire returns this same type, filled from the
        /// honoraire lookup.
        /// </summary>
        [Browsable(true),
        Description("Initialise la mutuelle du patient"),
        Category("4- Données externes"),
        DisplayName("4.4- Mutuelle"),
        Editor(typeof(UIMutuelleEditor), typeof(UITypeEditor))]
        public MutuelleManager Mutuelle
        {
            get { return this.vMutuelle; }
            set { this.vMutuelle = value; }
        }

        [Browsable(true),
        Description("Initialise le motif 1"),
        Category("5- Données diverses"),
        DisplayName("5.1- Motif 1")]
        public string Motif1
        {
            get { return this.vMotif1; }
            set { this.vMotif1 = value; }
        }

        [Browsable(true),
        Description("Initialise le motif 2"),
        Category("5- Données diverses"),
        DisplayName("5.2- Motif 2")]
        public string Motif2
        {
            get { return this.vMotif2; }
            set { this.vMotif2 = value; }
        }

        /// <summary>
        /// Integer fee sent as [_Honoraire] by Add and Update and read from the Honoraire column by
        /// Create.
        /// </summary>
        [Browsable(true),
        Description("Initialise les honoraires pour ce patient"),
        Category("5- Données diverses"),
        DisplayName("5.3- Honoraire")]
        public int Honoraire
        {
            get { return this.vHonoraire; }
            set { this.vHonoraire = value; }
        }

        /// <summary>
        /// Sent as [INSC] by both Add and Update; Create reads it from Prem_Consult.
        /// </summary>
        [Browsable(true),
        Description("Initialise la date d'inscription"),
        Category("5- Données diverses"),
        DisplayName("5.4- Date d'inscription")]
        public DateTime DateInscription
        {
            get { return this.vInscription; }
            set { this.vInscription = value; }
        }

        /// <summary>
        /// Hidden from the grid although it has a category, so it can only be changed by code.
        /// </summary>
        [Description("Initialise la dernière mise à jour"),
        Category("5- Données diverses"),
        DisplayName("5.5- Dernière mise à jour"),
        Browsable(false)]
        public DateTime LastUpdate
        {
            get { return this.vLastUpdate; }
            set { this.vLastUpdate = value; }
        }

        [Browsable(false)]
        public PatientManager Manager
        {
            get { return this; }
            // Copies every value of another patient into this one through the setters, so
            // DateOfBirth passes its future-date check. The debt is copied straight into vDette to
            // skip the Debt dialog, and Empty is not copied.
            set
            {
                this.Address = value.Address;
                this.City = value.City;
                this.DateInscription = value.DateInscription;
                this.DateOfBirth = value.DateOfBirth;
                this.FamillyName = value.FamillyName;
                this.Homeopathe = value.Homeopathe;
                this.Mutuelle = value.Mutuelle;
                this.IDPatient = value.IDPatient;
                this.Mail = value.Mail;
                this.MedecinTraitant = value.MedecinTraitant;
                this.Motif1 = value.Motif1;
                this.Motif2 = value.Motif2;
                this.Surname = value.Surname;
                this.PlaceOfBirth = value.PlaceOfBirth;
                this.PrivatePhone = value.PrivatePhone;
                this.Profession = value.Profession;
                this.ProPhone = value.ProPhone;
                this.Reputation = value.Reputation;
                this.Sex = value.Sex;
                this.ZipCode = value.ZipCode;
                this.LastUpdate = value.LastUpdate;
                this.Honoraire = value.Honoraire;
                this.vDette = value.vDette;
            }
        }

        /// <summary>
        /// Read-only; only Create writes the field, on the instance it returns.
        /// </summary>
        [Browsable(false)]
        public bool Empty
        {
            get { return this.vEmpty; }
        }
        #endregion

        /// <summary>
        /// Looks up one reputation by id with the SELECT_Reputation query. A positive result from
        /// ExecuteSqlProcedure is taken as a found row, and its Label and ID_Reputation fill a new
        /// ReputationManager; otherwise a default instance comes back. OleDbException is rethrown
        /// as it is, and InvalidOperationException is logged first, then rethrown.
        /// </summary>
        public ReputationManager GetReputation(int _ID)
        {
            int retour = 0;
            System.Data.DataSet dsResp = new System.Data.DataSet();

            try
            {
                this.SqlManager.PrepareProcedure("SELECT_Reputation");
                this.SqlManager.Parameters.Add("[_ID]", System.Data.OleDb.OleDbType.Integer).Value = _ID;

                retour = this.SqlManager.ExecuteSqlProcedure(ref dsResp);
            }
            catch (System.Data.OleDb.OleDbException) { throw; }
            catch (System.InvalidOperationException ex)
            {
                Log.GetInstance().Write(ex.Message, "PatientManager.Update()", LogType.EXCEPTION);
                throw;
            }

            if (retour > 0)
            {
                ReputationManager rep_manager = new ReputationManager();
                // Both columns are cast without a DBNull check, so they must hold values in a
                // found row.
                rep_manager.Label = (string)dsResp.Tables[0].Rows[0]["Label"];
                rep_manager.ID = (int)dsResp.Tables[0].Rows[0]["ID_Reputation"];
                return rep_manager;
            }
            else
                return new ReputationManager();
        }

        /// <summary>
        /// Same lookup pattern as GetReputation, for a doctor through SELECT_MedecinOnID, but with
        /// no try block, so any exception reaches the caller without being logged.
        /// </summary>
        public DoctorManager GetDoctor(int _ID)
        {
            this.SqlManager.PrepareProcedure("SELECT_MedecinOnID");
            this.SqlManager.Parameters.Add("[_ID]", System.Data.OleDb.OleDbType.Integer).Value = _ID;

            System.Data.DataSet dsDoctor = new System.Data.DataSet();
            int retour = this.SqlManager.ExecuteSqlProcedure(ref dsDoctor);

            if (retour > 0)
            {
                // Each column is copied only when it is not DBNull, so a null column leaves the
                // default value of a new DoctorManager.
                DoctorManager res = new DoctorManager();

                if (!dsDoctor.Tables[0].Rows[0]["Adresse"].Equals(System.DBNull.Value))
                    res.Adresse = (string)dsDoctor.Tables[0].Rows[0]["Adresse"];

                if (!dsDoctor.Tables[0].Rows[0]["CodePostal"].Equals(System.DBNull.Value))
                    res.CodePostal = (string)dsDoctor.Tables[0].Rows[0]["CodePostal"];

                if (!dsDoctor.Tables[0].Rows[0]["Fax"].Equals(System.DBNull.Value))
                    res.Fax = (string)dsDoctor.Tables[0].Rows[0]["Fax"];

                if (!dsDoctor.Tables[0].Rows[0]["id_medecin"].Equals(System.DBNull.Value))
                    res.ID = (int)dsDoctor.Tables[0].Rows[0]["id_medecin"];

                if (!dsDoctor.Tables[0].Rows[0]["Homeopathe"].Equals(System.DBNull.Value))
                    res.IsHomeo = (bool)dsDoctor.Tables[0].Rows[0]["Homeopathe"];

                if (!dsDoctor.Tables[0].Rows[0]["MedecinTraitant"].Equals(System.DBNull.Value))
                    res.IsMedecin = (bool)dsDoctor.Tables[0].Rows[0]["MedecinTraitant"];

                if (!dsDoctor.Tables[0].Rows[0]["Nom"].Equals(System.DBNull.Value))
                    res.Nom = (string)dsDoctor.Tables[0].Rows[0]["Nom"];

                if (!dsDoctor.Tables[0].Rows[0]["Prenom"].Equals(System.DBNull.Value))
                    res.Prenom = (string)dsDoctor.Tables[0].Rows[0]["Prenom"];

                if (!dsDoctor.Tables[0].Rows[0]["Telephone"].Equals(System.DBNull.Value))
                    res.Telephone = (string)dsDoctor.Tables[0].Rows[0]["Telephone"];

                if (!dsDoctor.Tables[0].Rows[0]["Ville"].Equals(System.DBNull.Value))
                    res.Ville = (string)dsDoctor.Tables[0].Rows[0]["Ville"];
                
                return res;
            }
            else
                return new DoctorManager();
        }

        /// <summary>
        /// Same pattern as GetReputation against SELECT_Honoraire; the row's Type and id_honoraire
        /// fill a MutuelleManager, the type the Mutuelle property holds.
        /// </summary>
        public MutuelleManager GetHonoraire(int _ID)
        {
            int retour = 0;
            System.Data.DataSet dsResp = new System.Data.DataSet();

            try
            {
                this.SqlManager.PrepareProcedure("SELECT_Honoraire");
                this.SqlManager.Parameters.Add("[_ID]", System.Data.OleDb.OleDbType.Integer).Value = _ID;

                retour = this.SqlManager.ExecuteSqlProcedure(ref dsResp);
            }
            catch (System.Data.OleDb.OleDbException) { throw; }
            catch (System.InvalidOperationException ex)
            {
                Log.GetInstance().Write(ex.Message, "PatientManager.Update()", LogType.EXCEPTION);
                throw;
            }

            if (retour > 0)
            {
                MutuelleManager hon_manager = new MutuelleManager();
                hon_manager.Type = (string)dsResp.Tables[0].Rows[0]["Type"];
                hon_manager.ID = (int)dsResp.Tables[0].Rows[0]["id_honoraire"];
                return hon_manager;
            }
            else
                return new MutuelleManager();
        }

        /// <summary>
        /// Links the patient to a doctor through UPDATE_MedecinOfPatient, passing the doctor id and
        /// this.IDPatient, so IDPatient must already hold the saved row's id. The MedecinTraitant
        /// property in memory is left as it is.
        /// </summary>
        public void UpdateDoctor(int _IDDoctor)
        {
            try
            {
                this.SqlManager.PrepareProcedure("UPDATE_MedecinOfPatient");
                this.SqlManager.Parameters.Add("[_Med]", System.Data.OleDb.OleDbType.Integer).Value = _IDDoctor;
                this.SqlManager.Parameters.Add("[_Pat]", System.Data.OleDb.OleDbType.Integer).Value = this.IDPatient;

                this.SqlManager.ExecuteNonQueryProcedure();
            }
            catch (System.Data.OleDb.OleDbException) { throw; }
            catch (System.InvalidOperationException ex)
            {
                Log.GetInstance().Write(ex.Message, "PatientManager.Update()", LogType.EXCEPTION);
                throw;
            }
        }

        /// <summary>
        /// Same as UpdateDoctor through UPDATE_HomeoOfPatient; the Homeopathe property is not
        /// changed in memory.
        /// </summary>
        public void UpdateHomeopath(int _IDDoctor)
        {
            try
            {
                this.SqlManager.PrepareProcedure("UPDATE_HomeoOfPatient");
                this.SqlManager.Parameters.Add("[_Med]", System.Data.OleDb.OleDbType.Integer).Value = _IDDoctor;
                this.SqlManager.Parameters.Add("[_Pat]", System.Data.OleDb.OleDbType.Integer).Value = this.IDPatient;

                this.SqlManager.ExecuteNonQueryProcedure();
            }
            catch (System.Data.OleDb.OleDbException) { throw; }
            catch (System.InvalidOperationException ex)
            {
                Log.GetInstance().Write(ex.Message, "PatientManager.Update()", LogType.EXCEPTION);
                throw;
            }
        }

        /// <summary>
        /// Mise à jour des données d'un patient
        /// </summary>
        public void Update()
        {
            #region Life hard hack
            // Create sets these four links to null when the row has none; replacing null with new
            // instances lets the ID tests below read an ID instead of throwing
            // NullReferenceException.
            if (this.Reputation == null)
                this.Reputation = new ReputationManager();

            if (this.Mutuelle == null)
                this.Mutuelle = new MutuelleManager();

            if (this.MedecinTraitant == null)
                this.MedecinTraitant = new DoctorManager();

            if (this.Homeopathe == null)
                this.Homeopathe = new DoctorManager();
            #endregion

            // Parameters are added in the order UPDATE_Patient expects; with OLE DB the position,
            // not the name, ties each value to a query parameter, so moving or inserting a line
            // shifts every later value.
            this.SqlManager.PrepareProcedure("UPDATE_Patient");
            this.SqlManager.Parameters.Add("[_Id]", System.Data.OleDb.OleDbType.Integer).Value = this.IDPatient;
            // The family name is sent upper-cased, e.g. "abc" becomes "ABC"; the other text fields
            // are sent as typed.
            this.SqlManager.Parameters.Add("[_Nom]", System.Data.OleDb.OleDbType.VarChar, 50).Value = this.FamillyName.ToUpper();
            this.SqlManager.Parameters.Add("[_Prenom]", System.Data.OleDb.OleDbType.VarChar, 50).Value = this.Surname;
            this.SqlManager.Parameters.Add("[_LieuNaissance]", System.Data.OleDb.OleDbType.VarChar, 50).Value = this.PlaceOfBirth;
            this.SqlManager.Parameters.Add("[_DateNaissance]", System.Data.OleDb.OleDbType.Date).Value = this.DateOfBirth;
            this.SqlManager.Parameters.Add("[_Adresse]", System.Data.OleDb.OleDbType.VarChar, 100).Value = this.Address;
            this.SqlManager.Parameters.Add("[_CodePostal]", System.Data.OleDb.OleDbType.VarChar, 50).Value = this.ZipCode;
            this.SqlManager.Parameters.Add("[_Profession]", System.Data.OleDb.OleDbType.VarChar, 50).Value = this.Profession;
            this.SqlManager.Parameters.Add("[_Ville]", System.Data.OleDb.OleDbType.VarChar, 50).Value = this.City;
            this.SqlManager.Parameters.Add("[_TelephonePrive]", System.Data.OleDb.OleDbType.VarChar, 20).Value = this.PrivatePhone;
            this.SqlManager.Parameters.Add("[_TelephonePro]", System.Data.OleDb.OleDbType.VarChar, 20).Value = this.ProPhone;
            // Sex is stored as one letter: Femme gives "F" and every other value gives "M"; Create
            // maps it back.
            string sex = "M";
            if (this.Sex == Sex.Femme)
                sex = "F";
            this.SqlManager.Parameters.Add("[_Sexe]", System.Data.OleDb.OleDbType.Variant, 1).Value = sex;
            this.SqlManager.Parameters.Add("[_Mail]", System.Data.OleDb.OleDbType.VarChar, 50).Value = this.Mail;
            // A reputation ID of -1, 0 or Value.NULL is sent as DBNull so the column is stored
            // empty; any other ID is sent as it is. The homeopath and doctor tests below follow
            // the same rule.
            if (this.Reputation.ID == -1 || this.Reputation.ID == 0 || this.Reputation.ID == Value.NULL)
                this.SqlManager.Parameters.Add("[_Idr]", System.Data.OleDb.OleDbType.Integer).Value = System.DBNull.Value;
            else
                this.SqlManager.Parameters.Add("[_Idr]", System.Data.OleDb.OleDbType.Integer).Value = this.vReputation.ID;

            if (this.Homeopathe.ID == -1 || this.Homeopathe.ID == 0 || this.Homeopathe.ID == Value.NULL)
                this.SqlManager.Parameters.Add("[_Idh]", System.Data.OleDb.OleDbType.Integer).Value = System.DBNull.Value;
            else
                this.SqlManager.Parameters.Add("[_Idh]", System.Data.OleDb.OleDbType.Integer).Value = this.Homeopathe.ID;

            if (this.MedecinTraitant.ID == -1 || this.MedecinTraitant.ID == 0 || this.MedecinTraitant.ID == Value.NULL)
                this.SqlManager.Parameters.Add("[_Idm]", System.Data.OleDb.OleDbType.Integer).Value = System.DBNull.Value;
            else
                this.SqlManager.Parameters.Add("[_Idm]", System.Data.OleDb.OleDbType.Integer).Value = this.MedecinTraitant.ID;

            this.SqlManager.Parameters.Add("[_Motif1]", System.Data.OleDb.OleDbType.Variant).Value = this.Motif1;
            this.SqlManager.Parameters.Add("[_Motif2]", System.Data.OleDb.OleDbType.Variant).Value = this.Motif2;
            this.SqlManager.Parameters.Add("[INSC]", System.Data.OleDb.OleDbType.Date).Value = this.DateInscription;

            // Only -1 and 0 are sent as DBNull here.
            if (this.vMutuelle.ID == -1 || this.vMutuelle.ID == 0)
                this.SqlManager.Parameters.Add("[_idHO]", System.Data.OleDb.OleDbType.Integer).Value = System.DBNull.Value;
            else
                this.SqlManager.Parameters.Add("[_idHO]", System.Data.OleDb.OleDbType.Integer).Value = this.vMutuelle.ID;
            // Placed between the mutuelle id and the fee to match the position of [_MAJ] in
            // UPDATE_Patient.
            this.SqlManager.Parameters.Add("[_MAJ]", System.Data.OleDb.OleDbType.Date).Value = this.LastUpdate;
            this.SqlManager.Parameters.Add("[_Honoraire]", System.Data.OleDb.OleDbType.Integer).Value = this.Honoraire;
            // Debt is read through the getter, which shows no dialog.
            this.SqlManager.Parameters.Add("[_Dette]", System.Data.OleDb.OleDbType.Single).Value = this.Debt;

            // Only the execution sits inside the try, so the logging covers that call alone.
            try
            {
                this.SqlManager.ExecuteNonQueryProcedure();
            }
            catch (System.Data.OleDb.OleDbException) { throw; }
            catch (System.InvalidOperationException ex)
            {
                Log.GetInstance().Write(ex.Message, "PatientManager.Update()", LogType.EXCEPTION);
                throw;
            }
        }

        /// <summary>
        /// Adds _Sum to the debt in memory and writes the new total to dette_Patient with a plain
        /// SQL statement. A negative _Sum lowers it with no floor at zero, unlike SubDebt. For an
        /// IDPatient of 0 or -1 it throws before changing anything.
        /// </summary>
        public void UpdateDebt(int _Sum)
        {
            if (this.IDPatient != 0 && this.IDPatient != -1)
            {
                this.vDette += _Sum;

                // The total is formatted with the invariant culture, so the decimal separator is a
                // dot whatever the machine settings, e.g. 12.5 gives "12.5" and not "12,5".
                this.SqlManager.ExecuteNonQuery("UPDATE Patient SET dette_Patient = " + this.vDette.ToString(System.Globalization.CultureInfo.InvariantCulture) + " WHERE id_Patient = " + this.IDPatient);
            }
            else
                throw new System.Exception("Erreur identifiant du patient incorrect");
        }

        /// <summary>
        /// Ajoute un patient à la base de donnée
        /// </summary>
        public void Add()
        {
            // Counts rows whose upper-cased family name and first name match this patient's. Each
            // double quote in a name is doubled so it stays inside the quoted literal, e.g. a"b
            // becomes a""b.
            string req = "SELECT COUNT(*) FROM Patient WHERE UCASE(Nom) LIKE \"" + this.FamillyName.ToUpper().Replace("\"", "\"\"") + "\" AND UCASE(Prenom) LIKE \"" + this.Surname.ToUpper().Replace("\"", "\"\"") + "\"";
            // The cast needs ExecuteScalar to return a boxed int.
            int res = (int)this.SqlManager.ExecuteScalar(req);
            // A match only asks the user: Yes goes on with the insert, while No returns with
            // nothing written and IDPatient unchanged.
            if (res > 0)
            {
                DialogResult msg = MessageBox.Show("Un patient avec le même nom et prénom existe. Voulez-vous faire l'ajout malgré tout?", "Attention", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (DialogResult.No == msg)
                    return;
            }

            #region Life hard hack

            if (this.Reputation == null)
                this.Reputation = new ReputationManager();

            if (this.Mutuelle == null)
                this.Mutuelle = new MutuelleManager();

            if (this.MedecinTraitant == null)
                this.MedecinTraitant = new DoctorManager();

            if (this.Homeopathe == null)
                this.Homeopathe = new DoctorManager();
            #endregion

            // Same parameter list and order as Update, here for INSERT_Patient, except that no
            // [_MAJ] value is sent.
            this.SqlManager.PrepareProcedure("INSERT_Patient");

            // The current IDPatient is passed too, but the id kept afterwards is the one the
            // execute call hands back.
            this.SqlManager.Parameters.Add("[_Id]", System.Data.OleDb.OleDbType.Integer).Value = this.IDPatient;
            this.SqlManager.Parameters.Add("[_Nom]", System.Data.OleDb.OleDbType.VarChar, 50).Value = this.FamillyName.ToUpper();
            this.SqlManager.Parameters.Add("[_Prenom]", System.Data.OleDb.OleDbType.VarChar, 50).Value = this.Surname;
            this.SqlManager.Parameters.Add("[_LieuNaissance]", System.Data.OleDb.OleDbType.VarChar, 50).Value = this.PlaceOfBirth;
            this.SqlManager.Parameters.Add("[_DateNaissance]", System.Data.OleDb.OleDbType.Date).Value = this.DateOfBirth;
            this.SqlManager.Parameters.Add("[_Adresse]", System.Data.OleDb.OleDbType.VarChar, 100).Value = this.Address;
            this.SqlManager.Parameters.Add("[_CodePostal]", System.Data.OleDb.OleDbType.VarChar, 50).Value = this.ZipCode;
            this.SqlManager.Parameters.Add("[_Profession]", System.Data.OleDb.OleDbType.VarChar, 50).Value = this.Profession;
            this.SqlManager.Parameters.Add("[_Ville]", System.Data.OleDb.OleDbType.VarChar, 50).Value = this.City;
            this.SqlManager.Parameters.Add("[_TelephonePrive]", System.Data.OleDb.OleDbType.VarChar, 20).Value = this.PrivatePhone;
            this.SqlManager.Parameters.Add("[_TelephonePro]", System.Data.OleDb.OleDbType.VarChar, 20).Value = this.ProPhone;
            string sex = "M";
            if (this.Sex == Sex.Femme)
                sex = "F";
            this.SqlManager.Parameters.Add("[_Sexe]", System.Data.OleDb.OleDbType.Variant, 1).Value = sex;
            this.SqlManager.Parameters.Add("[_Mail]", System.Data.OleDb.OleDbType.VarChar, 50).Value = this.Mail;
            if (this.Reputation.ID == -1 || this.Reputation.ID == 0 || this.Reputation.ID == Value.NULL)
                this.SqlManager.Parameters.Add("[_Idr]", System.Data.OleDb.OleDbType.Integer).Value = System.DBNull.Value;
            else
                this.SqlManager.Parameters.Add("[_Idr]", System.Data.OleDb.OleDbType.Integer).Value = this.vReputation.ID;

            if (this.Homeopathe.ID == -1 || this.Homeopathe.ID == 0 || this.Homeopathe.ID == Value.NULL)
                this.SqlManager.Parameters.Add("[_Idh]", System.Data.OleDb.OleDbType.Integer).Value = System.DBNull.Value;
            else
                this.SqlManager.Parameters.Add("[_Idh]", System.Data.OleDb.OleDbType.Integer).Value = this.Homeopathe.ID;

            if (this.MedecinTraitant.ID == -1 || this.MedecinTraitant.ID == 0 || this.MedecinTraitant.ID == Value.NULL)
                this.SqlManager.Parameters.Add("[_Idm]", System.Data.OleDb.OleDbType.Integer).Value = System.DBNull.Value;
            else
                this.SqlManager.Parameters.Add("[_Idm]", System.Data.OleDb.OleDbType.Integer).Value = this.MedecinTraitant.ID;

            this.SqlManager.Parameters.Add("[_Motif1]", System.Data.OleDb.OleDbType.Variant).Value = this.Motif1;
            this.SqlManager.Parameters.Add("[_Motif2]", System.Data.OleDb.OleDbType.Variant).Value = this.Motif2;
            this.SqlManager.Parameters.Add("[INSC]", System.Data.OleDb.OleDbType.Date).Value = this.DateInscription;
            if (this.Mutuelle.ID == -1 || this.Mutuelle.ID == 0)
                this.SqlManager.Parameters.Add("[_idho]", System.Data.OleDb.OleDbType.Integer).Value = System.DBNull.Value;
            else
                this.SqlManager.Parameters.Add("[_idho]", System.Data.OleDb.OleDbType.Integer).Value = this.Mutuelle.ID;
            this.SqlManager.Parameters.Add("[_Honoraire]", System.Data.OleDb.OleDbType.Integer).Value = this.Honoraire;
            this.SqlManager.Parameters.Add("[_Dette]", System.Data.OleDb.OleDbType.Single).Value = this.Debt;

            try
            {
                // ExecuteNonQueryProcedure fills tmp through ref, and its value, cast to int,
                // becomes IDPatient, so after Add the object points at the new row; a value that
                // is not an int makes the cast throw.
                object tmp = new object();
                this.SqlManager.ExecuteNonQueryProcedure(ref tmp);
                IDPatient = (int)tmp;
            }
            catch (System.Data.OleDb.OleDbException) { throw; }
            catch (System.InvalidOperationException ex)
            {
                Log.GetInstance().Write(ex.Message, "PatientManager.Add()", LogType.EXCEPTION);
                throw;
            }
        }

        /// <summary>
        /// Supprime un patient de la base de donnée
        /// </summary>
        public void Delete()
        {
            // Deletes the row of IDPatient through DELETE_Patient; the object's own fields are
            // left as they were.
            this.SqlManager.PrepareProcedure("DELETE_Patient");
            this.SqlManager.Parameters.Add("[_Id]", System.Data.OleDb.OleDbType.Integer).Value = this.IDPatient;

            try
            {
                this.SqlManager.ExecuteNonQueryProcedure();
            }
            catch (System.Data.OleDb.OleDbException) { throw; }
            catch (System.InvalidOperationException ex) 
            {
                Log.GetInstance().Write(ex.Message, "PatientManager.Delete()", LogType.EXCEPTION);
                throw;
            }
        }

        /// <summary>
        /// Créer un patient et retourne un nouvel objet patient.
        /// </summary>
        /// <returns>Patient</returns>
        public PatientManager Create()
        {
            // Reads the Patient row of vIDPatient into a new instance and leaves this one
            // untouched, running plain SQL with the id appended. When a positive result is not
            // returned, a blank instance with Empty still true comes back.
            System.Data.DataSet dsResp = new System.Data.DataSet();
            // This local shadows the SqlManager field inside the method.
            OleDbSql SqlManager = new OleDbSql(Options.GetInstance().Path);

            int retour = SqlManager.ExecuteSql("SELECT * FROM Patient WHERE id_Patient = " + this.vIDPatient + ";", ref dsResp);
            if (retour > 0)
            {
                PatientManager res = new PatientManager();

                // Marks the result as loaded; this is the only place Empty becomes false.
                res.vEmpty = false;
                res.IDPatient = (int)dsResp.Tables[0].Rows[0]["id_patient"];

                if (!dsResp.Tables[0].Rows[0]["DateNaissance"].Equals(System.DBNull.Value))
                    res.DateOfBirth = (DateTime)dsResp.Tables[0].Rows[0]["DateNaissance"];

                if (!dsResp.Tables[0].Rows[0]["Nom"].Equals(System.DBNull.Value))
                    res.FamillyName = (string)dsResp.Tables[0].Rows[0]["Nom"];

                if (!dsResp.Tables[0].Rows[0]["Prenom"].Equals(System.DBNull.Value))
                    res.Surname = (string)dsResp.Tables[0].Rows[0]["Prenom"];

                if (!dsResp.Tables[0].Rows[0]["Lieu_Naissance"].Equals(System.DBNull.Value))
                    res.PlaceOfBirth = (string)dsResp.Tables[0].Rows[0]["Lieu_Naissance"];

                if (!dsResp.Tables[0].Rows[0]["Adresse"].Equals(System.DBNull.Value))
                    res.Address = (string)dsResp.Tables[0].Rows[0]["Adresse"];

                if (!dsResp.Tables[0].Rows[0]["Code_Postal"].Equals(System.DBNull.Value))
                    res.ZipCode = (string)dsResp.Tables[0].Rows[0]["Code_Postal"];

                if (!dsResp.Tables[0].Rows[0]["Profession"].Equals(System.DBNull.Value))
                    res.Profession = (string)dsResp.Tables[0].Rows[0]["Profession"];

                if (!dsResp.Tables[0].Rows[0]["Ville"].Equals(System.DBNull.Value))
                    res.City = (string)dsResp.Tables[0].Rows[0]["Ville"];

                if (!dsResp.Tables[0].Rows[0]["Telephone_Professionel"].Equals(System.DBNull.Value))
                    res.ProPhone = (string)dsResp.Tables[0].Rows[0]["Telephone_Professionel"];

                if (!dsResp.Tables[0].Rows[0]["Telephone_Prive"].Equals(System.DBNull.Value))
                    res.PrivatePhone = (string)dsResp.Tables[0].Rows[0]["Telephone_Prive"];

                // A Sexe of "M", in either case, gives Homme; "F", any other text or DBNull gives
                // Femme.
                Sex s = Sex.Femme;
                if (!dsResp.Tables[0].Rows[0]["Sexe"].Equals(System.DBNull.Value) && ((string)dsResp.Tables[0].Rows[0]["Sexe"]).ToUpper() == "M")
                    s = Sex.Homme;
                res.Sex = s;

                if (!dsResp.Tables[0].Rows[0]["Mail"].Equals(System.DBNull.Value))
                    res.Mail = (string)dsResp.Tables[0].Rows[0]["Mail"];

                // Each link is loaded through the Create factory of its type, which queries again;
                // a DBNull key sets the link to null, which Add and Update later replace with a
                // new instance.
                if (!dsResp.Tables[0].Rows[0]["id_Homeopathe"].Equals(System.DBNull.Value))
                    res.Homeopathe = DoctorManager.Create((int)dsResp.Tables[0].Rows[0]["id_Homeopathe"]);
                else
                    res.Homeopathe = null;

                if (!dsResp.Tables[0].Rows[0]["id_Medecin"].Equals(System.DBNull.Value))
                    res.MedecinTraitant = DoctorManager.Create((int)dsResp.Tables[0].Rows[0]["id_Medecin"]);
                else
                    res.MedecinTraitant = null;

                if (!dsResp.Tables[0].Rows[0]["id_Reputation"].Equals(System.DBNull.Value))
                    res.Reputation = ReputationManager.Create((int)dsResp.Tables[0].Rows[0]["id_Reputation"]);
                else
                    res.Reputation = null;

                if (!dsResp.Tables[0].Rows[0]["id_honoraire"].Equals(System.DBNull.Value))
                    res.Mutuelle = MutuelleManager.Create((int)dsResp.Tables[0].Rows[0]["id_honoraire"]);
                else
                    res.Mutuelle = null;

                // Prem_Consult, Dette_Patient and Honoraire are read without a DBNull check, so
                // those columns must hold values, and Dette_Patient must come back as a Single for
                // the float cast to work.
                res.DateInscription = (DateTime)dsResp.Tables[0].Rows[0]["Prem_Consult"];

                if (!dsResp.Tables[0].Rows[0]["Motif_1"].Equals(System.DBNull.Value))
                    res.Motif1 = (string)dsResp.Tables[0].Rows[0]["Motif_1"];

                if (!dsResp.Tables[0].Rows[0]["Motif_2"].Equals(System.DBNull.Value))
                    res.Motif2 = (string)dsResp.Tables[0].Rows[0]["Motif_2"];

                if (!dsResp.Tables[0].Rows[0]["Derniere_MAJ"].Equals(System.DBNull.Value))
                    res.LastUpdate = (DateTime)dsResp.Tables[0].Rows[0]["Derniere_MAJ"];
                // Writing vDette directly skips the confirmation dialog of the Debt setter.
                res.vDette = (float)dsResp.Tables[0].Rows[0]["Dette_Patient"];
                res.Honoraire = (int)dsResp.Tables[0].Rows[0]["Honoraire"];

                return res;
            }
            else
                return new PatientManager();
        }

        /// <summary>
        /// Créer un patient et retourne un nouvel objet patient.
        /// </summary>
        /// <returns>Patient</returns>
        public static PatientManager Create(int _ID)
        {
            // Builds a throwaway instance only to carry the id into the instance Create, which
            // returns a separate object; check Empty on the result to know whether the row was
            // found.
            PatientManager manager = new PatientManager();
            manager.IDPatient = _ID;
            return manager.Create();
        }

        /// <summary>
        /// Soustrait une somme de la dette du patient.
        /// </summary>
        public void SubDebt(int _Sum)
        {
            // Lowers the debt in memory only and floors it at zero, e.g. a debt of 30 minus 50
            // gives 0, not -20. Nothing is written to the database until Update or another write
            // sends it.
            this.vDette -= _Sum;
            if (this.vDette < 0)
                this.vDette = 0;
        }

        /// <summary>
        /// Initialise la dette du patient.
        /// </summary>
        public void SetDebt(float _Debt)
        {
            // Sets the debt with neither the confirmation dialog nor a database write.
            this.vDette = _Debt;
        }

        public override string ToString()
        {
            // Builds the first name, a space, then the family name upper-cased, e.g. "a" and "b"
            // give "a B"; the fields are read directly.
            return this.vName + " " + this.vFamilyName.ToUpper();
        }
    }
}
