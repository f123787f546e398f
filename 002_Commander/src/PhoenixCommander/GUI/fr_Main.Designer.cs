namespace PhoenixCommander.GUI
{
	partial class fr_Main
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fr_Main));
			this.ms_Main = new System.Windows.Forms.MenuStrip();
			this.tsmi_File = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmi_Options = new System.Windows.Forms.ToolStripMenuItem();
			this.tss_File = new System.Windows.Forms.ToolStripSeparator();
			this.tsmi_Quit = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmi_Modules = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmi_Agenda = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmi_Paga = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmi_Poto = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmi_Pega = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmi_Stata = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmi_Windows = new System.Windows.Forms.ToolStripMenuItem();
			this.ts_Deck = new System.Windows.Forms.ToolStrip();
			this.tsb_Agenda = new System.Windows.Forms.ToolStripButton();
			this.tsb_Paga = new System.Windows.Forms.ToolStripButton();
			this.tsb_Poto = new System.Windows.Forms.ToolStripButton();
			this.tsb_Pega = new System.Windows.Forms.ToolStripButton();
			this.tsb_Stata = new System.Windows.Forms.ToolStripButton();
			this.ms_Main.SuspendLayout();
			this.ts_Deck.SuspendLayout();
			this.SuspendLayout();
			// 
			// ms_Main
			// 
			this.ms_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmi_File,
			this.tsmi_Modules,
			this.tsmi_Windows});
			this.ms_Main.Location = new System.Drawing.Point(0, 0);
			this.ms_Main.MdiWindowListItem = this.tsmi_Windows;
			this.ms_Main.Name = "ms_Main";
			this.ms_Main.Size = new System.Drawing.Size(1016, 24);
			this.ms_Main.TabIndex = 0;
			// 
			// tsmi_File
			// 
			this.tsmi_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmi_Options,
			this.tss_File,
			this.tsmi_Quit});
			this.tsmi_File.Name = "tsmi_File";
			this.tsmi_File.Text = "&Phoenix";
			// 
			// tsmi_Options
			// 
			this.tsmi_Options.Name = "tsmi_Options";
			this.tsmi_Options.Text = "&Options...";
			this.tsmi_Options.Click += new System.EventHandler(this.Click_Options);
			// 
			// tss_File
			// 
			this.tss_File.Name = "tss_File";
			// 
			// tsmi_Quit
			// 
			this.tsmi_Quit.Name = "tsmi_Quit";
			this.tsmi_Quit.Text = "&Quitter";
			this.tsmi_Quit.Click += new System.EventHandler(this.Click_Quit);
			// 
			// tsmi_Modules
			// 
			this.tsmi_Modules.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmi_Agenda,
			this.tsmi_Paga,
			this.tsmi_Poto,
			this.tsmi_Pega,
			this.tsmi_Stata});
			this.tsmi_Modules.Name = "tsmi_Modules";
			this.tsmi_Modules.Text = "&Modules";
			// 
			// tsmi_Agenda
			// 
			this.tsmi_Agenda.Name = "tsmi_Agenda";
			this.tsmi_Agenda.Text = "Agenda";
			this.tsmi_Agenda.Click += new System.EventHandler(this.Click_Agenda);
			// 
			// tsmi_Paga
			// 
			this.tsmi_Paga.Name = "tsmi_Paga";
			this.tsmi_Paga.Text = "Paga";
			this.tsmi_Paga.Click += new System.EventHandler(this.Click_Paga);
			// 
			// tsmi_Poto
			// 
			this.tsmi_Poto.Name = "tsmi_Poto";
			this.tsmi_Poto.Text = "Poto";
			this.tsmi_Poto.Click += new System.EventHandler(this.Click_Poto);
			// 
			// tsmi_Pega
			// 
			this.tsmi_Pega.Name = "tsmi_Pega";
			this.tsmi_Pega.Text = "Pega";
			this.tsmi_Pega.Click += new System.EventHandler(this.Click_Pega);
			// 
			// tsmi_Stata
			// 
			this.tsmi_Stata.Name = "tsmi_Stata";
			this.tsmi_Stata.Text = "Stata";
			this.tsmi_Stata.Click += new System.EventHandler(this.Click_Stata);
			// 
			// tsmi_Windows
			// 
			this.tsmi_Windows.Name = "tsmi_Windows";
			this.tsmi_Windows.Text = "&Fenêtres";
			// 
			// ts_Deck
			// 
			this.ts_Deck.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ts_Deck.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsb_Agenda,
			this.tsb_Paga,
			this.tsb_Poto,
			this.tsb_Pega,
			this.tsb_Stata});
			this.ts_Deck.Location = new System.Drawing.Point(0, 700);
			this.ts_Deck.Name = "ts_Deck";
			this.ts_Deck.Size = new System.Drawing.Size(1016, 25);
			this.ts_Deck.TabIndex = 1;
			// 
			// tsb_Agenda
			// 
			this.tsb_Agenda.Image = ((System.Drawing.Image)(resources.GetObject("tsb_Agenda.Image")));
			this.tsb_Agenda.Name = "tsb_Agenda";
			this.tsb_Agenda.Text = "Agenda";
			this.tsb_Agenda.Click += new System.EventHandler(this.Click_Agenda);
			// 
			// tsb_Paga
			// 
			this.tsb_Paga.Image = ((System.Drawing.Image)(resources.GetObject("tsb_Paga.Image")));
			this.tsb_Paga.Name = "tsb_Paga";
			this.tsb_Paga.Text = "Paga";
			this.tsb_Paga.Click += new System.EventHandler(this.Click_Paga);
			// 
			// tsb_Poto
			// 
			this.tsb_Poto.Image = ((System.Drawing.Image)(resources.GetObject("tsb_Poto.Image")));
			this.tsb_Poto.Name = "tsb_Poto";
			this.tsb_Poto.Text = "Poto";
			this.tsb_Poto.Click += new System.EventHandler(this.Click_Poto);
			// 
			// tsb_Pega
			// 
			this.tsb_Pega.Image = ((System.Drawing.Image)(resources.GetObject("tsb_Pega.Image")));
			this.tsb_Pega.Name = "tsb_Pega";
			this.tsb_Pega.Text = "Pega";
			this.tsb_Pega.Click += new System.EventHandler(this.Click_Pega);
			// 
			// tsb_Stata
			// 
			this.tsb_Stata.Image = ((System.Drawing.Image)(resources.GetObject("tsb_Stata.Image")));
			this.tsb_Stata.Name = "tsb_Stata";
			this.tsb_Stata.Text = "Stata";
			this.tsb_Stata.Click += new System.EventHandler(this.Click_Stata);
			// 
			// fr_Main
			// 
			this.ClientSize = new System.Drawing.Size(1016, 725);
			this.Controls.Add(this.ts_Deck);
			this.Controls.Add(this.ms_Main);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.MainMenuStrip = this.ms_Main;
			this.Name = "fr_Main";
			this.Text = "Phoenix";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Event_FormClosed);
			this.ms_Main.ResumeLayout(false);
			this.ms_Main.PerformLayout();
			this.ts_Deck.ResumeLayout(false);
			this.ts_Deck.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.MenuStrip ms_Main;
		private System.Windows.Forms.ToolStripMenuItem tsmi_File;
		private System.Windows.Forms.ToolStripMenuItem tsmi_Options;
		private System.Windows.Forms.ToolStripSeparator tss_File;
		private System.Windows.Forms.ToolStripMenuItem tsmi_Quit;
		private System.Windows.Forms.ToolStripMenuItem tsmi_Modules;
		private System.Windows.Forms.ToolStripMenuItem tsmi_Agenda;
		private System.Windows.Forms.ToolStripMenuItem tsmi_Paga;
		private System.Windows.Forms.ToolStripMenuItem tsmi_Poto;
		private System.Windows.Forms.ToolStripMenuItem tsmi_Pega;
		private System.Windows.Forms.ToolStripMenuItem tsmi_Stata;
		private System.Windows.Forms.ToolStripMenuItem tsmi_Windows;
		private System.Windows.Forms.ToolStrip ts_Deck;
		private System.Windows.Forms.ToolStripButton tsb_Agenda;
		private System.Windows.Forms.ToolStripButton tsb_Paga;
		private System.Windows.Forms.ToolStripButton tsb_Poto;
		private System.Windows.Forms.ToolStripButton tsb_Pega;
		private System.Windows.Forms.ToolStripButton tsb_Stata;
	}
}
