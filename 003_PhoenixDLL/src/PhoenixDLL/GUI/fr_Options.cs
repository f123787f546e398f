using System;
using System.Windows.Forms;
using PhoenixDLL.Class;
using Utils.Log;

namespace PhoenixDLL.GUI
{
	/// <summary>
	/// Fenêtre des options de Phoenix : la grille des options, OK les enregistre, Annuler les restaure.
	/// </summary>
	public partial class fr_Options : Form
	{
		#region Attributs
		private SavedOptions vSavedOptions;
		#endregion

		#region Constructeur
		public fr_Options()
		{
			InitializeComponent();

			// Garde les options actuelles pour pouvoir les restaurer
			vSavedOptions = new SavedOptions();
			pg_Options.SelectedObject = Options.Instance;
		}
		#endregion

		#region Events
		private void Click_OK(object sender, EventArgs e)
		{
			Options.Instance.Dispose();
			DialogResult = DialogResult.OK;
		}

		private void Click_Cancel(object sender, EventArgs e)
		{
			try
			{
				vSavedOptions.Undo();
			}
			catch (Exception error)
			{
				// La base de données peut être absente : les options qui la lisent ne se restaurent pas
				Log.Instance.Write(error.Message, "fr_Options.Click_Cancel()", LogType.Erreur);
				Options.Instance.IsEventable = true;
			}
			DialogResult = DialogResult.Cancel;
		}
		#endregion
	}
}
