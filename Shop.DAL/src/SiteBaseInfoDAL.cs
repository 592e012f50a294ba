/**********************************************
文 件 名: SiteBaseInfoDAL.cs
功能描述: shop_siteBaseInfo数据访问DAL层
生成日期: 2015/6/2 星期二
**********************************************/
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;
using Common.Utility;
using Shop.Model;
using Shop.IDAL;

namespace Shop.DAL
{
    /// <summary>
    /// Reads and writes rows of the shop_siteBaseInfo table for SiteBaseInfo objects, and most
    /// operations come as a plain overload and a second one bound to the caller's
    /// TransactionManager. Each write builds its SQL text, binds one SqlParameter per column in a
    /// fixed order, turns null values into DBNull and hands the command to SqlHelper, passing
    /// p_trans.Trans when a transaction is given. Reads select the same 23 columns in one fixed
    /// order, and FillEntity maps them back by position, so every select list and both FillEntity
    /// methods must change together. Failures inside each method's try block are rethrown as
    /// DALException with the server's message and, in most methods, the SQL text.
    /// </summary>
    public class SiteBaseInfoDAL : ISiteBaseInfo
    {
		#region 写入接口
        /// <summary>
        /// 数据层单个添加数据方法(可抛错)
        /// </summary>
        /// <param name="entity">数据对象</param>
        /// <returns>如果成功，返回大于0 (成功插入记录数)，如果失败则返回0,否则抛异常</returns>
        public int Insert(SiteBaseInfo entity)
        {
			// Receives whatever count SqlHelper.ExecuteNonQuery reports for the insert, and is
			// returned only when that call finishes without throwing.
			int iRet = 0;

            // GUIDCode is not in the column list, so its value is left to the table's own
            // definition; the entity's GUIDCode is neither sent nor filled in after the insert.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into shop_siteBaseInfo(");
            strSql.Append("websiteName,siteURL,logoURL,currencyName,currencySymbol,currencyText,shopAddress,shopTel,shopMobi,shopZip,shopEmail,shopICP,openValidateCode,openCoupon,openMagnify,openDiscount,siteFooter,promptAgain,jxcUrl,adminID,adminPwd,isMessage");
            strSql.Append(")");
            strSql.Append(" values (");
            // Each @name here must match a SqlParameter name below, and the column list and value
            // list must line up one to one, 22 entries each; a column added to one list and not
            // the other makes the server reject the statement.
            strSql.Append("@websiteName,@siteURL,@logoURL,@currencyName,@currencySymbol,@currencyText,@shopAddress,@shopTel,@shopMobi,@shopZip,@shopEmail,@shopICP,@openValidateCode,@openCoupon,@openMagnify,@openDiscount,@siteFooter,@promptAgain,@jxcUrl,@adminID,@adminPwd,@isMessage)");

            // Array positions matter only to the value assignments that follow: index 0 is
            // @websiteName and index 21 is @isMessage. Adding a column means inserting a
            // SqlParameter here and shifting every later index in the assignments.
            SqlParameter[] parameters = {
					new SqlParameter("@websiteName", SqlDbType.NVarChar),
					new SqlParameter("@siteURL", SqlDbType.VarChar),
					new SqlParameter("@logoURL", SqlDbType.VarChar),
					new SqlParameter("@currencyName", SqlDbType.NVarChar),
					new SqlParameter("@currencySymbol", SqlDbType.NVarChar),
					new SqlParameter("@currencyText", SqlDbType.VarChar),
					new SqlParameter("@shopAddress", SqlDbType.NVarChar),
					new SqlParameter("@shopTel", SqlDbType.VarChar),
					new SqlParameter("@shopMobi", SqlDbType.VarChar),
					new SqlParameter("@shopZip", SqlDbType.VarChar),
					new SqlParameter("@shopEmail", SqlDbType.VarChar),
					new SqlParameter("@shopICP", SqlDbType.VarChar),
					new SqlParameter("@openValidateCode", SqlDbType.Bit),
					new SqlParameter("@openCoupon", SqlDbType.Bit),
					new SqlParameter("@openMagnify", SqlDbType.Bit),
					new SqlParameter("@openDiscount", SqlDbType.Bit),
					new SqlParameter("@siteFooter", SqlDbType.NText),
					new SqlParameter("@promptAgain", SqlDbType.Bit),
					new SqlParameter("@jxcUrl", SqlDbType.NVarChar),
					new SqlParameter("@adminID", SqlDbType.VarChar),
					new SqlParameter("@adminPwd", SqlDbType.VarChar),
					new SqlParameter("@isMessage", SqlDbType.Bit)};
            // Values are copied in the order the array was declared; for example parameters[12] is
            // @openValidateCode and receives entity.OpenValidateCode, the first of the Bit
            // parameters.
            parameters[0].Value = entity.WebsiteName;
            parameters[1].Value = entity.SiteURL;
            parameters[2].Value = entity.LogoURL;
            parameters[3].Value = entity.CurrencyName;
            parameters[4].Value = entity.CurrencySymbol;
            parameters[5].Value = entity.CurrencyText;
            parameters[6].Value = entity.ShopAddress;
            parameters[7].Value = entity.ShopTel;
            parameters[8].Value = entity.ShopMobi;
            parameters[9].Value = entity.ShopZip;
            parameters[10].Value = entity.ShopEmail;
            parameters[11].Value = entity.ShopICP;
            parameters[12].Value = entity.OpenValidateCode;
            parameters[13].Value = entity.OpenCoupon;
            parameters[14].Value = entity.OpenMagnify;
            parameters[15].Value = entity.OpenDiscount;
            parameters[16].Value = entity.SiteFooter;
            parameters[17].Value = entity.PromptAgain;
            parameters[18].Value = entity.JxcUrl;
            parameters[19].Value = entity.AdminID;
            parameters[20].Value = entity.AdminPwd;
            parameters[21].Value = entity.IsMessage;
            // ADO.NET treats a parameter whose Value is null as not supplied and the command
            // fails, so every null property, such as a SiteFooter that was never set, is replaced
            // by DBNull and stored as SQL NULL.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                // Runs outside any transaction through the SqlHelper overload that takes only the
                // text and parameters; the count it returns becomes the method's result.
                iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string msg = String.Empty;
                // The message joins the server's error text with the full SQL text; parameter
                // values are not included, so the statement alone does not show which entity
                // failed.
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }

            return iRet;
        }

