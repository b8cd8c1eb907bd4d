using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using PMHelpDesk.ProvisionServices;
using PMHelpDesk.Stubs;

namespace PMHelpDesk.Tests
{
    /// <summary>
    /// The provisioning stand-in, listening where the program's settings point, reloaded from its
    /// seed for each test.
    /// </summary>
    internal static class Provision
    {
        public const string John = @"corp.example.com\jsmith";
        public const string Mary = @"corp.example.com\mjones";

        private static ProvisionStub s_stub;

        /// <summary>
        /// In the test host's domain, Mono's web-services code swaps in a configuration system at
        /// the first SOAP call that no longer reads this domain's settings: make that call now and
        /// put the original back, so the program's settings stay readable.
        /// </summary>
        static Provision()
        {
            FieldInfo system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            object original = ConfigurationManager.AppSettings != null ? system.GetValue(null) : null;
            ServiceHelper probe = new ServiceHelper("http://127.0.0.1:1/", true);
            try { probe.DoRequest(probe.CreateListTargetsRequest(ExecutionModeType.synchronous)); } catch (WebException) { }
            system.SetValue(null, original);
        }

        public static string Url
        {
            get { return ConfigurationManager.AppSettings["PMHelpDesk.ProvisionServices.ProvisionSvc"].Split(',')[0].Trim(); }
        }

        public static ProvisionStub Fresh()
        {
            if (s_stub == null)
            {
                s_stub = new ProvisionStub(new Uri(Url).GetLeftPart(UriPartial.Authority) + "/");
                s_stub.Start();
            }
            s_stub.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.xml"));
            return s_stub;
        }

        /// <summary>A request as it travels inside a batch.</summary>
        public static XmlElement Element(RequestType request)
        {
            XmlDocument doc = new XmlDocument();
            using (XmlWriter writer = doc.CreateNavigator().AppendChild())
                new XmlSerializer(request.GetType()).Serialize(writer, request);
            return doc.DocumentElement;
        }
    }
}
