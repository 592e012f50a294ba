/*
 * Handles a posted add-to-cart request. The cart is identified by a cartID cookie, created when
 * absent, and the product is priced from the database rather than from the form. ProcessRequest
 * fills the instance fields from the request, and setCartListObj copies them into the model.
 * doGetCartListDB then checks whether the cart already holds that product in the same color and
 * size, and doAddCartListDB inserts a line only when it does not. The reply is plain text
 * "status;count;total", where status is 2 for an existing line, 1 for an insert and 0 for an
 * insert that changed no rows.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using Common.Utility;

namespace Shop.UI.Handler
{
    /// <summary>
    /// cartHandler 的摘要说明
    /// </summary>
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [WebService(Namespace = "http://tempuri.org/")]
    public class cartHandler : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {
        #region 变量
        /// <summary>
        /// These fields carry one request's values between methods; this works because IsReusable
        /// is false, so each request gets a new handler instance.
        /// </summary>
        private BLL.CartProductsBLL cartBLL = new BLL.CartProductsBLL();
        private Model.CartProducts cartObj = new Model.CartProducts();

        private string strCartID = string.Empty;
        private string strMemberID = string.Empty;
        private string strProductID = string.Empty;
        private string strProductName = string.Empty;
        private decimal decBuyPrice = 0;
        private double dbProductQuantity = 0;
        private string strProductSize = string.Empty;
        private DateTime dtAddDate = DateTime.Now;
        private DateTime dtExpireDate = DateTime.Now;
        private string strProductColor = string.Empty;
        #endregion

        #region ProcessRequest()
        public void ProcessRequest(HttpContext context)
        {
            // A flagged request returns without writing anything, so the caller gets an empty body
            // instead of a status string.
            if (CheckSQL.isInject(context.Request))
            {
                return;
            }
            
            string strReturn = string.Empty;
            decimal decGross = 0;

            HttpCookie cookieCart = context.Request.Cookies["cartID"];
            if (null == cookieCart)
            {
                cookieCart = new HttpCookie("cartID");
                // A new cart is keyed by the current tick count, and the cookie expires after 30
                // days.
                strCartID = DateTime.Now.Ticks.ToString();
                cookieCart.Value = strCartID;
                cookieCart.Expires = DateTime.Now.AddDays(30);
                context.Response.AppendCookie(cookieCart);
            }
            else
            {
                strCartID = cookieCart.Value.ToString();
            }
            if (context.Session["memberID"] != null)
            {
                strMemberID = context.Session["memberID"].ToString();
            }
            dtAddDate = DateTime.Now;
            dtExpireDate = DateTime.Now.AddDays(30);
            strProductID = context.Request.Form["PId"] ?? "";
            strProductName = context.Server.HtmlDecode(context.Request.Form["PName"] ?? "");
            // the product's own price, by the cart page's rule (cart.aspx.cs updateCart), not the posted one
            bool isWholesalers = context.Session["IsWholesalers"] != null && (bool)context.Session["IsWholesalers"];
            decBuyPrice = Convert.ToString(cartBLL.ExecuteScalar("select " + (isWholesalers ? "wholeSalePrice" : "salePrice") + " from shop_products where productID=@productID",
                new SqlParameter("@productID", strProductID))).ToDecimal();
            if (!isWholesalers && context.Session["discountRate"] != null && (bool)context.Application["isDiscount"])
            {
                // discountRate is a percentage and the result is rounded to a whole unit: 199 at
                // rate 85 gives 169.15, stored as 169, while 10 at 85 gives 8.5, which rounds away
                // from zero to 9.
                decBuyPrice = Math.Round(decBuyPrice * context.Session["discountRate"].ToString().ToInt() / 100m, MidpointRounding.AwayFromZero);
            }
            // A missing Qty means 1; a non-numeric value throws FormatException before anything is
            // stored.
            dbProductQuantity = int.Parse(context.Request.Form["Qty"] ?? "1");
            strProductSize = context.Server.HtmlDecode(context.Request.Form["PSize"] ?? "");
            strProductColor = context.Server.HtmlDecode(context.Request.Form["PColor"] ?? "");
            // Must run after every field above is set, because doAddCartListDB inserts cartObj as
            // it stands.
            setCartListObj();
            // A matching line leaves the cart unchanged: its quantity is not raised and the new
            // price is not applied.
            if (doGetCartListDB())
            {
                strReturn = "2";
            }
            else
            {
                if (doAddCartListDB())
                {
                    strReturn = "1";
                }
                else
                {
                    strReturn = "0";
                }
            }
            string strSQL = "select count(1) from shop_cartProducts  where cartID='" + strCartID.Replace("'", "''") + "'";

            string strCount = ((int)cartBLL.ExecuteScalar(strSQL)).ToString();
            strReturn = strReturn + ";" + strCount;
            // ISNULL turns an empty cart's NULL sum into 0 so that decimal.Parse gets a number;
            // "C" formats the total with the server culture's currency symbol.
            strSQL = "select ISNULL(SUM(buyPrice * buyQty), 0) as gross from shop_cartProducts  where cartID='" + strCartID.Replace("'", "''") + "'";
            decGross = decimal.Parse(cartBLL.ExecuteScalar(strSQL).ToString());
            strReturn = strReturn + ";" + decGross.ToString("C");
            context.Response.Write(strReturn);
        }
        #endregion

        #region IsReusable
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
        #endregion

        #region setCartListObj() 封装modelCart对象
        private void setCartListObj()
        {
            cartObj.CartID = strCartID;
            cartObj.MemberID = strMemberID;
            cartObj.ProductID = strProductID;
            cartObj.ProductName = strProductName;
            cartObj.BuyPrice = decBuyPrice;
            cartObj.BuyQty = dbProductQuantity;
            cartObj.ProductSize = strProductSize;
            cartObj.AddDate = dtAddDate;
            cartObj.ProductColor = strProductColor;
        }
        #endregion

        #region doGetCartListDB() 检查产品和购物车是否存在
        private bool doGetCartListDB()
        {
            // Quotes are doubled in each value so that they stay inside the SQL string literals.
            string strWhere = " cartID='" + strCartID.Replace("'", "''") + "'"
                + "and productID='" + strProductID.Replace("'", "''") + "'"
                + " and productColor='" + strProductColor.Replace("'", "''") + "'"
                + " and productSize='" + strProductSize.Replace("'", "''") + "'";
            // This local model hides the field, so the lookup never overwrites the values waiting
            // to be inserted; an empty CartID after Find means no row matched.
            Model.CartProducts cartObj = new Model.CartProducts();
            this.cartBLL.Find(cartObj, strWhere);
            if (cartObj == null || cartObj.CartID == null || cartObj.CartID == string.Empty)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion

        #region doAddCartListDB() 产品添加到购物车
        private bool doAddCartListDB()
        {
            int iRowsAffected = cartBLL.Insert(cartObj);
            if (iRowsAffected == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion
    }
}
