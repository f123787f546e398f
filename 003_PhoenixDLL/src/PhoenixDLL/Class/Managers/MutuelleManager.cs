using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using PhoenixDLL.Class.Interface;
using Utils.DataBase;

namespace PhoenixDLL.Class.Managers
{
	/// <summary>
	/// Mutuelle d'un patient (table Honoraire).
	/// </summary>
	public class MutuelleManager : IManager<MutuelleManager>
	{
		#region private
		int vID = -1;

		string vType = "";

		OleDbSql SqlManager = new OleDbSql(Options.GetInstance().Path);

		bool vEmpty = true;
		#endregion

		#region Constructor
		public MutuelleManager()
		{
		}

		public override string ToString()
		{
			return Type;
		}
		#endregion

		#region Data Base action :
		public void Add()
		{
			// Case-insensitive duplicate check. Type must not be null, and * or ? act as LIKE
			// wildcards.
			string sql = "SELECT COUNT(*) FROM Honoraire WHERE UCASE(Type) LIKE \"" + Type.ToUpper().Replace("\"", "\"\"") + "\"";
			if ((int)SqlManager.ExecuteScalar(sql) > 0)
			{
				DialogResult dr = MessageBox.Show("Une mutuelle avec le même nom existe. Voulez-vous faire l'ajout malgré tout?", "Attention", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
				// Declining leaves ID at its previous value, which is -1 for a new record.
				if (DialogResult.No == dr) return;
			}

			// L'identifiant se lit sur la même connexion que l'ajout
			SqlManager.Open();
			try
			{
				SqlManager.ExecuteNonQuery("INSERT INTO Honoraire (Type) VALUES (\"" + Type.Replace("\"", "\"\"") + "\")", false);
				ID = (int)SqlManager.ExecuteScalar("SELECT @@IDENTITY", false);
			}
			finally
			{
				// Close runs even if the insert or the identity read fails. In that case ID keeps
				// its previous value.
				SqlManager.Close();
			}
		}

		public void Update()
		{
			// Only the name is updated. Quotes are doubled so the name can be placed inside the
			// string literal.
			SqlManager.ExecuteNonQuery("UPDATE Honoraire SET Type = \"" + Type.Replace("\"", "\"\"") + "\" WHERE id_honoraire = " + ID);
		}

		public void Delete()
		{
			SqlManager.ExecuteNonQuery("DELETE * FROM Honoraire WHERE id_honoraire = " + ID);
		}

		public MutuelleManager Create()
		{
			DataSet ds = new DataSet();
			SqlManager.PrepareProcedure("SELECT_Honoraire");
			SqlManager.Parameters.Add("[_ID]", System.Data.OleDb.OleDbType.Integer).Value = vID;

			if (SqlManager.ExecuteSqlProcedure(ref ds) > 0)
			{
				MutuelleManager mutuelle = new MutuelleManager();
				mutuelle.vEmpty = false;
				mutuelle.ID = (int)ds.Tables[0].Rows[0]["id_honoraire"];
				mutuelle.Type = (string)ds.Tables[0].Rows[0]["Type"];
				return mutuelle;
			}
			// An unknown id gives an empty instance with Empty true rather than null.
			return new MutuelleManager();
		}

		public static MutuelleManager Create(int _ID)
		{
			MutuelleManager mutuelle = new MutuelleManager();
			mutuelle.ID = _ID;
			return mutuelle.Create();
		}
		#endregion

		#region Properties public
		[Browsable(false)]
		public int ID
		{
			get { return vID; }
			set { vID = value; }
		}

		[Description("Nom de la mutuelle")]
		[DisplayName("Nom de la mutuelle")]
		[Category("Mutuelle")]
		public string Type
		{
			get { return vType; }
			set { vType = value; }
		}

		[Browsable(false)]
		public bool Empty
		{
			get { return vEmpty; }
		}
		#endregion
	}
}
