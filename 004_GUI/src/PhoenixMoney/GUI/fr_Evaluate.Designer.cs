namespace PhoenixMoney.GUI
{
    partial class fr_Evaluate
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fr_Evaluate));
            this.tlp_General = new System.Windows.Forms.TableLayoutPanel();
            this.gb_Patient = new System.Windows.Forms.GroupBox();
            this.lbl_DateOfBirth = new System.Windows.Forms.Label();
            this.lbl_Nom = new System.Windows.Forms.Label();
            this.gb_Meetings = new System.Windows.Forms.GroupBox();
            this.lbl_Debt = new System.Windows.Forms.Label();
            this.lbl_MissedMeetings = new System.Windows.Forms.Label();
            this.btn_Modify = new System.Windows.Forms.Button();
            this.btn_Debt = new System.Windows.Forms.Button();
            this.lbl_Info = new System.Windows.Forms.Label();
            this.gb_Price = new System.Windows.Forms.GroupBox();
            this.lbl_HonorairePatient = new System.Windows.Forms.Label();
            this.nud_Tempo = new System.Windows.Forms.NumericUpDown();
            this.rb_Manual = new System.Windows.Forms.RadioButton();
            this.rb_Automatic = new System.Windows.Forms.RadioButton();
            this.btn_Update = new System.Windows.Forms.Button();
            this.lbl_ActualDebt = new System.Windows.Forms.Label();
            this.tlp_General.SuspendLayout();
            this.gb_Patient.SuspendLayout();
            this.gb_Meetings.SuspendLayout();
            this.gb_Price.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Tempo)).BeginInit();
            this.SuspendLayout();
            // 
            // tlp_General
            // 
            this.tlp_General.ColumnCount = 2;
            this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_General.Controls.Add(this.gb_Patient, 0, 1);
            this.tlp_General.Controls.Add(this.gb_Meetings, 1, 1);
            this.tlp_General.Controls.Add(this.btn_Modify, 0, 3);
            this.tlp_General.Controls.Add(this.btn_Debt, 1, 3);
            this.tlp_General.Controls.Add(this.lbl_Info, 0, 0);
            this.tlp_General.Controls.Add(this.gb_Price, 0, 2);
            this.tlp_General.Controls.Add(this.btn_Update, 0, 4);
            this.tlp_General.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_General.Location = new System.Drawing.Point(0, 0);
            this.tlp_General.Name = "tlp_General";
            this.tlp_General.RowCount = 5;
            this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlp_General.Size = new System.Drawing.Size(485, 312);
            this.tlp_General.TabIndex = 0;
            // 
            // gb_Patient
            // 
            this.gb_Patient.Controls.Add(this.lbl_ActualDebt);
            this.gb_Patient.Controls.Add(this.lbl_DateOfBirth);
            this.gb_Patient.Controls.Add(this.lbl_Nom);
            this.gb_Patient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Patient.Location = new System.Drawing.Point(3, 88);
            this.gb_Patient.Name = "gb_Patient";
            this.gb_Patient.Size = new System.Drawing.Size(236, 91);
            this.gb_Patient.TabIndex = 0;
            this.gb_Patient.TabStop = false;
            this.gb_Patient.Text = "Patient";
            // 
            // lbl_DateOfBirth
            // 
            this.lbl_DateOfBirth.AutoSize = true;
            this.lbl_DateOfBirth.Location = new System.Drawing.Point(9, 41);
            this.lbl_DateOfBirth.Name = "lbl_DateOfBirth";
            this.lbl_DateOfBirth.Size = new System.Drawing.Size(160, 13);
            this.lbl_DateOfBirth.TabIndex = 1;
            this.lbl_DateOfBirth.Text = "Date de naissance: 10/12/2009";
            // 
            // lbl_Nom
            // 
            this.lbl_Nom.AutoSize = true;
            this.lbl_Nom.Location = new System.Drawing.Point(9, 20);
            this.lbl_Nom.Name = "lbl_Nom";
            this.lbl_Nom.Size = new System.Drawing.Size(74, 13);
            this.lbl_Nom.TabIndex = 0;
            this.lbl_Nom.Text = "-------NOM-------";
            // 
            // gb_Meetings
            // 
            this.gb_Meetings.Controls.Add(this.lbl_Debt);
            this.gb_Meetings.Controls.Add(this.lbl_MissedMeetings);
            this.gb_Meetings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Meetings.Location = new System.Drawing.Point(245, 88);
            this.gb_Meetings.Name = "gb_Meetings";
            this.gb_Meetings.Size = new System.Drawing.Size(237, 91);
            this.gb_Meetings.TabIndex = 1;
            this.gb_Meetings.TabStop = false;
            this.gb_Meetings.Text = "Rendez-vous non payés";
            // 
            // lbl_Debt
            // 
            this.lbl_Debt.AutoSize = true;
            this.lbl_Debt.Location = new System.Drawing.Point(6, 52);
            this.lbl_Debt.Name = "lbl_Debt";
            this.lbl_Debt.Size = new System.Drawing.Size(116, 13);
            this.lbl_Debt.TabIndex = 1;
            this.lbl_Debt.Text = "Evalutation de la dette:";
            // 
            // lbl_MissedMeetings
            // 
            this.lbl_MissedMeetings.AutoSize = true;
            this.lbl_MissedMeetings.Location = new System.Drawing.Point(6, 25);
            this.lbl_MissedMeetings.Name = "lbl_MissedMeetings";
            this.lbl_MissedMeetings.Size = new System.Drawing.Size(133, 13);
            this.lbl_MissedMeetings.TabIndex = 0;
            this.lbl_MissedMeetings.Text = "xx rendez-vous non payés.";
            // 
            // btn_Modify
            // 
            this.btn_Modify.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Modify.Location = new System.Drawing.Point(3, 259);
            this.btn_Modify.Name = "btn_Modify";
            this.btn_Modify.Size = new System.Drawing.Size(236, 22);
            this.btn_Modify.TabIndex = 2;
            this.btn_Modify.Text = "Modifier le patient";
            this.btn_Modify.UseVisualStyleBackColor = true;
            this.btn_Modify.Click += new System.EventHandler(this.Click_Modify);
            // 
            // btn_Debt
            // 
            this.btn_Debt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Debt.Location = new System.Drawing.Point(245, 259);
            this.btn_Debt.Name = "btn_Debt";
            this.btn_Debt.Size = new System.Drawing.Size(237, 22);
            this.btn_Debt.TabIndex = 3;
            this.btn_Debt.Text = "Réévaluer la dette";
            this.btn_Debt.UseVisualStyleBackColor = true;
            this.btn_Debt.Click += new System.EventHandler(this.Click_RecalculateDebt);
            // 
            // lbl_Info
            // 
            this.lbl_Info.AutoSize = true;
            this.tlp_General.SetColumnSpan(this.lbl_Info, 2);
            this.lbl_Info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Info.Location = new System.Drawing.Point(3, 0);
            this.lbl_Info.Name = "lbl_Info";
            this.lbl_Info.Size = new System.Drawing.Size(479, 85);
            this.lbl_Info.TabIndex = 4;
            this.lbl_Info.Text = resources.GetString("lbl_Info.Text");
            this.lbl_Info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gb_Price
            // 
            this.tlp_General.SetColumnSpan(this.gb_Price, 2);
            this.gb_Price.Controls.Add(this.lbl_HonorairePatient);
            this.gb_Price.Controls.Add(this.nud_Tempo);
            this.gb_Price.Controls.Add(this.rb_Manual);
            this.gb_Price.Controls.Add(this.rb_Automatic);
            this.gb_Price.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Price.Location = new System.Drawing.Point(3, 185);
            this.gb_Price.Name = "gb_Price";
            this.gb_Price.Size = new System.Drawing.Size(479, 68);
            this.gb_Price.TabIndex = 5;
            this.gb_Price.TabStop = false;
            this.gb_Price.Text = "Honoraires ";
            // 
            // lbl_HonorairePatient
            // 
            this.lbl_HonorairePatient.AutoSize = true;
            this.lbl_HonorairePatient.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_HonorairePatient.ForeColor = System.Drawing.Color.Red;
            this.lbl_HonorairePatient.Location = new System.Drawing.Point(242, 18);
            this.lbl_HonorairePatient.Name = "lbl_HonorairePatient";
            this.lbl_HonorairePatient.Size = new System.Drawing.Size(21, 13);
            this.lbl_HonorairePatient.TabIndex = 3;
            this.lbl_HonorairePatient.Text = "0€";
            // 
            // nud_Tempo
            // 
            this.nud_Tempo.Enabled = false;
            this.nud_Tempo.Location = new System.Drawing.Point(242, 40);
            this.nud_Tempo.Maximum = new decimal(new int[] { 250, 0, 0, 0 });
            this.nud_Tempo.Name = "nud_Tempo";
            this.nud_Tempo.Size = new System.Drawing.Size(120, 20);
            this.nud_Tempo.TabIndex = 2;
            this.nud_Tempo.ValueChanged += new System.EventHandler(this.Event_NumericUpDown_ValueChanged);
            // 
            // rb_Manual
            // 
            this.rb_Manual.AutoSize = true;
            this.rb_Manual.Location = new System.Drawing.Point(12, 43);
            this.rb_Manual.Name = "rb_Manual";
            this.rb_Manual.Size = new System.Drawing.Size(123, 17);
            this.rb_Manual.TabIndex = 1;
            this.rb_Manual.Text = "Honoraire temporaire";
            this.rb_Manual.UseVisualStyleBackColor = true;
            // 
            // rb_Automatic
            // 
            this.rb_Automatic.AutoSize = true;
            this.rb_Automatic.Checked = true;
            this.rb_Automatic.Location = new System.Drawing.Point(12, 18);
            this.rb_Automatic.Name = "rb_Automatic";
            this.rb_Automatic.Size = new System.Drawing.Size(121, 17);
            this.rb_Automatic.TabIndex = 0;
            this.rb_Automatic.TabStop = true;
            this.rb_Automatic.Text = "Honoraire du patient";
            this.rb_Automatic.UseVisualStyleBackColor = true;
            this.rb_Automatic.CheckedChanged += new System.EventHandler(this.Event_CheckedChanged);
            // 
            // btn_Update
            // 
            this.tlp_General.SetColumnSpan(this.btn_Update, 2);
            this.btn_Update.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Update.Location = new System.Drawing.Point(3, 287);
            this.btn_Update.Name = "btn_Update";
            this.btn_Update.Size = new System.Drawing.Size(479, 22);
            this.btn_Update.TabIndex = 6;
            this.btn_Update.Text = "Mise à jour de la dette du patient";
            this.btn_Update.UseVisualStyleBackColor = true;
            this.btn_Update.Click += new System.EventHandler(this.Click_Update);
            // 
            // lbl_ActualDebt
            // 
            this.lbl_ActualDebt.AutoSize = true;
            this.lbl_ActualDebt.Location = new System.Drawing.Point(9, 62);
            this.lbl_ActualDebt.Name = "lbl_ActualDebt";
            this.lbl_ActualDebt.Size = new System.Drawing.Size(103, 13);
            this.lbl_ActualDebt.TabIndex = 2;
            this.lbl_ActualDebt.Text = "Dette actuelle: xxx €";
            // 
            // fr_Evaluate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(485, 312);
            this.Controls.Add(this.tlp_General);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(493, 232);
            this.Name = "fr_Evaluate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Evaluation de la dette...";
            this.tlp_General.ResumeLayout(false);
            this.tlp_General.PerformLayout();
            this.gb_Patient.ResumeLayout(false);
            this.gb_Patient.PerformLayout();
            this.gb_Meetings.ResumeLayout(false);
            this.gb_Meetings.PerformLayout();
            this.gb_Price.ResumeLayout(false);
            this.gb_Price.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Tempo)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlp_General;
        private System.Windows.Forms.GroupBox gb_Patient;
        private System.Windows.Forms.Label lbl_DateOfBirth;
        private System.Windows.Forms.Label lbl_Nom;
        private System.Windows.Forms.GroupBox gb_Meetings;
        private System.Windows.Forms.Label lbl_Debt;
        private System.Windows.Forms.Label lbl_MissedMeetings;
        private System.Windows.Forms.Button btn_Modify;
        private System.Windows.Forms.Button btn_Debt;
        private System.Windows.Forms.Label lbl_Info;
        private System.Windows.Forms.GroupBox gb_Price;
        private System.Windows.Forms.Label lbl_HonorairePatient;
        private System.Windows.Forms.NumericUpDown nud_Tempo;
        private System.Windows.Forms.RadioButton rb_Manual;
        private System.Windows.Forms.RadioButton rb_Automatic;
        private System.Windows.Forms.Button btn_Update;
        private System.Windows.Forms.Label lbl_ActualDebt;
    }
}
