/*
 * Lists receipt bills flagged isTrash=1, twenty per page with the newest receiptDate first. An
 * admin can empty the whole trash, permanently delete the ticked rows, or restore the ticked rows
 * by clearing the flag. Each row's checkbox carries its receiptBillID in CssClass, and the delete
 * and restore handlers join the ticked ones into a quoted SQL IN list. Every handler shows a
 * message, writes a log entry and redirects to the same URL, so the next GET rebinds the grid in
 * Page_Load.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using Shop.BLL;
using Common.Utility;

namespace Shop.UI.shopAdmin
{
    public partial class receiptTrash : adminPageBase
    {
        public int trNum = 1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding only on the first GET keeps the repeater's posted checkbox state, which the
            // click handlers read from repReceiptBill.Items during a postback.
            if (!IsPostBack)
            {
                initReceiptBill();
            }
            showMessageBox();
        }
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            adminPowerID = "p1"; 
        }

        /// <summary>
        /// 收款订单绑定函数
        /// </summary>
        private void initReceiptBill()
        {
            //呈现第几页
            int pageIndex = 0;
            try
            {
                // A missing page parameter defaults to "1"; if ToInt throws on a non-numeric
                // value, the catch falls back to page 1.
                pageIndex = (Request.QueryString["page"] ?? "1").ToInt();
            }
            catch
            {
                pageIndex = 1;
            }


            int recordCount = 0;
            int pageSize = 20;
            string strWhere = string.Empty;
            string orderby = string.Empty;

            strWhere = "isTrash=1";
            orderby = "receiptDate desc";
           
            ReceiptBillBLL bllReceiptBill = new ReceiptBillBLL();
            DataTable dt = new DataTable();
            // recordCount is filled through the out parameter and handed to the pager together
            // with pageSize.
            dt = bllReceiptBill.GetPageDataTable(strWhere, pageSize, pageIndex, out recordCount, orderby);

            repReceiptBill.DataSource = dt;
            repReceiptBill.DataBind();

            netPager.RecordCount = recordCount;
            netPager.PageSize = pageSize;
        }

        protected void lbtnClear_Click(object sender, EventArgs e)
        {
            string sql = string.Empty;
            ReceiptBillBLL bll = new ReceiptBillBLL();
            // Removes every trashed row at once, regardless of what is ticked or which page is
            // shown.
            sql = "delete  shop_receiptBill where isTrash=1"; 

            try
            {
                bll.ExecuteNonQuery(sql);
                writeMessage("清空成功");
                this.writeLog("清空收款订单成功");
            }
            catch
            {
                writeMessage("清空失败");
                this.writeLog("清空收款订单失败");
            }
            Response.Redirect(Request.RawUrl);
        }
        protected void lbtnDelete_Click(object sender, EventArgs e)
        {
            string strGUIDCode = string.Empty;
            string sql = string.Empty;

            foreach (RepeaterItem ri in repReceiptBill.Items)
            {
                CheckBox chk = ri.FindControl("chk") as CheckBox;
                if (chk.Checked)
                {
                    // Single quotes are doubled before wrapping, so ticked rows with CssClass "a"
                    // and "O'b" build "'a','O''b',".
                    strGUIDCode += "'" + chk.CssClass.Trim().Replace("'", "''") + "',";
                }
            }

            // Drops the trailing comma, giving "'a','O''b'". With nothing ticked the list stays
            // empty and the statement ends in "in()"; any exception it raises lands in the catch.
            strGUIDCode = strGUIDCode.Trim(',');

            ReceiptBillBLL bll = new ReceiptBillBLL();
            sql = "delete  shop_receiptBill where receiptBillID in(" + strGUIDCode + ")"; 
            try
            {
                bll.ExecuteNonQuery(sql);
                writeMessage("删除成功");
                this.writeLog("删除收款订单成功："+strGUIDCode);
            }
            catch
            {
                writeMessage("删除失败");
                this.writeLog("删除收款订单失败："+strGUIDCode);
            }
            Response.Redirect(Request.RawUrl);
        }
        protected void lbtnRefresh_Click(object sender, EventArgs e)
        {
            string strGUIDCode = string.Empty;
            string sql = string.Empty;

            foreach (RepeaterItem ri in repReceiptBill.Items)
            {
                CheckBox chk = ri.FindControl("chk") as CheckBox;
                if (chk.Checked)
                {
                    // Unlike delete, the CssClass is URL-decoded before quoting, and a null decode
                    // result is treated as an empty string.
                    strGUIDCode += "'" + (Server.UrlDecode(chk.CssClass.Trim()) ?? string.Empty).Replace("'", "''") + "',";
                }
            }

            strGUIDCode = strGUIDCode.Trim(',');
            // Restoring only sets isTrash back to 0, so the rows leave this list but stay in the
            // table.
            sql = "update  shop_receiptBill set isTrash=0  where receiptBillID in(" + strGUIDCode + ")"; 
            ReceiptBillBLL bll = new ReceiptBillBLL();
            try
            {
                bll.ExecuteNonQuery(sql);
                writeMessage("还原成功");
                this.writeLog("还原收款订单成功："+strGUIDCode);
            }
            catch
            {
                writeMessage("还原失败");
                this.writeLog("还原收款订单失败："+strGUIDCode);
            }
            Response.Redirect(Request.RawUrl);
        }
    }
}
