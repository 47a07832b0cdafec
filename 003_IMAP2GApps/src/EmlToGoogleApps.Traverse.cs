/*
 * Uploads mail from EML files into a Google Apps mailbox, either a single EML file or every EML
 * file in a tree of folders, through the migration MailItemService with one entry per batch call.
 * TraverseFolder walks subfolders recursively in ordinal name order and builds a backslash-joined
 * folder path. MigrateEmlFile turns that path into a label with GetLabelName. A folder with
 * neither mails nor subfolders goes to CreateEmptyFolder instead. The instance counters
 * m_mailCount, m_iMailCnt and m_errorCount are shared across the whole walk. A 201 answer stores
 * the mail so a repeat is skipped as a duplicate; any other outcome saves the mail as unmigrated
 * and writes a CSV row.
 */
using System;
using System.Diagnostics;
using System.IO;
using Google.GData.Apps.Migration;
using Google.GData.Client;
using Google.GData.Extensions.Apps;
using QUARENOR.Migration.Cloud;

namespace LotusToCloud
{
    public partial class EmlToGoogleApps
    {
        #region traverse the EML folders
        /// <summary>
        /// Migrates EML files into the user's mailbox. emlFilePath is either one EML file of the folder folderPath
        /// (Outlook) or, with IsParent, the root of a tree of EML folders (NSF) whose folders are walked: an empty
        /// folder (no mails, no subfolders) is made through CreateEmptyFolder, each EML goes up under the label of its folder.
        /// </summary>
        private void TraverseFolder(string emlFilePath, string FolderName, DirectoryInfo di, bool IsParent, string domain, MailItemService p_objMailItemService,
            string NsfName, string NsfAttachName, string folderPath, string Subject, int p_iMailSize, string p_DummyDeleted, string p_DummyDraft,
            string p_DummyInbox, string p_DummyJunk, string p_DummyOutbox, string p_DummySent, string p_Deleted, string p_Draft, string p_Inbox,
            string p_Junk, string p_Outbox, string p_Sent)
        {
            try
            {
                // When emlFilePath is an existing file, only that file is migrated and di is never
                // read; the given Subject is passed on instead of being parsed from the headers.
                if (File.Exists(emlFilePath))
                {
                    MigrateEmlFile(emlFilePath, GetOriginalFolderName(folderPath) ?? folderPath, Subject, domain, p_objMailItemService, p_DummyDeleted,
                                   p_DummyDraft, p_DummyInbox, p_DummySent, p_Deleted, p_Draft, p_Inbox, p_Junk, p_Sent);
                    return;
                }

                DirectoryInfo[] arrSubFolders = di.GetDirectories();
                // An ordinal sort fixes the upload order regardless of how the file system
                // enumerates entries; for example "Archive" sorts before "archive" because 'A' is
                // 65 and 'a' is 97.
                Array.Sort(arrSubFolders, (a, b) => string.CompareOrdinal(a.Name, b.Name));
                // The root of an IsParent walk has no label of its own, so its own EML files are
                // not migrated and only its subfolders are visited.
                if (!IsParent)
                {
                    string strFolderName = GetOriginalFolderName(folderPath) ?? folderPath;
                    FileInfo[] arrEmlFiles = di.GetFiles("*.eml");
                    Array.Sort(arrEmlFiles, (a, b) => string.CompareOrdinal(a.Name, b.Name));
                    // A folder is made empty only when it has no EML files and no subfolders, so a
                    // folder holding just subfolders is not created here.
                    if (arrEmlFiles.Length == 0 && arrSubFolders.Length == 0)
                    {
                        CreateEmptyFolder(strFolderName, true, domain, p_objMailItemService, m_strUserName, p_DummyDeleted, p_DummyDraft, p_DummyInbox,
                                          p_DummyJunk, p_DummyOutbox, p_DummySent, p_Deleted, p_Draft, p_Inbox, p_Junk, p_Outbox, p_Sent);
                    }
                    foreach (FileInfo objEmlFile in arrEmlFiles)
                    {
                        MigrateEmlFile(objEmlFile.FullName, strFolderName, null, domain, p_objMailItemService, p_DummyDeleted,
                                       p_DummyDraft, p_DummyInbox, p_DummySent, p_Deleted, p_Draft, p_Inbox, p_Junk, p_Sent);
                    }
                }

                foreach (DirectoryInfo objSubFolder in arrSubFolders)
                {
                    // The child path is the bare subfolder name directly under the root and is
                    // appended with a backslash deeper down, so root, then "A", then "A\B".
                    // Passing false means every level below the root migrates its own files.
                    TraverseFolder(emlFilePath, objSubFolder.Name, objSubFolder, false, domain, p_objMailItemService, NsfName, NsfAttachName,
                                   IsParent ? objSubFolder.Name : folderPath + "\\" + objSubFolder.Name, Subject, p_iMailSize, p_DummyDeleted,
                                   p_DummyDraft, p_DummyInbox, p_DummyJunk, p_DummyOutbox, p_DummySent, p_Deleted, p_Draft, p_Inbox, p_Junk, p_Outbox, p_Sent);
                }
            }
            catch (Exception ex)
            {
                // An exception stops the rest of this folder's walk, but each recursive call has
                // its own catch, so a failing subfolder does not stop its siblings in the caller.
                m_objLogFile.Error("EmlToGoogleApps class -> TraverseFolder() : " + ex.Message);
                m_objLogFile.Error("EmlToGoogleApps class -> TraverseFolder() : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Sends one EML file under the label of its source folder: a duplicate is skipped, a refused mail is kept as
        /// unmigrated; in the demo edition only the first mails of a mailbox are looked at.
        /// </summary>
        private void MigrateEmlFile(string p_strEmlPath, string p_strFolderName, string p_strSubject, string domain, MailItemService p_objMailItemService,
            string p_DummyDeleted, string p_DummyDraft, string p_DummyInbox, string p_DummySent, string p_Deleted, string p_Draft,
            string p_Inbox, string p_Junk, string p_Sent)
        {
            // m_mailCount counts every attempt, including duplicates and failures, so the demo cap
            // limits attempts rather than successes; past the cap, mails are neither uploaded nor
            // saved as unmigrated.
            if (MainForm.m_bIsDemoVersion && m_mailCount >= MessageClass.m_demoCount)
            {
                return;
            }
            m_mailCount++;

            // The category stays the malformed-message value when the service answers with a
            // non-201 status and changes to TechIssues only when an exception is thrown.
            string strEml = "", strSubject = p_strSubject ?? "", strCategory = MessageClass.MalFormMsg, strReason = null;
            string strLabel = GetLabelName(p_strFolderName, p_DummyDeleted, p_DummyDraft, p_DummyInbox, p_DummySent, p_Deleted, p_Draft, p_Inbox, p_Junk, p_Sent);
            try
            {
                strEml = File.ReadAllText(p_strEmlPath);
                // Commas become spaces because the subject ends up in CSV rows written by
                // writeToFile and WriteSpeedToCsv.
                strSubject = (p_strSubject ?? GetSubject(strEml)).Replace(",", " ");
                // The duplicate key is the domain, user, label and full EML text; a duplicate
                // returns without counting as an error.
                if (AppsStorageEngine.IsDuplicateMail(domain, m_strUserName, strLabel, strEml))
                {
                    return;
                }

                MailItemEntry[] entries = new MailItemEntry[1];
                entries[0] = new MailItemEntry();
                entries[0].Rfc822Msg = new Rfc822MsgElement(strEml);
                setGAppsLabel(strLabel, ref entries);
                entries[0].BatchData = new GDataBatchEntryData();
                // With a single entry under batch id "0", the result is read back from Entries[0].
                entries[0].BatchData.Id = "0";

                Stopwatch objStopwatch = Stopwatch.StartNew();
                MailItemFeed retFeed = p_objMailItemService.Batch(domain, m_strUserName, entries);
                objStopwatch.Stop();
                GDataBatchEntryData objBatchData = retFeed.Entries[0].BatchData;
                strReason = objBatchData.Status.Code + " " + objBatchData.Status.Reason;
                // 201 is the only success code, and anything else falls through to the unmigrated
                // path; storing only after success keeps a failed mail from later counting as a
                // duplicate.
                if (objBatchData.Status.Code == 201)
                {
                    AppsStorageEngine.Store(domain, m_strUserName, strLabel, strEml);
                    m_iMailCnt++;
                    if (GetCountEvent != null)
                    {
                        GetCountEvent(m_strMailBoxPath, m_iMailCnt.ToString());
                    }
                    ReportSpeed(p_strFolderName, strSubject, strLabel, strEml.Length, objStopwatch.Elapsed.TotalSeconds);
                    return;
                }
            }
            catch (Exception ex)
            {
                strCategory = MessageClass.TechIssues;
                strReason = ex.Message;
                CheckInternetConnection(ex, "EmlToGoogleApps class -> MigrateEmlFile() : ");
            }

            //Kept for a later upload from the job list (UploadEMLToGApps reads the folder from the CSV line)
            string strSavedPath = SaveUnmigratedMail(m_strUserName, m_strMailBoxPath, strEml, Path.GetFileNameWithoutExtension(p_strEmlPath), strCategory, IMAPAccountDetails.ENUM_Mode.NEW.ToString());
            // The error count rises once per failed mail, and GetErrorCountEvent receives the
            // running total for this mailbox path.
            m_errorCount++;
            if (GetErrorCountEvent != null)
            {
                GetErrorCountEvent(m_strMailBoxPath, m_errorCount.ToString());
            }
            // strReason is set on every path that reaches here: either the status code plus its
            // reason, or the exception message.
            writeToFile(strCategory, p_strFolderName, strSubject, m_strUserName, strSavedPath, strReason.Replace(",", " "), m_strMailBoxPath);
        }

        /// <summary>
        /// Speed of one migrated mail: to Speed.csv when the SpeedLog setting says so, and to the status window.
        /// </summary>
        private void ReportSpeed(string p_strFolderName, string p_strSubject, string p_strLabel, int p_iMailSize, double p_dSeconds)
        {
            try
            {
                // The rate is the mail length divided by 1024 over the elapsed seconds, with the
                // time floored at 1 ms to avoid dividing by zero. For example, 51200 in 0.5 s
                // gives 50 / 0.5 = 100 KB/s.
                double dKbps = (p_iMailSize / 1024.0) / Math.Max(p_dSeconds, 0.001);
                // This is an exact, case-sensitive match, so "True" does not turn on the CSV log.
                if (BulkMigrationUsrCntrl.m_SpeedLog == "true")
                {
                    WriteSpeedToCsv(p_strFolderName, p_strSubject, dKbps, p_iMailSize);
                }
                if (MigrationSpeed != null)
                {
                    MigrationSpeed(m_strMailBoxPath, p_strLabel, dKbps.ToString("0.00") + " KB/s");
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("EmlToGoogleApps class -> ReportSpeed() : " + ex.Message);
            }
        }

        /// <summary>
        /// The label for a source folder: the special folders by the names setGAppsLabel knows; below a special folder
        /// its dummy name stands first, as CreateEmptyFolder makes it.
        /// </summary>
        private static string GetLabelName(string p_strFolderName, string p_DummyDeleted, string p_DummyDraft, string p_DummyInbox,
            string p_DummySent, string p_Deleted, string p_Draft, string p_Inbox, string p_Junk, string p_Sent)
        {
            // An exact match on a configured name gives a system label, checked in this order, so
            // if two configured names are equal the earlier one wins.
            if (p_strFolderName == p_Inbox) return "Inbox";
            if (p_strFolderName == p_Sent) return "Sent";
            if (p_strFolderName == p_Draft) return "Drafts";
            if (p_strFolderName == p_Deleted) return "Trash";
            if (p_strFolderName == p_Junk) return "Junk";

            // For a nested path only the first segment is replaced, and only for Inbox, Sent,
            // Draft and Deleted. For example, with p_Inbox "In" and p_DummyInbox "In_", the path
            // "In\Work" becomes "In_\Work". A path under Junk keeps its name.
            string[] arrFolderTree = p_strFolderName.Split('\\');
            if (arrFolderTree.Length > 1)
            {
                if (arrFolderTree[0] == p_Inbox) arrFolderTree[0] = p_DummyInbox;
                else if (arrFolderTree[0] == p_Sent) arrFolderTree[0] = p_DummySent;
                else if (arrFolderTree[0] == p_Draft) arrFolderTree[0] = p_DummyDraft;
                else if (arrFolderTree[0] == p_Deleted) arrFolderTree[0] = p_DummyDeleted;
            }
            return string.Join("\\", arrFolderTree);
        }

        /// <summary>
        /// The Subject header of an EML text.
        /// </summary>
        private static string GetSubject(string p_strEml)
        {
            // Only header lines are scanned: the first blank line, where "\r" alone counts as
            // blank after Trim, ends the search. Only the first physical line of the Subject is
            // returned, after the 8 characters of "Subject:".
            foreach (string strLine in p_strEml.Split('\n'))
            {
                if (strLine.Trim() == "")
                    break;
                if (strLine.StartsWith("Subject:", StringComparison.OrdinalIgnoreCase))
                    return strLine.Substring(8).Trim();
            }
            return "";
        }
        #endregion
    }
}
