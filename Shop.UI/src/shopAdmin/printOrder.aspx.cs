/*
 * Shows a printable view of one order: totals, delivery and recipient details, product lines and
 * shop contact details. Page_Load fills everything once through initPage and restores five
 * print-option checkboxes from cookies. Each checkbox handler stores its state in a 100-day cookie
 * and redirects back with the same order ID, so the next first load picks up the change. The logo
 * path is set on every request from the application-wide "logo" value.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Shop.BLL;

namespace Shop.UI.shopAdmin
{
    public partial class printOrder : adminPageBase
    {
        protected int index = 1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                this.initPage();
                //邮寄信息
                if (Request.Cookies["PrintAdd"] != null)
                {
                    // The cookie holds "True" or "False", as written by Checked.ToString(); any
                    // other text makes bool.Parse throw.
                    this.chkIsPrintAdd.Checked = bool.Parse(Request.Cookies["PrintAdd"].Value);
                }
                //产品图片
                if (Request.Cookies["PrintPic"] != null)
                {
                    this.chkIsPrintPic.Checked = bool.Parse(Request.Cookies["PrintPic"].Value);
                }
                //表头
                if (Request.Cookies["PrintTable"] != null)
                {
                    this.chkIsPrintTable.Checked = bool.Parse(Request.Cookies["PrintTable"].Value);
                }
                //公司信息
                if (Request.Cookies["PrintShop"] != null)
                {
                    this.chkIsPrintShop.Checked = bool.Parse(Request.Cookies["PrintShop"].Value);
                }
                //Logo
                if (Request.Cookies["PrintLogo"] != null)
                {
                    this.chkLogo.Checked = bool.Parse(Request.Cookies["PrintLogo"].Value);
                }
            }

            // Application["logo"] must be set, otherwise ToString throws on every request to this
            // page.
            imgLogo.Src = "../images/" + Application["logo"].ToString();
        }

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            this.adminPowerID = "p1";
        }

        private void initPage()
        {
            // A session admin ID is required here; it is copied into a hidden field on the page.
            this.HiddenCreator.Value = Session["adminID"].ToString();

            //取得订单信息
            Shop.Model.OrderPayDelView order = new Shop.Model.OrderPayDelView();
            Shop.BLL.OrderPayDelViewBLL orderBll = new Shop.BLL.OrderPayDelViewBLL();
            string strOrderID = Request.QueryString["id"]??"1003232327157500";
            // Quotes in the ID are doubled so it stays inside the SQL string literal.
            orderBll.Find(order, "orderID='" + strOrderID.Replace("'", "''") + "'");
            this.OrderID.Text = strOrderID;
            this.OrderDate.Text = order.OrderDate.ToString("yyyy-MM-dd");

            // The "####0.#0" format gives two decimals with at least one integer digit: 12.5
            // becomes "12.50", 0 becomes "0.00" and 1234.567 becomes "1234.57".
            this.ProductsSum.Text = order.ProductsSum.ToString("####0.#0");
            this.Carriage.Text = order.CarriageSum.ToString("####0.#0");
            this.InsuranceFee.Text = order.InsuranceFee.ToString("####0.#0");
            this.OrderSum.Text = order.GrossAmount.ToString("##0.#0");      //金额总数
            this.HandlingCharge.Text = order.HandlingCharge.ToString("####0.#0");
            this.DiscountSum.Text = order.CouponSum.ToString("####0.#0");

            // HTML encoding makes markup in the remark display as literal text, so "<b>" appears
            // as written.
            this.Remark.Text = HttpUtility.HtmlEncode(order.Remark);

            //配送方式
            this.DeliveryName.Text = order.DeliveryName.Trim();
            // First and last names are joined with a dot, so "Li" and "Ming" become "Li.Ming".
            this.Receiptor1.Text = HttpUtility.HtmlEncode(order.FirstName.Trim() + "." + order.LastName.Trim());
            this.ReceiptorMobi.Text = HttpUtility.HtmlEncode(order.Phone.Trim());
            this.ReceiptorAdd.Text = HttpUtility.HtmlEncode(order.Address.Trim());
            this.ReceiptorZip.Text = HttpUtility.HtmlEncode(order.Zip);

            //客户备注信息
            this.Receiptor.Text = this.Receiptor1.Text;
            // These fields copy text that was already encoded above, so it is not encoded again.
            this.ReceiptorTell.Text = this.ReceiptorMobi.Text;

            //绑定产品
            DataTable repDataTable = new DataTable();
            Shop.BLL.OrderProductsViewBLL orderProductBll = new Shop.BLL.OrderProductsViewBLL();
            // Product lines are matched on the trimmed order ID.
            repDataTable = orderProductBll.GetDataTable("orderID='" + strOrderID.Trim().Replace("'", "''") + "'");
            this.repProList.DataSource = repDataTable;
            this.repProList.DataBind();

            //绑定商铺信息
            Shop.Model.SiteBaseInfo baseInfo = new Model.SiteBaseInfo();
            SiteBaseInfoBLL baseInfoBll = new SiteBaseInfoBLL();
            // Shop contact details are read from the record with GUIDCode=1.
            baseInfoBll.Find(baseInfo, "GUIDCode=1");
            WebsiteName.Text = baseInfo.WebsiteName;
            ShopTel.Text = baseInfo.ShopTel;
            ShopMobil.Text = baseInfo.ShopMobi;
            ShopEmail.Text = baseInfo.ShopEmail;
            SiteURL.Text = baseInfo.SiteURL;
        }
        /// <summary>
        /// Stores the box state as "True" or "False" for 100 days, readable by page script because
        /// HttpOnly is off. The redirect makes a fresh GET, so Page_Load's first-load branch reads
        /// the new value. The order ID is passed on unencoded, with the same fallback literal as
        /// initPage.
        /// </summary>
        protected void chkIsPrintAdd_CheckedChanged(object sender, EventArgs e)
        {
            //存Cookie
            HttpCookie CookiePrintAdd = new HttpCookie("PrintAdd", this.chkIsPrintAdd.Checked.ToString());
            CookiePrintAdd.Expires = DateTime.Now.AddDays(100);
            CookiePrintAdd.HttpOnly = false;
            Response.Cookies.Add(CookiePrintAdd);

            //取得订单信息
            string strOrderID = string.Empty;
            strOrderID = Request.QueryString["id"] ?? "1003232327157500";
            Response.Redirect("printOrder.aspx?id=" + strOrderID);
        }
        /// <summary>
        /// Same pattern as chkIsPrintAdd_CheckedChanged, using the PrintPic cookie.
        /// </summary>
        protected void chkIsPrintPic_CheckedChanged(object sender, EventArgs e)
        {
            //存Cookie
            HttpCookie CookiePrintPic = new HttpCookie("PrintPic", this.chkIsPrintPic.Checked.ToString());
            CookiePrintPic.Expires = DateTime.Now.AddDays(100);
            CookiePrintPic.HttpOnly = false;
            Response.Cookies.Add(CookiePrintPic);

            //取得订单信息
            string strOrderID = string.Empty;
            strOrderID = Request.QueryString["id"] ?? "1003232327157500";
            Response.Redirect("printOrder.aspx?id=" + strOrderID);
        }
        /// <summary>
        /// Same pattern, using the PrintTable cookie.
        /// </summary>
        protected void chkIsPrintTable_CheckedChanged(object sender, EventArgs e)
        {
            //存Cookie
            HttpCookie CookiePrintTable = new HttpCookie("PrintTable", this.chkIsPrintTable.Checked.ToString());
            CookiePrintTable.Expires = DateTime.Now.AddDays(100);
            CookiePrintTable.HttpOnly = false;
            Response.Cookies.Add(CookiePrintTable);

            //取得订单信息
            string strOrderID = string.Empty;
            strOrderID = Request.QueryString["id"] ?? "1003232327157500";
            Response.Redirect("printOrder.aspx?id=" + strOrderID);
        }
        /// <summary>
        /// The local variable is named CookiePrintTable, but the cookie written is PrintShop, which
        /// Page_Load reads into chkIsPrintShop.
        /// </summary>
        protected void chkIsPrintShop_CheckedChanged(object sender, EventArgs e)
        {
            //存Cookie
            HttpCookie CookiePrintTable = new HttpCookie("PrintShop", this.chkIsPrintShop.Checked.ToString());
            CookiePrintTable.Expires = DateTime.Now.AddDays(100);
            CookiePrintTable.HttpOnly = false;
            Response.Cookies.Add(CookiePrintTable);

            //取得订单信息
            string strOrderID = string.Empty;
            strOrderID = Request.QueryString["id"] ?? "1003232327157500";
            Response.Redirect("printOrder.aspx?id=" + strOrderID);

        }
        /// <summary>
        /// Same pattern, writing the PrintLogo cookie that Page_Load reads into chkLogo.
        /// </summary>
        protected void chkLogo_CheckedChanged(object sender, EventArgs e)
        {
            //存Cookie
            HttpCookie CookiePrintTable = new HttpCookie("PrintLogo", this.chkLogo.Checked.ToString());
            CookiePrintTable.Expires = DateTime.Now.AddDays(100);
            CookiePrintTable.HttpOnly = false;
            Response.Cookies.Add(CookiePrintTable);

            //取得订单信息
            string strOrderID = string.Empty;
            strOrderID = Request.QueryString["id"] ?? "1003232327157500";
            Response.Redirect("printOrder.aspx?id=" + strOrderID);

        }
}
}
