/*
 * Runs the reset button over a given set of selected accounts and checks the result list, the
 * summary dialogs and the credentials left in the provisioning stub. Reset fills the selected list
 * directly, without a directory lookup. It hands back the results and the dialog text through out
 * parameters, because both are captured on the UI thread.
 */
using System.Linq;
using System.Windows.Forms;
using PMHelpDesk.Stubs;
using Xunit;

namespace PMHelpDesk.Tests
{
    public class ResetUserDataTests
    {
        private static void Reset(string[] accounts, out string[] results, out string dialogs)
        {
            string[] listed = null;
            string seen = null;
            Ui.WithMainForm((form, shown) =>
            {
                // Cleared so that only dialogs raised by the reset are reported, not any from form
                // start.
                shown.Seen.Clear();
                Ui.Get<ListBox>(form, "LST_ADUsersSel").Items.AddRange(accounts);
                Ui.Get<Button>(form, "buttonResetUser").PerformClick();
                listed = Ui.Get<ListBox>(form, "LST_Results").Items.Cast<object>().Select(o => o.ToString()).ToArray();
                seen = shown.All;
            });
            // Out parameters cannot be assigned inside the lambda, so locals carry the values out.
            results = listed;
            dialogs = seen;
        }

        [Fact]
        public void ResetsEachSelectedUser()
        {
            ProvisionStub stub = Provision.Fresh();
            string[] results;
            string dialogs;
            Reset(new string[] { "jsmith", "mjones" }, out results, out dialogs);

            // Each account logs a processing line and then a success line, in selection order,
            // with the domain prefixed.
            Assert.Equal(new[] {
                @"Processing Username: corp.example.com\jsmith...", @"Processing Successful: corp.example.com\jsmith...",
                @"Processing Username: corp.example.com\mjones...", @"Processing Successful: corp.example.com\mjones..." }, results);
            Assert.Contains("No Errors occurred", dialogs);
            Assert.Empty(stub.Users[Provision.John]);
            Assert.Empty(stub.Users[Provision.Mary]);
        }

        [Fact]
        public void SaysNoSelectionsWhenNoUserIsChosen()
        {
            string[] results;
            string dialogs;
            Reset(new string[0], out results, out dialogs);
            Assert.Empty(results);
            Assert.Contains("No Selections have been made", dialogs);
        }

        [Fact]
        public void AUserTheServiceLacksIsAnErrorNamedUserNotFound()
        {
            Provision.Fresh();
            string[] results;
            string dialogs;
            Reset(new string[] { "kbrown" }, out results, out dialogs);

            Assert.Equal(@"Processing ERROR: corp.example.com\kbrown...", results.Last());
            // The account is not held by the seeded service, so the dialog reports code 103 with
            // its name, and the last result line is an error.
            Assert.Contains("103  UserNotFound", dialogs);
            Assert.Contains("Errors occurred", dialogs);
            Assert.DoesNotContain("No Errors occurred", dialogs);
        }
    }
}
