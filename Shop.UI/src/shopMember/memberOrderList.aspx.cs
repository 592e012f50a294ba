/*
 * Lists the signed-in member's orders ten per page, optionally filtered by payment status. An
 * unpaid order is passed to the payment step by storing its details in Session and sending the
 * parent window to goPayment.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Shop.BLL;
using Shop.Model;

namespace Shop.UI.shopMember
{
    /// <summary>
    /// 我的订单：会员自己的订单（st=付款状态 时只列该状态的），未付款的订单经 goPayment 付款
    /// </summary>
    public partial class memberOrderList : memberBasePage
    {
        #region Page_Load
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                initPage();
            }
        }
        #endregion

        #region initPage() 初始化订单列表
        private void initPage()
        {
            int intSize = 10;
            int intRecord = 0;
            // The page number comes from the query string and defaults to 1. The pager receives
            // the total count returned by GetPageDataTable; for example, 23 orders give pages of
            // 10, 10 and 3.
            int intPage = (Request.QueryString["page"] ?? "1").ToInt();
            // memberID is written into the filter text with its quotes doubled, so a quote in the
            // ID cannot end the string literal.
            string strWhere = "memberID='" + Session["memberID"].ToString().Replace("'", "''") + "'";
            string strStatus = Request.QueryString["st"] ?? "";
            if (strStatus != "")
            {
                // st passes through ToInt before it is appended, so only a number reaches the
                // filter.
                strWhere += " and payStatus=" + strStatus.ToInt(-1);
            }
            OrderPayDelViewBLL viewBLL = new OrderPayDelViewBLL();
            DataTable dtOrder = viewBLL.GetPageDataTable(strWhere, intSize, intPage, out intRecord, "orderDate desc");

            repOrder.DataSource = dtOrder;
            repOrder.DataBind();
            if (dtOrder.Rows.Count < 1)
            {
                litTip.Text = "You have no orders.";
            }
            netPager.PageSize = intSize;
            netPager.RecordCount = intRecord;
        }
        #endregion

        #region 付款：与确认订单后相同，订单信息放入 Session 后到 goPayment 选择支付方式
        protected void lbtnPay_Click(object sender, EventArgs e)
        {
            string strOrderID = ((LinkButton)sender).CommandName;
            OrderPayDelView order = new OrderPayDelView();
            // The order must belong to this member and still be unpaid, so a stale or foreign ID
            // finds nothing.
            new OrderPayDelViewBLL().Find(order, "orderID=@orderID and memberID=@memberID and payStatus=" + (int)payStatus.unpaid,
                new SqlParameter("@orderID", strOrderID), new SqlParameter("@memberID", Session["memberID"].ToString()));
            if (order.OrderID == null || order.OrderID == "")
            {
                // Nothing matched, so the list is reloaded to show the current statuses.
                initPage();
                return;
            }

            Hashtable orderMessage = new Hashtable();
            orderMessage["orderID"] = order.OrderID;
            orderMessage["grossAmount"] = order.GrossAmount;
            orderMessage["paymentID"] = order.PaymentID;
            orderMessage["paymentName"] = order.PaymentName;
            orderMessage["isOrder"] = true;
            Session["orderMessage"] = orderMessage;
            Response.Write("<script>window.parent.location='../goPayment.aspx';</script>");
        }
        #endregion
    }
}
