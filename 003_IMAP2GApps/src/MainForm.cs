/*
 * Runs the main window: the constructor shows a splash screen while the designer controls are
 * built, and the Load handler closes it, makes sure a domain has been set and then puts the
 * migration-option step into the body panel. The two header links swap the body panel's content
 * between that step and the job list. The form also registers itself in ObjectHolder so other code
 * can reach it.
 */
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace LotusToCloud
{
    /// <summary>
    /// The main window: header, help panel and the body panel that shows the wizard's steps or the job list.
    /// </summary>
    public partial class MainForm : Form
    {
        public static log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("MainForm");
        /// <summary>
        /// Computed once, when the class is first used. Besides the title suffix, it is passed to
        /// the option step, and NSFReader reads it to prefix migrated subjects.
        /// </summary>
        public static bool m_bIsDemoVersion = !PrinoVex.Gadgets.Util.IsFullVersion();

        public bool m_bIsCompleted = false;
        public bool m_bIsCancel = false;
        public bool m_bIsEncrypted = false;
        public bool m_bIsExeption = false;

        private Form m_objSplash;

        public MainForm()
        {
            // Logging is configured first, so that errors raised while the splash or the designer
            // controls are built can be logged.
            log4net.Config.XmlConfigurator.Configure();
            // Which splash appears depends only on whether the migration-option file exists beside
            // the program.
            if (File.Exists(Path.Combine(Application.StartupPath, MessageClass.MigrationOption)))
            {
                m_objSplash = new SplashOutlook();
            }
            else
            {
                m_objSplash = new SplashIMAP();
            }
            m_objSplash.Show();
            // Lets the splash paint before InitializeComponent keeps the UI thread busy.
            Application.DoEvents();

            InitializeComponent();
            this.Text = MessageClass.strAppTitle + (m_bIsDemoVersion ? " (Demo)" : "");
            ObjectHolder.obj_MainForm = this;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                m_objSplash.Close();
                // The setting is read again after the domain dialog closes, and the process ends
                // if it is still empty.
                if (string.IsNullOrEmpty(ConfigurationManager.AppSettings["Releam"]))
                {
                    new DomainNameValidationForm().ShowDialog();
                    if (string.IsNullOrEmpty(ConfigurationManager.AppSettings["Releam"]))
                    {
                        // no domain: the program ends (after the form's Application.Exit, Mono's message loop no longer ends on Close)
                        Environment.Exit(0);
                    }
                }
                ShowOptions();
            }
            catch (Exception ex)
            {
                // Errors here are only logged, and the form stays open with whatever the body
                // panel holds.
                m_objLogFile.Error("MainForm class -> MainForm_Load() : " + ex.Message);
                m_objLogFile.Error("MainForm class -> MainForm_Load() : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Step 1: the migration option.
        /// </summary>
        private void ShowOptions()
        {
            cheatSheet.UpdateHelpPanel(Application.StartupPath + "\\XML\\OptionControl.xml");
            OptionUsrControls objOptionUsrControls = new OptionUsrControls(this, m_bIsDemoVersion, null);
            objOptionUsrControls.Dock = DockStyle.Fill;
            // Clearing first makes the new step replace whatever the body showed before, whether
            // an earlier step or the job list.
            pnlMainBody.Controls.Clear();
            pnlMainBody.Controls.Add(objOptionUsrControls);
        }

        private void lnkNewMigration_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowOptions();
        }

        private void lnkJobList_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                JobListUserCntrl objJobList = new JobListUserCntrl();
                objJobList.Dock = DockStyle.Fill;
                pnlMainBody.Controls.Clear();
                pnlMainBody.Controls.Add(objJobList);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("MainForm class -> lnkJobList_LinkClicked() : " + ex.Message);
                m_objLogFile.Error("MainForm class -> lnkJobList_LinkClicked() : " + ex.StackTrace);
            }
        }
    }
}
