/*
 * Admin page that shows one shipping bill. On the first load it takes the bill ID from "sid" and
 * binds the shipped product rows, each joined with its product's details. It then fills the
 * literals with the bill header fields, HTML-encoding the receiver's details and remark. OnPreInit
 * sets adminPowerID to "p1" after the base class's own PreInit work.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Shop.Model;
using Shop.BLL;
using Common.Utility;

namespace Shop.UI.shopAdmin
{
    public partial class shippingInfo : adminPageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The data is bound only on the first load; postbacks keep what view state restored.
            if (!Page.IsPostBack)
            {
                string strOrderID = Request["id"] ?? "";
                string strShippID = Request["sid"] ?? "";
                initShippingProduct(strOrderID, strShippID);
            }
        }

        override protected void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            // This runs during PreInit, before Page_Load, so the value is in place for the later
            // stages of the page.
            this.adminPowerID = "p1";
        }

        private void initShippingProduct(string strOrderID, string strShippID)
        {
            // The LEFT OUTER JOIN keeps shipped rows whose product is missing from shop_products;
            // their product columns come back null. The bill ID is escaped because it is
            // concatenated into the SQL.
            string sqlString =
        "SELECT shop_shippingProduct.GUIDCode, shop_shippingProduct.shippBillID, \r\n      shop_shippingProduct.productID, shop_shippingProduct.productColor, shop_shippingProduct.productSize, shop_shippingProduct.buyPrice, \r\n      shop_shippingProduct.shippingQty, shop_products.productName,shop_products.htmlID, shop_products.imageSmall,shop_products.outProductID\r\nFROM shop_shippingProduct LEFT OUTER JOIN shop_products ON shop_shippingProduct.productID = shop_products.productID where ShippBillID='" + sqlEscape(strShippID) + "'";

            OrderProductsViewBLL orderBll = new OrderProductsViewBLL();
            DataTable dt = new DataTable();

            dt = orderBll.FillDataTable(sqlString);
            repShippingProduct.DataSource = dt;
            repShippingProduct.DataBind();

            ShippingBillViewBLL shippBillBll = new ShippingBillViewBLL();
            ShippingBillView shippBillObj = new ShippingBillView();

            // Find fills shippBillObj in place from the first bill matching the escaped ID.
            shippBillBll.Find(shippBillObj, "ShippBillID='" + sqlEscape(strShippID) + "'");

            Literal1.Text = shippBillObj.ShippBillID;
            // The shipping date is shown as a four-digit year, month and day joined by hyphens.
            Literal2.Text = shippBillObj.ShippingDate.ToString("yyyy-MM-dd");
            Literal3.Text = shippBillObj.OrderID;
            Literal4.Text = shippBillObj.MemberID;
            // The receiver fields and remark are HTML-encoded, so any markup in them is shown as
            // text.
            Literal5.Text = HttpUtility.HtmlEncode(shippBillObj.Receiptor);
            Literal6.Text = HttpUtility.HtmlEncode(shippBillObj.ReceiptorTell);
            Literal7.Text = HttpUtility.HtmlEncode(shippBillObj.ReceiptorMobi);
            Literal8.Text = HttpUtility.HtmlEncode(shippBillObj.ReceiptorZip);
            Literal9.Text = HttpUtility.HtmlEncode(shippBillObj.ReceiptorAdd);
            Literal10.Text = HttpUtility.HtmlEncode(shippBillObj.Remark);
        }

        /// <summary>
        /// 转义SQL字符串中的特殊字符
        /// </summary>
        private static string sqlEscape(string value)
        {
            return (value ?? "").Replace("\\", "\\\\").Replace("'", "''");
        }

        public int shippingLine = 1;
    }
}
