/*
 * Exercises ServiceHelper against the provisioning stub over SOAP: it builds each request type,
 * sends it with DoRequest, and converts the responses into Credential and Application objects.
 * Each test instance calls Provision.Fresh in its field initializer, so the stub is reloaded from
 * its seed before each test and no test sees another's changes. The tests cover lookups, add,
 * modify, delete, target listing, batches, the generated asynchronous client call, and how
 * DoRequest handles an unsupported type and a host that cannot be resolved.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading;
using PMHelpDesk.ProvisionServices;
using PMHelpDesk.Stubs;
using Xunit;
using static PMHelpDesk.Tests.Provision;

namespace PMHelpDesk.Tests
{
    public class ServiceHelperTests
    {
        private const ExecutionModeType Sync = ExecutionModeType.synchronous;
        private const ReturnDataType Everything = ReturnDataType.everything;

        /// <summary>
        /// xUnit builds a new instance for each test, so this reload runs before every test.
        /// </summary>
        private readonly ProvisionStub m_stub = Provision.Fresh();
        /// <summary>
        /// The helper points at the first URL in the program's settings, which is where the stub
        /// was started.
        /// </summary>
        private readonly ServiceHelper m_helper = new ServiceHelper(Provision.Url, true);

        /// <summary>
        /// Uses the overload that takes a credential id only when one is given. Without an id, the
        /// lookup returns all of the user's credentials.
        /// </summary>
        private LookupResponseType Lookup(string user, string credential = null)
        {
            return (LookupResponseType)m_helper.DoRequest(credential == null
                ? m_helper.CreateLookupRequest(user, Sync, Everything)
                : m_helper.CreateLookupRequest(user, credential, Sync, Everything));
        }

        /// <summary>
        /// Builds a credential with sharing on, a password and one custom value, so a later lookup
        /// can check that each field survived the round trip.
        /// </summary>
        private static Credential NewCredential()
        {
            Credential credential = new Credential { Name = "VPN", ProvisionDescription = "By the help desk", Description = "Remote access" };
            credential.Application = new Application { Id = "app-mail" };
            credential.Application.PasswordSharingGroup.IsPasswordSharing = true;
            credential.Application.PasswordSharingGroup.GroupName = "Corp Sign-On";
            credential.Application.Fields.UserId = "kbrown";
            credential.Application.Fields.Password = "Spring2027";
            credential.Application.Fields.Custom1 = new string[] { "LAB" };
            return credential;
        }

        [Fact]
        public void LooksUpAUsersCredentialsAndOneCredential()
        {
            // Credentials come back in seed order. The first has sharing on, and the second has a
            // pending reset.
            Credential[] all = m_helper.Convert2CredentialData(Lookup(John).pso);
            Assert.Equal(new[] { "cred-jsmith-mail", "cred-jsmith-hr" }, all.Select(c => c.CredentialGuid));
            Credential mail = all[0];
            Assert.Equal(John, mail.UserFQDN);
            Assert.Equal("Mail", mail.Name);
            Assert.Equal("Provisioned by the help desk", mail.ProvisionDescription);
            Assert.Equal("John's mail", mail.Description);
            Assert.True(mail.PasswordSharing);
            Assert.Equal("provisioned", mail.Status);
            Assert.Equal("app-mail", mail.Application.Id);
            Assert.Equal("Corp Sign-On", mail.Application.PasswordSharingGroup.GroupName);
            Assert.True(mail.Application.PasswordSharingGroup.IsPasswordSharing);
            Assert.Equal(new[] { "CORP" }, mail.Application.Fields.Custom1);
            Assert.False(all[1].PasswordSharing);
            Assert.Equal("reset", all[1].PendingAction);

            // Looking up with a credential id returns only that credential, including its stored
            // password.
            Credential hr = m_helper.Convert2CredentialData(Lookup(John, "cred-jsmith-hr").pso).Single();
            Assert.Equal("cred-jsmith-hr", hr.CredentialGuid);
            Assert.Equal(John, hr.UserFQDN);
            Assert.Equal("Payday99", hr.Application.Fields.Password);
        }

        [Fact]
        public void LooksUpApplicationsWithTheirCustomFieldChoices()
        {
            // The application list arrives as raw XML elements in Any, which Convert2AppData
            // parses.
            LookupApplicationsResponseType response = (LookupApplicationsResponseType)m_helper.DoRequest(
                m_helper.CreateLookupApplicationsRequest(John, Sync, Everything));
            Application[] apps = m_helper.Convert2AppData(response.Any);

            Assert.Equal(new[] { "Mail", "HR" }, apps.Select(a => a.Name));
            Assert.Equal("Corporate web mail", apps[0].Description);
            Assert.True(apps[0].PasswordSharingGroup.IsPasswordSharing);
            Assert.Equal("Domain", apps[0].Fields.Custom1FieldName);
            Assert.Equal(new[] { "CORP", "LAB" }, apps[0].Fields.Custom1);
            // A custom field with no choices stays null.
            Assert.Null(apps[0].Fields.Custom2);
            Assert.False(apps[1].PasswordSharingGroup.IsPasswordSharing);
            Assert.Null(apps[1].Fields.Custom1FieldName);
        }

        [Fact]
        public void AddsACredentialForANewUserThatALookupThenFinds()
        {
            const string kim = @"corp.example.com\kbrown";
            AddResponseType added = (AddResponseType)m_helper.DoRequest(m_helper.CreateAddRequest(kim, NewCredential(), Sync, Everything));
            Assert.Equal(ResultType.success, added.status);
            // The created credential's container id is the user it was added under.
            Assert.Equal(kim, added.pso.psoID.containerID.ID);

            Credential found = m_helper.Convert2CredentialData(Lookup(kim).pso).Single();
            // The id assigned by the add is the one the later lookup finds, so the stub stored the
            // credential under that id.
            Assert.Equal(added.pso.psoID.ID, found.CredentialGuid);
            Assert.Equal("VPN", found.Name);
            Assert.Equal("Remote access", found.Description);
            Assert.True(found.PasswordSharing);
            Assert.Equal("Corp Sign-On", found.Application.PasswordSharingGroup.GroupName);
            Assert.Equal("Spring2027", found.Application.Fields.Password);
            Assert.Equal(new[] { "LAB" }, found.Application.Fields.Custom1);
        }

        [Fact]
        public void ModifyReplacesTheStoredCredential()
        {
            Credential hr = m_helper.Convert2CredentialData(Lookup(John, "cred-jsmith-hr").pso).Single();
            // Replace mode sends the whole credential, so only the password differs from the
            // stored copy.
            hr.Application.Fields.Password = "Autumn2027";
            ModifyResponseType modified = (ModifyResponseType)m_helper.DoRequest(
                m_helper.CreateModifyRequest(John, hr, Sync, ModificationModeType.replace, Everything));

            Assert.Equal(ResultType.success, modified.status);
            Assert.Equal("Autumn2027", m_helper.Convert2CredentialData(Lookup(John, "cred-jsmith-hr").pso).Single().Application.Fields.Password);
        }

        [Fact]
        public void DeletesOneCredentialOrRemovesTheWholeUser()
        {
            ResponseType deleted = m_helper.DoRequest(m_helper.CreateDeleteRequest(DeleteModeType.DeleteSingleCredential, John, Sync, "cred-jsmith-hr"));
            Assert.Equal(ResultType.success, deleted.status);
            Assert.Equal(new[] { "cred-jsmith-mail" }, m_helper.Convert2CredentialData(Lookup(John).pso).Select(c => c.CredentialGuid));

            // Remove mode takes no credential id and drops the whole user entry, not just its
            // credentials.
            ResponseType removed = m_helper.DoRequest(m_helper.CreateDeleteRequest(DeleteModeType.Remove, Mary, Sync, null));
            Assert.Equal(ResultType.success, removed.status);
            Assert.False(m_stub.Users.ContainsKey(Mary));
        }

        [Fact]
        public void AnswersFailureForAUserOrCredentialItDoesNotHold()
        {
            LookupResponseType noUser = Lookup(@"corp.example.com\nobody");
            Assert.Equal(ResultType.failure, noUser.status);
            // A failure carries only a numeric code: 103 for an unknown user and 106 for an
            // unknown credential of a known user.
            Assert.Equal(new[] { "103" }, noUser.errorMessage);

            LookupResponseType noCredential = Lookup(John, "cred-none");
            Assert.Equal(ResultType.failure, noCredential.status);
            Assert.Equal(new[] { "106" }, noCredential.errorMessage);
        }

        [Fact]
        public void ListsTheTargetThatAddsName()
        {
            ListTargetsResponseType targets = (ListTargetsResponseType)m_helper.DoRequest(m_helper.CreateListTargetsRequest(Sync));
            // The single listed target must match the target id that an add request is built with.
            Assert.Equal(m_helper.CreateAddRequest(John, NewCredential(), Sync, Everything).targetID, targets.target.Single().targetID);
        }

        [Fact]
        public void BatchRunsEachRequestInOrderAndStopsAtTheFirstFailureOnExit()
        {
            // Element serializes each request into the batch payload. The responses come back as
            // elements named after each request type, in order.
            BatchResponseType batch = (BatchResponseType)m_helper.DoRequest(m_helper.CreateBatchRequest(ProcessingType.sequential, OnErrorType.exit, new[] {
                Element(m_helper.CreateAddRequest(John, NewCredential(), Sync, Everything)),
                Element(m_helper.CreateDeleteRequest(DeleteModeType.DeleteSingleCredential, John, Sync, "cred-jsmith-hr")) }));
            Assert.Equal(ResultType.success, batch.status);
            Assert.Equal(new[] { "addResponse", "deleteResponse" }, batch.Any.Select(e => e.LocalName));
            // After the batch, the user holds the seeded mail credential and the new one, because
            // the HR credential was deleted.
            Assert.Equal(new[] { "Mail", "VPN" }, m_helper.Convert2CredentialData(Lookup(John).pso).Select(c => c.Name));

            // With exit on error, the first reset fails for an unknown user and the second never
            // runs. That leaves one response, and the user still holds both credentials.
            BatchResponseType stopped = (BatchResponseType)m_helper.DoRequest(m_helper.CreateBatchRequest(ProcessingType.sequential, OnErrorType.exit, new[] {
                Element(m_helper.CreateResetRequest(@"corp.example.com\nobody", Sync)),
                Element(m_helper.CreateResetRequest(John, Sync)) }));
            Assert.Equal(ResultType.failure, stopped.status);
            Assert.Single(stopped.Any);
            Assert.Equal(2, m_stub.Users[John].Count);
        }

        [Fact]
        public void AddRequestAsyncRaisesCompletedWithTheResult()
        {
            ProvisionSvc service = new ProvisionSvc();
            service.Url = Provision.Url;
            AddResponseType result = null;
            // The wait is bounded at 20 seconds, so a completion that never arrives fails the test
            // instead of hanging it.
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                service.AddRequestCompleted += (sender, e) => { result = e.Result; done.Set(); };
                service.AddRequestAsync(m_helper.CreateAddRequest(Mary, NewCredential(), Sync, Everything));
                Assert.True(done.WaitOne(20000));
            }
            Assert.Equal(ResultType.success, result.status);
            Assert.True(m_stub.Users[Mary].ContainsKey(result.pso.psoID.ID));
        }

        [Fact]
        public void DoRequestRefusesAnUnsupportedRequestType()
        {
            // A bare RequestType matches no supported request type, so DoRequest throws instead of
            // sending it.
            Assert.Throws<NotSupportedException>(() => m_helper.DoRequest(new RequestType()));
        }

        [Fact]
        public void DoRequestShowsNameResolutionFailureAndGivesNull()
        {
            // Ui.Run puts this on the UI thread, where the Dialogs timer can close the message box
            // that DoRequest opens.
            Ui.Run(() =>
            {
                using (Dialogs dialogs = new Dialogs())
                {
                    // The .invalid top-level name never resolves, so the request fails at name
                    // lookup.
                    ServiceHelper unknownHost = new ServiceHelper("http://provision.invalid/ProvisionSvc", true);
                    // On that failure DoRequest returns null and reports it in a single dialog
                    // titled with the kind of failure.
                    Assert.Null(unknownHost.DoRequest(unknownHost.CreateListTargetsRequest(Sync)));
                    Assert.StartsWith("Name Resolution Failure\n", dialogs.Seen.Single());
                }
            });
        }
    }
}
