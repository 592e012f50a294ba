/*
 * Maps the shop_Links table to and from Links objects through SqlHelper, implementing ILinks. Each
 * operation builds T-SQL text, binds SqlParameters, runs it, and wraps almost every failure in a
 * DALException whose message carries both the original exception text and the SQL. Nearly every
 * operation also has an overload that takes a TransactionManager and passes its Trans to
 * SqlHelper, so the statement joins the caller's transaction instead of running on its own. Reads
 * go through Find, which opens a reader and hands it to FillEntity; FillEntity maps the fixed
 * nine-column select list by ordinal. The class keeps no fields, so calls share no state and may
 * come in any order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;
using Shop.Model;
using Shop.IDAL;
using Common.Utility;


namespace Shop.DAL
{
    /// <summary>
    /// Has no fields and no constructor logic, so one instance can serve any number of callers; all
    /// state lives in locals and in the SqlParameter objects passed in.
    /// </summary>
    public class LinksDAL : ILinks
    {
        #region ILinks 成员
        #region "Insert"

        /// <summary>
        /// Inserts one row from entity and returns whatever SqlHelper.ExecuteNonQuery reports,
        /// which for a single-row insert is expected to be the affected-row count. GUIDCode is
        /// neither listed nor bound, so the row's key is whatever the table supplies, and
        /// entity.GUIDCode is neither read nor set.
        /// </summary>
        public int Insert(Links entity)
        {
            int iChange = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into shop_Links(");
            // The eight columns here must stay in step with the eight placeholders two lines down
            // and with the eight entries of the parameter array; adding a column means touching
            // all three.
            strSql.Append("imgURL,linkText,linkURL,isImg,isRecommend,expireDate,orderIndex,isTrash");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@imgURL,@linkText,@linkURL,@isImg,@isRecommend,@expireDate,@orderIndex,@isTrash)");
            // SqlClient binds text-command parameters by name, so the array order does not have to
            // follow the SQL. It only has to match the index assignments below, where
            // parameters[0] is @imgURL and parameters[7] is @isTrash.
            SqlParameter[] parameters = {
					                        new SqlParameter("@imgURL", SqlDbType.NVarChar),
					                        new SqlParameter("@linkText", SqlDbType.NVarChar),
					                        new SqlParameter("@linkURL", SqlDbType.NVarChar),
					                        new SqlParameter("@isImg", SqlDbType.Bit),
					                        new SqlParameter("@isRecommend", SqlDbType.Bit),
					                        new SqlParameter("@expireDate", SqlDbType.DateTime),
					                        new SqlParameter("@orderIndex", SqlDbType.Int),
					                        new SqlParameter("@isTrash", SqlDbType.Bit)            
                                           };
            // These indexes are tied to the array declaration above. Swapping two entries there
            // without changing these lines would write, for example, LinkText into imgURL without
            // any error, because both are NVarChar.
            parameters[0].Value = entity.ImgURL;
            parameters[1].Value = entity.LinkText;
            parameters[2].Value = entity.LinkURL;
            parameters[3].Value = entity.IsImg;
            parameters[4].Value = entity.IsRecommend;
            parameters[5].Value = entity.ExpireDate;
            parameters[6].Value = entity.OrderIndex;
            parameters[7].Value = entity.IsTrash;

            // SqlClient treats a parameter whose Value is null as not supplied and rejects the
            // command. DBNull.Value sends an SQL NULL instead, so any property that yields null is
            // stored as NULL.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            try
            {
                // Uses the overload without a transaction, so the insert stands on its own and
                // cannot be rolled back together with other statements.
                iChange = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception objException)
            {
                string strMessage = string.Empty;
                // The message joins the driver's exception text with the full SQL. Parameter
                // values are not included, so the log shows placeholders such as @linkURL rather
                // than the data.
                strMessage = "异常信息:" + objException.Message.ToString() + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            return iChange;
        }

        /// <summary>
        /// Inserts each entity with its own statement and returns how many statements finished
        /// without throwing. For three entities where all succeed, the result is 3; an empty list
        /// returns 0 without touching the database.
        /// </summary>
        public int Insert(List<Links> entityList)
        {
            int result = 0;
            // A fresh StringBuilder and parameter array are built on every pass, because one
            // SqlParameter cannot be attached to two commands at once; reusing the array across
            // iterations would fail on the second call.
            foreach (Links entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_Links(");
                strSql.Append("imgURL,linkText,linkURL,isImg,isRecommend,expireDate,orderIndex,isTrash");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@imgURL,@linkText,@linkURL,@isImg,@isRecommend,@expireDate,@orderIndex,@isTrash)");
                SqlParameter[] parameters = {
					                        new SqlParameter("@imgURL", SqlDbType.NVarChar),
					                        new SqlParameter("@linkText", SqlDbType.NVarChar),
					                        new SqlParameter("@linkURL", SqlDbType.NVarChar),
					                        new SqlParameter("@isImg", SqlDbType.Bit),
					                        new SqlParameter("@isRecommend", SqlDbType.Bit),
					                        new SqlParameter("@expireDate", SqlDbType.DateTime),
					                        new SqlParameter("@orderIndex", SqlDbType.Int),
					                        new SqlParameter("@isTrash", SqlDbType.Bit)             
                                           };
                parameters[0].Value = entity.ImgURL;
                parameters[1].Value = entity.LinkText;
                parameters[2].Value = entity.LinkURL;
                parameters[3].Value = entity.IsImg;
                parameters[4].Value = entity.IsRecommend;
                parameters[5].Value = entity.ExpireDate;
                parameters[6].Value = entity.OrderIndex;
                parameters[7].Value = entity.IsTrash;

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
                    // The counter is raised only after ExecuteNonQuery returns, so it counts
                    // completed statements and not rows reported by the server.
                    result++;
                }
                catch (Exception objException)
                {
                    string strMessage = string.Empty;
                    strMessage = "异常信息:" + objException.Message.ToString() + ";SQL语句:" + strSql.ToString();
                    // A failure stops the loop at that entity. Rows inserted by earlier iterations
                    // have already been written by separate calls, and the count so far is lost
                    // with the exception.
                    throw new DALException(strMessage);
                }
            }
            return result;
        }

        /// <summary>
        /// Same insert as the single-entity overload, but run on p_trans.Trans, so it commits or
        /// rolls back with the caller's transaction. A null p_trans fails inside the try and
        /// therefore surfaces as a DALException.
        /// </summary>
        public int Insert(TransactionManager p_trans, Links entity)
        {
            int iChange = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into shop_Links(");
            strSql.Append("imgURL,linkText,linkURL,isImg,isRecommend,expireDate,orderIndex,isTrash");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@imgURL,@linkText,@linkURL,@isImg,@isRecommend,@expireDate,@orderIndex,@isTrash)");
            SqlParameter[] parameters = {
					                        new SqlParameter("@imgURL", SqlDbType.NVarChar),
					                        new SqlParameter("@linkText", SqlDbType.NVarChar),
					                        new SqlParameter("@linkURL", SqlDbType.NVarChar),
					                        new SqlParameter("@isImg", SqlDbType.Bit),
					                        new SqlParameter("@isRecommend", SqlDbType.Bit),
					                        new SqlParameter("@expireDate", SqlDbType.DateTime),
					                        new SqlParameter("@orderIndex", SqlDbType.Int),
					                        new SqlParameter("@isTrash", SqlDbType.Bit)				                 
                                           };
            parameters[0].Value = entity.ImgURL;
            parameters[1].Value = entity.LinkText;
            parameters[2].Value = entity.LinkURL;
            parameters[3].Value = entity.IsImg;
            parameters[4].Value = entity.IsRecommend;
            parameters[5].Value = entity.ExpireDate;
            parameters[6].Value = entity.OrderIndex;
            parameters[7].Value = entity.IsTrash;

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            try
            {
                // CommandType.Text is passed explicitly because this SqlHelper overload takes the
                // transaction first; the statement uses the transaction's connection.
                iChange = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception objException)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + objException.Message.ToString() + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            return iChange;
        }

        /// <summary>
        /// Inserts each entity on the caller's transaction and returns the number of statements
        /// that completed. If one fails, the earlier inserts stay pending in that transaction, and
        /// whether they are kept depends on whether the caller commits or rolls back.
        /// </summary>
        public int Insert(TransactionManager p_trans, List<Links> entityList)
        {
            int result = 0;
            foreach (Links entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_Links(");
                strSql.Append("imgURL,linkText,linkURL,isImg,isRecommend,expireDate,orderIndex,isTrash");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@imgURL,@linkText,@linkURL,@isImg,@isRecommend,@expireDate,@orderIndex,@isTrash)");
                SqlParameter[] parameters = {
					                        new SqlParameter("@imgURL", SqlDbType.NVarChar),
					                        new SqlParameter("@linkText", SqlDbType.NVarChar),
					                        new SqlParameter("@linkURL", SqlDbType.NVarChar),
					                        new SqlParameter("@isImg", SqlDbType.Bit),
					                        new SqlParameter("@isRecommend", SqlDbType.Bit),
					                        new SqlParameter("@expireDate", SqlDbType.DateTime),
					                        new SqlParameter("@orderIndex", SqlDbType.Int),
					                        new SqlParameter("@isTrash", SqlDbType.Bit)		             
                                           };
                parameters[0].Value = entity.ImgURL;
                parameters[1].Value = entity.LinkText;
                parameters[2].Value = entity.LinkURL;
                parameters[3].Value = entity.IsImg;
                parameters[4].Value = entity.IsRecommend;
                parameters[5].Value = entity.ExpireDate;
                parameters[6].Value = entity.OrderIndex;
                parameters[7].Value = entity.IsTrash;

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                try
                {
                    // Every iteration reuses the same transaction object, so all inserts share one
                    // connection and are seen as one unit by the server.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    result++;
                }
                catch (Exception objException)
                {
                    string strMessage = string.Empty;
                    strMessage = "异常信息:" + objException.Message.ToString() + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strMessage);
                }
            }
            return result;
        }
        #endregion

        #region "Update"

        /// <summary>
        /// Overwrites all eight data columns of the row whose GUIDCode equals entity.GUIDCode and
        /// returns the value SqlHelper reports. This is a full overwrite: properties left at their
        /// defaults on entity, such as an empty LinkText, replace the stored values.
        /// </summary>
        public int Update(Links entity)
        {
            int iChange = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  shop_Links set ");
            strSql.Append("imgURL=@imgURL,");
            strSql.Append("linkText=@linkText,");
            strSql.Append("linkURL=@linkURL,");
            strSql.Append("isImg=@isImg,");
            strSql.Append("isRecommend=@isRecommend,");
            strSql.Append("expireDate=@expireDate,");
            strSql.Append("orderIndex=@orderIndex,");
            strSql.Append("isTrash=@isTrash");
            // GUIDCode is the only filter. If no row carries that key, nothing changes and no
            // error is raised, so callers that need to know must check the returned count.
            strSql.Append(" where GUIDCode=@GUIDCode ");
            // Unlike the insert arrays, this one starts with @GUIDCode at index 0, which shifts
            // every data field up by one; the assignments below depend on that shift.
            SqlParameter[] parameters = {
					                        new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					                        new SqlParameter("@imgURL", SqlDbType.NVarChar),
					                        new SqlParameter("@linkText", SqlDbType.NVarChar),
					                        new SqlParameter("@linkURL", SqlDbType.NVarChar),
					                        new SqlParameter("@isImg", SqlDbType.Bit),
					                        new SqlParameter("@isRecommend", SqlDbType.Bit),
					                        new SqlParameter("@expireDate", SqlDbType.DateTime),
					                        new SqlParameter("@orderIndex", SqlDbType.Int),
					                        new SqlParameter("@isTrash", SqlDbType.Bit)             
                                           };
            // GUIDCode is declared Decimal, which matches the GetDecimal read in FillEntity, so
            // the key round-trips without conversion.
            parameters[0].Value = entity.GUIDCode;
            parameters[1].Value = entity.ImgURL;
            parameters[2].Value = entity.LinkText;
            parameters[3].Value = entity.LinkURL;
            parameters[4].Value = entity.IsImg;
            parameters[5].Value = entity.IsRecommend;
            parameters[6].Value = entity.ExpireDate;
            parameters[7].Value = entity.OrderIndex;
            parameters[8].Value = entity.IsTrash;

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            try
            {
                // Runs without a transaction; a failure here leaves the row as it was, since a
                // single UPDATE statement applies atomically.
                iChange = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception objException)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + objException.Message.ToString() + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            return iChange;
        }

        /// <summary>
        /// Updates each entity in its own statement and returns how many statements finished
        /// without error. A key that matches no row still counts, because the counter tracks calls,
        /// not affected rows.
        /// </summary>
        public int Update(List<Links> entityList)
        {
            int result = 0;
            foreach (Links entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_Links set ");
                strSql.Append("imgURL=@imgURL,");
                strSql.Append("linkText=@linkText,");
                strSql.Append("linkURL=@linkURL,");
                strSql.Append("isImg=@isImg,");
                strSql.Append("isRecommend=@isRecommend,");
                strSql.Append("expireDate=@expireDate,");
                strSql.Append("orderIndex=@orderIndex,");
                strSql.Append("isTrash=@isTrash");
                strSql.Append(" where GUIDCode=@GUIDCode ");
                SqlParameter[] parameters = {
					                        new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					                        new SqlParameter("@imgURL", SqlDbType.NVarChar),
					                        new SqlParameter("@linkText", SqlDbType.NVarChar),
					                        new SqlParameter("@linkURL", SqlDbType.NVarChar),
					                        new SqlParameter("@isImg", SqlDbType.Bit),
					                        new SqlParameter("@isRecommend", SqlDbType.Bit),
					                        new SqlParameter("@expireDate", SqlDbType.DateTime),
					                        new SqlParameter("@orderIndex", SqlDbType.Int),
					                        new SqlParameter("@isTrash", SqlDbType.Bit)				                 
                                           };
                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.ImgURL;
                parameters[2].Value = entity.LinkText;
                parameters[3].Value = entity.LinkURL;
                parameters[4].Value = entity.IsImg;
                parameters[5].Value = entity.IsRecommend;
                parameters[6].Value = entity.ExpireDate;
                parameters[7].Value = entity.OrderIndex;
                parameters[8].Value = entity.IsTrash;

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
                    // Incremented only after a successful call. A throw on the fourth of ten
                    // entities leaves the first three updates in place and reports nothing about
                    // them.
                    result++;
                }
                catch (Exception objException)
                {
                    string strMessage = string.Empty;
                    strMessage = "异常信息:" + objException.Message.ToString() + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strMessage);
                }
            }
            return result;
        }

        /// <summary>
        /// Transactional form of the single update. The new values stay inside the caller's
        /// transaction until it commits, and a rollback restores the old ones.
        /// </summary>
        public int Update(TransactionManager p_trans, Links entity)
        {
            int iChange = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  shop_Links set ");
            strSql.Append("imgURL=@imgURL,");
            strSql.Append("linkText=@linkText,");
            strSql.Append("linkURL=@linkURL,");
            strSql.Append("isImg=@isImg,");
            strSql.Append("isRecommend=@isRecommend,");
            strSql.Append("expireDate=@expireDate,");
            strSql.Append("orderIndex=@orderIndex,");
            strSql.Append("isTrash=@isTrash");
            strSql.Append(" where GUIDCode=@GUIDCode ");
            SqlParameter[] parameters = {
					                        new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					                        new SqlParameter("@imgURL", SqlDbType.NVarChar),
					                        new SqlParameter("@linkText", SqlDbType.NVarChar),
					                        new SqlParameter("@linkURL", SqlDbType.NVarChar),
					                        new SqlParameter("@isImg", SqlDbType.Bit),
					                        new SqlParameter("@isRecommend", SqlDbType.Bit),
					                        new SqlParameter("@expireDate", SqlDbType.DateTime),
					                        new SqlParameter("@orderIndex", SqlDbType.Int),
					                        new SqlParameter("@isTrash", SqlDbType.Bit)				                 
                                           };
            parameters[0].Value = entity.GUIDCode;
            parameters[1].Value = entity.ImgURL;
            parameters[2].Value = entity.LinkText;
            parameters[3].Value = entity.LinkURL;
            parameters[4].Value = entity.IsImg;
            parameters[5].Value = entity.IsRecommend;
            parameters[6].Value = entity.ExpireDate;
            parameters[7].Value = entity.OrderIndex;
            parameters[8].Value = entity.IsTrash;

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            try
            {
                // The statement rides on p_trans.Trans. A null transaction manager throws inside
                // the try and is rethrown as DALException with this SQL.
                iChange = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception objException)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + objException.Message.ToString() + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            return iChange;
        }

        /// <summary>
        /// Updates a list on the caller's transaction and returns the count of completed
        /// statements. Because all updates share one transaction, a caller that rolls back after a
        /// mid-list failure undoes the earlier ones as well.
        /// </summary>
        public int Update(TransactionManager p_trans, List<Links> entityList)
        {
            int result = 0;
            foreach (Links entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_Links set ");
                strSql.Append("imgURL=@imgURL,");
                strSql.Append("linkText=@linkText,");
                strSql.Append("linkURL=@linkURL,");
                strSql.Append("isImg=@isImg,");
                strSql.Append("isRecommend=@isRecommend,");
                strSql.Append("expireDate=@expireDate,");
                strSql.Append("orderIndex=@orderIndex,");
                strSql.Append("isTrash=@isTrash");
                strSql.Append(" where GUIDCode=@GUIDCode ");
                SqlParameter[] parameters = {
					                        new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					                        new SqlParameter("@imgURL", SqlDbType.NVarChar),
					                        new SqlParameter("@linkText", SqlDbType.NVarChar),
					                        new SqlParameter("@linkURL", SqlDbType.NVarChar),
					                        new SqlParameter("@isImg", SqlDbType.Bit),
					                        new SqlParameter("@isRecommend", SqlDbType.Bit),
					                        new SqlParameter("@expireDate", SqlDbType.DateTime),
					                        new SqlParameter("@orderIndex", SqlDbType.Int),
					                        new SqlParameter("@isTrash", SqlDbType.Bit)			                 
                                           };
                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.ImgURL;
                parameters[2].Value = entity.LinkText;
                parameters[3].Value = entity.LinkURL;
                parameters[4].Value = entity.IsImg;
                parameters[5].Value = entity.IsRecommend;
                parameters[6].Value = entity.ExpireDate;
                parameters[7].Value = entity.OrderIndex;
                parameters[8].Value = entity.IsTrash;

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                try
                {
                    // The same transaction is passed for every entity, so statements run in list
                    // order on one connection.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    result++;
                }
                catch (Exception objException)
                {
                    string strMessage = string.Empty;
                    strMessage = "异常信息:" + objException.Message.ToString() + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strMessage);
                }
            }
            return result;
        }
        #endregion

        #region "Delete"
        /// <summary>
        /// Deletes the row whose GUIDCode equals entity.GUIDCode and returns SqlHelper's result.
        /// Only the key is read from entity; the other properties are ignored.
        /// </summary>
        public int Delete(Links entity)
        {
            int iChange = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_Links ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            // This constructor infers the SQL type from the runtime type of GUIDCode, unlike the
            // explicit Decimal declaration used in Update.
            SqlParameter[] parameters = {
					                        new SqlParameter("@GUIDCode", entity.GUIDCode)		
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
                iChange = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception objException)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + objException.Message.ToString() + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            return iChange;
        }

        /// <summary>
        /// Deletes by a key given as text. The parameter is inferred as a string type, so the
        /// server converts it to compare with the decimal GUIDCode column; text that is not a
        /// number makes that conversion fail, which surfaces as DALException.
        /// </summary>
        public int Delete(string p_strKey) 
        {
            int iChange = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_Links ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            // A null key becomes DBNull in the loop below, and under default ANSI_NULLS settings
            // GUIDCode = NULL matches no row, so nothing is deleted.
            SqlParameter[] parameters = {
					                        new SqlParameter("@GUIDCode", p_strKey)		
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
                iChange = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception objException)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + objException.Message.ToString() + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            return iChange;
        }
        
        public int Delete(string p_strWhere,  params SqlParameter[] parameters) 
        {
            int iChange = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_Links ");
            // The condition is appended verbatim after where. An empty string leaves a bare where,
            // which the server rejects, so callers must always pass a condition; Clear is the way
            // to remove all rows.
            strSql.Append(" where "+p_strWhere);

            // The params array is null only when a caller passes null explicitly; calling with no
            // extra arguments gives an empty array, which this loop handles as well.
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
                // Whatever the condition matches is deleted in one statement, so either all
                // matching rows go or none do.
                iChange = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception objException)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + objException.Message.ToString() + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            return iChange;
        }

        /// <summary>
        /// Transactional delete by entity key. The row stays locked and invisible to other
        /// sessions' deletes until the caller's transaction ends.
        /// </summary>
        public int Delete(TransactionManager p_trans, Links entity) 
        {
            int iChange = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_Links ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            SqlParameter[] parameters = {
					                        new SqlParameter("@GUIDCode", entity.GUIDCode)		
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
                iChange = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception objException)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + objException.Message.ToString() + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            return iChange;
        }

        /// <summary>
        /// Transactional delete by a key given as text; the same string-to-decimal conversion rule
        /// as the non-transactional overload applies.
        /// </summary>
        public int Delete(TransactionManager p_trans, string p_strKey)
        {
            int iChange = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_Links ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            SqlParameter[] parameters = {
					                        new SqlParameter("@GUIDCode", p_strKey)		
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
                iChange = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception objException)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + objException.Message.ToString() + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            return iChange;
        }

        /// <summary>
        /// Transactional delete by a free-form condition. The condition must be non-empty for the
        /// same reason as in the standalone overload, and its placeholders must match the names of
        /// the parameters passed.
        /// </summary>
        public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
            int iChange = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_Links ");
            strSql.Append(" where "+p_strWhere);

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
                iChange = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception objException)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + objException.Message.ToString() + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            return iChange;
        }

        /// <summary>
        /// Deletes each entity by its GUIDCode, one statement per entity, and returns how many
        /// statements completed. Duplicates in the list are allowed: the second delete simply
        /// matches nothing and still counts.
        /// </summary>
        public int Delete(List<Links> entityList)
        { 
            int result = 0;
            foreach (Links entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_Links ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                SqlParameter[] parameters = {
					                        new SqlParameter("@GUIDCode", entity.GUIDCode)				 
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
                    // Each call stands alone, so a failure part-way leaves the earlier deletions
                    // in effect.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    result++;
                }
                catch (Exception objException)
                {
                    string strMessage = string.Empty;
                    strMessage = "异常信息:" + objException.Message.ToString() + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strMessage);
                }
            }
            return result;
        }

        /// <summary>
        /// Deletes each listed entity on the caller's transaction. The returned count is the number
        /// of statements run, so it can exceed the number of rows actually removed when keys repeat
        /// or do not exist.
        /// </summary>
        public int Delete(TransactionManager p_trans, List<Links> entityList)
        { 
            int result = 0;
            foreach (Links entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_Links ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                SqlParameter[] parameters = {
					                        new SqlParameter("@GUIDCode", entity.GUIDCode)			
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
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    result++;
                }
                catch (Exception objException)
                {
                    string strMessage = string.Empty;
                    strMessage = "异常信息:" + objException.Message.ToString() + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strMessage);
                }
            }
            return result;
        }

        /// <summary>
        /// Removes every row of shop_Links with a single unfiltered DELETE and returns SqlHelper's
        /// result.
        /// </summary>
        public int Clear()
        {
            int iChange = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_Links ");
            try
            {
                // No parameters are needed, so null is passed; this depends on SqlHelper accepting
                // a null parameter array.
                iChange = SqlHelper.ExecuteNonQuery(strSql.ToString(), null);
            }
            catch (Exception objException)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + objException.Message.ToString() + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            return iChange;
        }

        /// <summary>
        /// Removes every row inside the caller's transaction, so a rollback restores the table.
        /// </summary>
        public int Clear(TransactionManager p_trans)
        {
            int iChange = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_Links ");
            try
            {
                iChange = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), null);
            }
            catch (Exception objException)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + objException.Message.ToString() + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            return iChange;
        }
        #endregion

        #region "Fill Entity"
        /// <summary>
        /// Loads the first row of rd into an existing entity. It assumes rd is positioned before
        /// that row and actually has one, which Find checks through HasRows before calling.
        /// </summary>
        public void FillEntity(Links entity, SqlDataReader rd)
        {
            // The result of Read is not checked. On an empty reader the ordinal reads below would
            // throw, which is why callers must confirm rows exist first.
            rd.Read();
            // Ordinals 0 to 8 follow the select list used by Find: GUIDCode, imgURL, linkText,
            // linkURL, isImg, isRecommend, expireDate, orderIndex, isTrash. A query with any other
            // column order fills the wrong properties.
            entity.GUIDCode = rd[0] == DBNull.Value ? 0 : rd.GetDecimal(0);
            // NULL strings become empty strings, and non-null values are trimmed, so a stored
            // value with trailing spaces such as "abc  " comes back as "abc".
            entity.ImgURL = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
            entity.LinkText = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
            entity.LinkURL = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
            // The && short-circuits, so GetBoolean runs only on a non-NULL value; a NULL bit reads
            // as false.
            entity.IsImg = rd[4] != DBNull.Value && rd.GetBoolean(4);
            entity.IsRecommend = rd[5] != DBNull.Value && rd.GetBoolean(5);
            // A NULL expireDate is replaced by a fixed sentinel date parsed from a literal, so
            // callers never see an unset value but must compare against that sentinel to detect a
            // missing date.
            entity.ExpireDate = rd[6] == DBNull.Value ? DateTime.Parse("1901-01-01") : rd.GetDateTime(6);
            // A NULL orderIndex reads as 0, which cannot be told apart from a stored 0.
            entity.OrderIndex = rd[7] == DBNull.Value ? 0 : rd.GetInt32(7);
            entity.IsTrash = rd[8] != DBNull.Value && rd.GetBoolean(8);
        }

        /// <summary>
        /// Adds one new Links object per remaining row of rd, using the same ordinal mapping and
        /// NULL defaults as the single-entity overload. Items already in entityList are kept, and
        /// the new ones are appended after them in reader order.
        /// </summary>
        public void FillEntity(List<Links> entityList, SqlDataReader rd)
        {
            while (rd.Read())
            {
                // A new object is created for every row; reusing one instance would leave the list
                // holding the same reference many times, all showing the last row.
                Links entity = new Links();
                entity.GUIDCode = rd[0] == DBNull.Value ? 0 : rd.GetDecimal(0);
                entity.ImgURL = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
                entity.LinkText = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
                entity.LinkURL = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
                entity.IsImg = rd[4] != DBNull.Value && rd.GetBoolean(4);
                entity.IsRecommend = rd[5] != DBNull.Value && rd.GetBoolean(5);
                entity.ExpireDate = rd[6] == DBNull.Value ? DateTime.Parse("1901-01-01") : rd.GetDateTime(6);
                entity.OrderIndex = rd[7] == DBNull.Value ? 0 : rd.GetInt32(7);
                entity.IsTrash = rd[8] != DBNull.Value && rd.GetBoolean(8);
                entityList.Add(entity);
            }
        }
        #endregion

        #region "Find"
        /// <summary>
        /// Selects rows matching an optional condition and copies the first one into entity. An
        /// empty p_strWhere selects the whole table, and without an order by the row that comes
        /// first is whichever the server returns first.
        /// </summary>
        public void Find(Links entity, string p_strWhere, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,imgURL,linkText,linkURL,isImg,isRecommend,expireDate,orderIndex,isTrash");
            strSql.Append(" from shop_Links");
            // Only the empty string suppresses the where clause; any other text is appended
            // verbatim, so the condition must be valid T-SQL that uses the parameter names passed.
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
                // When the reader is missing or has no rows, FillEntity is skipped and the
                // caller's object is left exactly as it was passed in.
                if (rd == null || !rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    // FillEntity itself calls Read, so the reader must not be advanced here first,
                    // or the first row would be skipped.
                    FillEntity(entity, rd);
                }
            }
            catch (Exception objException)
            {
                entity = null;
                string strMessage = string.Empty;
                strMessage = "异常信息:" + objException.Message.ToString() + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            finally
            {
                // Closing in finally releases the reader, and with it the connection it holds,
                // both after a successful fill and after an exception from the query or from
                // FillEntity.
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }
        /// <summary>
        /// Selects rows matching an optional condition and ordering and appends them to entityList.
        /// For p_strWhere "isRecommend = 1" and p_strOrderBy "orderIndex", recommended links are
        /// added in ascending orderIndex.
        /// </summary>
        public void Find(List<Links> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,imgURL,linkText,linkURL,isImg,isRecommend,expireDate,orderIndex,isTrash");
            strSql.Append(" from shop_Links");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            // The order clause is appended verbatim, so it may list several columns or directions,
            // for example "orderIndex desc, GUIDCode".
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
                    // Rows are appended to whatever entityList already holds, so a list reused
                    // across calls accumulates results unless the caller clears it.
                    FillEntity(entityList, rd);
                }
            }
            catch (Exception objException)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + objException.Message.ToString() + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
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
        /// Transactional form of the single-row Find. The select runs on the transaction's
        /// connection, so it sees changes the caller has made but not yet committed.
        /// </summary>
        public void Find(TransactionManager p_trans, Links entity, string p_strWhere, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,imgURL,linkText,linkURL,isImg,isRecommend,expireDate,orderIndex,isTrash");
            strSql.Append(" from shop_Links");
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
                // A connection with an open data reader cannot run another command unless multiple
                // active result sets are enabled, so the finally block below must close this
                // reader before the caller issues its next statement on the same transaction.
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
            catch (Exception objException)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + objException.Message.ToString() + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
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
        /// Transactional form of the list Find, with the same where and order rules. It appends to
        /// entityList and reads uncommitted changes made earlier in the same transaction.
        /// </summary>
        public void Find(TransactionManager p_trans, List<Links> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,imgURL,linkText,linkURL,isImg,isRecommend,expireDate,orderIndex,isTrash");
            strSql.Append(" from shop_Links");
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
                // The reader stays open on the transaction's connection until the finally block
                // closes it, which frees that connection for the caller's next command.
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
            catch (Exception objException)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + objException.Message.ToString() + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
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

        #region "Get DataTable"
        /// <summary>
        /// Fills the caller's DataTable with the same nine columns that Find selects, through
        /// SqlHelper.FillDataTable. The table is supplied by the caller, so its existing columns
        /// and rows interact with the fill as SqlHelper defines.
        /// </summary>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            string strSql = string.Empty;
            strSql = "select GUIDCode,imgURL,linkText,linkURL,isImg,isRecommend,expireDate,orderIndex,isTrash from shop_Links";
            // Unlike Find, this checks for null as well as empty, so a null condition or ordering
            // simply means no filter or no sort.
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
                // strSql is already a string here; the ToString calls in the message below return
                // it unchanged.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (Exception objException)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + objException.Message.ToString() + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
        }
        /// <summary>
        /// Pure pass-through to SqlHelper.FillPageDataTable: the table name, field list, key,
        /// condition, page number and size are all chosen by the caller, and the total row count
        /// comes back through p_iTotalRows.
        /// </summary>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            try
            {
                // This wrapper builds no SQL itself, so the error message below carries only the
                // exception text and no statement.
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (Exception objException)
            {
                p_iTotalRows = 0;
                string strMessage = string.Empty;
                // The prefix ends in a full-width colon, unlike the ASCII colon used everywhere
                // else in this class.
                strMessage = "异常信息：" + objException.Message;
                throw new DALException(strMessage);
            }
        }
        /// <summary>
        /// Returns one page of shop_Links and the total number of rows matching the condition. It
        /// runs two queries: the page select through SqlHelper, then a count with the same
        /// condition.
        /// </summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            string strSql = string.Empty;
            string strCountSql = string.Empty;
            int iBegin = 0;                    //开始记录数


            DataTable dt = new DataTable();

            // Pages are numbered from 1. For page 3 with 10 rows per page, iBegin is (3 - 1) * 10
            // = 20, so the first 20 rows are skipped and rows 21 to 30 are returned.
            iBegin = (p_iCurPage - 1) * p_iPageSize;
            strSql = "select GUIDCode,imgURL,linkText,linkURL,isImg,isRecommend,expireDate,orderIndex,isTrash";
            strSql = strSql + " from shop_Links";
            // The count query gets the same where clause but no order by, since ordering does not
            // change a count.
            strCountSql = "select count(1) ";
            strCountSql = strCountSql + " from shop_Links ";
           
            // Both queries are extended together so the total and the page always use the same
            // filter.
            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql = strSql + " where " + p_strWhere;
                strCountSql = strCountSql + " where " + p_strWhere;
            }
            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by " + p_strOrder;
            }

            // No parameters are bound for the page or the count, so p_strWhere must contain its
            // values literally rather than as @ placeholders.
            SqlParameter[] sPara = null;
            try
            {
                // Without p_strOrder the rows have no defined order, so the same page number can
                // return different rows on different calls.
                dt = SqlHelper.FillPageDataTable(strSql, iBegin, p_iPageSize,sPara);
            }
            catch (Exception objException)
            {
                dt = null;
                string strMessage = string.Empty;
                strMessage = "异常信息:" + objException.Message.ToString() + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            // Runs after the page is fetched and outside the try, so an error here propagates as
            // whatever SqlHelper throws rather than as DALException. A null scalar is treated as
            // 0; otherwise the boxed count is unboxed straight to int.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strCountSql, new SqlParameter[0]) ?? 0);
            return dt;
        }
        /// <summary>
        /// Runs any caller-supplied query and returns its result in a new DataTable. The columns
        /// are whatever the SQL selects, not necessarily the shop_Links set.
        /// </summary>
        public DataTable FillDataTable(string p_strSql,params SqlParameter[] parameters)
        {
            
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
                SqlHelper.FillDataTable(p_strSql, dt,parameters);
            }
            catch (Exception objException)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + objException.Message.ToString() + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strMessage);
            }
            return dt;
        }
        /// <summary>
        /// Transactional form of FillDataTable; the query runs on p_trans.Trans, so it sees the
        /// caller's uncommitted changes.
        /// </summary>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {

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
                SqlHelper.FillDataTable (p_trans.Trans,CommandType.Text,p_strSql, dt, parameters);
            }
            catch (Exception objException)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + objException.Message.ToString() + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strMessage);
            }
            return dt;
        }
        #endregion

        #region "Common Action"
        /// <summary>
        /// Runs any caller-supplied non-query SQL with the usual null-to-DBNull handling and error
        /// wrapping, and returns SqlHelper's result unchanged.
        /// </summary>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters) 
        {
            int iChange = 0;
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
                iChange = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception objException)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + objException.Message.ToString() + ";SQL语句:" + cmdText;
                throw new DALException(strMessage);
            }
            return iChange;
        }
        /// <summary>
        /// Transactional form of ExecuteNonQuery; the statement joins p_trans.Trans and is
        /// committed or rolled back with it.
        /// </summary>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters) 
        {
            int iChange = 0;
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
                iChange = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception objException)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + objException.Message.ToString() + ";SQL语句:" + cmdText;
                throw new DALException(strMessage);
            }
            return iChange;
        }
        /// <summary>
        /// Runs any caller-supplied query and returns the first value SqlHelper reports, as an
        /// object with no conversion; callers must cast it and handle null or DBNull themselves.
        /// </summary>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters) 
        {
            Object result = null;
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
                result = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception objException)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + objException.Message.ToString() + ";SQL语句:" + cmdText;
                throw new DALException(strMessage);
            }
            return result;
        }
        /// <summary>
        /// Transactional form of ExecuteScalar, with the same untyped return value.
        /// </summary>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters) 
        {
            object result = null;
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
                result = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception objException)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + objException.Message.ToString() + ";SQL语句:" + cmdText;
                throw new DALException(strMessage);
            }
            return result;
        }
        /// <summary>
        /// Reports whether any row of shop_Links matches the optional condition by counting
        /// matches. A null or empty condition counts the whole table, so the result is true
        /// whenever the table has any row.
        /// </summary>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            bool result = false;
            int cmdresult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from shop_Links");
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
                // Convert.ToInt32 turns a null result into 0, which yields false; any positive
                // count, such as 1 or 42, yields true.
                cmdresult = Convert.ToInt32(SqlHelper.ExecuteScalar(strSql.ToString(), parameters));
                if (cmdresult > 0)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception objException)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + objException.Message.ToString() + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }

            return result;
        }
        /// <summary>
        /// Transactional existence check that counts matches while holding a table lock, so the
        /// answer stays valid for the rest of the caller's transaction.
        /// </summary>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            bool result = false;
            int cmdresult = 0;
            StringBuilder strSql = new StringBuilder();
            // TABLOCKX takes an exclusive lock on the whole table, and SQL Server keeps exclusive
            // locks until the surrounding transaction ends. Other sessions therefore cannot read
            // or change shop_Links until the caller commits or rolls back, which lets a check
            // followed by an insert run without another session slipping in between.
            strSql.Append("select count(1) from shop_Links WITH (TABLOCKX)");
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
                cmdresult = Convert.ToInt32(SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters));
                if (cmdresult > 0)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception objException)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + objException.Message.ToString() + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }

            return result;
        }
        #endregion
        #endregion ILinks 成员
    }
}
