/*
 * Backs the agenda's meeting set with the database. Each change is first sent to a stored
 * procedure and then passed to the RootMeetingSet base, and Fill rebuilds the inherited
 * vMeetingList from a query. Adding or removing a meeting also adjusts the patient's debt through
 * PatientManager. One OleDbSql, opened on the Options path, serves all calls, and the Path
 * property can point both it and the shared Options at another file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using Components.Agenda.Management;
using PhoenixDLL.Class.Managers;
using PhoenixDLL.Class.Exceptions;
using Utils.Log;
using System.IO;

namespace PhoenixDLL.Class
{
    public class MeetingSet : RootMeetingSet
    {
        //Protected var.
        protected string conStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"";
        protected Utils.DataBase.OleDbSql SqlManager = new Utils.DataBase.OleDbSql (Options.GetInstance().Path);

        //Constructor.
        public MeetingSet()
        {}

        /// <summary>
        /// The row is inserted first, so a database failure throws before the patient's debt or the
        /// base set is changed.
        /// </summary>
        public override void Add(Components.Agenda.Management.StructsEnums.MeetingRow _Value)
        {
            try
            {
                SqlManager.PrepareProcedure("INSERT_Rendezvous");
                // Parameters follow the procedure's order, since OLE DB binds them by position;
                // the current IDMeeting is passed last.
                SqlManager.Parameters.Add("_IDPatient", OleDbType.Integer).Value = _Value.IDPatient;
                SqlManager.Parameters.Add("_Debut", OleDbType.Date).Value = _Value.StartDate;
                SqlManager.Parameters.Add("_Fin", OleDbType.Date).Value = _Value.EndDate;
                SqlManager.Parameters.Add("_Titre", OleDbType.Variant).Value = _Value.Title;
                SqlManager.Parameters.Add("_Msg", OleDbType.Variant).Value = _Value.Message;
                SqlManager.Parameters.Add("_ID", OleDbType.Integer).Value = _Value.IDMeeting;

                // Starts as a boxed 0, so if the call leaves obj untouched the meeting gets ID 0;
                // otherwise the returned key replaces it.
                object obj = 0;
                SqlManager.ExecuteNonQueryProcedure(ref obj);
                _Value.IDMeeting = (int)obj;

                PatientManager pManager = PatientManager.Create(_Value.IDPatient);
                // Charges the meeting's Honoraire to the patient through UpdateDebt before the
                // base set records the meeting.
                pManager.UpdateDebt(_Value.Honoraire);

                base.Add(_Value);
            }
            catch (Exception e)
            {
                Log.Instance.Write(e.Message, "MeetingSet.Add()", LogType.Error);
                throw;
            }
        }

        /// <summary>
        /// Deletes the row and drops it from the base set. It then reads the Honoraire column of
        /// the patient's row in Patient, subtracts that amount from the patient's debt with
        /// SubDebt, and saves the change with Update. If no patient row matches, the debt is left
        /// as it is.
        /// </summary>
        public override void Remove(Components.Agenda.Management.StructsEnums.MeetingRow _Value)
        {
            try
            {
                SqlManager.PrepareProcedure("DELETE_RendezVous");
                SqlManager.Parameters.Add("_ID", OleDbType.Integer).Value = _Value.IDMeeting;
             
                SqlManager.ExecuteNonQueryProcedure();
                base.Remove(_Value);

                DataSet CostSet = new DataSet();

                // IDPatient is an int, so the query ends with the patient key in digits, for
                // example id_patient = 12.
                int Count = SqlManager.ExecuteSql(
                    "SELECT * FROM Patient WHERE id_patient = "+ _Value.IDPatient
                    , ref CostSet);

                if (Count > 0)
                {
                    int DebtAdjust = (int)CostSet.Tables[0].Rows[0]["Honoraire"];
                    PatientManager PM = PatientManager.Create(_Value.IDPatient);
                    PM.SubDebt(DebtAdjust);
                    PM.Update();
                }
            }
            catch(Exception e)
            {
                Log.Instance.Write(e.Message, "MeetingSet.Remove()", LogType.Error);
                // Any failure, including one raised after the row was already deleted, reaches the
                // caller as a plain Exception that carries only the original message.
                throw new Exception("Impossible to remove the meeting from the data base:\n" + e.Message);
            }
        }

        /// <summary>
        /// Replaces the in-memory list with every meeting returned by SELECT_RendezVous; the list
        /// is cleared first, so a failure part way through leaves it empty or partly filled.
        /// </summary>
        public override void Fill()
        {
            try
            {
                vMeetingList.Clear();
                DataSet Value = new DataSet();

                SqlManager.PrepareProcedure("SELECT_RendezVous");
                SqlManager.ExecuteSqlProcedure(ref Value);

                // One buffer is filled and added for each row; every column read here is
                // reassigned on each pass, so none of those values carries over from the previous
                // row.
                Components.Agenda.Management.StructsEnums.MeetingRow Buffer = new Components.Agenda.Management.StructsEnums.MeetingRow();

                foreach (DataRow InDR in Value.Tables[0].Rows)
                {                   
                    Buffer.StartDate = (DateTime)InDR["Debut"];
                    Buffer.EndDate = (DateTime)InDR["Fin"];

                    // A null title or message becomes an empty string, so readers of the list
                    // never see DBNull there.
                    if (InDR["Titre"].Equals(DBNull.Value))
                    {
                        Buffer.Title = "";
                    }
                    else
                    {
                        Buffer.Title = (string)InDR["Titre"];
                    }

                    if (InDR["Message"].Equals(DBNull.Value))
                    {
                        Buffer.Message = "";
                    }
                    else
                    {
                        Buffer.Message = (string)InDR["Message"];
                    }

                    Buffer.IDMeeting = (int)InDR["ID_Rdv"];
                    // This query returns the patient key under the qualified column name
                    // p.ID_Patient, unlike the per-patient query used in Fill(int).
                    Buffer.IDPatient = (int)InDR["p.ID_Patient"];

                    vMeetingList.Add(Buffer);
                }
            }
            catch (ArgumentException e)
            {
                // Each failure is logged with its exception type in front of the message and then
                // rethrown unchanged.
                Log.Instance.Write("ArgumentException: " + e.Message, "MeetingSet.Fill()", LogType.Error);
                throw;
            }
            catch (InvalidOperationException e)
            {
                Log.Instance.Write("InvalidOperationException: " + e.Message, "MeetingSet.Fill()", LogType.Error);
                throw;
            }
            catch (OleDbException e)
            {
                Log.Instance.Write("OleDbException: " + e.Message, "MeetingSet.Fill()", LogType.Error);
                throw;
            }
            catch (Exception e)
            {
                Log.Instance.Write("Exception: " + e.Message, "MeetingSet.Fill()", LogType.Error);
                throw;
            }
        }

        /// <summary>
        /// Updates the stored meeting's dates, message and title, then the base set; unlike Add and
        /// Remove, it leaves the patient's debt alone.
        /// </summary>
        public override void Modify(Components.Agenda.Management.StructsEnums.MeetingRow _Value)
        {
            try
            {
                SqlManager.PrepareProcedure("UPDATE_RendezVous");
                // Parameters follow UPDATE_RendezVous's order: message comes before title here,
                // unlike in the insert, and the key comes last.
                SqlManager.Parameters.Add("_Debut", OleDbType.Date).Value = _Value.StartDate;
                SqlManager.Parameters.Add("_Fin", OleDbType.Date).Value = _Value.EndDate;
                SqlManager.Parameters.Add("_Message", OleDbType.Variant).Value = _Value.Message;
                SqlManager.Parameters.Add("_Titre", OleDbType.Variant).Value = _Value.Title;
                SqlManager.Parameters.Add("_ID", OleDbType.Integer).Value = _Value.IDMeeting;

                SqlManager.ExecuteNonQueryProcedure();
                base.Modify(_Value);
            }
            catch (Exception e)
            {
                Log.Instance.Write(e.Message, "MeetingSet.Modify()", LogType.Error);
                throw;
            }
        }

        /// <summary>
        /// Uses the same mapping as Fill(), limited to the meetings of patient _ID through
        /// SELECT_RendezVousOnPatient.
        /// </summary>
        public void Fill(int _ID)
        {
            try
            {
                vMeetingList.Clear();

                SqlManager.PrepareProcedure("SELECT_RendezVousOnPatient");
                SqlManager.Parameters.Add("[_ID]", OleDbType.Integer).Value = _ID;

                DataSet Value = new DataSet();

                SqlManager.ExecuteSqlProcedure(ref Value);

                Components.Agenda.Management.StructsEnums.MeetingRow Buffer = new Components.Agenda.Management.StructsEnums.MeetingRow();

                foreach (DataRow InDR in Value.Tables[0].Rows)
                {
                    Buffer.StartDate = (DateTime)InDR["Debut"];
                    Buffer.EndDate = (DateTime)InDR["Fin"];

                    if (InDR["Titre"].Equals(DBNull.Value))
                    {
                        Buffer.Title = "";
                    }
                    else
                    {
                        Buffer.Title = (string)InDR["Titre"];
                    }

                    if (InDR["Message"].Equals(DBNull.Value))
                    {
                        Buffer.Message = "";
                    }
                    else
                    {
                        Buffer.Message = (string)InDR["Message"];
                    }

                    Buffer.IDMeeting = (int)InDR["ID_Rdv"];
                    Buffer.IDPatient = (int)InDR["ID_Patient"];

                    vMeetingList.Add(Buffer);
                }
            }
            catch (Exception e)
            {
                Log.Instance.Write(e.Message, "MeetingSet.Fill(int _ID)", LogType.Error);
                throw;
            }

        }

        public string Path
        {
            get { return Options.GetInstance().Path; }
            // Accepts only an existing file. It then updates the shared Options path, which
            // managers created afterwards read in their field initializers, and this set's own
            // SqlManager; otherwise it throws FileNotFoundException and changes nothing.
            set
            {
                if (File.Exists(value))
                {
                    Options.GetInstance().Path = value;
                    SqlManager.DbPath = value;
                    return;
                }

                throw new FileNotFoundException("La base de données n'a pas été trouvée", value);
            }
        }
      
        /// <summary>
        /// Builds a new list on each read, with one line per loaded meeting in list order: the long
        /// date with its first letter upper-cased, then "de", the start time, "à" and the end time,
        /// all formatted with the current culture.
        /// </summary>
        public List<string> DisplayMeetingSet
        {
            get
            {
                List<string> DisplayCollection = new List<string>();

                foreach (Components.Agenda.Management.StructsEnums.MeetingRow Value in vMeetingList)
                {
                   
                    string Buffer = 
                        Utils.Misc.TextManager.FirstUpper(  Value.StartDate.ToLongDateString() ) 
                        + " de " 
                        + Value.StartDate.ToShortTimeString() 
                        + " à " 
                        + Value.EndDate.ToShortTimeString();

                    DisplayCollection.Add(Buffer);
                }

                return DisplayCollection;
            }
        }
    }
}
