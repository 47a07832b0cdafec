/*
 * Tests the job list screen against jobs left by real IMAP runs. A test first uses ImapJob.Run to
 * leave one account finished, one with a refused mail kept in UnmigratedMails, and one ACTIVE
 * after a cancel or a failed login. It then opens the job list through MainForm's link and reads
 * its private grids by reflection. Rows are chosen by ticking cell 0 and typing passwords into
 * cells before a private button handler is called. The StatusReportIMAP that opens, the logs and
 * the Google files are then checked. Dialogs records every alert, so Seen shows which actions were
 * refused.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LotusToCloud;
using QUARENOR.Migration.Cloud;
using Xunit;

namespace ExpressMigrator.Tests
{
    public class JobListTests
    {
        /// <summary>
        /// A message with no header lines; the tests expect the job to refuse it and keep it under
        /// UnmigratedMails.
        /// </summary>
        private const string Headerless = "this mail has no header\n\njust text\n";

        /// <summary>
        /// Same shape as the IMAP tests' builder: the body is the subject plus a dot, and spaces in
        /// the subject become dots in the Message-ID.
        /// </summary>
        private static string Mail(string subject)
        {
            return "From: Bo Lind <bo@example.org>\nTo: team@example.org\nSubject: " + subject + "\nMessage-ID: <" + subject.Replace(' ', '.') + "." + ImapJob.RunId + "@example.org>\n\n" + subject + ".\n";
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a misspelt field fails here with a
        /// NullReferenceException.
        /// </summary>
        private static T Field<T>(object control, string name)
        {
            return (T)control.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
        }

        private static DataRow Log(string user, string source)
        {
            return AppsStorageEngine.GetUserLogList(user, source).Rows.Cast<DataRow>().Single();
        }

        /// <summary>
        /// In the unmigrated and resume grids, cell 1 holds the Google user; Single fails if there
        /// is no such row or there are several.
        /// </summary>
        private static DataGridViewRow RowOf(DataGridView grid, string user)
        {
            return grid.Rows.Cast<DataGridViewRow>().Single(r => Val(r, 1) == user);
        }

        /// <summary>
        /// A string picks the column by name, and its value must not be null; an int picks it by
        /// index, where Convert.ToString turns a null value into an empty string.
        /// </summary>
        private static string Val(DataGridViewRow row, object column)
        {
            return column is string ? row.Cells[(string)column].Value.ToString() : System.Convert.ToString(row.Cells[(int)column].Value);
        }

        /// <summary>
        /// DoEvents processes any messages the link's handler queued before the new control is
        /// taken from the panel.
        /// </summary>
        private static JobListUserCntrl OpenJobList(MainForm form)
        {
            ImapJob.Click(form, "lnkJobList_LinkClicked");
            Application.DoEvents();
            return (JobListUserCntrl)form.pnlMainBody.Controls[0];
        }

        [Fact]
        public void JobListListsTheJobsSendsFailedMailsAgainAndResumesAnInterruptedJob()
        {
            // The prefixes mark the three outcomes: jd done, jf with a refused mail, ja
            // interrupted.
            string done = "jd" + ImapJob.RunId, failed = "jf" + ImapJob.RunId, active = "ja" + ImapJob.RunId;
            using (ImapServer imap = new ImapServer(10146, done + ":a", failed + ":b", active + ":c"))
            using (Dialogs dialogs = Dialogs.Answer(DialogResult.OK))
            using (MainForm form = new MainForm())
            {
                imap.Put(done, "INBOX", Mail("Done one"));
                imap.Put(failed, "INBOX", Mail("Good one"));
                imap.Put(failed, "INBOX", Headerless);
                imap.Put(active, "INBOX", Mail("Active one"));
                imap.Put(active, "INBOX", Mail("Active two"));
                imap.Put(active, "Projects", Mail("Active three"));
                form.Show();

                // the IMAP job: one account done, one done with a refused mail; then one cancelled after its first mail
                ImapJob.Run(form, imap.Address, new[] { done, "a", "g" + done, "pw" }, new[] { failed, "b", "g" + failed, "pw" }).Close();
                // The first run finishes done and keeps failed's Headerless mail. In this run, the
                // form's cancel flag is set when column 2 of the status grid becomes "1", so the
                // job stops after one mail and leaves the log ACTIVE with EMAILCOUNT 1.
                ImapJob.Run(form, imap.Address, status => status.grdvwCurrent.CellValueChanged += (s, e) =>
                {
                    if (e.ColumnIndex == 2 && (string)status.grdvwCurrent[2, e.RowIndex].Value == "1")
                    {
                        form.m_bIsCancel = true;
                    }
                }, new[] { active, "c", "g" + active, "pw" }).Close();
                // The flag lives on the form, which every later run uses, so it is cleared before
                // the job list runs anything.
                form.m_bIsCancel = false;
                Assert.Equal(new object[] { "ACTIVE", 1L }, new[] { Log("g" + active, active)["STATUS"], Log("g" + active, active)["EMAILCOUNT"] });

                // the three tabs list them
                JobListUserCntrl jobList = OpenJobList(form);
                DataGridView completed = Field<DataGridView>(jobList, "CompletedDataGrid"), unmigrated = Field<DataGridView>(jobList, "UnmigratedDGV"), resume = Field<DataGridView>(jobList, "resumeDataGrid");
                DataGridViewRow doneRow = completed.Rows.Cast<DataGridViewRow>().Single(r => Val(r, "USERNAME") == "g" + done);
                // In the completed grid, FILENAME holds the IMAP user and EMAILCOUNT the one mail
                // sent.
                Assert.Equal(new[] { done, "1" }, new[] { Val(doneRow, "FILENAME"), Val(doneRow, "EMAILCOUNT") });
                // Cells 2 and 3 hold the IMAP user and 1; cells 2 and 6 of the resume row hold the
                // IMAP user and server address.
                Assert.Equal(new[] { failed, "1" }, new[] { Val(RowOf(unmigrated, "g" + failed), 2), Val(RowOf(unmigrated, "g" + failed), 3) });
                Assert.Equal(new[] { active, imap.Address }, new[] { Val(RowOf(resume, "g" + active), 2), Val(RowOf(resume, "g" + active), 6) });
                // Neither the account with a refused mail nor the interrupted one counts as
                // completed.
                Assert.DoesNotContain(completed.Rows.Cast<DataGridViewRow>(), r => Val(r, "USERNAME") == "g" + failed || Val(r, "USERNAME") == "g" + active);

                // the kept mail, mended by the user, goes up again when its row is sent with its password
                string kept = Directory.GetFiles(Path.Combine(Application.StartupPath, "UnmigratedMails", "g" + failed), "*.eml", SearchOption.AllDirectories).Single();
                // The kept file is searched under any subfolder of UnmigratedMails/<Google user>,
                // and Single demands exactly one.
                Assert.StartsWith("this mail has no header", File.ReadAllText(kept));
                File.WriteAllText(kept, Mail("Mended"));
                // A row is sent only when cell 0 is ticked and cell 4 holds the Google password.
                RowOf(unmigrated, "g" + failed).Cells[0].Value = true;
                RowOf(unmigrated, "g" + failed).Cells[4].Value = "pw";
                ImapJob.Click(jobList, "btnMigrateFailed_Click");
                StatusReportIMAP failedStatus = Application.OpenForms.OfType<StatusReportIMAP>().Last();
                string[] failedRow = ImapJob.Row(failedStatus, failed);
                // The new status row shows Google user, IMAP user, 1 and 1.
                Assert.Equal(new[] { "g" + failed, failed, "1", "1" }, failedRow.Take(4));
                Assert.Equal(failedStatus.grdvwCurrent.ColumnCount, failedRow.Length);
                // A resent inbox mail carries "label: INBOX", not the "property: IS_INBOX" the
                // IMAP job gives inbox mails.
                Assert.Contains(ImapJob.GoogleMails("g" + failed), m => m.Key == "label: INBOX\n" && m.Value.Contains("Subject: Mended"));
                failedStatus.Close();

                // a resume with a wrong IMAP password shows its error and leaves the job interrupted
                RowOf(resume, "g" + active).Cells[0].Value = true;
                // In the resume grid, cell 3 takes the Google password and cell 5 the IMAP
                // password.
                RowOf(resume, "g" + active).Cells[3].Value = "pw";
                RowOf(resume, "g" + active).Cells[5].Value = "wrong";
                ImapJob.Click(jobList, "ResumeMigrateBtn_Click");
                StatusReportIMAP wrongStatus = Application.OpenForms.OfType<StatusReportIMAP>().Last();
                Assert.StartsWith("Error: ", ImapJob.Row(wrongStatus, active)[4]);
                // A failed login does not end the job: its log stays ACTIVE, so it can be resumed
                // again.
                Assert.Equal("ACTIVE", Log("g" + active, active)["STATUS"]);
                wrongStatus.Close();

                // the interrupted job goes on with both passwords and ends DONE, each mail sent once
                RowOf(resume, "g" + active).Cells[5].Value = "c";
                // Cell 5 now has the right IMAP password; the Google password typed earlier stays
                // in cell 3.
                ImapJob.Click(jobList, "ResumeMigrateBtn_Click");
                StatusReportIMAP resumeStatus = Application.OpenForms.OfType<StatusReportIMAP>().Last();
                // The count 3 is the one mail sent before the cancel plus the two sent now, and
                // the log matches it.
                Assert.Equal(new[] { "g" + active, active, "3", "", "Done", "0" }, ImapJob.Row(resumeStatus, active).Take(6));
                Assert.Equal(new object[] { "DONE", 3L, 0L }, new[] { Log("g" + active, active)["STATUS"], Log("g" + active, active)["EMAILCOUNT"], Log("g" + active, active)["ERRORCOUNT"] });
                // Each of the three mails appears once, together with the one System Mail that
                // labels Projects.
                var mails = ImapJob.GoogleMails("g" + active).Select(m => m.Value.Split('\n').First(l => l.StartsWith("Subject:")).Trim()).OrderBy(s => s);
                Assert.Equal(new[] { "Subject: Active one", "Subject: Active three", "Subject: Active two", "Subject: System Mail" }, mails);
                // Seen holds exactly three alerts with this text, so no other alert appeared in
                // the whole test, the refused resume included.
                Assert.Equal(Enumerable.Repeat("Migration to Google Apps Done!!", 3), dialogs.Seen);
                resumeStatus.Close();
            }
        }

        [Fact]
        public void RowWithoutItsPasswordIsRefused()
        {
            // failed's only mail is Headerless and gets kept; active's wrong IMAP password leaves
            // its log ACTIVE, so it appears in the resume grid.
            string failed = "pf" + ImapJob.RunId, active = "pa" + ImapJob.RunId;
            using (ImapServer imap = new ImapServer(10147, failed + ":b", active + ":c"))
            using (Dialogs dialogs = Dialogs.Answer(DialogResult.OK))
            using (MainForm form = new MainForm())
            {
                imap.Put(failed, "INBOX", Headerless);
                imap.Put(active, "INBOX", Mail("Waiting"));
                form.Show();
                ImapJob.Run(form, imap.Address, new[] { failed, "b", failed, "pw" }, new[] { active, "wrong", active, "pw" }).Close();

                JobListUserCntrl jobList = OpenJobList(form);
                // Both rows are ticked, but their password cells are left empty.
                RowOf(Field<DataGridView>(jobList, "UnmigratedDGV"), failed).Cells[0].Value = true;
                ImapJob.Click(jobList, "btnMigrateFailed_Click");
                RowOf(Field<DataGridView>(jobList, "resumeDataGrid"), active).Cells[0].Value = true;
                ImapJob.Click(jobList, "ResumeMigrateBtn_Click");

                // Each handler refuses with one alert naming the row's user, in click order.
                Assert.Equal(new[] { "Enter the Password for User " + failed, "Enter the Password for User " + active }, dialogs.Seen);
                // Nothing was sent, the kept mail is still there, the job is still ACTIVE and no
                // status window opened.
                Assert.Empty(ImapJob.GoogleMails(failed));
                Assert.Single(Directory.GetFiles(Path.Combine(Application.StartupPath, "UnmigratedMails", failed), "*.eml", SearchOption.AllDirectories));
                Assert.Equal("ACTIVE", Log(active, active)["STATUS"]);
                Assert.Empty(Application.OpenForms.OfType<StatusReportIMAP>());
            }
        }
    }
}
