/*
 * Lists receipt bills that are not in the trash, 20 per page and newest receipt date first,
 * filtered by a search column, a keyword and a date range read from the request. lbtnSearch_Click
 * turns the form inputs into query values and redirects, and initReceiptBill rebuilds the filter
 * from them on the next GET. lbtnDelete_Click moves the checked rows to the trash by setting
 * isTrash, then reloads the same URL, so the filters and the page are kept.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Shop.BLL;
using Shop.Model;

namespace Shop.UI.shopAdmin
{
    public class receiptList : adminPageBase
    {
        protected HtmlForm form1;
        protected DropDownList ddlKind;
        protected TextBox tbKey;
        protected TextBox tbDateStar;
        protected TextBox tdDateEnd;
        protected LinkButton lbtnSearch;
        protected LinkButton lbtnDelete;
        protected Repeater repReceiptBill;
        protected Wuqi.Webdiyer.AspNetPager netPager;

        public int trNum = 1;
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            this.adminPowerID = "p1";
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Item values are column names; initReceiptBill appends kind to the SQL only when
                // it equals one of these four.
                ddlKind.Items.Add(new ListItem("订单号", "orderID"));
                ddlKind.Items.Add(new ListItem("收款类型", "paymentType"));
                ddlKind.Items.Add(new ListItem("付款人", "receipter"));
                ddlKind.Items.Add(new ListItem("发票", "invoiceTitle"));
                // Rendered readonly, so dates can't be typed straight into the boxes.
                tbDateStar.Attributes.Add("readonly", "readonly");
                tdDateEnd.Attributes.Add("readonly", "readonly");
                initReceiptBill();

            }
           // Called on every request, postbacks included.
           this.showMessageBox();
        }
        /// <summary>
        /// 初始化收款单列表
        /// </summary>
        private void initReceiptBill()
        {
            int currentIndex = 0;
            int recordCount = 0;
            int pageSize = 20;
            string strWhere = string.Empty;
            string orderBy = string.Empty;
            // Rows flagged isTrash=1 by lbtnDelete_Click are excluded from every listing.
            strWhere = "isTrash=0";
            orderBy = "receiptDate desc";

            // Request[...] looks the name up in the query string, form, cookies and server
            // variables in that order; a missing value becomes an empty string.
            string kind = Request["kind"] ?? "";
            string key = Request["key"] ?? "";
            string startDate = Request["startDate"] ?? "";
            string endDate = Request["endDate"] ?? "";

            // Echoes the applied filters back into the search controls.
            ddlKind.SelectedValue = kind;
            tbKey.Text = key;
            tbDateStar.Text = startDate;
            tdDateEnd.Text = endDate;
           
            // The keyword matches anywhere in the chosen column through LIKE '%key%'; an empty key
            // or an unknown kind adds no column filter.
            if (key != "" && (kind == "orderID" || kind == "paymentType" || kind == "receipter" || kind == "invoiceTitle"))
            {
                strWhere += " and " + kind + " like '%" + key.Replace("'", "''") + "%'";
            }
            if (startDate != "")
            {
                strWhere = strWhere + " and receiptDate >= '" + startDate.Replace("'", "''") + " 00:00:00'";
            }
            if (endDate != "")
            {
                // The end day is made inclusive by comparing against midnight of the next day,
                // e.g. an end date of day D becomes receiptDate < D+1 00:00:00. Convert.ToDateTime
                // throws FormatException on text that isn't a date.
                strWhere = strWhere + " and receiptDate < '" + Convert.ToDateTime(endDate).AddDays(1).ToString("yyyy-MM-dd") + " 00:00:00'";
            }

            try
            {
                // Any failure while reading or converting the page value falls back to page 1.
                currentIndex = Request.QueryString["page"].ToInt(1);
            }
            catch
            {
                currentIndex = 1;
            }

            ReceiptBillBLL Billbll = new ReceiptBillBLL();
            DataTable BillDT = new DataTable();
            BillDT = Billbll.GetPageDataTable(strWhere, pageSize, currentIndex, out recordCount, orderBy);

            repReceiptBill.DataSource = BillDT;
            repReceiptBill.DataBind();
            this.netPager.RecordCount = recordCount;
            this.netPager.PageSize = pageSize;
        }

        protected void lbtnDelete_Click(object sender, EventArgs e)
        {
            string idList = string.Empty;
            CheckBox chk;
            foreach (RepeaterItem rp in repReceiptBill.Items)
            {
                // Each row's checkbox carries its receiptBillID in CssClass.
                chk = rp.FindControl("chk") as CheckBox;
                if (chk.Checked)
                {
                    // Builds a quoted, comma-separated list, e.g. checked ids A and B give 'A','B'
                    // once the trailing comma is trimmed below.
                    idList += "'" + chk.CssClass.Replace("'", "''") + "',";
                }
            }
            idList = idList.Trim(',');
            ReceiptBillBLL bll = new ReceiptBillBLL();
            // A soft delete: the rows stay in shop_receiptBill, and the isTrash=0 filter hides
            // them from the list.
            string strSql = "update shop_receiptBill set isTrash=1 where receiptBillID in(" + idList + ")";
            try
            {
                bll.ExecuteNonQuery(strSql);
                writeMessage("删除成功");
                writeLog("删除收款订单成功。");
            }
            catch
            {
                writeMessage("删除失败");
                writeLog("删除收款订单失败。");
            }
            // Reloads the same URL so the current filters and page stay in place.
            Response.Redirect(Request.RawUrl);
        }

        protected void lbtnSearch_Click(object sender, EventArgs e)
        {
            string url = string.Empty;
            string tbDateStarvalue = string.Empty;
            string tbDateEndvalue = string.Empty; 
            string key = tbKey.Text.Trim();
            string kind = ddlKind.SelectedValue;
            // The placeholder texts 开始时间 and 结束时间 count as no date.
            tbDateStarvalue = tbDateStar.Text.Trim() == "开始时间" ? "" : tbDateStar.Text.Trim();
            tbDateEndvalue = tdDateEnd.Text.Trim() == "结束时间" ? "" : tdDateEnd.Text.Trim();
            // The URL carries no page value, so a new search starts at page 1.
            url = "receiptList.aspx?kind=" + kind + "&key=" + key + "&startDate=" + tbDateStarvalue + "&endDate=" + tbDateEndvalue;
            Response.Redirect(url);
        }
        
    }
}
