/*
 * Loads one blog post into an admin edit form and writes the changes back. On the first request,
 * initBlog fills the category dropdown as a two-level tree and ticks the tag checkboxes already
 * linked to the post. It also keeps the loaded Blogs object in ViewState. On save, lbtnAdd_Click
 * takes that same object back from ViewState, validates the form with checkData and copies the
 * form values onto it. It then updates the post and replaces its tag links through inserTags
 * inside one transaction, and redirects to the same URL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Shop.BLL;
using Shop.Model;
using System.Data;
using System.Data.SqlClient;
using Common.Utility;

namespace Shop.UI.shopAdmin
{
    public partial class blogUpdate : adminPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
             // Data is loaded only on the first GET; on a postback, initBlog would overwrite the
             // values the admin just typed before the click handler reads them.
             if (!IsPostBack)
            {
                 initBlog();
            }

            fckBlogContent.DisableNativeSpellChecker = false;
            fckBlogContent.ScaytAutoStartup = false;

            fckBlogContent.Skin = "kama";
            //加载文件上传
            if (Session["adminID"] != null)
            {
                // The editor gets the file browser only when an admin id is in session.
                CKFinder.FileBrowser _FileBrowser = new CKFinder.FileBrowser();
                _FileBrowser.BasePath = "../dsfinder/";
                _FileBrowser.SetupCKEditor(fckBlogContent);
            }
            showMessageBox();
        }

        /// <summary>
        /// 权限控制关键词
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);

            //权限控制关键词
            adminPowerID = "p5";
        }

        /// <summary>
        /// 初始化博文
        /// </summary>
        private void initBlog()
        {
            // With no id in the query string, a fixed default id is used. Single quotes are
            // doubled because the id is concatenated into quoted filter strings below.
            string strBlogID = Request.QueryString["id"] ?? "0000000001";
            strBlogID = strBlogID.Replace("'", "''");
             
            BlogCateBLL bcBLL = new BlogCateBLL();
            // Root categories are the rows whose parentID is '0'; each root's children are then
            // queried one root at a time.
            DataTable dtRoot = bcBLL.GetDataTable("parentID='0'");
            // The placeholder has an empty value, which checkData rejects.
            ddlCateID.Items.Insert(0, new ListItem("请选择博文类别", ""));
            foreach (DataRow drRoot in dtRoot.Rows)
            {
                string strRootCateName = drRoot["cateName"].ToString().Trim();
                string strRootCateID = drRoot["cateID"].ToString().Trim();
                DataTable dtLeaf = bcBLL.GetDataTable("parentID='" + strRootCateID + "'");
                // A root that has children gets the value "0", which is shorter than six
                // characters, so checkData rejects it and only its leaves can be saved. A root
                // without children keeps its own id as its value.
                ListItem rootItem = new ListItem(strRootCateName, dtLeaf.Rows.Count > 0 ? "0" : strRootCateID);
                rootItem.Attributes.Add("class", "cateRoot");
                ddlCateID.Items.Add(rootItem);
                foreach (DataRow drLeaf in dtLeaf.Rows)
                {
                    string strLeafCateName = "∟" + drLeaf["cateName"].ToString().Trim();
                    string strLeafCateID = drLeaf["cateID"].ToString().Trim();
                    ListItem leafItem = new ListItem(strLeafCateName, strLeafCateID);
                    leafItem.Attributes.Add("class", "cateLeaf");
                    ddlCateID.Items.Add(leafItem);
                }
            }

            BlogTagBLL btBLL = new BlogTagBLL();
            BlogsBLL bBLL = new BlogsBLL();
            Blogs blogs = new Blogs();
            // 全部标签
            DataTable dtAllTags = btBLL.GetDataTable();
            
            // Find fills this Blogs instance from the row with the matching id. It is kept in
            // ViewState so the save handler updates the same object, including fields not on the
            // form such as BlogID. ViewState can only hold the object if it is serializable.
            bBLL.Find(blogs, "blogID='" + strBlogID + "'");
            this.ViewState["Blogs"] = blogs;

            // The repeater must be bound before the checkbox loop below, because its Items exist
            // only after DataBind.
            repTag.DataSource = dtAllTags;
            repTag.DataBind();

            BlogInTagBLL bitBLL = new BlogInTagBLL();
            DataTable dtAllInTags = bitBLL.GetDataTable("blogID='" + strBlogID + "'");
            List<string> allTags = new List<string>();
            foreach (DataRow dr in dtAllInTags.Rows)
            {
                allTags.Add(dr["tagID"].ToString());
            }
            // Each checkbox's CssClass is compared with the post's tagID values, so it carries the
            // tag id. A box is ticked when the post already has that tag.
            foreach (RepeaterItem rpt in repTag.Items)
            {
                CheckBox cb = rpt.FindControl("ckTag") as CheckBox;
                if (allTags.Contains(cb.CssClass))
                {
                    cb.Checked = true;
                }
            }

            DataTable dtBlog = bBLL.GetDataTable("blogID='" + blogs.BlogID + "'");

            // In ASP.NET, setting SelectedValue to a value that is not in a populated list throws,
            // so the post's CateID must be one of the values added above.
            ddlCateID.SelectedValue = blogs.CateID;
            tbWebTitle.Text = blogs.WebTitle;
            tbWebKeyWord.Text = blogs.WebKeyWord;
            tbWebDescript.Text = blogs.WebDescript;
            tbBlogTitle.Text = blogs.BlogTitle;
            tbBlogBrief.Text = blogs.BlogBrief;
            fckBlogContent.Text = blogs.BlogContent;
            tbViewTimes.Text = blogs.ViewTimes.ToString();
            tbSourceFrom.Text = blogs.SourceFrom.Trim();
            
        }

        #region 添加
        /// <summary>
        /// 保存博文
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void lbtnAdd_Click(object sender, EventArgs e)
        {
            // This is the object stored by initBlog. Properties the form does not touch keep the
            // values loaded from the database.
            Blogs blogs=this.ViewState["Blogs"] as Blogs;

            BlogsBLL bBLL = new BlogsBLL();
            TransactionManager tran = new TransactionManager();
            string strCateID = string.Empty;
            string strTags = string.Empty;
            string strWebTitle = string.Empty;
            string strWebKeyWord = string.Empty;
            string strWebDescript = string.Empty;
            string strBlogTitle = string.Empty;
            string strBlogBrief = string.Empty;
            string strBlogContent = string.Empty;

            // checkData sets a message for every failing field before returning false, and nothing
            // is written.
            if (!checkData())
            {
                return;
            }

            strCateID = ddlCateID.SelectedValue.Trim();

            // The ticked tag ids are joined with commas and the trailing comma is trimmed. For
            // example, ticking tags 3 and 7 gives "3,7," and then "3,7".
            foreach (RepeaterItem rpt in repTag.Items)
            {
                CheckBox cb = rpt.FindControl("ckTag") as CheckBox;
                if (cb.Checked)
                {
                    strTags = strTags + cb.CssClass+",";
                }
            }
            strTags = strTags.Trim(',');
            strWebTitle = tbWebTitle.Text.Trim();
            strWebKeyWord = tbWebKeyWord.Text.Trim();
            strWebDescript = tbWebDescript.Text.Trim();
            strBlogTitle = tbBlogTitle.Text.Trim();
            strBlogBrief = tbBlogBrief.Text.Trim();
            strBlogContent =fckBlogContent.Text.Trim();

            blogs.CateID = strCateID;
            blogs.WebTitle = strWebTitle;
            blogs.WebKeyWord = strWebKeyWord;
            blogs.WebDescript = strWebDescript;
            blogs.BlogTitle = strBlogTitle;
            blogs.BlogBrief = strBlogBrief;
            blogs.BlogContent = strBlogContent;
            // The post is attributed to the admin in the current session.
            blogs.AdminID = Session["adminID"].ToString();
            // checkData has already required this text to pass IsInt.
            blogs.ViewTimes = tbViewTimes.Text.ToInt();
            blogs.SourceFrom = tbSourceFrom.Text.Trim();

            // The post update and the tag replacement run between BeginTransaction and Commit. Any
            // exception rolls back and shows the failure message instead.
            try
            {
                tran.BeginTransaction();
                bBLL.Update(blogs);
                inserTags(tran, strTags, blogs.BlogID);
                tran.Commit();
                writeMessage("博文更新成功");
                writeLog("博文更新成功");
            }
            catch
            {
                tran.Rollback();
                writeMessage("博文更新失败");
                writeLog("博文更新失败");
            }
            // The redirect happens after both success and failure, so the next GET reloads the
            // form from the database.
            Response.Redirect(Request.RawUrl);
        }

        /// <summary>
        /// Splits the comma list into BlogInTag rows and skips empty entries; an empty list splits
        /// to a single "". It deletes every existing link for the post and then inserts the new
        /// list, both on the caller's transaction. Exceptions are rethrown so lbtnAdd_Click can
        /// roll back.
        /// </summary>
        private void inserTags(TransactionManager trans, string strTagIDs, string strBlogID)
        {
            List<BlogInTag> bitList=new List<BlogInTag>();
            BlogInTagBLL bitBLL=new BlogInTagBLL();
            string[] tagIDs = strTagIDs.Split(',');

            foreach (string strID in tagIDs)
            {
                if (!strID.IsNullOrEmpty())
                {
                    BlogInTag bit = new BlogInTag();
                    bit.BlogID = strBlogID;
                    bit.TagID = strID;
                    bitList.Add(bit);
                }
            }

            try
            {
                bitBLL.Delete(trans, "blogID=@blogID", new SqlParameter("@blogID", strBlogID));
                bitBLL.Insert(trans, bitList);
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region "数据的验证"
        /// <summary>
        /// Resets the field messages, then runs every check without stopping, so several errors can
        /// show at once. The length limits follow the column sizes listed here.
        /// </summary>
        private bool checkData()
        {
            /*
             WebTitle nvarchar (200) 
             , WebKeyWord nvarchar (200) 
            , WebDescript nvarchar (300) 
            , BlogTitle nvarchar (100) 
            , BlogBrief nvarchar (300) 
            , BlogContent ntext 
            , ViewTimes int 
             */
            lblWebTitle.Text = "";
            lblWebKeyWord.Text = "";
            lblWebDescript.Text = "";
            lblBlogTitle.Text = "";
            lblBlogBrief.Text = "";
            lblViewTimes.Text = "";

            bool result = true;

            string strWebTitle = tbWebTitle.Text.Trim();
            string strWebKeyWord = tbWebKeyWord.Text.Trim();
            string strWebDescript = tbWebDescript.Text.Trim();
            string strBlogTitle = tbBlogTitle.Text.Trim();
            string strBlogBrief = tbBlogBrief.Text.Trim();
            string strViewTimes = tbViewTimes.Text.Trim();
            string strCateID = ddlCateID.SelectedValue;

            if (strCateID.IsNullOrEmpty())
            {
                lblCateID.Text = "*请选择博文类别";
                result = false;
            }

            // An empty selection also fails this check, so its message replaces the one above. Any
            // value under six characters is rejected, including "0" for roots that have children.
            if (strCateID.Length<6)
            {
                lblCateID.Text = "*请选择博文类别子级";
                result = false;
            }
            if (strWebTitle.IsOverlength(200))
            {
                lblWebTitle.Text = "*超长了";
                result = false;
            }
            if (strWebKeyWord.IsOverlength(200))
            {
                lblWebKeyWord.Text = "*超长了";
                result = false;
            }
            if (strWebDescript.IsOverlength(300))
            {
                lblWebDescript.Text = "*超长了";
                result = false;
            }
            // When the title is both empty and over the limit, the later message wins; only one of
            // the two can apply.
            if (strBlogTitle.IsNullOrEmpty())
            {
                lblBlogTitle.Text = "*不能空";
                result = false;
            }
            if (strBlogTitle.IsOverlength(100))
            {
                lblBlogTitle.Text = "*超长了";
                result = false;
            }
            if (strBlogBrief.IsOverlength(300))
            {
                lblBlogBrief.Text = "*超长了";
                result = false;
            }
            // This check guards the ToInt call in the save handler.
            if (!strViewTimes.IsInt())
            {
                lblViewTimes.Text = "*格式不对";
                result = false;
            
            }
           
            return result;
        }
        #endregion
    }
}
