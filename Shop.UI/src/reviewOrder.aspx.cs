/*
 * Completes a PayPal Express Checkout for the shopper's cart and turns the paid cart into an
 * order. Page_Load runs on every request, including postbacks: it loads the PayPal payment row,
 * builds a live three-token API profile from it and calls createPay. Without a token, createPay
 * starts checkout for the session cart amount and redirects to PayPal. With a token, it fetches
 * the payer's details into labels and hidden fields and binds the delivery methods and cart lines.
 * The ibtnNext_Click handler then prices postage, captures the payment and saves the order in one
 * transaction. Steps share state through session keys cartAmount and cartDataTable, the cartID
 * cookie, the hidden fields and the label text.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using payPalLib;
using Common.Utility;
using Shop.Model;
using System.Data.SqlClient;
using Shop.BLL;
using System.Collections.Generic;
using com.paypal.soap.api;

namespace Shop.UI
{
    public partial class reviewOrder : memberBasePage
    {
        
        /// <summary>
        /// Payer details fetched for the current token in createPay; setDetails reads them and
        /// returns early while this is null.
        /// </summary>
        com.paypal.soap.api.GetExpressCheckoutDetailsResponseType details;

        /// <summary>
        /// Built fresh in each Page_Load after the profile is assigned, and used for the
        /// SetExpressCheckout, GetExpressCheckoutDetails and DoExpressCheckoutPayment calls.
        /// </summary>
        payPalLib.PayPalAPI api;
        /// <summary>
        /// Charge amount as a two-decimal string: Page_Load sets it from the session cart amount
        /// for SetExpressCheckout, and ibtnNext_Click replaces it with cart total plus postage
        /// before the capture, which addToJxc later reads as the total fee.
        /// </summary>
        private string strAccount = "0";
        /// <summary>
        /// Trimmed ID of the PayPal payment row, copied onto the order, the payment notification
        /// and the forwarded order.
        /// </summary>
        private string strPaymentID = "";
        /// <summary>
        /// Written into the notification's IsOrder field; it stays true throughout this class.
        /// </summary>
        bool isOrder = true;//立刻下单
        protected void Page_Load(object sender, EventArgs e)
        {
            // Looks up the payment configuration row whose interfaceMode is payPal; an empty
            // PaymentID after Find means no such row, and the shopper is sent back to the cart.
            PaymentBLL _paymentBLL = new PaymentBLL();
            Payment _payObj = new Payment();
            _paymentBLL.Find(_payObj, "interfaceMode='payPal'");
            if (Extensions.IsNullOrEmpty(_payObj.PaymentID))
            {
                // Redirect with false does not end the response, so the explicit return is what
                // stops the API setup and createPay from running.
                Response.Redirect("cart.aspx", false);
                return;
            }
            // The row's ParterID, PrivateKey and PrivateKey2 become the first three arguments of
            // CreateAPIProfile, matching the three-token mode switched on below.
            string username = _payObj.ParterID;
            string password = _payObj.PrivateKey;
            string signaure = _payObj.PrivateKey2;
            strPaymentID = _payObj.PaymentID.Trim(); 

            // Formats the session cart amount with two decimals, for example 12.5 becomes "12.50";
            // this is the amount sent when checkout is started.
            strAccount=Extensions.ToDecimal((Session["cartAmount"] ?? "").ToString()).ToString("0.00");
            payPalLib.SetProfile.Is3token = true;
            string strUser = username;
            string Strliang = password;
            string strSig = signaure;
            payPalLib.SetProfile.SessionProfile = payPalLib.SetProfile.CreateAPIProfile(
                strUser, Strliang, strSig,
                "",
               "",
                "",
                "",
                "live");


            api = new payPalLib.PayPalAPI();
            // Because this runs on postbacks too, a click on ibtnNext re-fetches the payer details
            // and refills the labels before the click handler reads them.
            createPay();
        }

        /// <summary>
        /// Fills the delivery-method radio list only on first load; on postback the repeater keeps
        /// its items and the shopper's choice through view state.
        /// </summary>
        private void initDeliverType()
        {
            if (!IsPostBack)
            {
                Shop.BLL.DeliveryManagerBLL _deliveryBLL = new Shop.BLL.DeliveryManagerBLL();
                DataTable _deliveryDt = new DataTable();
                string strWhere = string.Empty;
                string strSort = string.Empty;

                // Lists the default method first, then the rest by ascending deliveryID.
                strSort = "isDefault desc, deliveryID asc";

                _deliveryDt = _deliveryBLL.GetDataTable(strWhere, strSort);
                repDeliver.DataSource = _deliveryDt;
                repDeliver.DataBind();
                // With no delivery methods the order cannot be placed, so the next button is
                // disabled.
                if (_deliveryDt.Rows.Count == 0)
                {
                    ibtnNext.Enabled = false;
                    ibtnNext.ToolTip = "Sorry,System error!";
                }
            }
        }
        /// <summary>
        /// Runs in two phases keyed on the token query value: first visit starts checkout and
        /// leaves the page, return from PayPal loads payer details and fills the page.
        /// </summary>
        private void createPay()
        {
            try
            {
                if (Token == null)
                {
                    string ret;
                    // PayPal sends the shopper back to this URL with the token appended, which the
                    // Token property reads on the second phase.
                    string returnUrl = Request.Url.GetLeftPart(UriPartial.Authority) + Response.ApplyAppPathModifier("reviewOrder.aspx") + "?amount=" + 100 + "&currency=" + CurrencyCodeType.USD + "&paymentAction=" + PaymentActionCodeType.Sale;
                    // Cancelling at PayPal lands on the cart page with the same query string.
                    string cancelUrl = returnUrl.Replace("reviewOrder.aspx", "cart.aspx");
                    // Opens the checkout for the session cart amount in USD with a Sale action and
                    // keeps the token PayPal returns.
                    ret = api.SetExpressCheckout(strAccount.ToString(), returnUrl, cancelUrl, PaymentActionCodeType.Sale, CurrencyCodeType.USD).Token;

                    string payUrl = "www.paypal.com";
                    // Sends the browser to PayPal's express-checkout page for that token; redirect
                    // with false plus return keeps the request from continuing.
                    Response.Redirect("https://" + payUrl + "/cgi-bin/webscr?cmd=_express-checkout&token=" + ret, false);
                    return;
                }
                details = api.GetExpressCheckoutDetails(Token);
                setDetails();
            }
            catch (Exception)
            {
                // Any API failure in either phase sends the shopper back to the cart.
                Response.Redirect("cart.aspx");
            }
        }
        /// <summary>
        /// Copies the payer's address and name into labels, trimming each value, and then builds
        /// the delivery and product lists.
        /// </summary>
        private void setDetails()
        {
            try
            {
                // Nothing to show before the shopper has returned from PayPal with a token and
                // details have been fetched.
                if (Token == null || details == null)
                {
                    return;
                }
                string street1 = details.GetExpressCheckoutDetailsResponseDetails.PayerInfo.Address.Street1 ?? "";
                string country = details.GetExpressCheckoutDetailsResponseDetails.PayerInfo.Address.CountryName ?? "";
                // Keeps the lower-cased country code in a hidden field so it survives to postback,
                // where commonFunction.getCountry maps it to the country used for postage lookup.
                hidCountry.Value = details.GetExpressCheckoutDetailsResponseDetails.PayerInfo.Address.Country.ToString().ToLower() ?? "";
                string prov = details.GetExpressCheckoutDetailsResponseDetails.PayerInfo.Address.StateOrProvince ?? "";
                string city = details.GetExpressCheckoutDetailsResponseDetails.PayerInfo.Address.CityName ?? "";
                string firstName = details.GetExpressCheckoutDetailsResponseDetails.PayerInfo.PayerName.FirstName ?? "";
                string middleName = details.GetExpressCheckoutDetailsResponseDetails.PayerInfo.PayerName.MiddleName ?? "";
                string lastName = details.GetExpressCheckoutDetailsResponseDetails.PayerInfo.PayerName.LastName ?? "";
                string zip = details.GetExpressCheckoutDetailsResponseDetails.PayerInfo.Address.PostalCode ?? "";
                string phone = details.GetExpressCheckoutDetailsResponseDetails.PayerInfo.Address.Phone ?? "";
                // The PayerID must reach the capture call in ibtnNext_Click, so it is carried in a
                // hidden field.
                hiddenPayID.Value = details.GetExpressCheckoutDetailsResponseDetails.PayerInfo.PayerID;

                lblAddress.Text = street1.Trim();
                lblCity.Text = city.Trim();
                lblCountry.Text = country.Trim();
                lblFirstName.Text = firstName.Trim();
                lblLastName.Text = lastName.Trim();
                lblMiddleName.Text = middleName.Trim();
                lblPhone.Text = phone.Trim();
                lblState.Text = prov.Trim();
                lblZip.Text = zip.Trim();

                // The delivery list is bound before initProList because initProList reads the
                // checked delivery radio to price postage.
                initDeliverType();
                initProList();
                // Shown only after every step above succeeds; an exception anywhere is swallowed
                // and leaves the button as the markup has it.
                ibtnNext.Visible = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows cart lines and the money summary; sends the shopper to the cart if the cart is
        /// empty.
        /// </summary>
        private void initProList()
        {
            DataTable _cartDt = new DataTable();
            decimal decTotal;
            decimal decCarFee = 0;
            decimal decFee = 0;
            double dbWeight = 0;

            _cartDt = GetCartList(out decTotal, out dbWeight);
            if (_cartDt.Rows.Count == 0)
            {
                Response.Redirect("cart.aspx");
            }
            string country = commonFunction.getCountry(hidCountry.Value);
            
            string deliveryID = string.Empty;
            // The delivery ID is carried in each radio's CssClass; if several were checked the
            // last one wins, and with none checked the ID stays empty and getCarriage finds no fee
            // rows, giving 0.
            foreach (RepeaterItem item in repDeliver.Items)
            {
                RadioButton rbtId = item.FindControl("rbtDeliverType") as RadioButton;
                if (rbtId.Checked)
                {
                    deliveryID = rbtId.CssClass.Trim();
                }
            }
            decCarFee = getCarriage(country, deliveryID, dbWeight);
            bool isOpenCoupon = (bool)Application["isCoupon"];

            lblTotal.Text = decTotal.ToString("C");

            // Keeps the raw product total, unformatted, in a hidden field.
            hidValue.Value = decTotal.ToString();
            lblPostage.Text = decCarFee.ToString("C");
            lblCoupon.Text = decFee.ToString("C");
            // Grand total is product total plus postage minus coupon; the coupon amount is always
            // 0 here, so 40.00 plus 7.50 shows 47.50, formatted as currency for the current
            // culture.
            lblAmount.Text = (decTotal + decCarFee - decFee).ToString("C");

            repProduct.DataSource = _cartDt;
            repProduct.DataBind();

            
        }
        /// <summary>
        /// 得到购物车列表
        /// </summary>
        /// <param name="decTotal"></param>
        /// <param name="dbWeight"></param>
        /// <returns></returns>
        private DataTable GetCartList(out decimal decTotal, out double dbWeight)
        {
            // Prefers the cart cached in session; otherwise reloads it from the database by the
            // cartID cookie.
            DataTable cartDt = new DataTable();
            if (Session["cartDataTable"] != null)
            {
                // When the table is cached, cartAmount must also hold a boxed decimal, since it is
                // cast directly.
                cartDt = ((DataTable)Session["cartDataTable"]);
                decTotal = (decimal)Session["cartAmount"];
            }
            else
            {
                string cartID = string.Empty;
                string sqlstring = string.Empty;
                HttpCookie cookie = Request.Cookies["cartID"];
                if (cookie == null)
                {
                    // With no cart cookie the request ends here by redirect.
                    Response.Redirect("cart.aspx");
                }
                else
                {
                    cartID = cookie.Value.Trim();
                }
                CartProductsBLL _cartBLL = new CartProductsBLL();

                // Besides the display columns, selects productWeight so the weight total below can
                // be computed, and dcMoney as price times quantity per line.
                sqlstring = " SELECT c.productID, c.productName, c.buyPrice, c.buyQty, p.imageSmall, c.buyPrice * c.buyQty AS dcMoney, c.productSize, c.productColor,p.htmlID,p.productWeight ";
                sqlstring = sqlstring + " FROM shop_cartProducts AS c INNER JOIN ";
                sqlstring = sqlstring + " shop_products AS p ON c.productID = p.productID ";
                // Single quotes in the cookie value are doubled so it stays inside the SQL string
                // literal.
                sqlstring = sqlstring + " WHERE   (c.cartID = '" + cartID.Replace("'", "''") + "')";
                cartDt = _cartBLL.FillDataTable(sqlstring);

                // isnull turns the sum over an empty cart into 0 instead of NULL.
                sqlstring = "SELECT  isnull( SUM(c.buyPrice * c.buyQty),0) AS total ";
                sqlstring = sqlstring + " FROM  shop_cartProducts AS c INNER JOIN  shop_products AS p ON c.productID = p.productID ";
                sqlstring = sqlstring + " WHERE (c.cartID = '" + cartID.Replace("'", "''") + "') ";
                decTotal = Convert.ToDecimal(_cartBLL.ExecuteScalar(sqlstring));
            }
            // Total weight is the sum of productWeight times buyQty over all rows, for example 0.5
            // × 2 plus 1.2 × 1 gives 2.2.
            dbWeight = 0;
            foreach (DataRow dr in cartDt.Rows)
            {
                dbWeight += Extensions.ToDouble(dr["productWeight"].ToString()) * Extensions.ToDouble(dr["buyQty"].ToString());
            }
            return cartDt;
        }

        /// <summary>
        /// 获取token
        /// </summary>
        protected string Token
        {
            // The token PayPal appends to the return URL; null on the first visit.
            get { return Request.QueryString.Get("token"); }
        }


        /// <summary>
        /// Fills the order from the payer labels and the given ID, delivery, postage and product
        /// total; adjustment, tax, insurance, handling and coupon are 0 and all statuses start at
        /// 0.
        /// </summary>
        private void GetOrder(Shop.Model.Order OrderObj, string _strOrderID, string strDeliveryID, decimal dePostage, decimal deTotal)
        {
            string orderID = string.Empty;
            string memberID = string.Empty;
            decimal decCarriageSum = 0; //运费
            decimal decProductsSum = 0; //商品总价
            decimal decAdjustSum = 0; //调整金额
            decimal decTaxSum = 0; //关税
            decimal decInsuranceFee = 0; //保险费
            decimal decHandlingCharge = 0; //处理费
            decimal decCouponSum = 0; //优惠券金额
            DateTime dtOrderDate = System.DateTime.Now;
            string appointDate = string.Empty; //指定送货日期
            string orderIP = string.Empty;
            string orderIPLocation = string.Empty;
            bool isNew = false;
            int orderStatus = 0;
            int payStatus = 0;
            bool isTrash = false;
            int shippingStatus = 0;
            string orderTags = string.Empty;
            string remark = string.Empty;

            orderID = _strOrderID;
            memberID = (Session["memberID"] ?? "").ToString();
            decCarriageSum = dePostage;
            decProductsSum = deTotal;
            decAdjustSum = 0 - 0;
            decTaxSum = 0;
            decInsuranceFee = 0;
            decHandlingCharge = 0;
            decCouponSum = 0;
            dtOrderDate = System.DateTime.Now;
            appointDate = "";
            // Records the client address and the location IPCategoryBLL resolves for it.
            orderIP = Request.UserHostAddress.Trim();
            orderIPLocation = new IPCategoryBLL().GetIPLocation(Request.UserHostAddress);
            isNew = true;
            orderStatus = 0;
            payStatus = 0;
            isTrash = false;
            shippingStatus = 0;
            orderTags = "";
            remark = "";

            OrderObj.OrderID = orderID;
            OrderObj.MemberID = memberID;
            // These labels hold PayPal's data because Page_Load refilled them on this same
            // postback.
            OrderObj.FirstName = lblFirstName.Text.Trim();
            OrderObj.MiddleName = lblMiddleName.Text.Trim();
            OrderObj.LastName = lblLastName.Text.Trim();
            OrderObj.Country = lblCountry.Text.Trim();
            OrderObj.State = lblState.Text.Trim();
            OrderObj.City = lblCity.Text.Trim();
            OrderObj.Address = lblAddress.Text.Trim();
            OrderObj.Phone = lblPhone.Text.Trim();
            OrderObj.Zip = lblZip.Text.Trim();
            OrderObj.DeliveryID = strDeliveryID;
            OrderObj.PaymentID = strPaymentID;
            OrderObj.CarriageSum = decCarriageSum;
            OrderObj.ProductsSum = decProductsSum;
            OrderObj.AdjustSum = decAdjustSum;
            OrderObj.TaxSum = decTaxSum;
            OrderObj.InsuranceFee = decInsuranceFee;
            OrderObj.HandlingCharge = decHandlingCharge;
            OrderObj.VoucherID = "";
            OrderObj.CouponSum = decCouponSum;
            OrderObj.OrderDate = dtOrderDate;
            OrderObj.AppointDate = appointDate;
            OrderObj.OrderIP = orderIP;
            OrderObj.OrderIPLocation = orderIPLocation;
            OrderObj.IsNew = isNew;
            OrderObj.OrderStatus = orderStatus;
            OrderObj.PayStatus = payStatus;
            OrderObj.IsTrash = isTrash;
            OrderObj.ShippingStatus = shippingStatus;
            OrderObj.OrderTags = orderTags;
            OrderObj.Remark = remark;
            OrderObj.NotePad = "";
            OrderObj.EMail = lblEMail.Text.Trim();
        }


        /// <summary>
        /// 算运费
        /// </summary>
        /// <param name="strProvince"></param>
        /// <param name="deliveryID"></param>
        /// <param name="dWeight"></param>
        /// <returns></returns>
        private decimal getCarriage(string strProvince, string deliveryID, double dWeight)
        {
            // Picks one fee rule for the delivery method, trying in turn an isAllSame row, a row
            // for the given state, an isDefaultFee row and a state 'All' row, and always uses the
            // first match.
            decimal decResult = 0;
            string fee_Exp = string.Empty;
            decimal baseFee = 0;
            decimal relFee = 0;
            double baseWeight = 0;
            double relWeight = 0;

            DeliveryFeeBLL _detailBLL = new DeliveryFeeBLL();
            DataTable _detailDt = new DataTable();

            // Loads every fee row for the chosen delivery method; an empty deliveryID matches none
            // and the result is 0.
            _detailDt = _detailBLL.GetDataTable("deliveryID='" + deliveryID + "'");

            DataRow[] _selRows;
            _selRows = _detailDt.Select("isAllSame=1");
            if (_selRows.Length > 0)
            {
                baseFee = Extensions.ToDecimal(_selRows[0]["baseFee"].ToString());
                relFee = Extensions.ToDecimal(_selRows[0]["relFee"].ToString());
                baseWeight = Extensions.ToDouble(_selRows[0]["baseWeight"].ToString());
                relWeight = Extensions.ToDouble(_selRows[0]["relWeight"].ToString());
            }
            else
            {
                // Receives the country name from commonFunction.getCountry; quotes are doubled for
                // the DataTable.Select filter expression.
                _selRows = _detailDt.Select("state='" + (strProvince ?? "").Replace("'", "''") + "'");
                if (_selRows.Length > 0)
                {
                    baseFee = Extensions.ToDecimal(_selRows[0]["baseFee"].ToString());
                    relFee = Extensions.ToDecimal(_selRows[0]["relFee"].ToString());
                    baseWeight = Extensions.ToDouble(_selRows[0]["baseWeight"].ToString());
                    relWeight = Extensions.ToDouble(_selRows[0]["relWeight"].ToString());
                }
                else
                {
                    _selRows = _detailDt.Select("isDefaultFee=1");
                    if (_selRows.Length > 0)
                    {
                        baseFee = Extensions.ToDecimal(_selRows[0]["baseFee"].ToString());
                        relFee = Extensions.ToDecimal(_selRows[0]["relFee"].ToString());
                        baseWeight = Extensions.ToDouble(_selRows[0]["baseWeight"].ToString());
                        relWeight = Extensions.ToDouble(_selRows[0]["relWeight"].ToString());
                    }
                    else
                    {
                        _selRows = _detailDt.Select("state='All'");
                        if (_selRows.Length > 0)
                        {
                            baseFee = Extensions.ToDecimal(_selRows[0]["baseFee"].ToString());
                            relFee = Extensions.ToDecimal(_selRows[0]["relFee"].ToString());
                            baseWeight = Extensions.ToDouble(_selRows[0]["baseWeight"].ToString());
                            relWeight = Extensions.ToDouble(_selRows[0]["relWeight"].ToString());
                        }
                        else
                        {
                            decResult = 0;
                        }
                    }
                }
            }

            // Weight above baseWeight is billed in whole steps of relWeight, rounding up: baseFee
            // 10, baseWeight 0.5, relWeight 0.5, relFee 4 and weight 1.8 give ceil(1.3 / 0.5) = 3
            // steps, so 10 + 12 = 22.
            if (dWeight - baseWeight > 0 && relWeight > 0)
            {
               
                decResult = baseFee + ((((decimal)Math.Ceiling((double)((dWeight - baseWeight) / relWeight))) * relFee));
            }
            else {
                // At or under baseWeight, or with a zero step size, only baseFee is charged; with
                // no matching rule every value is 0, so the result is 0.
                decResult =baseFee;
            }

            return decResult;
        }
        /// <summary>
        /// Turns each cart row into an order line with nothing sent or returned yet.
        /// </summary>
        private void GetOrderList(List<OrderProducts> orderProductList, string orderID)
        {
            DataTable _cartDt = new DataTable();
            decimal decTotal;
            double dbWeight = 0;
            _cartDt = GetCartList(out decTotal, out dbWeight);
            if (_cartDt.Rows.Count < 1)
            {
                // Thrown before any payment is captured, so ibtnNext_Click rolls back and no
                // charge is made for an empty cart.
                throw new Exception("cart is empty");
            }
            OrderProducts proObj;

            for (int nRow = 0; nRow < _cartDt.Rows.Count; nRow++)
            {
                proObj = new OrderProducts();
                proObj.OrderID = orderID;
                proObj.ProductID = _cartDt.Rows[nRow]["productID"].ToString();
                proObj.BuyPrice = Convert.ToDecimal(_cartDt.Rows[nRow]["buyPrice"].ToString());
                proObj.BuyQty = Convert.ToDouble(_cartDt.Rows[nRow]["buyQty"].ToString());
                proObj.SentQty = 0;
                proObj.ReturnQty = 0;
                proObj.ProductSize = _cartDt.Rows[nRow]["productSize"].ToString();
                proObj.ProductColor = _cartDt.Rows[nRow]["productColor"].ToString();

                orderProductList.Add(proObj);
            }
        }
        /// <summary>
        /// Deletes the cart rows inside the caller's transaction, matching the cookie's cartID or,
        /// for a signed-in member, any row with that memberID.
        /// </summary>
        private void clearCart(TransactionManager tran)
        {
            string commandText = string.Empty;
            string cartID = string.Empty;
            string memberID = string.Empty;
            HttpCookie cookie = Request.Cookies["cartID"];
            CartProductsBLL _cartpBLL = new CartProductsBLL();
            if (cookie == null)
            {
                // Without a cookie the cartID is empty, so only the member clause, if any, can
                // match rows.
                cartID = "";
            }
            else
            {
                cartID = cookie.Value.Trim();
            }
            if (Session["memberID"] != null)
            {
                memberID = Session["memberID"].ToString();
            }

            commandText = " delete shop_cartProducts where cartID='" + cartID.Replace("'", "''") + "'";
            if (memberID != "")
            {
                commandText=commandText + " or memberID='" + memberID.Replace("'", "''") + "'";
            }
            _cartpBLL.ExecuteNonQuery(tran,commandText);
            // Only the cached table is dropped here; the caller removes cartAmount after commit.
            Session.Remove("cartDataTable");
        }

        /// <summary>
        /// Sums price times quantity for the cookie's cart with a SQL parameter; an empty cart
        /// gives 0.
        /// </summary>
        private decimal getTotal()
        {
            string cartID = string.Empty;
            string sqlText = string.Empty;
            HttpCookie cookie = Request.Cookies["cartID"];
            if (cookie == null)
            {
                Response.Redirect("cart.aspx");
            }
            else
            {
                cartID = cookie.Value.Trim();
            }
            CartProductsBLL _cartBLL = new CartProductsBLL();


            sqlText = "SELECT  isnull( SUM(c.buyPrice * c.buyQty),0) AS total ";
            sqlText = sqlText + " FROM  shop_cartProducts AS c INNER JOIN  shop_products AS p ON c.ProductID = p.ProductID ";
            sqlText = sqlText + " WHERE (c.cartID = @cartID) ";
            decimal decTotal = Convert.ToDecimal(_cartBLL.ExecuteScalar(sqlText, new SqlParameter("@cartID", cartID)));
            return decTotal;

        }
        /// <summary>
        /// 得到购物车里的物品重量
        /// </summary>
        /// <returns></returns>
        private double getWeight()
        {
            string cartID = string.Empty;
            string sqlText = string.Empty;
            HttpCookie cookie = Request.Cookies["cartID"];
            if (cookie == null)
            {
                Response.Redirect("cart.aspx");
            }
            else
            {
                cartID = cookie.Value.Trim();
            }
            CartProductsBLL _cartBLL = new CartProductsBLL();
            sqlText = "SELECT  isnull( SUM(p.productWeight * c.buyQty),0) AS weight ";
            sqlText = sqlText + " FROM  shop_cartProducts AS c INNER JOIN  shop_products AS p ON c.ProductID = p.ProductID ";
            sqlText = sqlText + " WHERE (c.cartID = @cartID) ";
            double dbWeight = Convert.ToDouble(_cartBLL.ExecuteScalar(sqlText, new SqlParameter("@cartID", cartID)));
            return dbWeight;

        }

        protected void ibtnNext_Click(object sender, ImageClickEventArgs e)
        {
            // Stays true until a checked delivery radio is found, and then blocks the order with a
            // prompt.
            bool blSelect = true;
            string deliveryID = string.Empty;
            foreach (RepeaterItem item in repDeliver.Items)
            {
                RadioButton rbtId = item.FindControl("rbtDeliverType") as RadioButton;
                if (rbtId.Checked)
                {
                    blSelect = false;
                    deliveryID = rbtId.CssClass.Trim();
                }

            }
            if (blSelect)
            {
                lblDeliveryID.Text = "Please Shipping Method";
                return;
            }
            // The session cart amount is required; without it the shopper goes back to the cart.
            if (Session["cartAmount"] != null)
            {
                string country = commonFunction.getCountry(hidCountry.Value);
                
                double dbWeight = getWeight();
                
                decimal decFee = getCarriage(country, deliveryID, dbWeight);
                decimal decTotal = Extensions.ToDecimal(Session["cartAmount"].ToString());
                // Replaces the amount to capture with product total plus postage, for example 40
                // plus 7.5 gives "47.50".
                strAccount = (decTotal + decFee).ToString("0.00");


                bool isRes = false;
                TransactionManager _proTran = new TransactionManager();
                PayNotify _paidNotify = null;
                try
                {
                    _proTran.BeginTransaction();

                    // Order ID is the current time from two-digit year to ten-thousandths of a
                    // second, followed by commonFunction.BuildRandomStr(4).
                    string strOrderID = DateTime.Now.ToString("yyMMddHHmmssffff") + commonFunction.BuildRandomStr(4);
                    List<Shop.Model.OrderProducts> orderProductList = new List<Shop.Model.OrderProducts>();
                    OrderBLL _orderBLL = new OrderBLL();
                    OrderProductsBLL _orderProBLL = new OrderProductsBLL();
                    Shop.Model.Order OrderObj = new Shop.Model.Order();

                    OrderLogBLL _orderLogBLL = new OrderLogBLL();
                    OrderLog _orderLogObj = new OrderLog();

                    _orderLogObj.OrderID = strOrderID;
                    _orderLogObj.LogDate = DateTime.Now;
                    _orderLogObj.LogContent = "订单创建";
                    _orderLogObj.Handler = (Session["memberID"] ?? "").ToString().Trim();

                    // Order lines and the order are built before payment, so a failure here stops
                    // the process before any charge.
                    GetOrderList(orderProductList, strOrderID);
                    GetOrder(OrderObj, strOrderID, deliveryID, decFee, decTotal);

                    isRes = true;
                    if (isRes)
                    {
                        // Captures the payment for the token, the PayerID saved in setDetails and
                        // the new total, as a USD sale; the response is stored on PayPalAPI and
                        // read back through a cast.
                        PayPalAPI.PayPalResponse = api.DoExpressCheckoutPayment(Token, hiddenPayID.Value, strAccount, PaymentActionCodeType.Sale, CurrencyCodeType.USD);

                        DoExpressCheckoutPaymentResponseType d = (DoExpressCheckoutPaymentResponseType)payPalLib.PayPalAPI.PayPalResponse;

                        PayNotifyBLL _noBLL = new PayNotifyBLL();
                        PayNotify _noObj = new PayNotify();

                        _noObj.MemberID = OrderObj.MemberID;
                        _noObj.OrderID = OrderObj.OrderID;
                        _noObj.IsOrder = isOrder;
                        _noObj.TransDate = DateTime.Now;
                        _noObj.TransID = d.DoExpressCheckoutPaymentResponseDetails.PaymentInfo.TransactionID;
                        _noObj.PaymentID = strPaymentID;
                        _noObj.DealFunction = "";
                        // Set only once the capture has returned, so the catch below persists the
                        // notification only when a capture response exists.
                        _paidNotify = _noObj;

                        string strText = string.Empty;
                        // Completed marks the order paid with status 8 and may text the manager;
                        // Pending and any other status still save the order but mark the
                        // notification unsuccessful.
                        if (d.DoExpressCheckoutPaymentResponseDetails.PaymentInfo.PaymentStatus == PaymentStatusCodeType.Completed)
                        {
                            OrderObj.PayStatus = 8;
                            _noObj.IsSuccess = true;
                            string mobile = Application["managerMobil"].ToString();
                            // The SMS is sent only when the newOrderSms flag is on and a manager
                            // number is configured.
                            if ((bool)Application["newOrderSms"] && mobile != "")
                            {
                                smsPost.SendMsg(mobile, Server.UrlEncode("有新订单来了,订单号:") + strOrderID, "UTF-8");
                            }


                            strText = "payMessage.aspx?msg=" + Server.UrlEncode("payment success.");
                        }
                        else if (d.DoExpressCheckoutPaymentResponseDetails.PaymentInfo.PaymentStatus == PaymentStatusCodeType.Pending)
                        {
                            string strMsg = string.Empty;
                            // Pending reasons without a case leave the message empty.
                            switch (d.DoExpressCheckoutPaymentResponseDetails.PaymentInfo.PendingReason)
                            {
                                case PendingStatusCodeType.none:
                                    strMsg = "无待处理原因!";
                                    break;
                               
                                
                                case PendingStatusCodeType.address:
                                    strMsg = "address is error";
                                    break;
                                case PendingStatusCodeType.echeck:
                                    strMsg = "echeck isError";
                                    break;
                                case PendingStatusCodeType.intl:
                                    strMsg = "system error";
                                    break;
                                case PendingStatusCodeType.multicurrency:
                                    strMsg = "system error";
                                    break;
                                case PendingStatusCodeType.verify:
                                    strMsg = "system error";
                                    break;
                                case PendingStatusCodeType.upgrade:
                                    strMsg = "system error";
                                    break;
                            }
                            strText = "payMessage.aspx?msg=" + Server.UrlEncode(strMsg);
                            _noObj.IsSuccess = false;
                        }
                        else
                        {
                            strText = "payMessage.aspx?msg=" + Server.UrlEncode("Fail");
                            _noObj.IsSuccess = false;
                        }
                        // All five writes share one transaction and are committed together; a
                        // failure in any of them reaches the catch and rolls back the rest.
                        _orderBLL.Insert(_proTran, OrderObj);
                        _orderProBLL.Insert(_proTran, orderProductList);
                        clearCart(_proTran);
                        _orderLogBLL.Insert(_proTran, _orderLogObj);
                        _noBLL.Insert(_proTran, _noObj);
                        _proTran.Commit();
                        // Forwarded only after commit; addToJxc swallows its own errors, so a
                        // failure there cannot undo the saved order.
                        addToJxc(OrderObj, orderProductList);
                        Session.Remove("cartDataTable");
                        Session.Remove("cartAmount");
                        // Redirect with false avoids ending the request inside the try, so the
                        // catch is not entered by the redirect.
                        Response.Redirect(strText, false);

                    }
                }
                catch
                {
                    // Any exception, including an empty cart from GetOrderList or a failed insert,
                    // rolls back every write made in this transaction and sends the user to the
                    // cart; a payment already taken keeps its notification record.
                    _proTran.Rollback();
                    isRes = false;
                    if (_paidNotify != null)
                    {
                        try
                        {
                            // Written outside the rolled-back transaction; an error while saving
                            // it is ignored so the shopper still reaches the cart.
                            new PayNotifyBLL().Insert(_paidNotify);
                        }
                        catch
                        {
                        }
                    }
                    Response.Redirect("cart.aspx", false);
                }

            }
            else
            {
                // No session cart amount means nothing to pay for.
                Response.Redirect("cart.aspx", false);
            }
        }
        /// <summary>
        /// URL-encodes the saved order's fields and passes them to commonFunction.addOrder; every
        /// exception is swallowed.
        /// </summary>
        private void addToJxc(Order orderObj, List<OrderProducts> orderProdcutList)
        {
            string token = string.Empty;
            try
            {
                string orderID = Server.UrlEncode(orderObj.OrderID);
                string memberID = Server.UrlEncode(orderObj.MemberID);
                int orderSource = 2;
                string paymentID = Server.UrlEncode(strPaymentID);
                string country = Server.UrlEncode(orderObj.Country);
                string state = Server.UrlEncode(orderObj.State);
                string city = Server.UrlEncode(orderObj.City);
                // The district is filled with the city value.
                string district = Server.UrlEncode(orderObj.City);
                string addr = Server.UrlEncode(orderObj.Address);
                string zip = Server.UrlEncode(orderObj.Zip);
                // Joins first, optional middle and last name with dots and trims stray dots, so
                // "Ann", "", "Lee" gives "Ann.Lee" and an empty first name gives "Lee".
                string name = orderObj.FirstName;
                if (!Extensions.IsNullOrEmpty(orderObj.MiddleName))
                {
                    name += "." + orderObj.MiddleName;
                }
                name += "." + orderObj.LastName;

                var consignee = Server.UrlEncode(name.Trim('.'));
                string phone = Server.UrlEncode(orderObj.Phone);
                string eMail = Server.UrlEncode(orderObj.EMail);
                string couponCode = "";
                string operationID = "";

                string deliveryID = Server.UrlEncode(orderObj.DeliveryID);
                decimal deliveryFee = orderObj.CarriageSum;
                decimal discount = orderObj.CouponSum;
                string remark = Server.UrlEncode(orderObj.Remark);
                string consignFee = "";
                int orderType = 0;
                string siteName = Server.UrlEncode(Application["siteName"].ToString());
                // strAccount at this point holds cart total plus postage set in ibtnNext_Click.
                decimal totalFee = Extensions.ToDecimal(strAccount);
                int dlyType = 3; //到付
                bool isMessage = (bool)Application["isMessage"];
                commonFunction.addOrder(orderID, memberID, orderSource, paymentID, country, state, city, district, addr, zip, consignee, phone, eMail, couponCode, operationID, "", deliveryID, deliveryFee, discount, remark, consignFee, orderType, siteName, totalFee, dlyType, isMessage, orderProdcutList);
            }
            catch (Exception)
            {
                return;
            }
        }


    }
}
