using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LotusToCloud;

namespace ExpressMigrator.Tests
{
    /// <summary>
    /// Starts the program through its Main (so that it is the entry assembly, whose folder the PST path writes to, as
    /// in a real run) and, once its main window shows, runs Step 3 of an option on the files of Step 2 as its Start
    /// button does, answering the program's windows; then closes the program.
    /// </summary>
    internal static class Step3Run
    {
        internal static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        internal static readonly string Domain = Path.Combine(Bin, "GoogleApps", "example.com");

        /// <summary>
        /// The texts of the alerts that were answered, and the cells of the status window's rows after the run.
        /// </summary>
        internal sealed class Result
        {
            internal List<string> Seen;
            internal List<string[]> Status;
        }

        /// <summary>
        /// files: the source file and its mailbox, in pairs.
        /// </summary>
        internal static Result Run(string option, Action<FilterUsrCntrl> choose, Func<Form, DialogResult> answer, params string[] files)
        {
            return RunIn("en-US", option, choose, answer, files);
        }

        /// <summary>
        /// As Run, with the program's thread in a culture of its own (Run: US English, as ./start runs the program).
        /// </summary>
        internal static Result RunIn(string cultureName, string option, Action<FilterUsrCntrl> choose, Func<Form, DialogResult> answer, params string[] files)
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(cultureName);
            DataTable step2Files = new DataTable();
            step2Files.Columns.Add("NSF Name", typeof(string));
            step2Files.Columns.Add("Mailbox Name", typeof(string));
            step2Files.Columns.Add("Password", typeof(string));
            for (int i = 0; i < files.Length; i += 2)
            {
                step2Files.Rows.Add(files[i], files[i + 1], "secret");
            }
            // as Step 2's user check leaves it: the last mailbox checked
            BulkMigrationUsrCntrl.m_UserEmail = files[files.Length - 1] + "@example.com";

            Exception failure = null;
            Result result = new Result();
            using (System.Windows.Forms.Timer started = new System.Windows.Forms.Timer { Interval = 100 })
            {
                started.Tick += delegate
                {
                    MainForm main = Application.OpenForms.OfType<MainForm>().FirstOrDefault(f => f.Visible);
                    if (main == null)
                    {
                        return;
                    }
                    started.Stop();
                    try
                    {
                        using (Dialogs dialogs = new Dialogs(answer))
                        {
                            OptionUsrControls.m_strOptionSelected = option;
                            FilterUsrCntrl step3 = new FilterUsrCntrl(step2Files, MainForm.m_bIsDemoVersion, option, main, "example.com");
                            main.pnlMainBody.Controls.Clear();
                            main.pnlMainBody.Controls.Add(step3);
                            choose(step3);
                            step3.GetType().GetMethod("btnStart_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(step3, new object[] { null, null });
                            result.Seen = dialogs.Seen;
                            result.Status = Application.OpenForms.OfType<StatusReport>().Single().grdvwCurrent.Rows.Cast<DataGridViewRow>()
                                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray()).ToList();
                        }
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                    }
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        form.Close();
                    }
                };
                started.Start();
                try
                {
                    AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(Bin, "ExpressMigrator.exe"));
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = culture;
                }
            }
            if (failure != null)
            {
                throw new TargetInvocationException(failure);
            }
            return result;
        }

        /// <summary>
        /// A mailbox of its own for each run: the store of migrated mails (duplicate checks) outlives a run. The
        /// stand-in's example.com folder is made here, as a test may sign the user in before Step 3 runs.
        /// </summary>
        internal static string NewUser()
        {
            Directory.CreateDirectory(Domain);
            return "box" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        internal static T Find<T>(Control screen, string name) where T : Control
        {
            return (T)screen.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// The texts of the files of one kind (mail, contacts, groups, calendar) of a user in the Google stand-in.
        /// </summary>
        internal static string[] Read(string user, string kind, string pattern)
        {
            string folder = Path.Combine(Domain, user, kind);
            return Directory.Exists(folder) ? Directory.GetFiles(folder, pattern).OrderBy(f => f).Select(File.ReadAllText).ToArray() : new string[0];
        }
    }
}
