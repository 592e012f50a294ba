/*
 * Shows one blog post with top-ten lists of the most viewed and newest posts and the top-level
 * categories, and has htmBasePage save the rendered page as a file named by the id under ~/blogs/.
 * The file name is set only when that path stays inside the blogs folder; otherwise it stays empty
 * and the page renders normally. Data loads only on the first request, not on postbacks.
 */
using System;
using System.Data;
using System.IO;
using System.Web.UI.WebControls;
using Shop.BLL;
using Shop.Model;

namespace Shop.UI
{
    public class publishBlog : htmBasePage
    {
        protected Literal litTitle;
        protected Repeater repTopBlog;
        protected Repeater repNewBlog;
        protected Repeater repBlogCate;
        protected Label lblTitle;
        protected Label lblSourceFrom;
        protected Label lblPostDate;
        protected Literal litBlogContent;

        protected void Page_Load(object sender, EventArgs e)
        {
            // A missing id names the file 0000000001.htm, while initPage reads the id again and,
            // finding none, calls Find with an empty filter.
            string strBlogID = Request.QueryString["id"] ?? "0000000001";
            htmlFileName = isInBlogFolder(strBlogID) ? "~/blogs/" + strBlogID + ".htm" : "";
            if (!IsPostBack)
            {
                initPage(strBlogID);
                initRight();
            }
        }

        /// <summary>
        /// The trailing separator keeps a sibling folder such as blogs2 from passing the prefix
        /// test. GetFullPath resolves ".." segments, so an id like ../x ends outside the folder and
        /// returns false, as does a rooted id, which Path.Combine returns unchanged.
        /// </summary>
        private bool isInBlogFolder(string strBlogID)
        {
            string strBlogDir = Path.GetFullPath(Server.MapPath("~/blogs/"));
            if (!strBlogDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                strBlogDir += Path.DirectorySeparatorChar;
            }
            string strBlogFile = Path.GetFullPath(Path.Combine(strBlogDir, strBlogID + ".htm"));
            return strBlogFile.StartsWith(strBlogDir, StringComparison.OrdinalIgnoreCase);
        }

        private void initPage(string strBlogID)
        {
            string strWhere = string.Empty;
            BlogsBLL blogBLL = new BlogsBLL();
            Blogs blogObj = new Blogs();
            string sID = Request.QueryString["id"] ?? "";
            if (!sID.IsNullOrEmpty())
            {
                // Single quotes are doubled so the id stays inside the SQL string literal.
                strWhere = "blogID = '" + sID.Replace("'", "''") + "'";
            }
            blogBLL.Find(blogObj, strWhere);

            this.litTitle.Text = blogObj.BlogTitle.Trim();
            this.lblTitle.Text = blogObj.BlogTitle.Trim();
            this.lblPostDate.Text = "&nbsp;post date:&nbsp;" + blogObj.PostDate.ToString("MM-dd-yyyy");
            this.lblSourceFrom.Text = "from:&nbsp;" + blogObj.SourceFrom.Trim();
            this.litBlogContent.Text = blogObj.BlogContent.Trim();

            this.Title = blogObj.BlogTitle.Trim() + "-" + Application["siteName"];
        }

        private void initRight()
        {
            BlogsBLL blogBLL = new BlogsBLL();
            DataTable dt = new DataTable();
            string strWhere = string.Empty;

            strWhere = "select top 10 blogTitle,blogID from shop_blogs order by viewTimes desc";
            dt = blogBLL.FillDataTable(strWhere);
            this.repTopBlog.DataSource = dt;
            this.repTopBlog.DataBind();
            dt.Clear();

            strWhere = "select top 10 blogTitle,blogID from shop_blogs order by postDate desc";
            dt = blogBLL.FillDataTable(strWhere);
            this.repNewBlog.DataSource = dt;
            this.repNewBlog.DataBind();
            dt.Clear();

            //取分类
            strWhere = "select cateID,cateName from shop_blogCate where parentID='0'";
            dt = blogBLL.FillDataTable(strWhere);
            this.repBlogCate.DataSource = dt;
            this.repBlogCate.DataBind();
        }
    }
}
