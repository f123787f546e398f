using System;
using System.Data;
using System.Windows.Forms;
using PhoenixDLL.Class;
using PhoenixDLL.Class.Managers;
using Utils.DataBase;

namespace PhoenixPrescription.GUI
{
	/// <summary>
	/// Historique des prescriptions d'un patient, et leur suppression
	/// </summary>
	public partial class fr_HistoriquePatient : Form
	{
		#region Private members
		/// <summary>
		/// Replaced through the PatientManager setter, which must be used before the form loads so
		/// the query targets the right patient.
		/// </summary>
		private PatientManager vPatientManager = new PatientManager();
		private bool vDeleted = false;
		/// <summary>
		/// The database path is read from Options when the form is constructed.
		/// </summary>
		private OleDbSql SqlManager = new OleDbSql(Options.GetInstance().Path);
		#endregion

		#region Constructors
		public fr_HistoriquePatient()
		{
			InitializeComponent();
		}
		#endregion

		#region Events
		//Affichage des prescriptions (les colonnes générées avant l'affichage seraient recréées)
		private void Event_Load(object sender, EventArgs e)
		{
			this.RefreshDGV();
		}

		//Suppression des prescriptions choisies
		private void Click_Delete(object sender, EventArgs e)
		{
			if (this.dgv_Prescriptions.SelectedRows.Count < 1)
				return;

			DialogResult dr = MessageBox.Show("Voulez-vous supprimer les " + this.dgv_Prescriptions.SelectedRows.Count + " prescription(s) choisie(s)?", "Question"
				, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (dr != DialogResult.Yes)
				return;

			// Each selected prescription is deleted separately. The grid is refreshed only after
			// the loop, because rebinding it would clear SelectedRows.
			foreach (DataGridViewRow row in this.dgv_Prescriptions.SelectedRows)
			{
				PrescriptionManager presMan = new PrescriptionManager();
				presMan.IDPrescription = (int)row.Cells["id_Prescription"].Value;
				presMan.Delete();
			}
			// Stays true for the form's lifetime so the caller can tell that the history changed.
			this.vDeleted = true;
			this.RefreshDGV();
		}
		#endregion

		#region Private methods
		//Affiche les prescriptions du patient, les plus récentes d'abord
		private void RefreshDGV()
		{
			DataSet ds = new DataSet();
			this.SqlManager.ExecuteSql("SELECT p.id_Prescription, p.Date_P AS [Date], m.Nom AS [Médicament], p.Rmq AS [Remarque]"
				+ " FROM Prescription AS p INNER JOIN Medicament AS m ON p.id_Medicament = m.id_Medicament"
				+ " WHERE p.id_Patient = " + this.vPatientManager.IDPatient + " ORDER BY p.Date_P DESC, p.id_Prescription DESC", ref ds);
			this.dgv_Prescriptions.DataSource = ds.Tables[0];
			// Hidden but kept, because Click_Delete reads id_Prescription from each selected row.
			this.dgv_Prescriptions.Columns["id_Prescription"].Visible = false;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Le patient dont les prescriptions sont affichées
		/// </summary>
		public PatientManager PatientManager
		{
			set
			{
				this.vPatientManager = value;
				// value.ToString() throws if value is null, so a null patient is rejected here.
				this.Text = "Historique des prescriptions de " + value.ToString();
			}
		}

		/// <summary>
		/// Vrai si au moins une prescription a été supprimée
		/// </summary>
		public bool Deleted
		{
			get { return this.vDeleted; }
		}
		#endregion
	}
}
