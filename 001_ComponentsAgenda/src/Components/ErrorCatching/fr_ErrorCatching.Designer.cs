namespace Components.ErrorCatching
{
    partial class fr_ErrorCatching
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
            this.lbl_Remark = new System.Windows.Forms.Label();
            this.tb_Exception = new System.Windows.Forms.TextBox();
            this.panel_Bottom = new System.Windows.Forms.Panel();
            this.lbl_Address = new System.Windows.Forms.Label();
            this.tb_Address = new System.Windows.Forms.TextBox();
            this.btn_Send = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.panel_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_Remark
            // 
            this.lbl_Remark.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_Remark.Location = new System.Drawing.Point(0, 0);
            this.lbl_Remark.Name = "lbl_Remark";
            this.lbl_Remark.Padding = new System.Windows.Forms.Padding(6);
            this.lbl_Remark.Size = new System.Drawing.Size(484, 45);
            this.lbl_Remark.TabIndex = 0;
            // 
            // tb_Exception
            // 
            this.tb_Exception.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Exception.Location = new System.Drawing.Point(0, 45);
            this.tb_Exception.Multiline = true;
            this.tb_Exception.Name = "tb_Exception";
            this.tb_Exception.ReadOnly = true;
            this.tb_Exception.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tb_Exception.Size = new System.Drawing.Size(484, 181);
            this.tb_Exception.TabIndex = 1;
            this.tb_Exception.WordWrap = false;
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Controls.Add(this.lbl_Address);
            this.panel_Bottom.Controls.Add(this.tb_Address);
            this.panel_Bottom.Controls.Add(this.btn_Send);
            this.panel_Bottom.Controls.Add(this.btn_Close);
            this.panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Bottom.Location = new System.Drawing.Point(0, 226);
            this.panel_Bottom.Name = "panel_Bottom";
            this.panel_Bottom.Size = new System.Drawing.Size(484, 35);
            this.panel_Bottom.TabIndex = 2;
            // 
            // lbl_Address
            // 
            this.lbl_Address.AutoSize = true;
            this.lbl_Address.Location = new System.Drawing.Point(6, 11);
            this.lbl_Address.Name = "lbl_Address";
            this.lbl_Address.Size = new System.Drawing.Size(48, 13);
            this.lbl_Address.TabIndex = 0;
            this.lbl_Address.Text = "Adresse :";
            this.lbl_Address.Visible = false;
            // 
            // tb_Address
            // 
            this.tb_Address.Location = new System.Drawing.Point(60, 8);
            this.tb_Address.Name = "tb_Address";
            this.tb_Address.Size = new System.Drawing.Size(180, 20);
            this.tb_Address.TabIndex = 1;
            this.tb_Address.Visible = false;
            // 
            // btn_Send
            // 
            this.btn_Send.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Send.Location = new System.Drawing.Point(316, 6);
            this.btn_Send.Name = "btn_Send";
            this.btn_Send.Size = new System.Drawing.Size(75, 23);
            this.btn_Send.TabIndex = 2;
            this.btn_Send.Text = "Envoyer";
            this.btn_Send.UseVisualStyleBackColor = true;
            this.btn_Send.Visible = false;
            this.btn_Send.Click += new System.EventHandler(this.Click_Send);
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Close.Location = new System.Drawing.Point(397, 6);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 3;
            this.btn_Close.Text = "Fermer";
            this.btn_Close.UseVisualStyleBackColor = true;
            // 
            // fr_ErrorCatching
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Close;
            this.ClientSize = new System.Drawing.Size(484, 261);
            this.Controls.Add(this.tb_Exception);
            this.Controls.Add(this.lbl_Remark);
            this.Controls.Add(this.panel_Bottom);
            this.Name = "fr_ErrorCatching";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Phoenix - Erreur";
            this.panel_Bottom.ResumeLayout(false);
            this.panel_Bottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lbl_Remark;
        private System.Windows.Forms.TextBox tb_Exception;
        private System.Windows.Forms.Panel panel_Bottom;
        private System.Windows.Forms.Label lbl_Address;
        private System.Windows.Forms.TextBox tb_Address;
        private System.Windows.Forms.Button btn_Send;
        private System.Windows.Forms.Button btn_Close;
    }
}
