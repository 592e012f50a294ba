using System;
using System.Collections;
using System.Text;
using System.Web;

namespace Shop.UI.tenpayLib
{
    /// <summary>
    /// Builds a signed Tenpay request URL: the parameters, sorted by name, joined as
    /// name=value&amp;... and followed by key=&lt;key&gt;, give the upper-case MD5 "sign".
    /// </summary>
    public class RequestHandler
    {
        protected HttpContext httpContext;
        private string key = string.Empty;
        private string gateUrl = string.Empty;
        private Hashtable parameters = new Hashtable();

        public RequestHandler(HttpContext httpContext, string gateUrl)
        {
            this.httpContext = httpContext;
            this.gateUrl = gateUrl;
        }

        public void setKey(string key)
        {
            this.key = key;
        }

        /// <summary>
        /// Empties the parameters.
        /// </summary>
        public virtual void init()
        {
            parameters = new Hashtable();
        }

        public void setParameter(string parameter, string parameterValue)
        {
            if (parameter != null && parameter != "")
            {
                parameters[parameter] = parameterValue ?? "";
            }
        }

        public string getRequestURL()
        {
            ArrayList akeys = new ArrayList(parameters.Keys);
            akeys.Sort(StringComparer.Ordinal);
            StringBuilder signText = new StringBuilder();
            StringBuilder query = new StringBuilder();
            foreach (string k in akeys)
            {
                string v = (string)parameters[k];
                if (v != "" && k != "sign")
                {
                    signText.Append(k + "=" + v + "&");
                }
                query.Append(k + "=" + HttpUtility.UrlEncode(v, Encoding.GetEncoding("gb2312")) + "&");
            }
            signText.Append("key=" + key);
            string sign = MD5Util.GetMD5(signText.ToString(), "gb2312");
            return gateUrl + "?" + query.ToString() + "sign=" + sign;
        }
    }

    /// <summary>
    /// Reads a Tenpay notification or return: its parameters, and whether its "sign" matches the
    /// one computed as RequestHandler computes it.
    /// </summary>
    public class ResponseHandler
    {
        protected HttpContext httpContext;
        private string key = string.Empty;

        public ResponseHandler(HttpContext httpContext)
        {
            this.httpContext = httpContext;
        }

        public void setKey(string key)
        {
            this.key = key;
        }

        /// <summary>
        /// The value from the query string or the form; "" when absent.
        /// </summary>
        public string getParameter(string parameter)
        {
            string s = httpContext.Request.QueryString[parameter] ?? httpContext.Request.Form[parameter];
            return s ?? "";
        }

        public bool isTenpaySign()
        {
            ArrayList akeys = new ArrayList();
            foreach (string k in httpContext.Request.QueryString.AllKeys) if (k != null && !akeys.Contains(k)) akeys.Add(k);
            foreach (string k in httpContext.Request.Form.AllKeys) if (k != null && !akeys.Contains(k)) akeys.Add(k);
            akeys.Sort(StringComparer.Ordinal);
            StringBuilder signText = new StringBuilder();
            foreach (string k in akeys)
            {
                string v = getParameter(k);
                if (v != "" && k != "sign")
                {
                    signText.Append(k + "=" + v + "&");
                }
            }
            signText.Append("key=" + key);
            string sign = MD5Util.GetMD5(signText.ToString(), "gb2312");
            return sign.Equals(getParameter("sign").ToUpper());
        }

        /// <summary>
        /// Tells Tenpay the notification was taken.
        /// </summary>
        public void doShow()
        {
            httpContext.Response.Clear();
            httpContext.Response.Write("success");
        }

        /// <summary>
        /// Sends the payer's browser on to the given page.
        /// </summary>
        public void doShow(string show_url)
        {
            httpContext.Response.Clear();
            httpContext.Response.Write("<html><head><meta http-equiv=\"refresh\" content=\"0; url="
                + HttpUtility.HtmlAttributeEncode(show_url) + "\"></head><body></body></html>");
        }
    }

    /// <summary>
    /// Instant payment request (payment/tenpayIn).
    /// </summary>
    public class PayRequestHandler : RequestHandler
    {
        public PayRequestHandler(HttpContext httpContext)
            : base(httpContext, "https://www.tenpay.com/cgi-bin/v1.0/pay_gate.cgi")
        {
        }
    }

    /// <summary>
    /// Instant payment notification (payNotify/tenpayNotifyIn).
    /// </summary>
    public class PayResponseHandler : ResponseHandler
    {
        public PayResponseHandler(HttpContext httpContext)
            : base(httpContext)
        {
        }
    }

    /// <summary>
    /// Guarantee-trade request (payment/tenpayAS).
    /// </summary>
    public class MediPayRequest : RequestHandler
    {
        public MediPayRequest(HttpContext httpContext)
            : base(httpContext, "https://www.tenpay.com/cgi-bin/med/show_opentrans.cgi")
        {
        }
    }

    /// <summary>
    /// Guarantee-trade notification and return (payNotify/tenpayNotifyAS, payReturn/tenpayRetrnAS).
    /// </summary>
    public class MediPayResponse : ResponseHandler
    {
        public MediPayResponse(HttpContext httpContext)
            : base(httpContext)
        {
        }
    }
}
