/*
 * Lets an admin list, add, delete and reorder hot search words stored in shop_hotWord, shown in
 * ascending orderIndex. Every action ends by rebinding the list through initPage or by redirecting
 * to the same URL, which reloads it. Reordering swaps orderIndex values between the clicked word
 * and its nearest neighbour inside one transaction. The button's CommandName carries the word's
 * key and its CssClass carries the current orderIndex. New words are appended after the highest
 * existing orderIndex.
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
using Common.Utility;
using System.Data.SqlClient;

namespace Shop.UI.shopAdmin
{
    public class editHotword : adminPageBase
    {
        protected HtmlForm form1;
        protected ScriptManager ScriptManager1;
        protected UpdatePanel UpdatePanel1;
        protected Repeater repHotWord;
        protected TextBox tbWord;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected LinkButton lbtnAdd;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                initPage();
            }
        }
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            adminPowerID = "p5";
        }

        private void initPage()
        {
            HotWordBLL wordBLL = new HotWordBLL();
            DataTable dtword = new DataTable();

            dtword = wordBLL.GetDataTable("", "orderIndex asc");
            repHotWord.DataSource = dtword;
            repHotWord.DataBind();

        }

        protected void lbtnDel_Click(object sender, EventArgs e)
        {
            string guid = ((LinkButton)sender).CommandName.Trim();
            HotWordBLL wordBLL = new HotWordBLL();
            int t = wordBLL.Delete(guid);
            // Delete reports the affected row count; only exactly one row is logged as success.
            if (t == 1)
            {
                writeLog("删除热门搜索词[" + guid + "]成功！");
            }
            else
            {
                writeLog("删除热门搜索词[" + guid + "]失败！");
            }

            initPage();
        }

        protected void ibtnDown_Click(object sender, ImageClickEventArgs e)
        {
            string strGUIDCode = ((ImageButton)sender).CommandName.Trim();
            // ProductID holds the clicked word's current orderIndex, parsed from the button's
            // CssClass; a non-numeric value makes Convert.ToInt32 throw.
            int ProductID = Convert.ToInt32(((ImageButton)sender).CssClass.Trim());
            string strSQL = string.Empty;
            HotWordBLL wordBLL = new HotWordBLL();
            string strWhere = string.Empty;
            DataTable dtPIC = new DataTable();

            strWhere = "1=1";
            // Finds the next word below in the ascending list, which is the smallest orderIndex
            // greater than the current one. When none exists, the word is already last and nothing
            // changes.
            strSQL = "select top 1 GUIDCode,orderIndex from shop_hotWord where " + strWhere + " and orderIndex >" + ProductID + " order by orderIndex asc";
            dtPIC = wordBLL.FillDataTable(strSQL);
            if (dtPIC.Rows.Count > 0)
            {
                TransactionManager transaction = new TransactionManager();
                transaction.BeginTransaction();
                // The two updates swap the orderIndex values. Example: current 3 and neighbour 5
                // end as 5 and 3. Any exception calls Rollback and is swallowed, and the list is
                // rebound.
                try
                {
                    wordBLL.ExecuteNonQuery(transaction, "update shop_hotWord set orderIndex = " + dtPIC.Rows[0]["orderIndex"] + " where GUIDCode='" + strGUIDCode + "'");
                    wordBLL.ExecuteNonQuery(transaction, "update shop_hotWord set orderIndex = " + ProductID + " where GUIDCode='" + dtPIC.Rows[0]["GUIDCode"] + "'");
                    transaction.Commit();
                }
                catch
                {
                    transaction.Rollback();
                }
            }

            initPage();
        }

        protected void ibtnUP_Click(object sender, ImageClickEventArgs e)
        {
            string strGUIDCode = ((ImageButton)sender).CommandName.Trim();
            int ProductID = Convert.ToInt32(((ImageButton)sender).CssClass.Trim());
            string strSQL = string.Empty;
            FlashBLL flashBLL = new FlashBLL();
            string strWhere = string.Empty;
            DataTable dtPIC = new DataTable();

            strWhere = "1=1";
            // Mirrors ibtnDown_Click: it takes the largest orderIndex below the current one, the
            // word just above in the list, and the same swap follows.
            strSQL = "select top 1 GUIDCode,orderIndex from shop_hotWord where " + strWhere + " and orderIndex <" + ProductID + " order by orderIndex desc";
            dtPIC = flashBLL.FillDataTable(strSQL);
            if (dtPIC.Rows.Count > 0)
            {
                TransactionManager transaction = new TransactionManager();
                transaction.BeginTransaction();
                try
                {
                    flashBLL.ExecuteNonQuery(transaction, "update shop_hotWord set orderIndex = " + dtPIC.Rows[0]["orderIndex"] + " where GUIDCode='" + strGUIDCode + "'");
                    flashBLL.ExecuteNonQuery(transaction, "update shop_hotWord set orderIndex = " + ProductID + " where GUIDCode='" + dtPIC.Rows[0]["GUIDCode"] + "'");
                    transaction.Commit();
                }
                catch
                {
                    transaction.Rollback();
                }
            }

            initPage();
        }

        protected void lbtnAdd_Click(object sender, EventArgs e)
        {
            HotWordBLL wordBLL = new HotWordBLL();
            Shop.Model.HotWord model = new Shop.Model.HotWord();
            model.SearchKey = tbWord.Text.Trim();
            model.OrderIndex = getOrderIndex();
            wordBLL.Insert(model);

            // Redirecting turns the postback into a fresh GET, so Page_Load runs its first-request
            // branch and rebinds the list including the new word.
            Response.Redirect(Request.RawUrl);
        }

        private int getOrderIndex()
        {
            string strSql = string.Empty;
            HotWordBLL wordBLL = new HotWordBLL();
            int maxID = 0;

            // ISNULL makes an empty table yield 0, so the first word gets 1; otherwise the result
            // is max plus one, e.g. max 7 gives 8.
            strSql = "SELECT isnull(MAX(orderIndex),0) FROM shop_hotWord";

            maxID = (int)wordBLL.ExecuteScalar(strSql);
            maxID++;

            return maxID;
        }
    }
}
