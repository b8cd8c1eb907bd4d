/*
 * Builds provisioning web-service requests as proxy objects carrying namespaced XML, sends them
 * through one shared proxy, and turns response XML back into the GUI's Application and Credential
 * objects. The constructors set the proxy's URL and credentials once. Callers then build a request
 * with one of the Create methods and pass it to DoRequest, which picks a private wrapper around
 * the matching proxy call from the request's runtime type. Credential data goes out through
 * BuildCredentialNode, which builds elements in the shared m_document. It comes back through
 * Convert2CredentialData and Convert2AppData, which read elements by namespace-qualified XPath.
 * Every builder except CreateBatchRequest attaches an authentication-token element whose text
 * comes from GetAuthToken.
 */
using System;
using System.Xml;
using System.Net;
using System.Windows.Forms;

using PMHelpDesk.ProvisionServices;
using System.Collections;

namespace PMHelpDesk
{
	/// <summary>
	/// This class is used to abstract CPM service and provision service calls for the GUI application
	/// </summary>
	public class ServiceHelper
	{
        /// <summary>
        /// Prefix used in two roles: it is bound to URI_CTXS in each namespace manager so XPath
        /// such as "ctxs:name" resolves, and it is the prefix written on every element this class
        /// creates.
        /// </summary>
        public const string PREFIX = "ctxs";
        /// <summary>
        /// Namespace URI that XPath lookups and element creation match against. Matching goes by
        /// this URI, so changing it breaks both reading responses and building requests, whatever
        /// the prefix is.
        /// </summary>
        public const string URI_CTXS = "http://obrotro.com/Provision";

        /// <summary>
        /// Set from the constructor argument; no method shown here reads it.
        /// </summary>
        private bool m_bUseNTLMAuthService = true;

        /// <summary>
        /// Single proxy shared by every Do* call, so the URL, timeout and credentials set in a
        /// constructor apply to all later requests.
        /// </summary>
        private ProvisionSvc m_service = new ProvisionSvc();
        /// <summary>
        /// Owner document for every element made by BuildCredentialNode and BuildXmlElement.
        /// Keeping one owner lets those elements be appended to each other, because
        /// XmlNode.AppendChild rejects nodes from a different document.
        /// </summary>
        private XmlDocument m_document = new XmlDocument();

        /// <summary>
        /// Connects as the Windows identity the GUI runs under, through
        /// CredentialCache.DefaultCredentials.
        /// </summary>
        public ServiceHelper(string url, bool useNTLMAuthSvc)
        {
            m_service.Url = url;
            // A timeout of -1 (Timeout.Infinite) makes proxy calls wait without limit instead of
            // failing after the default timeout.
            m_service.Timeout = -1;
            m_service.Credentials = CredentialCache.DefaultCredentials;
            // PreAuthenticate makes the proxy send the authorization header with requests after
            // the first one has authenticated, which saves a challenge round trip per call.
            m_service.PreAuthenticate = true;

            m_bUseNTLMAuthService = useNTLMAuthSvc;
        }

        /// <summary>
        /// Same setup as the public constructor, but it authenticates with an explicit user name,
        /// password and domain instead of the process identity.
        /// </summary>
        internal ServiceHelper(string url, bool useNTLMAuthSvc, string username, string password, string domain)
        {
            m_service.Url = url;
            m_service.Timeout = -1;
            m_service.Credentials = new NetworkCredential(username, password, domain);
            m_service.PreAuthenticate = true;

            m_bUseNTLMAuthService = useNTLMAuthSvc;
        }

