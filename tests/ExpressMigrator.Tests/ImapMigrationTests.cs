/*
 * Runs the IMAP-to-Google-Apps job end to end. Each test starts a Dovecot on its own port with
 * users named after ImapJob.RunId, puts mails into their folders, and drives MainForm through
 * ImapJob.Run with every alert answered OK. The outcome is then checked in three places: the .eml
 * and .labels files under GoogleApps/example.com, the user log rows AppsStorageEngine returns for
 * a Google user and IMAP source, and the status window's grid row. RunId in the user names and
 * Message-IDs keeps one run's users and mails apart from an earlier run's.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LotusToCloud;
using QUARENOR.Migration.Cloud;
using Xunit;

namespace ExpressMigrator.Tests
{
    public class ImapMigrationTests
    {
        private static string Mail(string subject)
        {
            return "From: Anna Berg <anna@example.org>\nTo: team@example.org\nSubject: " + subject + "\nMessage-ID: <" + subject.Replace(' ', '.') + "." + ImapJob.RunId + "@example.org>\n\n" + subject + " text.\n";
        }

        /// <summary>
        /// Single fails the test unless exactly one log row exists for this Google user and IMAP
        /// source.
        /// </summary>
        private static DataRow Log(string user, string source)
        {
            return AppsStorageEngine.GetUserLogList(user, source).Rows.Cast<DataRow>().Single();
        }

        [Fact]
        public void TwoAccountsMoveIntoGoogleAppsUnderTheirLabels()
        {
            // The Google names (ag…, bg…) differ from the IMAP names, so the checks prove each
            // account's mails land under its mapped Google user.
            string anna = "anna" + ImapJob.RunId, bob = "bob" + ImapJob.RunId, annaG = "ag" + ImapJob.RunId, bobG = "bg" + ImapJob.RunId;
            using (ImapServer imap = new ImapServer(10144, anna + ":secret", bob + ":pw"))
            using (Dialogs.Answer(DialogResult.OK))
            using (MainForm form = new MainForm())
            {
                imap.Put(anna, "INBOX", Mail("Hello one"));
                imap.Put(anna, "INBOX", Mail("Hello two"));
                imap.Put(anna, "Projects/2024", Mail("Plan"));
                imap.Put(bob, "INBOX", Mail("Hi bob"));
                imap.Put(bob, "Archive", Mail("Old note"));
                // Put writes this text in ISO-8859-1, so ä, å and ö reach the server as single
                // 8-bit bytes.
                imap.Put(bob, "INBOX", "From: Ola <ola@example.org>\nSubject: Kaffe\nContent-Type: text/plain; charset=iso-8859-1\nContent-Transfer-Encoding: 8bit\n\nH\u00e4lsningar fr\u00e5n G\u00f6teborg\n");
                form.Show();

                // Each account array is IMAP user, IMAP password, Google user, Google password.
                StatusReportIMAP status = ImapJob.Run(form, imap.Address, new[] { anna, "secret", annaG, "gpw" }, new[] { bob, "pw", bobG, "gpw" });

                // INBOX mails carry the inbox flag, the others their folder's label (made once by a "System Mail")
                var annaMails = ImapJob.GoogleMails(annaG);
                Assert.Equal(new[] { "Hello one", "Hello two" }, annaMails.Where(m => m.Key == "property: IS_INBOX\n").Select(m => Subject(m.Value)).OrderBy(s => s));
                Assert.Equal(new[] { "Plan", "System Mail" }, annaMails.Where(m => m.Key == "label: Projects/2024\n").Select(m => Subject(m.Value)).OrderBy(s => s));
                // Anna's 4 Google mails are two inbox mails, Plan and one System Mail for her
                // single labelled folder.
                Assert.Equal(4, annaMails.Count);
                var bobMails = ImapJob.GoogleMails(bobG);
                Assert.Equal(new[] { "Hi bob", "Kaffe" }, bobMails.Where(m => m.Key == "property: IS_INBOX\n").Select(m => Subject(m.Value)).OrderBy(s => s));
                // 8-bit text in ISO-8859-1 goes up whole, as quoted-printable in its charset
                Assert.Contains("H=E4lsningar fr=E5n G=F6teborg", bobMails.Single(m => Subject(m.Value) == "Kaffe").Value);
                Assert.Equal(new[] { "Old note", "System Mail" }, bobMails.Where(m => m.Key == "label: Archive\n").Select(m => Subject(m.Value)).OrderBy(s => s));

                // one DONE user log per account, with its mail count; the status window shows the same
                Assert.Equal(new object[] { "DONE", 3L, 0L }, new[] { Log(annaG, anna)["STATUS"], Log(annaG, anna)["EMAILCOUNT"], Log(annaG, anna)["ERRORCOUNT"] });
                Assert.Equal(new object[] { "DONE", 3L, 0L }, new[] { Log(bobG, bob)["STATUS"], Log(bobG, bob)["EMAILCOUNT"], Log(bobG, bob)["ERRORCOUNT"] });
                // The first six cells are Google user, IMAP user, count, an empty cell, status and
                // error count; the count is 3 both here and in EMAILCOUNT (2 inbox mails plus
                // Plan), so the System Mail is not counted.
                Assert.Equal(new[] { annaG, anna, "3", "", "Done", "0" }, ImapJob.Row(status, anna).Take(6));
                Assert.Equal(new[] { bobG, bob, "3", "", "Done", "0" }, ImapJob.Row(status, bob).Take(6));
                status.Close();
            }
        }

        [Fact]
        public void WrongImapPasswordEndsOnlyThatAccountAndResumeSendsNothingTwice()
        {
            string anna = "ranna" + ImapJob.RunId, bob = "rbob" + ImapJob.RunId;
            using (ImapServer imap = new ImapServer(10145, anna + ":secret", bob + ":pw"))
            using (Dialogs.Answer(DialogResult.OK))
            using (MainForm form = new MainForm())
            {
                imap.Put(anna, "INBOX", Mail("First"));
                imap.Put(anna, "Projects", Mail("Second"));
                imap.Put(bob, "INBOX", Mail("Third"));
                form.Show();

                // Each account maps to a Google user of the same name; only bob's IMAP password is
                // wrong.
                StatusReportIMAP status = ImapJob.Run(form, imap.Address, new[] { anna, "secret", anna, "gpw" }, new[] { bob, "wrong", bob, "gpw" });

                // bob's account ends with its error: nothing sent, its log still ACTIVE (an interrupted job)
                Assert.StartsWith("Error: ", ImapJob.Row(status, bob)[4]);
                Assert.Empty(ImapJob.GoogleMails(bob));
                Assert.Equal(new object[] { "ACTIVE", 0L }, new[] { Log(bob, bob)["STATUS"], Log(bob, bob)["EMAILCOUNT"] });
                // anna's migration is whole
                Assert.Equal(3, ImapJob.GoogleMails(anna).Count);
                // Google holds 3 mails (First, Second and the Projects System Mail), while
                // EMAILCOUNT is 2.
                Assert.Equal(new object[] { "DONE", 2L }, new[] { Log(anna, anna)["STATUS"], Log(anna, anna)["EMAILCOUNT"] });
                status.Close();

                // a RESUME run of anna's account, as the job list runs it, sends nothing twice
                imap.Put(anna, "INBOX", Mail("Fourth"));
                // Passing the USERID of anna's log row makes RESUME carry on that log, and
                // exportIMAP runs directly, with no status window.
                ThreadData resume = new ThreadData { Google_User = anna, Google_Pass = "gpw", IMAP_User = anna, IMAP_Pass = "secret", IMAPServerName = imap.Address,
                                                     Mode = IMAPAccountDetails.ENUM_Mode.RESUME.ToString(), AppsUserID = Log(anna, anna)["USERID"].ToString() };
                new IMAPAccountDetails().exportIMAP(resume);

                // Fourth is the only new mail; every earlier mail and the single System Mail still
                // appear once.
                Assert.Equal(new[] { "First", "Fourth", "Second", "System Mail" }, ImapJob.GoogleMails(anna).Select(m => Subject(m.Value)).OrderBy(s => s));
                Assert.Equal(new object[] { "DONE", 3L }, new[] { Log(anna, anna)["STATUS"], Log(anna, anna)["EMAILCOUNT"] });
            }
        }

        /// <summary>
        /// Returns the text after the 9 characters of "Subject: " on the first such line, dropping
        /// a trailing \r from a CRLF ending, so "Subject: Plan\r" gives "Plan"; it throws if no
        /// Subject line exists.
        /// </summary>
        private static string Subject(string message)
        {
            return message.Split('\n').First(l => l.StartsWith("Subject: ")).Substring(9).TrimEnd('\r');
        }
    }
}
