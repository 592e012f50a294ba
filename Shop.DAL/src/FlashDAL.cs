/*
 * Carries out the IFlash data-access contract against the shop_flash table. Most methods build a
 * T-SQL string and turn null parameter values into DBNull. They then hand the statement to the
 * static SqlHelper, which runs it on its own connection or, in the overloads that take a
 * TransactionManager, inside p_trans.Trans. Failures inside the wrapped SqlHelper calls are
 * rethrown as DALException, with the original message and usually the SQL text. Queries select the
 * eight columns in one fixed order, and both FillEntity overloads read them by that position.
 * Batch overloads run one statement per entity and stop at the first error.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using Common.Utility;
using Shop.Model;
namespace Shop.DAL
{
    /// <summary>
    /// Flash数据访问类:Flash
    /// </summary>
    public class FlashDAL:Shop.IDAL.IFlash
    {
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(Flash entity)
        {
            // Holds the count that SqlHelper reports for the statement. A failure throws instead
            // of returning, so 0 here means the call itself returned 0.
            int iResult = 0;
            StringBuilder strSql=new StringBuilder();
            // GUIDCode is not in the column list, so this insert never writes the key. The seven
            // listed columns are paired by name with the parameters declared below.
            strSql.Append("insert into shop_flash(");
            strSql.Append("templateName,flashID,flashText,imgURL,linkURL,orderIndex,isTrash");
            strSql.Append(") values (");
            strSql.Append("@templateName,@flashID,@flashText,@imgURL,@linkURL,@orderIndex,@isTrash)");
		
            // Parameters bind by name, not by position. No sizes are given, so ADO.NET infers each
            // length from the value at execution time.
            SqlParameter[] parameters = {
					new SqlParameter("@templateName", SqlDbType.NVarChar),
					new SqlParameter("@flashID", SqlDbType.VarChar),
					new SqlParameter("@flashText", SqlDbType.NVarChar),
					new SqlParameter("@imgURL", SqlDbType.NVarChar),
					new SqlParameter("@linkURL", SqlDbType.NVarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
            // These indexes must match the declaration order above. For example, index 5 is
            // @orderIndex and index 6 is @isTrash, so swapping two lines would store values in the
            // wrong columns.
            parameters[0].Value = entity.TemplateName;
            parameters[1].Value = entity.FlashID;
            parameters[2].Value = entity.FlashText;
            parameters[3].Value = entity.ImgURL;
            parameters[4].Value = entity.LinkURL;
            parameters[5].Value = entity.OrderIndex;
            parameters[6].Value = entity.IsTrash;
            // ADO.NET treats a parameter whose Value is null as not supplied and the command
            // fails. Replacing null with DBNull sends SQL NULL instead. Most methods below repeat
            // this step.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            string strException = string.Empty ;
            try
            {
                // Returns the count reported for the single-row insert.
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception Ex)
            {
                // Only the exception's message and the SQL text reach the DALException. The
                // original exception is not attached as an inner exception, and parameter values
                // are not included.
                strException = string.Empty;
                strException = "异常信息:" + Ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strException);
            }
            return iResult;
        }

        /// <summary>
        /// 批量插入数据到数据库
        /// </summary>
        public int Insert(List<Flash> entityList)
        {
            // Counts statements that finished without throwing, not rows reported by SqlHelper. If
            // three entities all succeed, the result is 3.
            int iResult = 0;
            // A null list throws from the foreach, which lies outside the try, so it is not
            // wrapped as a DALException. An empty list returns 0 without touching the database.
            foreach (Flash entity in entityList)
            {
                // Each entity gets its own statement text and its own parameter array, and each
                // statement runs as a separate SqlHelper call.
                StringBuilder strSql = new StringBuilder();
               strSql.Append("insert into shop_flash(");
                strSql.Append("templateName,flashID,flashText,imgURL,linkURL,orderIndex,isTrash");
                strSql.Append(") values (");
                strSql.Append("@templateName,@flashID,@flashText,@imgURL,@linkURL,@orderIndex,@isTrash)");
		
                SqlParameter[] parameters = {
					new SqlParameter("@templateName", SqlDbType.NVarChar),
					new SqlParameter("@flashID", SqlDbType.VarChar),
					new SqlParameter("@flashText", SqlDbType.NVarChar),
					new SqlParameter("@imgURL", SqlDbType.NVarChar),
					new SqlParameter("@linkURL", SqlDbType.NVarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
                parameters[0].Value = entity.TemplateName;
                parameters[1].Value = entity.FlashID;
                parameters[2].Value = entity.FlashText;
                parameters[3].Value = entity.ImgURL;
                parameters[4].Value = entity.LinkURL;
                parameters[5].Value = entity.OrderIndex;
                parameters[6].Value = entity.IsTrash;
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                string strException = string.Empty;
                try
                {
                    // SqlHelper's return value is ignored here. iResult grows only after this call
                    // returns.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iResult++;
                }
                catch (Exception Ex)
                {
                    // The first failing entity ends the loop. This overload opens no transaction,
                    // so entities inserted before it stay inserted, and the partial count is lost
                    // with the exception.
                    strException = string.Empty;
                    strException = "异常信息:" + Ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strException);
                }
            }
            return iResult;
        }

        /// <summary>
        /// 事务插入数据到数据库
        /// </summary>
        /// <param name="p_trans">事务对象</param>
        /// <param name="entity">实体</param>
        public int Insert(TransactionManager p_trans, Flash entity)
        {
            // Builds the same insert as the non-transactional overload, but runs it inside the
            // caller's transaction.
            int iResult = 0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into shop_flash(");
            strSql.Append("templateName,flashID,flashText,imgURL,linkURL,orderIndex,isTrash");
            strSql.Append(") values (");
            strSql.Append("@templateName,@flashID,@flashText,@imgURL,@linkURL,@orderIndex,@isTrash)");
		
            SqlParameter[] parameters = {
					new SqlParameter("@templateName", SqlDbType.NVarChar),
					new SqlParameter("@flashID", SqlDbType.VarChar),
					new SqlParameter("@flashText", SqlDbType.NVarChar),
					new SqlParameter("@imgURL", SqlDbType.NVarChar),
					new SqlParameter("@linkURL", SqlDbType.NVarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
            parameters[0].Value = entity.TemplateName;
            parameters[1].Value = entity.FlashID;
            parameters[2].Value = entity.FlashText;
            parameters[3].Value = entity.ImgURL;
            parameters[4].Value = entity.LinkURL;
            parameters[5].Value = entity.OrderIndex;
            parameters[6].Value = entity.IsTrash;
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            string strException = string.Empty;
            try
            {
                // Runs on p_trans.Trans, so committing or rolling back stays with the caller.
                // p_trans is dereferenced inside the try, so a null p_trans surfaces as a
                // DALException.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception Ex)
            {
                strException = string.Empty;
                strException = "异常信息:" + Ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strException);
            }
            return iResult;
        }

        /// <summary>
        /// 事务批量插入数据到数据库
        /// </summary>
        /// <param name="p_trans">事务对象</param>
        /// <param name="entityList">实体</param>
        public int Insert(TransactionManager p_trans, List<Flash> entityList)
        {
            // Counts statements that completed within the caller's transaction. The rows become
            // durable only when the caller commits.
            int iResult = 0;
            foreach (Flash entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
               strSql.Append("insert into shop_flash(");
                strSql.Append("templateName,flashID,flashText,imgURL,linkURL,orderIndex,isTrash");
                strSql.Append(") values (");
                strSql.Append("@templateName,@flashID,@flashText,@imgURL,@linkURL,@orderIndex,@isTrash)");
		
                SqlParameter[] parameters = {
					new SqlParameter("@templateName", SqlDbType.NVarChar),
					new SqlParameter("@flashID", SqlDbType.VarChar),
					new SqlParameter("@flashText", SqlDbType.NVarChar),
					new SqlParameter("@imgURL", SqlDbType.NVarChar),
					new SqlParameter("@linkURL", SqlDbType.NVarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
                parameters[0].Value = entity.TemplateName;
                parameters[1].Value = entity.FlashID;
                parameters[2].Value = entity.FlashText;
                parameters[3].Value = entity.ImgURL;
                parameters[4].Value = entity.LinkURL;
                parameters[5].Value = entity.OrderIndex;
                parameters[6].Value = entity.IsTrash;
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                string strException = string.Empty;
                try
                {
                    // Every entity's insert joins the same p_trans.Trans, so one rollback by the
                    // caller undoes the whole batch.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iResult++;
                }
                catch (Exception Ex)
                {
                    // A failure stops the loop before later entities run. Rows already inserted
                    // stay pending in the caller's transaction, and deciding whether to roll them
                    // back is left to the caller.
                    strException = string.Empty;
                    strException = "异常信息:" + Ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strException);
                }
            }
            return iResult;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Flash entity)
        {
            int iResult = 0;
            StringBuilder strSql=new StringBuilder();
            // Overwrites all seven data columns for the matched row. A field left unset on the
            // entity is still written with whatever value it holds (null becomes NULL), not
            // skipped.
            strSql.Append("update  shop_flash set ");
            strSql.Append("templateName=@templateName,");
            strSql.Append("flashID=@flashID,");
            strSql.Append("flashText=@flashText,");
            strSql.Append("imgURL=@imgURL,");
            strSql.Append("linkURL=@linkURL,");
            strSql.Append("orderIndex=@orderIndex,");
            strSql.Append("isTrash=@isTrash");
            // The row is chosen by GUIDCode alone. The other properties of the entity are only
            // written, never used to match.
            strSql.Append(" where GUIDCode=@GUIDCode ");
		
            // @GUIDCode is declared Decimal and placed first, so each later index is one higher
            // than in Insert. For example, @orderIndex is index 6 here but index 5 there.
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@templateName", SqlDbType.NVarChar),
					new SqlParameter("@flashID", SqlDbType.VarChar),
					new SqlParameter("@flashText", SqlDbType.NVarChar),
					new SqlParameter("@imgURL", SqlDbType.NVarChar),
					new SqlParameter("@linkURL", SqlDbType.NVarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
            parameters[0].Value = entity.GUIDCode;
            parameters[1].Value = entity.TemplateName;
            parameters[2].Value = entity.FlashID;
            parameters[3].Value = entity.FlashText;
            parameters[4].Value = entity.ImgURL;
            parameters[5].Value = entity.LinkURL;
            parameters[6].Value = entity.OrderIndex;
            parameters[7].Value = entity.IsTrash;
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            string strException = string.Empty ;
            try
            {
                // Returns SqlHelper's count for the update. When no row has the given GUIDCode
                // that count is 0, and the method raises no error for it.
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception Ex)
            {
                strException = string.Empty;
                strException = "异常信息:" + Ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strException);
            }
            return iResult;
        }

        /// <summary>
        /// 批量更新数据
        /// </summary>
        public int Update(List<Flash> entityList)
        {
            // Counts statements, not rows changed. An entity whose GUIDCode matches no row still
            // adds 1, so a list of 4 with one unknown key returns 4.
            int iResult = 0;
            foreach (Flash entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
               strSql.Append("update  shop_flash set ");
                strSql.Append("templateName=@templateName,");
                strSql.Append("flashID=@flashID,");
                strSql.Append("flashText=@flashText,");
                strSql.Append("imgURL=@imgURL,");
                strSql.Append("linkURL=@linkURL,");
                strSql.Append("orderIndex=@orderIndex,");
                strSql.Append("isTrash=@isTrash");
                strSql.Append(" where GUIDCode=@GUIDCode ");
		
                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@templateName", SqlDbType.NVarChar),
					new SqlParameter("@flashID", SqlDbType.VarChar),
					new SqlParameter("@flashText", SqlDbType.NVarChar),
					new SqlParameter("@imgURL", SqlDbType.NVarChar),
					new SqlParameter("@linkURL", SqlDbType.NVarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.TemplateName;
                parameters[2].Value = entity.FlashID;
                parameters[3].Value = entity.FlashText;
                parameters[4].Value = entity.ImgURL;
                parameters[5].Value = entity.LinkURL;
                parameters[6].Value = entity.OrderIndex;
                parameters[7].Value = entity.IsTrash;
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                string strException = string.Empty;
                try
                {
                    // Each update runs on its own SqlHelper call, and its reported count is
                    // discarded.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iResult++;
                }
                catch (Exception Ex)
                {
                    // An exception stops the batch. Updates already applied by earlier iterations
                    // are not reverted here.
                    strException = string.Empty;
                    strException = "异常信息:" + Ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strException);
                }
            }
            return iResult;
        }

        /// <summary>
        /// 事务更新数据
        /// </summary>
        public int Update(TransactionManager p_trans, Flash entity)
        {
            // Same update as the plain overload, executed on the caller's transaction.
            int iResult = 0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update  shop_flash set ");
            strSql.Append("templateName=@templateName,");
            strSql.Append("flashID=@flashID,");
            strSql.Append("flashText=@flashText,");
            strSql.Append("imgURL=@imgURL,");
            strSql.Append("linkURL=@linkURL,");
            strSql.Append("orderIndex=@orderIndex,");
            strSql.Append("isTrash=@isTrash");
            strSql.Append(" where GUIDCode=@GUIDCode ");
		
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@templateName", SqlDbType.NVarChar),
					new SqlParameter("@flashID", SqlDbType.VarChar),
					new SqlParameter("@flashText", SqlDbType.NVarChar),
					new SqlParameter("@imgURL", SqlDbType.NVarChar),
					new SqlParameter("@linkURL", SqlDbType.NVarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
            parameters[0].Value = entity.GUIDCode;
            parameters[1].Value = entity.TemplateName;
            parameters[2].Value = entity.FlashID;
            parameters[3].Value = entity.FlashText;
            parameters[4].Value = entity.ImgURL;
            parameters[5].Value = entity.LinkURL;
            parameters[6].Value = entity.OrderIndex;
            parameters[7].Value = entity.IsTrash;
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            string strException = string.Empty ;
            try
            {
                // A null or finished p_trans fails inside the try and is reported as a
                // DALException with the SQL text.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception Ex)
            {
                strException = string.Empty;
                strException = "异常信息:" + Ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strException);
            }
            return iResult;
        }

        /// <summary>
        /// 事务批量更新数据
        /// </summary>
        public int Update(TransactionManager p_trans, List<Flash> entityList)
        {
            // Counts completed update statements inside the caller's transaction. The same caveat
            // applies: an unmatched GUIDCode still counts.
            int iResult = 0;
            foreach (Flash entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
               strSql.Append("update  shop_flash set ");
                strSql.Append("templateName=@templateName,");
                strSql.Append("flashID=@flashID,");
                strSql.Append("flashText=@flashText,");
                strSql.Append("imgURL=@imgURL,");
                strSql.Append("linkURL=@linkURL,");
                strSql.Append("orderIndex=@orderIndex,");
                strSql.Append("isTrash=@isTrash");
                strSql.Append(" where GUIDCode=@GUIDCode ");
		
                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@templateName", SqlDbType.NVarChar),
					new SqlParameter("@flashID", SqlDbType.VarChar),
					new SqlParameter("@flashText", SqlDbType.NVarChar),
					new SqlParameter("@imgURL", SqlDbType.NVarChar),
					new SqlParameter("@linkURL", SqlDbType.NVarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.TemplateName;
                parameters[2].Value = entity.FlashID;
                parameters[3].Value = entity.FlashText;
                parameters[4].Value = entity.ImgURL;
                parameters[5].Value = entity.LinkURL;
                parameters[6].Value = entity.OrderIndex;
                parameters[7].Value = entity.IsTrash;
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                string strException = string.Empty;
                try
                {
                    // All updates share p_trans.Trans, so a caller-side rollback reverts every row
                    // changed by this loop.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iResult++;
                }
                catch (Exception Ex)
                {
                    strException = string.Empty;
                    strException = "异常信息:" + Ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strException);
                }
            }
            return iResult;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(Flash entity)
        {
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            // T-SQL accepts delete without FROM. Only the entity's GUIDCode selects the row; the
            // rest of the entity is ignored.
            strSql.Append("delete  shop_flash ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            // The parameter type is inferred from the runtime value of entity.GUIDCode, not
            // declared as Decimal the way Update declares it.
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
            string strException = string.Empty ;
            try
            {

                // Returns the number of rows removed, which is 0 if the key is absent.
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception Ex)
            {
                strException = string.Empty;
                strException = "异常信息:" + Ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strException);
            }
            return iResult;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string p_strKey)
        {
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_flash ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            // The key is a string, so the parameter is inferred as a string type and SQL Server
            // converts it to compare with the decimal GUIDCode. Text that cannot convert makes the
            // statement fail, which surfaces as a DALException. A null key becomes DBNull below,
            // and GUIDCode = NULL matches no row under standard null comparison, so 0 is returned.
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
            string strException = string.Empty ;
            try
            {

                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception Ex)
            {
                strException = string.Empty;
                strException = "异常信息:" + Ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strException);
            }
            return iResult;
        }

        /// <summary>
        /// 根据条件进行删除操作
        /// </summary>
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
        {
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_flash ");
            // p_strWhere is appended verbatim, so it must be a complete, non-empty predicate. An
            // empty string leaves a bare where, the statement fails, and a DALException follows.
            // Values named as @parameters in the text must arrive through parameters.
            strSql.Append(" where " + p_strWhere);
            // The params array can be passed as an explicit null. The check skips the DBNull pass
            // in that case, and null is forwarded to SqlHelper.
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
            string strException = string.Empty;
            try
            {
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception Ex)
            {
                strException = string.Empty;
                strException = "异常信息:" + Ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strException);
            }
            return iResult;
        }

        /// <summary>
        /// 事务删除一条数据
        /// </summary>
        public int Delete(TransactionManager p_trans, Flash entity)
        {
            int iResult = 0;
            StringBuilder strSql=new StringBuilder();
            // Same key-based delete as Delete(Flash), but run inside the caller's transaction, so
            // the removal can still be rolled back.
            strSql.Append("delete  shop_flash ");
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
            string strException = string.Empty ;
            try
            {

                // Returns the count for this statement only. Whether the row is finally gone
                // depends on the caller's commit.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception Ex)
            {
                strException = string.Empty;
                strException = "异常信息:" + Ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strException);
            }
            return iResult;
        }

        /// <summary>
        /// 事务删除一条数据
        /// </summary>
        public int Delete(TransactionManager p_trans, string p_strKey)
        {
            int iResult = 0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_flash ");
            // Like Delete(string), the string key is converted by SQL Server when compared with
            // GUIDCode, and a null key matches nothing.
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
            string strException = string.Empty ;
            try
            {

                // Runs on p_trans.Trans. Any conversion or connection error is rethrown as a
                // DALException that includes the SQL.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception Ex)
            {
                strException = string.Empty;
                strException = "异常信息:" + Ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strException);
            }
            return iResult;
        }

        /// <summary>
        /// 事务根据条件进行删除操作
        /// </summary>
        public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_flash ");
            // The same verbatim where rule applies: an empty condition produces invalid SQL, and
            // any @names must be matched by entries in parameters.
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
            string strException = string.Empty;
            try
            {
                // A broad condition can remove many rows at once. Inside the transaction they stay
                // recoverable until the caller commits.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception Ex)
            {
                strException = string.Empty;
                strException = "异常信息:" + Ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strException);
            }
            return iResult;
        }
        /// <summary>
        /// 批量删除表的中数据
        /// </summary>
        public int Delete(List<Flash> entityList)
        {
            // Counts statements that ran, not rows removed. Deleting a list of 3 where one key no
            // longer exists still returns 3.
            int iResult = 0;
            foreach (Flash entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
               strSql.Append("delete  shop_flash ");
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
                string strException = string.Empty;
                try
                {

                    // Each entity's delete runs separately on SqlHelper's connection, so rows
                    // deleted before a failure are not restored.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iResult++;
                }
                catch (Exception Ex)
                {
                    // The first failure aborts the remaining deletes, and the DALException carries
                    // only that entity's SQL text.
                    strException = string.Empty;
                    strException = "异常信息:" + Ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strException);
                }
            }
            return iResult;
        }
        /// <summary>
        /// 批量删除表的中数据
        /// </summary>
        public int Delete(TransactionManager p_trans, List<Flash> entityList)
        {
            // Same per-entity delete as the plain batch, but every statement joins p_trans.Trans.
            int iResult = 0;
            foreach (Flash entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
               strSql.Append("delete  shop_flash ");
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
                string strException = string.Empty;
                try
                {

                    // Because all deletes share one transaction, a caller rollback after a failure
                    // brings back every row removed by earlier iterations.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iResult++;
                }
                catch (Exception Ex)
                {
                    // The caller receives the DALException and must roll back itself; this method
                    // does not touch the transaction's outcome.
                    strException = string.Empty;
                    strException = "异常信息:" + Ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strException);
                }
            }
            return iResult;
        }
        /// <summary>
        /// 清空表中的所有数据
        /// </summary>
        public int Clear()
        {
            int iResult = 0;
            StringBuilder strSql=new StringBuilder();
            // Removes every row of shop_flash in one statement, with no where clause, and returns
            // SqlHelper's reported count.
            strSql.Append("delete shop_flash ");
            try
            {
                // The statement uses no parameters, so null is passed and the DBNull pass is
                // skipped.
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), null);
            }
            catch (Exception Ex)
            {
                string strException = string.Empty;
                strException = "异常信息:" + Ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strException);
            }
            return iResult;
        }

        /// <summary>
        /// 事务清空表中的所有数据
        /// </summary>
        public int Clear(TransactionManager p_trans)
        {
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_flash ");
            try
            {
                // Runs the full-table delete inside the caller's transaction, so the table can be
                // restored only by rolling back.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), null);
            }
            catch (Exception Ex)
            {
                string strException = string.Empty;
                strException = "异常信息:" + Ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strException);
            }
            return iResult;
        }
        /// <summary>
        /// 装载一条数据到实体
        /// </summary>
        public void FillEntity(Flash entity, SqlDataReader rd)
        {
            // Read's result is not checked, so callers must make sure a row exists first; both
            // Find overloads check HasRows before calling. Only the first row is consumed, and
            // later rows are ignored.
            rd.Read();
            // Columns are read by position 0–7, which ties this method to the select order
            // GUIDCode, templateName, flashID, flashText, imgURL, linkURL, orderIndex, isTrash. A
            // query with a different order would put values in the wrong properties or fail in the
            // typed getters. NULL becomes 0, "" or false.
            entity.GUIDCode = rd[0] == DBNull.Value ? 0 : rd.GetDecimal(0);
            // Trim removes surrounding whitespace, such as the padding returned by fixed-length
            // character columns, so a stored "  a " comes back as "a".
            entity.TemplateName = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
            entity.FlashID = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
            entity.FlashText = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
            entity.ImgURL = rd[4] == DBNull.Value ? "" : rd.GetString(4).Trim();
            entity.LinkURL = rd[5] == DBNull.Value ? "" : rd.GetString(5).Trim();
            // GetInt32 and GetBoolean require the column's SQL type to match int and bit. Any
            // other type throws rather than being converted.
            entity.OrderIndex = rd[6] == DBNull.Value ? 0 : rd.GetInt32(6);
            entity.IsTrash = rd[7] == DBNull.Value ? false : rd.GetBoolean(7);
        }

        /// <summary>
        /// 装载多条数据到实体
        /// </summary>
        public void FillEntity(List<Flash> entityList, SqlDataReader rd)
        {
            // Appends one new Flash per remaining row. The list is not cleared first, so items
            // already in it stay ahead of the new ones.
            while (rd.Read())
            {
                Flash entity = new Flash();
                entity.GUIDCode = rd[0] == DBNull.Value ? 0 : rd.GetDecimal(0);
                entity.TemplateName = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
                entity.FlashID = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
                entity.FlashText = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
                entity.ImgURL = rd[4] == DBNull.Value ? "" : rd.GetString(4).Trim();
                entity.LinkURL = rd[5] == DBNull.Value ? "" : rd.GetString(5).Trim();
                entity.OrderIndex = rd[6] == DBNull.Value ? 0 : rd.GetInt32(6);
                entity.IsTrash = rd[7] == DBNull.Value ? false : rd.GetBoolean(7);
                
                // Each row gets a fresh Flash, so entries never share an instance.
                entityList.Add(entity);
            }
        }

        /// <summary>
        /// 查询一条实体数据
        /// </summary>
        public void Find(Flash entity, string p_strWhere, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select GUIDCode,templateName,flashID,flashText,imgURL,linkURL,orderIndex,isTrash");
            strSql.Append(" from shop_flash");
            // Only the empty string omits the where clause. A null p_strWhere passes this check
            // and appends " where " with nothing after it, so the query fails.
            if(p_strWhere!="")
            {
                strSql.Append(" where "+p_strWhere);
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
			string strException = string.Empty;
            try
            {
                // SqlHelper.ExecuteReader may return null. Both null and an empty result take the
                // early return below.
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                if (rd == null || !rd.HasRows)
                {
                    // Assigning null changes only the local parameter. The caller's entity object
                    // is left unfilled, not nulled, so the caller cannot detect a miss from a null
                    // reference.
                    entity = null;
                    return;
                }
                // If the condition matches several rows, only the first one returned is loaded.
                // Without an order by, which row comes first is not defined.
                FillEntity(entity, rd);
            }
            catch (Exception Ex)
            {
                // Clearing the local reference has no effect on the caller, which receives the
                // DALException.
                entity = null;
                strException = string.Empty;
                strException = "异常信息:" + Ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strException);
            }
            finally
            {
                if (rd != null)
                {
                    // Closing happens in finally, so the reader is released after a fill, an early
                    // return or an exception.
                    rd.Close();
                }
            }
        }

        /// <summary>
        /// 通用的查询实体集合方法
        /// </summary>
        public void Find(List<Flash> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,templateName,flashID,flashText,imgURL,linkURL,orderIndex,isTrash");
            strSql.Append(" from shop_flash");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            // The order by text is appended verbatim when non-empty. As with the where text, a
            // null value is not treated as empty.
            if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }
            // The DBNull pass runs on the caller's parameter objects, so a null Value the caller
            // passed is DBNull.Value after the call.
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
            string strException = string.Empty;
            try
            {
                // Runs on SqlHelper's own connection with the assembled select and the caller's
                // parameters.
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                
                if (rd == null || !rd.HasRows)
                {
                    // Only the local reference is cleared. The caller's list keeps whatever it
                    // held before, so a miss looks the same as a query that added nothing.
                    entityList = null;
                    return;
                }
                // Loads every returned row into the caller's list in the order the reader yields
                // them.
                FillEntity(entityList, rd);
            }
            catch (Exception Ex)
            {
                strException = string.Empty;
                strException = "异常信息:" + Ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strException);
            }
            finally
            {
                // The reader is closed whether the fill succeeded, returned early or threw.
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }


       /// <summary>
        /// 事务查询一条实体数据
        /// </summary>
        public void Find(TransactionManager p_trans, Flash entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Same single-row lookup as Find(Flash, ...), but read through the caller's
            // transaction, so rows written earlier in that transaction are visible.
            SqlDataReader rd = null;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select GUIDCode,templateName,flashID,flashText,imgURL,linkURL,orderIndex,isTrash");
            strSql.Append(" from shop_flash");
            if(p_strWhere!="")
            {
                strSql.Append(" where "+p_strWhere);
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
			string strException = string.Empty;
            try
            {
                // The reader runs on p_trans.Trans. Unlike the non-transactional overload, the
                // catch below leaves the local entity reference unchanged.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (rd == null || !rd.HasRows)
                {
                    entity = null;
                    return;
                }
                FillEntity(entity, rd);
            }
            catch (Exception Ex)
            {
                strException = string.Empty;
                strException = "异常信息:" + Ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strException);
            }
            finally
            {
                if (rd != null)
                {
                    // Closing the reader matters inside a transaction. Unless multiple active
                    // result sets are enabled, the connection accepts no further command while a
                    // reader is open on it.
                    rd.Close();
                }
            }
        }

        /// <summary>
        /// 事务通用的查询实体集合方法
        /// </summary>
        public void Find(TransactionManager p_trans, List<Flash> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Transactional counterpart of the list Find: same where and order by rules, with the
            // query run on p_trans.Trans.
            SqlDataReader rd = null;
           StringBuilder strSql=new StringBuilder();
            strSql.Append("select GUIDCode,templateName,flashID,flashText,imgURL,linkURL,orderIndex,isTrash");
            strSql.Append(" from shop_flash");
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
            string strException = string.Empty;
            try
            {
                // Reads through the caller's transaction, so uncommitted changes made earlier in
                // it are included in the results.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                
                if (rd == null || !rd.HasRows)
                {
                    // As in the plain overload, the caller's list keeps its prior contents when
                    // nothing is found.
                    entityList = null;
                    return;
                }
                FillEntity(entityList, rd);
            }
            catch (Exception Ex)
            {
                strException = string.Empty;
                strException = "异常信息:" + Ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strException);
            }
            finally
            {
                if (rd != null)
                {
                    // The reader must be closed before the caller issues the next command on the
                    // same transaction's connection.
                    rd.Close();
                }
            }
        }

        /// <summary>
        /// 通用的查询表的部分字段，并填充到DataTable中，该表没有顺序
        /// </summary>
        /// <param name="p_dt">DataTable表</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_strOrderBy">排序条件</param>
        /// <param name="parameters">参数值</param>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {          
            //定义变量
            string strSql = string.Empty;

            // Selects the same eight columns as Find. Unlike Find, the checks below treat both
            // null and empty as no where or order by clause.
            strSql = "select GUIDCode,templateName,flashID,flashText,imgURL,linkURL,orderIndex,isTrash from shop_flash";

            if (p_strWhere != null && p_strWhere != "")
            {
                strSql = strSql + " where " + p_strWhere;
            }
            if (p_strOrderBy != null && p_strOrderBy != "")
            {
                strSql = strSql + " order by " + p_strOrderBy;
            }
            // Parameters are prepared here, but p_strWhere must name them exactly for SqlHelper to
            // bind them.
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
            string strException = string.Empty;
            try
            {
                // SqlHelper fills the caller-supplied p_dt. Without an order by, row order is
                // whatever the server returns.
                SqlHelper.FillDataTable(strSql, p_dt,parameters);
            }
            catch (Exception Ex)
            {
                strException = string.Empty;
                strException = "异常信息:" + Ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strException);
            }
        }

        /// <summary>
        /// 通用的查询表的部分字段，并分页填充到DataTable中
        /// </summary>
        /// <param name="p_dt">DataTable表</param>
        /// <param name="p_strWhere">查询条件</param>
        public void GetPageDataTable(string p_strTableName,string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt,out int p_iTotalRows)
        {
            try
            {
                // This overload only forwards table name, field list, key column, condition and
                // page arguments; the paging itself happens in SqlHelper.FillPageDataTable, and
                // this method only wraps failures.
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (Exception Ex)
            {
                // The out count is reset to 0 before the throw. The message carries no SQL text
                // because this method builds none.
                p_iTotalRows = 0;
                string strException = string.Empty;
                strException = "异常信息：" + Ex.Message;
                throw new DALException(strException);
            }
        }

        /// <summary>
        /// 获取Flash分页列表
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_iPageSize">每页大小</param>
        /// <param name="p_iCurPage">当前页码</param>
        /// <param name="p_iTotalRows">总行数</param>
        /// <param name="p_strOrder">排序条件</param>
        public System.Data.DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows,string p_strOrder)
        {
            string p_strSql = string.Empty;
            string p_strCountSql = string.Empty;
            int i_StarIndex;
            DataTable dt_Return = new DataTable();
            // Page numbers start at 1, so page 1 gives a start index of 0. Page 3 with a page size
            // of 10 gives (3 − 1) × 10 = 20. Page 0 would give a negative start.
            i_StarIndex = (p_iCurPage - 1) * p_iPageSize;
            p_strSql = "select GUIDCode,templateName,flashID,flashText,imgURL,linkURL,orderIndex,isTrash";
            p_strSql += " from shop_flash";
            // The count query shares the where clause but not the order by, which has no effect on
            // a count.
            p_strCountSql = "select count(1) ";
            p_strCountSql += " from shop_flash ";
            if (p_strWhere != "" && p_strWhere != null)
            {
                p_strSql = p_strSql + " where " + p_strWhere;
                p_strCountSql = p_strCountSql + " where " + p_strWhere;
            }
            if (p_strOrder != "" && p_strOrder != null)
            {
                p_strSql = p_strSql + " order by " + p_strOrder;
            }
            // Neither query receives parameters, so p_strWhere must carry its values inline. Any
            // @name in it would have nothing to bind to and the query would fail.
            SqlParameter[] parameters = null;
            string strException = string.Empty;
            try
            {
                // SqlHelper receives the ordered select, the start index and the page size, and
                // returns the page as a new DataTable.
                dt_Return = SqlHelper.FillPageDataTable(p_strSql, i_StarIndex, p_iPageSize, parameters);
            }
            catch (Exception Ex)
            {
                // Clearing dt_Return has no effect outside the method, because the throw that
                // follows replaces the return.
                dt_Return = null;
                strException = string.Empty;
                strException = "异常信息:" + Ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strException);
            }
            // The total is fetched after the page, outside the try, so a failure here escapes as
            // SqlHelper's own exception, not a DALException. The two queries run as separate
            // statements, so rows changed between them can make the total and the page disagree.
            p_iTotalRows = Convert.ToInt32(SqlHelper.ExecuteScalar(p_strCountSql));
            return dt_Return;
        }

        /// <summary>
        /// 填充DataTable
        /// </summary>
        /// <param name="p_strSql">SQL语句</param>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Runs caller-supplied SQL, not limited to shop_flash, into a new DataTable that is
            // returned even when the query yields no rows.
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
            string strException = string.Empty;
            try
            {
                // SqlHelper fills dt on its own connection. Any error is rethrown below with the
                // caller's SQL text.
                SqlHelper.FillDataTable(p_strSql, dt,parameters);
            }
            catch (Exception Ex)
            {
                strException = string.Empty;
                strException = "异常信息:" + Ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strException);
            }
            return dt;
        }

        /// <summary>
        /// 事务填充DataTable
        /// </summary>
        /// <param name="p_strSql">SQL语句</param>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            // Same as the plain FillDataTable, but the query runs inside the caller's transaction
            // and can see its uncommitted changes.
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
            string strException = string.Empty;
            try
            {
                // CommandType.Text is fixed, so p_strSql must be a SQL statement rather than a
                // stored procedure name.
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
            }
            catch (Exception Ex)
            {
                strException = string.Empty;
                strException = "异常信息:" + Ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strException);
            }
            return dt;
        }

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="cmdText">SQL执行语句</param>
        /// <param name="parameters">sql参数值</param> 
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // Runs any caller-supplied statement, not only statements on shop_flash, and returns
            // the count SqlHelper reports.
            int i = 0;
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
            string strException = string.Empty;
            try
            {
                // The caller's SQL is passed through unchanged, and only null parameter values are
                // adjusted first.
                i = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception Ex)
            {
                strException = string.Empty;
                strException = "异常信息:" + Ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strException);
            }
            return i;
        }

        /// <summary>
        /// 使用特定的连接对象执行SQL语句
        /// </summary>
        /// <param name="cmdText">SQL执行语句</param>
        /// <param name="parameters">sql参数值</param> 
        public int ExecuteNonQuery(TransactionManager p_trans,string cmdText, params SqlParameter[] parameters)
        {
            // Transactional form of ExecuteNonQuery. The statement's effects depend on the
            // caller's later commit or rollback.
            int i = 0;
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
            string strException = string.Empty;
            try
            {
                // CommandType.Text is fixed here too, so cmdText is always run as SQL text.
                i = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception Ex)
            {
                strException = string.Empty;
                strException = "异常信息:" + Ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strException);
            }
            return i;
        }

        /// <summary>
        /// 执行SQL指令，返回第一行第一列的值
        /// </summary>
        /// <param name="cmdText">T_SQL指令语句</param>
        /// <param name="parameters">sql参数值</param> 
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // Returns the raw object from SqlHelper.ExecuteScalar. The caller converts it and must
            // handle a null or DBNull result.
            object obj = null;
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
            string strException = string.Empty;
            try
            {
                // Any SqlHelper failure is rethrown as a DALException with cmdText appended.
                obj = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception Ex)
            {
                strException = string.Empty;
                strException = "异常信息:" + Ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strException);
            }
            return obj;
        }

        /// <summary>
        /// 使用特定的连接对象执行SQL指令，返回第一行第一列的值
        /// </summary>
        /// <param name="cmdText">T_SQL指令语句</param>
        /// <param name="parameters">sql参数值</param> 
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Same scalar query as above, run within p_trans.Trans so it sees the transaction's
            // own pending changes.
            object obj = null;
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
            string strException = string.Empty;
            try
            {
                // A null p_trans fails inside the try and is reported as a DALException carrying
                // cmdText.
                obj = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception Ex)
            {
                strException = string.Empty;
                strException = "异常信息:" + Ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strException);
            }
            return obj;
        }
        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            bool bResult = false;
            int iNum = 0;
            StringBuilder strSql = new StringBuilder();
            // count(1) returns exactly one row even when nothing matches, so the scalar is always
            // a number here. A count of 0 gives false, and any positive count gives true.
            strSql.Append("select count(1) from shop_flash");
            // A null or empty condition counts the whole table, so the method returns true
            // whenever shop_flash has at least one row.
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
            string strException = string.Empty;
            try
            {
                // Convert.ToInt32 accepts the int that count returns. Failures in the query or the
                // conversion are wrapped below as a DALException.
                iNum = Convert.ToInt32(SqlHelper.ExecuteScalar(strSql.ToString(), parameters));
                if (iNum > 0)
                {
                    bResult = true;
                }
                else
                {
                    bResult = false;
                }
            }
            catch (Exception Ex)
            {
                strException = string.Empty;
                strException = "异常信息:" + Ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strException);
            }
            return bResult;
        }

        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            bool bResult = false;
            int iNum = 0;
            StringBuilder strSql = new StringBuilder();
            // The TABLOCKX hint takes an exclusive lock on the whole table. SQL Server keeps that
            // lock until the enclosing transaction ends, so other sessions block on shop_flash
            // until the caller commits or rolls back. The non-transactional IsExist takes no such
            // lock.
            strSql.Append("select count(1) from shop_flash WITH (TABLOCKX)");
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
            string strException = string.Empty;
            try
            {
                // Runs on p_trans.Trans, so the count includes rows inserted or deleted earlier in
                // the same transaction.
                iNum = Convert.ToInt32(SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters));
                if (iNum > 0)
                {
                    bResult = true;
                }
                else
                {
                    bResult = false;
                }
            }
            catch (Exception Ex)
            {
                strException = string.Empty;
                strException = "异常信息:" + Ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strException);
            }
            return bResult;
        }

    }
}
