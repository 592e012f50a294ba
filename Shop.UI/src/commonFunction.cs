/*
 * Shared helpers for the shop's web pages, in three groups: upload checks, order and payment
 * bookkeeping in the shop database, and calls to an external service whose base URL and
 * credentials come from the Application keys Jxcurl, Jxcadmin and Jxcpwd. Upload checks test a
 * file's extension or its first two bytes against fixed lists, and can throw when a size limit is
 * exceeded. The database helpers build SQL text, quote string values through sqlEscape, and accept
 * an optional TransactionManager so that several updates can commit or roll back together; with a
 * null transaction each statement runs on its own. A payment flow first records a pending row
 * through writePayNotify, and updatePayNotify later flips it to successful at most once. The
 * service helpers treat the trimmed reply "ok" as success, but differ in whether a failure is
 * swallowed, rethrown or collected into a returned string.
 */
namespace Shop.UI
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Security.Cryptography;
    using System.Web;
    using System.Web.UI.WebControls;
    
    //公共函数
    public class commonFunction
    {
        //检查图片格式是否正确
        public static bool checkImgFile(string strFileName)
        {
            //检查扩展名是否相同
            string extension = System.IO.Path.GetExtension(strFileName).ToLower().Trim();
            // The name is lowercased and trimmed before the test, so "PHOTO.JPG " passes as
            // ".jpg". An empty file name skips the extension test and returns true, so an empty
            // upload field is accepted.
            if ((extension != ".gif" && extension != ".jpg" && extension != ".jpeg" && extension != ".bmp" && extension != ".png") && strFileName != "")
            {
                return false;
            }

            // Any name whose extension is one of the five listed ones falls through to here and is
            // accepted.
            return true;

        }

        //检查文件格式是否正确
        public static bool checkExtension(System.Web.UI.WebControls.FileUpload hifile, string strType, int? fileSize = null)
        {
            // Starts as true so that a control with no file returns true at once; the checks below
            // only run when something was uploaded.
            bool functionReturnValue = true;

            if (!hifile.HasFile)
            {
                return functionReturnValue;
            }
            // ContentLength is in bytes and integer division truncates: 1500 bytes gives 1, and
            // 2047 bytes also gives 1, so a file can exceed the limit by up to 1023 bytes and
            // still pass.
            int filesize = hifile.PostedFile.ContentLength / 1024;

            // Comparisons on a null int? are false, so a null or non-positive fileSize turns the
            // size check off completely.
            if ((fileSize > 0) && fileSize != null)
            {
                if (filesize > fileSize && fileSize != null)
                {
                    functionReturnValue = false;
                    // An oversized file raises an exception carrying the limit in the message
                    // instead of returning false; callers have to catch it to show the message.
                    // The assignment above it has no effect on the result.
                    throw new Exception("文件不能大于" + fileSize + "Kb");
                    
                }
            }

            string fileclass = "";
            // The type is judged from content, not from the name: only the first two bytes of the
            // stream are read.
            byte[] buffer = new byte[2];
            try
            {
                hifile.PostedFile.InputStream.Read(buffer, 0, 2);
                // Each byte is appended as its decimal text with no separator, so bytes 10 and 20
                // give "1020". The cases below compare against strings built the same way.
                fileclass = fileclass + buffer[0] + buffer[1];
            }
            catch 
            {
                // A failed read is treated as an invalid file rather than passed on as an
                // exception.
                return false;
            }

            // strType picks which list of two-byte signatures is accepted; values other than "img"
            // and "excel" use the default list.
            switch (strType)
            {
                case "img":
                    if (fileclass == "255216" || fileclass == "7173" || fileclass == "6677" || fileclass == "13780"
                       )
                    {
                        functionReturnValue = true;
                    }
                    else
                        functionReturnValue = false;
                    break;
                   
                // The "excel" case accepts two signatures of its own and none from the image list.
                case "excel":
                    if (fileclass == "208207" || fileclass == "8075")
                        functionReturnValue = true;
                    else
                        functionReturnValue = false;
                    break;
                    
                // The default list is the "img" list plus one more signature, so it accepts
                // everything "img" accepts.
                default:
                    if (fileclass == "255216" || fileclass == "7173" || fileclass == "6677" || fileclass == "13780"
                        || fileclass == "8297")
                    {
                        functionReturnValue = true;
                    }
                    else
                        functionReturnValue = false;
                    break;
            }
            return functionReturnValue;


        }

        //检查文件格式是否正确
        public static bool checkExtension(HttpPostedFile hifile, string strType, int? fileSize)
        {
            bool functionReturnValue = true;

            // For a raw HttpPostedFile, an empty file name stands for "nothing uploaded" and
            // returns true before any size or content check. This overload otherwise mirrors the
            // FileUpload version above, but fileSize has no default value.
            if (Extensions.IsNullOrEmpty(hifile.FileName))
            {
                return functionReturnValue;
            }
            // Same kilobyte truncation as the other overload: ContentLength / 1024 rounds down.
            int filesize = hifile.ContentLength / 1024;

            if ((fileSize > 0) && fileSize != null)
            {
                if (filesize > fileSize && fileSize != null)
                {
                    functionReturnValue = false;
                    throw new Exception("文件不能大于" + fileSize + "Kb");

                }
            }

            string fileclass = "";
            byte[] buffer = new byte[2];
            try
            {
                // Reads from the posted file's own stream; the result string is built the same way
                // as in the FileUpload overload.
                hifile.InputStream.Read(buffer, 0, 2);
                fileclass = fileclass + buffer[0] + buffer[1];
            }
            catch 
            {
                return false;
            }

            // The signature lists per strType are the same as in the FileUpload overload, so a
            // change to one list needs the same change in the other.
            switch (strType)
            {
                case "img":
                    if (fileclass == "255216" || fileclass == "7173" || fileclass == "6677" || fileclass == "13780"
                       )
                    {
                        functionReturnValue = true;
                    }
                    else
                        functionReturnValue = false;
                    break;

                case "excel":
                    if (fileclass == "208207" || fileclass == "8075")
                        functionReturnValue = true;
                    else
                        functionReturnValue = false;
                    break;

                default:
                    if (fileclass == "255216" || fileclass == "7173" || fileclass == "6677" || fileclass == "13780"
                        || fileclass == "8297")
                    {
                        functionReturnValue = true;
                    }
                    else
                        functionReturnValue = false;
                    break;
            }
            return functionReturnValue;


        }

        /// <summary>
        /// Writes the new pay status for one order, then adds an admin log entry.
        /// </summary>
        public static void setPayStatus(Common.Utility.TransactionManager trans, string strOrderID, int iNewStatus)
        {
            Shop.BLL.OrderBLL bllOrder = new Shop.BLL.OrderBLL();
            Shop.Model.Order modOrder = new Shop.Model.Order();

            // The status is an int, so it is concatenated unquoted. Only the order ID goes through
            // quote doubling. The update runs inside the caller's transaction, or on its own when
            // trans is null.
            string sql = "update shop_order set payStatus=" + iNewStatus + " where orderID='" + sqlEscape(strOrderID) + "'";
            if (trans != null)
                bllOrder.ExecuteNonQuery(trans, sql);
            else
                bllOrder.ExecuteNonQuery(sql);
            // The log insert takes no transaction argument, so it is written apart from trans and
            // is not rolled back with it.
            Shop.Model.AdminLog modAdminLog = new Shop.Model.AdminLog();
            Shop.BLL.AdminLogBLL bllAdminLog = new Shop.BLL.AdminLogBLL();
            modAdminLog.AdminID = "sysop";
            modAdminLog.LogDate = DateTime.Now;
            modAdminLog.LogContent = "订单号：" + modOrder.OrderID + ",时间：" + modOrder.OrderDate;
            modAdminLog.IpLocation = "";
            modAdminLog.SingInIp = "";
            bllAdminLog.Insert(modAdminLog);

        }

        public static void setOrderStatus(Common.Utility.TransactionManager trans, string strOrderId, int iOrderStatus)
        {
            Shop.BLL.OrderBLL bllOrder = new Shop.BLL.OrderBLL();
            // Unlike setPayStatus, the status number is written inside quotes here; only the order
            // ID is passed through sqlEscape.
            string sql = "update shop_order set orderStatus='" + iOrderStatus + "' where orderID='" + sqlEscape(strOrderId) + "'";

            if (trans != null) //有用户登录账户余额时
                bllOrder.ExecuteNonQuery(trans, sql);
            else//无用户登录账户余额，无处理
                bllOrder.ExecuteNonQuery(sql);
        }

        public static void setShippingStatus(Common.Utility.TransactionManager trans, string strOrderID, int iNewStatus)
        {
            // Reads the current shipping status before deciding whether to write; the order is
            // looked up by ID and the whole loaded model is written back.
            int iOldStatus = 0;
            Shop.BLL.OrderBLL bllOrder = new Shop.BLL.OrderBLL();
            Shop.Model.Order modOrder = new Shop.Model.Order();
            string whereClause = string.Empty;
            whereClause = "orderID='" + sqlEscape(strOrderID) + "'";
            // Find fills modOrder in place from the first row matching the clause; the Update
            // below then writes that model with only ShippingStatus changed.
            bllOrder.Find(modOrder, whereClause);
            iOldStatus = modOrder.ShippingStatus;
            // Old statuses 3 and 4 are final: the call returns without writing, and no error is
            // raised to the caller.
            if (iOldStatus != 3 && iOldStatus != 4)//交易关闭或全部发货时，不能修改，
            {
                modOrder.ShippingStatus = iNewStatus;
                if (trans != null) //有用户登录账户余额时
                    bllOrder.Update(trans, modOrder);
                else//无用户登录账户余额，无处理
                    bllOrder.Update(modOrder);

            }

        }

        /// <summary>
        /// Adds one ledger row to the member's account rather than editing a stored balance; the
        /// new running balance is worked out from the account view.
        /// </summary>
        public static void updateBalance(Common.Utility.TransactionManager trans, string strMemberID,
            decimal decAmount, string strOrderID, string strRemark)
        {
            // The current balance comes from Account_view, filtered by member ID, and the change
            // is stored through AccountBLL into the account table.
            Shop.BLL.Account_viewBLL bllAccountView = new Shop.BLL.Account_viewBLL();
            Shop.BLL.AccountBLL bllAccount = new Shop.BLL.AccountBLL();
            Shop.Model.Account_view modAccountView = new Shop.Model.Account_view();
            Shop.Model.Account modAccount = new Shop.Model.Account();
            string whereClause = "memberID='" + sqlEscape(strMemberID) + "'";//筛选条件	
            bllAccountView.Find(modAccountView, whereClause);
            // The running balance is the view's balance plus the signed amount: with a balance of
            // 100 and decAmount of -30 the new row stores 70.
            modAccount.Balance = modAccountView.Balance + decAmount;
            // A negative amount is a charge and is stored as a positive Consume value with
            // Recharge 0; from the example above, Consume is 30. A zero amount takes the else
            // branch and stores 0 in both fields.
            if (decAmount < 0)
            {
                modAccount.Consume = -decAmount;
                modAccount.Recharge = 0;
            }
            else
            {
                // A positive amount is stored as Recharge with Consume 0; a deposit of 50 on a
                // balance of 100 stores Recharge 50 and Balance 150.
                modAccount.Consume = 0;
                modAccount.Recharge = decAmount;
            }
            // Every row written here carries the fixed handler text, the order ID it relates to
            // and the current server time.
            modAccount.Handler = "系统";
            modAccount.MemberID = strMemberID;
            modAccount.OrderID = strOrderID;
            modAccount.OccurTime = DateTime.Now;
            modAccount.Remark = strRemark;
            if (trans != null) //有用户登录账户余额时
                bllAccount.Insert(trans, modAccount);
            else//无用户登录账户余额，无处理
                bllAccount.Insert(modAccount);
        }

        //读取支付方式表
        public static Shop.Model.Payment getPayment(string strPaymentID, string strTransID)
        {
            // Returns an empty Payment model when no row matches, because Find only fills the
            // object it is given.
            Shop.Model.Payment modPayment = new Shop.Model.Payment();
            Shop.BLL.PaymentBLL bllPayment = new Shop.BLL.PaymentBLL();
            // With no payment ID, the payment method is taken from the notification row for this
            // transaction, which writePayNotify stores.
            if (strPaymentID == "")
            {
                string sql_paymentID = "select top 1 paymentID from shop_payNotify where transID='" + sqlEscape(strTransID) + "'";
                strPaymentID =  bllPayment.ExecuteScalar(sql_paymentID).ToString();
            }

            string whereClause = string.Empty;
            // The resolved payment ID, either the one passed in or the one found by transaction
            // ID, selects the Payment row.
            whereClause = "paymentID='" + sqlEscape(strPaymentID) + "'";
            bllPayment.Find(modPayment, whereClause);

            return modPayment;
        }

        //读取交易流程基本表
        public static Shop.Model.PayNotify getPayNotify(string strTransID)
        {
            // Looks up the notification row for one transaction ID; with no match the returned
            // model keeps its default values.
            Shop.Model.PayNotify modPayNotify = new Shop.Model.PayNotify();
            Shop.BLL.PayNotifyBLL bllPayNotify = new Shop.BLL.PayNotifyBLL();
            string whereClause = string.Empty;
            whereClause = "transID='" + sqlEscape(strTransID) + "'";
            bllPayNotify.Find(modPayNotify, whereClause);
            return modPayNotify;
        }

        //写初始交易流程
        public static bool writePayNotify(string strTransID, string strPaymentID, string strMemberID,
            string strOrderID, bool IsOrder)
        {
            // Returns true only when both the delete and the insert committed; any exception rolls
            // both back and returns false instead of throwing.
            bool bIsSuccess = false;
            Shop.BLL.PayNotifyBLL bllPayNotify = new Shop.BLL.PayNotifyBLL();
            Shop.Model.PayNotify modPayNotify = new Shop.Model.PayNotify();
            modPayNotify.MemberID = strMemberID;
            modPayNotify.OrderID = strOrderID;
            modPayNotify.IsOrder = IsOrder;
            modPayNotify.TransDate = DateTime.Now;
            modPayNotify.TransID = strTransID;
            modPayNotify.PaymentID = strPaymentID;
            modPayNotify.DealFunction = "";
            modPayNotify.IsSuccess = false;

            // Creates its own transaction rather than joining one from the caller, so the record
            // is saved even if the caller's later work fails.
            Common.Utility.TransactionManager tran = new Common.Utility.TransactionManager();
            try
            {
                tran.BeginTransaction();
                // Deleting any earlier row with this transaction ID first means a repeated call
                // replaces the pending record rather than adding a second one.
                bllPayNotify.Delete(tran, strTransID);
                bllPayNotify.Insert(tran, modPayNotify);
                tran.Commit();
                bIsSuccess = true;
            }
            catch
            {
                tran.Rollback();
                bIsSuccess = false;
            }

            // The stored row has IsSuccess false, which is the state updatePayNotify's
            // "IsSuccess=0" condition needs before it can mark the payment done.
            return bIsSuccess;

        }

        //更新支付状态
        public static void updatePayNotify(Common.Utility.TransactionManager trans, string strTransID)
        {
            //流水表更新
            string sql = "update shop_payNotify set IsSuccess=1 where transID='" + sqlEscape(strTransID) + "' and IsSuccess=0";
            // Marks the notification rows with this transaction ID that are not yet successful. Within
            // trans, none such means another copy of the notification booked it: throw, so the caller
            // rolls back. When trans is null the update runs on its own.
            Shop.BLL.PayNotifyBLL bllPayNotify = new Shop.BLL.PayNotifyBLL();

            if (trans != null) //有用户登录账户余额时
            {
                if (bllPayNotify.ExecuteNonQuery(trans, sql) < 1)
                    throw new InvalidOperationException();
            }
            else//无用户登录账户余额，无处理
                bllPayNotify.ExecuteNonQuery(sql);
      
        }

        //获取国家
        public static string getCountry(string strShortName)
        {
            // Maps a two-letter lowercase country code to a display name; the table is rebuilt on
            // every call.
            string strCountry = string.Empty;
            // Hashtable compares string keys case-sensitively, so "CN" does not match the "cn"
            // entry.
            Hashtable nameList = new Hashtable();
            nameList.Add("ad", "Andorra");
            nameList.Add("dz", "Algeria ");
            nameList.Add("af", "Afghanistan");
            // Some names hold HTML entities such as &amp;. They display correctly only when
            // written out as HTML.
            nameList.Add("ag", "Antigua &amp; Barbuda");
            nameList.Add("ai", "Anguilla");
            nameList.Add("al", "Albania");
            nameList.Add("am", "Armenia");
            nameList.Add("ao", "Angola");
            nameList.Add("aq", "Antarctica");
            nameList.Add("ar", "Argentina");
            nameList.Add("as", "American Samoa ");
            nameList.Add("at", "Austria");
            nameList.Add("au", "Australia");
            nameList.Add("aw", "Aruba");
            nameList.Add("ax", "&#197;aland Island");
            nameList.Add("az", "Azerbaijan");
            nameList.Add("vg", "British Virgin Islands");
            nameList.Add("ba", "Bosnia &amp; Herzegovina");
            nameList.Add("bb", "Barbados");
            nameList.Add("bd", "Bangladesh ");
            nameList.Add("be", "Belgium");
            nameList.Add("bf", "Burkina");
            nameList.Add("io", "British Indian Ocean Territory");
            nameList.Add("bg", "Bulgaria");
            nameList.Add("bh", "Bahrain");
            nameList.Add("bi", "Burundi");
            nameList.Add("bj", "Benin");
            nameList.Add("bm", "Bermuda");
            nameList.Add("bn", "Brunei");
            nameList.Add("bo", "Bolivia");
            nameList.Add("br", "Brazil");
            nameList.Add("bt", "Bhutan");
            nameList.Add("bv", "Bouvet Island");
            nameList.Add("bw", "Botswana ");
            nameList.Add("by", "Belarus "); 
            nameList.Add("bz", "Belize");
            nameList.Add("ca", "Canada ");
            nameList.Add("cc", "Cocos (Keeling) Islands ");
            nameList.Add("cf", "Central African Republic");
            nameList.Add("ci", "C&#244;te d'Ivoire");
            nameList.Add("ck", "Cook Islands");
            nameList.Add("cl", "Chile");
            nameList.Add("cm", "Cameroon");
            nameList.Add("kh", "Cambodia");
            nameList.Add("cn", "China");
            nameList.Add("co", "Colombia");
            nameList.Add("hr", "Croatia");
            nameList.Add("cr", "Costa Rica ");
            nameList.Add("ky", "Cayman Islands");
            nameList.Add("cu", "Cuba ");
            nameList.Add("cv", "Cape Verde");
            nameList.Add("cx", "Christmas Island");
            nameList.Add("cy", "Cyprus");
            nameList.Add("td", "Chad");
            nameList.Add("cz", "Czech Republic");
            nameList.Add("cd", "Democratic Republic of the Congo"); 
            nameList.Add("dj", "Djibouti");
            nameList.Add("dk", "Denmark");
            nameList.Add("dm", "Dominica ");
            nameList.Add("do", "Dominican Republic");
            nameList.Add("et", "Ethiopia");
            nameList.Add("gq", "Equatorial Guinea");
            nameList.Add("sv", "El Salvador");
            nameList.Add("ec", "Ecuador");
            nameList.Add("ee", "Estonia");
            nameList.Add("eg", "Egypt");
            nameList.Add("er", "Eritrea");
            nameList.Add("gf", "French Guiana");
            nameList.Add("pf", "French polynesia");
            nameList.Add("tf", "French Southern Territories");
            nameList.Add("fi", "Finland");
            nameList.Add("fj", "Fiji");
            nameList.Add("fk", "Falkland Islands ");
            nameList.Add("fm", "Federated States of Micronesia"); 
            nameList.Add("fo", "Faroe Islands");
            nameList.Add("fr", "France");
            nameList.Add("de", "Germany");
            nameList.Add("ga", "Gabon");
            nameList.Add("gb", "Great Britain (United Kingdom; England)"); 
            nameList.Add("gd", "Grenada ");
            nameList.Add("ge", "Georgia");
            nameList.Add("gg", "Guernsey");
            nameList.Add("gh", "Ghana");
            nameList.Add("gi", "Gibraltar ");
            nameList.Add("gl", "Greenland");
            nameList.Add("gm", "Gambia");
            nameList.Add("gn", "Guinea");
            nameList.Add("gp", "Guadeloupe");
            nameList.Add("gr", "Greece");
            nameList.Add("gt", "Guatemala");
            nameList.Add("gu", "Guam");
            nameList.Add("gw", "Guinea-Bissau");
            nameList.Add("gy", "Guyana");
            nameList.Add("hk", "Hong Kong");
            nameList.Add("hm", "Heard Island and McDonald Islands"); 
            nameList.Add("hn", "Honduras");
            nameList.Add("ht", "Haiti");
            nameList.Add("hu", "Hungary");
            nameList.Add("id", "Indonesia");
            nameList.Add("ie", "Ireland");
            nameList.Add("il", "Israel");
            nameList.Add("im", "Isle of Man");
            nameList.Add("in", "India");
            nameList.Add("iq", "Iraq");
            nameList.Add("ir", "Iran");
            nameList.Add("is", "Iceland");
            nameList.Add("it", "Italy");
            nameList.Add("je", "Jersey");
            nameList.Add("jm", "Jamaica");
            nameList.Add("jo", "Jordan");
            nameList.Add("jp", "Japan");
            nameList.Add("ke", "Kenya");
            nameList.Add("kg", "Kyrgyzstan");
            nameList.Add("ki", "Kiribati");
            nameList.Add("kw", "Kuwait");
            nameList.Add("kz", "Kazakhstan");
            nameList.Add("la", "Laos");
            nameList.Add("lb", "Lebanon");
            nameList.Add("li", "Liechtenstein");
            nameList.Add("lr", "Liberia");
            nameList.Add("ls", "Lesotho");
            nameList.Add("lt", "Lithuania");
            nameList.Add("lu", "Luxembourg");
            nameList.Add("lv", "Latvia");
            nameList.Add("ly", "Libya");
            nameList.Add("ma", "Morocco");
            nameList.Add("mc", "Monaco");
            nameList.Add("md", "Moldova");
            nameList.Add("me", "Montenegro");
            nameList.Add("mg", "Madagascar");
            nameList.Add("mh", "Marshall islands");
            nameList.Add("ml", "Mali");
            nameList.Add("mm", "Myanmar (Burma)");
            nameList.Add("mn", "Mongolia");
            nameList.Add("mo", "Macao");
            nameList.Add("mq", "Martinique");
            nameList.Add("mr", "Mauritania");
            nameList.Add("ms", "Montserrat");
            nameList.Add("mt", "Malta");
            nameList.Add("mu", "Mauritius");
            nameList.Add("mv", "Maldives");
            nameList.Add("mw", "Malawi");
            nameList.Add("mx", "Mexico");
            nameList.Add("my", "Malaysia");
            nameList.Add("mz", "Mozambique");
            nameList.Add("yt", "Mayotte");
            nameList.Add("kp", "North Korea");
            nameList.Add("mp", "Northern Mariana Islands"); 
            nameList.Add("an", "Netherlands Antilles"); 
            nameList.Add("na", "Namibia");
            nameList.Add("nc", "New"); 
            nameList.Add("ne", "Niger");
            nameList.Add("nf", "Norfolk Island");
            nameList.Add("ng", "Nigeria");
            nameList.Add("ni", "Nicaragua");
            nameList.Add("nl", "Netherlands");
            nameList.Add("no", "Norway");
            nameList.Add("np", "Nepal");
            nameList.Add("nr", "Nauru");
            nameList.Add("nu", "Niue");
            nameList.Add("nz", "New Zealand");
            nameList.Add("om", "Oman");
            nameList.Add("pa", "Panama");
            nameList.Add("pe", "Peru");
            nameList.Add("pg", "Papua New Guinea");
            nameList.Add("pk", "Pakistan");
            nameList.Add("pl", "Poland");
            nameList.Add("pn", "Pitcairn Islands");
            nameList.Add("pr", "Puerto Rico");
            nameList.Add("ps", "Palestinian territories");
            nameList.Add("pt", "Portugal");
            nameList.Add("pw", "Palau");
            nameList.Add("py", "Paraguay");
            nameList.Add("qa", "Qatar");
            nameList.Add("cg", "Republic of the Congo");
            nameList.Add("re", "R&#233;union");
            nameList.Add("ro", "Romania");
            nameList.Add("ru", "Russian");
            nameList.Add("rw", "Rwanda");
            nameList.Add("mk", "Republic of Macedonia (FYROM)"); 
            nameList.Add("pm", "Saint-Pierre and Miquelon"); 
            nameList.Add("mf", "Saint Martin (France)");
            nameList.Add("lk", "Sri Lanka");
            nameList.Add("lc", "St. Lucia");
            nameList.Add("kr", "South Korea");
            nameList.Add("kn", "St. Kitts &amp; Nevis");
            nameList.Add("gs", "South Georgia and the South Sandwich Islands");
            nameList.Add("es", "Spain");
            nameList.Add("ch", "Switzerland");
            nameList.Add("bl", "Saint Barth&#233;lemy");
            nameList.Add("rs", "Serbia");
            nameList.Add("sa", "Saudi");
            nameList.Add("sb", "Solomon Islands");
            nameList.Add("sc", "Seychelles");
            nameList.Add("sd", "Sudan");
            nameList.Add("se", "Sweden");
            nameList.Add("sg", "Singapore");
            nameList.Add("sh", "St. Helena &amp; Dependencies");
            nameList.Add("si", "Slovenia");
            nameList.Add("sj", "Svalbard");
            nameList.Add("sk", "Slovakia");
            nameList.Add("sl", "Sierra Leone");
            nameList.Add("sm", "San Marino");
            nameList.Add("sn", "Senegal");
            nameList.Add("so", "Somalia");
            nameList.Add("sr", "Suriname");
            nameList.Add("st", "Sao Tome &amp; Principe");
            nameList.Add("sy", "Syria");
            nameList.Add("sz", "Swaziland");
            nameList.Add("ws", "Samoa");
            nameList.Add("za", "South Africa");
            nameList.Add("vc", "St. Vincent &amp; the Grenadines");
            nameList.Add("ph", "The Philippines");
            nameList.Add("km", "The Comoros");
            nameList.Add("bs", "The Bahamas "); 
            nameList.Add("tc", "Turks &amp; Caicos Islands");
            nameList.Add("tg", "Togo");
            nameList.Add("th", "Thailand");
            nameList.Add("tj", "Tajikistan");
            nameList.Add("tk", "Tokelau");
            nameList.Add("tl", "Timor-Leste (East Timor)");
            nameList.Add("tm", "Turkmenistan");
            nameList.Add("tn", "Tunisia");
            nameList.Add("to", "Tonga");
            nameList.Add("tr", "Turkey");
            nameList.Add("tt", "Trinidad &amp; Tobago");
            nameList.Add("tv", "Tuvalu");
            nameList.Add("tw", "Taiwan");
            nameList.Add("tz", "Tanzania");
            nameList.Add("ae", "United Arab Emirates");
            nameList.Add("ua", "Ukraine");
            nameList.Add("ug", "Uganda");
            nameList.Add("um", "United States Minor Outlying Islands");
            nameList.Add("us", "United States of America (USA)");
            nameList.Add("uy", "Uruguay");
            nameList.Add("uz", "Uzbekistan");
            nameList.Add("vi", "United States Virgin Islands");
            nameList.Add("va", "Vatican City (The Holy See)");
            nameList.Add("ve", "Venezuela");
            nameList.Add("vn", "Vietnam");
            nameList.Add("vu", "Vanuatu");
            nameList.Add("wf", "Wallis and Futuna");
            nameList.Add("eh", "Western Sahara");
            nameList.Add("ye", "Yemen");
            nameList.Add("zm", "Zambia");
            nameList.Add("zw", "Zimbabwe");

            // A code with no entry yields null from the indexer, and calling ToString on it
            // throws; callers must pass a code present in the table. Some names end with a space,
            // which is returned as is.
            strCountry = nameList[strShortName].ToString();
            return strCountry;

        }

        //生成随机数
        public static string BuildRandomStr(int length)
        {
            // 创建随机对象
            byte[] randomBytes = new byte[4];
            // Four bytes come from a cryptographic generator rather than System.Random; the
            // provider is disposed right after filling the buffer.
            using (RNGCryptoServiceProvider objRandom = new RNGCryptoServiceProvider())
            {
                objRandom.GetBytes(randomBytes);
            }
            // Clearing the sign bit keeps the value in 0 to 2147483647, so its decimal text has
            // from 1 to 10 digits.
            int iRandNum = BitConverter.ToInt32(randomBytes, 0) & 0x7FFFFFFF;

            string strRandom= iRandNum.ToString() ;
            // Longer text is cut to its leading digits: with length 6, the value 123456789 becomes
            // "123456".
            if (strRandom.Length > length)
            {
                strRandom = strRandom.Substring(0, length);
            }
            else if (strRandom.Length < length)
            {
                // Shorter text is padded with leading zeros: with length 12, the value 42 becomes
                // "000000000042". A length above 10 is always padded this way, and a length of 0
                // gives an empty string.
                for (int i = length - strRandom.Length; i > 0; i--)//不够位数补零
                {
                    strRandom = strRandom.Insert(0, "0");
                }
            }
            return strRandom;
        }

        /// <summary>
        /// 承认已付款接口
        /// </summary>
        /// <param name="strOrderID"></param>
        /// <param name="bkID"></param>
        /// <param name="dAmount"></param>
        /// <param name="iPayStatus"></param>
        /// <param name="bIsMsg"></param>
        public static void updatePayStatus(string strOrderID, string bkID,
            decimal dAmount, int iPayStatus,bool bIsMsg)
        {
            try
            {
                // With no Jxcurl configured, the method does nothing; the same test guards each
                // service helper below.
                string strJxcUrl = (HttpContext.Current.Application["Jxcurl"] ?? "").ToString();
                if (!String.IsNullOrEmpty(strJxcUrl))
                {
                    // Every order call goes to the ordersMgr service under the configured base
                    // URL; the DLL and class names are passed to ExecuteWebServer together with
                    // that URL.
                    strJxcUrl += "/server/ordersMgr.asmx";
                    string adminID = (HttpContext.Current.Application["Jxcadmin"] ?? "").ToString(); //进销存接口账户
                    string pwd = (HttpContext.Current.Application["Jxcpwd"] ?? "").ToString(); //进销存接口密码
                    string jxcDLL = "Office.UI.server";
                    string jxcClass = "ordersMgr";
                    string jxcMethod = "updateGatherStatus";

                    ExecuteWebServer exe = new ExecuteWebServer(strJxcUrl, jxcDLL, jxcClass);
                    // The arguments are positional, and their order has to match the remote
                    // method's parameters: credentials first, then order ID, bank account, amount,
                    // status and the message flag.
                    object[] args = new object[] { adminID, pwd, strOrderID, bkID, dAmount, iPayStatus, bIsMsg };
                    string result = exe.ExecutMethod(jxcMethod, args).ToString();
                    // Any reply other than "ok" after trimming becomes an exception, but the empty
                    // catch below swallows it along with network or configuration errors, so a
                    // failed update is silent to the caller.
                    if (result.Trim() != "ok")
                    {
                        throw new Exception(result);
                    }
                }
            }
            catch 
            { }
        }

        /// <summary>
        /// 插入预收付款单
        /// </summary>
        /// <param name="strRelBillID">订单编号</param>
        /// <param name="iRelBillType">单据类型：1销售入库单，2销售出库单，3采购入库单，4采购出库单, 5零售出库单。
        /// 6零售退货,7盘点报损单，8组装单,9销售退货 10采购退货</param>
        /// <param name="strEmployeeID">销售员账户</param>
        /// <param name="strEnterpriseID">客户账户</param>
        /// <param name="iPayType">付款方式：0预付款,1现金,2网上支付,3银行汇款,4邮政汇款/电汇,5邮政网络转帐</param>
        /// <param name="strBkID">银行/平台账户</param>
        /// <param name="dec">收付款金额</param>
        /// <param name="strRemark">备注</param>
        /// <param name="bIsMsg">是否提示消息</param>
        public static void addPreRecPayBill(string strRelBillID, int iRelBillType,string strEmployeeID,
            string strEnterpriseID, int iPayType, string strBkID, decimal dec,string strRemark, bool bIsMsg)
        {
            try
            {
                // Same service and credential setup as updatePayStatus; only the remote method
                // name and arguments differ.
                string strJxcUrl = (HttpContext.Current.Application["Jxcurl"] ?? "").ToString();
                if (!String.IsNullOrEmpty(strJxcUrl))
                {
                    strJxcUrl += "/server/ordersMgr.asmx";
                    string adminID = (HttpContext.Current.Application["Jxcadmin"] ?? "").ToString(); //进销存接口账户
                    string pwd = (HttpContext.Current.Application["Jxcpwd"] ?? "").ToString(); //进销存接口密码
                    string jxcDLL = "Office.UI.server";
                    string jxcClass = "ordersMgr";
                    string jxcMethod = "addPreRecPayBill";

                    ExecuteWebServer exe = new ExecuteWebServer(strJxcUrl, jxcDLL, jxcClass);
                    // The argument order follows the parameter list of this method, with the two
                    // credentials placed first.
                    object[] args = new object[] { adminID, pwd, strRelBillID, iRelBillType, strEmployeeID, 
                        strEnterpriseID, iPayType, strBkID,dec, strRemark, bIsMsg };
                    string result = exe.ExecutMethod(jxcMethod, args).ToString();
                    // As in updatePayStatus, a non-"ok" reply is thrown and then swallowed by the
                    // empty catch, so the caller gets no sign of failure.
                    if (result.Trim() != "ok")
                    {
                        throw new Exception(result);
                    }
                }
            }
            catch 
            { }
        }

        /// <summary>
        /// 新增收付款单
        /// </summary>
        /// <param name="strRelBillID">订单编号</param>
        /// <param name="iRelBillType">单据类型：1销售入库单，2销售出库单，3采购入库单，4采购出库单, 5零售出库单。
        /// 6零售退货,7盘点报损单，8组装单,9销售退货 10采购退货</param>
        /// <param name="strEmployeeID">销售员账户</param>
        /// <param name="strEnterpriseID">客户账户</param>
        /// <param name="iPayType">付款方式：0预付款,1现金,2网上支付,3银行汇款,4邮政汇款/电汇,5邮政网络转帐</param>
        /// <param name="strBkID">银行/平台账户</param>
        /// <param name="dec">收付款金额</param>
        /// <param name="strRemark">备注</param>
        /// <param name="bIsMsg">是否提示消息</param>
        public static void addRecPayBill(string strRelBillID, int iRelBillType, string strEmployeeID,
            string strEnterpriseID, int iPayType, string strBkID, decimal dec,string strRemark, bool bIsMsg)
        {
            try
            {
                // Same setup as the two helpers above, except that the catch below passes errors
                // on to the caller.
                string strJxcUrl = (HttpContext.Current.Application["Jxcurl"] ?? "").ToString();
                if (!String.IsNullOrEmpty(strJxcUrl))
                {
                    strJxcUrl += "/server/ordersMgr.asmx";
                    string adminID = (HttpContext.Current.Application["Jxcadmin"] ?? "").ToString(); //进销存接口账户
                    string pwd = (HttpContext.Current.Application["Jxcpwd"] ?? "").ToString(); //进销存接口密码
                    string jxcDLL = "Office.UI.server";
                    string jxcClass = "ordersMgr";
                    string jxcMethod = "addRecPayBill";

                    ExecuteWebServer exe = new ExecuteWebServer(strJxcUrl, jxcDLL, jxcClass);
                    object[] args = new object[] { adminID, pwd, strRelBillID, iRelBillType, strEmployeeID, 
                        strEnterpriseID, iPayType, strBkID,dec, strRemark, bIsMsg };
                    // The call and the reply test match addPreRecPayBill, but the remote method is
                    // addRecPayBill.
                    string result = exe.ExecutMethod(jxcMethod, args).ToString();
                    if (result.Trim() != "ok")
                    {
                        throw new Exception(result);
                    }
                }
            }
            catch (Exception ex)
            { 
                // A reply other than "ok", or any failure in the call, reaches the caller as an
                // exception instead of being swallowed.
                throw ex;
            }
            
        }

        /// <summary>
        /// 作废订单/单据
        /// </summary>
        /// <param name="strBillID">单据编号</param>
        /// <param name="iGatherStatus">收付款状态：0未收/付款，1已预收/付款，2应收/付款部分，3已收/付款</param>
        /// <param name="iBillStatus">单据状态：0正常，1已删除，2已作废，3未审核，4已审核</param>
        public static void updateStatus(string strBillID, int iGatherStatus, int iBillStatus, bool bIsOrder)
        {
            try
            {
                // Sends the gather status, bill status and order flag for one bill to the remote
                // updateStatus method.
                string strJxcUrl = (HttpContext.Current.Application["Jxcurl"] ?? "").ToString();
                if (!String.IsNullOrEmpty(strJxcUrl))
                {
                    strJxcUrl += "/server/ordersMgr.asmx";
                    string adminID = (HttpContext.Current.Application["Jxcadmin"] ?? "").ToString(); //进销存接口账户
                    string pwd = (HttpContext.Current.Application["Jxcpwd"] ?? "").ToString(); //进销存接口密码
                    string jxcDLL = "Office.UI.server";
                    string jxcClass = "ordersMgr";
                    string jxcMethod = "updateStatus";

                    ExecuteWebServer exe = new ExecuteWebServer(strJxcUrl, jxcDLL, jxcClass);
                    object[] args = new object[] { adminID, pwd, strBillID, iGatherStatus, iBillStatus, bIsOrder };
                    string result = exe.ExecutMethod(jxcMethod, args).ToString();
                    // A non-"ok" reply is thrown and then rethrown below, so failures reach the
                    // caller.
                    if (result.Trim() != "ok")
                    {
                        throw new Exception(result);
                    }
                }
            }
            catch (Exception ex)
            { 
                throw ex;
            }
            
        }

        /// <summary>
        /// 导出进销存
        /// 根据会员账户导入相应单位信息
        /// </summary>
        /// <param name="strEnterpriseID">单位编号</param>
        /// <param name="strEnterpriseName">单位名称</param>
        /// <param name="strEnterpriseTel">单位电话</param>
        /// <param name="strEnterpriseFax">单位传真</param>
        /// <param name="strLinkmanEmail">业务联系人Email</param>
        /// <param name="strCountry">国家</param>
        /// <param name="strState">省份</param>
        /// <param name="strDistrict">城区地带</param>
        /// <param name="strEnterpriseAddr">单位地址</param>
        /// <param name="strPostalCode">邮编</param>
        /// <param name="iCreditTerm">账期天数</param>
        /// <param name="iGrade">会员等级：0零售商，1批发商，2供应商，3零售驿站</param>
        /// <param name="strRemark">备注</param>
        /// <param name="bIsMsg">是否提示信息</param>
        public static bool exportJxc(string strEnterpriseID, string strEnterpriseName, string strEnterpriseTel, string strEnterpriseFax,
            string strLinkmanEmail, string strCountry, string strState, string strDistrict, string strEnterpriseAddr, 
            string strPostalCode, int iCreditTerm, int iGrade,string strRemark, bool bIsMsg)
        { 
            // The result is false only when no Jxcurl is configured; otherwise the method returns
            // true or throws.
            bool bResult = false;

            // The incoming fields are URL-decoded before sending, so callers pass them in
            // URL-encoded form; plain text without "%" or "+" passes through unchanged.
            strEnterpriseID = HttpContext.Current.Server.UrlDecode(strEnterpriseID);
            strEnterpriseName = HttpContext.Current.Server.UrlDecode(strEnterpriseName);
            strEnterpriseTel = HttpContext.Current.Server.UrlDecode(strEnterpriseTel);
            strEnterpriseFax = HttpContext.Current.Server.UrlDecode(strEnterpriseFax);
            strLinkmanEmail = HttpContext.Current.Server.UrlDecode(strLinkmanEmail);
            strCountry= HttpContext.Current.Server.UrlDecode(strCountry);
            strState = HttpContext.Current.Server.UrlDecode(strState);
            strDistrict = HttpContext.Current.Server.UrlDecode(strDistrict);
            strEnterpriseAddr = HttpContext.Current.Server.UrlDecode(strEnterpriseAddr);
            strPostalCode = HttpContext.Current.Server.UrlDecode(strPostalCode);
            strRemark = HttpContext.Current.Server.UrlDecode(strRemark);

            // The credentials are URL-encoded here, unlike in the order helpers above, which send
            // them as stored.
            string adminID = HttpContext.Current.Server.UrlEncode((HttpContext.Current.Application["Jxcadmin"] ?? "").ToString()); //进销存接口账户
            string pwd = HttpContext.Current.Server.UrlEncode((HttpContext.Current.Application["Jxcpwd"] ?? "").ToString()); //进销存接口密码
            string strJxcUrl = (HttpContext.Current.Application["Jxcurl"] ?? "").ToString();

            // The configuration is checked before the try block, so a missing URL returns false
            // instead of throwing.
            if (String.IsNullOrEmpty(strJxcUrl))
                return false;

            try
            {
                // Members go to the memberMgr service and its addMember method rather than
                // ordersMgr.
                strJxcUrl += "/server/memberMgr.asmx";
                string jxcDLL = "Office.UI.server";
                string jxcClass = "memberMgr";
                string jxcMethod = "addMember";

                ExecuteWebServer exe = new ExecuteWebServer(strJxcUrl, jxcDLL, jxcClass);
                object[] args = new object[] { adminID, pwd, strEnterpriseID, strEnterpriseName, strEnterpriseTel, 
                    strEnterpriseFax, strLinkmanEmail, strCountry, strState, strDistrict, 
                    strEnterpriseAddr, strPostalCode,iCreditTerm, iGrade, strRemark, bIsMsg };
                string result = exe.ExecutMethod(jxcMethod, args).ToString();
                // The reply is compared exactly, with no Trim, so "ok" followed by whitespace
                // counts as a failure here and is thrown as the error text.
                if (result == "ok")
                {
                    bResult = true;
                }
                else
                    throw new Exception(result); 
            }
            catch (Exception ex)
            { 
                throw ex;
            }

            // Reached only after a successful call or when bResult stays at its initial value.
            return bResult;
        }

        /// <summary>
        /// 增加新订单
        /// </summary>
        /// <returns></returns>
        public static string addOrder(string strBillID, string strEnterpriseID,
            int iPayType, string strBkID, string strCountry, string strState, string strCity, string strDistrict,
            string strReceiverAddr, string strPostalCode, string strReceiver, string strReceiverMobi,
            string strEmail, string strInvoiceTitle, string strInvoiceContent,
            string strReceiverTel, string strDeliveryType, decimal decTrafficFee, decimal decDiscountSum,
            string strRemark, string strInvoiceID, int iInvoiceType, string strStoreName, decimal dGetherSum,
            int iGatherStatus,bool bIsMsg, List<Shop.Model.OrderProducts> listPro)
        {
            // The returned string gathers the error replies; an empty string means every call
            // returned "ok", or that no Jxcurl is configured.
            string strResult = string.Empty;

            string strJxcUrl = (HttpContext.Current.Application["Jxcurl"] ?? "").ToString();
            // Without a configured URL, nothing is sent and the empty result reads as success to
            // the caller.
            if (!String.IsNullOrEmpty(strJxcUrl))
            {
                strJxcUrl += "/server/ordersMgr.asmx";
                try
                {
                    string jxcDLL = "Office.UI.server";
                    string jxcClass = "ordersMgr";
                    string jxcMethod = "insertOrder";

                    // As in exportJxc, the credentials are URL-encoded before being sent.
                    string adminID = HttpContext.Current.Server.UrlEncode((HttpContext.Current.Application["Jxcadmin"] ?? "").ToString()); //进销存接口账户
                    string pwd = HttpContext.Current.Server.UrlEncode((HttpContext.Current.Application["Jxcpwd"] ?? "").ToString()); //进销存接口密码
                    ExecuteWebServer exe = new ExecuteWebServer(strJxcUrl, jxcDLL, jxcClass);
                    // The argument order must match the remote insertOrder parameters:
                    // credentials, bill ID, customer, payment, address and invoice fields, fees,
                    // gather sum and status, then the message flag.
                    object[] args = new object[] {adminID,pwd,strBillID, strEnterpriseID, iPayType,
                    strBkID,  strCountry,  strState,  strCity,strDistrict,  strReceiverAddr,
                    strPostalCode,  strReceiver,  strReceiverMobi,  strEmail,  strInvoiceTitle, 
                    strInvoiceContent, strReceiverTel,  strDeliveryType,decTrafficFee,
                     decDiscountSum,  strRemark,  strInvoiceID,  iInvoiceType,
                    strStoreName, dGetherSum,iGatherStatus,bIsMsg};

                    string result = exe.ExecutMethod(jxcMethod, args).ToString();
                    // The order header is sent first; line items are only sent when the header
                    // reply is "ok".
                    if (result.Trim() != "ok")//订单头有问题
                    {
                        // A rejected header adds a line break and the reply, then the bill ID with
                        // a trailing comma, and the product lines are skipped.
                        strResult += "\r\n"+result;
                        strResult += strBillID + ",";
                    }
                    else//处理订单明细
                    {
                        // The same ExecuteWebServer instance is reused for the line items, with
                        // the method name switched to insertOrderProducts.
                        jxcMethod = "insertOrderProducts";
                        string billID = strBillID;

                        // One remote call per product; an empty list sends only the header.
                        foreach (Shop.Model.OrderProducts item in listPro)
                        {
                            string productID = item.ProductID;
                            decimal dPrice = item.BuyPrice;
                            double dBuyQty = item.BuyQty;
                            double dAvaQty = 0;
                            double dLocalQty = 0;
                            // Every line is sent with the currency fixed to "USD" and with
                            // available and local quantities of 0; only product ID, price and
                            // bought quantity come from the item.
                            string strCurrency = "USD";
                            object[] args1 = new object[] {adminID,pwd,billID, productID, strCurrency,
                        dPrice,dBuyQty, dAvaQty,dLocalQty};

                            result = exe.ExecutMethod(jxcMethod, args1).ToString();
                            // A rejected line adds its reply to the result and the loop goes on,
                            // so one failed line does not stop the others; lines already accepted
                            // stay on the remote side.
                            if (result.Trim() != "ok")
                            {
                                strResult += "\r\n" + result; 
                            }
                        }
                    }
                }
                catch (Exception ex)
                { 
                    throw ex;
                }
            }
            // Exceptions from either stage propagate through the rethrow above; only "not ok"
            // replies are returned in this string.
            return strResult;
        }

        //转义SQL字符串中的单引号
        private static string sqlEscape(string strValue)
        {
            // Doubling each single quote keeps the value inside the quoted SQL literal: O'Brien
            // becomes O''Brien. A null value returns null, which string concatenation in the
            // callers turns into an empty literal.
            return strValue == null ? null : strValue.Replace("'", "''");
        }

    }//end class
}
