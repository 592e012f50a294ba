/*
 * Shows one refund bill, chosen by the id request value, as read-only labels filled once on first
 * load.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Shop.BLL;
using Shop.Model;
using Common.Utility;

namespace Shop.UI.shopAdmin
{
    public partial class refundInfo : adminPageBase
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Request[] searches the query string, form, cookies and server variables; a
                // missing id becomes an empty string.
                string strRefundId = Request["id"] ?? "";

                initRefund(strRefundId);
            }
        }

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            adminPowerID = "p1"; //管理员强制通过
        }

        /// <summary>
        /// 初始化退款信息
        /// </summary>
        /// <param name="strRefundBillID"></param>
        private void initRefund(string strRefundBillID)
        {
            RefundBillBLL rbb = new RefundBillBLL();
            RefundBill model = new RefundBill();
           
            rbb.Find(model, "refundBillID='" + strRefundBillID.Replace("'", "''") + "'");

            // The echoed ID comes straight from the request, so it is HTML-encoded; the sum prints
            // with two decimals (12.5 becomes 12.50) and the date as year-month-day.
            litRefundBillID.Text = HttpUtility.HtmlEncode(strRefundBillID);
            lblRefundSum.Text = model.RefundSum.ToString("0.00");
            lblRefundType.Text = model.RefundType;
            lblRefunder.Text = model.Refunder;
            lblRefundDate.Text = model.RefundDate.ToString("yyyy-MM-dd");
            lblRemark.Text = model.Remark;

        }

    }
    
}
