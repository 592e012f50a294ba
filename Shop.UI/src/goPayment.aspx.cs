/*
 * Shows a member the order stored in the session's orderMessage table and lets them change its
 * payment method before sending them to a payment handler page. Page_Load requires that session
 * entry. On first load, initPage fills the order labels and initPayType binds the selectable
 * methods. lbtnPay_Click writes the chosen payment ID to both the order row and the session table,
 * refreshes the gross amount, and stores the table in session again. It then redirects to
 * payment/<InterfaceMode>.aspx for the chosen method.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using templateFactory;
using Shop.BLL;
using Shop.Model;
using System.Data;

namespace Shop.UI
{
    public class goPayment : memberBasePage
    {
        private string strTemplate = string.Empty;
        /// <summary>
        /// Session-backed order data read by keys such as orderID and paymentID, and written under
        /// paymentID, paymentName, isOrder and grossAmount; it is reloaded from session on every
        /// request.
        /// </summary>
        private Hashtable orderMessage;
        protected PlaceHolder phlLeft;
        protected Literal litCrumb;
        protected Label lblOrderID;
        protected Label lblAmount;
        protected Repeater repPay;
        protected Label lblPayment;
        protected LinkButton lbtnPay;

        protected void Page_Load(object sender, EventArgs e)
        {
            strTemplate = Application["template"].ToString();
            if (Session["orderMessage"] == null)
            {
                // Response.Redirect(string) ends the current response, so the cast below runs only
                // when the session entry exists.
                Response.Redirect("memberCenter.aspx");//session为null则直接返回会员中心
            }
            orderMessage = (Hashtable)Session["orderMessage"];
            if (!IsPostBack)
            {
                initPage();
                initPayType();
            }
            string strLink = "Payment";
            litCrumb.Text = "Payment";
            // The window title is the text "Payment" followed directly by the siteName application
            // value, with no separator.
            Title = strLink + Application["siteName"];
        }
        private void initPage()
        {
            phlLeft.Controls.Add(createTemplate.CreateControl(strTemplate, "category"));

            //获取订单信息
            string strOrderID = string.Empty;
            decimal precGrossAmount = 0;
            string strPaymentName = string.Empty;
            strOrderID = orderMessage["orderID"].ToString().Trim();
            OrderPayDelViewBLL viewBLL = new OrderPayDelViewBLL();
            OrderPayDelView viewModel = new OrderPayDelView();
            // Loads the order's view row by orderID; the amount and payment name shown below come
            // from this view, not from the session.
            viewBLL.Find(viewModel, "orderID='" + strOrderID + "'");
            precGrossAmount = viewModel.GrossAmount;
            strPaymentName = viewModel.PaymentName.Trim();

            lblOrderID.Text = strOrderID;
            // "C" formats with the current culture's currency, e.g. 12.5 shows as $12.50 under
            // en-US.
            lblAmount.Text = precGrossAmount.ToString("C");
            lblPayment.Text = strPaymentName;
        }


        private void initPayType()
        {
            PaymentBLL payBLL = new PaymentBLL();
            DataTable dtPay = new DataTable();
            string strWhere = string.Empty;
            string strOrderby = string.Empty;
            strWhere = "interfaceMode<>'payPal'";
            strOrderby = " orderIndex asc";
            dtPay = payBLL.GetDataTable(strWhere, strOrderby);
            // Rewrites isDefault in the bound table so that it is true only for the row whose
            // paymentID equals the session's paymentID; every other row is set false, whatever
            // value it had.
            for (int i = 0; i < dtPay.Rows.Count; i++)
            {
                if (dtPay.Rows[i]["paymentID"].ToString().Trim() == orderMessage["paymentID"].ToString().Trim())
                {
                    dtPay.Rows[i]["isDefault"] = true;
                }
                else
                {
                    dtPay.Rows[i]["isDefault"] = false;
                }
            }
            repPay.DataSource = dtPay;
            repPay.DataBind();
        }

        protected void lbtnPay_Click(object sender, EventArgs e)
        {
            string strPayID = string.Empty;
            PaymentBLL payBLL = new PaymentBLL();
            Payment payModel = new Payment();
            OrderBLL orderBLL = new OrderBLL();
            Order model = new Order();
            string strOrderID = string.Empty;
            strOrderID = orderMessage["orderID"].ToString().Trim();
            orderBLL.Find(model, "orderID='" + strOrderID + "'");
            for (int i = 0; i < repPay.Items.Count; i++)
            {
                // Each repeater item's checkbox carries its payment ID in CssClass; the first
                // checked item wins and the loop stops.
                CheckBox ckbx = repPay.Items[i].FindControl("rbtPayType") as CheckBox;
                if (ckbx.Checked)
                {
                    strPayID = ckbx.CssClass.Trim();
                    payBLL.Find(payModel, "paymentID='" + strPayID + "'");
                    orderMessage["paymentID"] = strPayID;
                    orderMessage["paymentName"] = payModel.PaymentName;
                    orderMessage["isOrder"] = true;
                    //更新订单表对应的字段
                    model.PaymentID = strPayID;
                    // If no box is checked, neither the order row nor the session payment fields
                    // change, and payModel is never filled by Find.
                    orderBLL.Update(model);
                    break;
                }
            }
            OrderPayDelViewBLL viewBLL = new OrderPayDelViewBLL();
            OrderPayDelView viewModel = new OrderPayDelView();
            viewBLL.Find(viewModel, "orderID='" + strOrderID + "'");
            // Read after the update, so the handler page finds the current amount in the session.
            orderMessage["grossAmount"] = viewModel.GrossAmount;

            Session["orderMessage"] = orderMessage;
            string strUrl = string.Empty;
            strUrl = "payment/" + payModel.InterfaceMode + ".aspx";
            Response.Redirect(strUrl);
        }
    }
}
