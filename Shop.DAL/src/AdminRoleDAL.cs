/*
 * Moves AdminRole objects to and from the shop_adminRole table through the SqlHelper utility.
 * Every insert, update and delete exists twice: once run directly, and once run on the transaction
 * that a TransactionManager exposes. Each method builds its SQL text, turns null parameter values
 * into DBNull.Value, calls SqlHelper, and rewraps any failure as a DALException whose message
 * carries the original error text and the SQL. The read methods select the six columns in a fixed
 * order, and FillEntity maps them by position into entities, so the select list and the mapping
 * must change together. The paging, DataTable, scalar and existence helpers let callers add where
 * and order by text of their own.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Shop.IDAL;
using Shop.Model;
using Common.Utility;

namespace Shop.DAL
{
    /// <summary>
    /// 数据访问类:AdminRole
    /// </summary>	
    public class AdminRoleDAL: IAdminRole
    {   
        /// <summary>
        /// 新增一条数据
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>执行成功标志:大于0:成功</returns>
        public int Insert(AdminRole entity)
        {
            // Holds the number SqlHelper reports back; if the statement fails the method throws
            // instead, so this 0 survives only when the call itself returned 0.
            int iResult = 0;
            // The column list and the values list must stay in the same order, because the insert
            // pairs them by position.
            StringBuilder strSql = new StringBuilder();
            // The table name is fixed here, and the same literal appears in every other statement
            // in this class, so a rename has to touch all of them.
            strSql.Append("insert into shop_adminRole(");
            strSql.Append("roleID,roleName,createDate,creator,isSystem,remark");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@roleID,@roleName,@createDate,@creator,@isSystem,@remark)");

            // Each parameter has an explicit SqlDbType, so the type the server receives does not
            // depend on the .NET type of the entity value; the indexes 0 to 5 below depend on this
            // declaration order.
            SqlParameter[] parameters =
            {   
			   new SqlParameter("@roleID",SqlDbType.VarChar),
			   new SqlParameter("@roleName",SqlDbType.NVarChar),
			   new SqlParameter("@createDate",SqlDbType.DateTime),
			   new SqlParameter("@creator",SqlDbType.VarChar),
			   new SqlParameter("@isSystem",SqlDbType.Bit),
			   new SqlParameter("@remark",SqlDbType.NText)};
            // Index 0 is roleID, which the update and delete methods use as the row key; moving an
            // entry in the array above would bind a value to the wrong column.
            parameters[0].Value = entity.RoleID;
            parameters[1].Value = entity.RoleName;
            parameters[2].Value = entity.CreateDate;
            parameters[3].Value = entity.Creator;
            parameters[4].Value = entity.IsSystem;
            parameters[5].Value = entity.Remark;
            
            //如果字段中存在空值则需修改
            foreach (SqlParameter parameter in parameters)
			{
				// With a null Value, ADO.NET treats a parameter as not supplied and the command
				// fails, whereas DBNull.Value sends SQL NULL to the column.
				if (parameter.Value == null)
                {
                    // Only null values change; empty strings and other values are sent as they
                    // are.
                    parameter.Value = DBNull.Value;
                }
			}

            // Any exception from SqlHelper, including a key or constraint violation, is caught
            // below and rethrown with the SQL text added.
            try
            {
                //执行SQL语句
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (System.Exception ex)
            {
                // The message joins the original error text and the statement; only this string
                // reaches DALException, so the original exception object does not travel with it.
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                // The DALException replaces the original exception, so callers of this class catch
                // DALException rather than SqlException.
                throw new DALException(strMessage);
            }
            // On success this is whatever count SqlHelper.ExecuteNonQuery gave back for the single
            // insert.
            return iResult;
        }

        /// <summary>
        /// 新增数据
        /// </summary>
        /// <param name="entityList">集合对象</param>
        /// <returns>执行成功标志:大于0:成功</returns>
        public int Insert(List<AdminRole> entityList)
        {
            // Counts the entities whose insert returned without throwing, not the rows the server
            // reports.
            int iResult = 0;

            // Each pass builds a new StringBuilder and a new parameter array, since one
            // SqlParameter cannot belong to two commands' parameter collections at the same time.
            foreach (AdminRole entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_adminRole(");
                strSql.Append("roleID,roleName,createDate,creator,isSystem,remark");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@roleID,@roleName,@createDate,@creator,@isSystem,@remark)");

                SqlParameter[] parameters =
                {   
			    new SqlParameter("@roleID",SqlDbType.VarChar),
			    new SqlParameter("@roleName",SqlDbType.NVarChar),
			    new SqlParameter("@createDate",SqlDbType.DateTime),
			    new SqlParameter("@creator",SqlDbType.VarChar),
			    new SqlParameter("@isSystem",SqlDbType.Bit),
			    new SqlParameter("@remark",SqlDbType.NText)};
                // Values are copied from the current entity only, so a null entity in the list
                // fails here with a NullReferenceException, which is not wrapped.
                parameters[0].Value = entity.RoleID;
                parameters[1].Value = entity.RoleName;
                parameters[2].Value = entity.CreateDate;
                parameters[3].Value = entity.Creator;
                parameters[4].Value = entity.IsSystem;
                parameters[5].Value = entity.Remark;
                
                //如果字段中存在空值则需修改
                foreach (SqlParameter parameter in parameters)
			    {
				    // The same null-to-DBNull rule as the single insert, applied to this entity's
				    // parameters.
				    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
			    }

                // Each entity runs as its own statement; nothing here joins them into a unit.
                try
                {
                    //执行SQL语句
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    // Reached only when ExecuteNonQuery did not throw. Example: three entities
                    // that all succeed return 3, whatever counts the server reported.
                    iResult++;
                }
                catch (System.Exception ex)
                {
                    string strMessage = string.Empty;
                    strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    // Throwing ends the loop. If the second of three entities fails, the first one
                    // has already been sent and is not undone here, and no count is returned.
                    throw new DALException(strMessage);
                }
            }
            // An empty list returns 0 without any database call.
            return iResult;

        }

        /// <summary>
        /// 新增一条数据
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>执行成功标志:大于0:成功</returns>
        public int Insert(TransactionManager p_trans, AdminRole entity)
        {
            // Same insert as the overload without a transaction, but run on the transaction that
            // p_trans exposes.
            int iResult = 0;
            // The SQL text is identical to the other insert overloads, so a column change has to
            // be made in all four.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into shop_adminRole(");
            strSql.Append("roleID,roleName,createDate,creator,isSystem,remark");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@roleID,@roleName,@createDate,@creator,@isSystem,@remark)");

            // The parameter layout matches the other insert overloads index for index.
            SqlParameter[] parameters =
            {   
			   new SqlParameter("@roleID",SqlDbType.VarChar),
			   new SqlParameter("@roleName",SqlDbType.NVarChar),
			   new SqlParameter("@createDate",SqlDbType.DateTime),
			   new SqlParameter("@creator",SqlDbType.VarChar),
			   new SqlParameter("@isSystem",SqlDbType.Bit),
			   new SqlParameter("@remark",SqlDbType.NText)};
            // Index 0 is the roleID key, as in the other inserts.
            parameters[0].Value = entity.RoleID;
            parameters[1].Value = entity.RoleName;
            parameters[2].Value = entity.CreateDate;
            parameters[3].Value = entity.Creator;
            parameters[4].Value = entity.IsSystem;
            parameters[5].Value = entity.Remark;
            
            //如果字段中存在空值则需修改
            foreach (SqlParameter parameter in parameters)
			{
				// The null values become DBNull.Value before the command is sent.
				if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
			}

            // The command is run through p_trans.Trans with CommandType.Text; nothing in this
            // method commits or rolls back, so that is left to whoever owns p_trans.
            try
            {
                //执行SQL语句
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (System.Exception ex)
            {
                // If the call fails, the transaction is left as it is, and the caller decides
                // whether to roll back on the DALException.
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            // On success this is the count returned by SqlHelper.
            return iResult;
        }

        /// <summary>
        /// 新增数据
        /// </summary>
        /// <param name="entityList">集合对象</param>
        /// <returns>执行成功标志:大于0:成功</returns>
        public int Insert(TransactionManager p_trans, List<AdminRole> entityList)
        {
            // Counts the entities that were sent without an exception, as in the list insert
            // without a transaction.
            int iResult = 0;

            // All the inserts go through the same p_trans.Trans, so a rollback by its owner undoes
            // every entity sent before a failure.
            foreach (AdminRole entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_adminRole(");
                strSql.Append("roleID,roleName,createDate,creator,isSystem,remark");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@roleID,@roleName,@createDate,@creator,@isSystem,@remark)");

                // A new parameter array for each entity, for the same reason as in the list insert
                // without a transaction.
                SqlParameter[] parameters =
                {   
			    new SqlParameter("@roleID",SqlDbType.VarChar),
			    new SqlParameter("@roleName",SqlDbType.NVarChar),
			    new SqlParameter("@createDate",SqlDbType.DateTime),
			    new SqlParameter("@creator",SqlDbType.VarChar),
			    new SqlParameter("@isSystem",SqlDbType.Bit),
			    new SqlParameter("@remark",SqlDbType.NText)};
                // The values come from the current entity in list order.
                parameters[0].Value = entity.RoleID;
                parameters[1].Value = entity.RoleName;
                parameters[2].Value = entity.CreateDate;
                parameters[3].Value = entity.Creator;
                parameters[4].Value = entity.IsSystem;
                parameters[5].Value = entity.Remark;
                
                //如果字段中存在空值则需修改
                foreach (SqlParameter parameter in parameters)
			    {
				    // Each null becomes DBNull.Value for this entity only.
				    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
			    }

                // Each entity is a separate statement inside the shared transaction.
                try
                {
                    //执行SQL语句
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    // Rises once per statement that did not throw, whatever the server reports as
                    // affected.
                    iResult++;
                }
                catch (System.Exception ex)
                {
                    string strMessage = string.Empty;
                    strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    // The exception leaves the loop early; the entities before it stay pending in
                    // the transaction until the caller commits or rolls back.
                    throw new DALException(strMessage);
                }
            }
            // An empty list returns 0 and sends nothing to the transaction.
            return iResult;

        }
        /// <summary>
        /// 修改一条数据
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>执行成功标志:大于0:成功</returns>
        public int Update(AdminRole entity)
        {
            // Returns the count SqlHelper reports, so 0 means no row had this roleID.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            // roleID appears only in the where clause, so this method can change every other
            // column but cannot change a role's key.
            strSql.Append("update  shop_adminRole set ");
            strSql.Append("roleName=@roleName,");
            strSql.Append("createDate=@createDate,");
            strSql.Append("creator=@creator,");
            strSql.Append("isSystem=@isSystem,");
            strSql.Append("remark=@remark");
            // The row is matched on roleID alone; if roleID is null, the null check below turns it
            // into NULL, and under SQL's usual null comparison no row matches.
            strSql.Append(" where roleID=@roleID ");

            // The array order differs from the SET order, which is harmless because SqlClient
            // binds named parameters by name.
            SqlParameter[] parameters =
            {
			    new SqlParameter("@roleID",SqlDbType.VarChar),
			    new SqlParameter("@roleName",SqlDbType.NVarChar),
			    new SqlParameter("@createDate",SqlDbType.DateTime),
			    new SqlParameter("@creator",SqlDbType.VarChar),
			    new SqlParameter("@isSystem",SqlDbType.Bit),
			    new SqlParameter("@remark",SqlDbType.NText)};
            // Index 0 feeds the where clause, and indexes 1 to 5 feed the SET list.
            parameters[0].Value = entity.RoleID;
            parameters[1].Value = entity.RoleName;
            parameters[2].Value = entity.CreateDate;
            parameters[3].Value = entity.Creator;
            parameters[4].Value = entity.IsSystem;
            parameters[5].Value = entity.Remark;
            
            //如果字段中存在空值则需修改
            foreach (SqlParameter parameter in parameters)
			{
				// Null values become DBNull.Value, so an entity property that is null writes NULL
				// into its column.
				if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
			}

            // Failures, including a roleName or remark too long for its column, are rewrapped with
            // the SQL.
            try
            {
                //执行SQL语句
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (System.Exception ex)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            // 0 here is a normal result, meaning no row matched, and not an error.
            return iResult;
        }

        /// <summary>
        /// 修改一条数据
        /// </summary>
        /// <param name="entityList">集合对象</param>
        /// <returns>执行成功标志:大于0:成功</returns>
        public int Update(List<AdminRole> entityList)
        {
            // Counts the statements that ran without an exception; an entity whose roleID matches
            // no row still adds 1.
            int iResult = 0;

            // Each entity is updated with its own statement and parameters, in list order.
            foreach (AdminRole entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_adminRole set ");
                strSql.Append("roleName=@roleName,");
                strSql.Append("createDate=@createDate,");
                strSql.Append("creator=@creator,");
                strSql.Append("isSystem=@isSystem,");
                strSql.Append("remark=@remark");
                strSql.Append(" where roleID=@roleID ");

                SqlParameter[] parameters =
                {
			    new SqlParameter("@roleID",SqlDbType.VarChar),
			    new SqlParameter("@roleName",SqlDbType.NVarChar),
			    new SqlParameter("@createDate",SqlDbType.DateTime),
			    new SqlParameter("@creator",SqlDbType.VarChar),
			    new SqlParameter("@isSystem",SqlDbType.Bit),
			    new SqlParameter("@remark",SqlDbType.NText)};
                // Index 0 is the where key for this entity, and the others are its new column
                // values.
                parameters[0].Value = entity.RoleID;
                parameters[1].Value = entity.RoleName;
                parameters[2].Value = entity.CreateDate;
                parameters[3].Value = entity.Creator;
                parameters[4].Value = entity.IsSystem;
                parameters[5].Value = entity.Remark;
                
                //如果字段中存在空值则需修改
                foreach (SqlParameter parameter in parameters)
			    {
				    // The same null rule as the single update.
				    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
			    }

                // Each update stands alone; there is no shared transaction.
                try
                {
                    //执行SQL语句
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    // Counts successful calls, not affected rows. Example: two entities, of which
                    // only one roleID exists, still return 2.
                    iResult++;
                }
                catch (System.Exception ex)
                {
                    string strMessage = string.Empty;
                    strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    // The exception stops the remaining updates; the earlier ones are not undone
                    // here.
                    throw new DALException(strMessage);
                }
            }
            // An empty list returns 0 without touching the database.
            return iResult;

        }

         /// <summary>
        /// 修改一条数据
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>执行成功标志:大于0:成功</returns>
        public int Update(TransactionManager p_trans, AdminRole entity)
        {
            // Same update as the overload without a transaction, but run through p_trans.Trans.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            // roleID stays out of the SET list here too, so the key cannot change.
            strSql.Append("update  shop_adminRole set ");
            strSql.Append("roleName=@roleName,");
            strSql.Append("createDate=@createDate,");
            strSql.Append("creator=@creator,");
            strSql.Append("isSystem=@isSystem,");
            strSql.Append("remark=@remark");
            strSql.Append(" where roleID=@roleID ");

            // Parameters are bound by name, as in the other update overloads.
            SqlParameter[] parameters =
            {
			    new SqlParameter("@roleID",SqlDbType.VarChar),
			    new SqlParameter("@roleName",SqlDbType.NVarChar),
			    new SqlParameter("@createDate",SqlDbType.DateTime),
			    new SqlParameter("@creator",SqlDbType.VarChar),
			    new SqlParameter("@isSystem",SqlDbType.Bit),
			    new SqlParameter("@remark",SqlDbType.NText)};
            // Index 0 feeds the where clause.
            parameters[0].Value = entity.RoleID;
            parameters[1].Value = entity.RoleName;
            parameters[2].Value = entity.CreateDate;
            parameters[3].Value = entity.Creator;
            parameters[4].Value = entity.IsSystem;
            parameters[5].Value = entity.Remark;
            
            //如果字段中存在空值则需修改
            foreach (SqlParameter parameter in parameters)
			{
				// Null values become DBNull.Value before the command is sent.
				if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
			}

            // The command joins the caller's transaction; this method does not end it.
            try
            {
                //执行SQL语句
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (System.Exception ex)
            {
                // The transaction is left open for the caller to roll back.
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            // 0 means no row with this roleID was visible within the transaction.
            return iResult;
        }

        /// <summary>
        /// 修改一条数据
        /// </summary>
        /// <param name="entityList">集合对象</param>
        /// <returns>执行成功标志:大于0:成功</returns>
        public int Update(TransactionManager p_trans, List<AdminRole> entityList)
        {
            // Counts the statements that ran without an exception inside the shared transaction.
            int iResult = 0;

            // All the updates share p_trans, so its owner can roll them back as a group.
            foreach (AdminRole entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_adminRole set ");
                strSql.Append("roleName=@roleName,");
                strSql.Append("createDate=@createDate,");
                strSql.Append("creator=@creator,");
                strSql.Append("isSystem=@isSystem,");
                strSql.Append("remark=@remark");
                strSql.Append(" where roleID=@roleID ");

                // A new parameter array for each entity.
                SqlParameter[] parameters =
                {
			    new SqlParameter("@roleID",SqlDbType.VarChar),
			    new SqlParameter("@roleName",SqlDbType.NVarChar),
			    new SqlParameter("@createDate",SqlDbType.DateTime),
			    new SqlParameter("@creator",SqlDbType.VarChar),
			    new SqlParameter("@isSystem",SqlDbType.Bit),
			    new SqlParameter("@remark",SqlDbType.NText)};
                // The values come from the current entity.
                parameters[0].Value = entity.RoleID;
                parameters[1].Value = entity.RoleName;
                parameters[2].Value = entity.CreateDate;
                parameters[3].Value = entity.Creator;
                parameters[4].Value = entity.IsSystem;
                parameters[5].Value = entity.Remark;
                
                //如果字段中存在空值则需修改
                foreach (SqlParameter parameter in parameters)
			    {
				    // The same null-to-DBNull rule.
				    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
			    }

                // Each update runs as its own statement within the transaction.
                try
                {
                    //执行SQL语句
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    // Counts calls, not matched rows.
                    iResult++;
                }
                catch (System.Exception ex)
                {
                    string strMessage = string.Empty;
                    strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    // Stops at the first failure; the earlier updates stay pending in p_trans.
                    throw new DALException(strMessage);
                }
            }
            // An empty list returns 0.
            return iResult;

        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>执行成功标志:大于0:成功</returns>
        public int Delete(AdminRole entity)
        {
            // Returns the number of rows deleted as SqlHelper reports it.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            // T-SQL accepts delete without FROM, so "delete shop_adminRole" is a complete
            // statement.
            strSql.Append("delete  shop_adminRole ");
            strSql.Append(" where roleID= @roleID ");
			// The (name, value) constructor leaves the parameter's SqlDbType to be inferred from
			// the RoleID value instead of setting it explicitly.
			SqlParameter[] parameters =
			{
			    new SqlParameter("@roleID",entity.RoleID)};
            // A null RoleID becomes DBNull.Value, and since roleID = NULL is never true under
            // SQL's usual null rules, nothing is deleted and 0 comes back.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            // Failures such as a foreign key that still references this role come back as a
            // DALException.
            try
            {
                //执行SQL语句
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (System.Exception ex)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            // 0 means no row had this roleID.
            return iResult;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="p_strKey">关键字</param>
        /// <returns>执行成功标志:大于0:成功</returns>
        public int Delete(string p_strKey)
        {
            // Deletes by key string rather than by entity; apart from that it matches
            // Delete(AdminRole).
            int iResult = 0;
            // The statement text is the same as in the entity delete.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_adminRole ");
            strSql.Append(" where roleID= @roleID ");
			// p_strKey goes in as a parameter value, so it is compared to roleID and never becomes
			// part of the SQL text.
			SqlParameter[] parameters =
			{
			    new SqlParameter("@roleID",p_strKey)};
            // A null key becomes DBNull.Value and matches no row.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            // Runs outside any transaction.
            try
            {
                //执行SQL语句
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (System.Exception ex)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            // This is the number of rows removed, which is 0 when the key does not exist.
            return iResult;
        }

        /// <summary>
        /// 根据条件删除数据
        /// </summary>
        /// <param name="p_strWhere">where条件语句</param>
        /// <param name="parameters">Sql参数(为空时,默认为NULL)</param>
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
        {
            // Deletes every row matching a condition the caller supplies; the return value is the
            // count SqlHelper reports.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_adminRole ");
            // " where " is always added, so p_strWhere must be a non-empty condition; it is
            // inserted as raw SQL text, and the values it names should arrive as parameters.
            strSql.Append(" where " + p_strWhere);
            
            //如果字段中存在空值则需修改
            if (parameters != null)
            {
                // parameters is null only when the caller passes null explicitly; calling with no
                // extra arguments gives an empty array, and the loop then does nothing.
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }

            // The statement is run as built, with no row limit.
            try
            {
                //执行SQL语句
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (System.Exception ex)
            {
                // The message includes the full delete text, including the caller's condition.
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            // The count can be anything from 0 to the whole table.
            return iResult;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>执行成功标志:大于0:成功</returns>
        public int Delete(TransactionManager p_trans, AdminRole entity)
        {
            // Same delete by entity key, run through p_trans.Trans.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            // The statement text is the same as in the other key deletes.
            strSql.Append("delete  shop_adminRole ");
            strSql.Append(" where roleID= @roleID ");
			// The parameter type is inferred from the RoleID value.
			SqlParameter[] parameters =
			{
			    new SqlParameter("@roleID",entity.RoleID)};
            // A null key becomes DBNull.Value and deletes nothing.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            // The delete joins the caller's transaction; commit and rollback are left to its
            // owner.
            try
            {
                //执行SQL语句
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (System.Exception ex)
            {
                // The transaction stays open after the failure.
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            // This is the number of rows deleted within the transaction.
            return iResult;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="p_strKey">关键字</param>
        /// <returns>执行成功标志:大于0:成功</returns>
        public int Delete(TransactionManager p_trans, string p_strKey)
        {
            // Delete by key string inside a transaction.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_adminRole ");
            strSql.Append(" where roleID= @roleID ");
			// The key goes in as a parameter value, never as SQL text.
			SqlParameter[] parameters =
			{
			    new SqlParameter("@roleID",p_strKey)};
            // A null key becomes DBNull.Value.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            // Runs on p_trans.Trans with CommandType.Text.
            try
            {
                //执行SQL语句
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (System.Exception ex)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            // 0 means no row had this key.
            return iResult;
        }
        
        /// <summary>
        /// 根据条件删除数据
        /// </summary>
        /// <param name="p_strWhere">where条件语句</param>
        /// <param name="parameters">Sql参数(为空时,默认为NULL)</param>
        public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
            // Conditional delete inside a transaction.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_adminRole ");
            // As in the overload without a transaction, " where " is always added, so the
            // condition must not be empty.
            strSql.Append(" where " + p_strWhere);
            
            //如果字段中存在空值则需修改
            if (parameters != null)
            {
                // This runs only when a parameter array was passed.
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }

            // The delete runs inside p_trans; until its owner commits, other sessions may be
            // blocked on the rows it touched.
            try
            {
                //执行SQL语句
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (System.Exception ex)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            // This is the count of rows removed by the condition.
            return iResult;
        }
        
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="entityList">集合对象</param>
        /// <returns>执行成功标志:大于0:成功</returns>
        public int Delete(List<AdminRole> entityList)
        {
            // Counts the delete statements that did not throw, one per entity.
            int iResult = 0;

            // Each entity is deleted separately by its RoleID.
            foreach (AdminRole entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_adminRole ");
                strSql.Append(" where roleID= @roleID ");
			    // A new parameter for each pass, because a SqlParameter cannot sit in two
			    // commands' collections at once.
			    SqlParameter[] parameters =
			    {
			        new SqlParameter("@roleID",entity.RoleID)};
                // A null RoleID becomes DBNull.Value and deletes nothing, yet it is still counted
                // below.
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                // Each delete stands alone, with no shared transaction.
                try
                {
                    //执行SQL语句
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    // Counts calls, not deleted rows. Example: three entities, of which one is
                    // already gone, return 3.
                    iResult++;
                }
                catch (System.Exception ex)
                {
                    string strMessage = string.Empty;
                    strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    // Stops at the first failure; the rows deleted before it stay deleted.
                    throw new DALException(strMessage);
                }
            }
            // An empty list returns 0.
            return iResult;

        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="entityList">集合对象</param>
        /// <returns>执行成功标志:大于0:成功</returns>
        public int Delete(TransactionManager p_trans, List<AdminRole> entityList)
        {
            // The list delete through a shared transaction.
            int iResult = 0;

            // Every delete goes through the same p_trans.Trans.
            foreach (AdminRole entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_adminRole ");
                strSql.Append(" where roleID= @roleID ");
			    // A new parameter for each entity.
			    SqlParameter[] parameters =
			    {
			        new SqlParameter("@roleID",entity.RoleID)};
                // The same null-to-DBNull rule.
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                // The owner of the transaction can roll back every delete in this list.
                try
                {
                    //执行SQL语句
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    // Counts the statements that did not throw.
                    iResult++;
                }
                catch (System.Exception ex)
                {
                    string strMessage = string.Empty;
                    strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    // The deletes before the failure stay pending in the transaction.
                    throw new DALException(strMessage);
                }
            }
            // An empty list returns 0.
            return iResult;

        }
        /// <summary>
        /// 清空表
        /// </summary>
        /// <returns>执行成功标志>0:成功;</returns>
        public int Clear()
		{
            // Returns the number of rows removed, which is the whole table.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            // There is no where clause, so every row of shop_adminRole is deleted.
            strSql.Append("delete shop_adminRole ");
            // Runs outside any transaction, so the rows cannot be brought back by this class.
            try
            {
                //执行SQL语句
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), null);
            }
            catch (System.Exception ex)
            {
                // The statement has no parameters, so the message carries only the fixed delete
                // text.
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            // 0 means the table was already empty.
            return iResult;
		}

        /// <summary>
        /// 清空表
        /// </summary>
        /// <param name="p_trans">事务对象</param>
        /// <returns>执行成功标志>0:成功;</returns>
        public int Clear(TransactionManager p_trans)
        {
            // Empties the table inside the caller's transaction, so a rollback by the owner of
            // p_trans restores the rows.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            // Deletes every row with no condition.
            strSql.Append("delete shop_adminRole ");
            // null is passed as the parameter array because the statement has no parameters.
            try
            {
                //执行SQL语句
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), null);
            }
            catch (System.Exception ex)
            {
                // The transaction is left open on failure.
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            // This is the number of rows removed.
            return iResult;
        }

        /// <summary>
        /// 填充实体对象
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <param name="rd">数据读取器</param>		
        public void FillEntity(AdminRole entity, SqlDataReader rd)
        {
            // The result of Read is not checked, so a reader must only reach this method when it
            // has a row; the Find overloads check HasRows before calling it.
            rd.Read();
            // Columns are read by position 0 to 5, in the order roleID, roleName, createDate,
            // creator, isSystem, remark of the select statements in this class. A NULL roleID
            // becomes "", and strings are trimmed, which removes padding from fixed-width columns.
            entity.RoleID = ( rd[0] == DBNull.Value ? "" : rd.GetString(0).Trim() );
            entity.RoleName = ( rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim() );
            // A NULL createDate becomes 1901-01-01, so callers see that date rather than a null
            // for a missing creation date.
            entity.CreateDate = ( rd[2] == DBNull.Value ? DateTime.Parse("1901-01-01") : rd.GetDateTime(2) );
            entity.Creator = ( rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim() );
            // A NULL isSystem reads as false.
            entity.IsSystem = ( rd[4] == DBNull.Value ? false : rd.GetBoolean(4) );
            // A NULL remark becomes "", so an entity read from the table never holds a null
            // string.
            entity.Remark = ( rd[5] == DBNull.Value ? "" : rd.GetString(5).Trim() );
        }

        /// <summary>
        /// 填充实体对象
        /// </summary>
        /// <param name="entityList">集合对象</param>
        /// <param name="rd">数据读取器</param>
		public void FillEntity(List<AdminRole> entityList, SqlDataReader rd)
        {
            // Reads every remaining row; a reader with no rows adds nothing.
            while (rd.Read())
            {
                // Each row gets a new AdminRole, so the entities in the list never share an
                // object.
                AdminRole entity = new AdminRole();
                // The same positional mapping and the same NULL defaults as the single-entity
                // FillEntity.
                entity.RoleID = ( rd[0] == DBNull.Value ? "" : rd.GetString(0).Trim() );
                entity.RoleName = ( rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim() );
                // A NULL date becomes 1901-01-01, as in the single-entity fill.
                entity.CreateDate = ( rd[2] == DBNull.Value ? DateTime.Parse("1901-01-01") : rd.GetDateTime(2) );
                entity.Creator = ( rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim() );
                entity.IsSystem = ( rd[4] == DBNull.Value ? false : rd.GetBoolean(4) );
                entity.Remark = ( rd[5] == DBNull.Value ? "" : rd.GetString(5).Trim() );
                // Rows are appended to whatever the list already holds; the list is not cleared
                // first.
                entityList.Add(entity);
            }

        }

        /// <summary>
        /// 根据条件查询
        /// </summary>
        /// <param name="p_strWhere">where条件语句</param>
        /// <param name="parameters">Sql参数(为空时,默认为NULL)</param>
        /// <param name="entity">实体对象</param>		
        public void Find(AdminRole entity, string p_strWhere, params SqlParameter[] parameters)
		{
            // The reader is kept outside the try so that the finally block can close it.
            SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
			// The column order here is the order FillEntity reads by position.
			strSql.Append("select roleID,roleName,createDate,creator,isSystem,remark");
			strSql.Append(" from shop_adminRole");
			// Only an empty string skips the where clause; any other text is added as raw SQL
			// after " where ".
			if(p_strWhere!="")
			{
				strSql.Append(" where "+p_strWhere);
			}

            //如果字段中存在空值则需修改
            if (parameters != null)
            {
                // This runs only when a parameter array was passed.
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }

		    // Query, fill and wrap every failure, with the reader closed in every case.
		    try
            {
                //执行并返回数据读取器对象
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);

                // Checking HasRows first keeps FillEntity from reading data when the query
                // returned no rows.
                if (rd == null || rd.HasRows == false)
                {
                    entity = null;
                }
                else
                {
                    // Fills the caller's entity in place from the first row only; any later rows
                    // are ignored.
                    this.FillEntity(entity, rd);
                }
            }
            catch (System.Exception ex)
            {
                entity = null;
                // The message carries the select text with the caller's condition.
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }
            finally
            {
                // The reader is closed on success and on failure, which releases the connection it
                // holds for the next command.
                if (rd != null)
                {
                    rd.Close();
                }
            }

        }

        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="entityList">集合对象</param>
        /// <param name="p_strWhere">where条件语句(不含'where')</param>
        /// <param name="p_strOrderBy">排序语句(不含'order by')</param>
        /// <param name="parameters">Sql参数(为空时,默认为NULL)</param>
        public void Find(List<AdminRole> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // The reader is declared outside the try so that the finally block can close it.
            SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
			// This column list must match the order FillEntity expects.
			strSql.Append("select roleID,roleName,createDate,creator,isSystem,remark");
			strSql.Append(" from shop_adminRole");
			// An empty p_strWhere means the whole table.
			if(p_strWhere!="")
			{
				strSql.Append(" where " + p_strWhere);
			}

            // An empty p_strOrderBy leaves the row order to the server.
            if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }
            
            //如果字段中存在空值则需修改
            if (parameters != null)
            {
                // Null parameter values become DBNull.Value.
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
            // Query, then fill the list, with the reader always closed.
            try
            {
                //执行并返回数据读取器对象
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);

                // With no rows, FillEntity is skipped and nothing is added to the list.
                if (rd == null || rd.HasRows == false)
                {
                    entityList = null;
                }
                else
                {
                    // The rows are appended to the caller's list in the order the query returned
                    // them.
                    this.FillEntity(entityList, rd);
                }
            }
            catch (System.Exception ex)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                // Any failure, including one while reading rows, is rethrown with the SQL.
                throw new DALException(strMessage);
            }
            finally
            {
                // The finally block closes the reader even after an exception.
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }

        /// <summary>
        /// 根据条件查询
        /// </summary>
        /// <param name="p_strWhere">where条件语句</param>
        /// <param name="parameters">Sql参数(为空时,默认为NULL)</param>
        /// <param name="entity">实体对象</param>		
        public void Find(TransactionManager p_trans, AdminRole entity, string p_strWhere, params SqlParameter[] parameters)
		{
            // Single-row lookup through p_trans.Trans, so the query sees the transaction's
            // uncommitted changes.
            SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
			// The column order must match FillEntity.
			strSql.Append("select roleID,roleName,createDate,creator,isSystem,remark");
			strSql.Append(" from shop_adminRole");
			// An empty string means no where clause.
			if(p_strWhere!="")
			{
				strSql.Append(" where "+p_strWhere);
			}
            
            //如果字段中存在空值则需修改
            if (parameters != null)
            {
                // Parameters with null values become DBNull.Value.
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }

            // The reader runs on the caller's transaction and is closed before this method
            // returns.
            try
            {
                //执行并返回数据读取器对象
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);

                // HasRows protects FillEntity's unchecked Read.
                if (rd == null || rd.HasRows == false)
                {
                    entity = null;
                }
                else
                {
                    // Only the first row fills the entity.
                    this.FillEntity(entity, rd);
                }
            }
            catch (System.Exception ex)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                // The transaction is left untouched on failure.
                throw new DALException(strMessage);
            }
            finally
            {
                // The reader must be closed before another command runs on the same transaction's
                // connection, unless that connection allows several active result sets.
                if (rd != null)
                {
                    rd.Close();
                }
            }

        }

        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="entityList">集合对象</param>
        /// <param name="p_strWhere">where条件语句(不含'where')</param>
        /// <param name="p_strOrderBy">排序语句(不含'order by')</param>
        /// <param name="parameters">Sql参数(为空时,默认为NULL)</param>
        public void Find(TransactionManager p_trans, List<AdminRole> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // List lookup on the caller's transaction.
            SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
			// The column order must match FillEntity.
			strSql.Append("select roleID,roleName,createDate,creator,isSystem,remark");
			strSql.Append(" from shop_adminRole");
			// Empty means no filter.
			if(p_strWhere!="")
			{
				strSql.Append(" where " + p_strWhere);
			}

            // Empty means no ordering.
            if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }
            
            //如果字段中存在空值则需修改
            if (parameters != null)
            {
                // Null values become DBNull.Value.
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
            // Read the rows and append them inside the transaction.
            try
            {
                //执行并返回数据读取器对象
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);

                // With no rows, the list is left with whatever it held before.
                if (rd == null || rd.HasRows == false)
                {
                    entityList = null;
                }
                else
                {
                    // The rows are appended to the caller's list.
                    this.FillEntity(entityList, rd);
                }
            }
            catch (System.Exception ex)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                // Wrapped as DALException, with the select text.
                throw new DALException(strMessage);
            }
            finally
            {
                // The reader is always closed so that the transaction's connection is free for the
                // next command.
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }

        /// <summary>
        /// 获取数据集
        /// </summary>
        /// <param name="p_dt">数据集</param>		
        /// <param name="p_strWhere">where条件语句(不含'where')</param>
        /// <param name="p_strOrderBy">排序语句(不含'order by')</param>
        /// <param name="parameters">Sql参数(为空时,默认为NULL)</param>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Fills the caller's DataTable instead of entities, so no NULL defaults are applied;
            // missing values stay DBNull in the table.
            string strSql = string.Empty;
			strSql="select roleID,roleName,createDate,creator,isSystem,remark from shop_adminRole";
			
			// Here both null and "" mean no where clause.
			if (p_strWhere != null && p_strWhere != "")
            {
                strSql = strSql + " where " + p_strWhere;
            }
            // Null or empty p_strOrderBy adds no order by clause.
            if (p_strOrderBy != null && p_strOrderBy != "")
            {
                strSql = strSql + " order by " + p_strOrderBy;
            }
           
            //如果字段中存在空值则需修改
            if (parameters != null)
            {
                // Null parameter values become DBNull.Value.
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
                // The rows go into p_dt, which the caller owns; how SqlHelper treats rows already
                // in it is decided inside SqlHelper.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (System.Exception ex)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                // strSql is already a string, so the message holds the full statement.
                throw new DALException(strMessage);
            }
        }

        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="p_strTableName">视图或表名称</param>   
        /// <param name="p_strFields">查询字段</param>     
        /// <param name="p_strKey">关键字</param>
        /// <param name="p_strWhere">where条件语句</param>
        /// <param name="p_iCurrentPage">当前页码</param>
        /// <param name="p_iPageSize">页码大小</param>
        /// <param name="p_iTotalRows">返回总行数</param>
        /// <param name="p_dt">返回当前数据集</param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // All the paging work, including counting the rows, is done by SqlHelper with the
            // arguments passed through unchanged.
            try
            {
                //分页存储过程
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (System.Exception ex)
            {
                // p_iTotalRows is set to 0 before rethrowing; the message below has no SQL because
                // no statement is built in this method.
                p_iTotalRows = 0;
                string strMessage = string.Empty;
                strMessage = "异常信息：" + ex.Message;
                throw new DALException(strMessage);
            }
        }

        /// <summary>
        /// 查询数据
        /// </summary>
		/// <param name="p_strWhere">where条件语句(不含'where')</param>
		/// <param name="p_iPageSize">页码大小</param>
        /// <param name="p_iCurPage">当前页码</param>
        /// <param name="p_iTotalRows">总行数</param>
		/// <param name="p_strOrder">排序语句(不含'order by')</param>
        /// <returns>返回数据集</returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
			// Builds a page query and a count query that share the same where text, runs the page,
			// then the count.
			string strSql = string.Empty;
            string str1 = string.Empty;
            int iFirstRow = 0;
            DataTable dtResult = new DataTable();

            // The zero-based offset of the first row. Example: p_iCurPage 3 with p_iPageSize 20
            // gives (3-1)*20 = 40, so the page starts at the 41st row; page 1 gives 0.
            iFirstRow = (p_iCurPage - 1) * p_iPageSize;            

            // The page query selects the same six columns as the other reads.
            strSql = "select roleID,roleName,createDate,creator,isSystem,remark";
            strSql += " from shop_adminRole";

            // The count query gets the where clause but not the order by, so it counts every
            // matching row across all pages.
            str1 = "select count(1) ";
            str1 += " from shop_adminRole ";

            // Both queries get the same raw condition, so the total and the page rows come from
            // the same filter.
            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql = strSql + " where " + p_strWhere;
                str1 = str1 + " where " + p_strWhere;
            }
            // The order applies only to the page query and decides which rows fall on each page.
            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by " + p_strOrder;
            }

            // No parameters go to the page query, so the where text cannot use @names here; values
            // have to be part of the text itself.
            SqlParameter[] ps = null;

            try
            {
                // SqlHelper receives the full select text with the row offset and the page size,
                // and returns the rows of that page.
                dtResult = SqlHelper.FillPageDataTable(strSql, iFirstRow, p_iPageSize, ps); 
            }
            catch (System.Exception ex)
            {
                dtResult = null;
                string strMessage = string.Empty;
                // The message shows the page query, not the count query.
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMessage);
            }

            // The count runs after the page and outside the try, so its errors reach the caller
            // unwrapped; Convert.ToInt32 turns the scalar into the total row count.
            p_iTotalRows = Convert.ToInt32(SqlHelper.ExecuteScalar(str1, new SqlParameter[0]));

            // The returned table holds only one page, while p_iTotalRows covers every matching
            // row.
            return dtResult;
        }

		/// <summary>
        /// 填充数据集
        /// </summary>
        /// <param name="p_strSql">SQL查询语句</param>
        /// <param name="parameters">Sql参数(为空时,默认为NULL)</param>
		/// <returns>数据集</returns>
		public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Runs any SQL the caller gives, not limited to this table, and returns the result in
            // a new DataTable.
            DataTable dt = new DataTable();

            //如果字段中存在空值则需修改
            if (parameters != null)
            {
                // Null parameter values become DBNull.Value.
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
                // The rows go into the new table created above.
                SqlHelper.FillDataTable(p_strSql, dt, parameters);

                // Returns from inside the try; every failure path leaves by throwing.
                return dt;
            }
            catch (System.Exception ex)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                // The message uses the caller's SQL text.
                throw new DALException(strMessage);
            }
        }

        /// <summary>
        /// 填充数据集
        /// </summary>
        /// <param name="p_strSql">SQL查询语句</param>
        /// <param name="parameters">Sql参数(为空时,默认为NULL)</param>
		/// <returns>数据集</returns>
		public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            // The same as the FillDataTable overload without a transaction, but the query runs
            // through p_trans.Trans.
            DataTable dt = new DataTable();

            //如果字段中存在空值则需修改
            if (parameters != null)
            {
                // Null values become DBNull.Value.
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
                // CommandType.Text means p_strSql is sent as a statement, not as a procedure name.
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);

                // The table is returned once the query completes on the transaction.
                return dt;
            }
            catch (System.Exception ex)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                // The transaction is left open on failure.
                throw new DALException(strMessage);
            }
        }

        /// <summary>
		/// 运行SQL   只返回影响行数
		/// </summary>
		/// <param name="cmdText">SQL命令字符串</param>
		/// <param name="parameters">Sql参数(为空时,默认为NULL)</param>
		/// <returns>影响行数</returns>		
		public int ExecuteNonQuery(string cmdText,params SqlParameter[] parameters)
		{
			// Runs any statement the caller supplies and returns the count SqlHelper reports.
			int ret = 0;
                        
            //如果字段中存在空值则需修改
            if (parameters != null)
            {
                // Null values become DBNull.Value.
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }

			// Runs outside any transaction.
			try
			{
				//执行SQL语句
				ret = SqlHelper.ExecuteNonQuery(cmdText,parameters);
			}
			catch(System.Exception ex)
			{
				string strMessage = string.Empty;
                // The message includes the caller's command text.
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strMessage);
			}
			// This is the count returned by SqlHelper.
			return ret;
		}

        /// <summary>
        /// 运行SQL   只返回影响行数
        /// </summary>
        /// <param name="cmdText">SQL命令字符串</param>
        /// <param name="parameters">Sql参数(为空时,默认为NULL)</param>
        /// <returns>影响行数</returns>		
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // The ExecuteNonQuery variant that runs on the caller's transaction.
            int ret = 0;

            //如果字段中存在空值则需修改
            if (parameters != null)
            {
                // Null values become DBNull.Value.
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }

            // The command joins p_trans.Trans; committing is left to its owner.
            try
            {
                //执行SQL语句
                ret = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (System.Exception ex)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strMessage);
            }
            // This is the count returned by SqlHelper for the statement.
            return ret;
        }

		/// <summary>
		/// 运行SQL  只返回首行首列     
		/// </summary>
		/// <param name="cmdText">SQL命令字符串</param>
		/// <param name="parameters">Sql参数(为空时,默认为NULL)</param>
		/// <returns>首行首列数据 </returns>
		public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
		{
			// Returns the first column of the first row of the caller's query as an untyped
			// object, which the caller must convert.
			object objValue = null;

            //如果字段中存在空值则需修改
            if (parameters != null)
            {
                // Null values become DBNull.Value.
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
				// The value is passed back unchanged from SqlHelper.
				objValue = SqlHelper.ExecuteScalar(cmdText,parameters);
			}
			catch(System.Exception ex)
			{
				string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strMessage);
            }
            // The object is returned without any conversion.
            return objValue;
		}

        /// <summary>
        /// 运行SQL  只返回首行首列     
        /// </summary>
        /// <param name="cmdText">SQL命令字符串</param>
        /// <param name="parameters">Sql参数(为空时,默认为NULL)</param>
        /// <returns>首行首列数据 </returns>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // ExecuteScalar on the caller's transaction.
            object objValue = null;     

            //如果字段中存在空值则需修改
            if (parameters != null)
            {
                // Null values become DBNull.Value.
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
                // The scalar query runs through p_trans.Trans, so it sees changes made earlier in
                // that transaction.
                objValue = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (System.Exception ex)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strMessage);
            }
            // The raw scalar is returned to the caller.
            return objValue;
        }

        /// <summary>
        /// 判断是否存在该记录
        /// </summary>
        /// <param name="strWhere">where语句</param>
        /// <param name="parameters">Sql参数(为空时,默认为NULL)</param>
        /// <returns>存在:true;不存在:false</returns>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            // Answers whether any row matches strWhere by counting them.
            bool returnValue = false;
            int iResult = 0;            
            StringBuilder strSql=new StringBuilder();
			// count(1) always returns exactly one row, even when nothing matches.
			strSql.Append("select count(1) from shop_adminRole");
            // Null or empty strWhere checks whether the table has any row at all.
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }
            
            //如果字段中存在空值则需修改
            if (parameters != null)
            {
                // Null values become DBNull.Value.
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
                // The unbox to int works because SQL Server's count returns int. Example: 0
                // matching rows gives false, and 5 gives true.
                iResult = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
                if (iResult > 0)
                {
                    returnValue = true;
                }
                else
                {
                    returnValue = false;
                }
            }
            catch (System.Exception ex)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                // A failed query is reported as a DALException instead of false.
                throw new DALException(strMessage);
            }
            // True when at least one row matched.
            return returnValue;
        }

        /// <summary>
        /// 判断是否存在该记录
        /// </summary>
        /// <param name="strWhere">where语句</param>
        /// <param name="parameters">Sql参数(为空时,默认为NULL)</param>
        /// <returns>存在:true;不存在:false</returns>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            // The existence check inside the caller's transaction.
            bool returnValue = false;
            int iResult = 0;            
            StringBuilder strSql=new StringBuilder();
			// With the WITH (TABLOCKX) hint, SQL Server takes an exclusive lock on the whole
			// table, which is held until p_trans commits or rolls back; other sessions that touch
			// shop_adminRole wait until then.
			strSql.Append("select count(1) from shop_adminRole WITH (TABLOCKX)");
            // Null or empty strWhere counts every row, still under the table lock.
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }
            
            //如果字段中存在空值则需修改
            if (parameters != null)
            {
                // Null values become DBNull.Value.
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
                // The count runs on p_trans.Trans, so it also counts rows inserted earlier in the
                // same transaction.
                iResult = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (iResult > 0)
                {
                    returnValue = true;
                }
                else
                {
                    returnValue = false;
                }
            }
            catch (System.Exception ex)
            {
                string strMessage = string.Empty;
                strMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                // The lock, if taken, lasts until the transaction ends, even after this exception.
                throw new DALException(strMessage);
            }
            // True when at least one matching row is visible inside the transaction.
            return returnValue;
        }

	}
}
