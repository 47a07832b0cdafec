/*
 * Tests of AppsStorageEngine run against the SQLite file that the engine's own data layer opens.
 * The constructor empties four tables before each test, because the tests read Rows[0] and count
 * rows. The tests cover the life of a user log (started, counted, finished and listed), reuse of a
 * user across logs, duplicate checks on stored mails, non-mail items and folders, and UploadEML
 * sending a kept, unmigrated mail again.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using PrinoVex.Archiving.Engine;
using QUARENOR.Migration.Cloud;
using Xunit;

namespace AppStorageEngine.Tests
{
    public class AppsStorageEngineTests
    {
        public AppsStorageEngineTests()
        {
            // The path is relative to the working directory. xUnit builds a new instance of this
            // class for each test, so this clearing runs before every test.
            DataAccessLayer store = new DataAccessLayer(@"Data Source=Database\appy.mdb", DataAccessLayer.StoreType.SQLite);
            foreach (string table in new[] { "TBL_USER", "TBL_USER_LOGS", "FOLDER_HISTORY", "HASH_CODES" })
            {
                store.DeleteRecord(table, null);
            }
        }

        [Fact]
        public void UserLogIsInitiatedCountedFinishedAndListed()
        {
            // Initiate returns the log id that the second UpdateUserLog overload takes. The first
            // overload finds the log by user name and mailbox file instead.
            string logId = AppsStorageEngine.Initiate("example.com", "alice", "alice@imap.local", "imap.local");
            Assert.True(AppsStorageEngine.UpdateUserLog("alice", "alice@imap.local", "4", "0", "0", "1", "ACTIVE"));
            // EMAILCOUNT ends at 5, not 4 + 5, so the overload by log id sets the counts rather
            // than adding them, and it moves STATUS to DONE. Its second and third values land in
            // CALENDARCOUNT (2) and CONTACTSCOUNT (3).
            Assert.True(AppsStorageEngine.UpdateUserLog(logId, "5", "2", "3", "1"));

            DataRow log = AppsStorageEngine.GetUserLogList().Rows[0];
            Assert.Equal("alice", log["USERNAME"]);
            Assert.Equal("alice@imap.local", log["FILENAME"]);
            Assert.Equal("imap.local", log["SERVERNAME"]);
            Assert.Equal("DONE", log["STATUS"]);
            Assert.Equal(5L, log["EMAILCOUNT"]);
            Assert.Equal(3L, log["CONTACTSCOUNT"]);
            Assert.Equal(2L, log["CALENDARCOUNT"]);
        }

        [Fact]
        public void InitiateReusesTheUserAndCountsAddUp()
        {
            string first = AppsStorageEngine.Initiate("example.com", "alice", "a.nsf", "");
            string second = AppsStorageEngine.Initiate("example.com", "alice", "b.nsf", "");
            AppsStorageEngine.Initiate("example.com", "bob", "a.nsf", "");
            // Each call to Initiate opens a new log, even for the same user, so alice has two log
            // ids.
            Assert.NotEqual(first, second);

            AppsStorageEngine.UpdateUserLog("alice", "a.nsf", "2", "1", "3", "1", "ACTIVE");
            // Traced against the first update: emails 2 + 5 = 7, while null and "" leave calendar
            // at 1 and contacts at 3. The fourth value is not summed: ERRORCOUNT is 2, the latest
            // value, not 1 + 2.
            AppsStorageEngine.UpdateUserLog("alice", "a.nsf", "5", null, "", "2", "ACTIVE");

            // The filtered list keeps only alice's log for a.nsf, so b.nsf and bob are left out.
            DataTable alice = AppsStorageEngine.GetUserLogList("alice", "a.nsf");
            Assert.Single(alice.Rows);
            Assert.Equal(7L, alice.Rows[0]["EMAILCOUNT"]);
            Assert.Equal(1L, alice.Rows[0]["CALENDARCOUNT"]);
            Assert.Equal(3L, alice.Rows[0]["CONTACTSCOUNT"]);
            Assert.Equal(2L, alice.Rows[0]["ERRORCOUNT"]);

            DataTable all = AppsStorageEngine.GetUserLogList();
            Assert.Equal(3, all.Rows.Count);
            // The first two rows are alice's two logs and share one USERID, so Initiate reuses the
            // user. Bob's row has its own USERID.
            Assert.Equal(all.Rows[0]["USERID"], all.Rows[1]["USERID"]);
            Assert.NotEqual(all.Rows[0]["USERID"], all.Rows[2]["USERID"]);
        }

        [Fact]
        public void StoredItemsAreDuplicatesOnlyForTheSameUserLabelAndContent()
        {
            AppsStorageEngine.Store("example.com", "alice", "Inbox", "Subject: hi\r\n\r\nbody");
            // A stored mail counts as a duplicate only when the domain, user, label and content
            // all match. Changing the label, the user or one word of the body each gives false.
            Assert.True(AppsStorageEngine.IsDuplicateMail("example.com", "alice", "Inbox", "Subject: hi\r\n\r\nbody"));
            Assert.False(AppsStorageEngine.IsDuplicateMail("example.com", "alice", "Sent", "Subject: hi\r\n\r\nbody"));
            Assert.False(AppsStorageEngine.IsDuplicateMail("example.com", "bob", "Inbox", "Subject: hi\r\n\r\nbody"));
            Assert.False(AppsStorageEngine.IsDuplicateMail("example.com", "alice", "Inbox", "Subject: hi\r\n\r\nother"));

            AppsStorageEngine.StoreNonMail("alice", "BEGIN:VCARD Ann");
            Assert.True(AppsStorageEngine.isDuplicateNonMail("alice", "BEGIN:VCARD Ann"));
            Assert.False(AppsStorageEngine.isDuplicateNonMail("bob", "BEGIN:VCARD Ann"));
            // A non-mail item is keyed by user and content only, and IsDuplicateMail with an empty
            // label does not find it.
            Assert.False(AppsStorageEngine.IsDuplicateMail("example.com", "alice", "", "BEGIN:VCARD Ann"));

            AppsStorageEngine.AddFolder("alice", "alice@imap.local", "Projects/2024");
            // A folder is a duplicate only for the same user, mailbox and path.
            Assert.True(AppsStorageEngine.IsDuplicateFolder("alice", "alice@imap.local", "Projects/2024"));
            Assert.False(AppsStorageEngine.IsDuplicateFolder("alice", "other@imap.local", "Projects/2024"));
            Assert.False(AppsStorageEngine.IsDuplicateFolder("bob", "alice@imap.local", "Projects/2024"));
        }

        [Fact]
        public void UploadSendsKeptUnmigratedMailsAgain()
        {
            string google = Path.Combine(Application.StartupPath, "GoogleApps");
            if (Directory.Exists(google))
            {
                Directory.Delete(google, true);
            }
            Directory.CreateDirectory(Path.Combine(google, "example.com"));
            string kept = Path.Combine(Application.StartupPath, "UnmigratedMails", "carol", "carol@imap_local");
            Directory.CreateDirectory(Path.Combine(kept, "Technical_Issues"));
            File.WriteAllText(Path.Combine(kept, "Technical_Issues", "17.eml"), "Subject: kept\r\nFrom: a@b.c\r\n\r\nbody\r\n");
            // The CSV row gives the folder "Projects\2024" and the full path of the kept .eml
            // file, which UploadEML reads to find and label the mail.
            File.WriteAllText(Path.Combine(kept, "carol_Error.csv"), "Category,UserName,Mailbox Path,DateTime,Folder,Subject,EML Path,File Size,Reason\n"
                + "Technical_Issues,carol,,1/1/2024,Projects\\2024,kept," + kept + "\\Technical_Issues\\17.eml,40,refused\n");

            int counted = 0;
            UploadEMLToGApps upload = new UploadEMLToGApps();
            upload.GetCountEvent += delegate (string source, string folder, string count) { counted = int.Parse(count); };

            // UploadEML returns the number of mails sent, and GetCountEvent reports the same count
            // as text.
            Assert.Equal(1, AppsStorageEngine.UploadEML("example.com", "carol", "secret", "carol@imap.local", upload));
            Assert.Equal(1, counted);
            string mail = Path.Combine(google, "example.com", "carol", "mail");
            Assert.Contains("Subject: kept", File.ReadAllText(Path.Combine(mail, "000001.eml")));
            // The engine writes the upload as 000001.eml and 000001.labels, with the folder's
            // backslash turned into '/'. It then deletes the kept .eml file, as the last assertion
            // checks.
            Assert.Contains("label: Projects/2024", File.ReadAllText(Path.Combine(mail, "000001.labels")));
            Assert.False(File.Exists(Path.Combine(kept, "Technical_Issues", "17.eml")));
        }
    }
}
