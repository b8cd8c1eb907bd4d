using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Xml.Xsl;



namespace PMHelpDesk
{
	public class BatchRequestBuilder
	{
        const string c_resourceNameSpace = "PMHelpDesk.";
        static string s_file = null;


        public BatchRequestBuilder()
		{
		}

        /// <summary>
        /// Append the request to the output file.
        /// </summary>
        public static void Append(ProvisionServices.RequestType request)
        {
            Append(request, DefaultBatchFile);
        }

        /// <summary>
        /// Append the request to the specified file.
        /// </summary>
        public static void Append(ProvisionServices.RequestType request, string fileName)
        {
            // Get the request xml.
            XmlDocument requestXml = BuildDocumentFromRequest(request);
            XmlDocument batchXml;

            // A new file gets an empty serialized batch as its root, and each request becomes one
            // child of it.
            if (File.Exists(fileName))
            {
                // There is already a file, let's append to it.
                batchXml = new XmlDocument();
                batchXml.XmlResolver = null;
                batchXml.Load(fileName);
            }
            else
            {
                // Create a new file...
                batchXml = BuildDocumentFromRequest(new ProvisionServices.BatchRequestType());
            }

            // Append the node.
            batchXml.DocumentElement.AppendChild(batchXml.ImportNode(requestXml.DocumentElement, true));

            // Store the file.
            XmlTextWriter writer = new XmlTextWriter(fileName, System.Text.Encoding.UTF8);
            batchXml.Save(writer);
            writer.Close();
        }


        /// <summary>
        /// Builds an XML document from a request type.
        /// </summary>
        private static XmlDocument BuildDocumentFromRequest(ProvisionServices.RequestType request)
        {
            // Serialize request into XmlDocument...
            MemoryStream stream = new MemoryStream();
            XmlTextWriter writer = new XmlTextWriter(stream, System.Text.Encoding.UTF8);

            // Uses the runtime type, so a derived request such as the batch serializes under its
            // own element name and members.
            XmlSerializer serializer = new XmlSerializer(request.GetType());
            serializer.Serialize(writer, request);

            // Load the resulting file.
            stream.Position = 0;
            // Loading depends on the rewind above, and closing the writer afterwards also closes
            // the memory stream.
            XmlDocument doc = new XmlDocument();
            doc.Load(stream);
            writer.Close();

            return doc;
        }


        /// <summary>
        /// Validate the file against the CPM import schema.
        /// </summary>
        public static void ValidateConsoleInput(string filename)
        {
            // The resource name is the namespace prefix plus the file name; a mismatch yields a
            // null stream.
            Stream schemaStream = typeof(BatchRequestBuilder).Assembly.GetManifestResourceStream(c_resourceNameSpace + "cpm-provision.xsd");
            XmlSchema cpmSchema = XmlSchema.Read(schemaStream, new ValidationEventHandler(reader_ValidationEventHandler));
            schemaStream.Close();

            // Validate against the schema.
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(filename);
            doc.Schemas.Add(cpmSchema);
            doc.Validate(new ValidationEventHandler(reader_ValidationEventHandler));
        }

        /// <summary>
        /// Raise exception if any validation error occurred.
        /// </summary>
        static void reader_ValidationEventHandler(object sender, ValidationEventArgs args)
        {
            // Every event, warnings included, throws, so validation stops at the first problem and
            // the caller receives its exception.
            throw args.Exception;
        }



        /// <summary>
        /// Returns the node containing the spml file. Any failure in reading, transforming or
        /// parsing goes back to the caller.
        /// </summary>
        public static XmlDocument ConvertToSpml(string filename, string authToken)
        {
            XmlReaderSettings documentSettings = new XmlReaderSettings();
            // DTDs in the input are parsed, but with no resolver an external DTD or entity is
            // not fetched.
            documentSettings.DtdProcessing = DtdProcessing.Parse;
            documentSettings.XmlResolver = null;
            XPathDocument documentXml;
            using (XmlReader documentReader = XmlReader.Create(filename, documentSettings))
            {
                documentXml = new XPathDocument(documentReader);
            }

            StringWriter sw = new StringWriter();

            Stream xsltStream = typeof(BatchRequestBuilder).Assembly.GetManifestResourceStream(c_resourceNameSpace + "cpm-spml-provision.xslt");
            XmlTextReader xsltReader = new XmlTextReader(xsltStream);

            //Add the parameters
            XsltArgumentList xslArgument = new XsltArgumentList();
            // Bound to a stylesheet parameter named authToken in no namespace; the stylesheet
            // must declare it under that name.
            xslArgument.AddParam("authToken", "", authToken);

            XslCompiledTransform transformer = new XslCompiledTransform();
            // Null settings mean the default XSLT settings, and a null resolver leaves imports
            // and includes unresolved.
            transformer.Load(xsltReader, null, null);
            transformer.Transform(documentXml, xslArgument, sw);
            sw.Flush();
            xsltReader.Close();
            sw.Close();
            XmlDocument outDoc = new XmlDocument();
            /* fix for broken XMLNS */
            string fromText = "http://obrotro.com/Provision/Import";
            string toText = "http://obrotro.com/Provision";

            // The replace is textual, so every occurrence of that string changes, including in
            // text or attribute values.
            outDoc.LoadXml(sw.ToString().Replace(fromText, toText));

            return outDoc;
        }

        /// <summary>
        /// Parse XML data into list of nodes.
        /// </summary>
        /// <returns></returns>
        public static XmlElement[] CreateRequestsFromXml(string xml)
        {
            ArrayList list = new ArrayList();

            // Create the root document.
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);

            // Non-element children such as comments become null entries; an empty root yields an
            // empty array.
            foreach(XmlNode node in doc.DocumentElement.ChildNodes)
            {
                list.Add(node as XmlElement);
            }

            XmlElement[] childs = new XmlElement[list.Count];
            list.CopyTo(childs);

            return childs;
        }

        /// <summary>
        /// Parse XML data into list of nodes.
        /// </summary>
        /// <returns></returns>
        public static XmlElement[] CreateRequestsFromFile(string fileName)
        {
            // Load the XML file.
            StreamReader sreader = new StreamReader(fileName);
            string xml = sreader.ReadToEnd();
            sreader.Close();

            return CreateRequestsFromXml(xml);
        }

        /// <summary>
        /// Parse XML data into list of nodes.
        /// </summary>
        /// <returns></returns>
        public static XmlElement[] CreateRequestsFromXml()
        {
            return CreateRequestsFromFile(DefaultBatchFile);
        }


        public static string DefaultBatchFile
        {
            get
            {
                // Computed on first read, in the per-user roaming application data folder;
                // assigning null restores this default on the next read.
                if (s_file == null)
                {
                    s_file = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\batch.xml";
                }

                return s_file;
            }

            set
            {
                s_file = value;
            }
        }
    }
}
