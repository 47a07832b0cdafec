using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LotusToCloud;
using Xunit;

namespace ExpressMigrator.Tests
{
    public class MainWindowTests
    {
        private static void Click(object screen, string handler)
        {
            screen.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(screen, new object[] { null, null });
        }

        [Fact]
        public void MainWindowShowsStep1AndNextShowsTheOptionsStep2()
        {
            using (Dialogs.Answer(DialogResult.OK))
            using (MainForm form = new MainForm())
            {
                form.Show();
                Assert.Same(form, ObjectHolder.obj_MainForm);
                Assert.IsType<OptionUsrControls>(Assert.Single(form.pnlMainBody.Controls.Cast<Control>()));
                Assert.Contains("Step 1", string.Join(" ", form.cheatSheet.Controls.Cast<Control>().Select(c => c.Text)));

                foreach (var option in new[] { new { Radio = "rbtnNsfToGoogle", Step2 = typeof(BulkMigrationUsrCntrl), Choice = "NsfToGoogleApps" },
                                               new { Radio = "rbtnOutlookToGoogle", Step2 = typeof(BulkMigrationUsrCntrl), Choice = "OutlookToGoogleApps" },
                                               new { Radio = "rbIMAPToGoogleApps", Step2 = typeof(IMAPAccountDetails), Choice = "IMAPToGoogleApps" } })
                {
                    Click(form, "lnkNewMigration_LinkClicked");
                    OptionUsrControls step1 = (OptionUsrControls)form.pnlMainBody.Controls[0];
                    ((RadioButton)step1.Controls.Find(option.Radio, true)[0]).Checked = true;
                    Click(step1, "btnNext_Click");

                    Assert.IsType(option.Step2, Assert.Single(form.pnlMainBody.Controls.Cast<Control>()));
                    Assert.Equal(option.Choice, OptionUsrControls.m_strOptionSelected);
                }
            }
        }
    }
}