        /// <summary>
        /// Maps each application element to an Application with its Fields. A null input gives
        /// null, and an empty array gives an empty array.
        /// </summary>
        public PMHelpDesk.Application[] Convert2AppData(XmlElement[] applications)
        {
            ArrayList lsApp = new ArrayList();
            
            XmlDocument document = new XmlDocument();
            // The namespace manager only has to map the prefix to URI_CTXS for XPath. It uses a
            // fresh document's name table, and matching still works on elements from any document
            // because comparison goes by URI.
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(document.NameTable);
            nsmgr.AddNamespace(PREFIX, URI_CTXS);

            if (applications != null)
            {
                foreach (XmlElement element in applications)
                {
                    PMHelpDesk.Application app = new PMHelpDesk.Application();
                    // Unlike the other fields, id is read without a null check, so an application
                    // element with no ctxs:id child throws NullReferenceException here. That
                    // exception is outside the try below and leaves the method.
                    app.Id = element.SelectSingleNode( PREFIX + ":id",nsmgr).InnerText;
                    // Optional children: GetXmlElementValueByPath yields null when the element is
                    // absent.
                    app.Name = GetXmlElementValueByPath( element, PREFIX + ":name", nsmgr);
                    app.Description = GetXmlElementValueByPath( element, PREFIX + ":description", nsmgr);
                    // GetPasswordSharingInfo dereferences the group element without checking it.
                    // The catch turns a missing ctxs:group into an Application whose
                    // PasswordSharingGroup stays as the Application constructor left it.
                    try
                    {
                        app.PasswordSharingGroup = GetPasswordSharingInfo( element, PREFIX + ":group", nsmgr);
                    }
                    catch(NullReferenceException){}

                    PMHelpDesk.Field fd = new PMHelpDesk.Field();
                    fd.UserId = GetXmlElementValueByPath( element, PREFIX + ":fields/" + PREFIX + ":userID", nsmgr);
                    fd.Password = GetXmlElementValueByPath( element, PREFIX + ":fields/" + PREFIX + ":password", nsmgr);

                    // Custom fields are told apart by their index attribute. The label attribute
                    // becomes the field name, and GetCustomFieldEnums supplies the allowed values
                    // or the single current value.
                    XmlNode customField1 = element.SelectSingleNode(PREFIX + ":fields/" + PREFIX + ":custom-field[@index='1']", nsmgr);
                    if (customField1 != null)
                    {
                        fd.Custom1FieldName = ((XmlElement)customField1).GetAttribute("label");
                        fd.Custom1 = GetCustomFieldEnums(customField1);
                    }

                    XmlNode customField2 = element.SelectSingleNode(PREFIX + ":fields/" + PREFIX + ":custom-field[@index='2']", nsmgr);
                    if (customField2 != null)
                    {
                        fd.Custom2FieldName = ((XmlElement)customField2).GetAttribute("label");
                        fd.Custom2 = GetCustomFieldEnums(customField2);
                    }

                    app.Fields = fd;
                    lsApp.Add(app);
                }
                // Copies into a typed array because ArrayList holds objects. The result keeps the
                // input order, one Application per element.
                PMHelpDesk.Application[] appDatas = new PMHelpDesk.Application[lsApp.Count];
                lsApp.CopyTo(appDatas);
                return appDatas;
            }
            return null;
        }

        /// <summary>
        /// Fills an existing Credential from one credential element. The caller may overwrite
        /// fields afterwards, as Convert2CredentialData does with CredentialGuid.
        /// </summary>
        private void PopulateCredential(PMHelpDesk.Credential credential, XmlElement element)
        {
            XmlDocument document = new XmlDocument();
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(document.NameTable);
            nsmgr.AddNamespace(PREFIX, URI_CTXS);


            credential.CredentialGuid = GetXmlElementValueByPath(element, PREFIX + ":id", nsmgr);
            credential.Name = GetXmlElementValueByPath(element, PREFIX + ":name", nsmgr);
            credential.ProvisionDescription = GetXmlElementValueByPath(element, PREFIX + ":provision-description", nsmgr);
            credential.Description = GetXmlElementValueByPath(element, PREFIX + ":description", nsmgr);
            // Required attribute: if passwordSharing in URI_CTXS is missing, the indexer returns
            // null and .Value throws. bool.Parse accepts "true" or "True" in any case and throws
            // FormatException for anything else.
            credential.PasswordSharing = bool.Parse(element.Attributes["passwordSharing", URI_CTXS].Value);


            // An embedded application element is converted through Convert2AppData as a
            // one-element array. Index 0 is that single result, so Application stays unset when
            // the element is absent.
            XmlElement app = element.SelectSingleNode(PREFIX + ":application", nsmgr) as XmlElement;
            if (app != null)
                credential.Application = Convert2AppData(new XmlElement[1] { app })[0];
            // status and pendingAction are optional namespaced attributes; absent ones leave the
            // Credential's properties untouched.
            XmlAttribute status = element.Attributes["status", URI_CTXS];
            if(status !=null)
                credential.Status = status.Value;

            XmlAttribute pendingAction = element.Attributes["pendingAction", URI_CTXS];
            if (pendingAction != null)
                credential.PendingAction = pendingAction.Value;
        }

