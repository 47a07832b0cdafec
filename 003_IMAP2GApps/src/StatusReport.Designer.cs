namespace LotusToCloud
{
    partial class StatusReport
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.TopPnl = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.ThirdPnl = new System.Windows.Forms.Panel();
            this.grdvwCurrent = new System.Windows.Forms.DataGridView();
            this.colMailbox = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSourceFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMails = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContacts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCalendar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colErrors = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSpeed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTotalProgress = new System.Windows.Forms.Label();
            this.prgBarFinalStatus = new System.Windows.Forms.ProgressBar();
            this.FootPnl = new System.Windows.Forms.Panel();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdvwCurrent)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.TopPnl.SuspendLayout();
            this.ThirdPnl.SuspendLayout();
            this.panel1.SuspendLayout();
            this.FootPnl.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.TopPnl, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ThirdPnl, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.FootPnl, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            // 
            // TopPnl
            // 
            this.TopPnl.BackColor = System.Drawing.Color.AliceBlue;
            this.TopPnl.Controls.Add(this.label2);
            this.TopPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TopPnl.Name = "TopPnl";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(10, 10);
            this.label2.Name = "label2";
            this.label2.Text = "Migration status";
            // 
            // ThirdPnl
            // 
            this.ThirdPnl.Controls.Add(this.grdvwCurrent);
            this.ThirdPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ThirdPnl.Name = "ThirdPnl";
            // 
            // grdvwCurrent
            // 
            this.grdvwCurrent.AllowUserToAddRows = false;
            this.grdvwCurrent.AllowUserToDeleteRows = false;
            this.grdvwCurrent.BackgroundColor = System.Drawing.Color.White;
            this.grdvwCurrent.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMailbox,
            this.colSourceFile,
            this.colMails,
            this.colContacts,
            this.colCalendar,
            this.colErrors,
            this.colSpeed});
            this.grdvwCurrent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdvwCurrent.Name = "grdvwCurrent";
            this.grdvwCurrent.ReadOnly = true;
            this.grdvwCurrent.RowHeadersVisible = false;
            // 
            // colMailbox
            // 
            this.colMailbox.HeaderText = "Mailbox";
            this.colMailbox.Name = "colMailbox";
            this.colMailbox.Width = 90;
            // 
            // colSourceFile
            // 
            this.colSourceFile.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSourceFile.HeaderText = "Source file";
            this.colSourceFile.Name = "colSourceFile";
            // 
            // colMails
            // 
            this.colMails.HeaderText = "Mails";
            this.colMails.Name = "colMails";
            this.colMails.Width = 60;
            // 
            // colContacts
            // 
            this.colContacts.HeaderText = "Contacts";
            this.colContacts.Name = "colContacts";
            this.colContacts.Width = 60;
            // 
            // colCalendar
            // 
            this.colCalendar.HeaderText = "Calendar";
            this.colCalendar.Name = "colCalendar";
            this.colCalendar.Width = 60;
            // 
            // colErrors
            // 
            this.colErrors.HeaderText = "Errors";
            this.colErrors.Name = "colErrors";
            this.colErrors.Width = 50;
            // 
            // colSpeed
            // 
            this.colSpeed.HeaderText = "Speed";
            this.colSpeed.Name = "colSpeed";
            this.colSpeed.Width = 80;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.prgBarFinalStatus);
            this.panel1.Controls.Add(this.lblTotalProgress);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            // 
            // lblTotalProgress
            // 
            this.lblTotalProgress.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTotalProgress.Size = new System.Drawing.Size(730, 18);
            this.lblTotalProgress.Name = "lblTotalProgress";
            this.lblTotalProgress.Text = "Migrating...";
            // 
            // prgBarFinalStatus
            // 
            this.prgBarFinalStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.prgBarFinalStatus.Name = "prgBarFinalStatus";
            this.prgBarFinalStatus.Size = new System.Drawing.Size(730, 18);
            // 
            // FootPnl
            // 
            this.FootPnl.Controls.Add(this.pnlButtons);
            this.FootPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FootPnl.Name = "FootPnl";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnOk);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(190, 40);
            // 
            // btnOk
            // 
            this.btnOk.Enabled = false;
            this.btnOk.Location = new System.Drawing.Point(10, 8);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 26);
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(100, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // StatusReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(750, 340);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "StatusReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QUARENOR Express Migrator For Google Apps - Status";
            ((System.ComponentModel.ISupportInitialize)(this.grdvwCurrent)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.TopPnl.ResumeLayout(false);
            this.TopPnl.PerformLayout();
            this.ThirdPnl.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.FootPnl.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlButtons;
    }
}
