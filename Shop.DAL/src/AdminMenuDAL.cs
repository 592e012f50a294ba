/*
 * Handles data access for the shop_adminMenu table behind the IAdminMenu interface. It maps
 * AdminMenu objects to rows with the six columns menuID, menuName, parentID, className, webName
 * and orderIndex. Most operations come in pairs: one runs through SqlHelper on its own, and the
 * other takes a TransactionManager and runs on p_trans.Trans, so the caller decides when the work
 * is committed or rolled back. Operations build SQL text, turn null parameter values into
 * DBNull.Value, run the statement, and rewrap any failure as a DALException that carries the
 * message and, in most cases, the SQL text. Reads go through Find, which hands an open reader to
 * FillEntity, or through the DataTable helpers. Entity-based updates and deletes find their row by
 * menuID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Shop.Model;
using Shop.IDAL;
using Common.Utility;
namespace Shop.DAL
{
	/// <summary>
	/// 表shop_adminMenu的数据访问实现
	/// </summary>
	public class AdminMenuDAL : IAdminMenu
	{
        /// <summary>
        /// 插入一个新的记录
        /// </summary>
        /// <param name="entity">不能为null的对象</param>
        /// <returns>失败返回0；成功返回1</returns>
        public int Insert(AdminMenu entity)
        {
            // Builds one parameterized insert that covers all six columns. menuID comes from the
            // entity and is not generated here, so a duplicate menuID fails only if the table
            // enforces a key, and that failure then surfaces as a DALException. The method returns
            // whatever SqlHelper.ExecuteNonQuery reports for the statement.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            #region sql
            strSql.Append("insert into shop_adminMenu(");
            // Columns and value placeholders pair up by position, so this list and the values list
            // below must keep the same order.
            strSql.Append("menuID,menuName,parentID,className,webName,orderIndex");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@menuID,@menuName,@parentID,@className,@webName,@orderIndex)");
            #endregion
            #region parameters
            // The Value lines below fill slots 0 to 5 by index, so adding or reordering a
            // parameter here means moving its assignment with it. menuName and webName use
            // NVarChar, which stores Unicode; the IDs and className use VarChar.
            SqlParameter[] parameters = { 
						new SqlParameter("@menuID", SqlDbType.VarChar),
						new SqlParameter("@menuName", SqlDbType.NVarChar),
						new SqlParameter("@parentID", SqlDbType.VarChar),
						new SqlParameter("@className", SqlDbType.VarChar),
						new SqlParameter("@webName", SqlDbType.NVarChar),
						new SqlParameter("@orderIndex", SqlDbType.Int)};
            // These reads happen before the try block, so a null entity throws a
            // NullReferenceException directly rather than a DALException.
            parameters[0].Value = entity.MenuID;
            parameters[1].Value = entity.MenuName;
            parameters[2].Value = entity.ParentID;
            parameters[3].Value = entity.ClassName;
            parameters[4].Value = entity.WebName;
            parameters[5].Value = entity.OrderIndex;
            // ADO.NET treats an SqlParameter whose Value is null as not supplied, and the command
            // then fails. Each null is therefore swapped for DBNull.Value, which sends SQL NULL
            // instead.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            #endregion
            try
            {
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                // Any failure, such as a connection or constraint error, is rethrown as a
                // DALException built from a string alone. The string holds the original message
                // and the SQL text but not the parameter values or the original exception object.
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            return iResult;
        }
        /// <summary>
        /// 插入List完整实体
        /// </summary>
        /// <param name="entityList">完整实体的List对象集合</param>
        /// <returns>返回插入的条数</returns>
        public int Insert(List<AdminMenu> entityList)
        {
            // Inserts the list one statement per entity and counts each call that returns without
            // throwing. Without a transaction each row is committed by itself: if the third of
            // five entities fails, the first two stay in the table and the DALException takes the
            // place of the count. An empty list returns 0. A null list throws from the foreach
            // before any SQL is built.
            int iCount = 0;
            foreach (AdminMenu entity in entityList)
            {
                // The builder and the parameter array are rebuilt for every entity, so no
                // parameter object is shared between statements.
                StringBuilder strSql = new StringBuilder();
                #region sql
                strSql.Append("insert into shop_adminMenu(");
                strSql.Append("menuID,menuName,parentID,className,webName,orderIndex");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@menuID,@menuName,@parentID,@className,@webName,@orderIndex)");
                #endregion
                #region parameters
                SqlParameter[] parameters = { 
						new SqlParameter("@menuID", SqlDbType.VarChar),
						new SqlParameter("@menuName", SqlDbType.NVarChar),
						new SqlParameter("@parentID", SqlDbType.VarChar),
						new SqlParameter("@className", SqlDbType.VarChar),
						new SqlParameter("@webName", SqlDbType.NVarChar),
						new SqlParameter("@orderIndex", SqlDbType.Int)};
                parameters[0].Value = entity.MenuID;
                parameters[1].Value = entity.MenuName;
                parameters[2].Value = entity.ParentID;
                parameters[3].Value = entity.ClassName;
                parameters[4].Value = entity.WebName;
                parameters[5].Value = entity.OrderIndex;
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                #endregion
                try
                {
                    // iCount goes up only after ExecuteNonQuery returns, and it counts statements
                    // run rather than rows affected.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters); iCount++;
                }
                catch (Exception ex)
                {
                    string strErr = string.Empty;
                    strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strErr);
                }
            }
            return iCount;
        }
        /// <summary>
        /// 插入一个新的记录(使用事务)
        /// </summary>
        /// <param name="entity">不能为null的对象</param>
        /// <returns>失败返回0；成功返回1</returns>
        public int Insert(TransactionManager p_trans, AdminMenu entity)
        {
            // Runs the same insert as the single-entity overload, but on p_trans.Trans. The row is
            // only as final as the caller's commit, because this method neither commits nor rolls
            // back and the caller keeps ownership of the transaction.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            #region sql
            strSql.Append("insert into shop_adminMenu(");
            strSql.Append("menuID,menuName,parentID,className,webName,orderIndex");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@menuID,@menuName,@parentID,@className,@webName,@orderIndex)");
            #endregion
            #region parameters
            SqlParameter[] parameters = { 
						new SqlParameter("@menuID", SqlDbType.VarChar),
						new SqlParameter("@menuName", SqlDbType.NVarChar),
						new SqlParameter("@parentID", SqlDbType.VarChar),
						new SqlParameter("@className", SqlDbType.VarChar),
						new SqlParameter("@webName", SqlDbType.NVarChar),
						new SqlParameter("@orderIndex", SqlDbType.Int)};
            parameters[0].Value = entity.MenuID;
            parameters[1].Value = entity.MenuName;
            parameters[2].Value = entity.ParentID;
            parameters[3].Value = entity.ClassName;
            parameters[4].Value = entity.WebName;
            parameters[5].Value = entity.OrderIndex;
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            #endregion
            try
            {
                // CommandType.Text tells SqlHelper that the string is SQL text rather than a
                // stored procedure name.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            return iResult;
        }
        /// <summary>
        /// 插入实体列表(使用事务)
        /// </summary>
        /// <param name="entityList">完整实体的List对象集合</param>
        /// <returns>返回插入的条数</returns>
        public int Insert(TransactionManager p_trans, List<AdminMenu> entityList)
        {
            // Inserts each entity inside the caller's transaction. When one entity fails, the
            // DALException propagates and the rows already inserted stay pending in that
            // transaction; the caller's commit or rollback then keeps or discards them.
            int iCount = 0;
            foreach (AdminMenu entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                #region sql
                strSql.Append("insert into shop_adminMenu(");
                strSql.Append("menuID,menuName,parentID,className,webName,orderIndex");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@menuID,@menuName,@parentID,@className,@webName,@orderIndex)");
                #endregion
                #region parameters
                SqlParameter[] parameters = { 
						new SqlParameter("@menuID", SqlDbType.VarChar),
						new SqlParameter("@menuName", SqlDbType.NVarChar),
						new SqlParameter("@parentID", SqlDbType.VarChar),
						new SqlParameter("@className", SqlDbType.VarChar),
						new SqlParameter("@webName", SqlDbType.NVarChar),
						new SqlParameter("@orderIndex", SqlDbType.Int)};
                parameters[0].Value = entity.MenuID;
                parameters[1].Value = entity.MenuName;
                parameters[2].Value = entity.ParentID;
                parameters[3].Value = entity.ClassName;
                parameters[4].Value = entity.WebName;
                parameters[5].Value = entity.OrderIndex;
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                #endregion
                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters); iCount++;
                }
                catch (Exception ex)
                {
                    string strErr = string.Empty;
                    strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strErr);
                }
            }
            return iCount;
        }
        /// <summary>
        /// 修改一条记录
        /// </summary>
        /// <param name="entity">不能为null的对象</param>
        /// <returns>失败返回0；成功返回1</returns>
        /// <remarks>达到完整实体条件的更新, 参数不能为null</remarks>
        public int Update(AdminMenu entity)
        {
            // Rewrites the five non-key columns of the row whose menuID equals entity.MenuID.
            // menuID only locates the row, so a key cannot be changed through this method. Every
            // column is written, so a null field on the entity stores NULL instead of keeping the
            // old value. If no row has that menuID, the update changes nothing and no exception is
            // raised.
            int iResult = 0;
            StringBuilder strSqlBuilder = new StringBuilder();

            strSqlBuilder.Append("update  shop_adminMenu set ");
            strSqlBuilder.Append("menuName=@menuName,");
            strSqlBuilder.Append("parentID=@parentID,");
            strSqlBuilder.Append("className=@className,");
            strSqlBuilder.Append("webName=@webName,");
            strSqlBuilder.Append("orderIndex=@orderIndex");
            strSqlBuilder.Append(" where menuID=@menuID ");
            // @menuID comes first in this array, as in the inserts, even though it appears last in
            // the SQL. SQL Server binds parameters by name, so the order only has to agree with
            // the index assignments below.
            SqlParameter[] parameters = { 
						new SqlParameter("@menuID", SqlDbType.VarChar),
						new SqlParameter("@menuName", SqlDbType.NVarChar),
						new SqlParameter("@parentID", SqlDbType.VarChar),
						new SqlParameter("@className", SqlDbType.VarChar),
						new SqlParameter("@webName", SqlDbType.NVarChar),
						new SqlParameter("@orderIndex", SqlDbType.Int)};
            parameters[0].Value = entity.MenuID;
            parameters[1].Value = entity.MenuName;
            parameters[2].Value = entity.ParentID;
            parameters[3].Value = entity.ClassName;
            parameters[4].Value = entity.WebName;
            parameters[5].Value = entity.OrderIndex;
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            try
            {
                // The result is returned exactly as SqlHelper reports it, so a caller can compare
                // it with zero to see whether the menuID matched a row.
                iResult = SqlHelper.ExecuteNonQuery(strSqlBuilder.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSqlBuilder.ToString();
                throw new DALException(strErr);
            }
            return iResult;
        }
        /// <summary>
        /// 修改列表，达到完整实体条件
        /// </summary>
        /// <param name="entityList">完整实体的List对象集合</param>
        /// <returns>返回修改的条数</returns>
        public int Update(List<AdminMenu> entityList)
        {
            // Updates the entities one at a time with no transaction, so an exception partway
            // through leaves the earlier updates in place. iCount counts statements run, not rows
            // changed: an entity whose menuID matches no row still adds one.
            int iCount = 0;
            foreach (AdminMenu entity in entityList)
            {
                StringBuilder strSqlBuilder = new StringBuilder();
                #region sql
                strSqlBuilder.Append("update  shop_adminMenu set ");
                strSqlBuilder.Append("menuName=@menuName,");
                strSqlBuilder.Append("parentID=@parentID,");
                strSqlBuilder.Append("className=@className,");
                strSqlBuilder.Append("webName=@webName,");
                strSqlBuilder.Append("orderIndex=@orderIndex");
                strSqlBuilder.Append(" where menuID=@menuID ");
                #endregion
                #region parameters
                SqlParameter[] parameters = { 
						new SqlParameter("@menuID", SqlDbType.VarChar),
						new SqlParameter("@menuName", SqlDbType.NVarChar),
						new SqlParameter("@parentID", SqlDbType.VarChar),
						new SqlParameter("@className", SqlDbType.VarChar),
						new SqlParameter("@webName", SqlDbType.NVarChar),
						new SqlParameter("@orderIndex", SqlDbType.Int)};
                parameters[0].Value = entity.MenuID;
                parameters[1].Value = entity.MenuName;
                parameters[2].Value = entity.ParentID;
                parameters[3].Value = entity.ClassName;
                parameters[4].Value = entity.WebName;
                parameters[5].Value = entity.OrderIndex;
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                #endregion
                try
                {
                    SqlHelper.ExecuteNonQuery(strSqlBuilder.ToString(), parameters); iCount++;
                }
                catch (Exception ex)
                {
                    string strErr = string.Empty;
                    strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSqlBuilder.ToString();
                    throw new DALException(strErr);
                }
            }
            return iCount;
        }
        /// <summary>
        /// 修改一条记录 (使用事务)
        /// </summary>
        /// <param name="entity">不能为null的对象</param>
        /// <returns>失败返回0；成功返回1</returns>
        /// <remarks>达到完整实体条件的更新, 参数不能为null</remarks>
        public int Update(TransactionManager p_trans, AdminMenu entity)
        {
            // Runs the same full-row update as the non-transactional overload, on the caller's
            // transaction. Other work in that transaction sees the change before commit, and a
            // rollback undoes it.
            int iResult = 0;
            StringBuilder strSqlBuilder = new StringBuilder();
            #region sql
            strSqlBuilder.Append("update  shop_adminMenu set ");
            strSqlBuilder.Append("menuName=@menuName,");
            strSqlBuilder.Append("parentID=@parentID,");
            strSqlBuilder.Append("className=@className,");
            strSqlBuilder.Append("webName=@webName,");
            strSqlBuilder.Append("orderIndex=@orderIndex");
            strSqlBuilder.Append(" where menuID=@menuID ");
            #endregion
            #region parameters
            SqlParameter[] parameters = { 
						new SqlParameter("@menuID", SqlDbType.VarChar),
						new SqlParameter("@menuName", SqlDbType.NVarChar),
						new SqlParameter("@parentID", SqlDbType.VarChar),
						new SqlParameter("@className", SqlDbType.VarChar),
						new SqlParameter("@webName", SqlDbType.NVarChar),
						new SqlParameter("@orderIndex", SqlDbType.Int)};
            parameters[0].Value = entity.MenuID;
            parameters[1].Value = entity.MenuName;
            parameters[2].Value = entity.ParentID;
            parameters[3].Value = entity.ClassName;
            parameters[4].Value = entity.WebName;
            parameters[5].Value = entity.OrderIndex;
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            #endregion
            try
            {
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSqlBuilder.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSqlBuilder.ToString();
                throw new DALException(strErr);
            }
            return iResult;
        }
        /// <summary>
        /// 修改实体列表(使用事务)
        /// </summary>
        /// <param name="entityList">完整实体的List对象集合</param>
        /// <returns>返回修改的条数</returns>
        /// <remarks>达到完整实体条件的更新, List对象及包含的具体实体不能为null</remarks>
        public int Update(TransactionManager p_trans, List<AdminMenu> entityList)
        {
            // Updates each entity within p_trans.Trans and counts statements run rather than rows
            // changed. If one entity fails, the earlier updates stay pending in the caller's
            // transaction until it commits or rolls back.
            int iCount = 0;
            foreach (AdminMenu entity in entityList)
            {
                StringBuilder strSqlBuilder = new StringBuilder();
                #region sql
                strSqlBuilder.Append("update  shop_adminMenu set ");
                strSqlBuilder.Append("menuName=@menuName,");
                strSqlBuilder.Append("parentID=@parentID,");
                strSqlBuilder.Append("className=@className,");
                strSqlBuilder.Append("webName=@webName,");
                strSqlBuilder.Append("orderIndex=@orderIndex");
                strSqlBuilder.Append(" where menuID=@menuID ");
                #endregion
                #region parameters
                SqlParameter[] parameters = { 
						new SqlParameter("@menuID", SqlDbType.VarChar),
						new SqlParameter("@menuName", SqlDbType.NVarChar),
						new SqlParameter("@parentID", SqlDbType.VarChar),
						new SqlParameter("@className", SqlDbType.VarChar),
						new SqlParameter("@webName", SqlDbType.NVarChar),
						new SqlParameter("@orderIndex", SqlDbType.Int)};
                parameters[0].Value = entity.MenuID;
                parameters[1].Value = entity.MenuName;
                parameters[2].Value = entity.ParentID;
                parameters[3].Value = entity.ClassName;
                parameters[4].Value = entity.WebName;
                parameters[5].Value = entity.OrderIndex;
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                #endregion
                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSqlBuilder.ToString(), parameters); iCount++;
                }
                catch (Exception ex)
                {
                    string strErr = string.Empty;
                    strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSqlBuilder.ToString();
                    throw new DALException(strErr);
                }
            }
            return iCount;
        }
        /// <summary>
        /// 从数据库中删除一行记录
        /// </summary>
        /// <param name="entity">不为null的对象</param> 
        /// <returns>失败返回0；成功返回1</returns>
        /// <remarks>参数传递entity的主键信息进行删除</remarks>
        public int Delete(AdminMenu entity)
        {
            // Only entity.MenuID is read, so the other fields of the entity have no effect on
            // which row is removed.
            int iResult = 0;
            StringBuilder strSqlBuilder = new StringBuilder();

            // T-SQL accepts delete without FROM, so "delete shop_adminMenu" names the target table
            // directly.
            strSqlBuilder.Append("delete  shop_adminMenu ");
            strSqlBuilder.Append(" where menuID= @menuID ");
            // The (name, value) constructor lets SqlParameter infer the database type from the
            // value, unlike the explicitly typed parameters in the inserts and updates. When
            // MenuID is null the loop below sends NULL, and menuID = NULL matches no row under
            // standard NULL comparison, so nothing is deleted.
            SqlParameter[] parameters = { 
						new SqlParameter("@menuID", entity.MenuID)};
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            try
            {
                iResult = SqlHelper.ExecuteNonQuery(strSqlBuilder.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSqlBuilder.ToString();
                throw new DALException(strErr);
            }
            return iResult;
        }
        /// <summary>
        /// 根据主键删除一行记录
        /// </summary>
        /// <param name="p_strKey">主键键值</param>
        /// <returns>失败返回0；成功返回1</returns>
        /// <remarks>已知主键值删除单个记录</remarks>
        public int Delete(string p_strKey)
        {
            // Deletes by a key the caller already has, without building an entity. The key is sent
            // as a parameter value, not spliced into the SQL text.
            int iResult = 0;
            StringBuilder strSqlBuilder = new StringBuilder();

            strSqlBuilder.Append("delete  shop_adminMenu ");
            strSqlBuilder.Append(" where menuID= @menuID ");
            SqlParameter[] parameters = { 
						new SqlParameter("@menuID", p_strKey)};
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            try
            {
                iResult = SqlHelper.ExecuteNonQuery(strSqlBuilder.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSqlBuilder.ToString();
                throw new DALException(strErr);
            }
            return iResult;
        }
        /// <summary>
        /// 根据指定SQL条件删除记录
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="parameters">参数</param>
        /// <returns>返回受影响的行数</returns>
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
        {
            // p_strWhere is appended as raw SQL text after " where ", so it must be a complete
            // condition, and every @name it uses must be supplied in parameters. A null or empty
            // condition leaves a bare " where ", the statement fails to parse, and the failure
            // ends in a DALException. Clear removes every row without a condition.
            int iResult = 0;
            StringBuilder strSqlBuilder = new StringBuilder();

            strSqlBuilder.Append("delete  shop_adminMenu ");
            strSqlBuilder.Append(" where " + p_strWhere);
            // Through params a caller can pass nothing, which gives an empty array, or pass an
            // explicit null. The guard lets a null array reach SqlHelper unchanged.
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
                iResult = SqlHelper.ExecuteNonQuery(strSqlBuilder.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSqlBuilder.ToString();
                throw new DALException(strErr);
            }
            return iResult;
        }
        /// <summary>
        /// 删除一行记录(事务)
        /// </summary>
        /// <param name="entity">不为null的对象</param> 
        /// <returns>失败返回0；成功返回1</returns>
        /// <remarks>参数传递entity的主键信息进行删除</remarks>
        public int Delete(TransactionManager p_trans, AdminMenu entity)
        {
            // Deletes by entity.MenuID inside the caller's transaction. The row disappears for
            // good only when the caller commits.
            int iResult = 0;
            StringBuilder strSqlBuilder = new StringBuilder();
            #region sql
            strSqlBuilder.Append("delete  shop_adminMenu ");
            strSqlBuilder.Append(" where menuID= @menuID ");
            #endregion
            #region parameters
            SqlParameter[] parameters = { 
						new SqlParameter("@menuID", entity.MenuID)};
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            #endregion
            try
            {
                // Like the other transactional calls, this one passes p_trans.Trans to SqlHelper
                // and leaves the transaction open for further statements.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSqlBuilder.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSqlBuilder.ToString();
                throw new DALException(strErr);
            }
            return iResult;
        }
        /// <summary>
        /// 根据主键删除一行记录(事务)
        /// </summary>
        /// <param name="p_strKey">主键键值</param>
        /// <returns>失败返回0；成功返回1</returns>
        /// <remarks>已知主键值删除单个记录</remarks>
        public int Delete(TransactionManager p_trans, string p_strKey)
        {
            // Deletes the row with the given key inside p_trans.Trans. A rollback by the caller
            // restores it.
            int iResult = 0;
            StringBuilder strSqlBuilder = new StringBuilder();
            #region sql
            strSqlBuilder.Append("delete  shop_adminMenu ");
            strSqlBuilder.Append(" where menuID= @menuID ");
            #endregion
            #region parameters
            SqlParameter[] parameters = { 
						new SqlParameter("@menuID", p_strKey)};
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            #endregion
            try
            {
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSqlBuilder.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSqlBuilder.ToString();
                throw new DALException(strErr);
            }
            return iResult;
        }
        /// <summary>
        /// 根据指定条件删除记录(事务)
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="parameters">参数</param>
        /// <returns>返回受影响的行数</returns>
        public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
            // Runs a caller-written condition inside the transaction, with the same rules as the
            // non-transactional overload: raw text after " where ", with its @names supplied in
            // parameters.
            int iResult = 0;
            StringBuilder strSqlBuilder = new StringBuilder();
            #region sql
            strSqlBuilder.Append("delete  shop_adminMenu ");
            strSqlBuilder.Append(" where " + p_strWhere);
            #endregion
            #region parameters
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
            #endregion
            try
            {
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSqlBuilder.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSqlBuilder.ToString();
                throw new DALException(strErr);
            }
            return iResult;
        }
        /// <summary>
        /// 删除实体列表对应的记录
        /// </summary>
        /// <param name="entityList">完整实体的List对象集合</param>
        /// <returns>返回删除的条数</returns>
        /// <remarks>依主键字段逐个删除记录,参数不能为null</remarks> 
        public int Delete(List<AdminMenu> entityList)
        {
            // Deletes each entity's row in its own statement, with no transaction. iCount counts
            // successful statements, so an entity whose menuID is not in the table still adds one,
            // and a failure partway through leaves the earlier deletions done.
            int iCount = 0;
            foreach (AdminMenu entity in entityList)
            {
                StringBuilder strSqlBuilder = new StringBuilder();
                #region sql
                strSqlBuilder.Append("delete  shop_adminMenu ");
                strSqlBuilder.Append(" where menuID= @menuID ");
                #endregion
                #region parameters
                SqlParameter[] parameters = { 
						new SqlParameter("@menuID", entity.MenuID)};
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                #endregion
                try
                {
                    // The affected-row result is discarded, which is why the count below reflects
                    // calls made rather than rows removed.
                    SqlHelper.ExecuteNonQuery(strSqlBuilder.ToString(), parameters);
                    iCount++;
                }
                catch (Exception ex)
                {
                    string strErr = string.Empty;
                    strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSqlBuilder.ToString();
                    throw new DALException(strErr);
                }
            }
            return iCount;
        }
        /// <summary>
        /// 删除实体列表对应的记录（事务）
        /// </summary>
        /// <param name="entityList">完整实体的List对象集合</param>
        /// <returns>返回删除的条数</returns>
        /// <remarks>依主键字段逐个删除记录,参数不能为null</remarks> 
        public int Delete(TransactionManager p_trans, List<AdminMenu> entityList)
        {
            // Deletes within the caller's transaction, one statement per entity. An exception
            // stops the loop, and the earlier deletions stay pending until the caller commits or
            // rolls back.
            int iCount = 0;
            foreach (AdminMenu entity in entityList)
            {
                StringBuilder strSqlBuilder = new StringBuilder();
                #region sql
                strSqlBuilder.Append("delete  shop_adminMenu ");
                strSqlBuilder.Append(" where menuID= @menuID ");
                #endregion
                #region parameters
                SqlParameter[] parameters = { 
						new SqlParameter("@menuID", entity.MenuID)};
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                #endregion
                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSqlBuilder.ToString(), parameters);
                    iCount++;
                }
                catch (Exception ex)
                {
                    string strErr = string.Empty;
                    strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSqlBuilder.ToString();
                    throw new DALException(strErr);
                }
            }
            return iCount;
        }
        /// <summary>
        /// 清除表的所有数据
        /// </summary>
        /// <returns>返回受影响的行数</returns> 
        public int Clear()
        {
            // Removes every row with a delete that has no where clause. No parameters are needed,
            // so null is passed for the array.
            int iResult = 0;
            StringBuilder strSqlBuilder = new StringBuilder();

            strSqlBuilder.Append("delete shop_adminMenu ");
            try
            {
                iResult = SqlHelper.ExecuteNonQuery(strSqlBuilder.ToString(), null);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSqlBuilder.ToString();
                throw new DALException(strErr);
            }
            return iResult;
        }
        /// <summary>
        /// 清除表的所有数据（事务）
        /// </summary>
        /// <returns>返回受影响的行数</returns> 
        public int Clear(TransactionManager p_trans)
        {
            // Empties the table inside the caller's transaction. The deletion becomes permanent
            // only when the caller commits, and a rollback restores the rows.
            int iResult = 0;
            StringBuilder strSqlBuilder = new StringBuilder();

            strSqlBuilder.Append("delete shop_adminMenu ");
            try
            {
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSqlBuilder.ToString(), null);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSqlBuilder.ToString();
                throw new DALException(strErr);
            }
            return iResult;
        }
        /// <summary>
        /// 填充实体对象
        /// </summary>
        /// <param name="entity">完整的空实体对象，不可为空</param>
        /// <param name="rd">SqlDataReader对象，不可为空</param>
        public void FillEntity(AdminMenu entity, SqlDataReader rd)
        {
            // Advances the reader once and copies only that row. The result of Read is not
            // checked, so the caller must already know that a row exists, as Find does through
            // HasRows. Any further rows are left unread.
            rd.Read();
            // Null checks use column names, but values are read by ordinals 0 to 5. The two agree
            // only because the selects in this class list the columns in the order menuID,
            // menuName, parentID, className, webName, orderIndex; a reader with a different column
            // order would fill the wrong fields or fail in GetString. NULL text becomes an empty
            // string, text is trimmed (" M01 " becomes "M01"), and a NULL orderIndex becomes 0.
            entity.MenuID = Convert.IsDBNull(rd["menuID"]) ? "" : (rd.GetString(0).Trim());
            entity.MenuName = Convert.IsDBNull(rd["menuName"]) ? "" : (rd.GetString(1).Trim());
            entity.ParentID = Convert.IsDBNull(rd["parentID"]) ? "" : (rd.GetString(2).Trim());
            entity.ClassName = Convert.IsDBNull(rd["className"]) ? "" : (rd.GetString(3).Trim());
            entity.WebName = Convert.IsDBNull(rd["webName"]) ? "" : (rd.GetString(4).Trim());
            entity.OrderIndex = Convert.IsDBNull(rd["orderIndex"]) ? 0 : (rd.GetInt32(5));
        }
        /// <summary>
        /// 填充实体列表
        /// </summary>
        /// <param name="entityList">完整的空实体对象列表集合，不可为空</param>
        /// <param name="rd">SqlDataReader对象，不可为空</param>
        public void FillEntity(List<AdminMenu> entityList, SqlDataReader rd)
        {
            // Reads until the reader is exhausted, creating one new AdminMenu per row and
            // appending it. Entries already in entityList are kept, so a non-empty list grows
            // rather than being replaced, and zero rows leave the list unchanged.
            while (rd.Read())
            {
                AdminMenu entity = new AdminMenu();
                entity.MenuID = Convert.IsDBNull(rd["menuID"]) ? "" : (rd.GetString(0).Trim());
                entity.MenuName = Convert.IsDBNull(rd["menuName"]) ? "" : (rd.GetString(1).Trim());
                entity.ParentID = Convert.IsDBNull(rd["parentID"]) ? "" : (rd.GetString(2).Trim());
                entity.ClassName = Convert.IsDBNull(rd["className"]) ? "" : (rd.GetString(3).Trim());
                entity.WebName = Convert.IsDBNull(rd["webName"]) ? "" : (rd.GetString(4).Trim());
                entity.OrderIndex = Convert.IsDBNull(rd["orderIndex"]) ? 0 : (rd.GetInt32(5));
                entityList.Add(entity);
            }
        }
        /// <summary>
        /// 根据指定条件查询满足条件的一行记录
        /// </summary>
        /// <param name="entity">空实体对象</param>
        /// <param name="p_strWhere">查询条件语句</param>
        /// <param name="parameters">参数列表</param>
        /// <remarks>填充传入的实体对象</remarks>
        public void Find(AdminMenu entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Selects the six columns with an optional caller-written condition and fills the
            // caller's entity from the first row returned. No order by is applied, so when several
            // rows match, the server decides which row comes first. When no row matches,
            // FillEntity is skipped and the caller's object keeps its existing field values.
            SqlDataReader rd = null;
            StringBuilder strSqlBuilder = new StringBuilder();
            strSqlBuilder.Append("select menuID,menuName,parentID,className,webName,orderIndex");
            strSqlBuilder.Append(" from shop_adminMenu");
            // An empty condition selects the whole table, and the first row read then fills the
            // entity.
            if (p_strWhere != "")
            {
                strSqlBuilder.Append(" where " + p_strWhere);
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
                rd = SqlHelper.ExecuteReader(strSqlBuilder.ToString(), parameters);
                // HasRows is checked here because FillEntity calls Read without testing its
                // result.
                if (rd == null || rd.HasRows == false)
                {
                    entity = null;
                    return;
                }
                else
                {
                    // FillEntity consumes only the first row. The reader is closed in the finally
                    // block below, with any remaining rows unread.
                    this.FillEntity(entity, rd);
                }
            }
            catch (Exception ex)
            {
                entity = null;
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSqlBuilder.ToString();
                throw new DALException(strErr);
            }
            finally
            {
                // The finally block closes the reader on every path: after filling, on the early
                // no-row return, and after the rethrow.
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }
        /// <summary>
        /// 根据指定条件查询满足条件的数据集
        /// </summary>
        /// <param name="entityList">空的实体列表对象</param>
        /// <param name="p_strWhere">查询条件语句</param>
        /// <param name="p_strOrderBy">排序条件语句</param>
        /// <param name="parameters">参数列表</param>
        /// <remarks>填充传入的实体对象列表</remarks>
        public void Find(List<AdminMenu> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Builds the same query as the single-entity Find plus an optional order by, and
            // appends the matching rows to the caller's list through FillEntity. p_strOrderBy is
            // inserted as raw SQL, so "orderIndex asc" yields "... from shop_adminMenu order by
            // orderIndex asc" when there is no condition.
            SqlDataReader rd = null;
            StringBuilder strSqlBuilder = new StringBuilder();
            strSqlBuilder.Append("select menuID,menuName,parentID,className,webName,orderIndex");
            strSqlBuilder.Append(" from shop_adminMenu");
            if (p_strWhere != "")
            {
                strSqlBuilder.Append(" where " + p_strWhere);
            }
            if (p_strOrderBy != "")
            {
                strSqlBuilder.Append(" order by " + p_strOrderBy);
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
                rd = SqlHelper.ExecuteReader(strSqlBuilder.ToString(), parameters);
                // With no rows the list is left as it was, so a caller can tell that nothing was
                // found by its count not changing.
                if (rd == null || rd.HasRows == false)
                {
                    entityList = null;
                    return;
                }
                else
                {
                    // Rows are added in the order the reader returns them, which follows
                    // p_strOrderBy when one is given.
                    this.FillEntity(entityList, rd);
                }
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSqlBuilder.ToString();
                throw new DALException(strErr);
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
        /// 根据指定条件查询满足条件的一行记录（使用事务）
        /// </summary>
        /// <param name="entity">空实体对象</param>
        /// <param name="p_strWhere">查询条件语句</param>
        /// <param name="parameters">参数列表</param>
        /// <remarks>填充传入的实体对象</remarks>
        public void Find(TransactionManager p_trans, AdminMenu entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Runs the select on p_trans.Trans, so it sees rows that the caller's transaction has
            // inserted or changed but not yet committed. Unless multiple active result sets are
            // enabled, a connection allows one open reader at a time, so closing the reader in the
            // finally block matters before the next command in the transaction.
            SqlDataReader rd = null;
            StringBuilder strSqlBuilder = new StringBuilder();
            #region sql
            strSqlBuilder.Append("select menuID,menuName,parentID,className,webName,orderIndex");
            strSqlBuilder.Append(" from shop_adminMenu");
            if (p_strWhere != "")
            {
                strSqlBuilder.Append(" where " + p_strWhere);
            }
            #endregion
            #region parameters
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
            #endregion
            try
            {
                // The reader comes from the transaction's connection, not from a fresh one, and
                // the same condition and parameter rules apply as in the non-transactional Find.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSqlBuilder.ToString(), parameters);
                if (rd == null || rd.HasRows == false)
                {
                    entity = null;
                    return;
                }
                else
                {
                    this.FillEntity(entity, rd);
                }
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSqlBuilder.ToString();
                throw new DALException(strErr);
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
        /// 根据指定条件查询满足条件的数据集（使用事务）
        /// </summary>
        /// <param name="entityList">空的实体列表对象</param>
        /// <param name="p_strWhere">查询条件语句</param>
        /// <param name="p_strOrderBy">排序条件语句</param>
        /// <param name="parameters">参数列表</param>
        /// <remarks>填充传入的实体对象列表</remarks>
        public void Find(TransactionManager p_trans, List<AdminMenu> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Fills the list from a select run within the caller's transaction, with the optional
            // where and order by appended as raw text. The reader is closed before returning so
            // the transaction's connection is free for the next command.
            SqlDataReader rd = null;
            StringBuilder strSqlBuilder = new StringBuilder();
            #region sql
            strSqlBuilder.Append("select menuID,menuName,parentID,className,webName,orderIndex");
            strSqlBuilder.Append(" from shop_adminMenu");
            if (p_strWhere != "")
            {
                strSqlBuilder.Append(" where " + p_strWhere);
            }
            if (p_strOrderBy != "")
            {
                strSqlBuilder.Append(" order by " + p_strOrderBy);
            }
            #endregion
            #region parameters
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
            #endregion
            try
            {
                // An exception here is rewrapped as a DALException, but the transaction itself is
                // left for the caller to roll back.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSqlBuilder.ToString(), parameters);
                if (rd == null || rd.HasRows == false)
                {
                    entityList = null;
                    return;
                }
                else
                {
                    this.FillEntity(entityList, rd);
                }
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSqlBuilder.ToString();
                throw new DALException(strErr);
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
        /// 根据指定条件查询满足条件的数据集
        /// </summary>
        /// <param name="p_dt">数据集DataTable</param>
        /// <param name="p_strWhere">查询条件语句</param>
        /// <param name="p_strOrderBy">排序条件语句</param>
        /// <param name="parameters">参数列表</param>
        /// <remarks>填充传入的DataTable</remarks>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Unlike Find, this method checks the condition and the order text for both null and
            // empty, so either value skips its clause. Rows are loaded into the caller's DataTable
            // by SqlHelper.FillDataTable; this method does not clear the table first.
            string strSql = string.Empty;
            #region sql
            strSql = @"select menuID,menuName,parentID,className,webName,orderIndex from shop_adminMenu";
            if (p_strWhere != null && p_strWhere != "")
            {
                // For p_strWhere "parentID = @p" and p_strOrderBy "orderIndex", the text becomes
                // "select ... from shop_adminMenu where parentID = @p order by orderIndex".
                strSql = strSql + @" where " + p_strWhere;
            }
            if (p_strOrderBy != null && p_strOrderBy != "")
            {
                strSql = strSql + " order by " + p_strOrderBy;
            } 
            #endregion
            #region parameters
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
            #endregion
            try
            {
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
        }

        /// <summary>
        /// 取得支持分页的数据集(联合查询)
        /// </summary>
        /// <param name="p_strTableName">表名或联合查询</param>
        /// <param name="p_strFields">字段列</param>
        /// <param name="p_strKey">主键名rowid</param>
        /// <param name="p_strWhere">查询条件（不带where）</param>
        /// <param name="p_iCurrentPage">当前页数</param>
        /// <param name="p_iPageSize">每页行数</param>
        /// <param name="p_dt">数据集DataTable</param>
        /// <param name="p_iTotalRows">总行数</param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // Hands paging of any table or join to SqlHelper.FillPageDataTable, which fills p_dt
            // and sets the total row count. p_strKey names the key column, and p_strWhere is a
            // condition without the where keyword. p_iTotalRows starts at 0 and is set back to 0
            // on failure, so the caller's variable reads 0 after the DALException; this
            // DALException carries only the message, not any SQL text.
            p_iTotalRows = 0;
            try
            {
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (Exception ex)
            {
                p_iTotalRows = 0;
                string strErr = string.Empty;
                strErr = "异常信息：" + ex.Message;
                throw new DALException(strErr);
            }
        }
        /// <summary>
        /// 取指定查询条件的支持分页的DataTable
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_strOrder">排序条件</param> 
        /// <param name="p_iPageSize">每页行数</param>
        /// <param name="p_iCurPage">当前页数</param>
        /// <param name="p_iTotalRows">总行数</param>
        /// <returns>当前页的数据集合</returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            // Pages over shop_adminMenu itself. Two queries are built from the same condition: one
            // returns the page rows with the optional order by, and the other counts every
            // matching row without ordering.
            string strSql = string.Empty;
            string strCount = string.Empty;
            int iMinRow = 0;
            DataTable dt = new DataTable();
            // iMinRow is the number of rows before the requested page, with pages counted from 1.
            // Page 3 with 10 rows per page gives (3 - 1) * 10 = 20, so the page starts at the 21st
            // row; page 1 gives 0.
            iMinRow = (p_iCurPage - 1) * p_iPageSize;
            strSql = "select menuID,menuName,parentID,className,webName,orderIndex";
            strSql = strSql + @" from shop_adminMenu";
            strCount = "select count(1) ";
            strCount = strCount + @" from shop_adminMenu ";
            if (p_strWhere != "" && p_strWhere != null)
            {
                // The condition is spliced into both queries as raw text after " where ".
                strSql = strSql + " where " + p_strWhere;
                // The count uses the same condition as the page query, so the total describes the
                // same set of rows being paged.
                strCount = strCount + " where " + p_strWhere;
            }
            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by " + p_strOrder;
            }
            // Neither query receives parameters, so p_strWhere cannot refer to any @name and must
            // carry its values in the text.
            SqlParameter[] parameters = null;
            try
            {
                // SqlHelper.FillPageDataTable returns the page as a table, which replaces the
                // empty one created above.
                dt = SqlHelper.FillPageDataTable(strSql, iMinRow, p_iPageSize, parameters);
            }
            catch (Exception ex)
            {
                dt = null;
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            // The count runs only after the page query succeeds, and it sits outside the try, so a
            // failure here is not rewrapped as a DALException. The ?? 0 covers a null scalar;
            // count(1) returns an int in SQL Server, which the cast unboxes.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strCount) ?? 0);
            return dt;
        }

        /// <summary>
        /// 填充数据集
        /// </summary>
        /// <param name="p_strSql">SQL语句</param>
        /// <param name="parameters">参数列表</param>
        /// <returns>结果集</returns>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Runs any caller-supplied SQL text, not only against shop_adminMenu, and returns a
            // new DataTable with the result. On failure the DALException includes the SQL text as
            // given.
            DataTable dt = new DataTable();
            #region parameters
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
            #endregion
            try
            {
                SqlHelper.FillDataTable(p_strSql, dt, parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strErr);
            }
            return dt;
        }
        /// <summary>
        /// 填充数据集(事务)
        /// </summary>
        /// <param name="p_strSql">SQL语句</param>
        /// <param name="parameters">参数列表</param>
        /// <returns>结果集</returns>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            // Runs the caller's query on p_trans.Trans, so the result includes uncommitted changes
            // made earlier in the same transaction.
            DataTable dt = new DataTable();
            #region parameters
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
            #endregion
            try
            {
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strErr);
            }
            return dt;
        }
        /// <summary>
        /// 执行无返回型的SQL语句
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="parameters">参数列表</param>
        /// <returns>返回受影响的行数</returns>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // Wraps SqlHelper.ExecuteNonQuery for arbitrary SQL, adding the null-to-DBNull
            // conversion and DALException rewrapping, and returns the same count that SqlHelper
            // reports.
            int iResult = 0;
            #region parameters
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
            #endregion
            try
            {
                iResult = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErr);
            }
            return iResult;
        }
        /// <summary>
        /// 执行无返回型的SQL语句
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="parameters">参数列表</param>
        /// <returns>返回受影响的行数</returns>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Runs arbitrary SQL inside the caller's transaction. Its effects commit or roll back
            // together with the other statements on p_trans.
            int iResult = 0;
            #region parameters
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
            #endregion
            try
            {
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErr);
            }
            return iResult;
        }
        /// <summary>
        /// 执行返回首行首列的SQL语句
        /// </summary>
        /// <param name="cmdText">cmdText</param>
        /// <param name="parameters">参数列表</param>
        /// <returns>返回首行首列的值</returns>
        /// <remarks>通过SqlParameter的Direction属性可以设置其为输入输出参数,并且不可以为null</remarks>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // Returns the first column of the first row as an untyped object from
            // SqlHelper.ExecuteScalar, and the caller casts it. The null-to-DBNull step also
            // applies to output parameters that the caller created with a null Value.
            object result = null;
            #region parameters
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
            #endregion
            try
            {
                result = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErr);
            }
            return result;
        }
        /// <summary>
        /// 执行返回首行首列的SQL语句
        /// </summary>
        /// <param name="cmdText">cmdText</param>
        /// <param name="parameters">参数列表</param>
        /// <returns>返回首行首列的值</returns>
        /// <remarks>通过SqlParameter的Direction属性可以设置其为输入输出参数,并且不可以为null</remarks>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Runs the scalar query on p_trans.Trans, so a count or lookup taken here reflects the
            // transaction's own pending changes.
            object result = null;
            #region parameters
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
            #endregion
            try
            {
                result = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErr);
            }
            return result;
        }

        /// <summary>
        /// 判断指定条件的记录条数是否大于0
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <param name="parameters">参数列表</param>
        /// <returns>存在则返回真，否则假</returns> 
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            // Counts the matching rows instead of fetching them and returns true for any count of
            // 1 or more. With a null or empty condition, it reports whether the table has any row
            // at all.
            bool blnResult = false;
            int iCount = 0;
            StringBuilder strSqlBuilder = new StringBuilder();
            strSqlBuilder.Append("select count(1) from shop_adminMenu");
            if (strWhere != null && strWhere != "")
            {
                strSqlBuilder.Append(" where " + strWhere);
            }
            #region parameters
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
            #endregion
            try
            {
                // count(1) yields an SQL int, so the direct cast to int matches the boxed value
                // SqlHelper returns.
                iCount = (int)SqlHelper.ExecuteScalar(strSqlBuilder.ToString(), parameters);
                if (iCount > 0)
                {
                    blnResult = true;
                }
                else
                {
                    blnResult = false;
                }
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSqlBuilder.ToString();
                throw new DALException(strErr);
            }
            return blnResult;
        }
        /// <summary>
        /// 判断指定条件的记录条数是否大于0，加锁
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <param name="parameters">参数列表</param>
        /// <returns>存在则返回真，否则假</returns> 
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            // The TABLOCKX hint takes an exclusive lock on the whole table for the count. Inside a
            // transaction SQL Server holds that lock until the caller commits or rolls back, so
            // other sessions that need locks on shop_adminMenu wait until then. A check for a
            // menuID followed by an insert in the same transaction therefore cannot be interleaved
            // with another session's write.
            bool blnResult = false;
            int iCount = 0;
            StringBuilder strSqlBuilder = new StringBuilder();
            strSqlBuilder.Append("select count(1) from shop_adminMenu WITH (TABLOCKX)");
            if (strWhere != null && strWhere != "")
            {
                strSqlBuilder.Append(" where " + strWhere);
            }
            #region parameters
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
            #endregion
            try
            {
                // The count runs on p_trans.Trans, so the lock belongs to the caller's transaction
                // and is released only when that transaction ends.
                iCount = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSqlBuilder.ToString(), parameters);
                if (iCount > 0)
                {
                    blnResult = true;
                }
                else
                {
                    blnResult = false;
                }
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSqlBuilder.ToString();
                throw new DALException(strErr);
            }
            return blnResult;
        }
    }
}
