/*
 * Holds the values of one credential as a plain property bag: each property reads and writes its
 * own private field, with no checks and no link between properties, so whatever is set, null
 * included, is what is read back. In the tests, ServiceHelper.Convert2CredentialData builds an
 * array of these from a lookup response, and Name, PasswordSharing and Application.Fields are read
 * from the result.
 */
namespace PMHelpDesk
{
    /// <summary>
    /// One credential of a user. All values start as null, and PasswordSharing as false.
    /// </summary>
    public class Credential
    {
        public Credential()
        { }

        private string m_credentialGuid;
        private string m_name;
        private string m_provisionDescription;
        private string m_description;
        private bool m_passwordSharing;
        private Application m_application;
        private string m_status;
        private string m_pendingAction;
        private string m_userFQDN;

        public string CredentialGuid
        {
            get { return m_credentialGuid; }
            set { m_credentialGuid = value; }
        }


        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }


        public string ProvisionDescription
        {
            get { return m_provisionDescription; }
            set { m_provisionDescription = value; }
        }


        public string Description
        {
            get { return m_description; }
            set { m_description = value; }
        }


        /// <summary>
        /// Nothing here keeps this in step with the Application's sharing group. In the import test
        /// it comes back true for the credential whose import named a group.
        /// </summary>
        public bool PasswordSharing
        {
            get { return m_passwordSharing; }
            set { m_passwordSharing = value; }
        }


        public Application Application
        {
            get { return m_application; }
            set { m_application = value; }
        }


        public string Status
        {
            get { return m_status; }
            set { m_status = value; }
        }


        public string PendingAction
        {
            get { return m_pendingAction; }
            set { m_pendingAction = value; }
        }


        /// <summary>
        /// The user the credential belongs to, e.g. corp.example.com\jsmith.
        /// </summary>
        public string UserFQDN
        {
            get { return m_userFQDN; }
            set { m_userFQDN = value; }
        }
    }
}
