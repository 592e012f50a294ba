/*
 * Maps rows of the shop_siteMessage table to Shop.Model.SiteMessage objects for insert, update,
 * delete, lookup, paging and existence checks, and also passes caller-written SQL through to the
 * database. Every method follows the same path: it builds a SQL string, binds SqlParameter values,
 * swaps null values for DBNull, and hands the command to the static SqlHelper. Overloads that take
 * a TransactionManager pass its Trans so the statement runs inside the caller's transaction; the
 * others run each call on its own. Reads return a SqlDataReader that the two FillEntity methods
 * map by column position, so the select lists and those positions must stay in step. Any failure
 * is rethrown as a DALException built from the caught message and the SQL text, and the class
 * keeps no fields, so calls share no state.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text; 
using Common.Utility;
using System.Collections.Generic;
using Shop.IDAL;
using Shop.Model;
namespace Shop.DAL
{
    /// <summary>
    /// Implements ISiteMessage with overload groups: a plain form, a form taking a
    /// TransactionManager, and for writes a List form that repeats the single-row statement once
    /// per element and counts the calls.
    /// </summary>
    public class SiteMessageDAL:ISiteMessage
    {
        // 插入 SiteMessage
        public int Insert(Shop.Model.SiteMessage entity)
        {
            // Receives the affected-row count that SqlHelper.ExecuteNonQuery reports and is
            // returned unchanged, so a caller can tell whether the insert took effect.
            int iReturn = 0 ;
            StringBuilder strSql=new StringBuilder();
		// GUIDCode is not in the column list, so this insert never sets the key and does not read
		// the newly stored key back into entity.
		strSql.Append("insert into shop_siteMessage(");
		strSql.Append("messageSubject,messageContent,sender,receiver,postDate,messageStatus,isTrash");
		strSql.Append(")");
		strSql.Append(" values (");
		strSql.Append("@messageSubject,@messageContent,@sender,@receiver,@postDate,@messageStatus,@isTrash)");
				// The SqlDbType on each parameter fixes how its value is sent: NVarChar and NText
				// carry Unicode subject and content, VarChar sends sender and receiver as
				// non-Unicode text, and Bit carries the trash flag.
				SqlParameter[] parameters = {
					new SqlParameter("@messageSubject", SqlDbType.NVarChar),
					new SqlParameter("@messageContent", SqlDbType.NText),
					new SqlParameter("@sender", SqlDbType.VarChar),
					new SqlParameter("@receiver", SqlDbType.VarChar),
					new SqlParameter("@postDate", SqlDbType.DateTime),
					new SqlParameter("@messageStatus", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
		// Positions 0 to 6 here must match the declaration order in the array above; editing one
		// list without the other binds a value under the wrong parameter name.
		parameters[0].Value = entity.MessageSubject;
		parameters[1].Value = entity.MessageContent;
		parameters[2].Value = entity.Sender;
		parameters[3].Value = entity.Receiver;
		parameters[4].Value = entity.PostDate;
		parameters[5].Value = entity.MessageStatus;
		parameters[6].Value = entity.IsTrash;
        // ADO.NET treats a parameter whose Value is null as not supplied, and the command then
        // fails, so each null is replaced with DBNull.Value, which writes SQL NULL into that
        // column instead.
        foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = System.DBNull.Value;
                }
            }

            // Any exception from SqlHelper, such as a connection or constraint error, is replaced
            // by a DALException; only the message text of the caught exception is carried over,
            // not the exception object itself.
            try
            {
                iReturn = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                // The message is the 异常信息: prefix, the driver message, then ;SQL语句: and the
                // statement text, which shows the @ placeholders but not the bound values.
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw (new DALException(strErr));
            }
            return iReturn;
        }

        // 插入 SiteMessage 列表
        public int Insert(List<Shop.Model.SiteMessage> entityList)
        {
            // Returns how many statements completed without throwing, not a server row count; an
            // empty list skips the loop and returns 0.
            int iReturn = 0 ;
            // Each element gets its own statement and parameter array and its own SqlHelper call,
            // so a list of N entities costs N separate calls to the database.
            foreach (SiteMessage entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_siteMessage(");
                strSql.Append("messageSubject,messageContent,sender,receiver,postDate,messageStatus,isTrash");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@messageSubject,@messageContent,@sender,@receiver,@postDate,@messageStatus,@isTrash)");
                SqlParameter[] parameters = {
					new SqlParameter("@messageSubject", SqlDbType.NVarChar),
					new SqlParameter("@messageContent", SqlDbType.NText),
					new SqlParameter("@sender", SqlDbType.VarChar),
					new SqlParameter("@receiver", SqlDbType.VarChar),
					new SqlParameter("@postDate", SqlDbType.DateTime),
					new SqlParameter("@messageStatus", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
                parameters[0].Value = entity.MessageSubject;
                parameters[1].Value = entity.MessageContent;
                parameters[2].Value = entity.Sender;
                parameters[3].Value = entity.Receiver;
                parameters[4].Value = entity.PostDate;
                parameters[5].Value = entity.MessageStatus;
                parameters[6].Value = entity.IsTrash;
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }

                // A failure stops the loop at that element and throws. No transaction is used
                // here, so with five entities and an error on the third, the first two inserts
                // were already sent and this method does nothing to undo them.
                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    // Incremented only after the call returns, so iReturn counts statements that
                    // ran; the row count SqlHelper reports for each is discarded.
                    iReturn++;
                }
                catch (Exception ex)
                {
                    string strErr = string.Empty;
                    strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw (new DALException(strErr));
                }
            }
            return iReturn;
        }

        // 插入 SiteMessage 事务
        public int Insert(TransactionManager p_trans, Shop.Model.SiteMessage entity)
        {
            // Same insert as the plain overload, but the statement runs on the transaction held by
            // p_trans.
            int iReturn = 0 ;
            StringBuilder strSql=new StringBuilder();
		strSql.Append("insert into shop_siteMessage(");
		strSql.Append("messageSubject,messageContent,sender,receiver,postDate,messageStatus,isTrash");
		strSql.Append(")");
		strSql.Append(" values (");
		strSql.Append("@messageSubject,@messageContent,@sender,@receiver,@postDate,@messageStatus,@isTrash)");
				SqlParameter[] parameters = {
					new SqlParameter("@messageSubject", SqlDbType.NVarChar),
					new SqlParameter("@messageContent", SqlDbType.NText),
					new SqlParameter("@sender", SqlDbType.VarChar),
					new SqlParameter("@receiver", SqlDbType.VarChar),
					new SqlParameter("@postDate", SqlDbType.DateTime),
					new SqlParameter("@messageStatus", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
		parameters[0].Value = entity.MessageSubject;
		parameters[1].Value = entity.MessageContent;
		parameters[2].Value = entity.Sender;
		parameters[3].Value = entity.Receiver;
		parameters[4].Value = entity.PostDate;
		parameters[5].Value = entity.MessageStatus;
		parameters[6].Value = entity.IsTrash;
        foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = System.DBNull.Value;
                }
            }

            try
            {
                // p_trans.Trans is handed to SqlHelper so the insert runs inside that transaction;
                // committing or rolling back is left to whoever owns p_trans, and this method
                // rethrows errors without touching the transaction.
                iReturn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw (new DALException(strErr));
            }
            return iReturn;
        }

        // 插入 SiteMessage 事务
        public int Insert(TransactionManager p_trans, List<Shop.Model.SiteMessage> entityList)
        {
            // All elements run inside p_trans, so when a DALException is thrown partway through,
            // the earlier inserts are still pending in that transaction and a rollback by the
            // caller removes them together.
            int iReturn = 0 ;
            foreach (SiteMessage entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_siteMessage(");
                strSql.Append("messageSubject,messageContent,sender,receiver,postDate,messageStatus,isTrash");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@messageSubject,@messageContent,@sender,@receiver,@postDate,@messageStatus,@isTrash)");
                SqlParameter[] parameters = {
					new SqlParameter("@messageSubject", SqlDbType.NVarChar),
					new SqlParameter("@messageContent", SqlDbType.NText),
					new SqlParameter("@sender", SqlDbType.VarChar),
					new SqlParameter("@receiver", SqlDbType.VarChar),
					new SqlParameter("@postDate", SqlDbType.DateTime),
					new SqlParameter("@messageStatus", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
                parameters[0].Value = entity.MessageSubject;
                parameters[1].Value = entity.MessageContent;
                parameters[2].Value = entity.Sender;
                parameters[3].Value = entity.Receiver;
                parameters[4].Value = entity.PostDate;
                parameters[5].Value = entity.MessageStatus;
                parameters[6].Value = entity.IsTrash;
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }

                try
                {
                    // The row count from each call is discarded; only calls that returned without
                    // throwing add to the total.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iReturn++;
                }
                catch (Exception ex)
                {
                    string strErr = string.Empty;
                    strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw (new DALException(strErr));
                }
            }
            return iReturn;
        }

        // 更新 SiteMessage
        public int Update(Shop.Model.SiteMessage entity)
        {
            		// Rewrites every non-key column of the row whose GUIDCode equals
            		// entity.GUIDCode and returns the server's affected-row count, so 0 means no
            		// row carried that key.
            		int iReturn = 0 ;
            StringBuilder strSql=new StringBuilder();
            // All seven columns are always written, so a property left unset on entity overwrites
            // the stored value with its default or with NULL; there is no partial update.
            strSql.Append("update  shop_siteMessage set ");
			strSql.Append("messageSubject=@messageSubject,");
			strSql.Append("messageContent=@messageContent,");
			strSql.Append("sender=@sender,");
			strSql.Append("receiver=@receiver,");
			strSql.Append("postDate=@postDate,");
			strSql.Append("messageStatus=@messageStatus,");
			strSql.Append("isTrash=@isTrash");
            // GUIDCode is used only to select the row and is never itself changed by this
            // statement.
            strSql.Append(" where GUIDCode=@GUIDCode ");
				// SqlClient binds text-command parameters by name, so @GUIDCode can sit first here
				// while it appears last in the SQL; only the index assignments below must line up
				// with this array.
				SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@messageSubject", SqlDbType.NVarChar),
					new SqlParameter("@messageContent", SqlDbType.NText),
					new SqlParameter("@sender", SqlDbType.VarChar),
					new SqlParameter("@receiver", SqlDbType.VarChar),
					new SqlParameter("@postDate", SqlDbType.DateTime),
					new SqlParameter("@messageStatus", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
			// Index 0 is the key here, which shifts every other field one slot to the right
			// compared with Insert; copying assignments between the two methods without adjusting
			// the indexes binds values to the wrong names.
			parameters[0].Value = entity.GUIDCode;
			parameters[1].Value = entity.MessageSubject;
			parameters[2].Value = entity.MessageContent;
			parameters[3].Value = entity.Sender;
			parameters[4].Value = entity.Receiver;
			parameters[5].Value = entity.PostDate;
			parameters[6].Value = entity.MessageStatus;
			parameters[7].Value = entity.IsTrash;
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = System.DBNull.Value;
                }
            }

            try
            {
                iReturn = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw (new DALException(strErr));
            }
            return iReturn;
        }

        // 更新 SiteMessage 列表
        public int Update(List<Shop.Model.SiteMessage> entityList)
        {
            // Counts calls, not matched rows: updating three entities where one GUIDCode matches
            // nothing still returns 3, because a zero-row update does not throw.
            int iReturn = 0 ;
            foreach (SiteMessage entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_siteMessage set ");
                strSql.Append("messageSubject=@messageSubject,");
                strSql.Append("messageContent=@messageContent,");
                strSql.Append("sender=@sender,");
                strSql.Append("receiver=@receiver,");
                strSql.Append("postDate=@postDate,");
                strSql.Append("messageStatus=@messageStatus,");
                strSql.Append("isTrash=@isTrash");
                strSql.Append(" where GUIDCode=@GUIDCode ");
                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@messageSubject", SqlDbType.NVarChar),
					new SqlParameter("@messageContent", SqlDbType.NText),
					new SqlParameter("@sender", SqlDbType.VarChar),
					new SqlParameter("@receiver", SqlDbType.VarChar),
					new SqlParameter("@postDate", SqlDbType.DateTime),
					new SqlParameter("@messageStatus", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.MessageSubject;
                parameters[2].Value = entity.MessageContent;
                parameters[3].Value = entity.Sender;
                parameters[4].Value = entity.Receiver;
                parameters[5].Value = entity.PostDate;
                parameters[6].Value = entity.MessageStatus;
                parameters[7].Value = entity.IsTrash;
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }

                try
                {
                    // Each element's update runs as its own call with no enclosing transaction, so
                    // a failure on a later element leaves earlier updates in place.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iReturn++;
                }
                catch (Exception ex)
                {
                    string strErr = string.Empty;
                    strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw (new DALException(strErr));
                }
            }
            return iReturn;
        }

        // 更新 SiteMessage 事务
        public int Update(TransactionManager p_trans, Shop.Model.SiteMessage entity)
        {
            		// Transactional form of the single-row update; the returned count is the rows
            		// the server reports as changed within p_trans.
            		int iReturn = 0 ;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update  shop_siteMessage set ");
			strSql.Append("messageSubject=@messageSubject,");
			strSql.Append("messageContent=@messageContent,");
			strSql.Append("sender=@sender,");
			strSql.Append("receiver=@receiver,");
			strSql.Append("postDate=@postDate,");
			strSql.Append("messageStatus=@messageStatus,");
			strSql.Append("isTrash=@isTrash");
            strSql.Append(" where GUIDCode=@GUIDCode ");
				SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@messageSubject", SqlDbType.NVarChar),
					new SqlParameter("@messageContent", SqlDbType.NText),
					new SqlParameter("@sender", SqlDbType.VarChar),
					new SqlParameter("@receiver", SqlDbType.VarChar),
					new SqlParameter("@postDate", SqlDbType.DateTime),
					new SqlParameter("@messageStatus", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
			parameters[0].Value = entity.GUIDCode;
			parameters[1].Value = entity.MessageSubject;
			parameters[2].Value = entity.MessageContent;
			parameters[3].Value = entity.Sender;
			parameters[4].Value = entity.Receiver;
			parameters[5].Value = entity.PostDate;
			parameters[6].Value = entity.MessageStatus;
			parameters[7].Value = entity.IsTrash;
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = System.DBNull.Value;
                }
            }

            try
            {
                // Runs on p_trans.Trans, so the change is visible to later reads on the same
                // transaction before it commits.
                iReturn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw (new DALException(strErr));
            }
            return iReturn;
        }

        // 更新 SiteMessage 事务
        public int Update(TransactionManager p_trans, List<Shop.Model.SiteMessage> entityList)
        {
            // Updates each element inside p_trans; a failure throws after earlier updates in the
            // loop, leaving them pending in the transaction for the caller to commit or roll back.
            int iReturn = 0 ;
            foreach (SiteMessage entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_siteMessage set ");
                strSql.Append("messageSubject=@messageSubject,");
                strSql.Append("messageContent=@messageContent,");
                strSql.Append("sender=@sender,");
                strSql.Append("receiver=@receiver,");
                strSql.Append("postDate=@postDate,");
                strSql.Append("messageStatus=@messageStatus,");
                strSql.Append("isTrash=@isTrash");
                strSql.Append(" where GUIDCode=@GUIDCode ");
                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@messageSubject", SqlDbType.NVarChar),
					new SqlParameter("@messageContent", SqlDbType.NText),
					new SqlParameter("@sender", SqlDbType.VarChar),
					new SqlParameter("@receiver", SqlDbType.VarChar),
					new SqlParameter("@postDate", SqlDbType.DateTime),
					new SqlParameter("@messageStatus", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.MessageSubject;
                parameters[2].Value = entity.MessageContent;
                parameters[3].Value = entity.Sender;
                parameters[4].Value = entity.Receiver;
                parameters[5].Value = entity.PostDate;
                parameters[6].Value = entity.MessageStatus;
                parameters[7].Value = entity.IsTrash;
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }

                try
                {
                    // The row count from each call is ignored, so elements whose key matches no
                    // row are still counted.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iReturn++;
                }
                catch (Exception ex)
                {
                    string strErr = string.Empty;
                    strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw (new DALException(strErr));
                }
            }
            return iReturn;
        }

        // 删除 SiteMessage
        public int Delete(Shop.Model.SiteMessage entity)
        {
            // Only entity.GUIDCode is used to choose the row; every other property of entity is
            // ignored.
            int iReturn = 0 ;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_siteMessage ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
				// Built with the name-and-value constructor, so the SQL type is inferred from the
				// runtime type of GUIDCode rather than fixed to Decimal as in Update.
				SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", entity.GUIDCode)
					};
			
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = System.DBNull.Value;
                }
            }

            try
            {
                // Returns the rows removed, so 0 tells the caller no row had that key.
                iReturn = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw (new DALException(strErr));
            }
            return iReturn;
        }

        // 根据GUIDCode删除一条数据 SiteMessage
        public int Delete(string p_strKey)
        {
            // Deletes by a key given as text; the inferred parameter type is a string, so SQL
            // Server converts it to compare it with the decimal GUIDCode column, and text that
            // cannot convert makes the server raise an error that surfaces as DALException.
            int iReturn = 0 ;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_siteMessage ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
				// A null p_strKey becomes DBNull below, and GUIDCode = NULL matches no row under
				// the default ANSI_NULLS setting, so 0 is returned.
				SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode",p_strKey)};
			
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = System.DBNull.Value;
                }
            }

            try
            {
                // The returned count is the rows the server deleted, normally 0 or 1 for a single
                // key.
                iReturn = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw (new DALException(strErr));
            }
            return iReturn;
        }

        // 根据条件删除数据 SiteMessage
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
        {
            // Deletes every row that meets a caller-written condition; the parameters array is
            // changed in place, because null Values on the caller's SqlParameter objects become
            // DBNull.
            int iReturn = 0 ;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_siteMessage ");
            // p_strWhere is appended verbatim and must be a full condition without the where
            // keyword, with its @ placeholders named as in parameters; an empty string leaves a
            // bare where that the server rejects, so this overload cannot delete the whole table,
            // which is what Clear does.
            strSql.Append(" where " + p_strWhere);
            
            // The params array is null only when a caller passes null explicitly; called with no
            // extra arguments it is an empty array and the loop does nothing.
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }
            }

            try
            {
                // Returns how many rows the condition removed; with a condition such as
                // receiver=@r and @r bound to a name with four messages, the result is 4.
                iReturn = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw (new DALException(strErr));
            }
            return iReturn;
        }

        // 删除 SiteMessage 事务
        public int Delete(TransactionManager p_trans, Shop.Model.SiteMessage entity)
        {
            // Transactional delete by entity; the removed row stays locked in p_trans until the
            // caller ends the transaction.
            int iReturn = 0 ;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_siteMessage ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
				SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", entity.GUIDCode)
					};
			
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = System.DBNull.Value;
                }
            }

            try
            {
                // Runs on p_trans.Trans, so a later rollback by the caller restores the row.
                iReturn = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw (new DALException(strErr));
            }
            return iReturn;
        }

        // 根据GUIDCode删除一条数据 SiteMessage 事务
        public int Delete(TransactionManager p_trans, string p_strKey)
        {
            // Transactional delete by key text, with the same string-to-decimal conversion as the
            // plain overload.
            int iReturn = 0 ;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_siteMessage ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
				SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode",p_strKey)};
			
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = System.DBNull.Value;
                }
            }

            try
            {
                // Returns rows removed within p_trans; a key that matches nothing gives 0 rather
                // than an error.
                iReturn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw (new DALException(strErr));
            }
            return iReturn;
        }

        // 根据条件删除数据 SiteMessage 事务
        public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
            // Transactional form of the condition delete; the same rules hold for p_strWhere and
            // its placeholders.
            int iReturn = 0 ;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_siteMessage ");
            strSql.Append(" where " + p_strWhere);
            
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }
            }

            try
            {
                // The rows are removed only inside p_trans and come back if the caller rolls back.
                iReturn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw (new DALException(strErr));
            }
            return iReturn;
        }

        // 删除 SiteMessage 列表
        public int Delete(List<Shop.Model.SiteMessage> entityList)
        {
            // Deletes each element by its key in a separate call and returns the number of calls
            // that did not throw, which can exceed the rows actually removed.
            int iReturn = 0 ;
            foreach (SiteMessage entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_siteMessage ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", entity.GUIDCode)
					};

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }

                try
                {
                    // No enclosing transaction is used, so keys deleted before a failing element
                    // stay deleted as far as this method is concerned.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iReturn++;
                }
                catch (Exception ex)
                {
                    string strErr = string.Empty;
                    strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw (new DALException(strErr));
                }
            }
            return iReturn;
        }

        // 删除 SiteMessage 事务
        public int Delete(TransactionManager p_trans, List<Shop.Model.SiteMessage> entityList)
        {
            // Deletes each element by key inside p_trans; a failure throws with earlier deletes
            // still pending in the transaction.
            int iReturn = 0 ;
            foreach (SiteMessage entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_siteMessage ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", entity.GUIDCode)
					};

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }

                try
                {
                    // The per-call row count is discarded; only calls that returned without
                    // throwing are counted.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iReturn++;
                }
                catch (Exception ex)
                {
                    string strErr = string.Empty;
                    strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw (new DALException(strErr));
                }
            }
            return iReturn;
        }

        // 清空表 SiteMessage
        public int Clear()
        {
            // Deletes every row in the table, with no condition, and returns how many rows were
            // removed; an empty table returns 0.
            int iReturn = 0 ;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete shop_siteMessage ");

            try
            {
                // null is passed as the parameter set because the statement has no placeholders;
                // unlike TRUNCATE, a DELETE leaves any identity seed where it was.
                iReturn = SqlHelper.ExecuteNonQuery(strSql.ToString(), null);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw (new DALException(strErr));
            }
            return iReturn;
        }

        // 清空表 SiteMessage 事务
        public int Clear(TransactionManager p_trans)
        {
            // Transactional table clear; the deleted rows come back if the caller rolls back
            // p_trans.
            int iReturn = 0 ;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete shop_siteMessage ");

            try
            {
                // Inside p_trans, deleting every row holds locks on them until the transaction
                // ends, which blocks other writers to those rows.
                iReturn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), null);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw (new DALException(strErr));
            }
            return iReturn;
        }

        // 填充对象 SiteMessage
        public void FillEntity(Shop.Model.SiteMessage entity, SqlDataReader rd)
        {
            // Advances the reader once and maps only that row; the result of Read is not checked,
            // so this depends on the caller having confirmed rows exist, as Find does through
            // HasRows, and any further rows are ignored.
            rd.Read();
            // Positions 0 to 7 follow the select list in Find and GetDataTable: GUIDCode,
            // messageSubject, messageContent, sender, receiver, postDate, messageStatus, isTrash.
            // NULL columns fall back to 0, empty text, 1901-01-01, 0 and false.
            entity.GUIDCode = rd[0] == System.DBNull.Value?0:rd.GetDecimal(0);
            // Trim drops leading and trailing whitespace, so a stored subject of two spaces then
            // hi then a space loads as hi; a NULL column and a stored empty string both load as
            // empty text and can no longer be told apart.
            entity.MessageSubject = rd[1] == System.DBNull.Value?"":rd.GetString(1).Trim();
            entity.MessageContent = rd[2] == System.DBNull.Value?"":rd.GetString(2).Trim();
            entity.Sender = rd[3] == System.DBNull.Value?"":rd.GetString(3).Trim();
            entity.Receiver = rd[4] == System.DBNull.Value?"":rd.GetString(4).Trim();
            // A NULL postDate becomes midnight on 1901-01-01, not DateTime.MinValue, so code that
            // tests for a missing date must compare with that value.
            entity.PostDate = rd[5] == System.DBNull.Value?DateTime.Parse("1901-01-01"):rd.GetDateTime(5);
            entity.MessageStatus = rd[6] == System.DBNull.Value?0:rd.GetInt32(6);
            // The && short-circuits, so GetBoolean is called only on a non-NULL bit; a NULL flag
            // reads as false.
            entity.IsTrash = rd[7] != System.DBNull.Value && rd.GetBoolean(7);
        }

        // 填充列表 SiteMessage
        public void FillEntity(List<Shop.Model.SiteMessage> entityList, SqlDataReader rd)
        {
            // Appends one new SiteMessage per remaining row to the caller's list without clearing
            // it, so existing elements stay in front; rows already consumed by an earlier Read on
            // the reader are not seen.
            while (rd.Read())
            {
                Shop.Model.SiteMessage entity = new Shop.Model.SiteMessage();
                entity.GUIDCode = rd[0] == System.DBNull.Value?0:rd.GetDecimal(0);
                entity.MessageSubject = rd[1] == System.DBNull.Value?"":rd.GetString(1).Trim();
                entity.MessageContent = rd[2] == System.DBNull.Value?"":rd.GetString(2).Trim();
                entity.Sender = rd[3] == System.DBNull.Value?"":rd.GetString(3).Trim();
                entity.Receiver = rd[4] == System.DBNull.Value?"":rd.GetString(4).Trim();
                entity.PostDate = rd[5] == System.DBNull.Value?DateTime.Parse("1901-01-01"):rd.GetDateTime(5);
                entity.MessageStatus = rd[6] == System.DBNull.Value?0:rd.GetInt32(6);
                entity.IsTrash = rd[7] != System.DBNull.Value && rd.GetBoolean(7);
                entityList.Add(entity);
            }
        }

        // 根据条件查找数据 SiteMessage
        public void Find(Shop.Model.SiteMessage entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Loads the first matching row into the entity the caller supplies; when nothing
            // matches, FillEntity is not called and the caller's object keeps whatever values it
            // already had.
            SqlDataReader rd = null ;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select GUIDCode,messageSubject,messageContent,sender,receiver,postDate,messageStatus,isTrash");
            strSql.Append(" from shop_siteMessage");
            // Only the empty string omits the where clause; the condition text goes in verbatim
            // after where. No order by is added, so with several matches which row FillEntity
            // takes depends on the order the server returns them.
            if(p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            
            
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }
            }

            try
            {
                // The reader must stay open while FillEntity reads it; it is closed in finally on
                // every path, including when FillEntity throws.
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                // The null check covers a reader SqlHelper may not produce; HasRows lets the
                // method skip FillEntity, whose single Read is not checked.
                if (rd == null || !rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    // Only the first row is mapped, so a condition such as GUIDCode=@id is the
                    // usual way to call this.
                    FillEntity(entity,rd);
                }
            }
            catch (Exception ex)
            {
                entity = null;
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw (new DALException(strErr));

            }
            finally
            {
                // Closing here rather than inside try means a DALException thrown from the catch
                // still releases the reader.
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }

        // 根据条件查找数据 SiteMessage
        public void Find(List<Shop.Model.SiteMessage> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Appends every matching row, in the requested order, to the caller's list; when
            // nothing matches the list is left as passed in, so a pre-filled list keeps its items.
            SqlDataReader rd = null ;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select GUIDCode,messageSubject,messageContent,sender,receiver,postDate,messageStatus,isTrash");
            strSql.Append(" from shop_siteMessage");
            if(p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            
            // p_strOrderBy is inserted verbatim after order by, for example postDate desc to list
            // the newest messages first; an empty string leaves the order to the server.
            if(p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }
            
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }
            }

            try
            {
                // The where and order text are already part of the statement, and parameters bind
                // only the @ placeholders used inside them.
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                if (rd == null || !rd.HasRows)
                {
                    entityList = null;
                }
                else
                {
                    // FillEntity reads until the reader is exhausted, so all matching rows are
                    // loaded into memory at once.
                    FillEntity(entityList,rd);
                }
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw (new DALException(strErr));

            }
            finally
            {
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }

        // 根据条件查找数据 SiteMessage 事务
        public void Find(TransactionManager p_trans, Shop.Model.SiteMessage entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Same lookup as the plain single-row Find, but the reader runs on p_trans.Trans, so
            // it sees rows written earlier in that transaction before they are committed.
            SqlDataReader rd = null ;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select GUIDCode,messageSubject,messageContent,sender,receiver,postDate,messageStatus,isTrash");
            strSql.Append(" from shop_siteMessage");
            if(p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            
            
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }
            }

            try
            {
                // While this reader is open the transaction's connection cannot run another
                // command unless multiple active result sets are enabled, which is why it is
                // closed in finally before the method returns.
                rd = SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
                if (rd == null || !rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    FillEntity(entity,rd);
                }
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw (new DALException(strErr));

            }
            finally
            {
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }

        // 根据条件查找数据 SiteMessage
        public void Find(TransactionManager p_trans, List<Shop.Model.SiteMessage> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Transactional list lookup; results include uncommitted changes made earlier within
            // p_trans.
            SqlDataReader rd = null ;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select GUIDCode,messageSubject,messageContent,sender,receiver,postDate,messageStatus,isTrash");
            strSql.Append(" from shop_siteMessage");
            if(p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            
            if(p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }
            
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }
            }

            try
            {
                // The reader holds the transaction's connection until finally closes it, so no
                // other statement can run on p_trans until this method returns.
                rd = SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
                if (rd == null || !rd.HasRows)
                {
                    entityList = null;
                }
                else
                {
                    FillEntity(entityList,rd);
                }
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw (new DALException(strErr));

            }
            finally
            {
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }

        // 根据条件查找数据 SiteMessage
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Fills the DataTable the caller passes in instead of returning one; unlike Find, a
            // null condition or order is treated the same as an empty one.
            string strSql = string.Empty;
            strSql = "select GUIDCode,messageSubject,messageContent,sender,receiver,postDate,messageStatus,isTrash from shop_siteMessage";

            // With p_strWhere sender=@s and p_strOrderBy postDate desc the statement becomes the
            // select list from shop_siteMessage where sender=@s order by postDate desc.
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
                        parameter.Value = System.DBNull.Value;
                    }
                }
            }

            try
            {
                // The columns placed in p_dt come from this select list, so they carry the
                // database column names rather than the model property names.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw (new DALException(strErr));
            }
        }

        /// <summary>
        /// 执行查询语句，返回分页的数据表。
        /// </summary>
        /// <param name="p_strTableName">查询数据表名</param>
        /// <param name="p_strFields">字段名列表</param>
        /// <param name="p_strKey">关键字段，用于排序</param>
        /// <param name="p_strWhere">条件，无需where关键字</param>
        /// <param name="p_iCurrentPage">当前页码</param>
        /// <param name="p_iPageSize">每一页的行数</param>
        /// <param name="p_dt">传出的表</param>
        /// <param name="p_iTotalRows">传出总行数</param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey,
                                    string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // Paging and the total count are worked out inside SqlHelper.FillPageDataTable from
            // the table name, field list, key column and condition passed straight through; none
            // of them is tied to shop_siteMessage.
            p_iTotalRows = 0;
            try
            {
                // p_iTotalRows is set by SqlHelper through its own out parameter; the reset above
                // gives it a defined value before that call.
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (Exception ex)
            {
                // The total is reset to 0 when paging fails, and the message has no SQL part
                // because the statement is built inside SqlHelper.
                p_iTotalRows = 0;
                string strErr = string.Empty;
                strErr = "异常信息：" + ex.Message;
                throw (new DALException(strErr));

            }
        }

        /// <summary>
        /// 执行查询语句，返回分页的数据表。
        /// </summary>
        /// <param name="p_strWhere">条件，无需where关键字</param>
        /// <param name="p_iPageSize">每一页的行数</param>
        /// <param name="p_iCurPage">当前页码</param>
        /// <param name="p_iTotalRows">传出总行数</param>
        /// <param name="p_strOrder">排序</param>
        /// <returns></returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            // Returns one page of this table and, through p_iTotalRows, the number of rows that
            // meet the same condition across all pages, which a caller can use to work out the
            // page count.
            string strSql = string.Empty;
            string strCount = string.Empty;
            int iBegin = 0;
            DataTable dt = new DataTable();

            // iBegin is the zero-based offset of the page's first row: page 3 with 20 rows per
            // page gives (3 - 1) * 20 = 40, so rows 41 to 60 are requested, and page 1 gives
            // offset 0.
            iBegin = (p_iCurPage - 1) * p_iPageSize;
            strSql = "select GUIDCode,messageSubject,messageContent,sender,receiver,postDate,messageStatus,isTrash";
            strSql += " from shop_siteMessage";
            // The count query reuses the where text but not the order by, because ordering does
            // not change a count.
            strCount = "select count(1) ";
            strCount += " from shop_siteMessage ";
            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql = strSql + " where " + p_strWhere;
                strCount = strCount + " where " + p_strWhere;
            }
            // Without an order the page boundaries follow whatever order the server returns rows
            // in, so consecutive pages may overlap or skip rows; passing a column such as postDate
            // desc keeps them stable.
            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by " + p_strOrder;
            }

            // No parameters are bound, so p_strWhere must contain literal values rather than @
            // placeholders; a placeholder would reach the server unbound.
            SqlParameter[] parameters = null;

            try
            {
                // SqlHelper receives the offset and page size and returns a new table holding only
                // that page's rows.
                dt = SqlHelper.FillPageDataTable(strSql, iBegin, p_iPageSize, parameters);
            }
            catch (Exception ex)
            {
                dt = null;
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw (new DALException(strErr));
            }
            // The total comes from a separate count query run after the page is loaded; a null
            // result falls back to 0, and ToString then Parse turns the boxed count into an int,
            // so a boxed 57 becomes 57.
            p_iTotalRows = Int32.Parse((SqlHelper.ExecuteScalar(strCount)??0).ToString());

            return dt;
        }

        /// <summary>
        /// 执行查询语句，返回数据表
        /// </summary>
        /// <param name="p_strSql">查询语句</param>
        /// <param name="parameters">参数</param>
        /// <returns></returns>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Runs any select text the caller supplies, not limited to shop_siteMessage, and
            // returns a new DataTable whose columns are whatever that query yields.
            DataTable dt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }
            }
            try
            {
                // An error is rethrown with the caller's SQL text in the message, since this
                // method builds no SQL of its own.
                SqlHelper.FillDataTable(p_strSql, dt , parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw (new DALException(strErr));
            }
            return dt;
        }

        /// <summary>
        /// 执行查询语句，返回数据表
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="p_strSql">查询语句</param>
        /// <param name="parameters">参数</param>
        /// <returns></returns>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            // Transactional form of the free-text query; it can read rows changed earlier in
            // p_trans before they are committed.
            DataTable dt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }
            }

            try
            {
                // CommandType.Text is fixed, so p_strSql must be a statement, not a stored
                // procedure name.
                SqlHelper.FillDataTable(p_trans.Trans,CommandType.Text, p_strSql, dt, parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw (new DALException(strErr));
            }
            return dt;
        }

        /// <summary>
        /// 执行非查询的命令
        /// </summary>
        /// <param name="cmdText">命令文本</param>
        /// <param name="parameters">命令参数</param>
        /// <returns>影响记录数</returns>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // General pass-through for statements written elsewhere; it adds only the DBNull
            // conversion and the DALException wrapping, and returns the affected-row count.
            int iReturn = 0 ;
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }
            }

            try
            {
                // cmdText is run as given, so it may target any table, not just shop_siteMessage.
                iReturn = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw (new DALException(strErr));
            }
            return iReturn;
        }

        /// <summary>
        /// 执行非查询的命令事务
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="cmdText">命令文本</param>
        /// <param name="parameters">命令参数</param>
        /// <returns>影响记录数</returns>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Transactional pass-through; the statement's effects stay inside p_trans until the
            // caller commits or rolls back.
            int iReturn = 0 ;
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }
            }

            try
            {
                // CommandType.Text is fixed, so a stored procedure has to be invoked with an EXEC
                // statement in cmdText rather than by name alone.
                iReturn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw (new DALException(strErr));
            }
            return iReturn;
        }

        /// <summary>
        /// 用指定的查询条件，执行查询的第一列，并忽略其它列和行
        /// </summary>
        /// <param name="cmdText">命令文本</param>
        /// <param name="parameters">命令参数</param>
        /// <returns></returns>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // Returns the first column of the first row as an uncast object, so callers convert
            // it; for example a count query yields a boxed int.
            object obj = null ;
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }
            }

            try
            {
                // The value comes back as SqlHelper returns it, with no conversion of empty or
                // NULL results here.
                obj = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw (new DALException(strErr));
            }
            return obj;
        }

        /// <summary>
        /// 用指定的查询条件，执行查询的第一列，并忽略其它列和行  事务
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="cmdText">命令文本</param>
        /// <param name="parameters">命令参数</param>
        /// <returns></returns>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Transactional form of ExecuteScalar; the query sees uncommitted changes made earlier
            // within p_trans.
            object obj = null ;
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }
            }

            try
            {
                // CommandType.Text is fixed here as in the other transactional pass-throughs.
                obj = SqlHelper.ExecuteScalar(p_trans.Trans,CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw (new DALException(strErr));
            }
            return obj;
        }

        /// <summary>
        /// 检测是否已经存在SiteMessage记录
        /// (如果条件字符串的长度大于0，检测是否已经存在SiteMessage记录)
        /// </summary>
        /// <param name="strWhere">条件字符串</param>
        /// <param name="parameters">其他参数</param>
        /// <returns>True：已经存在记录;False：不存在记录</returns>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            // Counts the matching rows and returns true for any count above zero, so three matches
            // and one match both give true.
            bool bReturn=false ;
            int iRow=0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(1) from shop_siteMessage");
            // A null or empty condition counts the whole table, so the answer then is whether the
            // table holds any rows at all.
            if(strWhere!=null && strWhere!="")
            {
                strSql.Append(" where " + strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }
            }

            try
            {
                // count returns an int in SQL Server, so the boxed result unboxes directly to int;
                // the cast would fail if the query were changed to count_big, which yields a
                // bigint.
                iRow = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
                if (iRow > 0)
                {
                    bReturn=true;
                }
                else
                {
                    bReturn=false;
                }
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw (new DALException(strErr));
            }
            return bReturn;
        }

        /// <summary>
        /// 检测是否已经存在SiteMessage记录 事务
        /// (如果条件字符串的长度大于0，检测是否已经存在SiteMessage记录)
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="strWhere">条件字符串</param>
        /// <param name="parameters">其他参数</param>
        /// <returns>True：已经存在记录;False：不存在记录</returns>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            // Transactional existence check, commonly used before an insert in the same
            // transaction.
            bool bReturn=false ;
            int iRow=0;
            StringBuilder strSql=new StringBuilder();
            // TABLOCKX takes an exclusive lock on the whole table, and inside p_trans that lock
            // lasts until the transaction commits or rolls back; other sessions cannot read or
            // write shop_siteMessage meanwhile, so a check followed by an insert in the same
            // transaction cannot be overtaken by another writer, at the cost of blocking all other
            // access until then.
            strSql.Append("select count(1) from shop_siteMessage WITH (TABLOCKX)");
            if(strWhere!=null && strWhere!="")
            {
                strSql.Append(" where " + strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }
            }

            try
            {
                // Runs on p_trans.Trans so the lock belongs to the caller's transaction; the count
                // also includes rows inserted earlier in that transaction.
                iRow = (int)SqlHelper.ExecuteScalar(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
                if (iRow > 0)
                {
                    bReturn=true;
                }
                else
                {
                    bReturn=false;
                }
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw (new DALException(strErr));
            }
            return bReturn;
        }

    }
}
