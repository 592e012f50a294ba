/*
 * Exposes three SOAP web methods for order administration, each taking a user name and password
 * that CheckUser.IsPermissions must accept before any data access. Every method builds its reply
 * as a string, and any exception is caught and returned as its message text instead of being
 * raised to the caller. getOrderList turns search filters into a WHERE fragment, checks the sort
 * text against OrderByPattern, fetches one page through OrderBLL and writes the rows as XML.
 * getOrder loads one order by ID with its product lines, and SaveOrderTag overwrites an order's
 * tag text.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Text;
using System.Security;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using Shop.BLL;
using Shop.Model;

namespace Shop.UI.server
{
    /// <summary>
    /// Holds no instance state: each call creates its own OrderBLL, and the static compiled pattern
    /// is the only thing shared between requests.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class ordersMgr2 : System.Web.Services.WebService
    {
        /// <summary>
        /// Accepts a comma-separated list of column names, each optionally in brackets, optionally
        /// qualified by one prefix and a dot, and optionally followed by asc or desc in any case.
        /// For example "orderDate desc, o.orderID" matches, while "len(orderID)" fails because
        /// parentheses are not allowed.
        /// </summary>
        private static readonly Regex OrderByPattern = new Regex(
            @"^\s*(\[?\w+\]?\.)?\[?\w+\]?(\s+(asc|desc))?\s*(,\s*(\[?\w+\]?\.)?\[?\w+\]?(\s+(asc|desc))?\s*)*$",
            RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        internal static bool IsOrderByClause(string strOrderBy)
        {
            // Null or empty text passes, so the sort argument reaches GetPageDataTable unchanged
            // in that case.
            return string.IsNullOrEmpty(strOrderBy) || OrderByPattern.IsMatch(strOrderBy);
        }

        [WebMethod]
        public string getOrderList(string UserName, string PassWord, string kind, string key, string startDate, string endDate, string strStatus, string strOrderBy, int iCurPage, int iPageSize)
        {
            string strTempResult = string.Empty;
            try
            {
                StringBuilder strBuilder = new StringBuilder();
                // The credential check runs inside the try block, so an exception thrown by it
                // also comes back as message text.
                if (!CheckUser.IsPermissions(UserName, PassWord))
                {
                    strTempResult = "您没有权限访问";
                    return strTempResult;
                }

                DataTable dt = new DataTable();
                OrderBLL bllOrder = new OrderBLL();
                int prtotalCount = 0;
                string strWhere = string.Empty;

                // A null key also passes this test. An unrecognised kind adds no key condition, so
                // the search then ignores the key.
                if (key != "")
                {
                    switch (kind)
                    {
                        case "0": //key 订单号
                            strWhere += " and orderID like '%" + key + "%'";
                            break;
                        case "1":
                            strWhere += " and  MemberID like '%" + key + "%'"; //key 会员编号
                            break;
                        case "2":
                            strWhere += " and Receiptor like '%" + key + "%'"; //key 收件人名称
                            break;
                    }
                }

                if (startDate != "")
                {
                    strWhere += " and orderDate >='" + startDate + " 00:00:00'";
                }

                if (endDate != "")
                {
                    // The upper bound is strict, so with endDate "X" the filter becomes orderDate
                    // < 'X  23:59:59' and orders in that day's last second are left out.
                    strWhere += " and orderDate <'" + endDate + "  23:59:59'";
                }

                // Codes 1 to 4 also exclude cancelled orders, so a cancelled order that was paid
                // or shipped appears only under code 5. Any other code adds no status condition.
                switch (strStatus)
                {
                    case "1":  //已付款
                        strWhere += " and ( payStatus = " + (int)payStatus.paid + " or  payStatus = " + (int)payStatus.partialPaid + ") and OrderStatus <>" + (int)orderStatus.cancel ;
                        break;
                    case "2":  //未付款
                        strWhere += " and  payStatus = " + (int)payStatus.unpaid + " and OrderStatus <>" + (int)orderStatus.cancel;
                        break;
                    case "3":  //已发货
                        strWhere += " and ( shippingStatus  =" + (int)shippingStatus.Delivered + " or shippingStatus  =" + (int)shippingStatus.partialDelivered + ") and OrderStatus <>" + (int)orderStatus.cancel;
                        break;
                    case "4":  //未发货
                        strWhere += " and shippingStatus  =" + (int)shippingStatus.Undelivered + " and OrderStatus <>" + (int)orderStatus.cancel;
                        break;
                    case "5":  //已取消
                        strWhere += " and OrderStatus = " + (int)orderStatus.cancel;
                        break;
                    case "6":  //已完结
                        strWhere += " and OrderStatus =" + (int)orderStatus.finished;
                        break;

                }


                // The check runs only after the filters are built, and the resulting
                // ArgumentException reaches the caller as the text "strOrderBy" through the catch
                // below.
                if (!IsOrderByClause(strOrderBy))
                {
                    throw new ArgumentException("strOrderBy");
                }

                // The "1=1" prefix lets every fragment above begin with " and" whether or not an
                // earlier condition was added. prtotalCount receives the total number of matches
                // across all pages, not just this page's row count.
                dt = bllOrder.GetPageDataTable("1=1" + strWhere, iPageSize, iCurPage, out prtotalCount, strOrderBy);

                // An empty page returns an empty string rather than an <orders> element, so no
                // resultCount is sent in that case.
                if (dt.Rows.Count == 0)
                {
                    strBuilder.Append(""); 
                }
                else
                {
                    strBuilder.AppendLine("<orders>"); 
                    strBuilder.AppendLine("<resultCount>" + prtotalCount + "</resultCount>");

                    foreach (DataRow dr in dt.Rows)
                    {
                        strBuilder.AppendLine("<order>");
                        // Each column becomes an element named after the column, so the reply's
                        // shape follows whatever columns GetPageDataTable returns.
                        foreach (DataColumn col in dt.Columns)
                        {
                            // The three status columns are sent as enum member names instead of
                            // numbers. A number with no matching member comes out as its digits,
                            // because that is what Enum.ToString produces.
                            if (col.ColumnName == "orderStatus")
                            {
                                strBuilder.AppendLine("<" + col.ColumnName + ">" + ((orderStatus)Extensions.ToInt(dr[col].ToString())).ToString() + "</" + col.ColumnName + ">");
                            }
                            else if (col.ColumnName == "payStatus")
                            {
                                strBuilder.AppendLine("<" + col.ColumnName + ">" + ((payStatus)Extensions.ToInt(dr[col].ToString())).ToString() + "</" + col.ColumnName + ">");
                            }
                            else if (col.ColumnName == "shippingStatus")
                            {
                                strBuilder.AppendLine("<" + col.ColumnName + ">" + ((shippingStatus)Extensions.ToInt(dr[col].ToString())).ToString() + "</" + col.ColumnName + ">");
                            }
                            else
                            {
                                // SecurityElement.Escape replaces <, >, &, quote and apostrophe
                                // with XML entities.
                                strBuilder.AppendLine("<" + col.ColumnName + ">" + SecurityElement.Escape(dr[col].ToString()) + "</" + col.ColumnName + ">");
                            }
                        }
                        strBuilder.AppendLine("</order>");
                    }
                    strBuilder.Append("</orders>"); 
                }

                strTempResult = strBuilder.ToString();
            }
            catch (Exception ex)
            {
                // Database errors, errors from the permission check and the bad sort argument all
                // end up here. The caller can tell an error only by the content of the text.
                strTempResult = ex.Message;
            }
            return strTempResult;
        }


        [WebMethod]
        public string getOrder(string UserName, string PassWord, string strOrderID)
        {
            string strTempResult = string.Empty;
            try
            {
                StringBuilder strBuilder = new StringBuilder();
                if (!CheckUser.IsPermissions(UserName, PassWord))
                {
                    strTempResult = "您没有权限访问";
                    return strTempResult;
                }

                DataTable dt = new DataTable();
                OrderBLL bllOrder = new OrderBLL();

                // The order ID is passed as a SqlParameter here, unlike the filter values in
                // getOrderList.
                dt = bllOrder.GetDataTable("orderID=@orderID", new SqlParameter("@orderID", strOrderID));

                if (dt.Rows.Count == 0)
                {
                    strBuilder.Append(""); 
                }
                else
                {
                    // If several rows share the ID, each produces its own <order> element, and the
                    // product query runs again for each one with the same ID.
                    foreach (DataRow dr in dt.Rows)
                    {
                        strBuilder.AppendLine("<order>");

                        foreach (DataColumn col in dt.Columns)
                        {                     
                                strBuilder.AppendLine("<" + col.ColumnName + ">" + SecurityElement.Escape(dr[col].ToString()) + "</" + col.ColumnName + ">");
                        }
                        strBuilder.AppendLine("<products>");
                        // Products come from orderProductsView and are matched by the requested
                        // ID, not by the ID column of the current row.
                        string strText = "select * from orderProductsView where orderID=@orderID";
                        DataTable dtProductsItem = bllOrder.FillDataTable(strText, new SqlParameter("@orderID", strOrderID));
                        foreach (DataRow drItem in dtProductsItem.Rows)
                        {
                            strBuilder.AppendLine("<product>");                           
        
                            strBuilder.AppendLine("<productID>" + drItem["productID"] + "</productID>");                           
                            strBuilder.AppendLine("<productName>" + SecurityElement.Escape(drItem["productName"].ToString()) + "</productName>");
                            strBuilder.AppendLine("<htmlID>" + drItem["htmlID"] + "</htmlID>");
                            strBuilder.AppendLine("<buyPrice>" + drItem["buyPrice"] + "</buyPrice>");
                            strBuilder.AppendLine("<buyQty>" + drItem["buyQty"] + "</buyQty>");
                            strBuilder.AppendLine("<sentQty>" + drItem["sentQty"] + "</sentQty>");
                            strBuilder.AppendLine("<returnQty>" + drItem["returnQty"] + "</returnQty>");
                            strBuilder.AppendLine("<productSize>" + SecurityElement.Escape(drItem["productSize"].ToString()) + "</productSize>");
                            strBuilder.AppendLine("<productColor>" + SecurityElement.Escape(drItem["productColor"].ToString()) + "</productColor>");
                            strBuilder.AppendLine("<imageSmall>" + SecurityElement.Escape(drItem["imageSmall"].ToString()) + "</imageSmall>");
                    
                            strBuilder.AppendLine("</product>");
                        }
                        // The product table is disposed as soon as its rows are written, inside
                        // each order's loop.
                        dtProductsItem.Dispose();
                        strBuilder.AppendLine("</products>");
                        strBuilder.AppendLine("</order>"); 
                    }
                }

                strTempResult = strBuilder.ToString();
            }
            catch (Exception ex)
            {
                strTempResult = ex.Message;
            }
            return strTempResult;
        }

        [WebMethod]
        public string SaveOrderTag(string UserName, string PassWord, string strOrderID,string StrTag)
        {
            string strTempResult = string.Empty;
            try
            {
                if (!CheckUser.IsPermissions(UserName, PassWord))
                {
                    strTempResult = "您没有权限访问";
                    return strTempResult;
                }

                OrderBLL bllOrder = new OrderBLL();
                // A null tag or ID is treated as empty text. Single quotes are doubled so that
                // each value stays inside its quoted literal.
                string strTextOrder = "update shop_order set orderTags='" + (StrTag ?? "").Replace("'", "''") + "' where orderID ='" + (strOrderID ?? "").Replace("'", "''") + "'";

                bllOrder.ExecuteNonQuery(strTextOrder);
                // The same success text is returned whenever no exception occurs, including when
                // no order has the given ID.
                strTempResult = "保存成功";
            }
            catch (Exception ex)
            {
                strTempResult = ex.Message;
            }
            return strTempResult;
        }
    }
}
