/*
 * Holds one medicine type and stores it through stored procedures. Add inserts the type and keeps
 * the new key in ID, Update and Delete act on the row with that key, and Create reads the row back
 * into a new instance with a plain SELECT. DrugsManager calls the static Create to attach a type
 * to each medicine it loads. Only Create logs its failures; Update, Add and Delete let exceptions
 * reach the caller directly.
 */
using System;
using System.Windows.Forms;
using PhoenixDLL.Class.Interface;
using System.ComponentModel;
using Components.TypeEditors.GUI;

namespace PhoenixDLL.Class.Managers
{
    public class DrugsTypeManager:IManager<DrugsTypeManager>
    {
        #region Var.
        /// <summary>
        /// -1 marks a type not yet stored; Add sets the real key.
        /// </summary>
        private int vID = -1;
        private string vType = "";
        private string vRmq = "";
        #endregion

        #region SqlManager & Data
        private Utils.DataBase.OleDbSql SqlManager = new Utils.DataBase.OleDbSql(Options.GetInstance().Path);

        private bool vEmpty = true;
        #endregion

        #region Constructor
        public DrugsTypeManager()
        { }
        #endregion

        #region Properties
        [Browsable(false)]
        public int ID
        {
            get { return vID; }
            set { vID = value; }
        }

        [Category("Type de médicament")]
        [DisplayName("Nom du type")]
        [Description("Donne le nom du type de médicaments")]
        public string Type
        {
            get { return vType; }
            set { vType = value; }
        }

        [DisplayName("Remarques")]
        [Category("Type de médicament")]
        [Description("Donne la remarque sur le type de médicaments")]
        [Editor(typeof(UILongTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string Remark
        {
            get { return vRmq; }
            set { vRmq = value; }

        }

        [Browsable(false)]
        public bool Empty
        {
            get { return vEmpty; }
        }
        #endregion

        #region Methode Update(), Add(), Delete(), Create(), ToString()
        public void Update()
        {
            // Parameters go in the procedure's order, since OLE DB binds them by position: name,
            // then remark, then the key.
            SqlManager.PrepareProcedure("UPDATE_TypeMedic");
            SqlManager.Parameters.Add("[_Type]", System.Data.OleDb.OleDbType.VarChar).Value = vType;
            SqlManager.Parameters.Add("[Rmq]", System.Data.OleDb.OleDbType.Variant).Value = vRmq;
            SqlManager.Parameters.Add("[_ID]", System.Data.OleDb.OleDbType.Integer).Value = ID;
            
            SqlManager.ExecuteNonQueryProcedure();
        }
        
        public void Add()
        {
            // The duplicate check ignores case because both the column and the name are
            // upper-cased, so a type named "antibiotique" matches a stored "Antibiotique"; double
            // quotes are doubled so they stay inside the literal.
            string SQL = "SELECT COUNT(*) FROM Type_Medicament WHERE UCASE(Type) LIKE \"" + Type.ToUpper().Replace("\"", "\"\"") + "\"";
        
            int Count = (int)SqlManager.ExecuteScalar(SQL);
        
            if (Count > 0)
            {
                DialogResult Rs = MessageBox.Show("Un type de médicament avec le même nom existe. Voulez-vous faire l'ajout malgré tout?", "Attention", MessageBoxButtons.YesNo,MessageBoxIcon.Warning);
                // Answering No inserts nothing and leaves ID unchanged.
                if(DialogResult.No == Rs)
                    return;
            }

            SqlManager.PrepareProcedure("INSERT_TypeMedic");
            SqlManager.Parameters.Add("[_Type]", System.Data.OleDb.OleDbType.VarChar).Value =  vType;
            SqlManager.Parameters.Add("[_Rmq]", System.Data.OleDb.OleDbType.Variant).Value = Remark;

            object obj = new object();
            // The new key comes back through obj and must be an int for the cast to succeed.
            SqlManager.ExecuteNonQueryProcedure(ref obj);
            ID = (int)obj;
        }

        public void Delete()
        {
            SqlManager.PrepareProcedure("DELETE_TypeMedic");
            SqlManager.Parameters.Add("[_ID]", System.Data.OleDb.OleDbType.Integer).Value = vID;
            SqlManager.ExecuteNonQueryProcedure();
        }

        /// <summary>
        /// Returns a new instance read from the row whose id_Type equals vID, not this one; with no
        /// match it returns a blank instance whose Empty is true. It opens its own OleDbSql from
        /// the path in Options at call time rather than using SqlManager.
        /// </summary>
        public DrugsTypeManager Create()
        {
            try
            {
                Utils.DataBase.OleDbSql Manager = new Utils.DataBase.OleDbSql(Options.GetInstance().Path);
                System.Data.DataSet DS = new System.Data.DataSet();

                // vID is an int, so the query text ends with the key's digits, for example id_Type
                // =4.
                int Count = Manager.ExecuteSql("SELECT * FROM Type_Medicament WHERE id_Type ="+vID, ref DS);

                if (Count > 0)
                {
                    DrugsTypeManager DrugsTypeInstance = new DrugsTypeManager();
                    DrugsTypeInstance.vEmpty = false;
                    DrugsTypeInstance.ID = (int)DS.Tables[0].Rows[0]["id_Type"];
                    DrugsTypeInstance.Type = (string)DS.Tables[0].Rows[0]["Type"];
                    // A null remark keeps the default empty string.
                    if (!DS.Tables[0].Rows[0]["Rmq"].Equals(System.DBNull.Value))
                        DrugsTypeInstance.Remark = (string)DS.Tables[0].Rows[0]["Rmq"];
                    return DrugsTypeInstance;
                }

                return new DrugsTypeManager();
            }
            catch (Exception e)
            {
                Utils.Log.Log.GetInstance().Write(e.Message, "DrugsTypeManager.Create()",Utils.Log.LogType.Error);
                throw;
            }
        }

        public static DrugsTypeManager Create(int _ID)
        {
            DrugsTypeManager DrugTypeManager = new DrugsTypeManager();
            DrugTypeManager.ID = _ID;
            return DrugTypeManager.Create();
        }

        public override string ToString()
        {
            return Type;
        }

        /// <summary>
        /// Gives the Type text wherever a string is expected; the instance must not be null.
        /// </summary>
        public static implicit operator string(DrugsTypeManager _drugs)
        {
            return _drugs.ToString();
        }
        #endregion
    }
}
