/*
 * Migrates a Lotus Notes NSF mailbox to Google Apps. convertNsfToEml opens the database through a
 * Notes session and sets up GData mail, contacts and calendar services with the user's
 * credentials. It then runs mail migration, contact and group table building, and calendar table
 * building, each according to its own flag. Mail goes through NSFReader.Convert with an
 * EmlToGoogleApps uploader, whose speed, count and error-count events are routed back to the
 * status grid. Much of the state is static (credentials, services, tables, counters, status
 * report), so each conversion overwrites what the previous one left. After a run, a row of counts
 * is added to the count table and the per-NSF attachment folder is deleted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Domino;
using Google.Contacts;
using Google.GData.Apps;
using Google.GData.Apps.Migration;
using Google.GData.Calendar;
using Google.GData.Client;
using Google.GData.Contacts;
using Google.GData.Extensions;
using log4net;
using log4net.Config;
using Microsoft.Win32;
using PrinoVex.Gadgets;
using Regex = System.Text.RegularExpressions.Regex;
using TimeZone = System.TimeZone;


namespace LotusToCloud
{
    partial class NsfToEml
    {
        #region Variables

        string m_strEmailID;
        public string m_strAttachmentPath;
        public string m_EmlPath;
        /// <summary>
        /// File name of the current NSF without its extension; it also names the attachment folder
        /// under the startup path.
        /// </summary>
        public static string m_strNSFName;
        /// <summary>
        /// Credentials are set on each successful database open and are read back by
        /// GetGoogleContacts in its NsfToGoogleApps branch.
        /// </summary>
        public static string UserName;
        public static string UserPassword;
        public static string UserEmail;
        private string m_strNsfPath;
        /// <summary>
        /// Static, so constructing any new instance replaces the filter used by every instance; it
        /// is handed to NSFReader in CreateEmlFile.
        /// </summary>
        public static ExportFilterOptions m_ExportFilter;
        public static ILog m_objLogFile = LogManager.GetLogger("NsfToEml class");
        public static int m_siAttachCnt;
        private Stopwatch m_sw = new Stopwatch();

        public event OnMigrationSpeed MigrationSpeed;

        /// <summary>
        /// The parameter order (file, label, speed) matches m_objNsfToGoogle_MigrationSpeed, which
        /// reorders the values before passing them on.
        /// </summary>
        public delegate void OnMigrationSpeed(string nsfFileName, string labelName, string speed);

        /// <summary>
        /// Maps each fetched Contact object to its Title; it is rebuilt from scratch on each
        /// GetGoogleContacts call that matches an option.
        /// </summary>
        public static Dictionary<Contact, string> GoogleContacts;
        public static MailItemService obj_mailItemService;
        public static ContactsService obj_ContactService;
        public static CalendarService obj_CalendarService;
        public static EmlToGoogleApps m_objNsfToGoogle;
        /// <summary>
        /// Folder mapping returned by NSFReader.Convert for the last mail migration.
        /// </summary>
        private Dictionary<string, string> m_FolderDictionary;
        /// <summary>
        /// These three tables are recreated at the start of each conversion and set to null again
        /// by ReleaseAllResources.
        /// </summary>
        public static DataTable CalendarTable;
        public static DataTable ContactTable;
        public static DataTable GroupTable;
        public static DataRow objCalenderRow;
        public static DataRow DataRowForOutlook;
        private string m_FirstName;
        private string m_MiddleName;
        private string m_LastName;
        private string m_FullName;
        private string m_HomeAddress;
        private string m_OfficeStreetAddress;
        private string m_OfficeZip;
        private string m_OfficeCity;
        private string m_OfficeCountry;
        private string m_OfficeState;
        private string m_MailAddress1;
        private string m_MailAddress2;
        private string m_MailAddress3;
        private string m_OfficePhone;
        private string m_HomePhone;
        ArrayList m_arrSharedContactNames = new ArrayList();
        bool m_XmlCreated = false;
        string m_GroupMember;
        private string FullName;
        private string m_GroupName;

        object m_objMissing = System.Reflection.Missing.Value;

        private NotesDatabase _localDatabase = null;

        /// <summary>
        /// Notes document and view handles shared between methods; the contact pass uses
        /// _ContactsView, _ContactsDoc and _ContactsTempDoc and releases its COM handles through
        /// Marshal.ReleaseComObject.
        /// </summary>
        public NotesDocument _DocInbox = null, _DocSent = null, _DocDrafts = null, _DocTrash = null, _DocJunk = null, _DocCalendar = null,
                                _ContactsDoc = null, _ContactsTempDoc = null, _FolderDoc = null, _EDocInbox = null, _EDocSent = null, _GroupDoc = null;

        public NotesView _InboxView = null, _SentView = null, _DraftsView = null, _TrashView = null, _JunkMailsView = null,
                          _CalendarView = null, _ContactsView = null, _EInboxView = null, _ESentView = null, _GroupView = null;

        public NotesDatabase _EncryptionDatabase = null;

        /// <summary>
        /// Per-NSF counters, reset to zero at the start of convertNsfToEml and written as strings
        /// into the count table at the end.
        /// </summary>
        public static int MailCnt, CalenderCnt, ContactCnt;
        int m_iEncryptedCalendar = 0;

        /// <summary>
        /// Replaced with a new empty list before each calendar pass.
        /// </summary>
        public static ArrayList m_objListOfAppt;

        /// <summary>
        /// Grid source for updateMigrationSpeed; it is assigned only once the database has opened.
        /// </summary>
        public static StatusReport m_objStatusReport;

        public static DataRow objDistrGroupRow;
        private bool m_SharedGroup = false;

        #endregion

        #region Public Function

        /// <summary>
        /// Only stores the filter; the paths and email ID stay null until convertNsfToEml fills
        /// them.
        /// </summary>
        public NsfToEml(ExportFilterOptions p_objExportFilter)
        {
            m_strEmailID = null;
            m_strAttachmentPath = null;
            m_EmlPath = null;
            m_strNsfPath = null;
            m_ExportFilter = p_objExportFilter;

        }

        /// <summary>
        /// Runs one NSF through the enabled phases in a fixed order: mail, then contacts and
        /// groups, then calendar, then counts and cleanup. The counts row and folder deletion
        /// happen only when the database opened.
        /// </summary>
        public void convertNsfToEml(NotesSession p_objNotesSession, string p_strSourceNsfPath, StatusReport p_objStatusReport, string p_strUserName, string p_strPassword,bool p_bMailCheck, bool p_bContactCheck, bool p_bCalendarCheck
            )
        {
            try
            {
                // A null session returns before the counters are reset, so the previous run's
                // counts stay in place.
                if (p_objNotesSession == null)
                {
                    m_objLogFile.Error("[ConvertNsfToGoogleApps]The Notes Session is null.");
                    return;
                }

               
                MailCnt = 0;
                CalenderCnt = 0;
                ContactCnt = 0;
                // Empty server name means the path is opened locally; false means Notes does not
                // create a new database when the file cannot be opened.
                _localDatabase = p_objNotesSession.GetDatabase("", p_strSourceNsfPath, false);

                m_strNsfPath = p_strSourceNsfPath;

                CalendarTable = new DataTable();
                ContactTable = new DataTable();
                GroupTable = new DataTable();

                if (_localDatabase == null)
                {
                    // With a single file selected, failure to open shows an alert, flags the file
                    // as encrypted and closes the main form. With several files, it is only logged
                    // and this file is skipped.
                    if (ObjectHolder.TotalNsfFilesSelected == 1)
                    {

                        PrinoVex.Gadgets.Util.ShowAlert(MessageClass.CompanyName, MessageClass.Caption,
                                                "Selected Nsf file is either encrypted or damaged.",
                                                PrinoVex.Gadgets.Choice.OK, IconType.ERROR);
                        ObjectHolder.obj_MainForm.m_bIsEncrypted = true;
                        ObjectHolder.IsFileEncrypted = true;
                        ObjectHolder.obj_MainForm.Enabled = true;
                        ObjectHolder.obj_MainForm.Close();

                    }
                    else
                    {
                        m_objLogFile.Error("[ConvertNsfToGoogleApps]The Notes Database object is null.");
                        return;

                    }

                }
                else
                {
                    
                    UserName = p_strUserName;
                    UserPassword = p_strPassword;

                    UserEmail = (UserName + "@" + ObjectHolder.DomainName).Trim();
                    obj_mailItemService = new MailItemService(ObjectHolder.DomainName.Trim(), "");
                    obj_mailItemService.setUserCredentials(UserEmail, UserPassword);
                    obj_ContactService = new ContactsService("");
                    obj_ContactService.setUserCredentials(UserEmail, UserPassword);
                    obj_CalendarService = new CalendarService("");
                    obj_CalendarService.setUserCredentials(UserEmail, UserPassword);

                    m_strNSFName = Path.GetFileNameWithoutExtension(p_strSourceNsfPath);

                    // Example: C:\App with mailbox.nsf gives C:\App\mailbox; the folder is created
                    // here and deleted recursively after all phases finish.
                    m_strAttachmentPath = Path.Combine(Application.StartupPath, m_strNSFName);

                    m_objStatusReport = p_objStatusReport;
                    if (!(Directory.Exists(m_strAttachmentPath)))
                    {
                        Directory.CreateDirectory(m_strAttachmentPath);
                    }

                
                    m_sw.Start();

                    // DoEvents between phases lets the UI repaint and process input while this
                    // runs on the UI thread.
                    Application.DoEvents();

                    Application.DoEvents();
                    if (p_bMailCheck)
                    {
                        MigrateMailData(p_strSourceNsfPath, m_objStatusReport, m_strNSFName);
                    }
                    
                    Application.DoEvents();

                    Application.DoEvents();
                    if (p_bContactCheck)
                    {
                        // Groups are read after contacts, from the same opened database.
                        getContactTable(p_objNotesSession);
                        if (_ContactsTempDoc != null)
                        {
                        }
                        getGroupTable(p_objNotesSession, _localDatabase);
                    }
                    
                    Application.DoEvents();
                    Application.DoEvents();
                    if (p_bCalendarCheck)
                    {
                        m_objListOfAppt = new ArrayList();
                        getCalenderTable(p_objNotesSession, m_strAttachmentPath);
                    }
                    
                    Application.DoEvents();

                    Application.DoEvents();
                    // One row per NSF: file name with extension, then mail, contact and calendar
                    // counts in that order.
                    ObjectHolder.obj_FilterUsrCntrl.CountTable.Rows.Add(Path.GetFileName(p_strSourceNsfPath), MailCnt.ToString
                                                                            (), ContactCnt.ToString(), CalenderCnt.ToString());

                
                    // The tables are cleared before the folder is deleted; a failure to delete the
                    // folder is only logged and does not stop the stopwatch.
                    ReleaseAllResources();
                    m_objLogFile.Debug("-------------- Delete Attachment Folder ----------------");
                    if (m_strAttachmentPath != null)
                    {
                        try
                        {
                            if (Directory.Exists(m_strAttachmentPath))
                            {
                                Directory.Delete(m_strAttachmentPath, true);
                            }

                        }
                        catch (Exception ex)
                        {
                            m_objLogFile.Error("NsfToEml class -> convertNsfToEml() : " + ex.Message);
                            m_objLogFile.Error("NsfToEml class -> convertNsfToEml() : " + ex.StackTrace);
                        }
                    }
                    m_sw.Stop();

                }
            }
            catch (Exception ex)
            {
                // Errors are told apart by message text. The two network messages show an alert to
                // the user, and everything else is only logged. This covers failures in service
                // setup as well as in the phases.
                if (ex.Message.Contains("Unable to connect to the remote server"))
                {

                    PrinoVex.Gadgets.Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName,
                                            ex.Message + " . Check your internet connection ",
                                            PrinoVex.Gadgets.Choice.OK, IconType.ERROR);

                }
                else if (ex.Message.Contains("The remote name could not be resolved: 'www.google.com'"))
                {

                    PrinoVex.Gadgets.Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName,
                                            "Please check your internet connection . ",
                                            PrinoVex.Gadgets.Choice.OK, IconType.ERROR);

                }
                else
                {
                    m_objLogFile.Error("NsfToEml class -> convertNsfToEml() : " + ex.Message);
                    m_objLogFile.Error("NsfToEml class -> convertNsfToEml() : " + ex.StackTrace);
                }
            }

        }
        /// <summary>
        /// Asks ExceptionClass.CheckRemoteNameException about the same exception up to three times
        /// in a row. On the first false, it sets the main form's exception flag and closes the
        /// form. Only when all three checks return true is the message logged with p_strInfo as
        /// prefix.
        /// </summary>
        private static void CheckException(Exception ex, string p_strInfo)
        {
            bool bIsConnected = ExceptionClass.CheckRemoteNameException(ex);
            if (!bIsConnected)
            {
                ObjectHolder.obj_MainForm.m_bIsExeption = true;
                ObjectHolder.obj_MainForm.Close();
            }
            else
            {
                bIsConnected = ExceptionClass.CheckRemoteNameException(ex);
                if (!bIsConnected)
                {
                    ObjectHolder.obj_MainForm.m_bIsExeption = true;
                    ObjectHolder.obj_MainForm.Close();
                }
                else
                {

                    bIsConnected = ExceptionClass.CheckRemoteNameException(ex);
                    if (!bIsConnected)
                    {
                        ObjectHolder.obj_MainForm.m_bIsExeption = true;
                        ObjectHolder.obj_MainForm.Close();
                    }
                    else
                    {
                        m_objLogFile.Error(p_strInfo + ex.Message);
                        m_objLogFile.Error(p_strInfo + ex.StackTrace);
                    }
                }
            }
        }
        /// <summary>
        /// The NsfToGoogleApps branch authenticates with the static UserEmail/UserPassword, while
        /// the OutlookToGoogleApps branch uses the parameters. Any other option returns whatever
        /// GoogleContacts already holds, and any exception returns null.
        /// </summary>
        public static Dictionary<Contact, string> GetGoogleContacts(string p_strUserEmail, string p_strPassword)
        {
            try
            {
                if (FilterUsrCntrl.m_strOptionSelected == "NsfToGoogleApps")
                {
                    GoogleContacts = new Dictionary<Contact, string>();

                    RequestSettings settings = new RequestSettings("", UserEmail, UserPassword);
                    // AutoPaging makes the feed follow every result page, so Entries yields all
                    // contacts rather than the first page only.
                    settings.AutoPaging = true;
                    ContactsRequest cRequest = new ContactsRequest(settings);

                    Feed<Contact> feed = cRequest.GetContacts();

                    foreach (Contact contact in feed.Entries)
                    {
                        // Keys are Contact objects, so two contacts with the same title are both
                        // kept as separate entries.
                        GoogleContacts.Add(contact, contact.Title);
                    }
                }
                else if (FilterUsrCntrl.m_strOptionSelected == "OutlookToGoogleApps")
                {
                    GoogleContacts = new Dictionary<Contact, string>();

                    RequestSettings settings = new RequestSettings("", p_strUserEmail, p_strPassword);
                    settings.AutoPaging = true;
                    ContactsRequest cRequest = new ContactsRequest(settings);

                    Feed<Contact> feed = cRequest.GetContacts();

                    foreach (Contact contact in feed.Entries)
                    {
                        GoogleContacts.Add(contact, contact.Title);
                    }
                }
                return GoogleContacts;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("NsfToEml class -> GetGoogleContacts() : " + ex.Message);
                m_objLogFile.Error("NsfToEml class -> GetGoogleContacts() : " + ex.StackTrace);


                return null;
            }
        }

        /// <summary>
        /// Only drops the references to the three shared tables; it touches no Notes handles.
        /// </summary>
        private void ReleaseAllResources()
        {

            CalendarTable = null;
            ContactTable = null;
            GroupTable = null;
        }

        /// <summary>
        /// Exceptions from the mail phase are logged here, so contact and calendar phases still run
        /// after a mail failure.
        /// </summary>
        private void MigrateMailData(string p_strNsfPath, StatusReport p_objStatusReport, string p_strNSFName)
        {
            try
            {

                m_strNSFName = p_strNSFName;
                CreateEmlFile(p_strNsfPath);

            }
            catch (Exception ex)
            {
                m_objLogFile.Error("NsfToEml class -> MigrateMailData() : " + ex.Message);
                m_objLogFile.Error("NsfToEml class -> MigrateMailData() : " + ex.StackTrace);

            }

        }

        /// <summary>
        /// Builds the reader and uploader and publishes the reader through ObjectHolder. Returns
        /// StartupPath\name_NSF, for example C:\App\mailbox_NSF, or null on any exception.
        /// </summary>
        private string CreateEmlFile(string p_strNsfPath)
        {
            try
            {
                NSFReader objNsfRead = new NSFReader(m_ExportFilter, m_strNSFName);
                string strOutputDir = Application.StartupPath;

                ObjectHolder.obj_NsfReader = objNsfRead;

                m_objNsfToGoogle = new EmlToGoogleApps();
                // Handlers are attached before Convert runs, because Convert drives the upload and
                // raises these events while it works.
                m_objNsfToGoogle.MigrationSpeed += new EmlToGoogleApps.OnMigrationSpeed(m_objNsfToGoogle_MigrationSpeed);
                m_objNsfToGoogle.GetCountEvent += new EmlToGoogleApps.OnGetCount(m_objNsfToGoogle_GetCountEvent);
                m_objNsfToGoogle.GetErrorCountEvent += new EmlToGoogleApps.OnGetErrorCount(m_objNsfToGoogle_GetErrorCountEvent);

                m_FolderDictionary = objNsfRead.Convert(p_strNsfPath, strOutputDir, UserName,
                                                         UserPassword, obj_mailItemService, m_objNsfToGoogle);

                return (Application.StartupPath + "\\" + Path.GetFileNameWithoutExtension(p_strNsfPath) + "_NSF");

            }
            catch (Exception ex)
            {
                m_objLogFile.Error("NsfToEml class -> CreateEmlFile() : " + ex.Message);
                m_objLogFile.Error("NsfToEml class -> CreateEmlFile() : " + ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Arrives as (file, label, speed) and is forwarded as (speed, label, file) to match
        /// updateMigrationSpeed's parameter order.
        /// </summary>
        private void m_objNsfToGoogle_MigrationSpeed(string p_strNsfPath, string p_strLabelName, string p_strSpeed)
        {
            Application.DoEvents();

            updateMigrationSpeed(p_strSpeed, p_strLabelName, p_strNsfPath);

            Application.DoEvents();
        }

        /// <summary>
        /// Scans every row of the current grid. Column 1 holds the mailbox name and column 6
        /// receives the speed, so all rows whose name matches are updated. A row with a null name
        /// cell throws, which ends the scan and is logged.
        /// </summary>
        public static void updateMigrationSpeed(string p_strSpeed, string p_strLabelName, string p_strMailboxName)
        {



            try
            {
                foreach (DataGridViewRow row in m_objStatusReport.grdvwCurrent.Rows)
                {
                    Application.DoEvents();
                    if (row.Cells[1].Value.ToString() == p_strMailboxName)
                    {
                        row.Cells[6].Value = p_strSpeed;
                    }
                    Application.DoEvents();
                    Application.DoEvents();

                }


            }
            catch (Exception ex)
            {
                m_objLogFile.Error("NsfToEml class -> updateMailsStatus() : " + ex.Message);
                m_objLogFile.Error("NsfToEml class -> updateMailsStatus() : " + ex.StackTrace);

            }

        }

        /// <summary>
        /// Forwards the error count for the given NSF to updateErrorStatus, pumping UI messages
        /// before and after.
        /// </summary>
        public static void m_objNsfToGoogle_GetErrorCountEvent(string p_strNsfPath, string p_strCount)
        {
            Application.DoEvents();
            updateErrorStatus(p_strCount, p_strNsfPath);

            Application.DoEvents();

        }

        /// <summary>
        /// Forwards the processed mail count for the given NSF to updateMailsStatus, pumping UI
        /// messages before and after.
        /// </summary>
        public static void m_objNsfToGoogle_GetCountEvent(string p_strNsfPath, string p_strCount)
        {
            Application.DoEvents();

            updateMailsStatus(p_strCount, p_strNsfPath);

            Application.DoEvents();
        }


        /// <summary>
        /// Copies only the top-level files, overwriting existing ones; subfolders are not copied. A
        /// missing source does nothing. If targetPath does not exist, the first copy throws, the
        /// error is logged and the remaining files are skipped.
        /// </summary>
        private void MakeCopyOfFolder(string sourcePath, string targetPath)
        {
            try
            {
                string strFileName, strDestFilePath;
                if (Directory.Exists(sourcePath))
                {
                    string[] files = Directory.GetFiles(sourcePath);

                    foreach (string sourceFile in files)
                    {
                        strFileName = Path.GetFileName(sourceFile);
                        strDestFilePath = Path.Combine(targetPath, strFileName);
                        File.Copy(sourceFile, strDestFilePath, true);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("NsfToEml class -> MakeCopyOfFolder() : " + ex.Message);
                m_objLogFile.Error("NsfToEml class -> MakeCopyOfFolder() : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Reads contacts in two passes. It first walks the view to collect NoteIDs, then reopens
        /// each document by ID to fill the contact table, releasing every COM handle as it goes.
        /// </summary>
        private void getContactTable(NotesSession p_objNotesSession)
        {
            // Runs before the try so the contact table exists even when no contact view is found.
            createContactTable();

            try
            {
                #region Basic Declaration

                ArrayList arrNoteIds;
                int iEntryCount;
                int iReadCount;

                #endregion

                // Prefers the ($People) view and falls back to ($Contacts); if neither exists, it
                // returns with an empty table.
                _ContactsView = _localDatabase.GetView("($People)");
                if (_ContactsView == null)
                {
                    _ContactsView = _localDatabase.GetView("($Contacts)");
                    if (_ContactsView == null)
                    {
                        return;
                    }
                }
                _ContactsDoc = _ContactsView.GetFirstDocument();
                if (_ContactsDoc == null)
                {
                    Marshal.ReleaseComObject(_ContactsView);
                    _ContactsView = null;
                    return;
                }
                // Keeps a reference to the view's first document for the caller's check after this
                // method returns.
                _ContactsTempDoc = _ContactsDoc;
                iReadCount = 0;
                if (_ContactsView.AllEntries.Count > 0)
                {
                    iEntryCount = _ContactsView.AllEntries.Count;
                    arrNoteIds = new ArrayList();

                    try
                    {
                        // The previous document is released only after GetNextDocument, which
                        // needs it as its anchor. Example with 3 entries: the IDs of doc1, doc2
                        // and doc3 are collected, then the next call returns null and the loop
                        // breaks. The entry count caps the walk, and a null next document ends it
                        // early.
                        while (iReadCount < iEntryCount)
                        {
                            arrNoteIds.Add(_ContactsDoc.NoteID);
                            NotesDocument previousDoc = _ContactsDoc;
                            _ContactsDoc = _ContactsView.GetNextDocument(_ContactsDoc);
                            if (_ContactsDoc == null)
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(previousDoc);
                            iReadCount++;
                        }
                    }

                    catch (Exception ex)
                    {
                        m_objLogFile.Error("getContactTable() : [Contacts While Loop] ::" + ex.Message);
                        m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
                    }

                    // Releases the document still held when the walk ended, either the last one
                    // reached or the one current when an error occurred.
                    if (_ContactsDoc != null)
                    {
                        Marshal.ReleaseComObject(_ContactsDoc);
                    }
                    _ContactsDoc = null;

                    // Each ID is loaded and released in isolation, so one bad document is logged
                    // and the rest are still added.
                    for (int i = 0; i < arrNoteIds.Count; i++)
                    {
                        try
                        {
                            _ContactsDoc = _localDatabase.GetDocumentByID(arrNoteIds[i].ToString());
                            addContactTableData(_ContactsDoc);

                            if (_ContactsDoc != null)
                            {
                                Marshal.ReleaseComObject(_ContactsDoc);
                            }
                            _ContactsDoc = null;
                        }
                        catch (Exception ex)
                        {
                            m_objLogFile.Error("getContactTable() : [Contacts For Loop] ::" + ex.Message);
                            m_objLogFile.Error("Stack Strace ::" + ex.StackTrace);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("-------------" + m_strNSFName + "---------------");
                m_objLogFile.Error("NsfToEml class -> getContactTable() : " + ex.Message);
                m_objLogFile.Error("NsfToEml class -> getContactTable() : Stack Strace :: " + ex.StackTrace);
            }

            // Final cleanup runs after success or after the outer catch, so the view and any
            // document left open are released either way.
            if (_ContactsDoc != null)
            {
                Marshal.ReleaseComObject(_ContactsDoc);
            }
            _ContactsDoc = null;

            if (_ContactsView != null)
            {
                Marshal.ReleaseComObject(_ContactsView);
            }
            _ContactsView = null;

        }


        #endregion

    }
}
