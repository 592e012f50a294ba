/*
 * Renders the page header: logo, account links, search box, cart summary and the top navigation
 * tabs. Site name, URL, logo file and currency symbol come from Application state, and the tabs
 * come from the displayed site subjects in orderIndex order. A tab is marked tab_active when it
 * matches the current page, and the block ends with an inline call to memberInfo.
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
namespace faucet
{
    /// <summary>
    /// header 的摘要说明
    /// </summary>
    internal class header : Control
    {
        string strLanguage = string.Empty;

        string strID = string.Empty;
        string strTheme = string.Empty; 
        public header()
        {
            strID = "";
            strTheme = "";
        }
        public header(string _id , string _theme)
        {
            strID = _id;
            strTheme = _theme;
        }
        protected override void Render(HtmlTextWriter writer)
        {
            Shop.BLL.SiteSubjectBLL sujectBLL = new Shop.BLL.SiteSubjectBLL();
            DataTable dtSump = new DataTable();

            string strWhere = string.Empty;
            string strSort = string.Empty;
            string styleFinal = string.Empty;
            
            string strUrl=string.Empty;
            // RawUrl keeps the query string, so gallery tabs are matched against it. The execution
            // path has no query string and serves only to derive the page name.
            string strCurUrl = HttpContext.Current.Request.RawUrl.Trim();
            string szUrl = HttpContext.Current.Request.CurrentExecutionFilePath;
            string pureName = string.Empty;

            // Removing every slash turns /cart.aspx into cart.aspx; a page in a subfolder such as
            // /a/b.aspx becomes ab.aspx.
            pureName = szUrl.Replace("/", "");

            // The publishing index and help pages are matched as index.htm and help.htm instead of
            // their aspx names.
            if (szUrl.Contains("publishIndex.aspx"))
            {
                pureName = "index.htm";
            }
            if (szUrl.Contains("help.aspx"))
            {
                pureName = "help.htm";
            }


            // These Application entries must exist, because calling ToString on a missing (null)
            // entry throws.
            string siteName = HttpContext.Current.Application["siteName"].ToString().Trim();
            string siteURL = HttpContext.Current.Application["siteURL"].ToString().Trim();
            string cuTextSymbol = HttpContext.Current.Application["cuTextSymbol"].ToString().Trim();
            string siteLogo = HttpContext.Current.Application["logo"].ToString().Trim();
            StringBuilder strBhtml = new StringBuilder();

            strWhere = " isDisplay=1 ";
            strSort = " orderIndex asc ";
            dtSump = sujectBLL.GetDataTable(strWhere, strSort);


            strBhtml.Append("<div id=\"headerWrapper\">");
            strBhtml.Append("<ul class=\"topUL\">");
            strBhtml.Append("<li style=\"width: 300px;\"><a href=\"" + siteURL + "\"><img src=\"" + siteURL + "/images/" + siteLogo + "\" border=\"0\" alt=\"" + siteName + "\" /></a> </li>");

            strBhtml.Append("<li style=\"text-align: right; width: 700px;\">");
            strBhtml.Append("<ul>");
            strBhtml.Append("<li style=\"width:700px;\" >");
            strBhtml.Append("<dl id=\"topnav\">");
            // The server always writes the signed-out state: an empty welcome entry and a sign-in
            // link.
            strBhtml.Append("<dd id='welcomeSpan'></dd>");
            strBhtml.Append("<dd id='logInSpan'><a rel=\"nofollow\" href=\"signIn.aspx\">Sign in </a></dd>");
            strBhtml.Append("<dd><a rel=\"nofollow\" href=\"register.aspx\">Register</a></dd>");
            strBhtml.Append("<dd><a rel=\"nofollow\" href=\"cart.aspx\">View Cart</a></dd>");
            strBhtml.Append("<dd><a rel=\"nofollow\" href=\"memberCenter.aspx\">My Account</a></dd>");
            strBhtml.Append("<dd><a rel=\"nofollow\" href=\"/help.aspx\">Help</a></dd>");
            strBhtml.Append("</dl></li>");

            //搜索
            strBhtml.Append("<li>");
            strBhtml.Append("<div style=\"margin-top:30px;zoom:1;\">");
            strBhtml.Append("<div id=\"search_input_td\" >");
            // The placeholder is the box's initial value. Focus clears it only while it is still
            // the placeholder, and blur restores it when the box is empty, so the value and both
            // handlers must use the same string.
            strBhtml.Append("<div><input type=\"text\" id=\"keyWord\" name=\"keywords\" value=\"Enter your keywords\" size=\"6\" maxlength=\"50\" onfocus=\"if (this.value == 'Enter your keywords') this.value = '';\"" +
                "onblur=\"if (this.value == '') this.value = 'Enter your keywords';\" /></div>");

            strBhtml.Append("<input type=\"button\" id=\"button_search\" onclick=\"deliverSearch();\" name=\"search\"/></div>");
            // Both cart counts start at 0 and the subtotal at 0.00. Moving the mouse over
            // spanCount calls showCart, and leaving it calls hideCart.
            strBhtml.Append("<div id=\"cur_cart\"><div id=\"cur_usd\" >" + cuTextSymbol + "</div><div id=\"spanCount\" onmousemove=\"showCart(this);\"  onmouseout=\"hideCart();\"><a href='cart.aspx'>Now in your cart <span style=\"color:#d86312;\" id='cartCount'>0</span>item(s)</a></div>");
            strBhtml.Append("<div id=\"cartTip\">");
            strBhtml.Append("<div class=\"car_text\">Now in your cart<span class=\"red\" id=\"productCount\">0</span>item(s)<br />subTotal:<span class=\"red\" id=\"grossAmount\">0.00</span></div>");
            strBhtml.Append("</div></div>");
            
            strBhtml.Append("</div></li></ul>");
            strBhtml.Append("</li>");
            strBhtml.Append("</ul>");
            strBhtml.Append("<div id=\"top_nav\">");
            strBhtml.Append("<div id=\"tab_nav\">");
            strBhtml.Append("<ul class=\"list-style-none\">");

            foreach (DataRow drSump in dtSump.Rows)
            {
                #region 菜单选中样式
                 
                // A subject counts as current when its URL contains pureName. This is a substring
                // test, so on the root path pureName is empty and every subject matches.
                if (drSump["siteSubjURL"].ToString().Trim().Contains(pureName))
                {
                    // isURL is cast straight to bool, so the column must hold a non-null boolean.
                    // A matching plain-URL subject gets class tab_active and the id
                    // sj<siteSubjID>.
                    if ((bool)drSump["isURL"])
                    {
                        strBhtml.Append(" <li  class=\"tab_active\" id=\"sj" + drSump["siteSubjID"].ToString().Trim() + "\"><a href=\"" + drSump["siteSubjURL"].ToString().Trim() +
                                         "\" target=\"" + drSump["pageTarget"].ToString().Trim() + "\">" + drSump["siteSubjName"].ToString().Trim() + "</a></li>");

                    }
                    else
                    {
                        // Subjects that are not plain URLs link to gallery.aspx?g=7-<siteSubjID>,
                        // e.g. ID 4 gives gallery.aspx?g=7-4. They are active only when the raw
                        // URL contains that text, which g=7-41 also does.
                        styleFinal = "gallery.aspx?g=7-" + drSump["siteSubjID"].ToString().Trim();
                        if (strCurUrl.Contains(styleFinal))
                        {
                            strBhtml.Append("<li class=\"tab_active\"><a  href=\"" + styleFinal + "\" target=\"" + drSump["pageTarget"].ToString().Trim() + "\">" + drSump["siteSubjName"].ToString().Trim() + "</a></li>");
                        }
                        else
                        {
                            strBhtml.Append("<li ><a  href=\"" + styleFinal + "\" target=\"" + drSump["pageTarget"].ToString().Trim() + "\">" + drSump["siteSubjName"].ToString().Trim() + "</a></li>");
                        }
                    }
                }
                else
                {
                #endregion

                    // Outside a pureName match, plain-URL subjects are written without tab_active,
                    // while gallery subjects still take it from the raw-URL test.
                    if ((bool)drSump["isURL"])
                    {
                        strBhtml.Append(" <li id=\"sj" + drSump["siteSubjID"].ToString().Trim() + "\"><a href=\"" + drSump["siteSubjURL"].ToString().Trim() +
                                         "\" target=\"" + drSump["pageTarget"].ToString().Trim() + "\">" + drSump["siteSubjName"].ToString().Trim() + "</a></li>");

                    }
                    else
                    {
                        styleFinal = "gallery.aspx?g=7-" + drSump["siteSubjID"].ToString().Trim();
                        if (strCurUrl.Contains(styleFinal))
                        {
                            strBhtml.Append("<li class=\"tab_active\"><a href=\"" + styleFinal + "\" target=\"" + drSump["pageTarget"].ToString().Trim() + "\">" + drSump["siteSubjName"].ToString().Trim() + "</a></li>");
                        }
                        else
                        {
                            strBhtml.Append("<li><a href=\"" + styleFinal + "\" target=\"" + drSump["pageTarget"].ToString().Trim() + "\">" + drSump["siteSubjName"].ToString().Trim() + "</a></li>");
                        }
                    }
                }
            }
            strBhtml.Append("</ul>");
            strBhtml.Append("</div>");
            // The inline call runs once the browser reaches it, after the navigation markup is in
            // place, so memberInfo must already be defined by a script loaded earlier in the page.
            strBhtml.Append("<script>memberInfo();</script>");


            strBhtml.Append("</div>");
            strBhtml.Append("</div>");

            writer.Write(strBhtml.ToString());
        }
    }
}
