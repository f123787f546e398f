namespace Components.SplashBar
{
    partial class fr_Splash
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
            this.lbl_Title = new System.Windows.Forms.Label();
            this.pb_Progress = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lbl_Title
            // 
            this.lbl_Title.Font = new System.Drawing.Font("Times New Roman", 14F);
            this.lbl_Title.Location = new System.Drawing.Point(12, 9);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(296, 30);
            this.lbl_Title.TabIndex = 0;
            this.lbl_Title.Text = "Phoenix - chargement...";
            this.lbl_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pb_Progress
            // 
            this.pb_Progress.Location = new System.Drawing.Point(12, 45);
            this.pb_Progress.Name = "pb_Progress";
            this.pb_Progress.Size = new System.Drawing.Size(296, 20);
            this.pb_Progress.TabIndex = 1;
            // 
            // fr_Splash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(320, 77);
            this.ControlBox = false;
            this.Controls.Add(this.pb_Progress);
            this.Controls.Add(this.lbl_Title);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "fr_Splash";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Label lbl_Title;
        internal System.Windows.Forms.ProgressBar pb_Progress;
    }
}
