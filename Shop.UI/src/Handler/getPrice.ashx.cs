/*
 * Answers a price lookup for one product, chosen by the id query-string value. The text response
 * is a label, the price in currency format, a semicolon, then the same price with two decimals.
 * Session state decides which price applies. A logged-in wholesaler gets the wholesale price
 * unchanged. Anyone else gets the sale price scaled by a session discount rate, but only when the
 * application-wide discount switch is on; otherwise the body is empty.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Shop.BLL;
using Shop.Model;
using System.Data.SqlClient;
using Common.Utility;

namespace Shop.UI.Handler
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class getPrice : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            // Stays false unless a member is logged in and the session explicitly flags that
            // member as a wholesaler.
            bool isWholesaleName = false;
            if (context.Session["memberID"] == null)
            {
                isWholesaleName = false;
            }
            else
            {
                if (context.Session["IsWholesalers"] == null)
                {
                    isWholesaleName = false;
                }
                else
                {
                    isWholesaleName = (bool)context.Session["IsWholesalers"];
                }
            }            
            if (!isWholesaleName)
            {
                // The discount rate is checked first, so the application flag is read only when a
                // rate is in session.
                if (context.Session["discountRate"] != null && (bool)context.Application["isDiscount"])
                {
                    strProductID = context.Request.QueryString["id"];

                    ProductsBLL productBLL = new ProductsBLL();
                    string strSql = "select salePrice from shop_products where productID=@productID";
                    SqlParameter parm = new SqlParameter("@productID", strProductID);
                    decimal tempPrice = Extensions.ToDecimal(productBLL.ExecuteScalar(strSql, parm).ToString());

                    // The rate is a percentage and the division is decimal. The result is rounded
                    // to a whole number, with halves going away from zero. Example: sale price
                    // 99.50 at rate 85 gives 84.575, which is written as 85.00.
                    tempPrice = Math.Round(tempPrice * ((decimal)Extensions.ToInt(context.Session["discountRate"].ToString()) / 100), MidpointRounding.AwayFromZero);

                    context.Response.Write("Member Price：" + tempPrice.ToString("C") + ";"+tempPrice.ToString("0.00"));
                }
                else
                {
                    context.Response.Write("");
                }
                return;                
            }
            
            strProductID = context.Request.QueryString["id"];

            ProductsBLL productBLL2 = new ProductsBLL();
            string strSql2 = "select wholeSalePrice from shop_products where productID=@productID";
            SqlParameter parm2 = new SqlParameter("@productID", strProductID);
            decimal oldprice = Extensions.ToDecimal(productBLL2.ExecuteScalar(strSql2, parm2).ToString());

            context.Response.Write("Trade Price：" + oldprice.ToString("C")+";"+oldprice.ToString("0.00"));
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        #region 私有变量
        private string strProductID = string.Empty;
        #endregion    
    }
}
