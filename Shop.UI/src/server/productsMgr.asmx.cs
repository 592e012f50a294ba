/*
 * Exposes product data to callers over ASMX web methods: a paged product list, a single product
 * lookup and a stock-quantity update. Each method first URL-decodes the user name and password and
 * checks them with CheckUser.IsPermissions, answering "access denied" as a plain string when that
 * fails. The two read methods build the same XML shape by hand. Each field value is URL-encoded
 * inside its element, and the small image path is prefixed with the application-level siteURL
 * value, so callers must URL-decode the element text. Data access goes through a ProductsBLL
 * created per call.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using Shop.BLL;
using System.Text;
using Common.Utility;

namespace Shop.UI.server
{
    /// <summary>
    /// productsMgr 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class productsMgr : System.Web.Services.WebService
    {

        #region  商品函数
        /// <summary>
        /// Returns one page of all products ordered by orderIndex ascending as an XML string, or an
        /// empty string when the page has no rows; iCurPage and IpageSize are handed straight to
        /// GetPageDataTable.
        /// </summary>
        [WebMethod]
        public string getProductList(string UserName,string PassWord,int iCurPage,int IpageSize)
        {
            string strResult = string.Empty;
            PassWord = Server.UrlDecode(PassWord);
            UserName = Server.UrlDecode(UserName);
            StringBuilder builder = new StringBuilder();

            if (!CheckUser.IsPermissions(UserName, PassWord))
            {

                strResult = "access denied";
            }
            else
            {
                DataTable dt = new DataTable();
                ProductsBLL productsBiz = new ProductsBLL();
                int iTotal = 0;
                // The "1=1" filter selects every product; iTotal is filled through the out
                // parameter but is not included in the output.
                dt = productsBiz.GetPageDataTable("1=1", IpageSize,
                iCurPage, out iTotal, "orderIndex asc");
                // An empty page yields "" rather than an empty productList document, so callers
                // must treat an empty string as no data.
                if (dt.Rows.Count == 0)
                {
                    builder.Append("");
                }
                else
                {
                    string strImage = string.Empty;
                    builder.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                    builder.AppendLine("<productList>");
                    foreach (DataRow row in dt.Rows)
                    {

                        // The site URL and the stored relative image path are joined by plain
                        // concatenation with no separator added, so any slash between them must
                        // come from one of the two values.
                        strImage = Application["siteURL"].ToString() + row["imageSmall"].ToString();
                        builder.AppendLine("<product>");
                        // Server.UrlEncode keeps characters such as < and & out of the raw element
                        // text and turns spaces into +, so a name "A & B" is written as "A+%26+B".
                        builder.AppendLine("<productID>" + Server.UrlEncode(row["productID"].ToString()) + "</productID>");
                        builder.AppendLine("<productName>" + Server.UrlEncode(row["productName"].ToString()) + "</productName>");
                        builder.AppendLine("<categoryID>" + Server.UrlEncode(row["categoryID"].ToString()) + "</categoryID>");
                        builder.AppendLine("<priceUnit>" + Server.UrlEncode(row["priceUnit"].ToString()) + "</priceUnit>");
                        builder.AppendLine("<costPrice>" + Server.UrlEncode(row["costPrice"].ToString()) + "</costPrice>");
                        builder.AppendLine("<salePrice>" + Server.UrlEncode(row["salePrice"].ToString()) + "</salePrice>");
                        builder.AppendLine("<productSize>" + Server.UrlEncode(row["productSize"].ToString()) + "</productSize>");
                        builder.AppendLine("<productColor>" + Server.UrlEncode(row["productColor"].ToString()) + "</productColor>");
                        builder.AppendLine("<productWeight>" + Server.UrlEncode(row["productWeight"].ToString()) + "</productWeight>");
                        builder.AppendLine("<imageSmall>" + Server.UrlEncode(strImage) + "</imageSmall>");
                        builder.AppendLine("</product>");

                    }

                    builder.Append("</productList>");
                }
                strResult = builder.ToString();
            }



            return strResult;


        }

        /// <summary>
        /// Looks up one product by productID and returns the same XML layout as getProductList, or
        /// an empty string when no product matches; the productID argument is used as received,
        /// while the credentials are URL-decoded.
        /// </summary>
        [WebMethod]
        public string getProduct(string UserName,string PassWord,string strProductID)
        {
            string strResult = string.Empty;
            PassWord = Server.UrlDecode(PassWord);
            UserName = Server.UrlDecode(UserName);
            if (!CheckUser.IsPermissions(UserName, PassWord))
            {
                return "access denied";
            }


            StringBuilder builder = new StringBuilder();
            DataTable dt = new DataTable();
            ProductsBLL productsBiz = new ProductsBLL();
            // The id travels as the @productID parameter, so its text is never spliced into the
            // SQL.
            dt = productsBiz.GetDataTable("productID=@productID",new SqlParameter("@productID",strProductID));
            if (dt.Rows.Count > 0)
            {
                string strImage = string.Empty;
                builder.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                builder.AppendLine("<productList>");
                foreach (DataRow row in dt.Rows)
                {

                    strImage = Application["siteURL"].ToString() + row["imageSmall"].ToString();
                    builder.AppendLine("<product>");
                    builder.AppendLine("<productID>" + Server.UrlEncode(row["productID"].ToString()) + "</productID>");
                    builder.AppendLine("<productName>" + Server.UrlEncode(row["productName"].ToString()) + "</productName>");
                    builder.AppendLine("<categoryID>" + Server.UrlEncode(row["categoryID"].ToString()) + "</categoryID>");
                    builder.AppendLine("<priceUnit>" + Server.UrlEncode(row["priceUnit"].ToString()) + "</priceUnit>");
                    builder.AppendLine("<costPrice>" + Server.UrlEncode(row["costPrice"].ToString()) + "</costPrice>");
                    builder.AppendLine("<salePrice>" + Server.UrlEncode(row["salePrice"].ToString()) + "</salePrice>");
                    builder.AppendLine("<productSize>" + Server.UrlEncode(row["productSize"].ToString()) + "</productSize>");
                    builder.AppendLine("<productColor>" + Server.UrlEncode(row["productColor"].ToString()) + "</productColor>");
                    builder.AppendLine("<productWeight>" + Server.UrlEncode(row["productWeight"].ToString()) + "</productWeight>");
                    builder.AppendLine("<imageSmall>" + Server.UrlEncode(strImage) + "</imageSmall>");
                    builder.AppendLine("</product>");

                }
                builder.Append("</productList>");
                strResult = builder.ToString();
            }

            return strResult;
        }

        /// <summary>
        /// Overwrites stockQty for one product with iStockCount and returns "ok", "access denied"
        /// or "error:" followed by the exception message.
        /// </summary>
        [WebMethod(Description = "更新商品库存数")]
        public string updateStock(string UserName,string PassWord,string strProductID,double iStockCount)
        {
            UserName = Server.UrlDecode(UserName);
            PassWord = Server.UrlDecode(PassWord);
            strProductID = Server.UrlDecode(strProductID);

            string strResult = string.Empty;
            try
            {
                if (!CheckUser.IsPermissions(UserName, PassWord))
                {

                    strResult = "access denied";
                }
                else
                {
                    string strSQL=string.Empty;
                    // iStockCount is a double, so only its numeric text is concatenated; the
                    // product id is bound as a VarChar parameter. The value replaces the stock
                    // rather than adding to it, so 5 sets stockQty to 5 whatever it was before.
                    strSQL = "update shop_products set stockQty=" + iStockCount + " where productID=@productID";
                    SqlParameter[] param ={
                                              new SqlParameter("@productID",SqlDbType.VarChar),
                                              
                                          };
                    param[0].Value = strProductID;
                    ProductsBLL products =new ProductsBLL();

                    // The affected-row count is not inspected, so "ok" means the statement ran
                    // without throwing, not that a product matched.
                    products.ExecuteNonQuery(strSQL, param);
                    strResult = "ok";
                }
            }
            catch (Exception ex)
            {
                // Any exception from the permission check or the update is turned into a returned
                // string, so the SOAP call itself does not fault.
                strResult = "error:" + ex.Message;
            }

            return strResult;
        }
        #endregion
    }
}
