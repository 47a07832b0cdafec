namespace LotusToCloud
{
    partial class BulkMigrationUsrCntrl
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tablelayout_main = new System.Windows.Forms.TableLayoutPanel();
            this.pnlBulkMigrationHeading = new System.Windows.Forms.Panel();
            this.lblBulkMigrationHeader = new System.Windows.Forms.Label();
            this.tableLayout_Center = new System.Windows.Forms.TableLayoutPanel();
            this.panel_DomainName = new System.Windows.Forms.Panel();
            this.lbl_DomainName = new System.Windows.Forms.Label();
            this.txtDomainName = new System.Windows.Forms.TextBox();
            this.btn_ValidateDomain = new System.Windows.Forms.Button();
            this.pic_domainValidatin = new System.Windows.Forms.PictureBox();
            this.pic_domainValidated = new System.Windows.Forms.PictureBox();
            this.lbl_DomainValidate = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbl_changedomain_Name = new System.Windows.Forms.Label();
            this.panel_Select = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlSelectNsfFiles = new System.Windows.Forms.Panel();
            this.tableLayout_NsfGrid = new System.Windows.Forms.TableLayoutPanel();
            this.NSfGridView = new System.Windows.Forms.DataGridView();
            this.colNsfName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMailboxName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colpassword = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colvalidityTest = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConnectionStatus = new System.Windows.Forms.DataGridViewImageColumn();
            this.pnlInnerRight = new System.Windows.Forms.Panel();
            this.AddNsf_btn = new System.Windows.Forms.Button();
            this.AddFolder_btn = new System.Windows.Forms.Button();
            this.Remove_btn = new System.Windows.Forms.Button();
            this.panel_SelectAll = new System.Windows.Forms.Panel();
            this.chk_selectall = new System.Windows.Forms.CheckBox();
            this.lbl_googleInfo = new System.Windows.Forms.Label();
            this.lbl_ValidUserCount = new System.Windows.Forms.Label();
            this.pic_connecting = new System.Windows.Forms.PictureBox();
            this.lblConnectionStatus = new System.Windows.Forms.Label();
            this.pnlAction = new System.Windows.Forms.Panel();
            this.pnlActionButtons = new System.Windows.Forms.Panel();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btn_Next = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.openNsfFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.NSFFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.selectDestinationFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.loadNSFThread = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.NSfGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_domainValidatin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_domainValidated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_connecting)).BeginInit();
            this.tablelayout_main.SuspendLayout();
            this.pnlBulkMigrationHeading.SuspendLayout();
            this.tableLayout_Center.SuspendLayout();
            this.panel_DomainName.SuspendLayout();
            this.panel_Select.SuspendLayout();
            this.pnlSelectNsfFiles.SuspendLayout();
            this.tableLayout_NsfGrid.SuspendLayout();
            this.pnlInnerRight.SuspendLayout();
            this.panel_SelectAll.SuspendLayout();
            this.pnlAction.SuspendLayout();
            this.pnlActionButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tablelayout_main
            // 
            this.tablelayout_main.ColumnCount = 1;
            this.tablelayout_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tablelayout_main.Controls.Add(this.pnlBulkMigrationHeading, 0, 0);
            this.tablelayout_main.Controls.Add(this.tableLayout_Center, 0, 1);
            this.tablelayout_main.Controls.Add(this.pnlAction, 0, 2);
            this.tablelayout_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablelayout_main.Name = "tablelayout_main";
            this.tablelayout_main.RowCount = 3;
            this.tablelayout_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tablelayout_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tablelayout_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            // 
            // pnlBulkMigrationHeading
            // 
            this.pnlBulkMigrationHeading.BackColor = System.Drawing.Color.AliceBlue;
            this.pnlBulkMigrationHeading.Controls.Add(this.lblBulkMigrationHeader);
            this.pnlBulkMigrationHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBulkMigrationHeading.Name = "pnlBulkMigrationHeading";
            this.pnlBulkMigrationHeading.Click += new System.EventHandler(this.pnlBulkMigrationHeading_Click);
            // 
            // lblBulkMigrationHeader
            // 
            this.lblBulkMigrationHeader.AutoSize = true;
            this.lblBulkMigrationHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lblBulkMigrationHeader.Location = new System.Drawing.Point(10, 10);
            this.lblBulkMigrationHeader.Name = "lblBulkMigrationHeader";
            this.lblBulkMigrationHeader.Text = "Step 2: Bulk Conversion for Google Apps.";
            // 
            // tableLayout_Center
            // 
            this.tableLayout_Center.ColumnCount = 1;
            this.tableLayout_Center.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_Center.Controls.Add(this.panel_DomainName, 0, 0);
            this.tableLayout_Center.Controls.Add(this.panel_Select, 0, 1);
            this.tableLayout_Center.Controls.Add(this.pnlSelectNsfFiles, 0, 2);
            this.tableLayout_Center.Controls.Add(this.panel_SelectAll, 0, 3);
            this.tableLayout_Center.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_Center.Name = "tableLayout_Center";
            this.tableLayout_Center.RowCount = 4;
            this.tableLayout_Center.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayout_Center.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayout_Center.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_Center.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            // 
            // panel_DomainName
            // 
            this.panel_DomainName.Controls.Add(this.lbl_DomainName);
            this.panel_DomainName.Controls.Add(this.txtDomainName);
            this.panel_DomainName.Controls.Add(this.btn_ValidateDomain);
            this.panel_DomainName.Controls.Add(this.pic_domainValidatin);
            this.panel_DomainName.Controls.Add(this.pic_domainValidated);
            this.panel_DomainName.Controls.Add(this.lbl_DomainValidate);
            this.panel_DomainName.Controls.Add(this.label6);
            this.panel_DomainName.Controls.Add(this.lbl_changedomain_Name);
            this.panel_DomainName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_DomainName.Name = "panel_DomainName";
            // 
            // lbl_DomainName
            // 
            this.lbl_DomainName.AutoSize = true;
            this.lbl_DomainName.Location = new System.Drawing.Point(8, 12);
            this.lbl_DomainName.Name = "lbl_DomainName";
            this.lbl_DomainName.Text = "Google Apps domain:";
            // 
            // txtDomainName
            // 
            this.txtDomainName.Location = new System.Drawing.Point(130, 9);
            this.txtDomainName.Name = "txtDomainName";
            this.txtDomainName.Size = new System.Drawing.Size(200, 20);
            this.txtDomainName.Click += new System.EventHandler(this.txtDomainName_Click);
            // 
            // btn_ValidateDomain
            // 
            this.btn_ValidateDomain.Location = new System.Drawing.Point(340, 7);
            this.btn_ValidateDomain.Name = "btn_ValidateDomain";
            this.btn_ValidateDomain.Size = new System.Drawing.Size(80, 24);
            this.btn_ValidateDomain.Text = "Validate";
            this.btn_ValidateDomain.Click += new System.EventHandler(this.btn_ValidateDomain_Click);
            // 
            // pic_domainValidatin
            // 
            this.pic_domainValidatin.Location = new System.Drawing.Point(428, 11);
            this.pic_domainValidatin.Name = "pic_domainValidatin";
            this.pic_domainValidatin.Size = new System.Drawing.Size(16, 16);
            // 
            // pic_domainValidated
            // 
            this.pic_domainValidated.Location = new System.Drawing.Point(428, 11);
            this.pic_domainValidated.Name = "pic_domainValidated";
            this.pic_domainValidated.Size = new System.Drawing.Size(16, 16);
            // 
            // lbl_DomainValidate
            // 
            this.lbl_DomainValidate.AutoSize = true;
            this.lbl_DomainValidate.Location = new System.Drawing.Point(448, 12);
            this.lbl_DomainValidate.Name = "lbl_DomainValidate";
            this.lbl_DomainValidate.Click += new System.EventHandler(this.lbl_DomainValidate_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.DimGray;
            this.label6.Location = new System.Drawing.Point(130, 34);
            this.label6.Name = "label6";
            this.label6.Text = "e.g. example.com";
            // 
            // lbl_changedomain_Name
            // 
            this.lbl_changedomain_Name.AutoSize = true;
            this.lbl_changedomain_Name.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_changedomain_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline);
            this.lbl_changedomain_Name.ForeColor = System.Drawing.Color.Blue;
            this.lbl_changedomain_Name.Location = new System.Drawing.Point(340, 34);
            this.lbl_changedomain_Name.Name = "lbl_changedomain_Name";
            this.lbl_changedomain_Name.Text = "Change domain name";
            this.lbl_changedomain_Name.Click += new System.EventHandler(this.lbl_changedomain_Name_Click);
            // 
            // panel_Select
            // 
            this.panel_Select.Controls.Add(this.label1);
            this.panel_Select.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Select.Name = "panel_Select";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 6);
            this.label1.Name = "label1";
            this.label1.Text = "Add the files, and give each the Google Apps mailbox name and password it goes to.";
            // 
            // pnlSelectNsfFiles
            // 
            this.pnlSelectNsfFiles.Controls.Add(this.tableLayout_NsfGrid);
            this.pnlSelectNsfFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSelectNsfFiles.Name = "pnlSelectNsfFiles";
            // 
            // tableLayout_NsfGrid
            // 
            this.tableLayout_NsfGrid.ColumnCount = 2;
            this.tableLayout_NsfGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_NsfGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayout_NsfGrid.Controls.Add(this.NSfGridView, 0, 0);
            this.tableLayout_NsfGrid.Controls.Add(this.pnlInnerRight, 1, 0);
            this.tableLayout_NsfGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_NsfGrid.Name = "tableLayout_NsfGrid";
            this.tableLayout_NsfGrid.RowCount = 1;
            this.tableLayout_NsfGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // NSfGridView
            // 
            this.NSfGridView.AllowUserToAddRows = false;
            this.NSfGridView.AllowUserToDeleteRows = false;
            this.NSfGridView.BackgroundColor = System.Drawing.Color.White;
            this.NSfGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNsfName,
            this.colMailboxName,
            this.colpassword,
            this.colvalidityTest,
            this.colConnectionStatus});
            this.NSfGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NSfGridView.Name = "NSfGridView";
            this.NSfGridView.RowHeadersVisible = false;
            this.NSfGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.NSfGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.NSfGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.NSfGridView_CellContentClick);
            this.NSfGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.NSfGridView_CellEndEdit);
            this.NSfGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.NSfGridView_EditingControlShowing);
            // 
            // colNsfName
            // 
            this.colNsfName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colNsfName.HeaderText = "File";
            this.colNsfName.Name = "colNsfName";
            this.colNsfName.ReadOnly = true;
            // 
            // colMailboxName
            // 
            this.colMailboxName.HeaderText = "Mailbox Name";
            this.colMailboxName.Name = "colMailboxName";
            this.colMailboxName.Width = 110;
            // 
            // colpassword
            // 
            this.colpassword.HeaderText = "Password";
            this.colpassword.Name = "colpassword";
            this.colpassword.Width = 90;
            // 
            // colvalidityTest
            // 
            this.colvalidityTest.HeaderText = "Validity";
            this.colvalidityTest.Name = "colvalidityTest";
            this.colvalidityTest.ReadOnly = true;
            this.colvalidityTest.Width = 60;
            // 
            // colConnectionStatus
            // 
            this.colConnectionStatus.HeaderText = "Status";
            this.colConnectionStatus.Name = "colConnectionStatus";
            this.colConnectionStatus.ReadOnly = true;
            this.colConnectionStatus.Width = 50;
            // 
            // pnlInnerRight
            // 
            this.pnlInnerRight.Controls.Add(this.AddNsf_btn);
            this.pnlInnerRight.Controls.Add(this.AddFolder_btn);
            this.pnlInnerRight.Controls.Add(this.Remove_btn);
            this.pnlInnerRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInnerRight.Name = "pnlInnerRight";
            // 
            // AddNsf_btn
            // 
            this.AddNsf_btn.Location = new System.Drawing.Point(2, 0);
            this.AddNsf_btn.Name = "AddNsf_btn";
            this.AddNsf_btn.Size = new System.Drawing.Size(76, 26);
            this.AddNsf_btn.Text = "Add file(s)";
            this.AddNsf_btn.Click += new System.EventHandler(this.AddNsf_btn_Click);
            // 
            // AddFolder_btn
            // 
            this.AddFolder_btn.Enabled = false;
            this.AddFolder_btn.Location = new System.Drawing.Point(2, 32);
            this.AddFolder_btn.Name = "AddFolder_btn";
            this.AddFolder_btn.Size = new System.Drawing.Size(76, 26);
            this.AddFolder_btn.Text = "Add folder";
            this.AddFolder_btn.Click += new System.EventHandler(this.AddFolder_btn_Click);
            // 
            // Remove_btn
            // 
            this.Remove_btn.Location = new System.Drawing.Point(2, 64);
            this.Remove_btn.Name = "Remove_btn";
            this.Remove_btn.Size = new System.Drawing.Size(76, 26);
            this.Remove_btn.Text = "Remove";
            this.Remove_btn.Click += new System.EventHandler(this.Remove_btn_Click);
            // 
            // panel_SelectAll
            // 
            this.panel_SelectAll.Controls.Add(this.chk_selectall);
            this.panel_SelectAll.Controls.Add(this.lbl_googleInfo);
            this.panel_SelectAll.Controls.Add(this.lbl_ValidUserCount);
            this.panel_SelectAll.Controls.Add(this.pic_connecting);
            this.panel_SelectAll.Controls.Add(this.lblConnectionStatus);
            this.panel_SelectAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_SelectAll.Name = "panel_SelectAll";
            // 
            // chk_selectall
            // 
            this.chk_selectall.AutoSize = true;
            this.chk_selectall.Location = new System.Drawing.Point(8, 4);
            this.chk_selectall.Name = "chk_selectall";
            this.chk_selectall.Text = "Use the first password for all files";
            this.chk_selectall.Click += new System.EventHandler(this.chk_selectall_Click);
            // 
            // lbl_googleInfo
            // 
            this.lbl_googleInfo.AutoSize = true;
            this.lbl_googleInfo.ForeColor = System.Drawing.Color.DimGray;
            this.lbl_googleInfo.Location = new System.Drawing.Point(8, 26);
            this.lbl_googleInfo.Name = "lbl_googleInfo";
            this.lbl_googleInfo.Text = "Mailbox name: the user's name in Google Apps, without @domain.";
            // 
            // lbl_ValidUserCount
            // 
            this.lbl_ValidUserCount.AutoSize = true;
            this.lbl_ValidUserCount.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lbl_ValidUserCount.Location = new System.Drawing.Point(8, 46);
            this.lbl_ValidUserCount.Name = "lbl_ValidUserCount";
            // 
            // pic_connecting
            // 
            this.pic_connecting.Location = new System.Drawing.Point(330, 46);
            this.pic_connecting.Name = "pic_connecting";
            this.pic_connecting.Size = new System.Drawing.Size(16, 16);
            // 
            // lblConnectionStatus
            // 
            this.lblConnectionStatus.AutoSize = true;
            this.lblConnectionStatus.Location = new System.Drawing.Point(350, 46);
            this.lblConnectionStatus.Name = "lblConnectionStatus";
            this.lblConnectionStatus.Text = "Checking the users with Google Apps...";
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
            this.pnlActionButtons.Controls.Add(this.btn_Next);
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
            // btn_Next
            // 
            this.btn_Next.Location = new System.Drawing.Point(100, 10);
            this.btn_Next.Name = "btn_Next";
            this.btn_Next.Size = new System.Drawing.Size(80, 26);
            this.btn_Next.Text = "Next >";
            this.btn_Next.Click += new System.EventHandler(this.ExportToPst_btn_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(190, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // openNsfFileDialog
            // 
            this.openNsfFileDialog.Title = "Select the files";
            // 
            // loadNSFThread
            // 
            this.loadNSFThread.WorkerReportsProgress = true;
            // 
            // BulkMigrationUsrCntrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tablelayout_main);
            this.Name = "BulkMigrationUsrCntrl";
            this.Size = new System.Drawing.Size(680, 544);
            this.Load += new System.EventHandler(this.BulkMigrationUsrCntrl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.NSfGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_domainValidatin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_domainValidated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_connecting)).EndInit();
            this.tablelayout_main.ResumeLayout(false);
            this.pnlBulkMigrationHeading.ResumeLayout(false);
            this.pnlBulkMigrationHeading.PerformLayout();
            this.tableLayout_Center.ResumeLayout(false);
            this.panel_DomainName.ResumeLayout(false);
            this.panel_DomainName.PerformLayout();
            this.panel_Select.ResumeLayout(false);
            this.panel_Select.PerformLayout();
            this.pnlSelectNsfFiles.ResumeLayout(false);
            this.tableLayout_NsfGrid.ResumeLayout(false);
            this.pnlInnerRight.ResumeLayout(false);
            this.panel_SelectAll.ResumeLayout(false);
            this.panel_SelectAll.PerformLayout();
            this.pnlAction.ResumeLayout(false);
            this.pnlActionButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlActionButtons;
    }
}
