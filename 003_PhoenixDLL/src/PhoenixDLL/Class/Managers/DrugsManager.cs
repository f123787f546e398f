/*
 * Keeps one medicine record in memory and moves it to and from the database through stored
 * procedures. Add inserts the record and stores the new key in ID, Update and Delete act on the
 * row whose key is ID, and Create reads that row back into a new instance. The medicine's type is
 * held as a DrugsTypeManager, loaded through DrugsTypeManager.Create when a row is read. Each
 * instance opens its own OleDbSql on the database path that Options holds when the instance is
 * built. Every method logs a failure under a method label and then rethrows it to the caller.
 */
using System;
using System.Windows.Forms;
using PhoenixDLL.Class.Interface;
using System.ComponentModel;

namespace PhoenixDLL.Class.Managers
{
    /// <summary>
    /// The display attributes let the object be shown and edited in a property grid: ID and Empty
    /// are hidden, and Remark and DrugsType are edited through custom type editors.
    /// </summary>
    public class DrugsManager : IManager<DrugsManager>
    {
        #region Constructor
        public DrugsManager()
		{ }
	    #endregion

        #region Public Method : Update(), Add(), Delete(), Create()
        public void Update()
        {
            try
            {
                // Keep these Add calls in the order the procedure declares its parameters, since
                // OLE DB binds parameters by position; here the key goes last, after the new
                // values.
                SqlManager.PrepareProcedure("UPDATE_Medicament");
                SqlManager.Parameters.Add("[_IDType]", System.Data.OleDb.OleDbType.Integer).Value = DrugsType.ID;
                SqlManager.Parameters.Add("[_Rmq]", System.Data.OleDb.OleDbType.VarChar).Value = Remark;
                SqlManager.Parameters.Add("[_Nom]", System.Data.OleDb.OleDbType.VarChar).Value = Name;
                SqlManager.Parameters.Add("[__ID]", System.Data.OleDb.OleDbType.Integer).Value = ID;
                SqlManager.ExecuteNonQueryProcedure();

            }
            catch (Exception e)
            {
                Utils.Log.Log.GetInstance().Write(e.Message, "DrugManager.Update()",Utils.Log.LogType.Error);
                throw;
            }
        }

