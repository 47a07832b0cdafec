/*
 * Third wizard step: it turns the user's ticks, dates and folder list into an ExportFilterOptions,
 * then migrates each distinct file of the Step 2 table, one after another, through
 * BulkNSFManager.ConvertToGoogleApps. The constructor loads the filter defaults into the check
 * boxes and registers the instance in ObjectHolder.obj_FilterUsrCntrl. btnStart_Click checks the
 * input, copies the screen back into the filter and builds the file list. ExportData then runs the
 * files in turn on the UI thread, updating a StatusReport window and keeping the main form
 * disabled until the run ends.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Windows.Forms;
using Domino;
using PrinoVex.Gadgets;

namespace LotusToCloud
{
    /// <summary>
    /// Step 3: what to migrate from the files of Step 2 (mails, contacts, calendar, mail filters, shared contacts),
    /// then the run: each file through BulkNSFManager.ConvertToGoogleApps, its counts in the status window.
    /// </summary>
    public partial class FilterUsrCntrl : UserControl
    {
        #region Variables
        /// <summary>
        /// Static, so every instance sees the option of the most recently constructed control; the
        /// code compares it with "OutlookToGoogleApps" and "NsfToGoogleApps".
        /// </summary>
        public static string m_strOptionSelected;
        public static bool m_SharedCheck;
        /// <summary>
        /// Result table with one string column each for file name, mails, contacts and calendar.
        /// ExportData empties it when a run starts and turns its rows into the closing summary, but
        /// adds no rows itself.
        /// </summary>
        public DataTable CountTable;
        /// <summary>
        /// Filter shared by the screen and the run: the constructor fills it with defaults, Start
        /// overwrites it from the controls, and ExportData then hands it to ConvertToGoogleApps.
        /// </summary>
        public ExportFilterOptions ExportFilter;
        public static log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("FilterUsrCntrl class");

        private MainForm m_objMainForm;
        private DataTable m_objNsfTable;
        private string m_strDomainName;
        /// <summary>
        /// One manager lasts as long as the control; every file of a run reuses it, and Notes runs
        /// replace its session before each file.
        /// </summary>
        private BulkNSFManager m_objBulkNSFManager = new BulkNSFManager();
        private ConfigureDetails m_objConfigureDetails = new ConfigureDetails();
        private StatusReport m_objStatusReport;
        #endregion

        #region Constructor
        public FilterUsrCntrl(DataTable p_objNsfTable, bool p_bIsDemo, string p_strOptionSelected, MainForm p_objMainForm, string p_strDomainName)
        {
            InitializeComponent();
            m_objNsfTable = p_objNsfTable;
            m_strOptionSelected = p_strOptionSelected;
            m_objMainForm = p_objMainForm;
            m_strDomainName = p_strDomainName;
            ObjectHolder.obj_FilterUsrCntrl = this;

            CountTable = new DataTable();
            CountTable.Columns.Add("File Name", typeof(string));
            CountTable.Columns.Add("Mails", typeof(string));
            CountTable.Columns.Add("Contacts", typeof(string));
            CountTable.Columns.Add("Calendar", typeof(string));

            //The filter starts with the defaults, which the screen shows
            ExportFilter = new ExportFilterOptions();
            m_objBulkNSFManager.AssignVaueToFilter(ExportFilter);
            chkMail.Checked = ExportFilter.MailSelected;
            chkContacts.Checked = ExportFilter.ContactSelected;
            chkCalendar.Checked = ExportFilter.CalendarSelected;
            chkDeletedItems.Checked = ExportFilter.Email_DeletedItems;
            chkSentItems.Checked = ExportFilter.Email_SentItems;
            // Setting true fires chkDateFilter_CheckedChanged, which enables both date pickers;
            // false leaves them disabled as the Designer set them. Exclude folders and shared
            // contacts are not loaded from the filter, so they start unchecked.
            chkDateFilter.Checked = ExportFilter.EmailDateFilter;

            if (m_strOptionSelected == "OutlookToGoogleApps")
            {
                lblFilterHeader.Text = "Step 3: Apply filters for Outlook to Google Apps.";
            }
        }
        #endregion

        #region Events
        private void chkDateFilter_CheckedChanged(object sender, EventArgs e)
        {
            dtpFrom.Enabled = chkDateFilter.Checked;
            dtpTo.Enabled = chkDateFilter.Checked;
        }

        private void chkExcludeFolders_CheckedChanged(object sender, EventArgs e)
        {
            txtExcludeFolders.Enabled = chkExcludeFolders.Checked;
        }

        /// <summary>
        /// Back to Step 2, which reads the files and the domain back from MaintainBulkData.lnf.
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                ObjectHolder.obj_MainForm.cheatSheet.UpdateHelpPanel(Application.StartupPath + "\\XML\\SelectFilesFolders.xml");
                BulkMigrationUsrCntrl objBulkUC = new BulkMigrationUsrCntrl(m_objMainForm, m_strOptionSelected, false);
                m_objMainForm.pnlMainBody.Controls.Clear();
                objBulkUC.Dock = DockStyle.Fill;
                m_objMainForm.pnlMainBody.Controls.Add(objBulkUC);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("FilterUsrCntrl class -> btnPrevious_Click() : " + ex.Message);
                m_objLogFile.Error("FilterUsrCntrl class -> btnPrevious_Click() : " + ex.StackTrace);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            m_objMainForm.Close();
        }

        /// <summary>
        /// Takes the choices into the filter and starts the migration of the files.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                // With nothing to migrate, the handler stops before the filter or the file list is
                // touched, so the earlier filter values stay as they were.
                if (!chkMail.Checked && !chkContacts.Checked && !chkCalendar.Checked)
                {
                    Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Please select mails, contacts or calendar to migrate.", Choice.OK, IconType.INFORMATION);
                    return;
                }
                // Only the date parts are compared, so a from of 5 May 18:00 and a to of 5 May
                // 09:00 pass as the same day.
                if (chkDateFilter.Checked && dtpFrom.Value.Date > dtpTo.Value.Date)
                {
                    Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "The start date must not be after the end date.", Choice.OK, IconType.INFORMATION);
                    return;
                }

                ExportFilter.MailSelected = chkMail.Checked;
                ExportFilter.ContactSelected = chkContacts.Checked;
                ExportFilter.CalendarSelected = chkCalendar.Checked;
                ExportFilter.Email_DeletedItems = chkDeletedItems.Checked;
                ExportFilter.Email_SentItems = chkSentItems.Checked;
                ExportFilter.EmailDateFilter = chkDateFilter.Checked;
                // Both dates are written even when the date filter is off; EmailDateFilter says
                // whether they apply.
                ExportFilter.Email_ReceivedOn_From = dtpFrom.Value.Date;
                ExportFilter.Email_ReceivedOn_To = dtpTo.Value.Date;
                // Exclusion counts only when there is text: ticked with "  " gives
                // ExcludeFoldersSelected false and ExcludeFolders an empty string.
                ExportFilter.ExcludeFoldersSelected = chkExcludeFolders.Checked && txtExcludeFolders.Text.Trim() != "";
                ExportFilter.ExcludeFolders = txtExcludeFolders.Text.Trim();
                ExportFilter.ShrdCntctsChckBox = chkSharedContacts.Checked;
                m_SharedCheck = chkSharedContacts.Checked;

                ExportThreadData objThreadData = new ExportThreadData();
                objThreadData.FiltterOptions = ExportFilter;
                objThreadData.NSFList = new ListDictionary();
                // Keyed by column 0, so a file listed twice is migrated once, using its first row.
                // ListDictionary keeps insertion order, so files run in table order.
                foreach (DataRow objRow in m_objNsfTable.Rows)
                {
                    if (!objThreadData.NSFList.Contains(objRow[0].ToString()))
                    {
                        objThreadData.NSFList.Add(objRow[0].ToString(), objRow);
                    }
                }
                ExportData(objThreadData);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("FilterUsrCntrl class -> btnStart_Click() : " + ex.Message);
                m_objLogFile.Error("FilterUsrCntrl class -> btnStart_Click() : " + ex.StackTrace);
            }
        }
        #endregion

        #region Migration
        /// <summary>
        /// Migrates each file of the list into its mailbox, showing the counts in the status window; at the end the
        /// counts of CountTable.
        /// </summary>
        private void ExportData(object p_objThreadData)
        {
            // The cast is outside the try, so an argument of another type reaches the caller's
            // catch instead of this one.
            ExportThreadData objThreadData = (ExportThreadData)p_objThreadData;
            try
            {
                ObjectHolder.DomainName = m_strDomainName;
                ObjectHolder.TotalNsfFilesSelected = objThreadData.NSFList.Count;
                CountTable.Rows.Clear();

                // Each run gets a new status window. It holds one grid row per file, filled in
                // advance with zero counts, and a progress bar sized to the file count: 3 files
                // give a Maximum of 3.
                m_objStatusReport = new StatusReport(m_objMainForm);
                foreach (DictionaryEntry objEntry in objThreadData.NSFList)
                {
                    DataRow objRow = (DataRow)objEntry.Value;
                    m_objStatusReport.grdvwCurrent.Rows.Add(objRow[1].ToString(), objRow[0].ToString(), "0", "0", "0", "0", "");
                }
                m_objStatusReport.prgBarFinalStatus.Maximum = objThreadData.NSFList.Count;
                m_objStatusReport.Show();
                // The main form stays disabled for the whole run; the finally block enables it
                // again whether the run finishes, returns early or throws.
                m_objMainForm.Enabled = false;

                int iFileCnt = 0;
                foreach (DictionaryEntry objEntry in objThreadData.NSFList)
                {
                    DataRow objRow = (DataRow)objEntry.Value;
                    m_objStatusReport.lblTotalProgress.Text = "Migrating " + objRow[0].ToString() + " ...";
                    // Lets the label repaint before the blocking migration call; it also processes
                    // any other pending window messages.
                    Application.DoEvents();

                    // For Notes runs, a new session per file, initialised with the configured
                    // password, replaces the manager's previous one; other options leave the
                    // session unset.
                    if (m_strOptionSelected == "NsfToGoogleApps")
                    {
                        NotesSession objNotesSession = new NotesSession();
                        objNotesSession.Initialize(m_objConfigureDetails.NotesPwd);
                        m_objBulkNSFManager._lotesNotesSession = objNotesSession;
                    }
                    m_objBulkNSFManager.ConvertToGoogleApps(objRow[0].ToString(), objRow[1].ToString(), objRow[2].ToString(), Application.StartupPath,
                        objThreadData.FiltterOptions, m_objStatusReport, null, m_objConfigureDetails.IsUnicode,
                        objThreadData.FiltterOptions.MailSelected, objThreadData.FiltterOptions.ContactSelected, objThreadData.FiltterOptions.CalendarSelected);

                    // Checked after each file, not during it: a cancel or a closed window stops
                    // the loop before the next file and skips the counter update, the Ok button
                    // and the summary.
                    if (m_objMainForm.m_bIsCancel || m_objMainForm.IsDisposed || m_objStatusReport.IsDisposed)
                    {
                        return;
                    }
                    iFileCnt++;
                    // After file 2 of 3, the bar stands at 2 and the label reads "2 of 3 file(s)
                    // migrated.".
                    m_objStatusReport.prgBarFinalStatus.Value = iFileCnt;
                    m_objStatusReport.lblTotalProgress.Text = iFileCnt + " of " + objThreadData.NSFList.Count + " file(s) migrated.";
                }

                m_objStatusReport.btnOk.Enabled = true;
                string strCounts = "";
                // One summary line per CountTable row, e.g. "a.nsf : 10 mail(s), 2 contact(s), 0
                // calendar entries"; with no rows, only the done message shows.
                foreach (DataRow objCountRow in CountTable.Rows)
                {
                    strCounts += Environment.NewLine + objCountRow[0] + " : " + objCountRow[1] + " mail(s), " + objCountRow[2] + " contact(s), "
                                 + objCountRow[3] + " calendar entries";
                }
                Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Migration to Google Apps done." + strCounts, Choice.OK, IconType.INFORMATION);
            }
            catch (Exception ex)
            {
                // Errors are only logged: the user gets no alert, and the Ok button stays
                // disabled.
                m_objLogFile.Error("FilterUsrCntrl class -> ExportData() : " + ex.Message);
                m_objLogFile.Error("FilterUsrCntrl class -> ExportData() : " + ex.StackTrace);
            }
            finally
            {
                // Skipped when the main form was disposed during the run.
                if (!m_objMainForm.IsDisposed)
                {
                    m_objMainForm.Enabled = true;
                }
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is null after the Designer code, so it is disposed only if something has
            // assigned it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
