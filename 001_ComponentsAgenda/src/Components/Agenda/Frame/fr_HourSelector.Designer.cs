namespace Components.Agenda.Frame
{
    partial class fr_HourSelector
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
            this.nud_Hour = new System.Windows.Forms.NumericUpDown();
            this.lbl_H = new System.Windows.Forms.Label();
            this.nud_Minute = new System.Windows.Forms.NumericUpDown();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Hour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Minute)).BeginInit();
            this.SuspendLayout();
            // 
            // nud_Hour
            // 
            this.nud_Hour.Location = new System.Drawing.Point(12, 12);
            this.nud_Hour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.nud_Hour.Name = "nud_Hour";
            this.nud_Hour.Size = new System.Drawing.Size(50, 20);
            this.nud_Hour.TabIndex = 0;
            // 
            // lbl_H
            // 
            this.lbl_H.AutoSize = true;
            this.lbl_H.Location = new System.Drawing.Point(68, 14);
            this.lbl_H.Name = "lbl_H";
            this.lbl_H.Size = new System.Drawing.Size(13, 13);
            this.lbl_H.TabIndex = 1;
            this.lbl_H.Text = "h";
            // 
            // nud_Minute
            // 
            this.nud_Minute.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nud_Minute.Location = new System.Drawing.Point(87, 12);
            this.nud_Minute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nud_Minute.Name = "nud_Minute";
            this.nud_Minute.Size = new System.Drawing.Size(50, 20);
            this.nud_Minute.TabIndex = 2;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(12, 44);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(60, 23);
            this.btn_OK.TabIndex = 3;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.Click_OK);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(78, 44);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(60, 23);
            this.btn_Cancel.TabIndex = 4;
            this.btn_Cancel.Text = "Annuler";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // fr_HourSelector
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(150, 79);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.nud_Minute);
            this.Controls.Add(this.lbl_H);
            this.Controls.Add(this.nud_Hour);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fr_HourSelector";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Heure";
            ((System.ComponentModel.ISupportInitialize)(this.nud_Hour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Minute)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.NumericUpDown nud_Hour;
        private System.Windows.Forms.Label lbl_H;
        private System.Windows.Forms.NumericUpDown nud_Minute;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
