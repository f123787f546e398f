using System;
using System.Windows.Forms;
using Utils.Log;
using System.Data;
using PhoenixAgenda.GUI;
using PhoenixDLL.Class;
using Utils.DataBase;
using System.IO;
using System.Data.OleDb;

namespace PhoenixAgenda.GUI
{
	/// <summary>
	/// Gère un thread de recherche de patients.
	/// Cette classe permet l'évolution de l'interface utilisateur lors d'une recherche asynchrone
	/// </summary>
	class ThreadHandle
	{
		#region Methodes

		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public ThreadHandle()
		{ }


		/// <summary>
		/// Constructeur de recherche sur ID
		/// </summary>
		/// <param name="_ID">ID à rechercher</param>
		/// <param name="_frame">Instance de la fenêtre</param>
		public ThreadHandle(int _ID, fr_AddMeeting _frame)
		{
			// The ID search leaves vNom and vPrenom null, which FillDataGridView compares as empty
			// text.
			vID = _ID;
			vFrame = _frame;
			vProgressBar = _frame.tsPB_ProgressBar;
			vDgv = _frame.dgv_Patient;
		}


		/// <summary>
		/// Constructeur de recherche sur Nom / Pernom
		/// </summary>
		/// <param name="_Nom">Nom du patient à rechercher</param>
		/// <param name="_Prenom">Pernom du patient à rechercher</param>
		/// <param name="_frame">Instance de la fenêtre</param>
		public ThreadHandle(string _Nom, string _Prenom, fr_AddMeeting _frame)
		{
			vNom = _Nom;
			vPrenom = _Prenom;
			vDgv = _frame.dgv_Patient;
			vProgressBar = _frame.tsPB_ProgressBar;
			vFrame = _frame;
		}


		/// <summary>
		/// Récupère la liste des patients correspondants aux noms et prénoms indiqués
		/// </summary>
		public void ProcessOnName()
		{
			// OleDb binds parameters by position, not by the names given, so they must be added in
			// the order the procedure expects.
			SqlManager.PrepareProcedure("SELECT_Patient");
			// A null or empty name still gives "%", since concatenating null yields an empty
			// string; the trailing % makes each value a prefix pattern for the procedure.
			SqlManager.Parameters.Add("[_Nom]", OleDbType.VarChar).Value = vNom + "%";
			SqlManager.Parameters.Add("[_Prenom]", OleDbType.VarChar).Value = vPrenom + "%";
			
			DataSet ds = new DataSet();

			try
			{
				SqlManager.ExecuteSqlProcedure(ref ds);

				//Utiliser le delegué pour mettre à jour l'interface utilisateur
				UpdateGui = FillDataGridView;
				try
				{
					// These methods run off the UI thread; Invoke runs FillDataGridView on the
					// window's thread and waits for it. It throws InvalidOperationException when
					// the window has no handle, for instance once closed, and that case is only
					// logged.
					vFrame.Invoke(UpdateGui, ds);
				}
				catch(System.InvalidOperationException ex)
				{
					Log.GetInstance().Write(ex.Message, "ThreadHandle.ProcessOnName()", LogType.LOG_ERROR);
				}
			}
			catch(System.Threading.ThreadAbortException)
			{
				/*On ignore car l'utilisation d'un Thread.Abort lance en interne une exception*/
			}
			catch(OleDbException ex)
			{
				MessageBox.Show("Une erreur dans la base de données est survenue.\nVérifier l'emplacement de la base de données dans les options",
								"Erreur",
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);

				Log.GetInstance().Write(ex.Message, "GUI.ThreadHandle.ProcessOnName", LogType.LOG_ERROR);
			}
			catch(Exception ex)
			{
				MessageBox.Show("Une erreur est survenue. Veuillez redémarrer l'application",
								"Erreur",
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);

				Log.GetInstance().Write(ex.Message, "GUI.ThreadHandle.ProcessOnName", LogType.LOG_ERROR);
			}
		}


