namespace PhoenixDLL.GUI.Seekers
{
    partial class fr_DoctorSeeker
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlp_Info;
        private System.Windows.Forms.GroupBox gb_Name;
        private System.Windows.Forms.GroupBox gb_Surname;
        private System.Windows.Forms.GroupBox gb_Speciality;
        internal System.Windows.Forms.RadioButton rb_Medic;
        internal System.Windows.Forms.RadioButton rb_Homeopath;
        internal System.Windows.Forms.TextBox tb_Nom;
        internal System.Windows.Forms.TextBox tb_Prenom;
        public System.Windows.Forms.Button btn_NoneDoctor;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlp_Info = new System.Windows.Forms.TableLayoutPanel();
            this.gb_Name = new System.Windows.Forms.GroupBox();
            this.tb_Nom = new System.Windows.Forms.TextBox();
            this.gb_Surname = new System.Windows.Forms.GroupBox();
            this.tb_Prenom = new System.Windows.Forms.TextBox();
            this.gb_Speciality = new System.Windows.Forms.GroupBox();
            this.btn_NoneDoctor = new System.Windows.Forms.Button();
            this.rb_Homeopath = new System.Windows.Forms.RadioButton();
            this.rb_Medic = new System.Windows.Forms.RadioButton();
            this.tlp_Info.SuspendLayout();
            this.gb_Name.SuspendLayout();
            this.gb_Surname.SuspendLayout();
            this.gb_Speciality.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_Info
            // 
            this.tlp_Info.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlp_Info.ColumnCount = 2;
            this.tlp_Info.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Info.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 233F));
            this.tlp_Info.Controls.Add(this.gb_Name, 0, 0);
            this.tlp_Info.Controls.Add(this.gb_Surname, 0, 1);
            this.tlp_Info.Controls.Add(this.gb_Speciality, 1, 0);
            this.tlp_Info.Location = new System.Drawing.Point(0, 2);
            this.tlp_Info.Name = "tlp_Info";
            this.tlp_Info.RowCount = 2;
            this.tlp_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlp_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlp_Info.Size = new System.Drawing.Size(517, 86);
            this.tlp_Info.TabIndex = 0;
            // 
            // gb_Name
            // 
            this.gb_Name.Controls.Add(this.tb_Nom);
            this.gb_Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Name.Location = new System.Drawing.Point(3, 3);
            this.gb_Name.Name = "gb_Name";
            this.gb_Name.Size = new System.Drawing.Size(278, 37);
            this.gb_Name.TabIndex = 0;
            this.gb_Name.TabStop = false;
            this.gb_Name.Text = "Nom";
            // 
            // tb_Nom
            // 
            this.tb_Nom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Nom.Location = new System.Drawing.Point(3, 16);
            this.tb_Nom.Name = "tb_Nom";
            this.tb_Nom.Size = new System.Drawing.Size(272, 20);
            this.tb_Nom.TabIndex = 0;
            this.tb_Nom.TextChanged += new System.EventHandler(this.Event_TextChanged);
            // 
            // gb_Surname
            // 
            this.gb_Surname.Controls.Add(this.tb_Prenom);
            this.gb_Surname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Surname.Location = new System.Drawing.Point(3, 46);
            this.gb_Surname.Name = "gb_Surname";
            this.gb_Surname.Size = new System.Drawing.Size(278, 37);
            this.gb_Surname.TabIndex = 1;
            this.gb_Surname.TabStop = false;
            this.gb_Surname.Text = "Prénom";
            // 
            // tb_Prenom
            // 
            this.tb_Prenom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Prenom.Location = new System.Drawing.Point(3, 16);
            this.tb_Prenom.Name = "tb_Prenom";
            this.tb_Prenom.Size = new System.Drawing.Size(272, 20);
            this.tb_Prenom.TabIndex = 0;
            this.tb_Prenom.TextChanged += new System.EventHandler(this.Event_TextChanged);
            // 
            // gb_Speciality
            // 
            this.gb_Speciality.Controls.Add(this.btn_NoneDoctor);
            this.gb_Speciality.Controls.Add(this.rb_Homeopath);
            this.gb_Speciality.Controls.Add(this.rb_Medic);
            this.gb_Speciality.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Speciality.Location = new System.Drawing.Point(287, 3);
            this.gb_Speciality.Name = "gb_Speciality";
            this.tlp_Info.SetRowSpan(this.gb_Speciality, 2);
            this.gb_Speciality.Size = new System.Drawing.Size(227, 80);
            this.gb_Speciality.TabIndex = 1;
            this.gb_Speciality.TabStop = false;
            this.gb_Speciality.Text = "Spécialité";
            // 
            // btn_NoneDoctor
            // 
            this.btn_NoneDoctor.Location = new System.Drawing.Point(7, 51);
            this.btn_NoneDoctor.Name = "btn_NoneDoctor";
            this.btn_NoneDoctor.Size = new System.Drawing.Size(214, 23);
            this.btn_NoneDoctor.TabIndex = 2;
            this.btn_NoneDoctor.Text = "Sans Médecin";
            this.btn_NoneDoctor.UseVisualStyleBackColor = true;
            this.btn_NoneDoctor.Click += new System.EventHandler(this.Event_NoneDoctor);
            // 
            // rb_Homeopath
            // 
            this.rb_Homeopath.AutoSize = true;
            this.rb_Homeopath.Location = new System.Drawing.Point(124, 23);
            this.rb_Homeopath.Name = "rb_Homeopath";
            this.rb_Homeopath.Size = new System.Drawing.Size(86, 17);
            this.rb_Homeopath.TabIndex = 1;
            this.rb_Homeopath.Text = "Homéopathe";
            this.rb_Homeopath.UseVisualStyleBackColor = true;
            this.rb_Homeopath.CheckedChanged += new System.EventHandler(this.Event_CheckedChanged);
            // 
            // rb_Medic
            // 
            this.rb_Medic.AutoSize = true;
            this.rb_Medic.Checked = true;
            this.rb_Medic.Location = new System.Drawing.Point(16, 23);
            this.rb_Medic.Name = "rb_Medic";
            this.rb_Medic.Size = new System.Drawing.Size(101, 17);
            this.rb_Medic.TabIndex = 0;
            this.rb_Medic.TabStop = true;
            this.rb_Medic.Text = "Médecin traitant";
            this.rb_Medic.UseVisualStyleBackColor = true;
            this.rb_Medic.CheckedChanged += new System.EventHandler(this.Event_CheckedChanged);
            // 
            // fr_DoctorSeeker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(517, 712);
            this.Controls.Add(this.tlp_Info);
            this.Name = "fr_DoctorSeeker";
            this.Controls.SetChildIndex(this.tlp_Info, 0);
            this.tlp_Info.ResumeLayout(false);
            this.gb_Name.ResumeLayout(false);
            this.gb_Name.PerformLayout();
            this.gb_Surname.ResumeLayout(false);
            this.gb_Surname.PerformLayout();
            this.gb_Speciality.ResumeLayout(false);
            this.gb_Speciality.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
