/*
 * Reads and writes rows of the shop_memberIntegral table as MemberIntegral entities on SQL Server.
 * Most members build a SQL string, bind SqlParameter values and pass them to SqlHelper, either
 * directly or on the transaction held by a TransactionManager. Write methods come in single-entity
 * and list forms; the list forms run one statement per entity and count the calls that return.
 * Reads either copy rows into entities through the two FillEntity methods, which depend on the
 * column order of the select text in Find, or fill DataTables. Parameters whose Value is null are
 * switched to DBNull first, and failures inside the try blocks are rethrown as DALException.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Shop.IDAL;
using Shop.Model;
using Common.Utility;

namespace Shop.DAL
{
	/// <summary>
	/// 数据访问类:MemberIntegral
	/// </summary>
	public class MemberIntegralDAL:IMemberIntegral
	{
		#region IBaseDAL<MemberIntegral> 成员

        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="entity">要插入的数据实体</param>
        /// <returns>成功的记录数</returns>
        public int Insert(Shop.Model.MemberIntegral entity)
        {
            int iRowsAffected = 0;//受影响行数
            StringBuilder sbSql = new StringBuilder();//保存SQL语句

            #region 组合SQL语句
            // 插入指定的数据
            sbSql.Append("insert into shop_memberIntegral(");
            // GUIDCode is not in the column list, so its value is left to the table definition;
            // entity.GUIDCode is ignored on insert and is not refreshed afterwards.
            sbSql.Append("memberID,bookDate,increase,changed,balance,remark");
            sbSql.Append(")");
            sbSql.Append(" values (");
            sbSql.Append("@memberID,@bookDate,@increase,@changed,@balance,@remark)");

            // The @names in the SQL are bound by name, but the Value assignments below go by array
            // index, so the indices must follow this declaration order.
            SqlParameter[] parameters = {
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@bookDate", SqlDbType.DateTime),
					new SqlParameter("@increase", SqlDbType.Int),
					new SqlParameter("@changed", SqlDbType.Int),
					new SqlParameter("@balance", SqlDbType.Int),
					new SqlParameter("@remark", SqlDbType.NText)};
            // Index 0 is memberID through index 5 for remark, the same order as the declarations
            // above.
            parameters[0].Value = entity.MemberID;
            parameters[1].Value = entity.BookDate;
            parameters[2].Value = entity.Increase;
            parameters[3].Value = entity.Changed;
            parameters[4].Value = entity.Balance;
            parameters[5].Value = entity.Remark;

            // ADO.NET treats a parameter whose Value is null as not supplied, and the server then
            // rejects the command; DBNull.Value sends SQL NULL instead. For example, an entity
            // with Remark null inserts a row whose remark is NULL.
            foreach (SqlParameter param in parameters)
            {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
            }

            #endregion

            #region 执行SQL语句
            // This SqlHelper overload takes no transaction, so the insert does not run on any
            // TransactionManager transaction.
            try
            {
                iRowsAffected = SqlHelper.ExecuteNonQuery(sbSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                // The DALException message is built from ex.Message plus the SQL text; parameter
                // values are not part of it, so the text shows @names rather than the data that
                // failed.
                string exception = string.Empty;
                exception = "异常信息:" + ex.Message + ";SQL语句:" + sbSql.ToString();
                throw new DALException(exception);
            }
            #endregion

            return iRowsAffected;
        }
        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="entityList">要插入的数据实体List</param>
        /// <returns>成功的记录数</returns>
        public int Insert(System.Collections.Generic.List<Shop.Model.MemberIntegral> entityList)
        {
            // Counts the ExecuteNonQuery calls that returned, not the row counts they report; an
            // empty list returns 0 without touching the database.
            int iRowsAffected = 0;//受影响行数

            foreach (Shop.Model.MemberIntegral entity in entityList)
            {

                #region 组合SQL语句
                // The builder and parameter array are created anew for each entity, so no value
                // bound for the previous row carries into the next command.
                StringBuilder sbSql = new StringBuilder();//保存SQL语句
                // 插入指定的数据
                sbSql.Append("insert into shop_memberIntegral(");
                sbSql.Append("memberID,bookDate,increase,changed,balance,remark");
                sbSql.Append(")");
                sbSql.Append(" values (");
                sbSql.Append("@memberID,@bookDate,@increase,@changed,@balance,@remark)");

                SqlParameter[] parameters = {
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@bookDate", SqlDbType.DateTime),
					new SqlParameter("@increase", SqlDbType.Int),
					new SqlParameter("@changed", SqlDbType.Int),
					new SqlParameter("@balance", SqlDbType.Int),
					new SqlParameter("@remark", SqlDbType.NText)};
                parameters[0].Value = entity.MemberID;
                parameters[1].Value = entity.BookDate;
                parameters[2].Value = entity.Increase;
                parameters[3].Value = entity.Changed;
                parameters[4].Value = entity.Balance;
                parameters[5].Value = entity.Remark;

                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }

                #endregion

                #region 执行SQL语句
                // Each entity runs as its own command with no transaction. If the third of five
                // entities fails, the first two rows stay inserted, the exception leaves the loop,
                // and the caller receives no count.
                try
                {
                    SqlHelper.ExecuteNonQuery(sbSql.ToString(), parameters);
                    // Incremented only after the call returns, whatever number of rows the server
                    // reports for it.
                    iRowsAffected++;
                }
                catch (Exception ex)
                {
                    string exception = string.Empty;
                    exception = "异常信息:" + ex.Message + ";SQL语句:" + sbSql.ToString();
                    throw new DALException(exception);
                }
                #endregion

            }
            return iRowsAffected;
        }
        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="entity">要插入的数据实体</param>
        /// <returns>成功的记录数</returns>
        public int Insert(Common.Utility.TransactionManager p_trans, 
                          Shop.Model.MemberIntegral entity)
        {
            int iRowsAffected = 0;//受影响行数
            StringBuilder sbSql = new StringBuilder();//保存SQL语句

            #region 组合SQL语句
            // 插入指定的数据
            sbSql.Append("insert into shop_memberIntegral(");
            sbSql.Append("memberID,bookDate,increase,changed,balance,remark");
            sbSql.Append(")");
            sbSql.Append(" values (");
            sbSql.Append("@memberID,@bookDate,@increase,@changed,@balance,@remark)");

            SqlParameter[] parameters = {
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@bookDate", SqlDbType.DateTime),
					new SqlParameter("@increase", SqlDbType.Int),
					new SqlParameter("@changed", SqlDbType.Int),
					new SqlParameter("@balance", SqlDbType.Int),
					new SqlParameter("@remark", SqlDbType.NText)};
            parameters[0].Value = entity.MemberID;
            parameters[1].Value = entity.BookDate;
            parameters[2].Value = entity.Increase;
            parameters[3].Value = entity.Changed;
            parameters[4].Value = entity.Balance;
            parameters[5].Value = entity.Remark;

            foreach (SqlParameter param in parameters)
            {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
            }

            #endregion

            #region 执行SQL语句
            try
            {
                // The insert runs on p_trans.Trans, and committing or rolling back is left to
                // whoever holds p_trans. A null p_trans fails at p_trans.Trans inside this try, so
                // it also surfaces as DALException.
                iRowsAffected = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sbSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string exception = string.Empty;
                exception = "异常信息:" + ex.Message + ";SQL语句:" + sbSql.ToString();
                throw new DALException(exception);
            }
            #endregion

            return iRowsAffected;
        }
        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="entityList">要插入的数据实体List</param>
        /// <returns>成功的记录数</returns>
        public int Insert(Common.Utility.TransactionManager p_trans, System.Collections.Generic.List<Shop.Model.MemberIntegral> entityList)
        {
            // Same per-entity loop as the list Insert without a transaction, but every statement
            // uses p_trans.Trans.
            int iRowsAffected = 0;//受影响行数

            foreach (Shop.Model.MemberIntegral entity in entityList)
            {
                #region 组合SQL语句
                StringBuilder sbSql = new StringBuilder();//保存SQL语句
                // 插入指定的数据
                sbSql.Append("insert into shop_memberIntegral(");
                sbSql.Append("memberID,bookDate,increase,changed,balance,remark");
                sbSql.Append(")");
                sbSql.Append(" values (");
                sbSql.Append("@memberID,@bookDate,@increase,@changed,@balance,@remark)");

                SqlParameter[] parameters = {
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@bookDate", SqlDbType.DateTime),
					new SqlParameter("@increase", SqlDbType.Int),
					new SqlParameter("@changed", SqlDbType.Int),
					new SqlParameter("@balance", SqlDbType.Int),
					new SqlParameter("@remark", SqlDbType.NText)};
                parameters[0].Value = entity.MemberID;
                parameters[1].Value = entity.BookDate;
                parameters[2].Value = entity.Increase;
                parameters[3].Value = entity.Changed;
                parameters[4].Value = entity.Balance;
                parameters[5].Value = entity.Remark;

                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }

                #endregion

                #region 执行SQL语句
                try
                {
                    // A failure partway throws without rolling back; rows already inserted stay
                    // part of the caller's open transaction until the caller commits or rolls it
                    // back.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sbSql.ToString(), parameters);
                    iRowsAffected++;
                }
                catch (Exception ex)
                {
                    string exception = string.Empty;
                    exception = "异常信息:" + ex.Message + ";SQL语句:" + sbSql.ToString();
                    throw new DALException(exception);
                }
                #endregion

            }
            return iRowsAffected;
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="entity">要修改的数据实体</param>
        /// <returns>成功的记录数</returns>
        public int Update(Shop.Model.MemberIntegral entity)
        {
            int iRowsAffected = 0;//受影响行数
            StringBuilder sbSql = new StringBuilder();//保存SQL语句

            #region 组合SQL语句
            // Every column except GUIDCode is overwritten from the entity, so the entity must hold
            // the whole current row; any field left null is written as NULL.
            sbSql.Append("update  shop_memberIntegral set ");
            sbSql.Append("memberID=@memberID,");
            sbSql.Append("bookDate=@bookDate,");
            sbSql.Append("increase=@increase,");
            sbSql.Append("changed=@changed,");
            sbSql.Append("balance=@balance,");
            sbSql.Append("remark=@remark");
            // GUIDCode selects the row. If no row has that value, the update affects 0 rows and
            // raises no exception.
            sbSql.Append(" where GUIDCode=@GUIDCode ");

            // @GUIDCode is declared first, so the indices shift by one compared with Insert: index
            // 0 is GUIDCode and indices 1 to 6 are the other columns. Its Decimal type matches the
            // GetDecimal read in FillEntity.
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@bookDate", SqlDbType.DateTime),
					new SqlParameter("@increase", SqlDbType.Int),
					new SqlParameter("@changed", SqlDbType.Int),
					new SqlParameter("@balance", SqlDbType.Int),
					new SqlParameter("@remark", SqlDbType.NText)};
            parameters[0].Value = entity.GUIDCode;
            parameters[1].Value = entity.MemberID;
            parameters[2].Value = entity.BookDate;
            parameters[3].Value = entity.Increase;
            parameters[4].Value = entity.Changed;
            parameters[5].Value = entity.Balance;
            parameters[6].Value = entity.Remark;

            foreach (SqlParameter param in parameters)
            {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
            }
            #endregion

            #region 执行SQL语句
            try
            {
                // SqlHelper reports 0 when the WHERE matched nothing, which callers can use to
                // tell that the row was missing.
                iRowsAffected = SqlHelper.ExecuteNonQuery(sbSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string exception = string.Empty;
                exception = "异常信息:" + ex.Message + ";SQL语句:" + sbSql.ToString();
                throw new DALException(exception);
            }
            #endregion

            return iRowsAffected;
        }
        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="entityList">要修改的数据实体集List</param>
        /// <returns>成功的记录数</returns>
        public int Update(System.Collections.Generic.List<Shop.Model.MemberIntegral> entityList)
        {
            // Counts calls, not matched rows. Updating three entities whose keys do not exist
            // still returns 3.
            int iRowsAffected = 0;//受影响行数

            foreach (Shop.Model.MemberIntegral entity in entityList)
            {

                #region 组合SQL语句
                StringBuilder sbSql = new StringBuilder();//保存SQL语句
                sbSql.Append("update  shop_memberIntegral set ");
                sbSql.Append("memberID=@memberID,");
                sbSql.Append("bookDate=@bookDate,");
                sbSql.Append("increase=@increase,");
                sbSql.Append("changed=@changed,");
                sbSql.Append("balance=@balance,");
                sbSql.Append("remark=@remark");
                sbSql.Append(" where GUIDCode=@GUIDCode ");

                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@bookDate", SqlDbType.DateTime),
					new SqlParameter("@increase", SqlDbType.Int),
					new SqlParameter("@changed", SqlDbType.Int),
					new SqlParameter("@balance", SqlDbType.Int),
					new SqlParameter("@remark", SqlDbType.NText)};
                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.MemberID;
                parameters[2].Value = entity.BookDate;
                parameters[3].Value = entity.Increase;
                parameters[4].Value = entity.Changed;
                parameters[5].Value = entity.Balance;
                parameters[6].Value = entity.Remark;

                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
                #endregion

                #region 执行SQL语句
                try
                {
                    // No transaction: updates from earlier iterations remain applied when a later
                    // entity throws.
                    SqlHelper.ExecuteNonQuery(sbSql.ToString(), parameters);
                    iRowsAffected++;
                }
                catch (Exception ex)
                {
                    string exception = string.Empty;
                    exception = "异常信息:" + ex.Message + ";SQL语句:" + sbSql.ToString();
                    throw new DALException(exception);
                }
                #endregion

            }
            return iRowsAffected;
        }
        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="entity">要修改的数据实体</param>
        /// <returns>成功的记录数</returns>
        public int Update(Common.Utility.TransactionManager p_trans, Shop.Model.MemberIntegral entity)
        {
            int iRowsAffected = 0;//受影响行数
            StringBuilder sbSql = new StringBuilder();//保存SQL语句

            #region 组合SQL语句
            sbSql.Append("update  shop_memberIntegral set ");
            sbSql.Append("memberID=@memberID,");
            sbSql.Append("bookDate=@bookDate,");
            sbSql.Append("increase=@increase,");
            sbSql.Append("changed=@changed,");
            sbSql.Append("balance=@balance,");
            sbSql.Append("remark=@remark");
            sbSql.Append(" where GUIDCode=@GUIDCode ");

            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@bookDate", SqlDbType.DateTime),
					new SqlParameter("@increase", SqlDbType.Int),
					new SqlParameter("@changed", SqlDbType.Int),
					new SqlParameter("@balance", SqlDbType.Int),
					new SqlParameter("@remark", SqlDbType.NText)};
            parameters[0].Value = entity.GUIDCode;
            parameters[1].Value = entity.MemberID;
            parameters[2].Value = entity.BookDate;
            parameters[3].Value = entity.Increase;
            parameters[4].Value = entity.Changed;
            parameters[5].Value = entity.Balance;
            parameters[6].Value = entity.Remark;

            foreach (SqlParameter param in parameters)
            {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
            }
            #endregion

            #region 执行SQL语句
            try
            {
                // Runs on the caller's transaction, so the change is visible to other sessions
                // only after p_trans commits.
                iRowsAffected = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sbSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string exception = string.Empty;
                exception = "异常信息:" + ex.Message + ";SQL语句:" + sbSql.ToString();
                throw new DALException(exception);
            }
            #endregion

            return iRowsAffected;
        }
        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="entityList">要修改的数据实体List</param>
        /// <returns>成功的记录数</returns>
        public int Update(Common.Utility.TransactionManager p_trans, System.Collections.Generic.List<Shop.Model.MemberIntegral> entityList)
        {
            int iRowsAffected = 0;//受影响行数

            foreach (Shop.Model.MemberIntegral entity in entityList)
            {

                #region 组合SQL语句
                StringBuilder sbSql = new StringBuilder();//保存SQL语句
                sbSql.Append("update  shop_memberIntegral set ");
                sbSql.Append("memberID=@memberID,");
                sbSql.Append("bookDate=@bookDate,");
                sbSql.Append("increase=@increase,");
                sbSql.Append("changed=@changed,");
                sbSql.Append("balance=@balance,");
                sbSql.Append("remark=@remark");
                sbSql.Append(" where GUIDCode=@GUIDCode ");

                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@bookDate", SqlDbType.DateTime),
					new SqlParameter("@increase", SqlDbType.Int),
					new SqlParameter("@changed", SqlDbType.Int),
					new SqlParameter("@balance", SqlDbType.Int),
					new SqlParameter("@remark", SqlDbType.NText)};
                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.MemberID;
                parameters[2].Value = entity.BookDate;
                parameters[3].Value = entity.Increase;
                parameters[4].Value = entity.Changed;
                parameters[5].Value = entity.Balance;
                parameters[6].Value = entity.Remark;

                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
                #endregion

                #region 执行SQL语句
                try
                {
                    // On failure the method throws without rolling back; earlier updates stay
                    // pending in p_trans for the caller to commit or roll back.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sbSql.ToString(), parameters);
                    iRowsAffected++;
                }
                catch (Exception ex)
                {
                    string exception = string.Empty;
                    exception = "异常信息:" + ex.Message + ";SQL语句:" + sbSql.ToString();
                    throw new DALException(exception);
                }
                #endregion

            }
            return iRowsAffected;
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="entity">要删除的数据实体</param>
        /// <returns>成功的记录数</returns>
        public int Delete(Shop.Model.MemberIntegral entity)
        {
            int iRowsAffected = 0;//受影响行数
            StringBuilder sbSql = new StringBuilder();//保存SQL语句

            #region 组合SQL语句
            // T-SQL accepts DELETE without FROM, so this deletes from shop_memberIntegral.
            sbSql.Append("delete  shop_memberIntegral ");
            sbSql.Append(" where GUIDCode= @GUIDCode ");
            // The SqlParameter(name, value) constructor infers the SQL type from the runtime type
            // of entity.GUIDCode instead of declaring Decimal as Update does.
            SqlParameter[] parameters = {
                new SqlParameter("@GUIDCode", entity.GUIDCode)  			};
            foreach (SqlParameter param in parameters)
            {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
            }
            #endregion

            #region 执行SQL语句
            try
            {
                // Returns 0 when no row has the key; no exception is raised for a missing row.
                iRowsAffected = SqlHelper.ExecuteNonQuery(sbSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string exception = string.Empty;
                exception = "异常信息:" + ex.Message + ";SQL语句:" + sbSql.ToString();
                throw new DALException(exception);
            }
            #endregion

            return iRowsAffected;
        }
        /// <summary>
        /// 根据表的主键删除数据
        /// </summary>
        /// <param name="p_strKey">主键</param>
        /// <returns>成功的记录数</returns>
        public int Delete(string p_strKey)
        {
            int iRowsAffected = 0;//受影响行数
            StringBuilder sbSql = new StringBuilder();//保存SQL语句

            #region 组合SQL语句
            sbSql.Append("delete  shop_memberIntegral ");
            sbSql.Append(" where GUIDCode= @GUIDCode ");
            // The key arrives as a string, so the parameter is a string and the server converts it
            // to compare with the decimal GUIDCode. For example, "15" matches the row whose
            // GUIDCode is 15, while a non-numeric key fails the conversion and comes back as
            // DALException.
            SqlParameter[] parameters = {
                new SqlParameter("@GUIDCode", p_strKey)  		};
            foreach (SqlParameter param in parameters)
            {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
            }
            #endregion

            #region 执行SQL语句
            try
            {
                iRowsAffected = SqlHelper.ExecuteNonQuery(sbSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string exception = string.Empty;
                exception = "异常信息:" + ex.Message + ";SQL语句:" + sbSql.ToString();
                throw new DALException(exception);
            }
            #endregion

            return iRowsAffected;
        }
        /// <summary>
        /// 根据一定的条件的条件删除数据
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        /// <param name="parameters">参数列表</param>
        /// <returns>成功的记录数</returns>
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
        {
            int iRowsAffected = 0;//受影响行数
            StringBuilder sbSql = new StringBuilder();//保存SQL语句

            #region 组合SQL语句
            sbSql.Append("delete  shop_memberIntegral ");
            // p_strWhere is appended verbatim after WHERE. It must be valid T-SQL for this table
            // and should refer to values only through @names supplied in parameters, for example
            // "memberID=@memberID" with a matching SqlParameter. An empty string leaves a bare
            // WHERE and the statement fails; Clear removes every row.
            sbSql.Append(" where " + p_strWhere);
            //解析参数对象
            if (parameters != null)
            {
                // parameters is null only when the caller passes null explicitly; a params call
                // with no arguments gives an empty array, and the loop then does nothing.
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }
            #endregion

            #region 执行SQL语句
            try
            {
                // Returns how many rows matched the condition and were removed; 0 is a normal
                // result.
                iRowsAffected = SqlHelper.ExecuteNonQuery(sbSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string exception = string.Empty;
                exception = "异常信息:" + ex.Message + ";SQL语句:" + sbSql.ToString();
                throw new DALException(exception);
            }
            #endregion

            return iRowsAffected;
        }
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="entity">要删除的数据实体</param>
        /// <returns>成功的记录数</returns>
        public int Delete(Common.Utility.TransactionManager p_trans, Shop.Model.MemberIntegral entity)
        {
            int iRowsAffected = 0;//受影响行数
            StringBuilder sbSql = new StringBuilder();//保存SQL语句

            #region 组合SQL语句
            sbSql.Append("delete  shop_memberIntegral ");
            sbSql.Append(" where GUIDCode= @GUIDCode ");
            SqlParameter[] parameters = {
                new SqlParameter("@GUIDCode", entity.GUIDCode)  			};
            foreach (SqlParameter param in parameters)
            {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
            }
            #endregion

            #region 执行SQL语句
            try
            {
                // Runs on p_trans.Trans, so the removal can be undone by rolling back the caller's
                // transaction.
                iRowsAffected = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sbSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string exception = string.Empty;
                exception = "异常信息:" + ex.Message + ";SQL语句:" + sbSql.ToString();
                throw new DALException(exception);
            }
            #endregion

            return iRowsAffected;
        }
        /// <summary>
        /// 根据表的主键删除数据
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="p_strKey">主键</param>
        /// <returns>成功的记录数</returns>
        public int Delete(Common.Utility.TransactionManager p_trans, string p_strKey)
        {
            int iRowsAffected = 0;//受影响行数
            StringBuilder sbSql = new StringBuilder();//保存SQL语句

            #region 组合SQL语句
            sbSql.Append("delete  shop_memberIntegral ");
            sbSql.Append(" where GUIDCode= @GUIDCode ");
            SqlParameter[] parameters = {
                new SqlParameter("@GUIDCode", p_strKey)  		};
            foreach (SqlParameter param in parameters)
            {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
            }
            #endregion

            #region 执行SQL语句
            try
            {
                // Same string-key conversion as the non-transactional Delete(string), but on the
                // caller's transaction.
                iRowsAffected = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sbSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string exception = string.Empty;
                exception = "异常信息:" + ex.Message + ";SQL语句:" + sbSql.ToString();
                throw new DALException(exception);
            }
            #endregion

            return iRowsAffected;
        }
        /// <summary>
        /// 根据一定的条件的条件删除数据
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="p_strWhere">条件</param>
        /// <param name="parameters">参数列表</param>
        /// <returns>成功的记录数</returns>
        public int Delete(Common.Utility.TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
            int iRowsAffected = 0;//受影响行数
            StringBuilder sbSql = new StringBuilder();//保存SQL语句

            #region 组合SQL语句
            sbSql.Append("delete  shop_memberIntegral ");
            // The condition goes in as written, with the same need for a non-empty WHERE as the
            // non-transactional form.
            sbSql.Append(" where " + p_strWhere);
            //解析参数对象
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }
            #endregion

            #region 执行SQL语句
            try
            {
                // Parameters keep their caller-set names and types; only null Values were changed
                // to DBNull above.
                iRowsAffected = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sbSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string exception = string.Empty;
                exception = "异常信息:" + ex.Message + ";SQL语句:" + sbSql.ToString();
                throw new DALException(exception);
            }
            #endregion

            return iRowsAffected;
        }
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="entityList">要删除的数据实体List</param>
        /// <returns>成功的记录数</returns>
        public int Delete(System.Collections.Generic.List<Shop.Model.MemberIntegral> entityList)
        {
            // Each delete counts as one even when its key matched nothing, so the result can
            // exceed the number of rows actually removed.
            int iRowsAffected = 0;//受影响行数

            foreach (Shop.Model.MemberIntegral entity in entityList)
            {

                #region 组合SQL语句
                StringBuilder sbSql = new StringBuilder();//保存SQL语句
                sbSql.Append("delete  shop_memberIntegral ");
                sbSql.Append(" where GUIDCode= @GUIDCode ");
                SqlParameter[] parameters = {
                new SqlParameter("@GUIDCode", entity.GUIDCode)  				};
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
                #endregion

                #region 执行SQL语句
                try
                {
                    // No transaction: rows deleted before a failing entity stay deleted.
                    SqlHelper.ExecuteNonQuery(sbSql.ToString(), parameters);
                    iRowsAffected++;
                }
                catch (Exception ex)
                {
                    string exception = string.Empty;
                    exception = "异常信息:" + ex.Message + ";SQL语句:" + sbSql.ToString();
                    throw new DALException(exception);
                }
                #endregion

            }
            return iRowsAffected;
        }
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="entityList">要删除的数据实体List</param>
        /// <returns>成功的记录数</returns>
        public int Delete(Common.Utility.TransactionManager p_trans, System.Collections.Generic.List<Shop.Model.MemberIntegral> entityList)
        {
            int iRowsAffected = 0;//受影响行数

            foreach (Shop.Model.MemberIntegral entity in entityList)
            {

                #region 组合SQL语句
                StringBuilder sbSql = new StringBuilder();//保存SQL语句
                sbSql.Append("delete  shop_memberIntegral ");
                sbSql.Append(" where GUIDCode= @GUIDCode ");
                SqlParameter[] parameters = {
                new SqlParameter("@GUIDCode", entity.GUIDCode)  				};
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
                #endregion

                #region 执行SQL语句
                try
                {
                    // Earlier deletes in the loop stay pending in p_trans if a later one throws;
                    // the caller decides whether to roll them back.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sbSql.ToString(), parameters);
                    iRowsAffected++;
                }
                catch (Exception ex)
                {
                    string exception = string.Empty;
                    exception = "异常信息:" + ex.Message + ";SQL语句:" + sbSql.ToString();
                    throw new DALException(exception);
                }
                #endregion

            }
            return iRowsAffected;
        }

        /// <summary>
        /// 清空表里的数据
        /// </summary>
        /// <returns>成功的记录数</returns>
        public int Clear()
        {
            int iRowsAffected = 0;//受影响行数
            StringBuilder sbSql = new StringBuilder();//保存SQL语句

            #region 组合SQL语句
            // No WHERE clause: every row in the table is removed by a DELETE, and the count of
            // removed rows is returned.
            sbSql.Append("delete shop_memberIntegral ");
            #endregion

            #region 执行SQL语句
            try
            {
                // null is passed as the parameter set because the statement has no @ placeholders.
                iRowsAffected = SqlHelper.ExecuteNonQuery(sbSql.ToString(), null);
            }
            catch (Exception ex)
            {
                string exception = string.Empty;
                exception = "异常信息:" + ex.Message + ";SQL语句:" + sbSql.ToString();
                throw new DALException(exception);
            }
            #endregion

            return iRowsAffected;
        }
        /// <summary>
        /// 清空表里的数据
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <returns>成功的记录数</returns>
        public int Clear(Common.Utility.TransactionManager p_trans)
        {
            int iRowsAffected = 0;//受影响行数
            StringBuilder sbSql = new StringBuilder();//保存SQL语句

            #region 组合SQL语句
            sbSql.Append("delete shop_memberIntegral ");
            #endregion

            #region 执行SQL语句
            try
            {
                // On a transaction, the emptied table can still be restored by rolling back
                // p_trans.
                iRowsAffected = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, sbSql.ToString(), null);
            }
            catch (Exception ex)
            {
                string exception = string.Empty;
                exception = "异常信息:" + ex.Message + ";SQL语句:" + sbSql.ToString();
                throw new DALException(exception);
            }
            #endregion

            return iRowsAffected;
        }

        /// <summary>
        /// 填充实体对象
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <param name="rd">数据读取器</param>
        public void FillEntity(Shop.Model.MemberIntegral entity, SqlDataReader rd)
        {
            // Reads by ordinal 0 to 6, so the reader's columns must come in the order GUIDCode,
            // memberID, bookDate, increase, changed, balance, remark, as the select in Find
            // produces. Read is called once and its result is ignored: only the first row is
            // copied, and with no row the getters below throw, which is why Find checks HasRows
            // first. NULL columns become 0, an empty string or DateTime 1901-01-01, and strings
            // are trimmed.
            rd.Read();
            //GUIDCode
            entity.GUIDCode = rd[0] == System.DBNull.Value ? (decimal)0 : rd.GetDecimal(0);
            //memberID
            entity.MemberID = rd[1] == System.DBNull.Value ? "" : rd.GetString(1).Trim();
            //bookDate
            entity.BookDate = rd[2] == System.DBNull.Value ? System.DateTime.Parse("1901-01-01") : rd.GetDateTime(2);
            //increase
            entity.Increase = rd[3] == System.DBNull.Value ? 0 : rd.GetInt32(3);
            //changed
            entity.Changed = rd[4] == System.DBNull.Value ? 0 : rd.GetInt32(4);
            //balance
            entity.Balance = rd[5] == System.DBNull.Value ? 0 : rd.GetInt32(5);
            //remark
            entity.Remark = rd[6] == System.DBNull.Value ? "" : rd.GetString(6).Trim();
        }
        /// <summary>
        /// 填充实体对象
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <param name="rd">数据读取器</param>
        public void FillEntity(System.Collections.Generic.List<Shop.Model.MemberIntegral> entityList, SqlDataReader rd)
        {

            // Unlike the single-entity form, this loops over every remaining row and appends one
            // entity per row. Items already in entityList are kept, so the list is extended, not
            // replaced.
            while (rd.Read())
            {
                // A new object for each row, so list items never share state. Column mapping and
                // NULL defaults are the same as in the single-entity FillEntity.
                Shop.Model.MemberIntegral entity = new Shop.Model.MemberIntegral();
                //GUIDCode
                entity.GUIDCode = rd[0] == System.DBNull.Value ? (decimal)0 : rd.GetDecimal(0);
                //memberID
                entity.MemberID = rd[1] == System.DBNull.Value ? "" : rd.GetString(1).Trim();
                //bookDate
                entity.BookDate = rd[2] == System.DBNull.Value ? System.DateTime.Parse("1901-01-01") : rd.GetDateTime(2);
                //increase
                entity.Increase = rd[3] == System.DBNull.Value ? 0 : rd.GetInt32(3);
                //changed
                entity.Changed = rd[4] == System.DBNull.Value ? 0 : rd.GetInt32(4);
                //balance
                entity.Balance = rd[5] == System.DBNull.Value ? 0 : rd.GetInt32(5);
                //remark
                entity.Remark = rd[6] == System.DBNull.Value ? "" : rd.GetString(6).Trim();

                entityList.Add(entity);
            }

        }

        /// <summary>
        /// 查询并填充至实体中
        /// </summary>
        /// <param name="entity">实体</param>
        /// <param name="p_strWhere">条件</param>
        /// <param name="parameters">SQL参数</param>
        public void Find(Shop.Model.MemberIntegral entity, string p_strWhere, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;

            #region 组合SQL语句
            StringBuilder sbSql = new StringBuilder();//保存SQL命令
            sbSql.Append("select GUIDCode,memberID,bookDate,increase,changed,balance,remark");
            sbSql.Append(" from shop_memberIntegral");
            // A non-empty p_strWhere is added after WHERE as written. With "" the whole table is
            // selected, and the single-entity form then copies only the first row in whatever
            // order the server returns.
            if (p_strWhere != "")
            {
                sbSql.Append(" where " + p_strWhere);
            }
            //解析参数对象
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }
            #endregion

            #region 执行SQL语句
            try
            {
                rd = SqlHelper.ExecuteReader(sbSql.ToString(), parameters);
                // FillEntity runs only when HasRows is true, because it calls Read once and would
                // otherwise read from a reader with no current row.
                if (rd == null || rd.HasRows == false)
                {
                    entity = null;
                }
                else
                {
                    //将读取指针移到记录集的开始处
                    FillEntity(entity, rd);
                }
            }
            catch (Exception ex)
            {
                entity = null;
                string exception = string.Empty;
                exception = "异常信息:" + ex.Message + ";SQL语句:" + sbSql.ToString();
                throw new DALException(exception);
            }
            finally
            {
                // Closed in finally, so the reader is released both after filling and when a
                // DALException is on its way out.
                if (rd != null)
                {
                    rd.Close();
                }
            }
            #endregion

        }

        /// <summary>
        /// 查询并填充至实体List中
        /// </summary>
        /// <param name="entity">实体</param>
        /// <param name="p_strWhere">条件</param>
        /// <param name="parameters">SQL参数</param>
        public void Find(System.Collections.Generic.List<Shop.Model.MemberIntegral> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;

            #region 组合SQL语句
            StringBuilder sbSql = new StringBuilder();//保存SQL命令
            sbSql.Append("select GUIDCode,memberID,bookDate,increase,changed,balance,remark");
            sbSql.Append(" from shop_memberIntegral");
            if (p_strWhere != "")
            {
                sbSql.Append(" where " + p_strWhere);
            }
            // p_strOrderBy is appended verbatim after ORDER BY, for example "bookDate desc";
            // without it the order in which rows are added to the list is up to the server.
            if (p_strOrderBy != "")
            {
                sbSql.Append(" order by " + p_strOrderBy);
            }
            //解析参数对象
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }
            #endregion

            #region 执行SQL语句
            try
            {
                rd = SqlHelper.ExecuteReader(sbSql.ToString(), parameters);
                if (rd == null || rd.HasRows == false)
                {
                    entityList = null;
                }
                else
                {
                    //将读取指针移到记录集的开始处
                    FillEntity(entityList, rd);
                }
            }
            catch (Exception ex)
            {
                string exception = string.Empty;
                exception = "异常信息:" + ex.Message + ";SQL语句:" + sbSql.ToString();
                throw new DALException(exception);
            }
            finally
            {
                if (rd != null)
                {
                    rd.Close();
                }
            }
            #endregion

        }
        /// <summary>
        /// 查询并填充至实体中
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="entity">实体</param>
        /// <param name="p_strWhere">条件</param>
        /// <param name="parameters">SQL参数</param>
        public void Find(Common.Utility.TransactionManager p_trans, Shop.Model.MemberIntegral entity, string p_strWhere, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;

            #region 组合SQL语句
            StringBuilder sbSql = new StringBuilder();//保存SQL命令
            sbSql.Append("select GUIDCode,memberID,bookDate,increase,changed,balance,remark");
            sbSql.Append(" from shop_memberIntegral");
            if (p_strWhere != "")
            {
                sbSql.Append(" where " + p_strWhere);
            }
            //解析参数对象
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }
            #endregion

            #region 执行SQL语句
            try
            {
                // The reader runs on p_trans.Trans and is closed in finally before returning.
                // Without MARS, an open reader on that connection would block the next command on
                // the same transaction.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, sbSql.ToString(), parameters);
                if (rd == null || rd.HasRows == false)
                {
                    entity = null;
                }
                else
                {
                    //将读取指针移到记录集的开始处
                    FillEntity(entity, rd);
                }
            }
            catch (Exception ex)
            {
                string exception = string.Empty;
                exception = "异常信息:" + ex.Message + ";SQL语句:" + sbSql.ToString();
                throw new DALException(exception);
            }
            finally
            {
                if (rd != null)
                {
                    rd.Close();
                }
            }
            #endregion

        }
        /// <summary>
        /// 查询并填充至实体List中
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="entity">实体</param>
        /// <param name="p_strWhere">条件</param>
        /// <param name="parameters">SQL参数</param>
        public void Find(Common.Utility.TransactionManager p_trans, System.Collections.Generic.List<Shop.Model.MemberIntegral> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;

            #region 组合SQL语句
            StringBuilder sbSql = new StringBuilder();//保存SQL命令
            sbSql.Append("select GUIDCode,memberID,bookDate,increase,changed,balance,remark");
            sbSql.Append(" from shop_memberIntegral");
            if (p_strWhere != "")
            {
                sbSql.Append(" where " + p_strWhere);
            }
            if (p_strOrderBy != "")
            {
                sbSql.Append(" order by " + p_strOrderBy);
            }
            //解析参数对象
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }
            #endregion

            #region 执行SQL语句
            try
            {
                // Same query as the list Find, but on the caller's transaction, so it sees rows
                // that transaction has written but not yet committed.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, sbSql.ToString(), parameters);
                if (rd == null || rd.HasRows == false)
                {
                    entityList = null;
                }
                else
                {
                    //将读取指针移到记录集的开始处
                    FillEntity(entityList, rd);
                }
            }
            catch (Exception ex)
            {
                string exception = string.Empty;
                exception = "异常信息:" + ex.Message + ";SQL语句:" + sbSql.ToString();
                throw new DALException(exception);
            }
            finally
            {
                if (rd != null)
                {
                    rd.Close();
                }
            }
            #endregion

        }

        /// <summary>
        /// 置DataSet
        /// </summary>
        /// <param name="p_dt">DataSet</param>
        /// <param name="p_strWhere">条件</param>
        /// <param name="p_strOrderBy">排序</param>
        /// <param name="parameters">SQL参数</param>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            string cmdText = string.Empty;
            cmdText = "select GUIDCode,memberID,bookDate,increase,changed,balance,remark from shop_memberIntegral";

            // Unlike Find, null and empty are both treated as "no clause" here, for the condition
            // and for the ordering.
            if (p_strWhere != null && p_strWhere != "")
            {
                cmdText = cmdText + " where " + p_strWhere;
            }
            if (p_strOrderBy != null && p_strOrderBy != "")
            {
                cmdText = cmdText + " order by " + p_strOrderBy;
            }
            //解析参数对象
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // Rows go into the DataTable the caller passed in; nothing is returned. The
                // columns are the same seven as in the select used by Find.
                SqlHelper.FillDataTable(cmdText, p_dt, parameters);
            }
            catch (Exception ex)
            {
                string exception = string.Empty;
                exception = "异常信息:" + ex.Message + ";SQL语句:" + cmdText.ToString();
                throw new DALException(exception);
            }
        }
        /// <summary>
        /// 获取分页的数据集
        /// </summary>
        /// <param name="p_strTableName">表名</param>
        /// <param name="p_strFields">指定要返回的字段</param>
        /// <param name="p_strKey">主键</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_iCurrentPage">当前页码</param>
        /// <param name="p_iPageSize">每页记录数</param>
        /// <param name="p_dt">DataSet</param>
        /// <param name="p_iTotalRows">总记录数</param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            try
            {
                // The SQL is built inside SqlHelper.FillPageDataTable from the table name, field
                // list, key and condition given here, so this overload is not tied to
                // shop_memberIntegral.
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
            catch (Exception ex)
            {
                // p_iTotalRows is set to 0 before the rethrow. The message carries only ex.Message
                // because the SQL text exists only inside SqlHelper.
                p_iTotalRows = 0;
                string exception = string.Empty;
                exception = "异常信息：" + ex.Message;
                throw new DALException(exception);
            }
        }
        /// <summary>
        /// 得到有条件分页数据
        /// </summary>
        /// <param name="p_strWhere">指定查询条件</param>
        /// <param name="p_iPageSize">每页的记录数</param>
        /// <param name="p_iCurPage">当前页数</param>
        /// <param name="p_iTotalRows">总记录数</param>
        /// <param name="p_strOrder">指定排序用的SQL语句 例: w.DocID desc</param>
        /// <returns>查询结果集</returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage,
                                        out int p_iTotalRows, string p_strOrder)
        {
            string cmdText = string.Empty;
            string countSql = string.Empty;
            int firstIndex = 0;
            #region 产生查询操作 
            DataTable dt = new DataTable();
            // Zero-based offset of the page's first row. Page 3 with 20 rows per page gives
            // (3-1)*20 = 40, so rows 41 to 60 are requested. Pages are numbered from 1, and
            // p_iCurPage is not checked here, so page 0 gives an offset of -20.
            firstIndex = (p_iCurPage - 1) * p_iPageSize;
            cmdText = "select GUIDCode,memberID,bookDate,increase,changed,balance,remark";
            cmdText += " from shop_memberIntegral";

            // The count query shares the WHERE text but has no ORDER BY, so p_iTotalRows is the
            // number of all matching rows, not only those on the page.
            countSql = "select count(1) ";
            countSql += " from shop_memberIntegral ";

            if (p_strWhere != "" && p_strWhere != null)
            {
                cmdText = cmdText + " where " + p_strWhere;
                countSql = countSql + " where " + p_strWhere;
            }
            if (p_strOrder != "" && p_strOrder != null)
            {
                cmdText = cmdText + " order by " + p_strOrder;
            }
            #endregion
            // No parameters reach either query, so p_strWhere must hold literal values rather than
            // @names.
            SqlParameter[] parameters = null;
            try
            {
                dt = SqlHelper.FillPageDataTable(cmdText, firstIndex, p_iPageSize, parameters);
            }
            catch (Exception ex)
            {
                dt = null;
                string exception = string.Empty; exception = "异常信息:" + ex.Message +
                ";SQL语句:" + cmdText.ToString(); throw new DALException(exception);
            }
            // The total comes from a second call made after the page and outside the try, so a
            // failure here reaches the caller as SqlHelper's own exception rather than
            // DALException. Because the two queries run separately, rows changed between them can
            // make the total disagree with the page.
            p_iTotalRows = Convert.ToInt32(SqlHelper.ExecuteScalar(countSql));
            return dt;
        }
       
        /// <summary>
        /// 根据SQL填充DataTable
        /// </summary>
        /// <param name="p_strSql">SQL命令</param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // p_strSql runs as given and may read any table, not only shop_memberIntegral. The
            // result is always a new DataTable.
            DataTable dt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                SqlHelper.FillDataTable(p_strSql, dt, parameters);
                
            }
            catch (Exception ex)
            {
                string exception = string.Empty;
                exception = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(exception);
            }
            return dt;
        }
        /// <summary>
        /// 根据SQL填充DataTable
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="p_strSql">SQL命令</param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public DataTable FillDataTable(Common.Utility.TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            DataTable dt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // Runs on p_trans.Trans, so the query sees uncommitted changes made earlier in the
                // same transaction.
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
            }
            catch (Exception ex)
            {
                string exception = string.Empty;
                exception = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(exception);
            }
            return dt;
        }
        /// <summary>
        /// 执行带一个存储过程参数的的SQL语句。
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="parameters">若没有参数则为'null'</param>
        /// <returns></returns>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // Runs any statement text with its parameters. It serves SQL the typed methods above
            // do not build, for example changing only the balance column.
            int iRowsAffected = 0;

            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }

            #region 执行SQL语句
            try
            {
                // Returns the affected-row count SqlHelper reports for cmdText.
                iRowsAffected = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string exception = string.Empty;
                exception = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(exception);
            }
            #endregion

            return iRowsAffected;
        }
        /// <summary>
        /// 执行带一个存储过程参数的的SQL语句。 
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="parameters">若没有参数则为'null'</param>
        /// <returns></returns>
        public int ExecuteNonQuery(Common.Utility.TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            int iRowsAffected = 0;

            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }

            #region 执行SQL语句
            try
            {
                // Same as the overload above, but enlisted in the caller's transaction.
                iRowsAffected = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string exception = string.Empty;
                exception = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(exception);
            }
            #endregion

            return iRowsAffected;
        }

        /// <summary>
        /// 执行带一个存储过程参数的的SQL语句。 
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="parameters">若没有参数则为'null'</param>
        /// <returns></returns>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // Returns what SqlHelper.ExecuteScalar gives back, unconverted. Callers cast it
            // themselves; a COUNT query, for example, gives a boxed int.
            object obj = null;

            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }

            #region 执行SQL语句
            try
            {
                obj = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string exception = string.Empty;
                exception = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(exception);
            }
            #endregion

            return obj;
        }
        /// <summary>
        /// 执行带一个存储过程参数的的SQL语句。 
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="parameters">若没有参数则为'null'</param>
        /// <returns></returns>
        public object ExecuteScalar(Common.Utility.TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            object obj = null;

            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }

            #region 执行SQL语句
            try
            {
                // Runs on the caller's transaction; the value is passed back without conversion.
                obj = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string exception = string.Empty;
                exception = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(exception);
            }
            #endregion

            return obj;
        }

        /// <summary>
        /// 查找是否存在数据
        /// </summary>
        /// <param name="p_strWhere">SQL条件</param>
        /// <returns>真-存在,假-不在</returns>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            // count(1) counts the matching rows, and any count above zero means true. A null or
            // empty strWhere counts the whole table, so the result is then true whenever the table
            // has any row.
            bool success = false;
            int i = 0;
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("select count(1) from shop_memberIntegral");
            if (strWhere != null && strWhere != "")
            {
                sbSql.Append(" where " + strWhere);
            }

            //解析参数对象
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }

            #region 执行SQL语句
            try
            {
                // COUNT returns int in SQL Server, so the boxed result unboxes straight to int.
                // Any failure here, including a null result from SqlHelper, surfaces as
                // DALException.
                i = (int)SqlHelper.ExecuteScalar(sbSql.ToString(), parameters);
                if (i > 0)
                {
                    success = true;
                }
                else
                {
                    success = false;
                }
            }
            catch (Exception ex)
            {
                string exception = string.Empty;
                exception = "异常信息:" + ex.Message + ";SQL语句:" + sbSql.ToString();
                throw new DALException(exception);
            }
            #endregion

            return success;
        }
        /// <summary>
        /// 查找是否存在数据
        /// </summary>
        /// <param name="p_strWhere">SQL条件</param>
        /// <returns>真-存在,假-不在</returns>
        public bool IsExist(Common.Utility.TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            bool success = false;
            int i = 0;
            StringBuilder sbSql = new StringBuilder();
            // WITH (TABLOCKX) takes an exclusive lock on the whole table and holds it until
            // p_trans ends. Writes and locking reads from other sessions wait until commit or
            // rollback, so a check followed by an insert in the same transaction sees no change by
            // other sessions in between.
            sbSql.Append("select count(1) from shop_memberIntegral WITH (TABLOCKX)");
            if (strWhere != null && strWhere != "")
            {
                sbSql.Append(" where " + strWhere);
            }

            //解析参数对象
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }

            #region 执行SQL语句
            try
            {
                // The count runs on p_trans.Trans, which the table lock above is tied to.
                i = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, sbSql.ToString(), parameters);
                if (i > 0)
                {
                    success = true;
                }
                else
                {
                    success = false;
                }
            }
            catch (Exception ex)
            {
                string exception = string.Empty;
                exception = "异常信息:" + ex.Message + ";SQL语句:" + sbSql.ToString();
                throw new DALException(exception);
            }
            #endregion

            return success;
        }
        #endregion
	}
}
