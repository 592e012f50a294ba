// The registrar and mail provider that the stand-ins of com.sytario.NowClient and
// com.todayisp.NowClient talk to (see RequestXml.cs). It keeps the contacts, domains and mailboxes
// it is given and answers each request from what it holds, or refuses it: 2003 a value is missing,
// 2004 out of range, 2005 malformed, 2302 exists already, 2303 does not exist. It keeps them for the
// life of the site, in App_Data/NowClient.xml under the site's folder, so a restart forgets nothing.
// A domain:create answer names "admin" only in its <admin> element: AgentWeb reads the contact id
// after the first "admin" of the answer.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;

namespace com.sytario.NowClient
{
    internal static class Provider
    {
        private static readonly string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", "NowClient.xml");
        private static readonly Regex hostName = new Regex(@"^[a-z0-9]([a-z0-9-]*[a-z0-9])?(\.[a-z0-9]([a-z0-9-]*[a-z0-9])?)+$", RegexOptions.IgnoreCase);
        private static XmlDocument store;

        private class Refusal : Exception
        {
            public readonly string Code;
            public Refusal(string code, string msg) : base(msg) { Code = code; }
        }

        public static string Answer(string request)
        {
            lock (file)
            {
                if (store == null)
                {
                    store = new XmlDocument();
                    if (File.Exists(file)) store.Load(file);
                    else store.LoadXml("<store lastId=\"0\"/>");
                }
                XmlDocument req = new XmlDocument();
                req.LoadXml(request);
                Hashtable values = new Hashtable();
                ArrayList contacts = new ArrayList();
                foreach (XmlElement e in req.DocumentElement.SelectNodes("*"))
                {
                    if (e.Name == "contact") contacts.Add(e);
                    else values[e.Name] = e.InnerText;
                }
                XmlDocument answer = new XmlDocument();
                answer.LoadXml("<response><result code=\"1000\" msg=\"Command completed successfully\"/><resData/></response>");
                try
                {
                    Run(req.DocumentElement.GetAttribute("command"), values, contacts, (XmlElement)answer.SelectSingleNode("/response/resData"));
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    store.Save(file);
                }
                catch (Refusal r)
                {
                    answer.LoadXml("<response><result/></response>");
                    XmlElement result = (XmlElement)answer.SelectSingleNode("/response/result");
                    result.SetAttribute("code", r.Code);
                    result.SetAttribute("msg", r.Message);
                }
                return answer.OuterXml;
            }
        }

        private static void Run(string command, Hashtable v, ArrayList contacts, XmlElement data)
        {
            XmlElement root = store.DocumentElement;
            switch (command)
            {
                case "contact:create":
                    {
                        XmlElement given = contacts.Count > 0 ? (XmlElement)contacts[0] : null;
                        foreach (string key in new[] { "name", "street", "city", "cc", "voice", "email" })
                            if (given == null || Text(given, key) == "") throw new Refusal("2003", "Required contact value missing: " + key);
                        if (Text(given, "email").IndexOf('@') < 1) throw new Refusal("2005", "Malformed e-mail address");
                        int id = int.Parse(root.GetAttribute("lastId")) + 1;
                        root.SetAttribute("lastId", id.ToString());
                        XmlElement c = Add(root, "contact", null);
                        Add(c, "id", id.ToString());
                        Merge(c, given);
                        Add(data, "id", id.ToString());
                        break;
                    }
                case "domain:create":
                    {
                        string name = Domain(v, false);
                        int period = Period(v);
                        if (contacts.Count != 4) throw new Refusal("2003", "Four contacts are required");
                        foreach (XmlElement c in contacts)
                            if (root.SelectSingleNode("contact[id='" + Id(c.GetAttribute("id")) + "']") == null)
                                throw new Refusal("2303", "Contact does not exist");
                        string ns1 = Host(v, "chrNS1"), ns2 = Host(v, "chrNS2");
                        XmlElement d = Add(root, "domain", null);
                        // the first admin contact answers for the domain's admin contacts
                        Add(d, "registrant", Id(((XmlElement)contacts[0]).GetAttribute("id")));
                        Add(d, "admin", Id(((XmlElement)contacts[1]).GetAttribute("id")));
                        Add(d, "domain", name);
                        Add(d, "crDate", Day(DateTime.Today));
                        Add(d, "exDate", Day(DateTime.Today.AddYears(period)));
                        Add(d, "ns1", ns1);
                        Add(d, "ns2", ns2);
                        Copy(data, d, "registrant", "admin", "domain", "crDate", "exDate");
                        break;
                    }
                case "domain:renew":
                    {
                        XmlElement d = Held(v);
                        int period = Period(v);
                        Set(d, "exDate", Day(DateTime.Parse(Text(d, "exDate"), CultureInfo.InvariantCulture).AddYears(period)));
                        Copy(data, d, "domain", "exDate");
                        break;
                    }
                case "domain:update":
                    {
                        XmlElement d = Held(v);
                        string ns1 = Host(v, "newns1"), ns2 = Host(v, "newns2");
                        Set(d, "ns1", ns1);
                        Set(d, "ns2", ns2);
                        Copy(data, d, "domain", "ns1", "ns2");
                        break;
                    }
                case "domain:info":
                    Copy(data, Held(v), "domain", "crDate", "exDate", "ns1", "ns2", "registrant", "admin");
                    break;
                case "contact:update":
                case "contact:info":
                    {
                        XmlElement d = Held(v);
                        string id = (string)v["contactid"] ?? "";
                        string type = command == "contact:info" ? null : contacts.Count > 0 ? ((XmlElement)contacts[0]).GetAttribute("type") : "";
                        if ((type == null || type == "registrant") && Text(d, "registrant") == id) type = "registrant";
                        else if ((type == null || type == "admin") && Text(d, "admin") == id) type = "admin";
                        else throw new Refusal("2303", "No such contact for this domain");
                        XmlElement c = (XmlElement)root.SelectSingleNode("contact[id='" + Id(id) + "']");
                        if (command == "contact:update") Merge(c, (XmlElement)contacts[0]);
                        foreach (XmlElement e in c.SelectNodes("*")) Add(data, e.Name, e.InnerText);
                        break;
                    }
                case "email:create":
                    {
                        string name = Domain(v, true);
                        if (((string)v["password"] ?? "") == "") throw new Refusal("2003", "Password missing");
                        int product;
                        if (!int.TryParse((string)v["product"], out product)) throw new Refusal("2005", "Product is not a number");
                        int period = Period(v);
                        if (root.SelectSingleNode("mailbox[domain='" + name + "']") != null) throw new Refusal("2302", "The domain has a mailbox already");
                        int id = int.Parse(root.GetAttribute("lastId")) + 1;
                        root.SetAttribute("lastId", id.ToString());
                        XmlElement m = Add(root, "mailbox", null);
                        Add(m, "IDEmail", id.ToString());
                        Add(m, "domain", name);
                        Add(m, "product", product.ToString());
                        Add(m, "Password", (string)v["password"]);
                        Add(m, "chrMailServer", "mail." + name);
                        Add(m, "dtCreated", Day(DateTime.Today));
                        Add(m, "dtExpired", Day(DateTime.Today.AddYears(period)));
                        Copy(data, m, "IDEmail", "domain", "product", "Password", "chrMailServer", "dtCreated", "dtExpired");
                        break;
                    }
                case "email:renew":
                case "email:info":
                    {
                        XmlElement m = (XmlElement)root.SelectSingleNode("mailbox[IDEmail='" + Id((string)v["id"]) + "']");
                        if (m == null || (command == "email:renew" && Text(m, "domain") != (string)v["domain"]))
                            throw new Refusal("2303", "Mailbox does not exist");
                        if (command == "email:renew")
                            Set(m, "dtExpired", Day(DateTime.Parse(Text(m, "dtExpired"), CultureInfo.InvariantCulture).AddYears(Period(v))));
                        Copy(data, m, "IDEmail", "domain", "product", "Password", "chrMailServer", "dtCreated", "dtExpired");
                        break;
                    }
                default:
                    throw new Refusal("2000", "Unknown command");
            }
        }

