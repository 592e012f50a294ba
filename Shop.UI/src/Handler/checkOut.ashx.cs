/*
 * Ends the shopper's session: each request removes the member identity, cart and order entries
 * from session state and writes "0" to the response, or "1" if an exception stops the removal
 * part-way.
 */
using System.Web;
using System.Web.UI;
using System.Web.SessionState;
using System.Web.Services;

namespace Shop.UI.Handler
{
    /// <summary>
    /// Summary description for checkOut
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class checkOut : IHttpHandler, IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            string result = string.Empty;
            try
            {
                #region 清空数据
                // Implementing IRequiresSessionState is what gives this handler a non-null
                // context.Session; keys that are already absent are skipped by Remove without
                // error.
                context.Session.Remove("memberID");
                context.Session.Remove("memberName");
                context.Session.Remove("MemberLevel");
                context.Session.Remove("IsWholesalers");
                context.Session.Remove("cartDataTable");
                context.Session.Remove("cartAmount");
                context.Session.Remove("purchaseInfo");
                context.Session.Remove("orderMessage");
                #endregion

                result = "0";
            }
            catch
            {
                result = "1";
            }

            context.Response.Write(result);
        }

     

        public bool IsReusable
        {
            get
            {
                // Returning false makes ASP.NET create a new handler instance for each request.
                return false;
            }
        }
    }
}
