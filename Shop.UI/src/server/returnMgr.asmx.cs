/*
 * Serves return bills to an outside logistics system through ASMX web methods: creating a bill,
 * attaching returned products, reading a bill's products, paging through bills and deleting a
 * bill. Each method URL-decodes the credentials and gates on CheckUser.IsPermissions. Each reports
 * its outcome as a string: "ok", "access denied", a not-found message, an XML document, or the
 * exception message after an "error:" or "err:" prefix. The caller-supplied return bill id is the
 * shared key: it is stored as ReshippingID on the bill and on each returned product line, and the
 * read and delete methods filter on reshippingID. The two write methods run their steps inside one
 * TransactionManager, so a failure rolls back the earlier writes.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Shop.BLL;
using Shop.Model;
using System.Data.SqlClient;
using Common.Utility;
using System.Text;
using System.Security;
using System.Text.RegularExpressions;

namespace Shop.UI.server
{
    /// <summary>
    /// returnMgr 的摘要说明
    /// </summary>
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Services.WebService(Namespace = "http://tempuri.org/")]
    public class returnMgr : System.Web.Services.WebService
    {
        #region 4.4  物流系统接口
        /// <summary>
        /// 添加退货单
        /// </summary>
        [WebMethod(Description = "添加退货单")]
        public string addRetrun(string UserName, string PassWord, string strOrderID, string strRtnBillID,
            string strDeliveryID, string strDeliveryBillID, decimal decShippingFee,
            decimal decInsuranceFee, string strReturner, string strReturnAddress, string strReturnTel,
            string strReturnMobi, string strReturnZip, string strReturnReason, string strRemark)
        {
            // The caller-supplied strRtnBillID becomes the bill's ReshippingID. strRtnBillID and
            // strReturnMobi are used as received, while the other text arguments are URL-decoded
            // first.
            UserName = Server.UrlDecode(UserName);
            PassWord = Server.UrlDecode(PassWord);
            strOrderID = Server.UrlDecode(strOrderID);
            strDeliveryID = Server.UrlDecode(strDeliveryID);
            strDeliveryBillID = Server.UrlDecode(strDeliveryBillID);
            strReturner = Server.UrlDecode(strReturner);
            strReturnAddress = Server.UrlDecode(strReturnAddress);
            strReturnTel = Server.UrlDecode(strReturnTel);
            strReturnZip = Server.UrlDecode(strReturnZip);
            strReturnReason = Server.UrlDecode(strReturnReason);
            strRemark = Server.UrlDecode(strRemark);


            string strResult= string.Empty ;


            // The transaction object is created before the try so the catch block can roll it
            // back.
            TransactionManager myTransactionManager = new TransactionManager();
            try
            {
                if (!CheckUser.IsPermissions(UserName, PassWord))
                {
                    
                    strResult = "access denied";
                }
                else
                {

                    OrderBLL orderBiz = new OrderBLL();
                    // The existence check, the bill insert and the status change all share
                    // myTransactionManager, so they commit or roll back together.
                    myTransactionManager.BeginTransaction();
                    //检查订单是否存在
                    if (orderBiz.IsExist(myTransactionManager, "orderID=@orderID", new SqlParameter("@orderID", strOrderID)))
                    {
                        ReturnBill returnBill = new ReturnBill();
                        ReturnBillBLL returnBillBiz = new ReturnBillBLL();
                        // BookDate and ReturnDate are both stamped with the server's current local
                        // time. New bills start neither complete nor trashed, which matters
                        // because getRetrunList lists only rows with isTrash=0.
                        returnBill.BookDate = DateTime.Now;
                        returnBill.DeliveryBillID = strDeliveryBillID;
                        returnBill.DeliveryID = strDeliveryID;
                        returnBill.InsuranceFee = decInsuranceFee;
                        returnBill.IsComplete = false;
                        returnBill.IsTrash = false;
                        returnBill.OrderID = strOrderID;
                        returnBill.Remark = strRemark;
                        returnBill.ReturnAddress = strReturnAddress;
                        returnBill.ReturnDate = DateTime.Now;
                        returnBill.Returner = strReturner;
                        returnBill.ReturnMobi = strReturnMobi;
                        returnBill.ReturnReason = strReturnReason;
                        returnBill.ReturnTel = strReturnTel;
                        returnBill.ReturnZip = strReturnZip;
                        returnBill.ShippingFee = decShippingFee;

                        returnBill.ReshippingID = strRtnBillID;
                        returnBillBiz.Insert(myTransactionManager, returnBill);

                        // Sets the order's shipping status to 4 inside the same transaction, after
                        // the bill row is inserted.
                        commonFunction.setShippingStatus(myTransactionManager, strOrderID, 4);
                        strResult = "ok";
                    }
                    else
                    {
                        strResult = "Order not exist";
                    }
                    // Commit runs on both branches; when the order is missing nothing has been
                    // written, so it only closes the transaction.
                    myTransactionManager.Commit();

                }
            }
            catch (Exception ex)
            {
                // Any failure, including one from Commit, rolls back the bill insert and the
                // status change and is returned as text.
                myTransactionManager.Rollback();
                strResult = "error:" + ex.Message;
            }
            return strResult;
        }

        /// <summary>
        /// 添加退货商品
        /// </summary>
        [WebMethod(Description = "添加退货单商品")]
        public string addRetrunProduct(string UserName, string PassWord,string strRtnBillID,
            string strProductID,double dReturnCount,decimal decBuyPrice,
            string strProductColor,string strProductSize)
        {
            // Adds one returned product line under a return bill and raises that product's stock
            // by the returned quantity, all in one transaction.
            string strResult = string.Empty;           
            TransactionManager myTransactionManager = new TransactionManager();
            try
            {
                UserName = Server.UrlDecode(UserName);
                PassWord = Server.UrlDecode(PassWord);
                strRtnBillID = Server.UrlDecode(strRtnBillID);
                strProductID = Server.UrlDecode(strProductID);
                strProductColor = Server.UrlDecode(strProductColor);
                strProductSize = Server.UrlDecode(strProductSize);
                if (!CheckUser.IsPermissions(UserName, PassWord))
                {

                    strResult = "access denied";
                }
                else
                {

                    ReturnProductBLL returnProductBiz = new ReturnProductBLL();
                    myTransactionManager.BeginTransaction();
                            ReturnProduct returnProduct = new ReturnProduct ();
                            returnProduct.ProductID = strProductID;
                            returnProduct.ReshippingID = strRtnBillID;
                            returnProduct.ReturnQty = dReturnCount;
                            returnProduct.BuyPrice = decBuyPrice;
                            returnProduct.ProductColor = strProductColor;
                            returnProduct.ProductSize = strProductSize;
                            // The line is inserted before the product lookup; if the product turns
                            // out not to exist, the rollback below removes this insert too.
                            returnProductBiz.Insert(myTransactionManager, returnProduct);
                    //将商品库存数量更新
                    Products pro = new Products();
                    ProductsBLL productBiz = new ProductsBLL();
                    // Find fills pro in place from the matching row; the check below treats an
                    // empty ProductID as no product found.
                    productBiz.Find (myTransactionManager,pro, "productID=@productID", new SqlParameter("@productID", strProductID));
                    if (!pro.ProductID.IsNullOrEmpty())
                    {
                        // Returned goods go back into stock: a StockQty of 10 with dReturnCount 2
                        // becomes 12.
                        pro.StockQty = pro.StockQty + dReturnCount;
                        productBiz.Update(myTransactionManager, pro);
                        myTransactionManager.Commit();
                        strResult = "ok";
                    }
                    else
                    {
                        strResult = "product not exist";
                        myTransactionManager.Rollback();
                    }
                }
            }
            catch (Exception ex)
            {
                myTransactionManager.Rollback();
                strResult = "error:" + ex.Message;
            }
            return strResult;
        }

        /// <summary>
        /// 获得退货商品
        /// </summary>
        [WebMethod(Description = "获得退货商品")]
        public string getRetrunProduct(string UserName,string PassWord,string strRtnBillID)
        {
            // Returns the product lines of one return bill as a products XML document; a bill with
            // no lines still yields the empty products wrapper, not an empty string.
            string strResult=string.Empty;
            try
            {
                UserName = Server.UrlDecode(UserName);
                PassWord = Server.UrlDecode(PassWord);
                strRtnBillID = Server.UrlDecode(strRtnBillID);
                StringBuilder sb = new StringBuilder();
                if (!CheckUser.IsPermissions(UserName, PassWord))
                {

                    strResult = "access denied";
                    
                }
                else
                {
                    ReturnBillViewBLL returnBillViewBiz = new ReturnBillViewBLL();
                    DataTable dt = new DataTable ();
                    // Although written as a LEFT OUTER JOIN from shop_products, the filter on
                    // reshippingID keeps only products that have a return line on this bill, one
                    // row per line.
                    string strSQL = @"SELECT shop_returnProduct.GUIDCode, shop_returnProduct.reshippingID,shop_returnProduct.productID, shop_returnProduct.productColor, 
      shop_returnProduct.productSize, shop_returnProduct.buyPrice, shop_returnProduct.returnQty, shop_products.productName, 
      shop_products.htmlID, shop_products.imageSmall,shop_products.outProductID FROM shop_products LEFT OUTER JOIN  shop_returnProduct ON 
      shop_products.productID = shop_returnProduct.productID where reshippingID=@reshippingID";
                    dt = returnBillViewBiz.FillDataTable (strSQL ,new SqlParameter("@reshippingID",strRtnBillID));

                    sb.AppendLine ("<products>");
                    foreach (DataRow row in dt.Rows)
                    {
                        sb.AppendLine ("<product>");
                        // Ids, prices, quantities and htmlID are written as stored, while color,
                        // size, name and image text go through SecurityElement.Escape, which turns
                        // characters such as < and & into XML entities.
                        sb.AppendLine("<productID>" + row["productID"].ToString().Trim() + "</productID>");
                        sb.AppendLine("<outProductID>" + row["outProductID"].ToString().Trim() + "</outProductID>");
                        sb.AppendLine("<productColor>" + SecurityElement.Escape(row["productColor"].ToString().Trim()) + "</productColor>");
                        sb.AppendLine("<productSize>" + SecurityElement.Escape(row["productSize"].ToString().Trim()) + "</productSize>");
                        sb.AppendLine("<productName>" + SecurityElement.Escape(row["productName"].ToString().Trim()) + "</productName>");
                        sb.AppendLine("<buyPrice>" + row["buyPrice"].ToString().Trim () + "</buyPrice>");
                        sb.AppendLine("<returnQty>" + row["returnQty"].ToString().Trim() + "</returnQty>");
                        sb.AppendLine("<imageSmall>" + SecurityElement.Escape(row["imageSmall"].ToString().Trim()) + "</imageSmall>");
                        sb.AppendLine("<htmlID>" + row["htmlID"].ToString().Trim() + "</htmlID>");
                        sb.AppendLine("</product>");
                    }
                    sb.AppendLine("</products>");
                    strResult = sb.ToString();
                }
            }
            catch (Exception ex)
            {
                strResult = "error:" + ex.Message;
            }
            return strResult;
        }

        
        /// <summary>
        /// 获得退货单列表
        /// </summary>
        [WebMethod(Description = "获得退货单列表")]
        public string getRetrunList(string UserName,string PassWord,string strKind,string strKey,string starDate,
            string endDate,string strOrderBy,int iCurPage,int iPageSize)
        {
            // Pages through non-trashed return bills with optional key and date filters. It
            // returns a bills document holding resultCount followed by one element per row, with
            // each column written as a child element named after the column.
            string strResult = string.Empty;
            StringBuilder sb = new StringBuilder();
            try
            {
                UserName = Server.UrlDecode (UserName);
                PassWord = Server .UrlDecode(PassWord);

                int iTotal = 0;
                if (!CheckUser.IsPermissions(UserName, PassWord))
                {

                    strResult = "access denied";
               }
                else
                {
                    ReturnBillViewBLL returnBillViewBiz=new ReturnBillViewBLL();
                    DataTable dt=new DataTable();
                    // The WHERE text is built by concatenation, so each caller value added to it
                    // goes through EscapeSql, or, for endDate, through date parsing and
                    // reformatting.
                    string strWhere = "isTrash=0";
                    //标识
                    if (strKey != "")
                    {
                        // strKind picks the searched column: "0" reshippingID, "1" returner, "2"
                        // orderID; any other value adds no key filter even when strKey is set.
                        switch (strKind)
                        {
                            case "0":
                                // Matches anywhere in the column: strKey "R12" becomes
                                // reshippingID like '%R12%'.
                                strWhere = strWhere + " and reshippingID like '%" + EscapeSql(strKey) + "%'";
                                break;
                            case "1":
                                strWhere = strWhere + " and  returner like '%" + EscapeSql(strKey) + "%'";
                                break;
                            case "2":
                                strWhere = strWhere + " and orderID like '%" + EscapeSql(strKey) + "%'";
                                break;
              
                        }
                    }
                    if (starDate != "")
                    {
                        // starDate is taken as a date-only string and the start of that day is
                        // appended, giving an inclusive lower bound.
                        strWhere = strWhere + " and returnDate >= '" + EscapeSql(starDate) + " 00:00:00'";
                    }
                    if (endDate != "")
                    {
                        // The end date is parsed, moved forward one day and compared with <, so
                        // every time on the end day itself is included. Unparseable text throws
                        // and comes back as an "error:" string.
                        strWhere = strWhere + " and returnDate < '" + Convert.ToDateTime(endDate).AddDays(1).ToString("yyyy-MM-dd") + " 00:00:00'";
                    }

                    // strOrderBy reaches GetPageDataTable as raw SQL, so it must pass
                    // IsOrderByClause first; a rejected value throws and is reported through the
                    // catch.
                    if (!IsOrderByClause(strOrderBy))
                    {
                        throw new ArgumentException("invalid order by", "strOrderBy");
                    }
                    dt = returnBillViewBiz.GetPageDataTable(strWhere,
                        iPageSize, iCurPage, out iTotal, strOrderBy);

                    sb.AppendLine("<bills>");
                    sb.AppendLine("<resultCount>" + iTotal + "</resultCount>");
                    foreach (DataRow row in dt.Rows)
                    {
                        sb.AppendLine("<bill>");
                       foreach (DataColumn col in dt.Columns)
                       {
                           // Column names become tag names unescaped, while each value is
                           // XML-escaped; a DBNull value prints as empty text.
                           sb.AppendLine("<" + col.ColumnName + ">" + SecurityElement.Escape(row[col].ToString()) + "</" + col.ColumnName + ">");
                       }
                       sb.AppendLine("</bill>");
                    }
                    sb.AppendLine("</bills>");
                    strResult = sb.ToString();
                }

            }
            catch (Exception ex)
            {
                strResult = "error:" + ex.Message;
            }
            return strResult;
        }

        /// <summary>
        /// Doubles each single quote so a value stays inside its SQL string literal: O'Neil becomes
        /// O''Neil. A null input returns null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Accepts an ORDER BY list of comma-separated items. Each item is a column name,
        /// optionally prefixed by one table qualifier, with either part optionally in square
        /// brackets, then optionally asc or desc in any case. "returnDate desc, t.orderID" passes.
        /// "1 desc" fails because a name must not start with a digit, and anything with
        /// parentheses, quotes or semicolons fails. Empty or blank input counts as valid and is
        /// passed on unchanged.
        /// </summary>
        private static bool IsOrderByClause(string value)
        {
            if (string.IsNullOrEmpty(value) || value.Trim().Length == 0)
            {
                return true;
            }
            foreach (string part in value.Split(','))
            {
                if (!Regex.IsMatch(part.Trim(), @"^\[?[^\W\d]\w*\]?(\.\[?[^\W\d]\w*\]?)?(\s+(asc|desc))?$", RegexOptions.IgnoreCase))
                {
                    return false;
                }
            }
            return true;
        }

                /// <summary>
        /// 删除发货单
        /// </summary>
        [WebMethod(Description = "删除退货单")]
        public string deleteReturnBill(string UserName, string PassWord, string strReturnBillID)
        {
            // Deletes return bill rows whose reshippingID equals strReturnBillID, bound as a
            // parameter and used as received without URL-decoding. It runs outside any transaction
            // and reports failures with an "err:" prefix rather than "error:".
            string strResult = string.Empty;
            ReturnBillBLL shippingBillBiz = new ReturnBillBLL();
            string strCondition = string.Empty;
            strCondition = "reshippingID=@reshippingID";

            try
            {
                // Credentials are decoded inline here, and an "access denied" answer returns
                // before any delete.
                if (!CheckUser.IsPermissions(Server.UrlDecode(UserName), Server.UrlDecode(PassWord)))
                {
                    return "access denied";
                }
                shippingBillBiz.Delete(strCondition, new SqlParameter("@reshippingID", strReturnBillID));
                strResult = "ok";
            }
            catch (Exception ex)
            {
                strResult = "err:" + ex.Message;
            }
            return strResult;
        }

        #endregion
    }
}
