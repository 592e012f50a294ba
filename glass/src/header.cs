/*
 * Renders the page header: the logo link, account links, main navigation bar, currency label and
 * cart summary box. Site name, URL, logo and currency symbol come from Application state, and the
 * navigation entries come from the displayed site subjects in orderIndex order. The nav item for
 * the current page gets class current. It is matched against the executing file name, or, for
 * subjects that are not plain URLs, against the raw request URL. The cart figures start at zero in
 * the markup, and the output ends with a call to memberInfo().
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Text;
using System.Web.SessionState;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Security;
using Shop.BLL;

namespace glass
{
    class header:Control
    {
        string strLanguage = string.Empty;
        string strID = string.Empty;
        string strTheme = string.Empty;

        public header()
        {
            strID = "";
            strTheme = "";
        }
        public header(string _id, string _theme)
        {
            this.strID = _id;
            this.strTheme = _theme;
        }
        protected override void Render(HtmlTextWriter writer)
        {
            SiteSubjectBLL bllSiteSubject = new SiteSubjectBLL();
            DataTable dt = new DataTable();
            string strWhere = string.Empty;
            string strOrder = string.Empty;
            string strURLCheck = string.Empty;
            string logo = string.Empty;
            // rawURL includes the query string, which is needed to match gallery subject links
            // such as gallery.aspx?g=7-3. strExecutePath holds the path only.
            string rawURL = HttpContext.Current.Request.RawUrl.Trim();
            string strExecutePath = HttpContext.Current.Request.CurrentExecutionFilePath;
            string execute = string.Empty;
            // Removing every slash turns "/about.aspx" into "about.aspx". That string is later
            // searched for inside each subject URL.
            execute = strExecutePath.Replace("/", "");
            // On publishIndex.aspx the file name is replaced by index.htm, so the subject whose
            // URL contains index.htm is marked current there.
            if (strExecutePath.Contains("publishIndex.aspx"))
            {
                execute = "index.htm";
            }
            if (strExecutePath.Contains(" help.aspx"))
            {
                execute = "help.htm";
            }

            // These Application entries must be set before any header renders. A missing key
            // yields null, and ToString then throws.
            string siteName = HttpContext.Current.Application["siteName"].ToString().Trim();
            string siteURL = HttpContext.Current.Application["siteURL"].ToString().Trim();
            string currency = HttpContext.Current.Application["cuTextSymbol"].ToString().Trim();

            logo = HttpContext.Current.Application["logo"].ToString().Trim();

            StringBuilder sbText = new StringBuilder();
            strWhere = " isDisplay=1 ";
            strOrder = " orderIndex asc ";
            dt = bllSiteSubject.GetDataTable(strWhere, strOrder);

            sbText.Append("<div id=\"header\">");
            sbText.Append("<ul class=\"topUL\">");
            sbText.Append("<li style=\"width: 500px;\">");
            // The logo image path is siteURL, then /images/, then the logo file name from
            // Application state. The site name is used as the alt text.
            sbText.Append("<a href=\"" + siteURL + "\"><img alt=\"" + siteName + "\" src=\"" + siteURL + "/images/" + logo + "\" /></a>");
            sbText.Append("</li>");
            sbText.Append("<li style=\"text-align:right; width:500px;\">");
            sbText.Append("<dl id=\"topnav\">");
            sbText.Append("<dd id='welcomeSpan'></dd>");
            sbText.Append("<dd id='logInSpan'><a rel=\"nofollow\"  href=\"signIn.aspx\" >Sign in </a></dd>");
            sbText.Append("<dd><a rel=\"nofollow\"  href=\"register.aspx\" >Register</a></dd>");
            sbText.Append("<dd><a rel=\"nofollow\" href=\"cart.aspx\" >View Cart</a></dd>");
            sbText.Append("<dd><a rel=\"nofollow\"  href=\"memberCenter.aspx\" >My Account</a></dd>");
            sbText.Append("<dd><a rel=\"nofollow\" href=\"help.aspx\" >Help</a></dd>");
            sbText.Append("</dl>");
            //本地化图片
            sbText.Append("<img src=\"images/index_new_tel.gif\" /> ");
            sbText.Append("</li>");
            sbText.Append("</ul>");

            sbText.Append("<div class=\"menu\">");

            sbText.Append("<div class=\"nas\">");
            sbText.Append("<div id=\"mainnav\">");

            sbText.Append("<ul >");
            foreach (DataRow dr in dt.Rows)
            {
                // A subject counts as the current page when its stored URL contains the executing
                // file name worked out above.
                if (dr["siteSubjURL"].ToString().Trim().Contains(execute))
                {
                    // isURL is cast straight to bool, so the column must not be null for any
                    // displayed subject. For a current plain-URL subject, class current goes on
                    // the li, which also carries the id sj plus siteSubjID.
                    if ((bool)dr["isURL"] == true)
                    {
                        sbText.Append(" <li  class=\"current\" id=\"sj" + dr["siteSubjID"].ToString().Trim() + "\"><a href=\"" + dr["siteSubjURL"].ToString().Trim() + "\" target=\"" + dr["pageTarget"].ToString().Trim() + "\">" + dr["siteSubjName"].ToString().Trim() + "</a></li>");
                    }
                    else
                    {
                        // Subjects that are not plain URLs link to gallery.aspx?g=7- plus their
                        // siteSubjID, e.g. gallery.aspx?g=7-3 for subject 3. They are marked
                        // current only when the raw URL contains that link, and here the class
                        // goes on the a element rather than the li.
                        strURLCheck = "gallery.aspx?g=7-" + dr["siteSubjID"].ToString().Trim();
                        if (rawURL.Contains(strURLCheck))
                        {
                            sbText.Append("<li><a class=\"current\" href=\"" + strURLCheck + "\" target=\"" + dr["pageTarget"].ToString().Trim() + "\">" + dr["siteSubjName"].ToString().Trim() + "</a></li>");
                        }
                        else
                        {
                            sbText.Append("<li><a  href=\"" + strURLCheck + "\" target=\"" + dr["pageTarget"].ToString().Trim() + "\">" + dr["siteSubjName"].ToString().Trim() + "</a></li>");
                        }
                    }
                }
                else
                {
                    // Plain-URL subjects that are not current keep their sj id but get no class.
                    // The gallery branch below repeats the raw-URL check above, so gallery
                    // subjects are marked the same way in either outer branch.
                    if ((bool)dr["isURL"] == true)
                    {
                        sbText.Append(" <li id=\"sj" + dr["siteSubjID"].ToString().Trim() + "\"><a href=\"" + dr["siteSubjURL"].ToString().Trim() + "\" target=\"" + dr["pageTarget"].ToString().Trim() + "\">" + dr["siteSubjName"].ToString().Trim() + "</a></li>");
                    }
                    else
                    {

                        strURLCheck = "gallery.aspx?g=7-" + dr["siteSubjID"].ToString().Trim();
                        if (rawURL.Contains(strURLCheck))
                        {
                            sbText.Append("<li><a  class=\"current\" href=\"" + strURLCheck + "\" target=\"" + dr["pageTarget"].ToString().Trim() + "\">" + dr["siteSubjName"].ToString().Trim() + "</a></li>");
                        }
                        else
                        {
                            sbText.Append("<li><a href=\"" + strURLCheck + "\" target=\"" + dr["pageTarget"].ToString().Trim() + "\">" + dr["siteSubjName"].ToString().Trim() + "</a></li>");
                        }
                    }
                }
            }

            sbText.Append("</ul>");
            sbText.Append("</div>");
            sbText.Append("</div>");


            sbText.Append("<div class=\"other_ins\">");
            sbText.Append("<table height=\"32\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">");
            sbText.Append("<tr>");
            sbText.Append("<td width=\"110\" valign=\"top\"><div id=\"currency\">");
            sbText.Append("<div class=\"money\"id=\"currency_all\" >");
            sbText.Append("<ul >");
            // A single currency entry, currency_0, is written, holding the Application
            // cuTextSymbol value.
            sbText.Append("<li id=\"currency_0\">" + currency + "</li>");
            sbText.Append("</ul>");
            sbText.Append("</div>");
            sbText.Append("</div></td>");
            sbText.Append("<td width=\"190\" valign=\"top\"><div id=\"shopcart\">");
            sbText.Append("<ul id=\"funcnav\">");
            sbText.Append("<li>");
            // The cart count, product count and subtotal are written as 0 and 0.00. Moving over
            // spanCount calls showCart, and leaving it calls hideCart.
            sbText.Append("<div id=\"spanCount\" style=\"width:174px; \" onmousemove=\"showCart(this);\"  onmouseout=\"hideCart();\"><a href='cart.aspx' >Now in your cart <span style=\"color:#d86312;\" id='cartCount'>0</span>item(s)</a></div>");
            sbText.Append("<div id=\"cartTip\">");
            sbText.Append("<div class=\"car_text\">Now in your cart<span class=\"red\" id=\"productCount\">0</span>item(s)<br />subTotal:<span class=\"red\" id=\"grossAmount\">0.00</span></div>");
            sbText.Append("</div>");
            sbText.Append("</li>");
            sbText.Append("</ul>");
            sbText.Append("</div></td>");
            sbText.Append("</tr>");
            sbText.Append("</table>");
            sbText.Append("</div>");

            sbText.Append("</div>");
            // The memberInfo() call runs inline when the browser reaches it, after welcomeSpan and
            // logInSpan already exist in the page.
            sbText.Append("<script>memberInfo();</script>");
            sbText.Append("</div>");
            writer.Write(sbText.ToString());
        }
    }
}
