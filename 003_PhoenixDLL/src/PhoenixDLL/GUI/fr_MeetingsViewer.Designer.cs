namespace PhoenixDLL.GUI
{
	partial class fr_MeetingsViewer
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
			this.lb_Meetings = new System.Windows.Forms.ListBox();
			this.btn_Print = new System.Windows.Forms.Button();
			this.ppd_PrintPreview = new System.Windows.Forms.PrintPreviewDialog();
			this.SuspendLayout();
			// 
			// lb_Meetings
			// 
			this.lb_Meetings.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lb_Meetings.Location = new System.Drawing.Point(0, 0);
			this.lb_Meetings.Name = "lb_Meetings";
			this.lb_Meetings.Size = new System.Drawing.Size(384, 329);
			this.lb_Meetings.TabIndex = 0;
			// 
			// btn_Print
			// 
			this.btn_Print.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btn_Print.Location = new System.Drawing.Point(0, 329);
			this.btn_Print.Name = "btn_Print";
			this.btn_Print.Size = new System.Drawing.Size(384, 28);
			this.btn_Print.TabIndex = 1;
			this.btn_Print.Text = "Imprimer...";
			this.btn_Print.UseVisualStyleBackColor = true;
			this.btn_Print.Click += new System.EventHandler(this.Click_Print);
			// 
			// ppd_PrintPreview
			// 
			this.ppd_PrintPreview.Name = "ppd_PrintPreview";
			this.ppd_PrintPreview.Visible = false;
			// 
			// fr_MeetingsViewer
			// 
			this.ClientSize = new System.Drawing.Size(384, 357);
			this.Controls.Add(this.lb_Meetings);
			this.Controls.Add(this.btn_Print);
			this.Name = "fr_MeetingsViewer";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Rendez-vous du patient";
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.ListBox lb_Meetings;
		private System.Windows.Forms.Button btn_Print;
		private System.Windows.Forms.PrintPreviewDialog ppd_PrintPreview;
	}
}
