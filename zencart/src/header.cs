/*
 * Renders the page header: the logo, account links, main navigation tabs built from displayed site
 * subjects, a search box, cart counters and the currency symbol. The header ends with an inline
 * memberInfo() call. Site name, URL, currency symbol and logo come from Application state. A tab
 * is marked active in one of two ways. Subjects with a URL are compared against a short page name
 * derived from the executing file path. Subjects without one are matched by finding their gallery
 * link inside the raw request URL. The welcome span and the cart counts are written empty or as
 * zero.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;
using Shop.BLL;

namespace zencart
{
    class header:Control
    {
        private string strLanguage = System.String.Empty;//语言标识
        private string strID=System.String.Empty;//模块的唯一标识
        private string strTheme = System.String.Empty;//模板标识
        public header()
        {
            this.strID = "";
            this.strTheme = "";
        }
        public header(string _id,string _theme)
        {
            this.strID = _id;
            this.strTheme = _theme;
        }
        /// <summary>
        /// 重新绘制header
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            Shop.BLL.SiteSubjectBLL bllSiteSub = new SiteSubjectBLL();
            DataTable dtSiteSub = new DataTable();
            string strWhere = System.String.Empty;
            string strOrderBy =  System.String.Empty;
            string strFirstPagePic =  System.String.Empty;
            // RawUrl includes the query string, which the gallery tab checks below depend on.
            string strURL = System.Web.HttpContext.Current.Request.RawUrl.Trim();
            // CurrentExecutionFilePath is the executing file's path without the query string.
            string strCurrentPage = System.Web.HttpContext.Current.Request.CurrentExecutionFilePath;

            string strPrePage = System.String.Empty;

            // Removing every slash gives the short page name. For example, /products.aspx becomes
            // products.aspx, and /a/b.aspx becomes ab.aspx.
            strPrePage = strCurrentPage.Replace("/", "");
            // These two pages are mapped to the static names used in subject URLs:
            // publishIndex.aspx to index.htm, and help.aspx to help.htm.
            if (strCurrentPage.Contains("publishIndex.aspx"))
            {
                strPrePage = "index.htm";
            }
            if (strCurrentPage.Contains("help.aspx"))
            {
                strPrePage = "help.htm";
            }

            //网站名称
            string strSiteName = System.Web.HttpContext.Current.Application["siteName"].ToString().Trim();
            // Each Application value is read with ToString, so every key must be set. A missing
            // key returns null and throws NullReferenceException. strURLHeader holds siteURL for
            // the logo here and is later reused to hold gallery links inside the loop.
            string strURLHeader = System.Web.HttpContext.Current.Application["siteURL"].ToString().Trim();
            string strCuSymbol = System.Web.HttpContext.Current.Application["cuTextSymbol"].ToString().Trim();
            //头部LOGO
            strFirstPagePic = System.Web.HttpContext.Current.Application["logo"].ToString().Trim();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Only subjects with isDisplay=1 are listed, in ascending orderIndex.
            strWhere = " isDisplay=1 ";
            strOrderBy = " orderIndex asc ";

            dtSiteSub = bllSiteSub.GetDataTable(strWhere, strOrderBy);

            sb.Append("<div id=\"headerWrapper\">");
            sb.Append("<ul class=\"topUL\">");
            // The logo path is siteURL plus "/images/"; a siteURL ending with a slash gives a
            // double one, which resolves to the same file.
            sb.Append("<li style=\"width: 500px;\"><a href=\"" + strURLHeader + "\"><img src=\"" + strURLHeader + "/images/" + strFirstPagePic + "\" border=\"0\" alt=\"" + strSiteName + "\" /></a> </li>");
            sb.Append("<li style=\"text-align: right; width: 500px;\">");
            sb.Append("<dl id=\"topnav\">");
            // welcomeSpan is written empty, and logInSpan starts as a Sign in link.
            sb.Append("<dd id='welcomeSpan'></dd>");
            sb.Append("<dd id='logInSpan'><a rel=\"nofollow\"  href=\"signIn.aspx\" >Sign in </a></dd>");
            sb.Append("<dd><a rel=\"nofollow\" href=\"register.aspx\">Register</a></dd>");
            sb.Append("<dd><a rel=\"nofollow\" href=\"cart.aspx\">View Cart</a></dd>");
            sb.Append("<dd><a rel=\"nofollow\" href=\"memberCenter.aspx\">My Account</a></dd>");
            sb.Append("<dd><a rel=\"nofollow\" href=\"/help.aspx\">Help</a></dd>");
            sb.Append("</dl>");
            sb.Append("<img src=\"images/index_new_tel.gif\" /> ");
            sb.Append("</li>");
            sb.Append("</ul>");

            sb.Append("<div id=\"top_nav\">");
            sb.Append("<div id=\"tab_nav\">");
            sb.Append("<div class=\"top-nav-right\"></div>");
            sb.Append("<ul class=\"list-style-none\">");

            // The branches are tested in order: home link first, then the current page, then all
            // other subjects.
            foreach (System.Data.DataRow drSiteSub in dtSiteSub.Rows)
            {
                // A subject whose URL contains index.htm becomes the home-link item. This test
                // runs first, so that item never receives the tab_active class.
                if (drSiteSub["siteSubjURL"].ToString().Trim().Contains("index.htm"))
                {
                    sb.Append("<li class=\"home-link\"><a  href=\"" + drSiteSub["siteSubjURL"].ToString().Trim() + "\" target=\"" + drSiteSub["pageTarget"].ToString().Trim() + "\">" + drSiteSub["siteSubjName"].ToString().Trim() + "</a></li>");
                }
                else if (drSiteSub["siteSubjURL"].ToString().Trim().Contains(strPrePage))
                {
                    // This branch is reached when the subject URL contains the short page name.
                    // isURL is cast straight to bool, so a DBNull value would throw
                    // InvalidCastException.
                    if ((bool)drSiteSub["isURL"])
                    {
                        // A URL subject matching the current page is active and gets the element
                        // id sj<siteSubjID>.
                        sb.Append(" <li  class=\"tab_active\" id=\"sj" + drSiteSub["siteSubjID"].ToString().Trim() + "\"><a href=\"" + drSiteSub["siteSubjURL"].ToString().Trim() + "\" target=\"" + drSiteSub["pageTarget"].ToString().Trim() + "\">" + drSiteSub["siteSubjName"].ToString().Trim() + "</a></li>");
                    }
                    else
                    {
                        // Subjects without their own URL link to the gallery. For example,
                        // siteSubjID 3 gives gallery.aspx?g=7-3. The tab is active only when the
                        // raw request URL contains that text.
                        strURLHeader = "gallery.aspx?g=7-" + drSiteSub["siteSubjID"].ToString().Trim();
                        if (strURL.Contains(strURLHeader))
                        {
                            sb.Append("<li class=\"tab_active\"><a  href=\"" + strURLHeader + "\" target=\"" + drSiteSub["pageTarget"].ToString().Trim() + "\">" + drSiteSub["siteSubjName"].ToString().Trim() + "</a></li>");
                        }
                        else
                        {
                            sb.Append("<li ><a  href=\"" + strURLHeader + "\" target=\"" + drSiteSub["pageTarget"].ToString().Trim() + "\">" + drSiteSub["siteSubjName"].ToString().Trim() + "</a></li>");
                        }
                    }
                }
                else
                {
                    // Outside the current page, URL subjects are never marked active. Non-URL
                    // subjects follow the same gallery rule as above.
                    if ((bool)drSiteSub["isURL"])
                    {
                       sb.Append(" <li id=\"sj" + drSiteSub["siteSubjID"].ToString().Trim() + "\"><a href=\"" + drSiteSub["siteSubjURL"].ToString().Trim() + "\" target=\"" + drSiteSub["pageTarget"].ToString().Trim() + "\">" + drSiteSub["siteSubjName"].ToString().Trim() + "</a></li>");
                    }
                    else
                    {
                        strURLHeader = "gallery.aspx?g=7-" + drSiteSub["siteSubjID"].ToString().Trim();
                        if (strURL.Contains(strURLHeader))
                        {
                            sb.Append("<li  class=\"tab_active\"><a href=\"" + strURLHeader + "\" target=\"" + drSiteSub["pageTarget"].ToString().Trim() + "\">" + drSiteSub["siteSubjName"].ToString().Trim() + "</a></li>");
                        }
                        else
                        {
                            sb.Append("<li><a href=\"" + strURLHeader + "\" target=\"" + drSiteSub["pageTarget"].ToString().Trim() + "\">" + drSiteSub["siteSubjName"].ToString().Trim() + "</a></li>");
                        }
                    }
                }
            }

            sb.Append("</ul>");
            sb.Append("</div>");
            sb.Append("</div>");
            // tools_wrapper holds the search box, cart counter, cart tip and currency block. It
            // closes just before the memberInfo script.
            sb.Append("<div id=\"tools_wrapper\">");
            sb.Append("<div class=\"search-header float-left\">");
            sb.Append("<div class=\"search-header-input\">");
            // The onfocus and onblur handlers act as a placeholder. The prompt text clears on
            // focus, and the prompt is restored when the field is left empty.
            sb.Append("<input type=\"text\" id=\"keyWord\" name=\"keywords\" value=\"Enter your keywords\" size=\"6\"");
            sb.Append("maxlength=\"30\" style=\"width: 138px\" onfocus=\"if (this.value == 'Enter your keywords') this.value = '';\"");
            sb.Append("onblur=\"if (this.value == '') this.value = 'Enter your keywords';\" />");
            // The button calls the client-side deliverSearch function, and no form is posted from
            // here.
            sb.Append("<input type=\"button\" class=\"searchBtn\"  onclick=\"deliverSearch();\" name=\"search\"/></div>");
            sb.Append("</div>");
            // The mouse handlers call showCart and hideCart. The item count starts at 0 in the
            // markup.
            sb.Append("<div id=\"spanCount\" onmousemove=\"showCart(this);\" onmouseout=\"hideCart();\">");
            sb.Append("<a href='cart.aspx'> Now in your cart <span style=\"color: #d86312;\" id='cartCount'>0</span>item(s)</a></div>");
            //购物车提示
            sb.Append("<div id=\"cartTip\">");
            sb.Append("<div class=\"car_text\">Now in your cart<span class=\"red\" id=\"productCount\">0</span>item(s)<br />subTotal:<span class=\"red\" id=\"grossAmount\">0.00</span></div>");
            sb.Append("</div>");

            sb.Append("<div class=\"other_ins\">");
            sb.Append("<div id=\"currency\">");
            sb.Append("<div class=\"money\" id=\"currency_all\" style=\"cursor: pointer\">");
            sb.Append("<ul>");
            // A single currency entry is written, holding the Application's cuTextSymbol.
            sb.Append("<li id=\"currency_0\">" + strCuSymbol + "</li>");
            sb.Append("</ul>");
            sb.Append("</div>");
            sb.Append("</div>");
            sb.Append("</div>");
            sb.Append("</div>");
            // memberInfo() is called inline just before headerWrapper closes, after all the header
            // elements above it exist in the document.
            sb.Append("<script>memberInfo();</script>");
            sb.Append("</div>");
            writer.Write(sb.ToString());
        }
    }
}