        /// <summary>
        /// 插入数据(批量)(可抛错)
        /// </summary>
        /// <param name="entityList">数据对象集合</param>
        /// <returns>如果成功，返回大于0 (成功插入记录数)，否则抛异常</returns>
        public int Insert(List<SiteBaseInfo> entityList)
        {
            // Counts entities whose insert call returned without throwing, not the rows SqlHelper
            // reports; three entities inserted cleanly give 3, and an empty list gives 0.
            int iRet = 0;
            StringBuilder strSql;
            SqlParameter[] parameters;

            // Each entity is sent as its own statement. When one of them fails, the loop stops
            // with a DALException, and nothing here removes the rows written by earlier
            // iterations, so a list of five failing on the third leaves two new rows.
            foreach (SiteBaseInfo entity in entityList)
            {
                // The SQL text and the parameter array are built afresh for every entity, so no
                // SqlParameter instance is shared between two calls to SqlHelper.
                strSql = new StringBuilder();
                strSql.Append("insert into shop_siteBaseInfo(");
                strSql.Append("websiteName,siteURL,logoURL,currencyName,currencySymbol,currencyText,shopAddress,shopTel,shopMobi,shopZip,shopEmail,shopICP,openValidateCode,openCoupon,openMagnify,openDiscount,siteFooter,promptAgain,jxcUrl,adminID,adminPwd,isMessage");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@websiteName,@siteURL,@logoURL,@currencyName,@currencySymbol,@currencyText,@shopAddress,@shopTel,@shopMobi,@shopZip,@shopEmail,@shopICP,@openValidateCode,@openCoupon,@openMagnify,@openDiscount,@siteFooter,@promptAgain,@jxcUrl,@adminID,@adminPwd,@isMessage)");

                // Same layout as the single-row Insert: index 0 is @websiteName through index 21
                // @isMessage, and any change there has to be repeated here.
                parameters = new SqlParameter[] {
					new SqlParameter("@websiteName", SqlDbType.NVarChar),
					new SqlParameter("@siteURL", SqlDbType.VarChar),
					new SqlParameter("@logoURL", SqlDbType.VarChar),
					new SqlParameter("@currencyName", SqlDbType.NVarChar),
					new SqlParameter("@currencySymbol", SqlDbType.NVarChar),
					new SqlParameter("@currencyText", SqlDbType.VarChar),
					new SqlParameter("@shopAddress", SqlDbType.NVarChar),
					new SqlParameter("@shopTel", SqlDbType.VarChar),
					new SqlParameter("@shopMobi", SqlDbType.VarChar),
					new SqlParameter("@shopZip", SqlDbType.VarChar),
					new SqlParameter("@shopEmail", SqlDbType.VarChar),
					new SqlParameter("@shopICP", SqlDbType.VarChar),
					new SqlParameter("@openValidateCode", SqlDbType.Bit),
					new SqlParameter("@openCoupon", SqlDbType.Bit),
					new SqlParameter("@openMagnify", SqlDbType.Bit),
					new SqlParameter("@openDiscount", SqlDbType.Bit),
					new SqlParameter("@siteFooter", SqlDbType.NText),
					new SqlParameter("@promptAgain", SqlDbType.Bit),
					new SqlParameter("@jxcUrl", SqlDbType.NVarChar),
					new SqlParameter("@adminID", SqlDbType.VarChar),
					new SqlParameter("@adminPwd", SqlDbType.VarChar),
					new SqlParameter("@isMessage", SqlDbType.Bit)};
                parameters[0].Value = entity.WebsiteName;
                parameters[1].Value = entity.SiteURL;
                parameters[2].Value = entity.LogoURL;
                parameters[3].Value = entity.CurrencyName;
                parameters[4].Value = entity.CurrencySymbol;
                parameters[5].Value = entity.CurrencyText;
                parameters[6].Value = entity.ShopAddress;
                parameters[7].Value = entity.ShopTel;
                parameters[8].Value = entity.ShopMobi;
                parameters[9].Value = entity.ShopZip;
                parameters[10].Value = entity.ShopEmail;
                parameters[11].Value = entity.ShopICP;
                parameters[12].Value = entity.OpenValidateCode;
                parameters[13].Value = entity.OpenCoupon;
                parameters[14].Value = entity.OpenMagnify;
                parameters[15].Value = entity.OpenDiscount;
                parameters[16].Value = entity.SiteFooter;
                parameters[17].Value = entity.PromptAgain;
                parameters[18].Value = entity.JxcUrl;
                parameters[19].Value = entity.AdminID;
                parameters[20].Value = entity.AdminPwd;
                parameters[21].Value = entity.IsMessage;
                // Nulls become DBNull for the same reason as in the single-row Insert; without
                // this a null property makes the whole batch stop at that entity.
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    // The affected-row count is discarded; the counter only moves when this call
                    // returns, so the result counts entities attempted successfully rather than
                    // rows reported.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iRet++;
                }
                catch (Exception e)
                {
                    string msg = string.Empty;
                    msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    // The fully qualified name resolves to the same DALException type thrown
                    // elsewhere through the Common.Utility using directive.
                    throw new Common.Utility.DALException(msg);
                }
            }

            return iRet;
        }

        /// <summary>
        /// 数据层事务添加数据(单个)方法(可抛错)
        /// </summary>
        /// <param name="p_trans">事务处理器</param>
        /// <param name="entity">数据对象</param>
        /// <returns>如果成功，返回大于0 (成功插入记录数)，如果失败则返回0,否则抛异常</returns>
        public int Insert(TransactionManager p_trans, SiteBaseInfo entity)
        {
			// Same statement and bindings as the plain single-row Insert, but the command joins
			// the caller's transaction, so the row becomes permanent only if the caller commits
			// p_trans.
			int iRet = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into shop_siteBaseInfo(");
            strSql.Append("websiteName,siteURL,logoURL,currencyName,currencySymbol,currencyText,shopAddress,shopTel,shopMobi,shopZip,shopEmail,shopICP,openValidateCode,openCoupon,openMagnify,openDiscount,siteFooter,promptAgain,jxcUrl,adminID,adminPwd,isMessage");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@websiteName,@siteURL,@logoURL,@currencyName,@currencySymbol,@currencyText,@shopAddress,@shopTel,@shopMobi,@shopZip,@shopEmail,@shopICP,@openValidateCode,@openCoupon,@openMagnify,@openDiscount,@siteFooter,@promptAgain,@jxcUrl,@adminID,@adminPwd,@isMessage)");

            SqlParameter[] parameters = {
					new SqlParameter("@websiteName", SqlDbType.NVarChar),
					new SqlParameter("@siteURL", SqlDbType.VarChar),
					new SqlParameter("@logoURL", SqlDbType.VarChar),
					new SqlParameter("@currencyName", SqlDbType.NVarChar),
					new SqlParameter("@currencySymbol", SqlDbType.NVarChar),
					new SqlParameter("@currencyText", SqlDbType.VarChar),
					new SqlParameter("@shopAddress", SqlDbType.NVarChar),
					new SqlParameter("@shopTel", SqlDbType.VarChar),
					new SqlParameter("@shopMobi", SqlDbType.VarChar),
					new SqlParameter("@shopZip", SqlDbType.VarChar),
					new SqlParameter("@shopEmail", SqlDbType.VarChar),
					new SqlParameter("@shopICP", SqlDbType.VarChar),
					new SqlParameter("@openValidateCode", SqlDbType.Bit),
					new SqlParameter("@openCoupon", SqlDbType.Bit),
					new SqlParameter("@openMagnify", SqlDbType.Bit),
					new SqlParameter("@openDiscount", SqlDbType.Bit),
					new SqlParameter("@siteFooter", SqlDbType.NText),
					new SqlParameter("@promptAgain", SqlDbType.Bit),
					new SqlParameter("@jxcUrl", SqlDbType.NVarChar),
					new SqlParameter("@adminID", SqlDbType.VarChar),
					new SqlParameter("@adminPwd", SqlDbType.VarChar),
					new SqlParameter("@isMessage", SqlDbType.Bit)};
            parameters[0].Value = entity.WebsiteName;
            parameters[1].Value = entity.SiteURL;
            parameters[2].Value = entity.LogoURL;
            parameters[3].Value = entity.CurrencyName;
            parameters[4].Value = entity.CurrencySymbol;
            parameters[5].Value = entity.CurrencyText;
            parameters[6].Value = entity.ShopAddress;
            parameters[7].Value = entity.ShopTel;
            parameters[8].Value = entity.ShopMobi;
            parameters[9].Value = entity.ShopZip;
            parameters[10].Value = entity.ShopEmail;
            parameters[11].Value = entity.ShopICP;
            parameters[12].Value = entity.OpenValidateCode;
            parameters[13].Value = entity.OpenCoupon;
            parameters[14].Value = entity.OpenMagnify;
            parameters[15].Value = entity.OpenDiscount;
            parameters[16].Value = entity.SiteFooter;
            parameters[17].Value = entity.PromptAgain;
            parameters[18].Value = entity.JxcUrl;
            parameters[19].Value = entity.AdminID;
            parameters[20].Value = entity.AdminPwd;
            parameters[21].Value = entity.IsMessage;
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                // CommandType.Text tells SqlHelper the string is SQL text and not a stored
                // procedure name; the transaction object supplies the connection the command runs
                // on.
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string msg = String.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                // Nothing is rolled back here; after this exception the caller still owns p_trans
                // and decides whether to roll it back or commit the work done so far.
                throw new DALException(msg);
            }

            return iRet;
        }

        /// <summary>
        /// 事务插入数据(批量)(可抛错)
        /// </summary>
        /// <param name="p_trans">事务处理器</param>
        /// <param name="entityList">数据对象集合</param>
        /// <returns>如果成功，返回大于0 (成功插入记录数)，否则抛异常</returns>
        public int Insert(TransactionManager p_trans, List<SiteBaseInfo> entityList)
        {
            // All inserts share the caller's transaction, so a failure partway leaves the earlier
            // rows pending in that transaction, and a rollback by the caller discards the whole
            // batch.
            int iRet = 0;
            StringBuilder strSql;
            SqlParameter[] parameters;

            foreach (SiteBaseInfo entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("insert into shop_siteBaseInfo(");
                strSql.Append("websiteName,siteURL,logoURL,currencyName,currencySymbol,currencyText,shopAddress,shopTel,shopMobi,shopZip,shopEmail,shopICP,openValidateCode,openCoupon,openMagnify,openDiscount,siteFooter,promptAgain,jxcUrl,adminID,adminPwd,isMessage");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@websiteName,@siteURL,@logoURL,@currencyName,@currencySymbol,@currencyText,@shopAddress,@shopTel,@shopMobi,@shopZip,@shopEmail,@shopICP,@openValidateCode,@openCoupon,@openMagnify,@openDiscount,@siteFooter,@promptAgain,@jxcUrl,@adminID,@adminPwd,@isMessage)");

                // Rebuilt per entity exactly as in the non-transactional batch insert; the two
                // parameter lists must stay identical to the single-row Insert.
                parameters = new SqlParameter[] {
					new SqlParameter("@websiteName", SqlDbType.NVarChar),
					new SqlParameter("@siteURL", SqlDbType.VarChar),
					new SqlParameter("@logoURL", SqlDbType.VarChar),
					new SqlParameter("@currencyName", SqlDbType.NVarChar),
					new SqlParameter("@currencySymbol", SqlDbType.NVarChar),
					new SqlParameter("@currencyText", SqlDbType.VarChar),
					new SqlParameter("@shopAddress", SqlDbType.NVarChar),
					new SqlParameter("@shopTel", SqlDbType.VarChar),
					new SqlParameter("@shopMobi", SqlDbType.VarChar),
					new SqlParameter("@shopZip", SqlDbType.VarChar),
					new SqlParameter("@shopEmail", SqlDbType.VarChar),
					new SqlParameter("@shopICP", SqlDbType.VarChar),
					new SqlParameter("@openValidateCode", SqlDbType.Bit),
					new SqlParameter("@openCoupon", SqlDbType.Bit),
					new SqlParameter("@openMagnify", SqlDbType.Bit),
					new SqlParameter("@openDiscount", SqlDbType.Bit),
					new SqlParameter("@siteFooter", SqlDbType.NText),
					new SqlParameter("@promptAgain", SqlDbType.Bit),
					new SqlParameter("@jxcUrl", SqlDbType.NVarChar),
					new SqlParameter("@adminID", SqlDbType.VarChar),
					new SqlParameter("@adminPwd", SqlDbType.VarChar),
					new SqlParameter("@isMessage", SqlDbType.Bit)};
                parameters[0].Value = entity.WebsiteName;
                parameters[1].Value = entity.SiteURL;
                parameters[2].Value = entity.LogoURL;
                parameters[3].Value = entity.CurrencyName;
                parameters[4].Value = entity.CurrencySymbol;
                parameters[5].Value = entity.CurrencyText;
                parameters[6].Value = entity.ShopAddress;
                parameters[7].Value = entity.ShopTel;
                parameters[8].Value = entity.ShopMobi;
                parameters[9].Value = entity.ShopZip;
                parameters[10].Value = entity.ShopEmail;
                parameters[11].Value = entity.ShopICP;
                parameters[12].Value = entity.OpenValidateCode;
                parameters[13].Value = entity.OpenCoupon;
                parameters[14].Value = entity.OpenMagnify;
                parameters[15].Value = entity.OpenDiscount;
                parameters[16].Value = entity.SiteFooter;
                parameters[17].Value = entity.PromptAgain;
                parameters[18].Value = entity.JxcUrl;
                parameters[19].Value = entity.AdminID;
                parameters[20].Value = entity.AdminPwd;
                parameters[21].Value = entity.IsMessage;
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    // As in the plain batch, the row count is ignored and only a call that returns
                    // adds one to the result.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iRet++;
                }
                catch (Exception e)
                {
                    string msg = string.Empty;
                    msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new Common.Utility.DALException(msg);
                }
            }

            return iRet;
        }
        #endregion

		#region 修改接口
        /// <summary>
        /// 数据层更新(单个)数据方法(可抛错)
        /// </summary>
        /// <param name="entity">数据对象</param>
        /// <returns>如果成功，则返回更新大于0 (成功更新记录数) ，如果失败则返回0,否则抛异常</returns>
        public int Update(SiteBaseInfo entity)
        {
			// Overwrites all 22 data columns of the row whose GUIDCode matches, with no partial
			// update: text properties left null become NULL in the row, so an entity carrying only
			// WebsiteName would blank every other text column.
			int iRet = 0;

            StringBuilder strSql = new StringBuilder();
            // The double space after update is harmless to SQL Server; the statement reads update
            // shop_siteBaseInfo set col=@col, ... with no comma before the where clause.
            strSql.Append("update  shop_siteBaseInfo set ");
            strSql.Append("websiteName=@websiteName,");
            strSql.Append("siteURL=@siteURL,");
            strSql.Append("logoURL=@logoURL,");
            strSql.Append("currencyName=@currencyName,");
            strSql.Append("currencySymbol=@currencySymbol,");
            strSql.Append("currencyText=@currencyText,");
            strSql.Append("shopAddress=@shopAddress,");
            strSql.Append("shopTel=@shopTel,");
            strSql.Append("shopMobi=@shopMobi,");
            strSql.Append("shopZip=@shopZip,");
            strSql.Append("shopEmail=@shopEmail,");
            strSql.Append("shopICP=@shopICP,");
            strSql.Append("openValidateCode=@openValidateCode,");
            strSql.Append("openCoupon=@openCoupon,");
            strSql.Append("openMagnify=@openMagnify,");
            strSql.Append("openDiscount=@openDiscount,");
            strSql.Append("siteFooter=@siteFooter,");
            strSql.Append("promptAgain=@promptAgain,");
            strSql.Append("jxcUrl=@jxcUrl,");
            strSql.Append("adminID=@adminID,");
            strSql.Append("adminPwd=@adminPwd,");
            // The last assignment has no trailing comma, since the where clause follows directly;
            // a column added after it must move the comma accordingly.
            strSql.Append("isMessage=@isMessage");
            // Only rows whose GUIDCode equals the entity's key change; when none matches, the
            // statement still succeeds and the method returns 0.
            strSql.Append(" where GUIDCode=@GUIDCode ");

            // Unlike Insert, @GUIDCode sits at index 0, so every column parameter is one place
            // later than in Insert: @websiteName is index 1 and @isMessage is index 22. Decimal
            // matches the type FillEntity reads back with GetDecimal.
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@websiteName", SqlDbType.NVarChar),
					new SqlParameter("@siteURL", SqlDbType.VarChar),
					new SqlParameter("@logoURL", SqlDbType.VarChar),
					new SqlParameter("@currencyName", SqlDbType.NVarChar),
					new SqlParameter("@currencySymbol", SqlDbType.NVarChar),
					new SqlParameter("@currencyText", SqlDbType.VarChar),
					new SqlParameter("@shopAddress", SqlDbType.NVarChar),
					new SqlParameter("@shopTel", SqlDbType.VarChar),
					new SqlParameter("@shopMobi", SqlDbType.VarChar),
					new SqlParameter("@shopZip", SqlDbType.VarChar),
					new SqlParameter("@shopEmail", SqlDbType.VarChar),
					new SqlParameter("@shopICP", SqlDbType.VarChar),
					new SqlParameter("@openValidateCode", SqlDbType.Bit),
					new SqlParameter("@openCoupon", SqlDbType.Bit),
					new SqlParameter("@openMagnify", SqlDbType.Bit),
					new SqlParameter("@openDiscount", SqlDbType.Bit),
					new SqlParameter("@siteFooter", SqlDbType.NText),
					new SqlParameter("@promptAgain", SqlDbType.Bit),
					new SqlParameter("@jxcUrl", SqlDbType.NVarChar),
					new SqlParameter("@adminID", SqlDbType.VarChar),
					new SqlParameter("@adminPwd", SqlDbType.VarChar),
					new SqlParameter("@isMessage", SqlDbType.Bit)};
            // These assignments must stay aligned with the array above; shifting one would, for
            // instance, bind ShopTel to @shopAddress without any error, because both are plain
            // string parameters.
            parameters[0].Value = entity.GUIDCode;
            parameters[1].Value = entity.WebsiteName;
            parameters[2].Value = entity.SiteURL;
            parameters[3].Value = entity.LogoURL;
            parameters[4].Value = entity.CurrencyName;
            parameters[5].Value = entity.CurrencySymbol;
            parameters[6].Value = entity.CurrencyText;
            parameters[7].Value = entity.ShopAddress;
            parameters[8].Value = entity.ShopTel;
            parameters[9].Value = entity.ShopMobi;
            parameters[10].Value = entity.ShopZip;
            parameters[11].Value = entity.ShopEmail;
            parameters[12].Value = entity.ShopICP;
            parameters[13].Value = entity.OpenValidateCode;
            parameters[14].Value = entity.OpenCoupon;
            parameters[15].Value = entity.OpenMagnify;
            parameters[16].Value = entity.OpenDiscount;
            parameters[17].Value = entity.SiteFooter;
            parameters[18].Value = entity.PromptAgain;
            parameters[19].Value = entity.JxcUrl;
            parameters[20].Value = entity.AdminID;
            parameters[21].Value = entity.AdminPwd;
            parameters[22].Value = entity.IsMessage;
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                // The count SqlHelper reports is returned as is, so a caller can test for 0 to
                // learn that no row had this GUIDCode.
                iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string msg = String.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }

            return iRet;
        }

        /// <summary>
        /// 更新数据(批量)(可抛错)
        /// </summary>
        /// <param name="entityList">数据对象集合</param>
        /// <returns>如果成功，则返回更新大于0 (成功更新记录数) ，否则抛异常</returns>
        public int Update(List<SiteBaseInfo> entityList)
        {
            // The result counts statements that ran, not rows changed: an entity whose GUIDCode
            // matches no row still adds 1, so two entities, one with a stale key, return 2 while
            // only one row changed.
            int iRet = 0;

            StringBuilder strSql;
            SqlParameter[] parameters;

            // Each entity is updated by its own statement; a failure stops the loop, and rows
            // already updated in earlier iterations stay updated because no transaction is
            // involved.
            foreach (SiteBaseInfo entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("update  shop_siteBaseInfo set ");
                strSql.Append("websiteName=@websiteName,");
                strSql.Append("siteURL=@siteURL,");
                strSql.Append("logoURL=@logoURL,");
                strSql.Append("currencyName=@currencyName,");
                strSql.Append("currencySymbol=@currencySymbol,");
                strSql.Append("currencyText=@currencyText,");
                strSql.Append("shopAddress=@shopAddress,");
                strSql.Append("shopTel=@shopTel,");
                strSql.Append("shopMobi=@shopMobi,");
                strSql.Append("shopZip=@shopZip,");
                strSql.Append("shopEmail=@shopEmail,");
                strSql.Append("shopICP=@shopICP,");
                strSql.Append("openValidateCode=@openValidateCode,");
                strSql.Append("openCoupon=@openCoupon,");
                strSql.Append("openMagnify=@openMagnify,");
                strSql.Append("openDiscount=@openDiscount,");
                strSql.Append("siteFooter=@siteFooter,");
                strSql.Append("promptAgain=@promptAgain,");
                strSql.Append("jxcUrl=@jxcUrl,");
                strSql.Append("adminID=@adminID,");
                strSql.Append("adminPwd=@adminPwd,");
                strSql.Append("isMessage=@isMessage");
                strSql.Append(" where GUIDCode=@GUIDCode ");

                // Same layout as the single-row Update, with @GUIDCode at index 0; the where
                // clause depends on that slot receiving entity.GUIDCode.
                parameters = new SqlParameter[] {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@websiteName", SqlDbType.NVarChar),
					new SqlParameter("@siteURL", SqlDbType.VarChar),
					new SqlParameter("@logoURL", SqlDbType.VarChar),
					new SqlParameter("@currencyName", SqlDbType.NVarChar),
					new SqlParameter("@currencySymbol", SqlDbType.NVarChar),
					new SqlParameter("@currencyText", SqlDbType.VarChar),
					new SqlParameter("@shopAddress", SqlDbType.NVarChar),
					new SqlParameter("@shopTel", SqlDbType.VarChar),
					new SqlParameter("@shopMobi", SqlDbType.VarChar),
					new SqlParameter("@shopZip", SqlDbType.VarChar),
					new SqlParameter("@shopEmail", SqlDbType.VarChar),
					new SqlParameter("@shopICP", SqlDbType.VarChar),
					new SqlParameter("@openValidateCode", SqlDbType.Bit),
					new SqlParameter("@openCoupon", SqlDbType.Bit),
					new SqlParameter("@openMagnify", SqlDbType.Bit),
					new SqlParameter("@openDiscount", SqlDbType.Bit),
					new SqlParameter("@siteFooter", SqlDbType.NText),
					new SqlParameter("@promptAgain", SqlDbType.Bit),
					new SqlParameter("@jxcUrl", SqlDbType.NVarChar),
					new SqlParameter("@adminID", SqlDbType.VarChar),
					new SqlParameter("@adminPwd", SqlDbType.VarChar),
					new SqlParameter("@isMessage", SqlDbType.Bit)};
                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.WebsiteName;
                parameters[2].Value = entity.SiteURL;
                parameters[3].Value = entity.LogoURL;
                parameters[4].Value = entity.CurrencyName;
                parameters[5].Value = entity.CurrencySymbol;
                parameters[6].Value = entity.CurrencyText;
                parameters[7].Value = entity.ShopAddress;
                parameters[8].Value = entity.ShopTel;
                parameters[9].Value = entity.ShopMobi;
                parameters[10].Value = entity.ShopZip;
                parameters[11].Value = entity.ShopEmail;
                parameters[12].Value = entity.ShopICP;
                parameters[13].Value = entity.OpenValidateCode;
                parameters[14].Value = entity.OpenCoupon;
                parameters[15].Value = entity.OpenMagnify;
                parameters[16].Value = entity.OpenDiscount;
                parameters[17].Value = entity.SiteFooter;
                parameters[18].Value = entity.PromptAgain;
                parameters[19].Value = entity.JxcUrl;
                parameters[20].Value = entity.AdminID;
                parameters[21].Value = entity.AdminPwd;
                parameters[22].Value = entity.IsMessage;
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    // The returned count is dropped, which is why a key that matches nothing
                    // cannot be detected through this overload.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iRet++;
                }
                catch (Exception e)
                {
                    string msg = string.Empty;
                    msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new Common.Utility.DALException(msg);
                }
            }

            return iRet;
        }

        /// <summary>
        /// 数据层事务更新(单个)数据方法(可抛错)
        /// </summary>
        /// <param name="p_trans">事务处理器</param>
        /// <param name="entity">数据对象</param>
        /// <returns>如果成功，则返回更新大于0 (成功更新记录数) ，如果失败则返回0,否则抛异常</returns>
        public int Update(TransactionManager p_trans, SiteBaseInfo entity)
        {
			// Transaction-bound form of the single-row Update: the change is visible to other
			// sessions only after the caller commits p_trans, and the returned count still lets
			// the caller detect a missing key.
			int iRet = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  shop_siteBaseInfo set ");
            strSql.Append("websiteName=@websiteName,");
            strSql.Append("siteURL=@siteURL,");
            strSql.Append("logoURL=@logoURL,");
            strSql.Append("currencyName=@currencyName,");
            strSql.Append("currencySymbol=@currencySymbol,");
            strSql.Append("currencyText=@currencyText,");
            strSql.Append("shopAddress=@shopAddress,");
            strSql.Append("shopTel=@shopTel,");
            strSql.Append("shopMobi=@shopMobi,");
            strSql.Append("shopZip=@shopZip,");
            strSql.Append("shopEmail=@shopEmail,");
            strSql.Append("shopICP=@shopICP,");
            strSql.Append("openValidateCode=@openValidateCode,");
            strSql.Append("openCoupon=@openCoupon,");
            strSql.Append("openMagnify=@openMagnify,");
            strSql.Append("openDiscount=@openDiscount,");
            strSql.Append("siteFooter=@siteFooter,");
            strSql.Append("promptAgain=@promptAgain,");
            strSql.Append("jxcUrl=@jxcUrl,");
            strSql.Append("adminID=@adminID,");
            strSql.Append("adminPwd=@adminPwd,");
            strSql.Append("isMessage=@isMessage");
            strSql.Append(" where GUIDCode=@GUIDCode ");

            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@websiteName", SqlDbType.NVarChar),
					new SqlParameter("@siteURL", SqlDbType.VarChar),
					new SqlParameter("@logoURL", SqlDbType.VarChar),
					new SqlParameter("@currencyName", SqlDbType.NVarChar),
					new SqlParameter("@currencySymbol", SqlDbType.NVarChar),
					new SqlParameter("@currencyText", SqlDbType.VarChar),
					new SqlParameter("@shopAddress", SqlDbType.NVarChar),
					new SqlParameter("@shopTel", SqlDbType.VarChar),
					new SqlParameter("@shopMobi", SqlDbType.VarChar),
					new SqlParameter("@shopZip", SqlDbType.VarChar),
					new SqlParameter("@shopEmail", SqlDbType.VarChar),
					new SqlParameter("@shopICP", SqlDbType.VarChar),
					new SqlParameter("@openValidateCode", SqlDbType.Bit),
					new SqlParameter("@openCoupon", SqlDbType.Bit),
					new SqlParameter("@openMagnify", SqlDbType.Bit),
					new SqlParameter("@openDiscount", SqlDbType.Bit),
					new SqlParameter("@siteFooter", SqlDbType.NText),
					new SqlParameter("@promptAgain", SqlDbType.Bit),
					new SqlParameter("@jxcUrl", SqlDbType.NVarChar),
					new SqlParameter("@adminID", SqlDbType.VarChar),
					new SqlParameter("@adminPwd", SqlDbType.VarChar),
					new SqlParameter("@isMessage", SqlDbType.Bit)};
            parameters[0].Value = entity.GUIDCode;
            parameters[1].Value = entity.WebsiteName;
            parameters[2].Value = entity.SiteURL;
            parameters[3].Value = entity.LogoURL;
            parameters[4].Value = entity.CurrencyName;
            parameters[5].Value = entity.CurrencySymbol;
            parameters[6].Value = entity.CurrencyText;
            parameters[7].Value = entity.ShopAddress;
            parameters[8].Value = entity.ShopTel;
            parameters[9].Value = entity.ShopMobi;
            parameters[10].Value = entity.ShopZip;
            parameters[11].Value = entity.ShopEmail;
            parameters[12].Value = entity.ShopICP;
            parameters[13].Value = entity.OpenValidateCode;
            parameters[14].Value = entity.OpenCoupon;
            parameters[15].Value = entity.OpenMagnify;
            parameters[16].Value = entity.OpenDiscount;
            parameters[17].Value = entity.SiteFooter;
            parameters[18].Value = entity.PromptAgain;
            parameters[19].Value = entity.JxcUrl;
            parameters[20].Value = entity.AdminID;
            parameters[21].Value = entity.AdminPwd;
            parameters[22].Value = entity.IsMessage;
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                // Runs on p_trans.Trans; a failure leaves the transaction open for the caller to
                // roll back.
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string msg = String.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }

            return iRet;
        }

        /// <summary>
        /// 事务更新数据(批量)(可抛错)
        /// </summary>
        /// <param name="p_trans">事务处理器</param>
        /// <param name="entityList">数据对象集合</param>
        /// <returns>如果成功，则返回更新大于0 (成功更新记录数) ，否则抛异常</returns>
        public int Update(TransactionManager p_trans, List<SiteBaseInfo> entityList)
        {
            // Batch update inside the caller's transaction; as with the plain batch, the result
            // counts statements that ran, and a failure partway leaves earlier updates pending in
            // p_trans.
            int iRet = 0;

            StringBuilder strSql;
            SqlParameter[] parameters;

            foreach (SiteBaseInfo entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("update  shop_siteBaseInfo set ");
                strSql.Append("websiteName=@websiteName,");
                strSql.Append("siteURL=@siteURL,");
                strSql.Append("logoURL=@logoURL,");
                strSql.Append("currencyName=@currencyName,");
                strSql.Append("currencySymbol=@currencySymbol,");
                strSql.Append("currencyText=@currencyText,");
                strSql.Append("shopAddress=@shopAddress,");
                strSql.Append("shopTel=@shopTel,");
                strSql.Append("shopMobi=@shopMobi,");
                strSql.Append("shopZip=@shopZip,");
                strSql.Append("shopEmail=@shopEmail,");
                strSql.Append("shopICP=@shopICP,");
                strSql.Append("openValidateCode=@openValidateCode,");
                strSql.Append("openCoupon=@openCoupon,");
                strSql.Append("openMagnify=@openMagnify,");
                strSql.Append("openDiscount=@openDiscount,");
                strSql.Append("siteFooter=@siteFooter,");
                strSql.Append("promptAgain=@promptAgain,");
                strSql.Append("jxcUrl=@jxcUrl,");
                strSql.Append("adminID=@adminID,");
                strSql.Append("adminPwd=@adminPwd,");
                strSql.Append("isMessage=@isMessage");
                strSql.Append(" where GUIDCode=@GUIDCode ");

                parameters = new SqlParameter[] {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@websiteName", SqlDbType.NVarChar),
					new SqlParameter("@siteURL", SqlDbType.VarChar),
					new SqlParameter("@logoURL", SqlDbType.VarChar),
					new SqlParameter("@currencyName", SqlDbType.NVarChar),
					new SqlParameter("@currencySymbol", SqlDbType.NVarChar),
					new SqlParameter("@currencyText", SqlDbType.VarChar),
					new SqlParameter("@shopAddress", SqlDbType.NVarChar),
					new SqlParameter("@shopTel", SqlDbType.VarChar),
					new SqlParameter("@shopMobi", SqlDbType.VarChar),
					new SqlParameter("@shopZip", SqlDbType.VarChar),
					new SqlParameter("@shopEmail", SqlDbType.VarChar),
					new SqlParameter("@shopICP", SqlDbType.VarChar),
					new SqlParameter("@openValidateCode", SqlDbType.Bit),
					new SqlParameter("@openCoupon", SqlDbType.Bit),
					new SqlParameter("@openMagnify", SqlDbType.Bit),
					new SqlParameter("@openDiscount", SqlDbType.Bit),
					new SqlParameter("@siteFooter", SqlDbType.NText),
					new SqlParameter("@promptAgain", SqlDbType.Bit),
					new SqlParameter("@jxcUrl", SqlDbType.NVarChar),
					new SqlParameter("@adminID", SqlDbType.VarChar),
					new SqlParameter("@adminPwd", SqlDbType.VarChar),
					new SqlParameter("@isMessage", SqlDbType.Bit)};
                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.WebsiteName;
                parameters[2].Value = entity.SiteURL;
                parameters[3].Value = entity.LogoURL;
                parameters[4].Value = entity.CurrencyName;
                parameters[5].Value = entity.CurrencySymbol;
                parameters[6].Value = entity.CurrencyText;
                parameters[7].Value = entity.ShopAddress;
                parameters[8].Value = entity.ShopTel;
                parameters[9].Value = entity.ShopMobi;
                parameters[10].Value = entity.ShopZip;
                parameters[11].Value = entity.ShopEmail;
                parameters[12].Value = entity.ShopICP;
                parameters[13].Value = entity.OpenValidateCode;
                parameters[14].Value = entity.OpenCoupon;
                parameters[15].Value = entity.OpenMagnify;
                parameters[16].Value = entity.OpenDiscount;
                parameters[17].Value = entity.SiteFooter;
                parameters[18].Value = entity.PromptAgain;
                parameters[19].Value = entity.JxcUrl;
                parameters[20].Value = entity.AdminID;
                parameters[21].Value = entity.AdminPwd;
                parameters[22].Value = entity.IsMessage;
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    // Every entity's update joins the same transaction, so committing or rolling
                    // back p_trans affects all of them together.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iRet++;
                }
                catch (Exception e)
                {
                    string msg = string.Empty;
                    msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new Common.Utility.DALException(msg);
                }
            }

            return iRet;
        }
        #endregion

		#region 删除接口
        /// <summary>
        /// 数据层删除（单条）数据方法(可抛错)
        /// </summary>
        /// <param name="entity">数据对象</param>
        /// <returns>如果成功，则返回更新大于0 (成功更新记录数) ，如果失败则返回0,否则抛异常</returns>
        public int Delete(SiteBaseInfo entity)
        {
            // Removes by the entity's GUIDCode alone; every other property of the entity is
            // ignored.
            int iRet = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_siteBaseInfo ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode",entity.GUIDCode)
			};
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                // Returns the number of rows removed, 0 when no row had that GUIDCode.
                iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string msg = String.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }

            return iRet;
        }

        /// <summary>
        /// 数据层删除（单条）数据方法(可抛错)
        /// </summary>
        /// <param name="p_strKey">主键值</param>
        /// <returns>如果成功，则返回更新大于0 (成功更新记录数) ，如果失败则返回0,否则抛异常</returns>
        public int Delete(string p_strKey)
        {
            // The key arrives as text, so @GUIDCode becomes a string parameter and SQL Server
            // converts it for the comparison with GUIDCode; text that is not a number makes the
            // server raise a conversion error, which surfaces as DALException.
            int iRet = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_siteBaseInfo ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode",p_strKey)
			};
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                
            }
            catch (Exception e)
            {
                string msg = String.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }

            return iRet;
        }

        /// <summary>
        /// 数据层删除“多条“数据方法(可抛错)
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        /// <param name="parameters">Sql参数</param>
        /// <returns>如果成功，则返回删除大于0 (成功删除记录数) ，如果失败则返回0,否则抛异常</returns>
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
        {
            // p_strWhere is appended as given after " where ", so it must be a non-empty condition
            // over this table that refers by @name only to the parameters passed here; an empty
            // string leaves a bare where, which the server rejects.
            int iRet = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_siteBaseInfo ");
            // For example a condition of "websiteName=@n" with one SqlParameter named @n removes
            // every row with that name, and the result is how many went.
            strSql.Append(" where " + p_strWhere);

            // A params array is null only when the caller passes null explicitly; with no extra
            // arguments it is an empty array and the loop does nothing.
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        // The caller's own SqlParameter objects are changed in place, so one
                        // reused after this call keeps DBNull instead of null.
                        parameter.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string msg = String.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }

            return iRet;
        }

        /// <summary>
        /// 事务删除（单条）数据方法(可抛错)
        /// </summary>
        /// <param name="p_trans">事务处理器</param>
        /// <param name="entity">数据对象</param>
        /// <returns>如果成功，则返回删除大于0 (成功删除记录数) ，如果失败则返回0,否则抛异常</returns>
        public int Delete(TransactionManager p_trans, SiteBaseInfo entity)
        {
            // Transaction-bound delete by the entity's GUIDCode; the removal becomes permanent
            // only when the caller commits p_trans.
            int iRet = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_siteBaseInfo ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode",entity.GUIDCode)
			};
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string msg = String.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }

            return iRet;
        }

        /// <summary>
        /// 事务删除（单条）数据方法(可抛错)
        /// </summary>
        /// <param name="p_trans">事务处理器</param>
        /// <param name="p_strKey">主键值</param>
        /// <returns>如果成功，则返回删除大于0 (成功删除记录数) ，如果失败则返回0,否则抛异常</returns>
        public int Delete(TransactionManager p_trans, string p_strKey)
        {
            // Transaction-bound delete by a text key, with the same conversion and null-key
            // behaviour as the plain Delete(string).
            int iRet = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_siteBaseInfo ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode",p_strKey)
			};
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string msg = String.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }

            return iRet;
        }

        /// <summary>
        /// 事务数据层删除“多条“数据方法(可抛错)
        /// </summary>
        /// <param name="p_trans">事务处理器</param>
        /// <param name="p_strWhere">条件</param>
        /// <param name="parameters">Sql参数</param>
        /// <returns>如果成功，则返回删除大于0 (成功删除记录数) ，如果失败则返回0,否则抛异常</returns>
        public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
            // Transaction-bound delete by a caller-written condition; the same preconditions on
            // p_strWhere apply as in the plain overload.
            int iRet = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_siteBaseInfo ");
            strSql.Append(" where " + p_strWhere);

            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // Rows removed here stay visible to the transaction's own later reads as gone,
                // while other sessions see them until the commit.
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string msg = String.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }

            return iRet;
        }

        /// <summary>
        /// 删除数据(批量)(可抛错)
        /// </summary>
        /// <param name="entityList">数据对象集合</param>
        /// <returns>如果成功，则返回删除大于0 (成功删除记录数) ，否则抛异常</returns>
        public int Delete(List<SiteBaseInfo> entityList)
        {
            // Deletes one entity at a time by GUIDCode; the result counts calls that returned, so
            // an entity whose key is already gone still adds 1.
            int iRet = 0;

            StringBuilder strSql;
            SqlParameter[] parameters;

            // An empty list runs no statement and returns 0; on failure the rows removed in
            // earlier iterations stay removed.
            foreach (var entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("delete  shop_siteBaseInfo ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                parameters = new SqlParameter[] { 
                            new SqlParameter("@GUIDCode",entity.GUIDCode)
                        };
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iRet++;
                }
                catch (Exception e)
                {
                    string msg = string.Empty;
                    msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new Common.Utility.DALException(msg);
                }

            }

            return iRet;
        }

        /// <summary>
        /// 事务删除数据(批量)(可抛错)
        /// </summary>
        /// <param name="p_trans">事务处理器</param>
        /// <param name="entityList">数据对象集合</param>
        /// <returns>如果成功，则返回删除大于0 (成功删除记录数) ，否则抛异常</returns>
        public int Delete(TransactionManager p_trans, List<SiteBaseInfo> entityList)
        {
            // Same per-entity delete inside the caller's transaction, so the whole batch can be
            // undone by rolling back p_trans.
            int iRet = 0;

            StringBuilder strSql;
            SqlParameter[] parameters;

            foreach (var entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("delete  shop_siteBaseInfo ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                parameters = new SqlParameter[] { 
                            new SqlParameter("@GUIDCode",entity.GUIDCode)
                        };
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    // The row count from SqlHelper is not used; only the counter reflects progress
                    // through the list.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iRet++;
                }
                catch (Exception e)
                {
                    string msg = string.Empty;
                    msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new Common.Utility.DALException(msg);
                }

            }

            return iRet;
        }

        /// <summary>
        /// 数据层清空数据表数据
        /// </summary>
        /// <returns>如果成功，则返回删除大于0 (成功删除记录数) ，如果失败则返回0,否则抛异常</returns>
        public int Clear()
        {
            // Deletes every row, because no where clause is added; the result is the count
            // SqlHelper reports, 0 on a table that is already empty.
            int iRet = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_siteBaseInfo ");

            try
            {
                // null is passed as the parameter array because the statement has no placeholders.
                iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), null);
            }
            catch (Exception e)
            {
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }
            return iRet;
        }

        /// <summary>
        /// 事务数据层清空数据表数据
        /// </summary>
        /// <param name="p_trans">事务处理器</param>
        /// <returns>如果成功，则返回删除大于0 (成功删除记录数) ，如果失败则返回0,否则抛异常</returns>
        public int Clear(TransactionManager p_trans)
        {
            // Removes every row inside the caller's transaction; until the commit other sessions
            // still see the old rows.
            int iRet = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_siteBaseInfo ");

            try
            {
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), null);
            }
            catch (Exception e)
            {
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }
            return iRet;
        }
        #endregion

		#region 读取接口
        /// <summary>
        /// 填充实体对象
        /// </summary>
        /// <param name="entity">数据对象</param>
        /// <param name="rd">SqlDataReader</param>
        public void FillEntity(SiteBaseInfo entity, SqlDataReader rd)
        {
            // Advances to the first row without checking Read's result, so the caller must already
            // know a row exists; Find checks HasRows first. Any rows after the first are left
            // unread.
            rd.Read();

            // Ordinals 0 to 22 follow the select list used by Find, GUIDCode at 0 through
            // isMessage at 22; reordering that list without these indexes would misassign fields
            // or make GetString, GetDecimal or GetBoolean throw on a type mismatch.
            entity.GUIDCode = (rd[0] == DBNull.Value) ? 0 : rd.GetDecimal(0);
            // NULL text columns become "" and the rest are trimmed, so a stored value of "  Shop
            // " reads back as "Shop", and a later Update writes "" back rather than NULL.
            entity.WebsiteName = (rd[1] == DBNull.Value) ? "" : rd.GetString(1).Trim();
            entity.SiteURL = (rd[2] == DBNull.Value) ? "" : rd.GetString(2).Trim();
            entity.LogoURL = (rd[3] == DBNull.Value) ? "" : rd.GetString(3).Trim();
            entity.CurrencyName = (rd[4] == DBNull.Value) ? "" : rd.GetString(4).Trim();
            entity.CurrencySymbol = (rd[5] == DBNull.Value) ? "" : rd.GetString(5).Trim();
            entity.CurrencyText = (rd[6] == DBNull.Value) ? "" : rd.GetString(6).Trim();
            entity.ShopAddress = (rd[7] == DBNull.Value) ? "" : rd.GetString(7).Trim();
            entity.ShopTel = (rd[8] == DBNull.Value) ? "" : rd.GetString(8).Trim();
            entity.ShopMobi = (rd[9] == DBNull.Value) ? "" : rd.GetString(9).Trim();
            entity.ShopZip = (rd[10] == DBNull.Value) ? "" : rd.GetString(10).Trim();
            entity.ShopEmail = (rd[11] == DBNull.Value) ? "" : rd.GetString(11).Trim();
            entity.ShopICP = (rd[12] == DBNull.Value) ? "" : rd.GetString(12).Trim();
            // The && short-circuits, so GetBoolean runs only on a non-NULL bit, and a NULL reads
            // as false.
            entity.OpenValidateCode = (rd[13] != DBNull.Value && rd.GetBoolean(13));
            entity.OpenCoupon = (rd[14] != DBNull.Value && rd.GetBoolean(14));
            entity.OpenMagnify = (rd[15] != DBNull.Value && rd.GetBoolean(15));
            entity.OpenDiscount = (rd[16] != DBNull.Value && rd.GetBoolean(16));
            // siteFooter is bound as NText on writes; GetString reads it like the other text
            // columns.
            entity.SiteFooter = (rd[17] == DBNull.Value) ? "" : rd.GetString(17).Trim();
            entity.PromptAgain = (rd[18] != DBNull.Value && rd.GetBoolean(18));
            entity.JxcUrl = (rd[19] == DBNull.Value) ? "" : rd.GetString(19).Trim();
            entity.AdminID = (rd[20] == DBNull.Value) ? "" : rd.GetString(20).Trim();
            entity.AdminPwd = (rd[21] == DBNull.Value) ? "" : rd.GetString(21).Trim();
            entity.IsMessage = (rd[22] != DBNull.Value && rd.GetBoolean(22));
        }

        /// <summary>
        /// 填充实体对象集合
        /// </summary>
        /// <param name="entityList">数据对象集合</param>
        /// <param name="rd">SqlDataReader</param>
        public void FillEntity(List<SiteBaseInfo> entityList, SqlDataReader rd)
        {
            // Builds one new object per remaining row and appends it; zero rows add nothing, and
            // any items the list already held stay ahead of the new ones.
            while (rd.Read())
            {
                SiteBaseInfo entity = new SiteBaseInfo();

                // The same ordinal mapping as the single-object FillEntity; both methods must
                // change together with the select lists.
                entity.GUIDCode = (rd[0] == DBNull.Value) ? 0 : rd.GetDecimal(0);
                entity.WebsiteName = (rd[1] == DBNull.Value) ? "" : rd.GetString(1).Trim();
                entity.SiteURL = (rd[2] == DBNull.Value) ? "" : rd.GetString(2).Trim();
                entity.LogoURL = (rd[3] == DBNull.Value) ? "" : rd.GetString(3).Trim();
                entity.CurrencyName = (rd[4] == DBNull.Value) ? "" : rd.GetString(4).Trim();
                entity.CurrencySymbol = (rd[5] == DBNull.Value) ? "" : rd.GetString(5).Trim();
                entity.CurrencyText = (rd[6] == DBNull.Value) ? "" : rd.GetString(6).Trim();
                entity.ShopAddress = (rd[7] == DBNull.Value) ? "" : rd.GetString(7).Trim();
                entity.ShopTel = (rd[8] == DBNull.Value) ? "" : rd.GetString(8).Trim();
                entity.ShopMobi = (rd[9] == DBNull.Value) ? "" : rd.GetString(9).Trim();
                entity.ShopZip = (rd[10] == DBNull.Value) ? "" : rd.GetString(10).Trim();
                entity.ShopEmail = (rd[11] == DBNull.Value) ? "" : rd.GetString(11).Trim();
                entity.ShopICP = (rd[12] == DBNull.Value) ? "" : rd.GetString(12).Trim();
                entity.OpenValidateCode = (rd[13] != DBNull.Value && rd.GetBoolean(13));
                entity.OpenCoupon = (rd[14] != DBNull.Value && rd.GetBoolean(14));
                entity.OpenMagnify = (rd[15] != DBNull.Value && rd.GetBoolean(15));
                entity.OpenDiscount = (rd[16] != DBNull.Value && rd.GetBoolean(16));
                entity.SiteFooter = (rd[17] == DBNull.Value) ? "" : rd.GetString(17).Trim();
                entity.PromptAgain = (rd[18] != DBNull.Value && rd.GetBoolean(18));
                entity.JxcUrl = (rd[19] == DBNull.Value) ? "" : rd.GetString(19).Trim();
                entity.AdminID = (rd[20] == DBNull.Value) ? "" : rd.GetString(20).Trim();
                entity.AdminPwd = (rd[21] == DBNull.Value) ? "" : rd.GetString(21).Trim();
                entity.IsMessage = (rd[22] != DBNull.Value && rd.GetBoolean(22));
                // Entities are added in the order the reader returns rows, which follows
                // p_strOrderBy when Find supplies one.
                entityList.Add(entity);
            }
        }

        /// <summary>
        /// 查找数据对象
        /// </summary>
        /// <param name="entity">数据对象</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="parameters">Sql参数</param>
        public void Find(SiteBaseInfo entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // rd stays null until ExecuteReader returns, which lets the finally block tell whether
            // there is a reader to close.
            SqlDataReader rd = null;

            StringBuilder strSql = new StringBuilder();
            // The column order here fixes the ordinals FillEntity reads, GUIDCode first and
            // isMessage last, 23 in all.
            strSql.Append("select GUIDCode,websiteName,siteURL,logoURL,currencyName,currencySymbol,currencyText,shopAddress,shopTel,shopMobi,shopZip,shopEmail,shopICP,openValidateCode,openCoupon,openMagnify,openDiscount,siteFooter,promptAgain,jxcUrl,adminID,adminPwd,isMessage");
            strSql.Append(" from shop_siteBaseInfo");
            // Only an empty string skips the where clause; pass "" rather than null to read the
            // table without a condition.
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }

            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                // HasRows guards FillEntity's unchecked Read. The caller's entity is filled in
                // place, only from the first row returned, so a condition matching several rows
                // gives the first in server order.
                if (rd == null || !rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    FillEntity(entity, rd);
                }
            }
            catch (Exception e)
            {
                entity = null;
                string msg = String.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }
            finally
            {
                // Closing in finally releases the reader on success and after a DALException
                // alike.
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }

        /// <summary>
        /// 查找数据对象集合
        /// </summary>
        /// <param name="entityList">数据对象集合</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_strOrderBy">排序语句</param>
        /// <param name="parameters">Sql参数</param>
        public void Find(List<SiteBaseInfo> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Fills the caller's list with every matching row; p_strOrderBy, like p_strWhere, is
            // appended as given and skipped only when it is "", so "websiteName desc" gives "
            // order by websiteName desc".
            SqlDataReader rd = null;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,websiteName,siteURL,logoURL,currencyName,currencySymbol,currencyText,shopAddress,shopTel,shopMobi,shopZip,shopEmail,shopICP,openValidateCode,openCoupon,openMagnify,openDiscount,siteFooter,promptAgain,jxcUrl,adminID,adminPwd,isMessage");
            strSql.Append(" from shop_siteBaseInfo");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                if (rd == null || !rd.HasRows)
                {
                    entityList = null;
                }
                else
                {
                    // FillEntity appends to the caller's list, so the same list object the caller
                    // passed in receives the rows.
                    FillEntity(entityList, rd);
                }
            }
            catch (Exception e)
            {
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new Common.Utility.DALException(msg);
            }
            finally
            {
                if (rd != null)
                {
                    // The reader is closed on every path, which also matters when the connection
                    // is shared with later commands.
                    rd.Close();
                }
            }
        }

        /// <summary>
        /// 事务查找数据对象
        /// </summary>
        /// <param name="p_trans">事务处理器</param>
        /// <param name="entity">数据对象</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="parameters">Sql参数</param>
        public void Find(TransactionManager p_trans, SiteBaseInfo entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Same single-object lookup, but on p_trans.Trans, so it sees the transaction's own
            // uncommitted changes; the reader must be closed before the next command on that
            // connection, which the finally block does.
            SqlDataReader rd = null;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,websiteName,siteURL,logoURL,currencyName,currencySymbol,currencyText,shopAddress,shopTel,shopMobi,shopZip,shopEmail,shopICP,openValidateCode,openCoupon,openMagnify,openDiscount,siteFooter,promptAgain,jxcUrl,adminID,adminPwd,isMessage");
            strSql.Append(" from shop_siteBaseInfo");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // Runs the select inside the caller's transaction; rows changed by other sessions
                // and not yet committed can make this read wait, depending on the isolation level.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (rd == null || !rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    FillEntity(entity, rd);
                }
            }
            catch (Exception e)
            {
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }
            finally
            {
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }

        /// <summary>
        /// 事务查找数据对象集合
        /// </summary>
        /// <param name="p_trans">事务处理器</param>
        /// <param name="entityList">数据对象集合</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_strOrderBy">排序语句</param>
        /// <param name="parameters">Sql参数</param>
        public void Find(TransactionManager p_trans, List<SiteBaseInfo> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Transaction-bound list lookup; the where and order by text follow the same rules as
            // the plain list Find.
            SqlDataReader rd = null;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,websiteName,siteURL,logoURL,currencyName,currencySymbol,currencyText,shopAddress,shopTel,shopMobi,shopZip,shopEmail,shopICP,openValidateCode,openCoupon,openMagnify,openDiscount,siteFooter,promptAgain,jxcUrl,adminID,adminPwd,isMessage");
            strSql.Append(" from shop_siteBaseInfo");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (rd == null || !rd.HasRows)
                {
                    entityList = null;
                }
                else
                {
                    FillEntity(entityList, rd);
                }
            }
            catch (Exception e)
            {
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new Common.Utility.DALException(msg);
            }
            finally
            {
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }

        /// <summary>
        /// 获取数据表
        /// </summary>
        /// <param name="p_dt">返回DataTable数据</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_strOrderBy">排序语句</param>
        /// <param name="parameters">Sql参数</param>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Fills the caller's DataTable in place rather than returning one, using the same
            // 23-column select as Find.
            string strSql = string.Empty;
            strSql = "select GUIDCode,websiteName,siteURL,logoURL,currencyName,currencySymbol,currencyText,shopAddress,shopTel,shopMobi,shopZip,shopEmail,shopICP,openValidateCode,openCoupon,openMagnify,openDiscount,siteFooter,promptAgain,jxcUrl,adminID,adminPwd,isMessage from shop_siteBaseInfo";
            
            // Unlike Find, both null and "" skip the where and order by clauses here.
            if (p_strWhere != null && p_strWhere != "")
            {
                strSql = strSql + " where " + p_strWhere;
            }
            if (p_strOrderBy != null && p_strOrderBy != "")
            {
                strSql = strSql + " order by " + p_strOrderBy;
            }

            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // Columns and rows are added to whatever p_dt already holds, as SqlHelper fills
                // it.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (Exception e)
            {
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }
        }

        /// <summary>
        /// 获取分页数据表
        /// </summary>
        /// <param name="p_strTableName">表名</param>
        /// <param name="p_strFields">字段</param>
        /// <param name="p_strKey">键</param>
        /// <param name="p_strWhere">查询条件</param>        
        /// <param name="p_iCurrentPage">当前页</param>
        /// <param name="p_iPageSize">页大小</param>
        /// <param name="p_dt">返回DataTable</param>
        /// <param name="p_iTotalRows">符合条件的总记录数</param>
        public void GetPageDataTable(
            string p_strTableName,
            string p_strFields,
            string p_strKey,
            string p_strWhere,
            int p_iCurrentPage,
            int p_iPageSize,
            DataTable p_dt,
            out int p_iTotalRows)
        {
            // Hands every part of the query to SqlHelper.FillPageDataTable, so table name, field
            // list, key and condition are whatever the caller passes and are not limited to
            // shop_siteBaseInfo.
            try
            {
                SqlHelper.FillPageDataTable(
                    p_strTableName,
                    p_strFields,
                    p_strKey,
                    p_strWhere,
                    p_iCurrentPage,
                    p_iPageSize,
                    p_dt,
                    out p_iTotalRows);
            }
            catch (Exception e)
            {
                // The out value is set to 0 before rethrowing; the message carries only the
                // exception text because no SQL is built in this method.
                p_iTotalRows = 0;

                string msg = string.Empty;
                msg = "异常信息：" + e.Message;
                throw new Common.Utility.DALException(msg);
            }
        }

        /// <summary>
        /// 获取分页数据
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_iPageSize">页大小</param>
        /// <param name="p_iCurPage">当前页</param>
        /// <param name="p_iTotalRows">符合条件的总记录数</param>
        /// <param name="p_strOrder">排序</param>
        /// <returns>DataTable</returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            // Builds a page query and a separate count query over shop_siteBaseInfo and returns
            // the page, with the total matching rows in p_iTotalRows.
            string strSql = string.Empty;
            string strSqlCount = string.Empty;
            int i = 0;
            DataTable dt = new DataTable();

            // Offset handed to SqlHelper: (page - 1) × size, with pages counted from 1. Page 1 of
            // size 20 gives 0; page 3 of size 20 gives 40, so the page holds rows 41 to 60 in
            // p_strOrder's order.
            i = (p_iCurPage - 1) * p_iPageSize;

            strSql = "select GUIDCode,websiteName,siteURL,logoURL,currencyName,currencySymbol,currencyText,shopAddress,shopTel,shopMobi,shopZip,shopEmail,shopICP,openValidateCode,openCoupon,openMagnify,openDiscount,siteFooter,promptAgain,jxcUrl,adminID,adminPwd,isMessage";
            strSql = strSql + " from shop_siteBaseInfo";

            // The count query shares the where condition but gets no order by, since ordering does
            // not change a count.
            strSqlCount = "select count(1) ";
            strSqlCount = strSqlCount + " from shop_siteBaseInfo ";
            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql = strSql + " where " + p_strWhere;
                strSqlCount = strSqlCount + " where " + p_strWhere;
            }

            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by " + p_strOrder;
            }

            // No parameters are sent with either query, so p_strWhere must carry its values
            // literally and cannot refer to @names.
            SqlParameter[] parameters = null;
                
            try
            {
                // The whole ordered select and the offset go to SqlHelper, which returns the table
                // holding just that page.
                dt = SqlHelper.FillPageDataTable(strSql, i, p_iPageSize, parameters);
            }
            catch (Exception e)
            {
                dt = null;
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }

            // Runs after the page is filled and outside the try, so an error here reaches the
            // caller as the original exception, not DALException. count(1) comes back as a boxed
            // int; ?? 0 turns a null result into 0 before the cast.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strSqlCount) ?? 0);
            return dt;
        }

        /// <summary>
        /// 填充返回DataTable数据
        /// </summary>
        /// <param name="p_strSql">SQL语句</param>
        /// <param name="parameters">Sql参数</param>
        /// <returns>DataTable</returns>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Runs caller-supplied SQL text, which is not limited to this table, and returns a new
            // DataTable filled with its result.
            DataTable dt = new DataTable();

            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // Any null parameter has already become DBNull, so optional values can be passed
                // as null.
                SqlHelper.FillDataTable(p_strSql, dt, parameters);
            }
            catch (Exception e)
            {
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(msg);
            }
            return dt;
        }

        /// <summary>
        /// 填充返回DataTable数据
        /// </summary>
        /// <param name="p_trans">事务处理器</param>
        /// <param name="p_strSql">SQL语句</param>
        /// <param name="parameters">Sql参数</param>
        /// <returns>DataTable</returns>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            // Same as the plain FillDataTable but on p_trans.Trans, so the result reflects the
            // transaction's own uncommitted changes.
            DataTable dt = new DataTable();

            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
            }
            catch (Exception e)
            {
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(msg);
            }
            return dt;
        }

        /// <summary>
        /// 执行Sql语句，返回受影响行数
        /// </summary>
        /// <param name="cmdText">Sql语句</param>
        /// <param name="parameters">Sql参数</param>
        /// <returns>返回受影响行数</returns>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // Passes cmdText to SqlHelper unchanged, after the usual null-to-DBNull pass, and
            // returns the count SqlHelper reports.
            int ret = 0;
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                ret = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception e)
            {
                string msg = string.Empty;
                // The error message quotes cmdText exactly as the caller passed it.
                msg = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(msg);
            }
            return ret;
        }

        /// <summary>
        /// 事务执行Sql语句，返回受影响行数
        /// </summary>
        /// <param name="p_trans">事务处理器</param>
        /// <param name="cmdText">Sql语句</param>
        /// <param name="parameters">Sql参数</param>
        /// <returns>返回受影响行数</returns>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Transaction-bound form of ExecuteNonQuery; the statement's effects last only if the
            // caller commits p_trans.
            int ret = 0;
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                ret = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception e)
            {
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(msg);
            }
            return ret;
        }

        /// <summary>
        /// 执行Sql语句，返回首行首列结果
        /// </summary>
        /// <param name="cmdText">Sql语句</param>
        /// <param name="parameters">Sql参数</param>
        /// <returns>返回首行首列结果</returns>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // Returns the first column of the first row exactly as SqlHelper gives it; the value
            // is not cast, so the caller converts it and handles a null or DBNull result.
            object ret = null;
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                ret = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception e)
            {
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(msg);
            }
            return ret;
        }

        /// <summary>
        /// 事务执行Sql语句，返回首行首列结果
        /// </summary>
        /// <param name="p_trans">事务处理器</param>
        /// <param name="cmdText">Sql语句</param>
        /// <param name="parameters">Sql参数</param>
        /// <returns>返回首行首列结果</returns>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Transaction-bound form of ExecuteScalar, sharing the caller's connection and
            // transaction.
            object ret = null;
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                ret = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception e)
            {
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(msg);
            }
            return ret;
        }

        /// <summary>
        /// 判断是否存在某表的某个条件的数据
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <param name="parameters">Sql参数</param>
        /// <returns>如果存在表达的数据，返回true,否则返回false</returns>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            // Counts matching rows with count(1) and answers recordCount > 0: a condition matching
            // 3 rows gives true, none gives false. A null or empty condition counts the whole
            // table, so the answer is whether any row exists.
            bool ret = false;
            int recordCount = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from shop_siteBaseInfo");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // count(1) yields an SQL int, which arrives as a boxed Int32, so the direct (int)
                // cast unboxes it without conversion.
                recordCount = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
                if (recordCount > 0)
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            catch (Exception e)
            {
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }
            return ret;
        }

        /// <summary>
        /// 事务判断是否存在某表的某个条件的数据
        /// </summary>
        /// <param name="p_trans">事务处理器</param>
        /// <param name="strWhere">查询条件</param>
        /// <param name="parameters">Sql参数</param>
        /// <returns>如果存在表达的数据，返回true,否则返回false</returns>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            // Same existence test, run inside the caller's transaction and under a table lock.
            bool ret = false;
            int recordCount = 0;
            StringBuilder strSql = new StringBuilder();
            // TABLOCKX takes an exclusive lock on the whole table, held until p_trans ends, so
            // other sessions touching shop_siteBaseInfo wait, and none can add a matching row
            // between this check and a later insert in the same transaction; the plain overload
            // takes no such lock.
            strSql.Append("select count(1) from shop_siteBaseInfo WITH (TABLOCKX)");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // The count is read on p_trans.Trans, so rows the transaction itself inserted or
                // deleted are already reflected in the answer.
                recordCount = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (recordCount > 0)
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            catch (Exception e)
            {
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }
            return ret;
        }
        #endregion
    }
}
