/*
 * Drives UserControlApplicationDetails on a shown form with two applications, HR and Mail. It
 * checks that the name list follows the array's order and starts on the first entry. It checks
 * that changing the selected name reloads the id, description, group, user id, password and custom
 * fields. It checks that GetModifiedAppValue gives back only the field that was edited while
 * keeping the sharing group. Last, it ticks the two attribute boxes and reads the flags back from
 * the control's Application.
 */
using System.Windows.Forms;
using Xunit;

namespace PMHelpDesk.Tests
{
    public class ApplicationDetailsTests
    {
        [Fact]
        public void ShowsTheChosenApplicationAndGivesBackOnlyWhatWasEdited()
        {
            Ui.Run(() =>
            {
                Application hr = new Application { Id = "app-hr", Name = "HR", Description = "Payroll" };
                hr.Fields.UserId = "j.smith";
                Application mail = new Application { Id = "app-mail", Name = "Mail", Description = "Web mail" };
                mail.PasswordSharingGroup.GroupName = "Corp";
                mail.PasswordSharingGroup.IsPasswordSharing = true;
                mail.Fields.UserId = "jsmith";
                mail.Fields.Password = "secret";
                mail.Fields.Custom1FieldName = "Domain";
                mail.Fields.Custom1 = new string[] { "CORP", "LAB" };

                using (Form host = new Form())
                {
                    UserControlApplicationDetails details = new UserControlApplicationDetails();
                    details.AppData = new Application[] { hr, mail };
                    host.Controls.Add(details);
                    host.Show();

                    ComboBox names = Ui.Get<ComboBox>(details, "comboBoxName");
                    Assert.Equal(new object[] { "HR", "Mail" }, System.Linq.Enumerable.Cast<object>(names.Items));
                    Assert.Equal("app-hr", details.AppId);
                    // HR sets no password, so the control reports null rather than an empty
                    // string.
                    Assert.Null(details.Password);

                    // Setting SelectedIndex alone loads Mail into every field.
                    names.SelectedIndex = 1;
                    Assert.Equal("app-mail", details.AppId);
                    Assert.Equal("Web mail", details.Description);
                    Assert.Equal("Corp", details.PasswordSharingGroup);
                    Assert.Equal("jsmith", details.UserId);
                    Assert.Equal("secret", details.Password);
                    Assert.Equal("CORP", details.FirstCustomField);
                    Assert.Equal(new object[] { "CORP", "LAB" },
                        System.Linq.Enumerable.Cast<object>(Ui.Get<ComboBox>(Ui.Get<UserControlCustomField>(details, "customField1"), "comboBoxCustomField").Items));
                    // Mail has only a first custom field, so the second one reads back null.
                    Assert.Null(details.SecondCustomField);

                    details.UserId = "jsmith2";
                    // Only UserId was changed, so the password and the first custom field come
                    // back null even though they are on screen. The group name and the sharing
                    // flag are kept.
                    Application edited = details.GetModifiedAppValue(mail);
                    Assert.Equal("jsmith2", edited.Fields.UserId);
                    Assert.Null(edited.Fields.Password);
                    Assert.Null(edited.Fields.Custom1[0]);
                    Assert.Null(edited.Fields.Custom2);
                    Assert.True(edited.PasswordSharingGroup.IsPasswordSharing);
                    Assert.Equal("Corp", edited.PasswordSharingGroup.GroupName);

                    Ui.Get<CheckBox>(details, "checkBoxJoinAttr").Checked = true;
                    Ui.Get<CheckBox>(details, "checkBoxNewAttr").Checked = true;
                    SharingGroup chosen = details.Application.PasswordSharingGroup;
                    Assert.True(chosen.UseJoinAttribute);
                    Assert.True(chosen.UseNewPasswordAttribute);
                }
            });
        }
    }
}