        /// <summary>
        /// Convert PSOType to Credential Class 
        /// </summary>
        /// <param name="pso">PSOType</param>
        /// <returns></returns>
        public PMHelpDesk.Credential[] Convert2CredentialData(PSOType pso)
        {
            // Builds the result in two shapes depending on psoID. A PSO with a containerID is one
            // credential inside a user. Otherwise the PSO is the user itself, and data.Any[0]
            // wraps all of the user's credentials.
            ArrayList credentials = new ArrayList();
            
            XmlDocument document = new XmlDocument();
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(document.NameTable);
            nsmgr.AddNamespace(PREFIX, URI_CTXS);


            //If the User has only one credential
            if (pso.psoID.containerID != null)
            {
                // Here data.Any[0] is the credential element itself, and the container ID names
                // the owning user.
                PMHelpDesk.Credential credential = new PMHelpDesk.Credential();
                credential.UserFQDN = pso.psoID.containerID.ID;
                PopulateCredential(credential, pso.data.Any[0]);

                //overwrite the credential guid from the one on container to ID of PSO
                credential.CredentialGuid = pso.psoID.ID;

                credentials.Add(credential);
            }       
            //more than 1 credential
            else if (pso.data.Any != null)
            {
                // cs is a wrapper element. Each child becomes a Credential owned by the PSO ID.
                // The foreach casts every child node to XmlElement, so a non-element child such as
                // whitespace or a comment would raise InvalidCastException.
                XmlElement cs = pso.data.Any[0];
                foreach (XmlElement element in cs.ChildNodes)
                {
                    PMHelpDesk.Credential credential = new PMHelpDesk.Credential();
                    credential.UserFQDN = pso.psoID.ID;
                    PopulateCredential(credential, element);
                    credentials.Add(credential);
                }
            }
            // If neither branch ran (no containerID and data.Any null), this returns an empty
            // array rather than null.
            return (PMHelpDesk.Credential[])credentials.ToArray(typeof(PMHelpDesk.Credential));
        }

        /// <summary>
        /// Retrieve enums from field-enum elements in a custom-field element
        /// </summary>
        /// <param name="node">custom-field element</param>
        private string[] GetCustomFieldEnums(XmlNode node)
        {
            // Returns one string per ctxs:field-enum child, taken from its value attribute, in
            // document order. With no such children it returns a one-element array holding the
            // custom-field's whole text. Example: two field-enum children with values "A" and "B"
            // give {"A","B"}. A custom-field with text "x" and no children gives {"x"}.
            string[] enums=null;
            // Unlike the other readers, this one builds the namespace manager from the node's own
            // owner document.
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(node.OwnerDocument.NameTable);
            nsmgr.AddNamespace(PREFIX, URI_CTXS);
            XmlNodeList enumElements = node.SelectNodes(PREFIX + ":field-enum", nsmgr);
            if (enumElements.Count > 0)
            {
                ArrayList values = new ArrayList();
                foreach (XmlNode item in enumElements)
                {
                    values.Add(((XmlElement)item).GetAttribute("value"));
                }
                enums = new string[values.Count];
                values.CopyTo(enums);
            }
            else
            {
                enums = new string[]{node.InnerText};
            }
            return enums;
        }

        private string GetXmlElementValueByPath(XmlElement element, string path, XmlNamespaceManager nsmgr)
        {
            // Returns null when the path matches nothing or matches a non-element node. Otherwise
            // it returns InnerText, which joins the text of all descendants.
            XmlElement e = element.SelectSingleNode(path, nsmgr) as XmlElement;

            if (e == null)
                return null;

            return e.InnerText;
        }


        /// <summary>
        /// Get password sharing info 
        /// </summary>
        /// <param name="element">XmlElement</param>
        /// <param name="path">XPath</param>
        /// <param name="nsmgr">XmlNamespaceManager</param>
        /// <returns></returns>
        private SharingGroup GetPasswordSharingInfo(XmlElement element, string path, XmlNamespaceManager nsmgr)
        {
            // No null check: a missing element throws NullReferenceException, which
            // Convert2AppData catches.
            XmlElement e = element.SelectSingleNode(path, nsmgr) as XmlElement;

            SharingGroup group = new SharingGroup();
            group.GroupName = e.InnerText;
            // Exact, case-sensitive comparison: only the attribute value "True" counts as sharing.
            // "true" or a missing attribute gives false, unlike the bool.Parse used for
            // passwordSharing in PopulateCredential.
            group.IsPasswordSharing = (e.GetAttribute("password-sharing") == "True");

            return group;
        }

