/*
 * Checks BatchRequestBuilder against a provisioning stub. Requests appended to a file, either a
 * named one or the default, are read back in order and sent as one batch, and their effects show
 * in the stub's users. An import file is validated against a schema and converted to SPML add
 * requests that provision the user's credentials. A missing or malformed import file makes
 * ConvertToSpml throw.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using PMHelpDesk.ProvisionServices;
using PMHelpDesk.Stubs;
using Xunit;
using static PMHelpDesk.Tests.Provision;

namespace PMHelpDesk.Tests
{
    public class BatchRequestBuilderTests : IDisposable
    {
        private const string Kim = @"corp.example.com\kbrown";
        private const string Import = @"<import xmlns='http://obrotro.com/Provision/Import'>
  <user id='corp.example.com\kbrown'>
    <credential>
      <name>Mail</name>
      <description>Kim's mail</description>
      <application>
        <id>app-mail</id>
        <group join='true'>Corp Sign-On</group>
        <fields><userID>kbrown</userID><password>Start2027</password><custom-field index='1'>LAB</custom-field></fields>
      </application>
    </credential>
    <credential>
      <name>HR</name>
      <application><id>app-hr</id><fields><userID>k.brown</userID><password>Start2028</password></fields></application>
    </credential>
  </user>
</import>";

        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own stub, helper and
        /// temporary file, and Dispose removes the file afterwards.
        /// </summary>
        private readonly ProvisionStub m_stub = Provision.Fresh();
        private readonly ServiceHelper m_helper = new ServiceHelper(Provision.Url, true);
        private readonly string m_file = Path.GetTempFileName();

        public void Dispose()
        {
            File.Delete(m_file);
        }

        private BatchResponseType Send(XmlElement[] requests)
        {
            // Sequential, with exit on error: the stub answers the requests in order and stops at
            // the first failed one.
            return (BatchResponseType)m_helper.DoRequest(m_helper.CreateBatchRequest(ProcessingType.sequential, OnErrorType.exit, requests));
        }

        [Fact]
        public void AppendsRequestsToAFileAndSendsThemBackAsABatch()
        {
            // GetTempFileName leaves the file existing and empty, so it is deleted first and the
            // first Append starts without a file.
            File.Delete(m_file);
            BatchRequestBuilder.Append(m_helper.CreateResetRequest(Mary, ExecutionModeType.synchronous), m_file);
            BatchRequestBuilder.Append(m_helper.CreateDeleteRequest(DeleteModeType.DeleteSingleCredential, John, ExecutionModeType.synchronous, "cred-jsmith-hr"), m_file);

            XmlElement[] requests = BatchRequestBuilder.CreateRequestsFromFile(m_file);
            Assert.Equal(new[] { "resetRequest", "deleteRequest" }, requests.Select(r => r.LocalName));
            BatchResponseType response = Send(requests);
            Assert.Equal(ResultType.success, response.status);
            Assert.Equal(2, response.Any.Length);
            // Reset leaves Mary present with no credentials, and the single-credential delete
            // takes only cred-jsmith-hr from John.
            Assert.Empty(m_stub.Users[Mary]);
            Assert.Equal(new[] { "cred-jsmith-mail" }, m_stub.Users[John].Keys);
        }

        [Fact]
        public void AppendsToTheDefaultBatchFileAndReadsItBack()
        {
            File.Delete(m_file);
            // DefaultBatchFile is static, so the finally block clears it to keep it from reaching
            // other tests.
            BatchRequestBuilder.DefaultBatchFile = m_file;
            try
            {
                // Remove with no credential id deletes the whole user, as the check on Mary below
                // shows.
                BatchRequestBuilder.Append(m_helper.CreateDeleteRequest(DeleteModeType.Remove, Mary, ExecutionModeType.synchronous, null));
                BatchRequestBuilder.Append(m_helper.CreateListTargetsRequest(ExecutionModeType.synchronous));
                BatchResponseType response = Send(BatchRequestBuilder.CreateRequestsFromXml());
                // Each response is named after its request, with Request replaced by Response.
                Assert.Equal(new[] { "deleteResponse", "listTargetsResponse" }, response.Any.Select(r => r.LocalName));
                Assert.False(m_stub.Users.ContainsKey(Mary));
            }
            finally
            {
                BatchRequestBuilder.DefaultBatchFile = null;
            }
        }

        [Fact]
        public void ValidatesAGoodImportAndRefusesAnElementTheSchemaLacks()
        {
            File.WriteAllText(m_file, Import);
            // Passes as long as no exception is thrown.
            BatchRequestBuilder.ValidateConsoleInput(m_file);

            // An extra colour element inside the credential is not in the schema, so validation
            // fails.
            File.WriteAllText(m_file, Import.Replace("<name>HR</name>", "<name>HR</name><colour>red</colour>"));
            Assert.ThrowsAny<System.Xml.Schema.XmlSchemaException>(() => BatchRequestBuilder.ValidateConsoleInput(m_file));
        }

        [Fact]
        public void AnImportConvertedToSpmlProvisionsItsCredentials()
        {
            File.WriteAllText(m_file, Import);
            XmlDocument spml = BatchRequestBuilder.ConvertToSpml(m_file, m_helper.GetAuthToken());
            XmlElement[] requests = BatchRequestBuilder.CreateRequestsFromXml(spml.OuterXml);
            // One addRequest per credential, in the import's order.
            Assert.Equal(new[] { "addRequest", "addRequest" }, requests.Select(r => r.LocalName));

            Assert.Equal(ResultType.success, Send(requests).status);
            LookupResponseType found = (LookupResponseType)m_helper.DoRequest(m_helper.CreateLookupRequest(Kim, ExecutionModeType.synchronous, ReturnDataType.everything));
            Credential[] credentials = m_helper.Convert2CredentialData(found.pso);
            Assert.Equal(new[] { "Mail", "HR" }, credentials.Select(c => c.Name));
            // Only the Mail credential's import names a sharing group, and it reads back as
            // sharing.
            Assert.True(credentials[0].PasswordSharing);
            // The custom-field with index 1 becomes Custom1.
            Assert.Equal(new[] { "LAB" }, credentials[0].Application.Fields.Custom1);
            Assert.Equal("Start2028", credentials[1].Application.Fields.Password);
        }

        [Fact]
        public void ConvertToSpmlOfAFileThatCantBeReadThrows()
        {
            File.Delete(m_file);
            // A missing file gives FileNotFoundException, and a truncated document gives an
            // XmlException.
            Assert.Throws<FileNotFoundException>(() => BatchRequestBuilder.ConvertToSpml(m_file, ""));
            File.WriteAllText(m_file, "<import");
            Assert.ThrowsAny<XmlException>(() => BatchRequestBuilder.ConvertToSpml(m_file, ""));
        }
    }
}
