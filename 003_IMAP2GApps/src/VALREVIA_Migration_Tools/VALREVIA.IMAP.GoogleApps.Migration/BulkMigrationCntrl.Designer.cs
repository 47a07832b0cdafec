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

        // SKELETON: designer to be written (issue 13)
        private void InitializeComponent()
        {
        }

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
