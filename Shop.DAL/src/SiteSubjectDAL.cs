/*
 * Maps rows of the shop_siteSubject table to SiteSubject entities and back by building
 * parameterized SQL text and handing it to SqlHelper. Writes come in single-entity and list forms.
 * Each has a twin that takes a TransactionManager and runs on its Trans, so several calls can
 * share one transaction that the caller commits or rolls back; the other forms call SqlHelper with
 * no transaction argument. Reads use a fixed thirteen-column select whose column order the two
 * FillEntity overloads depend on, since they read by ordinal. Most paths first turn null parameter
 * values into DBNull.Value, then rethrow any failure as a DALException whose message carries the
 * error text and the SQL.
 */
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
    ///数据库表:shop_siteSubject的数据库操作类
    /// </summary>
    public class SiteSubjectDAL : ISiteSubject
    {
         #region insert number
        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="entity">shop_siteSubject的实体</param>
        /// <returns>影响的记录数</returns>
        public  int Insert(SiteSubject entity)
        {

            int result=0;

            // The column list and the VALUES placeholder list must stay in the same order, because
            // SQL pairs them by position. The parameters themselves are bound by name, so their
            // order in the array matters only for the index-based assignments further down.
            StringBuilder sql = new StringBuilder();
            sql.Append("insert into shop_siteSubject(");
            sql.Append("siteSubjID,siteSubjName,siteSubjURL,siteSelect,siteWhere,pageTarget,isDisplay,isURL,siteSubTitle,siteSubKey,siteSubDescript,orderIndex,isTrash");
            sql.Append(")");
            sql.Append(" values (");
            sql.Append("@siteSubjID,@siteSubjName,@siteSubjURL,@siteSelect,@siteWhere,@pageTarget,@isDisplay,@isURL,@siteSubTitle,@siteSubKey,@siteSubDescript,@orderIndex,@isTrash)");

            // Each parameter is typed explicitly: VarChar for the ID and pageTarget, NVarChar for
            // the text fields, NText for siteWhere, Bit for the three flags and Int for
            // orderIndex. No sizes are given, so ADO.NET sizes each one from the value it
            // receives.
            SqlParameter[] parameters = {
					new SqlParameter("@siteSubjID", SqlDbType.VarChar),
					new SqlParameter("@siteSubjName", SqlDbType.NVarChar),
					new SqlParameter("@siteSubjURL", SqlDbType.NVarChar),
					new SqlParameter("@siteSelect", SqlDbType.NVarChar),
					new SqlParameter("@siteWhere", SqlDbType.NText),
					new SqlParameter("@pageTarget", SqlDbType.VarChar),
					new SqlParameter("@isDisplay", SqlDbType.Bit),
					new SqlParameter("@isURL", SqlDbType.Bit),
					new SqlParameter("@siteSubTitle", SqlDbType.NVarChar),
					new SqlParameter("@siteSubKey", SqlDbType.NVarChar),
					new SqlParameter("@siteSubDescript", SqlDbType.NVarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit)};

            // Indexes 0 to 12 follow the order of the parameter array above, not the column list.
            // Adding a column means adding a parameter and an assignment at the same index in
            // every write method of this class.
            parameters[0].Value = entity.SiteSubjID;
            parameters[1].Value = entity.SiteSubjName;
            parameters[2].Value = entity.SiteSubjURL;
            parameters[3].Value = entity.SiteSelect;
            parameters[4].Value = entity.SiteWhere;
            parameters[5].Value = entity.PageTarget;
            parameters[6].Value = entity.IsDisplay;
            parameters[7].Value = entity.IsURL;
            parameters[8].Value = entity.SiteSubTitle;
            parameters[9].Value = entity.SiteSubKey;
            parameters[10].Value = entity.SiteSubDescript;
            parameters[11].Value = entity.OrderIndex;
            parameters[12].Value = entity.IsTrash;

            // ADO.NET treats a parameter whose Value is null as not supplied, and the command then
            // fails. Replacing null with DBNull.Value stores SQL NULL in that column instead.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			
            try
            {
                // The call has no transaction argument, and SqlHelper's count of affected rows is
                // passed straight back to the caller.
                result = SqlHelper.ExecuteNonQuery(sql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                // Any failure, such as a key clash or a type conversion error, is rethrown as
                // DALException built only from the message and the full SQL text. The original
                // exception object is not passed on, so its stack trace does not reach the caller.
                string errorInfo = string.Empty;
                errorInfo = "异常信息:" + ex.Message + ";SQL语句:" + sql.ToString();
                throw new DALException(errorInfo);
            }

            return result;
        }

        /// <summary>
        /// 插入数据到数据库
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <returns>插入记录数</returns>
        public int Insert(List<SiteSubject> entityList)
        {
            // result counts the entities whose insert returned without throwing, not the row
            // counts SqlHelper reports. An empty list returns 0 without touching the database.
            int result=0;

            // The statement and the parameter array are rebuilt for every entity, so no value from
            // the previous entity carries into the next command.
            foreach(SiteSubject entity in entityList)
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("insert into shop_siteSubject(");
                sql.Append("siteSubjID,siteSubjName,siteSubjURL,siteSelect,siteWhere,pageTarget,isDisplay,isURL,siteSubTitle,siteSubKey,siteSubDescript,orderIndex,isTrash");
                sql.Append(")");
                sql.Append(" values (");
                sql.Append("@siteSubjID,@siteSubjName,@siteSubjURL,@siteSelect,@siteWhere,@pageTarget,@isDisplay,@isURL,@siteSubTitle,@siteSubKey,@siteSubDescript,@orderIndex,@isTrash)");

               SqlParameter[] parameters = {
					new SqlParameter("@siteSubjID", SqlDbType.VarChar),
					new SqlParameter("@siteSubjName", SqlDbType.NVarChar),
					new SqlParameter("@siteSubjURL", SqlDbType.NVarChar),
					new SqlParameter("@siteSelect", SqlDbType.NVarChar),
					new SqlParameter("@siteWhere", SqlDbType.NText),
					new SqlParameter("@pageTarget", SqlDbType.VarChar),
					new SqlParameter("@isDisplay", SqlDbType.Bit),
					new SqlParameter("@isURL", SqlDbType.Bit),
					new SqlParameter("@siteSubTitle", SqlDbType.NVarChar),
					new SqlParameter("@siteSubKey", SqlDbType.NVarChar),
					new SqlParameter("@siteSubDescript", SqlDbType.NVarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit)};

                parameters[0].Value = entity.SiteSubjID;
                parameters[1].Value = entity.SiteSubjName;
                parameters[2].Value = entity.SiteSubjURL;
                parameters[3].Value = entity.SiteSelect;
                parameters[4].Value = entity.SiteWhere;
                parameters[5].Value = entity.PageTarget;
                parameters[6].Value = entity.IsDisplay;
                parameters[7].Value = entity.IsURL;
                parameters[8].Value = entity.SiteSubTitle;
                parameters[9].Value = entity.SiteSubKey;
                parameters[10].Value = entity.SiteSubDescript;
                parameters[11].Value = entity.OrderIndex;
                parameters[12].Value = entity.IsTrash;

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
			
				try
				{
					SqlHelper.ExecuteNonQuery(sql.ToString(), parameters);
					// The counter rises only after the call returns. If the third of five entities
					// fails, the method throws and the caller never sees a count. This method does
					// nothing to undo the two inserts that already ran.
					result++;
				}
				catch (Exception ex)
				{
					string errorInfo = string.Empty;
					errorInfo = "异常信息:" + ex.Message + ";SQL语句:" + sql.ToString();
					throw new DALException(errorInfo); 
				}
            }

            return result;
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="p_trans">事务信息</param>
        /// <param name="entity">shop_siteSubject的实体</param>
        /// <returns>影响的记录数</returns>
        public  int Insert(TransactionManager p_trans,SiteSubject entity)
        {
            // Same statement, parameter types and null handling as the non-transactional single
            // insert; only the execution call below differs.
            int result=0;
            StringBuilder sql = new StringBuilder();
            sql.Append("insert into shop_siteSubject(");
            sql.Append("siteSubjID,siteSubjName,siteSubjURL,siteSelect,siteWhere,pageTarget,isDisplay,isURL,siteSubTitle,siteSubKey,siteSubDescript,orderIndex,isTrash");
            sql.Append(")");
            sql.Append(" values (");
            sql.Append("@siteSubjID,@siteSubjName,@siteSubjURL,@siteSelect,@siteWhere,@pageTarget,@isDisplay,@isURL,@siteSubTitle,@siteSubKey,@siteSubDescript,@orderIndex,@isTrash)");

            SqlParameter[] parameters = {
					new SqlParameter("@siteSubjID", SqlDbType.VarChar),
					new SqlParameter("@siteSubjName", SqlDbType.NVarChar),
					new SqlParameter("@siteSubjURL", SqlDbType.NVarChar),
					new SqlParameter("@siteSelect", SqlDbType.NVarChar),
					new SqlParameter("@siteWhere", SqlDbType.NText),
					new SqlParameter("@pageTarget", SqlDbType.VarChar),
					new SqlParameter("@isDisplay", SqlDbType.Bit),
					new SqlParameter("@isURL", SqlDbType.Bit),
					new SqlParameter("@siteSubTitle", SqlDbType.NVarChar),
					new SqlParameter("@siteSubKey", SqlDbType.NVarChar),
					new SqlParameter("@siteSubDescript", SqlDbType.NVarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit)};

            parameters[0].Value = entity.SiteSubjID;
            parameters[1].Value = entity.SiteSubjName;
            parameters[2].Value = entity.SiteSubjURL;
            parameters[3].Value = entity.SiteSelect;
            parameters[4].Value = entity.SiteWhere;
            parameters[5].Value = entity.PageTarget;
            parameters[6].Value = entity.IsDisplay;
            parameters[7].Value = entity.IsURL;
            parameters[8].Value = entity.SiteSubTitle;
            parameters[9].Value = entity.SiteSubKey;
            parameters[10].Value = entity.SiteSubDescript;
            parameters[11].Value = entity.OrderIndex;
            parameters[12].Value = entity.IsTrash;

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			
            try
            {
                // The insert runs on p_trans.Trans as CommandType.Text, so it joins the
                // transaction the caller opened and becomes durable only when that transaction
                // commits. Reading p_trans.Trans happens inside the try, so a null p_trans also
                // surfaces as DALException.
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string errorInfo = string.Empty;
                errorInfo = "异常信息:" + ex.Message + ";SQL语句:" + sql.ToString();
                throw new DALException(errorInfo);
            }

            return result;
        }

        /// <summary>
        /// 插入数据到数据库
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="entityList">实体列表</param>
        /// <returns>插入记录数</returns>
        public int Insert(TransactionManager p_trans, List<SiteSubject> entityList)
        {
            // Every insert in this loop runs on the same p_trans.Trans. When one throws, the
            // earlier inserts of this call remain part of that transaction, and rolling it back
            // removes them all together.
            int result = 0;

            foreach (SiteSubject entity in entityList)
            {
                StringBuilder sql = new StringBuilder();
                 sql.Append("insert into shop_siteSubject(");
                sql.Append("siteSubjID,siteSubjName,siteSubjURL,siteSelect,siteWhere,pageTarget,isDisplay,isURL,siteSubTitle,siteSubKey,siteSubDescript,orderIndex,isTrash");
                sql.Append(")");
                sql.Append(" values (");
                sql.Append("@siteSubjID,@siteSubjName,@siteSubjURL,@siteSelect,@siteWhere,@pageTarget,@isDisplay,@isURL,@siteSubTitle,@siteSubKey,@siteSubDescript,@orderIndex,@isTrash)");

               SqlParameter[] parameters = {
					new SqlParameter("@siteSubjID", SqlDbType.VarChar),
					new SqlParameter("@siteSubjName", SqlDbType.NVarChar),
					new SqlParameter("@siteSubjURL", SqlDbType.NVarChar),
					new SqlParameter("@siteSelect", SqlDbType.NVarChar),
					new SqlParameter("@siteWhere", SqlDbType.NText),
					new SqlParameter("@pageTarget", SqlDbType.VarChar),
					new SqlParameter("@isDisplay", SqlDbType.Bit),
					new SqlParameter("@isURL", SqlDbType.Bit),
					new SqlParameter("@siteSubTitle", SqlDbType.NVarChar),
					new SqlParameter("@siteSubKey", SqlDbType.NVarChar),
					new SqlParameter("@siteSubDescript", SqlDbType.NVarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit)};

                parameters[0].Value = entity.SiteSubjID;
                parameters[1].Value = entity.SiteSubjName;
                parameters[2].Value = entity.SiteSubjURL;
                parameters[3].Value = entity.SiteSelect;
                parameters[4].Value = entity.SiteWhere;
                parameters[5].Value = entity.PageTarget;
                parameters[6].Value = entity.IsDisplay;
                parameters[7].Value = entity.IsURL;
                parameters[8].Value = entity.SiteSubTitle;
                parameters[9].Value = entity.SiteSubKey;
                parameters[10].Value = entity.SiteSubDescript;
                parameters[11].Value = entity.OrderIndex;
                parameters[12].Value = entity.IsTrash;

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sql.ToString(), parameters);
                    // As in the non-transactional list form, this counts completed statements
                    // rather than rows reported by SqlHelper.
                    result++;
                }
                catch (Exception ex)
                {
                    string errorInfo = string.Empty;
                    errorInfo = "异常信息:" + ex.Message + ";SQL语句:" + sql.ToString();
                    throw new DALException(errorInfo);
                }
            }

            return result; 
        }

        #endregion insert number

        #region update BJ
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="entity">shop_siteSubject的实体</param>
        /// <returns>影响的记录数</returns>
        public  int Update(SiteSubject entity)
        {
          int result=0;
            StringBuilder sql = new StringBuilder();
            // Every column except siteSubjID is overwritten; siteSubjID serves only as the WHERE
            // key. A null field on the entity therefore writes NULL over the stored value, so
            // callers need a fully loaded entity, for example one filled by Find, before they
            // update it.
            sql.Append("update  shop_siteSubject set ");
            sql.Append("siteSubjName=@siteSubjName,");
            sql.Append("siteSubjURL=@siteSubjURL,");
            sql.Append("siteSelect=@siteSelect,");
            sql.Append("siteWhere=@siteWhere,");
            sql.Append("pageTarget=@pageTarget,");
            sql.Append("isDisplay=@isDisplay,");
            sql.Append("isURL=@isURL,");
            sql.Append("siteSubTitle=@siteSubTitle,");
            sql.Append("siteSubKey=@siteSubKey,");
            sql.Append("siteSubDescript=@siteSubDescript,");
            sql.Append("orderIndex=@orderIndex,");
            sql.Append("isTrash=@isTrash");
            // The whole row is matched by siteSubjID alone. Changing an entity's ID and calling
            // Update targets the row with the new ID, not the old one.
            sql.Append(" where siteSubjID=@siteSubjID ");



   // This is the same thirteen-parameter set as Insert. @siteSubjID here feeds only the WHERE
   // clause, and the other twelve feed the SET list.
   SqlParameter[] parameters = {
					new SqlParameter("@siteSubjID", SqlDbType.VarChar),
					new SqlParameter("@siteSubjName", SqlDbType.NVarChar),
					new SqlParameter("@siteSubjURL", SqlDbType.NVarChar),
					new SqlParameter("@siteSelect", SqlDbType.NVarChar),
					new SqlParameter("@siteWhere", SqlDbType.NText),
					new SqlParameter("@pageTarget", SqlDbType.VarChar),
					new SqlParameter("@isDisplay", SqlDbType.Bit),
					new SqlParameter("@isURL", SqlDbType.Bit),
					new SqlParameter("@siteSubTitle", SqlDbType.NVarChar),
					new SqlParameter("@siteSubKey", SqlDbType.NVarChar),
					new SqlParameter("@siteSubDescript", SqlDbType.NVarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit)};

            parameters[0].Value = entity.SiteSubjID;
            parameters[1].Value = entity.SiteSubjName;
            parameters[2].Value = entity.SiteSubjURL;
            parameters[3].Value = entity.SiteSelect;
            parameters[4].Value = entity.SiteWhere;
            parameters[5].Value = entity.PageTarget;
            parameters[6].Value = entity.IsDisplay;
            parameters[7].Value = entity.IsURL;
            parameters[8].Value = entity.SiteSubTitle;
            parameters[9].Value = entity.SiteSubKey;
            parameters[10].Value = entity.SiteSubDescript;
            parameters[11].Value = entity.OrderIndex;
            parameters[12].Value = entity.IsTrash;

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			
            try
            {
                // If no row has the entity's siteSubjID, the UPDATE matches nothing and raises no
                // SQL error. result is then whatever count SqlHelper reports for zero affected
                // rows.
                result = SqlHelper.ExecuteNonQuery(sql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string errorInfo = string.Empty;
                errorInfo = "异常信息:" + ex.Message + ";SQL语句:" + sql.ToString();
                throw new DALException(errorInfo);
            }

            return result;
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <returns>影响数据库行数</returns>
        public int Update(List<SiteSubject> entityList)
        {
            // The count here is per entity processed. An entity whose ID matches no row still adds
            // one, so the return value is not the number of rows changed.
            int result  = 0;

            foreach (SiteSubject entity in entityList)
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("update  shop_siteSubject set ");
                sql.Append("siteSubjName=@siteSubjName,");
                sql.Append("siteSubjURL=@siteSubjURL,");
                sql.Append("siteSelect=@siteSelect,");
                sql.Append("siteWhere=@siteWhere,");
                sql.Append("pageTarget=@pageTarget,");
                sql.Append("isDisplay=@isDisplay,");
                sql.Append("isURL=@isURL,");
                sql.Append("siteSubTitle=@siteSubTitle,");
                sql.Append("siteSubKey=@siteSubKey,");
                sql.Append("siteSubDescript=@siteSubDescript,");
                sql.Append("orderIndex=@orderIndex,");
                sql.Append("isTrash=@isTrash");
                sql.Append(" where siteSubjID=@siteSubjID ");

                SqlParameter[] parameters = {
					new SqlParameter("@siteSubjID", SqlDbType.VarChar),
					new SqlParameter("@siteSubjName", SqlDbType.NVarChar),
					new SqlParameter("@siteSubjURL", SqlDbType.NVarChar),
					new SqlParameter("@siteSelect", SqlDbType.NVarChar),
					new SqlParameter("@siteWhere", SqlDbType.NText),
					new SqlParameter("@pageTarget", SqlDbType.VarChar),
					new SqlParameter("@isDisplay", SqlDbType.Bit),
					new SqlParameter("@isURL", SqlDbType.Bit),
					new SqlParameter("@siteSubTitle", SqlDbType.NVarChar),
					new SqlParameter("@siteSubKey", SqlDbType.NVarChar),
					new SqlParameter("@siteSubDescript", SqlDbType.NVarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit)};

                parameters[0].Value = entity.SiteSubjID;
                parameters[1].Value = entity.SiteSubjName;
                parameters[2].Value = entity.SiteSubjURL;
                parameters[3].Value = entity.SiteSelect;
                parameters[4].Value = entity.SiteWhere;
                parameters[5].Value = entity.PageTarget;
                parameters[6].Value = entity.IsDisplay;
                parameters[7].Value = entity.IsURL;
                parameters[8].Value = entity.SiteSubTitle;
                parameters[9].Value = entity.SiteSubKey;
                parameters[10].Value = entity.SiteSubDescript;
                parameters[11].Value = entity.OrderIndex;
                parameters[12].Value = entity.IsTrash;

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(sql.ToString(), parameters);
                    // The counter rises only after SqlHelper returns. A failure on a later entity
                    // throws before any count is returned, and earlier updates are not reverted by
                    // this method.
                    result++;
                }
                catch (Exception ex)
                {
                    string errorInfo = string.Empty;
                    errorInfo = "异常信息:" + ex.Message + ";SQL语句:" + sql.ToString();
                    throw new DALException(errorInfo);
                }
            }

            return result;
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="p_trans">事务信息</param>
        /// <param name="entity">shop_siteSubject的实体</param>
        /// <returns>影响的记录数</returns>
        public  int Update(TransactionManager p_trans,SiteSubject entity)
        {
            // This is the transactional twin of the single Update: the same SET list and
            // parameters, executed on the caller's transaction.
            int result=0;
            StringBuilder sql = new StringBuilder();
            sql.Append("update  shop_siteSubject set ");
            sql.Append("siteSubjName=@siteSubjName,");
            sql.Append("siteSubjURL=@siteSubjURL,");
            sql.Append("siteSelect=@siteSelect,");
            sql.Append("siteWhere=@siteWhere,");
            sql.Append("pageTarget=@pageTarget,");
            sql.Append("isDisplay=@isDisplay,");
            sql.Append("isURL=@isURL,");
            sql.Append("siteSubTitle=@siteSubTitle,");
            sql.Append("siteSubKey=@siteSubKey,");
            sql.Append("siteSubDescript=@siteSubDescript,");
            sql.Append("orderIndex=@orderIndex,");
            sql.Append("isTrash=@isTrash");
            sql.Append(" where siteSubjID=@siteSubjID ");



            SqlParameter[] parameters = {
					new SqlParameter("@siteSubjID", SqlDbType.VarChar),
					new SqlParameter("@siteSubjName", SqlDbType.NVarChar),
					new SqlParameter("@siteSubjURL", SqlDbType.NVarChar),
					new SqlParameter("@siteSelect", SqlDbType.NVarChar),
					new SqlParameter("@siteWhere", SqlDbType.NText),
					new SqlParameter("@pageTarget", SqlDbType.VarChar),
					new SqlParameter("@isDisplay", SqlDbType.Bit),
					new SqlParameter("@isURL", SqlDbType.Bit),
					new SqlParameter("@siteSubTitle", SqlDbType.NVarChar),
					new SqlParameter("@siteSubKey", SqlDbType.NVarChar),
					new SqlParameter("@siteSubDescript", SqlDbType.NVarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit)};

            parameters[0].Value = entity.SiteSubjID;
            parameters[1].Value = entity.SiteSubjName;
            parameters[2].Value = entity.SiteSubjURL;
            parameters[3].Value = entity.SiteSelect;
            parameters[4].Value = entity.SiteWhere;
            parameters[5].Value = entity.PageTarget;
            parameters[6].Value = entity.IsDisplay;
            parameters[7].Value = entity.IsURL;
            parameters[8].Value = entity.SiteSubTitle;
            parameters[9].Value = entity.SiteSubKey;
            parameters[10].Value = entity.SiteSubDescript;
            parameters[11].Value = entity.OrderIndex;
            parameters[12].Value = entity.IsTrash;

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			
            try
            {
                // Running on p_trans.Trans means the change is visible to later statements in the
                // same transaction, and it depends on the caller's commit to persist.
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string errorInfo = string.Empty;
                errorInfo = "异常信息:" + ex.Message + ";SQL语句:" + sql.ToString();
                throw new DALException(errorInfo);
            }

            return result;
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="entityList">实体列表</param>
        /// <returns>影响数据库行数</returns>
        public int Update(TransactionManager p_trans, List<SiteSubject> entityList)
        {
            // Every update runs on one shared transaction, so the caller can roll back the whole
            // batch when any entity fails partway.
            int result  = 0;

            foreach (SiteSubject entity in entityList)
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("update  shop_siteSubject set ");
                sql.Append("siteSubjName=@siteSubjName,");
                sql.Append("siteSubjURL=@siteSubjURL,");
                sql.Append("siteSelect=@siteSelect,");
                sql.Append("siteWhere=@siteWhere,");
                sql.Append("pageTarget=@pageTarget,");
                sql.Append("isDisplay=@isDisplay,");
                sql.Append("isURL=@isURL,");
                sql.Append("siteSubTitle=@siteSubTitle,");
                sql.Append("siteSubKey=@siteSubKey,");
                sql.Append("siteSubDescript=@siteSubDescript,");
                sql.Append("orderIndex=@orderIndex,");
                sql.Append("isTrash=@isTrash");
                sql.Append(" where siteSubjID=@siteSubjID ");

                SqlParameter[] parameters = {
					new SqlParameter("@siteSubjID", SqlDbType.VarChar),
					new SqlParameter("@siteSubjName", SqlDbType.NVarChar),
					new SqlParameter("@siteSubjURL", SqlDbType.NVarChar),
					new SqlParameter("@siteSelect", SqlDbType.NVarChar),
					new SqlParameter("@siteWhere", SqlDbType.NText),
					new SqlParameter("@pageTarget", SqlDbType.VarChar),
					new SqlParameter("@isDisplay", SqlDbType.Bit),
					new SqlParameter("@isURL", SqlDbType.Bit),
					new SqlParameter("@siteSubTitle", SqlDbType.NVarChar),
					new SqlParameter("@siteSubKey", SqlDbType.NVarChar),
					new SqlParameter("@siteSubDescript", SqlDbType.NVarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int),
					new SqlParameter("@isTrash", SqlDbType.Bit)};

                parameters[0].Value = entity.SiteSubjID;
                parameters[1].Value = entity.SiteSubjName;
                parameters[2].Value = entity.SiteSubjURL;
                parameters[3].Value = entity.SiteSelect;
                parameters[4].Value = entity.SiteWhere;
                parameters[5].Value = entity.PageTarget;
                parameters[6].Value = entity.IsDisplay;
                parameters[7].Value = entity.IsURL;
                parameters[8].Value = entity.SiteSubTitle;
                parameters[9].Value = entity.SiteSubKey;
                parameters[10].Value = entity.SiteSubDescript;
                parameters[11].Value = entity.OrderIndex;
                parameters[12].Value = entity.IsTrash;

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sql.ToString(), parameters);
                    result++;
                }
                catch (Exception ex)
                {
                    string errorInfo = string.Empty;
                    errorInfo = "异常信息:" + ex.Message + ";SQL语句:" + sql.ToString();
                    throw new DALException(errorInfo);
                }
            }

            return result;
        }
        #endregion update BJ

        #region delete Method

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="entity">shop_siteSubject的实体</param>
        /// <returns>影响的记录数</returns>
        public int Delete(SiteSubject entity)
        {

		    // Only the entity's SiteSubjID is read; every other field is ignored when choosing the
		    // row to delete.
		    int result =0;
            StringBuilder sql = new StringBuilder();
            // "delete shop_siteSubject" without FROM is valid T-SQL and removes only the rows that
            // the WHERE clause below selects.
            sql.Append("delete  shop_siteSubject ");
            sql.Append(" where siteSubjID= @siteSubjID ");
	     // The name-and-value SqlParameter constructor infers the SQL type from the runtime value.
	     // A null SiteSubjID is turned into DBNull.Value by the loop below, and under the default
	     // ANSI_NULLS setting "siteSubjID = NULL" matches no row.
	     SqlParameter[] parameters = {
					new SqlParameter("@siteSubjID", entity.SiteSubjID)			};

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			
			try
			{
				// The count SqlHelper returns is passed back unchanged. A key that matches nothing
				// deletes nothing and raises no SQL error.
				result= SqlHelper.ExecuteNonQuery(sql.ToString(),parameters);
			}
			catch (Exception ex)
			{
				string errorInfo = string.Empty;
				errorInfo = "异常信息:" + ex.Message + ";SQL语句:" + sql.ToString();
				throw new DALException(errorInfo); 
			}
            return result;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="p_strKey">主键值</param>
        /// <returns>影响的记录数</returns>
        public int Delete(string p_strKey)
        {

		    // This works like the entity form, but the key string comes in directly, so a caller
		    // can delete a row without building a SiteSubject.
		    int result =0;
            StringBuilder sql = new StringBuilder();
            sql.Append("delete  shop_siteSubject ");
            sql.Append(" where siteSubjID= @siteSubjID ");
	     SqlParameter[] parameters = {
					new SqlParameter("@siteSubjID", p_strKey)			};

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			
			try
			{
				result= SqlHelper.ExecuteNonQuery(sql.ToString(),parameters);
			}
			catch (Exception ex)
			{
				string errorInfo = string.Empty;
				errorInfo = "异常信息:" + ex.Message + ";SQL语句:" + sql.ToString();
				throw new DALException(errorInfo); 
			}
            return result;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        /// <param name="parameters">参数</param>
        /// <returns>影响的记录数</returns>
        public int Delete(string p_strWhere,params SqlParameter[] parameters)
        {

		    int result =0;
            StringBuilder sql = new StringBuilder();
            sql.Append("delete  shop_siteSubject ");
            // p_strWhere is inserted verbatim after WHERE, and every @name it mentions must be
            // supplied in parameters. For example, "isTrash = @t" with @t set to true deletes
            // every row flagged as trashed.
            sql.Append(" where " + p_strWhere);
            // A params array is non-null in a normal call, but a caller can pass null explicitly.
            // The check keeps the loop from running on null, and null then goes on to SqlHelper as
            // it is.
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
				// The return value is the number of rows removed by the condition, as reported by
				// SqlHelper, and can be more than one.
				result= SqlHelper.ExecuteNonQuery(sql.ToString(),parameters);
			}
			catch (Exception ex)
			{
				string errorInfo = string.Empty;
				errorInfo = "异常信息:" + ex.Message + ";SQL语句:" + sql.ToString();
				throw new DALException(errorInfo); 
			}
            return result;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="p_trans">事务信息</param>
        /// <param name="entity">shop_siteSubject的实体</param>
        /// <returns>影响的记录数</returns>
        public  int Delete(TransactionManager p_trans,SiteSubject entity)
        {

		    // This is the transactional twin of the entity delete; the row disappears for other
		    // sessions only once the caller commits.
		    int result =0;
            StringBuilder sql = new StringBuilder();
            sql.Append("delete  shop_siteSubject ");
            sql.Append(" where siteSubjID= @siteSubjID ");
	     SqlParameter[] parameters = {
					new SqlParameter("@siteSubjID", entity.SiteSubjID)			};

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			
			try
			{
				// Running on p_trans.Trans lets a delete and other statements of the same unit of
				// work succeed or be rolled back together.
				result= SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sql.ToString(),parameters);
			}
			catch (Exception ex)
			{
				string errorInfo = string.Empty;
				errorInfo = "异常信息:" + ex.Message + ";SQL语句:" + sql.ToString();
				throw new DALException(errorInfo); 
			}
            return result;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="p_trans">事务信息</param>
        /// <param name="p_strKey">主键值</param>
        /// <returns>影响的记录数</returns>
        public  int Delete(TransactionManager p_trans,string p_strKey)
        {

		    // This is the key-string form of the transactional delete, with the same NULL and
		    // zero-match behaviour as its non-transactional twin.
		    int result =0;
            StringBuilder sql = new StringBuilder();
            sql.Append("delete  shop_siteSubject ");
            sql.Append(" where siteSubjID= @siteSubjID ");
	     SqlParameter[] parameters = {
					new SqlParameter("@siteSubjID", p_strKey)			};

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			
			try
			{
				result= SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sql.ToString(),parameters);
			}
			catch (Exception ex)
			{
				string errorInfo = string.Empty;
				errorInfo = "异常信息:" + ex.Message + ";SQL语句:" + sql.ToString();
				throw new DALException(errorInfo); 
			}
            return result;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="p_trans">事务信息</param>
        /// <param name="p_strWhere">条件</param>
        /// <param name="parameters">参数</param>
        /// <returns>影响的记录数</returns>
        public int Delete(TransactionManager p_trans,string p_strWhere,params SqlParameter[] parameters)
        {

		    int result =0;
            StringBuilder sql = new StringBuilder();
            sql.Append("delete  shop_siteSubject ");
            // The condition text is appended without change here too, so the placeholders in
            // p_strWhere and the names in parameters must agree.
            sql.Append(" where " + p_strWhere);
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
				// The statement runs on p_trans.Trans with the caller's parameter array passed
				// through as given.
				result= SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sql.ToString(),parameters);
			}
			catch (Exception ex)
			{
				string errorInfo = string.Empty;
				errorInfo = "异常信息:" + ex.Message + ";SQL语句:" + sql.ToString();
				throw new DALException(errorInfo); 
			}
            return result;
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <returns>影响的记录数</returns>
        public int Delete(List<SiteSubject> entityList)
        {
            // One DELETE per entity, keyed by SiteSubjID. The return value counts entities
            // processed, not rows removed, so IDs already gone still add one.
            int result = 0;

            foreach (SiteSubject entity in entityList)
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("delete  shop_siteSubject ");
                sql.Append(" where siteSubjID= @siteSubjID ");
                SqlParameter[] parameters = {
					new SqlParameter("@siteSubjID", entity.SiteSubjID)			};

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(sql.ToString(), parameters);
                    // The counter rises only after SqlHelper returns; a failure throws before any
                    // count is returned, and earlier deletes stay in effect here.
                    result++;
                }
                catch (Exception ex)
                {
                    string errorInfo = string.Empty;
                    errorInfo = "异常信息:" + ex.Message + ";SQL语句:" + sql.ToString();
                    throw new DALException(errorInfo);
                }
            }

            return result;
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="entityList">实体列表</param>
        /// <returns>影响的记录数</returns>
        public int Delete(TransactionManager p_trans, List<SiteSubject> entityList)
        {
            // All deletes share the caller's transaction, so a rollback after a failure restores
            // every row this call removed.
            int result = 0;

            foreach (SiteSubject entity in entityList)
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("delete  shop_siteSubject ");
                sql.Append(" where siteSubjID= @siteSubjID ");
                SqlParameter[] parameters = {
					new SqlParameter("@siteSubjID", entity.SiteSubjID)			};

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sql.ToString(), parameters);
                    // This counts completed statements, the same as the non-transactional list
                    // form.
                    result++;
                }
                catch (Exception ex)
                {
                    string errorInfo = string.Empty;
                    errorInfo = "异常信息:" + ex.Message + ";SQL语句:" + sql.ToString();
                    throw new DALException(errorInfo);
                }
            }

            return result; 
        }

        /// <summary>
        /// 清空
        /// </summary>
        /// <returns>影响的记录数</returns>
        public int Clear()
        {

		    int result =0;
            StringBuilder sql = new StringBuilder();
            // There is no WHERE clause, so every row of the table is deleted.
            sql.Append("delete shop_siteSubject ");
            try
            {
                // null goes in as the parameter array because the statement has no placeholders;
                // the result is SqlHelper's count of removed rows.
                result = SqlHelper.ExecuteNonQuery(sql.ToString(), null);
            }
            catch (Exception ex)
            {
                string errorInfo = string.Empty;
                errorInfo = "异常信息:" + ex.Message + ";SQL语句:" + sql.ToString();
                throw new DALException(errorInfo);
            }
            return result;
        }

        /// <summary>
        /// 清空
        /// </summary>
        /// <returns>影响的记录数</returns>
        public int Clear(TransactionManager p_trans)
        {

            // This is the transactional form of Clear: the table looks empty only inside the
            // caller's transaction until that transaction commits.
            int result = 0;
            StringBuilder sql = new StringBuilder();
            sql.Append("delete shop_siteSubject ");
            try
            {
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sql.ToString(), null);
            }
            catch (Exception ex)
            {
                string errorInfo = string.Empty;
                errorInfo = "异常信息:" + ex.Message + ";SQL语句:" + sql.ToString();
                throw new DALException(errorInfo);
            }
            return result;
        }

        #endregion delete Method

        #region Query
        /// <summary>
        /// 填充实体
        /// </summary>
        /// <param name="entity">实体</param>
        /// <param name="rd">数据库读取器</param>
        public void FillEntity(SiteSubject entity,SqlDataReader rd)
        {
            // The reader is advanced once and only that row is mapped; the return value of Read is
            // not checked. Callers must already know a row exists, as the Find methods do by
            // testing HasRows before calling.
            rd.Read();
            // Ordinals 0 to 12 follow the column order of the select lists in Find, GetDataTable
            // and GetPageDataTable. Reordering those lists without changing these indexes would
            // put values in the wrong properties or make GetString throw on a non-string column.
            // NULL strings become "" and text is trimmed, so a stored "  abc " comes back as
            // "abc".
            entity.SiteSubjID =rd[0]==DBNull.Value?"":rd.GetString(0).Trim();
            entity.SiteSubjName =rd[1]==DBNull.Value?"":rd.GetString(1).Trim();
            entity.SiteSubjURL =rd[2]==DBNull.Value?"":rd.GetString(2).Trim();
            entity.SiteSelect =rd[3]==DBNull.Value?"":rd.GetString(3).Trim();
            entity.SiteWhere =rd[4]==DBNull.Value?"":rd.GetString(4).Trim();
            entity.PageTarget =rd[5]==DBNull.Value?"":rd.GetString(5).Trim();
            // NULL flags read as false and a NULL orderIndex reads as 0. After loading, a caller
            // cannot tell a stored NULL from a stored false or zero.
            entity.IsDisplay =rd[6]==DBNull.Value?false:rd.GetBoolean(6);
            entity.IsURL =rd[7]==DBNull.Value?false:rd.GetBoolean(7);
            entity.SiteSubTitle =rd[8]==DBNull.Value?"":rd.GetString(8).Trim();
            entity.SiteSubKey =rd[9]==DBNull.Value?"":rd.GetString(9).Trim();
            entity.SiteSubDescript =rd[10]==DBNull.Value?"":rd.GetString(10).Trim();
            entity.OrderIndex =rd[11]==DBNull.Value?0:rd.GetInt32(11);
            entity.IsTrash =rd[12]==DBNull.Value?false:rd.GetBoolean(12);
        }

        /// <summary>
        /// 填充实体列表
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <param name="rd">数据库读取器</param>
        public void FillEntity(List<SiteSubject> entityList, SqlDataReader rd)
        {
            // The loop reads until the reader runs out and appends one new entity per row to the
            // caller's list. Items already in the list are kept, so repeated calls accumulate
            // rows.
            while (rd.Read())
            {
                SiteSubject entity = new SiteSubject();
                entity.SiteSubjID = rd[0] == DBNull.Value ? "" : rd.GetString(0).Trim();
                entity.SiteSubjName = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
                entity.SiteSubjURL = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
                entity.SiteSelect = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
                entity.SiteWhere = rd[4] == DBNull.Value ? "" : rd.GetString(4).Trim();
                entity.PageTarget = rd[5] == DBNull.Value ? "" : rd.GetString(5).Trim();
                entity.IsDisplay = rd[6] == DBNull.Value ? false : rd.GetBoolean(6);
                entity.IsURL = rd[7] == DBNull.Value ? false : rd.GetBoolean(7);
                entity.SiteSubTitle = rd[8] == DBNull.Value ? "" : rd.GetString(8).Trim();
                entity.SiteSubKey = rd[9] == DBNull.Value ? "" : rd.GetString(9).Trim();
                entity.SiteSubDescript = rd[10] == DBNull.Value ? "" : rd.GetString(10).Trim();
                entity.OrderIndex = rd[11] == DBNull.Value ? 0 : rd.GetInt32(11);
                entity.IsTrash = rd[12] == DBNull.Value ? false : rd.GetBoolean(12);
                // Each row gets its own SiteSubject instance, so entities in the list never share
                // state.
                entityList.Add(entity);
            }
        }

 		#region FindObject
         /// <summary>
        /// 查找并填充数据到实体
        /// </summary>
        /// <param name="entity">shop_siteSubject的实体</param>
        /// <param name="p_strWhere">条件</param>
        /// <param name="parameters">参数</param>
        public void Find(SiteSubject entity,string p_strWhere,params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder sql = new StringBuilder();
            // The select list fixes the column order that FillEntity reads by ordinal; it must
            // change together with FillEntity.
            sql.Append("select siteSubjID,siteSubjName,siteSubjURL,siteSelect,siteWhere,pageTarget,isDisplay,isURL,siteSubTitle,siteSubKey,siteSubDescript,orderIndex,isTrash");
            sql.Append(" from shop_siteSubject");
            // Only the exact empty string leaves out the WHERE clause. Any other value, including
            // one that is only whitespace, is appended after " where ".
            if ("" != p_strWhere)
                sql.Append(" where " + p_strWhere);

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
                // A reader comes back from SqlHelper. The finally block closes it whether filling
                // succeeds or the catch rethrows.
                rd = SqlHelper.ExecuteReader(sql.ToString(), parameters);
                if (rd == null || !rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    // When several rows match, FillEntity reads only the first, in whatever order
                    // SQL Server returns them, because this query has no ORDER BY.
                    FillEntity(entity, rd);
                }
            }
            catch (Exception ex)
            {
                entity = null;
				string errorInfo = string.Empty;
				errorInfo = "异常信息:" + ex.Message + ";SQL语句:" + sql.ToString();
				throw new DALException(errorInfo); 
            }
            finally
            {
                // The null test covers the case where ExecuteReader threw before any reader was
                // assigned.
                if (rd != null)
                    rd.Close();
            }
        }

        /// <summary>
        /// 查找并填充数据到实体列表
        /// </summary>
        /// <param name="entityList">shop_siteSubject的实体列表</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_strOrderBy">排序条件</param>
        /// <param name="parameters">参数</param>
        public void Find(List<SiteSubject> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder sql = new StringBuilder();
            sql.Append("select siteSubjID,siteSubjName,siteSubjURL,siteSelect,siteWhere,pageTarget,isDisplay,isURL,siteSubTitle,siteSubKey,siteSubDescript,orderIndex,isTrash");
            sql.Append(" from shop_siteSubject");
            if ("" != p_strWhere)
                sql.Append(" where " + p_strWhere);

            // p_strOrderBy is appended verbatim after ORDER BY, for example "orderIndex asc".
            // Without it, SQL Server guarantees no row order, so list order can vary between
            // calls.
            if ("" != p_strOrderBy)
                sql.Append(" order by " + p_strOrderBy);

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
                rd = SqlHelper.ExecuteReader(sql.ToString(), parameters);
                if (rd == null || !rd.HasRows)
                {
                    entityList = null;
                }
                else
                {
                    // Rows are appended to the list object the caller passed in, so the caller
                    // reads results from its own reference.
                    FillEntity(entityList, rd);
                }
            }
            catch (Exception ex)
            {
                string errorInfo = string.Empty;
                errorInfo = "异常信息:" + ex.Message + ";SQL语句:" + sql.ToString();
                throw new DALException(errorInfo);
            }
            finally
            {
                if (rd != null)
                    rd.Close();
            }
        }

        /// <summary>
        /// 查询数据并填充到实体
        /// </summary>
        /// <param name="p_trans">本次操作的事务信息</param>
        /// <param name="entity">shop_siteSubject的实体</param>
        /// <param name="p_strWhere">条件</param>
        /// <param name="parameters">参数</param>
        public void Find(TransactionManager p_trans,SiteSubject entity,string p_strWhere,params SqlParameter[] parameters)
        {
            // This is the transactional single-entity Find, with the same column list and the same
            // first-row-only behaviour.
            SqlDataReader rd = null;
            StringBuilder sql = new StringBuilder();
            sql.Append("select siteSubjID,siteSubjName,siteSubjURL,siteSelect,siteWhere,pageTarget,isDisplay,isURL,siteSubTitle,siteSubKey,siteSubDescript,orderIndex,isTrash");
            sql.Append(" from shop_siteSubject");
            if ("" != p_strWhere)
                sql.Append(" where " + p_strWhere);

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
                // The query runs inside p_trans.Trans, so it sees rows this transaction has
                // inserted or changed but not yet committed.
                rd = SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text, sql.ToString(), parameters);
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
                string errorInfo = string.Empty;
                errorInfo = "异常信息:" + ex.Message + ";SQL语句:" + sql.ToString();
                throw new DALException(errorInfo);
            }
            finally
            {
                if (rd != null)
                    rd.Close();
            }
        }

        /// <summary>
        /// 查询数据并填充到列表
        /// </summary>
        /// <param name="p_trans">本次操作的事务信息</param>
        /// <param name="entityList">shop_siteSubject的实体</param>
        /// <param name="p_strWhere">条件</param>
        /// <param name="parameters">参数</param>
        public void Find(TransactionManager p_trans, List<SiteSubject> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // This is the transactional list Find: the same WHERE and ORDER BY handling as the
            // plain list form, executed on the caller's transaction.
            SqlDataReader rd = null;
            StringBuilder sql = new StringBuilder();
            sql.Append("select siteSubjID,siteSubjName,siteSubjURL,siteSelect,siteWhere,pageTarget,isDisplay,isURL,siteSubTitle,siteSubKey,siteSubDescript,orderIndex,isTrash");
            sql.Append(" from shop_siteSubject");
            if ("" != p_strWhere)
                sql.Append(" where " + p_strWhere);

            if ("" != p_strOrderBy)
                sql.Append(" order by " + p_strOrderBy);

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
                // Reading within the transaction lets a caller check the results of its own
                // uncommitted writes before deciding to commit.
                rd = SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text, sql.ToString(), parameters);
                if (rd == null || !rd.HasRows)
                {
                    entityList = null;
                }
                else
                {
                    FillEntity(entityList, rd);
                }
            }
            catch (Exception ex)
            {
                string errorInfo = string.Empty;
                errorInfo = "异常信息:" + ex.Message + ";SQL语句:" + sql.ToString();
                throw new DALException(errorInfo);
            }
            finally
            {
                if (rd != null)
                    rd.Close();
            }
        }
        #endregion FindObject

        #region FindDataSet
        /// <summary>
        /// 获取表中数据
        /// </summary>
        /// <param name="p_dt">结果集</param>
        /// <param name="p_strWhere">条件</param>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            string strsql = string.Empty;
            strsql = "select siteSubjID,siteSubjName,siteSubjURL,siteSelect,siteWhere,pageTarget,isDisplay,isURL,siteSubTitle,siteSubKey,siteSubDescript,orderIndex,isTrash from shop_siteSubject";
            // Unlike Find, a null or empty p_strWhere and a null or empty p_strOrderBy both leave
            // out their clauses.
            if (p_strWhere != null && p_strWhere != "")
                strsql = strsql + " where " + p_strWhere;
            if (p_strOrderBy != null && p_strOrderBy != "")
                strsql = strsql + " order by " + p_strOrderBy;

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
                // The rows are loaded into the caller's DataTable p_dt, with columns in the order
                // of the select list above.
                SqlHelper.FillDataTable(strsql, p_dt, parameters); 
            }
            catch (Exception ex)
            {
                string errorInfo = string.Empty;
                // strsql is already a string, so ToString only returns it; the message shows the
                // SQL exactly as it was built.
                errorInfo = "异常信息:" + ex.Message + ";SQL语句:" + strsql.ToString();
                throw new DALException(errorInfo);
            }
        }

        /// <summary>
        /// 分页查询
        /// </summary>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {

            try
            {
                // The table name, field list, key, filter and paging values all pass straight to
                // SqlHelper.FillPageDataTable. This overload builds no SQL of its own and is not
                // tied to shop_siteSubject.
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (Exception ex)
            {
                // p_iTotalRows is set to 0 before the rethrow. The message carries no SQL text
                // because this method builds none.
                p_iTotalRows = 0;
				string errorInfo = string.Empty;
				errorInfo = "异常信息：" + ex.Message;
				throw new DALException(errorInfo);
            }
        }

        /// <summary>
        /// 分页查询
        /// </summary>
        public DataTable GetPageDataTable(string p_strWhere , int p_iPageSize , int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            string strSql = string.Empty;
            string strCountSql = string.Empty;
            int startIndex = 0;
            DataTable dt = new DataTable();
            // The 1-based page number becomes a row offset. Page 3 with a page size of 20 gives (3
            // - 1) * 20 = 40, so the page starts after the first 40 rows; page 1 gives 0.
            startIndex = (p_iCurPage - 1)* p_iPageSize;

            strSql = "select siteSubjID,siteSubjName,siteSubjURL,siteSelect,siteWhere,pageTarget,isDisplay,isURL,siteSubTitle,siteSubKey,siteSubDescript,orderIndex,isTrash";
            strSql += " from shop_siteSubject";
            // The count query uses the same filter but not the ORDER BY. The total does not depend
            // on order, and SQL Server rejects ORDER BY on a non-aggregated column in a plain
            // count.
            strCountSql = "select count(1) ";
            strCountSql += " from shop_siteSubject ";

            if (p_strWhere != "" && p_strWhere!= null)
            {
                strSql = strSql + " where " + p_strWhere;
                strCountSql = strCountSql + " where " +p_strWhere;
            }

            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by " + p_strOrder;
            }

            // No parameters are passed to either query, so any values in p_strWhere must be
            // written into the text itself.
            SqlParameter[] parameters = null;
            try
            {
                // SqlHelper gets the full select, the offset and the page size, and returns a new
                // table that replaces the empty one created above.
                dt = SqlHelper.FillPageDataTable(strSql, startIndex, p_iPageSize, parameters);
            }
            catch (Exception ex)
            {
                dt =null;
                string errorInfo = string.Empty;
                errorInfo = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorInfo);
            }

            // The total is read after the page query and outside the try, so a failure here
            // reaches the caller as the original exception, not as DALException. count(1) yields
            // an int, which the cast unboxes; a filter with no matches gives 0.
            p_iTotalRows = (int)SqlHelper.ExecuteScalar(strCountSql, new SqlParameter[] { });
            return dt;
        }

        /// <summary>
        /// 查询数据并填充到DataTable
        /// </summary>
        /// <param name="p_strSql">查询SQL语句</param>
        /// <param name="parameters">参数</param>
        /// <returns>查询结果</returns>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {

            // This runs caller-supplied SQL that is not limited to shop_siteSubject and returns a
            // table created by this method, with the same null-to-DBNull step as the other
            // queries.
            DataTable p_dt = new DataTable();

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
                SqlHelper.FillDataTable(p_strSql, p_dt, parameters);
            }
            catch (Exception ex)
            {
                string errorInfo = string.Empty;
                errorInfo = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(errorInfo);
            }

            return p_dt;
        }

        /// <summary>
        /// 查询数据并填充到DataTable
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="p_strSql">查询SQL语句</param>
        /// <param name="parameters">参数</param>
        /// <returns>查询结果</returns>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {

            DataTable p_dt = new DataTable();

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
                // This is the same fill as the overload above, but run on p_trans.Trans so the
                // query sees the transaction's uncommitted changes.
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, p_dt, parameters);
            }
            catch (Exception ex)
            {
                string errorInfo = string.Empty;
                errorInfo = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(errorInfo);
            }

            return p_dt;  
        }
        #endregion FindDataSet
        
        #endregion Query

        #region 添加操作的方法
        /// <summary>
        /// 执行SQL语句,返回影响的记录数
        /// </summary>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // This is a general wrapper for any non-query SQL. It adds only the null-to-DBNull
            // conversion and the DALException wrapping around SqlHelper.ExecuteNonQuery.
            int result = 0;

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
                result =SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string errorInfo = string.Empty;
                errorInfo = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(errorInfo);
            }
            return result;
        }

        /// <summary>
        /// 执行SQL语句,返回影响的记录数
        /// </summary>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // This is the transactional twin: the statement joins p_trans.Trans and lasts only if
            // the caller commits.
            int result = 0;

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
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string errorInfo = string.Empty;
                errorInfo = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(errorInfo);
            }
            return result;
        }


        /// <summary>
        /// 执行SQL语句,返回第一行第一列的值
        /// </summary>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // The first column of the first row comes back as a plain object, and the caller must
            // cast it to the expected type.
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
                result = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string errorInfo = string.Empty;
                errorInfo = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(errorInfo);
            }
            return result;
        }

        /// <summary>
        /// 执行SQL语句,返回第一行第一列的值
        /// </summary>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // This runs on the caller's transaction, so a scalar such as a count includes rows
            // written but not yet committed in that transaction.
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
            catch (Exception ex)
            {
                string errorInfo = string.Empty;
                errorInfo = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(errorInfo);
            }
            return result;
        }


        /// <summary>
        /// 检查指定ID的记录知否存在
        /// </summary>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            bool result = false;
            int cmdresult = 0;
            StringBuilder sql = new StringBuilder();
            // Matching rows are counted and the result is true for any count above zero. A filter
            // matching 3 rows gives cmdresult 3 and true, and one matching none gives false.
            sql.Append("select count(1) from shop_siteSubject");
            // A null or empty strWhere counts the whole table, so the answer is then true whenever
            // the table holds any row.
            if (strWhere != null && strWhere != "")
                sql.Append(" where " + strWhere);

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
                // count(1) always returns an int, so the unboxing cast matches the scalar's type.
                cmdresult =(int) SqlHelper.ExecuteScalar(sql.ToString(), parameters);
                if (cmdresult > 0)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception ex)
            {
                string errorInfo = string.Empty;
                errorInfo = "异常信息:" + ex.Message + ";SQL语句:" + sql.ToString();
                throw new DALException(errorInfo);
            }

            return result;
        }
        /// <summary>
        /// 检查指定ID的记录知否存在
        /// </summary>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            bool result = false;
            int cmdresult = 0;
            StringBuilder sql = new StringBuilder();
            // TABLOCKX requests an exclusive lock on the whole table for this count. Inside the
            // caller's transaction, other sessions must wait on the table while that lock is held,
            // so the existence answer cannot change before a following write in the same
            // transaction.
            sql.Append("select count(1) from shop_siteSubject WITH (TABLOCKX)");
            if (strWhere != null && strWhere != "")
                sql.Append(" where " + strWhere);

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
                // Running on p_trans.Trans ties the table lock to the caller's transaction rather
                // than to a separate command.
                cmdresult = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, sql.ToString(), parameters);
                if (cmdresult > 0)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception ex)
            {
                string errorInfo = string.Empty;
                errorInfo = "异常信息:" + ex.Message + ";SQL语句:" + sql.ToString();
                throw new DALException(errorInfo);
            }

            return result;
        }
        #endregion 添加操作的方法

    }
}
