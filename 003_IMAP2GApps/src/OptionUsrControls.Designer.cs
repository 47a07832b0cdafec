namespace LotusToCloud
{
    partial class OptionUsrControls
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlheadingPanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.OuterPanel = new System.Windows.Forms.Panel();
            this.LotusNotesPanel = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbtnNsfToGoogle = new System.Windows.Forms.RadioButton();
            this.lblTipForNsfToGoogle = new System.Windows.Forms.Label();
            this.rbtnOutlookToGoogle = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.rbIMAPToGoogleApps = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblnote = new System.Windows.Forms.Label();
            this.OutlookPanel = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.pnlAction = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlheadingPanel.SuspendLayout();
            this.OuterPanel.SuspendLayout();
            this.LotusNotesPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.OutlookPanel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pnlAction.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.pnlheadingPanel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.OuterPanel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlAction, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel1_Paint);
            // 
            // pnlheadingPanel
            // 
            this.pnlheadingPanel.BackColor = System.Drawing.Color.AliceBlue;
            this.pnlheadingPanel.Controls.Add(this.label2);
            this.pnlheadingPanel.Controls.Add(this.label1);
            this.pnlheadingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlheadingPanel.Name = "pnlheadingPanel";
            this.pnlheadingPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlheadingPanel_Paint);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Text = "Step 1: Select the migration option.";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 38);
            this.label2.Name = "label2";
            this.label2.Text = "Choose the source of the mailboxes to move into your Google Apps domain.";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // OuterPanel
            // 
            this.OuterPanel.Controls.Add(this.LotusNotesPanel);
            this.OuterPanel.Controls.Add(this.OutlookPanel);
            this.OuterPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OuterPanel.Name = "OuterPanel";
            // 
            // LotusNotesPanel
            // 
            this.LotusNotesPanel.Controls.Add(this.panel2);
            this.LotusNotesPanel.Controls.Add(this.groupBox1);
            this.LotusNotesPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LotusNotesPanel.Name = "LotusNotesPanel";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbtnNsfToGoogle);
            this.groupBox1.Controls.Add(this.lblTipForNsfToGoogle);
            this.groupBox1.Controls.Add(this.rbtnOutlookToGoogle);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.rbIMAPToGoogleApps);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(640, 250);
            this.groupBox1.Text = "Migration option";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // rbtnNsfToGoogle
            // 
            this.rbtnNsfToGoogle.AutoSize = true;
            this.rbtnNsfToGoogle.Location = new System.Drawing.Point(20, 28);
            this.rbtnNsfToGoogle.Name = "rbtnNsfToGoogle";
            this.rbtnNsfToGoogle.Text = "Lotus Notes (NSF files) to Google Apps";
            this.rbtnNsfToGoogle.CheckedChanged += new System.EventHandler(this.rbtnNsfToGoogle_CheckedChanged);
            // 
            // lblTipForNsfToGoogle
            // 
            this.lblTipForNsfToGoogle.AutoSize = true;
            this.lblTipForNsfToGoogle.ForeColor = System.Drawing.Color.DimGray;
            this.lblTipForNsfToGoogle.Location = new System.Drawing.Point(38, 52);
            this.lblTipForNsfToGoogle.Name = "lblTipForNsfToGoogle";
            this.lblTipForNsfToGoogle.Text = "Mails, contacts, groups and calendar entries of Lotus Notes mail files.";
            this.lblTipForNsfToGoogle.Click += new System.EventHandler(this.lblTipForNsfToGoogle_Click);
            // 
            // rbtnOutlookToGoogle
            // 
            this.rbtnOutlookToGoogle.AutoSize = true;
            this.rbtnOutlookToGoogle.Location = new System.Drawing.Point(20, 98);
            this.rbtnOutlookToGoogle.Name = "rbtnOutlookToGoogle";
            this.rbtnOutlookToGoogle.Text = "Outlook (PST files) to Google Apps";
            this.rbtnOutlookToGoogle.CheckedChanged += new System.EventHandler(this.rbtnOutlookToGoogle_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.DimGray;
            this.label4.Location = new System.Drawing.Point(38, 122);
            this.label4.Name = "label4";
            this.label4.Text = "Mails, contacts, distribution lists and appointments of Outlook data files.";
            // 
            // rbIMAPToGoogleApps
            // 
            this.rbIMAPToGoogleApps.AutoSize = true;
            this.rbIMAPToGoogleApps.Location = new System.Drawing.Point(20, 168);
            this.rbIMAPToGoogleApps.Name = "rbIMAPToGoogleApps";
            this.rbIMAPToGoogleApps.Text = "IMAP accounts to Google Apps";
            this.rbIMAPToGoogleApps.CheckedChanged += new System.EventHandler(this.rbIMAPToGoogleApps_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.DimGray;
            this.label5.Location = new System.Drawing.Point(38, 192);
            this.label5.Name = "label5";
            this.label5.Text = "The mails of the folders of IMAP accounts.";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblnote);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";
            // 
            // lblnote
            // 
            this.lblnote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblnote.ForeColor = System.Drawing.Color.DimGray;
            this.lblnote.Name = "lblnote";
            this.lblnote.Padding = new System.Windows.Forms.Padding(10);
            this.lblnote.Text = "Note: the demo edition moves at most 15 items of each kind per mailbox.";
            this.lblnote.Click += new System.EventHandler(this.lblnote_Click);
            // 
            // OutlookPanel
            // 
            this.OutlookPanel.Controls.Add(this.groupBox3);
            this.OutlookPanel.Controls.Add(this.groupBox2);
            this.OutlookPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OutlookPanel.Name = "OutlookPanel";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(640, 120);
            this.groupBox2.Text = "Outlook (PST files) to Google Apps";
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(10);
            this.label3.Text = "Moves the mails, contacts, distribution lists and appointments of Outlook data files (PST) into Google Apps.";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Name = "groupBox3";
            // 
            // pnlAction
            // 
            this.pnlAction.Controls.Add(this.panel1);
            this.pnlAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAction.Name = "pnlAction";
            this.pnlAction.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlAction_Paint);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnNext);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(190, 44);
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(10, 10);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(80, 26);
            this.btnNext.Text = "Next >";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(100, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // OptionUsrControls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "OptionUsrControls";
            this.Size = new System.Drawing.Size(680, 544);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlheadingPanel.ResumeLayout(false);
            this.pnlheadingPanel.PerformLayout();
            this.OuterPanel.ResumeLayout(false);
            this.LotusNotesPanel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.OutlookPanel.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.pnlAction.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