        /// <summary>
        /// Create a LookupRequestType based on the specified parameters
        /// </summary>
        /// <param name="userFQDN">User FQDN</param>
        /// <param name="executionMode">Execution Mode</param>
        /// <param name="returns">ReturnDataType</param>
        /// <returns>LookupRequestType</returns>
        public LookupRequestType CreateLookupRequest(string userFQDN, ExecutionModeType executionMode, ReturnDataType returns)
        {
            // The document only serves as a factory for the token element; the element stays
            // unattached and travels in request.Any.
            XmlDocument doc = new XmlDocument();// Empty instance of XmlDocument class
            
            // create authentication token for lookup request
            XmlElement authToken = doc.CreateElement(PREFIX, "authentication-token", URI_CTXS);
            authToken.InnerText = GetAuthToken();

            //Initialize PSOIdentifierType instance
            PSOIdentifierType psoId = new PSOIdentifierType();
            // Without a containerID this identifies the user as a whole. The overload below
            // targets one credential inside that user.
            psoId.ID = userFQDN;

            //Setup LookupRequestType
            LookupRequestType request = new LookupRequestType();
            // Setting executionModeSpecified is required: under the XmlSerializer *Specified
            // convention, executionMode is left out of the message when the flag is false.
            request.executionModeSpecified = true;
            request.executionMode = executionMode;
            request.psoID = psoId;
            // Each call gets a new GUID as request ID, so two requests built from the same
            // arguments still carry different IDs.
            request.requestID = Guid.NewGuid().ToString();
            request.returnData = returns;
            request.Any = new XmlElement[] { authToken };
            
            return request;
        }

        /// <summary>
        /// Identifies one credential: psoID.ID is the credential GUID and containerID is the owning
        /// user. This is the same shape Convert2CredentialData treats as a single-credential
        /// response.
        /// </summary>
        public LookupRequestType CreateLookupRequest(string userFQDN, string credGuid, ExecutionModeType executionMode, ReturnDataType returns)
        {
            XmlDocument doc = new XmlDocument();// Empty instance of XmlDocument class
            
            // create authentication token for lookup request
            XmlElement authToken = doc.CreateElement(PREFIX, "authentication-token", URI_CTXS);
            authToken.InnerText = GetAuthToken();

            // Create PSOIdentifierType instance. 
            PSOIdentifierType psoId = new PSOIdentifierType();
            psoId.ID = credGuid;
            psoId.containerID = new PSOIdentifierType();
            psoId.containerID.ID = userFQDN;

            //Setup LookupRequestType
            LookupRequestType request = new LookupRequestType();
            request.executionModeSpecified = true;
            request.executionMode = executionMode;
            request.psoID = psoId;
            request.requestID = Guid.NewGuid().ToString();
            request.returnData = returns;
            request.Any = new XmlElement[] { authToken };

            return request;
        }

        /// <summary>
        /// Create a LookupApplicationsRequestType based on the specified parameters
        /// </summary>
        /// <param name="userFQDN">User FQDN</param>
        /// <param name="executionMode">Execution mode</param>
        /// <param name="returns">Return data type</param>
        /// <returns>LookupApplicationsRequestType instance</returns>
        public LookupApplicationsRequestType CreateLookupApplicationsRequest(string userFQDN, ExecutionModeType executionMode, ReturnDataType returns)
        {
            // Create authentication token for lookup request
            XmlDocument doc = new XmlDocument();
            // Same token element as the other builders, created with the ctxs prefix in URI_CTXS.
            XmlElement authToken = doc.CreateElement(PREFIX, "authentication-token", URI_CTXS);
            authToken.InnerText = GetAuthToken();

            //Initialize PSOIdentifierType instance
            PSOIdentifierType psoId = new PSOIdentifierType();
            psoId.ID = userFQDN;

            // Setup LookupApplicationsRequestType
            LookupApplicationsRequestType request = new LookupApplicationsRequestType();
            request.executionModeSpecified = true;
            request.executionMode = executionMode;
            request.psoID = psoId;
            request.requestID = Guid.NewGuid().ToString();
            request.returnData = returns;
            request.Any = new XmlElement[] { authToken };

            return request;
        }

        /// <summary>
        /// Get authentication token
        /// </summary>
        /// <returns>String format authentication token for PMService</returns>
        public string GetAuthToken()
        {
                // Its result becomes the inner text of every authentication-token element built by
                // this class.
                return "";
        }




