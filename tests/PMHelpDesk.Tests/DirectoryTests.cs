/*
 * Drives the main form's directory panel on the shared UI thread through Ui.WithMainForm, reading
 * private controls by field name and checking the dialogs that Dialogs records and closes. The
 * tests cover the user list filled at start and on lookup, the connection test with the directory
 * server stopped and then restarted, the checkboxes that enable the filter text boxes, moving
 * accounts between the two lists, and a reset that reaches the provisioning stub after
 * Provision.Fresh reloads its seed.
 */
using System.Linq;
using System.Windows.Forms;
using PMHelpDesk.Stubs;
using Xunit;

namespace PMHelpDesk.Tests
{
    public class DirectoryTests
    {
        /// <summary>
        /// Flattens a list box to its item texts, so one Assert.Equal can compare whole contents,
        /// order included.
        /// </summary>
        private static string[] Items(ListBox list)
        {
            return list.Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        [Fact]
        public void ListsEachUserSortedAtStartAndOnRefresh()
        {
            Ui.WithMainForm((form, dialogs) =>
            {
                ListBox users = Ui.Get<ListBox>(form, "LST_ADUsers");
                string[] expected = { "jsmith (John Smith)", "kbrown (Kim Brown)", "mjones (Mary Jones)" };
                // An empty dialog record shows that filling the list at form start opened no error
                // window.
                Assert.Empty(dialogs.Seen);
                Assert.Equal(expected, Items(users));

                // Clearing the list first proves the lookup button refills it, rather than the
                // startup entries simply remaining.
                users.Items.Clear();
                Ui.Get<Button>(form, "BTN_LookupADUser").PerformClick();
                Assert.Equal(expected, Items(users));
            });
        }

        [Fact]
        public void TestADConnectionReportsSuccessOrTheStoppedDirectory()
        {
            Ui.WithMainForm((form, dialogs) =>
            {
                Button test = Ui.Get<Button>(form, "BTN_ADTest");
                test.PerformClick();
                Assert.Equal("Obrotro Password Manager HelpDesk\nSuccessfuly connected to Active Directory", dialogs.Seen.Single());

                dialogs.Seen.Clear();
                // The directory is stopped only around the second click. The finally block
                // restarts it even if the click throws, so later tests still find it.
                Ldap.Stop();
                try
                {
                    test.PerformClick();
                }
                finally
                {
                    Ldap.Start();
                }
                // Single() also requires exactly one dialog, so the failure is reported once and
                // not as the success message.
                Assert.DoesNotContain("Successfuly", dialogs.Seen.Single());
            });
        }

        [Fact]
        public void FilterCheckBoxesEnableTheirTextBoxes()
        {
            Ui.WithMainForm((form, dialogs) =>
            {
                // Each pair is a checkbox field name and the text box it controls. Both text boxes
                // start disabled and follow the checkbox both ways.
                foreach (string[] pair in new[] { new[] { "CHK_ADScemaPath", "TXT_SchemaPath" }, new[] { "CHK_CustomRootOU", "TXT_CustomRootOU" } })
                {
                    CheckBox check = Ui.Get<CheckBox>(form, pair[0]);
                    TextBox text = Ui.Get<TextBox>(form, pair[1]);
                    Assert.False(text.Enabled);
                    check.Checked = true;
                    Assert.True(text.Enabled);
                    check.Checked = false;
                    Assert.False(text.Enabled);
                }
            });
        }

        [Fact]
        public void AddAndRemoveMoveAccountsBetweenTheLists()
        {
            Ui.WithMainForm((form, dialogs) =>
            {
                ListBox users = Ui.Get<ListBox>(form, "LST_ADUsers");
                ListBox chosen = Ui.Get<ListBox>(form, "LST_ADUsersSel");
                Button add = Ui.Get<Button>(form, "BTN_ADSelSgl");

                add.PerformClick();
                Assert.Contains("No names have been selected.", dialogs.All);

                // Index 2 is the third sorted entry. The selected list should receive only its
                // account name, without the display name in parentheses.
                users.SelectedIndex = 2;
                add.PerformClick();
                Assert.Equal(new[] { "mjones" }, Items(chosen));
                // Adding the same account again is refused with a dialog and leaves the selected
                // list unchanged.
                add.PerformClick();
                Assert.Contains("already exists", dialogs.Seen.Last());
                Assert.Equal(new[] { "mjones" }, Items(chosen));

                // Adding all leaves exactly the three accounts in sorted order, with the earlier
                // choice not repeated.
                Ui.Get<Button>(form, "BTN_ADSelAll").PerformClick();
                Assert.Equal(new[] { "jsmith", "kbrown", "mjones" }, Items(chosen));

                // Removing index 1 takes out the middle account and leaves the first and last.
                chosen.SelectedIndex = 1;
                Ui.Get<Button>(form, "BTN_ADRemSgl").PerformClick();
                Assert.Equal(new[] { "jsmith", "mjones" }, Items(chosen));

                Ui.Get<Button>(form, "BTN_ADRemAll").PerformClick();
                Assert.Empty(Items(chosen));
            });
        }

        [Fact]
        public void ResetOfAUserPickedFromTheDirectoryReachesTheService()
        {
            // Fresh reloads the seed before the form starts, so the credential counts checked
            // after the lambda come from this test alone.
            ProvisionStub stub = Provision.Fresh();
            Ui.WithMainForm((form, dialogs) =>
            {
                Ui.Get<ListBox>(form, "LST_ADUsers").SelectedIndex = 0;
                Ui.Get<Button>(form, "BTN_ADSelSgl").PerformClick();
                Ui.Get<Button>(form, "buttonResetUser").PerformClick();

                Assert.Contains(@"Processing Successful: corp.example.com\jsmith...", Items(Ui.Get<ListBox>(form, "LST_Results")));
            });
            // The picked account's credentials are gone while the other seeded user keeps theirs,
            // so only the selected account was reset.
            Assert.Empty(stub.Users[Provision.John]);
            Assert.NotEmpty(stub.Users[Provision.Mary]);
        }
    }
}
