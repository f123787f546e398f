using System;
using System.Data;
using System.Data.OleDb;

namespace Utils.DataBase
{
	/// <summary>
	/// Classe regroupant des protocols de communication avec une base de données via le provider OLE DB.
	/// </summary>
	public class OleDbSql
	{
		#region Classe interne
		/// <summary>
		/// Starts with no connection string. Managed calls and Open() replace it, so
		/// ConnectionState and Close() never meet a null connection.
		/// </summary>
		private OleDbConnection oConn = new OleDbConnection();
		private OleDbCommand oCom;
		private OleDbDataAdapter oDa;
		#endregion

		#region Variables internes
		protected string vDBPath = "";
		protected string vFullString = "";
		protected string vSqlQuery = "";
		private bool vIsPreparedProcedure;
		private bool vIsManagedPrepared = true;
		private Exception vOpenError;
		/// <summary>
		/// Prefix ending in an opening quote; DbPath adds the path and the closing quote. Example:
		/// C:\a.mdb gives Provider=Microsoft.Jet.OLEDB.4.0;Data Source="C:\a.mdb". The field is
		/// static, so every instance shares it.
		/// </summary>
		protected static string vConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"";
		#endregion

		#region Constructeur
		/// <summary>
		/// Constructeur par defaut avec en paramètre le chemin sur le disque de la base de données Access
		/// </summary>
		/// <param name="_Path">Chemin de la base de données</param>
		public OleDbSql(string _Path)
		{
			// Goes through the DbPath setter rather than the field, so vFullString is built here
			// too.
			this.DbPath = _Path; 
		}
		#endregion

		#region Methodes Internes
		private object LastID()
		{
			try
			{
				vSqlQuery = "SELECT @@IDENTITY";
				oCom = new OleDbCommand(vSqlQuery, oConn);
				oCom.CommandType = CommandType.Text;
				return oCom.ExecuteScalar();
			}
			catch (OleDbException)
			{
				throw;
			}
			catch (InvalidOperationException)
			{
				throw;
			}
		}
		#endregion

		#region Methodes Publiques SQL
		/// <summary>
		/// Execute une requête SQL.
		/// </summary>
		/// <param name="_SqlQuery">Requête SQL</param>
		/// <param name="_ds">Table de sortie</param>
		/// <param name="_IsManagedConnection">Indique si les connections de la classe sont gérées par la méthode</param>
		/// <returns>Nombre de lignes executées</returns>
		public int ExecuteSql(string _SqlQuery, ref DataSet _ds, bool _IsManagedConnection)
		{
			try
			{
				vSqlQuery = _SqlQuery;
				// No Open here: Fill opens a closed connection itself and closes it again. In
				// unmanaged mode the caller's oConn is used in whatever state it is in.
				if (_IsManagedConnection) { Close(); oConn = new OleDbConnection(vFullString); }
				oCom = new OleDbCommand(vSqlQuery, oConn);
				oCom.CommandType = CommandType.Text;
				oDa = new OleDbDataAdapter(oCom);
				// Returns the number of rows added or refreshed in the DataSet.
				return oDa.Fill(_ds);
			}
			catch (OleDbException)
			{
				throw;
			}
			catch (InvalidOperationException)
			{
				throw;
			}
		}

		/// <summary>
		/// Execute une requête SQL gèrant lui même les connections.
		/// </summary>
		/// <param name="_SqlQuery">Requête SQL</param>
		/// <param name="_ds">DataTable</param>
		/// <returns>Nombre de lignes executées</returns>
		public int ExecuteSql(string _SqlQuery, ref DataSet _ds)
		{
			return this.ExecuteSql(_SqlQuery, ref _ds, true);
		}

		/// <summary>
		/// Execute la dernière requête SQL gèrant lui même les connections.
		/// </summary>
		/// <param name="_ds">DataTable</param>
		/// <returns>Nombre de lignes executées</returns>
		public int ExecuteSql(ref DataSet _ds)
		{
			// The parameterless overloads rerun whatever vSqlQuery holds last, whether from an
			// Execute call or the SqlQuery setter. An empty query is rejected.
			if (vSqlQuery == "")
				throw new System.ArgumentException("The SQL query is empty!", "vSqlQuery");
			return this.ExecuteSql(vSqlQuery, ref _ds, true);
		}

