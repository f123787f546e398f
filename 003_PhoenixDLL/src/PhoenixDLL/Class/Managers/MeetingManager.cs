/*
 * Represents one appointment row of the RendezVous table and moves it between the database and a
 * property grid. Add and Update send the in-memory fields to the INSERT_RendezVous and
 * UPDATE_RendezVous stored queries, Delete removes the row by IDMeeting, and Create reads a row by
 * ID into a new instance. The property attributes decide how each field is labelled, grouped and
 * edited in a PropertyGrid. PartialMeetingManager keeps the same storage through base members,
 * marks the shown fields read-only and returns its own type from Create.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using Utils.DataBase;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using PhoenixDLL.Editors;
using PhoenixDLL.Class.Interface;

namespace PhoenixDLL.Class.Managers
{
    public class MeetingManager : IManager<MeetingManager>
    {
#region Nested Variables

        /// <summary>
        /// Holds -1 until an ID is assigned, through IDMeeting or by Create. Delete and the
        /// instance Create build their SQL from this value.
        /// </summary>
        private int vIDRdv = -1;
        private DateTime vStart = new DateTime();
        private DateTime vEnd = new DateTime();
        private string vTitle = "";
        private string vMessage = "";
        private bool vEmpty = true;
        private bool vCame;
        private bool vPayed;
        /// <summary>
        /// Each instance opens its own OleDbSql from Options.Instance.Path at construction. It is
        /// protected so PartialMeetingManager.Create can query through it.
        /// </summary>
        protected OleDbSql SqlManager = new OleDbSql(Options.Instance.Path);

        /// <summary>
        /// Starts as an empty PatientManager, so Add reads IDPatient from this object unless
        /// Patient was set first.
        /// </summary>
        private PatientManager vPatientManager = new PatientManager();

#endregion

#region Functions

        public void Update()
        {
            // OleDb binds parameters by position, not by name, so the order of these Add calls
            // must match the parameter order of UPDATE_RendezVous, with the ID last after the text
            // fields. Only the dates, title, message and ID are sent; Patient, Came and Payed are
            // not written by this method.
            SqlManager.PrepareProcedure("UPDATE_RendezVous");

            SqlManager.Parameters.Add("[_Debut]", OleDbType.Date).Value = this.Start;
            SqlManager.Parameters.Add("[_Fin]", OleDbType.Date).Value = this.End;
            SqlManager.Parameters.Add("[Message]", OleDbType.VarChar).Value = this.Message;
            SqlManager.Parameters.Add("[_Titre]", OleDbType.VarChar).Value = this.Title;
            SqlManager.Parameters.Add("[_ID]", OleDbType.Integer).Value = this.IDMeeting;

            SqlManager.ExecuteNonQueryProcedure();
        }

        public void Add()
        {
            // Uses the same positional binding as Update, but in INSERT_RendezVous order: patient
            // ID first and message last. IDMeeting is not sent, and the new row's ID is not read
            // back into this instance.
            SqlManager.PrepareProcedure("INSERT_RendezVous");

            SqlManager.Parameters.Add("[_IDPatient]", OleDbType.Integer).Value = this.Patient.IDPatient;
            SqlManager.Parameters.Add("[_Debut]", OleDbType.Date).Value = this.Start;
            SqlManager.Parameters.Add("[_Fin]", OleDbType.Date).Value = this.End;
            SqlManager.Parameters.Add("[_Titre]", OleDbType.VarChar).Value = this.Title;
            SqlManager.Parameters.Add("[Msg]", OleDbType.VarChar).Value = this.Message;

            SqlManager.ExecuteNonQueryProcedure();
        }

        public  void Delete()
        {
            // The integer is formatted straight into the SQL text, so IDMeeting 42 gives "DELETE *
            // FROM RendezVous WHERE id_rdv = 42".
            string query = "DELETE * FROM RendezVous WHERE id_rdv = " + IDMeeting;

            SqlManager.ExecuteNonQuery(query);
        }

        /// <summary>
        /// Loads the row for vIDRdv into a new MeetingManager and returns it, leaving this instance
        /// unfilled. A result below 1 from ExecuteSql is treated as no matching row and throws.
        /// Each column is cast directly, so none of them may be DBNull. The patient is loaded by a
        /// separate PatientManager.Create query.
        /// </summary>
        public MeetingManager Create()
        {
              string query = "SELECT * FROM RendezVous WHERE id_rdv = " + vIDRdv;
              DataSet ReceivedData = new DataSet();

              int resultat = SqlManager.ExecuteSql(query, ref ReceivedData);

              if (resultat < 1)
                  throw new System.Exception("Aucun rendez-vous n'existe pour cet identifiant!");

              MeetingManager ManagerMeeting = new MeetingManager();
              ManagerMeeting.IDMeeting = (int)ReceivedData.Tables[0].Rows[0]["id_Rdv"];
              ManagerMeeting.Patient = PatientManager.Create((int)ReceivedData.Tables[0].Rows[0]["id_Patient"]);
              ManagerMeeting.Came = (bool)ReceivedData.Tables[0].Rows[0]["came_to_rdv"];
              ManagerMeeting.Payed = (bool)ReceivedData.Tables[0].Rows[0]["a_paye"];
              ManagerMeeting.Start = (DateTime)ReceivedData.Tables[0].Rows[0]["Debut"];
              ManagerMeeting.End = (DateTime)ReceivedData.Tables[0].Rows[0]["Fin"];
              ManagerMeeting.Title = (string)ReceivedData.Tables[0].Rows[0]["Titre"];
              ManagerMeeting.Message = (string)ReceivedData.Tables[0].Rows[0]["Message"];
              
              return ManagerMeeting;
        }

        /// <summary>
        /// A temporary instance only carries the ID into the instance Create. Create(12) sets
        /// IDMeeting to 12, queries id_rdv = 12 and returns a second, filled instance.
        /// </summary>
        public static MeetingManager Create(int _ID)
        {
            MeetingManager ManagerMeeting = new MeetingManager();
            ManagerMeeting.IDMeeting = _ID;
            return ManagerMeeting.Create();
        }

#endregion

#region Properties

        [Browsable(false)]
        public bool Empty
        {
            get { return vEmpty; }
        }

        [Browsable(false)]
        public int IDMeeting
        {
            get { return vIDRdv; }
            set { this.vIDRdv = value; }
        }

        /// <summary>
        /// The Editor attribute makes the PropertyGrid open UIPatientEditor to pick the patient.
        /// The numeric prefixes in Category fix the group order, because categories are sorted
        /// alphabetically.
        /// </summary>
        [Editor(typeof(UIPatientEditor), typeof(UITypeEditor))]
        [DisplayName("Patient")]
        [Category("1- Patient")]
        [Description("Selectionne le patient du rendez-vous")]
        public PatientManager Patient
        {
            get { return vPatientManager; }
            set { vPatientManager = value; }
        }

        [DisplayName("Début du rendez-vous")]
        [Category("2- Dates")]
        [Description("Indique la date de début du rendez-vous")]
        public DateTime Start
        {
            get { return vStart; }
            set { vStart = value; }
        }

        [DisplayName("Fin du rendez-vous")]
        [Category("2- Dates")]
        [Description("Indique la date de fin du rendez-vous")]
        public DateTime End
        {
            get { return vEnd; }
            set { vEnd = value; }
        }

        [DisplayName("Titre du rendez-vous")]
        [Category("3- Texte")]
        [Description("Indique le titre du rendez-vous")]
        public string Title
        {
            get { return vTitle; }
            set { vTitle = value; }
        }

        [DisplayName("Message du rendez-vous")]
        [Category("3- Texte")]
        [Description("Indique le message du rendez-vous")]
        public string Message
        {
            get { return vMessage; }
            set { vMessage = value; }
        }

        [DisplayName("Est venu à ce rendez-vous")]
        [Category("4- Binaire")]
        [Description("Indique si le patient est venu à ce rendez-vous")]
        public bool Came
        {
            get { return vCame; }
            set { vCame = value; }
        }

        [DisplayName("A payé ce rendez-vous")]
        [Category("4- Binaire")]
        [Description("Indique si le patient a payé ce rendez-vous")]
        public bool Payed
        {
            get { return vPayed; }
            set { vPayed = value; }
        }

#endregion

    }

    /// <summary>
    /// Shows the same appointment read-only. The new members hide the base ones rather than
    /// override them, so they apply only through a PartialMeetingManager reference; through a
    /// MeetingManager reference, Create returns a plain MeetingManager. Came and Payed are not
    /// redeclared and stay editable in the grid.
    /// </summary>
    public class PartialMeetingManager : MeetingManager
    {
#region ... methodes ...

        /// <summary>
        /// Repeats the column mapping of MeetingManager.Create so that the result is a
        /// PartialMeetingManager and carries the read-only grid attributes.
        /// </summary>
        public new PartialMeetingManager Create()
        {
            string query = "SELECT * FROM RendezVous WHERE id_rdv = " + IDMeeting;
            DataSet ReceivedData = new DataSet();

            int resultat = SqlManager.ExecuteSql(query, ref ReceivedData);

            if (resultat < 1)
                throw new System.Exception("Aucun rendez-vous n'existe pour cet identifiant!");

            PartialMeetingManager ManagerMeeting = new PartialMeetingManager();
            ManagerMeeting.IDMeeting = (int)ReceivedData.Tables[0].Rows[0]["id_Rdv"];
            ManagerMeeting.Patient = PatientManager.Create((int)ReceivedData.Tables[0].Rows[0]["id_Patient"]);
            ManagerMeeting.Came = (bool)ReceivedData.Tables[0].Rows[0]["came_to_rdv"];
            ManagerMeeting.Payed = (bool)ReceivedData.Tables[0].Rows[0]["a_paye"];
            ManagerMeeting.Start = (DateTime)ReceivedData.Tables[0].Rows[0]["Debut"];
            ManagerMeeting.End = (DateTime)ReceivedData.Tables[0].Rows[0]["Fin"];
            ManagerMeeting.Title = (string)ReceivedData.Tables[0].Rows[0]["Titre"];
            ManagerMeeting.Message = (string)ReceivedData.Tables[0].Rows[0]["Message"];

            return ManagerMeeting;
        }

        /// <summary>
        /// Mirrors MeetingManager.Create(int) for the derived type. The new modifier is needed
        /// because the static base method has the same signature.
        /// </summary>
        public static new PartialMeetingManager Create(int _ID)
        {
            PartialMeetingManager ManagerMeeting = new PartialMeetingManager();
            ManagerMeeting.IDMeeting = _ID;
            return ManagerMeeting.Create();
        }

#endregion

#region ... propriétés ...

        /// <summary>
        /// Appears in the grid as "Patient" with the read-only flag and without UIPatientEditor.
        /// Its private setter leaves Patient as the only way for outside code to set it.
        /// </summary>
        [DisplayName("Patient")]
        [Category("1- Patient")]
        [Description("Selectionne le patient du rendez-vous")]
        [ReadOnly(true)]
        public PatientManager vPatient
        {
            get { return base.Patient; }
            private set { base.Patient = value; }
        }

        /// <summary>
        /// Hidden from the grid so the patient appears only once, through vPatient. Both names read
        /// and write the same base field.
        /// </summary>
        [Browsable(false)]
        new public PatientManager Patient
        {
            get { return vPatient; }
            set { vPatient = value; }
        }


        /// <summary>
        /// ReadOnly(true) greys out the dates and texts in the PropertyGrid, while code can still
        /// assign them through these setters.
        /// </summary>
        [DisplayName("Début du rendez-vous")]
        [Category("2- Dates")]
        [Description("Indique la date de début du rendez-vous")]
        [ReadOnly(true)]
        new public DateTime Start
        {
            get { return base.Start; }
            set { base.Start = value; }
        }

        [DisplayName("Fin du rendez-vous")]
        [Category("2- Dates")]
        [Description("Indique la date de fin du rendez-vous")]
        [ReadOnly(true)]
        new public DateTime End
        {
            get { return base.End; }
            set { base.End = value; }
        }

        [DisplayName("Titre du rendez-vous")]
        [Category("3- Texte")]
        [Description("Indique le titre du rendez-vous")]
        [ReadOnly(true)]
        new public string Title
        {
            get { return base.Title; }
            set { base.Title = value; }
        }

        [DisplayName("Message du rendez-vous")]
        [Category("3- Texte")]
        [Description("Indique le message du rendez-vous")]
        [ReadOnly(true)]
        new public string Message
        {
            get { return base.Message; }
            set { base.Message = value; }
        }

#endregion
    }
}
