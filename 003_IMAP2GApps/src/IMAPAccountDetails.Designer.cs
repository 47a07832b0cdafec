namespace LotusToCloud
{
    partial class IMAPAccountDetails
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlheadingPanel = new System.Windows.Forms.Panel();
            this.lblHeading = new System.Windows.Forms.Label();
            this.lblSubHeading = new System.Windows.Forms.Label();
            this.pnlBody = new System.Windows.Forms.Panel();
            this.grpAccounts = new System.Windows.Forms.GroupBox();
            this.dgvAccounts = new System.Windows.Forms.DataGridView();
            this.colIMAPUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIMAPPassword = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGoogleUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGooglePassword = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblDomain = new System.Windows.Forms.Label();
            this.grpFilters = new System.Windows.Forms.GroupBox();
            this.chkExcludeSent = new System.Windows.Forms.CheckBox();
            this.chkExcludeDeleted = new System.Windows.Forms.CheckBox();
            this.chkMailInterval = new System.Windows.Forms.CheckBox();
            this.dtpMailFrom = new System.Windows.Forms.DateTimePicker();
            this.lblMailTo = new System.Windows.Forms.Label();
            this.dtpMailTo = new System.Windows.Forms.DateTimePicker();
            this.grpServer = new System.Windows.Forms.GroupBox();
            this.lblServer = new System.Windows.Forms.Label();
            this.txtIMAPServer = new System.Windows.Forms.TextBox();
            this.lblServerTip = new System.Windows.Forms.Label();
            this.pnlAction = new System.Windows.Forms.Panel();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlheadingPanel.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.grpAccounts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAccounts)).BeginInit();
            this.grpFilters.SuspendLayout();
            this.grpServer.SuspendLayout();
            this.pnlAction.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.pnlheadingPanel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlBody, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlAction, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            // 
            // pnlheadingPanel
            // 
            this.pnlheadingPanel.BackColor = System.Drawing.Color.AliceBlue;
            this.pnlheadingPanel.Controls.Add(this.lblSubHeading);
            this.pnlheadingPanel.Controls.Add(this.lblHeading);
            this.pnlheadingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlheadingPanel.Name = "pnlheadingPanel";
            // 
            // lblHeading
            // 
            this.lblHeading.AutoSize = true;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lblHeading.Location = new System.Drawing.Point(10, 10);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Text = "Step 2: IMAP accounts to move.";
            // 
            // lblSubHeading
            // 
            this.lblSubHeading.AutoSize = true;
            this.lblSubHeading.Location = new System.Drawing.Point(12, 38);
            this.lblSubHeading.Name = "lblSubHeading";
            this.lblSubHeading.Text = "Give the IMAP server and, for each account, its IMAP user and the Google user that receives its mails.";
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.grpAccounts);
            this.pnlBody.Controls.Add(this.grpFilters);
            this.pnlBody.Controls.Add(this.grpServer);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Name = "pnlBody";
            // 
            // grpServer
            // 
            this.grpServer.Controls.Add(this.lblServerTip);
            this.grpServer.Controls.Add(this.txtIMAPServer);
            this.grpServer.Controls.Add(this.lblServer);
            this.grpServer.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpServer.Name = "grpServer";
            this.grpServer.Size = new System.Drawing.Size(680, 56);
            this.grpServer.Text = "IMAP server";
            // 
            // lblServer
            // 
            this.lblServer.AutoSize = true;
            this.lblServer.Location = new System.Drawing.Point(12, 24);
            this.lblServer.Name = "lblServer";
            this.lblServer.Text = "Server:";
            // 
            // txtIMAPServer
            // 
            this.txtIMAPServer.Location = new System.Drawing.Point(70, 21);
            this.txtIMAPServer.Name = "txtIMAPServer";
            this.txtIMAPServer.Size = new System.Drawing.Size(220, 20);
            // 
            // lblServerTip
            // 
            this.lblServerTip.AutoSize = true;
            this.lblServerTip.ForeColor = System.Drawing.Color.DimGray;
            this.lblServerTip.Location = new System.Drawing.Point(300, 24);
            this.lblServerTip.Name = "lblServerTip";
            this.lblServerTip.Text = "e.g. imap.example.org, or host:port for another port than 143";
            // 
            // grpAccounts
            // 
            this.grpAccounts.Controls.Add(this.dgvAccounts);
            this.grpAccounts.Controls.Add(this.lblDomain);
            this.grpAccounts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAccounts.Name = "grpAccounts";
            this.grpAccounts.Text = "Accounts";
            // 
            // lblDomain
            // 
            this.lblDomain.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDomain.ForeColor = System.Drawing.Color.DimGray;
            this.lblDomain.Name = "lblDomain";
            this.lblDomain.Size = new System.Drawing.Size(674, 20);
            this.lblDomain.Text = "Google users of the domain";
            // 
            // dgvAccounts
            // 
            this.dgvAccounts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAccounts.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvAccounts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAccounts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIMAPUser,
            this.colIMAPPassword,
            this.colGoogleUser,
            this.colGooglePassword});
            this.dgvAccounts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAccounts.Name = "dgvAccounts";
            this.dgvAccounts.RowHeadersWidth = 24;
            this.dgvAccounts.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvAccounts_CellFormatting);
            this.dgvAccounts.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvAccounts_EditingControlShowing);
            // 
            // colIMAPUser
            // 
            this.colIMAPUser.HeaderText = "IMAP user";
            this.colIMAPUser.Name = "colIMAPUser";
            // 
            // colIMAPPassword
            // 
            this.colIMAPPassword.HeaderText = "IMAP password";
            this.colIMAPPassword.Name = "colIMAPPassword";
            // 
            // colGoogleUser
            // 
            this.colGoogleUser.HeaderText = "Google user";
            this.colGoogleUser.Name = "colGoogleUser";
            // 
            // colGooglePassword
            // 
            this.colGooglePassword.HeaderText = "Google password";
            this.colGooglePassword.Name = "colGooglePassword";
            // 
            // grpFilters
            // 
            this.grpFilters.Controls.Add(this.dtpMailTo);
            this.grpFilters.Controls.Add(this.lblMailTo);
            this.grpFilters.Controls.Add(this.dtpMailFrom);
            this.grpFilters.Controls.Add(this.chkMailInterval);
            this.grpFilters.Controls.Add(this.chkExcludeDeleted);
            this.grpFilters.Controls.Add(this.chkExcludeSent);
            this.grpFilters.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grpFilters.Name = "grpFilters";
            this.grpFilters.Size = new System.Drawing.Size(680, 80);
            this.grpFilters.Text = "Mail filters";
            // 
            // chkExcludeSent
            // 
            this.chkExcludeSent.AutoSize = true;
            this.chkExcludeSent.Location = new System.Drawing.Point(12, 22);
            this.chkExcludeSent.Name = "chkExcludeSent";
            this.chkExcludeSent.Text = "Exclude sent items";
            // 
            // chkExcludeDeleted
            // 
            this.chkExcludeDeleted.AutoSize = true;
            this.chkExcludeDeleted.Location = new System.Drawing.Point(200, 22);
            this.chkExcludeDeleted.Name = "chkExcludeDeleted";
            this.chkExcludeDeleted.Text = "Exclude deleted items";
            // 
            // chkMailInterval
            // 
            this.chkMailInterval.AutoSize = true;
            this.chkMailInterval.Location = new System.Drawing.Point(12, 50);
            this.chkMailInterval.Name = "chkMailInterval";
            this.chkMailInterval.Text = "Only mails received from";
            // 
            // dtpMailFrom
            // 
            this.dtpMailFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpMailFrom.Location = new System.Drawing.Point(200, 47);
            this.dtpMailFrom.Name = "dtpMailFrom";
            this.dtpMailFrom.Size = new System.Drawing.Size(110, 20);
            // 
            // lblMailTo
            // 
            this.lblMailTo.AutoSize = true;
            this.lblMailTo.Location = new System.Drawing.Point(320, 51);
            this.lblMailTo.Name = "lblMailTo";
            this.lblMailTo.Text = "to";
            // 
            // dtpMailTo
            // 
            this.dtpMailTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpMailTo.Location = new System.Drawing.Point(345, 47);
            this.dtpMailTo.Name = "dtpMailTo";
            this.dtpMailTo.Size = new System.Drawing.Size(110, 20);
            // 
            // pnlAction
            // 
            this.pnlAction.Controls.Add(this.pnlButtons);
            this.pnlAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAction.Name = "pnlAction";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnPrevious);
            this.pnlButtons.Controls.Add(this.btnNext);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(280, 44);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(10, 10);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(80, 26);
            this.btnPrevious.Text = "< Previous";
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(100, 10);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(80, 26);
            this.btnNext.Text = "Next >";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(190, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // IMAPAccountDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "IMAPAccountDetails";
            this.Size = new System.Drawing.Size(680, 544);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlheadingPanel.ResumeLayout(false);
            this.pnlheadingPanel.PerformLayout();
            this.pnlBody.ResumeLayout(false);
            this.grpAccounts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAccounts)).EndInit();
            this.grpFilters.ResumeLayout(false);
            this.grpFilters.PerformLayout();
            this.grpServer.ResumeLayout(false);
            this.grpServer.PerformLayout();
            this.pnlAction.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pnlheadingPanel;
        private System.Windows.Forms.Label lblHeading;
        private System.Windows.Forms.Label lblSubHeading;
        private System.Windows.Forms.Panel pnlBody;
        private System.Windows.Forms.GroupBox grpServer;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.TextBox txtIMAPServer;
        private System.Windows.Forms.Label lblServerTip;
        private System.Windows.Forms.GroupBox grpAccounts;
        private System.Windows.Forms.Label lblDomain;
        private System.Windows.Forms.DataGridView dgvAccounts;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIMAPUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIMAPPassword;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGoogleUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGooglePassword;
        private System.Windows.Forms.GroupBox grpFilters;
        private System.Windows.Forms.CheckBox chkExcludeSent;
        private System.Windows.Forms.CheckBox chkExcludeDeleted;
        private System.Windows.Forms.CheckBox chkMailInterval;
        private System.Windows.Forms.DateTimePicker dtpMailFrom;
        private System.Windows.Forms.Label lblMailTo;
        private System.Windows.Forms.DateTimePicker dtpMailTo;
        private System.Windows.Forms.Panel pnlAction;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnCancel;
    }
}
