/*
 * Checks the main form's startup state, its help and exit menu items, and how a typed service URL
 * is written back to the program's config file. Startup runs with the directory server stopped, to
 * show that the error dialog does not close the form. The config test moves the working folder, to
 * prove that the file beside the executable is the one written. Both the folder and the file text
 * are restored afterward.
 */
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace PMHelpDesk.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartsWithConfiguredUrlsAndCurrentUserAndStaysOpenWithoutDirectory()
        {
            Ldap.Stop();
            try
            {
                Ui.WithMainForm((form, dialogs) =>
                {
                    ComboBox urls = Ui.Get<ComboBox>(form, "comboBoxURL");
                    // Both configured URLs appear in file order, and the first one becomes the
                    // current text.
                    Assert.Equal(new object[] { "http://127.0.0.1:8731/ProvisionSvc", "https://provision.corp.example.com/ProvisionSvc" },
                        urls.Items.Cast<object>());
                    Assert.Equal("http://127.0.0.1:8731/ProvisionSvc", urls.Text);
                    Assert.Equal(WindowsIdentity.GetCurrent().Name, form.PsoId);
                    // StartsWith over the joined dialog text means the first dialog shown is the
                    // directory error.
                    Assert.StartsWith("Obrotro Password Manager HelpDesk\nError = ", dialogs.All);
                    Assert.True(form.Visible);
                });
            }
            finally
            {
                Ldap.Start();
            }
        }

        [Fact]
        public void HelpMenusOpenAboutAndExitCloses()
        {
            Ui.WithMainForm((form, dialogs) =>
            {
                // Each of these two items opens a window showing the version, and Dialogs closes
                // both.
                Ui.Get<MenuItem>(form, "menuItem5").PerformClick();
                Ui.Get<MenuItem>(form, "menuItem2").PerformClick();
                Assert.Equal(2, dialogs.Seen.Count);
                Assert.All(dialogs.Seen, d => Assert.Contains("Version 1.0.0", d));

                Ui.Get<MenuItem>(form, "menuItem4").PerformClick();
                Assert.False(form.Visible);
            });
        }

        [Fact]
        public void TypingAUrlPutsItFirstInTheConfigFileBesideTheProgram()
        {
            string config = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "PMHelpDesk.exe.config");
            string before = File.ReadAllText(config);
            string workingFolder = System.Environment.CurrentDirectory;
            try
            {
                // With the working folder moved to temp, the setting can only reach the expected
                // file if it is saved next to the program.
                System.Environment.CurrentDirectory = Path.GetTempPath();
                Ui.WithMainForm((form, dialogs) => Ui.Get<ComboBox>(form, "comboBoxURL").Text = "http://127.0.0.1:9/Other");
                XmlDocument doc = new XmlDocument();
                doc.Load(config);
                // The typed URL goes first and the earlier entries follow, joined by a comma and a
                // space.
                Assert.Equal("http://127.0.0.1:9/Other, http://127.0.0.1:8731/ProvisionSvc, https://provision.corp.example.com/ProvisionSvc", doc.SelectSingleNode(
                    "configuration/appSettings/add[@key='PMHelpDesk.ProvisionServices.ProvisionSvc']/@value").Value);
            }
            finally
            {
                System.Environment.CurrentDirectory = workingFolder;
                // Restores the original config text so that later tests read the original URL
                // list.
                File.WriteAllText(config, before);
            }
        }
    }
}
