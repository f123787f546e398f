namespace PhoenixPics.GUI
{
    partial class fr_Remarks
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
            this.pb_Thumb = new System.Windows.Forms.PictureBox();
            this.tb_Remark = new System.Windows.Forms.TextBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            ( (System.ComponentModel.ISupportInitialize)( this.pb_Thumb ) ).BeginInit();
            this.SuspendLayout();
            // 
            // pb_Thumb
            // 
            this.pb_Thumb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_Thumb.Location = new System.Drawing.Point( 12, 12 );
            this.pb_Thumb.Name = "pb_Thumb";
            this.pb_Thumb.Size = new System.Drawing.Size( 102, 102 );
            this.pb_Thumb.TabIndex = 0;
            this.pb_Thumb.TabStop = false;
            // 
            // tb_Remark
            // 
            this.tb_Remark.Location = new System.Drawing.Point( 120, 12 );
            this.tb_Remark.Multiline = true;
            this.tb_Remark.Name = "tb_Remark";
            this.tb_Remark.Size = new System.Drawing.Size( 260, 102 );
            this.tb_Remark.TabIndex = 1;
            // 
            // btn_OK
            // 
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point( 224, 120 );
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size( 75, 23 );
            this.btn_OK.TabIndex = 2;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point( 305, 120 );
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size( 75, 23 );
            this.btn_Cancel.TabIndex = 3;
            this.btn_Cancel.Text = "Annuler";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // fr_Remarks
            // 
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size( 392, 155 );
            this.Controls.Add( this.pb_Thumb );
            this.Controls.Add( this.tb_Remark );
            this.Controls.Add( this.btn_OK );
            this.Controls.Add( this.btn_Cancel );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fr_Remarks";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Remarque sur la photo";
            ( (System.ComponentModel.ISupportInitialize)( this.pb_Thumb ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox pb_Thumb;
        private System.Windows.Forms.TextBox tb_Remark;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
