/*
 * Admin page that lists help articles in the trash (isTrash=1), with bindHelperByParent returning
 * the trashed children of a given parent ID. Selected rows are gathered from checkboxes in both
 * repeater levels, whose CssClass holds the article ID. The selected articles are then either
 * deleted permanently or restored by clearing isTrash, while the clear action deletes every
 * trashed article regardless of selection. Each action writes a message and a log entry, then
 * redirects to the same URL so the list is rebound on a fresh GET.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

namespace Shop.UI.shopAdmin
{
    /// <summary>
    /// helperArticleTrash 的摘要说明
    /// </summary>
    public class helperArticleTrash : adminPageBase
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.LinkButton lbtnClear;
        protected System.Web.UI.WebControls.LinkButton lbtnDelete;
        protected System.Web.UI.WebControls.LinkButton lbtnRefresh;
        protected System.Web.UI.WebControls.Repeater repHelperParent;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // The list is bound only on the first load, while showMessageBox runs on every
            // request.
            if (!IsPostBack)
            {
                initHelperList();
            }
            showMessageBox();
        }

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            adminPowerID = "p5";
        }

        #region 初始化帮助文章列表
        private void initHelperList()
        {
            // The top-level list shows every trashed article, ordered by orderIndex.
            string strWhere = "isTrash=1";
            Shop.BLL.HelperArticleBLL helperArticleBLL = new Shop.BLL.HelperArticleBLL();
            DataTable dt = helperArticleBLL.GetDataTable(strWhere, "orderIndex asc");
            repHelperParent.DataSource = dt;
            repHelperParent.DataBind();
        }
        #endregion

        #region 绑定子页面
        /// <summary>
        /// obj is converted to a string and used as the parent ID; the method returns that parent's
        /// trashed children in orderIndex order.
        /// </summary>
        protected DataTable bindHelperByParent(object obj)
        {
            string strParentID = obj.ToString();
            string strWhere = "parentID = '" + strParentID + "' and isTrash=1 ";
            Shop.BLL.HelperArticleBLL helperArticleBLL = new Shop.BLL.HelperArticleBLL();
            DataTable dt = helperArticleBLL.GetDataTable(strWhere, "orderIndex asc");
            return dt;
        }
        #endregion

        public int trNum;

        #region 批量删除
        /// <summary>
        /// 批量删除
        /// </summary>
        protected void lbtnDelete_Click(object sender, EventArgs e)
        {
            string strValue = string.Empty;
            string strHelperIDList = string.Empty;
            foreach (RepeaterItem ri in repHelperParent.Items)
            {
                // Each checked box adds its CssClass and a comma to the list; for example,
                // checking 3 and 7 builds "3,7,", which is trimmed to "3,7".
                CheckBox cb = ri.FindControl("chk") as CheckBox;
                if (cb.Checked)
                {
                    strHelperIDList += cb.CssClass.Trim() + ",";
                }
                // Children are scanned under every parent, checked or not, so a child can be
                // selected on its own.
                Repeater childRepeater = ri.FindControl("rptHelper") as Repeater;
                foreach (RepeaterItem r in childRepeater.Items)
                {
                    CheckBox cb1 = r.FindControl("chk") as CheckBox;
                    if (cb1.Checked)
                    {
                        strHelperIDList += cb1.CssClass.Trim() + ",";
                    }
                }

            }
            // When nothing is selected, the method returns without a message or a redirect.
            if (strHelperIDList.Length > 0)
            {
                strHelperIDList = strHelperIDList.Trim(',');
            }
            else
            {
                return;
            }
            Shop.BLL.HelperArticleBLL helperArticleBLL = new Shop.BLL.HelperArticleBLL();
            // Permanently deletes the listed IDs, which are placed into the IN list as they are.
            strValue = "delete from shop_helperArticle where helperID in( " + strHelperIDList + ")";
            try
            {
                helperArticleBLL.ExecuteNonQuery(strValue);
                writeMessage("删除成功");
                writeLog("删除成功");
            }
            catch
            {
                writeMessage("删除失败");
                writeLog("删除失败");
            }
            // The redirect runs after both success and failure, and the list is rebuilt on the
            // following GET.
            Response.Redirect(Request.RawUrl);
        }
        #endregion
        #region 清空
        /// <summary>
        /// 清空
        /// </summary>
        protected void lbtnClear_Click(object sender, EventArgs e)
        {
            Shop.BLL.HelperArticleBLL helperArticleBLL = new Shop.BLL.HelperArticleBLL();
            string strValue = string.Empty; ;
            // Deletes every trashed article, not only the selected ones.
            strValue = "delete from shop_helperArticle where isTrash=1";
            try
            {
                helperArticleBLL.ExecuteNonQuery(strValue);
                writeMessage("清空成功");
                writeLog("清空帮助文章回收站成功");
            }
            catch
            {
                writeMessage("清空失败");
                writeLog("清空帮助文章回收站失败");
            }
            Response.Redirect(Request.RawUrl);
        }
        #endregion
        #region 还原
        /// <summary>
        /// 还原
        /// </summary>
        protected void lbtnRefresh_Click(object sender, EventArgs e)
        {
            string strValue = string.Empty;
            string strHelperIDList = string.Empty;
            foreach (RepeaterItem ri in repHelperParent.Items)
            {
                CheckBox cb = ri.FindControl("chk") as CheckBox;
                if (cb.Checked)
                {
                    strHelperIDList += cb.CssClass.Trim() + ",";
                }
                Repeater childRepeater = ri.FindControl("rptHelper") as Repeater;
                foreach (RepeaterItem r in childRepeater.Items)
                {
                    CheckBox cb1 = r.FindControl("chk") as CheckBox;
                    if (cb1.Checked)
                    {
                        strHelperIDList += cb1.CssClass.Trim() + ",";
                    }
                }

            }
            if (strHelperIDList.Length > 0)
            {
                strHelperIDList = strHelperIDList.Trim(',');
            }
            else
            {
                return;
            }
            Shop.BLL.HelperArticleBLL helperArticleBLL = new Shop.BLL.HelperArticleBLL();
            // Restores the selected IDs by clearing isTrash, using the same ID collection as the
            // delete action.
            strValue = "update shop_helperArticle set isTrash=0 where helperID in( " + strHelperIDList + ")";
            try
            {
                helperArticleBLL.ExecuteNonQuery(strValue);
                writeMessage("还原成功");
                writeLog("还原帮助文件成功");
            }
            catch
            {
                writeMessage("还原失败");
                writeLog("还原帮助文件失败");
            }
            Response.Redirect(Request.RawUrl);

        }
        #endregion
    }
}
