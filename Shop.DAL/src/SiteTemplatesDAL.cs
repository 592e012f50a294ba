/*
 * Reads and writes rows of the shop_siteTemplates table for the SiteTemplates model through the
 * shared SqlHelper. Every operation follows the same steps. It builds a SQL string, turns null
 * parameter values into DBNull, runs the statement through SqlHelper, and rethrows any failure as
 * a DALException whose message holds the driver message and the SQL text. Most operations come in
 * pairs: one runs through SqlHelper without a transaction, the other passes the SqlTransaction
 * held by a TransactionManager so the statement joins work the caller commits or rolls back.
 * templateName acts as the row key for update and delete, and the list overloads repeat the
 * single-row statement once per entity.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Common.Utility;
using Shop.IDAL;
using Shop.Model;

namespace Shop.DAL
{
    /// <summary>
    /// Implements ISiteTemplates and declares no fields, so an instance keeps no state between
    /// calls. Each method builds its own command text and parameter array, so one instance can
    /// serve any number of callers in sequence.
    /// </summary>
    public class SiteTemplatesDAL:ISiteTemplates
    {
        #region 添加
        /// <summary>
        /// 添加实体数据
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns>返回影响行数</returns>
        public int Insert(SiteTemplates entity)
        {
            // Holds the affected-row count reported by SqlHelper. It stays 0 only if execution
            // never assigns it, which cannot happen without an exception.
            int iRet=0;

            StringBuilder strSql=new StringBuilder();
            
            // The column list and the VALUES list must stay in the same order, and both must match
            // the parameter names declared below. The key column templateName comes from the
            // caller; this statement does not ask the database to generate it.
            strSql.Append("insert into shop_siteTemplates(");
            strSql.Append("templateName,templateTitle,appTheme,isCurrent");
            strSql.Append(")");

            strSql.Append(" values (");
            strSql.Append("@templateName,@templateTitle,@appTheme,@isCurrent)");

                // Parameters are typed but given no size. The index-based assignments below depend
                // on this array order, so adding a column means adding a parameter here and a
                // matching assignment at a new index.
                SqlParameter[] parameters ={
					new SqlParameter("@templateName", SqlDbType.NVarChar),
                    new SqlParameter("@templateTitle", SqlDbType.NVarChar),
                    new SqlParameter("@appTheme", SqlDbType.NVarChar),
                    new SqlParameter("@isCurrent", SqlDbType.Bit)					
									  };
                            

                // Indexes 0 to 3 match @templateName, @templateTitle, @appTheme and @isCurrent in
                // declaration order. IsCurrent is assigned to the Bit parameter.
                parameters[0].Value = entity.TemplateName;
                parameters[1].Value = entity.TemplateTitle;
                parameters[2].Value = entity.AppTheme;
                parameters[3].Value = entity.IsCurrent;

                                        
                //处理Null值
                foreach (SqlParameter par in parameters)
                {
                    // ADO.NET treats a parameter whose Value is null as not supplied, so the
                    // command would fail with a missing-parameter error. DBNull.Value sends SQL
                    // NULL instead, and the column's own rules then decide whether NULL is
                    // accepted.
                    if (par.Value == null)
                    {
                        par.Value = DBNull.Value;
                    }
                }

                // Any exception from SqlHelper or the driver is caught here and replaced by a
                // DALException, so callers only need to handle that one type.
                try
                {
                     iRet=  SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                }
                catch (Exception ex)
                {
                    string content = String.Empty;
                    // Only this string reaches DALException, so the original exception object and
                    // its stack are not passed on. A failed insert produces "异常信息:" followed by
                    // the driver message, then ";SQL语句:" and the full insert text with
                    // placeholders, not values.
                    content = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(content);
                }

                // For a single-row insert that succeeds, this is normally 1, as reported by the
                // server.
                return iRet;
       }

        /// <summary>
        /// 批量插入一批数据
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <returns>插入数据条数</returns>
        public int Insert(List<SiteTemplates> entityList)
        {
            // Counts the entities whose statement ran without throwing. It is not a sum of server
            // row counts.
            int iRet = 0;
            // Each entity gets a fresh command string and parameter array, so no SqlParameter
            // object is reused between executions. An empty list returns 0 without touching the
            // database; a null list throws NullReferenceException before any statement runs.
            foreach (SiteTemplates entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();

                strSql.Append("insert into shop_siteTemplates(");
                strSql.Append("templateName,templateTitle,appTheme,isCurrent");
                strSql.Append(")");

                strSql.Append(" values (");
                strSql.Append("@templateName,@templateTitle,@appTheme,@isCurrent)");

                SqlParameter[] parameters ={
					new SqlParameter("@templateName", SqlDbType.NVarChar),
                    new SqlParameter("@templateTitle", SqlDbType.NVarChar),
                    new SqlParameter("@appTheme", SqlDbType.NVarChar),
                    new SqlParameter("@isCurrent", SqlDbType.Bit)					
									  };


                parameters[0].Value = entity.TemplateName;
                parameters[1].Value = entity.TemplateTitle;
                parameters[2].Value = entity.AppTheme;
                parameters[3].Value = entity.IsCurrent;

                //处理Null值
                foreach (SqlParameter par in parameters)
                {
                    if (par.Value == null)
                    {
                        par.Value = DBNull.Value;
                    }
                }

                try
                {
                    // The affected-row count returned here is discarded. iRet rises by one for
                    // each call that returns normally.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iRet++;
                }
                catch (Exception ex)
                {
                    string content = String.Empty;
                    content = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    // Throwing ends the loop, so entities after the failing one are not inserted.
                    // Rows from earlier iterations, each run in its own call without a transaction
                    // argument, are not undone by this method.
                    throw new DALException(content);
                }
            }
            return iRet;
        }

        /// <summary>
        /// 添加实体数据-事务
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="entity">实体类</param>
        /// <returns>返回影响行数</returns>
        public int Insert(TransactionManager p_trans, SiteTemplates entity)
        {
            // Builds the same statement as the non-transactional Insert; only the execution path
            // differs.
            int iRet = 0;

            StringBuilder strSql = new StringBuilder();

            strSql.Append("insert into shop_siteTemplates(");
            strSql.Append("templateName,templateTitle,appTheme,isCurrent");
            strSql.Append(")");

            strSql.Append(" values (");
            strSql.Append("@templateName,@templateTitle,@appTheme,@isCurrent)");

            SqlParameter[] parameters ={
					new SqlParameter("@templateName", SqlDbType.NVarChar),
                    new SqlParameter("@templateTitle", SqlDbType.NVarChar),
                    new SqlParameter("@appTheme", SqlDbType.NVarChar),
                    new SqlParameter("@isCurrent", SqlDbType.Bit)					
									  };


            parameters[0].Value = entity.TemplateName;
            parameters[1].Value = entity.TemplateTitle;
            parameters[2].Value = entity.AppTheme;
            parameters[3].Value = entity.IsCurrent;


            //处理Null值
            foreach (SqlParameter par in parameters)
            {
                if (par.Value == null)
                {
                    par.Value = DBNull.Value;
                }
            }

            try
            {
                // p_trans.Trans supplies the transaction, so the new row becomes permanent only if
                // the caller commits it. A null p_trans or a missing transaction fails inside the
                // try block and is wrapped like any other error.
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string content = String.Empty;
                content = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(content);
            }

            return iRet;
        }

        /// <summary>
        /// 批量插入一批数据-事务
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="entityList">实体列表</param>
        /// <returns>插入数据条数</returns>
        public int Insert(TransactionManager p_trans, List<SiteTemplates> entityList)
        {
            // Counts entities executed inside the caller's transaction.
            int iRet = 0;
            foreach (SiteTemplates entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();

                strSql.Append("insert into shop_siteTemplates(");
                strSql.Append("templateName,templateTitle,appTheme,isCurrent");
                strSql.Append(")");

                strSql.Append(" values (");
                strSql.Append("@templateName,@templateTitle,@appTheme,@isCurrent)");

                SqlParameter[] parameters ={
					new SqlParameter("@templateName", SqlDbType.NVarChar),
                    new SqlParameter("@templateTitle", SqlDbType.NVarChar),
                    new SqlParameter("@appTheme", SqlDbType.NVarChar),
                    new SqlParameter("@isCurrent", SqlDbType.Bit)					
									  };


                parameters[0].Value = entity.TemplateName;
                parameters[1].Value = entity.TemplateTitle;
                parameters[2].Value = entity.AppTheme;
                parameters[3].Value = entity.IsCurrent;


                //处理Null值
                foreach (SqlParameter par in parameters)
                {
                    if (par.Value == null)
                    {
                        par.Value = DBNull.Value;
                    }
                }

                try
                {
                    // Runs each insert on the caller's transaction in list order. For a list of
                    // three, a failure on the second leaves the first pending in the transaction
                    // and never runs the third.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iRet++;
                }
                catch (Exception ex)
                {
                    string content = String.Empty;
                    content = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    // The exception leaves the transaction open. Rolling it back is the caller's
                    // choice, and a rollback also removes entities this call inserted before the
                    // failure.
                    throw new DALException(content);
                }
            }
            return iRet;
        }

        #endregion

        #region 修改
        /// <summary>
        /// 更新一个实体数据
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns>返回影响行数</returns>
        public int Update(SiteTemplates entity)
        {
            // Holds the number of rows the update reported.
            int iRet=0;

            StringBuilder strSql=new StringBuilder();

            // The SET list omits templateName because it is the match key in the where clause, so
            // this method cannot rename a template. For an entity whose TemplateName is "default",
            // the title, theme and isCurrent flag of the row named "default" are overwritten.
            strSql.Append("update  shop_siteTemplates set ");
            strSql.Append("templateTitle=@templateTitle,");
            strSql.Append("appTheme=@appTheme,");
            strSql.Append("isCurrent=@isCurrent");

            strSql.Append(" where templateName=@templateName ");

                // The same parameter layout as Insert, so the same index order applies.
                // @templateName feeds the where clause only.
                SqlParameter[] parameters ={
                    new SqlParameter("@templateName", SqlDbType.NVarChar),
                    new SqlParameter("@templateTitle", SqlDbType.NVarChar),
                    new SqlParameter("@appTheme", SqlDbType.NVarChar),
                    new SqlParameter("@isCurrent", SqlDbType.Bit)					
									  };
            
                            

                parameters[0].Value = entity.TemplateName;
                parameters[1].Value = entity.TemplateTitle;
                parameters[2].Value = entity.AppTheme;
                parameters[3].Value = entity.IsCurrent;

                                        
                //处理Null值
                foreach (SqlParameter par in parameters)
                {
                    // A null TemplateName becomes NULL here, and "templateName = NULL" matches no
                    // row under SQL Server's default ANSI_NULLS setting, so the result is 0.
                    if (par.Value == null)
                    {
                        par.Value = DBNull.Value;
                    }
                }

                try
                {
                     // Returns 0 when no row has the given templateName; an update never inserts a
                     // missing row.
                     iRet=  SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                }
                catch (Exception ex)
                {
                    string content = String.Empty;
                    content = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(content);
                }

                return iRet;
       }

        /// <summary>
        /// 更新一批数据
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <returns>更新数据条数</returns>
        public int Update(List<SiteTemplates> entityList)
        {
            // The result counts entities processed, not rows changed.
            int iRet = 0;
            foreach (SiteTemplates entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();

                strSql.Append("update  shop_siteTemplates set ");
                strSql.Append("templateTitle=@templateTitle,");
                strSql.Append("appTheme=@appTheme,");
                strSql.Append("isCurrent=@isCurrent");

                strSql.Append(" where templateName=@templateName ");

                SqlParameter[] parameters ={
                    new SqlParameter("@templateName", SqlDbType.NVarChar),
                    new SqlParameter("@templateTitle", SqlDbType.NVarChar),
                    new SqlParameter("@appTheme", SqlDbType.NVarChar),
                    new SqlParameter("@isCurrent", SqlDbType.Bit)					
									  };



                parameters[0].Value = entity.TemplateName;
                parameters[1].Value = entity.TemplateTitle;
                parameters[2].Value = entity.AppTheme;
                parameters[3].Value = entity.IsCurrent;


                //处理Null值
                foreach (SqlParameter par in parameters)
                {
                    if (par.Value == null)
                    {
                        par.Value = DBNull.Value;
                    }
                }

                try
                {
                    // The affected-row count is ignored, so an entity whose name matches no row
                    // still adds one to iRet.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iRet++;
                }
                catch (Exception ex)
                {
                    string content = String.Empty;
                    content = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    // The exception stops the loop; updates already applied by earlier iterations
                    // stay in place.
                    throw new DALException(content);
                }
            }
            return iRet;
        }

        /// <summary>
        /// 更新一个实体数据-事务
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="entity">实体类</param>
        /// <returns>返回影响行数</returns>
        public int Update(TransactionManager p_trans, SiteTemplates entity)
        {
            // Holds the number of rows the transactional update reported.
            int iRet = 0;

            StringBuilder strSql = new StringBuilder();

            strSql.Append("update  shop_siteTemplates set ");
            strSql.Append("templateTitle=@templateTitle,");
            strSql.Append("appTheme=@appTheme,");
            strSql.Append("isCurrent=@isCurrent");

            strSql.Append(" where templateName=@templateName ");

            SqlParameter[] parameters ={
                new SqlParameter("@templateName", SqlDbType.NVarChar),
                new SqlParameter("@templateTitle", SqlDbType.NVarChar),
                new SqlParameter("@appTheme", SqlDbType.NVarChar),
                new SqlParameter("@isCurrent", SqlDbType.Bit)					
									  };



            parameters[0].Value = entity.TemplateName;
            parameters[1].Value = entity.TemplateTitle;
            parameters[2].Value = entity.AppTheme;
            parameters[3].Value = entity.IsCurrent;


            //处理Null值
            foreach (SqlParameter par in parameters)
            {
                if (par.Value == null)
                {
                    par.Value = DBNull.Value;
                }
            }

            try
            {
                // Runs inside p_trans, so other sessions see the new values only after the caller
                // commits, subject to their isolation level.
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string content = String.Empty;
                content = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(content);
            }

            return iRet;
        }

        /// <summary>
        /// 更新一批数据-事务
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="entityList">实体列表</param>
        /// <returns>更新数据条数</returns>
        public int Update(TransactionManager p_trans, List<SiteTemplates> entityList)
        {
            // Counts entities updated within the caller's transaction.
            int iRet = 0;
            foreach (SiteTemplates entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();

                strSql.Append("update  shop_siteTemplates set ");
                strSql.Append("templateTitle=@templateTitle,");
                strSql.Append("appTheme=@appTheme,");
                strSql.Append("isCurrent=@isCurrent");

                strSql.Append(" where templateName=@templateName ");

                SqlParameter[] parameters ={
                    new SqlParameter("@templateName", SqlDbType.NVarChar),
                    new SqlParameter("@templateTitle", SqlDbType.NVarChar),
                    new SqlParameter("@appTheme", SqlDbType.NVarChar),
                    new SqlParameter("@isCurrent", SqlDbType.Bit)					
									  };



                parameters[0].Value = entity.TemplateName;
                parameters[1].Value = entity.TemplateTitle;
                parameters[2].Value = entity.AppTheme;
                parameters[3].Value = entity.IsCurrent;


                //处理Null值
                foreach (SqlParameter par in parameters)
                {
                    if (par.Value == null)
                    {
                        par.Value = DBNull.Value;
                    }
                }

                try
                {
                    // Each update joins the same transaction in list order; a later rollback
                    // undoes all of them together.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iRet++;
                }
                catch (Exception ex)
                {
                    string content = String.Empty;
                    content = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    // The transaction stays open after this throw, so the caller must commit or
                    // roll back.
                    throw new DALException(content);
                }
            }
            return iRet;
        }

        #endregion

        #region 删除
        
        /// <summary>
        /// 根据实体主键删除一个实体数据
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns>返回影响行数</returns>
        public int Delete(SiteTemplates entity)
        {
            // Holds the number of rows deleted.
            int iRet = 0;

            StringBuilder strSql = new StringBuilder();

            // T-SQL accepts DELETE without FROM, so "delete shop_siteTemplates where ..." removes
            // the matching rows. Only the entity's TemplateName is read.
            strSql.Append("delete ");
            strSql.Append(" shop_siteTemplates ");

            strSql.Append(" where templateName= @templateName ");


                // This SqlParameter constructor infers the type from the value. If TemplateName is
                // null, Value is null here and the loop below turns it into DBNull.
                SqlParameter[] parameters = {
					new SqlParameter("@templateName",entity.TemplateName)			};
                           

                //处理Null值
                foreach (SqlParameter par in parameters)
                {
                    if (par.Value == null)
                    {
                        par.Value = DBNull.Value;
                    }
                }

                try
                {
                    // Returns 1 when the named row existed and 0 when it did not; a missing row is
                    // not an error.
                    iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                }
                catch (Exception ex)
                {
                    string content = String.Empty;
                    content = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(content);
                }

                return iRet;
       }

        /// <summary>
        /// 根据主键删除一个实体数据
        /// </summary>
        /// <param name="p_strKey">主键值</param>
        /// <returns>返回影响行数</returns>
        public int Delete(string p_strKey)
        {
            // Holds the number of rows deleted by key.
            int iRet = 0;

            StringBuilder strSql = new StringBuilder();

            strSql.Append("delete ");
            strSql.Append(" shop_siteTemplates ");

            strSql.Append(" where templateName= @templateName ");


            // The key string itself is the value. A null key becomes DBNull below and deletes
            // nothing.
            SqlParameter[] parameters = {
					new SqlParameter("@templateName",p_strKey)			};


            //处理Null值
            foreach (SqlParameter par in parameters)
            {
                if (par.Value == null)
                {
                    par.Value = DBNull.Value;
                }
            }

            try
            {
                // Same statement as the entity overload, so the two produce the same result for
                // equal names.
                iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string content = String.Empty;
                content = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(content);
            }

            return iRet;
        }

        /// <summary>
        /// 根据条件删除若干实体数据
        /// </summary>
        /// <param name="p_strWhere">删除条件语句(不含where)</param>
        /// <param name="parameters">参数数组</param>
        /// <returns>返回影响行数</returns>
        public int Delete(string p_strWhere,params SqlParameter[] parameters)
        {
            // Holds the number of rows removed by the caller's condition.
            int iRet=0;
            StringBuilder strSql=new StringBuilder();

            strSql.Append("delete ");
            strSql.Append(" shop_siteTemplates ");

            // p_strWhere is appended as written after " where ", so it must be a complete SQL
            // condition without the keyword, and any placeholders in it must match names in
            // parameters. For example, "isCurrent = @cur" needs a @cur parameter. An empty string
            // leaves "where" with nothing after it, and the statement fails and is wrapped.
            strSql.Append(" where "+p_strWhere);
            
            //处理Null值
            if (parameters != null)
            {
                foreach (SqlParameter par in parameters)
                {
                    if (par.Value == null)
                    {
                        par.Value = DBNull.Value;
                    }
                }
            }

                try
                {
                     // May remove any number of rows. A condition such as "1=1" empties the table,
                     // the same as Clear.
                     iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                }
                catch (Exception ex)
                {
                    string content = String.Empty;
                    content = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(content);
                }

                return iRet;

        }

       
        /// <summary>
        /// 根据实体主键删除一个实体数据-事务
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="entity">实体类</param>
        /// <returns>返回影响行数</returns>
        public int Delete(TransactionManager p_trans, SiteTemplates entity)
        {
            // Holds the number of rows the transactional delete removed.
            int iRet = 0;

            StringBuilder strSql = new StringBuilder();

            strSql.Append("delete ");
            strSql.Append(" shop_siteTemplates ");

            strSql.Append(" where templateName= @templateName ");


            SqlParameter[] parameters = {
					new SqlParameter("@templateName",entity.TemplateName)			};


            //处理Null值
            foreach (SqlParameter par in parameters)
            {
                if (par.Value == null)
                {
                    par.Value = DBNull.Value;
                }
            }

            try
            {
                // The deletion is pending inside p_trans; a rollback by the caller restores the
                // row.
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string content = String.Empty;
                content = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(content);
            }

            return iRet;
        }

        /// <summary>
        /// 根据主键删除一个实体数据-事务
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="p_strKey">主键值</param>
        /// <returns>返回影响行数</returns>
        public int Delete(TransactionManager p_trans, string p_strKey)
        {
            // Holds the number of rows deleted by key inside the transaction.
            int iRet = 0;

            StringBuilder strSql = new StringBuilder();

            strSql.Append("delete ");
            strSql.Append(" shop_siteTemplates ");

            strSql.Append(" where templateName= @templateName ");


            SqlParameter[] parameters = {
					new SqlParameter("@templateName",p_strKey)			};


            //处理Null值
            foreach (SqlParameter par in parameters)
            {
                if (par.Value == null)
                {
                    par.Value = DBNull.Value;
                }
            }

            try
            {
                // Returns 0 if the key is absent; the transaction is left as it was.
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string content = String.Empty;
                content = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(content);
            }

            return iRet;
        }

        /// <summary>
        /// 根据条件删除若干实体数据-事务
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="p_strWhere">删除条件语句(不含where)</param>
        /// <param name="parameters">参数数组</param>
        /// <returns>返回影响行数</returns>
        public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
            // Holds the number of rows removed by the condition inside the transaction.
            int iRet = 0;
            StringBuilder strSql = new StringBuilder();

            strSql.Append("delete ");
            strSql.Append(" shop_siteTemplates ");

            // The same verbatim where text as the non-transactional overload, with the same rules
            // about placeholders and an empty condition.
            strSql.Append(" where " + p_strWhere);

            //处理Null值
            if (parameters != null)
            {
                foreach (SqlParameter par in parameters)
                {
                    if (par.Value == null)
                    {
                        par.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // All rows matched by the condition are removed as one statement within the
                // caller's transaction.
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string content = String.Empty;
                content = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(content);
            }

            return iRet;

        }

        /// <summary>
        /// 删除一批数据
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <returns>删除数据条数</returns>
        public int Delete(List<SiteTemplates> entityList)
        {
            // Counts entities processed, whether or not a row matched.
            int iRet = 0;
            foreach (SiteTemplates entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();

                strSql.Append("delete ");
                strSql.Append(" shop_siteTemplates ");

                strSql.Append(" where templateName= @templateName ");

                SqlParameter[] parameters = {
					new SqlParameter("@templateName",entity.TemplateName)			};


                //处理Null值
                foreach (SqlParameter par in parameters)
                {
                    if (par.Value == null)
                    {
                        par.Value = DBNull.Value;
                    }
                }

                try
                {
                    // Each delete runs on its own. A name that matches nothing still raises iRet
                    // after this call returns, so the result can exceed the rows actually removed.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iRet++;
                }
                catch (Exception ex)
                {
                    string content = String.Empty;
                    content = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    // Stops at the first failing entity; earlier deletions in this call are not
                    // restored.
                    throw new DALException(content);
                }
            }
            return iRet;
        }

        /// <summary>
        /// 删除一批数据-事务
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="entityList">实体列表</param>
        /// <returns>删除数据条数</returns>
        public int Delete(TransactionManager p_trans, List<SiteTemplates> entityList)
        {
            // Counts entities processed inside the caller's transaction.
            int iRet = 0;
            foreach (SiteTemplates entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();

                strSql.Append("delete ");
                strSql.Append(" shop_siteTemplates ");

                strSql.Append(" where templateName= @templateName ");

                SqlParameter[] parameters = {
					new SqlParameter("@templateName",entity.TemplateName)			};


                //处理Null值
                foreach (SqlParameter par in parameters)
                {
                    if (par.Value == null)
                    {
                        par.Value = DBNull.Value;
                    }
                }

                try
                {
                    // All deletions share p_trans, so one rollback by the caller restores every
                    // row removed in this call.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iRet++;
                }
                catch (Exception ex)
                {
                    string content = String.Empty;
                    content = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(content);
                }
            }
            return iRet;
        }

        /// <summary>
		/// 清空表
		/// </summary>
		/// <returns>返回影响行数</returns>
		public int Clear()
		{
			// Holds the number of rows removed from the whole table.
			int iRet=0;

            StringBuilder strSql=new StringBuilder();

            strSql.Append("delete ");
            // No where clause is added, so every row in shop_siteTemplates is deleted. A result of
            // 0 means the table was already empty.
            strSql.Append("shop_siteTemplates ");

              try
              {
                 // null is passed as the parameter array because the statement has no
                 // placeholders.
                 iRet= SqlHelper.ExecuteNonQuery(strSql.ToString(), null);
              }
			 catch (Exception ex)
			 {
			 	string content=String.Empty;
			 	content="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
			 	throw new DALException(content);
			 }

            return iRet;
        }
        /// <summary>
        /// 清空表
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <returns>返回影响行数</returns>
		public int Clear(TransactionManager p_trans)
		{
			// Holds the number of rows removed inside the transaction.
			int iRet=0;

            StringBuilder strSql=new StringBuilder();

            strSql.Append("delete ");
            strSql.Append("shop_siteTemplates ");

              try
              {
                 // The deletion is pending in p_trans until the caller commits, and a rollback
                 // restores every row.
                 iRet= SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), null);
              }
			 catch (Exception ex)
			 {
			 	string content=String.Empty;
			 	content="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
			 	throw new DALException(content);
			 }

            return iRet;
        }
        #endregion

        #region 单表查询
        /// <summary>
        /// 读取实体数据
        /// </summary>
        /// <param name="entity">实体</param>
        /// <param name="rd">数据读取器</param>
        public void FillEntity(SiteTemplates entity, SqlDataReader rd)
        {
             // Advances to the first row only, and later rows are ignored. Columns are read by
             // position 0 to 3, which matches the select list in Find, so changing that list
             // requires changing these reads. Calling this on an empty reader makes the column
             // reads throw, which is why Find checks HasRows first.
             rd.Read();
               // A NULL text column becomes an empty string, and a non-null one is trimmed, so
               // "blue  " is stored as "blue". Callers therefore cannot tell NULL from an empty
               // value.
               entity.TemplateName= (rd[0]==DBNull.Value ?"":rd.GetString(0).Trim());
               entity.TemplateTitle= (rd[1]==DBNull.Value ?"":rd.GetString(1).Trim());
               entity.AppTheme= (rd[2]==DBNull.Value ?"":rd.GetString(2).Trim());
               // A NULL isCurrent becomes false. The && stops GetBoolean from running on DBNull,
               // where it would throw.
               entity.IsCurrent= (rd[3]!=DBNull.Value && rd.GetBoolean(3));
				  
        }

        /// <summary>
        /// 读取实体数据列表
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <param name="rd">数据读取器</param>
        public void FillEntity(List<SiteTemplates> entityList,SqlDataReader rd)
        {
            // Reads until the reader is exhausted and appends one new entity per row. Items
            // already in the caller's list are kept, and a reader with no rows adds nothing.
            while (rd.Read())
            {
                // A new object per row keeps each list item independent, so changing one entity
                // does not affect the others.
                SiteTemplates entity = new SiteTemplates();
                 
               entity.TemplateName= (rd[0]==DBNull.Value ?"":rd.GetString(0).Trim());
               entity.TemplateTitle= (rd[1]==DBNull.Value ?"":rd.GetString(1).Trim());
               entity.AppTheme= (rd[2]==DBNull.Value ?"":rd.GetString(2).Trim());
               entity.IsCurrent= (rd[3]!=DBNull.Value && rd.GetBoolean(3));
				  
                // Rows are appended in the order the reader returns them, so any order by clause
                // from Find is kept.
                entityList.Add(entity);
            }
        }
        /// <summary>
        /// 查询单个实体对象
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <param name="p_strWhere">条件语句</param>
        /// <param name="parameters">参数数组</param>
        public void Find(SiteTemplates entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Declared before the try block so the finally block can close the reader whether the
            // read succeeds or fails.
            SqlDataReader rd=null;

            StringBuilder strSql=new StringBuilder();

            // Column order must stay in step with FillEntity's position-based reads.
            strSql.Append("select templateName,templateTitle,appTheme,isCurrent");

            strSql.Append(" from " );
            strSql.Append("shop_siteTemplates");
             
            // Only the exact empty string drops the where clause; any other text is appended after
            // " where " as written.
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }

            //处理Null值
            if (parameters != null)
            {
                foreach (SqlParameter par in parameters)
                {
                    if (par.Value == null)
                    {
                        par.Value = DBNull.Value;
                    }
                }
            }


               try
               {
                    // When at least one row matches, FillEntity copies the first row into the
                    // caller's object. If several rows match, the rest are skipped, so the
                    // condition should select by templateName to get a single row.
                    rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                    if (rd == null || !rd.HasRows)
                    {
                        entity = null;
                    }
                    else
                    {
                        FillEntity(entity, rd);
                    }
               }
                catch (Exception ex)
                {
                    // Assigning null here does not stop the exception from reaching the caller as
                    // a DALException.
                    entity = null;
                    string content = String.Empty;
                    content = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(content);
                }
               finally
               {
                   // Closes the reader on success, on no rows and after an exception alike.
                   if (rd != null)
                   {
                       rd.Close();
                   }
               }

       }

        /// <summary>
        /// 查询单个实体对象列表
        /// </summary>
        /// <param name="entityList">实体对象列表</param>
        ///  <param name="p_strWhere">条件语句</param>
        ///  <param name="p_strOrderBy">排序语句</param>
        /// <param name="parameters">参数数组</param>
        public void Find(List<SiteTemplates> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Declared before the try block so the finally block can close the reader.
            SqlDataReader rd=null;

            StringBuilder strSql=new StringBuilder();

            strSql.Append("select templateName,templateTitle,appTheme,isCurrent");

            strSql.Append(" from " );
            strSql.Append("shop_siteTemplates");
             
            // Empty means no filter, and all rows in the table are read into the list.
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }

            // p_strOrderBy is appended as written after " order by ", for example "templateTitle
            // desc". With an empty string no order is requested, and row order is up to the
            // server.
            if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }

            //处理Null值
            if (parameters != null)
            {
                foreach (SqlParameter par in parameters)
                {
                    if (par.Value == null)
                    {
                        par.Value = DBNull.Value;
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
                        // Entities are appended to the list the caller passed in, so the caller
                        // reads the results from that same list.
                        FillEntity(entityList, rd);
                    }
               }
               catch (Exception ex)
                {
                    string content = String.Empty;
                    content = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(content);
                }
               finally
               {
                   if (rd != null)
                   {
                       // Closed here so the reader is released on every path.
                       rd.Close();
                   }
               }

        }

        /// <summary>
        /// 查询单个实体对象-事务
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="entity">实体对象</param>
        /// <param name="p_strWhere">条件语句</param>
        /// <param name="parameters">参数数组</param>
        public void Find(TransactionManager p_trans, SiteTemplates entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // The transactional single-entity read uses the same select list and where rule as the
            // plain overload.
            SqlDataReader rd=null;

            StringBuilder strSql=new StringBuilder();

            strSql.Append("select templateName,templateTitle,appTheme,isCurrent");

            strSql.Append(" from " );
            strSql.Append("shop_siteTemplates");
             
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }

            //处理Null值
            if (parameters != null)
            {
                foreach (SqlParameter par in parameters)
                {
                    if (par.Value == null)
                    {
                        par.Value = DBNull.Value;
                    }
                }
            }


               try
               {
                    // Running on p_trans.Trans means the query sees changes made earlier in the
                    // same transaction but not yet committed.
                    rd = SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
                    if (rd == null || !rd.HasRows)
                    {
                        entity = null;
                    }
                    else
                    {
                        // Fills the first matching row, exactly as in the non-transactional Find.
                        FillEntity(entity, rd);
                    }
               }
                catch (Exception ex)
                {
                    string content = String.Empty;
                    content = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(content);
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
        /// 查询单个实体对象列表
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="entityList">实体对象列表</param>
        ///  <param name="p_strWhere">条件语句</param>
        ///  <param name="p_strOrderBy">排序语句</param>
        /// <param name="parameters">参数数组</param>
        public void Find(TransactionManager p_trans, List<SiteTemplates> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // The transactional list read builds its where and order by clauses as the plain list
            // overload does.
            SqlDataReader rd=null;

            StringBuilder strSql=new StringBuilder();

            strSql.Append("select templateName,templateTitle,appTheme,isCurrent");

            strSql.Append(" from " );
            strSql.Append("shop_siteTemplates");
             
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }

            if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }

            //处理Null值
            if (parameters != null)
            {
                foreach (SqlParameter par in parameters)
                {
                    if (par.Value == null)
                    {
                        par.Value = DBNull.Value;
                    }
                }
            }


               try
               {
                    // The reader uses the transaction's connection, and the finally block closes
                    // it before control returns to the caller.
                    rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    if (rd == null || !rd.HasRows)
                    {
                        entityList = null;
                    }
                    else
                    {
                        // New rows are appended to the caller's list; existing items are kept.
                        FillEntity(entityList, rd);
                    }
               }
               catch (Exception ex)
                {
                    string content = String.Empty;
                    content = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(content);
                }
               finally
               {
                   if (rd != null)
                   {
                       rd.Close();
                   }
               }

        }

        #endregion

 
        #region 分页及填充DataTable
        /// <summary>
        /// 按条件填充DataTable
        /// </summary>
        /// <param name="p_dt">DataTable</param>
        /// <param name="p_strWhere">条件语句（不含where）</param>
        /// <param name="p_strOrderBy">排序语句</param>
        /// <param name="parameters">参数数组</param>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Plain string concatenation is used here instead of StringBuilder; the resulting
            // statement has the same shape as Find's.
            string strSql = string.Empty;
            strSql = "select templateName,templateTitle,appTheme,isCurrent from shop_siteTemplates";

            // Unlike Find, both null and empty strings skip the where clause here, and the same
            // applies to the order by clause below.
            if (p_strWhere != null && p_strWhere != "")
            {
                strSql = strSql + " where " + p_strWhere;
            }

            if (p_strOrderBy != null && p_strOrderBy != "")
            {
                strSql = strSql + " order by " + p_strOrderBy;
            }

            //处理Null值
            if (parameters != null)
            {
                foreach (SqlParameter par in parameters)
                {
                    if (par.Value == null)
                    {
                        par.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // SqlHelper fills the DataTable the caller passes in, so the rows stay in the
                // caller's object and nothing is returned.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (Exception ex)
            {
                string content = String.Empty;
                content = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(content);
            }
        }

        /// <summary>
        /// 调用存储过程填充DataTable(分页)
        /// </summary>
        /// <param name="p_strTableName">表名称、视图名称或查询语句</param>
        /// <param name="p_strFields">查询字段，为空查询所有字段，查询多个字段用逗号分隔</param>
        /// <param name="p_strKey">主键字段（惟一键）</param>
        /// <param name="p_strWhere">条件语句（不含where）</param>
        /// <param name="p_iCurrentPage">当前页码</param>
        /// <param name="p_iPageSize">每页行数</param>
        /// <param name="p_dt">DataTable</param>
        /// <param name="p_iTotalRows">总行数</param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere
            , int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {

            try
            {
                // Paging and the total count are left entirely to SqlHelper.FillPageDataTable. The
                // table or view name, the field list and the key column all come from the caller,
                // so this overload is not tied to shop_siteTemplates.
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere
                    , p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (Exception ex)
            {
                // The out value is set to 0 before the rethrow. The message holds no SQL text
                // because none is built in this method.
                p_iTotalRows = 0;
                string content = string.Empty;
                content = "异常信息：" + ex.Message;
                throw new DALException(content);
            }


        }

        /// <summary>
        /// 读取分页的记录集
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        /// <param name="p_iPageSize">每页记录数</param>
        /// <param name="p_iCurPage">当前页</param>
        /// <param name="p_iTotalRows">总记录数(输出)</param>
        /// <param name="p_strOrder">排序</param>
        /// <returns>记录集</returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            // Page query, starting with the same columns as the other selects.
            string strSql = string.Empty;
            string strSqlCount = string.Empty;
            // The number of rows to skip before the requested page begins.
            int iSkipRows = 0;
            DataTable dt = new DataTable();
            // Page numbers start at 1. Page 3 with 20 rows per page skips (3-1)*20 = 40 rows and
            // returns rows 41 to 60; page 1 skips 0.
            iSkipRows = (p_iCurPage - 1) * p_iPageSize;

            //组织Sql
            strSql = "select templateName,templateTitle,appTheme,isCurrent";
            strSql += " from shop_siteTemplates";

            // The count query shares the table and where clause but takes no order by, since order
            // does not change a count.
            strSqlCount = "select count(1) ";
            strSqlCount += " from shop_siteTemplates ";

            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql = strSql + " where " + p_strWhere;
                // The same condition goes into both queries, so the total matches the filtered set
                // being paged.
                strSqlCount = strSqlCount + " where " + p_strWhere;
            }

            // Paging by skip count only gives stable pages when the order is fixed, so a caller
            // wanting consistent pages should pass p_strOrder.
            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by " + p_strOrder;
            }
            // No parameters are sent with either query, so p_strWhere must carry literal values
            // rather than @ placeholders.
            SqlParameter[] parameters = null;

            try
            {
                // SqlHelper applies the skip count and page size to the ordered query and returns
                // a new DataTable.
                dt = SqlHelper.FillPageDataTable(strSql, iSkipRows, p_iPageSize, parameters);
            }
            catch (Exception ex)
            {
                dt = null;
                string content = String.Empty;
                content = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(content);
            }

            // The count runs after the page loads and outside the try block, so an error here
            // reaches the caller without being wrapped in a DALException; a null result becomes 0.
            // With 45 matching rows and a page size of 20, p_iTotalRows is 45, which gives 3
            // pages.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strSqlCount) ?? 0);
            return dt;
        }

        /// <summary>
        /// 填充DataTable
        /// </summary>
        /// <param name="p_strSql">sql语句</param>
        /// <param name="parameters">参数数组</param>
        /// <returns>DataTable</returns>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Runs any SQL the caller supplies, not limited to this table, and returns the rows in
            // a new DataTable.
            DataTable dt=new DataTable();
             
            //处理Null值
            if (parameters != null)
            {
                foreach (SqlParameter par in parameters)
                {
                    if (par.Value == null)
                    {
                        par.Value = DBNull.Value;
                    }
                }
            }
                try
                {
                    // Returns from inside try, so a failed fill never returns a partial table; it
                    // throws a DALException instead.
                    SqlHelper.FillDataTable(p_strSql, dt, parameters);
                    return dt;
                }
                catch (Exception ex)
                {
                    string content = String.Empty;
                    content = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                    throw new DALException(content);
                }
        }

        /// <summary>
        /// 填充DataTable-事务
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="p_strSql">sql语句</param>
        /// <param name="parameters">参数数组</param>
        /// <returns>DataTable</returns>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            // The transactional variant of FillDataTable, for reads that must see uncommitted
            // changes in p_trans.
            DataTable dt = new DataTable();

            //处理Null值
            if (parameters != null)
            {
                foreach (SqlParameter par in parameters)
                {
                    if (par.Value == null)
                    {
                        par.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // The command runs on the transaction's connection with CommandType.Text, so
                // p_strSql is treated as a SQL batch, not a procedure name.
                SqlHelper.FillDataTable(p_trans.Trans,CommandType.Text,p_strSql, dt, parameters);
                return dt;
            }
            catch (Exception ex)
            {
                string content = String.Empty;
                content = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(content);
            }
        }
        #endregion

        #region 执行Sql语句
        /// <summary>
        /// 执行sql语句
        /// </summary>
        /// <param name="cmdText">sql语句</param>
        /// <param name="parameters">参数数组</param>
        /// <returns>返回影响行数</returns>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // Passes the caller's SQL straight to SqlHelper, adding no text of its own; it can
            // target any table.
            int iRet=0;

            //处理Null值
            if (parameters != null)
            {
                foreach (SqlParameter par in parameters)
                {
                    if (par.Value == null)
                    {
                        par.Value = DBNull.Value;
                    }
                }
            }

                    try
                    {
                        // The result is the server's affected-row count for the whole command
                        // text.
                        iRet=SqlHelper.ExecuteNonQuery(cmdText, parameters);
                    }
                    catch (Exception ex)
                    {
                        string content = String.Empty;
                        content = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                        throw new DALException(content);
                    }

                    return iRet;
        }

        /// <summary>
        /// 执行sql语句-事务
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="cmdText">sql语句</param>
        /// <param name="parameters">参数数组</param>
        /// <returns>返回影响行数</returns>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Holds the affected-row count for the transactional command.
            int iRet = 0;

            //处理Null值
            if (parameters != null)
            {
                foreach (SqlParameter par in parameters)
                {
                    if (par.Value == null)
                    {
                        par.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // Runs inside p_trans, so the effects become permanent only when the caller
                // commits.
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string content = String.Empty;
                content = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(content);
            }

            return iRet;
        }

        /// <summary>
        /// 查询单个值
        /// </summary>
        /// <param name="cmdText">sql语句</param>
        /// <param name="parameters">参数数组</param>
        /// <returns>返回查询的值</returns>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // Holds the first column of the first row returned by the caller's query.
            object oRet=null;

            //处理Null值
            if (parameters != null)
            {
                foreach (SqlParameter par in parameters)
                {
                    if (par.Value == null)
                    {
                        par.Value = DBNull.Value;
                    }
                }
            }
                try
                {
                    // The value from SqlHelper is returned unchanged, so the caller must cast it
                    // to the expected type.
                    oRet=SqlHelper.ExecuteScalar(cmdText, parameters);
                }
                catch (Exception ex)
                {
                    string content = String.Empty;
                    content = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                    throw new DALException(content);
                }

                return oRet;
        }

        /// <summary>
        /// 查询单个值-事务
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="cmdText">sql语句</param>
        /// <param name="parameters">参数数组</param>
        /// <returns>返回查询的值</returns>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Holds the scalar result of the transactional query.
            object oRet = null;

            //处理Null值
            if (parameters != null)
            {
                foreach (SqlParameter par in parameters)
                {
                    if (par.Value == null)
                    {
                        par.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // The query reads within p_trans, so it sees that transaction's pending changes.
                oRet = SqlHelper.ExecuteScalar(p_trans.Trans,CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string content = String.Empty;
                content = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(content);
            }

            return oRet;
        }

        /// <summary>
        /// 判断处否存在记录
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <param name="parameters">参数</param>
        /// <returns>存在返回true或false</returns>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            // Holds whether any row matched; it is set on both branches below.
            bool bRet = false;
            int iRet = 0;

            StringBuilder strSql = new StringBuilder();
            // count(1) counts the matching rows, and any count above zero means true. For example,
            // the condition "templateName = @n" with @n set to an existing name gives 1, so the
            // method returns true.
            strSql.Append("select count(1) from shop_siteTemplates");
            // Null or empty means no filter, so the method reports whether the table has any rows
            // at all.
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }

            //处理Null值
            if (parameters != null)
            {
                foreach (SqlParameter par in parameters)
                {
                    if (par.Value == null)
                    {
                        par.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // count(1) returns a SQL int, which arrives as a boxed Int32, so the direct cast
                // to int succeeds.
                iRet = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
                if (iRet > 0)
                {
                    bRet = true;
                }
                else
                {
                    bRet = false;
                }
            }
            catch (Exception ex)
            {
                string content = String.Empty;
                content = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(content);
            }

            return bRet;
        }

        /// <summary>
        /// 判断处否存在记录-事务
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="strWhere">条件</param>
        /// <param name="parameters">参数</param>
        /// <returns>存在返回true或false</returns>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            // Holds the existence result for the transactional check.
            bool bRet = false;
            int iRet = 0;

            StringBuilder strSql = new StringBuilder();
            // WITH (TABLOCKX) takes an exclusive lock on the whole table, held until p_trans
            // commits or rolls back. Other sessions that need locks on shop_siteTemplates
            // therefore wait, so a check followed by an insert in the same transaction sees no
            // changes from other sessions in between.
            strSql.Append("select count(1) from shop_siteTemplates WITH (TABLOCKX)");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }

            //处理Null值
            if (parameters != null)
            {
                foreach (SqlParameter par in parameters)
                {
                    if (par.Value == null)
                    {
                        par.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // Runs on the caller's transaction, so the lock it takes stays with that
                // transaction after this method returns.
                iRet = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (iRet > 0)
                {
                    bRet = true;
                }
                else
                {
                    bRet = false;
                }
            }
            catch (Exception ex)
            {
                string content = String.Empty;
                content = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(content);
            }

            // Returns true when the locked count is above zero; the lock is still held after the
            // return.
            return bRet;
        }
        #endregion

    }
}
