/*
 * Migrates mail into Google Apps through the GData migration MailItemService and records what
 * could not be migrated. ProcessNsfMailMigration stores the user, mailbox path, folder dictionary
 * and service in fields, then hands the folder tree to TraverseFolder and returns m_iMailCnt.
 * Labels are created by uploading a one-entry batch that holds a throwaway message carrying the
 * label. That message is built either by createDummyEmlFile or by the NsfReader into dummy.eml in
 * the startup folder. Items that fail are saved as .eml files under UnmigratedMails and logged to
 * CSV rows that include m_strMailBoxPath, so those writers show whatever ProcessNsfMailMigration
 * last stored.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Web.Mail;
using System.Windows.Forms;
using CHILKATMAILLib2;
using Google.GData.Client;
using Google.GData.Extensions.Apps;
using log4net;
using LotusToCloud;
using Redemption;
using QUARENOR.Migration.Cloud;
using Google.GData.Apps;
using Google.GData.Apps.Migration;
using Google.GData.Extensions;
using System.Security;
using PrinoVex;
using PrinoVex.Gadgets;

namespace LotusToCloud
{
    public partial class EmlToGoogleApps
    {
        #region variable declairation
        /// <summary>
        /// The logger is static, so every instance shares it. Each catch block below logs the
        /// message and stack trace through it and then returns or carries on instead of rethrowing.
        /// </summary>
        public static ILog m_objLogFile = LogManager.GetLogger("EmlToGoogleApps class");
        /// <summary>
        /// ProcessNsfMailMigration returns this on success and on failure but never resets it, so a
        /// count left from an earlier call on the same instance is included.
        /// </summary>
        internal int m_iMailCnt = 0;        
        string m_strUserName = null;

        string m_strUserEmail = null;
        string m_strPassword = null;

        /// <summary>
        /// Set by ProcessNsfMailMigration and written into the Mailbox Path column by both error
        /// CSV writers. Until that first call it is null, which concatenates as empty text, so the
        /// column is blank.
        /// </summary>
        string m_strMailBoxPath = null;
        string ErrorEmlPath = null;        
        TimeSpanSecondsConverter m_TSSecondConvertor;
        MailItemService mailItemService;
        int m_mailCount = 0;
        /// <summary>
        /// Reported as the error count when SaveUnmigratedMail updates the user log in resume mode.
        /// </summary>
        public int m_errorCount = 0;
        bool IsErrorEml=false;
        int timeout;
        int cntErrorOccured = 0;
        /// <summary>
        /// GetOriginalFolderName searches the values and returns the matching key, so each lookup
        /// is a linear scan over all entries.
        /// </summary>
        public Dictionary<string, string> FolderDictionary = null;

        /// <summary>
        /// Object to hold interlocked object
        /// </summary>
        private object m_Object = new object();

        /// <summary>
        /// Event to raise  migration speed
        /// </summary>
        public event OnMigrationSpeed MigrationSpeed;
        
        /// <summary>
        /// Delegate to raise migration speed
        /// </summary>
        public delegate void OnMigrationSpeed(string nsfFileName, string labelName, string speed);

        /// <summary>
        /// Event to total item count
        /// </summary>
        public event OnGetCount GetCountEvent;
        
        /// <summary>
        /// Delegate to send total item count
        /// </summary>
        public delegate void OnGetCount(string nsfFileName, string count);

        /// <summary>
        /// Event to get error item count
        /// </summary>
        public event OnGetErrorCount GetErrorCountEvent;
        
        /// <summary>
        /// Delegate to send error item count
        /// </summary>
        public delegate void OnGetErrorCount(string nsfFileName, string count);

        /// <summary>
        /// Event to get duplicate item count
        /// </summary>
        public event OnGetDupCount GetDupCountEvent;

        /// <summary>
        /// Delegate to send Duplicate item count
        /// </summary>
        public delegate void OnGetDupCount(string nsfFileName, string count);

        #endregion

        #region create empty folders
        /// <summary>
        /// createHierarchyForIMAP recreate folderhierarchy.
        /// </summary>

        public void createHierarchyForIMAP(string FolderName, string domain, MailItemService p_objMailItemService, string UserName)
        {
            // A null or empty folder name sends nothing, so no label is created.
            if (!string.IsNullOrEmpty(FolderName))
            {
                try
                {
                    // A single-entry batch carries the label for the folder being recreated, with
                    // a dummy message as its body.
                    MailItemEntry[] entries = new MailItemEntry[1];

                    string strEml = createDummyEmlFile();

                    entries[0] = new MailItemEntry();
                    entries[0].Rfc822Msg = new Rfc822MsgElement(strEml);

                    // Leading backslashes are removed and the remaining backslashes become forward
                    // slashes for the label, e.g. "\\Work\\Clients" becomes "Work/Clients".
                    FolderName = FolderName.TrimStart('\\').TrimStart('\\');
                    FolderName = FolderName.Replace("\\", "/");

                    entries[0].Labels.Add(new LabelElement(FolderName));

                    entries[0].BatchData = new GDataBatchEntryData();
                    entries[0].BatchData.Id = "0";
                    // Uploads the dummy message under the label for the given domain and user. A
                    // failure, including a service error, is logged and not rethrown, so the
                    // caller cannot tell whether the label was made.
                    p_objMailItemService.Batch(domain, UserName, entries);
                                       

                }
                catch (Exception ex)
                {
                    m_objLogFile.Error("NsfReader class -> CreateDummyEmlFile() : " + ex.Message);
                    m_objLogFile.Error("NsfReader class -> CreateDummyEmlFile() : " + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// setAtttributes for Gapps label
        /// </summary>
        /// <param name="folderName"></param>
        /// <param name="entries"></param>
        private void setGAppsLabel(string folderName, ref MailItemEntry[] entries)
        {
            // Only entries[0] is changed. Inbox, Drafts and Sent map to mail item properties,
            // while Trash and Junk become the labels "Trash" and "Spam". The comparisons are exact
            // and case-sensitive, so "inbox" falls through to the generic branch.
            if (folderName == "Inbox")
            {
                entries[0].MailItemProperties.Add(MailItemPropertyElement.INBOX);
            }
            else if (folderName == "Drafts")
            {
                entries[0].MailItemProperties.Add(MailItemPropertyElement.DRAFT);
            }
            else if (folderName == "Sent")
            {
                entries[0].MailItemProperties.Add(MailItemPropertyElement.SENT);
            }
            else if (folderName == "Trash")
            {
                entries[0].Labels.Add(new LabelElement("Trash"));
            }
            else if (folderName == "Junk")
            {
                entries[0].Labels.Add(new LabelElement("Spam"));
            }
            else
            {
                // Any other name becomes a nested label path, e.g. "\\Work\\Clients" becomes
                // "Work/Clients".
                folderName = folderName.TrimStart('\\').Replace("\\", "/");
                entries[0].Labels.Add(new LabelElement(folderName));
            }
        }

        /// <summary>
        /// this method createDummyEmlFile to create hierarchy folders
        /// </summary>
        private string createDummyEmlFile()
        {
            string dummyEMLPath;
            try
            {
                // Chilkat writes the message to disk with SaveEml, so it goes through dummy.eml in
                // the startup folder. The text is then read back and the file deleted, so only the
                // string is kept. CreateEmptyFolder reads the same file name, so overlapping calls
                // would share one file.
                dummyEMLPath = (Application.StartupPath + "\\dummy.eml").Trim();
                CHILKATMAILLib2.ChilkatEmail2 chilkatEmail2 = new ChilkatEmail2Class();
                chilkatEmail2.subject = "System Mail";
                chilkatEmail2.From = "dummymail@gmail.com";
                chilkatEmail2.AddTo("", "dummymail@google.com");
                chilkatEmail2.Body = " Hierarchy creation email ";
                chilkatEmail2.SaveEml(dummyEMLPath);
                string strEmail = File.ReadAllText(dummyEMLPath);
                File.Delete(dummyEMLPath);
                return strEmail;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("EMLToGoogleApps class -> CreateDummyEmlFile() : " + ex.Message);
                m_objLogFile.Error("EMLToGoogleApps class -> CreateDummyEmlFile() : " + ex.StackTrace);
                // Callers get null on failure. createHierarchyForIMAP passes the result straight
                // into Rfc822MsgElement without checking it.
                return null;
            }
        }
        #endregion

        #region process nsf mail
        /// <summary>
        /// this method processNSFMailMigration is used to process all mails
        /// </summary>
        /// <param name="NsfEmlPath"></param>
        /// <param name="UserName"></param>
        /// <param name="p_strPassword"></param>
        /// <param name="p_objMailItemService"></param>
        /// <param name="p_FolderDictionary"></param>
        /// <param name="folderPath"></param>
        /// <param name="mailBoxPath"></param>
        /// <param name="Subject"></param>
        /// <param name="p_iMailSize"></param>
        /// <param name="p_DummyDeleted"></param>
        /// <param name="p_DummyDraft"></param>
        /// <param name="p_DummyInbox"></param>
        /// <param name="p_DummyJunk"></param>
        /// <param name="p_DummyOutbox"></param>
        /// <param name="p_DummySent"></param>
        /// <param name="p_Deleted"></param>
        /// <param name="p_Draft"></param>
        /// <param name="p_Inbox"></param>
        /// <param name="p_Junk"></param>
        /// <param name="p_Outbox"></param>
        /// <param name="p_Sent"></param>
        /// <returns></returns>
        public int ProcessNsfMailMigration(string NsfEmlPath, string UserName, string p_strPassword, MailItemService p_objMailItemService, Dictionary<string, string> p_FolderDictionary, string folderPath, string mailBoxPath, string Subject, int p_iMailSize, string p_DummyDeleted, string p_DummyDraft, string p_DummyInbox, string p_DummyJunk, string p_DummyOutbox, string p_DummySent, string p_Deleted, string p_Draft, string p_Inbox, string p_Junk, string p_Outbox, string p_Sent)
        {
            try
            {
                FolderDictionary = p_FolderDictionary;
                m_strUserName = UserName;
                m_strUserEmail = (UserName + "@" + ObjectHolder.DomainName).Trim();
                m_strPassword = p_strPassword;
                m_strMailBoxPath = mailBoxPath;
                string domain = ObjectHolder.DomainName.Trim();
                string NsfName = Path.GetFileNameWithoutExtension(NsfEmlPath);
                // Published on ObjectHolder so other code can read which source is being migrated.
                ObjectHolder.CurrentNsfName = NsfName;
                // The attachment name keeps only the text before the first underscore. For
                // example, "C:\\data\\jdoe_mail.eml" gives NsfName "jdoe_mail" and NsfAttachName
                // "jdoe_Attach". A name without underscores is kept whole.
                string NsfAttachName = NsfName.Split('_')[0] + "_Attach";
                mailItemService = p_objMailItemService;
                // Starts as true for the top folder; CreateEmptyFolder uses the same flag to skip
                // standard folders at parent level.
                bool IsParent = true;
                DirectoryInfo di = new DirectoryInfo(folderPath);
                // The starting folder name is the last segment of folderPath, e.g.
                // "C:\\mig\\Inbox" gives "Inbox".
                string FolderName = di.Name;
                
                TraverseFolder(NsfEmlPath, FolderName, di, IsParent, domain, mailItemService, NsfName, NsfAttachName, folderPath, Subject, p_iMailSize, p_DummyDeleted, p_DummyDraft, p_DummyInbox, p_DummyJunk, p_DummyOutbox, p_DummySent, p_Deleted, p_Draft, p_Inbox, p_Junk, p_Outbox, p_Sent);
                return m_iMailCnt;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("EmlToGoogleApps class -> ProcessNsfMailMigration() : " + ex.Message);
                m_objLogFile.Error("EmlToGoogleApps class -> ProcessNsfMailMigration() : " + ex.StackTrace);
                // On failure the count so far is still returned, so the caller cannot tell a
                // partial run from a full one by the return value alone.
                return m_iMailCnt;
            }
        }

        /// <summary>
        /// this method writeSpeedToCsv is to write speed to csv
        /// </summary>
        /// <param name="p_strFolderName"></param>
        /// <param name="p_strSubject"></param>
        /// <param name="p_dKbps"></param>
        /// <param name="p_iMailSize"></param>
        private void WriteSpeedToCsv(string p_strFolderName, string p_strSubject, double p_dKbps, int p_iMailSize)
        {
            StreamWriter writer;
            string path = Application.StartupPath;
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            path = path + "\\Speed.csv";

            // A new file gets the header row first and later calls append, so the header appears
            // once. There is no try/catch here, so an I/O error such as a locked Speed.csv reaches
            // the caller.
            if (!File.Exists(path))
            {
                writer = new StreamWriter(path);
                writer.WriteLine("Folder Name,Subject,KiloBytes/Sec,Mail Size(Bytes)");
            }
            else
            {
                //If it does exist, append the line at the end
                writer = new StreamWriter(path, true);
            }
            // Fields are joined with commas as-is, in the header's column order. The speed is
            // formatted with the current culture's ToString.
            writer.WriteLine(p_strFolderName + "," + p_strSubject + "," + p_dKbps.ToString() + "," + p_iMailSize);
            writer.Close();
        }
        #endregion

        #region write to error csv file
        /// <summary>
        /// this method writeToFile is to write error csv file
        /// </summary>
        /// <param name="FolderName"></param>
        /// <param name="Subject"></param>
        /// <param name="UserName"></param>
        /// <param name="DestFilePath"></param>
        private void writeToFile(string FolderName, string Subject, string UserName, string DestFilePath, string reason)
        {
            try
            {
                TextWriter writer;
                string path;
                // Reading Length throws if DestFilePath does not exist; the catch below then logs
                // the error and no row is written.
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(DestFilePath);
                long fileSize = fileInfo.Length;
                // The folder under the startup path comes from the LogFolderName app setting. A
                // missing setting yields null, which concatenates as empty text.
                path = Application.StartupPath + "\\" + ConfigurationManager.AppSettings["LogFolderName"];
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);
                path = path + "\\Error.csv";
                if (!File.Exists(path))
                {
                    writer = new StreamWriter(path);
                    writer.WriteLine("UserName,Mailbox Path,DateTime,Folder,Subject,File Size,Reason");
                }
                else
                {
                    writer = new StreamWriter(path, true);
                }
                // The row order matches the header. DateTime.Now uses the current culture's
                // default format, and m_strMailBoxPath comes from the last ProcessNsfMailMigration
                // call.
                writer.WriteLine(UserName + "," + m_strMailBoxPath + "," + System.DateTime.Now.ToString() + "," + FolderName + "," + Subject + "," + fileSize.ToString() + "," + reason);
                writer.Flush();
                writer.Close();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("EmlToGoogleApps class -> writeToFile() : " + ex.Message);
                m_objLogFile.Error("EmlToGoogleApps class -> writeToFile() : " + ex.StackTrace);
            }
        }
        #endregion

        #region method to create empty folders
        /// <summary>
        /// this method createEmptyFolder to create empty folders
        /// </summary>
        /// <param name="FolderName"></param>
        /// <param name="IsParent"></param>
        /// <param name="domain"></param>
        /// <param name="p_objMailItemService"></param>
        /// <param name="UserName"></param>
        /// <returns></returns>

        public bool CreateEmptyFolder(string FolderName, bool IsParent, string domain, MailItemService p_objMailItemService, string UserName, string p_DummyDeleted, string p_DummyDraft, string p_DummyInbox, string p_DummyJunk, string p_DummyOutbox, string p_DummySent, string p_Deleted, string p_Draft, string p_Inbox, string p_Junk, string p_Outbox, string p_Sent)
        {
            var strsplit = FolderName.Split('\\');
            // "JunkMail" is listed here, unlike "Junk" in setGAppsLabel. A folder with one of
            // these five names is skipped when IsParent is true, and the method then returns true
            // unchanged.
            bool isSpecialFolder = FolderName == "Inbox" || FolderName == "Drafts" || FolderName == "Sent" || FolderName == "Trash" || FolderName == "JunkMail";
            if (!isSpecialFolder || !IsParent)
            {
                try
                {
                    MailItemEntry[] entries = new MailItemEntry[1];
                    // The NsfReader writes dummy.eml into the startup folder, which the next lines
                    // read back. The file is deleted after the upload.
                    ObjectHolder.obj_NsfReader.CreateDummyEmlFile("Dummy Mail of : " + FolderName + "  Folder");
                    string dummyEMLPath = (Application.StartupPath + "\\dummy.eml").Trim();
                    string strEml = File.ReadAllText(dummyEMLPath);
                    entries[0] = new MailItemEntry();
                    entries[0].Rfc822Msg = new Rfc822MsgElement(strEml);

                    // Folder names are rewritten only when the Outlook migration option is
                    // selected.
                    if (FilterUsrCntrl.m_strOptionSelected == "OutlookToGoogleApps")
                    {
                        //
                        // to resolve nomenclature issues
                        //

                        FolderName = FolderName.TrimStart('\\').TrimStart('\\');
                        // For Outlook paths the first segment is the store root and is dropped,
                        // e.g. "\\Personal\\Inbox\\Projects" becomes "Inbox\\Projects".
                        if (FolderName.Contains("\\"))
                        {
                            //remove root from path

                            FolderName = FolderName.Substring( FolderName.IndexOf('\\'));
                        }
                        FolderName = FolderName.TrimStart('\\').TrimStart('\\');
                        string[] folderTree = FolderName.Split('\\');
                        string newFolderName = "";
                        // Only the first segment is compared, against the Inbox, Drafts, Deleted
                        // and Sent names passed in. A match is replaced by the matching p_Dummy
                        // name and the path is rebuilt. For example, with p_Inbox "Inbox" and
                        // p_DummyInbox "Old Inbox", "Inbox\\Projects" becomes "Old
                        // Inbox\\Projects".
                        if(folderTree[0] == p_Inbox ||folderTree[0] == p_Draft || folderTree[0] == p_Deleted || folderTree[0] == p_Sent)
                        {
                            //if first folder is from root folder nomenclature convert to new name
                            if(folderTree[0] == p_Inbox)
                            folderTree[0] = p_DummyInbox;
                            
                            else if(folderTree[0] == p_Deleted)
                            folderTree[0] = p_DummyDeleted;
                            
                            else if(folderTree[0] == p_Sent)
                            folderTree[0] = p_DummySent;
                            
                            else if(folderTree[0] == p_Draft)
                            folderTree[0] = p_DummyDraft;

                            foreach (string folder in folderTree)
                            {
                                // Empty segments, such as those left by doubled backslashes, are
                                // dropped while rejoining.
                                if (folder == "") continue;
                                if (newFolderName == "")
                                    newFolderName = folder;
                                else
                                    newFolderName = newFolderName + "\\" + folder;
                            }
                            FolderName = newFolderName;
                        }
                    }

                    // An original "Drafts" at parent level is skipped by the guard above, so this
                    // branch is reached only when the renaming above produced "Drafts".
                    if (FolderName == "Drafts" && IsParent == true)
                    {
                        entries[0].MailItemProperties.Add(MailItemPropertyElement.DRAFT);
                    }
                    // Labels use forward slashes, so "Old Inbox\\Projects" is sent as "Old
                    // Inbox/Projects".
                    FolderName = FolderName.Replace("\\", "/");
                    entries[0].Labels.Add(new LabelElement(FolderName));
                    entries[0].BatchData = new GDataBatchEntryData();
                    entries[0].BatchData.Id = "0";
                    p_objMailItemService.Batch(domain, UserName, entries);

                    // Cleared only after the batch call returns; if the call throws, the flag
                    // stays as passed in. IsParent is passed by value, so the return value is the
                    // only way the change reaches the caller.
                    IsParent = false;
                    // If the upload throws, this deletion is skipped and dummy.eml remains in the
                    // startup folder.
                    if (File.Exists(Path.Combine(Application.StartupPath, "dummy.eml")))
                    {
                        File.Delete(Path.Combine(Application.StartupPath, "dummy.eml"));
                    }
                    
                }
                catch (GDataRequestException ex)
                {
                    // For service errors, ResponseString holds the server's response text and is
                    // logged before the message.
                    m_objLogFile.Error("EmlToGoogleApps class -> filepaths.Length  : " + ex.ResponseString);
                    m_objLogFile.Error("EmlToGoogleApps class -> filepaths.Length  : " + ex.Message);
                    m_objLogFile.Error("EmlToGoogleApps class -> filepaths.Length  : " + ex.StackTrace);
                }
                catch (Exception ex)
                {
                    m_objLogFile.Error("EmlToGoogleApps class -> filepaths.Length  : " + ex.Message);
                    m_objLogFile.Error("EmlToGoogleApps class -> filepaths.Length  : " + ex.StackTrace);
                }
            }
            return IsParent;
        }
        #endregion

        #region check special characters in folder name
        /// <summary>
        /// this method containsSpecialCharacter check special character in the folder name
        /// </summary>
        /// <param name="FolderName"></param>
        /// <returns></returns>
        private bool ContainsSpecialCharacter(string FolderName)
        {
            try
            {
                // Any invalid path character makes the result true. Invalid file name characters
                // count too, except the backslash, which is allowed because folder names here are
                // backslash-separated paths. For example, "Work\\Clients" gives false and
                // "Work:Clients" gives true.
                char[] invalidPathChars = Path.GetInvalidPathChars();
                char[] invalidFileNameChars = Path.GetInvalidFileNameChars();
                foreach (char invalidPathChar in invalidPathChars)
                {
                    if (FolderName.Contains("" + invalidPathChar))
                        return true;
                }
                foreach (char invalidFileNameChar in invalidFileNameChars)
                {

                    if (FolderName.Contains("" + invalidFileNameChar))
                    {
                        if (("" + invalidFileNameChar) != "\\")
                            return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("EmlToGoogleApps class -> ContainsSpecialCharacter() : " + ex.Message);
                m_objLogFile.Error("EmlToGoogleApps class -> ContainsSpecialCharacter() : " + ex.StackTrace);
                // Any failure, such as a null FolderName, returns false, so the name is treated as
                // having no special characters.
                return false;
            }


        }
        #endregion

        #region method to get the original folder name
        /// <summary>
        /// Reverse lookup in FolderDictionary: returns the key of the first entry whose value,
        /// trimmed and upper-cased, equals folderPath upper-cased (folderPath itself is not
        /// trimmed). Returns null when the dictionary is null, nothing matches, or an exception
        /// occurs, e.g. a null folderPath.
        /// </summary>
        private string GetOriginalFolderName(string folderPath)
        {
            try
            {
                string FolderName = null;
                if (FolderDictionary != null)
                {
                    foreach (KeyValuePair<string, string> objFolderEntry in FolderDictionary)
                    {
                        if (objFolderEntry.Value.ToUpper().Trim() == folderPath.ToUpper())
                        {
                            FolderName = objFolderEntry.Key;
                            break;
                        }
                    }
                }

                return FolderName;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("EmlToGoogleApps class -> GetOriginalFolderName() : " + ex.Message);
                m_objLogFile.Error("EmlToGoogleApps class -> GetOriginalFolderName() : " + ex.StackTrace);
                return null;
            }
        }
        #endregion

        #region unhandled exception handler in case of unabe to connect to remote server
        /// <summary>
        /// The branches are tried in order and only the first match acts. The three known
        /// connection messages show an alert. Otherwise, if any ExceptionClass check returns false,
        /// the main form is flagged through m_bIsExeption and closed. The exception is only logged,
        /// with InfoString as a prefix, when all three checks return true.
        /// </summary>
        internal void CheckInternetConnection(Exception ex, string InfoString)
        {
            if (ex.Message.Contains("Unable to connect to the remote server"))
            {
                Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, ex.Message + " . Check your internet connection ", Choice.OK, IconType.ERROR);
            }
            else if (ex.Message.Contains("The remote name could not be resolved: 'www.google.com'"))
            {
                Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Please check your internet connection . ", Choice.OK, IconType.ERROR);
            }
            else if (ex.Message.Contains("Unable to write data to the transport connection"))
            {
                Util.ShowAlert(MessageClass.CompanyName, MessageClass.ProductName, "Please check your internet connection . ", Choice.OK, IconType.ERROR);
            }
            else if (!ExceptionClass.CheckRemoteNameException(ex))
            {
                ObjectHolder.obj_MainForm.m_bIsExeption = true;
                ObjectHolder.obj_MainForm.Close();
            }
            else if (!ExceptionClass.CheckRemoteServerException(ex))
            {
                ObjectHolder.obj_MainForm.m_bIsExeption = true;
                ObjectHolder.obj_MainForm.Close();
            }
            else if (!ExceptionClass.CheckUnableToWriteException(ex))
            
            {
                ObjectHolder.obj_MainForm.m_bIsExeption = true;
                ObjectHolder.obj_MainForm.Close();
            }
            
            else
            {
                m_objLogFile.Error(InfoString + ex.Message);
                m_objLogFile.Error(InfoString + ex.StackTrace);
            }
        }
        #endregion

        #region SaveEML error csv creation
        /// <summary>
        /// this method saveUnmigratedMail to creates error csv
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="sourceName"></param>
        /// <param name="emlContent"></param>
        /// <param name="notesID"></param>
        /// <param name="category"></param>
        /// <param name="p_mode"></param>
        /// <returns></returns>
        internal String SaveUnmigratedMail(string userName, string sourceName, string emlContent, string notesID, string category, string p_mode)
        {
            string strFilePath = "";
            string newNotesID = "";
            try
            {

                // DoEvents lets the window process pending messages so it stays responsive while
                // failed items are saved.
                Application.DoEvents();
                if (this.GetErrorCountEvent != null)
                {
                    // Each saved item reports a count of "1", so the event signals one more error
                    // per item.
                    GetErrorCountEvent(sourceName, "1");
                }

                // p_mode is upper-cased and compared with the enum member name, so "resume" and
                // "Resume" both match. A null p_mode throws here, and the catch then skips saving
                // the message.
                if (p_mode.ToUpper() == IMAPAccountDetails.ENUM_Mode.RESUME.ToString())
                {
                    AppsStorageEngine.UpdateUserLog(userName, sourceName, "0", null, null, m_errorCount.ToString(), "ACTIVE");
                }

                Application.DoEvents();
                strFilePath = UnmigratedMailsPath(userName, sourceName, category);

                // A null or empty notesID leaves the name empty, so the file is named just ".eml"
                // and each such item replaces the previous one in the same folder.
                if (!string.IsNullOrEmpty(notesID))
                {
                    newNotesID = RemoveInvalidCharsID(notesID);
                }
                strFilePath = strFilePath + "\\" + newNotesID + ".eml";
                // StreamWriter without append replaces any existing file with the same sanitized
                // id.
                StreamWriter writer = new StreamWriter(strFilePath);
                writer.WriteLine(emlContent);
                writer.Close();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("EMLToGApps -> saveUnmigratedMail ->" + ex.Message + ex.StackTrace);
            }
            // Returns the full .eml path on success. After an exception it returns whatever was
            // built so far, which may be only the folder path or "".
            return strFilePath;
        }

        /// <summary>
        /// this method removeInvalidCharsID remove invalid chars from notesID
        /// </summary>
        /// <param name="notesID"></param>
        /// <returns></returns>
        private string RemoveInvalidCharsID(string notesID)
        {
            try
            {
                // Each character not allowed in a file name becomes '_', e.g. "a/b:c" gives
                // "a_b_c". The result becomes the .eml file name.
                char[] invalidFileNameChars = Path.GetInvalidFileNameChars();
                foreach (char invalidFileNameChar in invalidFileNameChars)
                {
                    if (notesID.Contains("" + invalidFileNameChar))
                    {
                        notesID = notesID.Replace( invalidFileNameChar,'_');
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("EMLToGApps class -> RemoveInvalidCharsID : " + ex.Message + ex.StackTrace);
            }

            return notesID;
        }
        /// <summary>
        /// this method unmigratedMailsPath having unmigrated mail lock and category name
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="sourceName"></param>
        /// <param name="category"></param>
        /// <returns></returns>
        internal string UnmigratedMailsPath(string userName, string sourceName, string category)
        {
            string ext;
            string FileNameWithoutExt;
            string strUnmigratedPath = "";
            try
            {
                strUnmigratedPath = Path.Combine(Application.StartupPath, "UnmigratedMails");
                if (!Directory.Exists(strUnmigratedPath))
                {
                    Directory.CreateDirectory(strUnmigratedPath);
                }
                ext = Path.GetExtension(sourceName);
                ext = ext.TrimStart('.');
                FileNameWithoutExt = Path.GetFileNameWithoutExtension(sourceName);
                // A null or empty category stops at the source folder. writeToFile relies on this
                // to place the CSV beside the category folders.
                if (category != null && category != "")
                {
                    strUnmigratedPath = strUnmigratedPath + "\\" + userName + "\\" + FileNameWithoutExt + "_" + ext + "\\" + category;
                }
                else
                {
                    strUnmigratedPath = strUnmigratedPath + "\\" + userName + "\\" + FileNameWithoutExt + "_" + ext;
                }

                if (!Directory.Exists(strUnmigratedPath))
                {
                    // CreateDirectory also creates every missing parent level.
                    Directory.CreateDirectory(strUnmigratedPath);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("EMLToGApps class -> UnmigratedMailsPath() : " + ex.Message + ex.StackTrace);
            }
            // On failure the partly built path is returned and may not exist.
            return strUnmigratedPath;
        }

        /// <summary>
        /// this method writeToFile is to write error csv file
        /// </summary>
        /// <param name="Category"></param>
        /// <param name="FolderName"></param>
        /// <param name="Subject"></param>
        /// <param name="UserName"></param>
        /// <param name="EMLFilePath"></param>
        /// <param name="reason"></param>
        /// <param name="sourceName"></param>
        internal void writeToFile(string Category, string FolderName, string Subject, string UserName, string EMLFilePath, string reason, string sourceName)
        {
            try
            {
                TextWriter writer;
                string path;
                // Length reads the saved .eml file; a missing file throws and no row is written.
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(EMLFilePath);
                long fileSize = fileInfo.Length;
                // Passing a null category gives one CSV per user and source, named user_Error.csv
                // and placed beside its category folders.
                path = UnmigratedMailsPath(UserName, sourceName, null);
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);
                path = path + "\\" + UserName + "_Error.csv";
                if (!File.Exists(path))
                {
                    writer = new StreamWriter(path);
                    writer.WriteLine("Category,UserName,Mailbox Path,DateTime,Folder,Subject,EML Path,File Size,Reason");
                }
                else
                {
                    writer = new StreamWriter(path, true);
                }
                // The row order matches the header, with the category first and the saved .eml
                // path before the size; fields are joined as-is.
                writer.WriteLine(Category + "," + UserName + "," + m_strMailBoxPath + "," + System.DateTime.Now.ToString() + "," + FolderName + "," + Subject + "," + EMLFilePath + "," + fileSize.ToString() + "," + reason);
                writer.Flush();
                writer.Close();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Function:EmlToGoogleApps class -> writeToFile");
                m_objLogFile.Error("Message : " + ex.Message);
                m_objLogFile.Error("StackTrace : " + ex.StackTrace);
            }
        }
        #endregion
    }
}
