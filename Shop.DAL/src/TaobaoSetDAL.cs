/*
 * Reads and writes rows of the SQL Server table shop_taobaoSet, whose six columns (taobaoApp,
 * taobaoSecret, taobaoName, bkID, storageID, isSync) map to the properties of a TaobaoSet entity,
 * with taobaoApp used as the row key. Each operation builds its T-SQL text, turns null parameter
 * values into DBNull.Value, hands the statement to SqlHelper and rewraps any exception as a
 * DALException that carries the exception message and, in most methods, the SQL text. Most
 * operations come in pairs: one runs on its own, and one takes a TransactionManager and runs the
 * same statement through p_trans.Trans, leaving commit or rollback to the caller. Queries go from
 * SqlHelper.ExecuteReader into FillEntity, which maps the row by column position, so the select
 * lists and FillEntity must keep the same column order. The class has no fields, so calls share no
 * state through it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Shop.IDAL;
using Shop.Model;
using Common.Utility;
namespace Shop.DAL{
	/// <summary>
	/// Data access for TaobaoSet rows, exposed through ITaobaoSet; every public method is
	/// self-contained and builds its own command text and parameters on each call.
	/// </summary>
	public class TaobaoSetDAL:ITaobaoSet
	{
		#region Insert
		/// <summary>
		/// 增加一条数据
		/// </summary>
		/// <param name="entity">对象实体类</param>
		/// <returns>成功:>0 失败:小于等于0</returns>
		public int Insert(TaobaoSet entity)
		{
			int result = 0;
			// The insert names all six columns explicitly, so taobaoApp is supplied by the caller
			// rather than generated by the database, and a duplicate key surfaces as a database
			// error wrapped in DALException.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into shop_taobaoSet(");
			strSql.Append("taobaoApp,taobaoSecret,taobaoName,bkID,storageID,isSync");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@taobaoApp,@taobaoSecret,@taobaoName,@bkID,@storageID,@isSync)");
			// Types are fixed per column: VarChar for the app, secret, bkID and storageID values,
			// NVarChar for the name and Bit for the flag; binding is by the @ name, so array order
			// only matters for the index assignments that follow.
			SqlParameter[] parameters = {
										 new SqlParameter("@taobaoApp", SqlDbType.VarChar),
										 new SqlParameter("@taobaoSecret", SqlDbType.VarChar),
										 new SqlParameter("@taobaoName", SqlDbType.NVarChar),
										 new SqlParameter("@bkID", SqlDbType.VarChar),
										 new SqlParameter("@storageID", SqlDbType.VarChar),
										 new SqlParameter("@isSync", SqlDbType.Bit)};
																												 // Indexes 0 to 5 follow the order of the array
																												 // above; if a parameter is added or moved there,
																												 // these indexes must move with it or values land in
																												 // the wrong column.
																												 parameters[0].Value = entity.TaobaoApp;
																												parameters[1].Value = entity.TaobaoSecret;
																												parameters[2].Value = entity.TaobaoName;
																												parameters[3].Value = entity.BkID;
																												parameters[4].Value = entity.StorageID;
																												parameters[5].Value = entity.IsSync;
			
			#region 判断
			
			// ADO.NET treats a parameter whose Value is null as not supplied and the command then
			// fails, so each null is replaced with DBNull.Value to send an SQL NULL instead; for
			// example a TaobaoSet with TaobaoName null stores NULL in taobaoName.
			foreach (SqlParameter sqlParam in parameters)
            {
                if (sqlParam.Value == null )
                {
                    sqlParam.Value = DBNull.Value;
                }
            }
			
			#endregion
			
			try
			{
				// The returned count is what SqlHelper reports for the statement; a successful
				// single-row insert gives 1, which the doc comment counts as success.
				result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch(System.Exception ex)
			{
				string errInfo=string.Empty;
				// Only the message text and the SQL text are passed on, and parameter values are
				// not part of the message, so the log shows the statement with its @ placeholders.
				errInfo="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(errInfo);
			}
			
			return result;
		}
		
		/// <summary>
		/// 增加一批数据
		/// </summary>
		/// <param name="entityList">对象实体列表</param>
		/// <returns>成功:>0 失败:小于等于0</returns>
		public int Insert(System.Collections.Generic.List<TaobaoSet> entityList)
		{
			// Here result counts statements that ran without throwing, not rows reported by the
			// database.
			int result = 0;
			StringBuilder strSql;
			SqlParameter[] parameters;
			string errInfo;
			// An empty list returns 0 without touching the database; a null list throws
			// NullReferenceException from the foreach, outside the try, so it is not turned into a
			// DALException.
			foreach(TaobaoSet entity in entityList)
            {
		
	    	// The command text and a fresh set of SqlParameter objects are rebuilt on each pass,
	    	// because ADO.NET does not let one SqlParameter sit in two command parameter
	    	// collections at once.
	    	strSql=new StringBuilder();
			strSql.Append("insert into shop_taobaoSet(");
			strSql.Append("taobaoApp,taobaoSecret,taobaoName,bkID,storageID,isSync");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@taobaoApp,@taobaoSecret,@taobaoName,@bkID,@storageID,@isSync)");
			parameters = new SqlParameter[]{
										 new SqlParameter("@taobaoApp", SqlDbType.VarChar),
										 new SqlParameter("@taobaoSecret", SqlDbType.VarChar),
										 new SqlParameter("@taobaoName", SqlDbType.NVarChar),
										 new SqlParameter("@bkID", SqlDbType.VarChar),
										 new SqlParameter("@storageID", SqlDbType.VarChar),
										 new SqlParameter("@isSync", SqlDbType.Bit)};
																												 parameters[0].Value = entity.TaobaoApp;
																												parameters[1].Value = entity.TaobaoSecret;
																												parameters[2].Value = entity.TaobaoName;
																												parameters[3].Value = entity.BkID;
																												parameters[4].Value = entity.StorageID;
																												parameters[5].Value = entity.IsSync;
			
			foreach (SqlParameter sqlParam in parameters)
            {
                if (sqlParam.Value == null )
                {
                    sqlParam.Value = DBNull.Value;
                }
            }		
			
			try
			{
                // The affected-row count from this call is discarded; the loop only records that
                // the call returned.
                SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
	
				// Example: a list of three entities that all insert gives 3; if the second one
				// throws, the method throws DALException and the first row's insert is not undone
				// by this method.
				result = result + 1;
			}
			catch(System.Exception ex)
			{
				errInfo=string.Empty;
				errInfo="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(errInfo);
			}
			}
			
			return result;
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		/// <param name="p_trans">事务处理对象</param>
		/// <param name="entity">对象实体类</param>
		/// <returns>成功:>0 失败:小于等于0</returns>
		public int Insert(TransactionManager p_trans, TaobaoSet entity)
		{
			int result = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into shop_taobaoSet(");
			strSql.Append("taobaoApp,taobaoSecret,taobaoName,bkID,storageID,isSync");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@taobaoApp,@taobaoSecret,@taobaoName,@bkID,@storageID,@isSync)");
			SqlParameter[] parameters = {
										 new SqlParameter("@taobaoApp", SqlDbType.VarChar),
										 new SqlParameter("@taobaoSecret", SqlDbType.VarChar),
										 new SqlParameter("@taobaoName", SqlDbType.NVarChar),
										 new SqlParameter("@bkID", SqlDbType.VarChar),
										 new SqlParameter("@storageID", SqlDbType.VarChar),
										 new SqlParameter("@isSync", SqlDbType.Bit)};
																												 parameters[0].Value = entity.TaobaoApp;
																												parameters[1].Value = entity.TaobaoSecret;
																												parameters[2].Value = entity.TaobaoName;
																												parameters[3].Value = entity.BkID;
																												parameters[4].Value = entity.StorageID;
																												parameters[5].Value = entity.IsSync;
			
			
			#region 判断
			
			foreach (SqlParameter sqlParam in parameters)
            {
                if (sqlParam.Value == null )
                {
                    sqlParam.Value = DBNull.Value;
                }
            }
			
			#endregion
			
			try
			{
                // The insert runs through p_trans.Trans with CommandType.Text, so it joins the
                // caller's transaction and is kept or discarded only when the owner of p_trans
                // commits or rolls back.
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch(System.Exception ex)
			{
				string errInfo = string.Empty;
				errInfo="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(errInfo);
			}
			
			return result;
		}
		
		/// <summary>
		/// 增加一批数据
		/// </summary>
		/// <param name="p_trans">事务处理对象</param>
		/// <param name="entityList">对象实体类</param>
		/// <returns>成功:>0 失败:小于等于0</returns>
		public int Insert(TransactionManager p_trans, System.Collections.Generic.List<TaobaoSet> entityList)
		{
			// Same counting as the non-transactional batch: one added per statement that returns,
			// regardless of affected rows.
			int result = 0;
			StringBuilder strSql;
			SqlParameter[] parameters;
			string errInfo;
			// All statements of the batch run in the one transaction of p_trans, so after a
			// DALException the caller can roll back the inserts already sent for earlier entities.
			foreach(TaobaoSet entity in entityList)
            {
			strSql=new StringBuilder();
			strSql.Append("insert into shop_taobaoSet(");
			strSql.Append("taobaoApp,taobaoSecret,taobaoName,bkID,storageID,isSync");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@taobaoApp,@taobaoSecret,@taobaoName,@bkID,@storageID,@isSync)");
			parameters = new SqlParameter[]{
										 new SqlParameter("@taobaoApp", SqlDbType.VarChar),
										 new SqlParameter("@taobaoSecret", SqlDbType.VarChar),
										 new SqlParameter("@taobaoName", SqlDbType.NVarChar),
										 new SqlParameter("@bkID", SqlDbType.VarChar),
										 new SqlParameter("@storageID", SqlDbType.VarChar),
										 new SqlParameter("@isSync", SqlDbType.Bit)};
																												 parameters[0].Value = entity.TaobaoApp;
																												parameters[1].Value = entity.TaobaoSecret;
																												parameters[2].Value = entity.TaobaoName;
																												parameters[3].Value = entity.BkID;
																												parameters[4].Value = entity.StorageID;
																												parameters[5].Value = entity.IsSync;
			
			foreach (SqlParameter sqlParam in parameters)
            {
                if (sqlParam.Value == null )
                {
                    sqlParam.Value = DBNull.Value;
                }
            }
		
				try
			{
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
	
				// Example: two entities, both succeed, result is 2 even though nothing is
				// committed yet; the rows become permanent only after the caller commits p_trans.
				result = result + 1;
			}
			catch(System.Exception ex)
			{
				errInfo=string.Empty;
				errInfo="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(errInfo);
			}
			}
			
			return result;
		}

		#endregion
		
		#region Update
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		/// <param name="entity">对象实体类</param>
		/// <returns>成功:>0 失败:小于等于0</returns>
		public int Update(TaobaoSet entity)
		{
			int result = 0;
			StringBuilder strSql=new StringBuilder();
			// Sets the five non-key columns from the entity and matches the row by taobaoApp; the
			// key itself is never changed by this statement, so renaming a key needs a delete and
			// an insert.
			strSql.Append("update  shop_taobaoSet set ");
			strSql.Append("taobaoSecret=@taobaoSecret,");
			strSql.Append("taobaoName=@taobaoName,");
			strSql.Append("bkID=@bkID,");
			strSql.Append("storageID=@storageID,");
			strSql.Append("isSync=@isSync");
			// When no row has the given taobaoApp the statement still succeeds and the affected
			// count is 0, which the doc comment reads as failure rather than an exception.
			strSql.Append(" where taobaoApp=@taobaoApp ");	
															
			SqlParameter[] parameters = {
										 new SqlParameter("@taobaoApp", SqlDbType.VarChar),
										 new SqlParameter("@taobaoSecret", SqlDbType.VarChar),
										 new SqlParameter("@taobaoName", SqlDbType.NVarChar),
										 new SqlParameter("@bkID", SqlDbType.VarChar),
										 new SqlParameter("@storageID", SqlDbType.VarChar),
										 new SqlParameter("@isSync", SqlDbType.Bit)};
																												 // The parameter array keeps the same layout as
																												 // Insert even though the SET clause lists columns in
																												 // another order; binding is by name, so that
																												 // difference does no harm.
																												 parameters[0].Value = entity.TaobaoApp;
																												parameters[1].Value = entity.TaobaoSecret;
																												parameters[2].Value = entity.TaobaoName;
																												parameters[3].Value = entity.BkID;
																												parameters[4].Value = entity.StorageID;
																												parameters[5].Value = entity.IsSync;
			
			#region 判断
			
			foreach (SqlParameter sqlParam in parameters)
            {
                if (sqlParam.Value == null )
                {
                    sqlParam.Value = DBNull.Value;
                }
            }
			
			#endregion
			
			try
			{
				// Every column in the SET clause is written, so a null property overwrites the
				// stored value with NULL rather than leaving it unchanged.
				result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch(System.Exception ex)
			{
				string errInfo=string.Empty;
				errInfo="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(errInfo);
			}
			
			return result;
		}

		/// <summary>
		/// 更新一批数据
		/// </summary>
		/// <param name="entityList">对象实体类</param>
		/// <returns>成功:>0 失败:小于等于0</returns>
		public int Update(System.Collections.Generic.List<TaobaoSet> entityList)
		{
			// Batch update: one UPDATE per entity, run separately; stops with DALException at the
			// first one that throws.
			int result = 0;
			StringBuilder strSql;
			SqlParameter[] parameters;
			string errInfo;
			foreach(TaobaoSet entity in entityList)
            {
			
			strSql=new StringBuilder();
			strSql.Append("update  shop_taobaoSet set ");
			strSql.Append("taobaoSecret=@taobaoSecret,");
			strSql.Append("taobaoName=@taobaoName,");
			strSql.Append("bkID=@bkID,");
			strSql.Append("storageID=@storageID,");
			strSql.Append("isSync=@isSync");
			strSql.Append(" where taobaoApp=@taobaoApp ");	
															
			parameters = new SqlParameter[]{
										 new SqlParameter("@taobaoApp", SqlDbType.VarChar),
										 new SqlParameter("@taobaoSecret", SqlDbType.VarChar),
										 new SqlParameter("@taobaoName", SqlDbType.NVarChar),
										 new SqlParameter("@bkID", SqlDbType.VarChar),
										 new SqlParameter("@storageID", SqlDbType.VarChar),
										 new SqlParameter("@isSync", SqlDbType.Bit)};
																												 parameters[0].Value = entity.TaobaoApp;
																												parameters[1].Value = entity.TaobaoSecret;
																												parameters[2].Value = entity.TaobaoName;
																												parameters[3].Value = entity.BkID;
																												parameters[4].Value = entity.StorageID;
																												parameters[5].Value = entity.IsSync;
			
			foreach (SqlParameter sqlParam in parameters)
            {
                if (sqlParam.Value == null )
                {
                    sqlParam.Value = DBNull.Value;
                }
            }		
			
			try
			{
                SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
	
				// The counter rises even when an entity's key matches no row: updating two
				// entities where one key is missing returns 2, not 1.
				result = result + 1;
			}
			catch(System.Exception ex)
			{
				errInfo=string.Empty;
				errInfo="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				// Updates already run for earlier entities in the list stay in effect when this
				// exception is thrown; this method does not reverse them.
				throw new DALException(errInfo);
			}
			}
			
			return result;
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		/// <param name="p_trans">事务处理对象</param>
		/// <param name="entity">对象实体类</param>
		/// <returns>成功:>0 失败:小于等于0</returns>
		public int Update(TransactionManager p_trans, TaobaoSet entity)
		{
			int result = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update  shop_taobaoSet set ");
			strSql.Append("taobaoSecret=@taobaoSecret,");
			strSql.Append("taobaoName=@taobaoName,");
			strSql.Append("bkID=@bkID,");
			strSql.Append("storageID=@storageID,");
			strSql.Append("isSync=@isSync");
			strSql.Append(" where taobaoApp=@taobaoApp ");	
															
			SqlParameter[] parameters = {
										 new SqlParameter("@taobaoApp", SqlDbType.VarChar),
										 new SqlParameter("@taobaoSecret", SqlDbType.VarChar),
										 new SqlParameter("@taobaoName", SqlDbType.NVarChar),
										 new SqlParameter("@bkID", SqlDbType.VarChar),
										 new SqlParameter("@storageID", SqlDbType.VarChar),
										 new SqlParameter("@isSync", SqlDbType.Bit)};
																												 parameters[0].Value = entity.TaobaoApp;
																												parameters[1].Value = entity.TaobaoSecret;
																												parameters[2].Value = entity.TaobaoName;
																												parameters[3].Value = entity.BkID;
																												parameters[4].Value = entity.StorageID;
																												parameters[5].Value = entity.IsSync;
			
			#region 判断
			
			foreach (SqlParameter sqlParam in parameters)
            {
                if (sqlParam.Value == null )
                {
                    sqlParam.Value = DBNull.Value;
                }
            }
			
			#endregion
			
			try
			{
                // Runs inside the caller's transaction, so the update can be rolled back together
                // with whatever else p_trans covers.
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch(System.Exception ex)
			{
				string errInfo=string.Empty;
				errInfo="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(errInfo);
			}
			
			return result;
		}

		/// <summary>
		/// 更新一批数据
		/// </summary>
		/// <param name="p_trans">事务处理对象</param>
		/// <param name="entityList">对象实体类</param>
		/// <returns>成功:>0 失败:小于等于0</returns>
		public int Update(TransactionManager p_trans, System.Collections.Generic.List<TaobaoSet> entityList)
		{
			int result = 0;
			StringBuilder strSql;
			SqlParameter[] parameters;
			string errInfo;
			// Each entity gets its own UPDATE on the shared transaction; a null entityList throws
			// from the foreach before any statement runs.
			foreach(TaobaoSet entity in entityList)
            {
			strSql=new StringBuilder();
			strSql.Append("update  shop_taobaoSet set ");
			strSql.Append("taobaoSecret=@taobaoSecret,");
			strSql.Append("taobaoName=@taobaoName,");
			strSql.Append("bkID=@bkID,");
			strSql.Append("storageID=@storageID,");
			strSql.Append("isSync=@isSync");
			strSql.Append(" where taobaoApp=@taobaoApp ");	
															
			parameters = new SqlParameter[]{
										 new SqlParameter("@taobaoApp", SqlDbType.VarChar),
										 new SqlParameter("@taobaoSecret", SqlDbType.VarChar),
										 new SqlParameter("@taobaoName", SqlDbType.NVarChar),
										 new SqlParameter("@bkID", SqlDbType.VarChar),
										 new SqlParameter("@storageID", SqlDbType.VarChar),
										 new SqlParameter("@isSync", SqlDbType.Bit)};
																												 parameters[0].Value = entity.TaobaoApp;
																												parameters[1].Value = entity.TaobaoSecret;
																												parameters[2].Value = entity.TaobaoName;
																												parameters[3].Value = entity.BkID;
																												parameters[4].Value = entity.StorageID;
																												parameters[5].Value = entity.IsSync;
			
			foreach (SqlParameter sqlParam in parameters)
            {
                if (sqlParam.Value == null )
                {
                    sqlParam.Value = DBNull.Value;
                }
            }		
			try
			{
                SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
	
				// Counts calls, not rows, exactly like the non-transactional batch update.
				result = result + 1;
			}
			catch(System.Exception ex)
			{
				errInfo=string.Empty;
				errInfo="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(errInfo);
			}
			}
			
			return result;
		}
		
		#endregion
		
		#region  Delete
		
		/// <summary>
		/// 删除一条数据
		/// </summary>
		/// <param name="entity">对象实体类</param>
		/// <returns>成功:>0 失败:小于等于0</returns>
		public int Delete(TaobaoSet entity)
		{
			int result = 0;
			StringBuilder strSql=new StringBuilder();
			// Deleting by entity uses only TaobaoApp; the other properties of the entity play no
			// part in which row is removed.
			strSql.Append("delete  shop_taobaoSet ");
			strSql.Append(" where taobaoApp= @taobaoApp ");		
															
			// This SqlParameter constructor takes its database type from the runtime type of the
			// value, unlike Insert and Update where the types are set explicitly; a null key
			// becomes DBNull through the loop below.
			SqlParameter[] parameters = {
					new SqlParameter("@taobaoApp", entity.TaobaoApp)			};
			
			#region 判断
			
			foreach (SqlParameter sqlParam in parameters)
            {
                if (sqlParam.Value == null )
                {
                    sqlParam.Value = DBNull.Value;
                }
            }
			
			#endregion
			
			try
			{
				// A key that matches no row gives a count of 0 rather than an exception.
				result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch(System.Exception ex)
			{
				string errInfo=string.Empty;
				errInfo="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(errInfo);
			}
			
			return result;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		/// <param name="p_strKey">主键</param>
		/// <returns>成功:>0 失败:小于等于0</returns>
		public int Delete(String p_strKey)
		{
			// Same statement as Delete(entity) but the key is passed directly, so no TaobaoSet
			// instance is needed.
			int result = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_taobaoSet ");
			strSql.Append(" where taobaoApp= @taobaoApp ");		
															
			SqlParameter[] parameters = {
					new SqlParameter("@taobaoApp", p_strKey)			};
			
			#region 判断
			
			foreach (SqlParameter sqlParam in parameters)
            {
                if (sqlParam.Value == null )
                {
                    sqlParam.Value = DBNull.Value;
                }
            }
			
			#endregion
			
			try
			{
				result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch(System.Exception ex)
			{
				string errInfo=string.Empty;
				errInfo="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(errInfo);
			}
			
			return result;
		}
		
		/// <summary>
		/// 删除一条数据
		/// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="parameters">传入参数</param>
		/// <returns>成功:>0 失败:小于等于0</returns>
		public int Delete(String p_strWhere, params SqlParameter[] parameters)
		{
			int result = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_taobaoSet ");
			// The condition is appended to the SQL text as given, so it must be valid T-SQL and
			// any @ names in it must match the supplied parameters; for example "bkID=@bkID" with
			// a matching parameter deletes every row with that bkID, and the count may exceed 1.
			strSql.Append(" where " + p_strWhere);
			
			#region 判断
			
			// The guard is needed because a caller may pass an explicit null for the params array,
			// in which case the loop would otherwise throw.
			if (parameters != null)
            {
                foreach (SqlParameter sqlParam in parameters)
                {
                    if (sqlParam.Value == null )
                    {
                        sqlParam.Value = DBNull.Value;
                    }
                }
            }
			#endregion
			
			try
			{
				result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch(System.Exception ex)
			{
				string errInfo=string.Empty;
				errInfo="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(errInfo);
			}
			
			return result;
		}
		
		/// <summary>
		/// 删除一条数据
		/// </summary>
		/// <param name="p_trans">事务处理对象</param>
		/// <param name="entity">对象实体类</param>
		/// <returns>成功:>0 失败:小于等于0</returns>
		public int Delete(TransactionManager p_trans, TaobaoSet entity)
		{
			int result = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_taobaoSet ");
			strSql.Append(" where taobaoApp= @taobaoApp ");		
															
			SqlParameter[] parameters = {
					new SqlParameter("@taobaoApp", entity.TaobaoApp)			};
			
			#region 判断
			
			foreach (SqlParameter sqlParam in parameters)
            {
                if (sqlParam.Value == null )
                {
                    sqlParam.Value = DBNull.Value;
                }
            }
			
			#endregion
			
			try
			{
                // The delete joins p_trans, so it can be undone by rolling back that transaction.
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch(System.Exception ex)
			{
				string errInfo=string.Empty;
				errInfo="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(errInfo);
			}
			
			return result;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		/// <param name="p_trans">事务处理对象</param>
		/// <param name="p_strKey">主键</param>
		/// <returns>成功:>0 失败:小于等于0</returns>
		public int  Delete(TransactionManager p_trans, String p_strKey)
		{
			int result = 0;
			StringBuilder strSql=new StringBuilder();

			strSql.Append("delete  shop_taobaoSet ");
			strSql.Append(" where taobaoApp= @taobaoApp ");		
															
			SqlParameter[] parameters = {
					new SqlParameter("@taobaoApp", p_strKey)			};
			
			#region 判断
			
			foreach (SqlParameter sqlParam in parameters)
            {
                if (sqlParam.Value == null )
                {
                    sqlParam.Value = DBNull.Value;
                }
            }
			
			#endregion
			
			try
			{
                // Keyed delete inside the caller's transaction; the count comes back as in the
                // non-transactional version.
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch(System.Exception ex)
			{
				string errInfo=string.Empty;
				errInfo="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(errInfo);
			}
			
			return result;
		}

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="p_trans">事务处理对象</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="parameters">传入参数</param>
        /// <returns>成功:>0 失败:小于等于0</returns>
        public int Delete(TransactionManager p_trans, String p_strWhere, params SqlParameter[] parameters)
        {
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_taobaoSet ");
            // As in the non-transactional version, the caller's condition text is used verbatim
            // after " where ".
            strSql.Append(" where " + p_strWhere);

            #region 判断

            if (parameters != null)
            {
                foreach (SqlParameter sqlParam in parameters)
                {
                    if (sqlParam.Value == null)
                    {
                        sqlParam.Value = DBNull.Value;
                    }
                }
            }

            #endregion

            try
            {
                // Rows matched by the condition are deleted inside p_trans, so the caller can
                // still roll them back.
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (System.Exception ex)
            {
                string errInfo = string.Empty;
                errInfo = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errInfo);
            }

            return result;
        }
		
		/// <summary>
		/// 删除一批数据
		/// </summary>
		/// <param name="entityList">对象实体类</param>
		/// <returns>成功:>0 失败:小于等于0</returns>
		public int Delete(System.Collections.Generic.List<TaobaoSet> entityList)
		{
			int result = 0;
			StringBuilder strSql;
			SqlParameter[] parameters;
			string errInfo;
			// One DELETE per entity, keyed by TaobaoApp; an empty list returns 0 with no database
			// call.
			foreach(TaobaoSet entity in entityList)
            {
			
			strSql=new StringBuilder();
			strSql.Append("delete  shop_taobaoSet ");
			strSql.Append(" where taobaoApp= @taobaoApp ");		
															
			parameters = new SqlParameter[]{
					new SqlParameter("@taobaoApp", entity.TaobaoApp)			};
			
			foreach (SqlParameter sqlParam in parameters)
            {
                if (sqlParam.Value == null )
                {
                    sqlParam.Value = DBNull.Value;
                }
            }
			
			try
			{
                SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
	
				// An entity whose key is already gone still adds 1, so the result is the number of
				// statements run, not the number of rows removed.
				result = result + 1;
			}
			catch(System.Exception ex)
			{
				errInfo=string.Empty;
				errInfo="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				// Deletes already run for earlier entities are not restored when this exception is
				// thrown.
				throw new DALException(errInfo);
			}
			}
			
			return result;
		}
		
		/// <summary>
		/// 删除一批数据
		/// </summary>
		/// <param name="p_trans">事务处理对象</param>
		/// <param name="entityList">对象实体类</param>
		/// <returns>成功:>0 失败:小于等于0</returns>
		public int Delete(TransactionManager p_trans, System.Collections.Generic.List<TaobaoSet> entityList)
		{
			int result = 0;
			StringBuilder strSql;
			SqlParameter[] parameters;
			string errInfo;
			// Every delete in the loop shares p_trans, so the whole batch stands or falls with the
			// caller's commit or rollback.
			foreach(TaobaoSet entity in entityList)
            {
			strSql=new StringBuilder();
			strSql.Append("delete  shop_taobaoSet ");
			strSql.Append(" where taobaoApp= @taobaoApp ");		
															
			parameters = new SqlParameter[]{
					new SqlParameter("@taobaoApp", entity.TaobaoApp)			};
			
			foreach (SqlParameter sqlParam in parameters)
            {
                if (sqlParam.Value == null )
                {
                    sqlParam.Value = DBNull.Value;
                }
            }
	
			try
			{
                // The affected count is ignored here as in the other batch methods.
                SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
	
				result = result + 1;
			}
			catch(System.Exception ex)
			{
				errInfo=string.Empty;
				errInfo="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(errInfo);
			}
			}
			
			return result;
		}

		/// <summary>
		/// 清空表数据
		/// </summary>
		/// <returns>影响行数</returns>
		public int Clear()
		{
			int result = 0;
			StringBuilder strSql=new StringBuilder();
			// No where clause: every row of the table is removed, and the result is the number of
			// rows deleted.
			strSql.Append("delete shop_taobaoSet ");
	
			try
			{
				// The cast makes null the whole parameter array, so the command is sent with no
				// parameters at all rather than with one null entry.
				result = SqlHelper.ExecuteNonQuery(strSql.ToString(), (SqlParameter[])null);
			}
			catch(System.Exception ex)
			{
				string errInfo=string.Empty;
				errInfo="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(errInfo);
			}
			
			return result;
		}

		/// <summary>
		/// 清空表数据
		/// </summary>
		/// <param name="p_trans">事务处理对象</param>
		/// <returns>影响行数</returns>
		public int Clear(TransactionManager p_trans)
		{
			int result = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete shop_taobaoSet ");
	
			try
			{
				// Clearing through p_trans lets the caller undo the wipe by rolling back, unlike
				// the non-transactional Clear.
				result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), (SqlParameter[])null);
			}
			catch(System.Exception ex)
			{
				string errInfo=string.Empty;
				errInfo="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(errInfo);
			}
			
			return result;
		}
		
		#endregion
		
		#region 查询方法
		
		#region Fill
		
		/// <summary>
		/// 把查询出来的记录赋给实体类
		/// </summary>
		/// <param name="entity">对象实体类</param>
		/// <param name="rd">SqlDataReader对象</param>
		public void FillEntity(TaobaoSet entity, SqlDataReader rd)
		{			
			// Advances the reader once and maps that row; Find only calls this after HasRows was
			// true, so the read lands on the first row and any later rows are ignored.
			rd.Read();
			// Columns are read by position 0 to 5, matching the select lists in the Find methods;
			// a NULL string column becomes "" and other values are trimmed, so padded text such as
			// "abc  " is stored as "abc".
			entity.TaobaoApp=(rd[0] == DBNull.Value?"":rd.GetString(0).Trim());
			entity.TaobaoSecret=(rd[1] == DBNull.Value?"":rd.GetString(1).Trim());
			entity.TaobaoName=(rd[2] == DBNull.Value?"":rd.GetString(2).Trim());
			entity.BkID=(rd[3] == DBNull.Value?"":rd.GetString(3).Trim());
			entity.StorageID=(rd[4] == DBNull.Value?"":rd.GetString(4).Trim());
			// The && stops before GetBoolean when the column is NULL, so a NULL isSync becomes
			// false instead of throwing.
			entity.IsSync=(rd[5] != DBNull.Value && rd.GetBoolean(5));
		}
		
		/// <summary>
		/// 把查询出来的记录赋给实体类
		/// </summary>
		/// <param name="entityList">对象实体列表</param>
		/// <param name="rd">SqlDataReader对象</param>
		public void FillEntity(System.Collections.Generic.List<TaobaoSet> entityList, SqlDataReader rd)
		{
			// Each row read creates a new TaobaoSet and appends it; the list is not cleared first,
			// so entities already in it stay ahead of the new ones.
			while(rd.Read())
			{
				TaobaoSet entity = new TaobaoSet();
			// Same positional mapping and NULL handling as the single-row FillEntity; both must
			// change together if the select list changes.
			entity.TaobaoApp=(rd[0] == DBNull.Value?"":rd.GetString(0).Trim());
			entity.TaobaoSecret=(rd[1] == DBNull.Value?"":rd.GetString(1).Trim());
			entity.TaobaoName=(rd[2] == DBNull.Value?"":rd.GetString(2).Trim());
			entity.BkID=(rd[3] == DBNull.Value?"":rd.GetString(3).Trim());
			entity.StorageID=(rd[4] == DBNull.Value?"":rd.GetString(4).Trim());
			entity.IsSync=(rd[5] != DBNull.Value && rd.GetBoolean(5));
				entityList.Add(entity);
			}
		}
		#endregion


		/// <summary>
		/// 查询一条数据
		/// </summary>
		/// <param name="entity">对象实体类</param>
		/// <param name="p_strWhere">查询条件(ed."FILED_PMRYKEY" = '1')</param>
		/// <param name="parameters">传入参数</param>
		public void Find(TaobaoSet entity,String p_strWhere,params SqlParameter[] parameters)
		{
			// The caller supplies the TaobaoSet instance and it is filled in place; the method
			// returns nothing.
			SqlDataReader reader = null;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select taobaoApp,taobaoSecret,taobaoName,bkID,storageID,isSync");
			strSql.Append(" from shop_taobaoSet");
			// An empty condition means no where clause, so the first row of the whole table is
			// returned, in whatever order the server produces since no order by is added.
			if(p_strWhere!="")
			{
				strSql.Append(" where " + p_strWhere);	
			}
			
			#region 判断
			
			if (parameters != null)
            {
                foreach (SqlParameter sqlParam in parameters)
                {
                    if (sqlParam.Value == null )
                    {
                        sqlParam.Value = DBNull.Value;
                    }
                }
            }
			
			#endregion
			
			try
			{
				// The reader must stay open while FillEntity runs, which is why it is closed only
				// in the finally block.
				reader = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
				// HasRows is checked so that FillEntity is never asked to read from an empty
				// result; when nothing matches, the passed entity is not filled by this call and
				// keeps whatever values it had.
				if(reader == null  || !reader.HasRows)
				{
					entity = null;					
				}
				else
				{
					FillEntity(entity,reader);
				}
			}
			catch(System.Exception ex)
			{
				entity = null;			
				string errInfo=string.Empty;
				errInfo="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(errInfo);
			}
			finally
			{
				if (reader != null)
				{
					// Closing in finally releases the reader whether the mapping succeeded or a
					// DALException is on its way out.
					reader.Close();
				}
			}
		}
		
		/// <summary>
		/// 查询一批数据
		/// </summary>
		/// <param name="entityList">对象实体类</param>
		/// <param name="p_strWhere">查询条件(ed."FILED_PMRYKEY" = '1')</param>
		/// <param name="p_strOrderBy">排序</param>
		/// <param name="parameters">传入参数</param>
		public void Find(System.Collections.Generic.List<TaobaoSet> entityList, String p_strWhere, String p_strOrderBy, params SqlParameter[] parameters)
		{
			// Fills the caller's list with every matching row; the list is only appended to, never
			// replaced.
			SqlDataReader reader = null;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select taobaoApp,taobaoSecret,taobaoName,bkID,storageID,isSync");
			strSql.Append(" from shop_taobaoSet");
			if(p_strWhere!="")
			{
				strSql.Append(" where " + p_strWhere);	
			}
			
			// The ordering text is appended verbatim, for example "taobaoName desc"; an empty
			// string leaves the order to the server.
			if(p_strOrderBy!="")
			{
				strSql.Append(" order by " + p_strOrderBy);
			}
			#region 判断
			
			if (parameters != null)
            {
                foreach (SqlParameter sqlParam in parameters)
                {
                    if (sqlParam.Value == null )
                    {
                        sqlParam.Value = DBNull.Value;
                    }
                }
            }
			
			#endregion
			
			try
			{
				reader = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
				if(reader == null  || !reader.HasRows)
				{
					entityList = null;					
				}
				else
				{
					// Rows are added in the order the reader returns them, so an ordering clause
					// fixes the order of the list.
					FillEntity(entityList,reader);
				}
			}
			catch(System.Exception ex)
			{
				string errInfo=string.Empty;
				errInfo="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(errInfo);
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
		}

		/// <summary>
		/// 查询一条数据
		/// </summary>
		/// <param name="p_trans">事务处理对象</param>
		/// <param name="entity">对象实体类</param>
		/// <param name="p_strWhere">查询条件(ed."FILED_PMRYKEY" = '1')</param>
		/// <param name="parameters">传入参数</param>
		public void Find(TransactionManager p_trans, TaobaoSet entity,String p_strWhere,params SqlParameter[] parameters)
		{
			SqlDataReader reader = null;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select taobaoApp,taobaoSecret,taobaoName,bkID,storageID,isSync");
			strSql.Append(" from shop_taobaoSet");
			if(p_strWhere!="")
			{
				strSql.Append(" where " + p_strWhere);	
			}
			
			#region 判断
			
			if (parameters != null)
            {
                foreach (SqlParameter sqlParam in parameters)
                {
                    if (sqlParam.Value == null )
                    {
                        sqlParam.Value = DBNull.Value;
                    }
                }
            }
			
			#endregion
			
			try
			{
                // The reader runs on the transaction's connection; without multiple active result
                // sets a connection serves one open reader at a time, so the finally below must
                // close it before p_trans is used again.
                reader = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
				if(reader == null  || !reader.HasRows)
				{
					entity = null;					
				}
				else
				{
					// Fills the caller's entity from the first matching row seen inside the
					// transaction.
					FillEntity(entity,reader);
				}
			}
			catch(System.Exception ex)
			{
				string errInfo=string.Empty;
				errInfo="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(errInfo);
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
		}
		
		/// <summary>
		/// 查询一批数据
		/// </summary>
		/// <param name="p_trans">事务处理对象</param>
		/// <param name="entityList">对象实体类</param>
		/// <param name="p_strWhere">查询条件(ed."FILED_PMRYKEY" = '1')</param>
		/// <param name="p_strOrderBy">排序</param>
		/// <param name="parameters">传入参数</param>
		public void Find(TransactionManager p_trans, System.Collections.Generic.List<TaobaoSet> entityList, String p_strWhere, String p_strOrderBy, params SqlParameter[] parameters)
		{
			SqlDataReader reader = null;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select taobaoApp,taobaoSecret,taobaoName,bkID,storageID,isSync");
			strSql.Append(" from shop_taobaoSet");
			if(p_strWhere!="")
			{
				strSql.Append(" where " + p_strWhere);	
			}
			
			if(p_strOrderBy!="")
			{
				strSql.Append(" order by " + p_strOrderBy);
			}
			#region 判断
			
			if (parameters != null)
            {
                foreach (SqlParameter sqlParam in parameters)
                {
                    if (sqlParam.Value == null )
                    {
                        sqlParam.Value = DBNull.Value;
                    }
                }
            }
			
			#endregion
			
			try
			{
                reader = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
				if(reader == null  || !reader.HasRows)
				{
					entityList = null;					
				}
				else
				{
					// Appends every row read under the transaction to the caller's list.
					FillEntity(entityList,reader);
				}
			}
			catch(System.Exception ex)
			{
				string errInfo=string.Empty;
				errInfo="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(errInfo);
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
		}

		#region DataTable的相关方法

		/// <summary>
		/// 动态查询,获得数据集
		/// </summary>
		/// <param name="p_dt">ADO.NET中的数据表DataTable对象</param>
		/// <param name="p_strWhere">查询条件(ed."FILED_PMRYKEY" = '1')</param>
		/// <param name="p_strOrderBy">排序</param>
		/// <param name="parameters">传入参数</param>
		public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy,params SqlParameter[] parameters)
		{		
			string strSql= string.Empty;
			// The select list matches the one used by Find, so a DataTable filled here has the
			// same six columns in the same order.
			strSql="select taobaoApp,taobaoSecret,taobaoName,bkID,storageID,isSync from shop_taobaoSet";
			// Unlike Find, this checks for null as well as empty, so either value leaves out the
			// where clause.
			if (p_strWhere != null && p_strWhere != "")
			{
				strSql=strSql + " where " + p_strWhere;					
			}
								
			if (p_strOrderBy != null && p_strOrderBy != "")
			{
				strSql=strSql + " order by " + p_strOrderBy;
			}
			
			#region 判断
			
			if (parameters != null)
            {
                foreach (SqlParameter sqlParam in parameters)
                {
                    if (sqlParam.Value == null )
                    {
                        sqlParam.Value = DBNull.Value;
                    }
                }
            }
			
			#endregion
			
			try
			{
				// The rows go into the DataTable the caller passed in; this method creates no
				// table of its own.
				SqlHelper.FillDataTable(strSql, p_dt, parameters);	
			}
			catch(System.Exception ex)
			{
				string errInfo=string.Empty;
				errInfo="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(errInfo);
			}
		}	

		/// <summary>
		/// SQL Server数据库分页实现
		/// </summary>
		/// <param name="p_strTableName">表名(多表链接 (select * from A inner join B on A.Id=B.ID) A)</param>
		/// <param name="p_strFields">显示的字段(e.FILED_ID,e.FILED_CODE)</param>
		/// <param name="p_strKey">主键(e.FILED_ID)</param>
		/// <param name="p_strWhere">查询条件(ed."FILED_PMRYKEY" = '1')</param>
		/// <param name="p_iCurrentPage">当前页</param>
		/// <param name="p_iPageSize">每页显示条数</param>
		/// <param name="p_dt">ADO.NET中的数据表DataTable对象</param>
		/// <param name="p_iTotalRows">返回总记录数</param>
		public void GetPageDataTable(string p_strTableName,string p_strFields,string p_strKey,string p_strWhere,int p_iCurrentPage,int p_iPageSize,DataTable p_dt,out int p_iTotalRows)
		{
			try
			{
				// Everything is delegated to SqlHelper: the table expression, field list and key
				// all come from the caller, so this overload is not limited to shop_taobaoSet.
				SqlHelper.FillPageDataTable(p_strTableName,p_strFields,p_strKey,p_strWhere,p_iCurrentPage,p_iPageSize,p_dt,out p_iTotalRows);	
			}
			catch(System.Exception ex)
			{
				// The total is set to 0 before the rethrow, and this message carries only the
				// exception text, with no SQL.
				p_iTotalRows=0;
				string errInfo=string.Empty;
				errInfo ="异常信息："+ ex.Message;
				throw new DALException(errInfo);
			}
		}

		/// <summary>
		/// 分页
		/// </summary>
		/// <param name="p_strWhere">查询条件(ed."FILED_PMRYKEY" = '1')</param>
		/// <param name="p_iPageSize">每页显示记录数</param>
		/// <param name="p_iCurPage">当前页数</param>
		/// <param name="p_iTotalRows">总行数</param>
		/// <param name="p_strOrder">排序</param>
		/// <returns>DataTable</returns>
		public DataTable GetPageDataTable(string p_strWhere,int p_iPageSize,int p_iCurPage,out int p_iTotalRows,string p_strOrder)
		{
			string strSql=string.Empty;
			string strSqlCount=string.Empty;
			int iStartIndex=0;
			DataTable dt=new DataTable();
			
			// Zero-based offset of the first row on the requested page; for example page 3 with a
			// page size of 20 starts at 40, so it holds rows 41 to 60.
			iStartIndex=(p_iCurPage-1)*p_iPageSize;
			strSql="select taobaoApp,taobaoSecret,taobaoName,bkID,storageID,isSync";
			strSql +=" from shop_taobaoSet";
			
			// The count query shares the where clause but gets no order by, since ordering does
			// not change the count.
			strSqlCount="select count(1) ";
			strSqlCount +=" from shop_taobaoSet ";
			
			if (p_strWhere!="" && p_strWhere!=null)
			{
				strSql=strSql + " where " + p_strWhere;
				strSqlCount=strSqlCount + " where " + p_strWhere;	
			}
			
			if (p_strOrder!="" && p_strOrder!=null)
			{
				strSql=strSql + " order by " + p_strOrder;
			}
			
			#region 判断
			
			// No parameters are ever passed, so any condition here must be written with literal
			// values and cannot use @ names.
			SqlParameter[] parameters=null;
			
			#endregion
			
			try
			{
				// SqlHelper receives the full query plus offset and page size and returns the page
				// as a new DataTable.
				dt =SqlHelper.FillPageDataTable(strSql, iStartIndex, p_iPageSize, parameters);	
			}
			catch(System.Exception ex)
			{
				dt =null;
				string errInfo=string.Empty;
				errInfo="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(errInfo);
			}
			
			// The count runs after the page is fetched and outside the try, so a failure here
			// propagates as the original exception, not as DALException; a null result becomes 0.
			// Example: 45 matching rows with page size 20 give p_iTotalRows 45, and page 3 holds
			// rows 41 to 45.
			p_iTotalRows =(int)(SqlHelper.ExecuteScalar(strSqlCount)??0);
			return dt;
		}


		/// <summary>
		/// 动态查询,获得数据集
		/// </summary>
		/// <param name="p_strSql">sql语句</param>
		/// <param name="parameters">传入参数</param>
		/// <returns>ADO.NET中的数据表DataTable对象</returns>
		public DataTable FillDataTable(string p_strSql,params SqlParameter[] parameters) 
		{
			// Runs any query text the caller gives, not only queries against shop_taobaoSet, and
			// returns a new DataTable on every call.
			DataTable dt=new DataTable();
			#region 判断
			
			if (parameters != null)
            {
                foreach (SqlParameter sqlParam in parameters)
                {
                    if (sqlParam.Value == null )
                    {
                        sqlParam.Value = DBNull.Value;
                    }
                }
            }
			
			#endregion
			
			try
			{
				SqlHelper.FillDataTable(p_strSql, dt, parameters);	
			}
			catch(System.Exception ex)
			{
				string errInfo=string.Empty;
				// Here the SQL text in the message is the caller's own statement.
				errInfo="异常信息:"+ex.Message+";SQL语句:"+p_strSql.ToString();
				throw new DALException(errInfo);
			}
			
			return dt;
		}

		/// <summary>
		/// 动态查询,获得数据集
		/// </summary>
		/// <param name="p_trans">事务处理对象</param>
		/// <param name="p_strSql">sql语句</param>
		/// <param name="parameters">传入参数</param>
		/// <returns>ADO.NET中的数据表DataTable对象</returns>
		public DataTable FillDataTable(TransactionManager p_trans,string p_strSql,params SqlParameter[] parameters)
		{
			DataTable dt=new DataTable();
			#region 判断
			
			if (parameters != null)
            {
                foreach (SqlParameter sqlParam in parameters)
                {
                    if (sqlParam.Value == null )
                    {
                        sqlParam.Value = DBNull.Value;
                    }
                }
            }
			
			#endregion
			
			try
			{
                // The query runs on the caller's transaction, so it sees changes that transaction
                // has made but not yet committed.
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
			}
			catch(System.Exception ex)
			{
				string errInfo=string.Empty;
				errInfo="异常信息:"+ex.Message+";SQL语句:"+p_strSql.ToString();
				throw new DALException(errInfo);
			}
			
			return dt;
		}
		#endregion

		#region 执行T-SQL语句
		
		/// <summary>
		/// 动态操作
		/// </summary>
		/// <param name="cmdText">T-SQL语句</param>
		/// <param name="parameters">传入参数</param>
		/// <returns>影响行数</returns>
		public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
		{
			// Pass-through for any statement: only the null-to-DBNull step and the exception
			// wrapping are added.
			int result = 0;
			#region 判断
			
			if (parameters != null)
            {
                foreach (SqlParameter sqlParam in parameters)
                {
                    if (sqlParam.Value == null )
                    {
                        sqlParam.Value = DBNull.Value;
                    }
                }
            }
			
			#endregion
			
			try
			{
				// The returned value is whatever count SqlHelper reports for the caller's
				// statement.
				result = SqlHelper.ExecuteNonQuery(cmdText, parameters);	
			}
			catch(System.Exception ex)
			{
				string errInfo=string.Empty;
				errInfo="异常信息:"+ex.Message+";SQL语句:"+cmdText;
				throw new DALException(errInfo);
			}
			
			return result;
		}

		/// <summary>
		/// 动态操作
		/// </summary>
		/// <param name="p_trans">事务处理对象</param>
		/// <param name="cmdText">T-SQL语句</param>
		/// <param name="parameters">传入参数</param>
		/// <returns>影响行数</returns>
		public int ExecuteNonQuery(TransactionManager p_trans,string cmdText, params SqlParameter[] parameters)
		{
			int result = 0;
			
			#region 判断
			
			if (parameters != null)
            {
                foreach (SqlParameter sqlParam in parameters)
                {
                    if (sqlParam.Value == null )
                    {
                        sqlParam.Value = DBNull.Value;
                    }
                }
            }
			
			#endregion
			
			try
			{
                // Same pass-through inside p_trans; committing is the caller's job.
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
			}
			catch(System.Exception ex)
			{
				string errInfo=string.Empty;
				errInfo="异常信息:"+ex.Message+";SQL语句:"+cmdText;
				throw new DALException(errInfo);
			}
			
			return result;
		}
		
		/// <summary>
		/// 动态执行T-SQL语句,获取得一个首行首列的字段值
		/// </summary>
		/// <param name="cmdText">T-SQL语句,不允许是一个操作性的T-SQL语句</param>
		/// <param name="parameters">T-SQL参数,可以为 null</param>
		/// <returns>Object</returns>
		/// <remarks>
		/// e.g.:  
		///  ExecuteScalar("select count(1) from TABLE where id = @id", intPara);
		///  int intResult = 0;
		///  intResult = (int) ExecuteScalar("select count(1) from TABLE where id = @id", new SqlParameter("@id", SqlDbType.Int) { Value = someValue });
		/// </remarks>
		public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
		{
			// Returns the first column of the first row as SqlHelper gives it back; callers must
			// cast it themselves, as the doc example does for count(1).
			object result = null;
			#region 判断
			
			if (parameters != null)
            {
                foreach (SqlParameter sqlParam in parameters)
                {
                    if (sqlParam.Value == null )
                    {
                        sqlParam.Value = DBNull.Value;
                    }
                }
            }
			
			#endregion
			
			try
			{
				// The value is returned as object with no conversion.
				result = SqlHelper.ExecuteScalar(cmdText, parameters);	
			}
			catch(System.Exception ex)
			{
				string errInfo=string.Empty;
				errInfo="异常信息:"+ex.Message+";SQL语句:"+cmdText;
				throw new DALException(errInfo);
			}
			
			return result;
		}

		/// <summary>
		/// 动态执行T-SQL语句,获取得一个首行首列的字段值
		/// </summary>
		/// <param name="p_trans">事务处理对象</param>
		/// <param name="cmdText">T-SQL语句,不允许是一个操作性的T-SQL语句</param>
		/// <param name="parameters">T-SQL参数,可以为 null</param>
		/// <returns>Object</returns>
		public object ExecuteScalar(TransactionManager p_trans,string cmdText, params SqlParameter[] parameters)
		{
			object result = null;
			#region 判断
			
			if (parameters != null)
            {
                foreach (SqlParameter sqlParam in parameters)
                {
                    if (sqlParam.Value == null )
                    {
                        sqlParam.Value = DBNull.Value;
                    }
                }
            }
			
			#endregion
			
			try
			{
                // Same scalar lookup, run on the caller's transaction.
                result = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
			}
			catch(System.Exception ex)
			{
				string errInfo=string.Empty;
				errInfo="异常信息:"+ex.Message+";SQL语句:"+cmdText;
				throw new DALException(errInfo);
			}
			
			return result;
		} 
		#endregion

		/// <summary>
		/// 查询数据是否存在
		/// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <param name="parameters">传入参数</param>
		/// <returns>bool</returns>
		public bool IsExist(string strWhere, params SqlParameter[] parameters)
		{
			// Counts matching rows and reports whether the count is above zero.
			bool result = false;
			int intValue = 0;
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from shop_taobaoSet");
			// With a null or empty condition the count covers the whole table, so the result is
			// true whenever the table has any row.
			if (strWhere !=null && strWhere !="")
			{
				strSql.Append(" where " + strWhere);						
			}
			
			#region 判断
			
			if (parameters != null)
            {
                foreach (SqlParameter sqlParam in parameters)
                {
                    if (sqlParam.Value == null )
                    {
                        sqlParam.Value = DBNull.Value;
                    }
                }
            }
			
			#endregion
			
			try
			{
				// count(1) comes back as an int, so the unboxing cast holds; example: three
				// matching rows give 3, which is above 0, so the result is true.
				intValue=(int) SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
				if (intValue>0)
				{
					result=true;
				}
				else
				{
					result=false;
				}			
			}
			catch(System.Exception ex)
			{
				string errInfo=string.Empty;
				errInfo="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(errInfo);
			}
			
			return result;
		}

		/// <summary>
		/// 查询数据是否存在
		/// </summary>
		/// <param name="p_trans">事务处理对象</param>
		/// <param name="strWhere">查询条件</param>
		/// <param name="parameters">传入参数</param>
		/// <returns>bool</returns>
		public bool IsExist(TransactionManager p_trans,string strWhere,params SqlParameter[] parameters)
		{
			bool result = false;
			int intValue = 0;
			
			StringBuilder strSql=new StringBuilder();
			// TABLOCKX takes an exclusive lock on the whole table; inside the caller's transaction
			// SQL Server holds it until that transaction commits or rolls back, so other sessions
			// cannot read or write shop_taobaoSet until then.
			strSql.Append("select count(1) from shop_taobaoSet WITH (TABLOCKX)");
			if (strWhere !=null && strWhere !="")
			{
				strSql.Append(" where " + strWhere);						
			}
			
			#region 判断
			
			if (parameters != null)
            {
                foreach (SqlParameter sqlParam in parameters)
                {
                    if (sqlParam.Value == null )
                    {
                        sqlParam.Value = DBNull.Value;
                    }
                }
            }
			
			#endregion
			
			try
			{
                // The count runs on p_trans, so the exclusive table lock belongs to that
                // transaction and covers the caller's later statements in it.
                intValue = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
				// Any positive count, one row or many, gives true; zero gives false.
				if (intValue>0)
				{
					result=true;
				}
				else
				{
					result=false;
				}			
			}
			catch(System.Exception ex)
			{
				string errInfo=string.Empty;
				errInfo="异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(errInfo);
			}
			
			return result;
		}
		#endregion

	}
}