        /// <summary>
        /// Create Add Request Type 
        /// </summary>
        /// <param name="psoId">PSO Id</param>
        /// <param name="cred">Credential</param>
        /// <param name="executionMode">ExecutionMode</param>
        /// <param name="returns">ReturnDataType</param>
        /// <returns>AddRequestType</returns>
        public AddRequestType CreateAddRequest(string psoId, PMHelpDesk.Credential cred, ExecutionModeType executionMode, ReturnDataType returns)
        {
            // Adds a new credential under the user named by psoId. The payload is a single
            // credential element from BuildCredentialNode, and the target ID is a fixed string.
            XmlDocument doc = new XmlDocument();// Empty instance of XmlDocument class
            
            // create authentication token for add request
            XmlElement authToken = doc.CreateElement(PREFIX, "authentication-token", URI_CTXS);
            authToken.InnerText = GetAuthToken();

            PSOIdentifierType container = new PSOIdentifierType();
            container.ID = psoId;

            AddRequestType request = new AddRequestType();
            request.executionModeSpecified = true;
            request.executionMode = executionMode;
            request.requestID = Guid.NewGuid().ToString();
            request.containerID = container;
            request.returnData = returns;
            request.targetID = "CPM Provisioning 1.0";
            request.Any = new XmlElement[] { authToken };
            request.data = new ExtensibleType();
            // BuildCredentialNode builds the element inside m_document, so the payload belongs to
            // the shared document and not to doc.
            request.data.Any = new XmlElement[] { this.BuildCredentialNode(cred) };

            return request;
        }

        /// <summary>
        /// Create XmlElement according to the object type provided
        /// </summary>
        /// <param name="parentNode">XmlNode</param>
        /// <param name="childElementName">Child element name</param>
        /// <param name="obj">Object</param>
        /// <param name="attributes">Any attributes to be added to the xml element</param>
        private void BuildXmlElement(XmlElement parentNode, string childElementName, object obj, params string[] attributes)
        {
            // A null value adds nothing, which leaves null credential properties out of the XML
            // altogether.
            if (obj != null)
            {
                XmlElement element = null;
                // A string becomes a new child element holding that text. An XmlElement is
                // appended as it is and childElementName is ignored. A SharingGroup becomes an
                // element holding the group name. Any other type leaves element null, and the
                // append below then fails.
                if (obj is string)
                {
                    element = m_document.CreateElement(PREFIX, childElementName, URI_CTXS);
                    element.InnerText = obj as string;
                }
                else if (obj is XmlElement)
                    element = obj as XmlElement;
                else if (obj is SharingGroup)
                {
                    element = m_document.CreateElement(PREFIX, childElementName, URI_CTXS);
                    element.InnerText = (obj as SharingGroup).GroupName;
                    
                    if ((obj as SharingGroup).UseJoinAttribute)
                    {
                        // The optional flags are written in lowercase, so true becomes "true" and
                        // not the "True" that bool.ToString gives.
                        element.SetAttribute("join", (obj as SharingGroup).IsJoin.ToString().ToLower());
                    }
                    if ((obj as SharingGroup).UseNewPasswordAttribute)
                    {
                        element.SetAttribute("use-new-password", (obj as SharingGroup).UseNewPassword.ToString().ToLower());
                    }
                }
                // The element is appended before its attributes are set. Because it is the same
                // object, the attributes still show up on the appended node.
                parentNode.AppendChild(element);
                // attributes holds name/value pairs read two at a time. Example: {"index","1"}
                // sets index="1". An odd-length array would read past its end.
                for (int i = 0; i < attributes.Length; i += 2)
                {
                    element.SetAttribute(attributes[i], attributes[i + 1]);
                }
            }
        }

