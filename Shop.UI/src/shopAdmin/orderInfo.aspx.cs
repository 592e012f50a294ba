/*
 * Drives an admin order-detail page. On first load it reads the order ID from the query string,
 * escapes it, and fills nine tabs with order, member, payment, shipping, return, account and note
 * data. Each postback runs one handler that records a receipt, refund, shipment, return, note or
 * status change. The money and goods handlers validate form input, build records and write them in
 * one transaction, then store a tab number in Session["currDiv"] and redirect to the same URL.
 * Page_Load consumes that session value to reopen the right tab. The handlers rely on totals and
 * IDs that the first load left in labels and a hidden field.
 */
#region NameSpace
using System;
using Common.Utility;
using System.Data;
using System.Collections.Generic;

using Shop.Model;
using Shop.BLL;
#endregion

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Shop.UI.shopAdmin
{
    public partial class orderInfo : adminPageBase
    {
        public int noteNum = 0;
        #region 加载页面

        /// <summary>
        /// 加载
        /// </summary> 
        ///
        protected void Page_Load(object sender, EventArgs e)
        {            
            // Everything below runs only on a first GET, including the GET caused by each
            // handler's redirect. On postbacks the controls keep their values from view state, and
            // the handlers read those values back: litOrderID, lblPaidSum, hidMemberID and the
            // repeater rows.
            if (Page.IsPostBack == false)
            {
                // Must run before initShipping, which selects the order's delivery method in
                // DDLDeliveryID and so needs that list already filled.
                initDdl();

                // A missing id becomes an empty string. sqlSafe doubles quotes and backslashes
                // because every init method below places this value inside a single-quoted SQL
                // filter; for example a'b becomes a''b.
                string strOrderID = sqlSafe(Request.QueryString["id"] ?? "");
                initShipping(strOrderID);
                initReturnShipping();
                // Besides the totals, this writes the order ID into litOrderID and litOrderIDRed,
                // which the save handlers later read back as the order key.
                initPaidSumAndRefundSum(strOrderID);
                initOrderLog(strOrderID);
                // Besides filling the order tab, this stores the member ID in hidMemberID and
                // loads the member's profile and first account page. It also disables every action
                // button for orders in status 2, 3 or 4.
                initOrder(strOrderID);
                initReceiptHistory(strOrderID);
                initRefundHistory(strOrderID);
                initShippingHistory(strOrderID);                
                initShippingProduct(strOrderID);
                initReturnHistory(strOrderID);
                initReturnProduct(strOrderID);
                initNote(strOrderID);
                // The date boxes get an HTML readonly attribute instead of the TextBox ReadOnly
                // property. The browser blocks typing, yet the posted value is still read on
                // postback. An empty box makes the handlers use the current time.
                tbRefundDate.Attributes.Add("readonly", "readonly");
                tbReceiptDate.Attributes.Add("readonly", "readonly");
                tbShippingDate.Attributes.Add("readonly", "readonly");
                tbReturnDate.Attributes.Add("readonly", "readonly");
                //--初始化标签状态--//
                if (Session["currDiv"] != null)
                {
                    // Handlers set currDiv just before redirecting. It is read once here and
                    // removed, so a later plain reload falls back to tab 1. The text goes through
                    // Extensions.ToInt, and any number outside 1 to 9 leaves no tab marked by
                    // setCurrentItem.
                    setCurrentItem(Extensions.ToInt(Session["currDiv"].ToString()));
                    Session.Remove("currDiv");
                }
                else
                {
                    // Default tab when no handler asked for another one.
                    setCurrentItem(1);
                }
            }
            // Runs on every request, postbacks included, after any first-load work.
            showMessageBox();
        }
        #endregion

        #region 设置权限管理ID
        /// <summary>
        /// 设置权限管理ID
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            // adminPowerID is assigned after the base PreInit has run, still before Load and the
            // event handlers.
            base.OnPreInit(e);
            adminPowerID = "p1";            
        }
        #endregion

        #region SQL字符转义
        /// <summary>
        /// 转义拼入SQL字符串的值
        /// </summary>
        private static string sqlSafe(string value)
        {
            // Null passes through unchanged; only non-null text is rewritten.
            if (value == null)
            {
                return value;
            }
            // Backslashes are doubled, then each single quote becomes two: O'Neil becomes O''Neil
            // and a\b becomes a\\b. The result is meant to sit between single quotes in a filter
            // string.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
        #endregion

        #region 初始化下拉框
        /// <summary>
        /// Fills the receipt and refund payment-type lists and the two delivery-method lists. It
        /// runs only on first load; after that the items live in view state.
        /// </summary>
        private void initDdl()
        {
            // Index 0 is a placeholder with value "0", and lbtnSaveReceipt_Click rejects
            // SelectedIndex 0. The other items use their display text as value, and that text is
            // stored as the bill's payment type. The value "预存款支付" also makes the save handler
            // deduct the member's deposit balance.
            ddlPayType.Items.Add(new ListItem("选择收款方式", "0"));
            ddlPayType.Items.Add(new ListItem("线下支付", "线下支付"));
            ddlPayType.Items.Add(new ListItem("预存款支付", "预存款支付"));
            ddlPayType.Items.Add(new ListItem("电汇支付", "电汇支付"));
            ddlPayType.Items.Add(new ListItem("邮汇支付", "邮汇支付"));
            ddlPayType.Items.Add(new ListItem("银行转账", "银行转账"));
            ddlPayType.Items.Add(new ListItem("支票支付", "支票支付"));
            ddlPayType.Items.Add(new ListItem("其他方式", "其他方式"));

            // Same entries for refunds. lbtnSaveRefund_Click rejects index 0 and credits the
            // member's deposit balance when "预存款支付" is chosen.
            ddlPayTypeRef.Items.Add(new ListItem("选择退款方式", "0"));
            ddlPayTypeRef.Items.Add(new ListItem("线下支付", "线下支付"));
            ddlPayTypeRef.Items.Add(new ListItem("预存款支付", "预存款支付"));
            ddlPayTypeRef.Items.Add(new ListItem("电汇支付", "电汇支付"));
            ddlPayTypeRef.Items.Add(new ListItem("邮汇支付", "邮汇支付"));
            ddlPayTypeRef.Items.Add(new ListItem("银行转账", "银行转账"));
            ddlPayTypeRef.Items.Add(new ListItem("支票支付", "支票支付"));
            ddlPayTypeRef.Items.Add(new ListItem("其他方式", "其他方式"));

            DeliveryManagerBLL bll = new DeliveryManagerBLL();
            DataTable dt = new DataTable();
            // One table from DeliveryManagerBLL feeds both the shipping and the return delivery
            // lists. Each shows deliveryName and posts deliveryID.
            dt = bll.GetDataTable();
            //发货单
            DDLDeliveryID.DataSource = dt;
            DDLDeliveryID.DataTextField = "deliveryName";
            DDLDeliveryID.DataValueField = "deliveryID";
            DDLDeliveryID.DataBind();
            // The placeholder is inserted after DataBind, because binding rebuilds the item list
            // and would drop an item added before it. checkShippingData rejects index 0.
            DDLDeliveryID.Items.Insert(0, new ListItem("请选择配送方式", "0"));
            //退货单
            ddlDeliveryIDRtn.DataSource = dt;
            ddlDeliveryIDRtn.DataTextField = "deliveryName";
            ddlDeliveryIDRtn.DataValueField = "deliveryID";
            ddlDeliveryIDRtn.DataBind();
            // Same placeholder for the return form, checked by checkReturnData.
            ddlDeliveryIDRtn.Items.Insert(0, new ListItem("请选择配送方式", "0"));
        }
        #endregion

        #region 初始化收发货表单
          /// <summary>
          /// Pre-fills the shipment form's recipient fields, delivery method and insurance fee from
          /// the stored order, so an admin only edits what differs. lbtnSaveShipp_Click later
          /// copies these boxes into the shipping bill.
          /// </summary>
          private void initShipping(string strOrderID)
        {
            OrderBLL bll = new OrderBLL();
            Order m = new Order();
            // Find fills m in place from the row matching the filter, and the following lines read
            // its properties directly.
            bll.Find(m, "OrderID='" + strOrderID + "'");
            //订单信息
            tbFirstName.Text = m.FirstName.Trim();
            tbLastName.Text = m.LastName.Trim();
            tbAddress.Text = m.Address;
            tbZip.Text = m.Zip.Trim();
            tbPhone.Text = m.Phone.Trim();
            // Needs DDLDeliveryID to already hold the order's delivery ID among its items, which
            // initDdl provides.
            DDLDeliveryID.SelectedValue = m.DeliveryID;
            // Formatted with two decimals, e.g. 5 shows as 5.00. checkShippingData later tests
            // this text with IsMoney and a length limit of 8.
            tbInsuranceFee.Text = m.InsuranceFee.ToString("0.00");
        }
          /// <summary>
          /// 初始化退货人表单
          /// </summary>
          private void initReturnShipping()
          {
              // Pre-fills the return-recipient fields with the shop's own contact data from the
              // SiteBaseInfo row selected by GUIDCode=1. The fields stay empty when no phone was
              // loaded.
              SiteBaseInfoBLL bll = new SiteBaseInfoBLL();
              SiteBaseInfo mod = new SiteBaseInfo();
              bll.Find(mod, "GUIDCode=1");
              if (mod != null && mod.ShopTel != null)
              {
                  tbReturnTel.Text = mod.ShopTel.Trim();
                  tbReturnMobi.Text = mod.ShopMobi.Trim();
                  tbReturnZip.Text = mod.ShopZip.Trim();
                  tbReturnAddress.Text = mod.ShopAddress.Trim();
              }
          }
        #endregion

          #region 页面初始化
          /// <summary>
          /// 初始化总收款与退款额及订单商品信息
          /// </summary>
          /// <param name="strOrderID">订单号</param>
          private void initPaidSumAndRefundSum(string strOrderID)
          {
              // Both totals start at zero and are replaced by the SUM queries below.
              decimal paid = 0;
              decimal refund = 0;
              // Adds up every receipt bill recorded for the order. lblPaidSum holds the result for
              // the receipt tab's over-payment check.
              string strSQL = "select sum(receiptAmount) from shop_receiptBill where orderID='" + strOrderID + "'";
              // The scalar result is turned into text and then into a decimal by
              // Extensions.ToDecimal.
              paid = Extensions.ToDecimal(new ReceiptBillBLL().ExecuteScalar(strSQL).ToString());
              lblPaidSum.Text = paid.ToString("0.00");

              // Adds up every refund bill for the order for display in litRefundSum.
              strSQL = "select sum(refundSum) from shop_refundBill where orderID='" + strOrderID + "'";
              refund = Extensions.ToDecimal(new RefundBillBLL().ExecuteScalar(strSQL).ToString());
              litRefundSum.Text = refund.ToString("0.00");

              // The refund tab gets its own copies of the paid and refunded totals.
              // lbtnSaveRefund_Click reads lblPaidSumRef and lblRefundSumRef, while
              // lbtnSaveReceipt_Click reads lblPaidSum and lblOrderSum. All are values from page
              // load, not re-queried at save time.
              lblPaidSumRef.Text = lblPaidSum.Text;
              lblRefundSumRef.Text = litRefundSum.Text;

              OrderPayDelViewBLL bll = new OrderPayDelViewBLL();
              OrderPayDelView m = new OrderPayDelView();
              // GrossAmount from the order view is the order total that caps the sum of receipts.
              bll.Find(m, "orderID='" + strOrderID + "'");
              // Both order-ID labels get the escaped ID. The handlers splice these label texts
              // into SQL and copy them into new records.
              litOrderID.Text = strOrderID;
              lblOrderSum.Text = m.GrossAmount.ToString("0.00");
              litOrderIDRed.Text = strOrderID;
              lblOrderSumRef.Text = lblOrderSum.Text;
          }

          /// <summary>
          /// 初始化会员信息
          /// </summary>
          /// <param name="strMemberID">会员ID</param>
          private void initUserInfo(string strMemberID)
          {
              // Fills the member summary for the member ID that initOrder found on the order.
              MembLeveInfo_viewBLL bll = new MembLeveInfo_viewBLL();
              MembLeveInfo_view m = new MembLeveInfo_view();
              bll.Find(m, "memberID='" + strMemberID + "'");
              litMemberID.Text = strMemberID;
              litEmail.Text = m.MemberEmail;
              litLeve.Text = m.LevelName;
              // Uses the default DateTime format of the server's culture.
              litRegDate.Text = m.RegisterDate.ToString();
              litName.Text = m.RealName;
              //QQ
              if (!m.QQ.IsNullOrEmpty())
              {
                  // The handle is URL-encoded for its place in a query string, then
                  // attribute-encoded because it sits inside single-quoted href and src
                  // attributes. The assembled markup is written into the literal as is.
                  string strQQ = HttpUtility.HtmlAttributeEncode(HttpUtility.UrlEncode(m.QQ.Trim()));
                  litQQ.Text = "<a target='blank' href='tencent://message/?uin=" + strQQ + "&Site=jaltara.com&Menu=yes'><img border='0' src='http://wpa.qq.com/pa?p=1:" + strQQ + ":46' alt='点击这里与本人进行QQ会话' /></a>";
              }
              //旺旺
              if (!m.Ww.IsNullOrEmpty())
              {
                  // Same two-step encoding for the Ww handle, which appears in both the link and
                  // the image source.
                  string strWw = HttpUtility.HtmlAttributeEncode(HttpUtility.UrlEncode(m.Ww.Trim()));
                  litWW.Text = "<a target='_blank' href='http://amos.im.alisoft.com/msg.aw?v=2&uid=" + strWw + "&site=cntaobao&s=1&charset=utf-8' ><img border='0' src='http://amos.im.alisoft.com/online.aw?v=2&uid=" + strWw + "&site=cntaobao&s=1&charset=utf-8' alt='点击这里给我发消息' /></a>";
              }
              litMemTel.Text = m.RealTel;
              litMemMobile.Text = m.MobilCode;
          }

          /// <summary>
          /// 初始化事件日志
          /// </summary>
          /// <param name="strOrderID">订单号</param>
          private void initOrderLog(string strOrderID)
          {
              // Loads all log rows for the order, oldest first, into repOrderLog without paging.
              OrderLogBLL bll = new OrderLogBLL();
              DataTable dt = new DataTable();
              dt = bll.GetDataTable("orderID='" + strOrderID + "'", "logDate asc");
              repOrderLog.DataSource = dt;
              repOrderLog.DataBind();

          }

          /// <summary>
          /// 初始化账户记录
          /// </summary>
          /// <param name="strMemberID">会员ID</param>
          private void initAccount(string strMemberID)
          {
              // Shows the first page of the member's account movements, 20 rows per page, oldest
              // first.
              AccountBLL bll = new AccountBLL();
              DataTable dt = new DataTable();
              string strWhere = string.Empty;
              string strOrder = string.Empty;
              strWhere = "memberID='" + strMemberID + "'";
              strOrder = "occurTime asc";
              int nCurPa = 1;
              int nPageCount = 0;
              int pageSize = 20;
              // GetPageDataTable returns the rows for page nCurPa and reports a count through the
              // out parameter. That count is handed to the pager as its RecordCount.
              dt = bll.GetPageDataTable(strWhere, pageSize, nCurPa, out nPageCount, strOrder);
              repAccount.DataSource = dt;
              repAccount.DataBind();
              // With RecordCount and PageSize set, the pager can build its page links.
              // netPageOrder_PageChanged repeats this query for later pages.
              this.netPageOrder.RecordCount = nPageCount;
              this.netPageOrder.PageSize = pageSize;
          }

          /// <summary>
          /// 初始化订单信息
          /// </summary>
          /// <param name="strOrderID">订单号</param>
          private void initOrder(string strOrderID)
          {
              // Reads the same order view as initPaidSumAndRefundSum, this time for the display
              // fields, and then the order's product lines.
              OrderPayDelViewBLL bll = new OrderPayDelViewBLL();
              OrderPayDelView m = new OrderPayDelView();
              bll.Find(m, "orderID='" + strOrderID + "'");

              OrderProductsViewBLL productBll = new OrderProductsViewBLL();
              DataTable productTable= new DataTable();
              productTable = productBll.GetDataTable("orderID='" + strOrderID + "'");

              // Name, address, city, state, zip, phone and remark are HTML-encoded before going
              // into the literals. The delivery, payment, date and IP fields below are written as
              // stored.
              litFirstName.Text = HttpUtility.HtmlEncode(m.FirstName.Trim());
              litLastName.Text = HttpUtility.HtmlEncode(m.LastName.Trim());
              litAddress.Text = HttpUtility.HtmlEncode(m.Address);
              litCity.Text = HttpUtility.HtmlEncode(m.City.Trim());
              litState.Text = HttpUtility.HtmlEncode(m.State.Trim());
              // litCountry1 is a list control that maps the stored country value to a display
              // text. Setting SelectedValue picks the matching item, and that item's Text goes
              // into litCountry.
              litCountry1.SelectedValue = m.Country.Trim();
              litCountry.Text = litCountry1.SelectedItem.Text;
              litZip.Text = HttpUtility.HtmlEncode(m.Zip.Trim());
              litPhone.Text = HttpUtility.HtmlEncode(m.Phone.Trim());
              litDelivery.Text = m.DeliveryName;
              litPayment.Text = m.PaymentName;
              litOrderDate.Text = m.OrderDate.ToString();
              // Shows the IP followed by its location in parentheses.
              litIP.Text = m.OrderIP + "(" + m.OrderIPLocation + ")";
              litAppoint.Text = m.AppointDate.ToString();
              litGrossAmount.Text = m.GrossAmount.ToString("0.00");
              litRemark.Text = HttpUtility.HtmlEncode(m.Remark);
              repOrderProduct.DataSource = productTable;
              repOrderProduct.DataBind();

              // hidMemberID keeps the member ID across postbacks. The deposit branches of the
              // receipt and refund handlers and the account pager read it from there.
              hidMemberID.Value = m.MemberID;
              initAccount(hidMemberID.Value.Trim());
              initUserInfo(hidMemberID.Value.Trim());
              //--禁用操作--//
              if (m.OrderStatus == 2 || m.OrderStatus == 3 || m.OrderStatus == 4)
              {
                  LinkButton1.Enabled = false;
                  LinkButton2.Enabled = false;
                  lbtnSaveReceipt.Enabled = false;
                  lbtnSaveRefund.Enabled = false;
                  lbtnSaveShipp.Enabled = false;
                  lbtnSaveReturn.Enabled = false;
              }
              // Only status 2 and status 4 get a stamp image; 3 and any other value hide the
              // stamp.
              if (m.OrderStatus == 2)
              {
                  orderStamp.ImageUrl = "./images/stamp_cancel.gif";
              }//订单已作废
              else if (m.OrderStatus == 4)
              {
                  orderStamp.ImageUrl = "./images/stamp_complete.gif";
              }//订单已完成
              else
              {
                  orderStamp.Visible = false;
              }//订单默认状态 
          }
         
          /// <summary>
          /// 初始化收款单历史记录
          /// </summary>
          /// <param name="strOrderID">订单号</param>
          private void initReceiptHistory(string strOrderID)
          {
              // Receipt history, oldest first. The whole section is hidden when the order has no
              // receipts.
              ReceiptBillBLL bll = new ReceiptBillBLL();
              DataTable dt = new DataTable();
              dt = bll.GetDataTable("orderID='" + strOrderID + "'", "ReceiptDate asc");
              repReceipt.DataSource = dt;
              repReceipt.DataBind();
              if (dt.Rows.Count == 0)
              {
                  phReceiptHistory.Visible = false;
              }
          }

          /// <summary>
          /// 初始化退款单历史记录
          /// </summary>
          /// <param name="strOrderID">订单号</param>
          private void initRefundHistory(string strOrderID)
          {
              // Refund history, oldest first, hidden when empty.
              RefundBillBLL bll = new RefundBillBLL();
              DataTable dt = new DataTable();
              dt = bll.GetDataTable("orderID='" + strOrderID + "'", "RefundDate asc");
              reprefundHistory.DataSource = dt;
              reprefundHistory.DataBind();
              if (dt.Rows.Count == 0)
              {
                  phRefundHistory.Visible = false;
              }
          }

          /// <summary>
          /// 初始化发货单历史记录
          /// </summary>
          /// <param name="strOrderID">订单号</param>
          private void initShippingHistory(string strOrderID)
          {
              // Shipments from the shipping-bill view, oldest first, hidden when empty.
              ShippingBillViewBLL bll = new ShippingBillViewBLL();
              DataTable dt = new DataTable();
              dt = bll.GetDataTable("orderID='" + strOrderID + "'", "ShippingDate asc");
              repShippingHistory.DataSource = dt;
              repShippingHistory.DataBind();
              if (dt.Rows.Count == 0)
              {
                  phShippingHistory.Visible = false;
              }
          }

          /// <summary>
          /// 初始化已发货商品记录
          /// </summary>
          /// <param name="strOrderID">订单号</param>
          private void initShippingProduct(string strOrderID)
          {
              // Binds the order's lines to repOrderShipping. lbtnSaveShipp_Click reads each row's
              // product ID, bought and sent quantities, and the typed tbShipCount from this
              // repeater.
              OrderProductsViewBLL bll = new OrderProductsViewBLL();
              DataTable dt = new DataTable();
              dt = bll.GetDataTable("orderID='" + strOrderID + "'");
              repOrderShipping.DataSource = dt;
              repOrderShipping.DataBind();
          }

          /// <summary>
          /// 初始化退货单历史记录
          /// </summary>
          /// <param name="strOrderID">订单号</param>
          private void initReturnHistory(string strOrderID)
          {
              // Return bills, oldest first, hidden when empty.
              ReturnBillViewBLL bll = new ReturnBillViewBLL();
              DataTable dt = new DataTable();
              dt = bll.GetDataTable("orderID='" + strOrderID + "'", "ReturnDate asc");
              repReturnHistory.DataSource = dt;
              repReturnHistory.DataBind();
              if (dt.Rows.Count == 0)
              {
                  phReturnHistory.Visible = false;
              }
          }

          /// <summary>
          /// 初始化订单商品信息
          /// </summary>
          /// <param name="strOrderID">订单号</param>
          public void initReturnProduct(string strOrderID)
          {
              // Binds the same order lines again, this time to RepShipping for the return tab.
              // lbtnSaveReturn_Click reads the sent and already-returned quantities and the typed
              // tbShipCount from each row.
              OrderProductsViewBLL bll = new OrderProductsViewBLL();
              RepShipping.DataSource = bll.GetDataTable("orderID='" + strOrderID + "'");
              RepShipping.DataBind();
          }

          /// <summary>
          /// 初始化管理员留言
          /// </summary>
          public void initNote(string strOrderID)
          {
              // Admin notes for the order, oldest first. The note block is hidden when there are
              // none.
              string strWhere = string.Empty;
              DataTable dt = new DataTable();
              OrderNoteBLL bll = new OrderNoteBLL();
              strWhere = "orderID='" + strOrderID + "'";
              dt = bll.GetDataTable(strWhere, "noteDate asc");
              repNote.DataSource = dt;
              repNote.DataBind();
              if (dt.Rows.Count == 0)
              {
                 orderNoteDiv.Visible = false;
              }
          }
          #endregion

          #region 页面交互事件
          /// <summary>
          /// 保存收款单
          /// </summary>
          protected void lbtnSaveReceipt_Click(object sender, EventArgs e)
          {
              // The order key and totals come from labels filled at page load.
              // Extensions.ToDecimal converts the typed receipt and the two label totals.
              string strOrderID = litOrderID.Text.Trim();
              decimal receiptAmount = Extensions.ToDecimal(tbReceipt.Text);
              decimal paidSum = Extensions.ToDecimal(lblPaidSum.Text);
              decimal orderSum = Extensions.ToDecimal(lblOrderSum.Text);
              bool flag = false;
              // All three checks run, so each field gets its own message. When both the format
              // check and the range check fail, the range message replaces the format one on
              // lblReceipt.
              if (Extensions.IsMoney(tbReceipt.Text) == false)
              {
                  lblReceipt.Text = "*格式不对";
                  flag = true;
              }
              // The receipt must be at least 1 and must not push the total received past the order
              // total. With an order of 100.00 and 60.00 already paid, 40.00 passes, 50.00 fails
              // (110 > 100), and 0.50 fails.
              if (receiptAmount + paidSum > orderSum || receiptAmount < 1)
              {
                  lblReceipt.Text = "*收款金额必须大于0，小于订单金额";
                  flag = true;
              }
              if (ddlPayType.SelectedIndex == 0)
              {
                  lblPayType.Text = "*请选择收款方式";
                  flag = true;
              }
              // Reopens the receipt tab (3) so the messages are visible, and saves nothing.
              if (flag)
              {
                  setCurrentItem(3);
                  return;
              }
              // payStatus becomes 2 when this receipt completes the total and 1 when some amount
              // remains. With order 100 and paid 60, a receipt of 40 gives 100 and status 2; a
              // receipt of 30 gives 90 and status 1.
              int payStatus = 0;
              
              if (orderSum == paidSum + receiptAmount)//结算完成
              {
                  payStatus = 2;
              }
              else if (orderSum > paidSum + receiptAmount)//未付足
              {
                  payStatus = 1;
              }

              ReceiptBillBLL rBillBll = new ReceiptBillBLL();
              OrderLogBLL logBll = new OrderLogBLL();
              ReceiptBill rbill = new ReceiptBill();
              OrderLog logmod = new OrderLog();
              OrderBLL orderView = new OrderBLL();
              AccountBLL accountBLL = new AccountBLL();
              PayLogBLL operBll = new PayLogBLL();
              PayLog operation = new PayLog();

              // The pay log records this receipt as ReceiptSum with a zero RefundSum.
              operation.PayDate = DateTime.Now;
              operation.ReceiptSum = receiptAmount;
              operation.RefundSum = 0;
              // The remark names the member, the amount in the current culture's currency format,
              // the order and the admin from Session["adminID"].
              operation.Remark = "收款("+litMemberID.Text+"," + receiptAmount.ToString("C") + "),订单("+litOrderID.Text+"),操作人员(" + Session["adminID"].ToString() + ")";
              //初始化收款单
              rbill.OrderID = litOrderID.Text.Trim();
              rbill.ReceiptAmount = Extensions.ToDecimal(tbReceipt.Text);
              rbill.PaymentType = ddlPayType.SelectedValue;
              rbill.Remark = tbResume.Text.Trim();
              rbill.Receipter = Session["adminID"].ToString();
              if (Extensions.IsNullOrEmpty(tbReceiptDate.Text))
              {
                  rbill.ReceiptDate = DateTime.Now;
              }
              else
              {
                  rbill.ReceiptDate = Extensions.ToDateTime(tbReceiptDate.Text);
              }
              rbill.BookDate = DateTime.Now;
              // The bill ID is "sk" followed by the current time down to five fractional-second
              // digits. The order log below quotes it.
              rbill.ReceiptBillID = "sk" + DateTime.Now.ToString("yyMMddHHmmssfffff");
              rbill.Handler = Session["adminID"].ToString();//经手人
              // Fixed defaults for a manual receipt: empty invoice title, account and transaction
              // number, zero fee, not complete, not trashed.
              rbill.InvoiceTitle = "";//发票抬头暂时为空
              rbill.IsComplete = false;//默认确认标识为0
              rbill.IsTrash = false;//默认为未删除
              rbill.Poundage = 0;//手续费
              rbill.ReceiptAccount = "";//收款账户
              rbill.TxID = "";//交易号
              rbill.Receipter = litMemberID.Text.Trim();
              //初始化操作日志
              logmod.OrderID = litOrderID.Text;
              logmod.LogDate = DateTime.Now;
              logmod.Handler = Session["adminID"].ToString();
              logmod.LogContent = "收款，收款单号：" + rbill.ReceiptBillID;
              // The status update is built here but runs inside the transaction below, together
              // with the inserts.
              string strSQLupOrder = "update shop_order set payStatus=" + payStatus + " where OrderID='" + strOrderID + "'";
              //账户流水实体
              Account accountMod = new Account();
              //余额
              if (ddlPayType.SelectedValue == "预存款支付")
              {
                  Account_viewBLL bll=new Account_viewBLL();
                  Account_view mod = new Account_view();
                  string strWhere = "memberID='" + sqlSafe(hidMemberID.Value) + "'";
                  bll.Find(mod, strWhere);
                  decimal nBalance=mod.Balance - rbill.ReceiptAmount;
                  // MemberID starts empty and is set only at the end of this branch. The
                  // transaction inserts the account row only when MemberID is non-empty, which
                  // separates deposit payments from the others.
                  accountMod.MemberID = "";
                  if(nBalance<0)
                  {
                      // Returns before the transaction, so nothing is written and no redirect
                      // happens, and tab 3 stays open.
                      writeMessage("预存款余额不足，请充值");
                      setCurrentItem(3);
                      return;
                  }
                  accountMod.Balance = nBalance;
                  accountMod.Recharge = 0;
                  accountMod.Consume = rbill.ReceiptAmount;
                  accountMod.Handler = Session["adminID"].ToString();
                  accountMod.MemberID = hidMemberID.Value.Trim();
                  accountMod.OrderID = rbill.OrderID;
                  accountMod.OccurTime = DateTime.Now;
                  accountMod.Remark = "订单[" + rbill.OrderID + "]收款";
              }
              //执行事务
              TransactionManager tran = new TransactionManager();
              try
              {
                  // The bill, order log, payStatus update, pay log and optional deposit row share
                  // one transaction. Any exception rolls them all back and only a failure message
                  // is given.
                  tran.BeginTransaction();
                  rBillBll.Insert(tran, rbill);
                  logBll.Insert(tran, logmod);
                  orderView.ExecuteNonQuery(tran, strSQLupOrder);
                  operBll.Insert(tran, operation);
                  // True only after the deposit branch above has set MemberID.
                  if (!Extensions.IsNullOrEmpty(accountMod.MemberID))
                  {
                      accountBLL.Insert(tran, accountMod);
                  }
                  tran.Commit();
                  writeMessage("保存收款成功");
                  writeLog("保存收款成功");
              }
              catch 
              {
                  tran.Rollback();
                  writeMessage("保存收款失败");
                  writeLog("保存收款失败");
              }
              // Redirecting to the same URL reloads the page as a GET, so totals and histories are
              // recomputed and a browser refresh does not resubmit. currDiv makes Page_Load reopen
              // tab 3.
              Session["currDiv"] = "3";
              Response.Redirect(Request.RawUrl);
          }

          /// <summary>
          /// 保存退款单
          /// </summary>
          protected void lbtnSaveRefund_Click(object sender, EventArgs e)
          {
              // The refund amounts are checked against the refund tab's copies of the totals made
              // at page load.
              decimal refundAmount = Extensions.ToDecimal(tbRefund.Text);
              decimal refundSum = Extensions.ToDecimal(lblRefundSumRef.Text);
              decimal paidSum = Extensions.ToDecimal(lblPaidSumRef.Text);
              bool flag = false;
              if (Extensions.IsMoney(tbRefund.Text) == false)
              {
                  lblRefund.Text = "*格式不对";
                  flag = true;
              }
              // The new refund plus earlier refunds may not exceed what has been received. With
              // paid 100 and refunded 30, a refund of 80 gives 110 > 100 and fails.
              if (refundAmount + refundSum > paidSum)
              {
                  lblRefund.Text = "*超过已收金额";
                  flag = true;
              }
              // This test is on the total received, so any refund is refused while less than 1 has
              // been received overall.
              if (paidSum < 1)
              {
                  lblRefund.Text = "*金额必须大于0";
                  flag = true;
              }
              if (ddlPayTypeRef.SelectedIndex == 0)
              {
                  lblPayTypeRef.Text = "*请选择退款方式";
                  flag = true;
              }
              if (flag)
              {
                  setCurrentItem(4);
                  return;
              }

              // After validation refundSum + refundAmount is at most paidSum, so one of the two
              // branches applies. With paid 100 and refunded 30, a refund of 50 gives 80 and
              // status 3; a refund of 70 gives 100 and status 4.
              int payStatus = 0;
              if (refundSum + refundAmount < paidSum)
              {
                  payStatus = 3;//部分退款
              }
              if (refundSum + refundAmount == paidSum)
              {
                  payStatus = 4;//完全退款
              }

              RefundBillBLL rBillBll = new RefundBillBLL();
              OrderLogBLL logBll = new OrderLogBLL();
              RefundBill rbill = new RefundBill();
              OrderLog logmod = new OrderLog();
              OrderBLL orderView = new OrderBLL();
              //账户管理
              AccountBLL accountBLL = new AccountBLL();
              //账户流水实体
              Account accountMod = new Account();
              //操作记录表
              PayLogBLL operBll = new PayLogBLL();
              //操作记录实体
              PayLog operation = new PayLog();
              //操作记录
              operation.PayDate = DateTime.Now;
              operation.ReceiptSum = 0;
              operation.RefundSum = refundAmount;
              // Mirrors the receipt log: zero ReceiptSum, this amount in RefundSum, and a remark
              // naming member, amount, order and admin.
              operation.Remark = "退款给(" + litMemberID.Text + "," + refundAmount.ToString("C") + "),订单(" + litOrderID.Text + "),操作人员(" + Session["adminID"].ToString() + ")";

              //初始化退款单
              rbill.OrderID = litOrderIDRed.Text.Trim();
              rbill.RefundSum = Extensions.ToDecimal(tbRefund.Text);
              rbill.RefundType = ddlPayTypeRef.SelectedValue;
              rbill.Remark = tbResumeRef.Text.Trim();
              rbill.Refunder = Session["adminID"].ToString();
              if (Extensions.IsNullOrEmpty(tbRefundDate.Text))
              {
                  rbill.RefundDate = DateTime.Now;
              }
              else
              {
                  rbill.RefundDate = Extensions.ToDateTime(tbRefundDate.Text);
              }
              rbill.BookDate = DateTime.Now;
              // "tk" followed by the current time with five fractional-second digits. The log
              // entry quotes it along with the amount.
              rbill.RefundBillID = "tk" + DateTime.Now.ToString("yyMMddHHmmssfffff");
              //初始化操作日志
              logmod.OrderID = litOrderID.Text;
              logmod.LogDate = DateTime.Now;
              logmod.Handler = Session["adminID"].ToString();
              logmod.LogContent = "退款，退款单号：" + rbill.RefundBillID + ",金额：" + refundAmount.ToString("C");
              //账户流水记录
              //余额
              if (ddlPayTypeRef.SelectedValue == "预存款支付")
              {
                  Account_viewBLL bll = new Account_viewBLL();
                  Account_view mod = new Account_view();
                  string strWhere = "memberID='" + sqlSafe(hidMemberID.Value) + "'";
                  bll.Find(mod, strWhere);
                  accountMod.Balance = mod.Balance + rbill.RefundSum;
                  accountMod.Consume = 0;
                  accountMod.Recharge = rbill.RefundSum;
                  accountMod.Handler = Session["adminID"].ToString();
                  accountMod.MemberID = hidMemberID.Value.Trim();
                  accountMod.OrderID = rbill.OrderID;
                  accountMod.OccurTime = DateTime.Now;
                  accountMod.Remark = "订单[" + rbill.OrderID + "]退款";
              }
              //执行事务
              TransactionManager tran = new TransactionManager();
              try
              {
                  // Same single transaction as the receipt: bill, log, payStatus update, pay log
                  // and optional deposit row, rolled back together on an exception. The status
                  // update targets litOrderIDRed, which page load filled with the same ID as
                  // litOrderID.
                  tran.BeginTransaction();
                  rBillBll.Insert(tran, rbill);
                  logBll.Insert(tran, logmod);
                  string strSQLupOrder = "update shop_order set payStatus=" + payStatus + " where OrderID='" + litOrderIDRed.Text.Trim() + "'";
                  orderView.ExecuteNonQuery(tran, strSQLupOrder);
                  operBll.Insert(tran, operation);
                  if (!Extensions.IsNullOrEmpty(accountMod.MemberID))
                  {
                      accountBLL.Insert(tran, accountMod);
                  }
                  tran.Commit();
                  writeMessage("保存退款成功");
                  writeLog("保存退款成功");
              }
              catch 
              {
                  tran.Rollback();
                  writeMessage("保存退款失败");
                  writeLog("保存退款失败");
              }
              // Reopens the refund tab (4) after the redirect reloads the totals.
              Session["currDiv"] = "4";
              Response.Redirect(Request.RawUrl);
          }

          /// <summary>
          /// 分页数据交互
          /// </summary>
          protected void netPageOrder_PageChanged(object sender, EventArgs e)
          {
              // Runs when the account pager changes page. It repeats initAccount's query for
              // netPageOrder.CurrentPageIndex and keeps tab 8 open. The member ID comes from the
              // hidden field posted back by the browser, so it goes through sqlSafe before
              // entering the filter.
              AccountBLL bll = new AccountBLL();
              DataTable dt = new DataTable();
              string strWhere = string.Empty;
              string strOrder = string.Empty;
              strWhere = "memberID='" + sqlSafe(hidMemberID.Value.Trim()) + "'";
              strOrder = "occurTime asc";
              int nCurPa = this.netPageOrder.CurrentPageIndex;
              int nPageCount = 0;
              int pageSize = 20;
              dt = bll.GetPageDataTable(strWhere, pageSize, nCurPa, out nPageCount, strOrder);
              repAccount.DataSource = dt;
              repAccount.DataBind();
              this.netPageOrder.RecordCount = nPageCount;
              this.netPageOrder.PageSize = pageSize;
              setCurrentItem(8);
          }

          /// <summary>
          /// 保存发货单
          /// </summary>
          protected void lbtnSaveShipp_Click(object sender, EventArgs e)
          {
              // These defaults are replaced once the form passes checkShippingData.
              string strDeliveryBillID = string.Empty;
              string strDeliveryID = string.Empty;
              decimal shippingFee = 0;
              decimal insuranceFee = 0;
              DateTime shippingDate = DateTime.Now;
              string strRemark = string.Empty;
              //验证
              if (checkShippingData() == false)
              {
                  setCurrentItem(5);
                  return;
              }

              strDeliveryBillID = tbDeliveryBillID.Text.Trim();
              strDeliveryID = DDLDeliveryID.SelectedValue.Trim();
              shippingFee = Extensions.ToDecimal(tbShippingFee.Text.Trim());
              insuranceFee = Extensions.ToDecimal(tbInsuranceFee.Text.Trim());
              shippingDate = Extensions.ToDateTime(tbShippingDate.Text.Trim());
              strRemark = tbRemarkShipp.Text.Trim();
              ShippingBillBLL shpBillBll = new ShippingBillBLL();
              ShippingProductBLL shpProBll = new ShippingProductBLL();
              List<ShippingProduct> spmModlst = new List<ShippingProduct>();//发货商品列表
              ProductsBLL proBll = new ProductsBLL();
              List<Products> pmodLst = new List<Products>();//修改列表
              OrderBLL orderbll = new OrderBLL();
              OrderLogBLL logBll = new OrderLogBLL();
              OrderLog logmod = new OrderLog();
              OrderProductsBLL orderProBll = new OrderProductsBLL();
              List<OrderProducts> orderProductmodLst = new List<OrderProducts>();
              bool flag = false;//验证是否错误
              
              // Starts as a full shipment (2) and drops to partial (1) as soon as any line would
              // still have unsent units after this shipment.
              int shipStatus = 2;//初始化为全部发货
              
              //开始生成发货单            
              ShippingBill mod = new ShippingBill();
              // "fh" followed by the current time with seven fractional-second digits. The same ID
              // goes into every ShippingProduct row and into the log text.
              mod.ShippBillID = "fh" + DateTime.Now.ToString("yyMMddHHmmssfffffff");
              mod.DeliveryBillID = strDeliveryBillID;
              mod.DeliveryID = strDeliveryID;
              mod.ShippingFee = shippingFee;
              mod.InsuranceFee = insuranceFee;
              mod.ShippingDate = shippingDate;
              mod.Remark = strRemark;
              // Sets the final ShippingDate, replacing the value assigned above: empty text means
              // now.
              if (Extensions.IsNullOrEmpty(tbShippingDate.Text))
              {
                  mod.ShippingDate = DateTime.Now;
              }
              else
              {
                  mod.ShippingDate = Extensions.ToDateTime(tbShippingDate.Text);
              }
              mod.BookDate = DateTime.Now;
              mod.ReceiptDate = null;
              mod.OrderID = litOrderID.Text.Trim();
              // The recipient name is first and last name joined with a dot, so Ann and Lee give
              // Ann.Lee. The single phone box fills both phone fields.
              mod.Receiptor = tbFirstName.Text.Trim() + "." + tbLastName.Text.Trim();
              mod.ReceiptorTell = tbPhone.Text.Trim();
              mod.ReceiptorMobi = tbPhone.Text.Trim();
              mod.ReceiptorZip = tbZip.Text.Trim();
              mod.ReceiptorAdd = tbAddress.Text.Trim();
              
              //生成发货单详情
              bool sendDetail = true;
              // Each order line is checked and, when a quantity was typed, turned into a stock
              // change, a shipping line and an order-line update. These wait in lists until the
              // transaction, so a line that fails leaves nothing written. The loop stops at the
              // first bad line, so later lines are neither checked nor flagged.
              foreach(RepeaterItem ri in repOrderShipping.Items)
              {                  
                  (ri.FindControl("lblTip") as Label).Text = "";
                  string productID = (ri.FindControl("lblproductID") as Label).Text.Trim();
                  int buyQty = Extensions.ToInt((ri.FindControl("lblbuyQty") as Label).Text.Trim());
                  int sendQty = Extensions.ToInt((ri.FindControl("lblsentQty") as Label).Text.Trim());
                  // An empty box counts as 0 and means the line is not part of this shipment.
                  // Anything else goes through Extensions.ToInt.
                  int thisQty = (ri.FindControl("tbShipCount") as TextBox).Text.Trim() == "" ? 0 : Extensions.ToInt((ri.FindControl("tbShipCount") as TextBox).Text.Trim());                 
                  if (thisQty != 0)//验证数量不为空
                  {
                      string productSize = (ri.FindControl("lblproductSize") as Label).Text.Trim();
                      string productColor = (ri.FindControl("lblproductColor") as Label).Text.Trim();
                      decimal buyPrice = Extensions.ToDecimal((ri.FindControl("lblbuyPrice") as Label).Text.Trim());
                      // Catches negative entries, since 0 never reaches this branch.
                      if (thisQty < 1)
                      {
                          (ri.FindControl("lblTip") as Label).Text = "*数量必须大于0";
                          flag = true;
                          break;
                      }
                      // Sent plus this shipment may not exceed the bought quantity. Bought 5, sent
                      // 2 and shipping 4 gives 6 > 5 and fails.
                      if (buyQty < sendQty+thisQty)//判断是否超过购买数量
                      {
                          (ri.FindControl("lblTip") as Label).Text = "*超过购买数量";
                          flag = true;
                          break;
                      }
                      //修改库存
                      Products promod = new Products();
                      // Loads the product and lowers StockQty by the shipped amount, so 10 in
                      // stock and 3 shipped leaves 7. The update is applied in the transaction.
                      proBll.Find(promod, "ProductID='"+productID+"'");
                      promod.StockQty = promod.StockQty - thisQty;
                      pmodLst.Add(promod);
                      
                      //组装发货单详情
                      ShippingProduct spm = new ShippingProduct();
                      spm.ProductID = productID;
                      spm.ShippBillID = mod.ShippBillID;
                      spm.ShippingQty = thisQty;
                      spm.BuyPrice = buyPrice;
                      spm.ProductColor = productColor;
                      spm.ProductSize = productSize;
                      spmModlst.Add(spm);

                      //组装修改订单详情
                      OrderProducts orderProductmod = new OrderProducts();
                      // Loads the order line for this product and raises SentQty by the shipped
                      // amount, so the reloaded page shows the new sent quantity.
                      orderProBll.Find(orderProductmod, "orderID='" + litOrderID.Text.Trim() + "' and productID='" + productID + "'");
                      orderProductmod.SentQty = orderProductmod.SentQty + thisQty;
                      orderProductmodLst.Add(orderProductmod);
                      
                      //判断是否是部分发货
                      if (buyQty != sendQty+thisQty)
                      {
                          shipStatus = 1;
                      }
                      // At least one line has a quantity, so the shipment is not empty.
                      sendDetail = false;
                  }
                  else if (buyQty != sendQty)
                  {
                      shipStatus = 1;
                  }
              }
              if (flag)//更改出错
              {
                  setCurrentItem(5);
                  return;
              }
              // No line had a quantity, so there would be nothing to ship.
              if(sendDetail)
              {
                  lblMesage1.Text = "*请输入发货数量";
                  setCurrentItem(5);
                  return;
              }
              logmod.OrderID = litOrderID.Text;
              logmod.LogDate = DateTime.Now;
              logmod.Handler = Session["adminID"].ToString();
              logmod.LogContent = "发货，发货单号：" + mod.ShippBillID;
              // shippingStatus becomes the 2 or 1 worked out in the loop.
              string strSQLupOrder = "update shop_order set shippingStatus=" + shipStatus + " where OrderID='" + litOrderID.Text.Trim() + "'";
              //执行事务
              TransactionManager tran = new TransactionManager();
              try
              {
                  // Inserts the bill, its lines and the log, then updates the order status, stock
                  // and sent quantities, all in one transaction. Any exception rolls them back and
                  // shows a failure message.
                  tran.BeginTransaction();
                  shpBillBll.Insert(tran, mod);//插入发货单
                  shpProBll.Insert(tran, spmModlst);//插入发货产品列表
                  logBll.Insert(tran, logmod);//插入操作日志
                  orderbll.ExecuteNonQuery(tran, strSQLupOrder);//修改订单状态
                  proBll.Update(tran, pmodLst);//修改产品库存
                  orderProBll.Update(tran, orderProductmodLst); //修改订单
                  tran.Commit();
                  writeMessage("保存发货成功");
                  writeLog("保存发货成功");
              }
              catch (Exception)
              {
                  tran.Rollback();
                  writeMessage("保存发货失败");
                  writeLog("保存发货失败");
              }
              // Reopens tab 5 after the reload shows the new shipment.
              Session["currDiv"] = "5";
              Response.Redirect(Request.RawUrl);
          }

          /// <summary>
          /// 验证发货单数据合法性
          /// </summary>
          private bool checkShippingData()
          {
              // Clears earlier messages so only this run's problems show. Every check then runs
              // without stopping so each field can report, and the result is false if any check
              // fails.
              lblDeliveryBillID.Text = "";
              lblShippingFee.Text = "";
              lblInsuranceFee.Text = "";
              lblShippingDate.Text = "";
              lblRemarkShipp.Text = "";
              lblFirstName.Text = "";
              lblLastName.Text = "";
              lblAddress.Text = "";
              lblZip.Text = "";
              lblPhone.Text = "";
              #region 赋值并验证
              bool flag = true;
              string strDeliveryBillID = tbDeliveryBillID.Text.Trim();
              string shippingFee = tbShippingFee.Text.Trim();
              string insuranceFee = tbInsuranceFee.Text.Trim();
              string strShippingDate = tbShippingDate.Text.Trim();
              string strRemarkShipp = tbRemarkShipp.Text.Trim();
              // The delivery bill number may be empty but has at most 30 characters.
              if (strDeliveryBillID.IsOverlength(30))
              {
                  lblDeliveryBillID.Text = "*超长了";
                  flag = false;
              }
              if (shippingFee.IsOverlength(8))
              {
                  lblShippingFee.Text = "*超长了";
                  flag = false;
              }
              // Fees may be empty. When given they must be at most 8 characters and pass IsMoney;
              // if both checks fail, the format message replaces the length message.
              if (shippingFee.IsMoney() == false && !shippingFee.IsNullOrEmpty())
              {
                  lblShippingFee.Text = "*格式不对";
                  flag = false;
              }
              if (insuranceFee.IsOverlength(8))
              {
                  lblInsuranceFee.Text = "*超长了";
                  flag = false;
              }
              if (insuranceFee.IsMoney() == false && !insuranceFee.IsNullOrEmpty())
              {
                  lblInsuranceFee.Text = "*格式不对";
                  flag = false;
              }
              if (DDLDeliveryID.SelectedIndex == 0)
              {
                  lblDeliveryID.Text = "*请选择配送方式";
                  flag = false;
              }

              string strFirstName = tbFirstName.Text.Trim();
              string strLastName = tbLastName.Text.Trim();
              string strAddress = tbAddress.Text.Trim();
              string strZip = tbZip.Text.Trim();
              string strPhone = tbPhone.Text.Trim();
              // Recipient fields are required. Names and phone allow 100 characters, the address
              // 300 and the zip 20.
              if (strFirstName.IsNullOrEmpty())
              {
                  lblFirstName.Text = "*不能空";
                  flag = false;
              }
              if (strFirstName.IsOverlength(100))
              {
                  lblFirstName.Text = "*超长了";
                  flag = false;
              }
              if (strLastName.IsNullOrEmpty())
              {
                  lblLastName.Text = "*不能空";
                  flag = false;
              }
              if (strLastName.IsOverlength(100))
              {
                  lblLastName.Text = "*超长了";
                  flag = false;
              }
              if (strAddress.IsNullOrEmpty())
              {
                  lblAddress.Text = "*不能空";
                  flag = false;
              }
              if (strAddress.IsOverlength(300))
              {
                  lblAddress.Text = "*超长了";
                  flag = false;
              }
              if (strZip.IsNullOrEmpty())
              {
                  lblZip.Text = "*不能空";
                  flag = false;
              }
              if (strZip.IsOverlength(20))
              {
                  lblZip.Text = "*超长了";
                  flag = false;
              }
              if (strPhone.IsNullOrEmpty())
              {
                  lblPhone.Text = "*不能空";
                  flag = false;
              }
              if (strPhone.IsOverlength(100))
              {
                  lblPhone.Text = "*超长了";
                  flag = false;
              }
              #endregion
              return flag;
          }

          /// <summary>
          /// 保存退货单
          /// </summary>
          protected void lbtnSaveReturn_Click(object sender, EventArgs e)
          {
              string strDeliveryBillID = string.Empty;
              string strDeliveryID = string.Empty;
              decimal shippingFee = 0;
              decimal insuranceFee = 0;
              string returner = string.Empty;
              string returnTel = string.Empty;
              string returnMobi = string.Empty;
              string returnZip = string.Empty;
              string returnAddress = string.Empty;
              string returnReason = string.Empty;
              DateTime returnDate = DateTime.Now;
              string remark = string.Empty;
              //退货验证
              if (checkReturnData() == false)
              {
                  setCurrentItem(6);
                  return;
              }

              strDeliveryBillID = tbDeliveryBillIDRtn.Text.Trim();
              strDeliveryID = ddlDeliveryIDRtn.SelectedValue.Trim();
              shippingFee = Extensions.ToDecimal(tbShippingFeeRtn.Text.Trim());
              insuranceFee = Extensions.ToDecimal(tbInsuranceFeeRtn.Text.Trim());
              returner = tbReturner.Text.Trim();
              returnTel = tbReturnTel.Text.Trim();
              returnMobi = tbReturnMobi.Text.Trim();
              returnZip = tbReturnZip.Text.Trim();
              returnAddress = tbReturnAddress.Text.Trim();
              returnReason = tbReturnReason.Text.Trim();
              // An empty return date means now.
              if (Extensions.IsNullOrEmpty(tbReturnDate.Text))
              {
                  returnDate = DateTime.Now;
              }
              else
              {
                  returnDate = Extensions.ToDateTime(tbReturnDate.Text.Trim());
              }
              remark = tbRemark.Text.Trim();

              ReturnBill retmod = new ReturnBill();
              // "th" followed by the current time with seven fractional-second digits. It is
              // copied into each ReturnProduct row and into the log text.
              retmod.ReshippingID = "th" + DateTime.Now.ToString("yyMMddHHmmssfffffff");
              retmod.DeliveryBillID = strDeliveryBillID;
              retmod.DeliveryID = strDeliveryID;
              retmod.ShippingFee = shippingFee;
              retmod.InsuranceFee = insuranceFee;
              retmod.Returner = returner;
              retmod.ReturnTel = returnTel;
              retmod.ReturnMobi = returnMobi;
              retmod.ReturnZip = returnZip;
              retmod.ReturnAddress = returnAddress;
              retmod.ReturnReason = returnReason;
              retmod.ReturnDate = returnDate;
              retmod.Remark = remark;
              retmod.OrderID = litOrderID.Text.Trim();
              retmod.BookDate = DateTime.Now;
              ReturnBillBLL retbll = new ReturnBillBLL();
              ReturnProductBLL retProbll = new ReturnProductBLL();
              List<ReturnProduct> retProductModLst = new List<ReturnProduct>();//退货单商品列表
              OrderBLL orderbll = new OrderBLL();
              OrderLogBLL logBll = new OrderLogBLL();
              OrderLog logmod = new OrderLog();
              OrderProductsBLL orderProBll = new OrderProductsBLL();
              List<OrderProducts> orderProductmodLst = new List<OrderProducts>();
              bool flag = false;//验证是否错误

              // Starts as a full return (4) and becomes partial (3) when any line would still have
              // shipped units not returned.
              int shipStatus = 4;
              
              //组装退货单商品列表
              bool sendDetail = true;
              // Builds return lines and order-line updates in lists, which are written only in the
              // transaction. The first bad line stops the loop.
              foreach (RepeaterItem ri in RepShipping.Items)
              {
                  string productID = (ri.FindControl("lblproductID") as Label).Text.Trim();
                  int sentQty = Extensions.ToInt((ri.FindControl("lblsentQty") as Label).Text.Trim());
                  int returnQty = Extensions.ToInt((ri.FindControl("lblReturnQty") as Label).Text.Trim());//已退货数量
                  // An empty box means the line is not part of this return.
                  int thisQty = (ri.FindControl("tbShipCount") as TextBox).Text.Trim() == "" ? 0 : Extensions.ToInt((ri.FindControl("tbShipCount") as TextBox).Text.Trim());//本次退货                  
                  if (thisQty != 0)//验证数量不为空
                  {
                      string productSize = (ri.FindControl("lblproductSize") as Label).Text.Trim();
                      string productColor = (ri.FindControl("lblproductColor") as Label).Text.Trim();
                      decimal buyPrice = Extensions.ToDecimal((ri.FindControl("lblbuyPrice") as Label).Text.Trim());
                      // Rejects negative entries; 0 never reaches this branch.
                      if (thisQty < 1)
                      {
                          (ri.FindControl("lblTip") as Label).Text = "*数量必须大于0";
                          flag = true;
                          break;
                      }
                      // Earlier returns plus this return may not exceed the sent quantity. Sent 3,
                      // returned 1 and returning 3 gives 4 > 3 and fails.
                      if (sentQty < returnQty + thisQty)//判断是否超过发货数量
                      {
                          (ri.FindControl("lblTip") as Label).Text = "*超过发货数量";
                          flag = true;
                          break;
                      }
                      //退单商品列表
                      ReturnProduct retProductMod = new ReturnProduct();
                      retProductMod.ProductID = productID;
                      retProductMod.ReshippingID = retmod.ReshippingID;
                      retProductMod.ReturnQty = thisQty;
                      retProductMod.BuyPrice = buyPrice;
                      retProductMod.ProductColor = productColor;
                      retProductMod.ProductSize = productSize;
                      retProductModLst.Add(retProductMod);
                     
                      //组装修改订单详情
                      OrderProducts orderProductmod = new OrderProducts();
                      // Loads the order line and raises its ReturnQty by this return, so the
                      // return tab shows the new value after reload.
                      orderProBll.Find(orderProductmod, "orderID='" + litOrderID.Text.Trim() + "' and productID='" + productID + "'");
                      orderProductmod.ReturnQty = orderProductmod.ReturnQty + thisQty;
                      orderProductmodLst.Add(orderProductmod);

                      //判断是否是部分退货
                      if (sentQty != returnQty + thisQty)
                      {
                          shipStatus = 3;//部分退货
                      }
                      sendDetail = false;
                  }
                  else if (sentQty != returnQty)
                  {
                      shipStatus = 3;//部分退货
                  }
              }
              if (flag)//更改出错
              {
                  setCurrentItem(6);
                  return;
              }
              // No line had a quantity, so there would be nothing to return.
              if (sendDetail)
              {
                  lblMesage2.Text = "*请输入退货数量";
                  setCurrentItem(6);
                  return;
              }
              logmod.OrderID = litOrderID.Text;
              logmod.LogDate = DateTime.Now;
              logmod.Handler = Session["adminID"].ToString();
              logmod.LogContent = "退货，退货单号：" + retmod.ReshippingID;
              //执行事务
              TransactionManager tran = new TransactionManager();
              try
              {
                  // Inserts the return bill and its lines, sets shippingStatus, adds the log and
                  // updates the order lines, then commits. On an exception tran.Rollback() is
                  // called and a failure message is shown.
                  tran.BeginTransaction();
                  retbll.Insert(tran, retmod);//插入退单
                  retProbll.Insert(tran, retProductModLst);//插入退单产品列表
                  string strSQLupOrder = "update shop_order set shippingStatus=" + shipStatus + " where OrderID='" + litOrderID.Text.Trim() + "'";
                  orderbll.ExecuteNonQuery(tran, strSQLupOrder);//修改订单状态
                  logBll.Insert(logmod);//插入操作日志
                  orderProBll.Update(tran, orderProductmodLst); //修改订单
                  tran.Commit();
                  writeMessage("保存退货成功");
                  writeLog("保存退货成功");
              }
              catch
              {
                  tran.Rollback();
                  writeMessage("保存退货失败");
                  writeLog("保存退货失败");
              }
              // Reopens the return tab (6) after the reload.
              Session["currDiv"] = "6";
              Response.Redirect(Request.RawUrl);              
          }

          /// <summary>
          /// 退货验证
          /// </summary>
          /// <returns></returns>
          private bool checkReturnData()
          {
              // Clears earlier messages, then runs every check so all faulty fields report at
              // once.
              lblDeliveryBillIDRtn.Text = "";
              lblShippingFeeRtn.Text = "";
              lblInsuranceFeeRtn.Text = "";
              lblReturner.Text = "";
              lblReturnTel.Text = "";
              lblReturnMobi.Text = "";
              lblReturnZip.Text = "";
              lblReturnAddress.Text = "";
              lblReturnReason.Text = "";
              lblReturnDate.Text = "";
              lblRemark.Text = "";
              bool flag = true;
              string strDeliveryBillID = tbDeliveryBillIDRtn.Text.Trim();
              string shippingFee = tbShippingFeeRtn.Text.Trim();
              string insuranceFee = tbInsuranceFeeRtn.Text.Trim();
              string returner = tbReturner.Text.Trim();
              string returnTel = tbReturnTel.Text.Trim();
              string returnMobi = tbReturnMobi.Text.Trim();
              string returnZip = tbReturnZip.Text.Trim();
              string returnAddress = tbReturnAddress.Text.Trim();
              string returnReason = tbReturnReason.Text.Trim();
              string returnDate = tbReturnDate.Text.Trim();
              string remark = tbRemark.Text.Trim();
              // Same rules as for shipments: the delivery bill number is optional up to 30
              // characters, fees are optional up to 8 and checked with IsMoney, and a delivery
              // method must be chosen.
              if (strDeliveryBillID.IsOverlength(30))
              {
                  lblDeliveryBillIDRtn.Text = "*超长了";
                  flag = false;
              }
              if (shippingFee.IsOverlength(8))
              {
                  lblShippingFeeRtn.Text = "*超长了";
                  flag = false;
              }
              if (shippingFee.IsMoney() == false && !shippingFee.IsNullOrEmpty())
              {
                  lblShippingFeeRtn.Text = "*格式不对";
                  flag = false;
              }
              if (ddlDeliveryIDRtn.SelectedIndex == 0)
              {
                  lblDeliveryIDRtn.Text = "*请选择配送方式";
                  flag = false;
              }

              if (insuranceFee.IsOverlength(8))
              {
                  lblInsuranceFeeRtn.Text = "*超长了";
                  flag = false;
              }
              if (insuranceFee.IsMoney() == false && !insuranceFee.IsNullOrEmpty())
              {
                  lblInsuranceFeeRtn.Text = "*格式不对";
                  flag = false;
              }
              // The returner name is required, up to 50 characters.
              if (returner.IsNullOrEmpty())
              {
                  lblReturner.Text = "*不能空";
                  flag = false;
              }
              if (returner.IsOverlength(50))
              {
                  lblReturner.Text = "*超长了";
                  flag = false;
              }
              // At least one of phone or mobile must be given, and the message goes on the mobile
              // label. Phone allows 25 characters. A given mobile number must pass IsMobile and
              // fit 15 characters, and the length message replaces the format one.
              if (returnTel.IsNullOrEmpty() && returnMobi.IsNullOrEmpty())
              {
                  lblReturnMobi.Text = "*不能为空";
                  flag = false;
              }
              if (returnTel.IsOverlength(25))
              {
                  lblReturnTel.Text = "*超长了";
                  flag = false;
              }
              if (returnMobi.IsMobile() == false && !returnMobi.IsNullOrEmpty())
              {
                  lblReturnMobi.Text = "*格式不对";
                  flag = false;
              }
              if (returnMobi.IsOverlength(15))
              {
                  lblReturnMobi.Text = "*超长了";
                  flag = false;
              }
              // The zip may be empty; when given it must pass IsZipCN.
              if (returnZip.IsZipCN() == false && !returnZip.IsNullOrEmpty())
              {
                  lblReturnZip.Text = "*格式不正确";
                  flag = false;
              }
              // The address is required up to 300 characters. The reason is optional up to 20. The
              // date and remark are read but not checked here.
              if (returnAddress.IsNullOrEmpty())
              {
                  lblReturnAddress.Text = "*不能空";
                  flag = false;
              }
              if (returnAddress.IsOverlength(300))
              {
                  lblReturnAddress.Text = "*超长了";
                  flag = false;
              }
              if (returnReason.IsOverlength(20))
              {
                  lblReturnReason.Text = "*超长了";
                  flag = false;
              }

              return flag;
          }

          /// <summary>
          /// 作废订单
          /// </summary>
          protected void LinkButton1_Click(object sender, EventArgs e)
          {
              // Sets orderStatus to 3 and logs the change in one transaction. initOrder disables
              // every action button for status 3, so the reloaded page no longer offers actions
              // and shows no stamp.
              OrderBLL orderbll = new OrderBLL();
              OrderLogBLL logBll = new OrderLogBLL();
              OrderLog logmod = new OrderLog();
              // The status number is concatenated into the SQL text, and the order ID comes from
              // litOrderID.
              string strSQLupOrder = "update shop_order set orderStatus=" + 3 + " where OrderID='" + litOrderID.Text.Trim() + "'";
              logmod.OrderID = litOrderID.Text.Trim();
              logmod.LogDate = DateTime.Now;
              logmod.Handler = Session["adminID"].ToString();
              logmod.LogContent = "作废订单，订单号：" + litOrderID.Text.Trim();
              //执行事务
              TransactionManager tran = new TransactionManager();
              try
              {
                  tran.BeginTransaction();
                  orderbll.ExecuteNonQuery(tran, strSQLupOrder);
                  logBll.Insert(tran, logmod);
                  tran.Commit();
                  writeMessage("作废订单成功");
                  writeLog("作废订单成功");
              }
              catch 
              {
                  tran.Rollback();
                  writeMessage("作废订单失败");
                  writeLog("作废订单失败");
              }
              // No currDiv is stored, so the reloaded page opens on tab 1.
              Response.Redirect(Request.RawUrl);
          }

          /// <summary>
          /// 完成订单
          /// </summary>
          protected void LinkButton2_Click(object sender, EventArgs e)
          {
              // Same steps as cancelling, but with status 4. After reload that status shows the
              // complete stamp and disables the action buttons.
              OrderBLL orderbll = new OrderBLL();
              OrderLogBLL logBll = new OrderLogBLL();
              OrderLog logmod = new OrderLog();
              string strSQLupOrder = "update shop_order set orderStatus=" + 4 + " where OrderID='" + litOrderID.Text.Trim() + "'";
              logmod.OrderID = litOrderID.Text.Trim();
              logmod.LogDate = DateTime.Now;
              logmod.Handler = Session["adminID"].ToString();
              logmod.LogContent = "完成订单，订单号：" + litOrderID.Text.Trim();
              //执行事务
              TransactionManager tran = new TransactionManager();
              try
              {
                  tran.BeginTransaction();
                  orderbll.ExecuteNonQuery(tran, strSQLupOrder);
                  logBll.Insert(tran, logmod);
                  tran.Commit();
                  writeMessage("完成订单成功");
                  writeLog("完成订单成功");
              }
              catch 
              {
                  tran.Rollback();
                  writeMessage("完成订单失败");
                  writeLog("完成订单失败");
              }
              // No currDiv is stored here either, so the page reopens on tab 1.
              Response.Redirect(Request.RawUrl);
          }

        /// <summary>
        /// 切换选项卡
        /// </summary>
          private void setCurrentItem(int i)
          {
              // All nine tab headers and panels are reset before one is marked. For i from 1 to 9,
              // exactly one header gets class "current" and one panel gets display:block; any
              // other i leaves none marked.
              btn1.Attributes.Remove("class");
              btn2.Attributes.Remove("class");
              btn3.Attributes.Remove("class");
              btn4.Attributes.Remove("class");
              btn5.Attributes.Remove("class");
              btn6.Attributes.Remove("class");
              btn7.Attributes.Remove("class");
              btn8.Attributes.Remove("class");
              btn9.Attributes.Remove("class");

              item1.Attributes.Remove("style");
              item2.Attributes.Remove("style");
              item3.Attributes.Remove("style");
              item4.Attributes.Remove("style");
              item5.Attributes.Remove("style");
              item6.Attributes.Remove("style");
              item7.Attributes.Remove("style");
              item8.Attributes.Remove("style");
              item9.Attributes.Remove("style");

              // Tab numbers this page uses: 1 is the default, 3 receipts, 4 refunds, 5 shipments,
              // 6 returns, 8 account paging and 9 notes.
              switch (i)
              {
                  case 1:
                      btn1.Attributes.Add("class", "current");
                      item1.Attributes.Add("style", "display:block;");
                      break;
                  case 2:
                      btn2.Attributes.Add("class", "current");
                      item2.Attributes.Add("style", "display:block;");
                      break;
                  case 3:
                      btn3.Attributes.Add("class", "current");
                      item3.Attributes.Add("style", "display:block;");
                      break;
                  case 4:
                      btn4.Attributes.Add("class", "current");
                      item4.Attributes.Add("style", "display:block;");
                      break;
                  case 5:
                      btn5.Attributes.Add("class", "current");
                      item5.Attributes.Add("style", "display:block;");
                      break;
                  case 6:
                      btn6.Attributes.Add("class", "current");
                      item6.Attributes.Add("style", "display:block;");
                      break;
                  case 7:
                      btn7.Attributes.Add("class", "current");
                      item7.Attributes.Add("style", "display:block;");
                      break;
                  case 8:
                      btn8.Attributes.Add("class", "current");
                      item8.Attributes.Add("style", "display:block;");
                      break;
                  case 9:
                      btn9.Attributes.Add("class", "current");
                      item9.Attributes.Add("style", "display:block;");
                      break;
              }
          }

          /// <summary>
          ///管理员留言
          /// </summary>
          protected void lbtnSendNote_Click(object sender, EventArgs e)
          {
              // Takes the order ID straight from the query string, falling back to an empty string
              // when it is missing.
              string strOrderID = Request.QueryString["id"] ?? "";
              OrderNote mod = new OrderNote();
              OrderNoteBLL bll = new OrderNoteBLL();
              // The stored AdminID is the session admin ID with a "管理员：" prefix.
              mod.AdminID = "管理员：" + Session["adminID"].ToString();
              mod.NoteDate = DateTime.Now;
              mod.NoteTitle = tbNoteTitle.Text.Trim();
              mod.NoteContent = tbNoteContent.Text.Trim();
              mod.OrderID = strOrderID;
              // A single insert without a transaction; a failure only changes the message and the
              // log text.
              try
              {
                  bll.Insert(mod);
                  writeMessage("发送成功！");
                  writeLog("订单号:" + strOrderID + ",发送留言成功");
              }
              catch (Exception)
              {
                  writeMessage("发送失败！");
                  writeLog("订单号:" + strOrderID + ",发送留言失败");
              }
              // Reopens tab 9 after the reload. Once a row exists, initNote binds it and leaves
              // the note block visible.
              Session["currDiv"] = "9";
              Response.Redirect(Request.RawUrl);
          }

        #endregion
    }
}
