/*
 * Shows the visitor's cart, keeps its stored prices current, and hands the cart over to checkout.
 * On the first request Page_Load calls initCart, which gets rows from getCartTable (itself calling
 * updateCart to reprice when a cartID cookie exists), binds them to repCart and puts the table and
 * its total into Session["cartDataTable"] and Session["cartAmount"]. The delete and quantity
 * handlers change the database and then call initCart again, so the list and the session values
 * match. The two checkout buttons reuse those session values, rebuild them only when the session
 * holds no table, and then redirect.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Shop.BLL;
using Shop.Model;

namespace Shop.UI
{
    public partial class cart : basePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // An expiry in the past plus no-cache keep the browser from showing a cached cart
            // after prices or quantities change.
            Response.Expires = -1000;
            Response.CacheControl = "no-cache";
            if (!IsPostBack)
            {
                initCart();
            }

            // This runs on postbacks too, and appends the application-wide site name after a
            // comma.
            this.Title = this.Title + "," + Application["siteName"];
        }
        #region 初始化购物车
        /// <summary>
        /// 初始化购物车
        /// </summary>
        protected void initCart()
        {
            string emptyMsg = "Now your cart is empty.";
            decimal tatolMoney = 0;

            DataTable dt = getCartTable();

            //按钮可用性
            if (dt.Rows.Count == 0)
            {
                // With no rows, both checkout buttons get a client handler that shows the message
                // and returns false, so the click never posts back.
                ibtnNext.Attributes.Add("onclick", "alert('" + emptyMsg + "');return false;");
                ibtn_paypal.Attributes.Add("onclick", "alert('" + emptyMsg + "');return false;");
            }

            //判断 Paypal是否安装
            PaymentBLL pbll = new PaymentBLL();
            Payment payment = new Payment();
            // Looks up the payment method whose interfaceMode is payPal into payment. An empty
            // PaymentID means none is set up, and the PayPal button is then hidden.
            pbll.Find(payment, "interfaceMode='payPal'");
            if (payment.PaymentID.IsNullOrEmpty())
            {
                ibtn_paypal.Visible=false;
            }
          

            //填充数据
            repCart.DataSource = dt;
            repCart.DataBind();

            // The checkout handlers and the pages they redirect to read the cart from here instead
            // of querying again.
            Session["cartDataTable"] = dt;

            //金额计算
            tatolMoney = GetTotalMoney(dt);

            Session["cartAmount"] = tatolMoney;
            // The total is formatted as currency for the current culture.
            lblTotal.Text = tatolMoney.ToString("C");
        }
        #endregion
        #region 更新购物车

        /// <summary>
        /// 在购物车显示前 显示产品当前价格 
        //或会员价格 
        /// </summary>
        private void updateCart()
        {
            // Rewrites buyPrice from shop_products for every row of the cookie's cart, with one
            // UPDATE per product. Only rows under that cartID are repriced, so rows that
            // getCartTable later finds by memberID alone keep their stored price.
            string cartID = string.Empty;
            string strUpdate = string.Empty;

            HttpCookie cidCookie = Request.Cookies["cartID"];
            if (cidCookie == null)
            {
                cartID = "0";
                return;
            }

            cartID = cidCookie.Value.Trim();

            OrderProductsBLL bll = new OrderProductsBLL();
            //判断是否有成员没有登录
            DataTable dt = new DataTable();

            dt = bll.FillDataTable("select productID from shop_cartProducts where cartID=@cartID",
                new System.Data.SqlClient.SqlParameter("@cartID", cartID));

            string productID = string.Empty;


            foreach (DataRow dr in dt.Rows)
            {
                productID = dr["productID"].ToString().Trim();
                //根据是否已经登录,按零售价格 还是批发价格 来更新购物车

                if (Session["IsWholesalers"] != null)
                {
                    // The session holds a bool here. Wholesalers get wholeSalePrice, and other
                    // logged-in members may get a discounted salePrice.
                    bool isWholesalers = (bool)Session["IsWholesalers"];
                    if (isWholesalers)
                    {
                        strUpdate = "update shop_cartProducts set buyPrice=(select wholeSalePrice from shop_products where productID=@productID) where productID=@productID and cartID=@cartID";
                    }
                    else
                    {
                        if (Session["discountRate"] != null && (bool)Application["isDiscount"])
                        {
                            // discountRate is read as a whole percentage. For example, 85 gives
                            // 0.85, so a salePrice of 19.99 becomes Round(16.9915, 0) = 17 in SQL.
                            decimal discount = Session["discountRate"].ToString().ToInt() / 100m;
                            strUpdate = "update shop_cartProducts set buyPrice=Round((select salePrice from shop_products where productID=@productID)*" + discount + ",0) where productID=@productID and cartID= @cartID";
                        }
                        else
                        {
                            strUpdate = "update shop_cartProducts set buyPrice=(select salePrice from shop_products where productID=@productID) where productID=@productID and cartID= @cartID";
                        }
                    }
                }
                else
                {
                    // With no IsWholesalers value in the session, the visitor pays plain
                    // salePrice.
                    strUpdate = "update shop_cartProducts set buyPrice=(select salePrice from shop_products where productID=@productID) where productID=@productID and cartID=@cartID";
                }

                try
                {
                    // A failure in one update is rethrown and stops the loop, leaving earlier rows
                    // already repriced.
                    bll.ExecuteNonQuery(strUpdate, new System.Data.SqlClient.SqlParameter("@productID", productID),
                        new System.Data.SqlClient.SqlParameter("@cartID", cartID));
                }
                catch 
                {
                    
                    throw;
                }
            }
            
        }
        #endregion

        #region 初始化购物车的数据 
        /// <summary>
        /// 初始化购物车的数据
        /// </summary>
        /// <returns></returns>
        private DataTable getCartTable()
        {
            string cartID = string.Empty;
            string strSelect = string.Empty;
            // This value is used in the memberID match when the session has no memberID, so the
            // query always gets a value for that parameter.
            string memberID = "eltetoEmptyMember@eltetoEmptyMember";

            HttpCookie cidCookie = Request.Cookies["cartID"];
            if (cidCookie == null)
            {
                // Without a cookie, the cart ID is "0" and no repricing is done.
                cartID = "0";

            }
            else
            {
                // Repricing runs before the SELECT so that the shown buyPrice and dcMoney reflect
                // current product prices.
                updateCart();
                cartID = cidCookie.Value.Trim();
            }

            //获取 memberID
            if (Session["memberID"] != null)
            {
                memberID = Session["memberID"].ToString();
            }

            //显示购物车表
            strSelect = "select products.imageSmall,cart.productID,cart.productName,cart.productColor,cart.buyPrice,cart.buyQty,";
            // dcMoney is the line total, buyQty times buyPrice, and GetTotalMoney sums it.
            strSelect += "cart.buyQty*cart.buyPrice as dcMoney,cart.GUIDCode,cart.productSize,cart.productColor,products.htmlID,products.productWeight from  shop_cartProducts cart,shop_products products  ";
            // A row is shown if it belongs to the cookie's cart or to the logged-in member, and
            // only while its product is on sale and not in the trash.
            strSelect += "where products.productID = cart.productID and ( cart.cartID= @cartID or memberID=@memberID ) and products.isOnSale=1 and products.isTrash=0";

            CartProductsBLL bll = new CartProductsBLL();

            string strGuestCart;
            DateTime time = DateTime.Now.AddMonths(-1);

            //先清理过期的购物车(1M前没有登录的未购买的产品列表)
            strGuestCart = "delete shop_cartProducts where addDate < '" + time.ToString("yyyy-MM-dd HH:mm:ss") + "'";
            // On each call, this deletes every cart row in the table that was added more than one
            // month ago, for all visitors.
            bll.ExecuteNonQuery(strGuestCart);

            DataTable dt = new DataTable();

            dt = bll.FillDataTable(strSelect,
                new System.Data.SqlClient.SqlParameter("@cartID", cartID), new System.Data.SqlClient.SqlParameter("@memberID", memberID));
            return dt;
        }
        #endregion

        #region 删除购物车表
        /// <summary>
        /// 删除购物车表
        /// </summary>
        protected void lbtDel_Click(object sender, EventArgs e)
        {
            string strGUIDCode = string.Empty;
            // Each row's delete link carries that row's GUIDCode as its CommandArgument.
            strGUIDCode = ((LinkButton)sender).CommandArgument;
            CartProductsBLL bll = new CartProductsBLL();
            bll.Delete(strGUIDCode);
            // Rebinding also refreshes the session table and total.
            initCart();

            // Registers a call to the client function memberInfo() that runs after the
            // UpdatePanel's partial postback completes.
            ScriptManager.RegisterStartupScript(UpdatePanel1, this.GetType(), "onekey", "memberInfo();", true);
        }
        #endregion

        #region 修改购物车
        /// <summary>
        /// 修改购物车
        /// </summary>
        protected void txtNum_TextChanged(object sender, EventArgs e)
        {
            string Info = "Qty error";
            // Accepts 1 to 999 with no leading zero. For example, "7" and "120" pass, while "0",
            // "012" and "1000" fail.
            System.Text.RegularExpressions.Regex regInputData = new System.Text.RegularExpressions.Regex("^[1-9][0-9]{0,2}$");

            string Num = string.Empty;
            Num = ((TextBox)sender).Text;
            if (!regInputData.IsMatch(Num))
            {
                // The error goes into lblTip in the same repeater item as the edited box.
                Label L = ((TextBox)sender).Parent.FindControl("lblTip") as Label;
                L.Text = Info;
                return;
            }

            // The row's GUIDCode travels in the text box's CssClass and identifies which cart line
            // to update.
            string GUIDCode = ((TextBox)sender).CssClass;
            string strUpdate = string.Empty;
            strUpdate = "update shop_cartProducts set buyQty=@buyQty where GUIDCode=@GUIDCode";
            string buyQty = ((TextBox)sender).Text;

            CartProductsBLL bll = new CartProductsBLL();
            bll.ExecuteNonQuery(strUpdate,
                new System.Data.SqlClient.SqlParameter("@buyQty", buyQty), new System.Data.SqlClient.SqlParameter("@GUIDCode", GUIDCode));

            initCart();

            ScriptManager.RegisterStartupScript(UpdatePanel1, this.GetType(), "onekey", "memberInfo();", true);

        }
        #endregion

        #region 金额的计算在这里
        //金额的计算
        protected decimal GetTotalMoney(DataTable dt)
        {
            // Starts at zero with scale 2 (0.00), so the sum keeps at least two decimal places.
            // Rows of 17 and 5.50 give 22.50, and an empty table gives 0.00.
            decimal totalMoney = new decimal(0, 0, 0, false, 2);
            foreach (DataRow dr in dt.Rows)
            {
                totalMoney += dr["dcMoney"].ToString().ToDecimal();
            }
            return totalMoney;
        }
        #endregion

        #region 去结算

        protected void ibtnNext_Click(object sender, ImageClickEventArgs e)
        {
            // The session cart is rebuilt only when missing. An existing table is used as it
            // stands, without repricing.
            if (Session["cartDataTable"] == null)
            {
                DataTable dt = getCartTable();

                decimal tatolMoney = 0;

                Session["cartDataTable"] = dt;

                tatolMoney = GetTotalMoney(dt);

                Session["cartAmount"] = tatolMoney;
            }

            Response.Redirect("shipping.aspx");
        }
        #endregion
        #region 继续购买
        protected void ibtnBacktoshopping_Click(object sender, ImageClickEventArgs e)
        {
            Response.Redirect("index.htm");
        }
        #endregion

        #region Paypal
        protected void ibtn_paypal_Click(object sender, ImageClickEventArgs e)
        {
            // Uses the same session check as ibtnNext_Click, but the PayPal path goes to
            // reviewOrder.aspx instead of shipping.aspx.
            if (Session["cartDataTable"] == null)
            {
                DataTable dt = getCartTable();

                decimal tatolMoney = 0;

                Session["cartDataTable"] = dt;

                tatolMoney = GetTotalMoney(dt);

                Session["cartAmount"] = tatolMoney;
            }
            //paypal设定完后调转到Reviw界面里面完成提交
            Response.Redirect("reviewOrder.aspx"); 
        }

        #endregion
    }
}
