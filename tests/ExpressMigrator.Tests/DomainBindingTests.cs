using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GoogleAppsHttp;
using LotusToCloud;
using QUARENOR.Migration.Cloud;
using Xunit;

namespace ExpressMigrator.Tests
{
    public class DomainBindingTests
    {
        /// <summary>
        /// Runs the test with the Google stand-in on the tests' address holding example.com, and with no Releam in the
        /// configuration file that the domain form writes (restored afterwards).
        /// </summary>
        private static void WithoutStoredDomain(Action test)
        {
            string folder = Path.Combine(Application.StartupPath, "GoogleApps");
            // The cases rely on example.com being present and nosuch.org absent from the served
            // folder; the recursive delete also clears a nosuch.org left by an earlier run.
            Directory.CreateDirectory(Path.Combine(folder, "example.com"));
            if (Directory.Exists(Path.Combine(folder, "nosuch.org")))
            {
                Directory.Delete(Path.Combine(folder, "nosuch.org"), true);
            }
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // The file's whole text is kept, not only Releam, so the finally block also undoes any
            // other setting that OK writes, such as ConnectionString.
            string saved = File.ReadAllText(config.FilePath);
            GoogleAppsServer server = new GoogleAppsServer();
            server.Start("http://127.0.0.1:18181/", folder);
            try
            {
                // Saving with Modified writes the removal into the file, so each test starts with
                // no stored Releam.
                config.AppSettings.Settings.Remove("Releam");
                config.Save(ConfigurationSaveMode.Modified);
                test();
            }
            finally
            {
                // These run even when the test throws, so a failed assertion leaves neither the
                // server listening nor the configuration changed.
                server.Stop();
                File.WriteAllText(config.FilePath, saved);
            }
        }

        /// <summary>
        /// Opens the configuration file afresh rather than reading
        /// ConfigurationManager.AppSettings, which is cached, so the result reflects what is on
        /// disk; null means there is no Releam entry.
        /// </summary>
        private static string StoredReleam()
        {
            KeyValueConfigurationElement releam = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["Releam"];
            return releam == null ? null : releam.Value;
        }

        private static void Click(DomainNameValidationForm form, string handler)
        {
            // The handlers are private and take (sender, EventArgs); the call runs the click
            // synchronously, and a modal alert it raises blocks here until the Dialogs timer
            // answers it.
            typeof(DomainNameValidationForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void DomainOfTheStandInValidatesAndOkStoresIt()
        {
            WithoutStoredDomain(() =>
            {
                using (Dialogs dialogs = Dialogs.Answer(DialogResult.OK))
                using (DomainNameValidationForm form = new DomainNameValidationForm())
                {
                    form.Show();
                    form.DomainNameTxtBox.Text = "example.com";
                    Click(form, "btn_Validate_Click");
                    Assert.Equal(new[] { "Domain name validated." }, dialogs.Seen);
                    // A validated name disables Validate, after exactly one alert.
                    Assert.False(form.btn_Validate.Enabled);

                    Click(form, "btn_Ok_Click");
                    // Both readings agree only if OK wrote Releam to the file and the running
                    // process sees the new value.
                    Assert.Equal(StoredReleam(), ConfigurationManager.AppSettings["Releam"]);
                    // The stored Releam is not the typed text itself; Decrypt with true turns it
                    // back into example.com.
                    Assert.Equal("example.com", BulkMigrationUsrCntrl.Decrypt(ConfigurationManager.AppSettings["Releam"], true));
                    // the storage engine still opens the program's store through the connection string OK wrote
                    Assert.StartsWith("Provider=Microsoft.Jet.OLEDB.4.0;", ConfigurationManager.AppSettings["ConnectionString"]);
                    Assert.NotNull(AppsStorageEngine.GetUserLogList());
                }
            });
        }

        [Fact]
        public void InvalidCharactersEmptyNamesAndUnknownDomainsAreRefused()
        {
            WithoutStoredDomain(() =>
            {
                // An underscore is refused as an invalid character, empty text gets its own alert,
                // and nosuch.org, which has no folder on the server, is refused as unknown; each
                // input must raise only its own alert.
                foreach (var name in new[] { new { Text = "my_domain.com", Alert = "Domain name contain invalid characters.Please enter valid domain name." },
                                             new { Text = "", Alert = "Please enter domain name." },
                                             new { Text = "nosuch.org", Alert = "Incorrect domain name, please enter the domain name again." } })
                {
                    using (Dialogs dialogs = Dialogs.Answer(DialogResult.OK))
                    using (DomainNameValidationForm form = new DomainNameValidationForm())
                    {
                        form.Show();
                        form.DomainNameTxtBox.Text = name.Text;
                        Click(form, "btn_Validate_Click");
                        Assert.Equal(new[] { name.Alert }, dialogs.Seen);
                        // A refused name leaves Validate enabled and the box editable, so the user
                        // can type another name.
                        Assert.True(form.btn_Validate.Enabled);
                        Assert.False(form.DomainNameTxtBox.ReadOnly);

                        form.DomainNameTxtBox.Text = name.Text;
                        Click(form, "btn_Ok_Click");
                        // OK with a name that never validated keeps the form open and writes no
                        // Releam.
                        Assert.True(form.Visible);
                        Assert.Null(StoredReleam());
                    }
                }
            });
        }
    }
}
