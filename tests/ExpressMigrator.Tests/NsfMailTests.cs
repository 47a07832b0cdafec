using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Google.GData.Apps.Migration;
using LotusToCloud;
using Xunit;

namespace ExpressMigrator.Tests
{
    /// <summary>
    /// Job 3, the mails: Step 3 runs an NSF file (Data/Mail.nsf) into the Google Apps stand-in.
    /// </summary>
    public class NsfMailTests
    {
        private static readonly string Bin = Application.StartupPath;
        private static readonly string Sample = Path.Combine(Bin, "Data", "Mail.nsf");

        public NsfMailTests()
        {
            Directory.CreateDirectory(Path.Combine(Bin, "GoogleApps", "example.com"));
        }

        /// <summary>
        /// A mailbox of its own for each test: the store of migrated mails (duplicate checks) outlives a test run.
        /// </summary>
        private static string NewUser()
        {
            return "nsf" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>
        /// "subject | labels and properties" of each mail in the user's mailbox in the stand-in.
        /// </summary>
        private static List<string> Mailbox(string user)
        {
            string folder = Path.Combine(Bin, "GoogleApps", "example.com", user, "mail");
            return Directory.GetFiles(folder, "*.eml").Select(eml =>
                File.ReadAllLines(eml).First(line => line.StartsWith("Subject: ")).Substring(9) + " | "
                + File.ReadAllText(Path.ChangeExtension(eml, ".labels")).Trim().Replace("\n", "; ")).OrderBy(s => s, StringComparer.Ordinal).ToList();
        }

        /// <summary>
        /// Step 3 for the sample and the user: filters set by the caller, Start clicked; the alerts are answered OK.
        /// </summary>
        private static FilterUsrCntrl RunStep3(string user, Action<FilterUsrCntrl> setFilters, out string[] statusRow, out List<string> alerts)
        {
            OptionUsrControls.m_strOptionSelected = "NsfToGoogleApps";
            DataTable files = new DataTable();
            files.Columns.Add("NSF Name");
            files.Columns.Add("Mailbox Name");
            files.Columns.Add("Password");
            files.Rows.Add(Sample, user, "secret");
            using (Dialogs dialogs = Dialogs.Answer(DialogResult.OK))
            using (MainForm form = new MainForm())
            {
                form.Show();
                FilterUsrCntrl step3 = new FilterUsrCntrl(files, true, "NsfToGoogleApps", form, "example.com");
                form.pnlMainBody.Controls.Clear();
                form.pnlMainBody.Controls.Add(step3);
                setFilters(step3);
                Click(step3, "btnStart_Click");

                using (StatusReport status = Application.OpenForms.OfType<StatusReport>().Single())
                {
                    statusRow = status.grdvwCurrent.Rows.Cast<DataGridViewRow>().Single().Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray();
                    Assert.True(status.btnOk.Enabled);
                }
                alerts = dialogs.Seen;
                return step3;
            }
        }

        private static T Find<T>(Control screen, string name) where T : Control
        {
            return (T)screen.Controls.Find(name, true).Single();
        }

        [Fact]
        public void Step3MigratesTheMailsOfEachFolderUnderItsLabel()
        {
            string user = NewUser();
            string[] statusRow;
            List<string> alerts;
            FilterUsrCntrl step3 = RunStep3(user, s => { }, out statusRow, out alerts);

            Assert.Equal(new[] {
                "System Mail | label: Archive",
                "[QUARENOR]Kick-off | label: Projects/2024",
                "[QUARENOR]Lunch on Friday | property: IS_INBOX",
                "[QUARENOR]Newsletter May 2010 | property: IS_INBOX",
                "[QUARENOR]Quarterly report | property: IS_INBOX",
                "[QUARENOR]Re: Quarterly report | property: IS_SENT" }, Mailbox(user).ToArray());
            string report = Directory.GetFiles(Path.Combine(Bin, "GoogleApps", "example.com", user, "mail"), "*.eml")
                .Select(File.ReadAllText).Single(eml => eml.Contains("Subject: [QUARENOR]Quarterly report"));
            Assert.Contains("From: Anna Berg <anna@example.com>", report);
            Assert.Contains("filename=report.txt", report);

            Assert.Equal(new object[] { "Mail.nsf", "5", "0", "0" }, step3.CountTable.Rows.Cast<DataRow>().Single().ItemArray);
            Assert.Equal(new[] { user, Sample, "5", "0", "0", "0" }, statusRow.Take(6).ToArray());
            Assert.Contains("Mail.nsf : 5 mail(s), 0 contact(s), 0 calendar entries", alerts.Last());
        }

        [Fact]
        public void Step2ChecksTheMailboxesAndComesBackFromStep3WithTheSameFiles()
        {
            string user = NewUser();
            using (Dialogs.Answer(DialogResult.OK))
            using (MainForm form = new MainForm())
            {
                BulkMigrationUsrCntrl step2 = OpenStep2(form, Sample, user);

                for (int pass = 0; pass < 2; pass++)
                {
                    Click(step2, "ExportToPst_btn_Click");
                    FilterUsrCntrl step3 = Assert.IsType<FilterUsrCntrl>(form.pnlMainBody.Controls.Cast<Control>().Single());
                    Assert.Equal(new object[] { Sample, user, "secret" }, Step3Files(form).Rows.Cast<DataRow>().Single().ItemArray);

                    Click(step3, "btnPrevious_Click");
                    step2 = Assert.IsType<BulkMigrationUsrCntrl>(form.pnlMainBody.Controls.Cast<Control>().Single());
                    Assert.Equal(user, step2.NSfGridView.Rows.Cast<DataGridViewRow>().Single().Cells[1].Value);
                }
                Assert.Contains("<NSF Path=\"" + Sample + "\" UserName=\"" + user + "\" Status=\"Pending\" />", File.ReadAllText(Path.Combine(Bin, "Migration.xml")));
            }
            File.Delete(Path.Combine(Bin, "MaintainBulkData.lnf"));
        }

        [Fact]
        public void Step2RefusesAnEmptyNameInAnyRowAndKeepsThePassedFilesAfterReEnter()
        {
            string user = NewUser();
            string contacts = Path.Combine(Bin, "Data", "Contacts.nsf");
            using (Dialogs dialogs = Dialogs.Answer(DialogResult.Yes))
            using (MainForm form = new MainForm())
            {
                BulkMigrationUsrCntrl step2 = OpenStep2(form, Sample, "", contacts, user);

                Click(step2, "ExportToPst_btn_Click");
                Assert.Equal(new[] { "Please enter the User Name and Password for each file." }, dialogs.Seen);
                Assert.Equal(0, step2.m_objSelNsfDataTable.Rows.Count);

                // refused at sign-in, re-entered and corrected
                step2.NSfGridView.Rows[0].Cells[1].Value = "." + user;
                Click(step2, "ExportToPst_btn_Click");
                Assert.Contains("There are some file(s) with invalid credential do you want to re-enter ?", dialogs.Seen);
                DataGridViewRow refused = step2.NSfGridView.Rows.Cast<DataGridViewRow>().Single();
                refused.Cells[1].Value = user;
                refused.Cells[2].Value = "secret";
                Click(step2, "ExportToPst_btn_Click");

                Assert.Equal(new[] { contacts, Sample }, Step3Files(form).Rows.Cast<DataRow>().Select(r => (string)r[0]).OrderBy(f => f));
            }
            File.Delete(Path.Combine(Bin, "MaintainBulkData.lnf"));
        }

        [Fact]
        public void Step2RemoveTakesOutTheChosenFileOnly()
        {
            string user = NewUser();
            string contacts = Path.Combine(Bin, "Data", "Contacts.nsf");
            using (Dialogs.Answer(DialogResult.Yes))
            using (MainForm form = new MainForm())
            {
                BulkMigrationUsrCntrl step2 = OpenStep2(form, contacts, user, Sample, "." + user);

                // the refused file, shown alone after "re-enter", is removed: the file that passed stays
                Click(step2, "ExportToPst_btn_Click");
                step2.NSfGridView.Rows[0].Selected = true;
                Click(step2, "Remove_btn_Click");
                Click(step2, "ExportToPst_btn_Click");

                Assert.Equal(new[] { contacts }, Step3Files(form).Rows.Cast<DataRow>().Select(r => (string)r[0]));
            }
            File.Delete(Path.Combine(Bin, "MaintainBulkData.lnf"));
        }

        /// <summary>
        /// Step 2 of the NSF option, shown in the main window (no saved state), with the rows that "Add file(s)" makes
        /// for the files, each with its mailbox and the password "secret" typed in: file, mailbox, file, mailbox, ...
        /// </summary>
        private static BulkMigrationUsrCntrl OpenStep2(MainForm form, params string[] filesAndMailboxes)
        {
            File.Delete(Path.Combine(Bin, "MaintainBulkData.lnf"));
            OptionUsrControls.m_strOptionSelected = "NsfToGoogleApps";
            BulkMigrationUsrCntrl.selectedNSF.Clear();
            form.Show();
            BulkMigrationUsrCntrl step2 = new BulkMigrationUsrCntrl(form, true, "NsfToGoogleApps");
            form.pnlMainBody.Controls.Clear();
            form.pnlMainBody.Controls.Add(step2);
            for (int i = 0; i < filesAndMailboxes.Length; i += 2)
            {
                step2.NSfGridView.Rows.Add(filesAndMailboxes[i], filesAndMailboxes[i + 1], "secret", "", null);
                BulkMigrationUsrCntrl.selectedNSF.Add(filesAndMailboxes[i], Path.GetFileNameWithoutExtension(filesAndMailboxes[i]));
            }
            return step2;
        }

        /// <summary>
        /// The files that Step 3, the main window's screen now, was given.
        /// </summary>
        private static DataTable Step3Files(MainForm form)
        {
            FilterUsrCntrl step3 = Assert.IsType<FilterUsrCntrl>(form.pnlMainBody.Controls.Cast<Control>().Single());
            return (DataTable)typeof(FilterUsrCntrl).GetField("m_objNsfTable", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(step3);
        }

        private static void Click(object screen, string handler)
        {
            screen.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(screen, new object[] { null, null });
        }

        [Fact]
        public void DuplicatesAreSkippedAndRefusedMailsKeptAsUnmigrated()
        {
            string user = NewUser();
            string root = Path.Combine(Bin, "Rules_NSF");
            if (Directory.Exists(root))
            {
                Directory.Delete(root, true);
            }
            Directory.CreateDirectory(Path.Combine(root, "Inbox"));
            File.WriteAllText(Path.Combine(root, "Inbox", "G01.eml"), "From: anna@example.com\r\nSubject: Good\r\n\r\nHello\r\n");
            File.WriteAllText(Path.Combine(root, "Inbox", "X01.eml"), "No message at all\r\n");
            ObjectHolder.DomainName = "example.com";
            string source = Path.Combine(Bin, "Rules.nsf");
            MailItemService service = new MailItemService("example.com", "");
            service.setUserCredentials(user + "@example.com", "secret");

            int[] migrated = new int[2];
            for (int run = 0; run < 2; run++)
            {
                migrated[run] = new EmlToGoogleApps().ProcessNsfMailMigration(root, user, "secret", service, new Dictionary<string, string>(), root, source,
                    null, 0, "Trash1", "Drafts1", "Inbox1", "JunkMail1", "Outbox1", "Sent1", "Trash", "Drafts", "Inbox", "JunkMail", "Outbox", "Sent");
            }

            Assert.Equal(new[] { 1, 0 }, migrated);
            Assert.Equal(new[] { "Good | property: IS_INBOX" }, Mailbox(user).ToArray());
            string kept = Path.Combine(Bin, "UnmigratedMails", user, "Rules_nsf");
            Assert.Equal("No message at all", File.ReadAllText(Path.Combine(kept, "Malformed_Messages", "X01.eml")).Trim());
            string line = File.ReadAllLines(Path.Combine(kept, user + "_Error.csv")).Last();
            Assert.StartsWith("Malformed_Messages," + user + "," + source + ",", line);
            Assert.Equal("Inbox", line.Split(',')[4]);
            Assert.Contains("X01.eml,", line.Replace('\\', '/'));
            Directory.Delete(root, true);
        }

        [Fact]
        public void DateFilterAndExcludedFoldersKeepMailsOut()
        {
            string user = NewUser();
            string[] statusRow;
            List<string> alerts;
            RunStep3(user, step3 =>
            {
                Find<CheckBox>(step3, "chkDateFilter").Checked = true;
                Find<DateTimePicker>(step3, "dtpFrom").Value = new DateTime(2012, 3, 1);
                Find<DateTimePicker>(step3, "dtpTo").Value = new DateTime(2024, 12, 31);
                Find<CheckBox>(step3, "chkExcludeFolders").Checked = true;
                Find<TextBox>(step3, "txtExcludeFolders").Text = "Archive; projects";
            }, out statusRow, out alerts);

            Assert.Equal(new[] {
                "[QUARENOR]Lunch on Friday | property: IS_INBOX",
                "[QUARENOR]Quarterly report | property: IS_INBOX",
                "[QUARENOR]Re: Quarterly report | property: IS_SENT" }, Mailbox(user).ToArray());
        }
    }
}
