/*
 * Serves refund bills as SOAP web methods: add a refund, read one bill as XML, page through a
 * filtered list as XML, and delete a bill. Each of the four methods URL-decodes the user name and
 * password and checks them with CheckUser.IsPermissions, answering "access denied" when the check
 * fails. Results are plain strings, either short status texts or XML fragments built by hand.
 * addRefund is the one method that writes several tables. It puts the refund bill, the order log,
 * the order's pay status, the pay log and, for refunds to the stored balance, an account row into
 * one TransactionManager transaction.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Xml.Serialization;
using System.Text;
using System.Security;
using System.Text.RegularExpressions;
using ICSharpCode.SharpZipLib.Zip;
using Shop.BLL;
using Shop.Model;
using Common.Utility;
using System.Data.SqlClient;

namespace Shop.UI.server
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class refundMgr : System.Web.Services.WebService
    {
        /// <summary>
        /// The four web methods are declared on this nested class; the enclosing refundMgr declares
        /// no members of its own.
        /// </summary>
        [WebService(Namespace = "http://tempuri.org/")]
        [ToolboxItem(false)]
        [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
        public class returnMgr : WebService
        {
            #region 退款相关
            [WebMethod(Description = "添加退款单")]
            public string addRefund(string UserName, string PassWord, string strOrderID, string strMemberID, DateTime dtRefundDate, decimal dRefundSum, string strRefundType, string strAdmin, string strRemark)
            {
                string strReturn = string.Empty;
                // Only the credentials and the order ID are URL-decoded; the member ID, admin name
                // and remark are used exactly as received.
                UserName = Server.UrlDecode(UserName);
                PassWord = Server.UrlDecode(PassWord);
                strOrderID = Server.UrlDecode(strOrderID);
                // Credentials are checked before any object is built or any row read, so a refused
                // call touches no data.
                if (!CheckUser.IsPermissions(UserName, PassWord))
                {
                    return "access denied";
                }
                RefundBillBLL refundBLL = new RefundBillBLL();
                OrderLogBLL operateBLL = new OrderLogBLL();
                RefundBill refundModel = new RefundBill();
                OrderLog operateModel = new OrderLog();
                OrderBLL orderBLL = new OrderBLL();
                AccountBLL accountBLL = new AccountBLL();
                PayLogBLL paylogBLL = new PayLogBLL();
                PayLog paylogModel = new PayLog();
                // The pay log records money going out: RefundSum carries the amount and ReceiptSum
                // is zero. Its remark uses ToString("C"), so the currency symbol and separators
                // follow the server's current culture.
                paylogModel.PayDate = DateTime.Now;
                paylogModel.ReceiptSum = 0;
                paylogModel.RefundSum = dRefundSum;
                paylogModel.Remark = "退款给(" + strMemberID + "," + dRefundSum.ToString("C") + "),订单(" + strOrderID + "),操作人员(" + strAdmin + ")";

                refundModel.OrderID = strOrderID;
                refundModel.RefundSum = dRefundSum;
                refundModel.RefundType = strRefundType;
                refundModel.Remark = strRemark;
                refundModel.Refunder = strAdmin;
                refundModel.RefundDate = dtRefundDate;
                refundModel.BookDate = DateTime.Now;
                // The bill ID is "tk" plus 17 digits: two each of year, month, day, hour, minute
                // and second, then five digits of fraction, a tick of 10 microseconds. Two refunds
                // stamped in the same tick would get the same ID.
                refundModel.RefundBillID = "tk" + DateTime.Now.ToString("yyMMddHHmmssfffff");           

                operateModel.OrderID=strOrderID;
                operateModel.LogDate = DateTime.Now;
                operateModel.Handler = strAdmin;
                // The log text quotes the generated bill ID, so the ID has to be set before this
                // line.
                operateModel.LogContent = "退款，退款单号："+refundModel.RefundBillID+",金额："+dRefundSum.ToString("C");

                // The account row is filled in only for a refund to the stored balance. For other
                // refund types its MemberID keeps whatever the constructor gives it, and that
                // decides below whether an account row is written.
                Account accountModel = new Account(); 
                // A refund of type "预存款支付" goes back into the member's stored balance and is
                // recorded as a recharge.
                if (strRefundType=="预存款支付")
                {
                    Account_viewBLL viewBLL = new Account_viewBLL();
                    Account_view viewModel = new Account_view();
                    // Single quotes in the member ID are doubled before it goes into the SQL
                    // literal, e.g. a'b becomes 'a''b'.
                    string strWhere = "memberID='" + (strMemberID ?? "").Replace("'", "''") + "'";
                    // The current balance is read from the account view before the transaction
                    // below is opened.
                    viewBLL.Find(viewModel, strWhere);
                    // New balance = current balance + refund, e.g. 30.00 held and 12.50 refunded
                    // writes Balance 42.50, Recharge 12.50 and Consume 0.
                    accountModel.Balance = viewModel.Balance + refundModel.RefundSum;
                    accountModel.Consume =0;
                    accountModel.Recharge = refundModel.RefundSum;
                    accountModel.Handler = strAdmin;
                    accountModel.MemberID = strMemberID;
                    accountModel.OrderID = refundModel.OrderID;
                    accountModel.OccurTime = System.DateTime.Now;
                    accountModel.Remark = "订单[" + strOrderID + "]退款";
                }

                // All writes share one transaction, in this order: refund bill, order log, order
                // pay status, pay log, then the optional account row. If any of them throws, all
                // are rolled back.
                TransactionManager transactionManager = new TransactionManager();
                try
                {
                    transactionManager.BeginTransaction();
                    refundBLL.Insert(transactionManager, refundModel);
                    operateBLL.Insert(transactionManager, operateModel);
                    // The order's payStatus is set to the payStatus.refund value whatever its
                    // earlier state or the refund amount.
                    string strSql = "update shop_order set payStatus=" + (int)payStatus.refund + " " +
                        "where OrderID='" + (strOrderID ?? "").Replace("'", "''") + "'";
                    orderBLL.ExecuteNonQuery(transactionManager, strSql);
                    paylogBLL.Insert(transactionManager, paylogModel);
                    // The account row is written only when the balance branch set a non-empty
                    // member ID, so such a refund with an empty member ID writes none.
                    if (!accountModel.MemberID.IsNullOrEmpty())
                    {
                        accountBLL.Insert(transactionManager, accountModel);
                    }
                    transactionManager.Commit();
                    strReturn = "添加成功";
                }
                catch
                {
                    // The exception is swallowed, so the caller gets "添加失败" and no cause.
                    transactionManager.Rollback();
                    strReturn = "添加失败";
                }

                return strReturn;
            }

            [WebMethod(Description = "获得退款单")]
            public string getRefundBill(string UserName, string PassWord, string strRefundBillID)
            {
                string strReturn = string.Empty;
                // Unlike in addRefund, the permission check sits inside the try, so any failure
                // from decoding onward is returned as "error:" text.
                try
                {
                    UserName = Server.UrlDecode(UserName);
                    PassWord = Server.UrlDecode(PassWord);
                    strRefundBillID = Server.UrlDecode(strRefundBillID);
                    StringBuilder strXML = new StringBuilder();
                    if (!CheckUser.IsPermissions(UserName, PassWord))
                    {
                        strReturn = "access denied";
                    }
                    else
                    {
                        RefundBillBLL refundBLL = new RefundBillBLL();
                        RefundBill refundModel = new RefundBill();
                        // The bill ID is passed as a SQL parameter rather than quoted into the
                        // condition.
                        refundBLL.Find(refundModel, "refundBillID=@refundBillID", new SqlParameter("@refundBillID", strRefundBillID));

                        // The XML is built by string concatenation. Only the remark goes through
                        // SecurityElement.Escape, which turns <, >, &, quotes and apostrophes into
                        // entities; the other values are inserted as stored.
                        strXML.AppendLine("<bill>");

                        strXML.AppendLine("<refundBillID>" + refundModel.RefundBillID.ToString().Trim() + "</refundBillID>");
                        strXML.AppendLine("<refundSum>" + refundModel.RefundSum.ToString().Trim() + "</refundSum>");
                        strXML.AppendLine("<refundType>" + refundModel.RefundType.ToString().Trim() + "</refundType>");
                        strXML.AppendLine("<refunder>" + refundModel.Refunder.ToString().Trim() + "</refunder>");
                        // RefundDate.ToString() formats with the server's current culture.
                        strXML.AppendLine("<refundDate>" + refundModel.RefundDate.ToString().Trim() + "</refundDate>");
                        strXML.AppendLine("<remark>" + SecurityElement.Escape(refundModel.Remark.ToString().Trim()) + "</remark>");

                        strXML.AppendLine("</bill>");
                        strReturn = strXML.ToString();
                    }
                }
                catch (Exception ex)
                {
                    strReturn = "error:" + ex.Message;
                }

                return strReturn;
            }

            [WebMethod(Description = "获得退款单列表")]
            public string getRefundList(string UserName, string PassWord, string strKind, string strKey, string starDate, string endDate, string strStatus, string strOrderBy, int iCurPage, int iPageSize)
            {
                string strReturn = string.Empty;
                StringBuilder strXML = new StringBuilder();
                try
                {
                    UserName = Server.UrlDecode(UserName);
                    PassWord = Server.UrlDecode(PassWord);
                    int totalCount = 0;
                    if (!CheckUser.IsPermissions(UserName, PassWord))
                    {
                        strReturn = "access denied";
                    }
                    else
                    {
                        RefundBillBLL refundBLL = new RefundBillBLL();
                        DataTable dt = new DataTable();
                        // isTrash=0 keeps bills in the recycle bin out of both the list and the
                        // total count.
                        string strWhere = "isTrash=0";
                        // strKind is a column name put into the SQL as it is, so it must consist
                        // of word characters only; otherwise the key filter is dropped rather than
                        // failing. A null strKey passes the != "" test and becomes like '%%',
                        // which matches every non-null value.
                        if (strKey != "" && Regex.IsMatch(strKind ?? "", @"^\w+$"))
                        {
                            strWhere += " and " + strKind + " like '%" + (strKey ?? "").Replace("'", "''") + "%'";
                        }
                        if (starDate != "")
                        {
                            // The start date is compared from 00:00:00 of that day, so bills on
                            // the day itself are included.
                            strWhere += " and refundDate >= '" + (starDate ?? "").Replace("'", "''") + " 00:00:00'";
                        }
                        if (endDate != "")
                        {
                            // The end date becomes an exclusive bound on the next day: an end date
                            // of the 10th gives refundDate < the 11th 00:00:00, so everything on
                            // the 10th is included. Text that Convert.ToDateTime cannot parse
                            // throws a FormatException, which is returned as "error:" text.
                            strWhere += " and refundDate < '" + Convert.ToDateTime(endDate).AddDays(1).ToString("yyyy-MM-dd") + " 00:00:00'";
                        }
                        // The ordering is checked by ordersMgr2.IsOrderByClause after the filter
                        // is built but before any query runs. A rejected value comes back as
                        // "error:" plus the ArgumentException message.
                        if (!ordersMgr2.IsOrderByClause(strOrderBy))
                        {
                            throw new ArgumentException("invalid order by", "strOrderBy");
                        }
                        // totalCount comes back as the count of all matching rows, not just the
                        // rows of the requested page.
                        dt = refundBLL.GetPageDataTable(strWhere, iPageSize, iCurPage, out totalCount, strOrderBy);


                        strXML.AppendLine("<bills>");
                        // resultCount lets a client work out the page count, e.g. 45 matches with
                        // iPageSize 20 means three pages.
                        strXML.AppendLine("<resultCount>" + totalCount + "</resultCount>");
                        foreach (DataRow dr in dt.Rows)
                        {
                            strXML.AppendLine("<bill>");

                            strXML.AppendLine("<refundBillID>" + dr["refundBillID"].ToString().Trim() + "</refundBillID>");
                            strXML.AppendLine("<refundDate>" + dr["refundDate"].ToString().Trim() + "</refundDate>");
                            strXML.AppendLine("<orderID>" + dr["orderID"].ToString().Trim() + "</orderID>");
                            strXML.AppendLine("<refundType>" + dr["refundType"].ToString().Trim() + "</refundType>");
                            // refundSum is the one field here that is not trimmed.
                            strXML.AppendLine("<refundSum>" + dr["refundSum"].ToString() + "</refundSum>");
                            strXML.AppendLine("<remark>" + SecurityElement.Escape(dr["remark"].ToString().Trim()) + "</remark>");

                            strXML.AppendLine("</bill>");
                        }
                        strXML.AppendLine("</bills>");
                        strReturn = strXML.ToString();
                    }
                }
                catch (Exception ex)
                {
                    strReturn = "error:" + ex.Message;
                }

                return strReturn;
            }

            [WebMethod(Description = "删除退款单")]
            public string deleteRefundBill(string UserName, string PassWord, string strRefundBillID)
            {
                string strReturn = string.Empty;

                // Unlike in getRefundBill, the bill ID is not URL-decoded here.
                UserName = Server.UrlDecode(UserName);
                PassWord = Server.UrlDecode(PassWord);
                if (!CheckUser.IsPermissions(UserName, PassWord))
                {
                    return "access denied";
                }

                RefundBillBLL refundBLL = new RefundBillBLL();
                string strWhere = string.Empty;
                strWhere = "refundBillID=@refundBillID";
                try
                {
                    // Delete gets a parameterized condition, and "ok" means only that it returned
                    // without throwing.
                    refundBLL.Delete(strWhere, new SqlParameter("@refundBillID", strRefundBillID));
                    strReturn = "ok";
                }
                catch (Exception ex)
                {
                    // This method prefixes failures with "err:" while the read methods use
                    // "error:", so a client testing the prefix has to handle both.
                    strReturn = "err:" + ex.Message;
                }

                return strReturn;
            }
            #endregion
        }

    }
}
