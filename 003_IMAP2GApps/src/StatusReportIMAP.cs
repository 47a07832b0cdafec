/*
 * A form for showing migration progress. The grid, progress bar, total label and both buttons are
 * public, so other code can update them directly. OK marks the main form as completed and closes
 * it. button1 asks for confirmation, then sets the main form's cancel flag and closes this form
 * and the main form. Both handlers catch any exception and log its message and stack trace.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace LotusToCloud
{
    public partial class StatusReportIMAP : Form
    {
        /// <summary>
        /// Both button handlers use this reference; if it is null, the resulting exception is
        /// caught and logged, and nothing closes.
        /// </summary>
        private MainForm m_objMainForm;

        public static log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("StatusReportIMAP class");

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel FootPnl;
        public System.Windows.Forms.Button button1;
        public System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.ProgressBar prgBarFinalStatus;
        public System.Windows.Forms.Label lblTotalProgress;
        private System.Windows.Forms.Panel ThirdPnl;
        public System.Windows.Forms.DataGridView grdvwCurrent;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel TopPnl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridViewTextBoxColumn collUserIMAP;
        private System.Windows.Forms.DataGridViewTextBoxColumn collGoogleUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn Folder;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMails;
        private System.Windows.Forms.DataGridViewTextBoxColumn Error;
        private System.Windows.Forms.DataGridViewTextBoxColumn Speed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;

        public StatusReportIMAP(MainForm p_objMainForm)
        {
            InitializeComponent();
            m_objMainForm = p_objMainForm;
        }

        private void StatusReportIMAP_Load(object sender, EventArgs e)
        {
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The completed flag is set before Close, so it is already true while the main
                // form shuts down.
                m_objMainForm.m_bIsCompleted = true;
                m_objMainForm.Close();
            }
            catch (Exception exOk)
            {
                m_objLogFile.Error("StatusReportIMAP class -> btnOk_Click()" + exOk.Message);
                m_objLogFile.Error("StatusReportIMAP class -> btnOk_Click()" + exOk.StackTrace);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // The inner catch handles every exception from this block, so the outer catch runs
                // only if the inner logging throws.
                try
                {
                    // Only an explicit No stops here; any other result from the alert goes on to
                    // cancel.
                    if (PrinoVex.Gadgets.Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Are you sure, you like to cancel the migration process ?", PrinoVex.Gadgets.Choice.YESNO, PrinoVex.Gadgets.IconType.INFORMATION) == System.Windows.Forms.DialogResult.No)
                    {
                        return;
                    }
                    // The cancel flag is set first; then this form closes, and the main form is
                    // enabled again and closed.
                    m_objMainForm.m_bIsCancel = true;                
                    Close();
                    m_objMainForm.Enabled = true;
                    m_objMainForm.Close();
                }
                catch (Exception exInner)
                {
                    m_objLogFile.Error("StatusReport class : btnCancel_Click() : " + exInner.Message);
                    m_objLogFile.Error("Stack Strace :: " + exInner.StackTrace);
                }
            }
            catch (Exception exCancel)
            {
                m_objLogFile.Error("StatusReportIMAP class -> Cancel_Click()" + exCancel.Message);
                m_objLogFile.Error("StatusReportIMAP class -> Cancel_Click()" + exCancel.StackTrace);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
