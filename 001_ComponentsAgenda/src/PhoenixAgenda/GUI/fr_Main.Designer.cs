namespace PhoenixAgenda.GUI
{
    partial class fr_Main
    {
        /// <summary>
        ///     Conteneur des composants
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///     Libère les ressources utilisées
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fr_Main));
            this.panel_General = new System.Windows.Forms.Panel();
            this.ma_Month = new Components.Agenda.GUI.MonthAgenda();
            this.da_Day = new Components.Agenda.GUI.DayAgenda();
            this.ms_Menu = new System.Windows.Forms.MenuStrip();
            this.tsMenu_File = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_MeetingsPatient = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenu_Option = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_About = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Month = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Today = new System.Windows.Forms.ToolStripMenuItem();
            this.panel_General.SuspendLayout();
            this.ms_Menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_General
            // 
            this.panel_General.Controls.Add(this.ma_Month);
            this.panel_General.Controls.Add(this.da_Day);
            this.panel_General.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_General.Location = new System.Drawing.Point(0, 0);
            this.panel_General.Name = "panel_General";
            this.panel_General.Size = new System.Drawing.Size(642, 457);
            this.panel_General.TabIndex = 4;
            // 
            // ma_Month
            // 
            this.ma_Month.DateToDisplay = new System.DateTime(2007, 9, 20, 19, 52, 26, 421);
            this.ma_Month.DaysBackColor = System.Drawing.Color.White;
            this.ma_Month.DaysBorderColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.ma_Month.DaysNonInMonthColor = System.Drawing.Color.Gainsboro;
            this.ma_Month.DaysTextColor = System.Drawing.Color.Black;
            this.ma_Month.DaysTextFont = new System.Drawing.Font("Times New Roman", 12F);
            this.ma_Month.HeaderBackColor = System.Drawing.Color.White;
            this.ma_Month.HeaderDayBackColor = System.Drawing.Color.White;
            this.ma_Month.HeaderDayTextColor = System.Drawing.Color.Black;
            this.ma_Month.HeaderDayTextFont = new System.Drawing.Font("Times New Roman", 12F);
            this.ma_Month.HeaderTextColor = System.Drawing.Color.Black;
            this.ma_Month.HeaderTextFont = new System.Drawing.Font("Times New Roman", 12F);
            this.ma_Month.Language = "français";
            this.ma_Month.LanguageFile = null;
            this.ma_Month.Location = new System.Drawing.Point(3, 3);
            this.ma_Month.Margin = new System.Windows.Forms.Padding(0);
            this.ma_Month.MeetingList = null;
            this.ma_Month.MinimumSize = new System.Drawing.Size(590, 408);
            this.ma_Month.Name = "ma_Month";
            this.ma_Month.Size = new System.Drawing.Size(590, 408);
            this.ma_Month.TabIndex = 1;
            this.ma_Month.TodayBackColor = System.Drawing.Color.LightCoral;
            this.ma_Month.ClickedOnDay += new Components.Agenda.GUI.ClickedOnDayHandler(this.MonthAgenda_ClickedOnDay);
            // 
            // da_Day
            // 
            this.da_Day.AutoScroll = true;
            this.da_Day.DateToDisplay = new System.DateTime(0L);
            this.da_Day.FirstHourToDisplay = new System.DateTime(1, 1, 1, 8, 30, 0, 0);
            this.da_Day.Location = new System.Drawing.Point(523, 20);
            this.da_Day.Margin = new System.Windows.Forms.Padding(0);
            this.da_Day.MeetingFadeColorOne = System.Drawing.SystemColors.ActiveBorder;
            this.da_Day.MeetingFadeColorTwo = System.Drawing.SystemColors.ActiveCaption;
            this.da_Day.MeetingList = ((System.Collections.Generic.List<Components.Agenda.Management.StructsEnums.MeetingRow>)(resources.GetObject("da_Day.MeetingList")));
            this.da_Day.MeetingTextColor = System.Drawing.Color.Black;
            this.da_Day.MeetingTextFont = new System.Drawing.Font("Times New Roman", 12F);
            this.da_Day.MinimumSize = new System.Drawing.Size(284, 433);
            this.da_Day.Name = "da_Day";
            this.da_Day.NonMeetingBackColor = System.Drawing.Color.White;
            this.da_Day.Size = new System.Drawing.Size(336, 433);
            this.da_Day.TabIndex = 2;
            this.da_Day.MeetingModificationAsked += new Components.Agenda.GUI.MeetingModificationAskedHandler(this.Event_MeetingModificationAsked);
            this.da_Day.MeetingAsked += new Components.Agenda.GUI.MeetingAskedHandler(this.Event_MeetingAsked);
            // 
            // ms_Menu
            // 
            this.ms_Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu_File,
            this.tsmi_Month,
            this.tsmi_Today});
            this.ms_Menu.Location = new System.Drawing.Point(0, 0);
            this.ms_Menu.Name = "ms_Menu";
            this.ms_Menu.Size = new System.Drawing.Size(642, 24);
            this.ms_Menu.TabIndex = 5;
            this.ms_Menu.Text = "menuStrip1";
            this.ms_Menu.Visible = false;
            // 
            // tsMenu_File
            // 
            this.tsMenu_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu_MeetingsPatient,
            this.toolStripSeparator2,
            this.tsMenu_Option,
            this.tsMenu_About});
            this.tsMenu_File.Name = "tsMenu_File";
            this.tsMenu_File.Size = new System.Drawing.Size(50, 20);
            this.tsMenu_File.Text = "&Fichier";
            // 
            // tsMenu_MeetingsPatient
            // 
            this.tsMenu_MeetingsPatient.Name = "tsMenu_MeetingsPatient";
            this.tsMenu_MeetingsPatient.Size = new System.Drawing.Size(220, 22);
            this.tsMenu_MeetingsPatient.Text = "&Rendez-vous d'un patient...";
            this.tsMenu_MeetingsPatient.Click += new System.EventHandler(this.Click_SelectMeetings);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(217, 6);
            // 
            // tsMenu_Option
            // 
            this.tsMenu_Option.Name = "tsMenu_Option";
            this.tsMenu_Option.Size = new System.Drawing.Size(220, 22);
            this.tsMenu_Option.Text = "&Options...";
            this.tsMenu_Option.Click += new System.EventHandler(this.Click_Options);
            // 
            // tsMenu_About
            // 
            this.tsMenu_About.Name = "tsMenu_About";
            this.tsMenu_About.Size = new System.Drawing.Size(220, 22);
            this.tsMenu_About.Text = "&A propos";
            this.tsMenu_About.Click += new System.EventHandler(this.Click_About);
            // 
            // tsmi_Month
            // 
            this.tsmi_Month.Image = ((System.Drawing.Image)(resources.GetObject("tsmi_Month.Image")));
            this.tsmi_Month.Name = "tsmi_Month";
            this.tsmi_Month.Size = new System.Drawing.Size(84, 20);
            this.tsmi_Month.Text = "&Calendrier";
            this.tsmi_Month.Click += new System.EventHandler(this.Click_MonthVisible);
            // 
            // tsmi_Today
            // 
            this.tsmi_Today.Image = ((System.Drawing.Image)(resources.GetObject("tsmi_Today.Image")));
            this.tsmi_Today.Name = "tsmi_Today";
            this.tsmi_Today.Size = new System.Drawing.Size(89, 20);
            this.tsmi_Today.Text = "&Aujourd'hui";
            this.tsmi_Today.Click += new System.EventHandler(this.Click_TodayVisible);
            // 
            // fr_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 457);
            this.Controls.Add(this.panel_General);
            this.Controls.Add(this.ms_Menu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.ms_Menu;
            this.MinimumSize = new System.Drawing.Size(650, 484);
            this.Name = "fr_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Phoenix - Agenda";
            this.panel_General.ResumeLayout(false);
            this.ms_Menu.ResumeLayout(false);
            this.ms_Menu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private Components.Agenda.GUI.MonthAgenda ma_Month;
        private Components.Agenda.GUI.DayAgenda da_Day;
        private System.Windows.Forms.Panel panel_General;
        private System.Windows.Forms.MenuStrip ms_Menu;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Month;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Today;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_File;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_MeetingsPatient;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Option;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_About;
    }
}
