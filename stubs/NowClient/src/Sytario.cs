// Stand-in for the registrar client com.sytario.NowClient (assembly NowClient), which no package
// registry serves; used by AgentWeb DomainClient.cs. See RequestXml.cs: each call builds its
// request XML from the Hashtables it is given, and the registrar in Provider.cs answers it.
using System.Collections;

namespace com.sytario.NowClient
{
    /// <summary>
    /// A registrant or admin contact: the contact values (name, org, street, city, sp, cc, pc,
    /// voice, fax, email, ...) by key.
    /// </summary>
    public class Contact
    {
        internal readonly Hashtable Values;
        /// <summary>The registrar's id, from the contact:create answer.</summary>
        internal string Id;

        public Contact(Hashtable values)
        {
            Values = values == null ? new Hashtable() : (Hashtable)values.Clone();
        }
    }

    /// <summary>
    /// Domain calls to the registrar. After each call getsendXML() is the request that was built
    /// and getresponseXML() the answer.
    /// </summary>
    public class Domain
    {
        private string sendXML;
        private string responseXML;

        public string getsendXML()
        {
            return sendXML;
        }

        public string getresponseXML()
        {
            return responseXML;
        }

        public Contact createContact(string domain, Hashtable values)
        {
            Contact contact = new Contact(values);
            RequestXml request = new RequestXml("contact:create");
            request.Value("domain", domain);
            request.Group("contact", null, null, contact.Values);
            Send(request);
            contact.Id = (string)new ReceiveXML(responseXML).getResData()["id"];
            return contact;
        }

        public void createDomain(Hashtable domainInfo, Contact registrant, Contact admin1, Contact admin2, Contact admin3)
        {
            RequestXml request = new RequestXml("domain:create");
            request.Values(domainInfo);
            request.Group("contact", "registrant", registrant.Id, registrant.Values);
            request.Group("contact", "admin", admin1.Id, admin1.Values);
            request.Group("contact", "admin", admin2.Id, admin2.Values);
            request.Group("contact", "admin", admin3.Id, admin3.Values);
            Send(request);
        }

        /// <summary>
        /// Keys: domain, period, exdate (YYYY-MM-DD).
        /// </summary>
        public void renewDomain(Hashtable domainInfo)
        {
            RequestXml request = new RequestXml("domain:renew");
            request.Values(domainInfo);
            Send(request);
        }

        /// <summary>
        /// Keys: domain, newns1, newns2.
        /// </summary>
        public void modifyDomain(Hashtable domainInfo)
        {
            RequestXml request = new RequestXml("domain:update");
            request.Values(domainInfo);
            Send(request);
        }

        /// <summary>
        /// Replaces the contact remoteID of the domain; type is "registrant" or "admin".
        /// </summary>
        public void updateContact(Hashtable domainInfo, string remoteID, string type, Contact contact)
        {
            RequestXml request = new RequestXml("contact:update");
            request.Values(domainInfo);
            request.Value("contactid", remoteID);
            request.Group("contact", type, null, contact.Values);
            Send(request);
        }

        /// <summary>
        /// Keys: domain, contactid.
        /// </summary>
        public void infoContact(Hashtable domainInfo)
        {
            RequestXml request = new RequestXml("contact:info");
            request.Values(domainInfo);
            Send(request);
        }

        public void infoDomain(string domain)
        {
            RequestXml request = new RequestXml("domain:info");
            request.Value("domain", domain);
            Send(request);
        }

        private void Send(RequestXml request)
        {
            sendXML = request.ToString();
            responseXML = Provider.Answer(sendXML);
        }
    }

    /// <summary>
    /// A registrar response.
    /// </summary>
    public class ReceiveXML
    {
        private readonly Hashtable resData = new Hashtable();
        private readonly bool success;

        public ReceiveXML(string xml)
        {
            success = RequestXml.Read(xml, resData);
        }

        /// <summary>
        /// True when the result code is 1000.
        /// </summary>
        public bool isSuccess()
        {
            return success;
        }

        /// <summary>
        /// The response XML as text.
        /// </summary>
        public string getXML(string xml)
        {
            return xml;
        }

        /// <summary>
        /// The values of resData by element name; empty when there are none.
        /// </summary>
        public Hashtable getResData()
        {
            return resData;
        }
    }
}
