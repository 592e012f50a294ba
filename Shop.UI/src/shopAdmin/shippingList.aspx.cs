/*
 * Lists shipping bills that are not in the trash, 20 per page, newest shipping date first. The
 * list is filtered by the kind, key, startDate and endDate query values. The search button only
 * redirects with those values, and initShippingList rebuilds the WHERE clause from them on each
 * non-postback load. Delete marks the checked rows as trashed and reloads the same URL, so the
 * filters and page number survive.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Shop.Model;
using Shop.BLL;

namespace Shop.UI.shopAdmin
{
    public class shippingList : adminPageBase
    {
        protected HtmlForm form1;
        protected DropDownList ddlKind;
        protected TextBox tbKey;
        protected TextBox tbDateStar;
        protected TextBox tdDateEnd;
        protected LinkButton lbtnSearch;
        protected LinkButton lbtnDelete;
        protected Repeater repShipping;
        protected Wuqi.Webdiyer.AspNetPager netPager;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                ddlKind.Items.Add(new ListItem("订单号", "orderID"));
                ddlKind.Items.Add(new ListItem("物流单号", "deliveryBillID"));
                ddlKind.Items.Add(new ListItem("收货人", "receiptor"));
                ddlKind.Items.Add(new ListItem("收货地址", "receiptorAdd"));

                // Read-only so the dates come from the page's date picker rather than typing.
                tbDateStar.Attributes.Add("readonly", "readonly");
                tdDateEnd.Attributes.Add("readonly", "readonly");

                initShippingList();
            }
            showMessageBox();
        }
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            adminPowerID = "p1";
        }

        /// <summary>
        /// 初始化发货单信息列表
        /// </summary>
        private void initShippingList()
        {
            int currentPage = 0;
            int totalCount = 0;
            int pageSize = 20;
            string sqlWhere = string.Empty;
            string sqlOrder = string.Empty;

            sqlWhere = "isTrash=0";
            sqlOrder = "shippingDate desc";

            string kind = Request["kind"] ?? "";
            string key = Request["key"] ?? "";
            string startDate = Request["startDate"] ?? "";
            string endDate = Request["endDate"] ?? "";

            ddlKind.SelectedValue = kind;
            tbKey.Text = key;
            tbDateStar.Text = startDate;
            tdDateEnd.Text = endDate;

            // kind goes into the SQL as a column name only when it equals one of the four values
            // added in Page_Load; otherwise the key is ignored. Quotes in key are doubled inside
            // the LIKE literal.
            if (key != "" && ddlKind.Items.FindByValue(kind) != null)
            {
                sqlWhere += " and " + kind + " like '%" + key.Replace("'", "''") + "%'";
            }
            if (startDate != "")
            {
                // The start date is inclusive from midnight of that day.
                sqlWhere += " and " + "shippingDate >= '" + startDate.Replace("'", "''") + " 00:00:00'";
            }
            if (endDate != "")
            {
                // The end date is made inclusive by comparing against midnight of the next day: an
                // end date of day D becomes shippingDate < D+1 00:00:00, so all of day D is
                // included. A value that is not a date makes Convert.ToDateTime throw.
                sqlWhere += " and " + "shippingDate < '" + Convert.ToDateTime(endDate).AddDays(1).ToString("yyyy-MM-dd") + " 00:00:00'";
            }

            try
            {
                // Page defaults to 1 when absent, and also when conversion throws.
                currentPage = (Request.QueryString["page"] ?? "1").ToInt();
            }
            catch
            {
                currentPage = 1;
            }

            ShippingBillViewBLL sbMgr = new ShippingBillViewBLL();
            DataTable dtPro = new DataTable();

            // totalCount comes back through the out parameter and drives the pager's page count
            // below.
            dtPro = sbMgr.GetPageDataTable(sqlWhere, pageSize, currentPage, out totalCount, sqlOrder);

            this.repShipping.DataSource = dtPro;
            this.repShipping.DataBind();

            this.netPager.RecordCount = totalCount;
            this.netPager.PageSize = pageSize;
        }
        public int trNum = 1;

        protected void lbtnDelete_Click(object sender, EventArgs e)
        {
            string deleteString = string.Empty;
            foreach (RepeaterItem rep in repShipping.Items)
            {
                // Each row template must hold a CheckBox with ID "chk"; its CssClass carries the
                // bill ID.
                CheckBox chk = rep.FindControl("chk") as CheckBox;
                if (chk.Checked)
                {
                    // Each checked ID is quoted with inner quotes doubled, building e.g.
                    // 'A1','B2', before the trailing comma is trimmed.
                    deleteString += "'" + chk.CssClass.Replace("'", "''") + "',";
                }
            }
            deleteString = deleteString.Trim(',');

            ShippingBillBLL shMgr = new ShippingBillBLL();
            // This is a soft delete: rows only get isTrash=1, which the list's isTrash=0 filter
            // then hides. With nothing checked, the IN list is empty.
            string sqlTxt = "update shop_shippingBill set isTrash=1 where ShippBillID in(" + deleteString + ")";
            try
            {
                shMgr.ExecuteNonQuery(sqlTxt);
                writeMessage("删除成功");
                writeLog("删除发货订单成功。");
            }
            catch
            {
                writeMessage("删除失败");
                writeLog("删除发货订单失败。");
            }
            // Reloads with the same query, keeping the current filters and page.
            Response.Redirect(Request.RawUrl);
        }

        protected void lbtnSearch_Click(object sender, EventArgs e)
        {
            string strStar = string.Empty;
            string strEnd = string.Empty;
            string url = string.Empty;

            string key = tbKey.Text.Trim();
            string kind = ddlKind.SelectedValue;

            // The boxes' placeholder texts count as no date.
            strStar = tbDateStar.Text.Trim() == "开始时间" ? "" : tbDateStar.Text.Trim();
            strEnd = tdDateEnd.Text.Trim() == "结束时间" ? "" : tdDateEnd.Text.Trim();

            // Filters travel only in the URL; initShippingList reads them back on the redirected
            // request.
            url = "shippingList.aspx?kind=" + kind + "&key=" + key + "&startDate=" + strStar + "&endDate=" + strEnd;

            Response.Redirect(url);
        }
    }
}
