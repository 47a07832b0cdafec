/*
 * Uploads again the mail files kept on disk for one user and source, using the Google Apps
 * migration batch call with one message per batch. The folder to scan is derived from the source
 * file name. The label for each file is looked up in the user's error CSV. Files the server
 * accepts are deleted, so a later run sends only what is left. Progress goes out through two
 * events, each carrying a running count as text.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Google.GData.Apps.Migration;
using Google.GData.Client;
using Google.GData.Extensions.Apps;

namespace QUARENOR.Migration.Cloud
{
    /// <summary>
    /// Uploads again the mails that a migration kept as unmigrated (EmlToGoogleApps.SaveUnmigratedMail):
    /// UnmigratedMails\user\name_ext\[category\]id.eml beside the program, listed with their folder in user_Error.csv.
    /// </summary>
    public class UploadEMLToGApps
    {
        /// <summary>
        /// Raised after each accepted mail with the running upload total and the folder found for
        /// that mail, which is null when the CSV has no line for it.
        /// </summary>
        public delegate void OnGetCount(string sourceName, string folderName, string count);
        /// <summary>
        /// Raised after each rejected mail with the running failure count.
        /// </summary>
        public delegate void OnGetErrorCount(string sourceName, string count);

        public event OnGetCount GetCountEvent;
        public event OnGetErrorCount GetErrorCountEvent;

        private log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("UploadEMLToGApps");

        /// <summary>
        /// Sends each kept mail of the source to the user's mailbox, under the folder it came from; a mail that went up
        /// is removed from the kept ones.
        /// </summary>
        /// <returns>How many mails went up.</returns>
        public int UploadEmlFiles(string p_domain, string p_UserName, string p_Password, string sourceName)
        {
            int uploaded = 0, failed = 0;
            try
            {
                string sourceFolder = Path.Combine(Path.Combine(Path.Combine(Application.StartupPath, "UnmigratedMails"), p_UserName),
                    Path.GetFileNameWithoutExtension(sourceName) + "_" + Path.GetExtension(sourceName).TrimStart('.'));
                if (!Directory.Exists(sourceFolder))
                {
                    // With nothing kept for this source, no connection is made and 0 is returned.
                    return 0;
                }
                string errorCsv = Path.Combine(sourceFolder, p_UserName + "_Error.csv");
                // A missing CSV gives an empty list, so every file is then sent without a label.
                string[] errorLines = File.Exists(errorCsv) ? File.ReadAllLines(errorCsv) : new string[0];

                MailItemService mailItemService = new MailItemService(p_domain, "UploadEMLToGApps");
                mailItemService.setUserCredentials(p_UserName + "@" + p_domain, p_Password);

                // AllDirectories also picks up files in category subfolders below the source
                // folder.
                foreach (string emlPath in Directory.GetFiles(sourceFolder, "*.eml", SearchOption.AllDirectories))
                {
                    string folderName = GetFolderName(errorLines, emlPath);
                    MailItemEntry[] entries = new MailItemEntry[1];
                    entries[0] = new MailItemEntry();
                    entries[0].Rfc822Msg = new Rfc822MsgElement(File.ReadAllText(emlPath));
                    if (!string.IsNullOrEmpty(folderName))
                    {
                        // The CSV folder is written with backslashes. A leading one is dropped and
                        // the rest become slashes, so \Inbox\Work is sent as the label Inbox/Work.
                        entries[0].Labels.Add(new LabelElement(folderName.TrimStart('\\').Replace("\\", "/")));
                    }
                    entries[0].BatchData = new GDataBatchEntryData();
                    // The single entry gets batch id 0, and its result is read back as the first
                    // entry of the returned feed.
                    entries[0].BatchData.Id = "0";

                    MailItemFeed retFeed = mailItemService.Batch(p_domain, p_UserName, entries);
                    // Status 201 is the only one taken as success. Any other status leaves the
                    // file on disk for a later run.
                    if (retFeed.Entries[0].BatchData.Status.Code == 201)
                    {
                        File.Delete(emlPath);
                        uploaded++;
                        if (GetCountEvent != null)
                        {
                            GetCountEvent(sourceName, folderName, uploaded.ToString());
                        }
                    }
                    else
                    {
                        failed++;
                        if (GetErrorCountEvent != null)
                        {
                            GetErrorCountEvent(sourceName, failed.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends the whole loop, and the count of mails already uploaded is
                // still returned.
                m_objLogFile.Error("UploadEMLToGApps -> UploadEmlFiles ->" + ex.Message + ex.StackTrace);
            }
            return uploaded;
        }

        /// <summary>
        /// The folder that user_Error.csv gives for the kept mail (Category,UserName,Mailbox Path,DateTime,Folder,Subject,EML Path,...).
        /// </summary>
        private static string GetFolderName(string[] errorLines, string emlPath)
        {
            foreach (string line in errorLines)
            {
                string[] fields = line.Split(',');
                // A line matches when, after its slashes are normalized, it contains the file name
                // preceded by a slash and followed by a comma. This is how the EML Path column
                // ends in that name. The first matching line wins, and its fifth field, Folder, is
                // returned.
                if (fields.Length > 4 && line.Replace('\\', '/').Contains("/" + Path.GetFileName(emlPath) + ","))
                {
                    return fields[4];
                }
            }
            // No matching line means no label for the mail.
            return null;
        }
    }
}
