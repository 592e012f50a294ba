/*
 * Answers a cart summary request with plain text "member;quantity;total". It takes the cart ID
 * from the cartID cookie, or creates and sets a new one, and the member name from session. It then
 * runs two aggregate SQL queries over shop_cartProducts for that cart.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Shop.Model;
using Shop.BLL;

namespace Shop.UI.Handler
{
    /// <summary>
    /// cartCountHandler 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class cartCountHandler : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            // When the request check reports injection, the handler returns an empty response
            // body.
            if (Common.Utility.CheckSQL.isInject(context.Request))
                return;

            string phoneNum = string.Empty;
            string cartID = string.Empty;
            decimal totalPrice = 0;
            CartProductsBLL cartProductsBLL = new CartProductsBLL();

            //获取购物车ID
            if (context.Request.Cookies["cartID"] == null)
            {
                HttpCookie hck = new HttpCookie("cartID");
                // A new cart ID is the current tick count as a string. The queries below still run
                // for it and, through isnull, give 0 and 0.
                cartID = DateTime.Now.Ticks.ToString();
                hck.Value = cartID;
                hck.Domain = context.Request.Url.Authority;
                hck.Expires = DateTime.Now.AddDays(30);
                context.Response.AppendCookie(hck);
            }
            else
            {
                cartID = context.Request.Cookies["cartID"].Value.ToString();
            }

            if (context.Session["memberName"] == null)
            {
                // A visitor who is not logged in is reported as member "0".
                phoneNum = "0";
            }
            else
            {
                phoneNum = context.Session["memberName"].ToString().Trim();
            }
            //购物车产品数量
            string strWhere = "select isnull(sum(buyQty),0) as buyQty from shop_cartProducts  where cartID='" + cartID.Replace("'", "''") + "'";
            // The cast unboxes the scalar, so the query result must arrive as a boxed double; any
            // other boxed type throws InvalidCastException.
            string cartCount = ((double)cartProductsBLL.ExecuteScalar(strWhere)).ToString();

            strWhere = "select ISNULL(SUM(buyPrice * buyQty), 0) as gross from shop_cartProducts  where cartID='" + cartID.Replace("'", "''") + "'";
            totalPrice = decimal.Parse(cartProductsBLL.ExecuteScalar(strWhere).ToString());
            // For example, no login, quantities summing to 3 and a total of 45 produce "0;3;"
            // followed by 45 formatted as currency in the server's current culture.
            phoneNum = phoneNum + ";" + cartCount + ";" + totalPrice.ToString("C");
            context.Response.Write(phoneNum);
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

    }
}
