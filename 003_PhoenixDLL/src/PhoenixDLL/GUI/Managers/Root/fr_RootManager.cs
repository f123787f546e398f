/*
 * Base dialog for adding, editing or deleting one object: a property grid fills the top and Cancel
 * and OK buttons sit on a fixed 30-pixel row below it. OK calls the virtual ProcessOK, which
 * subclasses override to do the real work. The Use property records the mode and turns the grid
 * off for Delete, so the object can be viewed but not edited before it is removed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace PhoenixDLL.GUI.Managers.Root
{
	/// <summary>
	/// Root pour l'interface d'ajout/edition/suppression
	/// </summary>
	public class fr_RootManager : Form
	{
		#region Component Designer variables
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TableLayoutPanel tlp_General;
		private System.Windows.Forms.Button btn_Cancel;
		private System.Windows.Forms.Button btn_OK;
		protected System.Windows.Forms.PropertyGrid pg_PropertyGrid;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fr_RootManager));
			this.tlp_General = new System.Windows.Forms.TableLayoutPanel();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.btn_OK = new System.Windows.Forms.Button();
			this.pg_PropertyGrid = new System.Windows.Forms.PropertyGrid();
			this.tlp_General.SuspendLayout();
			this.SuspendLayout();
			// 
			// tlp_General
			// 
			this.tlp_General.ColumnCount = 2;
			this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlp_General.Controls.Add(this.btn_Cancel, 0, 1);
			this.tlp_General.Controls.Add(this.btn_OK, 1, 1);
			this.tlp_General.Controls.Add(this.pg_PropertyGrid, 0, 0);
			this.tlp_General.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlp_General.Location = new System.Drawing.Point(0, 0);
			this.tlp_General.Name = "tlp_General";
			this.tlp_General.RowCount = 2;
			this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tlp_General.Size = new System.Drawing.Size(305, 196);
			this.tlp_General.TabIndex = 1;
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Cancel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn_Cancel.Location = new System.Drawing.Point(3, 169);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(146, 24);
			this.btn_Cancel.TabIndex = 0;
			this.btn_Cancel.Text = "Annuler";
			this.btn_Cancel.UseVisualStyleBackColor = true;
			// 
			// btn_OK
			// 
			this.btn_OK.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn_OK.Location = new System.Drawing.Point(155, 169);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(147, 24);
			this.btn_OK.TabIndex = 1;
			this.btn_OK.TabStop = false;
			this.btn_OK.Text = "OK";
			this.btn_OK.UseVisualStyleBackColor = true;
			this.btn_OK.Click += new System.EventHandler(this.Click_OK);
			// 
			// pg_PropertyGrid
			// 
			this.tlp_General.SetColumnSpan(this.pg_PropertyGrid, 2);
			this.pg_PropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pg_PropertyGrid.Location = new System.Drawing.Point(3, 3);
			this.pg_PropertyGrid.Name = "pg_PropertyGrid";
			this.pg_PropertyGrid.Size = new System.Drawing.Size(299, 160);
			this.pg_PropertyGrid.TabIndex = 2;
			this.pg_PropertyGrid.TabStop = false;
			// 
			// fr_RootManager
			// 
			this.AcceptButton = this.btn_OK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new System.Drawing.Size(305, 196);
			this.Controls.Add(this.tlp_General);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "fr_RootManager";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Gestion...";
			this.tlp_General.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Attributs

		/// <summary>
		/// Defaults to Update, which matches the designer's enabled grid; the setter below is what
		/// keeps the grid's Enabled state in step with later changes.
		/// </summary>
		protected Use	vUse	= Use.Update;
		
		#endregion
		
		#region Constructeur / Destructeur

		public fr_RootManager()
		{
			InitializeComponent();
		}
		
		#endregion
		
		#region Events

		private void Click_OK(object sender, EventArgs e)
		{
			ProcessOK();
		}
		
		#endregion
		
		#region Méthodes

		/// <summary>
		/// The base version only shows a notice; because btn_OK has no DialogResult of its own,
		/// setting DialogResult here is what closes a modal dialog with OK.
		/// </summary>
		protected virtual void ProcessOK()
		{
			MessageBox.Show("You pressed on OK", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
			
			DialogResult	= DialogResult.OK;
		}

		#endregion
		
		#region Properties

		public Use Use
		{
			get{ return vUse; }
			set
			{
				vUse	= value;

				// Delete is the only mode that locks the grid; any other value, including a later
				// switch back from Delete, re-enables it.
				if (value == Use.Delete)
				{
					pg_PropertyGrid.Enabled	= false;
				}
				else
				{
					pg_PropertyGrid.Enabled	= true;
				}
			}
		}

		#endregion
	}
}
