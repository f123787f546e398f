/*
 * Base picker form: a combo box above Close, Add and Select buttons. On load, and again after
 * every Add, the virtual PerformFillComboBox reloads the list. Select closes with OK only when the
 * list has items. Close returns vDialogResult, which becomes OK once Add has run, so callers can
 * tell the list changed. Subclasses override the Perform methods and call base to keep this flow.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace PhoenixDLL.GUI.Seekers.Root
{
	/// <summary>
	/// Root de base pour les combobox
	/// </summary>
	public class fr_RootComboBoxSeeker : Form
	{
		#region Component Designer variables
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TableLayoutPanel tlp_General;
		public System.Windows.Forms.ComboBox cb_Items;
		protected System.Windows.Forms.Button btn_Cancel;
		public System.Windows.Forms.Button btn_Select;
		public System.Windows.Forms.Button btn_Add;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fr_RootComboBoxSeeker));
			this.tlp_General = new System.Windows.Forms.TableLayoutPanel();
			this.cb_Items = new System.Windows.Forms.ComboBox();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.btn_Select = new System.Windows.Forms.Button();
			this.btn_Add = new System.Windows.Forms.Button();
			this.tlp_General.SuspendLayout();
			this.SuspendLayout();
			// 
			// tlp_General
			// 
			this.tlp_General.ColumnCount = 3;
			this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tlp_General.Controls.Add(this.cb_Items, 0, 0);
			this.tlp_General.Controls.Add(this.btn_Cancel, 0, 1);
			this.tlp_General.Controls.Add(this.btn_Select, 2, 1);
			this.tlp_General.Controls.Add(this.btn_Add, 1, 1);
			this.tlp_General.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlp_General.Location = new System.Drawing.Point(0, 0);
			this.tlp_General.Name = "tlp_General";
			this.tlp_General.RowCount = 2;
			this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 52F));
			this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 48F));
			this.tlp_General.Size = new System.Drawing.Size(314, 56);
			this.tlp_General.TabIndex = 1;
			// 
			// cb_Items
			// 
			this.tlp_General.SetColumnSpan(this.cb_Items, 3);
			this.cb_Items.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cb_Items.FormattingEnabled = true;
			this.cb_Items.Location = new System.Drawing.Point(3, 3);
			this.cb_Items.Name = "cb_Items";
			this.cb_Items.Size = new System.Drawing.Size(308, 21);
			this.cb_Items.TabIndex = 5;
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Cancel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn_Cancel.Location = new System.Drawing.Point(3, 32);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(98, 21);
			this.btn_Cancel.TabIndex = 3;
			this.btn_Cancel.Text = "Fermer";
			this.btn_Cancel.UseVisualStyleBackColor = true;
			this.btn_Cancel.Click += new System.EventHandler(this.Click_Cancel);
			// 
			// btn_Select
			// 
			this.btn_Select.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn_Select.Location = new System.Drawing.Point(211, 32);
			this.btn_Select.Name = "btn_Select";
			this.btn_Select.Size = new System.Drawing.Size(100, 21);
			this.btn_Select.TabIndex = 4;
			this.btn_Select.Text = "Selectionner";
			this.btn_Select.UseVisualStyleBackColor = true;
			this.btn_Select.Click += new System.EventHandler(this.Click_Select);
			// 
			// btn_Add
			// 
			this.btn_Add.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn_Add.Location = new System.Drawing.Point(107, 32);
			this.btn_Add.Name = "btn_Add";
			this.btn_Add.Size = new System.Drawing.Size(98, 21);
			this.btn_Add.TabIndex = 6;
			this.btn_Add.Text = "Ajouter";
			this.btn_Add.UseVisualStyleBackColor = true;
			this.btn_Add.Click += new System.EventHandler(this.Click_Add);
			// 
			// fr_RootComboBoxSeeker
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new System.Drawing.Size(314, 56);
			this.Controls.Add(this.tlp_General);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "fr_RootComboBoxSeeker";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Recherche";
			this.Load += new System.EventHandler(this.Event_FrameLoad);
			this.tlp_General.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Attributs

		/// <summary>
		/// Holds the result Close reports. It starts at Cancel and PerformAdd turns it to OK, so
		/// closing after an add still reports OK.
		/// </summary>
		protected DialogResult	vDialogResult	= DialogResult.Cancel;

		#endregion
		
		#region Constructeur / Destructeur

		public fr_RootComboBoxSeeker()
		{
			InitializeComponent();
		}
		
		#endregion

		#region Events

		private void Click_Cancel(object sender, EventArgs e)
		{
			PerformCancel();
		}

		private void Click_Add(object sender, EventArgs e)
		{
			PerformAdd();
		}

		private void Click_Select(object sender, EventArgs e)
		{
			// An empty list stops here, so overrides of PerformSelect never see an empty combo
			// box.
			if (cb_Items.Items.Count < 1)
			{
				MessageBox.Show(	"Il n'y a aucun élément à sélectionner!",
									"Information",
									MessageBoxButtons.OK,
									MessageBoxIcon.Information	);
				return;
			}
				
			PerformSelect();
		}
		
		private void Event_FrameLoad(object sender, EventArgs e)
		{
			PerformLoad();
		}

		#endregion

		#region Méthodes

		protected virtual void PerformCancel()
		{
			// Goes through base because the DialogResult property below is read-only.
			base.DialogResult	= vDialogResult;
			Close();
		}

		protected virtual void PerformAdd()
		{
			vDialogResult	= DialogResult.OK;
			PerformFillComboBox();
		}

		protected virtual void PerformSelect()
		{
			base.DialogResult	= DialogResult.OK;
			Close();
		}

		private void PerformLoad()
		{
			PerformFillComboBox();
		}		

		/// <summary>
		/// Empty hook; the base form has no data source of its own.
		/// </summary>
		protected virtual void PerformFillComboBox() {}

		#endregion

		#region Properties

		/// <summary>
		/// Hides Form.DialogResult with a getter only, so code outside this class can read the
		/// result but cannot set it.
		/// </summary>
		public DialogResult DialogResult
		{
			get{ return base.DialogResult; }
		}

		#endregion
	}
}
