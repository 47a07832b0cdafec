/*
 * Collects an IMAP server, a grid of account credential rows and mail filters on a wizard page,
 * checks each Google login, then copies the IMAP mail of each validated account into its Google
 * mailbox on a separate background thread. btnNext_Click builds one ThreadData per filled row,
 * adds one status-grid row per account and starts runAccount for each. runAccount calls exportIMAP
 * and then advances a shared completion counter. exportIMAP walks the IMAP folders, uploads each
 * message through the migration batch service and reports progress through updateStatus, which
 * marshals to the status window's UI thread. The filter fields and date bounds are set before any
 * thread starts and are only read by the threads.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Google.GData.Apps.Migration;
using Google.GData.Client;
using Google.GData.Extensions.Apps;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Security;
using PrinoVex.Gadgets;
using QUARENOR.Migration.Cloud;

namespace LotusToCloud
{
    /// <summary>
    /// IMAP to Google Apps: the IMAP server, the accounts to move (IMAP user and password, Google user and password of the
    /// stored domain) and the mail filters. Next opens StatusReportIMAP and moves each account on its own thread (exportIMAP).
    /// </summary>
    public partial class IMAPAccountDetails : UserControl
    {
        /// <summary>
        /// Mode travels in ThreadData as a string, and exportIMAP compares it with ToString() of
        /// these members, so the member names are the text that callers setting Mode must match.
        /// </summary>
        public enum ENUM_Mode
        {
            NEW,
            RESUME
        }

        #region Variable Declaration
        /// <summary>
        /// Shared by all instances and all worker threads; each catch in this class writes its
        /// message here.
        /// </summary>
        public static log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("IMAPAccountDetails");
        /// <summary>
        /// Static, so label creation is serialized across all account threads, even those of
        /// different instances; only the createHierarchyForIMAP call is held under it.
        /// </summary>
        private static readonly object m_objLabelLock = new object();
        private MainForm m_objMainForm;
        private StatusReportIMAP m_objStatusReport;
        private FilterClass m_objFilter = new FilterClass();
        /// <summary>
        /// MinValue and MaxValue let every date pass if exportIMAP runs before btnNext_Click sets
        /// them; m_dtMailTo is exclusive and holds the day after the chosen end.
        /// </summary>
        private DateTime m_dtMailFrom = DateTime.MinValue, m_dtMailTo = DateTime.MaxValue;
        private string m_strDomain = "";
        /// <summary>
        /// m_iRunning counts account threads not yet finished and is decremented with Interlocked
        /// in runAccount; m_iAccounts is the fixed total used to turn that into a finished count.
        /// </summary>
        private int m_iRunning = 0, m_iAccounts = 0;

        // the status grid's columns (StatusReportIMAP): Resume finds the row by the IMAP user at 1 and reads mails, folder, status and errors at 2..5
        internal const int COL_GOOGLE_USER = 0, COL_IMAP_USER = 1, COL_MAILS = 2, COL_FOLDER = 3, COL_STATUS = 4, COL_ERROR = 5, COL_SPEED = 6;
        #endregion

        /// <summary>
        /// Used by Resume, which only calls exportIMAP.
        /// </summary>
        public IMAPAccountDetails()
        {
        }

        public IMAPAccountDetails(MainForm p_objMainForm)
        {
            InitializeComponent();
            m_objMainForm = p_objMainForm;
            try
            {
                // Loads this page's help text into the main form's side panel.
                ObjectHolder.obj_MainForm.cheatSheet.UpdateHelpPanel(Application.StartupPath + "\\XML\\IMAPAccounts.xml");
                // The domain is read from the app settings and decrypted; it is used to build the
                // Google addresses in ValidateEachUser and exportIMAP.
                m_strDomain = BulkMigrationUsrCntrl.Decrypt(ConfigurationManager.AppSettings["Releam"], true);
                lblDomain.Text = "Google users of the domain " + m_strDomain + " (user name without @" + m_strDomain + ")";
                // The default interval runs from one year back to today; btnNext_Click makes the
                // end exclusive by adding a day.
                dtpMailFrom.Value = DateTime.Today.AddYears(-1);
                dtpMailTo.Value = DateTime.Today;
            }
            catch (Exception ex)
            {
                // A failure here is only logged, so the page still opens, but m_strDomain may stay
                // empty.
                m_objLogFile.Error("IMAPAccountDetails class -> IMAPAccountDetails() : " + ex.Message);
            }
        }

        #region Buttons
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                ObjectHolder.obj_MainForm.cheatSheet.UpdateHelpPanel(Application.StartupPath + "\\XML\\OptionControl.xml");
                // The option page is rebuilt with the demo flag and the option chosen earlier.
                OptionUsrControls objOptionUsrControls = new OptionUsrControls(m_objMainForm, MainForm.m_bIsDemoVersion, OptionUsrControls.m_strOptionSelected);
                objOptionUsrControls.Dock = DockStyle.Fill;
                // Clearing before Add leaves the new page as the body's only control.
                m_objMainForm.pnlMainBody.Controls.Clear();
                m_objMainForm.pnlMainBody.Controls.Add(objOptionUsrControls);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("IMAPAccountDetails class -> btnPrevious_Click() : " + ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            m_objMainForm.Close();
        }

        /// <summary>
        /// Checks the server, the accounts and the Google users, then opens the status window and moves each account on its thread.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits a cell that is still being edited, so its typed text is in Value before
                // the rows are read.
                dgvAccounts.EndEdit();
                string strServer = txtIMAPServer.Text.Trim();
                if (strServer == "")
                {
                    Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Please enter the IMAP server.", Choice.OK, IconType.INFORMATION);
                    return;
                }

                List<ThreadData> lstAccounts = new List<ThreadData>();
                foreach (DataGridViewRow row in dgvAccounts.Rows)
                {
                    if (row.IsNewRow)
                    {
                        continue;
                    }
                    // Columns 0 to 3 are read as IMAP user, IMAP password, Google user and Google
                    // password; Convert.ToString turns a null cell into an empty string, so Trim
                    // does not throw.
                    string[] arrCellValues = new string[4];
                    for (int i = 0; i < 4; i++)
                    {
                        arrCellValues[i] = Convert.ToString(row.Cells[i].Value).Trim();
                    }
                    // A row whose four cells are all blank is skipped; a row with only some cells
                    // filled stops the whole step with a message.
                    if (string.Join("", arrCellValues) == "")
                    {
                        continue;
                    }
                    if (Array.IndexOf(arrCellValues, "") >= 0)
                    {
                        Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Please enter the IMAP user, IMAP password, Google user and Google password of each account.", Choice.OK, IconType.INFORMATION);
                        return;
                    }
                    ThreadData objData = new ThreadData();
                    objData.IMAP_User = arrCellValues[0];
                    objData.IMAP_Pass = arrCellValues[1];
                    objData.Google_User = arrCellValues[2];
                    objData.Google_Pass = arrCellValues[3];
                    objData.IMAPServerName = strServer;
                    objData.Domain = m_strDomain;
                    // NEW makes exportIMAP create a new user log rather than continue an existing
                    // one.
                    objData.Mode = ENUM_Mode.NEW.ToString();
                    lstAccounts.Add(objData);
                }
                if (lstAccounts.Count == 0)
                {
                    Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Please enter the accounts to migrate.", Choice.OK, IconType.INFORMATION);
                    return;
                }

                Cursor = Cursors.WaitCursor;
                // Each Google login is checked in turn on the UI thread while the wait cursor
                // shows; the first failing account stops the step before any status window or
                // thread exists.
                foreach (ThreadData objData in lstAccounts)
                {
                    if (!ValidateEachUser(objData.Google_User, objData.Google_Pass))
                    {
                        Cursor = Cursors.Default;
                        Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Invalid Credential for User " + objData.Google_User, Choice.OK, IconType.ERROR);
                        return;
                    }
                }
                Cursor = Cursors.Default;

                // The filters are copied into fields before the threads start, so the threads read
                // these fields and never the controls.
                m_objFilter.ExcludeSentItems = chkExcludeSent.Checked;
                m_objFilter.ExcludeDeletedItems = chkExcludeDeleted.Checked;
                m_objFilter.MailInterval = chkMailInterval.Checked;
                m_dtMailFrom = dtpMailFrom.Value.Date;
                // The end is exclusive: a To date of 10 June gives a bound of 11 June at 00:00, so
                // mails from all of 10 June pass the check in exportIMAP.
                m_dtMailTo = dtpMailTo.Value.Date.AddDays(1);
                // Stored globally so that exportIMAP can fall back to it when a ThreadData has no
                // Domain.
                ObjectHolder.DomainName = m_strDomain;

                m_objStatusReport = new StatusReportIMAP(m_objMainForm);
                m_objStatusReport.prgBarFinalStatus.Maximum = lstAccounts.Count;
                m_objStatusReport.lblTotalProgress.Text = "0 of " + lstAccounts.Count + " accounts migrated";
                foreach (ThreadData objData in lstAccounts)
                {
                    // The cell order follows the COL_ constants: Google user, IMAP user, mail
                    // count "0", folder, status "Waiting", errors "0" and an empty speed.
                    m_objStatusReport.grdvwCurrent.Rows.Add(objData.Google_User, objData.IMAP_User, "0", "", "Waiting", "0", "");
                }
                m_objStatusReport.Show();

                // Both counters are set before any thread starts, so a thread that ends at once
                // still decrements from the full count.
                m_iAccounts = lstAccounts.Count;
                m_iRunning = lstAccounts.Count;
                for (int i = 0; i < lstAccounts.Count; i++)
                {
                    // obj_StatusReportIMAP gives the thread the window that updateStatus writes
                    // to.
                    lstAccounts[i].ThreadIndex = i;
                    lstAccounts[i].obj_StatusReportIMAP = m_objStatusReport;
                    Thread objThread = new Thread(new ParameterizedThreadStart(runAccount));
                    // Background threads end with the process and do not keep it alive after the
                    // main form closes.
                    objThread.IsBackground = true;
                    objThread.Start(lstAccounts[i]);
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                m_objLogFile.Error("IMAPAccountDetails class -> btnNext_Click() : " + ex.Message);
                m_objLogFile.Error("IMAPAccountDetails class -> btnNext_Click() : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// One account's thread: moves it, then counts it done in the status window.
        /// </summary>
        private void runAccount(object p_objThreadData)
        {
            // NEW-mode accounts, the only kind started here, have their errors caught inside
            // exportIMAP, so the decrement below runs for each of them.
            exportIMAP((ThreadData)p_objThreadData);
            // Decrement returns this thread's own snapshot, so threads that end together still
            // compute distinct finished counts. For example, with 4 accounts the last thread gets
            // 0, sets the bar to 4 and shows the completion text.
            int iRunning = Interlocked.Decrement(ref m_iRunning);
            try
            {
                // Invoke runs the block on the status window's UI thread, because its controls
                // cannot be touched from this worker; if the window is gone, the exception is only
                // logged.
                m_objStatusReport.Invoke((MethodInvoker)delegate
                {
                    m_objStatusReport.prgBarFinalStatus.Value = m_iAccounts - iRunning;
                    m_objStatusReport.lblTotalProgress.Text = (m_iAccounts - iRunning) + " of " + m_iAccounts + " accounts migrated";
                    if (iRunning == 0)
                    {
                        m_objStatusReport.lblTotalProgress.Text = "Migration completed: " + m_iAccounts + " accounts";
                        m_objStatusReport.btnOk.Enabled = true;
                    }
                });
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("IMAPAccountDetails class -> runAccount() : " + ex.Message);
            }
        }

        /// <summary>
        /// Checks a Google login by getting an authentication token with the name and password and
        /// then running one contacts query with that token; an exception from either step is logged
        /// and gives false.
        /// </summary>
        private bool ValidateEachUser(string p_strUserName, string p_strPassword)
        {
            try
            {
                // A name without @ gets the configured domain: "sales" becomes "sales@" followed
                // by the domain, while a name that already holds @ is used as typed.
                string strUserEmail = p_strUserName.Contains("@") ? p_strUserName : p_strUserName.Trim() + "@" + m_strDomain.Trim();
                Google.GData.Contacts.ContactsService originalService = new Google.GData.Contacts.ContactsService("exampleCo-exampleApp-1");
                originalService.setUserCredentials(strUserEmail, p_strPassword.Trim());
                string authenticationToken = originalService.QueryAuthenticationToken();

                Google.GData.Contacts.ContactsService authenticatedService = new Google.GData.Contacts.ContactsService("exampleCo-exampleApp-1");
                authenticatedService.SetAuthenticationToken(authenticationToken);
                // The query result is discarded; the query only has to succeed.
                authenticatedService.Query(new Google.GData.Contacts.ContactsQuery(Google.GData.Contacts.ContactsQuery.CreateContactsUri("default")));
                return true;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("IMAPAccountDetails class -> ValidateEachUser() : " + ex.Message);
                return false;
            }
        }
        #endregion

        #region Password columns
        private void dgvAccounts_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Columns 1 and 3 are the two passwords and show one asterisk per character; only the
            // displayed text changes, and the cell Value keeps the real password that
            // btnNext_Click reads.
            if ((e.ColumnIndex == 1 || e.ColumnIndex == 3) && e.Value != null)
            {
                e.Value = new string('*', e.Value.ToString().Length);
            }
        }

        private void dgvAccounts_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox tBox = e.Control as TextBox;
            if (tBox != null)
            {
                int colIndex = dgvAccounts.CurrentCell.ColumnIndex;
                // The editing TextBox can be reused between columns, so the flag is set on every
                // edit: on for the password columns and back off for the others.
                tBox.UseSystemPasswordChar = colIndex == 1 || colIndex == 3;
            }
        }
        #endregion

        #region exportIMAP
        /// <summary>
        /// Moves the mails of one IMAP account into its Google user's mailbox, folder by folder, each under its folder's label.
        /// NEW: a new user log (Initiate); RESUME: the log of the Google user and source goes on from its mail count. Mails the store knows are skipped, mails sent
        /// are stored, refused ones kept as unmigrated mails. The log stays ACTIVE until the account is done (DONE).
        /// </summary>
        internal void exportIMAP(ThreadData p_objThreadData)
        {
            // A ThreadData without Domain or Mode falls back to the global domain and to NEW.
            string strDomain = string.IsNullOrEmpty(p_objThreadData.Domain) ? ObjectHolder.DomainName : p_objThreadData.Domain;
            string strUser = p_objThreadData.Google_User;
            string strSource = p_objThreadData.IMAP_User;
            string strMode = string.IsNullOrEmpty(p_objThreadData.Mode) ? ENUM_Mode.NEW.ToString() : p_objThreadData.Mode;
            int iMailCount = 0, iErrorCount = 0;
            string strFolder = "";
            try
            {
                if (strMode == ENUM_Mode.RESUME.ToString())
                {
                    // In RESUME the mail count starts from EMAILCOUNT in the first log row for
                    // this Google user and source; an unparsable value leaves it at 0.
                    DataTable dtLog = AppsStorageEngine.GetUserLogList(strUser, strSource);
                    if (dtLog != null && dtLog.Rows.Count > 0)
                    {
                        int.TryParse(dtLog.Rows[0]["EMAILCOUNT"].ToString(), out iMailCount);
                    }
                }
                else
                {
                    // In NEW the user log is created and its returned id is kept on the
                    // ThreadData.
                    p_objThreadData.AppsUserID = AppsStorageEngine.Initiate(strDomain, strUser, strSource, p_objThreadData.IMAPServerName);
                }
                updateStatus(p_objThreadData, iMailCount, "", "Connecting", iErrorCount, "");

                MailItemService objMailItemService = new MailItemService(strDomain, "IMAPToGoogleApps");
                // The migration service logs in as the Google user name with the domain appended.
                objMailItemService.setUserCredentials(strUser + "@" + strDomain, p_objThreadData.Google_Pass);
                EmlToGoogleApps objEmlToGApps = new EmlToGoogleApps();

                string strHost = p_objThreadData.IMAPServerName.Trim();
                int iPort = 143;
                // The server text may carry a port after its last colon, as in "host:993"; without
                // one, 143 is used. A non-numeric port makes int.Parse throw, which ends in the
                // catch below with an Error status.
                if (strHost.Contains(":"))
                {
                    iPort = int.Parse(strHost.Substring(strHost.LastIndexOf(':') + 1));
                    strHost = strHost.Substring(0, strHost.LastIndexOf(':'));
                }

                using (ImapClient objClient = new ImapClient())
                {
                    // SecureSocketOptions.Auto lets MailKit choose SSL or STARTTLS from the port
                    // and the server's capabilities.
                    objClient.Connect(strHost, iPort, SecureSocketOptions.Auto);
                    objClient.Authenticate(p_objThreadData.IMAP_User, p_objThreadData.IMAP_Pass);

                    // Only folders of the first personal namespace are walked. Folders that cannot
                    // be selected or do not exist are skipped, and so are sent or deleted folders
                    // when the filter excludes them.
                    foreach (IMailFolder objFolder in objClient.GetFolders(objClient.PersonalNamespaces[0]))
                    {
                        if ((objFolder.Attributes & (FolderAttributes.NoSelect | FolderAttributes.NonExistent)) != 0 || isExcluded(objFolder))
                        {
                            continue;
                        }
                        // INBOX is matched case-insensitively and gets the INBOX property instead
                        // of a label, so no label is created for it.
                        bool bInbox = objFolder.FullName.ToUpper() == "INBOX";
                        // The path is rewritten with / separators, so "Work.2020" on a server
                        // using "." becomes "Work/2020". This text is both the label name and the
                        // folder value passed to every storage call.
                        strFolder = objFolder.FullName.Replace(objFolder.DirectorySeparator, '/');
                        // Recording the folder with AddFolder after its labels are created means
                        // IsDuplicateFolder stops a later run for the same user and source from
                        // creating them again.
                        if (!bInbox && !AppsStorageEngine.IsDuplicateFolder(strUser, strSource, strFolder))
                        {
                            lock (m_objLabelLock)
                            {
                                objEmlToGApps.createHierarchyForIMAP(strFolder, strDomain, objMailItemService, strUser);
                            }
                            AppsStorageEngine.AddFolder(strUser, strSource, strFolder);
                        }
                        updateStatus(p_objThreadData, iMailCount, strFolder, "Migrating", iErrorCount, null);

                        // Read-only access means fetching message bodies does not mark them as
                        // read on the server.
                        objFolder.Open(FolderAccess.ReadOnly);
                        // Fetches summaries of all messages (0 to -1 means up to the last one)
                        // with UID, envelope and internal date; bodies are read one at a time
                        // below.
                        IList<IMessageSummary> lstMails = objFolder.Fetch(0, -1, MessageSummaryItems.UniqueId | MessageSummaryItems.Envelope | MessageSummaryItems.InternalDate);
                        foreach (IMessageSummary objMail in lstMails)
                        {
                            // Cancel is checked before each mail; returning skips DONE and leaves
                            // the log ACTIVE, while the using block still disposes the client.
                            if (ObjectHolder.obj_MainForm != null && ObjectHolder.obj_MainForm.m_bIsCancel)
                            {
                                updateStatus(p_objThreadData, iMailCount, strFolder, "Cancelled", iErrorCount, null);
                                return;
                            }
                            // In the demo version, a folder's loop stops once the count reaches
                            // the limit; the check runs per mail, so each later folder is still
                            // opened but stops at its first mail.
                            if (MainForm.m_bIsDemoVersion && iMailCount >= MessageClass.m_demoCount)
                            {
                                break;
                            }
                            // This applies only with the interval filter on: a mail without an
                            // internal date always passes, and the rest must fall between the
                            // start date and the exclusive end.
                            if (m_objFilter.MailInterval && objMail.InternalDate.HasValue
                                && (objMail.InternalDate.Value.Date < m_dtMailFrom || objMail.InternalDate.Value.Date >= m_dtMailTo))
                            {
                                continue;
                            }

                            string strContent;
                            // The whole raw message is read into memory by its UID, where an empty
                            // section means the full message.
                            using (Stream objStream = objFolder.GetStream(objMail.UniqueId, string.Empty))
                            using (MemoryStream objRaw = new MemoryStream())
                            {
                                objStream.CopyTo(objRaw);
                                byte[] arrRaw = objRaw.ToArray();
                                try
                                {
                                    // The strict decoder, with no BOM and throwing on invalid
                                    // bytes, tests whether the raw bytes are valid UTF-8; if they
                                    // are, the text is sent as it is.
                                    strContent = new UTF8Encoding(false, true).GetString(arrRaw);
                                }
                                catch (DecoderFallbackException)
                                {
                                    //8-bit text in another charset than UTF-8 goes as 7-bit text (quoted-printable or base64) in its own charset
                                    strContent = Encoding.UTF8.GetString(arrRaw);
                                    // Until the rewrite below succeeds, the content is the lenient
                                    // decode with invalid bytes replaced; a FormatException from
                                    // parsing keeps that text and is logged.
                                    try
                                    {
                                        // CopyTo left the stream at its end, so it must be rewound
                                        // or Load would read nothing.
                                        objRaw.Position = 0;
                                        MimeKit.MimeMessage objMessage = MimeKit.MimeMessage.Load(objRaw);
                                        // Prepare re-encodes parts so that every byte is 7-bit, so
                                        // ToString yields ASCII text that a string holds without
                                        // loss.
                                        objMessage.Prepare(MimeKit.EncodingConstraint.SevenBit);
                                        strContent = objMessage.ToString();
                                    }
                                    catch (FormatException ex)
                                    {
                                        m_objLogFile.Error("IMAPAccountDetails class -> exportIMAP() : " + strSource + " : " + ex.Message);
                                    }
                                }
                            }
                            // A mail the store reports as known for this domain, user, folder and
                            // content is skipped without an upload or a count.
                            if (AppsStorageEngine.IsDuplicateMail(strDomain, strUser, strFolder, strContent))
                            {
                                continue;
                            }

                            // Each mail goes as its own one-entry batch, so the batch id is simply
                            // "0" and the reply's first entry carries this mail's status.
                            MailItemEntry[] arrEntries = new MailItemEntry[1];
                            arrEntries[0] = new MailItemEntry();
                            arrEntries[0].Rfc822Msg = new Rfc822MsgElement(strContent);
                            if (bInbox)
                            {
                                arrEntries[0].MailItemProperties.Add(MailItemPropertyElement.INBOX);
                            }
                            else
                            {
                                arrEntries[0].Labels.Add(new LabelElement(strFolder));
                            }
                            arrEntries[0].BatchData = new GDataBatchEntryData();
                            arrEntries[0].BatchData.Id = "0";

                            DateTime dtStart = DateTime.Now;
                            MailItemFeed objRetFeed = objMailItemService.Batch(strDomain, strUser, arrEntries);
                            GDataBatchStatus objBatchStatus = objRetFeed.Entries[0].BatchData.Status;
                            // Speed is the content length in KB over the batch call's time, with a
                            // floor of 1 ms: 51200 characters in 0.5 s give 100.00 KB/s.
                            string strSpeed = (strContent.Length / 1024.0 / Math.Max((DateTime.Now - dtStart).TotalSeconds, 0.001)).ToString("0.00") + " KB/s";

                            // Only 201 (created) counts as migrated; every other code counts as an
                            // error.
                            if (objBatchStatus.Code == 201)
                            {
                                // Only accepted mails are stored and counted, so the count shown
                                // includes any resumed starting value plus this run's successes.
                                AppsStorageEngine.Store(strDomain, strUser, strFolder, strContent);
                                iMailCount++;
                                AppsStorageEngine.UpdateUserLog(strUser, strSource, "1", "0", "0", iErrorCount.ToString(), "ACTIVE");
                            }
                            else
                            {
                                // A refused mail is saved locally under its folder and UID name
                                // (INBOX_42, for example) and written to the error report with its
                                // subject and the service's reason; the mail count does not rise.
                                iErrorCount++;
                                objEmlToGApps.m_errorCount = iErrorCount;
                                string strSaved = objEmlToGApps.SaveUnmigratedMail(strUser, strSource, strContent, strFolder + "_" + objMail.UniqueId.Id, "", strMode);
                                objEmlToGApps.writeToFile("Mail", strFolder, objMail.Envelope == null ? "" : objMail.Envelope.Subject, strUser, strSaved, objBatchStatus.Reason, strSource);
                                AppsStorageEngine.UpdateUserLog(strUser, strSource, "0", "0", "0", iErrorCount.ToString(), "ACTIVE");
                            }
                            updateStatus(p_objThreadData, iMailCount, strFolder, "Migrating", iErrorCount, strSpeed);
                        }
                        objFolder.Close();
                    }
                    objClient.Disconnect(true);
                }

                // DONE is written only when all folders were walked with no exception and no
                // cancel.
                AppsStorageEngine.UpdateUserLog(strUser, strSource, "0", "0", "0", iErrorCount.ToString(), "DONE");
                updateStatus(p_objThreadData, iMailCount, "", "Done", iErrorCount, null);
            }
            catch (Exception ex)
            {
                // An error ends the account with an "Error:" status and leaves the log ACTIVE.
                m_objLogFile.Error("IMAPAccountDetails class -> exportIMAP() : " + strSource + " : " + ex.Message);
                m_objLogFile.Error("IMAPAccountDetails class -> exportIMAP() : " + ex.StackTrace);
                updateStatus(p_objThreadData, iMailCount, strFolder, "Error: " + ex.Message, iErrorCount, null);
                // In RESUME mode the exception goes back to the caller; in NEW mode it stops here,
                // so runAccount still counts the account as finished.
                if (strMode == ENUM_Mode.RESUME.ToString())
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// The sent and deleted items folders, when the filter leaves them out.
        /// </summary>
        private bool isExcluded(IMailFolder p_objFolder)
        {
            // The name is lower-cased so that "Sent Items" matches. A folder is recognized by the
            // server's special-use attribute or by one of these names; only the last part of the
            // path is compared, so "Archive/Sent" also counts.
            string strName = p_objFolder.Name.ToLower();
            if (m_objFilter.ExcludeSentItems && ((p_objFolder.Attributes & FolderAttributes.Sent) != 0 || strName == "sent" || strName == "sent items" || strName == "sent messages"))
            {
                return true;
            }
            return m_objFilter.ExcludeDeletedItems && ((p_objFolder.Attributes & FolderAttributes.Trash) != 0 || strName == "trash" || strName == "deleted items" || strName == "deleted messages");
        }

        /// <summary>
        /// Updates the account's row of the status grid (found by its IMAP user); a null speed keeps the shown one.
        /// </summary>
        private void updateStatus(ThreadData p_objThreadData, int p_iMails, string p_strFolder, string p_strStatus, int p_iErrors, string p_strSpeed)
        {
            StatusReportIMAP objStatusReport = p_objThreadData.obj_StatusReportIMAP;
            // Nothing is shown when no window is attached or it has been closed; the account
            // itself keeps migrating.
            if (objStatusReport == null || objStatusReport.IsDisposed)
            {
                return;
            }
            try
            {
                // Invoke blocks the worker until the UI thread has applied the update.
                objStatusReport.Invoke((MethodInvoker)delegate
                {
                    foreach (DataGridViewRow row in objStatusReport.grdvwCurrent.Rows)
                    {
                        // Every row whose IMAP user matches is updated; if the grid holds the same
                        // IMAP user twice, each of those threads writes to both rows.
                        if (Convert.ToString(row.Cells[COL_IMAP_USER].Value) == p_objThreadData.IMAP_User)
                        {
                            row.Cells[COL_MAILS].Value = p_iMails.ToString();
                            row.Cells[COL_FOLDER].Value = p_strFolder;
                            row.Cells[COL_STATUS].Value = p_strStatus;
                            row.Cells[COL_ERROR].Value = p_iErrors.ToString();
                            // A given speed is always written; a null speed only fills an empty
                            // cell with "", so the last measured speed stays on screen during
                            // status-only updates.
                            if (p_strSpeed != null || row.Cells[COL_SPEED].Value == null)
                            {
                                row.Cells[COL_SPEED].Value = p_strSpeed ?? "";
                            }
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("IMAPAccountDetails class -> updateStatus() : " + ex.Message);
            }
        }
        #endregion
    }
}
