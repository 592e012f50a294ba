/*
 * Exposes three SOAP web methods that let a caller with valid credentials set an order's shipping
 * status, an order's payment status, or a product's stock quantity. Each method URL-decodes the
 * user name, password and ID, checks them with CheckUser.IsPermissions, then runs one UPDATE with
 * the ID bound as a SQL parameter and the numeric value written into the statement text. Results
 * come back as plain strings: "ok", "access denied", a not-found message, or "error:" followed by
 * the exception message.
 */
using System;
using System.Web;
using Common.Utility;
using System.Data;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Data.SqlClient;

using Shop.BLL;
using Shop.Model;

namespace Shop.UI.server
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class ordersMgr : System.Web.Services.WebService
    {
        [WebMethod(Description = "更新订单发货状态")]
        public string updateShippingStatus(string UserName, string PassWord, string strOrderID, int iShippingStatus)
        {
            // Arguments arrive URL-encoded, so they are decoded before the permission check and
            // the query.
            UserName = Server.UrlDecode(UserName);
            PassWord = Server.UrlDecode(PassWord);
            strOrderID = Server.UrlDecode(strOrderID);

            string strTips = string.Empty;
            // Only this method wraps its update in a transaction; an exception rolls it back and
            // is returned as an error string.
            TransactionManager tran = new TransactionManager();
            try
            {
                if (!CheckUser.IsPermissions(UserName, PassWord))
                {
                    strTips = "access denied";
                }
                else
                {
                    SqlParameter[] prams ={									       
					        new SqlParameter("@orderID", SqlDbType.VarChar)
				        };

                    prams[0].Value = strOrderID;

                    string strSQL = "update shop_order set shippingStatus=" + iShippingStatus + " where orderID=@orderID";
                    OrderBLL orderBLLObj = new OrderBLL();
                    tran.BeginTransaction();
                    // The ExecuteNonQuery result is read as an affected-row count; 0 rows means no
                    // order has that ID, and the transaction still commits.
                    if (orderBLLObj.ExecuteNonQuery(tran, strSQL, prams).ToString().ToInt() > 0)
                    {
                        strTips = "ok";
                    }
                    else
                    {
                        strTips = "订单编号不存在";
                    }
                    tran.Commit();
                }
            }
            catch (Exception ex)
            {
                tran.Rollback();
                strTips = "error:" + ex.Message;
            }
            return strTips;
        }

        [WebMethod(Description = "更新订单收款状态")]
        public string updateRecStatus(string UserName, string PassWord, string strOrderID, int iRecStatus)
        {
            UserName = Server.UrlDecode(UserName);
            PassWord = Server.UrlDecode(PassWord);
            strOrderID = Server.UrlDecode(strOrderID);

            string strTips = string.Empty;
            try
            {
                if (!CheckUser.IsPermissions(UserName, PassWord))
                {
                    strTips = "access denied";
                }
                else
                {
                    SqlParameter[] prams ={									       
					        new SqlParameter("@orderID", SqlDbType.VarChar)
				        };

                    prams[0].Value = strOrderID;

                    string strSQL = "update shop_order set payStatus=" + iRecStatus + " where orderID=@orderID";
                    OrderBLL orderBLLObj = new OrderBLL();
                    // Runs without a transaction; 0 affected rows is reported as a missing order.
                    if (orderBLLObj.ExecuteNonQuery(strSQL, prams).ToString().ToInt() > 0)
                    {
                        strTips = "ok";
                    }
                    else
                    {
                        strTips = "订单编号不存在";
                    }
                }
            }
            catch (Exception ex)
            {
                strTips = "error:" + ex.Message;
            }
            return strTips;
        }

        [WebMethod(Description = "更新商品库存数")]
        public string updateStock(string UserName, string PassWord, string strProductID, double iStockCount)
        {
            UserName = Server.UrlDecode(UserName);
            PassWord = Server.UrlDecode(PassWord);
            strProductID = Server.UrlDecode(strProductID);

            string strTips = string.Empty;
            try
            {
                if (!CheckUser.IsPermissions(UserName, PassWord))
                {
                    strTips = "access denied";
                }
                else
                {
                    string strSQL = string.Empty;
                    // The stock count is a double formatted straight into the statement text,
                    // while the product ID is a parameter.
                    strSQL = "update shop_products set stockQty=" + iStockCount + " where productID=@productID";
                    SqlParameter[] prams ={									       
					        new SqlParameter("@productID", SqlDbType.VarChar)
				        };

                    prams[0].Value = strProductID;

                    ProductsBLL proBLLObj = new ProductsBLL();
                    proBLLObj.ExecuteNonQuery(strSQL, prams);
                    // Returns ok whether or not any product row matched the ID.
                    strTips = "ok";
                }
            }
            catch (Exception ex)
            {
                strTips = "error:" + ex.Message;
            }
            return strTips;
        }
    }
}
