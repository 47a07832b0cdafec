/*
 * Moves the mail, contacts, calendar entries and distribution lists of one PST file into a Google
 * Apps account. convertPSTToEml must run first: it opens the store through a Redemption session,
 * retrying with a user-entered password if needed. It also creates the three Google services and
 * the EmlToGoogleApps upload engine that the other methods use. It then walks the folder tree
 * recursively and routes each folder by DefaultItemType. Mail folders (0) are turned into EML
 * files with the Chilkat mail object and handed to ProcessNsfMailMigration. Contact folders (2)
 * and calendar folders (1) become single DataTable rows passed to NsfToEml's create methods.
 * Counters, tables, the export filter and the status window are static fields on NsfToEml, so
 * progress is pushed to the UI through Invoke and Application.DoEvents while the migration runs.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

namespace LotusToCloud
{
    class OutlookToGoogleApps
    {
        #region Global Variables
        /// <summary>
        /// Copy of the user name given to convertPSTToEml; the contact, group and calendar creation
        /// calls take it instead of the full e-mail address.
        /// </summary>
        public string UserNameCopy;
        /// <summary>
        /// Copy of the account password from convertPSTToEml, passed to every NsfToEml create call
        /// and to GetGoogleContacts.
        /// </summary>
        public string PasswordCopy;
        /// <summary>
        /// Nothing in this class assigns it; it is read only as the third argument of both
        /// LogonPstStore calls.
        /// </summary>
        public string m_FileNameOnly;
        #endregion

        #region Global Objects
        #region Delegates
        /// <summary>
        /// Signature matches NsfToEml.updateContactsStatus, so AddContactTableData can wrap it and
        /// run it on the status window's thread through Control.Invoke.
        /// </summary>
        public delegate void UpdateContactDelegate(string strStatus, string strMailboxName);
        public delegate void UpdateCalenderDelegate(string strStatus, string strMailboxName);
        public delegate void UpdateErrorDelegate(string strStatus, string strMailboxName);
        #endregion
        /// <summary>
        /// Shared static logger; every catch block in the class writes the exception message and
        /// then the stack trace to it instead of rethrowing.
        /// </summary>
        public static log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("NsfReader class");
        /// <summary>
        /// Keys and values are the same normalized folder path, built by CreatingTheDictionary
        /// before any mail moves; for example "\\Personal Folders\Inbox\Work" is stored as
        /// "Inbox\Work", and migrateMail derives the same key for each mail's folder.
        /// </summary>
        public Dictionary<string, String> OutlookFolderDictionary;
        public static Redemption.RDOAttachments f_AttachmentObject;
        /// <summary>
        /// Holds the distribution list currently being processed by MigrateDistributionLists; it is
        /// static, so every instance shares it.
        /// </summary>
        public static Redemption.RDODistListItem m_DistList;
        /// <summary>
        /// Semicolon-joined member names of the current distribution list, rebuilt from empty for
        /// each list in GetGroupTableOutlook.
        /// </summary>
        public string m_strMemberNames = "";
        /// <summary>
        /// Sanitized FolderPath of the current mail folder split on backslashes; for "\\Personal
        /// Folders\Inbox\Work" the parts are "", "", "Personal Folders", "Inbox", "Work", so index
        /// 3 is the top-level folder under the store root.
        /// </summary>
        public string[] m_folderPathSplit = null;
        /// <summary>
        /// Path rebuilt for Inbox folders, with the top-level segment replaced by the dummy Inbox
        /// name before the folder is created.
        /// </summary>
        public string f_modifiedPath = null;

        /// <summary>
        /// Created in convertPSTToEml with the user's e-mail and password; contact and
        /// distribution-list creation both send through this one service.
        /// </summary>
        public Google.GData.Contacts.ContactsService obj_ContactServiceForOutlook;
        /// <summary>
        /// Created with the same credentials as the contact service and passed to every
        /// NsfToEml.createCalenderItem call.
        /// </summary>
        public Google.GData.Calendar.CalendarService obj_CalendarServiceForOutlook;
        /// <summary>
        /// Overwritten with each processed appointment's End, so after a calendar folder it holds
        /// the End of the last appointment read.
        /// </summary>
        public DateTime m_dtLastAppointmentEnd;
        public Redemption.rdoFolderKind m_objFolderKind;
        /// <summary>
        /// The PST path is also the key that the status grid and the NsfToEml status updaters use
        /// to find this mailbox's row.
        /// </summary>
        public string m_strSourcePstPath = null;
        /// <summary>
        /// Built as user name + "@" + ObjectHolder.DomainName and trimmed; it is the login for all
        /// three services and for GetGoogleContacts.
        /// </summary>
        public string UserEmail = null;
        /// <summary>
        /// Display names of the well-known folders, read from the application settings by the
        /// constructor and compared with folder names and path segments.
        /// </summary>
        public string m_Inbox;
        public string m_DeletedItems;
        public string m_SentItems;
        public string m_Drafts;
        public string m_JunkEMail;
        /// <summary>
        /// Starts at 2; a successful password logon sets it to 1, and convertPSTToEml returns early
        /// only when it reads 0.
        /// </summary>
        public int m_iPstLogonState = 2;
        /// <summary>
        /// Each dummy name is the configured name followed by "1", for example "Inbox" becomes
        /// "Inbox1"; both the real and the dummy names are handed to the upload engine.
        /// </summary>
        public string m_DummyInboxName;
        public string m_DummySentItems;
        public string m_DummyDeletedItems;
        public string m_DummyDrafts;
        public string m_DummyJunkEMail;
        /// <summary>
        /// Compared with the exact string "true", so a setting of "True" or "yes" does not count as
        /// enabled.
        /// </summary>
        public string m_SkipSpamFolder;

        public string m_skipOutbox;
        public string m_Outbox;
        public string m_DummyOutboxName;
        private string m_MailCount;
        /// <summary>
        /// Distribution-list items collected from one contact folder; they are processed only after
        /// all of that folder's contacts have been created.
        /// </summary>
        public ArrayList m_arrDistLists;
        #endregion

        #region Local Variables
        /// <summary>
        /// Folder under the application's startup path named after the PST file; contact
        /// attachments are saved there and into Dup_N subfolders when names collide.
        /// </summary>
        private string m_strAttachmentPath = "";
        /// <summary>
        /// PST file name without extension; it names the attachment folder and prefixes the
        /// unmigrated-mail folder.
        /// </summary>
        private string m_strPSTName = "";
        /// <summary>
        /// Contact full name as sent, including the demo prefix when MainForm.m_bIsDemoVersion is
        /// set.
        /// </summary>
        private string f_FullName;
        private string f_Subject;
        /// <summary>
        /// DefaultItemType of the folder being visited: 0 routes to mail handling, 2 to contacts
        /// and 1 to calendar; other values are only recursed into.
        /// </summary>
        private int m_DefaultFolderType;
        /// <summary>
        /// Next insert position in m_arrDistLists, reset to 0 for each contact folder, so lists
        /// keep their folder order.
        /// </summary>
        private int m_iDistListIndex = 0;
        /// <summary>
        /// Counts name collisions across the whole instance and is never reset here, so each
        /// collision gets a new Dup_N folder, Dup_1, Dup_2 and so on.
        /// </summary>
        private int m_AttachCnt = 0;
        #endregion

        #region Local Objects
        /// <summary>
        /// A new session is created for each convertPSTToEml call.
        /// </summary>
        private Redemption.RDOSession m_RDOSessionObject;
        /// <summary>
        /// Opened PST store; its IPMRootFolder is both the starting point of the walk and the name
        /// that marks a folder as the root mapped to "Inbox".
        /// </summary>
        private Redemption.RDOPstStore m_RDOStore;
        /// <summary>
        /// Migration service used for every mail upload and folder creation in this PST, with the
        /// same credentials as the contact and calendar services.
        /// </summary>
        private Google.GData.Apps.Migration.MailItemService obj_mailItemServiceForOutlook;
        /// <summary>
        /// Root folder of the store; SaveAsEmlForFolder starts from it, while only its items are
        /// migrated separately by migrateMail.
        /// </summary>
        private Redemption.RDOFolder m_FolderObject;
        private Redemption.RDOFolders m_Folders;
        /// <summary>
        /// Contact item currently being turned into a table row.
        /// </summary>
        private Redemption.RDOContactItem m_objContactItem = null;
        /// <summary>
        /// Upload engine created anew for each PST; its count, error and speed events are wired to
        /// the status handlers before any mail is sent.
        /// </summary>
        private EmlToGoogleApps m_objOutlookToGoogle = null;
        private BulkMigrationUsrCntrl m_BulkControl;
        #endregion

        #region Constructor
        /// <summary>
        /// The filter is stored in the static NsfToEml.m_ExportFilter, where the mail, folder and
        /// calendar methods of this class read it; every settings key read below must exist,
        /// because a missing one returns null and the ToString call then throws.
        /// </summary>
        public OutlookToGoogleApps(ExportFilterOptions p_objExportFilter)
        {
            // A null filter is valid: every method here then migrates all items without date
            // limits and treats Sent and Deleted Items like any other folder.
            NsfToEml.m_ExportFilter = p_objExportFilter;

            //Get the folder names from the Config File
            m_Inbox = System.Configuration.ConfigurationManager.AppSettings.Get("Inbox").ToString();
            // Names must match the folder names in the PST exactly, because the walk compares them
            // with plain string equality.
            m_DeletedItems = System.Configuration.ConfigurationManager.AppSettings.Get("Deleted Items").ToString();
            m_SentItems = System.Configuration.ConfigurationManager.AppSettings.Get("Sent Items").ToString();

            // The setting key is spelled "SkipSpanFolder"; the value decides both whether the Junk
            // folder name is loaded and whether that folder is skipped.
            m_SkipSpamFolder = System.Configuration.ConfigurationManager.AppSettings.Get("SkipSpanFolder").ToString();
            m_skipOutbox = System.Configuration.ConfigurationManager.AppSettings.Get("SkipOutbox").ToString();
            m_Drafts = System.Configuration.ConfigurationManager.AppSettings.Get("Drafts").ToString();
            // The Junk and Outbox names are loaded only when their skip setting is "true";
            // otherwise they stay null and no folder name can match them.
            if (m_SkipSpamFolder == "true")
            {
                m_JunkEMail = System.Configuration.ConfigurationManager.AppSettings.Get("Junk E-mail").ToString();
            }
            if (m_skipOutbox == "true")
            {
                m_Outbox = System.Configuration.ConfigurationManager.AppSettings.Get("Outbox").ToString();
            }
            // The dummy names are built even when the Junk or Outbox name is null; C# string
            // concatenation treats the null as empty, which gives just "1".
            m_DummyDeletedItems = m_DeletedItems + "1";
            m_DummyInboxName = m_Inbox + "1";
            m_DummyJunkEMail = m_JunkEMail + "1";
            m_DummySentItems = m_SentItems + "1";
            m_DummyOutboxName = m_Outbox + "1";
            m_DummyDrafts = m_Drafts + "1";
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Get Migration Speed...
        /// </summary>
        /// <param name="p_strSpeed"></param>
        private void m_objOutlookToGoogle_MigrationSpeed(string p_strPstPath, string p_strLabelName, string p_strSpeed)
        {
            // DoEvents is called before and after the grid update so the status window keeps
            // repainting while the migration runs on the UI thread.
            Application.DoEvents();
            // The argument order differs from the event's: the speed comes first and the PST path
            // is passed last, as the mailbox name the grid is searched by.
            updateMigrationSpeed(p_strSpeed, p_strLabelName, p_strPstPath);
            Application.DoEvents();
        }

        #endregion

        #region User Defined Functions

        /// <summary>
        /// Writes the speed into column 6 of every status row whose column 1 equals the given
        /// mailbox name; rows that don't match are left alone.
        /// </summary>
        public static void updateMigrationSpeed(string p_strSpeed, string p_strLabelName, string p_strMailboxName)
        {
            try
            {
                // Rows are scanned linearly on each speed event; the repeated DoEvents calls keep
                // the UI responsive for large grids.
                foreach (System.Windows.Forms.DataGridViewRow objRow in NsfToEml.m_objStatusReport.grdvwCurrent.Rows)
                {
                    Application.DoEvents();
                    // A row whose column 1 is empty makes Value.ToString throw, which ends the
                    // scan and is only logged.
                    if (objRow.Cells[1].Value.ToString() == p_strMailboxName)
                    {
                        objRow.Cells[6].Value = p_strSpeed;
                    }
                    Application.DoEvents();
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so a speed update can never abort the
                // migration.
                m_objLogFile.Error("NsfToEml class -> updateMailsStatus() : " + ex.Message);
                m_objLogFile.Error("NsfToEml class -> updateMailsStatus() : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Convert the PST file to EML
        /// </summary>   
        public void convertPSTToEml(string p_strSourcePstPath,
                                   StatusReport p_objStatusReport,
                                   string p_strUserName,
                                   string p_strPassword,
                                   bool p_bMailCheck,
                                   bool p_bContactCheck,
                                   bool p_bCalendarCheck)
        {
            // Everything after the logon shares one try block, so any failure logs and ends this
            // PST's migration without reporting back to the caller.
            try
            {
                // The static counters are reset so the totals written to CountTable at the end
                // belong to this PST only.
                NsfToEml.MailCnt = 0;
                NsfToEml.CalenderCnt = 0;
                NsfToEml.ContactCnt = 0;
                m_strSourcePstPath = p_strSourcePstPath;
                // Stored statically so that this class and NsfToEml can Invoke status updates on
                // the same window.
                NsfToEml.m_objStatusReport = p_objStatusReport;
                UserNameCopy = p_strUserName;
                PasswordCopy = p_strPassword;
                // For example "D:\mail\archive.pst" gives "archive", which names both the
                // attachment folder and the unmigrated-mail folder.
                m_strPSTName = System.IO.Path.GetFileNameWithoutExtension(p_strSourcePstPath);

                // Attachment folder is <startup path>\<PST name>; it is created only when missing
                // and is reused across runs.
                m_strAttachmentPath = System.IO.Path.Combine(
                                                            Application.StartupPath,
                                                            m_strPSTName);
                if (!System.IO.Directory.Exists(m_strAttachmentPath))
                    System.IO.Directory.CreateDirectory(m_strAttachmentPath);

                // Each run gets its own folder: UnmigratedMails\<PST name><timestamp>, with the
                // yyyy-MM-dd HH-mm-ss stamp appended directly after the name with no separator.
                string unmigratedMailsPath = System.IO.Path.Combine(Application.StartupPath, "UnmigratedMails");
                if (!System.IO.Directory.Exists(unmigratedMailsPath))
                    System.IO.Directory.CreateDirectory(unmigratedMailsPath);
                string currentDate = DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss");
                unmigratedMailsPath = unmigratedMailsPath + "\\" + m_strPSTName + currentDate;
                if (!System.IO.Directory.Exists(unmigratedMailsPath))
                    System.IO.Directory.CreateDirectory(unmigratedMailsPath);
                // The per-run folder is published through ObjectHolder.CurrentFilePath, the shared
                // holder that other classes read.
                ObjectHolder.CurrentFilePath = unmigratedMailsPath;

                // One Redemption session per call; the store opened below lives in it until the
                // object is discarded.
                m_RDOSessionObject = new Redemption.RDOSessionClass();
                try
                {
                    // The first attempt passes no password; any exception, whether from a password
                    // or from a damaged file, leads to the prompt below.
                    m_RDOStore = m_RDOSessionObject.LogonPstStore(p_strSourcePstPath, 1, this.m_FileNameOnly, null, null);
                }
                catch
                {

                    // Yes starts up to three password attempts; No is taken to mean the file is
                    // damaged and only an alert is shown.
                    if (PrinoVex.Gadgets.Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Is your file password protected", PrinoVex.Gadgets.Choice.YESNO, PrinoVex.Gadgets.IconType.QUESTION) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Each attempt either breaks out on a successful logon, or shows an alert
                        // for an empty or wrong password and moves on, so three failures end the
                        // loop with no store opened.
                        for (int attemptCnt = 1; attemptCnt <= 3; attemptCnt++)
                        {
                            try
                            {
                                // A new dialog per attempt shows the PST path; the password is
                                // read afterwards from the static PasswordForm.m_strPSTPassword.
                                PasswordForm frmShowPassword = new PasswordForm();
                                frmShowPassword.fileNameLbl.Text = p_strSourcePstPath;
                                frmShowPassword.ShowDialog();
                                if (PasswordForm.m_strPSTPassword != "")
                                {
                                    // Only a logon that does not throw reaches the state change
                                    // and the break, so state 1 means a password-protected store
                                    // is open.
                                    m_RDOStore = m_RDOSessionObject.LogonPstStore(p_strSourcePstPath, 1, this.m_FileNameOnly, PasswordForm.m_strPSTPassword, null);
                                    m_iPstLogonState = 1;
                                    break;
                                }
                                else
                                {
                                    PrinoVex.Gadgets.Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Please enter the password", PrinoVex.Gadgets.Choice.OK, PrinoVex.Gadgets.IconType.ERROR);
                                }

                            }
                            catch
                            {
                                PrinoVex.Gadgets.Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "The entered password is incorrect.", PrinoVex.Gadgets.Choice.OK, PrinoVex.Gadgets.IconType.ERROR);
                            }
                        }
                        if (m_iPstLogonState == 0)
                        {
                            return;
                        }
                    }
                    else
                    {
                        // After this alert execution continues into the setup below; there is no
                        // early return on this path.
                        PrinoVex.Gadgets.Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "The pst file which has been added is corrupt.", PrinoVex.Gadgets.Choice.OK, PrinoVex.Gadgets.IconType.ERROR);
                    }

                }
                // A fresh dictionary per PST, so folder keys from an earlier file don't leak into
                // this one.
                OutlookFolderDictionary = new Dictionary<string, string>();
                // A new NSFReader is stored in ObjectHolder before the upload engine is created.
                ObjectHolder.obj_NsfReader = new NSFReader();
                // Handlers are attached before any upload so that counts, error counts and speed
                // from the engine reach the status grid from the first mail onward.
                m_objOutlookToGoogle = new EmlToGoogleApps();
                m_objOutlookToGoogle.GetCountEvent += new EmlToGoogleApps.OnGetCount(m_objOutlookToGoogle_GetCountEvent);
                m_objOutlookToGoogle.GetErrorCountEvent += new EmlToGoogleApps.OnGetErrorCount(m_objOutlookToGoogle_GetErrorCountEvent);
                m_objOutlookToGoogle.MigrationSpeed += new EmlToGoogleApps.OnMigrationSpeed(m_objOutlookToGoogle_MigrationSpeed);
                // The walk begins at the store's IPM root, the top of the folder tree.
                m_FolderObject = m_RDOStore.IPMRootFolder;

                //Get the path...
                string allMailsPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);

                // EML files go to an AllMails folder beside the running executable, named by each
                // mail's EntryID, so one message always lands in the same file.
                allMailsPath += "\\AllMails";
                if (!System.IO.Directory.Exists(allMailsPath))
                    System.IO.Directory.CreateDirectory(allMailsPath);

                UserEmail = (p_strUserName + "@" + ObjectHolder.DomainName).Trim();
                String domainName = ObjectHolder.DomainName.Trim();

                // The migration, contacts and calendar services all log in as the same user e-mail
                // with the same password.
                obj_mailItemServiceForOutlook = new Google.GData.Apps.Migration.MailItemService(domainName, "");
                obj_mailItemServiceForOutlook.setUserCredentials(UserEmail, p_strPassword);

                obj_ContactServiceForOutlook = new Google.GData.Contacts.ContactsService("");
                obj_ContactServiceForOutlook.setUserCredentials(UserEmail, p_strPassword);

                obj_CalendarServiceForOutlook = new Google.GData.Calendar.CalendarService("");
                obj_CalendarServiceForOutlook.setUserCredentials(UserEmail, p_strPassword);

                // The cast to RDOFolder2 gives access to FolderPath, which the dictionary and the
                // path checks rely on.
                Redemption.RDOFolder2 rootFolder2 = (Redemption.RDOFolder2)m_FolderObject;

                //Creating the dictionary...

                CreatingTheDictionary(OutlookFolderDictionary, rootFolder2);
                if (p_bMailCheck)
                {
                    // Mail sitting directly in the root folder is migrated here, because
                    // SaveAsEmlForFolder visits only subfolders.
                    migrateMail(p_strSourcePstPath, allMailsPath, p_strUserName, obj_mailItemServiceForOutlook, OutlookFolderDictionary, p_strPassword, rootFolder2);
                }
                // The walk runs whatever the flags are: mail folders are created even when mail is
                // not selected, and the flags only decide which items move.
                SaveAsEmlForFolder(p_strSourcePstPath, m_FolderObject, allMailsPath, p_strUserName, domainName, obj_mailItemServiceForOutlook, OutlookFolderDictionary, p_strPassword, p_bMailCheck, p_bContactCheck, p_bCalendarCheck);
                // One summary row per PST: file name, mails counted by the upload engine, contacts
                // and groups from ContactCnt, and calendar entries.
                ObjectHolder.obj_FilterUsrCntrl.CountTable.Rows.Add(System.IO.Path.GetFileName(p_strSourcePstPath), m_objOutlookToGoogle.m_iMailCnt.ToString(),
                                                                    NsfToEml.ContactCnt.ToString(), NsfToEml.CalenderCnt.ToString());
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                // A failure anywhere in the setup or the walk lands here, so the summary row is
                // not added for that PST.
                m_objLogFile.Error("OutlookToGoogleApps class -> ConvertPSTToEml : " + ex.Message);
                m_objLogFile.Error("OutlookToGoogleApps class -> ConvertPSTToEml :" + ex.StackTrace);
            }
        }

        void m_objOutlookToGoogle_GetErrorCountEvent(string p_strPstPath, string p_strCount)
        {

            // Forwards the engine's error count to the status updater that matches the PST path.
            NsfToEml.updateErrorStatus(p_strCount, p_strPstPath);
        }

        void m_objOutlookToGoogle_GetCountEvent(string p_strPstPath, string p_strCount)
        {

            // Forwards the engine's running mail count in the same way, keyed by PST path.
            NsfToEml.updateMailsStatus(p_strCount, p_strPstPath);
        }


        /// <summary>
        /// Creating the dictionary...
        /// </summary>
        /// <param name="p_FolderDictionary"></param>
        /// <param name="p_objFolder"></param>
        private void CreatingTheDictionary(Dictionary<string, string> p_FolderDictionary, Redemption.RDOFolder2 p_objFolder)
        {
            // Recursive, depth first: each subfolder is normalized and added, then its children
            // are visited before the next sibling.
            string path;
            try
            {
                // Redemption folder collections are 1-based, so indices run from 1 to Count
                // inclusive.
                for (int iFolderIndex = 1; iFolderIndex <= p_objFolder.Folders.Count; iFolderIndex++)
                {
                    // The same folder object is used both as RDOFolder, for the children count,
                    // and cast to RDOFolder2, for FolderPath.
                    Redemption.RDOFolder SubFolderObj = p_objFolder.Folders[iFolderIndex];
                    Redemption.RDOFolder2 rdoSubfolder2Obj = (Redemption.RDOFolder2)SubFolderObj;

                    //Check whether the path is already inserted
                    if (!OutlookFolderDictionary.ContainsKey(rdoSubfolder2Obj.FolderPath))
                    {
                        // Entries are added to the OutlookFolderDictionary field directly;
                        // convertPSTToEml passes that same object as p_FolderDictionary, so both
                        // names refer to one dictionary.
                        path = rdoSubfolder2Obj.FolderPath;
                        // Sanitizing keeps the backslash structure; for example "\\Personal
                        // Folders\Inbox\Work" comes back unchanged, while "Re: v1.2" becomes "Re_
                        // v1_2".
                        path = replaceInvalidChars(path);

                        //Check whether this is the root folder; it is mapped to Inbox.
                        if (rdoSubfolder2Obj.Name == m_RDOStore.IPMRootFolder.Name.ToString())
                        {
                            // A subfolder with the same name as the store's root folder is keyed
                            // as "Inbox".
                            path = "Inbox";
                        }
                        // TrimStart strips every leading backslash, so "\\Personal
                        // Folders\Inbox\Work" becomes "Personal Folders\Inbox\Work".
                        path = path.TrimStart('\\');
                        path = path.TrimStart('\\');
                        if (path.Contains("\\"))
                        {
                            // Drops the store-root segment: "Personal Folders\Inbox\Work" becomes
                            // "\Inbox\Work", and the next trim gives "Inbox\Work"; a path with a
                            // single segment is kept as it is.
                            path = path.Substring(path.IndexOf('\\'));
                        }
                        path = path.TrimStart('\\');
                        // Key and value are the same string; migrateMail must compute identical
                        // keys with its own copy of these steps, so changes have to be made in
                        // both places.
                        OutlookFolderDictionary.Add(path, path);
                    }
                    else
                    {
                        // An already-present path skips this folder's children as well, since the
                        // recursion below is never reached.
                        continue;
                    }

                    // Recursion happens only when the folder has subfolders, which keeps the depth
                    // equal to the tree's depth.
                    if (SubFolderObj.Folders.Count > 0)
                    {
                        CreatingTheDictionary(p_FolderDictionary, rdoSubfolder2Obj);
                    }
                }
            }
            catch (Exception ex)
            {
                // The catch sits inside each recursive call, so a failing folder ends only the
                // loop at its own level; the parent's loop carries on with its next sibling.
                m_objLogFile.Error("OutlookToGoogleApps class -> CreatingTheDictionary : " + ex.Message);
                m_objLogFile.Error("OutlookToGoogleApps class -> CreatingTheDictionary :" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Save as EML for Folder...
        /// </summary>
        /// <param name="p_strPstPath"></param>
        /// <param name="p_objFolder"></param>
        /// <param name="p_strDestPath"></param>
        /// <param name="p_strUserName"></param>
        /// <param name="p_strDomainName"></param>
        /// <param name="p_objMailItemService"></param>
        /// <param name="p_FolderDictionary"></param>
        /// <param name="p_strPassword"></param>
        /// <param name="p_bContactCheck"></param>
        /// <param name="p_bCalendarCheck"></param>
        /// <param name="p_bMailCheck"></param>
        private void SaveAsEmlForFolder(string p_strPstPath, Redemption.RDOFolder p_objFolder, string p_strDestPath, string p_strUserName,
                                            string p_strDomainName, Google.GData.Apps.Migration.MailItemService p_objMailItemService,
                                            Dictionary<string, string> p_FolderDictionary, string p_strPassword,
                                            bool p_bMailCheck, bool p_bContactCheck, bool p_bCalendarCheck)
        {
            // Visits subfolders depth first and handles each by its default item type; a
            // `continue` in the mail branch skips that folder's contacts and calendar checks and
            // its recursion too.
            try
            {
                string path;
                // The indices are 1-based like every Redemption collection; the children are read
                // through the collection each time.
                for (int iFolderIndex = 1; iFolderIndex <= p_objFolder.Folders.Count; iFolderIndex++)
                {
                    Redemption.RDOFolder SubFolderObj = p_objFolder.Folders[iFolderIndex];
                    // The RDOFolder2 cast exposes FolderPath; DefaultItemType, read next, selects
                    // the branch.
                    Redemption.RDOFolder2 rdoSubfolder2Obj = (Redemption.RDOFolder2)SubFolderObj;


                    //Get Folder Types.
                    m_DefaultFolderType = SubFolderObj.DefaultItemType;

                    //Create Email Folders
                    if (m_DefaultFolderType == 0)
                    {
                        // The sanitized path is used both for folder creation and for the index 3
                        // checks against the configured folder names.
                        path = replaceInvalidChars(rdoSubfolder2Obj.FolderPath);
                        // Index 3 is the top-level folder under the store root; for "\\Personal
                        // Folders\Inbox\Work" it is "Inbox".
                        m_folderPathSplit = path.Split('\\');

                        //To create Empty Folders
                        f_modifiedPath = "\\";

                        // Folders inside the Inbox are created under the dummy Inbox name:
                        // "\\Personal Folders\Inbox\Work" is rebuilt as "\\Personal
                        // Folders\Inbox1\Work".
                        if (m_folderPathSplit[3] == m_Inbox)
                        {
                            // The rename changes only the split array; the sanitized path itself
                            // keeps "Inbox" and is still what later mail migration of this folder
                            // uses.
                            m_folderPathSplit[3] = m_DummyInboxName;
                            // Empty parts from the leading backslashes are skipped; every other
                            // part is appended after a single backslash, starting from the "\" put
                            // into f_modifiedPath above.
                            foreach (String folderName in m_folderPathSplit)
                            {
                                if (folderName == "")
                                    continue;

                                // Because f_modifiedPath starts as "\" and each part adds "\" plus
                                // the name, the result begins with a double backslash, like the
                                // original FolderPath.
                                f_modifiedPath += '\\' + folderName;
                            }
                            // Sanitized again so the rebuilt path follows the same character rules
                            // as every other path handed to the engine.
                            f_modifiedPath = replaceInvalidChars(f_modifiedPath);

                            // Both the dummy names and the real folder names go to
                            // CreateEmptyFolder with every call, so it can map one set onto the
                            // other.
                            m_objOutlookToGoogle.CreateEmptyFolder(f_modifiedPath, true, p_strDomainName, obj_mailItemServiceForOutlook, p_strUserName, m_DummyDeletedItems,
                                                                   m_DummyDrafts, m_DummyInboxName, m_DummyJunkEMail, m_DummyOutboxName, m_DummySentItems, m_DeletedItems,
                                                                   m_Drafts, m_Inbox, m_JunkEMail, m_Outbox, m_SentItems);
                        }
                        else
                        {
                            //Export Filter based skip...
                            if (NsfToEml.m_ExportFilter != null)
                            {
                                // When the filter flags Sent Items or Deleted Items and this
                                // folder is that one, creation is skipped here; the mail branch
                                // below then creates it instead of migrating its mails.
                                if (!(NsfToEml.m_ExportFilter.Email_SentItems && m_folderPathSplit[3] == m_SentItems) &&
                                    !(NsfToEml.m_ExportFilter.Email_DeletedItems && m_folderPathSplit[3] == m_DeletedItems))
                                {
                                    // Outbox and Junk are skipped by name only when their setting
                                    // is "true", and a folder named "Spam Mail" is always skipped;
                                    // continue also skips that folder's subfolders.
                                    if (SubFolderObj.Name == m_Outbox && m_skipOutbox == "true")
                                        continue;
                                    else if (SubFolderObj.Name == m_JunkEMail && m_SkipSpamFolder == "true")
                                        continue;
                                    else if (SubFolderObj.Name == "Spam Mail")
                                        continue;

                                    // Other folders are created from their sanitized path as it
                                    // stands, with no dummy renaming.
                                    m_objOutlookToGoogle.CreateEmptyFolder(path, true, p_strDomainName, obj_mailItemServiceForOutlook, p_strUserName, m_DummyDeletedItems,
                                                                       m_DummyDrafts, m_DummyInboxName, m_DummyJunkEMail, m_DummyOutboxName, m_DummySentItems, m_DeletedItems,
                                m_Drafts, m_Inbox, m_JunkEMail, m_Outbox, m_SentItems);
                                }
                            }
                            else
                            {
                                // Same skip rules as the filtered branch, applied when no export
                                // filter is set.
                                if (SubFolderObj.Name == m_Outbox && m_skipOutbox == "true")
                                    continue;
                                else if (SubFolderObj.Name == m_JunkEMail && m_SkipSpamFolder == "true")
                                    continue;
                                else if (SubFolderObj.Name == "Spam Mail")
                                    continue;

                                // Without a filter every remaining mail folder, Sent and Deleted
                                // Items included, is created here.
                                m_objOutlookToGoogle.CreateEmptyFolder(path, true, p_strDomainName, obj_mailItemServiceForOutlook, p_strUserName, m_DummyDeletedItems,
                                                                   m_DummyDrafts, m_DummyInboxName, m_DummyJunkEMail, m_DummyOutboxName, m_DummySentItems, m_DeletedItems,
                            m_Drafts, m_Inbox, m_JunkEMail, m_Outbox, m_SentItems);

                            }
                        }

                        //Migrate the  Mails.
                        if (p_bMailCheck)
                        {
                            // The filter's Sent and Deleted flags take effect only when mail
                            // migration is selected.
                            if (NsfToEml.m_ExportFilter != null)
                            {
                                // A flagged Sent Items folder is created but its mails are not
                                // migrated; the same holds for Deleted Items below.
                                if (NsfToEml.m_ExportFilter.Email_SentItems && m_folderPathSplit[3] == m_SentItems)
                                {
                                    m_objOutlookToGoogle.CreateEmptyFolder(path, true, p_strDomainName, obj_mailItemServiceForOutlook, p_strUserName, m_DummyDeletedItems,
                                                                   m_DummyDrafts, m_DummyInboxName, m_DummyJunkEMail, m_DummyOutboxName, m_DummySentItems, m_DeletedItems,
                                                                   m_Drafts, m_Inbox, m_JunkEMail, m_Outbox, m_SentItems);
                                }
                                else if (NsfToEml.m_ExportFilter.Email_DeletedItems && m_folderPathSplit[3] == m_DeletedItems)
                                {
                                    // Flagged Deleted Items: the folder is created and the mail
                                    // migration call is never reached.
                                    m_objOutlookToGoogle.CreateEmptyFolder(path, true, p_strDomainName, obj_mailItemServiceForOutlook, p_strUserName, m_DummyDeletedItems,
                                                                   m_DummyDrafts, m_DummyInboxName, m_DummyJunkEMail, m_DummyOutboxName, m_DummySentItems, m_DeletedItems,
                                                                   m_Drafts, m_Inbox, m_JunkEMail, m_Outbox, m_SentItems);
                                }
                                else
                                {
                                    // Any other mail folder has its items converted and uploaded,
                                    // with the export filter's date range applied inside
                                    // migrateMail.
                                    migrateMail(p_strPstPath, p_strDestPath, p_strUserName, p_objMailItemService, p_FolderDictionary, p_strPassword, rdoSubfolder2Obj);
                                }
                            }
                            else
                            {
                                // Without a filter every mail folder that was not skipped has all
                                // of its items migrated.
                                migrateMail(p_strPstPath, p_strDestPath, p_strUserName, p_objMailItemService, p_FolderDictionary, p_strPassword, rdoSubfolder2Obj);
                            }
                        }
                    }

                    //Migrate the Contacts
                    if (m_DefaultFolderType == 2 && p_bContactCheck)
                    {
                        // Contact folders are handled only when contacts were selected; the
                        // handler builds a fresh contact table for each folder.
                        GetContactTableForOutlook(rdoSubfolder2Obj);
                    }
                    //Migrate the Calendars
                    else if (m_DefaultFolderType == 1 && p_bCalendarCheck)
                    {
                        // The else-if means a folder goes to the contacts path or the calendar
                        // path, never to both.
                        GetCalenderTableForOutlook(rdoSubfolder2Obj);
                    }

                    // Recursion passes the field obj_mailItemServiceForOutlook, which is the same
                    // object convertPSTToEml passed in as p_objMailItemService.
                    if (SubFolderObj.Folders.Count > 0)
                    {
                        SaveAsEmlForFolder(p_strPstPath, SubFolderObj, p_strDestPath, p_strUserName, p_strDomainName, obj_mailItemServiceForOutlook, p_FolderDictionary,
                                            p_strPassword, p_bMailCheck, p_bContactCheck, p_bCalendarCheck);
                    }
                }
            }
            catch (Exception ex)
            {
                // As in CreatingTheDictionary, a failure ends only this level's loop; the caller's
                // loop carries on with the next sibling.
                m_objLogFile.Error("OutlookToGoogleApps class -> SaveAsEmlForFolder: " + ex.Message);
                m_objLogFile.Error("OutlookToGoogleApps class -> SaveAsEmlForFolder:" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Migrate the Mails.
        /// </summary>
        /// <param name="p_strPstPath"></param>
        /// <param name="p_strDestPath"></param>
        /// <param name="p_strUserName"></param>
        /// <param name="p_objMailItemService"></param>
        /// <param name="p_FolderDictionary"></param>
        /// <param name="p_strPassword"></param>
        /// <param name="p_objSubFolder"></param>
        private void migrateMail(string p_strPstPath, string p_strDestPath, string p_strUserName, Google.GData.Apps.Migration.MailItemService p_objMailItemService,
                                    Dictionary<string, string> p_FolderDictionary, string p_strPassword, Redemption.RDOFolder2 p_objSubFolder)
        {
            // Converts each item of one folder to an EML file and uploads it with that folder's
            // dictionary key; a failing item is logged and the next item is tried.
            string folderPath, strEmlFilePath;
            DateTime receivedTime;
            try
            {
                // Items are enumerated as RDOMail, so every item type in the folder goes through
                // the mail conversion.
                foreach (Redemption.RDOMail rdoMailObject in p_objSubFolder.Items)
                {
                    // The per-item try means one unreadable or failing mail does not stop the rest
                    // of the folder.
                    try
                    {
                        // The folder key is recomputed for every item using the same steps as
                        // CreatingTheDictionary, so it matches the dictionary entry.
                        folderPath = p_objSubFolder.FolderPath;
                        folderPath = replaceInvalidChars(folderPath);
                        //Check whether its the inbox.
                        if (p_objSubFolder.Name == m_RDOStore.IPMRootFolder.Name.ToString())
                        {
                            // A folder that has the root's name maps to "Inbox", the same key
                            // CreatingTheDictionary stored for it.
                            folderPath = "Inbox";
                        }
                        // Leading backslashes are removed, the store-root segment is cut, and the
                        // remainder is trimmed: "\\Personal Folders\Inbox\Work" gives
                        // "Inbox\Work".
                        folderPath = folderPath.TrimStart('\\');
                        folderPath = folderPath.TrimStart('\\');
                        if (folderPath.Contains("\\"))
                        {
                            folderPath = folderPath.Substring(folderPath.IndexOf('\\'));
                        }
                        folderPath = folderPath.TrimStart('\\');

                        // Date filtering applies only when a filter exists and its EmailDateFilter
                        // flag is set; otherwise every item goes to the else branch.
                        if (NsfToEml.m_ExportFilter != null && NsfToEml.m_ExportFilter.EmailDateFilter)
                        {
                            receivedTime = rdoMailObject.ReceivedTime;
                            // Whole days inclusive: the lower bound is midnight of the From date
                            // and the upper bound compares dates only, so with From day 3 and To
                            // day 5 a mail at 23:59 on day 5 is kept and one at 23:59 on day 2 is
                            // dropped.
                            if ((receivedTime >= NsfToEml.m_ExportFilter.Email_ReceivedOn_From.Date) && (receivedTime.Date <= NsfToEml.m_ExportFilter.Email_ReceivedOn_To.Date))
                            {
                                // The file is named by EntryID, so it is unique per item in the
                                // store; a rerun overwrites the earlier file.
                                strEmlFilePath = p_strDestPath + "\\" + rdoMailObject.EntryID.ToString() + ".eml";
                                // The EML is written to disk first; the upload engine then reads
                                // it from that path.
                                convertMailToEML(rdoMailObject, strEmlFilePath);

                                // Subject and size go along with the file path and folder key,
                                // together with the dummy and real folder names, as the engine
                                // needs for mapping and reporting.
                                m_objOutlookToGoogle.ProcessNsfMailMigration(strEmlFilePath, p_strUserName, p_strPassword, p_objMailItemService, p_FolderDictionary,
                                                                             folderPath, p_strPstPath, rdoMailObject.Subject, rdoMailObject.Size, m_DummyDeletedItems,
                                                                             m_DummyDrafts, m_DummyInboxName, m_DummyJunkEMail, m_DummyOutboxName, m_DummySentItems, m_DeletedItems,
                                                                             m_Drafts, m_Inbox, m_JunkEMail, m_Outbox, m_SentItems);
                            }
                        }
                        else
                        {
                            // The same conversion and upload as the filtered branch, without the
                            // date check.
                            strEmlFilePath = p_strDestPath + "\\" + rdoMailObject.EntryID.ToString() + ".eml";
                            convertMailToEML(rdoMailObject, strEmlFilePath);

                            m_objOutlookToGoogle.ProcessNsfMailMigration(strEmlFilePath, p_strUserName, p_strPassword, p_objMailItemService, p_FolderDictionary,
                                                                         folderPath, p_strPstPath, rdoMailObject.Subject, rdoMailObject.Size, m_DummyDeletedItems,
                                                                         m_DummyDrafts, m_DummyInboxName, m_DummyJunkEMail, m_DummyOutboxName, m_DummySentItems, m_DeletedItems,
                                                                         m_Drafts, m_Inbox, m_JunkEMail, m_Outbox, m_SentItems);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Per-item failures are logged under the same labels as folder-level
                        // failures, so the log alone doesn't tell which one it was.
                        m_objLogFile.Error("OutlookToGoogleApps class -> migrateMail: " + ex.Message);
                        m_objLogFile.Error("OutlookToGoogleApps class -> migrateMail:" + ex.StackTrace);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("OutlookToGoogleApps class -> migrateMail: " + ex.Message);
                m_objLogFile.Error("OutlookToGoogleApps class -> migrateMail:" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Convert to EML....
        /// </summary>
        /// <param name="p_objMail"></param>
        /// <param name="p_strEmlPath"></param>
        private void convertMailToEML(Redemption.RDOMail p_objMail, string p_strEmlPath)
        {
            // Builds one EML from a MAPI message: plain body, date, sender, subject, To and CC
            // from typed recipients, Bcc from the BCC string, optional HTML body and file
            // attachments, and then saves it.
            try
            {
                //This is the object for creation of EML file.
                //It is an external activex library.
                CHILKATMAILLib2.ChilkatEmail2Class objCreateEmail = new CHILKATMAILLib2.ChilkatEmail2Class();

                // The plain body is set first; the HTML body below is added only when present, so
                // plain-only mails still carry text.
                objCreateEmail.Body = p_objMail.Body;
                // ReceivedTime becomes the message date, and the date filter in migrateMail checks
                // the same value.
                objCreateEmail.LocalDate = p_objMail.ReceivedTime;

                //Get the FromAddress
                try
                {
                    // Exchange-style addresses containing "/CN" are turned into a domain address;
                    // for example "/O=X/CN=RECIPIENTS/CN=USER ONE" becomes "USERONE@" plus the
                    // domain.
                    if (p_objMail.SenderEmailAddress.Contains("/CN"))
                    {
                        objCreateEmail.From = p_objMail.SenderName + "<" + generateCNEmailAddress(p_objMail.SenderEmailAddress) + ">";
                    }
                    else
                    {
                        // SMTP senders are written as Name<address> with no space between the name
                        // and the bracket.
                        objCreateEmail.From = p_objMail.SenderName + "<" + p_objMail.SenderEmailAddress + ">";
                    }
                }
                catch
                {
                    // When the sender's properties can't be read, the sender name is paired with
                    // "error@" plus the configured domain so that the From field is still filled.
                    objCreateEmail.From = p_objMail.SenderName + "<error@" + ObjectHolder.DomainName + ">";
                }
                // FromAddress gets the raw sender address, not the converted one used in From.
                objCreateEmail.FromAddress = p_objMail.SenderEmailAddress;
                // In demo mode a fixed bracketed tag is put in front of every subject, as for
                // contact names and appointment subjects.
                if (MainForm.m_bIsDemoVersion)
                {
                    objCreateEmail.subject = "[QUARENOR]" + (p_objMail.Subject);
                }
                else
                {
                    objCreateEmail.subject = (p_objMail.Subject);
                }
                // ReplyTo gets the reply recipients' display names as Redemption returns them.
                objCreateEmail.ReplyTo = p_objMail.ReplyRecipientNames;

                //Get the recepient address
                string strTOList = null, strCCList = null;

                // Each recipient's address is converted the same way as the sender's; the
                // recipient Type picks the list it goes to.
                foreach (Redemption.RDORecipient rdoRecepientObject in p_objMail.Recipients)
                {
                    // A null result from the conversion falls into the name-only branch below
                    // instead of writing empty angle brackets.
                    String recepientAddress = generateCNEmailAddress(rdoRecepientObject.Address);
                    // Type 1 adds the recipient to To and type 2 to CC; other types add nothing
                    // here, because Bcc comes from p_objMail.BCC.
                    switch (rdoRecepientObject.Type)
                    {
                        case 1:
                            // Entries end in ';', so two recipients give something like
                            // "A<a@x>;B;", which AddMultipleTo splits.
                            if (String.IsNullOrEmpty(recepientAddress))
                            {
                                strTOList = strTOList + rdoRecepientObject.Name + ";";
                            }
                            else
                            {
                                strTOList = strTOList + rdoRecepientObject.Name + "<" + recepientAddress + ">;";
                            }
                            break;
                        // CC entries use the same Name<address>; format as the To list.
                        case 2:
                            if (String.IsNullOrEmpty(recepientAddress))
                            {
                                strCCList = strCCList + rdoRecepientObject.Name + ";";
                            }
                            else
                            {
                                strCCList = strCCList + rdoRecepientObject.Name + "<" + recepientAddress + ">;";
                            }
                            break;

                    }
                }

                // The lists start as null and grow only through the switch above, so a mail
                // without To or CC recipients passes null.
                objCreateEmail.AddMultipleTo(strTOList);
                objCreateEmail.AddMultipleCC(strCCList);

                // Bcc uses the message's semicolon-separated BCC string directly, without address
                // conversion.
                objCreateEmail.AddMultipleBcc(p_objMail.BCC);
                // SetHtmlBody runs only for a non-empty HTML body, so plain-text mails stay plain.
                if (!String.IsNullOrEmpty(p_objMail.HTMLBody))
                {
                    objCreateEmail.SetHtmlBody(p_objMail.HTMLBody);
                }
                //Get the attachemnt
                if (p_objMail.Attachments.Count > 0)
                {
                    // Each attachment is saved next to the EML file under a sanitized name, added
                    // to the mail and then deleted, so only the EML holds it afterwards.
                    foreach (Redemption.RDOAttachment RdoAttachObj in p_objMail.Attachments)
                    {
                        string path = System.IO.Path.GetDirectoryName(p_strEmlPath);
                        // Sanitizing keeps the attachment inside the EML folder; for example a
                        // name of ".." becomes "__".
                        string attachFileName = toAttachmentFileName(RdoAttachObj.FileName);
                        // Two attachments whose sanitized names are equal reuse the same temporary
                        // path one after the other; each is added before the next one is saved.
                        RdoAttachObj.SaveAsFile(path + "\\" + attachFileName);
                        objCreateEmail.AddFileAttachment(path + "\\" + attachFileName);
                        // The temporary copy is removed once it has been added, so the EML folder
                        // keeps only the .eml files.
                        if (System.IO.File.Exists(path + "\\" + attachFileName))
                        {
                            System.IO.File.Delete(path + "\\" + attachFileName);
                        }

                    }
                }
                // The file is written only once everything above has succeeded, because an
                // exception before this point jumps straight to the catch.
                objCreateEmail.SaveEml(p_strEmlPath);
            }
            catch (Exception ex)
            {
                // A failed conversion is logged and not rethrown, so the caller goes on to the
                // upload step for this path.
                m_objLogFile.Error("OutlookToGoogleApps class -> convertMailToEML: " + ex.Message);
                m_objLogFile.Error("OutlookToGoogleApps class -> convertMailToEML:" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Turns "/CN=" style addresses into user@domain from the last CN value; other strings,
        /// null included, are returned unchanged.
        /// </summary>
        private string generateCNEmailAddress(string p_strAddress)
        {
            try
            {
                // The check for "/CN" guards the split; plain SMTP addresses go straight to the
                // else branch.
                if (p_strAddress != null && p_strAddress.Contains("/CN"))
                {
                    // Splitting on "/CN=" and dropping empty entries gives, for
                    // "/O=X/CN=RECIPIENTS/CN=USER ONE", the parts "/O=X", "RECIPIENTS", "USER
                    // ONE".
                    string[] arrCNParts = p_strAddress.Split(new string[] { "/CN=" }, StringSplitOptions.RemoveEmptyEntries);
                    try
                    {
                        if (arrCNParts.Length > 0)
                        {
                            // Spaces are removed from the last part, so "USER ONE" becomes
                            // "USERONE" and can form a valid local part.
                            arrCNParts[arrCNParts.Length - 1] = arrCNParts[arrCNParts.Length - 1].Replace(" ", "");
                        }
                    }
                    catch (Exception ex)
                    {
                        m_objLogFile.Error("OutlookToGoogleApps class -> generateCNEmailAddress: " + ex.Message);
                        m_objLogFile.Error("OutlookToGoogleApps class -> generateCNEmailAddress:" + ex.StackTrace);
                        m_objLogFile.Error("OutlookToGoogleApps class -> generateCNEmailAddress:" + p_strAddress);
                    }
                    // The last CN value is joined with the configured domain, giving for example
                    // "USERONE@" plus ObjectHolder.DomainName.
                    return arrCNParts[arrCNParts.Length - 1].Trim() + "@" + ObjectHolder.DomainName;
                }
                else
                {
                    // Anything without "/CN" is taken to be a usable address already.
                    return p_strAddress;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("OutlookToGoogleApps class -> generateCNEmailAddress" + ex.Message);
                m_objLogFile.Error("OutlookToGoogleApps class -> generateCNEmailAddress:" + ex.StackTrace);
                // Null on failure lets the recipient loop fall back to the name-only form.
                return null;
            }
        }

        /// <summary>
        /// Used to migrate the contacts
        /// </summary>
        /// <param name="p_objFolder"></param>
        private void GetContactTableForOutlook(Redemption.RDOFolder2 p_objFolder)
        {
            // Handles one contact folder: plain contacts are created one by one as they are read,
            // and distribution lists are gathered and created as groups afterwards.
            try
            {
                // Each contact folder starts with a new, empty contact table; only one row exists
                // at a time because each row is removed right after it is uploaded.
                CreateContactTableForOutlook();
                // The list and its insert index are reset per folder, so groups are created only
                // from this folder's lists.
                m_arrDistLists = new ArrayList();
                m_iDistListIndex = 0;
                // RDOItems is 1-based; the loop reads Count on every pass.
                Redemption.RDOItems items = p_objFolder.Items;
                for (int iItemIndex = 1; iItemIndex <= items.Count; iItemIndex++)
                {
                    // Items whose MessageClass is exactly "IPM.DistList" are deferred; every other
                    // item is cast to RDOContactItem.
                    if (items[iItemIndex].MessageClass.ToString() != "IPM.DistList")
                    {
                        m_objContactItem = (Redemption.RDOContactItem)items[iItemIndex];
                        AddContactTableData(m_objContactItem);
                    }
                    else
                    {
                        // Inserting at the running index appends in folder order, the same as Add
                        // would.
                        m_arrDistLists.Insert(m_iDistListIndex, items[iItemIndex]);
                        m_iDistListIndex++;
                    }
                }
                // Groups are created only after all of the folder's contacts have been processed.
                MigrateDistributionLists(m_arrDistLists);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("OutlookToGoogleApps class -> SaveAsEmlForFolder: " + ex.Message);
                m_objLogFile.Error("OutlookToGoogleApps class -> SaveAsEmlForFolder:" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Migrates the folder's distribution lists as contact groups
        /// </summary>
        /// <param name="p_arrDistLists"></param>
        private void MigrateDistributionLists(ArrayList p_arrDistLists)
        {
            // Builds a fresh group table and then sends each collected distribution list through
            // GetGroupTableOutlook in order.
            try
            {
                // A new table for each contact folder; GetGroupTableOutlook adds and removes one
                // row per list.
                CreateGroupTableForOutlook();
                for (int i = 0; i < p_arrDistLists.Count; i++)
                {
                    // The static m_DistList is overwritten with each list in turn.
                    m_DistList = (Redemption.RDODistListItem)p_arrDistLists[i];
                    GetGroupTableOutlook(m_DistList);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("OutlookToGoogleApps class -> SaveAsEmlForFolder: " + ex.Message);
                m_objLogFile.Error("OutlookToGoogleApps class -> SaveAsEmlForFolder:" + ex.StackTrace);
            }
        }
        /// <summary>
        /// Creating the ContactTable
        /// </summary>
        private void CreateContactTableForOutlook()
        {
            // Replaces NsfToEml.ContactTable with an empty table of 179 columns, which is also the
            // length of the array AddContactTableData fills.
            try
            {
                // The position of each Columns.Add is the array index AddContactTableData writes
                // to, so FirstName at position 82 receives contactRow[82]; inserting or moving a
                // column shifts every later index.
                NsfToEml.ContactTable = new System.Data.DataTable();
                // Parent_Id is the only Int32 column; Anniversary and Birthday, added below, are
                // DateTime columns and take the contact's dates directly.
                NsfToEml.ContactTable.Columns.Add("Parent_Id", typeof(Int32));
                NsfToEml.ContactTable.Columns.Add("Folder_Name", typeof(String));
                NsfToEml.ContactTable.Columns.Add("ADMD", typeof(String));
                NsfToEml.ContactTable.Columns.Add("AltFullName", typeof(String));
                NsfToEml.ContactTable.Columns.Add("AltFullNameLanguage", typeof(String));
                NsfToEml.ContactTable.Columns.Add("AltFullNameLanguageDisplay_1", typeof(String));
                NsfToEml.ContactTable.Columns.Add("AltFullNameSort", typeof(String));
                NsfToEml.ContactTable.Columns.Add("Anniversary", typeof(DateTime));
                NsfToEml.ContactTable.Columns.Add("AreaCodeFromLoc", typeof(String));
                NsfToEml.ContactTable.Columns.Add("Assistant", typeof(String));
                NsfToEml.ContactTable.Columns.Add("Birthday", typeof(DateTime));
                NsfToEml.ContactTable.Columns.Add("Blogsite", typeof(String));
                NsfToEml.ContactTable.Columns.Add("Briefcase", typeof(String));
                NsfToEml.ContactTable.Columns.Add("BusinessAddress", typeof(String));
                NsfToEml.ContactTable.Columns.Add("C", typeof(String));
                NsfToEml.ContactTable.Columns.Add("Categories", typeof(String));
                NsfToEml.ContactTable.Columns.Add("CellPhoneNumber", typeof(String));
                NsfToEml.ContactTable.Columns.Add("Certificate", typeof(String));
                NsfToEml.ContactTable.Columns.Add("Children", typeof(String));
                NsfToEml.ContactTable.Columns.Add("City", typeof(String));
                NsfToEml.ContactTable.Columns.Add("Comment", typeof(String));
                NsfToEml.ContactTable.Columns.Add("CompanyName", typeof(String));
                NsfToEml.ContactTable.Columns.Add("Country", typeof(String));
                NsfToEml.ContactTable.Columns.Add("Custom1", typeof(String));
                NsfToEml.ContactTable.Columns.Add("Custom2", typeof(String));
                NsfToEml.ContactTable.Columns.Add("Custom3", typeof(String));
                NsfToEml.ContactTable.Columns.Add("DDA1", typeof(String));
                NsfToEml.ContactTable.Columns.Add("DDA2", typeof(String));
                NsfToEml.ContactTable.Columns.Add("DDA3", typeof(String));
                NsfToEml.ContactTable.Columns.Add("DDA4", typeof(String));
                NsfToEml.ContactTable.Columns.Add("DefaultELabelList", typeof(String));
                NsfToEml.ContactTable.Columns.Add("Department", typeof(String));
                NsfToEml.ContactTable.Columns.Add("DocumentAccess", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspAltName", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspAnniversary", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspAssistant", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspBirthday", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspBlogsite", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspCategories", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspCertificate", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspChildren", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspCompany", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspCustom1", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspCustom2", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspCustom3", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspDefaultPhone10", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspDefaultPhone2", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspDefaultPhone3", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspDefaultPhone4", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspDefaultPhone5", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspDefaultPhone6", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspDefaultPhone7", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspDefaultPhone8", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspDefaultPhone9", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspDepartment", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspEmail1", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspEmail2", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspEmail3", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspEmail4", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspEmail5", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspFullName", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspFullNameAdv", typeof(String));
                NsfToEml.ContactTable.Columns.Add("DisplyJobTitle", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspLocation", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspMailDomain", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspManager", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspNameDisplayPref", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspOfficePhone", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspPublicKey", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspSametimeLogin", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspShortName", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspSpouse", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspUserCert", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspWebSite", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspX509", typeof(String));
                NsfToEml.ContactTable.Columns.Add("ELabel1", typeof(String));
                NsfToEml.ContactTable.Columns.Add("ELabel2", typeof(String));
                NsfToEml.ContactTable.Columns.Add("ELabel3", typeof(String));
                NsfToEml.ContactTable.Columns.Add("ELabel4", typeof(String));
                NsfToEml.ContactTable.Columns.Add("Elabel5", typeof(String));
                NsfToEml.ContactTable.Columns.Add("email_1", typeof(String));
                NsfToEml.ContactTable.Columns.Add("email_5", typeof(String));
                NsfToEml.ContactTable.Columns.Add("FirstName", typeof(String));
                NsfToEml.ContactTable.Columns.Add("Form", typeof(String));
                NsfToEml.ContactTable.Columns.Add("FullName", typeof(String));
                NsfToEml.ContactTable.Columns.Add("FullNameInput", typeof(String));
                NsfToEml.ContactTable.Columns.Add("HomeAddress", typeof(String));
                NsfToEml.ContactTable.Columns.Add("HomeFaxPhoneNumber", typeof(String));
                NsfToEml.ContactTable.Columns.Add("InternetAddress", typeof(String));
                NsfToEml.ContactTable.Columns.Add("InternetAddress1", typeof(String));
                NsfToEml.ContactTable.Columns.Add("JobTitle", typeof(String));
                NsfToEml.ContactTable.Columns.Add("LastName", typeof(String));
                NsfToEml.ContactTable.Columns.Add("Location", typeof(String));
                NsfToEml.ContactTable.Columns.Add("Logo", typeof(String));
                NsfToEml.ContactTable.Columns.Add("MailAddress", typeof(String));
                NsfToEml.ContactTable.Columns.Add("MailDomain", typeof(String));
                NsfToEml.ContactTable.Columns.Add("MailSystem", typeof(String));
                NsfToEml.ContactTable.Columns.Add("Manager", typeof(String));
                NsfToEml.ContactTable.Columns.Add("MiddleInitial", typeof(String));
                NsfToEml.ContactTable.Columns.Add("miscPhone1", typeof(String));
                NsfToEml.ContactTable.Columns.Add("miscPhone2", typeof(String));
                NsfToEml.ContactTable.Columns.Add("miscPhone3", typeof(String));
                NsfToEml.ContactTable.Columns.Add("MS_email_1", typeof(String));
                NsfToEml.ContactTable.Columns.Add("MS_email_5", typeof(String));
                NsfToEml.ContactTable.Columns.Add("MS_miscphone1", typeof(String));
                NsfToEml.ContactTable.Columns.Add("MS_miscphone2", typeof(String));
                NsfToEml.ContactTable.Columns.Add("MS_miscphone3", typeof(String));
                NsfToEml.ContactTable.Columns.Add("NameDisplayPref", typeof(String));
                NsfToEml.ContactTable.Columns.Add("NameHelperInput", typeof(String));
                NsfToEml.ContactTable.Columns.Add("O", typeof(String));
                NsfToEml.ContactTable.Columns.Add("OfficeCity", typeof(String));
                NsfToEml.ContactTable.Columns.Add("OfficeCountry", typeof(String));
                NsfToEml.ContactTable.Columns.Add("OfficeFAXPhoneNumber", typeof(String));
                NsfToEml.ContactTable.Columns.Add("OfficePhoneNumber", typeof(String));
                NsfToEml.ContactTable.Columns.Add("OfficeState", typeof(String));
                NsfToEml.ContactTable.Columns.Add("OfficeStreetAddress", typeof(String));
                NsfToEml.ContactTable.Columns.Add("OfficeZip", typeof(String));
                NsfToEml.ContactTable.Columns.Add("OtherCity", typeof(String));
                NsfToEml.ContactTable.Columns.Add("OtherCountry", typeof(String));
                NsfToEml.ContactTable.Columns.Add("OtherState", typeof(String));
                NsfToEml.ContactTable.Columns.Add("OtherStreetAddress", typeof(String));
                NsfToEml.ContactTable.Columns.Add("OtherZip", typeof(String));
                NsfToEml.ContactTable.Columns.Add("OU1", typeof(String));
                NsfToEml.ContactTable.Columns.Add("OU2", typeof(String));
                NsfToEml.ContactTable.Columns.Add("OU3", typeof(String));
                NsfToEml.ContactTable.Columns.Add("OU4", typeof(String));
                NsfToEml.ContactTable.Columns.Add("PersPager", typeof(String));
                NsfToEml.ContactTable.Columns.Add("PhoneNumber", typeof(String));
                NsfToEml.ContactTable.Columns.Add("PhoneNumber_10", typeof(String));
                NsfToEml.ContactTable.Columns.Add("PhoneNumber_6", typeof(String));
                NsfToEml.ContactTable.Columns.Add("PhoneNumber_8", typeof(String));
                NsfToEml.ContactTable.Columns.Add("PhoneNumber_9", typeof(String));
                NsfToEml.ContactTable.Columns.Add("Photo", typeof(String));
                NsfToEml.ContactTable.Columns.Add("PhotoURL", typeof(String));
                NsfToEml.ContactTable.Columns.Add("primaryAddress", typeof(String));
                NsfToEml.ContactTable.Columns.Add("primaryPhoneNumber", typeof(String));
                NsfToEml.ContactTable.Columns.Add("PrimaryPick", typeof(String));
                NsfToEml.ContactTable.Columns.Add("PRMD", typeof(String));
                NsfToEml.ContactTable.Columns.Add("PublicKey", typeof(String));
                NsfToEml.ContactTable.Columns.Add("SametimeLogin", typeof(String));
                NsfToEml.ContactTable.Columns.Add("SavedUpdate", typeof(String));
                NsfToEml.ContactTable.Columns.Add("setField", typeof(String));
                NsfToEml.ContactTable.Columns.Add("ShimmerFields", typeof(String));
                NsfToEml.ContactTable.Columns.Add("ShortName", typeof(String));
                NsfToEml.ContactTable.Columns.Add("Spouse", typeof(String));
                NsfToEml.ContactTable.Columns.Add("State", typeof(String));
                NsfToEml.ContactTable.Columns.Add("StreetAddress", typeof(String));
                NsfToEml.ContactTable.Columns.Add("Suffix", typeof(String));
                NsfToEml.ContactTable.Columns.Add("Title", typeof(String));
                NsfToEml.ContactTable.Columns.Add("Type", typeof(String));
                NsfToEml.ContactTable.Columns.Add("UnmappedData", typeof(String));
                NsfToEml.ContactTable.Columns.Add("userCertificateDisplay", typeof(String));
                NsfToEml.ContactTable.Columns.Add("Website", typeof(String));
                NsfToEml.ContactTable.Columns.Add("X121", typeof(String));
                NsfToEml.ContactTable.Columns.Add("X509Issuers", typeof(String));
                NsfToEml.ContactTable.Columns.Add("Zip", typeof(String));
                NsfToEml.ContactTable.Columns.Add("phone_1", typeof(String));
                NsfToEml.ContactTable.Columns.Add("phone_2", typeof(String));
                NsfToEml.ContactTable.Columns.Add("phone_3", typeof(String));
                NsfToEml.ContactTable.Columns.Add("phone_4", typeof(String));
                NsfToEml.ContactTable.Columns.Add("phone_5", typeof(String));
                NsfToEml.ContactTable.Columns.Add("phone_6a", typeof(String));
                NsfToEml.ContactTable.Columns.Add("phone_7", typeof(String));
                NsfToEml.ContactTable.Columns.Add("phone_8", typeof(String));
                NsfToEml.ContactTable.Columns.Add("phone_9", typeof(String));
                NsfToEml.ContactTable.Columns.Add("phone_10", typeof(String));
                NsfToEml.ContactTable.Columns.Add("Empty", typeof(String));
                NsfToEml.ContactTable.Columns.Add("OfficePhoneNumber2", typeof(String));
                NsfToEml.ContactTable.Columns.Add("HomePhoneNumber2", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspPager", typeof(String));
                NsfToEml.ContactTable.Columns.Add("ContactImage", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspFax", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspPhone", typeof(String));
                NsfToEml.ContactTable.Columns.Add("dspCellPhone", typeof(String));
                NsfToEml.ContactTable.Columns.Add("MiscLabel1", typeof(String));
                NsfToEml.ContactTable.Columns.Add("MiscLabel2", typeof(String));
                NsfToEml.ContactTable.Columns.Add("MiscLabel3", typeof(String));
                NsfToEml.ContactTable.Columns.Add("AttachmentString", typeof(String));
                NsfToEml.ContactTable.Columns.Add("PhoneticName", typeof(String));
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("NsfToEML class -> createNsfToEml.ContactTable() : " + ex.Message);
                m_objLogFile.Error("NsfToEML class -> createNsfToEml.ContactTable() :  On " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Used to Add ContactTableData
        /// </summary>
        /// <param name="p_objContactItem"></param>
        private void AddContactTableData(Redemption.RDOContactItem p_objContactItem)
        {
            // Reads one contact, builds a positional row for ContactTable, hands it to
            // NsfToEml.createContactItem, removes the row and reports the new count to the status
            // window.
            try
            {
                // Values are read into locals first; some are read but not placed in the row
                // below.
                string strFirstName = p_objContactItem.FirstName;
                string strMiddleName = p_objContactItem.MiddleName;
                string strLastName = p_objContactItem.LastName;
                string strInternetFreeBusyAddress = p_objContactItem.InternetFreeBusyAddress;
                string strAssistantPhoneNumber = p_objContactItem.AssistantTelephoneNumber;
                string strBusinessPhoneNumber = p_objContactItem.BusinessTelephoneNumber;
                string strBusiness2PhoneNumber = p_objContactItem.Business2TelephoneNumber;
                string strBusinessAddress = p_objContactItem.BusinessAddress;
                string strBusinessCity = p_objContactItem.BusinessAddressCity;
                string strBusinessCountry = p_objContactItem.BusinessAddressCountry;
                string strBusinessPostalCode = p_objContactItem.BusinessAddressPostalCode;
                string strBusinessState = p_objContactItem.BusinessAddressState;
                string strBusinessStreet = p_objContactItem.BusinessAddressStreet;
                string strBusinessFaxNumber = p_objContactItem.BusinessFaxNumber;
                string strHome2PhoneNumber = p_objContactItem.Home2TelephoneNumber;
                string strHomeAddress = p_objContactItem.HomeAddress;
                string strHomeAddressCountry = p_objContactItem.HomeAddressCountry;
                string strHomeAddressCity = p_objContactItem.HomeAddressCity;
                string strHomeAddressPostalCode = p_objContactItem.HomeAddressPostalCode;
                string strHomeAddressState = p_objContactItem.HomeAddressState;
                string strHomeAddressStreet = p_objContactItem.HomeAddressStreet;
                string strHomeTelephoneNumber = p_objContactItem.HomeTelephoneNumber;
                string strHomeFaxNumber = p_objContactItem.HomeFaxNumber;
                string strEmail1Address = p_objContactItem.Email1Address;
                string strEmail1DisplayName = p_objContactItem.Email1DisplayName;

                if (strEmail1Address.Contains("@") == false)
                {
                    // The display name must be non-null and non-empty before it is searched for
                    // '@'.
                    if (strEmail1DisplayName != null && strEmail1DisplayName != "")
                    {
                        if (strEmail1DisplayName.Contains("@") == true)
                        {
                            strEmail1Address = strEmail1DisplayName;
                        }
                    }
                }

                string strEmail2Address = p_objContactItem.Email2Address;
                string strEmail3Address = p_objContactItem.Email3Address;
                string strHomePage = p_objContactItem.PersonalHomePage;
                string strPrimaryPhone = p_objContactItem.PrimaryTelephoneNumber;
                string strPagerNumber = p_objContactItem.PagerNumber;
                string strCellPhoneNumber = p_objContactItem.MobileTelephoneNumber;
                string strMailAddress = p_objContactItem.MailingAddress;
                string strNickname = p_objContactItem.NickName;
                string strISDN = p_objContactItem.ISDNNumber;
                string strOtherAddress = p_objContactItem.OtherAddress;
                string strOtherCity = p_objContactItem.OtherAddressCity;
                string strOtherPostalCode = p_objContactItem.OtherAddressPostalCode;
                string strOtherCountry = p_objContactItem.OtherAddressCountry;
                string strOtherState = p_objContactItem.OtherAddressState;
                string strOtherStreet = p_objContactItem.OtherAddressStreet;
                string strOtherFaxNumber = p_objContactItem.OtherFaxNumber;
                string strOtherPhoneNumber = p_objContactItem.OtherTelephoneNumber;
                // The dates go into DateTime columns as they are, with no filtering of empty
                // values.
                DateTime dtAnniversary = p_objContactItem.Anniversary;
                DateTime dtBirthday = p_objContactItem.Birthday;
                string strSpouse = p_objContactItem.Spouse;
                string strAssistant = p_objContactItem.AssistantName;
                string strManager = p_objContactItem.ManagerName;
                string strChildren = p_objContactItem.Children;
                string strWebPage = p_objContactItem.WebPage;
                string strDepartment = p_objContactItem.Department;
                string strCompany = p_objContactItem.CompanyName;
                string strBody = p_objContactItem.Body;
                string strLocation = p_objContactItem.OfficeLocation;
                string strCategories = p_objContactItem.Categories;
                string strJobTitle = p_objContactItem.JobTitle;
                string strLanguage = p_objContactItem.Language;
                // In demo mode the full name gets the same bracketed prefix as mail subjects.
                if (MainForm.m_bIsDemoVersion)
                {
                    f_FullName = "[QUARENOR]" + (p_objContactItem.FullName);
                }
                else
                {
                    f_FullName = p_objContactItem.FullName;
                }
                // Attachments are saved to disk first; the semicolon-separated list of saved paths
                // goes into the row.
                string strAttachmentPaths = getAttachment(p_objContactItem, m_strAttachmentPath);
                String strImagePath = String.Empty;
                // With paths like "p\photo.jpg;p\notes.txt;" the first element, "p\photo.jpg",
                // becomes ContactImage whatever its file type.
                if (strAttachmentPaths != "" && strAttachmentPaths != null)
                {
                    // Splitting on ';' leaves an empty last element because of the trailing
                    // separator; only element 0 is used.
                    string[] arrAttachmentPaths = strAttachmentPaths.Split(';');
                    if (arrAttachmentPaths.Length > 0)
                    {
                        strImagePath = arrAttachmentPaths[0];
                    }
                }

                // Unset positions stay null; each assigned index must match the column of the same
                // position in CreateContactTableForOutlook.
                object[] contactRow = new object[179];
                // Parent_Id 0 and Folder_Name "Contact" are fixed for every row.
                contactRow[0] = 0;
                contactRow[1] = "Contact";
                // Values are placed by column position, not by meaning: the language goes into
                // AltFullNameLanguage, and the ISDN number, e-mail addresses and pager follow the
                // column names noted beside them.
                contactRow[4] = strLanguage;                //AltFullNameLanguage
                contactRow[7] = dtAnniversary;
                contactRow[9] = strAssistant;
                contactRow[10] = dtBirthday;
                contactRow[13] = strBusinessAddress;
                contactRow[15] = strCategories;
                contactRow[16] = strCellPhoneNumber;
                contactRow[18] = strChildren;
                contactRow[21] = strCompany;
                contactRow[31] = strDepartment;
                contactRow[82] = strFirstName;
                contactRow[84] = f_FullName;
                contactRow[86] = strHomeAddress;
                contactRow[87] = strHomeFaxNumber;
                // The ISDN number is stored under InternetAddress and the free/busy address under
                // InternetAddress1.
                contactRow[88] = strISDN;                   //InternetAddress
                contactRow[89] = strInternetFreeBusyAddress;  //InternetAddress1
                contactRow[90] = strJobTitle;
                contactRow[91] = strLastName;
                // The three e-mail addresses fill MailAddress, MailDomain and MailSystem, in that
                // order.
                contactRow[94] = strEmail1Address;          //MailAddress
                contactRow[95] = strEmail2Address;          //MailDomain
                contactRow[96] = strEmail3Address;          //MailSystem
                contactRow[97] = strManager;
                contactRow[98] = strMiddleName;
                contactRow[110] = strBusinessCity;
                contactRow[111] = strBusinessCountry;
                contactRow[112] = strBusinessFaxNumber;
                contactRow[113] = strBusinessPhoneNumber;
                contactRow[114] = strBusinessState;
                contactRow[115] = strBusinessStreet;
                contactRow[116] = strBusinessPostalCode;
                contactRow[117] = strOtherCity;
                contactRow[118] = strOtherCountry;
                contactRow[119] = strOtherState;
                contactRow[120] = strOtherStreet;
                contactRow[121] = strOtherPostalCode;
                contactRow[126] = strPagerNumber;           //PersPager
                contactRow[135] = strPrimaryPhone;          //primaryPhoneNumber
                contactRow[144] = strSpouse;
                // The Empty column is set to the string "False", the same value
                // GetGroupTableOutlook and the calendar rows use.
                contactRow[166] = "False";                  //Empty
                contactRow[168] = strHome2PhoneNumber;      //HomePhoneNumber2
                // Only the first saved attachment path is used as the contact image.
                contactRow[170] = strImagePath;             //ContactImage
                contactRow[177] = strAttachmentPaths;       //AttachmentString
                // Rows.Add copies the array into a new DataRow.
                NsfToEml.ContactTable.Rows.Add(contactRow);


                // The row just added is the last one, and the table never holds more than this row
                // at this point.
                NsfToEml.DataRowForOutlook = NsfToEml.ContactTable.Rows[NsfToEml.ContactTable.Rows.Count - 1];
                if (NsfToEml.DataRowForOutlook != null)
                {
                    // Created first, counted second and removed third, so ContactCnt counts upload
                    // attempts that did not throw.
                    NsfToEml.createContactItem(NsfToEml.DataRowForOutlook, UserNameCopy, PasswordCopy, this.obj_ContactServiceForOutlook);
                    NsfToEml.ContactCnt++;
                    // Removing the row keeps the table empty for the next contact.
                    NsfToEml.ContactTable.Rows.Remove(NsfToEml.DataRowForOutlook);
                    Application.DoEvents();
                    // Invoke runs the status update on the window's thread and passes the count as
                    // text together with the PST path that identifies the row.
                    NsfToEml.m_objStatusReport.Invoke(
                            new UpdateContactDelegate(NsfToEml.updateContactsStatus),
                            new object[] { NsfToEml.ContactCnt.ToString(), m_strSourcePstPath });
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                // A failing contact is logged and skipped; the folder loop in
                // GetContactTableForOutlook carries on with the next item.
                m_objLogFile.Error("OutlookToGoogleApps class -> SaveAsEmlForFolder: " + ex.Message);
                m_objLogFile.Error("OutlookToGoogleApps class -> SaveAsEmlForFolder:" + ex.StackTrace);
            }
        }

        /// <summary>
        /// ContactAttachments
        /// </summary>
        /// <param name="p_objContactItem"></param>
        /// <param name="p_strAttachmentPath"></param>
        /// <returns></returns>
        private string getAttachment(Redemption.RDOMail p_objContactItem, string p_strAttachmentPath)
        {
            // Saves every attachment of the item into the given folder and returns the saved
            // paths, each followed by ';', or "" when there are none or none could be saved.
            string strAttachmentFilePaths = "";
            Redemption.RDOAttachments objAttachments;
            Redemption.RDOAttachment objAttach;
            string strAttachFilePath;
            try
            {
                // Attachments exist only when Count is positive; otherwise the empty string is
                // returned.
                if (p_objContactItem.Attachments.Count > 0)
                {
                    objAttachments = p_objContactItem.Attachments;
                    // Attachment indices are 1-based.
                    for (int i = 1; i <= objAttachments.Count; i++)
                    {
                        try
                        {
                            try
                            {
                                // Item(i) is tried first and the indexer is the fallback if it
                                // throws.
                                objAttach = objAttachments.Item(i);
                            }
                            catch
                            {
                                objAttach = objAttachments[i];
                            }
                            // The name is sanitized so the file stays inside the attachment
                            // folder.
                            string strFileName = toAttachmentFileName(objAttach.FileName);

                            System.IO.FileInfo objFileInfo = new System.IO.FileInfo(System.IO.Path.Combine(p_strAttachmentPath, strFileName));
                            // On a name collision the file goes into a new Dup_N folder: two
                            // contacts both carrying "photo.jpg" give "<folder>\photo.jpg" and
                            // then "<folder>\Dup_1\photo.jpg".
                            if (objFileInfo.Exists)
                            {
                                m_AttachCnt = m_AttachCnt + 1;
                                // The folder number comes from the instance-wide counter, so
                                // numbers keep rising across contacts and folders.
                                string strDupFolderPath = System.IO.Path.Combine(p_strAttachmentPath, "Dup_" + m_AttachCnt);
                                System.IO.Directory.CreateDirectory(strDupFolderPath);
                                strAttachFilePath = System.IO.Path.Combine(strDupFolderPath, strFileName);
                                try
                                {
                                    objAttach.SaveAsFile(strAttachFilePath);
                                    // Only saves that succeed are listed; a failed save is logged
                                    // and leaves no entry.
                                    strAttachmentFilePaths += strAttachFilePath + ";";
                                }
                                catch (Exception ex)
                                {
                                    m_objLogFile.Error("OutlookToGoogleApps class -> getMailAttachments() : " + ex.Message);
                                    m_objLogFile.Error("OutlookToGoogleApps class -> getMailAttachments() : " + ex.StackTrace);
                                }
                            }
                            else
                            {
                                // With no collision the file is written straight into the
                                // attachment folder.
                                strAttachFilePath = System.IO.Path.Combine(p_strAttachmentPath, strFileName);
                                try
                                {
                                    objAttach.SaveAsFile(strAttachFilePath);
                                    strAttachmentFilePaths += strAttachFilePath + ";";
                                }
                                catch (Exception ex)
                                {
                                    m_objLogFile.Error("OutlookToGoogleApps class -> getMailAttachments() : " + ex.Message);
                                    m_objLogFile.Error("OutlookToGoogleApps class -> getMailAttachments() : " + ex.StackTrace);

                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            m_objLogFile.Error("OutlookToGoogleApps class -> getAttachment: " + ex.Message);
                            m_objLogFile.Error("OutlookToGoogleApps class -> getAttachment:" + ex.StackTrace);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("OutlookToGoogleApps class -> getAttachment: " + ex.Message);
                m_objLogFile.Error("OutlookToGoogleApps class -> getAttachment:" + ex.StackTrace);
            }
            // The trailing ';' is kept; callers split the string and read only element 0.
            return strAttachmentFilePaths;
        }

        /// <summary>
        /// Used to get distribution table Data for each and every DistObject
        /// </summary>
        /// <param name="p_objDistList"></param>
        private void GetGroupTableOutlook(Redemption.RDODistListItem p_objDistList)
        {
            // Turns one distribution list into a group row, uploads it with the joined member
            // names and counts it together with the contacts.
            try
            {
                string strDistributionListName = p_objDistList.DLName;
                string strMemberName = null;
                // Reset for every list, so members never carry over from the previous list.
                m_strMemberNames = "";
                // Member indices are 1-based, hence i + 1; a member that can't be read is logged
                // and left out of the list.
                for (int i = 0; i < p_objDistList.MemberCount; i++)
                {
                    try
                    {
                        // The name of each member is added; for members "A" and "B" the string
                        // grows to "A;B;".
                        strMemberName = p_objDistList.Members[i + 1].Name;
                        m_strMemberNames = m_strMemberNames + strMemberName + ";";
                    }
                    catch (Exception ex)
                    {
                        m_objLogFile.Error("OutlookToGoogleApps class -> getGroupTable: " + ex.Message);
                        m_objLogFile.Error("OutlookToGoogleApps class -> getGroupTable:" + ex.StackTrace);
                    }
                }
                // Trailing separators are trimmed: "A;B;" becomes "A;B".
                m_strMemberNames = m_strMemberNames.TrimEnd(';');
                // The 26 values follow the column order of CreateGroupTableOutlook: Parent_Id 0,
                // Folder_Name and Folder_Path "Contacts", ListName at position 19, Members at 21
                // and Empty "False" at 25.
                NsfToEml.GroupTable.Rows.Add(0, "Contacts", "Contacts", null, null,
                                                null, null, null, null,
                                                null, null, null, null,
                                                null, null, null, null,
                                                null, null, strDistributionListName, null,
                                                strMemberName, null, null, null,
                                                "False");

                // The row just added is read back; the table holds only this row.
                NsfToEml.objDistrGroupRow = NsfToEml.GroupTable.Rows[NsfToEml.GroupTable.Rows.Count - 1];

                // The account's existing contacts are fetched again before every list, using the
                // full e-mail address.
                NsfToEml.GoogleContacts = NsfToEml.GetGoogleContacts(UserEmail, PasswordCopy);

                if (NsfToEml.objDistrGroupRow != null)
                {
                    // The full joined member list reaches createDistributionItem as its own
                    // argument, next to the row.
                    NsfToEml.createDistributionItem(NsfToEml.objDistrGroupRow, m_strMemberNames, UserNameCopy, PasswordCopy, this.obj_ContactServiceForOutlook);
                    // Groups increase ContactCnt, so the contact total in CountTable includes
                    // distribution lists.
                    NsfToEml.ContactCnt++;
                    // The row is removed after the upload so the next list again starts from an
                    // empty table.
                    NsfToEml.GroupTable.Rows.Remove(NsfToEml.objDistrGroupRow);
                    Application.DoEvents();
                    NsfToEml.m_objStatusReport.Invoke(
                            new NsfToEml.UpdateContactDelegate(NsfToEml.updateContactsStatus),
                            new object[] { NsfToEml.ContactCnt.ToString(), m_strSourcePstPath });
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("OutlookToGoogleApps class -> getGroupTable: " + ex.Message);
                m_objLogFile.Error("OutlookToGoogleApps class -> getGroupTable:" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Used to create GroupTable For outlook
        /// </summary>
        private void CreateGroupTableForOutlook()
        {
            try
            {
                // The 26 columns are positional: GetGroupTableOutlook passes values in this exact
                // order, so any change here must be made in that Rows.Add call too.
                NsfToEml.GroupTable = new System.Data.DataTable();
                NsfToEml.GroupTable.Columns.Add("Parent_Id", typeof(Int32));
                NsfToEml.GroupTable.Columns.Add("Folder_Name", typeof(String));
                NsfToEml.GroupTable.Columns.Add("Folder_Path", typeof(String));
                NsfToEml.GroupTable.Columns.Add("AvailableForDirSync", typeof(String));
                NsfToEml.GroupTable.Columns.Add("Categories", typeof(String));
                NsfToEml.GroupTable.Columns.Add("Comment", typeof(String));
                NsfToEml.GroupTable.Columns.Add("DisplayName", typeof(String));
                NsfToEml.GroupTable.Columns.Add("DocumentAccess", typeof(String));
                NsfToEml.GroupTable.Columns.Add("dspAdmin", typeof(String));
                NsfToEml.GroupTable.Columns.Add("dspCategory", typeof(String));
                NsfToEml.GroupTable.Columns.Add("dspDesc", typeof(String));
                NsfToEml.GroupTable.Columns.Add("dspMembers", typeof(String));
                NsfToEml.GroupTable.Columns.Add("dspOwners", typeof(String));
                NsfToEml.GroupTable.Columns.Add("dspSync", typeof(String));
                NsfToEml.GroupTable.Columns.Add("Form", typeof(String));
                NsfToEml.GroupTable.Columns.Add("GroupTitle", typeof(String));
                NsfToEml.GroupTable.Columns.Add("GroupType", typeof(String));
                NsfToEml.GroupTable.Columns.Add("ISNEWDOC", typeof(String));
                NsfToEml.GroupTable.Columns.Add("ListDescription", typeof(String));
                NsfToEml.GroupTable.Columns.Add("ListName", typeof(String));
                NsfToEml.GroupTable.Columns.Add("ListAdmin", typeof(String));
                NsfToEml.GroupTable.Columns.Add("Members", typeof(String));
                NsfToEml.GroupTable.Columns.Add("MNOTE", typeof(String));
                NsfToEml.GroupTable.Columns.Add("SavedUpdate", typeof(String));
                NsfToEml.GroupTable.Columns.Add("Type", typeof(String));
                NsfToEml.GroupTable.Columns.Add("Empty", typeof(String));
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("OutlookToGoogleApps class -> SaveAsEmlForFolder: " + ex.Message);
                m_objLogFile.Error("OutlookToGoogleApps class -> SaveAsEmlForFolder:" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Used to get the Calender
        /// </summary>
        /// <param name="p_objFolder"></param>
        private void GetCalenderTableForOutlook(Redemption.RDOFolder2 p_objFolder)
        {
            // Handles one calendar folder: each item is treated as an appointment and added
            // through AddCalenderTableData when it passes the export filter's date range.
            try
            {
                // A fresh calendar table for each folder; rows are added and removed one at a
                // time.
                CreateCalenderTableForOutlook();
                Redemption.RDOAppointmentItem objRDOAppointmentItem;
                Redemption.RDOItems items = p_objFolder.Items;
                // Appointment items are read by 1-based index.
                for (int iItemIndex = 1; iItemIndex <= items.Count; iItemIndex++)
                {
                    // Every item is cast to RDOAppointmentItem; an item that fails the cast throws
                    // and ends the loop for this folder in the catch below.
                    objRDOAppointmentItem = (Redemption.RDOAppointmentItem)items[iItemIndex];
                    // Appointments use the mail filter's date range, checked against their Start.
                    if (NsfToEml.m_ExportFilter != null && NsfToEml.m_ExportFilter.EmailDateFilter)
                    {
                        // The same whole-day rule as for mail: a Start at 23:59 on the To day is
                        // kept, and one just before midnight of the From day is dropped.
                        if ((objRDOAppointmentItem.Start >= NsfToEml.m_ExportFilter.Email_ReceivedOn_From.Date) && (objRDOAppointmentItem.Start.Date <= NsfToEml.m_ExportFilter.Email_ReceivedOn_To.Date))
                        {
                            AddCalenderTableData(objRDOAppointmentItem);
                        }
                    }
                    else
                    {
                        // Without a filter every appointment is migrated.
                        AddCalenderTableData(objRDOAppointmentItem);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("OutlookToGoogleApps class -> SaveAsEmlForFolder: " + ex.Message);
                m_objLogFile.Error("OutlookToGoogleApps class -> SaveAsEmlForFolder:" + ex.StackTrace);
            }
        }


        /// <summary>
        /// Used to create CaenderTable
        /// </summary>
        private void CreateCalenderTableForOutlook()
        {
            try
            {
                // Replaces NsfToEml.CalendarTable with 183 columns, matching the array length used
                // in AddCalenderTableData; each column's position is the array index written
                // there, for example EndTime at 138 and RepeatAdjust at 149.
                NsfToEml.CalendarTable = new System.Data.DataTable();
                NsfToEml.CalendarTable.Columns.Add("Parent_Id", typeof(Int32));
                NsfToEml.CalendarTable.Columns.Add("Folder_Name", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("Folder_Path", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("AltChair", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("AppointmentType", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("ApptUNID", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("Body", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("bodyFormat", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("OrgConfidential", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("BookFreeTime", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("Broadcast", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("CalenderDateTime", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("Categories", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("Chair", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("Subject", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("ConferenceCallInfo", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("dispAlarms", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("dispAlarmsRd", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("dispAppointmentType", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("dispBodyDocLink", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("dispDuplicateEntry", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("DispDuration", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("dispDuration_1", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("dispMeetingPassword", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("dispMeetingPassword_1", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("dispReadRepeatDateList", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("dispRepeatAdjust", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("dispRepeatDateList", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("dispRepeateDates", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("dispRepeateText", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("dispRestrictAttendence", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("Encrypt", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("EndDate", typeof(DateTime));
                NsfToEml.CalendarTable.Columns.Add("EndDateTime", typeof(DateTime));
                NsfToEml.CalendarTable.Columns.Add("EndTimeZone", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("EnterBlindCopyTo", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("EnterCopyTo", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("EnterSendTo", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("ExcludeFromView", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("Form", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("From", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("ISBroadcast", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("LanguagePreference", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("LocalTimeZone", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("Location", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("Logo", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("MailOptions", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("NamePreference", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("Notes", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("OnlineLocation", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("OnlineMeeting", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("OnlinePlace", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("OrgTable", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("PreventCounter", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("PreventDelegate", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("Principal", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("R5track", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("ReadOnlineLocation", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("Resources", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("ReturnReceipt", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("RoomToReserve", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("SaveOptions", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("SchedulerSwitcher", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("Sign", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("StartDate", typeof(DateTime));
                NsfToEml.CalendarTable.Columns.Add("STARTDATETIME", typeof(DateTime));
                NsfToEml.CalendarTable.Columns.Add("StartTime", typeof(DateTime));
                NsfToEml.CalendarTable.Columns.Add("StartTimeZone", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("ClientSupportsAltName", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpAdditionalInviteeButton", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpAdditionalRoomsButton", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpAppointmentType", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpBroadcast", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpChair", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpConfCallInfo", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpDefDuration", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpDelegee", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpDuration", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpEndDate1", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpEndDateTZText", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpEndTime1", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpEndTimeTZTText", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpEndTime_Local", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpEventLabel", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpFYIAttendees", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpHideTimeZone", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpICALCompatibilityMode", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpInviteeName", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpLocation", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpLocationOnly", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpLongDayNames", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpMonthsNames", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpNoActionBar", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpOEMClient", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpOptionalAttendees", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpOwner", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpOwnerHW", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpParticipantHW", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpReadCategories", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("AltFYINames", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("AltOptionalNames", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("AltRequiredNames", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpReadResources", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpRepeatConflictDates", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpRepeatsText", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpRequiredAttendees", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpResources", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpRID", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpRIMDMP", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpRIW", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpRIY", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpRoom", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpRoom1", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpRooms", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpRW", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpScheduleSwitch", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpSentBy", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpSeperator", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpShortDayNames", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpStartDate1", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpStartDateTZTText", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpStartTime1", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpStartTimeTZTText", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpStartTime_Local", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpSubEncrypt", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpSubSign", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpTopicEdit", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpTopicRead", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpTZText", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("UpdateSeq", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("WebDateTimeInit", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("WhiteBoardContent", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("AudioVideoFlags", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("BlindCopyTo", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("CopyTo", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("DeliveryReport", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("dispRepeateDateList", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("dispNum", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("EndTime", typeof(DateTime));
                NsfToEml.CalendarTable.Columns.Add("INetBlindCopyTo", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("INetCopyTo", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("INetSendTo ", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("IsExternal", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("MeetingPassword", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("MeetingType", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("Moderator", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("OnlinePlaceToReserve", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("OrgRepeat", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("Presenters", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("RepeatAdjust", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("RepeatFor", typeof(Int32));
                NsfToEml.CalendarTable.Columns.Add("RepeatForUnit", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("RepeatHow", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("RepeatInterval", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("Repeats", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("RepeatStartDate", typeof(DateTime));
                NsfToEml.CalendarTable.Columns.Add("RepeatUnit", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("RepeatUntil", typeof(DateTime));
                NsfToEml.CalendarTable.Columns.Add("RepeatWeekends", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("RestrictAttendence ", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("RR2", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("SametimeType", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("SendTo", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("STPermissions", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("STPermPresent ", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("STRecordMeeting", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpappttype", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("tmpWhichList", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("txtNum", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("xMtg ", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("xToDo", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("Empty", typeof(String));
                NsfToEml.CalendarTable.Columns.Add("LastDate", typeof(DateTime));
                NsfToEml.CalendarTable.Columns.Add("CalendarStartDateTime", typeof(DateTime));
                NsfToEml.CalendarTable.Columns.Add("CalendarEndDateTime", typeof(DateTime));
                NsfToEml.CalendarTable.Columns.Add("RepeatInstStartDateTime", typeof(DateTime));
                NsfToEml.CalendarTable.Columns.Add("RepeatInstEndDateTime", typeof(DateTime));
                NsfToEml.CalendarTable.Columns.Add("AlarmSet", typeof(string));
                NsfToEml.CalendarTable.Columns.Add("AlarmOffset", typeof(Int32));
                NsfToEml.CalendarTable.Columns.Add("AlarmSendTo", typeof(string));
                NsfToEml.CalendarTable.Columns.Add("RepeatDates", typeof(DateTime));
                NsfToEml.CalendarTable.Columns.Add("RepeatEndDates", typeof(DateTime));
                NsfToEml.CalendarTable.Columns.Add("RepeateDateCollection", typeof(string));
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("OutlookToGoogleApps class -> SaveAsEmlForFolder: " + ex.Message);
                m_objLogFile.Error("OutlookToGoogleApps class -> SaveAsEmlForFolder:" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Used to add CalenderTableData
        /// </summary>
        /// <param name="p_objAppointment"></param>
        private void AddCalenderTableData(Redemption.RDOAppointmentItem p_objAppointment)
        {
            try
            {
                // Builds a calendar row from one appointment, with recurrence data when it
                // repeats, sends it to NsfToEml.createCalenderItem and reports the count.
                int dayOfWeekMask, instance;
                String strWeekDays = "";
                // These dates stay at DateTime's default value unless the recurrence branch
                // assigns them, and the non-recurring row writes those defaults.
                DateTime lastInstanceDate = new DateTime(), startTime = new DateTime(), endTime = new DateTime(), patternStartDate = new DateTime(), endInEndTimeZone;
                ArrayList arrRepeatDates = new ArrayList();
                int dayOfMonth;
                string repeatDateCollection = null;
                String recurType = null;
                int iInterval = 0;
                String repeatString = null;
                // Basic appointment values are read once and shared by both row layouts below.
                string body = p_objAppointment.Body;
                string categories = p_objAppointment.Categories;
                DateTime startDateTime = p_objAppointment.Start;
                DateTime endDateTime = p_objAppointment.End;
                Redemption.RDOTimeZone startTimeZone = p_objAppointment.StartTimeZone;
                Redemption.RDOTimeZone endTimeZone = p_objAppointment.EndTimeZone;
                string location = p_objAppointment.Location;
                // In demo mode the subject gets the same bracketed prefix as mail subjects.
                if (MainForm.m_bIsDemoVersion)
                {
                    f_Subject = "[QUARENOR]" + (p_objAppointment.Subject);
                }
                else
                {
                    f_Subject = p_objAppointment.Subject;
                }
                // The all-day flag is stored as "1" or "0" and written only into the non-recurring
                // row, at AppointmentType.
                bool bAllDayEvent = p_objAppointment.AllDayEvent;
                string strAllDayEvent;
                if (bAllDayEvent == true)
                {
                    strAllDayEvent = "1";
                }
                else
                {
                    strAllDayEvent = "0";
                }
                string strOrganizer = p_objAppointment.Organizer;
                string strSender = p_objAppointment.Sender.ToString();
                string strOptionalAttendees = p_objAppointment.OptionalAttendees;
                string strRequiredAttendees = p_objAppointment.RequiredAttendees;
                // The duration is stored as text in DispDuration.
                string strDuration = p_objAppointment.Duration.ToString();
                string strBodyFormat = "Plain Text";
                string strResources = p_objAppointment.Resources;
                bool isRecurring = p_objAppointment.IsRecurring;
                System.DateTime reminderTime = p_objAppointment.ReminderTime;
                // Recorded for every appointment, so after a folder it holds the End of the last
                // one processed.
                m_dtLastAppointmentEnd = endDateTime;
                String strConfidential;
                // Any non-zero sensitivity counts as confidential and is marked "1".
                if (p_objAppointment.Sensitivity != 0)
                { strConfidential = "1"; }
                else
                { strConfidential = "0"; }

                // Reminder defaults: AlarmSet 0, offset 0 and AlarmSendTo null, which is never
                // assigned.
                int reminderSet = 0;
                String reminderSound = null;
                int reminderMinBeforeStart = 0;
                Boolean isReminderSet = p_objAppointment.ReminderSet;
                // With a reminder set, AlarmSet becomes 1 and the offset is the reminder's minutes
                // before start, for example 15.
                if (isReminderSet != false)
                {
                    reminderSet = 1;
                    reminderMinBeforeStart = p_objAppointment.ReminderMinutesBeforeStart;
                }
                // A recurring appointment marks Repeats "1" and fills interval, unit, weekdays and
                // end dates from its recurrence pattern.
                if (isRecurring != false)
                {
                    repeatString = "1";
                    Redemption.RDORecurrencePattern rdoApptpattern;
                    rdoApptpattern = p_objAppointment.GetRecurrencePattern();
                    Redemption.rdoRecurrenceType patternType = rdoApptpattern.RecurrenceType;

                    // The pattern's interval is used as read, for example 2 for every second week;
                    // the yearly branches below force it to 1.
                    iInterval = rdoApptpattern.Interval;
                    endTime = rdoApptpattern.EndTime;
                    // EndInEndTimeZone is read only here and written into the EndTime column of
                    // the recurring row.
                    endInEndTimeZone = p_objAppointment.EndInEndTimeZone;
                    patternStartDate = rdoApptpattern.PatternStartDate;
                    // A named MAPI property is read through Fields and cast to DateTime; a missing
                    // or non-date value throws and the appointment is skipped by the catch.
                    lastInstanceDate = (DateTime)p_objAppointment.Fields["http://schemas.microsoft.com/mapi/id/{00062002-0000-0000-C000-000000000046}/82360040"];
                    // The later of the property and PatternEndDate is kept; for example, if the
                    // property gives day 10 and the pattern ends on day 12, day 12 is used.
                    if (lastInstanceDate < rdoApptpattern.PatternEndDate)
                    {
                        lastInstanceDate = rdoApptpattern.PatternEndDate;
                    }
                    // One day is added, so RepeatUntil and the related columns hold the day after
                    // the last occurrence's date, day 13 in the example above.
                    lastInstanceDate = lastInstanceDate.AddDays(1);
                    startTime = rdoApptpattern.StartTime;
                    dayOfMonth = rdoApptpattern.DayOfMonth;
                    // Bit 0 of the mask is Sunday through bit 6 for Saturday; toWeekDays turns the
                    // mask into numbered weekdays.
                    dayOfWeekMask = rdoApptpattern.DayOfWeekMask;
                    instance = rdoApptpattern.Instance;
                    int occurence = rdoApptpattern.Occurrences;
                    // Weekly repeat dates are counted from the pattern's StartTime, not from the
                    // appointment's Start.
                    DateTime dtRepeatDate = rdoApptpattern.StartTime;
                    string pattern = rdoApptpattern.Description;

                    // Each recurrence type maps to a unit code: daily "D", weekly "W", yearly "Y",
                    // yearly by nth day "YD", monthly by nth weekday "MP" and monthly by date
                    // "MD"; any other type leaves the unit null.
                    if (patternType == Redemption.rdoRecurrenceType.olRecursDaily)//Day
                    {
                        recurType = "D";
                    }
                    if (patternType == Redemption.rdoRecurrenceType.olRecursWeekly) // week
                    {
                        recurType = "W";
                        // The weekday list has no prefix for weekly patterns; a mask of 42
                        // (Monday, Wednesday, Friday) gives "2;4;6".
                        strWeekDays = toWeekDays(dayOfWeekMask, "");
                        arrRepeatDates.Add(dtRepeatDate);
                        // Occurrences gives the number of dates: with interval 2 and 3 occurrences
                        // the dates are start, start + 14 days and start + 28 days; 0 or 1
                        // occurrences give only the start.
                        for (int i = 1; i < occurence; i++)
                        {
                            dtRepeatDate = dtRepeatDate.AddDays(7 * iInterval);
                            arrRepeatDates.Add(dtRepeatDate);
                        }
                        // The dates are joined with DateTime.ToString() in the current culture,
                        // each followed by ';'.
                        for (int j = 0; j < arrRepeatDates.Count; j++)
                        {
                            repeatDateCollection = repeatDateCollection + arrRepeatDates[j].ToString() + ";";
                        }
                    }
                    // Yearly patterns are stored with interval 1, whatever the pattern says.
                    if (patternType == Redemption.rdoRecurrenceType.olRecursYearly)// Year
                    {
                        iInterval = 1;
                        recurType = "Y";
                    }
                    if (patternType == Redemption.rdoRecurrenceType.olRecursYearNth)// Year->The Pattern
                    {
                        iInterval = 1;
                        recurType = "YD";
                    }
                    if (patternType == Redemption.rdoRecurrenceType.olRecursMonthNth) // Month -> The pattern
                    {
                        recurType = "MP";
                        // Each weekday gets the instance and a dot as its prefix: instance 2 with
                        // mask 4 (Tuesday) gives "2.3", meaning the second Tuesday.
                        strWeekDays = toWeekDays(dayOfWeekMask, instance.ToString() + '.');
                    }
                    if (patternType == Redemption.rdoRecurrenceType.olRecursMonthly) //Month
                    {
                        recurType = "MD";
                        // For monthly-by-date patterns the day of month goes into the RepeatAdjust
                        // column, for example "15".
                        strWeekDays = dayOfMonth.ToString();
                    }
                    // Folder_Name and Folder_Path are both "Calendar" for every row.
                    string folderName = "Calendar";
                    // The array length equals the table's 183 columns; the indices follow the
                    // column comments beside them, and unset positions stay null.
                    object[] calendarRow = new object[183];
                    calendarRow[0] = 0;
                    calendarRow[1] = folderName;
                    calendarRow[2] = folderName;
                    calendarRow[6] = body;
                    calendarRow[7] = strBodyFormat;
                    calendarRow[8] = strConfidential;              //OrgConfidential
                    calendarRow[12] = categories;
                    calendarRow[14] = f_Subject;
                    calendarRow[21] = strDuration;                 //DispDuration
                    calendarRow[32] = endDateTime;                 //EndDate
                    calendarRow[34] = endTimeZone;
                    calendarRow[44] = location;
                    calendarRow[64] = startDateTime;               //StartDate
                    calendarRow[66] = startTime;
                    calendarRow[67] = startTimeZone;
                    calendarRow[105] = strRequiredAttendees;       //tmpRequiredAttendees
                    calendarRow[106] = strResources;               //tmpResources
                    // The recurring row puts EndInEndTimeZone into EndTime, while the
                    // non-recurring row below writes the endTime variable.
                    calendarRow[138] = endInEndTimeZone;           //EndTime
                    // RepeatAdjust carries the weekday list or day of month, depending on the unit
                    // code.
                    calendarRow[149] = strWeekDays;                //RepeatAdjust
                    calendarRow[153] = iInterval.ToString();       //RepeatInterval
                    calendarRow[154] = repeatString;               //Repeats
                    calendarRow[155] = patternStartDate;           //RepeatStartDate
                    calendarRow[156] = recurType;                  //RepeatUnit
                    calendarRow[157] = lastInstanceDate;           //RepeatUntil
                    calendarRow[171] = "False";                    //Empty
                    // The adjusted last-instance date fills RepeatUntil, RepeatInstEndDateTime and
                    // RepeatDates alike.
                    calendarRow[176] = lastInstanceDate;           //RepeatInstEndDateTime
                    calendarRow[177] = reminderSet;                //AlarmSet
                    calendarRow[178] = reminderMinBeforeStart;     //AlarmOffset
                    calendarRow[179] = reminderSound;              //AlarmSendTo
                    calendarRow[180] = lastInstanceDate;           //RepeatDates
                    calendarRow[182] = repeatDateCollection;       //RepeateDateCollection
                    // Index 182 holds the weekly date list; it stays null for every other unit.
                    NsfToEml.CalendarTable.Rows.Add(calendarRow);

                    // As for contacts, the single row is read back as the table's last row.
                    NsfToEml.objCalenderRow = NsfToEml.CalendarTable.Rows[NsfToEml.CalendarTable.Rows.Count - 1];
                    if (NsfToEml.objCalenderRow != null)
                    {
                        // The upload happens first, then the row is removed, and only then is
                        // CalenderCnt incremented, so an upload that throws is not counted.
                        NsfToEml.createCalenderItem(NsfToEml.objCalenderRow, UserNameCopy, PasswordCopy, obj_CalendarServiceForOutlook);
                        NsfToEml.CalendarTable.Rows.Remove(NsfToEml.objCalenderRow);
                        NsfToEml.CalenderCnt++;
                        Application.DoEvents();
                        NsfToEml.m_objStatusReport.Invoke(
                                new NsfToEml.UpdateCalenderDelegate(NsfToEml.updateCalenderStatus),
                                new object[] { NsfToEml.CalenderCnt.ToString(), m_strSourcePstPath });
                        Application.DoEvents();
                    }
                }
                else
                {
                    // The non-recurring row uses the same layout without the weekly date list; the
                    // interval is "0", Repeats and RepeatUnit are null and the repeat dates keep
                    // DateTime's default value.
                    string folderName = "Calendar";
                    object[] calendarRow = new object[183];
                    calendarRow[0] = 0;
                    calendarRow[1] = folderName;
                    calendarRow[2] = folderName;
                    // Only this layout writes the all-day "1" or "0" into AppointmentType.
                    calendarRow[4] = strAllDayEvent;               //AppointmentType
                    calendarRow[6] = body;
                    calendarRow[7] = strBodyFormat;
                    calendarRow[8] = strConfidential;              //OrgConfidential
                    calendarRow[12] = categories;
                    calendarRow[14] = f_Subject;
                    calendarRow[21] = strDuration;                 //DispDuration
                    calendarRow[32] = endDateTime;                 //EndDate
                    calendarRow[34] = endTimeZone;
                    calendarRow[44] = location;
                    calendarRow[64] = startDateTime;               //StartDate
                    calendarRow[66] = startTime;
                    calendarRow[67] = startTimeZone;
                    calendarRow[105] = strRequiredAttendees;       //tmpRequiredAttendees
                    calendarRow[106] = strResources;               //tmpResources
                    // endTime is assigned only in the recurring branch, so here it keeps the value
                    // it was declared with.
                    calendarRow[138] = endTime;
                    calendarRow[149] = strWeekDays;                //RepeatAdjust
                    calendarRow[153] = iInterval.ToString();       //RepeatInterval
                    calendarRow[154] = repeatString;               //Repeats
                    calendarRow[155] = patternStartDate;           //RepeatStartDate
                    calendarRow[156] = recurType;                  //RepeatUnit
                    calendarRow[157] = lastInstanceDate;           //RepeatUntil
                    calendarRow[171] = "False";                    //Empty
                    calendarRow[176] = lastInstanceDate;           //RepeatInstEndDateTime
                    calendarRow[177] = reminderSet;                //AlarmSet
                    calendarRow[178] = reminderMinBeforeStart;     //AlarmOffset
                    calendarRow[179] = reminderSound;              //AlarmSendTo
                    calendarRow[180] = lastInstanceDate;           //RepeatDates
                    // Add, read back, upload, remove and count follow the same order as in the
                    // recurring branch.
                    NsfToEml.CalendarTable.Rows.Add(calendarRow);

                    NsfToEml.objCalenderRow = NsfToEml.CalendarTable.Rows[NsfToEml.CalendarTable.Rows.Count - 1];
                    if (NsfToEml.objCalenderRow != null)
                    {
                        NsfToEml.createCalenderItem(NsfToEml.objCalenderRow, UserNameCopy, PasswordCopy, obj_CalendarServiceForOutlook);
                        NsfToEml.CalendarTable.Rows.Remove(NsfToEml.objCalenderRow);
                        NsfToEml.CalenderCnt++;
                        Application.DoEvents();
                        NsfToEml.m_objStatusReport.Invoke(
                                new NsfToEml.UpdateCalenderDelegate(NsfToEml.updateCalenderStatus),
                                new object[] { NsfToEml.CalenderCnt.ToString(), m_strSourcePstPath });
                        Application.DoEvents();
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("OutlookToGoogleApps class -> SaveAsEmlForFolder: " + ex.Message);
                m_objLogFile.Error("OutlookToGoogleApps class -> SaveAsEmlForFolder:" + ex.StackTrace);
            }
        }
        #endregion

        #region Common Functions..
        /// <summary>
        /// Outlook's DayOfWeekMask (Sunday 1, Monday 2, Tuesday 4 ... Saturday 64) as the day numbers that
        /// CalendarCreater reads (Sunday 1 ... Saturday 7), each after the prefix, separated by ';'.
        /// </summary>
        private static string toWeekDays(int p_iDayOfWeekMask, string p_strPrefix)
        {
            // Bits are checked from 0 to 6 and each set bit adds day + 1 after the prefix, so the
            // output is in Sunday-to-Saturday order.
            string weekDays = "";
            for (int day = 0; day < 7; day++)
            {
                // For example, a mask of 65 sets bits 0 and 6, which gives "1;7".
                if ((p_iDayOfWeekMask & (1 << day)) != 0)
                {
                    weekDays += p_strPrefix + (day + 1) + ";";
                }
            }
            // Only the final separator is trimmed; a mask of 0 gives the empty string.
            return weekDays.TrimEnd(';');
        }

        /// <summary>
        /// Reduces an attachment name to a plain file name within its folder.
        /// </summary>
        /// <param name="p_strFileName"></param>
        /// <returns></returns>
        private static string toAttachmentFileName(string p_strFileName)
        {
            // Null becomes an empty name instead of throwing.
            string name = p_strFileName ?? "";
            // Every character that is not allowed in a Windows file name becomes '_', so "a/b.txt"
            // gives "a_b.txt" and a name can't climb into another folder.
            foreach (char invalidChar in System.IO.Path.GetInvalidFileNameChars())
            {
                name = name.Replace(invalidChar, '_');
            }
            // Names made only of dots, such as "." or "..", would refer to the folder itself or
            // its parent, so their dots become underscores: ".." gives "__".
            if (name.Length > 0 && name.Trim('.').Length == 0)
            {
                name = name.Replace('.', '_');
            }
            // Other dots are kept, so extensions such as ".jpg" survive.
            return name;
        }

        /// <summary>
        /// To Replce the Invalid Chars....
        /// </summary>
        /// <param name="p_strFolderPath"></param>
        /// <returns></returns>
        private string replaceInvalidChars(string p_strFolderPath)
        {
            // Sanitizes each backslash-separated segment and rejoins them, so the folder structure
            // is kept while names become file-system-safe; on failure the part built so far is
            // returned.
            string strCreatedFoldername = "";
            try
            {
                // Empty segments from leading backslashes are kept, so "\\Personal Folders\Inbox"
                // still starts with "\\" after rejoining.
                string[] arrPathParts = p_strFolderPath.Split('\\');
                char[] charArrayInvalidFileNameChars = System.IO.Path.GetInvalidFileNameChars();

                // In each segment invalid file-name characters and all dots become '_' and the
                // segment is trimmed: "Re: v1.2 " becomes "Re_ v1_2".
                for (int i = 0; i < arrPathParts.Length; i++)
                {
                    string strTempFileName = arrPathParts[i];
                    foreach (char invalidChar in charArrayInvalidFileNameChars)
                    {
                        strTempFileName = strTempFileName.Replace(invalidChar, '_');
                    }

                    // Dots are replaced in folder names, unlike attachment names, which keep their
                    // extensions.
                    strTempFileName = strTempFileName.Replace('.', '_');
                    // Every segment is followed by a backslash, and only the final one is trimmed
                    // afterwards.
                    strCreatedFoldername = strCreatedFoldername + strTempFileName.Trim() + "\\";
                }
                // Only trailing backslashes are removed; the leading ones stay for callers that
                // trim or split them.
                strCreatedFoldername = strCreatedFoldername.TrimEnd('\\');

                // Encoded slashes "%2F" and "%5C" become '_' and "%25" becomes '%'; the "%2F" pass
                // runs first, so "%252F" ends up as "%2F".
                strCreatedFoldername = strCreatedFoldername.Replace("%2F", "_");
                strCreatedFoldername = strCreatedFoldername.Replace("%25", "%");
                strCreatedFoldername = strCreatedFoldername.Replace("%5C", "_");
                // Carets are also replaced with '_'.
                strCreatedFoldername = strCreatedFoldername.Replace("^", "_");

            }
            catch (Exception ex)
            {
                m_objLogFile.Error("OutlookToGoogleApps class -> OutlookToGoogleApps: " + ex.Message);
                m_objLogFile.Error("OutlookToGoogleApps class -> OutlookToGoogleApps:" + ex.StackTrace);
            }
            // A null input throws in Split, so the result is the empty string.
            return strCreatedFoldername.Trim();
        }

        #endregion
    }
}
