namespace PhoenixDLL.GUI
{
	partial class fr_About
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
			this.lbl_Name = new System.Windows.Forms.Label();
			this.lbl_Version = new System.Windows.Forms.Label();
			this.btn_OK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbl_Name
			// 
			this.lbl_Name.Font = new System.Drawing.Font("Times New Roman", 20F, System.Drawing.FontStyle.Bold);
			this.lbl_Name.Location = new System.Drawing.Point(12, 9);
			this.lbl_Name.Name = "lbl_Name";
			this.lbl_Name.Size = new System.Drawing.Size(260, 40);
			this.lbl_Name.TabIndex = 0;
			this.lbl_Name.Text = "Phoenix";
			this.lbl_Name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_Version
			// 
			this.lbl_Version.Location = new System.Drawing.Point(12, 52);
			this.lbl_Version.Name = "lbl_Version";
			this.lbl_Version.Size = new System.Drawing.Size(260, 23);
			this.lbl_Version.TabIndex = 1;
			this.lbl_Version.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btn_OK
			// 
			this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_OK.Location = new System.Drawing.Point(104, 85);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(75, 23);
			this.btn_OK.TabIndex = 2;
			this.btn_OK.Text = "OK";
			this.btn_OK.UseVisualStyleBackColor = true;
			// 
			// fr_About
			// 
			this.AcceptButton = this.btn_OK;
			this.CancelButton = this.btn_OK;
			this.ClientSize = new System.Drawing.Size(284, 120);
			this.Controls.Add(this.lbl_Name);
			this.Controls.Add(this.lbl_Version);
			this.Controls.Add(this.btn_OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "fr_About";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "A propos de Phoenix";
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Label lbl_Name;
		private System.Windows.Forms.Label lbl_Version;
		private System.Windows.Forms.Button btn_OK;
	}
}
