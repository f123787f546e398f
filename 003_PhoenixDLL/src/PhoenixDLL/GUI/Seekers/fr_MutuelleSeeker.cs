/*
 * Mutuelle picker built on the combo box seeker. It fills the list from the SELECT_AllHonoraire
 * procedure with "Type" as the displayed column. Add opens fr_MutuelleManager in Add mode and then
 * lets the base refill the list and mark the result OK. Select builds a new MutuelleManager from
 * the id_Honoraire and Type columns of the chosen row, exposes it as SelectedItem and closes with
 * OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace PhoenixDLL.GUI.Seekers
{
	/// <summary>
	/// Interface pour la recherche de mutuelle
	/// </summary>
	public class fr_MutuelleSeeker : Root.fr_RootComboBoxSeeker
	{
		#region Component Designer variables
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		#region Attributs

		private Class.Managers.MutuelleManager	vMutuelleManager	= new Class.Managers.MutuelleManager();
		private Utils.DataBase.OleDbSql			SqlManager			= new Utils.DataBase.OleDbSql(Class.Options.GetInstance().Path);
		
		#endregion
		
		#region Constructeurs / Destructeurs

		public fr_MutuelleSeeker()
		{
			InitializeComponent();

			Text	= "Gestion des mutuelles";
		}

		#endregion
		
		#region Events

		#endregion
		
		#region Méthodes

		protected override void PerformAdd()
		{
			Managers.fr_MutuelleManager	lfr_MutuelleManager	= new GUI.Managers.fr_MutuelleManager();

			lfr_MutuelleManager.Use		= PhoenixDLL.GUI.Managers.Use.Add;
			// Unlike the drug type picker, the add dialog edits the field's own instance; a later
			// Select replaces that instance.
			lfr_MutuelleManager.Manager	= vMutuelleManager;
			lfr_MutuelleManager.ShowDialog();

			base.PerformAdd();
		}
		
		protected override void PerformSelect()
		{
			DataRowView	lObject	= (DataRowView)cb_Items.SelectedItem;
			
			vMutuelleManager				= new Class.Managers.MutuelleManager();
			// The key column is id_Honoraire, not an id named after mutuelle, so it must match
			// what the procedure returns.
			vMutuelleManager.ID				= (int)lObject["id_Honoraire"];
			vMutuelleManager.Type			= (string)lObject["Type"];

			base.PerformSelect();
		}

		protected override void PerformFillComboBox()
		{
			// The procedure must be prepared before ExecuteSqlProcedure, which runs whatever was
			// last prepared.
			SqlManager.PrepareProcedure("SELECT_AllHonoraire");
			DataSet	ldsDataSet	= new DataSet();
			SqlManager.ExecuteSqlProcedure(ref ldsDataSet);
			
			cb_Items.DataSource		= ldsDataSet.Tables[0];
			// The base hook is not called here, which changes nothing because the base version is
			// empty.
			cb_Items.DisplayMember	= "Type";
		}

		#endregion
		
		#region Properties

		public Class.Managers.MutuelleManager SelectedItem
		{
		    get{ return vMutuelleManager; }
		}

		#endregion
	}
}
