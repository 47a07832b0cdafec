namespace LotusToCloud
{
    partial class DomainNameValidationForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.FirstPanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.SecondPanel = new System.Windows.Forms.Panel();
            this.lbl_DomainName = new System.Windows.Forms.Label();
            this.DomainNameTxtBox = new System.Windows.Forms.TextBox();
            this.btn_Validate = new System.Windows.Forms.Button();
            this.ValidatingPictureBox = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.BottomPanel = new System.Windows.Forms.Panel();
            this.btn_Help = new System.Windows.Forms.Button();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.FirstPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SecondPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ValidatingPictureBox)).BeginInit();
            this.BottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // FirstPanel
            // 
            this.FirstPanel.BackColor = System.Drawing.Color.MidnightBlue;
            this.FirstPanel.Controls.Add(this.label1);
            this.FirstPanel.Controls.Add(this.pictureBox1);
            this.FirstPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.FirstPanel.Name = "FirstPanel";
            this.FirstPanel.Size = new System.Drawing.Size(440, 50);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(12, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(52, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Google Apps domain";
            // 
            // SecondPanel
            // 
            this.SecondPanel.Controls.Add(this.lbl_DomainName);
            this.SecondPanel.Controls.Add(this.DomainNameTxtBox);
            this.SecondPanel.Controls.Add(this.btn_Validate);
            this.SecondPanel.Controls.Add(this.ValidatingPictureBox);
            this.SecondPanel.Controls.Add(this.label2);
            this.SecondPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SecondPanel.Name = "SecondPanel";
            // 
            // lbl_DomainName
            // 
            this.lbl_DomainName.AutoSize = true;
            this.lbl_DomainName.Location = new System.Drawing.Point(12, 27);
            this.lbl_DomainName.Name = "lbl_DomainName";
            this.lbl_DomainName.Text = "Domain name :";
            // 
            // DomainNameTxtBox
            // 
            this.DomainNameTxtBox.Location = new System.Drawing.Point(110, 24);
            this.DomainNameTxtBox.Name = "DomainNameTxtBox";
            this.DomainNameTxtBox.Size = new System.Drawing.Size(200, 20);
            this.DomainNameTxtBox.TabIndex = 0;
            // 
            // btn_Validate
            // 
            this.btn_Validate.Location = new System.Drawing.Point(320, 22);
            this.btn_Validate.Name = "btn_Validate";
            this.btn_Validate.Size = new System.Drawing.Size(75, 24);
            this.btn_Validate.TabIndex = 1;
            this.btn_Validate.Text = "Validate";
            this.btn_Validate.Click += new System.EventHandler(this.btn_Validate_Click);
            // 
            // ValidatingPictureBox
            // 
            this.ValidatingPictureBox.Location = new System.Drawing.Point(401, 26);
            this.ValidatingPictureBox.Name = "ValidatingPictureBox";
            this.ValidatingPictureBox.Size = new System.Drawing.Size(16, 16);
            this.ValidatingPictureBox.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.DimGray;
            this.label2.Location = new System.Drawing.Point(110, 52);
            this.label2.Name = "label2";
            this.label2.Text = "e.g. example.com; validate it, then press OK.";
            // 
            // BottomPanel
            // 
            this.BottomPanel.Controls.Add(this.btn_Help);
            this.BottomPanel.Controls.Add(this.btn_Ok);
            this.BottomPanel.Controls.Add(this.btn_Cancel);
            this.BottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.Size = new System.Drawing.Size(440, 44);
            // 
            // btn_Help
            // 
            this.btn_Help.Location = new System.Drawing.Point(12, 10);
            this.btn_Help.Name = "btn_Help";
            this.btn_Help.Size = new System.Drawing.Size(75, 24);
            this.btn_Help.TabIndex = 4;
            this.btn_Help.Text = "Help";
            this.btn_Help.Click += new System.EventHandler(this.btn_Help_Click);
            // 
            // btn_Ok
            // 
            this.btn_Ok.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btn_Ok.Location = new System.Drawing.Point(272, 10);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(75, 24);
            this.btn_Ok.TabIndex = 2;
            this.btn_Ok.Text = "OK";
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btn_Cancel.Location = new System.Drawing.Point(353, 10);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 24);
            this.btn_Cancel.TabIndex = 3;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click_1);
            // 
            // DomainNameValidationForm
            // 
            this.ClientSize = new System.Drawing.Size(440, 174);
            this.Controls.Add(this.SecondPanel);
            this.Controls.Add(this.BottomPanel);
            this.Controls.Add(this.FirstPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DomainNameValidationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = MessageClass.Caption;
            this.Load += new System.EventHandler(this.DomainNameValidationForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DomainNameValidationForm_FormClosing);
            this.FirstPanel.ResumeLayout(false);
            this.FirstPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.SecondPanel.ResumeLayout(false);
            this.SecondPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ValidatingPictureBox)).EndInit();
            this.BottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
