namespace LotusToCloud
{
    partial class FilterUsrCntrl
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlHeading = new System.Windows.Forms.Panel();
            this.lblFilterHeader = new System.Windows.Forms.Label();
            this.lblFilterInfo = new System.Windows.Forms.Label();
            this.pnlBody = new System.Windows.Forms.Panel();
            this.grpItems = new System.Windows.Forms.GroupBox();
            this.chkMail = new System.Windows.Forms.CheckBox();
            this.chkContacts = new System.Windows.Forms.CheckBox();
            this.chkCalendar = new System.Windows.Forms.CheckBox();
            this.chkSharedContacts = new System.Windows.Forms.CheckBox();
            this.grpMailFilters = new System.Windows.Forms.GroupBox();
            this.chkDeletedItems = new System.Windows.Forms.CheckBox();
            this.chkSentItems = new System.Windows.Forms.CheckBox();
            this.chkDateFilter = new System.Windows.Forms.CheckBox();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.chkExcludeFolders = new System.Windows.Forms.CheckBox();
            this.txtExcludeFolders = new System.Windows.Forms.TextBox();
            this.lblExcludeInfo = new System.Windows.Forms.Label();
            this.pnlAction = new System.Windows.Forms.Panel();
            this.pnlActionButtons = new System.Windows.Forms.Panel();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlHeading.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.grpItems.SuspendLayout();
            this.grpMailFilters.SuspendLayout();
            this.pnlAction.SuspendLayout();
            this.pnlActionButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.pnlHeading, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlBody, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlAction, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            // 
            // pnlHeading
            // 
            this.pnlHeading.BackColor = System.Drawing.Color.AliceBlue;
            this.pnlHeading.Controls.Add(this.lblFilterHeader);
            this.pnlHeading.Controls.Add(this.lblFilterInfo);
            this.pnlHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHeading.Name = "pnlHeading";
            // 
            // lblFilterHeader
            // 
            this.lblFilterHeader.AutoSize = true;
            this.lblFilterHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lblFilterHeader.Location = new System.Drawing.Point(10, 10);
            this.lblFilterHeader.Name = "lblFilterHeader";
            this.lblFilterHeader.Text = "Step 3: Apply filters for Lotus Notes to Google Apps.";
            // 
            // lblFilterInfo
            // 
            this.lblFilterInfo.AutoSize = true;
            this.lblFilterInfo.Location = new System.Drawing.Point(12, 38);
            this.lblFilterInfo.Name = "lblFilterInfo";
            this.lblFilterInfo.Text = "Choose what to migrate and which mails to leave out, then Start.";
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.grpMailFilters);
            this.pnlBody.Controls.Add(this.grpItems);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Padding = new System.Windows.Forms.Padding(6);
            // 
            // grpItems
            // 
            this.grpItems.Controls.Add(this.chkMail);
            this.grpItems.Controls.Add(this.chkContacts);
            this.grpItems.Controls.Add(this.chkCalendar);
            this.grpItems.Controls.Add(this.chkSharedContacts);
            this.grpItems.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpItems.Name = "grpItems";
            this.grpItems.Size = new System.Drawing.Size(660, 104);
            this.grpItems.Text = "Migrate";
            // 
            // chkMail
            // 
            this.chkMail.AutoSize = true;
            this.chkMail.Location = new System.Drawing.Point(20, 22);
            this.chkMail.Name = "chkMail";
            this.chkMail.Text = "Mails";
            // 
            // chkContacts
            // 
            this.chkContacts.AutoSize = true;
            this.chkContacts.Location = new System.Drawing.Point(20, 46);
            this.chkContacts.Name = "chkContacts";
            this.chkContacts.Text = "Contacts";
            // 
            // chkCalendar
            // 
            this.chkCalendar.AutoSize = true;
            this.chkCalendar.Location = new System.Drawing.Point(20, 70);
            this.chkCalendar.Name = "chkCalendar";
            this.chkCalendar.Text = "Calendar";
            // 
            // chkSharedContacts
            // 
            this.chkSharedContacts.AutoSize = true;
            this.chkSharedContacts.Location = new System.Drawing.Point(190, 46);
            this.chkSharedContacts.Name = "chkSharedContacts";
            this.chkSharedContacts.Text = "Contacts as shared contacts of the domain";
            // 
            // grpMailFilters
            // 
            this.grpMailFilters.Controls.Add(this.chkDeletedItems);
            this.grpMailFilters.Controls.Add(this.chkSentItems);
            this.grpMailFilters.Controls.Add(this.chkDateFilter);
            this.grpMailFilters.Controls.Add(this.dtpFrom);
            this.grpMailFilters.Controls.Add(this.lblTo);
            this.grpMailFilters.Controls.Add(this.dtpTo);
            this.grpMailFilters.Controls.Add(this.chkExcludeFolders);
            this.grpMailFilters.Controls.Add(this.txtExcludeFolders);
            this.grpMailFilters.Controls.Add(this.lblExcludeInfo);
            this.grpMailFilters.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpMailFilters.Name = "grpMailFilters";
            this.grpMailFilters.Size = new System.Drawing.Size(660, 150);
            this.grpMailFilters.Text = "Mail filters";
            // 
            // chkDeletedItems
            // 
            this.chkDeletedItems.AutoSize = true;
            this.chkDeletedItems.Location = new System.Drawing.Point(20, 22);
            this.chkDeletedItems.Name = "chkDeletedItems";
            this.chkDeletedItems.Text = "Leave out deleted items";
            // 
            // chkSentItems
            // 
            this.chkSentItems.AutoSize = true;
            this.chkSentItems.Location = new System.Drawing.Point(20, 46);
            this.chkSentItems.Name = "chkSentItems";
            this.chkSentItems.Text = "Leave out sent items";
            // 
            // chkDateFilter
            // 
            this.chkDateFilter.AutoSize = true;
            this.chkDateFilter.Location = new System.Drawing.Point(20, 74);
            this.chkDateFilter.Name = "chkDateFilter";
            this.chkDateFilter.Text = "Only mails dated from";
            this.chkDateFilter.CheckedChanged += new System.EventHandler(this.chkDateFilter_CheckedChanged);
            // 
            // dtpFrom
            // 
            this.dtpFrom.Enabled = false;
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFrom.Location = new System.Drawing.Point(190, 71);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(110, 20);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(308, 75);
            this.lblTo.Name = "lblTo";
            this.lblTo.Text = "to";
            // 
            // dtpTo
            // 
            this.dtpTo.Enabled = false;
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTo.Location = new System.Drawing.Point(330, 71);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(110, 20);
            // 
            // chkExcludeFolders
            // 
            this.chkExcludeFolders.AutoSize = true;
            this.chkExcludeFolders.Location = new System.Drawing.Point(20, 104);
            this.chkExcludeFolders.Name = "chkExcludeFolders";
            this.chkExcludeFolders.Text = "Exclude folders";
            this.chkExcludeFolders.CheckedChanged += new System.EventHandler(this.chkExcludeFolders_CheckedChanged);
            // 
            // txtExcludeFolders
            // 
            this.txtExcludeFolders.Enabled = false;
            this.txtExcludeFolders.Location = new System.Drawing.Point(190, 101);
            this.txtExcludeFolders.Name = "txtExcludeFolders";
            this.txtExcludeFolders.Size = new System.Drawing.Size(300, 20);
            // 
            // lblExcludeInfo
            // 
            this.lblExcludeInfo.AutoSize = true;
            this.lblExcludeInfo.ForeColor = System.Drawing.Color.DimGray;
            this.lblExcludeInfo.Location = new System.Drawing.Point(190, 125);
            this.lblExcludeInfo.Name = "lblExcludeInfo";
            this.lblExcludeInfo.Text = "Folder names separated by ';', e.g. Projects;Archive\\2010";
            // 
            // pnlAction
            // 
            this.pnlAction.Controls.Add(this.pnlActionButtons);
            this.pnlAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAction.Name = "pnlAction";
            // 
            // pnlActionButtons
            // 
            this.pnlActionButtons.Controls.Add(this.btnPrevious);
            this.pnlActionButtons.Controls.Add(this.btnStart);
            this.pnlActionButtons.Controls.Add(this.btnCancel);
            this.pnlActionButtons.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlActionButtons.Name = "pnlActionButtons";
            this.pnlActionButtons.Size = new System.Drawing.Size(280, 44);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(10, 10);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(80, 26);
            this.btnPrevious.Text = "< Previous";
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(100, 10);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(80, 26);
            this.btnStart.Text = "Start";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(190, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FilterUsrCntrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FilterUsrCntrl";
            this.Size = new System.Drawing.Size(680, 544);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlHeading.ResumeLayout(false);
            this.pnlHeading.PerformLayout();
            this.pnlBody.ResumeLayout(false);
            this.grpItems.ResumeLayout(false);
            this.grpItems.PerformLayout();
            this.grpMailFilters.ResumeLayout(false);
            this.grpMailFilters.PerformLayout();
            this.pnlAction.ResumeLayout(false);
            this.pnlActionButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pnlHeading;
        private System.Windows.Forms.Label lblFilterHeader;
        private System.Windows.Forms.Label lblFilterInfo;
        private System.Windows.Forms.Panel pnlBody;
        private System.Windows.Forms.GroupBox grpItems;
        private System.Windows.Forms.CheckBox chkMail;
        private System.Windows.Forms.CheckBox chkContacts;
        private System.Windows.Forms.CheckBox chkCalendar;
        private System.Windows.Forms.CheckBox chkSharedContacts;
        private System.Windows.Forms.GroupBox grpMailFilters;
        private System.Windows.Forms.CheckBox chkDeletedItems;
        private System.Windows.Forms.CheckBox chkSentItems;
        private System.Windows.Forms.CheckBox chkDateFilter;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.CheckBox chkExcludeFolders;
        private System.Windows.Forms.TextBox txtExcludeFolders;
        private System.Windows.Forms.Label lblExcludeInfo;
        private System.Windows.Forms.Panel pnlAction;
        private System.Windows.Forms.Panel pnlActionButtons;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnCancel;
    }
}
