/*
 * Lists friendly links from shop_Links for admins, largest orderIndex first. An optional search on
 * link text or link URL comes from the kind and key query-string values. initLinks builds the
 * filter, adds an fLink column holding ready-to-render anchor HTML, adjusts image paths and binds
 * the repeater. Searching redirects with the new values, so every load reads them from the URL.
 * Delete and the two move buttons act on one row and then call initLinks to redraw. The move
 * handlers rebuild the same filter, so a row is swapped only with its neighbour among the rows
 * shown.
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
using Common.Utility;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using System.Data.SqlClient;

namespace Shop.UI.shopAdmin
{
    public class friendsList : adminPageBase
    {
        public int trNum = 0;
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected ScriptManager ScriptManager1;
        protected DropDownList ddlKind;
        protected TextBox tbKey;
        protected LinkButton lbtnSearch;
        protected UpdatePanel UpdatePanel1;
        protected Literal litScript;
        protected Repeater repFriends;
        protected Wuqi.Webdiyer.AspNetPager netPager;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // initKind must run before initLinks, because setting SelectedValue to a value
                // with no matching item throws.
                initKind();
                initLinks();
            }
        }

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            adminPowerID = "p5";
        }

        private void initLinks()
        {
            string strWhere = string.Empty;
            LinksBLL linkBll = new LinksBLL();
            DataTable dtLink = new DataTable();

            string strKind = string.Empty;
            string strKey = string.Empty;
            // Kind defaults to "1" (link text); any other kind value searches the URL column here.
            strKind = Request.QueryString["kind"] ?? "1";
            strKey = Request.QueryString["key"] ?? "";
            if (strKey != "")
            {
                // Single quotes are doubled so the key stays inside the LIKE literal.
                string safeKey = strKey.Replace("'", "''");
                if (strKind == "1")
                {
                    strWhere = " linkText like '%" + safeKey + "%'";
                }
                else
                {
                    strWhere = " linkURL like '%" + safeKey + "%'";
                }
            }
            tbKey.Text = strKey;
            ddlKind.SelectedValue = strKind;

            // Sorted descending, so a larger orderIndex shows higher on the page.
            dtLink = linkBll.GetDataTable(strWhere, " orderIndex desc");
            dtLink.Columns.Add("fLink");
            for (int i = 0; i < dtLink.Rows.Count; i++)
            {
                // A boolean column's ToString gives "True", so image links get an img tag and the
                // others show their link text.
                if (dtLink.Rows[i]["isImg"].ToString() == "True")
                {
                    // The leading dot makes a root-style stored image path relative to this
                    // folder, e.g. /upload/a.jpg becomes ./upload/a.jpg.
                    dtLink.Rows[i]["fLink"] = "<a href='" + dtLink.Rows[i]["linkURL"] + "' target='_blank'><img src='." + dtLink.Rows[i]["imgURL"] + "' style='border:0px;'/></a>";
                }
                else
                {
                    dtLink.Rows[i]["fLink"] = "<a href='" + dtLink.Rows[i]["linkURL"] + "' target='_blank'>" + dtLink.Rows[i]["linkText"] + "</a>";
                }
                // Runs after fLink is built, so the img tag above used the raw path. Here imgURL
                // gets the same prefix, or a placeholder image when it is blank.
                if (dtLink.Rows[i]["imgURL"].ToString().Trim() == "")
                {
                    dtLink.Rows[i]["imgURL"] = "./images/nopicture.jpg";
                }
                else
                {
                    dtLink.Rows[i]["imgURL"] = "." + dtLink.Rows[i]["imgURL"];
                }
            }

            repFriends.DataSource = dtLink;
            repFriends.DataBind();
            // Disposed only after DataBind, which has already created the repeater items from the
            // rows.
            dtLink.Dispose();

            showMessageBox();


        }

        private void initKind()
        {
            ddlKind.Items.Clear();
            // The values "1" and "2" are the kind codes read back by initLinks and the move
            // handlers.
            ddlKind.Items.Add(new ListItem("链接文字", "1"));
            ddlKind.Items.Add(new ListItem("链接地址", "2"));
        }

        protected void lbtnSearch_Click(object sender, EventArgs e)
        {
            // Redirecting puts the search in the URL, where initLinks and the move handlers read
            // it back.
            string url = "friendsList.aspx?kind=" + ddlKind.SelectedValue.Trim() + "&key=" + tbKey.Text.Trim();
            Response.Redirect(url);
        }

        protected void lbtnDel_Click(object sender, EventArgs e)
        {
            string strGuid = ((LinkButton)sender).CommandName.Trim();
            LinksBLL linkBLL = new LinksBLL();
            Links linkModel = new Links();
            linkBLL.Find(linkModel, "Guidcode=" + strGuid);
            // Any exception from Delete is caught and reported as a failed delete in both the
            // message and the log; the list is redrawn either way.
            try
            {
                linkBLL.Delete(strGuid);
                writeMessage("删除成功！");
                writeLog("删除友情链接[" + strGuid + "]成功！");
            }
            catch
            {
                writeMessage("删除失败！");
                writeLog("删除友情链接[" + strGuid + "]失败！");
            }

            initLinks();
        }

        protected void ibtnDown_Click(object sender, ImageClickEventArgs e)
        {
            string strGUIDCode = ((ImageButton)sender).CommandName.Trim();
            // ProductID holds the clicked link's current orderIndex, parsed from the button's
            // CssClass.
            int ProductID = Convert.ToInt32(((ImageButton)sender).CssClass.Trim());
            string strSQL = string.Empty;
            LinksBLL arcBLL = new LinksBLL();
            string strWhere = string.Empty;
            DataTable dtPIC = new DataTable();

            string strKey = (Request.QueryString["key"] ?? "").Trim();
            string strKind = (Request.QueryString["kind"] ?? "1").Trim();
            tbKey.Text = strKey;
            ddlKind.SelectedValue = strKind;
            strWhere = " 1=1 ";
            if (strKey.Length > 0)
            {
                string safeKey = strKey.Replace("'", "''");
                // Only kinds "1" and "2" add a condition; any other kind leaves the filter at 1=1.
                switch (strKind)
                {
                    case "1":
                        strWhere += " and linkText like '%" + safeKey + "%'";
                        break;
                    case "2":
                        strWhere += " and linkURL like '%" + safeKey + "%'";
                        break;
                    default:
                        break;
                }
            }

            // Because the list is sorted descending, moving down means taking the nearest smaller
            // orderIndex within the filtered rows. Example: current 9 and next lower 6 swap to 6
            // and 9.
            strSQL = "select top 1 GUIDCode,orderIndex from shop_Links where " + strWhere + " and orderIndex <" + ProductID + " order by orderIndex desc";
            dtPIC = arcBLL.FillDataTable(strSQL);
            if (dtPIC.Rows.Count > 0)
            {
                TransactionManager transaction = new TransactionManager();
                transaction.BeginTransaction();
                // Both updates share one transaction so the swap happens as a whole; an exception
                // triggers Rollback and is swallowed.
                try
                {
                    arcBLL.ExecuteNonQuery(transaction, "update shop_Links set orderIndex = " + dtPIC.Rows[0]["orderIndex"] + " where GUIDCode='" + strGUIDCode + "'");
                    arcBLL.ExecuteNonQuery(transaction, "update shop_Links set orderIndex = " + ProductID + " where GUIDCode='" + dtPIC.Rows[0]["GUIDCode"] + "'");
                    transaction.Commit();
                }
                catch
                {
                    transaction.Rollback();
                }
            }
            else
            {
                // No smaller orderIndex means the link is already at the bottom, so only a message
                // is shown.
                writeMessage("已经是最后了。");
            }
            initLinks();
        }

        protected void ibtnUP_Click(object sender, ImageClickEventArgs e)
        {
            string strGUIDCode = ((ImageButton)sender).CommandName.Trim();
            int ProductID = Convert.ToInt32(((ImageButton)sender).CssClass.Trim());
            string strSQL = string.Empty;
            LinksBLL arcBLL = new LinksBLL();
            string strWhere = string.Empty;
            DataTable dtPIC = new DataTable();

            string strKey = (Request.QueryString["key"] ?? "").Trim();
            string strKind = (Request.QueryString["kind"] ?? "1").Trim();
            tbKey.Text = strKey;
            ddlKind.SelectedValue = strKind;
            strWhere = " 1=1 ";
            if (strKey.Length > 0)
            {
                string safeKey = strKey.Replace("'", "''");
                switch (strKind)
                {
                    case "1":
                        strWhere += " and linkText like '%" + safeKey + "%'";
                        break;
                    case "2":
                        strWhere += " and linkURL like '%" + safeKey + "%'";
                        break;
                    default:
                        break;
                }
            }

            // Moving up takes the nearest larger orderIndex within the filtered rows and swaps
            // with it the same way.
            strSQL = "select top 1 GUIDCode,orderIndex from shop_Links where " + strWhere + " and orderIndex >" + ProductID + " order by orderIndex asc";
            dtPIC = arcBLL.FillDataTable(strSQL);
            if (dtPIC.Rows.Count > 0)
            {
                TransactionManager transaction = new TransactionManager();
                transaction.BeginTransaction();
                try
                {
                    arcBLL.ExecuteNonQuery(transaction, "update shop_Links set orderIndex = " + dtPIC.Rows[0]["orderIndex"] + " where GUIDCode='" + strGUIDCode + "'");
                    arcBLL.ExecuteNonQuery(transaction, "update shop_Links set orderIndex = " + ProductID + " where GUIDCode='" + dtPIC.Rows[0]["GUIDCode"] + "'");
                    transaction.Commit();
                }
                catch
                {
                    transaction.Rollback();
                }
            }
            else
            {
                // No larger orderIndex means the link is already at the top.
                writeMessage("已经是最前面了。");
            }
            initLinks();
        }

        /// <summary>
        /// Maps a stored image path, prefixed with a dot, to a physical file and deletes it. An
        /// empty path does nothing, and File.Delete raises no error when the file is absent.
        /// </summary>
        private void deleImg(string strFile)
        {
            if (strFile == "")
            {
                return;
            }

            string FullPath = string.Empty;
            FullPath = Server.MapPath("." + strFile);
            File.Delete(FullPath);
        }
    }
}
