/*
 * Admin page that lists administrator accounts from admin_view, optionally filtered by a search
 * key, and deletes accounts that are not system accounts. Search posts back and then redirects
 * with kind and key in the query string. initPage reads those values on every request, builds the
 * where-clause, adds a display status column and binds the repeater. Deletes also end in a
 * redirect to the same URL, so the list is rebuilt with the same filter.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Shop.BLL;
using Shop.Model;
using System.Transactions;

namespace Shop.UI.shopAdmin
{
    public partial class adminList : adminPageBase
    {
        public int trNum = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            // The filter options are added only once; adding them on every postback would
            // duplicate the entries kept from the previous request.
            if (!IsPostBack)
            {
                //显示下拉菜单
                initDllKind();
            }
            //显示页面
            initPage();
            //显示提示方法
            showMessageBox();
        }
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            //赋值管理权限编号用于判断
            this.adminPowerID = "p6";
        }
        //筛选下拉菜单
        private void initDllKind()
        {
            ddlKind.Items.Add(new ListItem("管理员编号", "0"));
            ddlKind.Items.Add(new ListItem("创建者编号", "1"));
        }
        private void initPage()
        {
            string strSelect = string.Empty;
            AdminBLL context = new AdminBLL();
            DataTable dt = new DataTable();

            string strCondition = string.Empty; //传入的参数
            string key = string.Empty;//搜索关键字
            string kind = string.Empty;//搜索条件

            // Both values come only from the query string, so the filter survives the redirect to
            // Request.RawUrl after a delete.
            key = Request.QueryString["key"] == null ? "" : Request.QueryString["key"];
            kind = Request.QueryString["kind"] == null ? "" : Request.QueryString["kind"];
            // An empty key, or a kind other than "0" or "1", leaves strCondition empty and lists
            // every row. Example: key ab'c with kind 1 gives " where creator like '%ab''c%'".
            if (key != "")
            {
                if (kind == "0")
                {
                    strCondition = " where adminID like '%" + key.Replace("'", "''") + "%'";
                }
                if (kind == "1")
                {
                    strCondition = " where creator like '%" + key.Replace("'", "''") + "%'";
                }
            }

            strSelect = "select * from admin_view " + strCondition;

            dt = context.FillDataTable(strSelect);

            // adminStatus2 holds the display text. A status that stringifies to "True" shows 启用,
            // and any other value, including DBNull, shows the red 禁用 markup.
            dt.Columns.Add("adminStatus2");//添加列名
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["adminStatus"].ToString() == "True")
                {
                    dt.Rows[i]["adminStatus2"] = "启用";
                }
                else
                {
                    dt.Rows[i]["adminStatus2"] = "<span style='color:red;'>禁用</span>";
                }
            }

            repAdminList.DataSource = dt;
            repAdminList.DataBind();
        }
        protected void lbtnDel_Click(object sender, EventArgs e)
        {
            // The button's CommandName carries the adminID of its row.
            string adminID = ((LinkButton)sender).CommandName.Trim();
            int DelInt = 0;
            AdminBLL AdminBLL = new AdminBLL();
            string where = string.Empty;
            where = "adminID='" + adminID.Replace("'", "''") + "' and isSystem=1";
            if (AdminBLL.IsExist(where))
            {
                writeMessage("系统管理人员不能删除！");
            }
            else
            {
                DelInt = AdminBLL.Delete(adminID);
                // Only a result of exactly 1 counts as success; any other value is reported and
                // logged as a failure.
                if (1 == DelInt)
                {
                    writeMessage("删除成功！");
                    writeLog("删除管理员（" + adminID + "）成功");
                }
                else
                {
                    writeMessage("删除失败！");
                    writeLog("删除管理员（" + adminID + "）失败");
                }
            }
            Response.Redirect(Request.RawUrl);
        }

        //搜索
        protected void lbtnSearch_Click(object sender, EventArgs e)
        {
            string key = string.Empty;
            string kind = string.Empty;

            key = tbKey.Text.Trim();
            kind = ddlKind.SelectedValue;

            string url = string.Empty;

            // The redirect turns the postback into a GET whose query string initPage reads.
            url = "adminList.aspx?kind=" + kind + "&key=" + key;

            Response.Redirect(url);

        }
        protected void lbtnExport_Click(object sender, EventArgs e)
        {
        }
    }
}
