namespace PhoenixMoney.GUI
{
    partial class fr_Main
    {
        private System.ComponentModel.IContainer components = null;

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
            this.tc_General = new System.Windows.Forms.TabControl();
            this.tp_Today = new System.Windows.Forms.TabPage();
            this.tlp_Today = new System.Windows.Forms.TableLayoutPanel();
            this.dgv_Today = new System.Windows.Forms.DataGridView();
            this.tlp_Informations = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Nom_Prenom = new System.Windows.Forms.Label();
            this.gb_PayedSum = new System.Windows.Forms.GroupBox();
            this.lbl_Sur = new System.Windows.Forms.Label();
            this.tb_APayer = new System.Windows.Forms.TextBox();
            this.gb_Payed = new System.Windows.Forms.GroupBox();
            this.rb_Payed_No = new System.Windows.Forms.RadioButton();
            this.rb_Payed_Yes = new System.Windows.Forms.RadioButton();
            this.gb_Came = new System.Windows.Forms.GroupBox();
            this.rb_Came_No = new System.Windows.Forms.RadioButton();
            this.rb_Came_Yes = new System.Windows.Forms.RadioButton();
            this.gb_BadPayeur = new System.Windows.Forms.GroupBox();
            this.rb_BadPayeur_No = new System.Windows.Forms.RadioButton();
            this.rb_BadPayeur_Yes = new System.Windows.Forms.RadioButton();
            this.tlp_Buttons = new System.Windows.Forms.TableLayoutPanel();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.tp_Endettes = new System.Windows.Forms.TabPage();
            this.tlp_GottaPay = new System.Windows.Forms.TableLayoutPanel();
            this.dgv_Dettes = new System.Windows.Forms.DataGridView();
            this.btn_Pay = new System.Windows.Forms.Button();
            this.tb_DebtPayed = new System.Windows.Forms.TextBox();
            this.ms_Menu = new System.Windows.Forms.MenuStrip();
            this.tsMenu_Fichier = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Refresh = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenu_NonPayedHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Uncame = new System.Windows.Forms.ToolStripMenuItem();
            this.aideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Options = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_About = new System.Windows.Forms.ToolStripMenuItem();
            this.ss_Status = new System.Windows.Forms.StatusStrip();
            this.tspb_ProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.tc_General.SuspendLayout();
            this.tp_Today.SuspendLayout();
            this.tlp_Today.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Today)).BeginInit();
            this.tlp_Informations.SuspendLayout();
            this.gb_PayedSum.SuspendLayout();
            this.gb_Payed.SuspendLayout();
            this.gb_Came.SuspendLayout();
            this.gb_BadPayeur.SuspendLayout();
            this.tlp_Buttons.SuspendLayout();
            this.tp_Endettes.SuspendLayout();
            this.tlp_GottaPay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Dettes)).BeginInit();
            this.ms_Menu.SuspendLayout();
            this.ss_Status.SuspendLayout();
            this.SuspendLayout();
            // 
            // tc_General
            // 
            this.tc_General.Controls.Add(this.tp_Today);
            this.tc_General.Controls.Add(this.tp_Endettes);
            this.tc_General.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_General.Location = new System.Drawing.Point(0, 0);
            this.tc_General.Name = "tc_General";
            this.tc_General.SelectedIndex = 0;
            this.tc_General.Size = new System.Drawing.Size(642, 435);
            this.tc_General.TabIndex = 0;
            // 
            // tp_Today
            // 
            this.tp_Today.Controls.Add(this.tlp_Today);
            this.tp_Today.Location = new System.Drawing.Point(4, 22);
            this.tp_Today.Name = "tp_Today";
            this.tp_Today.Padding = new System.Windows.Forms.Padding(3);
            this.tp_Today.Size = new System.Drawing.Size(634, 409);
            this.tp_Today.TabIndex = 0;
            this.tp_Today.Text = "Aujourd'hui";
            this.tp_Today.UseVisualStyleBackColor = true;
            // 
            // tlp_Today
            // 
            this.tlp_Today.ColumnCount = 2;
            this.tlp_Today.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 73.25F));
            this.tlp_Today.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26.75F));
            this.tlp_Today.Controls.Add(this.dgv_Today, 0, 0);
            this.tlp_Today.Controls.Add(this.tlp_Informations, 0, 1);
            this.tlp_Today.Controls.Add(this.tlp_Buttons, 1, 1);
            this.tlp_Today.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Today.Location = new System.Drawing.Point(3, 3);
            this.tlp_Today.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_Today.Name = "tlp_Today";
            this.tlp_Today.RowCount = 2;
            this.tlp_Today.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Today.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Today.Size = new System.Drawing.Size(628, 403);
            this.tlp_Today.TabIndex = 0;
            // 
            // dgv_Today
            // 
            this.dgv_Today.AllowUserToAddRows = false;
            this.dgv_Today.AllowUserToDeleteRows = false;
            this.dgv_Today.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_Today.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tlp_Today.SetColumnSpan(this.dgv_Today, 2);
            this.dgv_Today.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Today.Location = new System.Drawing.Point(3, 3);
            this.dgv_Today.Name = "dgv_Today";
            this.dgv_Today.ReadOnly = true;
            this.dgv_Today.RowHeadersVisible = false;
            this.dgv_Today.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dgv_Today.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Today.Size = new System.Drawing.Size(622, 195);
            this.dgv_Today.TabIndex = 0;
            this.dgv_Today.DoubleClick += new System.EventHandler(this.EventDoubleClick_DGV_Today);
            // 
            // tlp_Informations
            // 
            this.tlp_Informations.ColumnCount = 1;
            this.tlp_Informations.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Informations.Controls.Add(this.lbl_Nom_Prenom, 0, 0);
            this.tlp_Informations.Controls.Add(this.gb_PayedSum, 0, 4);
            this.tlp_Informations.Controls.Add(this.gb_Payed, 0, 3);
            this.tlp_Informations.Controls.Add(this.gb_Came, 0, 2);
            this.tlp_Informations.Controls.Add(this.gb_BadPayeur, 0, 1);
            this.tlp_Informations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Informations.Location = new System.Drawing.Point(0, 201);
            this.tlp_Informations.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_Informations.Name = "tlp_Informations";
            this.tlp_Informations.RowCount = 5;
            this.tlp_Informations.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlp_Informations.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlp_Informations.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlp_Informations.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlp_Informations.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlp_Informations.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlp_Informations.Size = new System.Drawing.Size(460, 202);
            this.tlp_Informations.TabIndex = 1;
            // 
            // lbl_Nom_Prenom
            // 
            this.lbl_Nom_Prenom.AutoSize = true;
            this.lbl_Nom_Prenom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Nom_Prenom.Location = new System.Drawing.Point(3, 0);
            this.lbl_Nom_Prenom.Name = "lbl_Nom_Prenom";
            this.lbl_Nom_Prenom.Size = new System.Drawing.Size(454, 40);
            this.lbl_Nom_Prenom.TabIndex = 0;
            this.lbl_Nom_Prenom.Text = "Gestion de ...";
            this.lbl_Nom_Prenom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gb_PayedSum
            // 
            this.gb_PayedSum.Controls.Add(this.lbl_Sur);
            this.gb_PayedSum.Controls.Add(this.tb_APayer);
            this.gb_PayedSum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_PayedSum.Location = new System.Drawing.Point(3, 163);
            this.gb_PayedSum.Name = "gb_PayedSum";
            this.gb_PayedSum.Size = new System.Drawing.Size(454, 36);
            this.gb_PayedSum.TabIndex = 3;
            this.gb_PayedSum.TabStop = false;
            this.gb_PayedSum.Text = "A payé la somme de:";
            // 
            // lbl_Sur
            // 
            this.lbl_Sur.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_Sur.AutoSize = true;
            this.lbl_Sur.Location = new System.Drawing.Point(309, 14);
            this.lbl_Sur.Name = "lbl_Sur";
            this.lbl_Sur.Size = new System.Drawing.Size(103, 13);
            this.lbl_Sur.TabIndex = 1;
            this.lbl_Sur.Text = "Dette: xx€  Hon: xx€";
            // 
            // tb_APayer
            // 
            this.tb_APayer.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_APayer.Enabled = false;
            this.tb_APayer.Location = new System.Drawing.Point(175, 11);
            this.tb_APayer.Name = "tb_APayer";
            this.tb_APayer.Size = new System.Drawing.Size(128, 20);
            this.tb_APayer.TabIndex = 0;
            this.tb_APayer.Text = "0";
            // 
            // gb_Payed
            // 
            this.gb_Payed.Controls.Add(this.rb_Payed_No);
            this.gb_Payed.Controls.Add(this.rb_Payed_Yes);
            this.gb_Payed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Payed.Location = new System.Drawing.Point(3, 123);
            this.gb_Payed.Name = "gb_Payed";
            this.gb_Payed.Size = new System.Drawing.Size(454, 34);
            this.gb_Payed.TabIndex = 2;
            this.gb_Payed.TabStop = false;
            this.gb_Payed.Text = "A payé le rendez-vous?";
            // 
            // rb_Payed_No
            // 
            this.rb_Payed_No.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rb_Payed_No.AutoSize = true;
            this.rb_Payed_No.Location = new System.Drawing.Point(382, 9);
            this.rb_Payed_No.Name = "rb_Payed_No";
            this.rb_Payed_No.Size = new System.Drawing.Size(49, 17);
            this.rb_Payed_No.TabIndex = 2;
            this.rb_Payed_No.Text = "NON";
            this.rb_Payed_No.UseVisualStyleBackColor = true;
            this.rb_Payed_No.CheckedChanged += new System.EventHandler(this.EventRadio_PayedNO);
            // 
            // rb_Payed_Yes
            // 
            this.rb_Payed_Yes.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rb_Payed_Yes.AutoSize = true;
            this.rb_Payed_Yes.Location = new System.Drawing.Point(175, 9);
            this.rb_Payed_Yes.Name = "rb_Payed_Yes";
            this.rb_Payed_Yes.Size = new System.Drawing.Size(44, 17);
            this.rb_Payed_Yes.TabIndex = 1;
            this.rb_Payed_Yes.Text = "OUI";
            this.rb_Payed_Yes.UseVisualStyleBackColor = true;
            this.rb_Payed_Yes.CheckedChanged += new System.EventHandler(this.EventRadio_PayedYES);
            // 
            // gb_Came
            // 
            this.gb_Came.Controls.Add(this.rb_Came_No);
            this.gb_Came.Controls.Add(this.rb_Came_Yes);
            this.gb_Came.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Came.Location = new System.Drawing.Point(3, 83);
            this.gb_Came.Name = "gb_Came";
            this.gb_Came.Size = new System.Drawing.Size(454, 34);
            this.gb_Came.TabIndex = 1;
            this.gb_Came.TabStop = false;
            this.gb_Came.Text = "S'est présenté au rendez-vous?";
            // 
            // rb_Came_No
            // 
            this.rb_Came_No.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rb_Came_No.AutoSize = true;
            this.rb_Came_No.Location = new System.Drawing.Point(382, 8);
            this.rb_Came_No.Name = "rb_Came_No";
            this.rb_Came_No.Size = new System.Drawing.Size(49, 17);
            this.rb_Came_No.TabIndex = 1;
            this.rb_Came_No.Text = "NON";
            this.rb_Came_No.UseVisualStyleBackColor = true;
            // 
            // rb_Came_Yes
            // 
            this.rb_Came_Yes.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rb_Came_Yes.AutoSize = true;
            this.rb_Came_Yes.Location = new System.Drawing.Point(175, 10);
            this.rb_Came_Yes.Name = "rb_Came_Yes";
            this.rb_Came_Yes.Size = new System.Drawing.Size(44, 17);
            this.rb_Came_Yes.TabIndex = 0;
            this.rb_Came_Yes.Text = "OUI";
            this.rb_Came_Yes.UseVisualStyleBackColor = true;
            // 
            // gb_BadPayeur
            // 
            this.gb_BadPayeur.Controls.Add(this.rb_BadPayeur_No);
            this.gb_BadPayeur.Controls.Add(this.rb_BadPayeur_Yes);
            this.gb_BadPayeur.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_BadPayeur.Location = new System.Drawing.Point(3, 43);
            this.gb_BadPayeur.Name = "gb_BadPayeur";
            this.gb_BadPayeur.Size = new System.Drawing.Size(454, 34);
            this.gb_BadPayeur.TabIndex = 4;
            this.gb_BadPayeur.TabStop = false;
            this.gb_BadPayeur.Text = "Est-ce un mauvais payeur?";
            // 
            // rb_BadPayeur_No
            // 
            this.rb_BadPayeur_No.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rb_BadPayeur_No.AutoSize = true;
            this.rb_BadPayeur_No.Location = new System.Drawing.Point(382, 9);
            this.rb_BadPayeur_No.Name = "rb_BadPayeur_No";
            this.rb_BadPayeur_No.Size = new System.Drawing.Size(49, 17);
            this.rb_BadPayeur_No.TabIndex = 2;
            this.rb_BadPayeur_No.Text = "NON";
            this.rb_BadPayeur_No.UseVisualStyleBackColor = true;
            // 
            // rb_BadPayeur_Yes
            // 
            this.rb_BadPayeur_Yes.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rb_BadPayeur_Yes.AutoSize = true;
            this.rb_BadPayeur_Yes.Location = new System.Drawing.Point(175, 9);
            this.rb_BadPayeur_Yes.Name = "rb_BadPayeur_Yes";
            this.rb_BadPayeur_Yes.Size = new System.Drawing.Size(44, 17);
            this.rb_BadPayeur_Yes.TabIndex = 1;
            this.rb_BadPayeur_Yes.Text = "OUI";
            this.rb_BadPayeur_Yes.UseVisualStyleBackColor = true;
            // 
            // tlp_Buttons
            // 
            this.tlp_Buttons.ColumnCount = 1;
            this.tlp_Buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Buttons.Controls.Add(this.btn_OK, 0, 0);
            this.tlp_Buttons.Controls.Add(this.btn_Cancel, 0, 1);
            this.tlp_Buttons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Buttons.Location = new System.Drawing.Point(463, 204);
            this.tlp_Buttons.Name = "tlp_Buttons";
            this.tlp_Buttons.RowCount = 2;
            this.tlp_Buttons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Buttons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Buttons.Size = new System.Drawing.Size(162, 196);
            this.tlp_Buttons.TabIndex = 2;
            // 
            // btn_OK
            // 
            this.btn_OK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_OK.Location = new System.Drawing.Point(3, 3);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(156, 92);
            this.btn_OK.TabIndex = 0;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.Click_OK);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Cancel.Location = new System.Drawing.Point(3, 101);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(156, 92);
            this.btn_Cancel.TabIndex = 1;
            this.btn_Cancel.Text = "Annuler";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.Click_Cancel);
            // 
            // tp_Endettes
            // 
            this.tp_Endettes.Controls.Add(this.tlp_GottaPay);
            this.tp_Endettes.Location = new System.Drawing.Point(4, 22);
            this.tp_Endettes.Name = "tp_Endettes";
            this.tp_Endettes.Padding = new System.Windows.Forms.Padding(3);
            this.tp_Endettes.Size = new System.Drawing.Size(634, 385);
            this.tp_Endettes.TabIndex = 1;
            this.tp_Endettes.Text = "Soldes à payer";
            this.tp_Endettes.UseVisualStyleBackColor = true;
            // 
            // tlp_GottaPay
            // 
            this.tlp_GottaPay.ColumnCount = 1;
            this.tlp_GottaPay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_GottaPay.Controls.Add(this.dgv_Dettes, 0, 0);
            this.tlp_GottaPay.Controls.Add(this.btn_Pay, 0, 2);
            this.tlp_GottaPay.Controls.Add(this.tb_DebtPayed, 0, 1);
            this.tlp_GottaPay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_GottaPay.Location = new System.Drawing.Point(3, 3);
            this.tlp_GottaPay.Name = "tlp_GottaPay";
            this.tlp_GottaPay.RowCount = 3;
            this.tlp_GottaPay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 94.20601F));
            this.tlp_GottaPay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.793992F));
            this.tlp_GottaPay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tlp_GottaPay.Size = new System.Drawing.Size(628, 379);
            this.tlp_GottaPay.TabIndex = 0;
            // 
            // dgv_Dettes
            // 
            this.dgv_Dettes.AllowUserToAddRows = false;
            this.dgv_Dettes.AllowUserToDeleteRows = false;
            this.dgv_Dettes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_Dettes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Dettes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Dettes.Location = new System.Drawing.Point(3, 3);
            this.dgv_Dettes.Name = "dgv_Dettes";
            this.dgv_Dettes.ReadOnly = true;
            this.dgv_Dettes.RowHeadersVisible = false;
            this.dgv_Dettes.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dgv_Dettes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Dettes.Size = new System.Drawing.Size(622, 315);
            this.dgv_Dettes.TabIndex = 1;
            this.dgv_Dettes.DoubleClick += new System.EventHandler(this.EventDoubleClick_DGV_Dette);
            // 
            // btn_Pay
            // 
            this.btn_Pay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Pay.Enabled = false;
            this.btn_Pay.Location = new System.Drawing.Point(3, 343);
            this.btn_Pay.Name = "btn_Pay";
            this.btn_Pay.Size = new System.Drawing.Size(622, 33);
            this.btn_Pay.TabIndex = 2;
            this.btn_Pay.Text = "Accepter";
            this.btn_Pay.UseVisualStyleBackColor = true;
            this.btn_Pay.Click += new System.EventHandler(this.Click_Pay);
            // 
            // tb_DebtPayed
            // 
            this.tb_DebtPayed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_DebtPayed.Enabled = false;
            this.tb_DebtPayed.Location = new System.Drawing.Point(3, 324);
            this.tb_DebtPayed.Name = "tb_DebtPayed";
            this.tb_DebtPayed.Size = new System.Drawing.Size(622, 20);
            this.tb_DebtPayed.TabIndex = 3;
            // 
            // ms_Menu
            // 
            this.ms_Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu_Fichier,
            this.aideToolStripMenuItem});
            this.ms_Menu.Location = new System.Drawing.Point(0, 0);
            this.ms_Menu.Name = "ms_Menu";
            this.ms_Menu.Size = new System.Drawing.Size(642, 24);
            this.ms_Menu.TabIndex = 1;
            this.ms_Menu.Text = "menuStrip1";
            this.ms_Menu.Visible = false;
            // 
            // tsMenu_Fichier
            // 
            this.tsMenu_Fichier.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu_Refresh,
            this.toolStripSeparator1,
            this.tsMenu_NonPayedHistory,
            this.tsMenu_Uncame});
            this.tsMenu_Fichier.Name = "tsMenu_Fichier";
            this.tsMenu_Fichier.Size = new System.Drawing.Size(50, 20);
            this.tsMenu_Fichier.Text = "&Fichier";
            // 
            // tsMenu_Refresh
            // 
            this.tsMenu_Refresh.Name = "tsMenu_Refresh";
            this.tsMenu_Refresh.Size = new System.Drawing.Size(220, 22);
            this.tsMenu_Refresh.Text = "&Actualiser";
            this.tsMenu_Refresh.Click += new System.EventHandler(this.MenuClick_Refresh);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(217, 6);
            // 
            // tsMenu_NonPayedHistory
            // 
            this.tsMenu_NonPayedHistory.Name = "tsMenu_NonPayedHistory";
            this.tsMenu_NonPayedHistory.Size = new System.Drawing.Size(220, 22);
            this.tsMenu_NonPayedHistory.Text = "&Rendez-vous non payés...";
            this.tsMenu_NonPayedHistory.Click += new System.EventHandler(this.MenuClick_NonPayedHistory);
            // 
            // tsMenu_Uncame
            // 
            this.tsMenu_Uncame.Name = "tsMenu_Uncame";
            this.tsMenu_Uncame.Size = new System.Drawing.Size(220, 22);
            this.tsMenu_Uncame.Text = "R&endez-vous non prestés...";
            this.tsMenu_Uncame.Click += new System.EventHandler(this.MenuClick_UncameHistory);
            // 
            // aideToolStripMenuItem
            // 
            this.aideToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu_Options,
            this.tsMenu_About});
            this.aideToolStripMenuItem.Name = "aideToolStripMenuItem";
            this.aideToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.aideToolStripMenuItem.Text = "&Aide";
            // 
            // tsMenu_Options
            // 
            this.tsMenu_Options.Name = "tsMenu_Options";
            this.tsMenu_Options.Size = new System.Drawing.Size(140, 22);
            this.tsMenu_Options.Text = "&Options...";
            this.tsMenu_Options.Click += new System.EventHandler(this.MenuClick_Options);
            // 
            // tsMenu_About
            // 
            this.tsMenu_About.Name = "tsMenu_About";
            this.tsMenu_About.Size = new System.Drawing.Size(140, 22);
            this.tsMenu_About.Text = "&A propos...";
            this.tsMenu_About.Click += new System.EventHandler(this.MenuClick_APropos);
            // 
            // ss_Status
            // 
            this.ss_Status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspb_ProgressBar});
            this.ss_Status.Location = new System.Drawing.Point(0, 435);
            this.ss_Status.Name = "ss_Status";
            this.ss_Status.Size = new System.Drawing.Size(642, 22);
            this.ss_Status.TabIndex = 2;
            this.ss_Status.Text = "statusStrip1";
            // 
            // tspb_ProgressBar
            // 
            this.tspb_ProgressBar.Name = "tspb_ProgressBar";
            this.tspb_ProgressBar.Size = new System.Drawing.Size(100, 16);
            // 
            // fr_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 457);
            this.Controls.Add(this.tc_General);
            this.Controls.Add(this.ms_Menu);
            this.Controls.Add(this.ss_Status);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.ms_Menu;
            this.Name = "fr_Main";
            this.Text = "Phoenix Paga";
            this.Enter += new System.EventHandler(this.Frame_Enter);
            this.Load += new System.EventHandler(this.Frame_Load);
            this.tc_General.ResumeLayout(false);
            this.tp_Today.ResumeLayout(false);
            this.tlp_Today.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Today)).EndInit();
            this.tlp_Informations.ResumeLayout(false);
            this.tlp_Informations.PerformLayout();
            this.gb_PayedSum.ResumeLayout(false);
            this.gb_PayedSum.PerformLayout();
            this.gb_Payed.ResumeLayout(false);
            this.gb_Payed.PerformLayout();
            this.gb_Came.ResumeLayout(false);
            this.gb_Came.PerformLayout();
            this.gb_BadPayeur.ResumeLayout(false);
            this.gb_BadPayeur.PerformLayout();
            this.tlp_Buttons.ResumeLayout(false);
            this.tp_Endettes.ResumeLayout(false);
            this.tlp_GottaPay.ResumeLayout(false);
            this.tlp_GottaPay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Dettes)).EndInit();
            this.ms_Menu.ResumeLayout(false);
            this.ms_Menu.PerformLayout();
            this.ss_Status.ResumeLayout(false);
            this.ss_Status.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tc_General;
        private System.Windows.Forms.TabPage tp_Today;
        private System.Windows.Forms.TabPage tp_Endettes;
        private System.Windows.Forms.TableLayoutPanel tlp_Today;
        private System.Windows.Forms.DataGridView dgv_Today;
        private System.Windows.Forms.MenuStrip ms_Menu;
        private System.Windows.Forms.ToolStripMenuItem aideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Options;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_About;
        private System.Windows.Forms.TableLayoutPanel tlp_Informations;
        private System.Windows.Forms.Label lbl_Nom_Prenom;
        private System.Windows.Forms.GroupBox gb_Came;
        private System.Windows.Forms.GroupBox gb_Payed;
        private System.Windows.Forms.RadioButton rb_Came_No;
        private System.Windows.Forms.RadioButton rb_Came_Yes;
        private System.Windows.Forms.RadioButton rb_Payed_No;
        private System.Windows.Forms.RadioButton rb_Payed_Yes;
        private System.Windows.Forms.TableLayoutPanel tlp_Buttons;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.GroupBox gb_PayedSum;
        private System.Windows.Forms.Label lbl_Sur;
        private System.Windows.Forms.TextBox tb_APayer;
        private System.Windows.Forms.GroupBox gb_BadPayeur;
        private System.Windows.Forms.RadioButton rb_BadPayeur_No;
        private System.Windows.Forms.RadioButton rb_BadPayeur_Yes;
        private System.Windows.Forms.StatusStrip ss_Status;
        private System.Windows.Forms.ToolStripProgressBar tspb_ProgressBar;
        private System.Windows.Forms.TableLayoutPanel tlp_GottaPay;
        private System.Windows.Forms.DataGridView dgv_Dettes;
        private System.Windows.Forms.Button btn_Pay;
        private System.Windows.Forms.TextBox tb_DebtPayed;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Fichier;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Refresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_NonPayedHistory;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Uncame;
    }
}