        /// <summary>
        /// Build Xml element for a Credential
        /// </summary>
        /// <param name="cred">Credential</param>
        /// <returns>XmlElement</returns>
        public XmlElement BuildCredentialNode(PMHelpDesk.Credential cred)
        {
            // Children are appended in call order, so the output runs name, provision-description,
            // description, then application (id, optional group, fields).
            XmlElement credElement = m_document.CreateElement(PREFIX, "credential", URI_CTXS);

            BuildXmlElement( credElement, "name", cred.Name);
            BuildXmlElement( credElement, "provision-description", cred.ProvisionDescription);
            BuildXmlElement( credElement, "description", cred.Description);

            // Build application
            if (cred.Application != null)
            {
                XmlElement appElement = m_document.CreateElement(PREFIX, "application", URI_CTXS);
                BuildXmlElement( appElement, "id", cred.Application.Id);
                // PasswordSharingGroup must be non-null whenever Application is set, because it is
                // dereferenced here. The group element is only written when sharing is on.
                if (cred.Application.PasswordSharingGroup.IsPasswordSharing)
                {
                    BuildXmlElement( appElement, "group", cred.Application.PasswordSharingGroup);
                }
                // appElement is attached now and filled further afterwards. Since it is the same
                // node, later children still appear in the credential.
                BuildXmlElement(credElement, "application", appElement);
                
                XmlElement fieldsElement = m_document.CreateElement(PREFIX, "fields", URI_CTXS);
                BuildXmlElement( appElement, "fields", fieldsElement);

                BuildXmlElement( fieldsElement, "userID", cred.Application.Fields.UserId);
                BuildXmlElement( fieldsElement, "password", cred.Application.Fields.Password);
                // Only the first value of each custom-field array is sent, tagged with index 1 or
                // 2 to match how Convert2AppData reads them back. An empty array would throw on
                // [0].
                if (cred.Application.Fields.Custom1 != null)
                    BuildXmlElement( fieldsElement, "custom-field", cred.Application.Fields.Custom1[0], new string[] { "index", "1" });
                if (cred.Application.Fields.Custom2 != null)
                    BuildXmlElement( fieldsElement, "custom-field", cred.Application.Fields.Custom2[0], new string[] { "index", "2" });
            }

            return credElement;
        }

        /// <summary>
        /// Build Modify Request
        /// </summary>
        /// <param name="psoId">PSO Id</param>
        /// <param name="cred">Credential</param>
        /// <param name="executionMode">Execution Mode</param>
        /// <param name="modificationMode">Modification Mode</param>
        /// <param name="returns">Return Data</param>
        /// <returns>ModifyRequestType</returns>
        public ModifyRequestType CreateModifyRequest(string psoId, PMHelpDesk.Credential cred, 
            ExecutionModeType executionMode, ModificationModeType modificationMode, 
            ReturnDataType returns)
        {
            XmlDocument doc = new XmlDocument();// Empty instance of XmlDocument class
            
            // create authentication token for modify request
            XmlElement authToken = doc.CreateElement(PREFIX, "authentication-token", URI_CTXS);
            authToken.InnerText = GetAuthToken();

            // psoID addresses the credential by its GUID inside the user named by psoId. The
            // credential's CredentialGuid must therefore be set before a modify.
            PSOIdentifierType container = new PSOIdentifierType();

            container.ID = cred.CredentialGuid;
            container.containerID = new PSOIdentifierType();
            container.containerID.ID = psoId;

            ModificationType modification = new  ModificationType();
            modification.modificationMode = modificationMode;
            modification.modificationModeSpecified = true;
            modification.data = new ExtensibleType();
            // The full credential element goes in as the modification data; modificationMode
            // decides how the service applies it.
            modification.data.Any = new XmlElement[] {BuildCredentialNode( cred)};
            
            ModifyRequestType request = new ModifyRequestType();
            request.executionModeSpecified = true;
            request.executionMode = executionMode;
            request.requestID = Guid.NewGuid().ToString();
            request.psoID = container;
            request.Any = new XmlElement[] { authToken };
            request.returnData = returns;
            // Exactly one modification per request.
            request.modification = new ModificationType[]{modification};
            

            return request;
        }

        /// <summary>
        /// Build list targets request
        /// </summary>
        /// <param name="executionMode">Execution mode</param>
        /// <returns>ListTargetsRequestType</returns>
        public ListTargetsRequestType CreateListTargetsRequest(ExecutionModeType executionMode)
        {
            // Create authentication token for list targets request
            XmlDocument doc = new XmlDocument();
            // Passes the qualified name "ctxs:authentication-token" instead of the prefix and
            // local name separately. The result is the same element the other builders create.
            XmlElement authToken = doc.CreateElement("ctxs:authentication-token", URI_CTXS);
            authToken.InnerText = GetAuthToken();

            // Setup ListTargetsRequestType
            ListTargetsRequestType request = new ListTargetsRequestType();
            request.executionModeSpecified = true;
            request.executionMode = executionMode;
            request.requestID = Guid.NewGuid().ToString();
            request.Any = new XmlElement[] { authToken };

            return request;
        }


