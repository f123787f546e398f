/*
 * Drug search form built on fr_RootSeeker. Each change to the name box, or each type picked
 * through fr_DrugsTypeSeeker, starts a new background thread running a ThreadDrugs search and
 * stores it in th_Seeker. A double-click copies the selected grid row into vDrugsManager, which is
 * exposed as SelectedItem. Add opens fr_DrugsManager and refreshes the results only when that
 * dialog returns OK. Delete asks for confirmation, deletes through DrugsManager and refreshes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace PhoenixDLL.GUI.Seekers
{
	/// <summary>
	/// Interface pour la recherche d'un médicament
	/// </summary>
	public class fr_DrugsSeeker : Root.fr_RootSeeker
	{
		#region Component Designer variables
		private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlp_Informations;
        private System.Windows.Forms.GroupBox gb_Nom;
        private System.Windows.Forms.Button btn_Type;
        internal System.Windows.Forms.TextBox tb_Nom;
        internal System.Windows.Forms.Label lbl_Type;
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
            this.tlp_Informations = new System.Windows.Forms.TableLayoutPanel();
            this.gb_Nom = new System.Windows.Forms.GroupBox();
            this.tb_Nom = new System.Windows.Forms.TextBox();
            this.btn_Type = new System.Windows.Forms.Button();
            this.lbl_Type = new System.Windows.Forms.Label();
            this.tlp_Informations.SuspendLayout();
            this.gb_Nom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_Informations
            // 
            this.tlp_Informations.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlp_Informations.ColumnCount = 2;
            this.tlp_Informations.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Informations.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 389F));
            this.tlp_Informations.Controls.Add(this.gb_Nom, 0, 0);
            this.tlp_Informations.Controls.Add(this.btn_Type, 0, 1);
            this.tlp_Informations.Controls.Add(this.lbl_Type, 1, 1);
            this.tlp_Informations.Location = new System.Drawing.Point(0, 1);
            this.tlp_Informations.Name = "tlp_Informations";
            this.tlp_Informations.RowCount = 2;
            this.tlp_Informations.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.tlp_Informations.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlp_Informations.Size = new System.Drawing.Size(517, 87);
            this.tlp_Informations.TabIndex = 0;
            // 
            // gb_Nom
            // 
            this.tlp_Informations.SetColumnSpan(this.gb_Nom, 2);
            this.gb_Nom.Controls.Add(this.tb_Nom);
            this.gb_Nom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Nom.Location = new System.Drawing.Point(3, 3);
            this.gb_Nom.Name = "gb_Nom";
            this.gb_Nom.Size = new System.Drawing.Size(511, 52);
            this.gb_Nom.TabIndex = 1;
            this.gb_Nom.TabStop = false;
            this.gb_Nom.Text = "Nom du médicament";
            // 
            // tb_Nom
            // 
            this.tb_Nom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Nom.Location = new System.Drawing.Point(3, 16);
            this.tb_Nom.Name = "tb_Nom";
            this.tb_Nom.Size = new System.Drawing.Size(505, 20);
            this.tb_Nom.TabIndex = 0;
            this.tb_Nom.TextChanged += new System.EventHandler(this.Event_TextChanged);
            // 
            // btn_Type
            // 
            this.btn_Type.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Type.Location = new System.Drawing.Point(3, 61);
            this.btn_Type.Name = "btn_Type";
            this.btn_Type.Size = new System.Drawing.Size(122, 23);
            this.btn_Type.TabIndex = 1;
            this.btn_Type.Text = "Type du médicament";
            this.btn_Type.UseVisualStyleBackColor = true;
            this.btn_Type.Click += new System.EventHandler(this.Click_Type);
            // 
            // lbl_Type
            // 
            this.lbl_Type.AutoSize = true;
            this.lbl_Type.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Type.Location = new System.Drawing.Point(131, 58);
            this.lbl_Type.Name = "lbl_Type";
            this.lbl_Type.Size = new System.Drawing.Size(383, 29);
            this.lbl_Type.TabIndex = 2;
            this.lbl_Type.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fr_DrugsSeeker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(517, 712);
            this.Controls.Add(this.tlp_Informations);
            this.Name = "fr_DrugsSeeker";
            this.Controls.SetChildIndex(this.tlp_Informations, 0);
            this.tlp_Informations.ResumeLayout(false);
            this.tlp_Informations.PerformLayout();
            this.gb_Nom.ResumeLayout(false);
            this.gb_Nom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		
		#endregion
		
		#region Constructeurs / Destructeurs
		
		public fr_DrugsSeeker()
		{
			InitializeComponent();
			
			Text			= "Recherche de médicaments...";
			DeleteVisible	= true;

		}
		
		#endregion
		
		#region Attributs
		
		/// <summary>
		/// One instance is reused; every double-click overwrites its fields, and SelectedItem hands
		/// out this same object.
		/// </summary>
		private Class.Managers.DrugsManager	vDrugsManager	= new Class.Managers.DrugsManager();
		
		#endregion

		#region Events

		private void Click_Type(object sender, EventArgs e)
		{
			fr_DrugsTypeSeeker	lfr_Seeker	= new fr_DrugsTypeSeeker();
            // The Add button is hidden so the type picker is used only to choose an existing type.
            lfr_Seeker.btn_Add.Visible = false;
			DialogResult lResult = lfr_Seeker.ShowDialog();
			if (lResult == DialogResult.OK)
			{
				lbl_Type.Text					= lfr_Seeker.SelectedItem.Type;
				// The marquee style keeps the bar moving while the type search runs on its own
				// thread.
				tsPB_ProgressBar.Style			= ProgressBarStyle.Marquee;

				Threads.ThreadDrugs	lThreadDrugs	= new Threads.ThreadDrugs(this);
				lThreadDrugs.DrugsTypeManager		= lfr_Seeker.SelectedItem;
				// Each search makes a new thread and replaces th_Seeker with it; the previous
				// thread is not stopped here.
				th_Seeker							= new Thread(new ThreadStart(lThreadDrugs.ProcessOnType));
				th_Seeker.Name						= "DataBase Thread";
				th_Seeker.Start();
			}
		}
		
		private void Event_TextChanged(object sender, EventArgs e)
		{
			// Runs on every keystroke, so typing "asp" starts three name searches in a row.
			RefreshDGV();
		}
		
		#endregion		
		
		#region Méthodes

		protected override void RefreshDGV()
		{
			tsPB_ProgressBar.Style	= ProgressBarStyle.Marquee;
			// Clears the type label because a name search replaces any earlier search by type.
			lbl_Type.Text			= "";

			Threads.ThreadDrugs	lThreadDrugs	= new Threads.ThreadDrugs(this);
			lThreadDrugs.DrugName				= tb_Nom.Text;
			th_Seeker							= new Thread(new ThreadStart(lThreadDrugs.ProcessOnName));
			th_Seeker.Name						= "DataBase Thread";
			th_Seeker.Start();
		}

		protected override void ExecuteDoubleClick()
		{
			if (dgv_Results.SelectedRows.Count <= 0) { return; }
			
			// The row's id_Type is first written into the current type object, then used to load a
			// complete type through Create, which replaces that object.
			vDrugsManager.DrugsType.ID	= (int)dgv_Results.SelectedRows[0].Cells["id_Type"].Value;
			vDrugsManager.DrugsType		= Class.Managers.DrugsTypeManager.Create(vDrugsManager.DrugsType.ID);
			vDrugsManager.ID			= (int)dgv_Results.SelectedRows[0].Cells["id_Medicament"].Value;
			// These direct casts throw if the cell holds a database null, while Convert.ToString
			// on Rmq turns a null remark into an empty string.
			vDrugsManager.Name			= (string)dgv_Results.SelectedRows[0].Cells["Nom"].Value;
			vDrugsManager.Remark		= Convert.ToString(dgv_Results.SelectedRows[0].Cells["Rmq"].Value);
			
			// Called last so the base handling sees the fully filled manager.
			base.ExecuteDoubleClick();
		}

		protected override void ExecuteAdd()
		{
			Managers.fr_DrugsManager	lFrDrugsManager	= new Managers.fr_DrugsManager();
			// A new, empty manager is used so the add dialog never edits the current selection.
			lFrDrugsManager.Manager			= new Class.Managers.DrugsManager();
			lFrDrugsManager.Use				= Managers.Use.Add;
			DialogResult	lvbDialogResult	= lFrDrugsManager.ShowDialog();
			
			if (lvbDialogResult != DialogResult.OK) { return; }
			
			RefreshDGV();
		}

		protected override void ExecuteDel()
		{
			try
			{
				// With no row selected, SelectedRows[0] throws, and the general catch below shows
				// that error.
				Class.Managers.DrugsManager						lManager			= Class.Managers.DrugsManager.Create((int)this.dgv_Results.SelectedRows[0].Cells["id_Medicament"].Value);
				DialogResult	lResult	= MessageBox.Show(	"Voulez-vous supprimer ce médicament ("+lManager.ToString()+")?",
															"Question",
															MessageBoxButtons.YesNo,
															MessageBoxIcon.Question		);
				if (lResult != DialogResult.Yes)
				{
					return;
				}

				lManager.Delete();
				RefreshDGV();
			}
			catch (System.Data.OleDb.OleDbException lException)
			{
				MessageBox.Show(	"Impossible de supprimer le médicament.\r\n" + lException.Message,
									"Attention",
									MessageBoxButtons.OK,
									MessageBoxIcon.Information	);
			}
			catch (Exception lException)
			{
				MessageBox.Show(	"Une erreur est survenue.\r\n" + lException.Message,
									"Erreur",
									MessageBoxButtons.OK,
									MessageBoxIcon.Error		);
			}
		}

		#endregion

		#region Properties
		
		/// <summary>
		/// Returns the object filled by the last double-click; before any double-click it is the
		/// empty default.
		/// </summary>
		public Class.Managers.DrugsManager SelectedItem
		{
			get{ return vDrugsManager; }
		}
		
		#endregion
	}
}
