namespace LotusToCloud
{
    partial class JobListUserCntrl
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
            this.faTabStrip1 = new FarsiLibrary.Win.FATabStrip();
            this.faTabStripItem1 = new FarsiLibrary.Win.FATabStripItem();
            this.DataGridPnl = new System.Windows.Forms.Panel();
            this.CompletedDataGrid = new System.Windows.Forms.DataGridView();
            this.faTabStripItem2 = new FarsiLibrary.Win.FATabStripItem();
            this.pnlDataGrid = new System.Windows.Forms.Panel();
            this.UnmigratedDGV = new System.Windows.Forms.DataGridView();
            this.checkUser = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SourceType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ErrorCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Password = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnMigrateFailed = new System.Windows.Forms.Button();
            this.faTabStripItem3 = new FarsiLibrary.Win.FATabStripItem();
            this.resumeDataGrid = new System.Windows.Forms.DataGridView();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SourcePassword = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MailServerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ResumeMigrateBtn = new System.Windows.Forms.Button();
            this.faTabStrip1.SuspendLayout();
            this.faTabStripItem1.SuspendLayout();
            this.DataGridPnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CompletedDataGrid)).BeginInit();
            this.faTabStripItem2.SuspendLayout();
            this.pnlDataGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UnmigratedDGV)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.faTabStripItem3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resumeDataGrid)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // faTabStrip1
            // 
            this.faTabStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.faTabStrip1.Items.AddRange(new FarsiLibrary.Win.FATabStripItem[] {
            this.faTabStripItem1,
            this.faTabStripItem2,
            this.faTabStripItem3});
            this.faTabStrip1.Name = "faTabStrip1";
            this.faTabStrip1.SelectedItem = this.faTabStripItem1;
            // 
            // faTabStripItem1
            // 
            this.faTabStripItem1.Controls.Add(this.DataGridPnl);
            this.faTabStripItem1.Name = "faTabStripItem1";
            this.faTabStripItem1.Title = "Completed jobs";
            // 
            // DataGridPnl
            // 
            this.DataGridPnl.Controls.Add(this.CompletedDataGrid);
            this.DataGridPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridPnl.Name = "DataGridPnl";
            this.DataGridPnl.Padding = new System.Windows.Forms.Padding(6);
            // 
            // CompletedDataGrid
            // 
            this.CompletedDataGrid.AllowUserToAddRows = false;
            this.CompletedDataGrid.AllowUserToDeleteRows = false;
            this.CompletedDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.CompletedDataGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.CompletedDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CompletedDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CompletedDataGrid.Name = "CompletedDataGrid";
            this.CompletedDataGrid.ReadOnly = true;
            this.CompletedDataGrid.RowHeadersVisible = false;
            // 
            // faTabStripItem2
            // 
            this.faTabStripItem2.Controls.Add(this.pnlDataGrid);
            this.faTabStripItem2.Controls.Add(this.pnlBottom);
            this.faTabStripItem2.Name = "faTabStripItem2";
            this.faTabStripItem2.Title = "Failed mails";
            // 
            // pnlDataGrid
            // 
            this.pnlDataGrid.Controls.Add(this.UnmigratedDGV);
            this.pnlDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDataGrid.Name = "pnlDataGrid";
            this.pnlDataGrid.Padding = new System.Windows.Forms.Padding(6);
            // 
            // UnmigratedDGV
            // 
            this.UnmigratedDGV.AllowUserToAddRows = false;
            this.UnmigratedDGV.AllowUserToDeleteRows = false;
            this.UnmigratedDGV.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.UnmigratedDGV.BackgroundColor = System.Drawing.SystemColors.Window;
            this.UnmigratedDGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.UnmigratedDGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.checkUser,
            this.UserName,
            this.SourceType,
            this.ErrorCount,
            this.Password});
            this.UnmigratedDGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UnmigratedDGV.Name = "UnmigratedDGV";
            this.UnmigratedDGV.RowHeadersVisible = false;
            this.UnmigratedDGV.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.UnmigratedDGV_CellFormatting);
            this.UnmigratedDGV.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.UnmigratedDGV_CellPainting);
            this.UnmigratedDGV.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.UnmigratedDGV_EditingControlShowing);
            // 
            // checkUser
            // 
            this.checkUser.FillWeight = 20F;
            this.checkUser.HeaderText = "";
            this.checkUser.Name = "checkUser";
            // 
            // UserName
            // 
            this.UserName.HeaderText = "UserName";
            this.UserName.Name = "UserName";
            this.UserName.ReadOnly = true;
            // 
            // SourceType
            // 
            this.SourceType.HeaderText = "SourceType";
            this.SourceType.Name = "SourceType";
            this.SourceType.ReadOnly = true;
            // 
            // ErrorCount
            // 
            this.ErrorCount.HeaderText = "Error#";
            this.ErrorCount.Name = "ErrorCount";
            this.ErrorCount.ReadOnly = true;
            // 
            // Password
            // 
            this.Password.HeaderText = "Password";
            this.Password.Name = "Password";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnMigrateFailed);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(680, 44);
            // 
            // btnMigrateFailed
            // 
            this.btnMigrateFailed.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnMigrateFailed.Location = new System.Drawing.Point(530, 9);
            this.btnMigrateFailed.Name = "btnMigrateFailed";
            this.btnMigrateFailed.Size = new System.Drawing.Size(140, 26);
            this.btnMigrateFailed.Text = "Migrate failed mails";
            this.btnMigrateFailed.Click += new System.EventHandler(this.btnMigrateFailed_Click);
            // 
            // faTabStripItem3
            // 
            this.faTabStripItem3.Controls.Add(this.resumeDataGrid);
            this.faTabStripItem3.Controls.Add(this.panel1);
            this.faTabStripItem3.Name = "faTabStripItem3";
            this.faTabStripItem3.Padding = new System.Windows.Forms.Padding(6);
            this.faTabStripItem3.Title = "Interrupted jobs";
            // 
            // resumeDataGrid
            // 
            this.resumeDataGrid.AllowUserToAddRows = false;
            this.resumeDataGrid.AllowUserToDeleteRows = false;
            this.resumeDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.resumeDataGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.resumeDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.resumeDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn1,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn4,
            this.UserID,
            this.SourcePassword,
            this.MailServerName});
            this.resumeDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resumeDataGrid.Name = "resumeDataGrid";
            this.resumeDataGrid.RowHeadersVisible = false;
            this.resumeDataGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.resumeDataGrid_CellContentClick);
            this.resumeDataGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.resumeDataGrid_CellFormatting);
            this.resumeDataGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.resumeDataGrid_CellPainting);
            this.resumeDataGrid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.resumeDataGrid_EditingControlShowing);
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.FillWeight = 20F;
            this.dataGridViewCheckBoxColumn1.HeaderText = "";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "UserName";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "SourceType";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Password";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // UserID
            // 
            this.UserID.HeaderText = "UserID";
            this.UserID.Name = "UserID";
            this.UserID.ReadOnly = true;
            this.UserID.Visible = false;
            // 
            // SourcePassword
            // 
            this.SourcePassword.HeaderText = "Source password";
            this.SourcePassword.Name = "SourcePassword";
            // 
            // MailServerName
            // 
            this.MailServerName.HeaderText = "Mail server";
            this.MailServerName.Name = "MailServerName";
            this.MailServerName.ReadOnly = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ResumeMigrateBtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(680, 44);
            // 
            // ResumeMigrateBtn
            // 
            this.ResumeMigrateBtn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ResumeMigrateBtn.Location = new System.Drawing.Point(530, 9);
            this.ResumeMigrateBtn.Name = "ResumeMigrateBtn";
            this.ResumeMigrateBtn.Size = new System.Drawing.Size(140, 26);
            this.ResumeMigrateBtn.Text = "Resume migration";
            this.ResumeMigrateBtn.Click += new System.EventHandler(this.ResumeMigrateBtn_Click);
            // 
            // JobListUserCntrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.faTabStrip1);
            this.Name = "JobListUserCntrl";
            this.Size = new System.Drawing.Size(680, 544);
            this.Load += new System.EventHandler(this.JobListUserCntrl_Load);
            this.faTabStrip1.ResumeLayout(false);
            this.faTabStripItem1.ResumeLayout(false);
            this.DataGridPnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CompletedDataGrid)).EndInit();
            this.faTabStripItem2.ResumeLayout(false);
            this.pnlDataGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UnmigratedDGV)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.faTabStripItem3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.resumeDataGrid)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private FarsiLibrary.Win.FATabStrip faTabStrip1;
        private FarsiLibrary.Win.FATabStripItem faTabStripItem1;
        private FarsiLibrary.Win.FATabStripItem faTabStripItem2;
        private FarsiLibrary.Win.FATabStripItem faTabStripItem3;
        private System.Windows.Forms.DataGridView CompletedData;
        private System.Windows.Forms.DataGridView UnmigratedDGV;
        private System.Windows.Forms.Panel DataGridPnl;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btnMigrateFailed;
        private System.Windows.Forms.Panel pnlDataGrid;
        private System.Windows.Forms.DataGridView resumeDataGrid;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button ResumeMigrateBtn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserID;
        private System.Windows.Forms.DataGridViewTextBoxColumn SourcePassword;
        private System.Windows.Forms.DataGridViewTextBoxColumn MailServerName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn checkUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SourceType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ErrorCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Password;
        private System.Windows.Forms.DataGridView CompletedDataGrid;
    }
}