        /// <summary>
        /// Returns delete request
        /// </summary>
        /// <param name="deleteMode">Delete mode</param>
        /// <param name="psoId">User FQDN</param>
        /// <param name="executionMode">Execution mode</param>
        /// <param name="credGuid">Credential guid</param>
        /// <returns>DeleteRequestType instance</returns>
        public DeleteRequestType CreateDeleteRequest(DeleteModeType deleteMode, string psoId, PMHelpDesk.ProvisionServices.ExecutionModeType executionMode, string credGuid)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement authToken = doc.CreateElement(PREFIX, "authentication-token", URI_CTXS);
            authToken.InnerText = GetAuthToken();

            PSOIdentifierType targetPso = new PSOIdentifierType();
            // DeleteSingleCredential targets one credential inside the user, while Remove targets
            // the user PSO. Any other mode leaves targetPso without an ID.
            switch (deleteMode)
            {
                case DeleteModeType.DeleteSingleCredential:
                    targetPso.ID = credGuid;
                    targetPso.containerID = new PSOIdentifierType();
                    targetPso.containerID.ID = psoId;
                    break;
                case DeleteModeType.Remove:
                    targetPso.ID = psoId;
                    break;

            }
            //Setup DeleteRequestType
            DeleteRequestType request = new DeleteRequestType();
            request.requestID = Guid.NewGuid().ToString();
            request.psoID = targetPso;
            request.executionModeSpecified = true;
            request.executionMode = executionMode;
            request.Any = new XmlElement[] { authToken };

            return request;
        }



        /// <summary>
        /// Returns Reset Request
        /// </summary>
        /// <param name="psoId">User FQDN</param>
        /// <param name="executionMode">Execution Mode</param>
        /// <returns>ResetRequestType instance</returns>
        public ResetRequestType CreateResetRequest(string psoId, ExecutionModeType executionMode)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement authToken = doc.CreateElement(PREFIX, "authentication-token", URI_CTXS);
            authToken.InnerText = GetAuthToken();

            PSOIdentifierType targetPso = new PSOIdentifierType();
            // Reset addresses the user PSO directly, with no container.
            targetPso.ID = psoId;

            //Setup ResetRequestType
            ResetRequestType request = new ResetRequestType();
            request.requestID = Guid.NewGuid().ToString();
            request.psoID = targetPso;
            request.executionModeSpecified = true;
            request.executionMode = executionMode;
            request.Any = new XmlElement[] { authToken };

