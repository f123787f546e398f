/*
 * Holds one doctor's record (names, address, phone, fax and two yes/no flags) and moves it to and
 * from the database through an OleDbSql helper. The static Create builds a throwaway instance only
 * to carry the ID. The instance Create then runs SELECT_MedecinOnID and, when the call returns 1,
 * copies the first row into a new object and marks it non-empty. Add counts existing doctors with
 * the same name, asks the user before inserting, and keeps the ID the insert hands back. Update
 * and Delete act on the current ID, and all three log any failure before rethrowing it.
 */
using System;
using System.Data.OleDb;
using PhoenixDLL.Class.Interface;
using PhoenixDLL.Class;
using System.ComponentModel;
using PhoenixDLL.Editors;
using Utils.DataBase;
using System.Windows.Forms;
using Utils.Log;
using System.Data;

namespace PhoenixDLL.Class.Managers
{
    public class DoctorManager : IManager<DoctorManager>
    {
        /// <summary>
        /// Stays 0 until Create copies id_medecin or Add stores the inserted row's ID; Update and
        /// Delete key on it.
        /// </summary>
        private int vID;
        private string vNom = "";
        private string vPrenom = "";
        private string vAdresse = "";
        private string vVille = "";        
        private string vCodePostal = "";
        private string vTelephone = "";
        private string vFax = "";
        private bool vIsHomeo;
        private bool vIsMedecin;

        #region Database properties
        /// <summary>
        /// The database path is read from Options once, when the object is built. Add (for its
        /// count query), Delete and Update share this instance, while Create and the insert each
        /// open their own.
        /// </summary>
        private OleDbSql SqlManager = new OleDbSql(Options.GetInstance().Path);
        #endregion


        public DoctorManager() { }

        public override string ToString()
        {
                // Joins first name and last name with one space, so "A" and "B" give "A B". A
                // fresh object with empty names gives a single space.
                return Prenom + " " + Nom;
        }

        #region static
        /// <summary>
        /// The instance built here only carries the ID into the instance Create. The caller
        /// receives the different object that Create returns.
        /// </summary>
        public static DoctorManager Create(int _ID)
        {
            DoctorManager _manager = new DoctorManager();
            _manager.ID = _ID;
            return _manager.Create();
        }
        #endregion

        /// <summary>
        /// Reads this.vID and never changes this object. The result is a new object, so on any
        /// result other than 1 the caller gets default values with Empty still true.
        /// </summary>
        public DoctorManager Create()
        {

            OleDbSql _sqlManager = new OleDbSql(Options.GetInstance().Path);
            _sqlManager.PrepareProcedure("SELECT_MedecinOnID");
            _sqlManager.Parameters.Add("[_ID]", OleDbType.Integer).Value = this.vID;
            DataSet _ds = new DataSet();
            
            // Only a return value of 1 leads to copying. Only Tables[0].Rows[0] is read, and any
            // further rows are ignored.
            int result = _sqlManager.ExecuteSqlProcedure(ref _ds);
            

            DoctorManager _return = new DoctorManager();
            if (result == 1)
            {
                // Each column is checked against DBNull before the cast. A null column leaves the
                // new object's default in place: an empty string, false, or an ID of 0.
                if (!_ds.Tables[0].Rows[0]["Adresse"].Equals(System.DBNull.Value))
                {
                    _return.Adresse = (string)_ds.Tables[0].Rows[0]["Adresse"];
                }
                if (!_ds.Tables[0].Rows[0]["CodePostal"].Equals(System.DBNull.Value))
                {
                    _return.CodePostal = (string)_ds.Tables[0].Rows[0]["CodePostal"];
                }
                if (!_ds.Tables[0].Rows[0]["Fax"].Equals(System.DBNull.Value))
                {
                    _return.Fax = (string)_ds.Tables[0].Rows[0]["Fax"];
                }
                if (!_ds.Tables[0].Rows[0]["id_medecin"].Equals(System.DBNull.Value))
                {
                    _return.ID = (int)_ds.Tables[0].Rows[0]["id_medecin"];
                }
                if (!_ds.Tables[0].Rows[0]["Homeopathe"].Equals(System.DBNull.Value))
                {
                    _return.IsHomeo = (bool)_ds.Tables[0].Rows[0]["Homeopathe"];
                }
                if (!_ds.Tables[0].Rows[0]["MedecinTraitant"].Equals(System.DBNull.Value))
                {
                    _return.IsMedecin = (bool)_ds.Tables[0].Rows[0]["MedecinTraitant"];
                }
                if (!_ds.Tables[0].Rows[0]["Nom"].Equals(System.DBNull.Value))
                {
                    _return.Nom = (string)_ds.Tables[0].Rows[0]["Nom"];
                }
                if (!_ds.Tables[0].Rows[0]["Prenom"].Equals(System.DBNull.Value))
                {
                    _return.Prenom = (string)_ds.Tables[0].Rows[0]["Prenom"];
                }
                if (!_ds.Tables[0].Rows[0]["Telephone"].Equals(System.DBNull.Value))
                {
                    _return.Telephone = (string)_ds.Tables[0].Rows[0]["Telephone"];
                }
                if (!_ds.Tables[0].Rows[0]["Ville"].Equals(System.DBNull.Value))
                {
                    _return.Ville = (string)_ds.Tables[0].Rows[0]["Ville"];
                }
                // This is the only place vEmpty is cleared, so Empty tells the caller whether a
                // row was loaded.
                _return.vEmpty = false;
            }
            return _return;
        }

