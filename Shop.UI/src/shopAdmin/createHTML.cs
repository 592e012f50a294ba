using System.Data;
using System.IO;
using System.Web;
using Shop.BLL;

namespace Shop.UI.shopAdmin
{
    /// <summary>
    /// Writes the static pages the storefront links to. Each method runs the matching publish page
    /// (an htmBasePage) inside the current request; the page renders itself into its .htm file.
    /// </summary>
    public class createHTML
    {
        /// <summary>
        /// ~/products/&lt;htmlID&gt;.htm of one product.
        /// </summary>
        public static void createProductHTML(string strProductID)
        {
            execute("~/publishProductInfo.aspx?id=" + HttpUtility.UrlEncode(strProductID));
        }

        /// <summary>
        /// ~/index.htm, the home page of the current template.
        /// </summary>
        public static void createIndexHTML()
        {
            execute("~/publish/publishIndex.aspx");
        }

        /// <summary>
        /// ~/&lt;pageID&gt;.htm of one custom page. The template kind names no other page, so the
        /// page is published the same for every kind.
        /// </summary>
        public static void createCustomPageHTML(string strPageID, string strKind)
        {
            execute("~/publishCustomPage.aspx?id=" + HttpUtility.UrlEncode(strPageID));
        }

        /// <summary>
        /// The three error pages: NoAccess.htm (403), FileNotFound.htm (404), GenericErrorPage.htm.
        /// </summary>
        public static void createErrorHTML()
        {
            execute("~/errorPage.aspx?id=403");
            execute("~/errorPage.aspx?id=404");
            execute("~/errorPage.aspx?id=500");
        }

        /// <summary>
        /// Every static page: the home page, the error pages, and each custom page, product, help
        /// article and blog that is not in the trash.
        /// </summary>
        public static void createAll()
        {
            createIndexHTML();
            createErrorHTML();
            foreach (DataRow dr in new CustomPageBLL().GetDataTable("isSample=0").Rows)
            {
                createCustomPageHTML(dr["pageID"].ToString().Trim(), "");
            }
            foreach (DataRow dr in new ProductsBLL().GetDataTable("isnull(isTrash,0)=0").Rows)
            {
                createProductHTML(dr["productID"].ToString().Trim());
            }
            foreach (DataRow dr in new HelperArticleBLL().GetDataTable("isnull(isTrash,0)=0").Rows)
            {
                execute("~/publishHelper.aspx?id=" + HttpUtility.UrlEncode(dr["helperID"].ToString().Trim()));
            }
            foreach (DataRow dr in new BlogsBLL().GetDataTable("isnull(isTrash,0)=0").Rows)
            {
                execute("~/publishBlog.aspx?id=" + HttpUtility.UrlEncode(dr["blogID"].ToString().Trim()));
            }
        }

        /// <summary>
        /// Runs the page without the caller's form, so it renders as a first visit.
        /// </summary>
        private static void execute(string strPage)
        {
            using (StringWriter writer = new StringWriter())
            {
                HttpContext.Current.Server.Execute(strPage, writer, false);
            }
        }
    }
}