		/// <summary>
		/// Récupère la liste des patients correspondants à l'identifiant indiqué
		/// </summary>
		public void ProcessOnID()
		{
			DataSet ds = new DataSet();

			SqlManager.PrepareProcedure("SELECT_PatientOnID");
			SqlManager.Parameters.Add("[_ID]", OleDbType.Integer).Value = vID;

			try
			{
				SqlManager.ExecuteSqlProcedure(ref ds);

				//Utiliser le delegué pour mettre à jour l'interface utilisateur
				UpdateGui = FillDataGridView;
				try
				{
					vFrame.Invoke(UpdateGui, ds);
				}
				catch(System.InvalidOperationException ex)
				{
					Log.GetInstance().Write(ex.Message, "ThreadHandle.ProcessOnName()", LogType.LOG_ERROR);
				}
			}
			catch(System.Threading.ThreadAbortException)
			{
				/*On ignore car l'utilisation d'un Thread.Abort lance en interne une exception*/
			}
			catch(OleDbException ex)
			{
				MessageBox.Show("Une erreur dans la base de données est survenue.\nVérifier l'emplacement de la base de données dans les options",
								"Erreur",
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);

				Log.GetInstance().Write(ex.Message, "GUI.ThreadHandle.ProcessOnName", LogType.LOG_ERROR);
			}
			catch(Exception ex)
			{
				MessageBox.Show("Une erreur est survenue. Veuillez redémarrer l'application",
								"Erreur",
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);

				Log.GetInstance().Write(ex.Message, "GUI.ThreadHandle.ProcessOnName", LogType.LOG_ERROR);
			}
		}


		/// <summary>
		/// Affiche le resultat dans le controle passé en paramètre
		/// </summary>
		/// <param name="_ds">DataSet à afficher</param>
		private void FillDataGridView(DataSet _ds)
		{
			//Une recherche plus récente a été lancée depuis (celle par ID ne cherche aucun nom : "")
			if(vFrame.tb_Nom.Text != (vNom ?? "") || vFrame.tb_Prenom.Text != (vPrenom ?? ""))
				return;

			// Only an ID search leaves both boxes empty; a single match then writes that patient's
			// name into them.
			if(vFrame.tb_Nom.Text == "" && vFrame.tb_Prenom.Text == "" && _ds.Tables[0].Rows.Count == 1)
			{
				vFrame.tb_Nom.Text = (string)_ds.Tables[0].Rows[0]["Nom"];
				vFrame.tb_Prenom.Text = (string)_ds.Tables[0].Rows[0]["Prenom"];
			}

			// The result must contain Nom, Prenom and DateNaissance columns; every other column is
			// hidden.
			vDgv.DataSource = _ds.Tables[0];

			for(int i = 0; i < vDgv.Columns.Count; ++i)
				vDgv.Columns[i].Visible = false;


			vDgv.Columns["Nom"].Visible = true;
			vDgv.Columns["Nom"].HeaderText = "Nom";

			vDgv.Columns["Prenom"].Visible = true;
			vDgv.Columns["Prenom"].HeaderText = "Prénom";

			vDgv.Columns["DateNaissance"].Visible = true;
			vDgv.Columns["DateNaissance"].HeaderText = "Date de naissance";

			//Mono ne recalcule pas seul la largeur des colonnes restées visibles
			vDgv.PerformLayout();

			// Reached only when results are shown; a search discarded as stale leaves the progress
			// bar style unchanged.
			vProgressBar.Style = ProgressBarStyle.Blocks;
		}

		#endregion

		#region Delegations

		/// <summary>
		/// Delegation pour mettre à jour l'interface utilisateur.
		/// </summary>
		/// <param name="_ds">DataSet à mettre dans le control de la fenêtre</param>
		protected delegate void UpdateGuiHandler(DataSet _ds);

		/// <summary>
		/// Fonction qui sera invoqué grâce à la delegation.
		/// </summary>
		protected UpdateGuiHandler UpdateGui;

		#endregion

		#region Accesseurs

		/// <summary>
		/// Obtient ou definit le nom du patient à rechercher
		/// </summary>
        public string Nom { get { return vNom; } set { vNom = value; } }

		/// <summary>
		/// Obtient ou definit le pernom du patient à rechercher
		/// </summary>
        public string Prenom { get { return vPrenom; } set { vPrenom = value; } }

		/// <summary>
		/// Obtient ou definit l'ID du patient à rechercher
		/// </summary>
		public int ID { get { return vID; } set { vID = value; } }

		/// <summary>
		/// Obtient ou definit l'instance de la fenêtre
		/// </summary>
		public fr_AddMeeting Frame { get { return vFrame; } protected set { vFrame = value; } }

		#endregion


		protected int vID;
		/// <summary>
		/// Takes the database path from the options as it is when the handle is created.
		/// </summary>
		private OleDbSql SqlManager = new OleDbSql(Options.GetInstance().Path);
        protected string vNom, vPrenom;
		protected DataGridView vDgv;
		protected ToolStripProgressBar vProgressBar;
		protected fr_AddMeeting vFrame;
	}
}
