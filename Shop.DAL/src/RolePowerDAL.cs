/*
 * Reads and writes rows of the shop_rolePower table, where each row links a roleID to a powerID
 * with an isPrivilege flag under a decimal GUIDCode key, and maps those rows to and from RolePower
 * objects. Most operations come in pairs: one overload calls SqlHelper directly, and the other
 * takes a TransactionManager and runs on its Trans, so that several calls commit or roll back
 * together. A typical method builds its SQL text, replaces null parameter values with DBNull,
 * calls SqlHelper, and rethrows any failure as a DALException whose message holds the error text
 * and the SQL. Queries fill caller-supplied objects through FillEntity, which reads columns by
 * position and so depends on the order of the select list used in Find.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Collections.Generic;
using Common.Utility;
using Shop.IDAL;
using Shop.Model;
namespace Shop.DAL
{
   	/// <summary>
	/// 数据访问类:RolePowerDAL
	/// </summary>
	public class RolePowerDAL:IRolePower
	{
		/// <summary>
		/// The class keeps no fields, so every method works only from its arguments and SqlHelper,
		/// and one instance can serve any number of calls.
		/// </summary>
		public RolePowerDAL()
        {}
		#region IRolePower成员


		/// <summary>
		/// Inserts one row and returns the affected-row count that SqlHelper reports, normally 1.
		/// GUIDCode is not in the column list, so the key is left for the database to fill, and the
		/// entity's own GUIDCode is never read or updated here.
		/// </summary>
		public int Insert(Shop.Model.RolePower entity)
		{
		    int iRes = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into shop_rolePower(");			
			strSql.Append("roleID,powerID,isPrivilege");			
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@roleID,@powerID,@isPrivilege)");			
            // The indexed assignments below depend on this array order: index 0 is roleID, 1 is
            // powerID and 2 is isPrivilege. Reordering the array without changing the assignments
            // would put values into the wrong columns.
            SqlParameter[] parameters = {
					new SqlParameter("@roleID", SqlDbType.VarChar),
					new SqlParameter("@powerID", SqlDbType.VarChar),
					new SqlParameter("@isPrivilege", SqlDbType.Bit)};
			parameters[0].Value = entity.RoleID;
			parameters[1].Value = entity.PowerID;
			parameters[2].Value = entity.IsPrivilege;

            // ADO.NET treats a parameter whose Value is null as not supplied and rejects the
            // command. Swapping null for DBNull.Value makes a null RoleID or PowerID reach the
            // table as SQL NULL instead of causing an error.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            // Any failure from SqlHelper, whether connection, constraint or syntax, is turned into
            // a DALException. Its message joins the error text with the statement so the caller
            // can see which SQL failed.
            try
            {
                iRes = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (System.Exception e)
            {
                string sLog = string.Empty;
                sLog = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sLog);
            }
		    return iRes;
		}


		/// <summary>
		/// Runs one insert per entity and counts statements that completed, not rows reported by
		/// the server, so a list of three entities returns 3. An empty list returns 0 without
		/// touching the database. If the second of three fails, the DALException escapes and the
		/// first insert is not undone by this method.
		/// </summary>
		public int Insert(List<Shop.Model.RolePower> entityList)
		{
		    int iRet = 0;
		    StringBuilder strSql;
		    SqlParameter[] parameters;
		    foreach(RolePower entity in entityList)
		    {
				// The builder and the parameter array are rebuilt on each pass. ADO.NET will not
				// add a SqlParameter that is already held by another command's collection, so
				// reusing the previous pass's objects could make the second insert fail.
				strSql=new StringBuilder();
				strSql.Append("insert into shop_rolePower(");			
				strSql.Append("roleID,powerID,isPrivilege");			
				strSql.Append(")");
				strSql.Append(" values (");
				strSql.Append("@roleID,@powerID,@isPrivilege)");			
				parameters = new SqlParameter[]{
						new SqlParameter("@roleID", SqlDbType.VarChar),
						new SqlParameter("@powerID", SqlDbType.VarChar),
						new SqlParameter("@isPrivilege", SqlDbType.Bit)};
				parameters[0].Value = entity.RoleID;
				parameters[1].Value = entity.PowerID;
				parameters[2].Value = entity.IsPrivilege;		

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
                    // The counter goes up only after ExecuteNonQuery returns. A failure jumps to
                    // the catch before this line, and the partial count is lost with the thrown
                    // exception.
                    iRet += 1;
                }
                catch (System.Exception e)
                {
                    string sLog = string.Empty;
                    sLog = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(sLog);
                }
		    }
		    
		    return iRet;
		}

        /// <summary>
        /// 事务方式：插入实体
        /// </summary>
        /// <param name="p_trans">事务管理类对象</param>
        /// <param name="entity">实体RolePower</param>
        /// <returns>返回插入是否成功</returns>
        public int Insert(TransactionManager p_trans, Shop.Model.RolePower entity)
        {
            // Runs the same insert as the plain overload, but on p_trans.Trans. The row is kept
            // only if the caller later commits that transaction, and a rollback removes it.
            int iRes = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into shop_rolePower(");
            strSql.Append("roleID,powerID,isPrivilege");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@roleID,@powerID,@isPrivilege)");
            SqlParameter[] parameters = {
					new SqlParameter("@roleID", SqlDbType.VarChar),
					new SqlParameter("@powerID", SqlDbType.VarChar),
					new SqlParameter("@isPrivilege", SqlDbType.Bit)};
            parameters[0].Value = entity.RoleID;
            parameters[1].Value = entity.PowerID;
            parameters[2].Value = entity.IsPrivilege;

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                // Passing the transaction together with CommandType.Text makes the command run on
                // the connection that p_trans owns. Running it on a separate connection would
                // leave it outside the caller's commit or rollback.
                iRes = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
            }
            catch (System.Exception e)
            {
                string sLog = string.Empty;
                sLog = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sLog);
            }
            return iRes;
        }

        /// <summary>
        /// 事务方式：插入数据集合
        /// </summary>
        /// <param name="p_trans">事务管理类对象</param>
        /// <param name="entityList">实体集合</param>
        /// <returns>插入是否成功</returns>
        public int Insert(TransactionManager p_trans, List<Shop.Model.RolePower> entityList)
        {
            // Every insert shares p_trans. If the third entity fails, the caller can roll back and
            // undo the first two as well. This method itself never commits or rolls back, so
            // transaction control stays with the caller.
            int iRet = 0;
            StringBuilder strSql;
            SqlParameter[] parameters;
            foreach (RolePower entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("insert into shop_rolePower(");
                strSql.Append("roleID,powerID,isPrivilege");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@roleID,@powerID,@isPrivilege)");
                parameters = new SqlParameter[]{
						new SqlParameter("@roleID", SqlDbType.VarChar),
						new SqlParameter("@powerID", SqlDbType.VarChar),
						new SqlParameter("@isPrivilege", SqlDbType.Bit)};
                parameters[0].Value = entity.RoleID;
                parameters[1].Value = entity.PowerID;
                parameters[2].Value = entity.IsPrivilege;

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
                    iRet += 1;
                }
                catch (System.Exception e)
                {
                    string sLog = string.Empty;
                    sLog = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(sLog);
                }
            }

            return iRet;
        }

		/// <summary>
		/// Overwrites all three data columns of the row whose GUIDCode equals entity.GUIDCode, and
		/// returns the affected-row count: 1 when the key exists, 0 when it does not. No field is
		/// skipped, so a null RoleID becomes NULL in the table rather than keeping the old value.
		/// </summary>
		public int Update(Shop.Model.RolePower entity)
		{
		
        int iRes = 0;
		    StringBuilder strSql=new StringBuilder();
			strSql.Append("update  shop_rolePower set ");
			strSql.Append("roleID=@roleID,");
			strSql.Append("powerID=@powerID,");
			strSql.Append("isPrivilege=@isPrivilege");			
			strSql.Append(" where GUIDCode=@GUIDCode ");			
            // GUIDCode comes first in this array but last in the SQL text. This works because
            // SqlClient matches parameters by their @ names, not by position; the indexed
            // assignments below must still follow the array order.
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@roleID", SqlDbType.VarChar),
					new SqlParameter("@powerID", SqlDbType.VarChar),
					new SqlParameter("@isPrivilege", SqlDbType.Bit)};
			parameters[0].Value = entity.GUIDCode;
			parameters[1].Value = entity.RoleID;
			parameters[2].Value = entity.PowerID;
			parameters[3].Value = entity.IsPrivilege;

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                iRes = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (System.Exception e)
            {
                string sLog = string.Empty;
                sLog = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sLog);
            }
		    return iRes;
		}

		/// <summary>
		/// Counts statements executed, not rows changed. An entity whose GUIDCode matches no row
		/// still adds 1, so a list of two entities where one key is unknown returns 2 even though
		/// only one row changed.
		/// </summary>
		public int Update(List<Shop.Model.RolePower> entityList)
		{
		    int iRet = 0;
		    StringBuilder strSql;
			SqlParameter[] parameters;
		    foreach(RolePower entity in entityList)
		    {
						strSql=new StringBuilder();
						strSql.Append("update  shop_rolePower set ");
						strSql.Append("roleID=@roleID,");
						strSql.Append("powerID=@powerID,");
						strSql.Append("isPrivilege=@isPrivilege");			
						strSql.Append(" where GUIDCode=@GUIDCode ");			
						parameters = new SqlParameter[]{
								new SqlParameter("@GUIDCode", SqlDbType.Decimal),
								new SqlParameter("@roleID", SqlDbType.VarChar),
								new SqlParameter("@powerID", SqlDbType.VarChar),
								new SqlParameter("@isPrivilege", SqlDbType.Bit)};
						parameters[0].Value = entity.GUIDCode;
						parameters[1].Value = entity.RoleID;
						parameters[2].Value = entity.PowerID;
						parameters[3].Value = entity.IsPrivilege;		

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
                    iRet += 1;
                }
                catch (System.Exception e)
                {
                    string sLog = string.Empty;
                    sLog = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(sLog);
                }
		    }
		    return iRet;
		}

        /// <summary>
        /// 事务方式：更新实体
        /// </summary>
        /// <param name="p_trans">事务管理类</param>
        /// <param name="entity">实体RolePower</param>
        /// <returns>返回影响数</returns>
        public int Update(TransactionManager p_trans, Shop.Model.RolePower entity)
        {

            // Runs the same single-row update on p_trans.Trans. The change becomes permanent only
            // if the caller commits, and it is discarded on rollback.
            int iRes = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  shop_rolePower set ");
            strSql.Append("roleID=@roleID,");
            strSql.Append("powerID=@powerID,");
            strSql.Append("isPrivilege=@isPrivilege");
            strSql.Append(" where GUIDCode=@GUIDCode ");
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@roleID", SqlDbType.VarChar),
					new SqlParameter("@powerID", SqlDbType.VarChar),
					new SqlParameter("@isPrivilege", SqlDbType.Bit)};
            parameters[0].Value = entity.GUIDCode;
            parameters[1].Value = entity.RoleID;
            parameters[2].Value = entity.PowerID;
            parameters[3].Value = entity.IsPrivilege;

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                // The update runs on the transaction's connection, so a row this transaction
                // inserted earlier and has not yet committed can already be updated here.
                iRes = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
            }
            catch (System.Exception e)
            {
                string sLog = string.Empty;
                sLog = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sLog);
            }
            return iRes;
        }

        /// <summary>
        /// 事务方式：更新数据集合
        /// </summary>
        /// <param name="p_trans">事务管理类对象</param>
        /// <param name="entityList">实体集合</param>
        /// <returns>返回影响是否成功</returns>
        public int Update(TransactionManager p_trans, List<Shop.Model.RolePower> entityList)
        {
            // Updates each entity inside p_trans and counts completed statements. The first
            // failure stops the loop and throws, which leaves the caller free to roll back the
            // updates already made in the same transaction.
            int iRet = 0;
            StringBuilder strSql;
            SqlParameter[] parameters;
            foreach (RolePower entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("update  shop_rolePower set ");
                strSql.Append("roleID=@roleID,");
                strSql.Append("powerID=@powerID,");
                strSql.Append("isPrivilege=@isPrivilege");
                strSql.Append(" where GUIDCode=@GUIDCode ");
                parameters = new SqlParameter[]{
								new SqlParameter("@GUIDCode", SqlDbType.Decimal),
								new SqlParameter("@roleID", SqlDbType.VarChar),
								new SqlParameter("@powerID", SqlDbType.VarChar),
								new SqlParameter("@isPrivilege", SqlDbType.Bit)};
                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.RoleID;
                parameters[2].Value = entity.PowerID;
                parameters[3].Value = entity.IsPrivilege;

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
                    iRet += 1;
                }
                catch (System.Exception e)
                {
                    string sLog = string.Empty;
                    sLog = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(sLog);
                }
            }
            return iRet;
        }

		/// <summary>
		/// Deletes by key only: RoleID, PowerID and IsPrivilege of the entity are ignored. Returns
		/// 1 when the row existed and 0 when no row had that GUIDCode.
		/// </summary>
		public int Delete(Shop.Model.RolePower entity)
		{
		   int iRet = 0;

		   StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_rolePower ");		
			strSql.Append(" where GUIDCode= @GUIDCode ");		
			// This constructor takes the SQL type from the runtime type of the value, so the
			// decimal key needs no explicit SqlDbType.
			SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", entity.GUIDCode)			};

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
            catch (System.Exception e)
            {
                string sLog = string.Empty;
                sLog = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sLog);
            }
		    return iRet;
		}

		/// <summary>
		/// The key arrives as text, so the parameter is typed as a string and the server converts
		/// it when comparing with GUIDCode. A null key becomes DBNull, and under the default
		/// ANSI_NULLS setting GUIDCode = NULL matches no row, so 0 is returned.
		/// </summary>
		public int Delete(string p_strKey)
		{
		    int iRet = 0;
		    StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_rolePower ");		
			strSql.Append(" where GUIDCode= @GUIDCode ");		
			SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", p_strKey)			};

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
            catch (System.Exception e)
            {
                string sLog = string.Empty;
                sLog = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sLog);
            }
		    return iRet;
		}

		public int Delete(string p_strWhere,params SqlParameter[] parameters)
		{
		    int iRet = 0;
		    StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_rolePower ");		
			strSql.Append(" where " + p_strWhere);
			
            // An explicit null array from the caller skips the DBNull pass. A call with no
            // trailing arguments arrives as an empty array instead, so the loop simply runs zero
            // times.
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
                iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (System.Exception e)
            {
                string sLog = string.Empty;
                sLog = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sLog);
            }
		    return iRet;
		}

        /// <summary>
        /// 事务方式：根据实体删除数据表
        /// </summary>
        /// <param name="p_trans">事务管理类对象</param>
        /// <param name="entity">实体名称RolePower</param>
        /// <returns>返回影响受影响行数</returns>
        public int Delete(TransactionManager p_trans, Shop.Model.RolePower entity)
        {
            // Deletes by entity.GUIDCode on p_trans.Trans. The row stays deleted only if the
            // caller commits, and a rollback restores it.
            int iRes = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_rolePower ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", entity.GUIDCode)			};

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                iRes = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
            }
            catch (System.Exception e)
            {
                string sLog = string.Empty;
                sLog = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sLog);
            }
            return iRes;
        }

        /// <summary>
        /// 事务方式：根据主键删除数据表
        /// </summary>
        /// <param name="p_trans">事务管理类对象</param>
        /// <param name="p_strKey">主键</param>
        /// <returns>返回影响受影响行数</returns>
        public int Delete(TransactionManager p_trans, string p_strKey)
        {
            // Deletes by a textual key inside the transaction. The same string-to-decimal
            // comparison applies as in the plain key overload, and a null key also matches no row.
            int iRes = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_rolePower ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", p_strKey)			};

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }

            try
            {
                iRes = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
            }
            catch (System.Exception e)
            {
                string sLog = string.Empty;
                sLog = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sLog);
            }
            return iRes;
        }

        /// <summary>
        /// 事务方式：根据过滤器删除数据表
        /// </summary>
        /// <param name="p_trans">事务管理类对象</param>
        /// <param name="p_strWhere">过滤器</param>
        /// <param name="parameters">参数</param>
        /// <returns>返回影响受影响行数</returns>
        public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
            // The filter deletes any number of rows in one statement inside p_trans. The return
            // value is the total affected, so a filter matching five rows returns 5, and the
            // caller can still roll them all back.
            int iRes = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_rolePower ");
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
                iRes = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
            }
            catch (System.Exception e)
            {
                string sLog = string.Empty;
                sLog = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sLog);
            }
            return iRes;
        }

		/// <summary>
		/// Deletes each entity by its key as a separate statement and counts completed statements.
		/// An entity whose key is already gone still counts as 1. A failure stops the loop after
		/// the earlier deletes have already run.
		/// </summary>
		public int Delete(List<Shop.Model.RolePower> entityList)
		{
			int iRet = 0;
			foreach(RolePower entity in entityList)
			{
				StringBuilder strSql=new StringBuilder();
				strSql.Append("delete  shop_rolePower ");
				strSql.Append(" where GUIDCode= @GUIDCode ");					SqlParameter[] parameters = {
						new SqlParameter("@GUIDCode", entity.GUIDCode)				};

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
                    iRet += 1;
                }
                catch (System.Exception e)
                {
                    string sLog = string.Empty;
                    sLog = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(sLog);
                }
			}
			return iRet;
		}

		    
        /// <summary>
        /// 事务方式：删除数据集合
        /// </summary>
        /// <param name="p_trans">事务管理类</param>
        /// <param name="entityList">实体集合</param>
        /// <returns>返回影响是否成功</returns>
        public int Delete(TransactionManager p_trans, List<Shop.Model.RolePower> entityList)
        {
            // Deletes the listed entities one at a time inside p_trans, so all of them can be
            // restored by a rollback. The count is the number of statements run, not the number of
            // rows actually removed.
            int iRet = 0;
            foreach (RolePower entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_rolePower ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                SqlParameter[] parameters = {
						new SqlParameter("@GUIDCode", entity.GUIDCode)				};

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                
                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
                    iRet += 1;
                }
                catch (System.Exception e)
                {
                    string sLog = string.Empty;
                    sLog = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(sLog);
                }
            }
            return iRet;
        }

		
		/// <summary>
		/// Removes every row of shop_rolePower, because the statement has no where clause, and
		/// returns how many rows were removed. The null parameter argument tells SqlHelper that no
		/// parameters are attached.
		/// </summary>
		public int Clear()
		{
		    int iRet = 0;
		    StringBuilder strSql=new StringBuilder();
			strSql.Append("delete shop_rolePower ");			
				
            try
            {
                iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(),null);
            }
            catch (System.Exception e)
            {
                string sLog = string.Empty;
                sLog = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sLog);
            }
		    return iRet;
		}

        /// <summary>
        /// 事务方式：清空表
        /// </summary>
        /// <param name="p_trans">事务管理类对象</param>
        /// <returns>影响记录数</returns>
        public int Clear(TransactionManager p_trans)
        {
            // Empties the table inside p_trans. Until the caller commits, a rollback brings back
            // every removed row.
            int iRet = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_rolePower ");

            try
            {
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),null);
            }
            catch (System.Exception e)
            {
                string sLog = string.Empty;
                sLog = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sLog);
            }
            return iRet;
        }

        /// <summary>
        /// 填充实体对象
        /// </summary>
        /// <param name="entity">实体名称RolePower</param>
        /// <param name="rd">数据结果集</param>
        public void FillEntity(Shop.Model.RolePower entity,SqlDataReader rd)
        {
            // Moves to the first row without checking the result, so the caller must first make
            // sure rows exist, as Find does through HasRows. Only that first row is copied, and
            // any further rows are left unread.
            rd.Read();
            // Columns are read by position 0 to 3, in the order GUIDCode, roleID, powerID,
            // isPrivilege of the select list in Find; changing that list's order would mix up the
            // fields. Database NULLs become 0, an empty string or false.
            entity.GUIDCode = rd[0] == DBNull.Value ? (decimal)0 : rd.GetDecimal(0);
            // Trimming strips padding, so a stored "admin   " comes back as "admin". A caller
            // comparing IDs therefore sees trimmed values even when the column holds padded text.
            entity.RoleID = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
            entity.PowerID = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
            entity.IsPrivilege = rd[3] == DBNull.Value ? false : rd.GetBoolean(3);

        }
        /// <summary>
        /// 填充实体对象集合
        /// </summary>
        /// <param name="entityList">实体集合RolePower</param>
        /// <param name="rd">数据结果集</param>
        public void FillEntity(List<Shop.Model.RolePower> entityList, SqlDataReader rd)
        {
            // Reads rows until the reader is exhausted, so every remaining row in the result
            // becomes one entity. An empty result adds nothing.
            while (rd.Read())
            {
                // A new RolePower is created for each row, so the list holds distinct objects
                // rather than one object overwritten repeatedly.
                RolePower entity = new RolePower();
    			entity.GUIDCode = rd[0] == DBNull.Value ? (decimal)0 : rd.GetDecimal(0);
    			entity.RoleID = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
    			entity.PowerID = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
    			entity.IsPrivilege = rd[3] == DBNull.Value ? false : rd.GetBoolean(3);

    			// Rows are appended after whatever the list already holds. The list is never
    			// cleared, so calling twice with the same list and the same query doubles its
    			// contents.
    			entityList.Add(entity);
            }
        }

        /// <summary>
        /// 数据库查询填充实体对象
        /// </summary>
        /// <param name="entity">实体名称RolePower</param>
        /// <param name="p_strWhere">过滤条件</param>
        /// <param name="parameters">参数</param>
        public void Find(Shop.Model.RolePower entity,string p_strWhere, params SqlParameter[] parameters)
        {
            // Fills the caller's existing entity from the first matching row, so the caller's
            // object is changed only when at least one row matches. If the filter matches several
            // rows, the one copied is the first in whatever order the server returns.
            SqlDataReader rd = null;
		    StringBuilder strSql=new StringBuilder();
			strSql.Append("select GUIDCode,roleID,powerID,isPrivilege");			
			strSql.Append(" from shop_rolePower");
			// Only an exact empty string drops the where clause and reads the whole table. Any
			// other text, which must be a valid condition, is appended after "where".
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

            try
            {
                // The reader stays open while FillEntity copies values out of it. The HasRows test
                // guarantees that the unchecked Read inside FillEntity lands on a real row.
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
            catch (System.Exception e)
            {
                entity = null;
                string sLog = string.Empty;
                sLog = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sLog);
            }
            finally
            {
                // The finally block closes the reader on the success path, the no-row path and the
                // exception path alike, so a failed query does not leave an open reader behind.
                if (rd != null)
                {
            	    rd.Close();
                }
            }
            
		}

		/// <summary>
		/// Appends every row matching p_strWhere to entityList, optionally sorted by p_strOrderBy,
		/// for example "roleID desc". Passing empty strings for both returns the whole table in
		/// server order.
		/// </summary>
		public void Find(List<Shop.Model.RolePower> entityList,string p_strWhere,string p_strOrderBy, params SqlParameter[] parameters)
		{

            SqlDataReader rd = null;			
		    StringBuilder strSql=new StringBuilder();
			strSql.Append("select GUIDCode,roleID,powerID,isPrivilege");			
			strSql.Append(" from shop_rolePower");
			if(p_strWhere!="")
			{
			    strSql.Append(" where "+p_strWhere);
			}
            // The ordering text is appended verbatim after "order by", so it may list several
            // columns, such as "roleID, powerID desc".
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
                    FillEntity(entityList, rd);
                }
            }
            catch (System.Exception e)
            {
                string sLog = string.Empty;
                sLog = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sLog);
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
        /// 事务方式：数据库查询填充实体对象
        /// </summary>
        /// <param name="p_trans">事务管理类</param>
        /// <param name="entity">实体名称RolePower</param>
        /// <param name="p_strWhere">过滤条件</param>
        /// <param name="parameters">参数</param>
        public void Find(TransactionManager p_trans,Shop.Model.RolePower entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Runs the single-entity lookup on p_trans.Trans, so it sees rows the transaction has
            // written but not yet committed.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,roleID,powerID,isPrivilege");
            strSql.Append(" from shop_rolePower");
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
                // While this reader is open, the transaction's connection cannot run another
                // command unless multiple active result sets are enabled. For that reason the
                // reader is consumed and closed before the method returns.
                rd = SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
                if (rd == null || !rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    FillEntity(entity, rd);
                }
            }
            catch (System.Exception e)
            {
                string sLog = string.Empty;
                sLog = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sLog);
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
        /// 事务方式：数据库查询填充实体对象集合
        /// </summary>
        /// <param name="p_trans">事务管理类</param>
        /// <param name="entityList">实体集合</param>
        /// <param name="p_strWhere">过滤条件</param>
        /// <param name="p_strOrderBy">排序条件</param>
        /// <param name="parameters">参数</param>
        public void Find(TransactionManager p_trans, List<Shop.Model.RolePower> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Appends matching rows to entityList using the transaction's connection, with the
            // same filter and ordering rules as the plain list overload, and closes the reader
            // before returning.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,roleID,powerID,isPrivilege");
            strSql.Append(" from shop_rolePower");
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
                rd = SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
                if (rd == null || !rd.HasRows)
                {
                    entityList = null;
                }
                else
                {
                    FillEntity(entityList, rd);
                }
            }
            catch (System.Exception e)
            {
                string sLog = string.Empty;
                sLog = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sLog);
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
        /// 查询获得数据列表（非分页方式）
        /// </summary>
        /// <param name="p_dt">数据表</param>
        /// <param name="p_strWhere">过滤条件</param>
        /// <param name="p_strOrderBy">排序条件</param>
         /// <param name="parameters">参数</param>
        public void GetDataTable(DataTable p_dt,string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Unlike Find, this method treats both null and empty strings as "no filter" and "no
            // ordering". The rows are loaded through SqlHelper into the DataTable the caller
            // supplies, with columns named after the select list.
            string strSql = string.Empty;
            strSql = "select GUIDCode,roleID,powerID,isPrivilege from shop_rolePower";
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
                SqlHelper.FillDataTable(strSql,p_dt, parameters);
            }
            catch (System.Exception e)
            {
                string sLog = string.Empty;
                sLog = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sLog);
            }

          }

	
    /// <summary>
        /// 分页查询数据库 集合
    /// </summary>
     /// <param name="p_strTableName">表名称</param>
     /// <param name="p_strFields">字段</param>
     /// <param name="p_strKey">主键字段名称，作为计数用</param>     
     /// <param name="p_strWhere">过滤器</param>
     /// <param name="p_iCurrentPage">当前页</param>
     /// <param name="p_iPageSize">页面容量</param>
     /// <param name="p_dt">数据表</param>
     /// <param name="p_iTotalRows">影响行数</param>
    public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
    {
        // Hands every argument straight to SqlHelper.FillPageDataTable, so the table, fields and
        // key may belong to any table, not just shop_rolePower. The total row count comes back
        // through p_iTotalRows.
        p_iTotalRows = 0;
        try
        {
            SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
        }
        catch (System.Exception ex)
        {
            p_iTotalRows = 0;
            string sLog = string.Empty;
            sLog = "异常信息：" + ex.Message;
            throw new DALException(sLog);
        }
    }

		/// <summary>
        /// 分页查询数据库
		/// </summary>
        ///<param name="p_iPageSize">页面记录行数</param>
        ///<param name="p_iCurPage">当前页面</param>
        ///<param name="p_iTotalRows">总记录行数</param>
        ///<param name="p_strOrder">排序字段</param>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            // Returns one page of shop_rolePower rows plus the total number of matching rows.
            string strSql = string.Empty;
            string strSqlCount = string.Empty;
            int iStart = 0;
            DataTable dtTemp = new DataTable();
            // Converts a 1-based page number into a 0-based row offset. For example, page 3 with
            // 20 rows per page gives (3-1)*20 = 40, so the page holds rows 41 to 60; page 1 starts
            // at offset 0.
            iStart = (p_iCurPage - 1) * p_iPageSize;
            strSql = "select GUIDCode,roleID,powerID,isPrivilege";

            strSql += " from shop_rolePower";
            // The count query reuses the same filter but no ordering, so the total reflects every
            // row the filter matches regardless of which page was fetched.
            strSqlCount = "select count(1) ";

            strSqlCount += " from shop_rolePower ";
            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql = strSql + " where " + p_strWhere;
                // The same p_strWhere text goes into both queries, so the total is consistent with
                // the pages only when the filter is literal SQL.
                strSqlCount = strSqlCount + " where " + p_strWhere;
            }
            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by " + p_strOrder;
            }

            // No parameters are attached, so p_strWhere cannot use @names. Any values in the
            // filter must be written into the text itself.
            SqlParameter[] parameters = null;

            try
            {
                // SqlHelper receives the full ordered select along with the offset and page size,
                // and it returns the table for that page.
                dtTemp = SqlHelper.FillPageDataTable(strSql, iStart, p_iPageSize, parameters);
            }
            catch (System.Exception e)
            {
                dtTemp = null;
                string sLog = string.Empty;
                sLog = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sLog);
            }

            // The count runs after the page query and outside the try block, so a failure here
            // reaches the caller as the original exception rather than a DALException. A null
            // scalar becomes 0 before the cast.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strSqlCount) ?? 0);
            return dtTemp;
        }

       /// <summary>
        /// 执行SELECT SQL语句，然后填充数据表
	   /// </summary>
       /// <param name="p_strSql">SQL语句</param>
	   /// <param name="parameters">参数</param>
	   public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
	   {
	       // Runs any select text the caller supplies, not only one against shop_rolePower, and
	       // returns a new DataTable on every call. If the query returns no rows, the table comes
	       // back empty.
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
                SqlHelper.FillDataTable(p_strSql, dt, parameters);
            }
            catch (System.Exception e)
            {
                string sLog = string.Empty;
                sLog = "异常信息:" + e.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(sLog);
            }

            return dt;
	   }

        /// <summary>
        /// 事务方式：执行SELECT SQL语句，然后填充数据表
        /// </summary>
        /// <param name="p_trans">事务管理类</param>
        /// <param name="p_strSql">SQL语句</param>
        /// <param name="parameters">参数</param>
        public DataTable FillDataTable(TransactionManager p_trans,string p_strSql, params SqlParameter[] parameters)
        {
            // Runs the caller's select on p_trans.Trans and returns a new DataTable. Because it
            // runs on the transaction, the results include that transaction's uncommitted changes.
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
                SqlHelper.FillDataTable(p_trans.Trans,CommandType.Text,p_strSql, dt, parameters);
            }
            catch (System.Exception e)
            {
                string sLog = string.Empty;
                sLog = "异常信息:" + e.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(sLog);
            }

            return dt;
        }

		/// <summary>
		/// 执行SQL 语句，返回影响的记录数。
		/// </summary>
		/// <param name="cmdText">SQL语句</param>
		/// <returns>影响的记录数</returns>
		public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
		{
		   
            // Runs arbitrary caller SQL with the same DBNull handling and error wrapping as the
            // table-specific methods. It returns whatever affected-row count SqlHelper reports.
            int iRet = 0;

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
                iRet = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (System.Exception e)
            {
                string sLog = string.Empty;
                sLog = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(sLog);
            }
		   
		    return iRet;
		}

        /// <summary>
        /// 事务方式：执行SQL 语句，返回影响的记录数。
        /// </summary>
		/// <param name="p_trans">事务类对象</param>
        /// <param name="cmdText">SQL语句</param>
        /// <returns>影响的记录数</returns>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {

            // Runs arbitrary SQL inside p_trans, so mixed statements such as inserts into other
            // tables can join the same commit or rollback as this class's own methods.
            int iRet = 0;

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
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, cmdText, parameters);
            }
            catch (System.Exception e)
            {
                string sLog = string.Empty;
                sLog = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(sLog);
            }

            return iRet;
        }
        
        /// <summary> 
        /// 执行一条SQL语句,返回第一行第一列
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="parameters">参数</param>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
		{

            // Returns the first column of the first row exactly as SqlHelper provides it. The
            // caller must unbox or convert the result and handle a null or DBNull result itself.
            object objRet = null;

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
                objRet = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (System.Exception e)
            {
                string sLog = string.Empty;
                sLog = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(sLog);
            }

            return objRet;
		}

        /// <summary>
        /// 事务方式：执行一条SQL语句,返回第一行第一列
        /// </summary>
		/// <param name="p_trans">事务管理类对象</param>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="parameters">参数</param>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {

            // Runs the scalar query on the transaction's connection, so a count taken here
            // includes rows the transaction has inserted but not yet committed.
            object objRet = null;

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
                objRet = SqlHelper.ExecuteScalar(p_trans.Trans,CommandType.Text, cmdText, parameters);
            }
            catch (System.Exception e)
            {
                string sLog = string.Empty;
                sLog = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(sLog);
            }

            return objRet;
        }
    
        /// <summary>
        /// 判断记录是否存在
        /// </summary>
		/// <param name="strWhere">过滤条件</param>
        public Boolean IsExist(string strWhere, params SqlParameter[] parameters)
        {
            // Counts the matching rows and reports whether there is at least one: three matches
            // give true, and zero gives false. A null or empty filter counts the whole table, so
            // the result is true whenever the table has any row.
            Boolean bRet = false;
            int cmdresult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from shop_rolePower");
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
                // count(1) returns an SQL int, which arrives boxed as Int32, so this unboxing cast
                // matches. A query returning bigint, such as count_big, would fail the cast and
                // surface as a DALException.
                cmdresult = (int)(SqlHelper.ExecuteScalar(strSql.ToString(), parameters));
                if (cmdresult > 0)
                {
                    bRet = true;
                }
                else
                {
                    bRet = false;
                }
            }
            catch (Exception e)
            {
                string sLog = string.Empty;
                sLog = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sLog);
            }
            return bRet;
        }

        /// <summary>
        /// 事务方式：判断记录是否存在
        /// </summary>
		/// <param name="p_trans">事务管理类对象</param>
		/// <param name="strWhere">过滤条件</param>
        public Boolean IsExist(TransactionManager p_trans,string strWhere, params SqlParameter[] parameters)
        {
            // Performs the same existence check inside p_trans, but takes an exclusive lock on the
            // whole table.
            Boolean bRet = false;
            int cmdresult = 0;
            StringBuilder strSql = new StringBuilder();
            // The TABLOCKX hint takes an exclusive lock on the whole table and holds it until
            // p_trans commits or rolls back. Other sessions can neither read nor write
            // shop_rolePower meanwhile, so no matching row can appear between this check and a
            // later insert in the same transaction.
            strSql.Append("select count(1) from shop_rolePower WITH (TABLOCKX)");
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
                cmdresult = (int)(SqlHelper.ExecuteScalar(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters));
                if (cmdresult > 0)
                {
                    bRet = true;
                }
                else
                {
                    bRet = false;
                }
            }
            catch (Exception e)
            {
                string sLog = string.Empty;
                sLog = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sLog);
            }
            return bRet;
        }
		#endregion		
	}
}