		/// <summary>
		/// Execute une commande SQL.
		/// </summary>
		/// <param name="_SqlQuery">Requête SQL</param>
		/// <param name="_IsManagedConnection">Indique si les connections de la classe sont gérées par la méthode</param>
		/// <returns>Object retourné par la requête</returns>
		public object ExecuteScalar(string _SqlQuery, bool _IsManagedConnection)
		{
			try
			{
				vSqlQuery = _SqlQuery;
				// Managed mode drops the current connection and builds a new one from vFullString
				// each call. In unmanaged mode the caller must already have opened oConn, for
				// example with Open(), or ExecuteScalar throws InvalidOperationException.
				if (_IsManagedConnection) { Close(); oConn = new OleDbConnection(vFullString); }
				oCom = new OleDbCommand(vSqlQuery, oConn);
				oCom.CommandType = CommandType.Text;
				if (_IsManagedConnection) oConn.Open();
				return oCom.ExecuteScalar();
			}
			catch (OleDbException)
			{
				throw;
			}
			catch (InvalidOperationException)
			{
				throw;
			}
			finally
			{
				// Runs on failure too, so a managed call never leaves its connection open.
				if (_IsManagedConnection) oConn.Close();
			}
		}
		/// <summary>
		/// Execute une commande SQL gèrant lui même les connections.
		/// </summary>
		/// <param name="_SqlQuery">Requête SQL</param>
		/// <returns>Object retourné par la requête</returns>
		public object ExecuteScalar(string _SqlQuery)
		{
			return this.ExecuteScalar(_SqlQuery, true);
		}

		/// <summary>
		/// Execute la dernière commande SQL gèrant lui même les connections.
		/// </summary>
		/// <returns>Object retourné par la requête</returns>
		public object ExecuteScalar()
		{
			if (vSqlQuery == "")
				throw new System.ArgumentException("The SQL query is empty!", "vSqlQuery");
			return this.ExecuteScalar(vSqlQuery, true);
		}

		/// <summary>
		/// Execute une commande SQL classique.
		/// </summary>
		/// <param name="_SqlQuery">Requête SQL</param>
		/// <param name="_IsManagedConnection">Indique si les connections de la classe sont gérées par la méthode</param>
		/// <returns>Nombre de lignes executées</returns>
		public int ExecuteNonQuery(string _SqlQuery, bool _IsManagedConnection)
		{
			try
			{
				vSqlQuery = _SqlQuery;
				if (_IsManagedConnection) { Close(); oConn = new OleDbConnection(vFullString); }
				oCom = new OleDbCommand(vSqlQuery, oConn);
				oCom.CommandType = CommandType.Text;
				if (_IsManagedConnection) oConn.Open();
				return oCom.ExecuteNonQuery();
			}
			catch (OleDbException)
			{
				throw;
			}
			catch (InvalidOperationException)
			{
				throw;
			}
			finally
			{
				if (_IsManagedConnection) oConn.Close();
			}
		}

		/// <summary>
		/// Execute une commande SQL classique gèrant lui même les connections.
		/// </summary>
		/// <param name="_SqlQuery">Requête SQL</param>
		/// <returns>Nombre de lignes executées</returns>
		public int ExecuteNonQuery(string _SqlQuery)
		{
			return this.ExecuteNonQuery(_SqlQuery, true);
		}

		/// <summary>
		/// Execute la dernière commande SQL classique gèrant lui même les connections.
		/// </summary>
		/// <returns>Nombre de lignes executées</returns>
		public int ExecuteNonQuery()
		{
			if (vSqlQuery == "")
				throw new System.ArgumentException("The SQL query is empty!", "vSqlQuery");
			return this.ExecuteNonQuery(vSqlQuery, true);
		}

		/// <summary>
		/// Prepare une requête SQL de type procedure stockée (SQL Server).
		/// </summary>
		/// <param name="_ProcedureName">Nom de la procédure stockée</param>
		/// <param name="_IsManagedConnection">Indique si les connections sont gérées par la méthode</param>
		public void PrepareProcedure(string _ProcedureName, bool _IsManagedConnection)
		{
			// Remembered here so that the later Execute*Procedure calls know whether to open and
			// close the connection themselves.
			vIsManagedPrepared = _IsManagedConnection;
			try
			{
				vSqlQuery = _ProcedureName;
				if (_IsManagedConnection) { Close(); oConn = new OleDbConnection(vFullString); }
				oCom = new OleDbCommand(vSqlQuery, oConn);
				// With StoredProcedure, the command text is only the procedure name.
				oCom.CommandType = CommandType.StoredProcedure;
				// Set only after the command is built, so a first call that throws above leaves
				// the flag false.
				vIsPreparedProcedure = true;
			}
			catch (OleDbException)
			{
				throw;
			}
			catch (ArgumentException)
			{
				throw;
			}
		}

		/// <summary>
		/// Prepare une requête SQL de type procedure stockée (SQL Server) gèrant lui-même les connections.
		/// </summary>
		/// <param name="_ProcedureName">Nom de la procédure stockée</param>
		public void PrepareProcedure(string _ProcedureName)
		{	
			this.PrepareProcedure(_ProcedureName, true);
		}

		/// <summary>
		/// Excute une requête SQL de type procedure stockée (SQL Server).
		/// </summary>
		/// <param name="_ds">Table de sortie</param>
		/// <returns>Nombre de ligne executées</returns>
		public int ExecuteSqlProcedure(ref DataSet _ds)
		{
			if (!vIsPreparedProcedure)
				throw new ProcedureNonPreparedException();
			try
			{
				// Fill opens and closes the connection itself, so vIsManagedPrepared is not
				// consulted here.
				oDa = new OleDbDataAdapter(oCom);
				int vNbLine = oDa.Fill(_ds);
				// Cleared only after a successful run, so the next call on the same prepared
				// command starts with no parameters. If it throws, the parameters stay.
				oCom.Parameters.Clear();
				return vNbLine;
			}
			catch (OleDbException)
			{
				throw;
			}
			catch (InvalidOperationException)
			{
				throw;
			}
		}

