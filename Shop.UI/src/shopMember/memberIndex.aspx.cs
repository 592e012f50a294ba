/*
 * Member dashboard that runs four scalar queries on every request: points, total orders, account
 * balance and unpaid orders. It writes the results to labels, links to the unpaid-order list and
 * hides the unpaid note when there are none.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Common.Utility;

namespace Shop.UI.shopMember
{
    public partial class memberIndex : memberBasePage 
    {
        private string strPayStatus = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            initPage();
        }

        #region initPage()
        private void initPage()
        {
            BLL.MemberIntegralBLL dbHelper = new BLL.MemberIntegralBLL();

            string strSQL = string.Empty;

            // A missing session gives "", and quotes are doubled for the SQL literal.
            string strMemberID = (Session["memberID"] ?? "").ToString().Replace("'", "''");

            // ISNULL turns the no-rows case into 0.
            strSQL = "SELECT ISNULL(SUM(increase) - SUM(changed), 0) AS Integral FROM shop_memberIntegral WHERE (memberID = '" + strMemberID + "')";
            int iIntegral = (dbHelper.ExecuteScalar(strSQL)).ToString().ToInt();

            strSQL = "SELECT COUNT(1) AS orderCount FROM shop_order WHERE (memberID = '" + strMemberID + "')";
            // COUNT returns an int, so a direct cast works.
            int iOrdersCount = (int)dbHelper.ExecuteScalar(strSQL);

            strSQL = "SELECT ISNULL(SUM(recharge) - SUM(consume), 0) AS balance FROM shop_account WHERE (memberID = '" + strMemberID + "')";
            // The cast needs the scalar to be a boxed decimal.
            decimal decBalance = (decimal)dbHelper.ExecuteScalar(strSQL);

            // Filters on the integer value of payStatus.unpaid; the link below passes the same
            // value as st.
            strSQL = "SELECT COUNT(1) AS orderCount FROM shop_order WHERE (memberID = '" + strMemberID + "' and payStatus=" + ((int)payStatus.unpaid) + ")";
            int iNonPayCount = (int)dbHelper.ExecuteScalar(strSQL);
            lblNonPayCount.Text = iNonPayCount.ToString();
            litView.Text = "[<a href=\"memberOrderList.aspx?st=" + ((int)payStatus.unpaid).ToString() + "\">" + GetLocalResourceObject("view").ToString() + "</a>]";
            if (iNonPayCount == 0)
            {
                phInfoNote.Visible = false;
            }

            lblInteg.Text = iIntegral.ToString();
            lblCounter.Text = iOrdersCount.ToString();
            // "C" formats the balance as currency in the current culture.
            lblDeposit.Text = decBalance.ToString("C");           
        }
        #endregion
    }
}
