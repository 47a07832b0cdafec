/*
 * Tests that run the program's Step 3 for the OutlookToGoogleApps option on a .pst file through
 * Step3Run, then read what landed in the per-user mail, contacts, groups and calendar folders
 * under Step3Run.Domain. Each test takes a fresh mailbox from Step3Run.NewUser and passes a choose
 * callback that sets Step 3's checkboxes and date pickers before Start, plus an answer callback
 * that replies to each window the program opens. Mails turns a user's .eml files and their .labels
 * companions into "subject | labels" strings that the assertions match on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using LotusToCloud;
using Xunit;

namespace ExpressMigrator.Tests
{
    /// <summary>
    /// Outlook PST to Google Apps: Step 3 with a .pst file (Data/Outlook.pst, see the README's .pst format).
    /// </summary>
    public class OutlookMigrationTests
    {
        /// <summary>
        /// The shared sample .pst from the Data folder beside the test binaries; the password and
        /// generated-file tests derive their inputs from it or write theirs next to it.
        /// </summary>
        private static readonly string Pst = Path.Combine(Step3Run.Bin, "Data", "Outlook.pst");

        /// <summary>
        /// One flag drives both the Sent Items and Deleted Items checkboxes; the date filter is
        /// switched on exactly when from has a value, and to falls back to today, so the pickers
        /// are left untouched when no range is wanted.
        /// </summary>
        private static void Choose(FilterUsrCntrl step3, bool excludeSentAndDeleted, DateTime? from, DateTime? to = null)
        {
            Step3Run.Find<CheckBox>(step3, "chkSentItems").Checked = excludeSentAndDeleted;
            Step3Run.Find<CheckBox>(step3, "chkDeletedItems").Checked = excludeSentAndDeleted;
            Step3Run.Find<CheckBox>(step3, "chkDateFilter").Checked = from.HasValue;
            if (from.HasValue)
            {
                Step3Run.Find<DateTimePicker>(step3, "dtpFrom").Value = from.Value;
                Step3Run.Find<DateTimePicker>(step3, "dtpTo").Value = to ?? DateTime.Today;
            }
        }

        /// <summary>
        /// The subjects of the mails in the stand-in (not the folders' dummy mails), each with its labels file.
        /// </summary>
        private static string[] Mails(string user)
        {
            string folder = Path.Combine(Step3Run.Domain, user, "mail");
            // A user whose run migrated no mail has no mail folder, so this yields an empty array
            // instead of letting GetFiles throw.
            if (!Directory.Exists(folder))
            {
                return new string[0];
            }
            // Files are sorted by name for a stable order, and each .eml needs a .labels file of
            // the same base name or ReadAllText throws; Substring(8) drops the eight characters of
            // "Subject:", and line breaks in the labels collapse to spaces so one string holds a
            // whole mail.
            return Directory.GetFiles(folder, "*.eml").OrderBy(f => f)
                .Select(f => new { Eml = File.ReadAllText(f), Labels = File.ReadAllText(Path.ChangeExtension(f, ".labels")) })
                .Where(m => !m.Eml.Contains("Dummy Mail of"))
                .Select(m => m.Eml.Split('\n').First(l => l.StartsWith("Subject:")).Substring(8).Trim() + " | " + m.Labels.Replace("\r", "").Replace("\n", " ").Trim())
                .ToArray();
        }

        [Fact]
        public void Step3MigratesThePstsMailsContactListAndAppointmentsIntoGoogle()
        {
            string bo = Step3Run.NewUser();
            // Every window is answered OK, nothing is excluded and no date range is set, so all of
            // the sample's items should migrate.
            Step3Run.Result run = Step3Run.Run("OutlookToGoogleApps", s => Choose(s, false, null), f => DialogResult.OK, Pst, bo);

            string[] mails = Mails(bo);
            // Five mails are expected in all, although only four are checked by subject below.
            Assert.Equal(5, mails.Length);
            Assert.Contains(mails, m => m.StartsWith("[QUARENOR]Quarterly figures |") && m.Contains("IS_INBOX"));
            Assert.Contains(mails, m => m.StartsWith("[QUARENOR]Kick-off |") && m.Contains("label: Inbox1/Projects"));
            Assert.Contains(mails, m => m.StartsWith("[QUARENOR]Re: Quarterly figures |") && m.Contains("IS_SENT"));
            Assert.Contains(mails, m => m.StartsWith("[QUARENOR]Lunch? |") && m.Contains("label: Trash"));
            // Single also asserts that exactly one migrated mail has this subject.
            string figures = Directory.GetFiles(Path.Combine(Step3Run.Domain, bo, "mail"), "*.eml").Select(File.ReadAllText).Single(e => e.Contains("Subject: [QUARENOR]Quarterly figures"));
            Assert.Contains("From: Anna Berg <anna@example.org>", figures);
            Assert.Contains("filename=figures.txt", figures);

            string contacts = string.Join("", Step3Run.Read(bo, "contacts", "*.xml"));
            Assert.Contains("<fullName>Anna Berg</fullName>", contacts);
            Assert.Contains("anna@example.org", contacts);
            Assert.Contains("<title>Carl Holm</title>", contacts);
            string group = Step3Run.Read(bo, "groups", "0*.xml").Single();
            Assert.Contains("<title>Team</title>", group);
            // The group's id is read back from its XML so that the count below can find the
            // contacts that point to it; two of them must carry it.
            string groupId = Regex.Match(group, "<group id=\"([^\"]+)\"").Groups[1].Value;
            Assert.Equal(2, Step3Run.Read(bo, "contacts", "*.xml").Count(c => c.Contains("group=\"" + groupId + "\"")));

            string[] events = Step3Run.Read(bo, "calendar", "*.xml");
            Assert.Contains(events, e => e.Contains("Budget meeting") && e.Contains("startTime=\"2012-03-05T10:00:00Z\" endTime=\"2012-03-05T11:30:00Z\"")
                                         && e.Contains("<where>Room 4</where>") && e.Contains("minutes=\"15\""));
            Assert.Contains(events, e => e.Contains("Team stand-up") && e.Contains("RRULE:FREQ=WEEKLY;INTERVAL=1;BYDAY=TU,TH;"));

            // Only the first six cells of the single status row are compared: mailbox, source
            // path, then the counts of the run.
            Assert.Equal(new[] { bo, Pst, "5", "2", "2", "0" }, run.Status.Single().Take(6));
            Assert.Equal(new object[] { "Outlook.pst", "5", "2", "2" }, ObjectHolder.obj_FilterUsrCntrl.CountTable.Rows[0].ItemArray);
        }

        [Fact]
        public void ASecondContactsFolderWithAListAndAFortnightlyMeetingReachGoogle()
        {
            string pst = Path.Combine(Step3Run.Bin, "Partners.pst");
            // The .pst is written as plain XML, with a Partners contact folder nested in Contacts
            // so that a list in a subfolder is exercised too.
            File.WriteAllText(pst, "<pst name=\"Personal Folders\"><folder name=\"Contacts\" type=\"contact\">"
                + "<contact><FirstName>Anna</FirstName><LastName>Berg</LastName></contact><distList><DLName>Team</DLName><member name=\"Anna Berg\"/></distList>"
                + "<folder name=\"Partners\" type=\"contact\"><contact><FirstName>Dora</FirstName><LastName>Ek</LastName></contact>"
                + "<distList><DLName>Partners</DLName><member name=\"Dora Ek\"/></distList><contact><FirstName>Erik</FirstName><LastName>Falk</LastName></contact></folder>"
                + "</folder><folder name=\"Calendar\" type=\"appointment\"><appointment><Subject>Review</Subject><Start>2012-03-07T14:00:00</Start><End>2012-03-07T15:30:00</End>"
                + "<recurrence><RecurrenceType>olRecursWeekly</RecurrenceType><Interval>2</Interval><DayOfWeekMask>8</DayOfWeekMask><Occurrences>3</Occurrences></recurrence>"
                + "</appointment></folder></pst>");
            string bo = Step3Run.NewUser();
            Step3Run.Run("OutlookToGoogleApps", s => Choose(s, false, null), f => DialogResult.OK, pst, bo);

            // Both distribution lists, one per contact folder, must become groups; titles are
            // sorted so folder order does not matter.
            Assert.Equal(new[] { "Partners", "Team" }, Step3Run.Read(bo, "groups", "0*.xml").Select(g => Regex.Match(g, "<title>(.*)</title>").Groups[1].Value).OrderBy(t => t));
            Assert.Contains(Step3Run.Read(bo, "contacts", "*.xml"), c => c.Contains("<title>Erik Falk</title>"));
            // every other Wednesday, three times, each from 14:00 to 15:30
            Assert.Equal(new[] { "2012-03-07T14:00:00Z 2012-03-07T15:30:00Z", "2012-03-21T14:00:00Z 2012-03-21T15:30:00Z", "2012-04-04T14:00:00Z 2012-04-04T15:30:00Z" },
                         Step3Run.Read(bo, "calendar", "*.xml").Select(e => Regex.Match(e, "startTime=\"([^\"]*)\" endTime=\"([^\"]*)\"").Result("$1 $2")));
        }

        [Fact]
        public void APasswordProtectedPstOpensOnlyWithThePasswordThatPasswordFormGives()
        {
            string pst = Path.Combine(Step3Run.Bin, "Protected.pst");
            // The same sample with a password attribute added to its root element.
            File.WriteAllText(pst, File.ReadAllText(Pst).Replace("<pst name=\"Personal Folders\">", "<pst name=\"Personal Folders\" password=\"s3cret\">"));
            // Two runs: three empty entries, each cancelling the prompt, and a wrong entry
            // followed by the right one.
            foreach (string[] typed in new[] { new[] { "", "", "" }, new[] { "wrong", "s3cret" } })
            {
                string bo = Step3Run.NewUser();
                int tries = 0;
                List<string> prompted = new List<string>();
                // Contacts and calendar are unchecked so that only mail migrates and the mail
                // count tells whether the file was opened.
                List<string> seen = Step3Run.Run("OutlookToGoogleApps", s => { Step3Run.Find<CheckBox>(s, "chkContacts").Checked = false; Step3Run.Find<CheckBox>(s, "chkCalendar").Checked = false; }, f =>
                {
                    PasswordForm prompt = f as PasswordForm;
                    // Any window that is not the password prompt, such as the "Is your file
                    // password protected" alert, is answered Yes.
                    if (prompt == null)
                    {
                        return DialogResult.Yes;
                    }
                    prompted.Add(prompt.fileNameLbl.Text);
                    // tries steps through typed, one entry per prompt; an empty entry clicks
                    // Cancel and any other clicks OK, and the DialogResult that click leaves on
                    // the form is returned.
                    Step3Run.Find<TextBox>(prompt, "txtPassword").Text = typed[tries++];
                    Step3Run.Find<Button>(prompt, typed[tries - 1] == "" ? "btnCancel" : "btnOk").PerformClick();
                    return prompt.DialogResult;
                }, pst, bo).Seen;

                Assert.Contains("Is your file password protected", seen);
                // The prompt appears once per entry, and each time it shows the .pst's path.
                Assert.Equal(Enumerable.Repeat(pst, typed.Length), prompted);
                if (typed.Length == 3)
                {
                    // Three cancels bring three "Please enter the password" alerts and no mail at
                    // all.
                    Assert.Equal(3, seen.Count(s => s == "Please enter the password"));
                    Assert.Empty(Mails(bo));
                }
                else
                {
                    // The wrong entry is rejected with an alert, then the right one opens the file
                    // and all five mails migrate.
                    Assert.Contains("The entered password is incorrect.", seen);
                    Assert.Equal(5, Mails(bo).Length);
                }
            }
        }

        /// <summary>
        /// The range ends on the day of "Kick-off" (received 2012-04-02 14:00), which goes up.
        /// </summary>
        [Fact]
        public void ExcludedSentAndDeletedItemsAndMailsBeforeTheDateFilterStayOut()
        {
            string bo = Step3Run.NewUser();
            // Sent and deleted items are excluded and mails are kept only from 2010-01-01 through
            // 2012-04-02.
            Step3Run.Run("OutlookToGoogleApps", s => Choose(s, true, new DateTime(2010, 1, 1), new DateTime(2012, 4, 2)), f => DialogResult.OK, Pst, bo);

            // Split('|')[0] keeps just the subject; only these two of the sample's five mails pass
            // both filters.
            Assert.Equal(new[] { "[QUARENOR]Kick-off", "[QUARENOR]Quarterly figures" }, Mails(bo).Select(m => m.Split('|')[0].Trim()).OrderBy(m => m));
        }
    }
}