        public void Add()
        {
            try
            {
                // Counts the rows that already have this name before inserting. A null Name counts
                // as empty, and each double quote is doubled so it stays inside the quoted
                // literal, so Ab"c is sent as "Ab""c".
                string SQL = "SELECT COUNT(*) FROM Medicament WHERE Nom LIKE \"" + (Name ?? "").Replace("\"", "\"\"") + "\";";

                int Count = (int)SqlManager.ExecuteScalar(SQL);

                // When a medicine with the same name exists, the user decides; answering No
                // returns without inserting and leaves ID unchanged, which is -1 for a new
                // instance.
                if (Count > 0)
                {
                    DialogResult Rs = MessageBox.Show("Une médicament portant ce nom existe déjà. Faut-il l'ajouter malgré tout?", "Attention", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (Rs == DialogResult.No)
                        return;
                }

                SqlManager.PrepareProcedure("INSERT_Medicament");
                SqlManager.Parameters.Add("[_IDType]", System.Data.OleDb.OleDbType.Integer).Value = DrugsType.ID;
                SqlManager.Parameters.Add("[_Rmq]", System.Data.OleDb.OleDbType.VarChar).Value = Remark;
                SqlManager.Parameters.Add("[_Nom]", System.Data.OleDb.OleDbType.VarChar).Value = Name;

                object obj = new object();
                // The procedure hands back the new key through obj, which must come back holding
                // an int or the cast below throws.
                SqlManager.ExecuteNonQueryProcedure(ref obj);
                this.ID = (int)obj;
            }
            catch (Exception e)
            {
                Utils.Log.Log.GetInstance().Write(e.Message, "DrugManager.Add()",Utils.Log.LogType.Error);
                throw;
            }
        }

        public void Delete()
        {
            try
            {
                SqlManager.PrepareProcedure("DELETE_Medicament");
                SqlManager.Parameters.Add("[_ID]", System.Data.OleDb.OleDbType.Integer).Value = ID;
                SqlManager.ExecuteNonQueryProcedure();
            }
            catch (System.Data.OleDb.OleDbException e)
            {
                Utils.Log.Log.Instance.Write(e.Message, "DrugManager.Delete()", Utils.Log.LogType.Error); 
                throw;
            }
            catch (Exception e)
            {
                Utils.Log.Log.GetInstance().Write(e.Message, "DrugManager.Delete()",Utils.Log.LogType.Error);
                throw;
            }
        }

        /// <summary>
        /// Builds and returns a new instance from the row whose key is this.ID and leaves this
        /// instance untouched; when no row matches, it returns a blank instance whose Empty is true
        /// and whose ID is -1.
        /// </summary>
        public DrugsManager Create()
        {
            try
            {
                SqlManager.PrepareProcedure("SELECT_MedicamentOnID");
                SqlManager.Parameters.Add("[_ID]", System.Data.OleDb.OleDbType.Integer).Value = ID;

                System.Data.DataSet DS = new System.Data.DataSet();

                int Count = SqlManager.ExecuteSqlProcedure(ref DS);
                if (Count > 0)
                {
                    DrugsManager DrugManagerInstance = new DrugsManager();
                    // Marks the result as loaded from the database, so its Empty reports false.
                    DrugManagerInstance.vEmpty = false;
                    DrugManagerInstance.ID = (int)DS.Tables[0].Rows[0]["id_Medicament"];
                    DrugManagerInstance.Name = (string)DS.Tables[0].Rows[0]["Nom"];
                    // A null remark keeps the default empty string, and a null type keeps the
                    // default blank DrugsTypeManager.
                    if (!DS.Tables[0].Rows[0]["Rmq"].Equals(System.DBNull.Value))
                        DrugManagerInstance.Remark = (string)DS.Tables[0].Rows[0]["Rmq"];
                    if (!DS.Tables[0].Rows[0]["id_Type"].Equals(System.DBNull.Value))
                        DrugManagerInstance.DrugsType = DrugsTypeManager.Create((int)DS.Tables[0].Rows[0]["id_Type"]);

                    return DrugManagerInstance;
                }

                return new DrugsManager();

            }
            catch (Exception e)
            {
                Utils.Log.Log.GetInstance().Write(e.Message, "DrugManager.Update()",Utils.Log.LogType.Error);
                throw;
            }
        }
        
        /// <summary>
        /// Shortcut that loads medicine _ID: for example, Create(7) returns the record with key 7,
        /// or a blank instance if none exists.
        /// </summary>
        public static DrugsManager Create(int _ID)
        {
            DrugsManager DM = new DrugsManager();
            DM.ID = _ID;
            return DM.Create();
        }
	    #endregion

        #region Properties : ID, Remark, Name, DrugsType, Empty
        [Browsable(false)]
        public int ID
        {
            get{ return vIDMedic;}
            set{ vIDMedic = value;}
        }

        [Description("Donne une remarque sur de médicaments")]
        [Editor(typeof(Components.TypeEditors.GUI.UILongTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Category("Médicament")]
        [DisplayName("Remarque")]
        public string Remark
        {
            get{ return vRemark;}
            set { vRemark = value; }

        }

        [Category("Médicament")]
        [DisplayName("Nom")]
        [Description("Donne le nom du médicaments")]
        public string Name
        {
            get{ return vNom;}
            set { vNom = value; }
        }

        [Category("Médicament")]
        [Description("Donne le type du médicaments")]
        [DisplayName("Type de médicament")]
        [Editor(typeof(Editors.UIDrugsTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public DrugsTypeManager DrugsType
        {
            get { return vDrugTypeManager; }
            set { vDrugTypeManager = value; }
        }

        [Browsable(false)]
        public bool Empty
        {
            get{return vEmpty;}
        }
	    #endregion

        #region Strings & Var.
        private string vNom;
        /// <summary>
        /// -1 marks an instance not yet stored; Add replaces it with the database key.
        /// </summary>
        private int vIDMedic = -1;
        private string vRemark = "";
        private DrugsTypeManager vDrugTypeManager = new DrugsTypeManager();

        private Utils.DataBase.OleDbSql SqlManager = new Utils.DataBase.OleDbSql(Options.GetInstance().Path);
        #endregion

        #region Private attributes : vEmpty
        private bool vEmpty = true;
	    #endregion

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Lets a DrugsManager be used where a string is expected, giving its Name; the instance
        /// must not be null.
        /// </summary>
        public static implicit operator string(DrugsManager _Value)
        {
            return _Value.ToString();
        }

    }
}
