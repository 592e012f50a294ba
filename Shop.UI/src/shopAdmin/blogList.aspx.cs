/*
 * Serves the admin list of blog posts that are not in the trash. It filters the list by title or
 * ID from the query string, pages through it with blogsBLL, and acts in bulk on the rows whose
 * checkboxes are ticked. Page_Load fills the drop-downs and binds the first page only on the first
 * GET. On postback, the repeaters are rebuilt from view state, so each handler reads the ticked
 * IDs from them, runs one statement and redirects to the same URL, which makes initPage run again.
 * The up and down buttons swap orderIndex with the neighbouring row and rebind in place. Most text
 * handlers use hidvalue to choose overwrite, prefix/suffix or find-and-replace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Data;
using Shop.Model;
using Shop.BLL;
using Common.Utility;
using Shop.UI;

namespace Shop.UI.shopAdmin
{
    public partial class blogList : adminPageBase
    {
        /// <summary>
        /// Shared by initPage for the paged read and by the bulk handlers for their update
        /// statements.
        /// </summary>
        BlogAndCateViewBLL blogsBLL = new BlogAndCateViewBLL();
        public int trNum;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the first GET fills the lists; a postback keeps them from view state, and
            // filling them again would add duplicate items.
            if (!IsPostBack)
            {
                initDdl();
            }

            // Runs on every request, including the GET that follows each handler's redirect.
            showMessageBox();
        }

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            // Assigned after the base pre-init has run, on every request and before Page_Load.
            adminPowerID = "p5";
        }

        //初始化下拉列表
        private void initDdl()
        {
            // These values match the switch in initPage: "1" filters on the title and "2" on the
            // ID, even though the ID option is listed first.
            this.ddlKind.Items.Add(new ListItem("博文编号", "2"));
            this.ddlKind.Items.Add(new ListItem("博文标题", "1"));
            ddlBatch.Items.Add(new ListItem("批量操作...", "0"));
            ddlBatch.Items.Add(new ListItem("批量改标题", "1"));
            ddlBatch.Items.Add(new ListItem("批量改简介", "2"));
            ddlBatch.Items.Add(new ListItem("统一分类", "3"));
            ddlBatch.Items.Add(new ListItem("批量改标签", "4"));
            ddlBatch.Items.Add(new ListItem("批量改关键字", "5"));
            ddlBatch.Items.Add(new ListItem("批量改页面标题", "6"));
            ddlBatch.Items.Add(new ListItem("批量改页面描述", "7"));

            //获取博客分类
            DataTable dtBlogCate = new BlogCateBLL().GetDataTable("parentID='0'");
            // The empty-valued placeholder at index 0 is what lbtnSaveBlogTitle2_Click treats as
            // "no category chosen".
            ddlCateID.Items.Insert(0, new ListItem("请选择博文类别", ""));
            foreach (DataRow row in dtBlogCate.Rows)
            {
                string strCateRoot = row["cateName"].ToString().Trim();
                string cateID = row["cateID"].ToString().Trim();
                // Runs one query per root to fetch its children, so only two levels are listed;
                // grandchildren never appear.
                DataTable dtBlogCate1 = new BlogCateBLL().GetDataTable("parentID='" + cateID + "'");
                // A root that has children gets the value "0", which the category handler rejects,
                // so only children and childless roots can be assigned. Example: root 3 with
                // children 7 and 8 gives the items "0", 7 and 8.
                ListItem li = new ListItem(strCateRoot, dtBlogCate1.Rows.Count > 0 ? "0" : cateID);
                li.Attributes.Add("class", "cateRoot");
                ddlCateID.Items.Add(li);
                foreach (DataRow row1 in dtBlogCate1.Rows)
                {
                    // The leading mark shows a child under the root item just added above it.
                    string strCateLeaf = "∟" + row1["cateName"].ToString().Trim();
                    string cateID1 = row1["cateID"].ToString().Trim();
                    ListItem li1 = new ListItem(strCateLeaf, cateID1);
                    li1.Attributes.Add("class", "cateLeaf");
                    ddlCateID.Items.Add(li1);
                }
            }
            //获取博客标签
            repTag.DataSource = new BlogTagBLL().GetDataTable();
            // Bound once; lbtnSaveBlogTitle3_Click later reads the checkboxes in these items.
            repTag.DataBind();

            // initPage runs here only on the first GET. Handlers that redirect reach it again
            // through the new GET, and the ordering handlers call it directly.
            initPage(); 
        }

        //初始化数据
        public void initPage()
        {
            string strSql = string.Empty;
            string strOrderByKey = string.Empty;
            int pageIndex = 1;
            // A fixed page size that is also passed to netPager, so the pager and the query agree.
            int pageSize = 20;
            int recordCount = 0;

            //设置页码

            try
            {
                // int.Parse throws on text that is not numeric or on overflow, and the catch falls
                // back to 1; "?page=abc" gives 1. Zero or negative numbers parse and are passed on
                // unchanged.
                pageIndex = int.Parse(Request.QueryString["page"] ?? "1");
            }
            catch
            {
                pageIndex = 1;
            }

            string key = (Request.QueryString["key"] ?? "").Trim();
            // A missing kind defaults to "1", the title search.
            string kind = (Request.QueryString["kind"] ?? "1").Trim();
            this.tbKey.Text = key;
            this.ddlKind.SelectedValue = kind;
            // The WHERE fragment starts by excluding rows marked isTrash=1 by lbtnDel_Click1;
            // search conditions are appended to it.
            strSql = "isTrash=0 ";
            #region old
            if (key.Length > 0)
            {
                switch (kind)
                {
                    case "1":
                        // The % on both sides makes this a substring match. sqlEscape doubles
                        // apostrophes, so O'Neil becomes O''Neil inside the literal. Any kind
                        // other than "1" or "2" adds no condition.
                        strSql += " and blogTitle like '%" + sqlEscape(key) + "%'";
                        break;
                    case "2":
                        // The ID is also matched as a substring, so the key "12" matches 12, 112
                        // and 1203.
                        strSql += " and blogID like '%" + sqlEscape(key) + "%'";
                        break;
                    default:
                        break;
                }
            }
            #endregion

            // The highest orderIndex is listed first. The up handler therefore swaps with the next
            // larger value and the down handler with the next smaller one.
            strOrderByKey = "orderIndex desc";

            DataTable dt = new DataTable();

            // Returns only the requested page, and gives the total number of matching rows through
            // recordCount for the pager.
            dt = blogsBLL.GetPageDataTable(strSql, pageSize, pageIndex, out recordCount, strOrderByKey);
            repBlog.DataSource = dt;
            repBlog.DataBind();

            this.netPager.RecordCount = recordCount;
            this.netPager.PageSize = pageSize;
        }

        //批量删除
        protected void lbtnDel_Click1(object sender, EventArgs e)
        {
            // Soft delete: setting isTrash=1 hides the ticked rows from initPage's filter. With
            // nothing ticked, getblogsIds returns "" and the statement ends in "in()". The
            // database rejects that, and the failure branch runs.
            string sql = "update shop_blogs set isTrash=1 where blogID in(" + getblogsIds() + ")";
            try
            {
                blogsBLL.ExecuteNonQuery(sql);
                writeMessage("删除博文成功");
                writeLog("删除博文成功");
            }
            catch
            {
                writeMessage("删除博文失败");
                writeLog("删除博文失败");
            }
            // Redirecting to the raw URL keeps page, key and kind, and turns the result into a GET
            // so the list reloads with the same filter.
            Response.Redirect(Request.RawUrl);
        }

        //下移排序
        protected void ibtnDown_Click(object sender, ImageClickEventArgs e)
        {
            // The button carries the blog ID in CommandName and its current orderIndex in
            // CssClass; Convert.ToInt32 throws if CssClass is not a number.
            string strAdminID = ((ImageButton)sender).CommandName.Trim();
            int orderIndex = Convert.ToInt32(((ImageButton)sender).CssClass.Trim());
            string strSql = string.Empty;

            BlogsBLL bll = new BlogsBLL();
            string strWhere = string.Empty;
            DataTable dt = new DataTable();

            // Builds the same filter as initPage, so the neighbour is looked for only among the
            // rows the user is currently viewing.
            string key = (Request.QueryString["key"] ?? "").Trim();
            string kind = (Request.QueryString["kind"] ?? "1").Trim();
            this.tbKey.Text = key;
            this.ddlKind.SelectedValue = kind;
            strWhere = "isTrash=0 ";
            if (key.Length > 0)
            {
                switch (kind)
                {
                    case "1":
                        strWhere += " and blogTitle like '%" + sqlEscape(key) + "%'";
                        break;
                    case "2":
                        strWhere += " and blogID like '%" + sqlEscape(key) + "%'";
                        break;
                    default:
                        break;
                }
            }

            // Down in a descending list means the nearest smaller orderIndex. Example: current 50,
            // others 48 and 45, so it picks 48; after the swap the current row has 48 and the
            // other row has 50. Rows that share the same value are never picked, because the
            // comparison is strict.
            strSql = "select top 1 blogID,orderIndex from shop_blogs where " + strWhere + " and orderIndex <" + orderIndex + " order by orderIndex desc";
            dt = bll.FillDataTable(strSql);

            // With no smaller row, the post is already last; nothing changes and no message is
            // written.
            if (dt.Rows.Count > 0)
            {
                // Both updates share one transaction, so a failure in either one rolls back both
                // and the two values are never left the same.
                TransactionManager tran = new TransactionManager();
                tran.BeginTransaction();
                try
                {
                    // The clicked row takes the neighbour's orderIndex, and the next line gives
                    // the neighbour the clicked row's old value, which swaps the two.
                    bll.ExecuteNonQuery(tran, "update shop_blogs set orderIndex = " + dt.Rows[0]["orderIndex"] + " where blogID='" + strAdminID + "'");
                    bll.ExecuteNonQuery(tran, "update shop_blogs set orderIndex = " + orderIndex + " where blogID='" + dt.Rows[0]["blogID"] + "'");
                    tran.Commit();
                    writeMessage("改变顺序成功");
                }
                catch
                {
                    tran.Rollback();
                    writeMessage("改变顺序失败");
                }


            }
            // There is no redirect here; the list is rebound in place with the new order.
            initPage();
        }

        //上移排序
        protected void ibtnUP_Click(object sender, ImageClickEventArgs e)
        {
            // Same inputs as ibtnDown_Click: blog ID from CommandName, current orderIndex from
            // CssClass.
            string strAdminID = ((ImageButton)sender).CommandName.Trim();
            int orderIndex = Convert.ToInt32(((ImageButton)sender).CssClass.Trim());
            string strSql = string.Empty;

            BlogsBLL bll = new BlogsBLL();
            string strWhere = string.Empty;
            DataTable dt = new DataTable();

            // Repeats the current filter so the neighbour is found within the visible result set.
            string key = (Request.QueryString["key"] ?? "").Trim();
            string kind = (Request.QueryString["kind"] ?? "1").Trim();
            this.tbKey.Text = key;
            this.ddlKind.SelectedValue = kind;
            strWhere = "isTrash=0 ";
            if (key.Length > 0)
            {
                switch (kind)
                {
                    case "1":
                        strWhere += " and blogTitle like '%" + sqlEscape(key) + "%'";
                        break;
                    case "2":
                        strWhere += " and blogID like '%" + sqlEscape(key) + "%'";
                        break;
                    default:
                        break;
                }
            }

            // Up means the nearest larger orderIndex, taken in ascending order. Example: current
            // 50, others 53 and 60, so it picks 53, and the rows swap to 53 and 50.
            strSql = "select top 1 blogID,orderIndex from shop_blogs where " + strWhere + " and orderIndex >" + orderIndex + " order by orderIndex asc";
            dt = bll.FillDataTable(strSql);

            // No larger row means the post is already at the top, and nothing happens.
            if (dt.Rows.Count > 0)
            {
                // The two swap updates commit or roll back together.
                TransactionManager tran = new TransactionManager();
                tran.BeginTransaction();
                try
                {
                    bll.ExecuteNonQuery(tran, "update shop_blogs set orderIndex = " + dt.Rows[0]["orderIndex"] + " where blogID='" + strAdminID + "'");
                    bll.ExecuteNonQuery(tran, "update shop_blogs set orderIndex = " + orderIndex + " where blogID='" + dt.Rows[0]["blogID"] + "'");
                    tran.Commit();
                    writeMessage("改变顺序成功");
                }
                catch
                {
                    tran.Rollback();
                    writeMessage("改变顺序失败");
                }


            }
            // Rebinds directly, as the down handler does.
            initPage();
        }

        //查询
        protected void lbtnSearch_Click(object sender, EventArgs e)
        {
            // The URL has no page parameter, so a new search always starts at page 1.
            string kind_key = "blogList.aspx?kind=" + this.ddlKind.SelectedValue.Trim() + "&key=" + this.tbKey.Text.Trim() + "";
            Response.Redirect(kind_key);
        }
        //批量修改标题
        protected void lbtnSaveBlogTitle_Click(object sender, EventArgs e)
        {
            string str = string.Empty;
            // hidvalue holds the chosen mode: "1" overwrites the field, "2" adds a prefix/suffix,
            // and any other non-empty value other than "0" does find-and-replace. "" or "0" skips
            // straight to the redirect.
            string str1 = hidvalue.Value.Trim();
            if (str1 != "" && str1 != "0")
            {
                if (str1 == "1")
                {
                    // Failed validation returns without redirecting, so the label text set by
                    // checkData appears on this response.
                    if (!checkData(tbBlogTitle, null, lblBlogTitle, "*博文标题不能为空"))
                    {
                        return;
                    }
                    
                    str = "update shop_blogs set blogTitle='" + sqlEscape(tbBlogTitle.Text.Trim()) + "' where blogID in(" + getblogsIds() + ")";
                }
                else if (str1 == "2")
                {
                    if (!checkData(tbBlogTitlePre,tbBlogTitleSuf, lbltbBlogTitlePre, "*前缀后缀至少填写一项"))
                    {
                        return;
                    }
                    // The prefix and suffix are trimmed first, so a prefix of "[New] " becomes
                    // "[New]", and "Title" becomes "[New]Title".
                    str = "update shop_blogs set blogTitle='" + sqlEscape(tbBlogTitlePre.Text.Trim()) + "'+blogTitle+'" + sqlEscape(tbBlogTitleSuf.Text.Trim()) + "' where blogID in(" + getblogsIds() + ")";
                }
                else
                {
                    if (!checkData(tbBlogTitleOld, null, lbltbBlogTitleOld, "*查找字符不能为空"))
                    {
                        return;
                    }
                    // SQL replace changes every occurrence in the field. An empty replacement text
                    // deletes the found text.
                    str = "update shop_blogs set blogTitle=replace(blogTitle,'" + sqlEscape(tbBlogTitleOld.Text.Trim()) + "','" + sqlEscape(tbBlogTitleNew.Text.Trim()) + "') where blogID in(" + getblogsIds() + ")";
                }
                try
                {
                    blogsBLL.ExecuteNonQuery(str);
                    writeMessage("更新博文标题成功");
                    writeLog("更新博文标题成功");
                }
                catch 
                {
                    writeMessage("更新博文标题失败");
                    writeLog("更新博文标题失败");
                }
            }
            // Also reached when the mode is empty or "0", which just reloads the list.
            Response.Redirect(Request.RawUrl);
        }

        //检查是，是否是填写数据
        public bool checkData(TextBox tb1, TextBox tb2, Label lb, string strtip)
        {
            // With no tb2, the check fails only if tb1 is blank. With tb2, it fails only if both
            // boxes are blank. Example: prefix "" and suffix "x" passes. The label is only ever
            // set, never cleared, which does not matter because success redirects to a fresh page.
            bool b = true;
            if (tb1!=null&&tb1.Text.Trim() == "" && tb2 == null)
            {
                lb.Text = strtip;
                b = false;
            }
            if (tb2 != null && tb2.Text.Trim() == "" && (tb1 == null || tb1.Text.Trim() == ""))
            {
                lb.Text = strtip;
                b = false;
            }
            return b;
        }

        //获取item选中的id
        public string getblogsIds()
        {
            string blogsId = string.Empty;
            // Each row's checkbox stores its blog ID in CssClass; only ticked rows from the
            // current page are collected.
            foreach (RepeaterItem item in this.repBlog.Items)
            {
                CheckBox ck = item.FindControl("ItemChk") as CheckBox;
                if (ck.Checked == true)
                {
                    blogsId += "'" + ck.CssClass + "',";
                }
            }
            // Builds a quoted, comma-separated list such as 'a','b' by dropping the trailing
            // comma. It returns "" when nothing is ticked.
            return blogsId.Trim(',');
        }

        //转义SQL字符串中的单引号
        private static string sqlEscape(string value)
        {
            // Doubles every apostrophe so the value stays inside one single-quoted SQL literal
            // ("it's" becomes "it''s"); null is returned as is.
            return value == null ? value : value.Replace("'", "''");
        }

        //批量更改简介
        protected void lbtnSaveBlogTitle1_Click(object sender, EventArgs e)
        {
            string str = string.Empty;
            // Same hidvalue modes as the title handler, applied to blogBrief.
            string str1 = hidvalue.Value.Trim();
            if (str1 != "" && str1 != "0")
            {
                if (str1 == "1")
                {
                    if (!checkData(tbBlogTitle1, null, lblBlogTitle1, "*博文简介不能为空"))
                    {
                        return;
                    }
                    
                    str = "update shop_blogs set blogBrief='" + sqlEscape(tbBlogTitle1.Text.Trim()) + "' where blogID in(" + getblogsIds() + ")";
                }
                else if (str1 == "2")
                {
                    if (!checkData(tbBlogTitlePre1, tbBlogTitleSuf1, lbltbBlogTitlePre1, "*前缀后缀至少填写一项"))
                    {
                        return;
                    }
                    // Prefix and suffix are joined onto the existing brief with SQL string
                    // concatenation.
                    str = "update shop_blogs set blogBrief='" + sqlEscape(tbBlogTitlePre1.Text.Trim()) + "'+blogBrief+'" + sqlEscape(tbBlogTitleSuf1.Text.Trim()) + "' where blogID in(" + getblogsIds() + ")";
                }
                else
                {
                    if (!checkData(tbBlogTitleOld1, null, lbltbBlogTitleOld1, "*查找字符不能为空"))
                    {
                        return;
                    }
                    str = "update shop_blogs set blogBrief=replace(blogBrief,'" + sqlEscape(tbBlogTitleOld1.Text.Trim()) + "','" + sqlEscape(tbBlogTitleNew1.Text.Trim()) + "') where blogID in(" + getblogsIds() + ")";
                }
                try
                {
                    blogsBLL.ExecuteNonQuery(str);
                    writeMessage("更新博文简介成功");
                    writeLog("更新博文简介成功");
                }
                catch 
                {
                    writeMessage("更新博文简介失败");
                    writeLog("更新博文简介失败");
                }
            }
            Response.Redirect(Request.RawUrl);
        }

        //批量更改栏目分类
        protected void lbtnSaveBlogTitle2_Click(object sender, EventArgs e)
        {
            string str = string.Empty;
            // This handler ignores hidvalue; the category drop-down alone decides the update.
            string str1 =ddlCateID.SelectedValue;
            // An empty value is the placeholder, and "0" is a root that has children, so it is
            // refused in favour of one of its children.
            if (str1.IsNullOrEmpty())
            {
                lblCateID.Text = "*请选择博文类别";
                return;
            }
            else if (str1 == "0")
            {
                lblCateID.Text = "*请选择博文类别子级";
                return;
            }
            else
            {
                // Every ticked post moves to this one category.
                str = "update shop_blogs set cateID='" + sqlEscape(str1) + "' where blogID in(" + getblogsIds() + ")";
            }
            try
            {
                blogsBLL.ExecuteNonQuery(str);
                writeMessage("更新博文类别成功");
                writeLog("更新博文类别成功");
            }
            catch 
            {
                writeMessage("更新博文类别失败");
                writeLog("更新博文类别失败");
            }
            Response.Redirect(Request.RawUrl);
        }

        //批量更改标签
        protected void lbtnSaveBlogTitle3_Click(object sender, EventArgs e)
        {
            List<BlogInTag> lstBlogInTag = new List<BlogInTag>();
            BlogInTagBLL blogInTagBLL = new BlogInTagBLL();

            // Splitting the quoted list of IDs gives [""] when nothing is ticked, and that empty
            // entry is skipped below.
            string[] arr1 = getblogsIds().Split(',');

            string strBlogKeys = string.Empty;
            foreach (RepeaterItem item in this.repTag.Items)
            {
                CheckBox ck = item.FindControl("ckTag") as CheckBox;
                if (ck.Checked == true)
                {
                    // Each tag checkbox stores its tag ID in CssClass.
                    strBlogKeys += ck.CssClass + ",";
                }
            }
            // The trailing comma leaves an empty last element, which is skipped in the loop.
            string[] arr2 = strBlogKeys.Split(',');

            BlogInTag m;
            // Builds the cross product of posts and tags: 2 ticked posts and 3 ticked tags give 6
            // link rows.
            foreach (string item in arr1)
            {
                if (item != "")
                {
                    foreach (string item1 in arr2)
                    {
                        if (item1 != "")
                        {
                            m = new BlogInTag();
                            // Removes the single quotes that getblogsIds wrapped around each ID.
                            m.BlogID = item.Trim('\'');
                            m.TagID = item1;
                            lstBlogInTag.Add(m);
                        }
                    }
                }
            }

            List<string> lstParamName = new List<string>();
            List<SqlParameter> lstParam = new List<SqlParameter>();
            foreach (string item in arr1)
            {
                if (item != "")
                {
                    // Names the parameters @blogID0, @blogID1 and so on, one per ticked post, to
                    // fill the IN list of the delete.
                    string paramName = "@blogID" + lstParam.Count;
                    lstParamName.Add(paramName);
                    lstParam.Add(new SqlParameter(paramName, item.Trim('\'')));
                }
            }

            // Delete then insert replaces the tag set of each ticked post. With no tags ticked,
            // the posts are left with no tags. A failure in either step rolls back both.
            TransactionManager tran = new TransactionManager();
            try
            {
                tran.BeginTransaction();
                blogInTagBLL.Delete(tran, "blogID in (" + string.Join(",", lstParamName) + ")", lstParam.ToArray());
                blogInTagBLL.Insert(tran, lstBlogInTag);
                tran.Commit();
                writeMessage("更新博文标签成功");
                writeLog("更新博文标签成功");
            }
            catch 
            {
                tran.Rollback();
                writeMessage("更新博文标签失败");
                writeLog("更新博文标签失败");
            }
            Response.Redirect(Request.RawUrl);
        }

        //批量更改页面标题
        protected void lbtnSaveBlogTitle4_Click(object sender, EventArgs e)
        {
            string str = string.Empty;
            // Same hidvalue modes, applied to webTitle.
            string str1 = hidvalue.Value.Trim();
            if (str1 != "" && str1 != "0")
            {
                if (str1 == "1")
                {
                    if (!checkData(tbBlogTitle2, null, lblBlogTitle2, "*页面标题不能为空"))
                    {
                        return;
                    }
                    str = "update shop_blogs set webTitle='" + sqlEscape(tbBlogTitle2.Text.Trim()) + "' where blogID in(" + getblogsIds() + ")";
                }
                else if (str1 == "2")
                {
                    if (!checkData(tbBlogTitlePre2, tbBlogTitleSuf2, lbltbBlogTitlePre2, "*前缀后缀至少填写一项"))
                    {
                        return;
                    }
                    // Prefix and suffix are trimmed, then concatenated around the existing
                    // webTitle.
                    str = "update shop_blogs set webTitle='" + sqlEscape(tbBlogTitlePre2.Text.Trim()) + "'+webTitle+'" + sqlEscape(tbBlogTitleSuf2.Text.Trim()) + "' where blogID in(" + getblogsIds() + ")";
                }
                else
                {
                    if (!checkData(tbBlogTitleOld2, null, lbltbBlogTitleOld2, "*查找字符不能为空"))
                    {
                        return;
                    }
                    str = "update shop_blogs set webTitle=replace(webTitle,'" + sqlEscape(tbBlogTitleOld2.Text.Trim()) + "','" + sqlEscape(tbBlogTitleNew2.Text.Trim()) + "') where blogID in(" + getblogsIds() + ")";
                }
                try
                {
                    blogsBLL.ExecuteNonQuery(str);
                    writeMessage("更新页面标题成功");
                    writeLog("更新页面标题成功");
                }
                catch 
                {
                    writeMessage("更新页面标题失败");
                    writeLog("更新页面标题失败");
                }
            }
            Response.Redirect(Request.RawUrl);
        }

        //批量更改关键字
        protected void lbtnSaveBlogTitle5_Click(object sender, EventArgs e)
        {
            string str = string.Empty;
            // Same hidvalue modes, applied to webKeyWord.
            string str1 = hidvalue.Value.Trim();
            if (str1 != "" && str1 != "0")
            {
                if (str1 == "1")
                {
                    if (!checkData(tbBlogTitle3, null, lblBlogTitle3, "*页面关健字不能为空"))
                    {
                        return;
                    }
                    str = "update shop_blogs set webKeyWord='" + sqlEscape(tbBlogTitle3.Text.Trim()) + "' where blogID in(" + getblogsIds() + ")";
                }
                else if (str1 == "2")
                {
                    if (!checkData(tbBlogTitlePre3, tbBlogTitleSuf3, lbltbBlogTitlePre3, "*前缀后缀至少填写一项"))
                    {
                        return;
                    }
                    str = "update shop_blogs set webKeyWord='" + sqlEscape(tbBlogTitlePre3.Text.Trim()) + "'+webKeyWord+'" + sqlEscape(tbBlogTitleSuf3.Text.Trim()) + "' where blogID in(" + getblogsIds() + ")";
                }
                else
                {
                    if (!checkData(tbBlogTitleOld3, null, lbltbBlogTitleOld3, "*查找字符不能为空"))
                    {
                        return;
                    }
                    // Replaces every occurrence of the trimmed search text within webKeyWord.
                    str = "update shop_blogs set webKeyWord=replace(webKeyWord,'" + sqlEscape(tbBlogTitleOld3.Text.Trim()) + "','" + sqlEscape(tbBlogTitleNew3.Text.Trim()) + "') where blogID in(" + getblogsIds() + ")";
                }
                try
                {
                    blogsBLL.ExecuteNonQuery(str);
                    writeMessage("更新页面关健字成功");
                    writeLog("更新页面关健字成功");
                }
                catch
                {
                    writeMessage("更新页面关健字失败");
                    writeLog("更新页面关健字失败");
                }
            }
            Response.Redirect(Request.RawUrl);
        }

        //批量更改描述
        protected void lbtnSaveBlogTitle6_Click(object sender, EventArgs e)
        {
            string str = string.Empty;
            // Same hidvalue modes, applied to webDescript.
            string str1 = hidvalue.Value.Trim();
            if (str1 != "" && str1 != "0")
            {
                if (str1 == "1")
                {
                    if (!checkData(tbBlogTitle4, null, lblBlogTitle4, "*页面描述不能为空"))
                    {
                        return;
                    }
                    str = "update shop_blogs set webDescript='" + sqlEscape(tbBlogTitle4.Text.Trim()) + "' where blogID in(" + getblogsIds() + ")";
                }
                else if (str1 == "2")
                {
                    if (!checkData(tbBlogTitlePre4, tbBlogTitleSuf4, lbltbBlogTitlePre4, "*前缀后缀至少填写一项"))
                    {
                        return;
                    }
                    // Prefix and suffix are trimmed, then concatenated around the existing
                    // webDescript.
                    str = "update shop_blogs set webDescript='" + sqlEscape(tbBlogTitlePre4.Text.Trim()) + "'+webDescript+'" + sqlEscape(tbBlogTitleSuf4.Text.Trim()) + "' where blogID in(" + getblogsIds() + ")";
                }
                else
                {
                    if (!checkData(tbBlogTitleOld4, null, lbltbBlogTitleOld4, "*查找字符不能为空"))
                    {
                        return;
                    }
                    str = "update shop_blogs set webDescript=replace(webDescript,'" + sqlEscape(tbBlogTitleOld4.Text.Trim()) + "','" + sqlEscape(tbBlogTitleNew4.Text.Trim()) + "') where blogID in(" + getblogsIds() + ")";
                }
                try
                {
                    blogsBLL.ExecuteNonQuery(str);
                    writeMessage("更新页面描述成功");
                    writeLog("更新页面描述成功");
                }
                catch 
                {
                    writeMessage("更新页面描述失败");
                    writeLog("更新页面描述失败");
                }
            }
            Response.Redirect(Request.RawUrl);
        }

        //批量更改内容
        protected void lbtnSaveBlogTitle7_Click(object sender, EventArgs e)
        {
            string str = string.Empty;
            // Same hidvalue modes, applied to blogContent. The text is trimmed, so leading and
            // trailing spaces typed in the boxes are lost.
            string str1 = hidvalue.Value.Trim();
            if (str1 != "" && str1 != "0")
            {
                if (str1 == "1")
                {
                    if (!checkData(tbBlogTitle5, null, lblBlogTitle5, "*页面描述不能为空"))
                    {
                        return;
                    }
                    str = "update shop_blogs set blogContent='" + sqlEscape(tbBlogTitle5.Text.Trim()) + "' where blogID in(" + getblogsIds() + ")";
                }
                else if (str1 == "2")
                {
                    if (!checkData(tbBlogTitlePre5, tbBlogTitleSuf5, lbltbBlogTitlePre5, "*前缀后缀至少填写一项"))
                    {
                        return;
                    }
                    str = "update shop_blogs set blogContent='" + sqlEscape(tbBlogTitlePre5.Text.Trim()) + "'+blogContent+'" + sqlEscape(tbBlogTitleSuf5.Text.Trim()) + "' where blogID in(" + getblogsIds() + ")";
                }
                else
                {
                    if (!checkData(tbBlogTitleOld5, null, lbltbBlogTitleOld5, "*查找字符不能为空"))
                    {
                        return;
                    }
                    // Replaces every occurrence of the search text throughout the content of each
                    // ticked post.
                    str = "update shop_blogs set blogContent=replace(blogContent,'" + sqlEscape(tbBlogTitleOld5.Text.Trim()) + "','" + sqlEscape(tbBlogTitleNew5.Text.Trim()) + "') where blogID in(" + getblogsIds() + ")";
                }
                try
                {
                    blogsBLL.ExecuteNonQuery(str);
                    writeMessage("更新博文内容成功");
                    writeLog("更新博文内容成功");
                }
                catch 
                {
                    writeMessage("更新博文内容失败");
                    writeLog("更新博文内容失败");
                }
            }
            // Also reached when the mode is empty or "0", which just reloads the list.
            Response.Redirect(Request.RawUrl);
        }
    }
}
