namespace PhoenixPics.GUI
{
    partial class fr_Main
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }

            base.Dispose( disposing );
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( fr_Main ) );
            this.ss_Status = new System.Windows.Forms.StatusStrip();
            this.stl_NomPatient = new System.Windows.Forms.ToolStripStatusLabel();
            this.stl_Photos = new System.Windows.Forms.ToolStripStatusLabel();
            this.tspb_ProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.ms_Menu = new System.Windows.Forms.MenuStrip();
            this.tsMenu_Fichier = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_SelectionPatient = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_AjoutPhoto = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Aide = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Options = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_APropos = new System.Windows.Forms.ToolStripMenuItem();
            this.tlp_General = new System.Windows.Forms.TableLayoutPanel();
            this.lb_Thumb = new System.Windows.Forms.ListBox();
            this.pb_Picture = new System.Windows.Forms.PictureBox();
            this.tlp_MenuRmq = new System.Windows.Forms.TableLayoutPanel();
            this.tb_Remarks = new System.Windows.Forms.TextBox();
            this.btn_Modify = new System.Windows.Forms.Button();
            this.btn_Del = new System.Windows.Forms.Button();
            this.ofd_PicturesSelection = new System.Windows.Forms.OpenFileDialog();
            this.ThumbList = new System.Windows.Forms.ImageList( this.components );
            this.ss_Status.SuspendLayout();
            this.ms_Menu.SuspendLayout();
            this.tlp_General.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.pb_Picture ) ).BeginInit();
            this.tlp_MenuRmq.SuspendLayout();
            this.SuspendLayout();
            // 
            // ss_Status
            // 
            this.ss_Status.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.stl_NomPatient,
            this.stl_Photos,
            this.tspb_ProgressBar} );
            this.ss_Status.Location = new System.Drawing.Point( 0, 435 );
            this.ss_Status.Name = "ss_Status";
            this.ss_Status.Size = new System.Drawing.Size( 642, 22 );
            this.ss_Status.TabIndex = 0;
            this.ss_Status.Text = "statusStrip1";
            // 
            // stl_NomPatient
            // 
            this.stl_NomPatient.Name = "stl_NomPatient";
            this.stl_NomPatient.Size = new System.Drawing.Size( 74, 17 );
            this.stl_NomPatient.Text = "Aucun patient";
            // 
            // stl_Photos
            // 
            this.stl_Photos.Name = "stl_Photos";
            this.stl_Photos.Size = new System.Drawing.Size( 44, 17 );
            this.stl_Photos.Text = "0 photo";
            // 
            // tspb_ProgressBar
            // 
            this.tspb_ProgressBar.Name = "tspb_ProgressBar";
            this.tspb_ProgressBar.Size = new System.Drawing.Size( 100, 16 );
            this.tspb_ProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // ms_Menu
            // 
            this.ms_Menu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu_Fichier,
            this.tsMenu_Aide} );
            this.ms_Menu.Location = new System.Drawing.Point( 0, 0 );
            this.ms_Menu.Name = "ms_Menu";
            this.ms_Menu.Size = new System.Drawing.Size( 642, 24 );
            this.ms_Menu.TabIndex = 1;
            this.ms_Menu.Text = "menuStrip1";
            this.ms_Menu.Visible = false;
            // 
            // tsMenu_Fichier
            // 
            this.tsMenu_Fichier.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu_SelectionPatient,
            this.tsMenu_AjoutPhoto} );
            this.tsMenu_Fichier.Name = "tsMenu_Fichier";
            this.tsMenu_Fichier.Size = new System.Drawing.Size( 50, 20 );
            this.tsMenu_Fichier.Text = "&Fichier";
            // 
            // tsMenu_SelectionPatient
            // 
            this.tsMenu_SelectionPatient.Name = "tsMenu_SelectionPatient";
            this.tsMenu_SelectionPatient.Size = new System.Drawing.Size( 200, 22 );
            this.tsMenu_SelectionPatient.Text = "&Selection d\'un patient...";
            this.tsMenu_SelectionPatient.Click += new System.EventHandler( this.MenuClick_SelectionPatient );
            // 
            // tsMenu_AjoutPhoto
            // 
            this.tsMenu_AjoutPhoto.Enabled = false;
            this.tsMenu_AjoutPhoto.Name = "tsMenu_AjoutPhoto";
            this.tsMenu_AjoutPhoto.Size = new System.Drawing.Size( 200, 22 );
            this.tsMenu_AjoutPhoto.Text = "&Ajout de photos...";
            this.tsMenu_AjoutPhoto.Click += new System.EventHandler( this.MenuClick_AddPic );
            // 
            // tsMenu_Aide
            // 
            this.tsMenu_Aide.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu_Options,
            this.tsMenu_APropos} );
            this.tsMenu_Aide.Name = "tsMenu_Aide";
            this.tsMenu_Aide.Size = new System.Drawing.Size( 40, 20 );
            this.tsMenu_Aide.Text = "&Aide";
            // 
            // tsMenu_Options
            // 
            this.tsMenu_Options.Name = "tsMenu_Options";
            this.tsMenu_Options.Size = new System.Drawing.Size( 140, 22 );
            this.tsMenu_Options.Text = "&Options...";
            this.tsMenu_Options.Click += new System.EventHandler( this.MenuClick_Options );
            // 
            // tsMenu_APropos
            // 
            this.tsMenu_APropos.Name = "tsMenu_APropos";
            this.tsMenu_APropos.Size = new System.Drawing.Size( 140, 22 );
            this.tsMenu_APropos.Text = "&A propos...";
            this.tsMenu_APropos.Click += new System.EventHandler( this.tsMenu_APropos_Click );
            // 
            // tlp_General
            // 
            this.tlp_General.ColumnCount = 2;
            this.tlp_General.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 128F ) );
            this.tlp_General.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tlp_General.Controls.Add( this.lb_Thumb, 0, 0 );
            this.tlp_General.Controls.Add( this.pb_Picture, 1, 0 );
            this.tlp_General.Controls.Add( this.tlp_MenuRmq, 1, 1 );
            this.tlp_General.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_General.Location = new System.Drawing.Point( 0, 24 );
            this.tlp_General.Name = "tlp_General";
            this.tlp_General.RowCount = 2;
            this.tlp_General.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tlp_General.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 92F ) );
            this.tlp_General.Size = new System.Drawing.Size( 642, 411 );
            this.tlp_General.TabIndex = 2;
            // 
            // lb_Thumb
            // 
            this.lb_Thumb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_Thumb.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lb_Thumb.FormattingEnabled = true;
            this.lb_Thumb.ItemHeight = 105;
            this.lb_Thumb.Location = new System.Drawing.Point( 3, 3 );
            this.lb_Thumb.Name = "lb_Thumb";
            this.tlp_General.SetRowSpan( this.lb_Thumb, 2 );
            this.lb_Thumb.ScrollAlwaysVisible = true;
            this.lb_Thumb.Size = new System.Drawing.Size( 122, 405 );
            this.lb_Thumb.TabIndex = 0;
            this.lb_Thumb.DrawItem += new System.Windows.Forms.DrawItemEventHandler( this.Event_ListBoxDrawItem );
            this.lb_Thumb.SelectedIndexChanged += new System.EventHandler( this.Event_ListBoxIndexChanged );
            // 
            // pb_Picture
            // 
            this.pb_Picture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_Picture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_Picture.Location = new System.Drawing.Point( 131, 3 );
            this.pb_Picture.Name = "pb_Picture";
            this.pb_Picture.Size = new System.Drawing.Size( 508, 313 );
            this.pb_Picture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_Picture.TabIndex = 1;
            this.pb_Picture.TabStop = false;
            this.pb_Picture.DoubleClick += new System.EventHandler( this.DoubleClick_PictureBox );
            // 
            // tlp_MenuRmq
            // 
            this.tlp_MenuRmq.ColumnCount = 2;
            this.tlp_MenuRmq.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 78.82353F ) );
            this.tlp_MenuRmq.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 21.17647F ) );
            this.tlp_MenuRmq.Controls.Add( this.tb_Remarks, 0, 0 );
            this.tlp_MenuRmq.Controls.Add( this.btn_Modify, 1, 0 );
            this.tlp_MenuRmq.Controls.Add( this.btn_Del, 1, 1 );
            this.tlp_MenuRmq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_MenuRmq.Location = new System.Drawing.Point( 128, 319 );
            this.tlp_MenuRmq.Margin = new System.Windows.Forms.Padding( 0 );
            this.tlp_MenuRmq.Name = "tlp_MenuRmq";
            this.tlp_MenuRmq.RowCount = 2;
            this.tlp_MenuRmq.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.tlp_MenuRmq.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.tlp_MenuRmq.Size = new System.Drawing.Size( 514, 92 );
            this.tlp_MenuRmq.TabIndex = 2;
            // 
            // tb_Remarks
            // 
            this.tb_Remarks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_Remarks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Remarks.Location = new System.Drawing.Point( 3, 3 );
            this.tb_Remarks.Multiline = true;
            this.tb_Remarks.Name = "tb_Remarks";
            this.tb_Remarks.ReadOnly = true;
            this.tlp_MenuRmq.SetRowSpan( this.tb_Remarks, 2 );
            this.tb_Remarks.Size = new System.Drawing.Size( 399, 86 );
            this.tb_Remarks.TabIndex = 3;
            // 
            // btn_Modify
            // 
            this.btn_Modify.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Modify.Enabled = false;
            this.btn_Modify.Location = new System.Drawing.Point( 408, 3 );
            this.btn_Modify.Name = "btn_Modify";
            this.btn_Modify.Size = new System.Drawing.Size( 103, 40 );
            this.btn_Modify.TabIndex = 4;
            this.btn_Modify.Text = "Activer Modifier";
            this.btn_Modify.UseVisualStyleBackColor = true;
            this.btn_Modify.Click += new System.EventHandler( this.btn_Modify_Click );
            // 
            // btn_Del
            // 
            this.btn_Del.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Del.Enabled = false;
            this.btn_Del.Location = new System.Drawing.Point( 408, 49 );
            this.btn_Del.Name = "btn_Del";
            this.btn_Del.Size = new System.Drawing.Size( 103, 40 );
            this.btn_Del.TabIndex = 5;
            this.btn_Del.Text = "Supprimer";
            this.btn_Del.UseVisualStyleBackColor = true;
            this.btn_Del.Click += new System.EventHandler( this.btn_Del_Click );
            // 
            // ofd_PicturesSelection
            // 
            this.ofd_PicturesSelection.Multiselect = true;
            this.ofd_PicturesSelection.SupportMultiDottedExtensions = true;
            // 
            // ThumbList
            // 
            this.ThumbList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.ThumbList.ImageSize = new System.Drawing.Size( 100, 100 );
            this.ThumbList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // fr_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 642, 457 );
            this.Controls.Add( this.tlp_General );
            this.Controls.Add( this.ss_Status );
            this.Controls.Add( this.ms_Menu );
            this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
            this.MainMenuStrip = this.ms_Menu;
            this.Name = "fr_Main";
            this.Text = "Phoenix - Poto";
            this.ss_Status.ResumeLayout( false );
            this.ss_Status.PerformLayout();
            this.ms_Menu.ResumeLayout( false );
            this.ms_Menu.PerformLayout();
            this.tlp_General.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.pb_Picture ) ).EndInit();
            this.tlp_MenuRmq.ResumeLayout( false );
            this.tlp_MenuRmq.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        #endregion

        private System.Threading.Thread vThread;

        private System.Windows.Forms.StatusStrip ss_Status;
        private System.Windows.Forms.MenuStrip ms_Menu;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Fichier;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_SelectionPatient;
        private System.Windows.Forms.TableLayoutPanel tlp_General;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Aide;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Options;
        private System.Windows.Forms.OpenFileDialog ofd_PicturesSelection;        
        private System.Windows.Forms.PictureBox pb_Picture;
        internal System.Windows.Forms.ImageList ThumbList;
        internal System.Windows.Forms.ListBox lb_Thumb;
        internal System.Windows.Forms.ToolStripProgressBar tspb_ProgressBar;
        internal System.Windows.Forms.ToolStripMenuItem tsMenu_AjoutPhoto;
        internal System.Windows.Forms.ToolStripStatusLabel stl_NomPatient;
        internal System.Windows.Forms.ToolStripStatusLabel stl_Photos;
        private System.Windows.Forms.TableLayoutPanel tlp_MenuRmq;
        private System.Windows.Forms.TextBox tb_Remarks;
        private System.Windows.Forms.Button btn_Modify;
        private System.Windows.Forms.Button btn_Del;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_APropos;
    }
}
