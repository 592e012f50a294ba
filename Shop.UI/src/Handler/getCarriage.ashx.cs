/*
 * Works out a delivery fee for the "deliveryid" and "province" request values and writes it back
 * as plain text. All fee rows for that delivery ID are loaded once. The fee is then taken from the
 * first match in this order: a row flagged isAllSame, a row whose state equals the province, a row
 * flagged isDefaultFee, and a row whose state is 'All'. If none match, the fee is 0.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Services;
using Shop.Model;
using Shop.BLL;

namespace Shop.UI.Handler
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class getCarriage : System.Web.IHttpHandler
    {
        public void ProcessRequest(HttpContext context)
        {
            string provinceID = context.Request["province"] ?? "";
            string deliveryID = context.Request["deliveryid"] ?? "";
            decimal price = 0;
            string re = string.Empty;
            Shop.BLL.DeliveryFeeBLL bll = new DeliveryFeeBLL();
            DataTable dt = new DataTable();

            // The delivery ID is concatenated into the query filter, so it goes through sqlEscape
            // first.
            dt = bll.GetDataTable("deliveryID='" + sqlEscape(deliveryID) + "'");
            DataRow[] rows = dt.Select("isAllSame=1");
            if (rows.Length > 0) //全部相同
            {
                price = rows[0]["baseFee"].ToString().ToDecimal();
            }
            else
            {
                // This filter runs on the in-memory table with DataColumn expression syntax, where
                // a quote inside a literal is written by doubling it.
                rows = dt.Select("state='" + provinceID.Replace("'", "''") + "'");
                if (rows.Length > 0) //查找省份
                {
                    price = rows[0]["baseFee"].ToString().ToDecimal();
                }
                else
                {
                    rows = dt.Select("isDefaultFee=1");
                    if (rows.Length > 0) //默认运费设置
                    {
                        price = rows[0]["baseFee"].ToString().ToDecimal();
                    }
                    else
                    {
                        rows = dt.Select("state='All'");
                        if (rows.Length > 0) //默认运费设置
                        {
                            price = rows[0]["baseFee"].ToString().ToDecimal();
                        }
                        else
                        {
                            price = 0;
                        }
                    }
                }
            }
            // With the "#.00" format 12.5 is written as "12.50", and a fee of 0 comes out as ".00"
            // with no leading zero.
            context.Response.Write(price.ToString("#.00"));
        }
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 转义SQL字符串中的特殊字符
        /// </summary>
        private static string sqlEscape(string value)
        {
            // Null becomes an empty string; backslashes are doubled before quotes, so a'b\ becomes
            // a''b\\.
            return (value ?? "").Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
