/*
 * Shows whether the patient came to a meeting and whether they paid, in the property grid
 * inherited from fr_RootManager. On OK it writes the values back. The MeetingManager setter puts
 * the object in the grid, so the grid edits the same instance that ProcessOK reads. ProcessOK
 * sends Came, Payed and IDMeeting to the saved query UPDATE_RendezVousPosteriori and closes with
 * OK.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using PhoenixDLL.Class;
using PhoenixDLL.Class.Managers;
using Utils.DataBase;

namespace PhoenixDLL.GUI.Managers
{
	/// <summary>
	/// Suite d'un rendez-vous : le patient est-il venu, a-t-il payé
	/// </summary>
	public class fr_MeetingManager : Root.fr_RootManager
	{
		#region Attributs
		private MeetingManager vMeetingManager = new MeetingManager();
		#endregion

		#region Constructeur
		public fr_MeetingManager()
		{
			Text = "Gestion de la présence";
		}
		#endregion

		#region Méthodes
		protected override void ProcessOK()
		{
			OleDbSql SqlManager = new OleDbSql(Options.Instance.Path);
			SqlManager.PrepareProcedure("UPDATE_RendezVousPosteriori");
			// OleDb binds parameters by position, not by name, so these three must stay in the
			// order the query declares them.
			SqlManager.Parameters.Add("[_Came]", OleDbType.Boolean).Value = vMeetingManager.Came;
			SqlManager.Parameters.Add("[_Payed]", OleDbType.Boolean).Value = vMeetingManager.Payed;
			SqlManager.Parameters.Add("[_ID]", OleDbType.Integer).Value = vMeetingManager.IDMeeting;
			SqlManager.ExecuteNonQueryProcedure();

			DialogResult = DialogResult.OK;
		}
		#endregion

		#region Properties
		public MeetingManager MeetingManager
		{
			get { return vMeetingManager; }
			set { vMeetingManager = value; pg_PropertyGrid.SelectedObject = value; }
		}
		#endregion
	}
}
