/*
 * Appends a tag name to an order's stored tag string for a signed-in admin. ProcessRequest takes
 * the order ID and tag from the query string, reads the order's current orderTags value, appends
 * the tag plus "{}", and writes the result back. It replies "1" on success or "0" if any step
 * throws, and writes nothing when there is no admin session or a parameter is missing.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Services;

using Shop.Model;
using Shop.BLL;
using Common.Utility;

namespace Shop.UI.shopAdmin.Handler
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class insertOrderTag : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            // for a signed-in admin only, as the pages that call it
            if (context.Session["adminID"] == null)
            {
                return;
            }
            string sql = string.Empty;
            string sqlSelect = string.Empty;

            if (context.Request["tagname"] != null && context.Request.QueryString["tagname"] != "" && context.Request.QueryString["oids"] != null)
            {
                try
                {
                    string orderID = context.Request.QueryString["oids"] ?? "";
                    if (orderID.IsNullOrEmpty())
                    {
                        return;
                    }
                    // Single quotes are doubled before the ID goes into the SQL literal, so a'b
                    // becomes a''b.
                    string safeOrderID = orderID.Replace("'", "''");
                    OrderBLL orderBll = new OrderBLL();
                    sqlSelect = @"select orderTags from shop_order where orderID ='" + safeOrderID + "'";
                    string oldTags = orderBll.ExecuteScalar(sqlSelect).ToString();
                    // Each tag ends with "{}", so "red{}" plus "blue" gives "red{}blue{}".
                    oldTags = oldTags + context.Request.QueryString["tagname"] + "{}";
                    sql = @"update shop_order set orderTags='" + oldTags.Replace("'", "''") + "' where orderID ='" + safeOrderID + "'";
                    orderBll.ExecuteNonQuery(sql);
                    context.Response.Write("1");
                }
                catch
                {
                    // Any exception from the read or the update yields "0".
                    context.Response.Write("0");
                }
            }

        }

        public bool IsReusable
        {
            get
            {
                // Returning false means the handler instance is not reused for later requests.
                return false;
            }
        }
    }
}
