// Stand-in for the mail provider client com.todayisp.NowClient (assembly NowClient), which no
// package registry serves; used by AgentWeb EmailClient.cs. See RequestXml.cs: each call builds
// its request XML from the Hashtable it is given, and the mail provider in Provider.cs answers it.
using System.Collections;
using com.sytario.NowClient;

namespace com.todayisp.NowClient
{
    /// <summary>
    /// Mailbox calls to the provider. After each call getsendXML() is the request that was built
    /// and getresponseXML() the answer.
    /// </summary>
    public class Email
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

        /// <summary>
        /// Keys: domain, password, product, period. A success answers IDEmail, dtExpired,
        /// Password and chrMailServer in resData.
        /// </summary>
        public void createEmail(Hashtable emailInfo)
        {
            RequestXml request = new RequestXml("email:create");
            request.Values(emailInfo);
            Send(request);
        }

        /// <summary>
        /// Keys: id, domain, period, dtexpired (YYYY-MM-DD).
        /// </summary>
        public void renewEmail(Hashtable emailInfo)
        {
            RequestXml request = new RequestXml("email:renew");
            request.Values(emailInfo);
            Send(request);
        }

        public void emailInfo(string idEmail)
        {
            RequestXml request = new RequestXml("email:info");
            request.Value("id", idEmail);
            Send(request);
        }

        private void Send(RequestXml request)
        {
            sendXML = request.ToString();
            responseXML = Provider.Answer(sendXML);
        }
    }

    /// <summary>
    /// A mail provider response: read as a registrar response is.
    /// </summary>
    public class ReceiveXML : com.sytario.NowClient.ReceiveXML
    {
        public ReceiveXML(string xml) : base(xml)
        {
        }
    }
}
