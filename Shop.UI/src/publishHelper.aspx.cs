/*
 * Page that shows one help article chosen by the id query value, falling back to "001001". On the
 * first load it fetches the article through HelperArticleBLL, puts its content into the literal,
 * and sets the title plus keyword and description meta tags from the article title. On every load
 * it sets htmlFileName under ~/helpers/ from the id and adds the template's help control to the
 * left placeholder.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using templateFactory;
using Shop.BLL;
using Shop.Model;

namespace Shop.UI
{
    public partial class publishHelper :htmBasePage
    {
        string strID = string.Empty;//帮助文章ID
        string strTemplate = string.Empty;//模板名称

        protected void Page_Load(object sender, EventArgs e)
        {
            strID = Request.QueryString["id"] ?? "001001";
            if (!IsPostBack)
            {
                initPage();

            }
            // Slashes and backslashes are stripped so the id cannot add path segments, e.g. id
            // "a/b" gives "~/helpers/ab.htm".
            htmlFileName = "~/helpers/" + strID.Replace("/", "").Replace("\\", "") + ".htm";
            strTemplate = Application["template"].ToString();
            //给模板中的占位符赋值
            phlLeft.Controls.Add(createTemplate.CreateControl(strTemplate, "help"));
        }


        /// <summary>
        /// 初始化，加载帮助文章内容及页面标题
        /// </summary>
        private void initPage()
        {
            HelperArticleBLL hartBll = new HelperArticleBLL();
            HelperArticle hart = new HelperArticle();
            // Backslashes are dropped and single quotes doubled because the id is concatenated
            // into the helperID condition as a quoted SQL literal.
            string strSafeID = strID.Replace("\\", "").Replace("'", "''");
            hartBll.Find(hart, "helperID='" + strSafeID + "'");
            litContent.Text = hart.HelperContent.Trim();
            Title = hart.HelperTitle + "--" + Application["siteName"];//创建标题

            HtmlMeta keywords = new HtmlMeta();
            HtmlMeta description = new HtmlMeta();

            //Keywords
            keywords.Name = "Keywords";
            keywords.Content = hart.HelperTitle;
            //Description
            description.Name = "description";
            description.Content = hart.HelperTitle;
            this.Header.Controls.Add(keywords);
            this.Header.Controls.Add(description);

            // This assignment replaces the title set above, so the final page title uses a single
            // hyphen before the site name.
            Title = hart.HelperTitle + "-" + Application["siteName"];
        }
    }
}