        // a well-formed domain name, held already (or, for a mailbox, held or not) or not yet
        private static string Domain(Hashtable v, bool mailbox)
        {
            string name = ((string)v["domain"] ?? "").ToLowerInvariant();
            if (name == "") throw new Refusal("2003", "Domain name missing");
            if (!hostName.IsMatch(name)) throw new Refusal("2005", "Malformed domain name");
            if (!mailbox && store.DocumentElement.SelectSingleNode("domain[domain='" + name + "']") != null)
                throw new Refusal("2302", "Domain exists already");
            return name;
        }

        private static XmlElement Held(Hashtable v)
        {
            string name = ((string)v["domain"] ?? "").ToLowerInvariant();
            XmlElement d = hostName.IsMatch(name) ? (XmlElement)store.DocumentElement.SelectSingleNode("domain[domain='" + name + "']") : null;
            if (d == null) throw new Refusal("2303", "Domain does not exist");
            return d;
        }

        private static int Period(Hashtable v)
        {
            int period;
            if (!int.TryParse((string)v["period"], out period)) throw new Refusal("2005", "Period is not a number");
            if (period < 1 || period > 10) throw new Refusal("2004", "Period out of range 1-10");
            return period;
        }

        private static string Host(Hashtable v, string key)
        {
            string host = ((string)v[key] ?? "").ToLowerInvariant();
            if (!hostName.IsMatch(host)) throw new Refusal("2005", "Malformed name server");
            return host;
        }

        // a number, so that it can go into an XPath
        private static string Id(string id)
        {
            int n;
            if (!int.TryParse(id, out n)) throw new Refusal("2005", "Malformed id");
            return n.ToString();
        }

        private static string Day(DateTime d)
        {
            return d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        private static string Text(XmlElement e, string name)
        {
            XmlNode n = e.SelectSingleNode(name);
            return n == null ? "" : n.InnerText;
        }

        private static XmlElement Add(XmlElement parent, string name, string text)
        {
            XmlElement e = parent.OwnerDocument.CreateElement(name);
            if (text != null) e.InnerText = text;
            parent.AppendChild(e);
            return e;
        }

        private static void Set(XmlElement e, string name, string text)
        {
            e.SelectSingleNode(name).InnerText = text;
        }

        // the non-empty values of a request's contact into a held contact
        private static void Merge(XmlElement held, XmlElement given)
        {
            foreach (XmlElement e in given.SelectNodes("*"))
            {
                if (e.InnerText == "" || e.Name == "id") continue;
                XmlNode n = held.SelectSingleNode(e.Name);
                if (n == null) Add(held, e.Name, e.InnerText);
                else n.InnerText = e.InnerText;
            }
        }

        private static void Copy(XmlElement data, XmlElement from, params string[] names)
        {
            foreach (string name in names) Add(data, name, Text(from, name));
        }
    }
}
