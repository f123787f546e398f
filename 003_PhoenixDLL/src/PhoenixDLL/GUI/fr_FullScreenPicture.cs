/*
 * Shows one image in a borderless, black, maximized window that stays on top of other windows and
 * has no taskbar entry. The caller sets Image and shows the form. A double-click on the picture or
 * on the form itself closes it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using PhoenixDLL.Class.Managers;
using Utils;
using Utils.Log;

namespace PhoenixDLL.GUI {
    public class fr_FullScreenPicture : System.Windows.Forms.Form {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PictureBox pb_Image;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.pb_Image = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
            this.SuspendLayout();
            // 
            // pb_Image
            // 
            this.pb_Image.Dock = DockStyle.Fill;
            this.pb_Image.Location = new System.Drawing.Point(0, 0);
            this.pb_Image.Name = "pb_Image";
            this.pb_Image.Size = new System.Drawing.Size(292, 273);
            this.pb_Image.SizeMode = PictureBoxSizeMode.Zoom;
            this.pb_Image.TabIndex = 0;
            this.pb_Image.TabStop = false;
            this.pb_Image.DoubleClick += new System.EventHandler(this.EventDoubleClick_PictureBox);
            // 
            // fr_FullScreenPicture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Controls.Add(this.pb_Image);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "fr_FullScreenPicture";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.WindowState = FormWindowState.Maximized;
            this.DoubleClick += new System.EventHandler(this.EventDoubleClick_Frame);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
            this.ResumeLayout(false);
        }

        public fr_FullScreenPicture() { InitializeComponent(); }

        public Image Image { get { return pb_Image.Image; } set { pb_Image.Image = value;} }

        private void EventDoubleClick_PictureBox(object sender, System.EventArgs e) { this.Close(); }
        private void EventDoubleClick_Frame(object sender, System.EventArgs e) { this.Close(); }
    }
}
