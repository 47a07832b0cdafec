namespace LotusToCloud
{
    partial class StatusReportIMAP
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.TopPnl = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.ThirdPnl = new System.Windows.Forms.Panel();
            this.grdvwCurrent = new System.Windows.Forms.DataGridView();
            this.collGoogleUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.collUserIMAP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMails = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Folder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Error = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Speed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTotalProgress = new System.Windows.Forms.Label();
            this.prgBarFinalStatus = new System.Windows.Forms.ProgressBar();
            this.FootPnl = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.TopPnl.SuspendLayout();
            this.ThirdPnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdvwCurrent)).BeginInit();
            this.panel1.SuspendLayout();
            this.FootPnl.SuspendLayout();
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
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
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
            this.label2.Location = new System.Drawing.Point(10, 12);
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
            this.grdvwCurrent.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdvwCurrent.BackgroundColor = System.Drawing.SystemColors.Window;
            this.grdvwCurrent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdvwCurrent.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.collGoogleUser,
            this.collUserIMAP,
            this.colMails,
            this.Folder,
            this.Status,
            this.Error,
            this.Speed});
            this.grdvwCurrent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdvwCurrent.Name = "grdvwCurrent";
            this.grdvwCurrent.ReadOnly = true;
            this.grdvwCurrent.RowHeadersVisible = false;
            // 
            // collGoogleUser
            // 
            this.collGoogleUser.HeaderText = "Google user";
            this.collGoogleUser.Name = "collGoogleUser";
            // 
            // collUserIMAP
            // 
            this.collUserIMAP.HeaderText = "IMAP user";
            this.collUserIMAP.Name = "collUserIMAP";
            // 
            // colMails
            // 
            this.colMails.HeaderText = "Mails";
            this.colMails.Name = "colMails";
            this.colMails.FillWeight = 60F;
            // 
            // Folder
            // 
            this.Folder.HeaderText = "Folder";
            this.Folder.Name = "Folder";
            // 
            // Status
            // 
            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            this.Status.FillWeight = 140F;
            // 
            // Error
            // 
            this.Error.HeaderText = "Errors";
            this.Error.Name = "Error";
            this.Error.FillWeight = 60F;
            // 
            // Speed
            // 
            this.Speed.HeaderText = "Speed";
            this.Speed.Name = "Speed";
            this.Speed.FillWeight = 80F;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.prgBarFinalStatus);
            this.panel1.Controls.Add(this.lblTotalProgress);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // lblTotalProgress
            // 
            this.lblTotalProgress.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTotalProgress.Name = "lblTotalProgress";
            this.lblTotalProgress.Size = new System.Drawing.Size(700, 22);
            this.lblTotalProgress.Text = "";
            // 
            // prgBarFinalStatus
            // 
            this.prgBarFinalStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.prgBarFinalStatus.Name = "prgBarFinalStatus";
            this.prgBarFinalStatus.Size = new System.Drawing.Size(700, 20);
            // 
            // FootPnl
            // 
            this.FootPnl.Controls.Add(this.btnOk);
            this.FootPnl.Controls.Add(this.button1);
            this.FootPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FootPnl.Name = "FootPnl";
            this.FootPnl.Size = new System.Drawing.Size(700, 48);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnOk.Enabled = false;
            this.btnOk.Location = new System.Drawing.Point(520, 10);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 26);
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.button1.Location = new System.Drawing.Point(610, 10);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 26);
            this.button1.Text = "Cancel";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // StatusReportIMAP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 360);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "StatusReportIMAP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QUARENOR Express Migrator For Google Apps - Migration status";
            this.Load += new System.EventHandler(this.StatusReportIMAP_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.TopPnl.ResumeLayout(false);
            this.TopPnl.PerformLayout();
            this.ThirdPnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdvwCurrent)).EndInit();
            this.panel1.ResumeLayout(false);
            this.FootPnl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
