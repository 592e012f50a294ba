/*
 * Admin page that lists notices not in the trash, highest orderIndex first, and lets a user trash
 * the checked notices or move one notice up or down. Each row's checkbox carries the GUIDCode in
 * CssClass. The arrow buttons carry the GUIDCode in CommandName and the orderIndex in CssClass. A
 * move swaps orderIndex with the nearest neighbour inside a transaction and then rebinds the list;
 * trashing sets isTrash and reloads the page.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Shop.BLL;
using Shop.Model;
using System.Data;
using Common.Utility;

namespace Shop.UI.shopAdmin
{
    public partial class noticeList : adminPageBase
    {
        public int trNum = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Bound only on the first request; the move handlers rebind the list themselves after
            // changing the order.
            if (!IsPostBack)
            {
                //显示基本信息
                initNotice();
            }
            //显示提示方法
            showMessageBox();

        }
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            //赋值管理权限编号用于判断
            this.adminPowerID = "p5";
        }
        //加载公告信息
        private void initNotice()
        {
            SiteNoticeBLL noticeBll = new SiteNoticeBLL();
            DataTable dt = new DataTable();
            string strWhere = string.Empty;
            string strOrder = string.Empty;

            // Trashed notices are hidden, and the descending order puts the highest orderIndex at
            // the top.
            strWhere = "isTrash=0";
            strOrder = "orderIndex desc";

            dt = noticeBll.GetDataTable(strWhere, strOrder);

            repNotice.DataSource = dt;
            repNotice.DataBind();
        }
        protected void lbtnDel_Click(object sender, EventArgs e)
        {
            string strUpdate = string.Empty;

            string oids = string.Empty;

            // Collects the CssClass of each checked row into a comma-separated list: two checked
            // rows X and Y give "X,Y,", and the trim below leaves "X,Y".
            foreach (RepeaterItem items in repNotice.Items)
            {
                CheckBox chkItem = items.FindControl("chk") as CheckBox;
                if (chkItem.Checked)
                {
                    oids += chkItem.CssClass.Trim() + ",";
                }

            }
            if (oids.Length > 0)
            {
                oids = oids.Trim(',');
            }
            else
            {
                // With nothing checked, the handler returns with no message, no update and no
                // redirect.
                return;
            }
            SiteNoticeBLL noticeBll = new SiteNoticeBLL();

            // This is a soft delete: the rows stay in the table with isTrash=1, which initNotice
            // filters out.
            strUpdate = "update shop_siteNotice set isTrash=1 where GUIDCode in( " + oids + ")";
            try
            {
                noticeBll.ExecuteNonQuery(strUpdate);
                writeMessage("删除成功");
                writeLog("删除公告[" + oids + "]成功");
            }
            catch
            {
                writeMessage("删除失败");
                writeLog("删除公告[" + oids + "]失败");
            }
            Response.Redirect(Request.RawUrl);

        }
        //下移
        protected void ibtnDown_Click(object sender, ImageClickEventArgs e)
        {
            string guidcode = ((ImageButton)sender).CommandName.Trim();
            // CssClass holds the row's orderIndex; Convert.ToInt32 throws if it is not numeric.
            int orderIndex = Convert.ToInt32(((ImageButton)sender).CssClass.Trim()); //序号

            string strSelect = string.Empty;
            SiteNoticeBLL noticeBll = new SiteNoticeBLL();
            string strWhere = string.Empty;
            DataTable dt = new DataTable();

            strWhere = " isTrash=0 ";

            // Down means the nearest smaller orderIndex, the next row in the descending list.
            // Example: a clicked notice at 5 with neighbours at 7 and 3 picks 3; after the swap
            // the clicked notice has 3 and the other has 5. The strict < skips equal values, and
            // the last row finds nothing and stays put.
            strSelect = "select top 1 GUIDCode,orderIndex from shop_siteNotice where " + strWhere + " and orderIndex <" + orderIndex + " order by orderIndex desc";

            dt = noticeBll.FillDataTable(strSelect);
            //如果dt存在,则交换orderIndex
            if (dt.Rows.Count > 0)
            {
                // Both updates share one transaction, so either both orderIndex values change or
                // neither does. A failure rolls back without a message, and the list is rebound
                // unchanged.
                TransactionManager Trans = new TransactionManager();
                Trans.BeginTransaction();
                try
                {
                    noticeBll.ExecuteNonQuery(Trans, "update shop_siteNotice set orderIndex = " + dt.Rows[0]["orderIndex"] + " where GUIDCode='" + guidcode + "'");
                    noticeBll.ExecuteNonQuery(Trans, "update shop_siteNotice set orderIndex = " + orderIndex + " where GUIDCode='" + dt.Rows[0]["GUIDCode"] + "'"); ;
                    Trans.Commit();
                }
                catch
                {
                    Trans.Rollback();
                }
            }
            initNotice();
        }

        //上移
        protected void ibtnUP_Click(object sender, ImageClickEventArgs e)
        {
            string guidcode = ((ImageButton)sender).CommandName.Trim();
            int orderIndex = Convert.ToInt32(((ImageButton)sender).CssClass.Trim()); //序号

            string strSelect = string.Empty;
            SiteNoticeBLL noticeBll = new SiteNoticeBLL();
            string strWhere = string.Empty;
            DataTable dt = new DataTable();

            strWhere = " isTrash=0 ";

            // Up mirrors the down handler with the nearest larger orderIndex, so a notice at 5
            // with neighbours at 7 and 3 swaps with the one at 7.
            strSelect = "select top 1 GUIDCode,orderIndex from shop_siteNotice where " + strWhere + " and orderIndex >" + orderIndex + " order by orderIndex asc";
            dt = noticeBll.FillDataTable(strSelect);
            //如果dt存在,则交换orderIndex
            if (dt.Rows.Count > 0)
            {
                TransactionManager Trans = new TransactionManager();
                Trans.BeginTransaction();
                try
                {
                    noticeBll.ExecuteNonQuery(Trans, "update shop_siteNotice set orderIndex = " + dt.Rows[0]["orderIndex"] + " where GUIDCode='" + guidcode + "'");
                    noticeBll.ExecuteNonQuery(Trans, "update shop_siteNotice set orderIndex = " + orderIndex + " where GUIDCode='" + dt.Rows[0]["GUIDCode"] + "'");
                    Trans.Commit();
                }
                catch
                {
                    Trans.Rollback();
                }
            }
            initNotice();

        }
    }
}
