/*
 * A user control that lets the user pick a migration source and then hands over to the next step.
 * The constructor picks the default choice: if the option file exists in the startup folder, the
 * outer panel shows only the Outlook panel and the Outlook button is checked; otherwise NSF is
 * checked. The Next button checks the radio buttons in a fixed order, stores the choice in a
 * shared static string, and replaces the main form's body panel with the matching control. Cancel
 * closes the whole main form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace LotusToCloud
{
    public partial class OptionUsrControls : UserControl
    {
        private MainForm m_objMainForm;
        private IMAPAccountDetails m_objIMAPAcc = null;
        private bool m_bIsDemoVersion = false;
        /// <summary>
        /// It is static and public, so other classes can read the last choice without an instance.
        /// It stays null until Next runs, and a later click overwrites it.
        /// </summary>
        public static string m_strOptionSelected;
        public static log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("BulkMigrationCntrl");

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlheadingPanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pnlAction;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rbtnOutlookToGoogle;
        private System.Windows.Forms.Label lblnote;
        private System.Windows.Forms.Label lblTipForNsfToGoogle;
        public System.Windows.Forms.RadioButton rbtnNsfToGoogle;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel OutlookPanel;
        private System.Windows.Forms.Panel OuterPanel;
        private System.Windows.Forms.Panel LotusNotesPanel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rbIMAPToGoogleApps;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label5;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Starts from whatever style bits the base class returns and clears only this one
                // bit, so the other styles stay in place.
                cp.Style &= ~0x02000000; // WS_CLIPCHILDREN    
                return cp;
            }
        }

        public OptionUsrControls(MainForm p_objMainForm, bool p_bIsDemo, string p_strOptionSel)
        {
            InitializeComponent();
            // The path is built by joining strings with a backslash, so the option file must sit
            // directly in the startup folder.
            string strOptionFilePath = Application.StartupPath + "\\" + MessageClass.MigrationOption;
            if (File.Exists(strOptionFilePath))
            {
                // Clearing OuterPanel removes every child it had from the designer, leaving
                // OutlookPanel as its only content, docked to fill it.
                OuterPanel.Controls.Clear();
                OutlookPanel.Visible = true;
                OutlookPanel.Dock = DockStyle.Fill;
                OuterPanel.Controls.Add(OutlookPanel);
                rbtnOutlookToGoogle.Checked = true;
                rbtnNsfToGoogle.Checked = false;
            }
            else
            {
                // Without the option file the designer layout is kept, but the Outlook panel is
                // hidden and NSF becomes the default.
                OutlookPanel.Visible = false;
                rbtnNsfToGoogle.Checked = true;
                rbtnOutlookToGoogle.Checked = false;
            }

            // The paint styles are set after InitializeComponent; UpdateStyles applies them to the
            // control that already exists.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.UpdateStyles();
            // Next and Cancel both use this reference. A null form makes Next throw inside its try
            // block, where the error is only logged, while Cancel would throw without a catch.
            m_objMainForm = p_objMainForm;
            MainForm.m_objLogFile.Error("OptionUsrControls");
            m_bIsDemoVersion = p_bIsDemo;
            MainForm.m_objLogFile.Error("OptionUsrControls");
        }

        /// <summary>
        /// The help panel is updated before any branch runs, so it changes even if no button is
        /// checked. The first checked button among NSF, Outlook and IMAP wins. Any exception is
        /// logged with its message and stack trace, and the current control stays on screen.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {

                ObjectHolder.obj_MainForm.cheatSheet.UpdateHelpPanel(Application.StartupPath + "\\XML\\SelectFilesFolders.xml");
                
                if (rbtnNsfToGoogle.Checked == true)
                {
                    m_strOptionSelected = "NsfToGoogleApps";
                    BulkMigrationUsrCntrl objBulkUC;

                    // If this marker file exists in the startup folder, the overload that passes
                    // true is used; otherwise the demo flag from the constructor is passed. The
                    // same check is repeated in the Outlook branch.
                    if (File.Exists(Path.Combine(Application.StartupPath, "MaintainBulkData.lnf")))
                    {
                        objBulkUC = new BulkMigrationUsrCntrl(m_objMainForm, m_strOptionSelected, true);
                    }
                    else
                    {
                        objBulkUC = new BulkMigrationUsrCntrl(m_objMainForm, m_bIsDemoVersion, m_strOptionSelected);
                    }

                    // Clear comes before Add, so the new control becomes the only child of the
                    // body panel and this option control leaves the screen.
                    m_objMainForm.pnlMainBody.Controls.Clear();
                    objBulkUC.Dock = DockStyle.Fill;
                    m_objMainForm.pnlMainBody.Controls.Add(objBulkUC);
                }
                else if (rbtnOutlookToGoogle.Checked == true)
                {
                    m_strOptionSelected = "OutlookToGoogleApps";
                    BulkMigrationUsrCntrl objBulkUC;

                    if (File.Exists(Path.Combine(Application.StartupPath, "MaintainBulkData.lnf")))
                    {
                        objBulkUC = new BulkMigrationUsrCntrl(m_objMainForm, m_strOptionSelected, true);
                    }
                    else
                    {
                        objBulkUC = new BulkMigrationUsrCntrl(m_objMainForm, m_bIsDemoVersion, m_strOptionSelected);
                    }
                    m_objMainForm.pnlMainBody.Controls.Clear();
                    objBulkUC.Dock = DockStyle.Fill;
                    m_objMainForm.pnlMainBody.Controls.Add(objBulkUC);
                }
                else if (rbIMAPToGoogleApps.Checked == true)
                {
                    m_strOptionSelected = "IMAPToGoogleApps";
                    // A new IMAP details control is made on every click and kept in the field,
                    // replacing any earlier one.
                    m_objIMAPAcc = new IMAPAccountDetails(m_objMainForm);
                    m_objMainForm.pnlMainBody.Controls.Clear();
                    m_objIMAPAcc.Dock = DockStyle.Fill;
                    m_objMainForm.pnlMainBody.Controls.Add(m_objIMAPAcc);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("option control class -> btnNext_Click() [Next_btn_Click]: " + ex.Message);
                m_objLogFile.Error("option control class -> btnNext_Click() [Next_btn_Click]: " + ex.StackTrace);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // This closes the main form itself, not just this control.
            m_objMainForm.Close();
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void pnlheadingPanel_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void lblnote_Click(object sender, EventArgs e)
        {

        }

        private void panelNote_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void lblTipForNsfToGoogle_Click(object sender, EventArgs e)
        {

        }

        private void rbtnNsfToGoogle_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void pnlAction_Paint(object sender, PaintEventArgs e)
        {

        }

        private void rbtnOutlookToGoogle_CheckedChanged(object sender, EventArgs e)
        {
            // Only the Outlook and IMAP buttons clear each other in code; the NSF handler is
            // empty.
            if (rbtnOutlookToGoogle.Checked)
                rbIMAPToGoogleApps.Checked = false;
        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void rbIMAPToGoogleApps_CheckedChanged(object sender, EventArgs e)
        {
            if (rbIMAPToGoogleApps.Checked)
                rbtnOutlookToGoogle.Checked = false;
        }

        protected override void Dispose(bool disposing)
        {
            // components is only disposed when Dispose is called explicitly and has a container;
            // the base class then releases the control itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
