/*
 * Maps rows of the shop_relaFittings table to and from RelaFittings entities using parameterized
 * SQL sent through SqlHelper. Each row pairs a productID with a relaProductID and an orderIndex
 * under a decimal GUIDCode key. Writes, reads and existence checks each come in two forms: one
 * lets SqlHelper run the statement by itself, and the other runs it on the SqlTransaction held by
 * a caller's TransactionManager, leaving commit or rollback to that caller. Reads build a fixed
 * four-column select and pass the open SqlDataReader to FillEntity, which copies columns by
 * position, so the select list and FillEntity must keep the same column order. Before a statement
 * runs, any parameter whose Value is null is switched to DBNull, and a failure inside the try is
 * rethrown as a DALException carrying the original message and the SQL text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

using Shop.IDAL;
using Shop.Model;
using Common.Utility;

namespace Shop.DAL
{
	/// <summary>
	/// 数据访问类:RelaFittings
	/// </summary>
	public class RelaFittingsDAL : IRelaFittings
	{
		/// <summary>
		/// The class keeps no fields. Every method builds its own command text and parameters on
		/// each call, so one instance can serve any number of calls.
		/// </summary>
		public RelaFittingsDAL()
		{}

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <returns>受影响的行数</returns>
        public int Insert(Shop.Model.RelaFittings entity)
        {
            // GUIDCode is not in the insert column list, so the key is left for the table to
            // supply. The passed entity's GUIDCode is neither sent nor updated after the insert.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into shop_relaFittings(");
            strSql.Append("productID,relaProductID,orderIndex");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@productID,@relaProductID,@orderIndex)");
            // The parameters are named, so their place in the array does not have to match their
            // order in the SQL. Declaring VarChar and Int fixes the types that are sent, so
            // ADO.NET does not infer them from the values.
            SqlParameter[] parameters = {
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@relaProductID", SqlDbType.VarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int)};
            parameters[0].Value = entity.ProductID;
            parameters[1].Value = entity.RelaProductID;
            parameters[2].Value = entity.OrderIndex;
            // ADO.NET does not send a parameter whose Value is null; it treats it as not supplied.
            // Each null is therefore swapped for DBNull so that SQL NULL is stored. For example,
            // an entity with RelaProductID null inserts NULL into relaProductID.
            foreach (SqlParameter sp in parameters)
            {
                if (sp.Value == null)
                {
                    sp.Value = DBNull.Value;
                }
            }
            try
            {
                // Returns the affected-row count that SqlHelper reports, normally 1 for this
                // single-row insert. A null entity would already have thrown above, outside the
                // try, so that failure is not wrapped.
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (System.Exception ex)
            {
                // The DALException carries only the original message text and the SQL. Parameter
                // values and the original exception object are not attached, so logs show
                // placeholders such as @productID rather than the data.
                string strEx = string.Empty;
                strEx = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                throw new DALException(strEx);
            }

            return iResult;
        }
        /// <summary>
        /// Batch insert. It sends one separate statement per entity, in list order, with no
        /// multi-row statement.
        /// </summary>
        public int Insert(List<Shop.Model.RelaFittings> entityList)
        {
            // iResult counts statements that ran without throwing. It does not count rows reported
            // by the database.
            int iResult = 0;

            // An empty list runs nothing and returns 0. A null list throws when the loop starts,
            // which is outside any try, so that error is not wrapped as a DALException.
            foreach (Shop.Model.RelaFittings entity in entityList)
            {
                // Command text and parameters are built fresh for each entity, so no value from
                // one entity carries into the next.
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_relaFittings(");
                strSql.Append("productID,relaProductID,orderIndex");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@productID,@relaProductID,@orderIndex)");
                SqlParameter[] parameters = {
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@relaProductID", SqlDbType.VarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int)};
                parameters[0].Value = entity.ProductID;
                parameters[1].Value = entity.RelaProductID;
                parameters[2].Value = entity.OrderIndex;
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }
                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    // Worked example: with three entities where the second fails, the first insert
                    // has already run and iResult is 1 when the exception is raised. The caller
                    // receives the DALException instead of any count.
                    iResult++;
                }
                catch (System.Exception ex)
                {
                    string strEx = string.Empty;
                    strEx = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                    // Throwing ends the loop, so entities after the failing one are never sent.
                    throw new DALException(strEx);
                }
            }

            return iResult;
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <remarks>使用事务对象操作</remarks>
        /// <returns>受影响的行数</returns>
        public int Insert(TransactionManager p_trans, Shop.Model.RelaFittings entity)
        {
            // Same insert as the plain form, but run on p_trans.Trans. The row stays uncommitted
            // until the caller commits through its transaction manager.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into shop_relaFittings(");
            strSql.Append("productID,relaProductID,orderIndex");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@productID,@relaProductID,@orderIndex)");
            SqlParameter[] parameters = {
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@relaProductID", SqlDbType.VarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int)};
            parameters[0].Value = entity.ProductID;
            parameters[1].Value = entity.RelaProductID;
            parameters[2].Value = entity.OrderIndex;
            foreach (SqlParameter sp in parameters)
            {
                if (sp.Value == null)
                {
                    sp.Value = DBNull.Value;
                }
            }
            try
            {
                // p_trans.Trans is read inside the try, so a null p_trans surfaces as a
                // DALException rather than as a bare NullReferenceException.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (System.Exception ex)
            {
                string strEx = string.Empty;
                strEx = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                throw new DALException(strEx);
            }
            return iResult;

        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <remarks>使用事务对象操作</remarks>
        /// <returns>受影响的行数</returns>
        public int Insert(TransactionManager p_trans, List<Shop.Model.RelaFittings> entityList)
        {
            // Transactional batch insert. All inserts share p_trans, so if a later entity fails,
            // the caller can roll back the rows already inserted from this list.
            int iResult = 0;

            foreach (Shop.Model.RelaFittings entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_relaFittings(");
                strSql.Append("productID,relaProductID,orderIndex");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@productID,@relaProductID,@orderIndex)");
                SqlParameter[] parameters = {
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@relaProductID", SqlDbType.VarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int)};
                parameters[0].Value = entity.ProductID;
                parameters[1].Value = entity.RelaProductID;
                parameters[2].Value = entity.OrderIndex;
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }
                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    // Counts executed statements. For example, two entities inserted with no error
                    // returns 2.
                    iResult++;
                }
                catch (System.Exception ex)
                {
                    string strEx = string.Empty;
                    strEx = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                    throw new DALException(strEx);
                }
            }

            return iResult;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <returns>受影响的行数</returns>
        public int Update(Shop.Model.RelaFittings entity)
        {
            // Matches the row by GUIDCode and overwrites all three data columns. A field left null
            // on the entity becomes NULL in the row; it does not keep its old value.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  shop_relaFittings set ");
            strSql.Append("productID=@productID,");
            strSql.Append("relaProductID=@relaProductID,");
            strSql.Append("orderIndex=@orderIndex");
            strSql.Append(" where GUIDCode=@GUIDCode ");
            // @GUIDCode is typed Decimal, matching the decimal that FillEntity reads back from
            // column 0.
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@relaProductID", SqlDbType.VarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int)};
            // An entity whose GUIDCode is 0 matches only a row keyed 0. That is also the value
            // FillEntity gives a NULL key.
            parameters[0].Value = entity.GUIDCode;
            parameters[1].Value = entity.ProductID;
            parameters[2].Value = entity.RelaProductID;
            parameters[3].Value = entity.OrderIndex;
            foreach (SqlParameter sp in parameters)
            {
                if (sp.Value == null)
                {
                    sp.Value = DBNull.Value;
                }
            }
            try
            {
                // The returned count is 0 when no row has that GUIDCode, which lets callers tell a
                // missed key from a hit.
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (System.Exception ex)
            {
                string strEx = string.Empty;
                strEx = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                throw new DALException(strEx);
            }

            return iResult;
        }
        /// <summary>
        /// Batch update, one statement per entity. Worked example: with three entities where one
        /// GUIDCode matches no row, every update runs without error, so this returns 3 even though
        /// only two rows changed.
        /// </summary>
        public int Update(List<Shop.Model.RelaFittings> entityList)
        {
            int iResult = 0;

            foreach (Shop.Model.RelaFittings entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_relaFittings set ");
                strSql.Append("productID=@productID,");
                strSql.Append("relaProductID=@relaProductID,");
                strSql.Append("orderIndex=@orderIndex");
                strSql.Append(" where GUIDCode=@GUIDCode ");
                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@relaProductID", SqlDbType.VarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int)};
                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.ProductID;
                parameters[2].Value = entity.RelaProductID;
                parameters[3].Value = entity.OrderIndex;
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }
                try
                {
                    // The affected-row count from each statement is discarded; only successful
                    // executions are tallied.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iResult++;
                }
                catch (System.Exception ex)
                {
                    string strEx = string.Empty;
                    strEx = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                    throw new DALException(strEx);
                }
            }

            return iResult;
        }


        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <remarks>使用事务对象操作</remarks>
        /// <returns>受影响的行数</returns>
        public int Update(TransactionManager p_trans, Shop.Model.RelaFittings entity)
        {
            // Single update run on the caller's transaction. The row count comes back the same way
            // as in the non-transactional form.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  shop_relaFittings set ");
            strSql.Append("productID=@productID,");
            strSql.Append("relaProductID=@relaProductID,");
            strSql.Append("orderIndex=@orderIndex");
            strSql.Append(" where GUIDCode=@GUIDCode ");
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@relaProductID", SqlDbType.VarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int)};
            parameters[0].Value = entity.GUIDCode;
            parameters[1].Value = entity.ProductID;
            parameters[2].Value = entity.RelaProductID;
            parameters[3].Value = entity.OrderIndex;
            foreach (SqlParameter sp in parameters)
            {
                if (sp.Value == null)
                {
                    sp.Value = DBNull.Value;
                }
            }
            try
            {
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (System.Exception ex)
            {
                string strEx = string.Empty;
                strEx = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                throw new DALException(strEx);
            }

            return iResult;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <remarks>使用事务对象操作</remarks>
        /// <returns>受影响的行数</returns>
        public int Update(TransactionManager p_trans, List<Shop.Model.RelaFittings> entityList)
        {
            // Transactional batch update. It stops at the first failure like the plain batch, but
            // earlier updates stay inside p_trans and are committed or rolled back with it.
            int iResult = 0;

            foreach (Shop.Model.RelaFittings entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_relaFittings set ");
                strSql.Append("productID=@productID,");
                strSql.Append("relaProductID=@relaProductID,");
                strSql.Append("orderIndex=@orderIndex");
                strSql.Append(" where GUIDCode=@GUIDCode ");
                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@relaProductID", SqlDbType.VarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int)};
                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.ProductID;
                parameters[2].Value = entity.RelaProductID;
                parameters[3].Value = entity.OrderIndex;
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }
                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iResult++;
                }
                catch (System.Exception ex)
                {
                    string strEx = string.Empty;
                    strEx = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                    throw new DALException(strEx);
                }
            }

            return iResult;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(Shop.Model.RelaFittings entity)
        {
            // Deletes by the entity's key. Only entity.GUIDCode is read; the other fields are
            // ignored.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_relaFittings ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            // This SqlParameter constructor takes a value and lets ADO.NET infer the SQL type from
            // its runtime type, here decimal, instead of declaring the type.
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", entity.GUIDCode)
				};
            foreach (SqlParameter sp in parameters)
            {
                if (sp.Value == null)
                {
                    sp.Value = DBNull.Value;
                }
            }
            try
            {
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (System.Exception ex)
            {
                string strEx = string.Empty;
                strEx = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                throw new DALException(strEx);
            }

            return iResult;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string p_strKey)
        {
            // Deletes by a key passed as text. ADO.NET infers a string parameter type from
            // p_strKey, and SQL Server converts it when comparing with GUIDCode. For example, "12"
            // removes the row keyed 12, while non-numeric text makes the conversion fail, and that
            // failure comes back as a DALException.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_relaFittings ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", p_strKey)
				};
            // A null p_strKey becomes DBNull. Under the default ANSI_NULLS setting, GUIDCode =
            // NULL is never true, so nothing is deleted and 0 is returned.
            foreach (SqlParameter sp in parameters)
            {
                if (sp.Value == null)
                {
                    sp.Value = DBNull.Value;
                }
            }
            try
            {
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (System.Exception ex)
            {
                string strEx = string.Empty;
                strEx = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                throw new DALException(strEx);
            }
            return iResult;
        }
        /// <summary>
        /// 删除一批数据
        /// </summary>
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
        {
            // Bulk delete by a caller's condition. p_strWhere is appended verbatim after " where
            // ", so it must be a complete SQL predicate, and it may reference the @ names of the
            // parameters passed with it.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_relaFittings ");
            strSql.Append(" where " + p_strWhere);
            // This guard exists because a caller may pass an explicit null for the params array.
            // That null is still forwarded to SqlHelper unchanged.
            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // Returns the number of rows removed, which can be any count including 0.
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (System.Exception ex)
            {
                string strEx = string.Empty;
                strEx = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                throw new DALException(strEx);
            }
            return iResult;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <remarks>使用事务对象操作</remarks>
        public int Delete(TransactionManager p_trans, Shop.Model.RelaFittings entity)
        {
            // Deletes by entity key inside p_trans, so the removal can be undone by rolling back
            // the caller's transaction.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_relaFittings ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", entity.GUIDCode)};
            foreach (SqlParameter sp in parameters)
            {
                if (sp.Value == null)
                {
                    sp.Value = DBNull.Value;
                }
            }
            try
            {
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (System.Exception ex)
            {
                string strEx = string.Empty;
                strEx = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                throw new DALException(strEx);
            }
            return iResult;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <remarks>使用事务对象操作</remarks>
        public int Delete(TransactionManager p_trans, string p_strKey)
        {
            // Deletes by a string key inside p_trans. Conversion and null handling are the same as
            // in the non-transactional string-key delete.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_relaFittings ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", p_strKey)};
            foreach (SqlParameter sp in parameters)
            {
                if (sp.Value == null)
                {
                    sp.Value = DBNull.Value;
                }
            }
            try
            {
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (System.Exception ex)
            {
                string strEx = string.Empty;
                strEx = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                throw new DALException(strEx);
            }
            return iResult;
        }
        /// <summary>
        /// 删除一批数据
        /// </summary>
        /// <remarks>使用事务对象操作</remarks>
        public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
            // Bulk delete by a raw predicate inside p_trans. All rows matching p_strWhere are
            // removed as part of the caller's transaction.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_relaFittings ");
            strSql.Append(" where " + p_strWhere);
            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (System.Exception ex)
            {
                string strEx = string.Empty;
                strEx = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                throw new DALException(strEx);
            }
            return iResult;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <returns>受影响的行数</returns>
        public int Delete(List<Shop.Model.RelaFittings> entityList)
        {
            // Batch delete, one statement per entity. As with batch update, the count is per
            // statement, so a key with no row still adds 1.
            int iResult = 0;

            foreach (Shop.Model.RelaFittings entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_relaFittings ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", entity.GUIDCode)
				};
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }
                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iResult++;
                }
                catch (System.Exception ex)
                {
                    string strEx = string.Empty;
                    strEx = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                    throw new DALException(strEx);
                }
            }

            return iResult;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <remarks>使用事务对象操作</remarks>
        /// <returns>受影响的行数</returns>
        public int Delete(TransactionManager p_trans, List<Shop.Model.RelaFittings> entityList)
        {
            // Transactional batch delete. A failure partway leaves earlier deletes pending in
            // p_trans for the caller to commit or roll back.
            int iResult = 0;

            foreach (Shop.Model.RelaFittings entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_relaFittings ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", entity.GUIDCode)
				};
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }
                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iResult++;
                }
                catch (System.Exception ex)
                {
                    string strEx = string.Empty;
                    strEx = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                    throw new DALException(strEx);
                }
            }

            return iResult;
        }
        /// <summary>
        /// 清空数据
        /// </summary>
        public int Clear()
        {
            // Removes every row in the table with one statement and returns how many were deleted.
            // There is no where clause and no parameters, hence the null argument.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_relaFittings ");
            try
            {
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), null);
            }
            catch (System.Exception ex)
            {
                string strEx = string.Empty;
                strEx = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                throw new DALException(strEx);
            }
            return iResult;
        }
        /// <summary>
        /// 清空数据
        /// </summary>
        /// <remarks>使用事务对象操作</remarks>
        public int Clear(TransactionManager p_trans)
        {
            // Same full-table delete inside p_trans, so it can be rolled back together with the
            // caller's other work.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_relaFittings ");
            try
            {
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), null);
            }
            catch (System.Exception ex)
            {
                string strEx = string.Empty;
                strEx = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                throw new DALException(strEx);
            }
            return iResult;
        }
        #endregion  BasicMethod
        #region 新增扩展方法

        /// <summary>
        /// Copies one row into an existing entity. It calls Read itself and ignores the result, so
        /// callers must first confirm the reader has rows, as Find does with HasRows. Only the
        /// first row is used, and any further rows are left unread.
        /// </summary>
        public void FillEntity(Shop.Model.RelaFittings entity, SqlDataReader rd)
        {
            rd.Read();
            // Columns are read by ordinal: 0 is GUIDCode as decimal, 1 productID, 2 relaProductID,
            // 3 orderIndex as int. A select with a different column order would map values to the
            // wrong fields or fail in the typed getters. A NULL key becomes 0.
            entity.GUIDCode = rd[0] == DBNull.Value ? 0 : rd.GetDecimal(0);
            // NULL strings become "", and non-null values are trimmed at both ends. For example,
            // "A12  " is stored on the entity as "A12".
            entity.ProductID = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
            entity.RelaProductID = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
            entity.OrderIndex = rd[3] == DBNull.Value ? 0 : rd.GetInt32(3);
        }

        /// <summary>
        /// Appends one new entity per remaining row to entityList without clearing the list first,
        /// so earlier contents are kept. An empty reader adds nothing.
        /// </summary>
        public void FillEntity(List<Shop.Model.RelaFittings> entityList, SqlDataReader rd)
        {
            while (rd.Read())
            {
                Shop.Model.RelaFittings entity = new Shop.Model.RelaFittings();
                entity.GUIDCode = rd[0] == DBNull.Value ? 0 : rd.GetDecimal(0);
                entity.ProductID = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
                entity.RelaProductID = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
                entity.OrderIndex = rd[3] == DBNull.Value ? 0 : rd.GetInt32(3);

                entityList.Add(entity);
            }
        }


        /// <summary>
        /// 查询数据
        /// </summary>
        /// <remarks>列别名与字段名称相同</remarks>
        public void Find(Shop.Model.RelaFittings entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Single-row lookup that fills the caller's entity in place. When several rows match,
            // only the first returned is copied; with no order by, that is whichever row the
            // server returns first.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,productID,relaProductID,orderIndex");
            strSql.Append(" from shop_relaFittings");
            // An empty p_strWhere leaves out the where clause, so the first row of the whole table
            // is read.
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                // HasRows is checked before FillEntity because FillEntity reads without testing
                // for a row. When there is no row, the caller's object is not filled and keeps
                // whatever values it had.
                if (rd == null || !rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    FillEntity(entity, rd);
                }
            }
            catch (System.Exception ex)
            {
                entity = null;
                string strEx = string.Empty;
                strEx = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                throw new DALException(strEx);
            }
            finally
            {
                if (rd != null)
                {
                    // The reader is closed in finally, so the open result set is released on
                    // success, on an empty result and after a DALException.
                    rd.Close();
                }
            }
        }
        /// <summary>
        /// 查询数据
        /// </summary>
        /// <remarks>列别名与字段名称相同</remarks>
        public void Find(List<Shop.Model.RelaFittings> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // List lookup that appends matching rows to the caller's list, in the order set by
            // p_strOrderBy, for example "orderIndex asc".
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,productID,relaProductID,orderIndex");
            strSql.Append(" from shop_relaFittings");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            // p_strOrderBy is inserted as raw text after " order by ", so it must be valid column
            // syntax. An empty string leaves the order to the server.
            if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }
            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                // When there are no rows, nothing is appended, so callers see the list unchanged.
                if (rd == null || !rd.HasRows)
                {
                    entityList = null;
                }
                else
                {
                    FillEntity(entityList, rd);
                }
            }
            catch (System.Exception ex)
            {
                string strEx = string.Empty;
                strEx = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                throw new DALException(strEx);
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
        /// 查询数据
        /// </summary>
        /// <remarks>列别名与字段名称相同、使用事务对象操作</remarks>
        public void Find(TransactionManager p_trans, Shop.Model.RelaFittings entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Transactional single lookup. Reading on p_trans sees rows this same transaction has
            // written but not yet committed.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,productID,relaProductID,orderIndex");
            strSql.Append(" from shop_relaFittings");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }
            }
            try
            {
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
            catch (System.Exception ex)
            {
                string strEx = string.Empty;
                strEx = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                throw new DALException(strEx);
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
        /// 查询数据
        /// </summary>
        /// <remarks>列别名与字段名称相同、使用事务对象操作</remarks>
        public void Find(TransactionManager p_trans, List<Shop.Model.RelaFittings> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Transactional list lookup. Results include uncommitted changes made earlier in the
            // same transaction, and rows are appended to the caller's list.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,productID,relaProductID,orderIndex");
            strSql.Append(" from shop_relaFittings");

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
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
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
            catch (System.Exception ex)
            {
                string strEx = string.Empty;
                strEx = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                throw new DALException(strEx);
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
        /// 取DataTable
        /// </summary>
        /// <remarks>取一个数据集中某几列数据</remarks>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Fills a caller-owned DataTable instead of returning one. Unlike Find, both null and
            // "" omit the where and order by parts.
            string strSql;
            strSql = "select GUIDCode,productID,relaProductID,orderIndex from shop_relaFittings";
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
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // Any failure is wrapped with the SQL as built here, including the appended where
                // and order by text.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (System.Exception ex)
            {
                string strEx = string.Empty;
                strEx = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                throw new DALException(strEx);
            }
        }

        #endregion

        #region 分页

        /// <summary>
        /// Generic pager that passes table name, field list, key column, filter and page values
        /// straight to SqlHelper, which also sets p_iTotalRows. It is not limited to
        /// shop_relaFittings.
        /// </summary>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            try
            {
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (System.Exception ex)
            {
                // The out count is set to 0 before rethrowing.
                p_iTotalRows = 0;
                string strEx = string.Empty;
                strEx = string.Concat("异常信息：", ex.Message);
                throw new DALException(strEx);
            }
        }

        /// <summary>
        /// Page query for this table. It builds the select and a count query with the same filter,
        /// fetches one page through SqlHelper, then sets p_iTotalRows from the count.
        /// </summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            string strSql = string.Empty;
            string strCount = string.Empty;
            int iPageLower = 0;

            DataTable dt = new DataTable();

            // Number of rows to skip before the page. Page 3 with size 20 gives (3-1)*20 = 40;
            // page 1 gives 0.
            iPageLower = (p_iCurPage - 1) * p_iPageSize;

            strSql = "select GUIDCode,productID,relaProductID,orderIndex";
            strSql += " from shop_relaFittings";


            // The count query uses the same where clause but no order by, since ordering does not
            // change a count.
            strCount = "select count(1) ";
            strCount += " from shop_relaFittings ";
            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql = strSql + " where " + p_strWhere;
                strCount = strCount + " where " + p_strWhere;
            }
            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by " + p_strOrder;
            }

            // No parameters are passed to either query, so p_strWhere must contain literal values
            // rather than @ placeholders.
            SqlParameter[] parameters = null;
            try
            {
                dt = SqlHelper.FillPageDataTable(strSql, iPageLower, p_iPageSize, parameters);
            }
            catch (System.Exception ex)
            {
                dt = null;
                string strEx = string.Empty;
                strEx = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                throw new DALException(strEx);
            }
            // The count runs after the page fetch and outside the try, so a failure here is not
            // wrapped as a DALException; a null scalar becomes 0. Worked example: 45 matching rows
            // with page size 20 gives p_iTotalRows 45, and page 3 holds the last 5 rows.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strCount) ?? 0);
            
            return dt;
        }



        #endregion

        #region  扩展方法

        /// <summary>
        /// 执行SQL语句，返回DataTable
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Runs any caller-supplied SQL, not only against this table. It returns a new
            // DataTable with whatever columns that SQL selects.
            DataTable dt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                SqlHelper.FillDataTable(p_strSql, dt, parameters);
            }
            catch (System.Exception ex)
            {
                string strEx = string.Empty;
                strEx = string.Concat("异常信息:", ex.Message, ";SQL语句:", p_strSql.ToString());
                throw new DALException(strEx);
            }
            return dt;
        }
        /// <summary>
        /// 执行SQL语句，返回DataTable
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            // Same as the plain form but on p_trans, so the query sees that transaction's own
            // uncommitted changes.
            DataTable dt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
            }
            catch (System.Exception ex)
            {
                string strEx = string.Empty;
                strEx = string.Concat("异常信息:", ex.Message, ";SQL语句:", p_strSql.ToString());
                throw new DALException(strEx);
            }
            return dt;
        }
        /// <summary>
        /// Pass-through for arbitrary statements. It fixes null parameter values, runs the text,
        /// and returns SqlHelper's affected-row count.
        /// </summary>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            int p_iResult = 0;
            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                p_iResult = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (System.Exception ex)
            {
                string strEx = string.Empty;
                strEx = string.Concat("异常信息:", ex.Message, ";SQL语句:", cmdText);
                throw new DALException(strEx);
            }
            return p_iResult;
        }
        /// <summary>
        /// Arbitrary statement on the caller's transaction, so its effect is committed or rolled
        /// back with p_trans.
        /// </summary>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            int p_iResult = 0;
            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                p_iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (System.Exception ex)
            {
                string strEx = string.Empty;
                strEx = string.Concat("异常信息:", ex.Message, ";SQL语句:", cmdText);
                throw new DALException(strEx);
            }
            return p_iResult;
        }
        /// <summary>
        /// Returns the first column of the first row exactly as SqlHelper gives it, unconverted.
        /// Callers must handle null or DBNull and cast the result themselves.
        /// </summary>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            object p_iResult = null;
            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }
            }           
            try
            {
                p_iResult = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (System.Exception ex)
            {
                string strEx = string.Empty;
                strEx = string.Concat("异常信息:", ex.Message, ";SQL语句:", cmdText);
                throw new DALException(strEx);
            }
            return p_iResult;
        }
        /// <summary>
        /// Transactional scalar, with the same raw return as the plain form.
        /// </summary>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            object p_iResult = null;
            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                p_iResult = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (System.Exception ex)
            {
                string strEx = string.Empty;
                strEx = string.Concat("异常信息:", ex.Message, ";SQL语句:", cmdText);
                throw new DALException(strEx);
            }
            return p_iResult;
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            // Existence check that counts matching rows; any count above 0 gives true.
            bool iResult = false;
            int cmdresult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from shop_relaFittings");
            // A null or empty where clause counts the whole table, so the result is true whenever
            // the table has any row.
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // count(1) yields a SQL int, which arrives boxed as Int32, so the direct cast
                // applies. For example, 3 matches give 3, which gives true.
                cmdresult = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
                if (cmdresult > 0)
                {
                    iResult = true;
                }
                else
                {
                    iResult = false;
                }
            }
            catch (System.Exception ex)
            {
                string strEx = string.Empty;
                strEx = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                throw new DALException(strEx);
            }

            return iResult;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            bool iResult = false;
            int cmdresult = 0;
            StringBuilder strSql = new StringBuilder();
            // TABLOCKX takes an exclusive lock on the whole table. Inside a transaction, that lock
            // is held until the transaction ends, so other sessions cannot modify
            // shop_relaFittings until the caller commits or rolls back. A check followed by an
            // insert on the same p_trans therefore sees no competing insert in between.
            strSql.Append("select count(1) from shop_relaFittings WITH (TABLOCKX)");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                    {
                        sp.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // Runs on p_trans.Trans, which is what keeps the table lock above alive for the
                // rest of the caller's transaction.
                cmdresult = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (cmdresult > 0)
                {
                    iResult = true;
                }
                else
                {
                    iResult = false;
                }
            }
            catch (System.Exception ex)
            {
                string strEx = string.Empty;
                strEx = string.Concat("异常信息:", ex.Message, ";SQL语句:", strSql.ToString());
                throw new DALException(strEx);
            }

            return iResult;
        }
        #endregion  ExtensionMethod
    }
}
