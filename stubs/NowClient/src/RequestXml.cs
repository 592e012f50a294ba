// Shared part of the stand-ins for the registrar client com.sytario.NowClient and the mail
// provider client com.todayisp.NowClient (assembly NowClient), which no package registry serves.
// Each call builds its request XML from the Hashtables it is given, and the provider in
// Provider.cs answers it from the contacts, domains and mailboxes it holds.
//   request:  <request command="..."><domain>...</domain>...<contact type="..." id="...">...</contact></request>
//   response: <response><result code="1000" msg="..."/><resData>...</resData></response>
// A response succeeds when its result code is 1000; resData holds the values it returns.
using System.Collections;
using System.IO;
using System.Text;
using System.Xml;

namespace com.sytario.NowClient
{
    internal sealed class RequestXml
    {
        private readonly StringWriter text = new StringWriter();
        private readonly XmlWriter writer;

        public RequestXml(string command)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            writer = XmlWriter.Create(text, settings);
            writer.WriteStartElement("request");
            writer.WriteAttributeString("command", command);
        }

        public void Value(string name, object value)
        {
            writer.WriteElementString(name, value == null ? "" : value.ToString());
        }

        /// <summary>
        /// One element per key, in key order.
        /// </summary>
        public void Values(Hashtable values)
        {
            if (values == null)
            {
                return;
            }
            ArrayList keys = new ArrayList(values.Keys);
            keys.Sort();
            foreach (object key in keys)
            {
                Value(key.ToString(), values[key]);
            }
        }

        public void Group(string name, string type, string id, Hashtable values)
        {
            writer.WriteStartElement(name);
            if (!string.IsNullOrEmpty(type))
            {
                writer.WriteAttributeString("type", type);
            }
            if (!string.IsNullOrEmpty(id))
            {
                writer.WriteAttributeString("id", id);
            }
            Values(values);
            writer.WriteEndElement();
        }

        public override string ToString()
        {
            writer.WriteEndElement();
            writer.Flush();
            return text.ToString();
        }

        /// <summary>
        /// Reads a response: its result code and its resData values.
        /// </summary>
        public static bool Read(string xml, Hashtable resData)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(xml ?? "");
            }
            catch (XmlException)
            {
                return false;
            }
            XmlNode data = doc.SelectSingleNode("/response/resData");
            if (data != null)
            {
                foreach (XmlNode node in data.ChildNodes)
                {
                    if (node.NodeType == XmlNodeType.Element)
                    {
                        resData[node.Name] = node.InnerText;
                    }
                }
            }
            XmlAttribute code = (XmlAttribute)doc.SelectSingleNode("/response/result/@code");
            return code != null && code.Value == "1000";
        }
    }
}
