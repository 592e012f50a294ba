/*
 * Admin page with power ID p5 for the blog category tree. displayCate binds the top-level
 * categories (parentID '0') in orderIndex order, and GetData returns any category's children in
 * the same order. Deleting is refused while a category has children or blogs. The up and down
 * buttons carry the category ID in CommandName, the parent ID in CommandArgument and the current
 * orderIndex in CssClass, and swap that orderIndex with the nearest sibling's inside one
 * transaction. Every successful change rebinds the list through displayCate.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using Shop.BLL;
using Common.Utility;

namespace Shop.UI.shopAdmin
{
    public partial class blogCateList : adminPageBase
    {
        public int trNum = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding only on the first request leaves the repeater to be rebuilt from view state
            // on postback, so the clicked button's event can still fire; the handlers rebind after
            // their changes.
            if (!IsPostBack)
            {
                displayCate();
            }
        }
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);

            this.adminPowerID = "p5";
        }

        /// <summary>
        /// 显示类别
        /// </summary>
        private void displayCate()
        {
            string strWhere = string.Empty;
            BlogCateBLL myBll = new BlogCateBLL();
            DataTable dt = new DataTable();
            strWhere = "parentID='0'";
            dt = myBll.GetDataTable(strWhere, "orderIndex asc");
            repCate.DataSource = dt;
            repCate.DataBind();
        }
        /// <summary>
        /// Takes the parent ID as an object and uses its trimmed text, so a null argument throws;
        /// children come back in the same ascending orderIndex order as the top level.
        /// </summary>
        protected DataTable GetData(Object obj)
        {
            string strCateID = string.Empty;
            strCateID = obj.ToString().Trim();
            string strSQL = string.Empty;
            BlogCateBLL myBll = new BlogCateBLL();
            DataTable dt = new DataTable();
            strSQL = "parentID='" + quoteText(strCateID) + "'";
            dt = myBll.GetDataTable(strSQL, "orderIndex asc");
            return dt;
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside a quoted SQL literal, e.g. a'b becomes
        /// a''b; null gives an empty string.
        /// </summary>
        private static string quoteText(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }
        protected void lbtnDel_Click(object sender, EventArgs e)
        {
            BlogCateBLL blogCateBLL = new BlogCateBLL();
            BlogsBLL blogBLL = new BlogsBLL();
            string strCateID = string.Empty;
            strCateID = ((LinkButton)sender).CommandName;
            string strSQL = string.Empty;
            int iNum = 0;
            // isnull(sum(1), 0) counts the child rows and yields 0 instead of NULL when there are
            // none, so the unboxing cast to Int32 does not meet DBNull.
            strSQL = "select isnull(sum(1), 0) from shop_blogCate where parentID='" + quoteText(strCateID) + "'";
            iNum = (Int32)blogCateBLL.ExecuteScalar(strSQL);

            if (iNum > 0)
            {
                this.litScript.Text = "<div style='background-color:#F3F3CA;margin:5px auto; color:Red; font-weight:bold; font-family:宋体;  padding:5px; border:solid 1px #DDD;'>有子类别存在，不能删除！</div>";
                return;
            }

            // Second guard: blogs still filed under this category block the delete.
            if (blogBLL.IsExist(" cateID='" + quoteText(strCateID) + "'"))
            {
                this.litScript.Text = "<div style='background-color:#F3F3CA;margin:5px auto; color:Red; font-weight:bold; font-family:宋体;  padding:5px; border:solid 1px #DDD;'>类别使用中，不能删除！</div>";
                return;
            }
            // A failed delete is ignored silently: the message is not cleared and nothing is
            // logged, but the list is still rebound below.
            try
            {
                blogCateBLL.Delete(strCateID);
                this.litScript.Text = "";
                this.writeLog("删除类别（" + strCateID + "）成功");
            }
            catch
            {
            }
            displayCate();
        }
        /// <summary>
        /// Moves a category one place later among its siblings by swapping orderIndex values with
        /// the next one.
        /// </summary>
        protected void ibtnDown_Click(object sender, ImageClickEventArgs e)
        {
            string strSQL = string.Empty;
            string strSQL1 = string.Empty;
            string strSQL2 = string.Empty;

            string strNextCateID = string.Empty;


            string strCateID = string.Empty;
            string strParentID = string.Empty;
            string strOrderIndex = string.Empty;
            string strNextOrderIndex = string.Empty;


            BlogCateBLL blogCateBLL = new BlogCateBLL();
            DataTable dt = new DataTable();
            strCateID = ((ImageButton)sender).CommandName;
            strParentID = ((ImageButton)sender).CommandArgument;
            strOrderIndex = ((ImageButton)sender).CssClass;

            // Round-trips through int.Parse so only an integer goes into the unquoted SQL
            // comparison, e.g. ' 03' becomes '3'; non-numeric text throws.
            strOrderIndex = int.Parse(strOrderIndex.Trim()).ToString();

            // The next sibling is the row under the same parent with the smallest orderIndex above
            // the current one.
            strSQL = " select top 1 * from shop_blogCate where parentID='" + quoteText(strParentID) + "' and orderIndex >" + strOrderIndex + " order by orderIndex asc";

            dt = blogCateBLL.FillDataTable(strSQL);
            if (dt.Rows.Count == 0)
            {
                this.litScript.Text = "<div style='background-color:#F3F3CA;margin:5px auto; color:Red; font-weight:bold; font-family:宋体;  padding:5px; border:solid 1px #DDD;'>已经是最后一条类别了。</div>";
                return;
            }

            // Takes the first column as the neighbour's category ID, so the column order of
            // shop_blogCate matters here.
            strNextCateID = dt.Rows[0][0].ToString().Trim();
            strNextOrderIndex = int.Parse(dt.Rows[0]["orderIndex"].ToString().Trim()).ToString();
            // Swap example: current orderIndex 3 and next 5 give the current row 5 and the
            // neighbour 3; gaps between values are kept.
            strSQL1 = "update shop_blogCate set orderIndex=" + strNextOrderIndex + " where cateID='" + quoteText(strCateID) + "'";
            strSQL2 = "update shop_blogCate set orderIndex=" + strOrderIndex + " where cateID='" + quoteText(strNextCateID) + "'";

            TransactionManager myTransaction = new TransactionManager();
            try
            {

                // Both updates share one transaction, so a failure rolls back to the original
                // order instead of leaving two rows with the same index.
                myTransaction.BeginTransaction();
                blogCateBLL.ExecuteNonQuery(myTransaction, strSQL1);
                blogCateBLL.ExecuteNonQuery(myTransaction, strSQL2);
                myTransaction.Commit();

                this.litScript.Text = "";
                displayCate();

            }
            catch (Exception)
            {
                myTransaction.Rollback();

                this.litScript.Text = "<div style='background-color:#F3F3CA;margin:5px auto; color:Red; font-weight:bold; font-family:宋体;  padding:5px; border:solid 1px #DDD;'>改变顺序失败！</div>";

            }
        }
        /// <summary>
        /// Mirror of ibtnDown_Click: picks the sibling with the largest orderIndex below the
        /// current one, and shows a notice when none exists.
        /// </summary>
        protected void ibtnUP_Click(object sender, ImageClickEventArgs e)
        {
            string strSQL = string.Empty;
            string strSQL1 = string.Empty;
            string strSQL2 = string.Empty;

            string strNextCateID = string.Empty;


            string strCateID = string.Empty;
            string strParentID = string.Empty;
            string strOrderIndex = string.Empty;
            string strNextOrderIndex = string.Empty;


            BlogCateBLL blogCateBLL = new BlogCateBLL();
            DataTable dt = new DataTable();
            strCateID = ((ImageButton)sender).CommandName;
            strParentID = ((ImageButton)sender).CommandArgument;
            strOrderIndex = ((ImageButton)sender).CssClass;

            strOrderIndex = int.Parse(strOrderIndex.Trim()).ToString();

            strSQL = " select top 1 * from shop_blogCate where parentID='" + quoteText(strParentID) + "' and orderIndex <" + strOrderIndex + " order by orderIndex desc";

            dt = blogCateBLL.FillDataTable(strSQL);
            if (dt.Rows.Count == 0)
            {
                this.litScript.Text = "<div style='background-color:#F3F3CA;margin:5px auto; color:Red; font-weight:bold; font-family:宋体;  padding:5px; border:solid 1px #DDD;'>已经是第一条类别了。</div>";
                return;
            }

            strNextCateID = dt.Rows[0][0].ToString().Trim();
            strNextOrderIndex = int.Parse(dt.Rows[0]["orderIndex"].ToString().Trim()).ToString();
            strSQL1 = "update shop_blogCate set orderIndex=" + strNextOrderIndex + " where cateID='" + quoteText(strCateID) + "'";
            strSQL2 = "update shop_blogCate set orderIndex=" + strOrderIndex + " where cateID='" + quoteText(strNextCateID) + "'";

            TransactionManager myTransaction = new TransactionManager();
            try
            {

                myTransaction.BeginTransaction();
                blogCateBLL.ExecuteNonQuery(myTransaction, strSQL1);
                blogCateBLL.ExecuteNonQuery(myTransaction, strSQL2);
                myTransaction.Commit();

                this.litScript.Text = "";
                displayCate();

            }
            catch (Exception)
            {
                myTransaction.Rollback();
                this.litScript.Text = "<div style='background-color:#F3F3CA;margin:5px auto; color:Red; font-weight:bold; font-family:宋体;  padding:5px; border:solid 1px #DDD;'>改变顺序失败！</div>";

            }


        }
    }
}
