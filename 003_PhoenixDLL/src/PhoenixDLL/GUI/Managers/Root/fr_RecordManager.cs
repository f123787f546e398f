using System;
using System.Windows.Forms;
using PhoenixDLL.Class.Interface;

namespace PhoenixDLL.GUI.Managers.Root
{
	/// <summary>
	/// Ajout, modification et suppression d'un objet de la base montré dans la grille
	/// </summary>
	public class fr_RecordManager<Type> : fr_RootManager where Type : new()
	{
		#region Attributs
		private Type vManager;
		#endregion

		#region Constructeur
		public fr_RecordManager(string _Title)
		{
			Text = _Title;
			// The setter also binds the new object to the property grid, so the grid edits it
			// directly.
			Manager = new Type();
		}
		#endregion

		#region Méthodes
		/// <summary>
		/// Ajoute, modifie ou supprime l'objet selon l'usage, puis rend OK
		/// </summary>
		protected override void ProcessOK()
		{
			// Type must implement IManager<Type>. This cast sits outside the try, so a failing
			// cast is not caught here.
			IManager<Type> manager = (IManager<Type>)vManager;
			try
			{
				switch (Use)
				{
					case Use.Add:		manager.Add();		break;
					case Use.Delete:	manager.Delete();	break;
					// Every value other than Add and Delete takes this branch, including the
					// aliases of Update.
					default:			manager.Update();	break;
				}
				DialogResult	= DialogResult.OK;
			}
			catch (Exception lException)
			{
				// On failure DialogResult is not set to OK. The error is shown and logged as
				// critical.
				MessageBox.Show("Une erreur est survenue (" + lException.Message + ")", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Utils.Log.Log.Instance.Write(lException.Message, Name + ".ProcessOK()", Utils.Log.LogType.Critical);
			}
		}
		#endregion

		#region Properties
		public Type Manager
		{
			get { return vManager; }
			set { vManager = value; pg_PropertyGrid.SelectedObject = value; }
		}
		#endregion
	}
}
