/*
 * Renders a printable, paged list of one member's account entries and lets the user tune how it
 * looks. On the first GET, Page_Load fills the size lists, binds the rows through initPage, then
 * restores title, header and content font sizes, the bold flags and the logo flag from cookies.
 * Every style or page-size control handles its change the same way: it writes a 100-day cookie and
 * redirects, so the next GET reads the new value back in Page_Load or initPage. The member comes
 * from the id query value and the page number from page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Shop.BLL;

namespace Shop.UI.shopAdmin
{
    /// <summary>
    /// 打印账户明细
    /// </summary>
    public class printAccount : adminPageBase
    {
        protected HtmlForm form1;
        protected DropDownList ddlTitleFontSize;
        protected CheckBox chkTitleBold;
        protected CheckBox chkLogo;
        protected DropDownList ddlHeadFontSize;
        protected CheckBox chkHeadBold;
        protected DropDownList ddlContentFontSize;
        protected DropDownList ddlPageSize;
        protected CheckBox chkContentBold;
        /// <summary>
        /// Its Src is set on every request, postbacks included, from the application-wide logo file
        /// name.
        /// </summary>
        protected HtmlImage imgLogo;
        protected Repeater repAccount;
        /// <summary>
        /// Receives PageSize and RecordCount from initPage after each bind; the page it shows is
        /// read back from the page query value.
        /// </summary>
        protected Wuqi.Webdiyer.AspNetPager netPager;
        protected HtmlInputHidden HiddenCreator;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The lists must be filled before the cookie values below and the page size in
                // initPage are assigned to SelectedValue, since a value can only select an item
                // that already exists.
                initPageDll();
                initPage();
                //显示并设置标题字体大小
                if (Request.Cookies["TitleFontSize"] != null)
                {
                    // The cookie holds a value such as "14pt", written by
                    // ddlTitleFontSize_SelectedIndexChanged, which matches one of the item values
                    // built in initPageDll.
                    this.ddlTitleFontSize.SelectedValue = Request.Cookies["TitleFontSize"].Value;
                }
                else
                {
                    this.ddlTitleFontSize.SelectedValue = "14pt";
                }
                //显示标题是否加粗
                if (Request.Cookies["TitleBold"] != null)
                {
                    // bool.Parse accepts "True" or "False", which is what the handlers write
                    // through Checked.ToString(); any other text throws FormatException. With no
                    // cookie the checkbox is left untouched.
                    this.chkTitleBold.Checked = bool.Parse(Request.Cookies["TitleBold"].Value);
                }
                //显示logo
                if (Request.Cookies["Logo"] != null)
                {
                    this.chkLogo.Checked = bool.Parse(Request.Cookies["Logo"].Value);
                }
                //显示并设置栏头字体大小
                if (Request.Cookies["HeadFontSize"] != null)
                {
                    this.ddlHeadFontSize.SelectedValue = Request.Cookies["HeadFontSize"].Value;
                }
                else
                {
                    this.ddlHeadFontSize.SelectedValue = "11pt";
                }
                //显示栏头是否加粗
                if (Request.Cookies["HeadBold"] != null)
                {
                    this.chkHeadBold.Checked = bool.Parse(Request.Cookies["HeadBold"].Value);
                }
                //显示并设置内容字体大小
                if (Request.Cookies["ContentFontSize"] != null)
                {
                    this.ddlContentFontSize.SelectedValue = Request.Cookies["ContentFontSize"].Value;
                }
                else
                {
                    this.ddlContentFontSize.SelectedValue = "10pt";
                }
                //显示内容是否加粗
                if (Request.Cookies["ContentBold"] != null)
                {
                    this.chkContentBold.Checked = bool.Parse(Request.Cookies["ContentBold"].Value);
                }
            }
            // Runs outside the IsPostBack check; Application["logo"] must be set, because ToString
            // on a missing entry throws NullReferenceException.
            imgLogo.Src = "../images/" + Application["logo"].ToString();
        }
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            // Assigned right after base.OnPreInit in the earliest page stage, so it is in place
            // before Load runs.
            this.adminPowerID = "p4";
        }
        /// <summary>
        /// 初始化ddl类
        /// </summary>
        private void initPageDll()
        {
            string strI = string.Empty;
            //初始化字体大小
            for (int i = 7; i < 26; i++)
            {
                strI = i.ToString();
                // i runs from 7 to 25, giving 19 sizes in each list; the text shows the number
                // with 号 and the value carries the pt unit, e.g. i = 14 gives text "14号" and value
                // "14pt".
                ddlTitleFontSize.Items.Add(new ListItem(strI + "号", strI + "pt"));
                ddlHeadFontSize.Items.Add(new ListItem(strI + "号", strI + "pt"));
                ddlContentFontSize.Items.Add(new ListItem(strI + "号", strI + "pt"));
            }
            //初始化每页显示的行数
            for (int i = 15; i <= 40; i++)
            {
                strI = i.ToString();
                // i runs from 15 to 40 inclusive, 26 choices; the value is the bare number, so the
                // default 20 used in initPage matches an item.
                ddlPageSize.Items.Add(new ListItem("每页" + strI + "行", strI));
            }
        }
        private void initPage()
        {
            // Loads one page of the member's entries through GetPageDataTable, adds display text
            // for the two amount columns, then feeds the repeater and the pager.
            AccountBLL bll = new AccountBLL();
            DataTable dt = new DataTable();
            int currentIndex = 0;
            int recordCount = 0;
            int pageSize = 20;
            string strWhere = string.Empty;
            string orderBy = string.Empty;
            string memberID = string.Empty;
  
            // Without an id the page falls back to the member demo_member; the style handlers use
            // the same fallback when they build their redirect.
            memberID = Request.QueryString["id"] ?? "demo_member";
            // Single quotes are doubled so the id stays inside the quoted literal of the where
            // text.
            strWhere = " memberID='" + memberID.Replace("'", "''") + "'";
            // Entries are listed oldest first.
            orderBy = " occurTime asc ";

            // A missing page value means page 1.
            currentIndex = (Request.QueryString["page"] ?? "1").ToInt();
            if (Request.Cookies["pageSize"] != null)
            {
                // The cookie is written by ddlPageSize_SelectedIndexChanged; without it 20 rows
                // per page are used.
                pageSize = (Request.Cookies["pageSize"].Value).ToInt();
            }
            // Keeps the drop-down in step with the size actually used, including the default 20.
            this.ddlPageSize.SelectedValue = pageSize.ToString();
            dt = bll.GetPageDataTable(strWhere, pageSize, currentIndex, out recordCount, orderBy);
            // Two string columns are added beside the numeric recharge and consume so the repeater
            // can show formatted text instead of raw numbers.
            dt.Columns.Add("txtRecharge", typeof(string));
            dt.Columns.Add("txtConsume", typeof(string));
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The casts require recharge and consume to come back as decimal; a DBNull value
                // would make them throw InvalidCastException. A zero amount becomes a non-breaking
                // space, so the cell renders blank rather than as a currency zero.
                if ((decimal)dt.Rows[i]["recharge"] == 0)
                {
                    dt.Rows[i]["txtRecharge"] = "&nbsp;";
                }
                else
                {
                    // The C format uses the current culture's currency symbol and decimal places.
                    dt.Rows[i]["txtRecharge"] = ((decimal)dt.Rows[i]["recharge"]).ToString("C");
                }
                if ((decimal)dt.Rows[i]["consume"] == 0)
                {
                    dt.Rows[i]["txtConsume"] = "&nbsp;";
                }
                else
                {
                    dt.Rows[i]["txtConsume"] = ((decimal)dt.Rows[i]["consume"]).ToString("C");
                }
            }

            repAccount.DataSource = dt;
            repAccount.DataBind();
            // Set after binding, so the pager can work out the page count from the size and the
            // total, e.g. 45 records at 20 per page give 3 pages.
            this.netPager.PageSize = pageSize;
            this.netPager.RecordCount = recordCount;
        }
        protected void ddlPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            //保存每页行数 到cookies
            string pageSize = this.ddlPageSize.SelectedValue;
            // Kept for 100 days; HttpOnly is false, so page script can read it as well.
            HttpCookie cookiePageSize = new HttpCookie("pageSize", pageSize);
            cookiePageSize.Expires = DateTime.Now.AddDays(100);
            cookiePageSize.HttpOnly = false;
            Response.Cookies.Add(cookiePageSize);
            // Redirecting to the same URL, page number included, turns the postback into a fresh
            // GET in which initPage reads the new cookie.
            Response.Redirect(Request.RawUrl);
        }

        //标题
        protected void ddlTitleFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            string titleFontSize = this.ddlTitleFontSize.SelectedValue;
            // Each style handler follows the same pattern: store the choice in a 100-day cookie,
            // then redirect so that Page_Load applies it again.
            HttpCookie titleFontSizeCookie = new HttpCookie("TitleFontSize", titleFontSize);
            titleFontSizeCookie.Expires = DateTime.Now.AddDays(100);
            titleFontSizeCookie.HttpOnly = false;
            Response.Cookies.Add(titleFontSizeCookie);
            string orderID = string.Empty;
            orderID = Request.QueryString["id"] ?? "demo_member";
            // The redirect keeps only the id, so the page query value is dropped and the list
            // starts again at page 1.
            Response.Redirect("printAccount.aspx?id=" + orderID);
        }
        protected void chkTitleBold_CheckedChanged(object sender, EventArgs e)
        {
            // Checked.ToString() writes "True" or "False", the form bool.Parse in Page_Load
            // expects.
            HttpCookie titleBoldCookie = new HttpCookie("TitleBold", this.chkTitleBold.Checked.ToString());
            titleBoldCookie.Expires = DateTime.Now.AddDays(100);
            titleBoldCookie.HttpOnly = false;
            Response.Cookies.Add(titleBoldCookie);
            string orderID = string.Empty;
            orderID = Request.QueryString["id"] ?? "demo_member";
            Response.Redirect("printAccount.aspx?id=" + orderID);
        }
        protected void chkLogo_CheckedChanged(object sender, EventArgs e)
        {
            // Only the checkbox state is stored; Page_Load sets imgLogo's Src whatever its value.
            HttpCookie cookieLogo = new HttpCookie("Logo", this.chkLogo.Checked.ToString());
            cookieLogo.Expires = DateTime.Now.AddDays(100);
            cookieLogo.HttpOnly = false;
            Response.Cookies.Add(cookieLogo);
            string orderID = string.Empty;
            orderID = Request.QueryString["id"] ?? "demo_member";
            Response.Redirect("printAccount.aspx?id=" + orderID);
        }

        //头部
        protected void ddlHeadFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            string HeadFontSize = this.ddlHeadFontSize.SelectedValue;
            // Read back in Page_Load, with 11pt as the fallback when the cookie is absent.
            HttpCookie headFontSizeCookie = new HttpCookie("HeadFontSize", HeadFontSize);
            headFontSizeCookie.Expires = DateTime.Now.AddDays(100);
            headFontSizeCookie.HttpOnly = false;
            Response.Cookies.Add(headFontSizeCookie);
            string orderID = string.Empty;
            orderID = Request.QueryString["id"] ?? "demo_member";
            Response.Redirect("printAccount.aspx?id=" + orderID);
        }
        protected void chkHeadBold_CheckedChanged(object sender, EventArgs e)
        {
            // Restored into chkHeadBold on the next GET through bool.Parse.
            HttpCookie headBoldCookie = new HttpCookie("HeadBold", this.chkHeadBold.Checked.ToString());
            headBoldCookie.Expires = DateTime.Now.AddDays(100);
            headBoldCookie.HttpOnly = false;
            Response.Cookies.Add(headBoldCookie);
            string orderID = string.Empty;
            orderID = Request.QueryString["id"] ?? "demo_member";
            Response.Redirect("printAccount.aspx?id=" + orderID);
        }

        //内容
        protected void ddlContentFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {

            string ContentFontSize = this.ddlContentFontSize.SelectedValue;
            // Read back in Page_Load, with 10pt as the fallback when the cookie is absent.
            HttpCookie contentFontSizeCookie = new HttpCookie("ContentFontSize", ContentFontSize);
            contentFontSizeCookie.Expires = DateTime.Now.AddDays(100);
            contentFontSizeCookie.HttpOnly = false;
            Response.Cookies.Add(contentFontSizeCookie);
            string orderID = string.Empty;
            orderID = Request.QueryString["id"] ?? "demo_member";
            Response.Redirect("printAccount.aspx?id=" + orderID);
        }
        protected void chkContentBold_CheckedChanged(object sender, EventArgs e)
        {
            // Restored into chkContentBold on the next GET through bool.Parse.
            HttpCookie contentBoldCookie = new HttpCookie("ContentBold", this.chkContentBold.Checked.ToString());
            contentBoldCookie.Expires = DateTime.Now.AddDays(100);
            contentBoldCookie.HttpOnly = false;
            Response.Cookies.Add(contentBoldCookie);
            string orderID = string.Empty;
            orderID = Request.QueryString["id"] ?? "demo_member";
            Response.Redirect("printAccount.aspx?id=" + orderID);
        }
    }
}
