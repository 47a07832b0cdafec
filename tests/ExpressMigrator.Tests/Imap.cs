using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LotusToCloud;
using Xunit;

namespace ExpressMigrator.Tests
{
    /// <summary>
    /// A Dovecot of the test's own (tests/imap/dovecot) on 127.0.0.1: users with their passwords, mails put into their folders.
    /// </summary>
    public sealed class ImapServer : IDisposable
    {
        private static readonly string m_script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../imap/dovecot"));
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "imap-test-" + Guid.NewGuid().ToString("N"));
        public readonly string Address;

        public ImapServer(int port, params string[] usersAndPasswords)
        {
            Address = "127.0.0.1:" + port;
            Run(new[] { "start", m_dir, port.ToString() }.Concat(usersAndPasswords).ToArray());
        }

        public void Put(string user, string folder, string message)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".eml");
            // one byte a character: a mail may hold 8-bit text in ISO-8859-1
            File.WriteAllText(file, message, System.Text.Encoding.GetEncoding("iso-8859-1"));
            Run("put", m_dir, user, folder, file);
            File.Delete(file);
        }

        public void Dispose()
        {
            Run("stop", m_dir);
            Directory.Delete(m_dir, true);
        }

        private static void Run(params string[] args)
        {
            ProcessStartInfo info = new ProcessStartInfo("bash", "\"" + m_script + "\" " + string.Join(" ", args.Select(a => "\"" + a + "\"")));
            info.UseShellExecute = false;
            info.RedirectStandardError = true;
            using (Process process = Process.Start(info))
            {
                string error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                Assert.True(process.ExitCode == 0, "dovecot " + args[0] + ": " + error);
            }
        }
    }

    /// <summary>
    /// The IMAP job as a user runs it, and what it leaves in the Google Apps stand-in.
    /// </summary>
    public static class ImapJob
    {
        /// <summary>A name of this test run, so that the runs' user logs and stored mails stay apart.</summary>
        public static readonly string RunId = (DateTime.Now.Ticks / TimeSpan.TicksPerSecond % 100000000).ToString();

        public static string GoogleFolder(string user)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GoogleApps", "example.com", user, "mail");
        }

        /// <summary>Each mail of a Google user: its .labels lines and its message.</summary>
        public static List<KeyValuePair<string, string>> GoogleMails(string user)
        {
            string folder = GoogleFolder(user);
            return !Directory.Exists(folder) ? new List<KeyValuePair<string, string>>()
                : Directory.GetFiles(folder, "*.eml").OrderBy(f => f)
                    .Select(f => new KeyValuePair<string, string>(File.ReadAllText(Path.ChangeExtension(f, ".labels")), File.ReadAllText(f))).ToList();
        }

        /// <summary>
        /// Step 1 (IMAP) → Next → the account screen: server and accounts (IMAP user, IMAP password, Google user, Google
        /// password) → Next; waits until the status window's OK is enabled and answers it.
        /// </summary>
        public static StatusReportIMAP Run(MainForm form, string server, params string[][] accounts)
        {
            return Run(form, server, null, accounts);
        }

        /// <summary>As above; started (if given) sees the status window before its threads' first update.</summary>
        public static StatusReportIMAP Run(MainForm form, string server, Action<StatusReportIMAP> started, params string[][] accounts)
        {
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GoogleApps", "example.com"));
            form.GetType().GetMethod("lnkNewMigration_LinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
            OptionUsrControls step1 = (OptionUsrControls)form.pnlMainBody.Controls[0];
            ((RadioButton)step1.Controls.Find("rbIMAPToGoogleApps", true)[0]).Checked = true;
            Click(step1, "btnNext_Click");

            IMAPAccountDetails step2 = (IMAPAccountDetails)form.pnlMainBody.Controls[0];
            step2.Controls.Find("txtIMAPServer", true)[0].Text = server;
            DataGridView grid = (DataGridView)step2.Controls.Find("dgvAccounts", true)[0];
            foreach (string[] account in accounts)
            {
                grid.Rows.Add(account);
            }
            Click(step2, "btnNext_Click");

            StatusReportIMAP status = Application.OpenForms.OfType<StatusReportIMAP>().Last();
            if (started != null)
            {
                started(status);
            }
            WaitFor(() => status.btnOk.Enabled);
            return status;
        }

        public static void WaitFor(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static void Click(object screen, string handler)
        {
            screen.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(screen, new object[] { null, null });
        }

        /// <summary>The status window's row of an IMAP user: its cells' texts.</summary>
        public static string[] Row(StatusReportIMAP status, string imapUser)
        {
            DataGridViewRow row = status.grdvwCurrent.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[1].Value) == imapUser);
            return row.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray();
        }
    }
}
