namespace PhoenixPrescription.GUI
{
	partial class fr_HistoriquePatient
	{
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur Windows Form

		private void InitializeComponent()
		{
			this.dgv_Prescriptions = new System.Windows.Forms.DataGridView();
			this.btn_Delete = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgv_Prescriptions)).BeginInit();
			this.SuspendLayout();
			// 
			// dgv_Prescriptions
			// 
			this.dgv_Prescriptions.AllowUserToAddRows = false;
			this.dgv_Prescriptions.AllowUserToDeleteRows = false;
			this.dgv_Prescriptions.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgv_Prescriptions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgv_Prescriptions.Location = new System.Drawing.Point(0, 0);
			this.dgv_Prescriptions.Name = "dgv_Prescriptions";
			this.dgv_Prescriptions.ReadOnly = true;
			this.dgv_Prescriptions.RowHeadersVisible = false;
			this.dgv_Prescriptions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgv_Prescriptions.Size = new System.Drawing.Size(484, 333);
			this.dgv_Prescriptions.TabIndex = 0;
			// 
			// btn_Delete
			// 
			this.btn_Delete.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btn_Delete.Location = new System.Drawing.Point(0, 333);
			this.btn_Delete.Name = "btn_Delete";
			this.btn_Delete.Size = new System.Drawing.Size(484, 28);
			this.btn_Delete.TabIndex = 1;
			this.btn_Delete.Text = "Supprimer les prescriptions choisies...";
			this.btn_Delete.UseVisualStyleBackColor = true;
			this.btn_Delete.Click += new System.EventHandler(this.Click_Delete);
			// 
			// fr_HistoriquePatient
			// 
			this.ClientSize = new System.Drawing.Size(484, 361);
			this.Controls.Add(this.dgv_Prescriptions);
			this.Controls.Add(this.btn_Delete);
			this.Name = "fr_HistoriquePatient";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Historique des prescriptions";
			this.Load += new System.EventHandler(this.Event_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgv_Prescriptions)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.DataGridView dgv_Prescriptions;
		private System.Windows.Forms.Button btn_Delete;
	}
}