        #region CRUD

        public void Add()
        {
            try
            {

                // The names are placed inside double-quoted literals, with each embedded quote
                // doubled so it stays inside the literal. UCASE on the column and ToUpper on the
                // value make the match ignore case.
                string req = "SELECT COUNT(*) FROM Medecin WHERE UCASE(Nom) LIKE \"" + this.Nom.ToUpper().Replace("\"", "\"\"") + "\" AND UCASE(Prenom) LIKE \"" + this.Prenom.ToUpper().Replace("\"", "\"\"") + "\";";
                // The scalar is cast straight to int, and any count above zero means a doctor with
                // the same first and last name already exists.
                int res = (int)(SqlManager.ExecuteScalar(req));
                if(res > 0)
                {
                    DialogResult dr = System.Windows.Forms.MessageBox.Show("Un médecin avec le même nom et prénom existe. Voulez-vous faire l'ajout malgré tout?", "Attention", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    // Answering No returns before any insert, so ID keeps its old value and no
                    // exception is raised.
                    if(dr == DialogResult.No)
                    {
                        // on quitte la méthode
                        return;
                    }
                }
                    OleDbSql _sqlManager = new OleDbSql(Options.GetInstance().Path);
                _sqlManager.PrepareProcedure("INSERT_Medecin");
                _sqlManager.Parameters.Add("[_Nom]", OleDbType.VarChar).Value = this.vNom;
                _sqlManager.Parameters.Add("[_Prenom]", OleDbType.VarChar).Value = this.vPrenom;
                _sqlManager.Parameters.Add("[_Adresse]", OleDbType.VarChar).Value = this.vAdresse;
                _sqlManager.Parameters.Add("[_Ville]", OleDbType.VarChar).Value = this.vVille;
                _sqlManager.Parameters.Add("[_CodePostal]", OleDbType.VarChar).Value = this.vCodePostal;
                _sqlManager.Parameters.Add("[_Telephone]", OleDbType.VarChar).Value = this.vTelephone;
                // An empty fax is sent as DBNull rather than as an empty string. Update, by
                // contrast, always sends the fax text as it is.
                if (vFax == "")
                {
                    _sqlManager.Parameters.Add("[_Fax]", OleDbType.Integer).Value = System.DBNull.Value;
                }
                else
                {
                    _sqlManager.Parameters.Add("[_Fax]", OleDbType.VarChar).Value = this.vFax;
                }
                _sqlManager.Parameters.Add("[_Homeopathe]", OleDbType.Boolean).Value = this.vIsHomeo;
                _sqlManager.Parameters.Add("[_MedecinTraitant]", OleDbType.Boolean).Value = this.vIsMedecin;

                object lastID = new object();
                // The procedure fills lastID through the ref argument. The cast that follows needs
                // it to hold a boxed int, otherwise it throws and the catch below logs and
                // rethrows.
                _sqlManager.ExecuteNonQueryProcedure(ref lastID);

                this.ID = (int)lastID;

            }
            catch (Exception _e)
            {
                // The message is logged under the method's name, and the bare throw then passes
                // the original exception on to the caller with its stack intact.
                Log.GetInstance().Write(_e.Message, "DoctorManager.Add()", LogType.Error);
                throw;
            }
        }

        public void Delete()
        {
            try
            {
                // The ID is put straight into the SQL text. Calling this on an object whose ID was
                // never set targets id_Medecin = 0.
                SqlManager.ExecuteNonQuery("DELETE * FROM Medecin WHERE id_Medecin = " + this.vID);
            }
            catch (Exception _e)
            {
                Log.GetInstance().Write(_e.Message, "DoctorManager.Delete()", LogType.Error);
                throw;
            }

        }

        public void Update()
        {
            try
            {
                // OleDb binds parameters by position, so these must be added in the order
                // UPDATE_Medecin declares them, with the ID last.
                SqlManager.PrepareProcedure("UPDATE_Medecin");
                SqlManager.Parameters.Add("[_Nom]", OleDbType.VarChar).Value = this.vNom;
                SqlManager.Parameters.Add("[_Prenom]", OleDbType.VarChar).Value = this.vPrenom;
                SqlManager.Parameters.Add("[_Adresse]", OleDbType.VarChar).Value = this.vAdresse;
                SqlManager.Parameters.Add("[_Ville]", OleDbType.VarChar).Value = this.vVille;
                SqlManager.Parameters.Add("[_CodePostal]", OleDbType.VarChar).Value = this.vCodePostal;
                SqlManager.Parameters.Add("[_Telephone]", OleDbType.VarChar).Value = this.vTelephone;
                SqlManager.Parameters.Add("[_Fax]", OleDbType.VarChar).Value = this.vFax;
                SqlManager.Parameters.Add("[_Homeopathe]", OleDbType.Boolean).Value = this.vIsHomeo;
                SqlManager.Parameters.Add("[_MedecinTraitant]", OleDbType.Boolean).Value = this.vIsMedecin;
                SqlManager.Parameters.Add("[id_medecin]", OleDbType.Integer).Value = this.vID;

                SqlManager.ExecuteNonQueryProcedure();
            }
            catch (Exception _e)
            {
                
                Log.GetInstance().Write(_e.Message, "DoctorManager.Update()", LogType.Error);
                throw;
            }
        }
        #endregion

        #region operateurs de conversion
        /// <summary>
        /// Lets a DoctorManager be used wherever a string is expected, giving the ToString text. A
        /// null argument throws NullReferenceException here.
        /// </summary>
        public static implicit operator string (DoctorManager _DoctorManager)
        {
            return _DoctorManager.ToString();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Hidden from the PropertyGrid, so the ID cannot be edited there.
        /// </summary>
        [Browsable(false)]
        public int ID
        {
            get
            {
                return vID;
            }
            set 
            {
                vID = value;
            }
        }

        /// <summary>
        /// The numeric prefixes in Category and DisplayName make the grid's alphabetical sort show
        /// groups and entries in this order.
        /// </summary>
        [Category("1- Données privés"),
        DisplayName("1.1- Nom"),
        Description("Nom du médecin")]        
        public string Nom
        {
            get
            {
                return vNom;
            }
            set
            {
                vNom = value;
            }
        }

        [Category("1- Données privés"),
        DisplayName("1.2- Prénom"),
        Description("Prénom du médecin")]          
        public string Prenom
        {
            get
            {
                return vPrenom;
            }
            set
            {
                vPrenom = value;
            }
        }

        [Category("2- Adresse"),
        DisplayName("2.1- Rue et numéro"),
        Description("Rue et numéro")]          
        public string Adresse
        {
            get
            {
                return vAdresse;
            }
            set
            {
                vAdresse = value;
            }
        }

        [Category("2- Adresse"),
        DisplayName("2.2- Ville"),
        Description("Ville")]         
        public string Ville
        {
            get
            {
                return vVille;
            }
            set
            {
                vVille = value;
            }
        }

        [Category("2- Adresse"),
        DisplayName("2.3- Code postal"),
        Description("Code postal")]         
        public string CodePostal
        {
            get
            {
                return vCodePostal;
            }
            set
            {
                vCodePostal = value;
            }
        }

        [Category("3- Téléphone Fax"),
        DisplayName("3.1- Téléphone"),
        Description("Téléphone")]         
        public string Telephone
        {
            get
            {
                return vTelephone;
            }
            set
            {
                vTelephone = value;
            }
        }

        [Category("3- Téléphone Fax"),
        DisplayName("3.2- Fax"),
        Description("Fax")]         
        public string Fax
        {
            get
            {
                return vFax;
            }
            set
            {
                vFax = value;
            }
        }

        [Category("4- Spécialité"),
        DisplayName("4.1- Homéopathe"),
        Description("Est-ce un homeopathe?")]         
        public bool IsHomeo
        {
            get
            {
                return vIsHomeo;
            }
            set
            {
                vIsHomeo = value;
            }
        }

        [Category("4- Spécialité"),
        DisplayName("4.2- Médecin traitant"),
        Description("Est-ce un médecin traitant?")]        
        public bool IsMedecin
        {
            get
            {
                return vIsMedecin;
            }
            set
            {
                vIsMedecin = value;
            }
        }

        /// <summary>
        /// Starts true and is set to false only by Create after it loads a row.
        /// </summary>
        private bool vEmpty = true;
        /// <summary>
        /// Retourne si la classe doit etre remplit pas les membres. La vraie valeur est vEmpty; la propriété est juste en lecture seule.
        /// </summary>
        [Browsable(false)]
        public bool Empty
        {
            get
            {
                return vEmpty;
            }
        }


        #endregion
    }
}
