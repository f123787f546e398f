namespace PhoenixPrescription.GUI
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fr_Main));
            this.ms_General = new System.Windows.Forms.MenuStrip();
            this.cms_MenuBar = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsMenu_Managment = new System.Windows.Forms.ToolStripMenuItem();
            this.fichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_SelectionPatient = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_SelectionMedic = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_AddPrescription = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.historiqueDunPatientToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenu_Apprecu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_SetupPrinter = new System.Windows.Forms.ToolStripMenuItem();
            this.gestionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_AddDrug = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_ModifyDrug = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenu_AddPatient = new System.Windows.Forms.ToolStripMenuItem();
            this.modifierUnPatientToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.suppressionDunTypeDeMédicamentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Options = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMEnu_APropos = new System.Windows.Forms.ToolStripMenuItem();
            this.tlp_General = new System.Windows.Forms.TableLayoutPanel();
            this.gb_Patient = new System.Windows.Forms.GroupBox();
            this.lbl_City = new System.Windows.Forms.Label();
            this.lbl_Address = new System.Windows.Forms.Label();
            this.lbl_DateOfBirth = new System.Windows.Forms.Label();
            this.lbl_Nom = new System.Windows.Forms.Label();
            this.gb_Medical = new System.Windows.Forms.GroupBox();
            this.lbl_Homeo = new System.Windows.Forms.Label();
            this.lbl_Medic = new System.Windows.Forms.Label();
            this.lbl_LastUpdate = new System.Windows.Forms.Label();
            this.lbl_Prescriptions = new System.Windows.Forms.Label();
            this.tlp_Prescription = new System.Windows.Forms.TableLayoutPanel();
            this.btn_SelectMedic = new System.Windows.Forms.Button();
            this.lbl_Medicament = new System.Windows.Forms.Label();
            this.btn_Accepter = new System.Windows.Forms.Button();
            this.gb_Rmq = new System.Windows.Forms.GroupBox();
            this.tb_Remarks = new System.Windows.Forms.TextBox();
            this.gb_Historique = new System.Windows.Forms.GroupBox();
            this.dgv_Prescription = new System.Windows.Forms.DataGridView();
            this.cms_DgvMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mofidierCettePrescriptionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supprimerCettePrescriptionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ppd_PrintPreview = new System.Windows.Forms.PrintPreviewDialog();
            this.tsc_Container = new System.Windows.Forms.ToolStripContainer();
            this.ts_Managment = new System.Windows.Forms.ToolStrip();
            this.tsb_SelectPatient = new System.Windows.Forms.ToolStripButton();
            this.tss_Sep1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_AddPatient = new System.Windows.Forms.ToolStripButton();
            this.tsb_AddDrug = new System.Windows.Forms.ToolStripButton();
            this.tsb_ModPatient = new System.Windows.Forms.ToolStripButton();
            this.tsb_ModDrug = new System.Windows.Forms.ToolStripButton();
            this.tss_Sep2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_DelDrugType = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_BeforePrint = new System.Windows.Forms.ToolStripButton();
            this.tsb_History = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.ms_General.SuspendLayout();
            this.cms_MenuBar.SuspendLayout();
            this.tlp_General.SuspendLayout();
            this.gb_Patient.SuspendLayout();
            this.gb_Medical.SuspendLayout();
            this.tlp_Prescription.SuspendLayout();
            this.gb_Rmq.SuspendLayout();
            this.gb_Historique.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Prescription)).BeginInit();
            this.cms_DgvMenu.SuspendLayout();
            this.tsc_Container.ContentPanel.SuspendLayout();
            this.tsc_Container.TopToolStripPanel.SuspendLayout();
            this.tsc_Container.SuspendLayout();
            this.ts_Managment.SuspendLayout();
            this.SuspendLayout();
            // 
            // ms_General
            // 
            this.ms_General.ContextMenuStrip = this.cms_MenuBar;
            this.ms_General.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fichierToolStripMenuItem,
            this.gestionToolStripMenuItem,
            this.aideToolStripMenuItem});
            this.ms_General.Location = new System.Drawing.Point(0, 0);
            this.ms_General.Name = "ms_General";
            this.ms_General.Size = new System.Drawing.Size(642, 24);
            this.ms_General.TabIndex = 0;
            this.ms_General.Text = "menuStrip1";
            this.ms_General.Visible = false;
            // 
            // cms_MenuBar
            // 
            this.cms_MenuBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu_Managment});
            this.cms_MenuBar.Name = "cms_MenuBar";
            this.cms_MenuBar.Size = new System.Drawing.Size(165, 26);
            // 
            // tsMenu_Managment
            // 
            this.tsMenu_Managment.Name = "tsMenu_Managment";
            this.tsMenu_Managment.Size = new System.Drawing.Size(164, 22);
            this.tsMenu_Managment.Text = "Menu de gestion";
            this.tsMenu_Managment.Click += new System.EventHandler(this.MenuClick_Managment);
            // 
            // fichierToolStripMenuItem
            // 
            this.fichierToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu_SelectionPatient,
            this.tsMenu_SelectionMedic,
            this.tsMenu_AddPrescription,
            this.toolStripSeparator2,
            this.historiqueDunPatientToolStripMenuItem,
            this.toolStripSeparator3,
            this.tsMenu_Apprecu,
            this.tsMenu_SetupPrinter});
            this.fichierToolStripMenuItem.Name = "fichierToolStripMenuItem";
            this.fichierToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
            this.fichierToolStripMenuItem.Text = "&Fichier";
            // 
            // tsMenu_SelectionPatient
            // 
            this.tsMenu_SelectionPatient.Name = "tsMenu_SelectionPatient";
            this.tsMenu_SelectionPatient.Size = new System.Drawing.Size(223, 22);
            this.tsMenu_SelectionPatient.Text = "&Selection d'un patient...";
            this.tsMenu_SelectionPatient.Click += new System.EventHandler(this.MenuClick_SelectPatient);
            // 
            // tsMenu_SelectionMedic
            // 
            this.tsMenu_SelectionMedic.Enabled = false;
            this.tsMenu_SelectionMedic.Name = "tsMenu_SelectionMedic";
            this.tsMenu_SelectionMedic.Size = new System.Drawing.Size(223, 22);
            this.tsMenu_SelectionMedic.Text = "Selection d'un médicament...";
            this.tsMenu_SelectionMedic.Click += new System.EventHandler(this.MenuClick_SelectDrug);
            // 
            // tsMenu_AddPrescription
            // 
            this.tsMenu_AddPrescription.Enabled = false;
            this.tsMenu_AddPrescription.Name = "tsMenu_AddPrescription";
            this.tsMenu_AddPrescription.Size = new System.Drawing.Size(223, 22);
            this.tsMenu_AddPrescription.Text = "&Ajouter la prescription";
            this.tsMenu_AddPrescription.Click += new System.EventHandler(this.MenuClick_AddPrescription);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(220, 6);
            // 
            // historiqueDunPatientToolStripMenuItem
            // 
            this.historiqueDunPatientToolStripMenuItem.Name = "historiqueDunPatientToolStripMenuItem";
            this.historiqueDunPatientToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.historiqueDunPatientToolStripMenuItem.Text = "&Historique d'un patient...";
            this.historiqueDunPatientToolStripMenuItem.Click += new System.EventHandler(this.MenuClick_HistoriquePatient);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(220, 6);
            // 
            // tsMenu_Apprecu
            // 
            this.tsMenu_Apprecu.Name = "tsMenu_Apprecu";
            this.tsMenu_Apprecu.Size = new System.Drawing.Size(223, 22);
            this.tsMenu_Apprecu.Text = "&Aperçu avant impression...";
            this.tsMenu_Apprecu.Click += new System.EventHandler(this.MenuClick_PrintPreview);
            // 
            // tsMenu_SetupPrinter
            // 
            this.tsMenu_SetupPrinter.Name = "tsMenu_SetupPrinter";
            this.tsMenu_SetupPrinter.Size = new System.Drawing.Size(223, 22);
            this.tsMenu_SetupPrinter.Text = "&Configurer l'imprimante...";
            this.tsMenu_SetupPrinter.Click += new System.EventHandler(this.MenuClick_SetupPrinter);
            // 
            // gestionToolStripMenuItem
            // 
            this.gestionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu_AddDrug,
            this.tsMenu_ModifyDrug,
            this.toolStripSeparator1,
            this.tsMenu_AddPatient,
            this.modifierUnPatientToolStripMenuItem,
            this.toolStripSeparator4,
            this.suppressionDunTypeDeMédicamentToolStripMenuItem});
            this.gestionToolStripMenuItem.Name = "gestionToolStripMenuItem";
            this.gestionToolStripMenuItem.Size = new System.Drawing.Size(55, 20);
            this.gestionToolStripMenuItem.Text = "&Gestion";
            // 
            // tsMenu_AddDrug
            // 
            this.tsMenu_AddDrug.Name = "tsMenu_AddDrug";
            this.tsMenu_AddDrug.Size = new System.Drawing.Size(278, 22);
            this.tsMenu_AddDrug.Text = "&Ajout de médicament...";
            this.tsMenu_AddDrug.Click += new System.EventHandler(this.MenuClick_AddDrug);
            // 
            // tsMenu_ModifyDrug
            // 
            this.tsMenu_ModifyDrug.Name = "tsMenu_ModifyDrug";
            this.tsMenu_ModifyDrug.Size = new System.Drawing.Size(278, 22);
            this.tsMenu_ModifyDrug.Text = "&Modification d'un médicament...";
            this.tsMenu_ModifyDrug.Click += new System.EventHandler(this.MenuClick_ModifyDrug);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(275, 6);
            // 
            // tsMenu_AddPatient
            // 
            this.tsMenu_AddPatient.Name = "tsMenu_AddPatient";
            this.tsMenu_AddPatient.Size = new System.Drawing.Size(278, 22);
            this.tsMenu_AddPatient.Text = "Ajout d'un &patient...";
            this.tsMenu_AddPatient.Click += new System.EventHandler(this.MenuClick_AddPatient);
            // 
            // modifierUnPatientToolStripMenuItem
            // 
            this.modifierUnPatientToolStripMenuItem.Name = "modifierUnPatientToolStripMenuItem";
            this.modifierUnPatientToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.modifierUnPatientToolStripMenuItem.Text = "Mo&difier un patient...";
            this.modifierUnPatientToolStripMenuItem.Click += new System.EventHandler(this.MenuClick_ModifyPatient);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(275, 6);
            // 
            // suppressionDunTypeDeMédicamentToolStripMenuItem
            // 
            this.suppressionDunTypeDeMédicamentToolStripMenuItem.Name = "suppressionDunTypeDeMédicamentToolStripMenuItem";
            this.suppressionDunTypeDeMédicamentToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.suppressionDunTypeDeMédicamentToolStripMenuItem.Text = "&Suppression d'un type de médicament...";
            this.suppressionDunTypeDeMédicamentToolStripMenuItem.Click += new System.EventHandler(this.MenuClick_DelDrugType);
            // 
            // aideToolStripMenuItem
            // 
            this.aideToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu_Options,
            this.tsMEnu_APropos});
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
            // tsMEnu_APropos
            // 
            this.tsMEnu_APropos.Name = "tsMEnu_APropos";
            this.tsMEnu_APropos.Size = new System.Drawing.Size(140, 22);
            this.tsMEnu_APropos.Text = "&A propos...";
            this.tsMEnu_APropos.Click += new System.EventHandler(this.MenuClick_APropos);
            // 
            // tlp_General
            // 
            this.tlp_General.ColumnCount = 2;
            this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_General.Controls.Add(this.gb_Patient, 0, 0);
            this.tlp_General.Controls.Add(this.gb_Medical, 1, 0);
            this.tlp_General.Controls.Add(this.tlp_Prescription, 0, 1);
            this.tlp_General.Controls.Add(this.gb_Historique, 1, 1);
            this.tlp_General.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_General.Location = new System.Drawing.Point(0, 0);
            this.tlp_General.Name = "tlp_General";
            this.tlp_General.RowCount = 2;
            this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 27.69608F));
            this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 72.30392F));
            this.tlp_General.Size = new System.Drawing.Size(642, 419);
            this.tlp_General.TabIndex = 1;
            // 
            // gb_Patient
            // 
            this.gb_Patient.Controls.Add(this.lbl_City);
            this.gb_Patient.Controls.Add(this.lbl_Address);
            this.gb_Patient.Controls.Add(this.lbl_DateOfBirth);
            this.gb_Patient.Controls.Add(this.lbl_Nom);
            this.gb_Patient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Patient.Location = new System.Drawing.Point(3, 3);
            this.gb_Patient.Name = "gb_Patient";
            this.gb_Patient.Size = new System.Drawing.Size(315, 110);
            this.gb_Patient.TabIndex = 0;
            this.gb_Patient.TabStop = false;
            this.gb_Patient.Text = "Informations sur le patient:";
            // 
            // lbl_City
            // 
            this.lbl_City.AutoSize = true;
            this.lbl_City.Location = new System.Drawing.Point(9, 86);
            this.lbl_City.Name = "lbl_City";
            this.lbl_City.Size = new System.Drawing.Size(35, 13);
            this.lbl_City.TabIndex = 3;
            this.lbl_City.Text = "label4";
            // 
            // lbl_Address
            // 
            this.lbl_Address.AutoSize = true;
            this.lbl_Address.Location = new System.Drawing.Point(9, 65);
            this.lbl_Address.Name = "lbl_Address";
            this.lbl_Address.Size = new System.Drawing.Size(35, 13);
            this.lbl_Address.TabIndex = 2;
            this.lbl_Address.Text = "label3";
            // 
            // lbl_DateOfBirth
            // 
            this.lbl_DateOfBirth.AutoSize = true;
            this.lbl_DateOfBirth.Location = new System.Drawing.Point(9, 44);
            this.lbl_DateOfBirth.Name = "lbl_DateOfBirth";
            this.lbl_DateOfBirth.Size = new System.Drawing.Size(35, 13);
            this.lbl_DateOfBirth.TabIndex = 1;
            this.lbl_DateOfBirth.Text = "label2";
            // 
            // lbl_Nom
            // 
            this.lbl_Nom.AutoSize = true;
            this.lbl_Nom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Nom.Location = new System.Drawing.Point(9, 23);
            this.lbl_Nom.Name = "lbl_Nom";
            this.lbl_Nom.Size = new System.Drawing.Size(41, 13);
            this.lbl_Nom.TabIndex = 0;
            this.lbl_Nom.Text = "label1";
            // 
            // gb_Medical
            // 
            this.gb_Medical.Controls.Add(this.lbl_Homeo);
            this.gb_Medical.Controls.Add(this.lbl_Medic);
            this.gb_Medical.Controls.Add(this.lbl_LastUpdate);
            this.gb_Medical.Controls.Add(this.lbl_Prescriptions);
            this.gb_Medical.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Medical.Location = new System.Drawing.Point(324, 3);
            this.gb_Medical.Name = "gb_Medical";
            this.gb_Medical.Size = new System.Drawing.Size(315, 110);
            this.gb_Medical.TabIndex = 1;
            this.gb_Medical.TabStop = false;
            this.gb_Medical.Text = "Informations médicales";
            // 
            // lbl_Homeo
            // 
            this.lbl_Homeo.AutoSize = true;
            this.lbl_Homeo.Location = new System.Drawing.Point(12, 85);
            this.lbl_Homeo.Name = "lbl_Homeo";
            this.lbl_Homeo.Size = new System.Drawing.Size(35, 13);
            this.lbl_Homeo.TabIndex = 3;
            this.lbl_Homeo.Text = "label2";
            // 
            // lbl_Medic
            // 
            this.lbl_Medic.AutoSize = true;
            this.lbl_Medic.Location = new System.Drawing.Point(12, 65);
            this.lbl_Medic.Name = "lbl_Medic";
            this.lbl_Medic.Size = new System.Drawing.Size(35, 13);
            this.lbl_Medic.TabIndex = 2;
            this.lbl_Medic.Text = "label1";
            // 
            // lbl_LastUpdate
            // 
            this.lbl_LastUpdate.AutoSize = true;
            this.lbl_LastUpdate.Location = new System.Drawing.Point(12, 44);
            this.lbl_LastUpdate.Name = "lbl_LastUpdate";
            this.lbl_LastUpdate.Size = new System.Drawing.Size(35, 13);
            this.lbl_LastUpdate.TabIndex = 1;
            this.lbl_LastUpdate.Text = "label2";
            // 
            // lbl_Prescriptions
            // 
            this.lbl_Prescriptions.AutoSize = true;
            this.lbl_Prescriptions.Location = new System.Drawing.Point(12, 23);
            this.lbl_Prescriptions.Name = "lbl_Prescriptions";
            this.lbl_Prescriptions.Size = new System.Drawing.Size(35, 13);
            this.lbl_Prescriptions.TabIndex = 0;
            this.lbl_Prescriptions.Text = "label1";
            // 
            // tlp_Prescription
            // 
            this.tlp_Prescription.ColumnCount = 2;
            this.tlp_Prescription.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Prescription.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Prescription.Controls.Add(this.btn_SelectMedic, 0, 0);
            this.tlp_Prescription.Controls.Add(this.lbl_Medicament, 1, 0);
            this.tlp_Prescription.Controls.Add(this.btn_Accepter, 0, 2);
            this.tlp_Prescription.Controls.Add(this.gb_Rmq, 0, 1);
            this.tlp_Prescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Prescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tlp_Prescription.Location = new System.Drawing.Point(3, 119);
            this.tlp_Prescription.Name = "tlp_Prescription";
            this.tlp_Prescription.RowCount = 3;
            this.tlp_Prescription.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.59542F));
            this.tlp_Prescription.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 87.40458F));
            this.tlp_Prescription.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlp_Prescription.Size = new System.Drawing.Size(315, 297);
            this.tlp_Prescription.TabIndex = 2;
            // 
            // btn_SelectMedic
            // 
            this.btn_SelectMedic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_SelectMedic.Enabled = false;
            this.btn_SelectMedic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SelectMedic.Location = new System.Drawing.Point(3, 3);
            this.btn_SelectMedic.Name = "btn_SelectMedic";
            this.btn_SelectMedic.Size = new System.Drawing.Size(151, 27);
            this.btn_SelectMedic.TabIndex = 0;
            this.btn_SelectMedic.Text = "Prescrire...";
            this.btn_SelectMedic.UseVisualStyleBackColor = true;
            this.btn_SelectMedic.Click += new System.EventHandler(this.MenuClick_SelectDrug);
            // 
            // lbl_Medicament
            // 
            this.lbl_Medicament.AutoSize = true;
            this.lbl_Medicament.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Medicament.Location = new System.Drawing.Point(160, 0);
            this.lbl_Medicament.Name = "lbl_Medicament";
            this.lbl_Medicament.Size = new System.Drawing.Size(152, 33);
            this.lbl_Medicament.TabIndex = 1;
            this.lbl_Medicament.Text = "Aucun";
            this.lbl_Medicament.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_Accepter
            // 
            this.tlp_Prescription.SetColumnSpan(this.btn_Accepter, 2);
            this.btn_Accepter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Accepter.Enabled = false;
            this.btn_Accepter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Accepter.Location = new System.Drawing.Point(3, 268);
            this.btn_Accepter.Name = "btn_Accepter";
            this.btn_Accepter.Size = new System.Drawing.Size(309, 26);
            this.btn_Accepter.TabIndex = 2;
            this.btn_Accepter.Text = "Accepter";
            this.btn_Accepter.UseVisualStyleBackColor = true;
            this.btn_Accepter.Click += new System.EventHandler(this.MenuClick_AddPrescription);
            // 
            // gb_Rmq
            // 
            this.tlp_Prescription.SetColumnSpan(this.gb_Rmq, 2);
            this.gb_Rmq.Controls.Add(this.tb_Remarks);
            this.gb_Rmq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Rmq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_Rmq.Location = new System.Drawing.Point(3, 36);
            this.gb_Rmq.Name = "gb_Rmq";
            this.gb_Rmq.Size = new System.Drawing.Size(309, 226);
            this.gb_Rmq.TabIndex = 3;
            this.gb_Rmq.TabStop = false;
            this.gb_Rmq.Text = "Remarques";
            // 
            // tb_Remarks
            // 
            this.tb_Remarks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Remarks.Location = new System.Drawing.Point(3, 16);
            this.tb_Remarks.Multiline = true;
            this.tb_Remarks.Name = "tb_Remarks";
            this.tb_Remarks.Size = new System.Drawing.Size(303, 207);
            this.tb_Remarks.TabIndex = 0;
            // 
            // gb_Historique
            // 
            this.gb_Historique.Controls.Add(this.dgv_Prescription);
            this.gb_Historique.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Historique.Location = new System.Drawing.Point(324, 119);
            this.gb_Historique.Name = "gb_Historique";
            this.gb_Historique.Size = new System.Drawing.Size(315, 297);
            this.gb_Historique.TabIndex = 3;
            this.gb_Historique.TabStop = false;
            this.gb_Historique.Text = "Médicaments prescris";
            // 
            // dgv_Prescription
            // 
            this.dgv_Prescription.AllowUserToAddRows = false;
            this.dgv_Prescription.AllowUserToDeleteRows = false;
            this.dgv_Prescription.AllowUserToOrderColumns = true;
            this.dgv_Prescription.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_Prescription.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Prescription.ContextMenuStrip = this.cms_DgvMenu;
            this.dgv_Prescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Prescription.Location = new System.Drawing.Point(3, 16);
            this.dgv_Prescription.MultiSelect = false;
            this.dgv_Prescription.Name = "dgv_Prescription";
            this.dgv_Prescription.ReadOnly = true;
            this.dgv_Prescription.RowHeadersVisible = false;
            this.dgv_Prescription.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Prescription.Size = new System.Drawing.Size(309, 278);
            this.dgv_Prescription.TabIndex = 0;
            // 
            // cms_DgvMenu
            // 
            this.cms_DgvMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mofidierCettePrescriptionToolStripMenuItem,
            this.supprimerCettePrescriptionToolStripMenuItem});
            this.cms_DgvMenu.Name = "cms_DgvMenu";
            this.cms_DgvMenu.Size = new System.Drawing.Size(233, 48);
            // 
            // mofidierCettePrescriptionToolStripMenuItem
            // 
            this.mofidierCettePrescriptionToolStripMenuItem.Name = "mofidierCettePrescriptionToolStripMenuItem";
            this.mofidierCettePrescriptionToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.mofidierCettePrescriptionToolStripMenuItem.Text = "&Mofidier cette prescription...";
            this.mofidierCettePrescriptionToolStripMenuItem.Click += new System.EventHandler(this.MenuClick_ModificationPrescription);
            // 
            // supprimerCettePrescriptionToolStripMenuItem
            // 
            this.supprimerCettePrescriptionToolStripMenuItem.Name = "supprimerCettePrescriptionToolStripMenuItem";
            this.supprimerCettePrescriptionToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.supprimerCettePrescriptionToolStripMenuItem.Text = "&Supprimer cette prescription...";
            this.supprimerCettePrescriptionToolStripMenuItem.Click += new System.EventHandler(this.MenuClick_SuppressionPrescription);
            // 
            // ppd_PrintPreview
            // 
            this.ppd_PrintPreview.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.ppd_PrintPreview.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.ppd_PrintPreview.ClientSize = new System.Drawing.Size(400, 300);
            this.ppd_PrintPreview.Enabled = true;
            this.ppd_PrintPreview.Icon = ((System.Drawing.Icon)(resources.GetObject("ppd_PrintPreview.Icon")));
            this.ppd_PrintPreview.Name = "ppd";
            this.ppd_PrintPreview.Visible = false;
            // 
            // tsc_Container
            // 
            this.tsc_Container.BottomToolStripPanelVisible = false;
            // 
            // tsc_Container.ContentPanel
            // 
            this.tsc_Container.ContentPanel.Controls.Add(this.tlp_General);
            this.tsc_Container.ContentPanel.Size = new System.Drawing.Size(642, 419);
            this.tsc_Container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tsc_Container.LeftToolStripPanelVisible = false;
            this.tsc_Container.Location = new System.Drawing.Point(0, 0);
            this.tsc_Container.Name = "tsc_Container";
            this.tsc_Container.RightToolStripPanelVisible = false;
            this.tsc_Container.Size = new System.Drawing.Size(642, 457);
            this.tsc_Container.TabIndex = 2;
            this.tsc_Container.Text = "toolStripContainer1";
            // 
            // tsc_Container.TopToolStripPanel
            // 
            this.tsc_Container.TopToolStripPanel.ContextMenuStrip = this.cms_MenuBar;
            this.tsc_Container.TopToolStripPanel.Controls.Add(this.ts_Managment);
            // 
            // ts_Managment
            // 
            this.ts_Managment.AutoSize = false;
            this.ts_Managment.Dock = System.Windows.Forms.DockStyle.None;
            this.ts_Managment.ImageScalingSize = new System.Drawing.Size(25, 25);
            this.ts_Managment.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsb_SelectPatient,
            this.tss_Sep1,
            this.tsb_AddPatient,
            this.tsb_AddDrug,
            this.tsb_ModPatient,
            this.tsb_ModDrug,
            this.tss_Sep2,
            this.tsb_DelDrugType,
            this.toolStripSeparator5,
            this.tsb_BeforePrint,
            this.tsb_History,
            this.toolStripSeparator6});
            this.ts_Managment.Location = new System.Drawing.Point(3, 0);
            this.ts_Managment.Name = "ts_Managment";
            this.ts_Managment.Size = new System.Drawing.Size(147, 38);
            this.ts_Managment.TabIndex = 0;
            // 
            // tsb_SelectPatient
            // 
            this.tsb_SelectPatient.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_SelectPatient.Image = ((System.Drawing.Image)(resources.GetObject("tsb_SelectPatient.Image")));
            this.tsb_SelectPatient.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_SelectPatient.Name = "tsb_SelectPatient";
            this.tsb_SelectPatient.Size = new System.Drawing.Size(29, 35);
            this.tsb_SelectPatient.Text = "Chercher un patient";
            this.tsb_SelectPatient.Click += new System.EventHandler(this.MenuClick_SelectPatient);
            // 
            // tss_Sep1
            // 
            this.tss_Sep1.Name = "tss_Sep1";
            this.tss_Sep1.Size = new System.Drawing.Size(6, 38);
            // 
            // tsb_AddPatient
            // 
            this.tsb_AddPatient.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_AddPatient.Image = ((System.Drawing.Image)(resources.GetObject("tsb_AddPatient.Image")));
            this.tsb_AddPatient.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_AddPatient.Name = "tsb_AddPatient";
            this.tsb_AddPatient.Size = new System.Drawing.Size(29, 35);
            this.tsb_AddPatient.Text = "Ajout de patient";
            this.tsb_AddPatient.Click += new System.EventHandler(this.MenuClick_AddPatient);
            // 
            // tsb_AddDrug
            // 
            this.tsb_AddDrug.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_AddDrug.Image = ((System.Drawing.Image)(resources.GetObject("tsb_AddDrug.Image")));
            this.tsb_AddDrug.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_AddDrug.Name = "tsb_AddDrug";
            this.tsb_AddDrug.Size = new System.Drawing.Size(29, 35);
            this.tsb_AddDrug.Text = "Ajout de médicament";
            this.tsb_AddDrug.Click += new System.EventHandler(this.MenuClick_AddDrug);
            // 
            // tsb_ModPatient
            // 
            this.tsb_ModPatient.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_ModPatient.Image = ((System.Drawing.Image)(resources.GetObject("tsb_ModPatient.Image")));
            this.tsb_ModPatient.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_ModPatient.Name = "tsb_ModPatient";
            this.tsb_ModPatient.Size = new System.Drawing.Size(29, 29);
            this.tsb_ModPatient.Text = "Modifier patient";
            this.tsb_ModPatient.Click += new System.EventHandler(this.MenuClick_ModifyPatient);
            // 
            // tsb_ModDrug
            // 
            this.tsb_ModDrug.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_ModDrug.Image = ((System.Drawing.Image)(resources.GetObject("tsb_ModDrug.Image")));
            this.tsb_ModDrug.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_ModDrug.Name = "tsb_ModDrug";
            this.tsb_ModDrug.Size = new System.Drawing.Size(29, 29);
            this.tsb_ModDrug.Text = "Modifier médicament";
            this.tsb_ModDrug.Click += new System.EventHandler(this.MenuClick_ModifyDrug);
            // 
            // tss_Sep2
            // 
            this.tss_Sep2.Name = "tss_Sep2";
            this.tss_Sep2.Size = new System.Drawing.Size(6, 38);
            // 
            // tsb_DelDrugType
            // 
            this.tsb_DelDrugType.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_DelDrugType.Image = ((System.Drawing.Image)(resources.GetObject("tsb_DelDrugType.Image")));
            this.tsb_DelDrugType.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_DelDrugType.Name = "tsb_DelDrugType";
            this.tsb_DelDrugType.Size = new System.Drawing.Size(29, 29);
            this.tsb_DelDrugType.Text = "Supprimer un type de médicament";
            this.tsb_DelDrugType.Click += new System.EventHandler(this.MenuClick_DelDrugType);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 38);
            // 
            // tsb_BeforePrint
            // 
            this.tsb_BeforePrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_BeforePrint.Image = ((System.Drawing.Image)(resources.GetObject("tsb_BeforePrint.Image")));
            this.tsb_BeforePrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_BeforePrint.Name = "tsb_BeforePrint";
            this.tsb_BeforePrint.Size = new System.Drawing.Size(29, 29);
            this.tsb_BeforePrint.Text = "Apreçu avant impression";
            this.tsb_BeforePrint.Click += new System.EventHandler(this.MenuClick_PrintPreview);
            // 
            // tsb_History
            // 
            this.tsb_History.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_History.Image = ((System.Drawing.Image)(resources.GetObject("tsb_History.Image")));
            this.tsb_History.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_History.Name = "tsb_History";
            this.tsb_History.Size = new System.Drawing.Size(29, 29);
            this.tsb_History.Text = "Historique d'un patient";
            this.tsb_History.Click += new System.EventHandler(this.MenuClick_HistoriquePatient);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 6);
            // 
            // fr_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 457);
            this.ContextMenuStrip = this.cms_MenuBar;
            this.Controls.Add(this.tsc_Container);
            this.Controls.Add(this.ms_General);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.ms_General;
            this.Name = "fr_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Phoenix - Pega";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Event_FormClosing);
            this.Load += new System.EventHandler(this.Event_Load);
            this.ms_General.ResumeLayout(false);
            this.ms_General.PerformLayout();
            this.cms_MenuBar.ResumeLayout(false);
            this.tlp_General.ResumeLayout(false);
            this.gb_Patient.ResumeLayout(false);
            this.gb_Patient.PerformLayout();
            this.gb_Medical.ResumeLayout(false);
            this.gb_Medical.PerformLayout();
            this.tlp_Prescription.ResumeLayout(false);
            this.tlp_Prescription.PerformLayout();
            this.gb_Rmq.ResumeLayout(false);
            this.gb_Rmq.PerformLayout();
            this.gb_Historique.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Prescription)).EndInit();
            this.cms_DgvMenu.ResumeLayout(false);
            this.tsc_Container.ContentPanel.ResumeLayout(false);
            this.tsc_Container.TopToolStripPanel.ResumeLayout(false);
            this.tsc_Container.ResumeLayout(false);
            this.tsc_Container.PerformLayout();
            this.ts_Managment.ResumeLayout(false);
            this.ts_Managment.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip ms_General;
        private System.Windows.Forms.ToolStripMenuItem fichierToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_SelectionPatient;
        private System.Windows.Forms.ToolStripMenuItem aideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Options;
        private System.Windows.Forms.ToolStripMenuItem tsMEnu_APropos;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_SelectionMedic;
        private System.Windows.Forms.TableLayoutPanel tlp_General;
        private System.Windows.Forms.GroupBox gb_Patient;
        private System.Windows.Forms.Label lbl_City;
        private System.Windows.Forms.Label lbl_Address;
        private System.Windows.Forms.Label lbl_DateOfBirth;
        private System.Windows.Forms.Label lbl_Nom;
        private System.Windows.Forms.GroupBox gb_Medical;
        private System.Windows.Forms.Label lbl_LastUpdate;
        private System.Windows.Forms.Label lbl_Prescriptions;
        private System.Windows.Forms.Label lbl_Homeo;
        private System.Windows.Forms.Label lbl_Medic;
        private System.Windows.Forms.TableLayoutPanel tlp_Prescription;
        private System.Windows.Forms.Button btn_SelectMedic;
        private System.Windows.Forms.Label lbl_Medicament;
        private System.Windows.Forms.Button btn_Accepter;
        private System.Windows.Forms.GroupBox gb_Rmq;
        private System.Windows.Forms.TextBox tb_Remarks;
        private System.Windows.Forms.GroupBox gb_Historique;
        private System.Windows.Forms.DataGridView dgv_Prescription;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_AddPrescription;
        private System.Windows.Forms.ToolStripMenuItem gestionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_AddDrug;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_ModifyDrug;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_AddPatient;
        private System.Windows.Forms.ToolStripMenuItem modifierUnPatientToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Apprecu;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_SetupPrinter;
        private System.Windows.Forms.PrintPreviewDialog ppd_PrintPreview;
        private System.Windows.Forms.ContextMenuStrip cms_DgvMenu;
        private System.Windows.Forms.ToolStripMenuItem mofidierCettePrescriptionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem supprimerCettePrescriptionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem historiqueDunPatientToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem suppressionDunTypeDeMédicamentToolStripMenuItem;
        private System.Windows.Forms.ToolStripContainer tsc_Container;
        private System.Windows.Forms.ToolStrip ts_Managment;
        private System.Windows.Forms.ToolStripButton tsb_AddPatient;
        private System.Windows.Forms.ToolStripButton tsb_AddDrug;
        private System.Windows.Forms.ToolStripSeparator tss_Sep1;
        private System.Windows.Forms.ToolStripButton tsb_ModPatient;
        private System.Windows.Forms.ToolStripButton tsb_ModDrug;
        private System.Windows.Forms.ToolStripSeparator tss_Sep2;
        private System.Windows.Forms.ToolStripButton tsb_DelDrugType;
        private System.Windows.Forms.ContextMenuStrip cms_MenuBar;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Managment;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton tsb_BeforePrint;
        private System.Windows.Forms.ToolStripButton tsb_History;
        private System.Windows.Forms.ToolStripButton tsb_SelectPatient;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
    }
}
