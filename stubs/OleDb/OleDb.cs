// Remplaçant du fournisseur Jet OLE DB (Microsoft.Jet.OLEDB.4.0). Sous Mono, System.Data.OleDb lève NotImplementedException
// et Jet n'existe pas sous Linux : ces classes, compilées dans Utils et PhoenixDLL, prennent la place de celles de System.Data
// (le type source l'emporte, CS0436) et font le travail dans SQLite par Mono.Data.Sqlite. Le fichier nommé par "Data Source"
// est une base SQLite (003_PhoenixDLL/GestionPatient.sql) ; les requêtes enregistrées sont dans sa table MSysQueries(Name, SQL).
// OleDbType et OleDbException restent ceux de System.Data.
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	/// <summary>
	/// Connexion à la base de données : un fichier SQLite tenant lieu du fichier Access.
	/// </summary>
	public class OleDbConnection
	{
		#region Variables internes
		private string vConnectionString;
		internal SqliteConnection vSqlite;
		#endregion

		#region Constructeurs
		static OleDbConnection()
		{
			SqliteFunction.RegisterFunction(typeof(JetUCase));
			SqliteFunction.RegisterFunction(typeof(JetFormat));
			SqliteFunction.RegisterFunction(typeof(JetDate));
		}

		public OleDbConnection() : this("") {}

		public OleDbConnection(string _ConnectionString)
		{
			vConnectionString = _ConnectionString;
		}
		#endregion

		#region Methodes Publiques
		/// <summary>
		/// Ouvre le fichier nommé par "Data Source", qui doit exister comme pour Jet ; active les clés étrangères.
		/// </summary>
		public void Open()
		{
			if (vSqlite != null)
				throw new InvalidOperationException("La connexion est déjà ouverte.");
			DbConnectionStringBuilder vBuilder = new DbConnectionStringBuilder();
			vBuilder.ConnectionString = vConnectionString;
			string vPath = (string)vBuilder["Data Source"];
			if (!File.Exists(vPath))
				throw Jet.Error("Could not find file '" + vPath + "'.");
			SqliteConnection vConnection = new SqliteConnection("Data Source=" + vPath);
			Jet.Run(() =>
			{
				vConnection.Open();
				using (SqliteCommand vCommand = new SqliteCommand("PRAGMA foreign_keys = ON", vConnection))
					return vCommand.ExecuteNonQuery();
			});
			vSqlite = vConnection;
		}

		public void Close()
		{
			if (vSqlite != null)
				vSqlite.Close();
			vSqlite = null;
		}
		#endregion

		#region Attributs
		public ConnectionState State
		{
			get { return vSqlite == null ? ConnectionState.Closed : ConnectionState.Open; }
		}
		#endregion
	}

	/// <summary>
	/// Commande SQL en texte Jet, ou requête enregistrée appelée par son nom (CommandType.StoredProcedure).
	/// </summary>
	public class OleDbCommand
	{
		#region Variables internes
		private string vCommandText;
		private CommandType vCommandType = CommandType.Text;
		private OleDbParameterCollection vParameters = new OleDbParameterCollection();
		internal OleDbConnection vConnection;
		#endregion

		public OleDbCommand(string _CommandText, OleDbConnection _Connection)
		{
			vCommandText = _CommandText;
			vConnection = _Connection;
		}

		#region Methodes Publiques
		public object ExecuteScalar()
		{
			return Jet.Run(() =>
			{
				using (SqliteCommand vCommand = Prepare())
					return Jet.Value(vCommand.ExecuteScalar());
			});
		}

		public int ExecuteNonQuery()
		{
			return Jet.Run(() =>
			{
				using (SqliteCommand vCommand = Prepare())
					return vCommand.ExecuteNonQuery();
			});
		}
		#endregion

		#region Methodes Internes
		/// <summary>
		/// Prépare la commande SQLite : lit la requête enregistrée, traduit le SQL de Jet, lie les paramètres
		/// par position à ?1, ?2, ... (un paramètre de trop, en fin, est ignoré).
		/// </summary>
		internal SqliteCommand Prepare()
		{
			if (vConnection.vSqlite == null)
				throw new InvalidOperationException("La connexion n'est pas ouverte.");
			string vSql = vCommandText;
			if (vCommandType == CommandType.StoredProcedure)
			{
				using (SqliteCommand vQuery = new SqliteCommand("SELECT SQL FROM MSysQueries WHERE Name = ?1", vConnection.vSqlite))
				{
					vQuery.Parameters.Add(new SqliteParameter { ParameterName = "1", Value = vCommandText });
					vSql = vQuery.ExecuteScalar() as string;
				}
				if (vSql == null)
					throw Jet.Error("The Microsoft Jet database engine cannot find the input table or query '" + vCommandText
						+ "'.  Make sure it exists and that its name is spelled correctly.");
			}
			SqliteCommand vCommand = new SqliteCommand(Jet.Translate(vSql), vConnection.vSqlite);
			for (int i = 0; i < vParameters.Count; i++)
				vCommand.Parameters.Add(new SqliteParameter { ParameterName = (i + 1).ToString(), Value = vParameters[i].JetValue });
			return vCommand;
		}
		#endregion

		#region Attributs
		public CommandType CommandType
		{
			get { return vCommandType; }
			set { vCommandType = value; }
		}

		public OleDbParameterCollection Parameters
		{
			get { return vParameters; }
		}
		#endregion
	}

	/// <summary>
	/// Remplit un DataSet (table "Table") avec les types .NET que Jet rend.
	/// </summary>
	public class OleDbDataAdapter
	{
		private OleDbCommand vSelectCommand;

		public OleDbDataAdapter(OleDbCommand _SelectCommand)
		{
			vSelectCommand = _SelectCommand;
		}

		/// <summary>
		/// Exécute la commande (en ouvrant puis refermant la connexion si elle est fermée) et retourne le nombre de lignes lues.
		/// </summary>
		public int Fill(DataSet _DataSet)
		{
			OleDbConnection vConnection = vSelectCommand.vConnection;
			bool vIsManaged = vConnection.State == ConnectionState.Closed;
			if (vIsManaged)
				vConnection.Open();
			try
			{
				return Jet.Run(() => Read(_DataSet));
			}
			finally
			{
				if (vIsManaged)
					vConnection.Close();
			}
		}

		private int Read(DataSet _DataSet)
		{
			using (SqliteCommand vCommand = vSelectCommand.Prepare())
			using (SqliteDataReader vReader = vCommand.ExecuteReader())
			{
				List<object[]> vRows = new List<object[]>();
				while (vReader.Read())
				{
					object[] vRow = new object[vReader.FieldCount];
					for (int i = 0; i < vRow.Length; i++)
						vRow[i] = Jet.Value(vReader.GetValue(i));
					vRows.Add(vRow);
				}

				DataTable vTable = _DataSet.Tables["Table"] ?? _DataSet.Tables.Add("Table");
				for (int i = vTable.Columns.Count; i < vReader.FieldCount; i++)
				{
					// Le type de la colonne : celui de sa première valeur, sinon celui que déclare la table
					object vFirst = vRows.ConvertAll(r => r[i]).Find(v => v != DBNull.Value);
					Type vType = vFirst != null ? vFirst.GetType() : vReader.GetFieldType(i);
					vTable.Columns.Add(vReader.GetName(i), vType == typeof(long) ? typeof(int) : vType);
				}
				foreach (object[] vRow in vRows)
					vTable.Rows.Add(vRow);
				return vRows.Count;
			}
		}
	}

	/// <summary>
	/// Paramètres d'une commande, liés par position.
	/// </summary>
	public class OleDbParameterCollection : List<OleDbParameter>
	{
		public OleDbParameter Add(string _Name, OleDbType _Type)
		{
			OleDbParameter vParameter = new OleDbParameter(_Type);
			Add(vParameter);
			return vParameter;
		}

		public OleDbParameter Add(string _Name, OleDbType _Type, int _Size)
		{
			return Add(_Name, _Type);
		}
	}

	public class OleDbParameter
	{
		private OleDbType vType;

		internal OleDbParameter(OleDbType _Type)
		{
			vType = _Type;
		}

		public object Value { get; set; }

		/// <summary>
		/// La valeur convertie dans le type du paramètre, comme le fait le fournisseur.
		/// </summary>
		internal object JetValue
		{
			get
			{
				if (Value == null || Value == DBNull.Value)
					return DBNull.Value;
				switch (vType)
				{
					case OleDbType.Integer: return Convert.ToInt32(Value);
					case OleDbType.Boolean: return Convert.ToBoolean(Value);
					case OleDbType.Date: return Convert.ToDateTime(Value);
					case OleDbType.VarChar:
					case OleDbType.VarWChar: return Convert.ToString(Value);
					default: return Value;
				}
			}
		}
	}

	/// <summary>
	/// Ce que Jet fait autrement que SQLite : la syntaxe, les types rendus, les erreurs.
	/// </summary>
	internal static class Jet
	{
		// Les chaînes entre guillemets, entre apostrophes et les noms entre crochets ; @@IDENTITY ; DELETE *
		private static readonly Regex vSyntax = new Regex(@"""((?:[^""]|"""")*)""|'(?:[^']|'')*'|\[[^\]]*\]|@@IDENTITY|\bDELETE\s+\*", RegexOptions.IgnoreCase);

		/// <summary>
		/// Traduit le SQL de Jet en SQL de SQLite.
		/// </summary>
		internal static string Translate(string _Sql)
		{
			return vSyntax.Replace(_Sql, m =>
			{
				if (m.Value[0] == '"')
					return "'" + m.Groups[1].Value.Replace("\"\"", "\"").Replace("'", "''") + "'";
				if (m.Value[0] == '@')
					return "last_insert_rowid()";
				if (char.IsLetter(m.Value[0]))
					return "DELETE";
				return m.Value;
			});
		}

		/// <summary>
		/// Les entiers de SQLite (Int64) sont les Long et NuméroAuto de Jet (Int32).
		/// </summary>
		internal static object Value(object _Value)
		{
			return _Value is long ? (object)Convert.ToInt32(_Value) : _Value;
		}

		/// <summary>
		/// Une date sous la forme où Mono.Data.Sqlite l'enregistre : elle se compare en texte.
		/// </summary>
		internal static string Text(DateTime _Date)
		{
			return _Date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// L'exception de System.Data (constructeur non public), avec le message du moteur.
		/// </summary>
		internal static OleDbException Error(string _Message)
		{
			OleDbException vError = (OleDbException)Activator.CreateInstance(typeof(OleDbException), true);
			typeof(Exception).GetField("_message", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(vError, _Message);
			return vError;
		}

		internal static T Run<T>(Func<T> _Work)
		{
			try
			{
				return _Work();
			}
			catch (SqliteException e)
			{
				throw Error(e.Message.Substring(e.Message.LastIndexOf('\n') + 1));
			}
		}
	}

	#region Fonctions de Jet
	[SqliteFunction(Name = "UCASE", Arguments = 1, FuncType = FunctionType.Scalar)]
	internal class JetUCase : SqliteFunction
	{
		public override object Invoke(object[] args)
		{
			return args[0] is string ? ((string)args[0]).ToUpper() : args[0];
		}
	}

	/// <summary>
	/// FORMAT(date, "jetons Access") : dd, mm (mois), yyyy, hh, nn (minutes), ss. Comme chez Jet, le texte rendu se compare
	/// aux nombres ("03" = 3) et aux dates ("01/01/1925" : une date) : il revient nombre, date enregistrée ou texte.
	/// </summary>
	[SqliteFunction(Name = "FORMAT", Arguments = 2, FuncType = FunctionType.Scalar)]
	internal class JetFormat : SqliteFunction
	{
		public override object Invoke(object[] args)
		{
			DateTime vDate;
			if (!(args[0] is string) || !DateTime.TryParse((string)args[0], out vDate))
				return args[0];
			string vFormat = Convert.ToString(args[1]).ToLowerInvariant().Replace("m", "M").Replace("n", "m").Replace("h", "H");
			string vText = vDate.ToString(vFormat, CultureInfo.InvariantCulture);
			long vNumber;
			if (long.TryParse(vText, out vNumber))
				return vNumber;
			if (vFormat.Contains("d") && vFormat.Contains("M") && vFormat.Contains("y"))
				return Jet.Text(DateTime.ParseExact(vText, vFormat, CultureInfo.InvariantCulture));
			return vText;
		}
	}

	/// <summary>
	/// DATE() : la date du jour, à l'heure locale.
	/// </summary>
	[SqliteFunction(Name = "DATE", Arguments = 0, FuncType = FunctionType.Scalar)]
	internal class JetDate : SqliteFunction
	{
		public override object Invoke(object[] args)
		{
			return Jet.Text(DateTime.Today);
		}
	}
	#endregion
}
