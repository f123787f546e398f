namespace PhoenixDLL.GUI
{
	partial class fr_Options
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
			this.pg_Options = new System.Windows.Forms.PropertyGrid();
			this.pnl_Buttons = new System.Windows.Forms.Panel();
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.pnl_Buttons.SuspendLayout();
			this.SuspendLayout();
			// 
			// pg_Options
			// 
			this.pg_Options.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pg_Options.Location = new System.Drawing.Point(0, 0);
			this.pg_Options.Name = "pg_Options";
			this.pg_Options.Size = new System.Drawing.Size(424, 491);
			this.pg_Options.TabIndex = 0;
			// 
			// pnl_Buttons
			// 
			this.pnl_Buttons.Controls.Add(this.btn_OK);
			this.pnl_Buttons.Controls.Add(this.btn_Cancel);
			this.pnl_Buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnl_Buttons.Location = new System.Drawing.Point(0, 491);
			this.pnl_Buttons.Name = "pnl_Buttons";
			this.pnl_Buttons.Size = new System.Drawing.Size(424, 35);
			this.pnl_Buttons.TabIndex = 1;
			// 
			// btn_OK
			// 
			this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_OK.Location = new System.Drawing.Point(256, 6);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(75, 23);
			this.btn_OK.TabIndex = 0;
			this.btn_OK.Text = "OK";
			this.btn_OK.UseVisualStyleBackColor = true;
			this.btn_OK.Click += new System.EventHandler(this.Click_OK);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_Cancel.Location = new System.Drawing.Point(337, 6);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
			this.btn_Cancel.TabIndex = 1;
			this.btn_Cancel.Text = "Annuler";
			this.btn_Cancel.UseVisualStyleBackColor = true;
			this.btn_Cancel.Click += new System.EventHandler(this.Click_Cancel);
			// 
			// fr_Options
			// 
			this.AcceptButton = this.btn_OK;
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new System.Drawing.Size(424, 526);
			this.Controls.Add(this.pg_Options);
			this.Controls.Add(this.pnl_Buttons);
			this.Name = "fr_Options";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.pnl_Buttons.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.PropertyGrid pg_Options;
		private System.Windows.Forms.Panel pnl_Buttons;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.Button btn_Cancel;
	}
}
