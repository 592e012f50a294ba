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
    /// flash 的摘要说明
    /// </summary>
    internal class flash : Control
    {
        string strID = string.Empty;
        public flash()
        {
            strID = "";
        }
        public flash(string _id)
        {
            strID = _id;
        }
        /// <summary>
        /// Renders the banner slideshow from the flash rows, sorted by orderIndex ascending, so the
        /// first image is the one with the lowest orderIndex.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            Shop.BLL.WebLayoutBLL webBLL = new Shop.BLL.WebLayoutBLL();
            Shop.BLL.FlashBLL flashBLL = new Shop.BLL.FlashBLL();

            string strWhere = string.Empty;
            string strSort = string.Empty;
            strSort = " orderIndex asc ";

            DataTable dtWebLayout = new DataTable();

            StringBuilder strBhtml = new StringBuilder();

            // These three opening divs are closed by the three closing appends after the loop. Add
            // or remove them in pairs, or the page markup goes out of balance.
            strBhtml.Append("<div class=\"tabs\">");
            strBhtml.Append("<div id=\"ibanner\">");
            strBhtml.Append("<div id=\"ibanner_pic\">");

            // Only banner rows whose templateName equals 'faucet' are shown here. If the filter
            // matches no rows, the wrapper divs are still written, but they are empty.
            strWhere = "templateName='faucet'";
            dtWebLayout = flashBLL.GetDataTable(strWhere, strSort);

            foreach (DataRow drWeb in dtWebLayout.Rows)
            {
                // linkURL and imgURL are written into the attributes exactly as stored, after Trim
                // only. A double quote inside either value ends the attribute early.
                strBhtml.Append("<a href=\"" + drWeb["linkURL"].ToString().Trim() + "\"><img src=\"" + drWeb["imgURL"].ToString().Trim() + "\" alt=\"\" /></a>");
            }

            strBhtml.Append("</div>");
            strBhtml.Append("</div>");
            strBhtml.Append("</div> ");
            // The slideshow script comes after the ibanner markup so that the elements it works on
            // already exist when it runs.
            strBhtml.Append("<script src=\"./js/flash.js\" type=\"text/javascript\"></script>");

            writer.Write(strBhtml.ToString());
        }
    }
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
        /// <summary>
        /// Builds the logo bar, the account links, the search box, the cart summary and one
        /// navigation tab for each displayed site subject. The tab that matches the current page
        /// gets the tab_active class.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            Shop.BLL.SiteSubjectBLL sujectBLL = new Shop.BLL.SiteSubjectBLL();
            DataTable dtSump = new DataTable();

            string strWhere = string.Empty;
            string strSort = string.Empty;
            string styleFinal = string.Empty;
            
            string strUrl=string.Empty;
            string strCurUrl = HttpContext.Current.Request.RawUrl.Trim();
            string szUrl = HttpContext.Current.Request.CurrentExecutionFilePath;
            string pureName = string.Empty;

            // Removing every slash reduces a request path to its file name. For example,
            // "/about.aspx" becomes "about.aspx", which is then matched against each subject URL.
            pureName = szUrl.Replace("/", "");

            // These pages are served under static names in the subject table, so their .aspx paths
            // are mapped to those names. If a path contains both names, help.htm wins because it
            // is checked second.
            if (szUrl.Contains("publishIndex.aspx"))
            {
                pureName = "index.htm";
            }
            if (szUrl.Contains("help.aspx"))
            {
                pureName = "help.htm";
            }


            // These Application entries must be set before any page renders. If one is missing,
            // ToString throws a NullReferenceException.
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
            // welcomeSpan and logInSpan are left empty or hold defaults here. memberInfo() fills
            // them in on the client, and that call is written after the tab list.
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
            strBhtml.Append("<div><input type=\"text\" id=\"keyWord\" name=\"keywords\" value=\"Enter your keywords\" size=\"6\" maxlength=\"50\" onfocus=\"if (this.value == 'Enter your keywords') this.value = '';\"" +
                "onblur=\"if (this.value == '') this.value = 'Enter your keywords';\" /></div>");

            strBhtml.Append("<input type=\"button\" id=\"button_search\" onclick=\"deliverSearch();\" name=\"search\"/></div>");
            // cartCount, productCount and grossAmount all start at 0 and 0.00. The client-side
            // cart scripts are expected to update them, since this method writes nothing else to
            // them.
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
                 
                // The check uses Contains, not equality, so the tab is marked active when its URL
                // merely includes pureName. For example, pureName "index.htm" also matches
                // "oldindex.htm". An empty pureName matches every subject.
                if (drSump["siteSubjURL"].ToString().Trim().Contains(pureName))
                {
                    // isURL must be a non-null bit column, because the unboxing cast throws on
                    // DBNull.
                    if ((bool)drSump["isURL"])
                    {
                        strBhtml.Append(" <li  class=\"tab_active\" id=\"sj" + drSump["siteSubjID"].ToString().Trim() + "\"><a href=\"" + drSump["siteSubjURL"].ToString().Trim() +
                                         "\" target=\"" + drSump["pageTarget"].ToString().Trim() + "\">" + drSump["siteSubjName"].ToString().Trim() + "</a></li>");

                    }
                    else
                    {
                        // Subjects that are not URL-based link to the gallery with
                        // g=7-{siteSubjID}. Such a tab is marked active only when the raw URL,
                        // query string included, contains that link.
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

                    // The unmatched branch repeats the matched one, except that URL-based subjects
                    // get no tab_active class. Gallery tabs still go through the same raw-URL
                    // check in both branches.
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
            // This runs after the welcome and login spans earlier in the header have been written,
            // so they exist when it fills them.
            strBhtml.Append("<script>memberInfo();</script>");


            strBhtml.Append("</div>");
            strBhtml.Append("</div>");

            writer.Write(strBhtml.ToString());
        }
    }
    /// <summary>
    /// noticeList 的摘要说明
    /// </summary>
    internal class noticeList : Control
    {
        string strID = string.Empty; 
        public noticeList()
        {
            strID = "";
        }
        public noticeList(string _id)
        {
            strID = _id;
        }
        /// <summary>
        /// Lists every notice, newest orderIndex first. The filter " 1=1" means unchecked notices
        /// are included too.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            StringBuilder strBhtml = new StringBuilder();

            Shop.BLL.SiteNoticeBLL noticeBLL = new Shop.BLL.SiteNoticeBLL();
            DataTable dtNotice = new DataTable();
            DataTable dtWebLayout = new DataTable();

            string strWhere = string.Empty;
            string strSort = string.Empty;
            
            strWhere = " 1=1";
            strSort = " orderIndex desc";

            dtNotice = noticeBLL.GetDataTable(strWhere, strSort);


            strBhtml.Append("<div class=\"sideColumn\">");
            strBhtml.Append("<h3 >Store News</h3>");
            strBhtml.Append(" <dl>");

            foreach (DataRow drNews in dtNotice.Rows)
            {
                // Each notice links to a static page named after its GUIDCode under notices/. The
                // title is written unencoded.
                strBhtml.Append(" <dd><a href=\"notices/" + drNews["GUIDCode"].ToString().Trim() + ".htm\" target='_blank' >" + drNews["noticeTitle"].ToString().Trim() + "</a></dd>");
            }
            strBhtml.Append("</dl>");
            strBhtml.Append("</div>");
            dtNotice.Dispose();

            // dtWebLayout is never filled here. Disposing it only releases the empty table.
            dtWebLayout.Dispose();

            writer.Write(strBhtml.ToString());
        }
    }
    /// <summary>
    /// flashRightFrame 的摘要说明
    /// </summary>
    internal class flashRightFrame : Control
    {
        string strID = string.Empty;
        public flashRightFrame()
        {
            strID = "";
        }
        public flashRightFrame(string _id)
        {
            strID = _id;
        }
        /// <summary>
        /// Renders each child control in order inside the flashRight div, which RenderControl
        /// opens.
        /// </summary>
        protected override void RenderChildren(System.Web.UI.HtmlTextWriter writer)
        {
            foreach (Control p in Controls)
            {
                p.RenderControl(writer);
            }
        }
        /// <summary>
        /// Writing the wrapper in RenderControl, not Render, puts the div with class flashRight
        /// around the children. The attribute has to be added before RenderBeginTag for it to land
        /// on that tag.
        /// </summary>
        public override void RenderControl(HtmlTextWriter writer)
        {
            HtmlTextWriterTag tagKey = HtmlTextWriterTag.Div;
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "flashRight");
            writer.RenderBeginTag(tagKey);
            RenderChildren(writer);
            writer.RenderEndTag();
        }
    }
    /// <summary>
    /// guider 的摘要说明
    /// </summary>
    internal class guider : Control
    {
        string strID = string.Empty;
        public guider()
        {
            strID = "";
        }
        public guider(string _id)
        {
            strID = _id;
        }
        /// <summary>
        /// Builds the footer help columns in two levels. Each top-level article (parentID '0')
        /// becomes a heading, and its non-trashed children become the links under it.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            StringBuilder strBhtml = new StringBuilder();

            Shop.BLL.HelperArticleBLL help = new Shop.BLL.HelperArticleBLL();
            DataTable dtHelp1 = new DataTable();
            DataTable dtHelp2 = new DataTable();

            string strWhere = string.Empty;
            string strSort = string.Empty;

            strWhere = " parentID='0' and isTrash=0 ";
            strSort = " orderIndex asc";
            dtHelp1 = help.GetDataTable(strWhere, strSort);

            strBhtml.Append("<div id=\"bottom\">");

            foreach (DataRow drHelp1 in dtHelp1.Rows)
            {
                strBhtml.Append(" <div class=\"bottomItem\">");

                strBhtml.Append("<h3>"+drHelp1["helperTitle"].ToString().Trim()+"</h3>");

                // One query runs per top-level row. With N headings, that is N+1 database calls
                // per render.
                strWhere = " parentID='" + drHelp1["helperID"].ToString().Trim() +"' and isTrash=0 ";
                // Clear runs on the previous table, but the next line swaps in a new instance
                // anyway. Only the last child table reaches Dispose at the end.
                dtHelp2.Clear();
                dtHelp2 = help.GetDataTable(strWhere , strSort);


                strBhtml.Append(" <ul>");
                foreach (DataRow drHel2 in dtHelp2.Rows)
                {
                    // An empty linkURL means the article has its own page at
                    // helpers/{helperID}.htm. Any other value is used as the target link just as
                    // it is stored.
                    if (drHel2["linkURL"].ToString().Trim()=="" )
                    {
                        strBhtml.Append("<li><a href=\"./helpers/"+drHel2["helperID"].ToString().Trim() +".htm\" target='_blank'>"+drHel2["helperTitle"].ToString().Trim()+ "</a></li>");
                    }
                    else
                    {
                        strBhtml.Append("<li><a href=\"" + drHel2["linkURL"].ToString().Trim() + "\" target='_blank'>" + drHel2["helperTitle"].ToString().Trim() + "</a></li>");
                    }
                  
                }
                strBhtml.Append("</ul>");

                strBhtml.Append("</div>");
            }


            strBhtml.Append("</div>");
            dtHelp1.Dispose();
            dtHelp2.Dispose();
            writer.Write(strBhtml.ToString());
        }

    }
    /// <summary>
    /// flashFrame 的摘要说明
    /// </summary>
    internal class flashFrame : Control
    {
        string strID = string.Empty;
        public flashFrame()
        {
            strID = "";
        }
        public flashFrame(string _id)
        {
            strID = _id;
        }
	    protected override void RenderChildren(System.Web.UI.HtmlTextWriter writer)
        {
            foreach (Control p in Controls)
            {
                p.RenderControl(writer);
            }
        }
        /// <summary>
        /// Same wrapper pattern as flashRightFrame, but with the class topbox. The attribute must
        /// come before RenderBeginTag.
        /// </summary>
        public override void RenderControl(HtmlTextWriter writer)
        {
            HtmlTextWriterTag tagKey = HtmlTextWriterTag.Div;
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "topbox");
            writer.RenderBeginTag(tagKey);
            RenderChildren(writer);
            writer.RenderEndTag();
        }
    }
    /// <summary>
    /// custom 的摘要说明
    /// </summary>
    internal class custom : Control
    {
        string strID = string.Empty;
        public custom()
        {
            strID = "";
        }
        public custom(string _id)
        {
            strID = _id;
        }
        /// <summary>
        /// Outputs only the moduleContent of the layout row whose GUIDCode equals strID, wrapped in
        /// customDiv. If several rows match, the last one wins. If none match, nothing is written,
        /// not even the wrapper.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            string strCusContent = string.Empty;

            string strWhere = string.Empty;

            Shop.BLL.WebLayoutBLL webBLL = new Shop.BLL.WebLayoutBLL();
            // strID is joined into the filter without quotes, so it must already be in a form the
            // filter accepts. An empty strID leaves "GUIDCode=" with no operand.
            strWhere = "GUIDCode=" + strID;
            DataTable dtWebLayout = new DataTable();
            dtWebLayout = webBLL.GetDataTable(strWhere);
            foreach (DataRow drWeb in dtWebLayout.Rows)
            {
                strCusContent = "<div class='customDiv'>" + drWeb["moduleContent"].ToString().Trim() + "</div>";
            }
            // moduleContent is written as raw HTML. Any markup stored in the row goes straight
            // into the page.
            writer.Write(strCusContent);

        }

    }
    /// <summary>
    /// notice 的摘要说明
    /// </summary>
    internal class notice : Control
    {
        string strID = string.Empty;
        public notice()
        {
            strID = "";
        }
        public notice(string _id)
        {
            strID = _id;
        }
        /// <summary>
        /// Lists checked notices, newest orderIndex first. The count limit and the display style
        /// come from the layout row with GUIDCode equal to strID.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            string strWhere = "";
            Shop.BLL.SiteNoticeBLL siteNoticeBLL = new Shop.BLL.SiteNoticeBLL();
            Shop.BLL.WebLayoutBLL webLayoutBLL = new Shop.BLL.WebLayoutBLL();
            Shop.Model.WebLayout ent = new Shop.Model.WebLayout();


            // ent keeps its default values if no row is found. A DisplayCount of 0 then means no
            // limit, and a DisplayCol other than 1 means a static list.
            webLayoutBLL.Find(ent, "GUIDCode=" + strID);

            string col = string.Empty ;
            string cou = string.Empty ;
            DataTable dtNotices = new DataTable();
            StringBuilder strBhtml = new StringBuilder();


            string title;
            title = "Store News";

            // Only a positive DisplayCount adds a TOP clause. For example, 5 yields "select top 5
            // *", and 0 or a negative value returns every checked notice.
            if (ent.DisplayCount > 0)
            {
                strWhere = " select top  " + ent.DisplayCount + " * from shop_siteNotice where isChecked=1 order by orderIndex desc ";
            }
            else
            {
                strWhere = " select  * from shop_siteNotice where isChecked=1 order by orderIndex desc ";
            }


            dtNotices = siteNoticeBLL.FillDataTable(strWhere);

            strBhtml.Append("<div  class=\"sideColumn2\">");
            strBhtml.Append("<h3>" + title + "</h3>");

            int strIndex = 0;

            // DisplayCol 1 wraps the list in an upward-scrolling marquee that pauses on hover. Any
            // other value renders the same list without scrolling.
            if (ent.DisplayCol == 1)
            {
                strBhtml.Append("<marquee onmouseover=\"this.stop()\" onmouseout=\"this.start()\" scrollAmount=\"2\" direction=\"up\" style=\"height:100px;\" >");
                strBhtml.Append("<ul class=\"news_list\">");
                foreach (DataRow drNotice in dtNotices.Rows)
                {
                    // The visible numbering starts at 1 and follows the query order, so "1." is
                    // the notice with the highest orderIndex.
                    strIndex = strIndex + 1;
                    strBhtml.Append("<li>" + strIndex.ToString() + ".<a href=\"notices/" + drNotice["GUIDCode"].ToString().Trim() + ".htm\" target='_blank' >" + drNotice["noticeTitle"].ToString().Trim() + "</a></li> ");
                }
                strBhtml.Append(" </ul>");
                strBhtml.Append("</marquee>");
            }
            else
            {
                strBhtml.Append("<ul class=\"news_list\">");
                foreach (DataRow drNotice in dtNotices.Rows)
                {
                    strIndex = strIndex + 1;
                    strBhtml.Append("<li>" + strIndex.ToString() + ".<a href=\"notices/" + drNotice["GUIDCode"].ToString().Trim() + ".htm\" target='_blank' >" + drNotice["noticeTitle"].ToString().Trim() + "</a></li> ");
                }
                strBhtml.Append(" </ul>");
            }

            strBhtml.Append("</div> ");

            writer.Write(strBhtml.ToString());
        }
    }
}