            return request;
        }


        /// <summary>
        /// Build batch request
        /// </summary>
        /// <param name="processing">Processing</param>
        /// <param name="onError">OnError method</param>
        /// <param name="requests">Requests list</param>
        /// <returns>BatchRequestType</returns>
        public BatchRequestType CreateBatchRequest(ProcessingType processing, OnErrorType onError, XmlElement[] requests)
        {
            // Unlike the other builders, this one adds no authentication token and no request ID.
            // The batch carries only the supplied request elements, which the caller must already
            // have serialized.
            BatchRequestType request = new BatchRequestType();
            request.processing = processing;
            request.onError = onError;
            request.Any = requests;
            
            return request;
        }

        /// <summary>
        /// Determine and call the specific method according to the Request Type
        /// </summary>
        /// <param name="request">RequestType</param>
        /// <returns>ResponseType</returns>
        public ResponseType DoRequest(RequestType request)
        {
            // The first matching type test wins, so the order of these checks matters if any of
            // the request types derive from one another. An unknown type throws
            // NotSupportedException, which the catch below does not handle.
            try
            {
                // check request type to determine type of response
                if (request is PMHelpDesk.ProvisionServices.AddRequestType)
                    return this.DoAddRequest(request as PMHelpDesk.ProvisionServices.AddRequestType);

                else if (request is PMHelpDesk.ProvisionServices.LookupApplicationsRequestType)
                    return this.DoLookupApplications(request as PMHelpDesk.ProvisionServices.LookupApplicationsRequestType);

                else if (request is PMHelpDesk.ProvisionServices.LookupRequestType)
                    return this.DoLookup(request as PMHelpDesk.ProvisionServices.LookupRequestType);

                else if (request is PMHelpDesk.ProvisionServices.DeleteRequestType)
                    return this.DoDeleteRequest(request as PMHelpDesk.ProvisionServices.DeleteRequestType);

                else if (request is PMHelpDesk.ProvisionServices.ModifyRequestType)
                    return this.DoModifyRequest(request as PMHelpDesk.ProvisionServices.ModifyRequestType);

                else if (request is PMHelpDesk.ProvisionServices.ResetRequestType)
                    return this.DoResetRequest(request as PMHelpDesk.ProvisionServices.ResetRequestType);

                else if (request is PMHelpDesk.ProvisionServices.BatchRequestType)
                    return this.DoBatchRequest(request as PMHelpDesk.ProvisionServices.BatchRequestType);

                else if (request is PMHelpDesk.ProvisionServices.ListTargetsRequestType)
                    return this.DoListTargetsRequest(request as PMHelpDesk.ProvisionServices.ListTargetsRequestType);

                else
                    throw new System.NotSupportedException("Request type " + request.GetType().ToString() + " is not supported");
            }
            catch (WebException e)
            {
                // Name-resolution and trust failures are reported to the user in a message box,
                // and then the method returns null. Every other WebException status is rethrown to
                // the caller.
                switch (e.Status)
                {
                    case WebExceptionStatus.NameResolutionFailure:
                        MessageBox.Show(e.Message + "\r\n\r\nCheck the service URL", "Name Resolution Failure", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    case WebExceptionStatus.TrustFailure:
                        MessageBox.Show(e.Message + "\r\n\r\nCheck that the certificates match (or trying contacting the service in a web browser)",
                            "Trust Failure", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    default:
                        throw e;
                }
            }
            // Reached only after one of the two handled web failures, so callers must expect null
            // as well as a response.
            return null;
        }

        /// <summary>
        /// Add request
        /// </summary>
        /// <param name="request">AddRequestType</param>
        /// <returns>AddResponseType</returns>
        private AddResponseType DoAddRequest(AddRequestType request)
        {
            // Each private Do* method forwards synchronously to the matching proxy operation. With
            // the timeout set to -1 in the constructors, the calling thread waits until the
            // service answers.
            return m_service.AddRequest(request);
        }

        /// <summary>
        /// Delete request
        /// </summary>
        /// <param name="request">DeleteRequestType</param>
        /// <returns>ResponseType</returns>
        private ResponseType DoDeleteRequest(DeleteRequestType request)
        {
            // Returns the base ResponseType, since no more specific delete response type is used
            // here.
            return m_service.DeleteRequest(request);
        }

        /// <summary>
        /// Batch request
        /// </summary>
        /// <param name="request">BatchRequestType</param>
        /// <returns>BatchResponseType</returns>
        private BatchResponseType DoBatchRequest(BatchRequestType request)
        {
            // Sends every request in the batch in one call; processing and onError, set in
            // CreateBatchRequest, control how the service runs them.
            return m_service.BatchRequest(request);
        }

        /// <summary>
        /// List targets request
        /// </summary>
        /// <param name="request">ListTargetsRequestType</param>
        /// <returns>ListTargetsResponseType</returns>
        private ListTargetsResponseType DoListTargetsRequest(ListTargetsRequestType request)
        {
            return m_service.ListTargetsRequest(request);
        }

        /// <summary>
        /// Lookup request
        /// </summary>
        /// <param name="request">LookupRequestType</param>
        /// <returns>LookupResponseType</returns>
        private LookupResponseType DoLookup(LookupRequestType request)
        {
            // The proxy operation is spelled LookUpRequest with a capital U, unlike the
            // LookupApplications call below.
            return m_service.LookUpRequest(request);
        }

        /// <summary>
        /// Lookup applications
        /// </summary>
        /// <param name="request">LookupApplicationsRequestType</param>
        /// <returns>LookupApplicationsResponseType</returns>
        private LookupApplicationsResponseType DoLookupApplications(LookupApplicationsRequestType request)
        {
            return m_service.LookupApplications(request);
        }

        /// <summary>
        /// Modify request
        /// </summary>
        /// <param name="request">ModifyRequestType</param>
        /// <returns>ModifyResponseType</returns>
        private ModifyResponseType DoModifyRequest(ModifyRequestType request)
        {
            return m_service.ModifyRequest(request);
        }

        /// <summary>
        /// Reset Request
        /// </summary>
        /// <param name="request">ResetRequestType</param>
        /// <returns>ResetResponseType</returns>
        private ResetResponseType DoResetRequest(ResetRequestType request)
        {
            // Sends the reset built by CreateResetRequest for the whole user PSO.
            return m_service.ResetRequest(request);
        }
	}
}
