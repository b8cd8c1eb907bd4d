// Stand-in for the product's SPML provisioning web service, which can't be had here: a small
// SOAP 1.1 server on a loopback port that answers every call of ProvisionSvc. It holds users,
// their credentials and the applications, loaded from seed.xml beside it, and works on them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;

using PMHelpDesk.ProvisionServices;

namespace PMHelpDesk.Stubs
{
    public class ProvisionStub
    {
        const string SPML = "urn:oasis:names:tc:SPML:2:0";
        const string SOAP = "http://schemas.xmlsoap.org/soap/envelope/";
        const string CTXS = ServiceHelper.URI_CTXS;
        const string PREFIX = ServiceHelper.PREFIX;

        /// <summary>Request element name: the request's type and the type that answers it.</summary>
        static readonly Dictionary<string, Type[]> s_calls = new Dictionary<string, Type[]>
        {
            { "addRequest", new Type[] { typeof(AddRequestType), typeof(AddResponseType) } },
            { "lookupRequest", new Type[] { typeof(LookupRequestType), typeof(LookupResponseType) } },
            { "lookupApplicationsRequest", new Type[] { typeof(LookupApplicationsRequestType), typeof(LookupApplicationsResponseType) } },
            { "modifyRequest", new Type[] { typeof(ModifyRequestType), typeof(ModifyResponseType) } },
            { "deleteRequest", new Type[] { typeof(DeleteRequestType), typeof(ResponseType) } },
            { "resetRequest", new Type[] { typeof(ResetRequestType), typeof(ResetResponseType) } },
            { "listTargetsRequest", new Type[] { typeof(ListTargetsRequestType), typeof(ListTargetsResponseType) } },
            { "batchRequest", new Type[] { typeof(BatchRequestType), typeof(BatchResponseType) } },
        };
        static readonly Dictionary<string, XmlSerializer> s_serializers = new Dictionary<string, XmlSerializer>();

        private readonly HttpListener m_listener = new HttpListener();
        private XmlDocument m_document;
        private Dictionary<string, Dictionary<string, XmlElement>> m_users;
        private List<XmlElement> m_applications;

        /// <param name="prefix">Where to listen, e.g. http://127.0.0.1:8731/</param>
        public ProvisionStub(string prefix)
        {
            m_listener.Prefixes.Add(prefix);
        }

        /// <summary>Each user's credentials by credential id.</summary>
        public Dictionary<string, Dictionary<string, XmlElement>> Users
        {
            get { return m_users; }
        }

