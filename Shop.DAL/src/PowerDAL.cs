/*
 * Gives the shop_power table create, read, update and delete operations, plus raw SQL helpers, all
 * built on the static SqlHelper. Most operations come in pairs: one runs on its own, and one takes
 * a TransactionManager and runs on p_trans.Trans, leaving commit and rollback to the caller. Every
 * method first turns null SqlParameter values into DBNull.Value. It then runs its SQL through
 * SqlHelper and rethrows any failure as a DALException whose message holds the original error text
 * and the SQL. The Find methods read rows through FillEntity, which maps the six columns by
 * position, so each select list must keep the order powerID, powerName, parentID, menuID, relWeb,
 * orderIndex. Caller-supplied where and order-by text is pasted into the SQL unchanged; only
 * values passed as SqlParameter objects are bound.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Shop.IDAL;
using Common.Utility;
using Shop.Model;
namespace Shop.DAL
{
	/// <summary>
	/// 数据访问类:Power
	/// </summary>
	public class PowerDAL:IPower
	{
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Insert(Shop.Model.Power entity)
		{
            // Stays 0 only if the call throws, and then it is never returned, so a 0 from this
            // method means the statement ran but touched no rows.
            int result = 0;
			StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into shop_power(");
            // The column list and the VALUES list must stay in the same order; the names after @
            // must also match the SqlParameter names below, which bind by name rather than by
            // position.
            strSql.Append("powerID,powerName,parentID,menuID,relWeb,orderIndex");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@powerID,@powerName,@parentID,@menuID,@relWeb,@orderIndex)");
			// Types are given explicitly, with no sizes, so the provider sizes each value from its
			// content; only powerName is sent as NVarChar, so the other string columns go as
			// non-Unicode VarChar.
			SqlParameter[] parameters = {
					new SqlParameter("@powerID", SqlDbType.VarChar),
					new SqlParameter("@powerName", SqlDbType.NVarChar),
					new SqlParameter("@parentID", SqlDbType.VarChar),
					new SqlParameter("@menuID", SqlDbType.VarChar),
					new SqlParameter("@relWeb", SqlDbType.VarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int)};
            // Index positions follow the array above, not the SQL text, so adding a column means
            // changing the SQL, the array and these assignments together.
            parameters[0].Value = entity.PowerID;
            parameters[1].Value = entity.PowerName;
            parameters[2].Value = entity.ParentID;
            parameters[3].Value = entity.MenuID;
            parameters[4].Value = entity.RelWeb;
            parameters[5].Value = entity.OrderIndex;
            
            // ADO.NET treats a parameter whose Value is null as not supplied at all and the
            // command then fails, whereas DBNull.Value sends SQL NULL, so a null string property
            // is stored as NULL.
            foreach (SqlParameter paramter in parameters)
            {
                if (paramter.Value == null) { paramter.Value = DBNull.Value; }
            }
			try
			{
                  // The count returned by SqlHelper.ExecuteNonQuery is passed straight back to the
                  // caller.
                  result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
			catch(Exception ex)
			{
                  string errorMsg = string.Empty;
                  // Only ex.Message and the SQL text reach the DALException; the parameter values
                  // are not part of the message.
                  errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                  throw new DALException(errorMsg);
			}
			return result;
		}
        /// <summary>
		/// 批量增加多条数据
		/// </summary>
		public int Insert(List<Power> entityList)
        {
            // Counts statements that ran without throwing, not rows affected as reported by the
            // server.
            int result = 0;
            // Each entity becomes its own INSERT statement and round trip; an empty list runs
            // nothing and returns 0.
            foreach (Power entity in entityList)
            {
                // The SQL and a fresh parameter array are rebuilt per entity, so no parameter
                // object is shared between two commands.
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_power(");
                strSql.Append("powerID,powerName,parentID,menuID,relWeb,orderIndex");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@powerID,@powerName,@parentID,@menuID,@relWeb,@orderIndex)");
                SqlParameter[] parameters = {
					new SqlParameter("@powerID", SqlDbType.VarChar),
					new SqlParameter("@powerName", SqlDbType.NVarChar),
					new SqlParameter("@parentID", SqlDbType.VarChar),
					new SqlParameter("@menuID", SqlDbType.VarChar),
					new SqlParameter("@relWeb", SqlDbType.VarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int)};
                parameters[0].Value = entity.PowerID;
                parameters[1].Value = entity.PowerName;
                parameters[2].Value = entity.ParentID;
                parameters[3].Value = entity.MenuID;
                parameters[4].Value = entity.RelWeb;
                parameters[5].Value = entity.OrderIndex;

                foreach (SqlParameter paramter in parameters)
                {
                    if (paramter.Value == null) { paramter.Value = DBNull.Value; }
                }
                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    // Reached only after the call returns normally. For three entities where the
                    // second insert fails, the first row has already been written, nothing here
                    // undoes it, and the DALException replaces the count.
                    ++result;
                }
                catch (Exception ex)
                {
                    string errorMsg = string.Empty;
                    errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(errorMsg);
                }
            }
			return result;
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Insert(TransactionManager p_trans,Shop.Model.Power entity)
		{
            // Same insert as the plain overload, but run inside the caller's transaction. The
            // caller must commit or roll back p_trans; nothing in this class does.
            int result = 0;
			StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into shop_power(");
            strSql.Append("powerID,powerName,parentID,menuID,relWeb,orderIndex");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@powerID,@powerName,@parentID,@menuID,@relWeb,@orderIndex)");
			SqlParameter[] parameters = {
					new SqlParameter("@powerID", SqlDbType.VarChar),
					new SqlParameter("@powerName", SqlDbType.NVarChar),
					new SqlParameter("@parentID", SqlDbType.VarChar),
					new SqlParameter("@menuID", SqlDbType.VarChar),
					new SqlParameter("@relWeb", SqlDbType.VarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int)};
            parameters[0].Value = entity.PowerID;
            parameters[1].Value = entity.PowerName;
            parameters[2].Value = entity.ParentID;
            parameters[3].Value = entity.MenuID;
            parameters[4].Value = entity.RelWeb;
            parameters[5].Value = entity.OrderIndex;
            
            foreach (SqlParameter paramter in parameters)
            {
                if (paramter.Value == null) { paramter.Value = DBNull.Value; }
            }
			try
			{
                  // CommandType.Text tells SqlHelper that the string is SQL text rather than a
                  // stored procedure name.
                  result = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
            }
			catch(Exception ex)
			{
                  string errorMsg = string.Empty;
                  errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                  throw new DALException(errorMsg);
			}
			return result;
		}

        /// <summary>
		/// 批量增加多条数据
		/// </summary>
		public int Insert(TransactionManager p_trans, List<Power> entityList)
        {
            // Every insert joins the same transaction, so a rollback by the caller after a
            // DALException undoes the rows already written by this loop.
            int result = 0;
            foreach (Power entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_power(");
                strSql.Append("powerID,powerName,parentID,menuID,relWeb,orderIndex");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@powerID,@powerName,@parentID,@menuID,@relWeb,@orderIndex)");
                SqlParameter[] parameters = {
					new SqlParameter("@powerID", SqlDbType.VarChar),
					new SqlParameter("@powerName", SqlDbType.NVarChar),
					new SqlParameter("@parentID", SqlDbType.VarChar),
					new SqlParameter("@menuID", SqlDbType.VarChar),
					new SqlParameter("@relWeb", SqlDbType.VarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int)};
                parameters[0].Value = entity.PowerID;
                parameters[1].Value = entity.PowerName;
                parameters[2].Value = entity.ParentID;
                parameters[3].Value = entity.MenuID;
                parameters[4].Value = entity.RelWeb;
                parameters[5].Value = entity.OrderIndex;

                foreach (SqlParameter paramter in parameters)
                {
                    if (paramter.Value == null) { paramter.Value = DBNull.Value; }
                }
                try
                {
                    // The per-statement affected count is discarded; result only counts loop
                    // iterations that did not throw.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    ++result;
                }
                catch (Exception ex)
                {
                    string errorMsg = string.Empty;
                    errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(errorMsg);
                }
            }
            return result;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Shop.Model.Power entity)
		{
            int result = 0;
			StringBuilder strSql=new StringBuilder();
            // powerID is not in the SET list. It only locates the row, so an entity's key cannot
            // be changed through Update.
            strSql.Append("update  shop_power set ");
            strSql.Append("powerName=@powerName,");
            strSql.Append("parentID=@parentID,");
            strSql.Append("menuID=@menuID,");
            strSql.Append("relWeb=@relWeb,");
            strSql.Append("orderIndex=@orderIndex");
			// With no row matching the key, the statement still succeeds and the single-entity
			// overloads return 0.
			strSql.Append(" where powerID=@powerID ");
			SqlParameter[] parameters = {
					new SqlParameter("@powerID", SqlDbType.VarChar),
					new SqlParameter("@powerName", SqlDbType.NVarChar),
					new SqlParameter("@parentID", SqlDbType.VarChar),
					new SqlParameter("@menuID", SqlDbType.VarChar),
					new SqlParameter("@relWeb", SqlDbType.VarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int)};
            // @powerID sits at index 0 although it appears last in the SQL; binding is by name, so
            // the order here does not matter.
            parameters[0].Value = entity.PowerID;
            parameters[1].Value = entity.PowerName;
            parameters[2].Value = entity.ParentID;
            parameters[3].Value = entity.MenuID;
            parameters[4].Value = entity.RelWeb;
            parameters[5].Value = entity.OrderIndex;
            
			foreach (SqlParameter paramter in parameters)
            {
                if (paramter.Value == null) { paramter.Value = DBNull.Value; }
            }
			
			try
			{
                 // Normally 1 when the key exists and 0 when it does not, with the count coming
                 // from SqlHelper.ExecuteNonQuery.
                 result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
			catch(Exception ex)
			{
                 string errorMsg = string.Empty;
                 errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                 throw new DALException(errorMsg);
			}
			return result;
		}

        /// <summary>
		/// 更新多条数据
		/// </summary>
		public int Update(List<Power> entityList)
        {
            // Each entity is updated by its own statement. An entity whose key matches nothing
            // still adds 1 to result, so three entities always give 3 unless one throws.
            int result = 0;
            foreach (Power entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_power set ");
                strSql.Append("powerName=@powerName,");
                strSql.Append("parentID=@parentID,");
                strSql.Append("menuID=@menuID,");
                strSql.Append("relWeb=@relWeb,");
                strSql.Append("orderIndex=@orderIndex");
                strSql.Append(" where powerID=@powerID ");
                SqlParameter[] parameters = {
					new SqlParameter("@powerID", SqlDbType.VarChar),
					new SqlParameter("@powerName", SqlDbType.NVarChar),
					new SqlParameter("@parentID", SqlDbType.VarChar),
					new SqlParameter("@menuID", SqlDbType.VarChar),
					new SqlParameter("@relWeb", SqlDbType.VarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int)};
                parameters[0].Value = entity.PowerID;
                parameters[1].Value = entity.PowerName;
                parameters[2].Value = entity.ParentID;
                parameters[3].Value = entity.MenuID;
                parameters[4].Value = entity.RelWeb;
                parameters[5].Value = entity.OrderIndex;

                foreach (SqlParameter paramter in parameters)
                {
                    if (paramter.Value == null) { paramter.Value = DBNull.Value; }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    // Counts only that the statement ran, not that any row changed.
                    ++result;
                }
                catch (Exception ex)
                {
                    string errorMsg = string.Empty;
                    errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(errorMsg);
                }
            }
			return result;
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(TransactionManager p_trans,Shop.Model.Power entity)
		{
            // Transactional single update; the returned count lets the caller spot a missing key
            // and decide whether to roll back.
            int result = 0;
			StringBuilder strSql=new StringBuilder();
            strSql.Append("update  shop_power set ");
            strSql.Append("powerName=@powerName,");
            strSql.Append("parentID=@parentID,");
            strSql.Append("menuID=@menuID,");
            strSql.Append("relWeb=@relWeb,");
            strSql.Append("orderIndex=@orderIndex");
			strSql.Append(" where powerID=@powerID ");
			SqlParameter[] parameters = {
					new SqlParameter("@powerID", SqlDbType.VarChar),
					new SqlParameter("@powerName", SqlDbType.NVarChar),
					new SqlParameter("@parentID", SqlDbType.VarChar),
					new SqlParameter("@menuID", SqlDbType.VarChar),
					new SqlParameter("@relWeb", SqlDbType.VarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int)};
            parameters[0].Value = entity.PowerID;
            parameters[1].Value = entity.PowerName;
            parameters[2].Value = entity.ParentID;
            parameters[3].Value = entity.MenuID;
            parameters[4].Value = entity.RelWeb;
            parameters[5].Value = entity.OrderIndex;
            
			foreach (SqlParameter paramter in parameters)
            {
                if (paramter.Value == null) { paramter.Value = DBNull.Value; }
            }
			
			try
			{
                 // Runs on p_trans.Trans, so the row stays locked under the caller's transaction
                 // until it is committed or rolled back.
                 result = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
            }
			catch(Exception ex)
			{
                 string errorMsg = string.Empty;
                 errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                 throw new DALException(errorMsg);
			}
			return result;
		}

        /// <summary>
		/// 更新多条数据
		/// </summary>
		public int Update(TransactionManager p_trans, List<Power> entityList)
        {
            // All updates share the caller's transaction; a DALException partway leaves the
            // earlier updates pending in that transaction for the caller to roll back or commit.
            int result = 0;
            foreach (Power entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_power set ");
                strSql.Append("powerName=@powerName,");
                strSql.Append("parentID=@parentID,");
                strSql.Append("menuID=@menuID,");
                strSql.Append("relWeb=@relWeb,");
                strSql.Append("orderIndex=@orderIndex");
                strSql.Append(" where powerID=@powerID ");
                SqlParameter[] parameters = {
					new SqlParameter("@powerID", SqlDbType.VarChar),
					new SqlParameter("@powerName", SqlDbType.NVarChar),
					new SqlParameter("@parentID", SqlDbType.VarChar),
					new SqlParameter("@menuID", SqlDbType.VarChar),
					new SqlParameter("@relWeb", SqlDbType.VarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int)};
                parameters[0].Value = entity.PowerID;
                parameters[1].Value = entity.PowerName;
                parameters[2].Value = entity.ParentID;
                parameters[3].Value = entity.MenuID;
                parameters[4].Value = entity.RelWeb;
                parameters[5].Value = entity.OrderIndex;

                foreach (SqlParameter paramter in parameters)
                {
                    if (paramter.Value == null) { paramter.Value = DBNull.Value; }
                }

                try
                {
                    // As in the other batch loops, the affected count of each UPDATE is ignored.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    ++result;
                }
                catch (Exception ex)
                {
                    string errorMsg = string.Empty;
                    errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(errorMsg);
                }
            }
			return result;
		}


		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(Shop.Model.Power entity)
		{
            // Deletes by key only; no other property of the entity is used.
            int result = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_power ");
			strSql.Append(" where powerID= @powerID ");
            // This constructor infers the SQL type from the value, so a string key is sent as
            // NVarChar, unlike the explicit VarChar typing in Insert and Update.
            SqlParameter[] parameters = { 
                    new SqlParameter("@powerID", entity.PowerID)			
			};
			
			foreach (SqlParameter paramter in parameters)
            {
                if (paramter.Value == null) { paramter.Value = DBNull.Value; }
            }
			try
			{
                 // Returns 0 when no row has the key, and 1 when one row has it.
                 result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
			catch(Exception ex)
			{
                 string errorMsg = string.Empty;
                 errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                 throw new DALException(errorMsg);
			}
			return result;
		}
		
		/// <summary>
		/// 根据条件删除数据
		/// </summary>
		public int Delete(string p_strKey)
		{
            // Same delete as the entity overload, but with the key passed directly as a string.
            int result = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_power ");
			strSql.Append(" where powerID= @powerID ");
            // The key is bound as a parameter, so its text never becomes part of the SQL.
            SqlParameter[] parameters = { 
                    new SqlParameter("@powerID", p_strKey)			
			};
			
			foreach (SqlParameter paramter in parameters)
            {
                if (paramter.Value == null) { paramter.Value = DBNull.Value; }
            }
			try
			{
                 result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
			catch(Exception ex)
			{
                 string errorMsg = string.Empty;
                 errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                 throw new DALException(errorMsg);
			}
			return result;
		}
		/// <summary>
		/// 根据SQL语句条件删除数据
		/// </summary>
		public int Delete(string p_strWhere,params SqlParameter[] parameters)
		{
            // Deletes every row that matches a caller-written condition. An empty p_strWhere
            // leaves a bare "where" and the SQL fails with a DALException, so it does not empty
            // the table; Clear is the method that does that.
            int result = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_power ");
			// p_strWhere is appended as SQL text. Any values in it should be @ placeholders that
			// appear among the parameters passed in.
			strSql.Append(" where " +p_strWhere);
			
			// Parameters may be passed as a null array, so the null-to-DBNull pass is guarded; it
			// also changes the caller's SqlParameter objects in place.
			if (parameters != null)
			{
				foreach (SqlParameter paramter in parameters)
				{
					if (paramter.Value == null) { paramter.Value = DBNull.Value; }
				}
			}
			try
			{
                 // The parameters go on to SqlHelper unchanged, including a null array.
                 result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
			catch(Exception ex)
			{
                 string errorMsg = string.Empty;
                 errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                 throw new DALException(errorMsg);
			}
			return result;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(TransactionManager p_trans,Shop.Model.Power entity)
		{
            // Deletes inside the caller's transaction, so the row stays recoverable until p_trans
            // is committed.
            int result = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_power ");
			strSql.Append(" where powerID= @powerID ");
            SqlParameter[] parameters = { 
                    new SqlParameter("@powerID", entity.PowerID)			
			};
			
			foreach (SqlParameter paramter in parameters)
            {
                if (paramter.Value == null) { paramter.Value = DBNull.Value; }
            }
			try
			{
                 // The count reflects the pending delete inside the transaction, not a committed
                 // one.
                 result = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
            }
			catch(Exception ex)
			{
                 string errorMsg = string.Empty;
                 errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                 throw new DALException(errorMsg);
			}
			return result;
		}
		
		/// <summary>
		/// 根据条件删除数据
		/// </summary>
		public int Delete(TransactionManager p_trans,string p_strKey)
		{
            // Key-based delete that joins the caller's transaction.
            int result = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_power ");
			strSql.Append(" where powerID= @powerID ");
            SqlParameter[] parameters = { 
                    new SqlParameter("@powerID", p_strKey)			
			};
			
			foreach (SqlParameter paramter in parameters)
            {
                if (paramter.Value == null) { paramter.Value = DBNull.Value; }
            }
			try
			{
                 // Same statement and parameter as the non-transactional key overload.
                 result = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
            }
			catch(Exception ex)
			{
                 string errorMsg = string.Empty;
                 errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                 throw new DALException(errorMsg);
			}
			return result;
		}
		/// <summary>
		/// 根据SQL语句条件删除数据
		/// </summary>
		public int Delete(TransactionManager p_trans,string p_strWhere,params SqlParameter[] parameters)
		{
            // Condition-based delete inside a transaction; the same rules for p_strWhere and the
            // parameters apply as in the plain overload.
            int result = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_power ");
			strSql.Append(" where " +p_strWhere);
			
			if (parameters != null)
			{
				foreach (SqlParameter paramter in parameters)
				{
					if (paramter.Value == null) { paramter.Value = DBNull.Value; }
				}
			}
			try
			{
                 // Every row matching p_strWhere is deleted as one statement, and the returned
                 // count covers all of them.
                 result = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
            }
			catch(Exception ex)
			{
                 string errorMsg = string.Empty;
                 errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                 throw new DALException(errorMsg);
			}
			return result;
		}

        /// <summary>
		/// 批量删除数据
		/// </summary>
		public int Delete(List<Shop.Model.Power> entityList)
        {
            // Counts entities whose DELETE ran without throwing, whether or not a row existed for
            // that key.
            int result=0;
           
            foreach (Power entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_power ");
                strSql.Append(" where powerID= @powerID ");
                SqlParameter[] parameters = { 
                    new SqlParameter("@powerID", entity.PowerID)			
			};

                foreach (SqlParameter paramter in parameters)
                {
                    if (paramter.Value == null) { paramter.Value = DBNull.Value; }
                }
                try
                {
                    // Each delete runs on its own, so deletes that finished before a failure are
                    // not reversed by this method.
                    SqlHelper.ExecuteNonQuery( strSql.ToString(), parameters);
                    ++result;
                }
                catch (Exception ex)
                {
                    string errorMsg = string.Empty;
                    errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(errorMsg);
                }
            }
			

			return result;
		}

        /// <summary>
		/// 批量删除数据
		/// </summary>
		public int Delete(TransactionManager p_trans,List<Shop.Model.Power> entityList)
        {
            // Transactional batch delete: one statement per entity, all within p_trans.
            int result=0;
           
            foreach (Power entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_power ");
                strSql.Append(" where powerID= @powerID ");
                SqlParameter[] parameters = { 
                    new SqlParameter("@powerID", entity.PowerID)			
                };

                foreach (SqlParameter paramter in parameters)
                {
                    if (paramter.Value == null) { paramter.Value = DBNull.Value; }
                }
                try
                {
                    // On a failure the loop stops at this entity, and the DALException reaches the
                    // caller before any later entity is tried.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    ++result;
                }
                catch (Exception ex)
                {
                    string errorMsg = string.Empty;
                    errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(errorMsg);
                }
            }
			return result;
		}


        /// <summary>
        /// 清空表数据
        /// </summary>
        public int Clear()
        {
            // Removes every row with one unconditional DELETE and returns how many were removed.
            int result = 0;
			StringBuilder strSql=new StringBuilder();			
			strSql.Append("delete shop_power ");
			try
			{
                // The cast gives the null a definite type, so it binds to the SqlParameter[]
                // argument of SqlHelper.ExecuteNonQuery rather than to some other overload.
                result = SqlHelper.ExecuteNonQuery(strSql.ToString(), (SqlParameter[])null);
            }
			catch(Exception ex)
			{
                 string errorMsg = string.Empty;
                 errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                 throw new DALException(errorMsg);
			}
			return result;
        }

        /// <summary>
        /// 清空表数据
        /// </summary>
        public int Clear(TransactionManager p_trans)
        {
            // Transactional form of Clear; the table stays empty only if the caller commits
            // p_trans.
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_power ");
            try
            {
                // All rows are deleted under the caller's transaction.
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), (SqlParameter[])null);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
            return result;
        }
		/// <summary>
		/// 填充实体
		/// </summary>
		public void FillEntity(Shop.Model.Power entity, SqlDataReader rd)
		{
			// Advances to the first row without checking the result, so the reader must be known
			// to have a row. The Find methods check HasRows first, and any rows after the first
			// are ignored.
			rd.Read();
			// Columns are read by ordinal 0 to 5, matching the Find select list. NULL strings
			// become "" and values are trimmed, so a stored "  A1 " comes back as "A1".
			entity.PowerID= rd[0] ==DBNull.Value?"":rd.GetString(0).Trim();
			entity.PowerName= rd[1] ==DBNull.Value?"":rd.GetString(1).Trim();
			entity.ParentID= rd[2] ==DBNull.Value?"":rd.GetString(2).Trim();
			entity.MenuID= rd[3] ==DBNull.Value?"":rd.GetString(3).Trim();
			entity.RelWeb= rd[4] ==DBNull.Value?"":rd.GetString(4).Trim();
			// A NULL orderIndex is read as 0, so a NULL in the database cannot be told apart from
			// a real 0.
			entity.OrderIndex= rd[5]==DBNull.Value?0:rd.GetInt32(5);
		}
		/// <summary>
		/// 填充实体
		/// </summary>
		public void FillEntity(List<Shop.Model.Power> entityList, SqlDataReader rd)
		{
			// Reads until the reader is exhausted, appending one new Power per row to the caller's
			// list, which is not cleared first.
			while(rd.Read())
			{
                // A new object per row is required, because adding the same instance again would
                // leave every list entry pointing at the last row's values.
                Shop.Model.Power entity = new Power();
                entity.PowerID = rd[0] == DBNull.Value ? "" : rd.GetString(0).Trim();
                entity.PowerName = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
                entity.ParentID = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
                entity.MenuID = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
                entity.RelWeb = rd[4] == DBNull.Value ? "" : rd.GetString(4).Trim();
                entity.OrderIndex = rd[5] == DBNull.Value ? 0 : rd.GetInt32(5);
                // Rows are appended in reader order, which is the ORDER BY order when Find
                // supplies one.
                entityList.Add(entity);
			}
		}
		
		/// <summary>
		/// 查询数据
		/// </summary>
		public void Find(Shop.Model.Power entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Declared outside the try so the finally block can close it whatever path is taken.
            SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
		
			// This column order is the contract with FillEntity's ordinals; reordering it here
			// without changing FillEntity puts values into the wrong properties.
			strSql.Append("select powerID,powerName,parentID,menuID,relWeb,orderIndex");
			strSql.Append(" from shop_power");
            // An empty string means no filter, so the query returns the whole table and FillEntity
            // keeps only the first row read.
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
			
			// Caller parameters are converted in place before the query is run.
			if (parameters != null)
			{
				foreach (SqlParameter paramter in parameters)
				{
					if (paramter.Value == null) { paramter.Value = DBNull.Value; }
				}
			}
			
			try
			{
                 rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
				 // A null reader or one with no rows skips FillEntity, so none of the entity's
				 // properties are written; with a void return, the caller must judge the outcome
				 // from the entity's contents.
				 if(rd==null|| !rd.HasRows)
				 {
					 entity = null;
				 }
				 else
				 {
					 // Fills the caller's object in place. That object is the result, since the
					 // method returns nothing.
					 FillEntity(entity,rd);
				 }			 
            }
			catch(Exception ex)
			{
				 entity = null;
                 string errorMsg = string.Empty;
                 errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                 throw new DALException(errorMsg);
			}
            finally
            {
                // Closing in finally releases the reader on success, on no rows, and after the
                // DALException is thrown.
                if (rd != null) { rd.Close(); }
            }
		}
		/// <summary>
		/// 查询数据
		/// </summary>
		public void Find(List<Shop.Model.Power> entityList, string p_strWhere,string p_strOrderBy,params SqlParameter[] parameters)
		{
            // Fills the caller's list with every matching row, optionally filtered and sorted.
            SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select powerID,powerName,parentID,menuID,relWeb,orderIndex");
			strSql.Append(" from shop_power");
			if (p_strWhere!="")
            {
               strSql.Append(" where "+p_strWhere);
			}
			// p_strOrderBy is raw SQL such as "orderIndex asc"; without it the row order is
			// whatever the server returns.
			if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
			}
			
			if (parameters != null)
			{
				foreach (SqlParameter paramter in parameters)
				{
					if (paramter.Value == null) { paramter.Value = DBNull.Value; }
				}
			}
			
			try
			{
                 rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
				 // With no rows, FillEntity is skipped, so the caller's list keeps exactly the
				 // entries it had before the call.
				 if(rd==null||!rd.HasRows)
				 {
					 entityList = null;
				 }
				 else
				 {
					 // Appends all rows to the list the caller passed in.
					 FillEntity(entityList,rd);
				 }			 
            }
			catch(Exception ex)
			{
                 string errorMsg = string.Empty;
                 errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                 throw new DALException(errorMsg);
			}
            finally
            {
                // The reader is always closed before returning.
                if (rd != null) { rd.Close(); }
            }
		}


        /// <summary>
        /// 查询数据
        /// </summary>
        public void Find(TransactionManager p_trans, Shop.Model.Power entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Single-row lookup that runs on the caller's transaction, so it can see rows written
            // earlier in that transaction but not yet committed.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();

            strSql.Append("select powerID,powerName,parentID,menuID,relWeb,orderIndex");
            strSql.Append(" from shop_power");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }

            if (parameters != null)
            {
                foreach (SqlParameter paramter in parameters)
                {
                    if (paramter.Value == null) { paramter.Value = DBNull.Value; }
                }
            }

            try
            {
                // The reader is opened on p_trans.Trans. It is closed in finally before the method
                // returns, so the transaction's connection is free for the next command.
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
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
            finally
            {
                if (rd != null) { rd.Close(); }
            }
        }

		/// <summary>
		/// 查询多条数据
		/// </summary>
		public void Find(TransactionManager p_trans, List<Shop.Model.Power> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // List lookup inside the caller's transaction, with the same where and order-by
            // handling as the non-transactional list Find.
            SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select powerID,powerName,parentID,menuID,relWeb,orderIndex");
			strSql.Append(" from shop_power");
			if (p_strWhere!="")
            {
               strSql.Append(" where "+p_strWhere);
			}
			if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
			}
			
			if (parameters != null)
			{
				foreach (SqlParameter paramter in parameters)
				{
					if (paramter.Value == null) { paramter.Value = DBNull.Value; }
				}
			}
			
			try
			{
                 // A reader left open would block further commands on this transaction's
                 // connection, which is why it is closed in finally.
                 rd = SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);
				 if(rd==null|| !rd.HasRows)
				 {
					 entityList = null;
				 }
				 else
				 {
					 FillEntity(entityList,rd);
				 }			 
            }
			catch(Exception ex)
			{
                 string errorMsg = string.Empty;
                 errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                 throw new DALException(errorMsg);
			}
            finally
            {
                if (rd != null) { rd.Close(); }
            }
		}

        /// <summary>
        ///  查询数据
        /// </summary>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Builds the same six-column select as Find, but the rows go into a caller-supplied
            // DataTable instead of entity objects.
            string strSql = string.Empty;
            strSql = "select powerID,powerName,parentID,menuID,relWeb,orderIndex from shop_power";

            // Unlike Find, this treats null the same as an empty string, so both mean no filter.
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
                foreach (SqlParameter paramter in parameters)
                {
                    if (paramter.Value == null) { paramter.Value = DBNull.Value; }
                }
            }

            try
            {
                // p_dt is filled by SqlHelper, and its columns take their names from the select
                // list.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
         
        }

        /// <summary>
        ///  查询分页数据
        /// </summary>
        /// <param name="p_strTableName">表名</param>
        /// <param name="p_strFields">表字段</param>
        /// <param name="p_strKey">表主键</param>
        /// <param name="p_strWhere">条件</param>
        /// <param name="p_iCurrentPage">当前页</param>
        /// <param name="p_iPageSize">分页大小</param>
        /// <param name="p_dt">返回数据表</param>
        /// <param name="p_iTotalRows">总记录数</param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // An out parameter must be assigned on every path that returns normally; this gives it
            // a value before the helper runs.
            p_iTotalRows = 0;
            try
            {
                // Table, fields, key and condition are all handed to SqlHelper, which returns the
                // requested page in p_dt and the total match count in p_iTotalRows.
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (Exception ex)
            {
                // The error message here carries no SQL, because the statement is built inside
                // SqlHelper.
                p_iTotalRows = 0;
                string errorMsg = string.Empty;
                errorMsg = "异常信息：" + ex.Message;
                throw new DALException(errorMsg);
            }
        }

        /// <summary>
        /// 查询分页数据
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        /// <param name="p_iPageSize">分页大小</param>
        /// <param name="p_iCurPage">当前页</param>
        /// <param name="p_iTotalRows">总记录数</param>
        /// <param name="p_strOrder">排序</param>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            // Returns one page of shop_power rows and, through p_iTotalRows, the count of all rows
            // matching p_strWhere.
            string strSql = string.Empty;
            string strCount = string.Empty;
            int strBegin = 0;
            DataTable dt = new DataTable();

            // Converts the 1-based page number into a count of rows to skip: page 3 with a page
            // size of 20 gives 40, and page 1 gives 0.
            strBegin = (p_iCurPage - 1) * p_iPageSize;

            strSql = "select powerID,powerName,parentID,menuID,relWeb,orderIndex";
            strSql += " from shop_power";

            // The count query reuses the same filter as the page query, so the total and the page
            // stay consistent.
            strCount = "select count(1) ";
            strCount += " from shop_power ";


            // The condition is appended to both queries. With no condition, the total counts the
            // whole table.
            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql = strSql + " where " + p_strWhere;
                strCount = strCount + " where " + p_strWhere;
            }
            // Ordering is applied only to the page query, because it does not change the count.
            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by " + p_strOrder;
            }
            // No parameters are sent, so p_strWhere must hold literal values rather than @
            // placeholders.
            SqlParameter[] parameters = null;
            try
            {
                // The full select, the skip count and the page size are handed to SqlHelper, which
                // returns the page as a new DataTable.
                dt = SqlHelper.FillPageDataTable(strSql, strBegin, p_iPageSize, parameters);
            }
            catch (Exception ex)
            {
                dt = null;
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }

            // This count runs after the page query and outside the try, so its exceptions reach
            // the caller without DALException wrapping. A null result becomes 0, and count(1)
            // otherwise returns an int, so the cast holds.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strCount) ?? 0);
            return dt;
        }
        
        /// <summary>
		/// 执行一条填充DataTable的SQL语句
		/// </summary>
        /// <param name="p_strSql">sql语句</param>
        /// <param name="parameters">参数</param>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // A new table is created for every call, so the result never mixes with earlier data.
            DataTable dt = new DataTable();
			if (parameters != null)
			{
				foreach (SqlParameter paramter in parameters)
				{
					if (paramter.Value == null) { paramter.Value = DBNull.Value; }
				}
			}
			try
			{
                 // p_strSql runs exactly as given, so it can query any table, not only shop_power.
                 SqlHelper.FillDataTable(p_strSql, dt, parameters);
            }
			catch(Exception ex)
			{
                 string errorMsg = string.Empty;
                 errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                 throw new DALException(errorMsg);
			}
			return dt;
        }

        /// <summary>
        /// 执行一条填充DataTable的SQL语句
        /// </summary>
        /// <param name="p_strSql">sql语句</param>
        /// <param name="parameters">参数</param>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            // Transactional variant: the arbitrary query runs on p_trans.Trans and sees that
            // transaction's uncommitted changes.
            DataTable dt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter paramter in parameters)
                {
                    if (paramter.Value == null) { paramter.Value = DBNull.Value; }
                }
            }
            try
            {
                // CommandType.Text makes SqlHelper run the string as SQL text.
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(errorMsg);
            }
            return dt;
        }

        /// <summary>
        /// 执行一条SQL语句
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="parameters">参数</param>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // Runs arbitrary SQL and returns the affected-row count from SqlHelper, with the same
            // DBNull conversion and error wrapping as the table-specific methods.
            int result = 0;
			if (parameters != null)
			{
				foreach (SqlParameter paramter in parameters)
				{
					if (paramter.Value == null) { paramter.Value = DBNull.Value; }
				}
			}
			try
			{
                 // cmdText is not checked or altered before it is run.
                 result = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
			catch(Exception ex)
			{
                 string errorMsg = string.Empty;
                 errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                 throw new DALException(errorMsg);
			}
			return result;
        }

        /// <summary>
        /// 执行一条SQL语句
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="parameters">参数</param>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Arbitrary non-query SQL run under the caller's transaction; nothing is committed
            // here.
            int result = 0;
            if (parameters != null)
            {
                foreach (SqlParameter paramter in parameters)
                {
                    if (paramter.Value == null) { paramter.Value = DBNull.Value; }
                }
            }
            try
            {
                // The effect of the statement becomes permanent only when the caller commits
                // p_trans.
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(errorMsg);
            }
            return result;
        }

        /// <summary>
        /// 执行查询SQL语句返回单个结果
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="parameters">参数</param>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // Returns the scalar object exactly as SqlHelper gives it, so the caller must handle
            // null or DBNull itself and cast to the expected type.
            object result = null;
			if (parameters != null)
			{
				foreach (SqlParameter paramter in parameters)
				{
					if (paramter.Value == null) { paramter.Value = DBNull.Value; }
				}
			}
			try
			{
                 // No conversion of the result happens here.
                 result = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
			catch(Exception ex)
			{
                 string errorMsg = string.Empty;
                 errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                 throw new DALException(errorMsg);
			}
			return result;
        }

        /// <summary>
        /// 执行查询SQL语句返回单个结果
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="parameters">参数</param>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            object result = null;
            if (parameters != null)
            {
                foreach (SqlParameter paramter in parameters)
                {
                    if (paramter.Value == null) { paramter.Value = DBNull.Value; }
                }
            }
            try
            {
                // Scalar query run on the caller's transaction.
                result = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(errorMsg);
            }
            return result;
        }

		/// <summary>
		/// 检查是否存在的记录
		/// </summary>
		public bool IsExist(string strWhere,params SqlParameter[] parameters)
		{
            // true when at least one shop_power row matches strWhere; with a null or empty
            // condition, true when the table has any rows.
            bool flag = false;
			int result = 0;
			StringBuilder strSql=new StringBuilder();
			// count(1) always yields exactly one int row, so the cast below does not meet a null
			// result from this query.
			strSql.Append("select count(1) from shop_power");
			if (strWhere!= null && strWhere!= "")
            {
               strSql.Append(" where " + strWhere);
			}
			if (parameters != null)
			{
				foreach (SqlParameter paramter in parameters)
				{
					if (paramter.Value == null) { paramter.Value = DBNull.Value; }
				}
			}
			try
			{
                 // Any positive count means the row exists; for example, 2 matches and 1 match
                 // both give true.
                 result = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
                 if (result > 0)
                 {
                     flag = true;
                 }
                 else
                 {
                     flag = false;
                 }
			}
			catch(Exception ex)
			{
                 string errorMsg = string.Empty;
                 errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                 throw new DALException(errorMsg);
			}
			return flag;
		}

        /// <summary>
        /// 检查是否存在的记录
        /// </summary>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            bool flag = false;
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            // TABLOCKX takes an exclusive lock on the whole table, which SQL Server holds until
            // p_trans ends, so other sessions that use shop_power wait until the caller commits or
            // rolls back. A check followed by an insert in the same transaction therefore cannot
            // be interleaved by another writer.
            strSql.Append("select count(1) from shop_power WITH (TABLOCKX)");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter paramter in parameters)
                {
                    if (paramter.Value == null) { paramter.Value = DBNull.Value; }
                }
            }
            try
            {
                // The count is read inside the caller's transaction, so rows inserted earlier in
                // it are counted even before commit.
                result = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (result > 0)
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
            return flag;
        }

        #endregion  BasicMethod
	}
}
