/*
 * Shows the order-confirmation page and, on submit, turns the current cart into a stored order.
 * Page_Load reads purchase details (address, payment and delivery choices) from the session
 * Hashtable on every request, and on first load fills the address labels and a repeater of cart
 * rows with subtotal, postage and total. Cart contents come from the database by the ID in the
 * cartID cookie, and postage comes from delivery-fee rows chosen by getCarriage. On submit,
 * ibtnNext_Click recomputes totals, writes the order, its lines, an optional note and a log entry
 * while deleting the cart in one transaction, then redirects to the chosen payment page.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Data.SqlClient;

using Common.Utility;

using Shop.Model;
using Shop.BLL;

namespace Shop.UI
{
    /// <summary>
    /// 创建订单
    /// </summary>
    public class orderConfirmation : memberBasePage 
    {
        protected Label lblFirstName;
        protected Label lblMiddleName;
        protected Label lblLastName;
        protected Label lblEMail;
        protected Label lblAddress;
        protected Label lblCity;
        protected Label lblState;
        protected Label lblCountry;
        protected Label lblZip;
        protected Label lblPhone;
        protected Label lblShippingMethod;
        protected Label lblPaymentMethod;
        protected HtmlTableRow billAddress;
        protected CheckBox chkBillAddress;
        protected Repeater repProduct;
        protected Label lblTotal;
        protected Label lblPostage;
        protected HtmlTableRow trCoupon;
        protected Label lblCoupon;
        protected Label lblAmount;
        protected TextBox tbRemark;
        protected ImageButton ibtnNext;
        protected HiddenField hidTotal;
        protected HiddenField hidPostage;
        protected HiddenField hidDiscount;

        /// <summary>
        /// Purchase details filled in by earlier checkout steps; this class reads the keys
        /// AddressBook, paymentName, deliveryName, deliveryID and paymentID from it.
        /// </summary>
        Hashtable purchaseInfo;
        /// <summary>
        /// Shipping address taken from purchaseInfo; it is set on every load, postbacks included,
        /// because the submit handler runs after Page_Load and reads it.
        /// </summary>
        AddressBook addressBookObj;
        OrderLogBLL orderLogBLL = new OrderLogBLL();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Without purchase details there is nothing to confirm; Response.Redirect(string) ends
            // the request, so the casts below only run when the session entry exists.
            if (Session["purchaseInfo"] == null)
            {
                Response.Redirect("cart.aspx");
            }
            purchaseInfo = (Hashtable)Session["purchaseInfo"];
            addressBookObj = (AddressBook)purchaseInfo["AddressBook"];

            // The labels and product list are only filled on first load; on submit the click
            // handler recomputes its figures from the database instead of reading them from the
            // page.
            if (!IsPostBack) //页面第一次加载
            {
                initPage();
                initProList();
            }

            this.Title = "订单确认信息" + " - " + Application["siteName"];
        }

        //初始化页面
        private void initPage()
        {
            // Every address field except Address is trimmed here, so those fields must be
            // non-null; Country is shown through commonFunction.getCountry rather than as stored.
            lblFirstName.Text = addressBookObj.FirstName.Trim();
            lblLastName.Text= addressBookObj.LastName.Trim();
            lblAddress.Text= addressBookObj.Address;
            lblCity.Text  = addressBookObj.City.Trim();
            lblState.Text  = addressBookObj.State.Trim();
            lblCountry.Text  = commonFunction.getCountry(addressBookObj.Country.Trim());
            lblZip.Text  = addressBookObj.Zip.Trim();
            lblPhone.Text  =addressBookObj.Phone.Trim();
       
            lblPaymentMethod.Text = purchaseInfo["paymentName"].ToString();
            lblShippingMethod.Text = purchaseInfo["deliveryName"].ToString();

            // Application["isCoupon"] must hold a boxed bool or the unboxing cast throws; it
            // decides whether the coupon row is shown.
            trCoupon.Visible = (bool)Application["isCoupon"];

            lblMiddleName.Text = addressBookObj.MiddleName.Trim();
            lblEMail.Text = addressBookObj.EMail.Trim();
        }

        //初始化商品列表
        private void initProList()
        {
            DataTable dt = new DataTable();
            decimal dcTotal;
            // dcCoupon and dcDiscount stay zero in this method, so the amount shown is subtotal
            // plus postage.
            decimal dcPostage=0;
            decimal dcDiscount=0;
            decimal dcCoupon = 0;
            double dbWeight = 0;  

            // GetCartList already redirects on an empty cart, so this check is a second guard on
            // the same condition.
            dt = GetCartList(out dcTotal,out dbWeight);
            if (dt.Rows.Count == 0)
            {
                Response.Redirect("cart.aspx");
            }
        
            // Postage looks up fee rules with the display name from getCountry as the state key,
            // and uses the weight summed by GetCartList.
            dcPostage = getCarriage(commonFunction.getCountry(addressBookObj.Country), dbWeight);

            lblTotal.Text = dcTotal.ToString("C");
            lblPostage.Text = dcPostage.ToString("C");
            lblCoupon.Text = dcCoupon.ToString("C");
            // Example: subtotal 100.00 and postage 12.50 give 112.50, formatted as currency in the
            // current culture.
            lblAmount.Text = (dcTotal + dcPostage - dcCoupon).ToString("C");

            // Hidden fields carry plain numbers to the client: total and discount with two
            // decimals, postage in default decimal formatting.
            hidTotal.Value = dcTotal.ToString("0.00");
            hidPostage.Value = dcPostage.ToString();
            hidDiscount.Value = dcDiscount.ToString("0.00");

            repProduct.DataSource = dt;
            repProduct.DataBind();
        }

        /// <summary>
        /// 获取购物车中的商品列表
        /// </summary>
        /// <param name="decTotal">商品总计</param>
        /// <param name="dbWeight">包裹总重量</param>
        /// <returns>购物车中的商品数据表</returns>
        private DataTable GetCartList(out decimal decTotal, out double dbWeight)
        {
            // Runs two queries on the same cart ID, one for the product rows joined with product
            // data and one for the summed line totals, then sums the package weight from the
            // returned rows.
            DataTable dt = new DataTable();
            string strCartID = string.Empty;
            string strSQL = string.Empty;

            //获取购物车ID
            HttpCookie cookie = Request.Cookies["cartID"];
            // A missing cartID cookie sends the visitor to sysmessage.aspx with id 1, and the
            // redirect ends the request.
            if (cookie == null)
            {
                Response.Redirect("sysmessage.aspx?id=1");
            }
            else
            {
                // Single quotes are doubled because the ID is placed inside quoted SQL literals
                // below.
                strCartID = cookie.Value.Trim().Replace("'", "''"); //从COOKIE中取出ID
            }

            CartProductsBLL cartProBLLobj = new CartProductsBLL();

            // dcMoney is each line's price times quantity; productWeight is fetched so the loop at
            // the end can sum the package weight.
            strSQL = " SELECT c.productID, c.productName, c.buyPrice, c.buyQty, p.imageSmall, c.buyPrice * c.buyQty AS dcMoney, c.productSize, c.productColor,p.htmlID,p.productWeight ";
            strSQL = strSQL + " FROM shop_cartProducts AS c INNER JOIN ";
            strSQL = strSQL + " shop_products AS p ON c.productID = p.productID ";
            strSQL = strSQL + " WHERE   (c.cartID = '" + strCartID + "')";

            //获取购物车商品列表
            dt = cartProBLLobj.FillDataTable(strSQL);
            if (dt.Rows.Count == 0)
            {
                Response.Redirect("cart.aspx");
            }


            //计算商品总量
            strSQL = "SELECT  isnull( SUM(c.buyPrice * c.buyQty),0) AS total ";
            strSQL = strSQL + " FROM  shop_cartProducts AS c INNER JOIN  shop_products AS p ON c.productID = p.productID ";
            strSQL = strSQL + " WHERE (c.cartID = '" + strCartID + "') ";
         
            // ISNULL makes the sum 0 instead of NULL when no rows match, so the conversion gets a
            // number and a zero total sends the visitor back to the cart.
            decTotal = Convert.ToDecimal(cartProBLLobj.ExecuteScalar(strSQL));    //产品总计
            if (decTotal == 0)
            {
                Response.Redirect("cart.aspx");
            }


            // The rows and subtotal are cached in the session; ibtnNext_Click removes both once an
            // order is stored.
            Session["cartDataTable"] = dt;
            Session["cartAmount"] = decTotal;

            //包裹总重量
            dbWeight = 0;

            foreach (DataRow dr in dt.Rows)
            {
                dbWeight = dbWeight+ Convert.ToString(dr["productWeight"]).ToDouble() * Convert.ToString(dr["buyQty"]).ToDouble();
            }
            return dt;
        }

        /// <summary>
        /// 获取订单产品列表
        /// </summary>
        /// <param name="orderList"></param>
        /// <param name="orderID"></param>
        private void GetOrderList(List<OrderProducts> orderList, string orderID){
            // Re-reads the cart through GetCartList, which also refreshes the session cache and
            // may redirect, and appends one OrderProducts per cart row to the caller's list, each
            // tagged with orderID.
            DataTable dt = new DataTable();
            decimal totalSum;
            double dWeight;
        
            dt = GetCartList(out totalSum, out dWeight);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                OrderProducts orderProObj = new OrderProducts();

                orderProObj.OrderID = orderID;
                orderProObj.ProductID = dt.Rows[i]["productID"].ToString();
                orderProObj.BuyPrice = Convert.ToDecimal(dt.Rows[i]["buyPrice"].ToString());
                orderProObj.BuyQty = Convert.ToDouble(dt.Rows[i]["buyQty"].ToString());
                // New order lines start with nothing sent and nothing returned.
                orderProObj.SentQty = 0;
                orderProObj.ReturnQty = 0;
                orderProObj.ProductSize = dt.Rows[i]["productSize"].ToString();
                orderProObj.ProductColor = dt.Rows[i]["productColor"].ToString();

                orderList.Add(orderProObj);
            }
        }

        //返回订单运费
        private decimal getCarriage(string strProvince, double dWeight)
        {
            //获取运送方式
            string strDelivery = purchaseInfo["deliveryID"].ToString();
            // One fee row for the chosen delivery method is picked in this order of preference: a
            // row with isAllSame=1, a row whose state equals strProvince, a row with
            // isDefaultFee=1, then a row whose state is 'All'; only the first row of a match is
            // used.
            decimal dcCarriage = 0;

            decimal dcFirstFee = 0;
            decimal dcFee = 0;
            double bWeight = 0;
            double dWeight2 = 0;

            DeliveryFeeBLL feeBLLObj = new DeliveryFeeBLL();
            DataTable dt = new DataTable();
            // The delivery ID is quoted inside the filter string, so its single quotes are
            // doubled.
            dt = feeBLLObj.GetDataTable("deliveryID='" + strDelivery.Replace("'", "''") + "'");

            DataRow[] drs = dt.Select("isAllSame=1");
            if (drs.Length > 0)
            {
                dcFirstFee = Convert.ToString(drs[0]["baseFee"]).ToDecimal();
                dcFee = Convert.ToString(drs[0]["relFee"]).ToDecimal();

                bWeight = Convert.ToString(drs[0]["baseWeight"]).ToDouble();
                dWeight2 = Convert.ToString(drs[0]["relWeight"]).ToDouble();
            }
            else
            {
                // DataTable.Select has its own expression syntax in which a quote inside a string
                // literal is written twice, hence the Replace.
                drs = dt.Select("state='" + (strProvince ?? "").Replace("'", "''") + "'");
                if (drs.Length > 0)
                {
                    dcFirstFee = Convert.ToString(drs[0]["baseFee"]).ToDecimal();
                    dcFee = Convert.ToString(drs[0]["relFee"]).ToDecimal();

                    bWeight = Convert.ToString(drs[0]["baseWeight"]).ToDouble();
                    dWeight2 = Convert.ToString(drs[0]["relWeight"]).ToDouble();
                }
                else
                {
                    drs = dt.Select("isDefaultFee=1");
                    if (drs.Length > 0)
                    {
                        dcFirstFee = Convert.ToString(drs[0]["baseFee"]).ToDecimal();
                        dcFee = Convert.ToString(drs[0]["relFee"]).ToDecimal();

                        bWeight = Convert.ToString(drs[0]["baseWeight"]).ToDouble();
                        dWeight2 = Convert.ToString(drs[0]["relWeight"]).ToDouble();
                    }
                    else
                    {
                        drs = dt.Select("state='All'");
                        if (drs.Length > 0)
                        {
                            dcFirstFee = Convert.ToString(drs[0]["baseFee"]).ToDecimal();
                            dcFee = Convert.ToString(drs[0]["relFee"]).ToDecimal();

                            bWeight = Convert.ToString(drs[0]["baseWeight"]).ToDouble();
                            dWeight2 = Convert.ToString(drs[0]["relWeight"]).ToDouble();
                        }
                        else {
                            // With no matching row the base fee, weights and step fee all stay
                            // zero, so the result below is 0.
                            dcCarriage = 0;
                        }
                    }
                }
            }

            // Weight above the base weight is charged per started step of relWeight; example:
            // baseFee 10, baseWeight 1, relWeight 0.5, relFee 3 and weight 2.2 give ceil(1.2 /
            // 0.5) = 3 steps, so 10 + 3 x 3 = 19.
            if (dWeight - bWeight > 0 && dWeight2 > 0)
            {
                dcCarriage = dcFirstFee + (decimal)Math.Ceiling((dWeight - bWeight) / dWeight2) * dcFee;
            }
            else
            {
                // At or below the base weight, or when the step weight is not positive, only the
                // base fee applies.
                dcCarriage = dcFirstFee;
            }

            return dcCarriage;
        }

        //计算商品金额
        private decimal getTotal()
        {
            // Computes the same subtotal as GetCartList but with the cart ID bound as a SQL
            // parameter; GetOrder uses it so the stored product total is read from the database at
            // submit time.
            string strCartID = string.Empty;
            string strSQL   = string.Empty;

            //获取购物车ID
            HttpCookie cookie = Request.Cookies["cartID"];
            // Without the cookie the visitor is sent back to the cart and the request ends there.
            if (cookie == null)
            {
                Response.Redirect("cart.aspx");
            }
            else
            {
                strCartID = cookie.Value.Trim(); //从COOKIE中取出ID
            }


            CartProductsBLL cartProBLLobj = new CartProductsBLL();

            //计算商品总量
            strSQL = "SELECT  isnull( SUM(c.buyPrice * c.buyQty),0) AS total ";
            strSQL = strSQL + " FROM  shop_cartProducts AS c INNER JOIN  shop_products AS p ON c.ProductID = p.ProductID ";
            strSQL = strSQL + " WHERE (c.cartID = @cartID) ";

            SqlParameter[] parameterList ={ 
                                                              new SqlParameter("@cartID",strCartID)
                                            };

            // ISNULL turns an empty cart into 0 instead of NULL before the conversion.
            decimal dcTotal = Convert.ToDecimal(cartProBLLobj.ExecuteScalar(strSQL, parameterList));    //产品总计
            return dcTotal;
        }

        //计算总重量
        private double getWeight()
        {
            // Sums productWeight times buyQty in SQL for the cart in the cookie, the same total
            // the loop in GetCartList builds; GetOrder uses it for the stored postage.
            string strCartID = string.Empty;
            string strSQL = string.Empty;

            //获取购物车ID
            HttpCookie cookie = Request.Cookies["cartID"];
            if (cookie == null)
            {
                Response.Redirect("cart.aspx");
            }
            else
            {
                strCartID = cookie.Value.Trim(); //从COOKIE中取出ID
            }


            CartProductsBLL cartProBLLobj = new CartProductsBLL();

            //计算商品总重量
            strSQL = "SELECT  isnull( SUM(p.productWeight * c.buyQty),0) AS weight ";
            strSQL = strSQL + " FROM  shop_cartProducts AS c INNER JOIN  shop_products AS p ON c.ProductID = p.ProductID ";
            strSQL = strSQL + " WHERE (c.cartID = @cartID) ";

            SqlParameter[] parameterList ={ 
                                                              new SqlParameter("@cartID",strCartID)
                                            };

            double dWeight = Convert.ToDouble(cartProBLLobj.ExecuteScalar(strSQL, parameterList));    //总重量
            return dWeight;
        }

        //清空
        private void clearCart(TransactionManager tran)
        {
            // Deletes cart rows inside the caller's transaction, so a failed order rolls the
            // deletion back together with the inserts.
            string strSQL = string.Empty;
            string strCartID = string.Empty;
            string strMemberID = string.Empty;					//会员ID

            //获取购物车ID
            HttpCookie cookie = Request.Cookies["cartID"];
            CartProductsBLL cartProBLLobj = new CartProductsBLL();

            if (cookie == null)
            {
                strCartID = "";
            }
            else
            {
                strCartID = cookie.Value.Trim().Replace("'", "''"); //从COOKIE中取出ID
            }

            // For a logged-in member, rows saved under the member ID are deleted as well, even
            // when they carry another cart ID.
            if (Session["memberID"] != null)
            {
                strMemberID = Session["memberID"].ToString().Replace("'", "''");
            }

            strSQL = " delete shop_cartProducts where cartID='" + strCartID + "'";
            if (strMemberID != "")
            {
                strSQL = strSQL + " or memberID='" + strMemberID + "'";
            }
            cartProBLLobj.ExecuteNonQuery(tran, strSQL);	
        }

        //获取订单对象
        private void GetOrder(Order OrderObj, string _strOrderID)
        {
            // Fills the caller's Order with the address, delivery and payment choices, freshly
            // computed product total and postage, the client IP and its location, and zero
            // starting statuses; adjustment, tax, insurance, handling and coupon amounts are all
            // zero.
            string strOrderID = string.Empty;
            string strMemberID = string.Empty;					//会员ID
            string strCarriageType = string.Empty;				//运送方式
            string strPaymentType = string.Empty;

            decimal dcCarriageSum = 0;
            decimal dcProductsSum = 0;
            decimal dcAdjustSum = 0;
            decimal dcTaxSum = 0;
            decimal dcInsuranceFee = 0;
            decimal dcHandlingCharge = 0;
            decimal dcCouponSum = 0;

            DateTime dtOrderDate = DateTime.Now;
            string strAppointDate = string.Empty;
            string strOrderIP = string.Empty;
            string strOrderIPLocation = string.Empty;
            bool isNew = false;
            int orderStatus = 0;
            int payStatus = 0;
            bool isTrash = false;
            int shippingStatus = 0;

            string orderTags = string.Empty;
            string remark = string.Empty;

            strOrderID = _strOrderID;
            // Session["memberID"] must be present here; ToString on a missing entry throws.
            strMemberID = Session["memberID"].ToString();
            strCarriageType = purchaseInfo["deliveryID"].ToString();
            strPaymentType = purchaseInfo["paymentID"].ToString();

            double dWeight = getWeight();

            // Postage is recomputed with the SQL weight from getWeight and the same fee rules used
            // for the confirmation display.
            dcCarriageSum = getCarriage(commonFunction.getCountry(addressBookObj.Country),dWeight);             //运费
            dcProductsSum = getTotal();             //产品总计
            dcAdjustSum = 0;
            dcTaxSum = 0;
            dcInsuranceFee = 0;
            dcHandlingCharge = 0;
            dcCouponSum = 0;                        //优惠券

            dtOrderDate = DateTime.Now;						//下单日期
            strOrderIP = Request.UserHostAddress.Trim();	//下单IP
            //获取IP所在地
            IPCategoryBLL ipBLLObj = new IPCategoryBLL();
            // The client address is mapped to a location text by IPCategoryBLL and stored with the
            // order.
            strOrderIPLocation = ipBLLObj.GetIPLocation(Request.UserHostAddress); //IP所在地

            isNew = true;
            // New orders start flagged as new and not trash, with order, pay and shipping status
            // all 0.
            orderStatus = 0;			//订单状态
            payStatus = 0;				//支付状态
            isTrash = false;
            shippingStatus = 0;  //发货状态

            orderTags = "";
            remark = tbRemark.Text.Trim();

            OrderObj.OrderID = strOrderID;
            OrderObj.MemberID = strMemberID;
            OrderObj.FirstName =addressBookObj.FirstName.Trim();
            OrderObj.MiddleName = addressBookObj.MiddleName.Trim();
            OrderObj.LastName = addressBookObj.LastName.Trim();
            OrderObj.Country = addressBookObj.Country.Trim();
            OrderObj.State = addressBookObj.State.Trim();
            OrderObj.City = addressBookObj.City.Trim();
            OrderObj.Address = addressBookObj.Address.Trim();
            OrderObj.Phone = addressBookObj.Phone.Trim();
            OrderObj.Zip = addressBookObj.Zip.Trim();
            OrderObj.DeliveryID = strCarriageType;
            OrderObj.PaymentID = strPaymentType;
            OrderObj.CarriageSum = dcCarriageSum;
            OrderObj.ProductsSum = dcProductsSum;
            // AdjustSum holds the negated adjustment, which is 0 while dcAdjustSum is 0.
            OrderObj.AdjustSum = 0 - dcAdjustSum;
            OrderObj.TaxSum = dcTaxSum;
            OrderObj.InsuranceFee = dcInsuranceFee;
            OrderObj.HandlingCharge = dcHandlingCharge;
            OrderObj.VoucherID = "";
            OrderObj.CouponSum = dcCouponSum;
            OrderObj.OrderDate = dtOrderDate;
            OrderObj.AppointDate = strAppointDate;
            OrderObj.OrderIP = strOrderIP;
            OrderObj.OrderIPLocation = strOrderIPLocation;
            OrderObj.IsNew = isNew;
            OrderObj.OrderStatus = orderStatus;
            OrderObj.PayStatus = payStatus;
            OrderObj.IsTrash = isTrash;
            OrderObj.ShippingStatus = shippingStatus;
            OrderObj.OrderTags =orderTags;
            OrderObj.Remark = remark;
            OrderObj.NotePad = "";
            OrderObj.EMail = addressBookObj.EMail;    
        }

        //下一步
        protected void ibtnNext_Click(object sender, ImageClickEventArgs e)
        {
            // Builds every record before opening the transaction, then writes them together so the
            // order, its lines, the note, the log entry and the cart deletion commit or roll back
            // as one unit.
            string strMsg = string.Empty;				//错误提示
            // The yyMMddHHmmssffff timestamp gives 16 digits and BuildRandomStr(4) adds four more,
            // for a 20-character order ID.
            string strOrderID = DateTime.Now.ToString("yyMMddHHmmssffff") + BuildRandomStr(4);

            List<OrderProducts> orderList = new List<OrderProducts>();
            OrderBLL orderBLL = new OrderBLL();
            OrderProductsBLL orderProBLL = new OrderProductsBLL();
            Order orderObj = new Order();

            OrderNoteBLL noteBLLObj = new OrderNoteBLL();
            OrderNote noteObj = new OrderNote();
        
            string remark = tbRemark.Text.Trim();
       
            //留言
            noteObj.AdminID = Session["memberID"].ToString();
            noteObj.NoteContent = remark;
            noteObj.NoteDate = DateTime.Now;
            noteObj.NoteTitle = "";
            noteObj.OrderID =  strOrderID;

            //获取订单产品列表
            GetOrderList(orderList, strOrderID);
            GetOrder(orderObj, strOrderID); //提交订单

            OrderLog aLogInfo = new OrderLog();
            aLogInfo.OrderID = orderObj.OrderID;
            aLogInfo.LogDate = System.DateTime.Now;
            aLogInfo.LogContent = "订单创建";
            aLogInfo.Handler = Session["memberID"].ToString().Trim();

            TransactionManager tran = new TransactionManager();
            bool success = false;
            try
            {
                tran.BeginTransaction();
                orderBLL.Insert(tran, orderObj);
                orderProBLL.Insert(tran, orderList);

                // A note row is written only when the member typed a remark.
                if (!remark.IsNullOrEmpty())
                {
                    noteBLLObj.Insert(tran, noteObj);
                }

                // Deleting the cart inside the same transaction keeps a rolled-back order from
                // emptying the cart.
                clearCart(tran);

                orderLogBLL.Insert(tran, aLogInfo);

                tran.Commit();
                success = true;


                // After commit, when Application["Jxcurl"] is set, the order is also passed to
                // commonFunction.addOrder with URL-encoded fields; its exceptions are caught just
                // below, so the stored order and the redirect are unaffected.
                string cmdJxc = (Application["Jxcurl"] ?? "").ToString();
                if (!cmdJxc.IsNullOrEmpty())
                {
                    string rowJxc = string.Empty;

                    try
                    {                    
                        {
                            String orderID = Server.UrlEncode(orderObj.OrderID);
                            String customerID = Server.UrlEncode(orderObj.MemberID);
                            int sourceType = 2;
                            String paymentMethod = Server.UrlEncode(orderObj.PaymentID);
                            String country = Server.UrlEncode(commonFunction.getCountry(orderObj.Country));
                            String province = Server.UrlEncode(orderObj.State);
                            String city = Server.UrlEncode(orderObj.City);
                            String district = "";
                            String addr = Server.UrlEncode(orderObj.Address);
                            String zip = Server.UrlEncode(orderObj.Zip);
                            String name = orderObj.FirstName;
                            if (!orderObj.MiddleName.IsNullOrEmpty())
                            {
                                name += "." + orderObj.MiddleName;
                            }
                            name += "." + orderObj.LastName;
                            // Name parts are joined with dots and outer dots trimmed; example:
                            // first Ann, no middle name, last Lee gives Ann.Lee.
                            String contactPerson = Server.UrlEncode(name.Trim('.'));
                            String telephone = Server.UrlEncode(orderObj.Phone);
                            String email = Server.UrlEncode(orderObj.EMail);
                            String mobile = "";
                            String taobaoUser = "";//买家淘宝名   
                            String taobaoOrderID = "";//淘宝交易单号
                            String deliveryType = Server.UrlEncode(orderObj.DeliveryID);
                            Decimal postage = orderObj.CarriageSum;
                            Decimal discount = orderObj.CouponSum;
                            // remark is overwritten with the encoded text only after the note has
                            // been written with the raw text.
                            remark = Server.UrlEncode(orderObj.Remark);

                            String shopRemark = "";
                            int canEdit = 0;
                            String shop = Server.UrlEncode(Application["siteName"].ToString());
                            Decimal bankCost = 0;
                            int agentCost = 1;
                            // Application["isMessage"] must hold a bool for the unboxing cast.
                            bool isMessage = (bool)Application["isMessage"];                       

                            commonFunction.addOrder(orderID, customerID, sourceType, paymentMethod, country, province, city,
                                district, addr, zip, contactPerson, telephone, email, mobile, taobaoUser, taobaoOrderID, deliveryType,
                                postage, discount, remark, shopRemark, canEdit, shop, bankCost, agentCost, isMessage, orderList);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The error text is kept in a local and not rethrown, so a forwarding
                        // failure does not reach the rollback below.
                        rowJxc = rowJxc + "\r\n" + ex.Message;
                    }
                }
            }
            catch
            {
                // Any failure inside the transaction rolls it back and sends the visitor to
                // sysmessage.aspx with id 6.
                tran.Rollback();
                success = false;
                strMsg = "sysmessage.aspx?id=" + 6.ToString();
            }

            if (success == true)
            {            
                Hashtable OrderMessage = new Hashtable();
                // Gross = products + carriage + handling + adjustment + insurance + tax − coupon;
                // with the zeros set in GetOrder it is products plus carriage, e.g. 100 + 19 =
                // 119.
                decimal totalOrder = orderObj.ProductsSum + orderObj.CarriageSum + orderObj.HandlingCharge + orderObj.AdjustSum + orderObj.InsuranceFee + orderObj.TaxSum - orderObj.CouponSum;
                OrderMessage.Add("orderID", strOrderID);
                OrderMessage.Add("grossAmount", totalOrder);
                OrderMessage.Add("paymentID", purchaseInfo["paymentID"]);
                OrderMessage.Add("paymentName", purchaseInfo["paymentName"]);
                OrderMessage.Add("isOrder", true);
                // Order ID, gross amount and payment choice are left in the session under
                // orderMessage for the following page.
                Session["orderMessage"] = OrderMessage;

                // The cart cache written by GetCartList is dropped once the order is stored.
                Session.Remove("cartDataTable");
                Session.Remove("cartAmount");
                purchaseInfo.Remove("purchaseInfo");

                string managerPhone = Application["managerMobil"].ToString();
                // Application["newOrderSms"] must hold a bool; the SMS goes out only when it is
                // true and a manager number is configured.
                if ((bool)Application["newOrderSms"] == true && managerPhone!="") {
                    //发送短信通知管理员
                    smsPost.SendMsg( managerPhone, Server.UrlEncode("有新订单来了,订单号:") + strOrderID, "UTF-8");
                }

                //支付方式
                PaymentBLL paymentBLLobj = new PaymentBLL();
                Payment paymentObj = new Payment();
                // The chosen payment record supplies InterfaceMode, which names the page under
                // payment/ that the visitor is sent to.
                paymentBLLobj.Find(paymentObj, "paymentID='" + Convert.ToString(purchaseInfo["paymentID"]).Replace("'", "''") + "'");
            
                //如果使用IPS支付
                if (paymentObj.InterfaceMode == "IPSPay")
                {
                    // For IPSPay the billing-address checkbox state is kept in the session as
                    // copyShippingAddress.
                    Session["copyShippingAddress"] = chkBillAddress.Checked;
                }

                strMsg = "payment/" + paymentObj.InterfaceMode + ".aspx";
            }

            // strMsg is set on both the failure and the success path before this redirect.
            Response.Redirect(strMsg);
        }

        /// <summary>
        /// 随机生成字符串
        /// </summary>
        /// <param name="length">产生字符串的长度</param>
        /// <returns>随机生成的字符串</returns>
        public string BuildRandomStr(int length)
        {
            // Random is seeded from the clock; Next() gives a non-negative int of up to 10 digits,
            // cut to its first length digits or left-padded with zeros; example: length 4 turns
            // 1234567890 into 1234 and 57 into 0057.
            Random rand = new Random();
            //生成随机数字
            int randNum = rand.Next();
            //返回随机数字的字符串形式，如果位数未达到长度要求，做如下处理
            //1、如果长度小于随机数字字符串，去指定长度的左子串
            //2、如果长度大于随机数字字符串，在字符串左侧补0
            string retStr = randNum.ToString();
            if (retStr.Length > length)
            {
                retStr = retStr.Substring(0, length);
            }
            else if (retStr.Length < length)
            {
                for (int i = length - retStr.Length; i > 0; i--)
                {
                    retStr = retStr.Insert(0, "0");
                }
            }
            return retStr;
        }
    }
}