        static void Main(string[] args)
        {
            ProvisionStub stub = new ProvisionStub(args.Length > 0 ? args[0] : "http://127.0.0.1:8731/");
            stub.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.xml"));
            stub.Start();
            Console.WriteLine("Provisioning stand-in listening on " + string.Join(" ", new List<string>(stub.m_listener.Prefixes).ToArray()));
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Replaces everything held with the users and applications of a seed file.</summary>
        public void Load(string seedFile)
        {
            lock (this)
            {
                m_document = new XmlDocument();
                m_document.Load(seedFile);
                m_users = new Dictionary<string, Dictionary<string, XmlElement>>(StringComparer.OrdinalIgnoreCase);
                m_applications = new List<XmlElement>();
                foreach (XmlElement app in Children(m_document.DocumentElement["applications", CTXS]))
                    m_applications.Add(app);
                foreach (XmlElement user in m_document.DocumentElement.GetElementsByTagName("user", CTXS))
                {
                    Dictionary<string, XmlElement> credentials = User(user.GetAttribute("id"), true);
                    foreach (XmlElement credential in Children(user))
                    {
                        XmlElement id = credential["id", CTXS];
                        Stamp(credential, id != null ? id.InnerText : Guid.NewGuid().ToString());
                        credentials[credential["id", CTXS].InnerText] = credential;
                    }
                }
            }
        }

        public void Start()
        {
            m_listener.Start();
            Thread serve = new Thread(delegate ()
            {
                while (m_listener.IsListening)
                    Serve(m_listener.GetContext());
            });
            serve.IsBackground = true;
            serve.Start();
        }

        private void Serve(HttpListenerContext context)
        {
            XmlDocument envelope = new XmlDocument();
            try
            {
                envelope.Load(context.Request.InputStream);
                XmlElement answer;
                lock (this)
                    answer = Answer(Children(envelope.DocumentElement["Body", SOAP])[0]);
                envelope.LoadXml("<soap:Envelope xmlns:soap='" + SOAP + "'><soap:Body/></soap:Envelope>");
                envelope.DocumentElement.FirstChild.AppendChild(envelope.ImportNode(answer, true));
            }
            catch (Exception e)
            {
                context.Response.StatusCode = 500;
                envelope.LoadXml("<soap:Envelope xmlns:soap='" + SOAP + "'><soap:Body><soap:Fault><faultcode>soap:Server</faultcode><faultstring/></soap:Fault></soap:Body></soap:Envelope>");
                envelope.GetElementsByTagName("faultstring")[0].InnerText = e.Message;
            }
            context.Response.ContentType = "text/xml; charset=utf-8";
            using (XmlTextWriter writer = new XmlTextWriter(context.Response.OutputStream, new System.Text.UTF8Encoding(false)))
                envelope.Save(writer);
        }

        /// <summary>Carries out one request element and gives the response element.</summary>
        private XmlElement Answer(XmlElement requestElement)
        {
            Type[] call = s_calls[requestElement.LocalName];
            RequestType request = (RequestType)Serializer(call[0], requestElement.LocalName).Deserialize(new XmlNodeReader(requestElement));
            ResponseType response;
            try
            {
                response = Handle(request);
            }
            catch (KeyNotFoundException e)
            {
                response = (ResponseType)Activator.CreateInstance(call[1]);
                response.status = ResultType.failure;
                response.error = ErrorCode.noSuchIdentifier;
                response.errorSpecified = true;
                response.errorMessage = new string[] { e.Message };
            }
            response.requestID = request.requestID;

            string name = requestElement.LocalName.Replace("Request", "Response");
            XmlDocument doc = new XmlDocument();
            using (XmlWriter writer = doc.CreateNavigator().AppendChild())
                Serializer(call[1], name).Serialize(writer, response);
            return doc.DocumentElement;
        }

        private ResponseType Handle(RequestType request)
        {
            if (request is AddRequestType)
            {
                AddRequestType add = (AddRequestType)request;
                XmlElement credential = (XmlElement)m_document.ImportNode(add.data.Any[0], true);
                string id = Guid.NewGuid().ToString();
                Stamp(credential, id);
                User(add.containerID.ID, true)[id] = credential;
                AddResponseType response = new AddResponseType();
                response.pso = Pso(id, add.containerID.ID, credential);
                return response;
            }
            if (request is LookupApplicationsRequestType)
            {
                LookupApplicationsResponseType response = new LookupApplicationsResponseType();
                response.Any = m_applications.ToArray();
                return response;
            }
            if (request is LookupRequestType)
            {
                PSOIdentifierType psoID = ((LookupRequestType)request).psoID;
                LookupResponseType response = new LookupResponseType();
                if (psoID.containerID != null)
                {
                    response.pso = Pso(psoID.ID, psoID.containerID.ID, Credential(psoID.containerID.ID, psoID.ID));
                    return response;
                }
                XmlElement credentials = m_document.CreateElement(PREFIX, "credentials", CTXS);
                foreach (XmlElement credential in User(psoID.ID, false).Values)
                    credentials.AppendChild(credential.CloneNode(true));
                response.pso = Pso(psoID.ID, null, credentials);
                return response;
            }
            if (request is ModifyRequestType)
            {
                ModifyRequestType modify = (ModifyRequestType)request;
                XmlElement credential = Credential(modify.psoID.containerID.ID, modify.psoID.ID);
                ModifyResponseType response = new ModifyResponseType();
                foreach (ModificationType modification in modify.modification)
                {
                    if (modification.modificationMode != ModificationModeType.replace)
                    {
                        response.status = ResultType.failure;
                        response.error = ErrorCode.unsupportedOperation;
                        response.errorSpecified = true;
                        return response;
                    }
                    credential.RemoveAll();
                    foreach (XmlNode child in modification.data.Any[0].ChildNodes)
                        credential.AppendChild(m_document.ImportNode(child, true));
                    Stamp(credential, modify.psoID.ID);
                }
                response.pso = Pso(modify.psoID.ID, modify.psoID.containerID.ID, credential);
                return response;
            }
            if (request is DeleteRequestType)
            {
                PSOIdentifierType psoID = ((DeleteRequestType)request).psoID;
                if (psoID.containerID != null)
                {
                    Credential(psoID.containerID.ID, psoID.ID);
                    m_users[psoID.containerID.ID].Remove(psoID.ID);
                }
                else
                {
                    User(psoID.ID, false);
                    m_users.Remove(psoID.ID);
                }
                return new ResponseType();
            }
            if (request is ResetRequestType)
            {
                User(((ResetRequestType)request).psoID.ID, false).Clear();
                return new ResetResponseType();
            }
            if (request is ListTargetsRequestType)
            {
                TargetType target = new TargetType();
                target.targetID = "CPM Provisioning 1.0";
                ListTargetsResponseType response = new ListTargetsResponseType();
                response.target = new TargetType[] { target };
                return response;
            }
            BatchRequestType batch = (BatchRequestType)request;
            List<XmlElement> answers = new List<XmlElement>();
            BatchResponseType batchResponse = new BatchResponseType();
            foreach (XmlElement element in batch.Any ?? new XmlElement[0])
            {
                XmlElement answer = Answer(element);
                answers.Add(answer);
                if (answer.GetAttribute("status") == "failure")
                {
                    batchResponse.status = ResultType.failure;
                    if (batch.onError == OnErrorType.exit)
                        break;
                }
            }
            batchResponse.Any = answers.ToArray();
            return batchResponse;
        }

        /// <summary>A user's credentials; an unknown user is created, or is error 103.</summary>
        private Dictionary<string, XmlElement> User(string id, bool create)
        {
            Dictionary<string, XmlElement> credentials;
            if (!m_users.TryGetValue(id, out credentials))
            {
                if (!create)
                    throw new KeyNotFoundException("103");
                m_users[id] = credentials = new Dictionary<string, XmlElement>();
            }
            return credentials;
        }

        /// <summary>One stored credential, or error 103 / 106.</summary>
        private XmlElement Credential(string user, string id)
        {
            XmlElement credential;
            if (!User(user, false).TryGetValue(id, out credential))
                throw new KeyNotFoundException("106");
            return credential;
        }

        /// <summary>Gives a credential its id child and the passwordSharing attribute callers read.</summary>
        private void Stamp(XmlElement credential, string id)
        {
            XmlElement idElement = credential["id", CTXS];
            if (idElement == null)
                idElement = (XmlElement)credential.PrependChild(m_document.CreateElement(PREFIX, "id", CTXS));
            idElement.InnerText = id;
            XmlElement application = credential["application", CTXS];
            bool sharing = application != null && application["group", CTXS] != null;
            credential.SetAttribute("passwordSharing", CTXS, sharing ? "true" : "false");
        }

        private static PSOType Pso(string id, string container, XmlElement data)
        {
            PSOType pso = new PSOType();
            pso.psoID = new PSOIdentifierType();
            pso.psoID.ID = id;
            if (container != null)
            {
                pso.psoID.containerID = new PSOIdentifierType();
                pso.psoID.containerID.ID = container;
            }
            pso.data = new ExtensibleType();
            pso.data.Any = new XmlElement[] { (XmlElement)data.CloneNode(true) };
            return pso;
        }

        private static List<XmlElement> Children(XmlNode node)
        {
            List<XmlElement> children = new List<XmlElement>();
            if (node != null)
                foreach (XmlNode child in node.ChildNodes)
                    if (child is XmlElement)
                        children.Add((XmlElement)child);
            return children;
        }

        private static XmlSerializer Serializer(Type type, string element)
        {
            XmlSerializer serializer;
            if (!s_serializers.TryGetValue(element, out serializer))
            {
                XmlRootAttribute root = new XmlRootAttribute(element);
                root.Namespace = SPML;
                s_serializers[element] = serializer = new XmlSerializer(type, root);
            }
            return serializer;
        }
    }
}
