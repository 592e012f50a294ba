/*
 * Admin form for creating a blog post. On first load, initDdl builds a two-level category dropdown
 * and the tag checklist. Every request reconfigures the CKEditor content box and, when an admin is
 * logged in, attaches the CKFinder browser. lbtnAdd_Click runs checkData, gathers the form into a
 * Blogs model with a new ID from getBlogID, and inserts the post and its tag links in one
 * transaction, so that both persist or neither does. Both outcomes end in a redirect to the same
 * URL, which reloads the form as a fresh request.
 */
using Shop.BLL;
using Shop.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

namespace Shop.UI.shopAdmin
{
    public class blogAdd : adminPageBase
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected Label lblTitle;
        protected DropDownList ddlCateID;
        protected Label lblCateID;
        protected Repeater repTag;
        protected TextBox tbWebTitle;
        protected Label lblWebTitle;
        protected TextBox tbWebKeyWord;
        protected Label lblWebKeyWord;
        protected TextBox tbWebDescript;
        protected Label lblWebDescript;
        protected TextBox tbBlogTitle;
        protected Label lblBlogTitle;
        protected TextBox tbBlogBrief;
        protected Label lblBlogBrief;
        protected TextBox tbViewTimes;
        protected Label lblViewTimes;
        protected TextBox tbSourceFrom;
        protected CKEditor.NET.CKEditorControl fckBlogContent;
        protected LinkButton lbtnAdd;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                initDdl();
            }
            fckBlogContent.DisableNativeSpellChecker = false;
            fckBlogContent.ScaytAutoStartup = false;

            fckBlogContent.Skin = "kama";

            if (Session["adminID"] != null)
            {
                CKFinder.FileBrowser _FileBrowser = new CKFinder.FileBrowser();
                _FileBrowser.BasePath = "../dsfinder/";
                _FileBrowser.SetupCKEditor(fckBlogContent);
            }
            showMessageBox();

        }
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            adminPowerID = "p5";
        }
        private void initDdl()
        {
            BlogCateBLL cateBLL = new BlogCateBLL();

            // Top-level categories are those with parentID '0'; each one triggers a further query
            // for its children.
            DataTable dtLevel1 = cateBLL.GetDataTable("parentID='0'");
            //博文类别
            ddlCateID.Items.Insert(0, new ListItem("请选择博文类别", ""));
            foreach (DataRow row in dtLevel1.Rows)
            {
                string strLevel1Name = row["cateName"].ToString().Trim();
                string strLevel1ID = row["cateID"].ToString().Trim();
                DataTable dtLevel2 = cateBLL.GetDataTable("parentID='" + strLevel1ID + "'");
                // A root that has children gets the value "0", which checkData rejects, so only a
                // child can be submitted; a root with no children carries its own cateID. E.g.
                // root 01 with children 03 and 04 yields items "0", "03", "04", and a childless
                // root 02 yields "02".
                ListItem lItem = new ListItem(strLevel1Name, (dtLevel2.Rows.Count > 0) ? "0" : strLevel1ID);
                lItem.Attributes.Add("class", "cateRoot");
                ddlCateID.Items.Add(lItem);
                foreach (DataRow row2 in dtLevel2.Rows)
                {
                    // Children follow their root directly, prefixed with ∟ and given the cateLeaf
                    // class so they read as nested.
                    string strText = "∟" + row2["cateName"].ToString().Trim();
                    string strValue = row2["cateID"].ToString().Trim();
                    ListItem lItem2 = new ListItem(strText, strValue);
                    lItem2.Attributes.Add("class", "cateLeaf");
                    ddlCateID.Items.Add(lItem2);
                }
            }
            BlogTagBLL tagBLL = new BlogTagBLL();
            repTag.DataSource = tagBLL.GetDataTable();
            repTag.DataBind();

        }
        protected void lbtnAdd_Click(object sender, EventArgs e)
        {
            string strCateID = string.Empty;
            string strTagIDs = string.Empty;
            string strWebTitle = string.Empty;
            string strWebKeyWord = string.Empty;
            string strWebDescript = string.Empty;
            string strBlogTitle = string.Empty;
            string strBlogBrief = string.Empty;
            string strBlogContent = string.Empty;
            // checkData fills the error labels itself; on failure nothing is saved and the page
            // re-renders with those messages.
            if (!checkData())
            {
                return;
            }
            strCateID = ddlCateID.SelectedValue.Trim();
            foreach (RepeaterItem item in repTag.Items)
            {
                CheckBox ckTag = item.FindControl("ckTag") as CheckBox;
                if (ckTag.Checked)
                {
                    // Each checked tag adds its ID from CssClass plus a trailing comma, e.g. tags
                    // 3 and 7 give "3,7,", which the Trim below turns into "3,7"; with none
                    // checked the result is empty.
                    strTagIDs += ckTag.CssClass + ",";
                }
            }
            strTagIDs = strTagIDs.Trim(',');
            strWebTitle = tbWebTitle.Text.Trim();
            strWebKeyWord = tbWebKeyWord.Text.Trim();
            strWebDescript = tbWebDescript.Text.Trim();
            strBlogTitle = tbBlogTitle.Text.Trim();
            strBlogBrief = tbBlogBrief.Text.Trim();
            strBlogContent = fckBlogContent.Text.Trim();

            //创建对象
            Blogs model = new Blogs();
            model.CateID = strCateID;
            model.WebTitle = strWebTitle;
            model.WebKeyWord = strWebKeyWord;
            model.WebDescript = strWebDescript;
            model.BlogTitle = strBlogTitle;
            model.BlogBrief = strBlogBrief;
            model.BlogContent = strBlogContent;
            model.AdminID = Session["adminID"].ToString();
            model.PostDate = DateTime.Now;
            // The ID is computed before the transaction begins, from the current maximum in
            // shop_blogs.
            model.BlogID = getBlogID();
            // checkData has already required this text to pass IsInt before ToInt converts it.
            model.ViewTimes = tbViewTimes.Text.ToInt();
            model.SourceFrom = tbSourceFrom.Text.Trim();

            BlogsBLL blogBLL = new BlogsBLL();
            Common.Utility.TransactionManager tranMag = new Common.Utility.TransactionManager();

            try
            {
                tranMag.BeginTransaction();
                // The blog row goes in before its tag links, both on tranMag, so a failure in
                // inserTags also rolls back the blog insert.
                blogBLL.Insert(tranMag, model);
                inserTags(tranMag, strTagIDs, model.BlogID);
                tranMag.Commit();
                writeMessage("添加博文成功");
                writeLog("添加博文成功");
            }
            catch
            {
                // Any exception from either insert lands here; the message and the log entry are
                // the only trace of the failure.
                tranMag.Rollback();
                writeMessage("添加博文失败");
                writeLog("添加博文失败");
            }

            // Redirecting to the raw URL replaces the postback with a GET, so a browser refresh
            // does not resubmit the form.
            Response.Redirect(Request.RawUrl);
        }

        /// <summary>
        /// Turns a comma-separated tag ID list into BlogInTag rows for one blog and inserts them as
        /// one batch inside the caller's transaction.
        /// </summary>
        private void inserTags(Common.Utility.TransactionManager trans, string strTagIDs, string strBlogID)
        {
            List<BlogInTag> tagMdContents = new List<BlogInTag>();
            BlogInTagBLL bll = new BlogInTagBLL();
            string[] tagIDArr = strTagIDs.Split(',');
            foreach (string item in tagIDArr)
            {
                // Skips empty entries, so an empty strTagIDs, which Split turns into one empty
                // string, produces an empty list.
                if (!item.IsNullOrEmpty())
                {
                    BlogInTag model = new BlogInTag();
                    model.BlogID = strBlogID;
                    model.TagID = item;
                    tagMdContents.Add(model);
                }
            }
            try
            {
                bll.Insert(trans, tagMdContents);
            }
            catch
            {
                // A bare throw keeps the original stack and lets lbtnAdd_Click roll back.
                throw;
            }
        }
        /// <summary>
        /// Produces the next blog ID: one above the current maximum, as a 10-digit zero-padded
        /// string.
        /// </summary>
        private string getBlogID()
        {
            string blogID = string.Empty;
            int intMaxID = 0;
            string strSql = string.Empty;
            //获取最大ID
            BlogsBLL bll = new BlogsBLL();
            strSql = "select isnull(max(blogID),0) from shop_blogs";
            intMaxID = bll.ExecuteScalar(strSql).ToString().ToInt();
            intMaxID++;
            // E.g. a maximum of 41 gives "0000000042"; an empty table makes isnull return 0, so
            // the first ID is "0000000001".
            blogID = intMaxID.ToString("0000000000");
            return blogID;
        }
        /// <summary>
        /// Runs every check rather than stopping at the first problem, so all failing fields show
        /// their messages at once; returns false if any check failed.
        /// </summary>
        private bool checkData()
        {
            lblWebTitle.Text = "";
            lblWebKeyWord.Text = "";
            lblWebDescript.Text = "";
            lblBlogTitle.Text = "";
            lblBlogBrief.Text = "";
            lblViewTimes.Text = "";
            bool ret = true;
            string strWebTitle = tbWebTitle.Text.Trim();
            string strWebKeyWord = tbWebKeyWord.Text.Trim();
            string strWebesc = tbWebDescript.Text.Trim();
            string strBlogTitle = tbBlogTitle.Text.Trim();
            string strBlogBrief = tbBlogBrief.Text.Trim();
            string strCateID = ddlCateID.SelectedValue;
            string strViewTimes = tbViewTimes.Text.Trim();

            if (strCateID.IsNullOrEmpty())
            {
                lblCateID.Text = "*请选择博文类别";
                ret = false;
            }
            // "0" is the value initDdl gives a root category that has children.
            if (strCateID == "0")
            {
                lblCateID.Text = "*请选择博文类别子级";
                ret = false;
            }
            // Length limits: 200 for the page title and keywords, 300 for the description and the
            // brief, 100 for the post title.
            if (strWebTitle.IsOverlength(200))
            {
                lblWebTitle.Text = "*超长了";
                ret = false;
            }
            if (strWebKeyWord.IsOverlength(200))
            {
                lblWebKeyWord.Text = "*超长了";
                ret = false;
            }
            if (strWebesc.IsOverlength(300))
            {
                lblWebDescript.Text = "*超长了";
                ret = false;
            }
            if (strBlogTitle.IsNullOrEmpty())
            {
                lblBlogTitle.Text = "*不能空";
                ret = false;
            }
            if (strBlogTitle.IsOverlength(100))
            {
                lblBlogTitle.Text = "*超长了";
                ret = false;
            }
            if (strBlogBrief.IsOverlength(300))
            {
                lblBlogBrief.Text = "*超长了";
                ret = false;
            }
            // The view count must pass IsInt so that the ToInt call in lbtnAdd_Click gets numeric
            // text.
            if (!strViewTimes.IsInt())
            {
                lblViewTimes.Text = "*格式不对";
                ret = false;
            }
            return ret;
        }
    }
}
