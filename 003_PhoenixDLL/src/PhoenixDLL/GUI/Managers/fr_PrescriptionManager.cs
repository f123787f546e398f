/*
 * Prescription form built on the root manager dialog. Assigning Manager puts a PrescriptionManager
 * into the property grid, so the user edits that instance directly. On OK, ProcessOK calls Add or
 * Update for the matching Use value, or asks for confirmation before Delete. It sets DialogResult
 * to OK on success, shows and logs any exception as critical, and always closes the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PhoenixDLL.GUI.Managers;
using PhoenixDLL.Class.Managers;
using Utils.Log;

namespace PhoenixDLL.GUI.Managers
{
	/// <summary>
	/// Interface pour les ajouts/modification et suppression de prescription
	/// </summary>
	public class fr_PrescriptionManager : Root.fr_RootManager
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
		
		#region Constructeurs / Destructeurs
		
		public fr_PrescriptionManager() : base()
		{
			InitializeComponent();
		}
		
		#endregion
		
		#region Attributs
		
		/// <summary>
		/// Starts as an empty manager that is not shown in the grid; callers are expected to
		/// replace it through Manager.
		/// </summary>
		private Class.Managers.PrescriptionManager	vPrescriptionManager	= new Class.Managers.PrescriptionManager();
		
		#endregion
		
		#region Events

		#endregion
		
		#region Méthodes

		protected override void ProcessOK()
		{
			try
			{
				// A Use value other than these three matches no case, so nothing is saved and the
				// finally block still closes the form.
				switch(Use)
				{
					case Use.Add:
					{
						vPrescriptionManager.Add();
						DialogResult	= DialogResult.OK;
					}
					break;
					
					case Use.Update:
					{
						vPrescriptionManager.Update();
						DialogResult	= DialogResult.OK;
					}
					break;
					
					case Use.Delete:
					{
						DialogResult	lvbResult	= MessageBox.Show(	"Etes-vous sur de vouloir supprimer cette prescription?",
																		"Question",
																		MessageBoxButtons.YesNo,
																		MessageBoxIcon.Information		);
						if (lvbResult == DialogResult.Yes)
						{
							vPrescriptionManager.Delete();
							DialogResult	= DialogResult.OK;
						}
						else
						{
							// Declining the delete returns Cancel, so the caller can tell that
							// nothing was removed.
							DialogResult	= DialogResult.Cancel;
						}
					}
					break;
				}
			}
			catch (Exception lException)
			{
				// On failure DialogResult is never set to OK, so a caller that checks for OK does
				// not treat the failed save as done.
				MessageBox.Show(	"Une erreur est survenue (" + lException.Message + ")",
									"Erreur",
									MessageBoxButtons.OK,
									MessageBoxIcon.Hand		);

                Utils.Log.Log.Instance.Write(	lException.Message,
												"fr_PrescriptionManagerProcessOK()",
												Utils.Log.LogType.Critical			);
			}
			finally
			{
				// Runs after success, refusal and error alike, so the dialog never stays open
				// after OK.
				Close();
			}
		}
		
		#endregion
		
		#region Properties

		public Class.Managers.PrescriptionManager Manager
		{
			get{ return vPrescriptionManager; }
            // The field is assigned before it is bound, so the grid edits exactly the object the
            // caller passed in.
            set{ vPrescriptionManager = value; this.pg_PropertyGrid.SelectedObject = vPrescriptionManager; }
		}
		
		#endregion
	}
}
