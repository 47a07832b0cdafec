/*
 * Turns the mail folders of a Notes database into a tree of EML files and migrates that tree.
 * Convert opens the database through a Notes session and asks GetFolderName which views to export
 * and under what name. Each document then goes to MigrateOtherItems (contact and calendar forms,
 * when the filter selects them) or to WriteMail, which builds the mail from item text with
 * ItemText and Chilkat. Once all views are written, the tree goes to EmlToGoogleApps in one call,
 * and both working folders are removed afterwards whether the run succeeded or not.
 * CreateDummyEmlFile stands apart and only writes the mail that makes a label.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CHILKATMAILLib2;
using Domino;
using Google.GData.Apps.Migration;
using log4net;

namespace LotusToCloud
{
    /// <summary>
    /// Writes the mails of the mail folders of an NSF file as EML files, one folder per Notes folder under
    /// "&lt;nsf name&gt;_NSF" in the output folder, and hands that tree to EmlToGoogleApps; contacts and calendar
    /// entries met in those folders go to MigrateOtherItems. Also writes the dummy mail that makes a label.
    /// </summary>
    class NSFReader
    {
        #region Variables
        public static ILog m_objLogFile = LogManager.GetLogger("NsfReader class");
        /// <summary>
        /// Set only by the two-argument constructor; GetFolderName and WriteMail read its flags for
        /// every view and document.
        /// </summary>
        private ExportFilterOptions m_objExportFilter;
        /// <summary>
        /// Names both working folders in the output folder: "&lt;name&gt;_NSF" for the EML tree and
        /// "&lt;name&gt;_Attach" for extracted attachment files.
        /// </summary>
        private string m_strNsfName;

        //The Notes views that are mail folders, by the names that EmlToGoogleApps gives them
        private static readonly Dictionary<string, string> m_dicSpecialFolders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "($Inbox)", "Inbox" }, { "($Sent)", "Sent" }, { "($Drafts)", "Drafts" }, { "($Trash)", "Trash" }, { "($JunkMail)", "JunkMail" }
        };
        /// <summary>
        /// Form names are matched case-sensitively by Array.IndexOf, and a document whose first
        /// Form value is in neither array is written as mail.
        /// </summary>
        private static readonly string[] m_arrContactForms = { "Person", "Contact", "Group" };
        private static readonly string[] m_arrCalendarForms = { "Appointment", "Notice" };
        #endregion

        #region Constructors
        public NSFReader()
        {
        }

        public NSFReader(ExportFilterOptions p_objExportFilter, string p_strNsfName)
        {
            m_objExportFilter = p_objExportFilter;
            m_strNsfName = p_strNsfName;
        }
        #endregion

        #region Public Functions
        /// <summary>
        /// Writes the mails that the filter keeps as EML files and migrates them into the user's mailbox.
        /// </summary>
        /// <returns>The Notes folder names and the EML folders (relative, '\' separated) they were written to.</returns>
        public Dictionary<string, string> Convert(string p_strNsfPath, string p_strOutputDir, string p_strUserName, string p_strPassword,
            MailItemService p_objMailItemService, EmlToGoogleApps p_objEmlToGoogleApps)
        {
            Dictionary<string, string> objFolderDictionary = new Dictionary<string, string>();
            string strEmlRoot = Path.Combine(p_strOutputDir, m_strNsfName + "_NSF");
            string strAttachPath = Path.Combine(p_strOutputDir, m_strNsfName + "_Attach");
            try
            {
                // An EML tree left from an earlier run is removed, so that only this run's mails
                // reach the migration.
                if (Directory.Exists(strEmlRoot))
                {
                    Directory.Delete(strEmlRoot, true);
                }
                Directory.CreateDirectory(strEmlRoot);
                Directory.CreateDirectory(strAttachPath);

                NotesSession objNotesSession = new NotesSession();
                objNotesSession.Initialize(new ConfigureDetails().NotesPwd);
                NotesDatabase objDatabase = objNotesSession.GetDatabase("", p_strNsfPath, false);
                // When the database cannot be opened, the empty dictionary is returned, and the
                // finally block still removes the two folders just created.
                if (objDatabase == null)
                {
                    m_objLogFile.Error("NsfReader class -> Convert() : cannot open " + p_strNsfPath);
                    return objFolderDictionary;
                }
                MigrateOtherItems objOtherItems = new MigrateOtherItems(p_strUserName, p_strPassword);

                // Views come back as an untyped COM array, hence the cast; each view is one
                // candidate folder.
                foreach (NotesView objView in (object[])objDatabase.Views)
                {
                    string strFolderName = GetFolderName(objView);
                    if (strFolderName == null)
                    {
                        continue;
                    }
                    string strFolderPath = strFolderName;
                    // Characters not allowed in file names become '_', except '\', which separates
                    // folder levels here. For example, "Clients\Old/2019" becomes the nested
                    // folder Clients\Old_2019, because '/' is invalid in a file name.
                    foreach (char chInvalid in Path.GetInvalidFileNameChars())
                    {
                        if (chInvalid != '\\')
                            strFolderPath = strFolderPath.Replace(chInvalid, '_');
                    }
                    // The key is the original Notes name and the value the cleaned relative path;
                    // this dictionary is what goes to the migration and what Convert returns.
                    objFolderDictionary[strFolderName] = strFolderPath;
                    // The path is turned into platform separators only to create the folder on
                    // disk; the dictionary keeps '\'.
                    string strEmlFolder = Path.Combine(strEmlRoot, strFolderPath.Replace('\\', Path.DirectorySeparatorChar));
                    Directory.CreateDirectory(strEmlFolder);

                    for (NotesDocument objDocument = objView.GetFirstDocument(); objDocument != null; objDocument = objView.GetNextDocument(objDocument))
                    {
                        // Only the first Form value decides where the document goes.
                        string strForm = ((object[])objDocument.GetItemValue("Form"))[0].ToString();
                        if (Array.IndexOf(m_arrContactForms, strForm) >= 0)
                        {
                            if (m_objExportFilter.ContactSelected)
                                objOtherItems.MigrateOtherContactItems(strAttachPath, objDocument, objNotesSession);
                        }
                        else if (Array.IndexOf(m_arrCalendarForms, strForm) >= 0)
                        {
                            if (m_objExportFilter.CalendarSelected)
                                objOtherItems.MigrateOtherCalendarItems(strAttachPath, objDocument, objNotesSession, m_strNsfName);
                        }
                        else
                        {
                            // Any other form found in a mail folder is treated as mail.
                            WriteMail(objDocument, strEmlFolder, strAttachPath);
                        }
                    }
                }

                // The migration runs once, over the whole tree, after every view has been written,
                // and its result is stored in NsfToEml.MailCnt.
                NsfToEml.MailCnt = p_objEmlToGoogleApps.ProcessNsfMailMigration(strEmlRoot, p_strUserName, p_strPassword, p_objMailItemService,
                    objFolderDictionary, strEmlRoot, p_strNsfPath, null, 0, "Trash1", "Drafts1", "Inbox1", "JunkMail1", "Outbox1", "Sent1",
                    "Trash", "Drafts", "Inbox", "JunkMail", "Outbox", "Sent");
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("NsfReader class -> Convert() : " + ex.Message);
                m_objLogFile.Error("NsfReader class -> Convert() : " + ex.StackTrace);
            }
            finally
            {
                // Cleanup runs even after a failure. Its own errors are only logged, so the
                // dictionary, possibly partial, is still returned.
                try
                {
                    Directory.Delete(strEmlRoot, true);
                    Directory.Delete(strAttachPath, true);
                }
                catch (Exception ex)
                {
                    m_objLogFile.Error("NsfReader class -> Convert() : " + ex.Message);
                }
            }
            return objFolderDictionary;
        }

        /// <summary>
        /// Writes dummy.eml beside the program: the "System Mail" whose label makes a folder in Google Apps.
        /// </summary>
        public void CreateDummyEmlFile(string p_strText)
        {
            try
            {
                // The body is the text passed in, and every call saves to the same fixed path
                // beside the program.
                ChilkatEmail2 objEmail = new ChilkatEmail2Class();
                objEmail.subject = "System Mail";
                objEmail.From = "dummymail@gmail.com";
                objEmail.AddTo("", "dummymail@google.com");
                objEmail.Body = p_strText;
                objEmail.SaveEml((Application.StartupPath + "\\dummy.eml").Trim());
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("NsfReader class -> CreateDummyEmlFile() : " + ex.Message);
                m_objLogFile.Error("NsfReader class -> CreateDummyEmlFile() : " + ex.StackTrace);
            }
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// The folder that the view's mails go to, or null when the view is no mail folder or the filter leaves it out.
        /// </summary>
        private string GetFolderName(NotesView p_objView)
        {
            string strFolderName;
            // Special views are looked up first, case-insensitively, and get the names
            // EmlToGoogleApps expects. Any other view counts only if it is a folder whose name
            // does not start with "(".
            if (!m_dicSpecialFolders.TryGetValue(p_objView.Name, out strFolderName))
            {
                if (!p_objView.IsFolder || p_objView.Name.StartsWith("("))
                    return null;
                strFolderName = p_objView.Name;
            }
            // When Email_DeletedItems is set, Trash is skipped entirely, and when Email_SentItems
            // is set, Sent is skipped.
            if ((strFolderName == "Trash" && m_objExportFilter.Email_DeletedItems) || (strFolderName == "Sent" && m_objExportFilter.Email_SentItems))
            {
                return null;
            }
            if (m_objExportFilter.ExcludeFoldersSelected)
            {
                // The list is separated by ';' and blank entries are ignored. An entry excludes
                // the folder itself and everything below it: "Projects" drops "Projects" and
                // "Projects\2020" but not "ProjectsOld".
                foreach (string strExcluded in m_objExportFilter.ExcludeFolders.Split(';'))
                {
                    string strName = strExcluded.Trim();
                    if (strName != "" && (strFolderName.Equals(strName, StringComparison.OrdinalIgnoreCase)
                                          || strFolderName.StartsWith(strName + "\\", StringComparison.OrdinalIgnoreCase)))
                        return null;
                }
            }
            return strFolderName;
        }

        /// <summary>
        /// Writes a mail document as &lt;NoteID&gt;.eml in the folder, unless the date filter leaves it out.
        /// </summary>
        private void WriteMail(NotesDocument p_objDocument, string p_strEmlFolder, string p_strAttachPath)
        {
            try
            {
                // DeliveredDate is preferred and PostedDate is the fallback; MinValue marks a
                // document that has neither.
                DateTime dtMail = DateTime.MinValue;
                foreach (string strDateItem in new string[] { "DeliveredDate", "PostedDate" })
                {
                    object objDate = ((object[])p_objDocument.GetItemValue(strDateItem)).FirstOrDefault();
                    if (objDate is DateTime)
                    {
                        dtMail = (DateTime)objDate;
                        break;
                    }
                }
                // Only calendar days are compared, so both ends of the range are inclusive. A mail
                // with no date keeps MinValue, so while the date filter is on it falls before any
                // later From date and is dropped.
                if (m_objExportFilter.EmailDateFilter && (dtMail.Date < m_objExportFilter.Email_ReceivedOn_From.Date || dtMail.Date > m_objExportFilter.Email_ReceivedOn_To.Date))
                {
                    return;
                }

                ChilkatEmail2 objEmail = new ChilkatEmail2Class();
                string strSubject = ItemText(p_objDocument, "Subject", " ");
                // In the demo version every subject is prefixed, which marks the migrated mails.
                objEmail.subject = MainForm.m_bIsDemoVersion ? "[QUARENOR]" + strSubject : strSubject;
                string strFrom = ItemText(p_objDocument, "INetFrom", ";");
                // The internet address is preferred; the Notes From item is used only when
                // INetFrom comes out empty.
                objEmail.From = strFrom != "" ? strFrom : ItemText(p_objDocument, "From", ";");
                objEmail.AddMultipleTo(ItemText(p_objDocument, "SendTo", ";"));
                objEmail.AddMultipleCC(ItemText(p_objDocument, "CopyTo", ";"));
                objEmail.AddMultipleBcc(ItemText(p_objDocument, "BlindCopyTo", ";"));
                objEmail.Body = ItemText(p_objDocument, "Body", "\r\n");
                // Without a found date, the mail's date is left as the email object sets it.
                if (dtMail != DateTime.MinValue)
                {
                    objEmail.LocalDate = dtMail;
                }
                foreach (NotesItem objItem in (object[])p_objDocument.Items)
                {
                    // Only items named $FILE are treated as attachments, and the item's text is
                    // the name used to look the attachment up.
                    NotesEmbeddedObject objAttachment = objItem.Name == "$FILE" ? p_objDocument.GetAttachment(objItem.Text) : null;
                    if (objAttachment != null)
                    {
                        // Path.GetFileName strips any directory part from the stored name. The
                        // file is extracted, added to the mail and then deleted straight away.
                        string strFilePath = Path.Combine(p_strAttachPath, Path.GetFileName(objItem.Text));
                        objAttachment.ExtractFile(strFilePath);
                        objEmail.AddFileAttachment(strFilePath);
                        File.Delete(strFilePath);
                    }
                }
                // The file is named by NoteID, so the same document met in another view is written
                // to that view's own folder.
                objEmail.SaveEml(Path.Combine(p_strEmlFolder, p_objDocument.NoteID + ".eml"));
            }
            catch (Exception ex)
            {
                // Errors are caught per document: a bad mail is logged with its NoteID and the
                // rest of the view carries on.
                m_objLogFile.Error("NsfReader class -> WriteMail() : " + p_objDocument.NoteID + " : " + ex.Message);
                m_objLogFile.Error("NsfReader class -> WriteMail() : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// The values of a Notes item as text, joined by the separator.
        /// </summary>
        private static string ItemText(NotesDocument p_objDocument, string p_strItemName, string p_strSeparator)
        {
            // Each value is converted with Convert.ToString, the values are joined, and the result
            // is trimmed. For example, SendTo values a and b give "a;b", and Body values are
            // joined by line breaks.
            return string.Join(p_strSeparator, Array.ConvertAll((object[])p_objDocument.GetItemValue(p_strItemName), System.Convert.ToString)).Trim();
        }
        #endregion
    }
}
