/*
 * Shows the migration status in a grid of per-file rows and closes the owning MainForm when the
 * user finishes or cancels. The constructor stores the MainForm, and both button handlers act on
 * it. OK marks the run as completed before closing it. Cancel asks for confirmation, then marks
 * the run as cancelled and closes both windows. Each handler logs any exception and does not
 * rethrow it.
 */
using System;
using System.Windows.Forms;

namespace LotusToCloud
{
    /// <summary>
    /// Status window of the NSF and PST migrations: one row per file, whose cells the migrators write by index
    /// (0 mailbox, 1 source file = the row's key, 2 mails, 3 contacts, 4 calendar, 5 errors, 6 speed).
    /// </summary>
    public partial class StatusReport : Form
    {
        /// <summary>
        /// Owner passed to the constructor; both handlers set flags on it and close it.
        /// </summary>
        private MainForm m_objMainForm;

        /// <summary>
        /// Static, so every StatusReport instance writes to the same logger.
        /// </summary>
        public static log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("StatusReport class");

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel TopPnl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel ThirdPnl;
        /// <summary>
        /// Public so code outside the form can add rows and write cells by column index.
        /// </summary>
        public System.Windows.Forms.DataGridView grdvwCurrent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMailbox;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSourceFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMails;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContacts;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCalendar;
        private System.Windows.Forms.DataGridViewTextBoxColumn colErrors;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSpeed;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.ProgressBar prgBarFinalStatus;
        public System.Windows.Forms.Label lblTotalProgress;
        private System.Windows.Forms.Panel FootPnl;
        /// <summary>
        /// Starts disabled in the designer, so OK does nothing until other code enables it.
        /// </summary>
        public System.Windows.Forms.Button btnOk;
        public System.Windows.Forms.Button btnCancel;

        public StatusReport(MainForm p_objMainForm)
        {
            InitializeComponent();
            m_objMainForm = p_objMainForm;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The completion flag is set before Close, so it is already true while the main
                // form closes.
                m_objMainForm.m_bIsCompleted = true;
                m_objMainForm.Close();
            }
            catch (Exception exOk)
            {
                // Message and stack trace go in separate entries. Nothing is rethrown, so a
                // failure leaves the windows open.
                m_objLogFile.Error("StatusReport class -> btnOk_Click()" + exOk.Message);
                m_objLogFile.Error("StatusReport class -> btnOk_Click()" + exOk.StackTrace);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Only an explicit No aborts. Any other result of the alert goes on to cancel.
                if (PrinoVex.Gadgets.Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Are you sure, you like to cancel the migration process ?", PrinoVex.Gadgets.Choice.YESNO, PrinoVex.Gadgets.IconType.INFORMATION) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                // The cancel flag is set before either window closes. The status form closes
                // first, then the main form is enabled and closed.
                m_objMainForm.m_bIsCancel = true;
                Close();
                m_objMainForm.Enabled = true;
                m_objMainForm.Close();
            }
            catch (Exception exCancel)
            {
                m_objLogFile.Error("StatusReport class -> btnCancel_Click()" + exCancel.Message);
                m_objLogFile.Error("StatusReport class -> btnCancel_Click()" + exCancel.StackTrace);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // `components` may be null, so it is disposed only when set. The base dispose always
            // runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
