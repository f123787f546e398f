/*
 * Drug type picker built on the combo box seeker. It fills the list from the Type_Medicament table
 * with "Type" as the displayed column. Add opens fr_DrugsTypeManager in Add mode, then the base
 * refills the list and marks the result OK. Select copies the chosen row into a new
 * DrugsTypeManager, read back through SelectedItem, before the base closes with OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace PhoenixDLL.GUI.Seekers
{
	/// <summary>
	/// Interface pour la recherche de type de médicament
	/// </summary>
	public class fr_DrugsTypeSeeker : Root.fr_RootComboBoxSeeker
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

		private Class.Managers.DrugsTypeManager	vDrugsTypeManager	= new Class.Managers.DrugsTypeManager();
		/// <summary>
		/// Opened with the database path from the Options instance when the form is built, and used
		/// for every fill.
		/// </summary>
		private Utils.DataBase.OleDbSql			SqlManager			= new Utils.DataBase.OleDbSql(Class.Options.GetInstance().Path);
		
		#endregion
		
		#region Constructeurs / Destructeurs

		public fr_DrugsTypeSeeker()
		{
			InitializeComponent();

			Text	= "Gestion des types de médicaments";
		}

		#endregion
		
		#region Events

		#endregion
		
		#region Méthodes

		protected override void PerformAdd()
		{
			Managers.fr_DrugsTypeManager	lfr_DrugsTypeManager	= new GUI.Managers.fr_DrugsTypeManager();
			
			lfr_DrugsTypeManager.Use		= PhoenixDLL.GUI.Managers.Use.Add;
			lfr_DrugsTypeManager.Manager	= new Class.Managers.DrugsTypeManager();
			// The add dialog's result is ignored: base.PerformAdd refills the list and sets OK
			// even when the user cancelled.
			lfr_DrugsTypeManager.ShowDialog();

			base.PerformAdd();
		}
		
		protected override void PerformSelect()
		{
			// The item is a DataRowView because the combo box is bound to a DataTable; the column
			// names must match Type_Medicament.
			DataRowView	lObject	= (DataRowView)cb_Items.SelectedItem;

			// A fresh instance means an object already returned through SelectedItem is not
			// changed by a later selection.
			vDrugsTypeManager			= new Class.Managers.DrugsTypeManager();
			vDrugsTypeManager.ID		= (int)lObject["id_type"];
			vDrugsTypeManager.Type		= (string)lObject["Type"];
			
			base.PerformSelect();
		}

		protected override void PerformFillComboBox()
		{
			DataSet	ldsDataSet	= new DataSet();
			SqlManager.ExecuteSql(	"SELECT * FROM Type_Medicament",
									ref ldsDataSet							);

			// Rebinding replaces the previous table, so a refill after Add shows the new type
			// without duplicating rows.
			cb_Items.DataSource		= ldsDataSet.Tables[0];
			cb_Items.DisplayMember	= "Type";
			
			base.PerformFillComboBox();
		}

		#endregion
		
		#region Properties

		public Class.Managers.DrugsTypeManager SelectedItem
		{
		    get{ return vDrugsTypeManager; }
		}

		#endregion
	}
}
