/*
 * A borderless, topmost 348×180 window, centered on screen and hidden from the taskbar, that shows
 * only an image resource as its background; it has no controls and no control box.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LotusToCloud
{
    public class SplashIMAP : Form
    {
        private System.ComponentModel.IContainer components = null;

        public SplashIMAP()
        {
            InitializeComponent();            
        }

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
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::LotusToCloud.Properties.Resources.splash_imap_to_googleapps;
            this.ClientSize = new System.Drawing.Size(348, 180);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashIMAP";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SplashOutlook";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
