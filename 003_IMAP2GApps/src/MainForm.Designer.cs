namespace LotusToCloud
{
    partial class MainForm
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
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblProduct = new System.Windows.Forms.Label();
            this.lnkNewMigration = new System.Windows.Forms.LinkLabel();
            this.lnkJobList = new System.Windows.Forms.LinkLabel();
            this.cheatSheet = new LotusToCloud.HelpPanel();
            this.pnlMainBody = new System.Windows.Forms.Panel();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.MidnightBlue;
            this.pnlHeader.Controls.Add(this.lnkJobList);
            this.pnlHeader.Controls.Add(this.lnkNewMigration);
            this.pnlHeader.Controls.Add(this.lblProduct);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(900, 56);
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.lblProduct.ForeColor = System.Drawing.Color.White;
            this.lblProduct.Location = new System.Drawing.Point(12, 15);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Text = "QUARENOR Express Migrator For Google Apps";
            // 
            // lnkNewMigration
            // 
            this.lnkNewMigration.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lnkNewMigration.AutoSize = true;
            this.lnkNewMigration.LinkColor = System.Drawing.Color.White;
            this.lnkNewMigration.Location = new System.Drawing.Point(700, 22);
            this.lnkNewMigration.Name = "lnkNewMigration";
            this.lnkNewMigration.Text = "New migration";
            this.lnkNewMigration.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkNewMigration_LinkClicked);
            // 
            // lnkJobList
            // 
            this.lnkJobList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lnkJobList.AutoSize = true;
            this.lnkJobList.LinkColor = System.Drawing.Color.White;
            this.lnkJobList.Location = new System.Drawing.Point(820, 22);
            this.lnkJobList.Name = "lnkJobList";
            this.lnkJobList.Text = "Job list";
            this.lnkJobList.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkJobList_LinkClicked);
            // 
            // cheatSheet
            // 
            this.cheatSheet.Dock = System.Windows.Forms.DockStyle.Left;
            this.cheatSheet.Name = "cheatSheet";
            this.cheatSheet.Size = new System.Drawing.Size(220, 544);
            // 
            // pnlMainBody
            // 
            this.pnlMainBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainBody.Name = "pnlMainBody";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.pnlMainBody);
            this.Controls.Add(this.cheatSheet);
            this.Controls.Add(this.pnlHeader);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.LinkLabel lnkNewMigration;
        private System.Windows.Forms.LinkLabel lnkJobList;
        public LotusToCloud.HelpPanel cheatSheet;
        public System.Windows.Forms.Panel pnlMainBody;
    }
}