		/// <summary>
		/// Execute une commande SQL de type procedure stockée (SQL Server).
		/// </summary>
		/// <returns>Object retourné par la requête</returns>
		public object ExecuteScalarProcedure()
		{
			if (!vIsPreparedProcedure)
				throw new ProcedureNonPreparedException();
			try
			{
				if (vIsManagedPrepared) oConn.Open();
				object vRetour = oCom.ExecuteScalar();
				oCom.Parameters.Clear();
				return vRetour;
			}
			catch (OleDbException)
			{
				throw;
			}
			catch (InvalidOperationException)
			{
				throw;
			}
			finally
			{
				if (vIsManagedPrepared) oConn.Close();
			}
		}

		/// <summary>
		/// Execute une commande SQL classique de type procedure stockée (SQL Server).
		/// </summary>
		/// <returns>Nombre de lignes executées</returns>
		public int ExecuteNonQueryProcedure()
		{
			if (!vIsPreparedProcedure)
				throw new ProcedureNonPreparedException();
			try
			{
				if (vIsManagedPrepared) oConn.Open();
				int vNbLine = oCom.ExecuteNonQuery();
				oCom.Parameters.Clear();
				return vNbLine;
			}
			catch (OleDbException)
			{
				throw;
			}
			catch (InvalidOperationException)
			{
				throw;
			}
			finally
			{
				if (vIsManagedPrepared) oConn.Close();
			}
		}

		/// <summary>
		/// Execute une commande d'insert SQL classique de type procedure stockée (SQL Server).
		/// </summary>
		/// <param name="_LastID">Référence du dernier ID créé</param>
		/// <returns>Nombre de lignes executées</returns>
		public int ExecuteNonQueryProcedure(ref object _LastID)
		{
			if (!vIsPreparedProcedure)
				throw new ProcedureNonPreparedException();
			try
			{
				if (vIsManagedPrepared) oConn.Open();
				int vNbLine = oCom.ExecuteNonQuery();
				// Must come before the finally block closes the connection, since @@IDENTITY is
				// tied to the connection that did the insert.
				_LastID = this.LastID();
				oCom.Parameters.Clear();
				return vNbLine;
			}
			catch (OleDbException)
			{
				throw;
			}
			catch (InvalidOperationException)
			{
				throw;
			}
			finally
			{
				if (vIsManagedPrepared) oConn.Close();
			}
		}
		#endregion

		#region Methodes Publiques Connection
		/// <summary>
		/// Ouvre la connexion au serveur de base de données
		/// </summary>
		/// <returns>bool. Retourne true si la connexion s'est bien passée, false si elle a échoué</returns>
		public bool Open()
		{
			// Returns false both when no path was set and when opening fails. Only the failure is
			// kept, in OpenError.
			if (vFullString != "")
			{
				try
				{
					// Closes the previous connection before replacing it, so it is not left open.
					Close();
					oConn = new OleDbConnection(vFullString);
					oConn.Open();
					return true;
				}
				catch (Exception err)
				{
					vOpenError = err;
					return false;
				}
			}
			else return false;
		}

		/// <summary>
		/// Ferme une connexion existante à un serveur de base de données
		/// </summary>
		public void Close()
		{
			// Closing is skipped when the connection is already closed.
			if (oConn.State != ConnectionState.Closed)
				oConn.Close();
		}
		#endregion

		#region Attributs
		public static string ConnectionString
		{
			get { return vConnectionString;	}
		}

		public string DbPath
		{
			get {return vDBPath;}
			set
			{
				vDBPath = value;
				vFullString = vConnectionString + vDBPath + "\"";
			}
		}
		
		/// <summary>
		/// Add parameters only after PrepareProcedure. Each prepare builds a new command, so
		/// parameters added earlier are dropped. oCom is null until a command has been built.
		/// </summary>
		public OleDbParameterCollection Parameters
		{
			get {return oCom.Parameters;}
		}

		public ConnectionState ConnectionState
		{
			get { return oConn.State; }
		}

		/// <summary>
		/// Read-once: the getter clears the stored error, so a second read returns null until
		/// Open() fails again.
		/// </summary>
		public Exception OpenError
		{
			get
			{
				Exception err = vOpenError;
				vOpenError = null;
				return err;
			}
		}

		public string SqlQuery
		{
			get {return vSqlQuery;}
			set {vSqlQuery = value;}
		}
		#endregion
	}

	#region Exceptions
	/// <summary>
	/// Exception applicative pour la procédure non prépraée.
	/// </summary>    
	public class ProcedureNonPreparedException : Exception
	{
		public ProcedureNonPreparedException() : base("La procédure stockée n'est pas préparée et ne peut être executée"){}
		public ProcedureNonPreparedException(string Message) : base(Message){}
	}
	#endregion
}
