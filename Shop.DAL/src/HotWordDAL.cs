/*
 * Maps HotWord objects onto the shop_hotWord table, whose three columns are GUIDCode, searchKey
 * and orderIndex. Each write method builds a SQL text and fills SqlParameters from the entity. It
 * turns null values into DBNull and hands the command to SqlHelper, either on SqlHelper's own
 * connection or on the transaction carried in a TransactionManager's Trans. Read methods get a
 * SqlDataReader from SqlHelper, pass it to FillEntity to copy columns into HotWord objects, and
 * close the reader in finally. Any exception from SqlHelper comes back out as a DALException
 * carrying the error text and, in most methods, the SQL that failed.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Data.SqlClient;
using Common.Utility;
using Shop.IDAL;
using Shop.Model;
namespace Shop.DAL
{
	/// <summary>
	///数据库高频词汇数据管理操作类
	/// </summary>
	public class HotWordDAL : IHotWord
	{
		#region Insert
		/// <summary>
		/// 更新表 Insert
		/// </summary>
		/// <param name="entity">HotWord实体</param>
		/// <returns>执行成功返回1，否则为0</returns>
		public int Insert(HotWord entity)
		{
			// Holds the row count that SqlHelper.ExecuteNonQuery reports; a single-row insert
			// normally reports 1.
			int iResult = 0;
			// Only searchKey and orderIndex are written, so the new row's GUIDCode is not chosen
			// here; its value comes from the database side.
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into shop_hotWord(");
			strSql.Append("searchKey,orderIndex");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@searchKey,@orderIndex)");
			// Values are assigned by array index just below, so a new column needs a parameter
			// here and a matching index assignment in the same order.
			SqlParameter[] parameters ={
					new SqlParameter("@searchKey", SqlDbType.NVarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int)
			};
			parameters[0].Value = entity.SearchKey;
			parameters[1].Value = entity.OrderIndex;
			// A SqlParameter whose Value is null counts as not supplied and the command fails,
			// while DBNull.Value sends SQL NULL; a HotWord with a null SearchKey is therefore
			// stored with a NULL searchKey.
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}
			try
			{
				// No transaction object is passed, so this insert is not tied to any caller's
				// transaction.
				iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (System.Exception e)
			{
				// The DALException gets only a string built from e.Message and the SQL text; the
				// original exception object and its stack trace are not passed into it.
				string strException = string.Empty;
				strException = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strException);
			}
			return iResult;
		}
		/// <summary>
		/// 更新表 Insert
		/// </summary> 
		/// <param name="entityList">HotWord实体列表</param>
		/// <returns>returns the number of records affected</returns>
		public int Insert(System.Collections.Generic.List<HotWord> entityList)
		{
			// Counts entities whose statement ran without throwing, not rows reported by the
			// server. For a list of three where the second insert fails, the first row stays
			// inserted and no count is returned, because the DALException escapes the loop.
			int iCount = 0;
			foreach (HotWord entity in entityList)
			{
				// The SQL text and a fresh parameter array are built again for each entity, so no
				// SqlParameter object is shared between two commands.
				StringBuilder strSql = new StringBuilder();
				strSql.Append("insert into shop_hotWord(");
				strSql.Append("searchKey,orderIndex");
				strSql.Append(")");
				strSql.Append(" values (");
				strSql.Append("@searchKey,@orderIndex)");
				SqlParameter[] parameters ={
					new SqlParameter("@searchKey", SqlDbType.NVarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int)
			};
				parameters[0].Value = entity.SearchKey;
				parameters[1].Value = entity.OrderIndex;
				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}
				try
				{
					// The row count from ExecuteNonQuery is discarded; each call that does not
					// throw adds exactly one to iCount.
					SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
					iCount++;
				}
				catch (System.Exception e)
				{
					string strException = string.Empty;
					strException = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(strException);
				}
			}
			return iCount;
		}

		/// <summary>
		/// 更新表,事务 Insert
		/// </summary>
		/// <param name="p_trans">TransactionManager实体</param>
		/// <param name="entity">HotWord实体</param>
		/// <returns>returns the number of records affected</returns>
		public int Insert(Common.Utility.TransactionManager p_trans, HotWord entity)
		{
			// p_trans is dereferenced without a check, so it must not be null. Its Trans must
			// belong to an open connection.
			int iResult = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into shop_hotWord(");
			strSql.Append("searchKey,orderIndex");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@searchKey,@orderIndex)");
			SqlParameter[] parameters ={
					new SqlParameter("@searchKey", SqlDbType.NVarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int)
			};
			parameters[0].Value = entity.SearchKey;
			parameters[1].Value = entity.OrderIndex;
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}
			try
			{
				// The insert runs inside the caller's transaction; this method neither commits nor
				// rolls back, so the row only persists if the caller later commits.
				iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch (System.Exception e)
			{
				string strException = string.Empty;
				strException = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strException);
			}
			return iResult;
		}
		/// <summary>
		/// 更新表,事务 Insert
		/// </summary>
		/// <param name="p_trans">TransactionManager实体</param>
		/// <param name="entityList">HotWord实体列表</param>
		/// <returns>returns the number of records affected</returns>
		public int Insert(Common.Utility.TransactionManager p_trans, System.Collections.Generic.List<HotWord> entityList)
		{
			// Same per-entity loop as the non-transactional list insert. Here a failure leaves the
			// earlier inserts pending in the caller's transaction, where one rollback can undo
			// them all.
			int iCount = 0;
			foreach (HotWord entity in entityList)
			{
				StringBuilder strSql = new StringBuilder();
				strSql.Append("insert into shop_hotWord(");
				strSql.Append("searchKey,orderIndex");
				strSql.Append(")");
				strSql.Append(" values (");
				strSql.Append("@searchKey,@orderIndex)");
				SqlParameter[] parameters ={
					new SqlParameter("@searchKey", SqlDbType.NVarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int)
			};
				parameters[0].Value = entity.SearchKey;
				parameters[1].Value = entity.OrderIndex;
				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}
				try
				{
					// Runs on p_trans.Trans with CommandType.Text; the count again grows by one
					// per statement that did not throw.
					SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
					iCount++;
				}
				catch (System.Exception e)
				{
					string strException = string.Empty;
					strException = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(strException);
				}
			}
			return iCount;
		}
		#endregion Insert

		#region Update
		/// <summary>
		/// 更新表 Update
		/// </summary>
		/// <param name="entity">HotWord实体</param>
		/// <returns>returns the number of records affected</returns>
		public int Update(HotWord entity)
		{
			// Returns the rows matched by GUIDCode; an entity whose GUIDCode matches no row gives
			// 0 without any exception.
			int iResult = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update  shop_hotWord set ");
			strSql.Append("searchKey=@searchKey,");
			strSql.Append("orderIndex=@orderIndex");
			// Both searchKey and orderIndex are overwritten for the matching row, so a caller
			// changing only one field must still fill the other with its current value.
			strSql.Append(" where GUIDCode=@GUIDCode ");
			// GUIDCode is declared Decimal here, which matches FillEntity reading column 0 with
			// GetDecimal.
			SqlParameter[] parameters ={
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@searchKey", SqlDbType.NVarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int)
			};
			// Indexes follow the array above: 0 is GUIDCode, 1 is searchKey, 2 is orderIndex. SQL
			// Server binds by the @ names, but these indexes must match the array.
			parameters[0].Value = entity.GUIDCode;
			parameters[1].Value = entity.SearchKey;
			parameters[2].Value = entity.OrderIndex;
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}
			try
			{
				iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (System.Exception e)
			{
				string strException = string.Empty;
				strException = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strException);
			}
			return iResult;
		}
		/// <summary>
		/// 更新表 Update
		/// </summary>
		/// <param name="entityList">HotWord实体列表</param>
		/// <returns>returns the number of records affected</returns>
		public int Update(System.Collections.Generic.List<HotWord> entityList)
		{
			// Counts executed statements, not updated rows: an entity whose GUIDCode matches
			// nothing still adds one, so a list of 4 with one unknown key returns 4.
			int iCount = 0;
			foreach (HotWord entity in entityList)
			{
				StringBuilder strSql = new StringBuilder();
				strSql.Append("update  shop_hotWord set ");
				strSql.Append("searchKey=@searchKey,");
				strSql.Append("orderIndex=@orderIndex");
				strSql.Append(" where GUIDCode=@GUIDCode ");
				SqlParameter[] parameters ={
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@searchKey", SqlDbType.NVarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int)
			};
				parameters[0].Value = entity.GUIDCode;
				parameters[1].Value = entity.SearchKey;
				parameters[2].Value = entity.OrderIndex;
				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}
				try
				{
					// Each entity gets its own UPDATE and its own connection use through
					// SqlHelper; a failure stops the loop and rows already updated stay updated.
					SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
					iCount++;
				}
				catch (System.Exception e)
				{
					string strException = string.Empty;
					strException = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(strException);
				}
			}
			return iCount;
		}

		/// <summary>
		/// 更新表,事务 Update
		/// </summary>
		/// <param name="p_trans">TransactionManager实体</param>
		/// <param name="entity">HotWord实体</param>
		/// <returns>returns the number of records affected</returns>
		public int Update(Common.Utility.TransactionManager p_trans, HotWord entity)
		{
			// Same update as the plain overload, but run on the caller's transaction, so the
			// change is visible outside it only after the caller commits.
			int iResult = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update  shop_hotWord set ");
			strSql.Append("searchKey=@searchKey,");
			strSql.Append("orderIndex=@orderIndex");
			strSql.Append(" where GUIDCode=@GUIDCode ");
			SqlParameter[] parameters ={
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@searchKey", SqlDbType.NVarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int)
			};
			parameters[0].Value = entity.GUIDCode;
			parameters[1].Value = entity.SearchKey;
			parameters[2].Value = entity.OrderIndex;
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}
			try
			{
				iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch (System.Exception e)
			{
				string strException = string.Empty;
				strException = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strException);
			}
			return iResult;
		}
		/// <summary>
		/// 更新表,事务 Update
		/// </summary>
		/// <param name="p_trans">TransactionManager实体</param>
		/// <param name="entityList">HotWord实体列表</param>
		/// <returns>returns the number of records affected</returns>
		public int Update(Common.Utility.TransactionManager p_trans, System.Collections.Generic.List<HotWord> entityList)
		{
			// Per-entity updates inside one caller transaction; the return value counts statements
			// that did not throw, as in the plain list overload.
			int iCount = 0;
			foreach (HotWord entity in entityList)
			{
				StringBuilder strSql = new StringBuilder();
				strSql.Append("update  shop_hotWord set ");
				strSql.Append("searchKey=@searchKey,");
				strSql.Append("orderIndex=@orderIndex");
				strSql.Append(" where GUIDCode=@GUIDCode ");
				SqlParameter[] parameters ={
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@searchKey", SqlDbType.NVarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int)
			};
				parameters[0].Value = entity.GUIDCode;
				parameters[1].Value = entity.SearchKey;
				parameters[2].Value = entity.OrderIndex;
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
					iCount++;
				}
				catch (System.Exception e)
				{
					string strException = string.Empty;
					strException = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(strException);
				}
			}
			return iCount;
		}
		#endregion Update

		#region Delete

		/// <summary>
		/// 更新表 Delete
		/// </summary>
		/// <param name="entity">HotWord实体</param>
		/// <returns>returns the number of records affected</returns>
		public int Delete(HotWord entity)
		{
			// Removes every row whose GUIDCode equals the entity's key and returns how many went,
			// 0 when none matched.
			int iResult = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_hotWord ");
			strSql.Append(" where GUIDCode= @GUIDCode ");
			// The SqlParameter(name, value) constructor infers the SQL type from the runtime type
			// of entity.GUIDCode instead of declaring one.
			SqlParameter[] parameters ={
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
				iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (System.Exception e)
			{
				string strException = string.Empty;
				strException = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strException);
			}
			return iResult;
		}

		/// <summary>
		/// 更新表 Delete
		/// </summary>
		/// <param name="p_strKey"> GUIDCode:高频词汇Id</param>
		/// <returns>returns the number of records affected</returns>
		public int Delete(string p_strKey)
		{
			// The key arrives as a string and its parameter type is inferred from it. The server
			// must convert the text to GUIDCode's type, so "15" works, while text that does not
			// convert raises an error that surfaces as DALException.
			int iResult = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_hotWord ");
			strSql.Append(" where GUIDCode= @GUIDCode ");
			SqlParameter[] parameters ={
					new SqlParameter("@GUIDCode", p_strKey)			};
			// A null p_strKey becomes DBNull, and under the default ANSI_NULLS setting "GUIDCode =
			// NULL" matches no row, so the call returns 0.
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}
			try
			{
				iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (System.Exception e)
			{
				string strException = string.Empty;
				strException = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strException);
			}
			return iResult;
		}




		/// <summary>
		/// 更新表 Delete
		/// </summary> 
		/// <returns>returns the number of records affected</returns>
		public int Delete(string p_strWhere, params SqlParameter[] parameters)
		{
			// p_strWhere is placed after " where " exactly as given, with no empty check, so the
			// caller supplies the condition without the keyword, e.g. "orderIndex > @n" plus a
			// parameter named @n.
			int iResult = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_hotWord ");
			strSql.Append(" where " + p_strWhere);
			// An explicit null for the params array skips the DBNull pass; omitting the argument
			// gives an empty array, which also skips it.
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
				iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (System.Exception e)
			{
				string strException = string.Empty;
				strException = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strException);
			}
			return iResult;
		}

		/// <summary>
		/// 更新表,事务 Delete
		/// </summary>
		/// <param name="p_trans">TransactionManager实体</param>
		/// <param name="entity">HotWord实体</param>
		/// <returns>returns the number of records affected</returns>
		public int Delete(Common.Utility.TransactionManager p_trans, HotWord entity)
		{
			// Transactional form of delete by entity; the row is gone for other sessions only
			// after the caller commits.
			int iResult = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_hotWord ");
			strSql.Append(" where GUIDCode= @GUIDCode ");
			SqlParameter[] parameters ={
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
				iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch (System.Exception e)
			{
				string strException = string.Empty;
				strException = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strException);
			}
			return iResult;
		}
		/// <summary>
		/// 更新表,事务 Delete
		/// </summary>
		/// <param name="p_trans">TransactionManager实体</param>
		/// <param name="p_strKey"> GUIDCode:高频词汇Id</param>
		/// <returns>returns the number of records affected</returns>
		public int Delete(Common.Utility.TransactionManager p_trans, string p_strKey)
		{
			// Transactional form of delete by string key, with the same string-to-column
			// conversion as the plain overload.
			int iResult = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_hotWord ");
			strSql.Append(" where GUIDCode= @GUIDCode ");
			SqlParameter[] parameters ={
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
				iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch (System.Exception e)
			{
				string strException = string.Empty;
				strException = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strException);
			}
			return iResult;
		}



		/// <summary>
		/// 更新表,事务 Delete
		/// </summary>
		/// <param name="p_trans">TransactionManager实体</param>
		/// <returns>returns the number of records affected</returns>
		public int Delete(Common.Utility.TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
		{
			// Transactional delete with a caller-written condition; the same rules for p_strWhere
			// and parameters apply as in the plain overload.
			int iResult = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_hotWord ");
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
				iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch (System.Exception e)
			{
				string strException = string.Empty;
				strException = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strException);
			}
			return iResult;
		}

		/// <summary>
		/// 更新表 Delete
		/// </summary>
		/// <param name="entityList">HotWord实体列表</param>
		/// <returns>returns the number of records affected</returns>
		public int Delete(System.Collections.Generic.List<HotWord> entityList)
		{
			// Issues one DELETE per entity and counts each one that did not throw, so duplicates
			// in the list each add one even though the second deletes nothing.
			int iCount = 0;
			foreach (HotWord entity in entityList)
			{
				StringBuilder strSql = new StringBuilder();
				strSql.Append("delete  shop_hotWord ");
				strSql.Append(" where GUIDCode= @GUIDCode ");
				SqlParameter[] parameters ={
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
					iCount++;
				}
				catch (System.Exception e)
				{
					string strException = string.Empty;
					strException = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(strException);
				}
			}
			return iCount;
		}

		/// <summary>
		/// 更新表,事务 Delete
		/// </summary>
		/// <param name="p_trans">TransactionManager实体</param>
		/// <param name="entityList">HotWord实体列表</param>
		/// <returns>returns the number of records affected</returns>
		public int Delete(Common.Utility.TransactionManager p_trans, System.Collections.Generic.List<HotWord> entityList)
		{
			// Per-entity deletes inside the caller's transaction; a failure midway leaves earlier
			// deletes pending for the caller to commit or roll back.
			int iCount = 0;
			foreach (HotWord entity in entityList)
			{
				StringBuilder strSql = new StringBuilder();
				strSql.Append("delete  shop_hotWord ");
				strSql.Append(" where GUIDCode= @GUIDCode ");
				SqlParameter[] parameters ={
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
					SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
					iCount++;
				}
				catch (System.Exception e)
				{
					string strException = string.Empty;
					strException = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(strException);
				}
			}
			return iCount;
		}
		/// <summary>
		///  更新表 Clear
		/// </summary>
		/// <returns>返回受影响的记录数</returns>
		public int Clear()
		{
			// Deletes every row of shop_hotWord with no condition; the return is the number
			// removed, 0 for an empty table.
			int iResult = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete shop_hotWord ");
			try
			{
				// null is passed as the parameter array since the statement has no placeholders.
				iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), null);
			}
			catch (System.Exception e)
			{
				string strException = string.Empty;
				strException = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strException);
			}
			return iResult;
		}
		/// <summary>
		/// 更新表,事务 Clear
		/// </summary>
		/// <param name="p_trans">TransactionManager实体</param>
		/// <returns>返回受影响的记录数</returns>
		public int Clear(Common.Utility.TransactionManager p_trans)
		{
			// Empties the table inside the caller's transaction, so a rollback restores all rows.
			int iResult = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete shop_hotWord ");
			try
			{
				iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), null);
			}
			catch (System.Exception e)
			{
				string strException = string.Empty;
				strException = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strException);
			}
			return iResult;
		}
		#endregion Delete

		#region 从SqlDataReader自动获取值填充实体
		/// <summary>
		///  把SqlDataReader中的数据填充到实体
		/// </summary>
		/// <param name="entity">HotWord实体类</param>
		/// <param name="rd">包含数据的SqlDataReader</param>
		public void FillEntity(HotWord entity, SqlDataReader rd)
		{
			// Read is called once, so only the first row fills the entity and any later rows are
			// ignored. Callers check HasRows first, so at least one row is there when Find calls
			// it.
			rd.Read();
			// Columns are read by position, so every SELECT that feeds this method must list
			// GUIDCode, searchKey, orderIndex in that order. NULLs become 0, "" and 0.
			entity.GUIDCode = rd[0] == DBNull.Value ? 0 : (decimal)rd.GetDecimal(0);//高频词汇Id
			// Trim removes leading and trailing spaces, so a stored " shoes " comes back as
			// "shoes".
			entity.SearchKey = rd[1] == DBNull.Value ? "" : (string)rd.GetString(1).Trim();//搜索词汇
			entity.OrderIndex = rd[2] == DBNull.Value ? 0 : (int)rd.GetInt32(2);//显示序号
		}
		/// <summary>
		///  把SqlDataReader中的数据填充到实体
		/// </summary>
		/// <param name="entityList">HotWord实体列表</param>
		/// <param name="rd">包含数据的SqlDataReader</param>
		public void FillEntity(System.Collections.Generic.List<HotWord> entityList, SqlDataReader rd)
		{
			// Appends one new HotWord per row to the caller's list; items already in the list are
			// kept, so calling twice with the same list doubles the results.
			while (rd.Read())
			{
				HotWord entity = new HotWord();
				entity.GUIDCode = rd[0] == DBNull.Value ? 0 : (decimal)rd.GetDecimal(0);//高频词汇Id
				entity.SearchKey = rd[1] == DBNull.Value ? "" : (string)rd.GetString(1).Trim();//搜索词汇
				entity.OrderIndex = rd[2] == DBNull.Value ? 0 : (int)rd.GetInt32(2);//显示序号
				entityList.Add(entity);
			}
		}
		#endregion 从SqlDataReader自动获取值填充实体

		#region Find
		/// <summary>
		/// 更新表 Find
		/// </summary>
		/// <param name="entity">HotWord实体</param>
		public void Find(HotWord entity, string p_strWhere, params SqlParameter[] parameters)
		{
			// Builds "select GUIDCode,searchKey,orderIndex from shop_hotWord" plus an optional
			// where clause; an empty p_strWhere reads the whole table, and FillEntity then keeps
			// only the first row returned.
			SqlDataReader rd= null;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select GUIDCode,searchKey,orderIndex");
			strSql.Append(" from shop_hotWord");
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
				// The reader is closed in finally before the method returns, so all data must be
				// copied into the entity here; nothing can be read from it afterwards.
				rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
				// When no row matches, FillEntity is skipped and the fields of the caller's object
				// keep whatever values they had before the call.
				if (null == rd || !rd.HasRows)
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
				string strException = string.Empty;
				strException = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strException);
			}
			finally
			{
				// Runs whether filling succeeded or threw, so the reader does not stay open on the
				// connection after a failure.
				if (rd != null)
				{
					rd.Close();
				}
			}
		}
		/// <summary>
		/// 更新表 Find
		/// </summary>
		/// <param name="entityList">HotWord实体列表</param>
		public void Find(System.Collections.Generic.List<HotWord> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			// With p_strWhere "orderIndex > @n" and p_strOrderBy "orderIndex desc", the text
			// becomes "select GUIDCode,searchKey,orderIndex from shop_hotWord where orderIndex >
			// @n order by orderIndex desc".
			SqlDataReader rd = null;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select GUIDCode,searchKey,orderIndex");
			strSql.Append(" from shop_hotWord");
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
				rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
				// When nothing matches, the caller's list is left as it was, so an empty list
				// after the call means no rows if it was empty before.
				if (null == rd || !rd.HasRows)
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
				string strException = string.Empty;
				strException = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strException);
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
		/// 更新表,事务 Find
		/// </summary>
		/// <param name="p_trans">TransactionManager实体</param>
		/// <param name="entity">HotWord实体</param>
		public void Find(Common.Utility.TransactionManager p_trans, HotWord entity, string p_strWhere, params SqlParameter[] parameters)
		{
			SqlDataReader rd = null;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select GUIDCode,searchKey,orderIndex");
			strSql.Append(" from shop_hotWord");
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
				// The reader runs on the transaction's connection. It is closed in finally, so the
				// caller can issue further commands on that connection after Find returns.
				rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
				if (null == rd || !rd.HasRows)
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
				string strException = string.Empty;
				strException = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strException);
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
		/// 更新表,事务 Find
		/// </summary>
		/// <param name="p_trans">TransactionManager实体</param>
		/// <param name="entityList">HotWord实体列表</param>
		public void Find(Common.Utility.TransactionManager p_trans, System.Collections.Generic.List<HotWord> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			SqlDataReader rd = null;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select GUIDCode,searchKey,orderIndex");
			strSql.Append(" from shop_hotWord");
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
				// Same as the transactional single-entity read, but every matching row is appended
				// to entityList in the order the server returns them.
				rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
				if (null == rd || !rd.HasRows)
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
				string strException = string.Empty;
				strException = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strException);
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
		/// 取得数据表 GetDataTable
		/// </summary> 
		public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			// Unlike Find, both null and empty strings skip the where and order by clauses here.
			// Rows are loaded into the caller's DataTable p_dt, not a new one.
			string strSql = string.Empty;
			strSql = "select GUIDCode,searchKey,orderIndex from shop_hotWord";
			if (p_strWhere != null && p_strWhere != "")
				strSql += " where " + p_strWhere;
			if (p_strOrderBy != null && p_strOrderBy != "")
				strSql += " order by " + p_strOrderBy;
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
				SqlHelper.FillDataTable(strSql, p_dt, parameters);
			}
			catch (System.Exception e)
			{
				string strException = string.Empty;
				strException = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strException);
			}
		}
		/// <summary>
		/// 得到一个对象实体(获取分页数据表) GetPageDataTable
		/// </summary> 
		/// <param name="p_strTableName">表或者视图名称</param>
		/// <param name="p_strFields">需要返回的列</param>
		/// <param name="p_strKey">主键或者唯一列字段名称</param>
		/// <param name="p_strWhere">查询条件(注意:不要加where)</param>
		/// <param name="p_iCurrentPage">页码</param>
		/// <param name="p_iPageSize">每页大小</param>
		/// <param name="p_dt">返回数据集</param>
		/// <param name="p_iTotalRows">总条数</param>
		/// <returns>返回数据集和总条数</returns>
		public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
		{
			// Paging over any table or view named by the caller is done entirely by
			// SqlHelper.FillPageDataTable; this method only wraps its failures.
			try
			{
				SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
			}
			catch (System.Exception e)
			{
				// p_iTotalRows is set to 0 on failure before rethrowing; the message here carries
				// only the error text, with no SQL.
				p_iTotalRows = 0;
				string strException = string.Empty;
				strException = "异常信息：" + e.Message;
				throw new DALException(strException);
			}
		}
		/// <summary>
		/// 取得分页数据表 GetPageDataTable
		/// </summary>
		/// <param name="p_strWhere">查询条件</param>
		/// <param name="p_iPageSize">每页行数</param>
		/// <param name="p_iCurPage">当前页</param>
		/// <param name="p_iTotalRows">总行数（输出参数）</param>
		/// <param name="p_strOrder">属性字段排序(如果在排序属性加上Desc则降序、如果不加则升序)</param>
		/// <returns>一个分页数据表DataTable</returns>
		public System.Data.DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
		{
			string strSql = string.Empty;
			string strTotalSql = string.Empty;
			int iStartRow = 0;
			DataTable rDataTable = new System.Data.DataTable();
			// Rows that come before the requested page: page 3 with 20 rows per page gives (3 - 1)
			// * 20 = 40, and page 1 gives 0.
			iStartRow = (p_iCurPage - 1) * p_iPageSize;

			strSql = "select GUIDCode,searchKey,orderIndex";
			strSql += " from shop_hotWord";
			// The count query shares the same where clause but has no order by, since ordering
			// does not change the count.
			strTotalSql = "select count(1) ";
			strTotalSql += " from shop_hotWord ";
			if (p_strWhere != "" && p_strWhere != null)
			{
				strSql += " where " + p_strWhere;
				strTotalSql += " where " + p_strWhere;
			}
			if (p_strOrder != "" && p_strOrder != null)
			{
				strSql = strSql + " order by " + p_strOrder;
			}
			// No parameters are sent, so p_strWhere must be a complete condition without @
			// placeholders.
			SqlParameter[] parameters = null;
			try
			{
				rDataTable = SqlHelper.FillPageDataTable(strSql, iStartRow, p_iPageSize, parameters);
			}
			catch (System.Exception e)
			{
				rDataTable = null;
				string strException = string.Empty;
				strException = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strException);
			}
			// The total is read after the page is fetched and outside the try, so an error in the
			// count query reaches the caller as the original exception, not a DALException; a null
			// scalar becomes 0.
			p_iTotalRows = Convert.ToInt32(SqlHelper.ExecuteScalar(strTotalSql, new SqlParameter[0]) ?? 0);
			return rDataTable;
		}


		/// <summary>
		/// 取得数据表 FillDataTable
		/// </summary>
		/// <param name="p_strSql">返回实体案数据表的strSql语句</param>
		/// <param name="parameters">参数对象数组</param>
		/// <returns>返回一个实体数据表</returns>
		public System.Data.DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
		{
			// Runs any SQL text the caller gives and returns the result in a new DataTable each
			// call; it is not limited to shop_hotWord.
			System.Data.DataTable dt = new System.Data.DataTable();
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
				string strException = string.Empty;
				strException = "异常信息:" + e.Message + ";SQL语句:" + p_strSql.ToString();
				throw new DALException(strException);
			}
			return dt;
		}
		/// <summary>
		/// 取得数据表 FillDataTable
		/// </summary>
		/// <param name="p_trans">TransactionManager实体</param>
		/// <param name="p_strSql">返回实体案数据表的strSql语句</param>
		/// <param name="parameters">参数对象数组</param>
		/// <returns>返回一个实体数据表</returns>
		public System.Data.DataTable FillDataTable(Common.Utility.TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
		{
			// Same as the plain FillDataTable but run on the caller's transaction, so the query
			// sees that transaction's uncommitted changes.
			System.Data.DataTable dt = new System.Data.DataTable();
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
				SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
			}
			catch (System.Exception e)
			{
				string strException = string.Empty;
				strException = "异常信息:" + e.Message + ";SQL语句:" + p_strSql.ToString();
				throw new DALException(strException);
			}
			return dt;
		}


		/// <summary>
		/// 更新表 ExecuteNonQuery
		/// </summary>
		/// <param name="cmdText">strSql语句</param>
		/// <param name="parameters">参数对象数组</param>
		/// <returns>返回受影响的记录数</returns>
		public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
		{
			// Passes arbitrary SQL straight to SqlHelper, after the DBNull pass, and returns the
			// affected-row count it reports.
			int iResult = 0;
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
				iResult = SqlHelper.ExecuteNonQuery(cmdText, parameters);
			}
			catch (System.Exception e)
			{
				string strException = string.Empty;
				strException = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
				throw new DALException(strException);
			}
			return iResult;
		}
		/// <summary>
		/// 更新表 ExecuteNonQuery
		/// </summary>
		/// <param name="p_trans">TransactionManager实体</param>
		/// <param name="cmdText">strSql语句</param>
		/// <param name="parameters">参数对象数组</param>
		/// <returns>返回受影响的记录数</returns>
		public int ExecuteNonQuery(Common.Utility.TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
		{
			// Transactional form of the pass-through statement; committing remains the caller's
			// job.
			int iResult = 0;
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
				iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
			}
			catch (System.Exception e)
			{
				string strException = string.Empty;
				strException = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
				throw new DALException(strException);
			}
			return iResult;
		}
		/// <summary>
		/// 更新表 ExecuteScalar
		/// </summary>
		/// <param name="cmdText">strSql语句</param>
		/// <param name="parameters">参数对象数组</param>
		/// <returns>返回一个数据对象</returns>
		public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
		{
			// Returns the object SqlHelper.ExecuteScalar gives back unchanged; converting it to a
			// number or string is left to the caller.
			object obj = null;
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
				obj = SqlHelper.ExecuteScalar(cmdText, parameters);
			}
			catch (System.Exception e)
			{
				string strException = string.Empty;
				strException = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
				throw new DALException(strException);
			}
			return obj;
		}
		/// <summary>
		/// 更新表 ExecuteScalar
		/// </summary>
		/// <param name="p_trans">TransactionManager实体</param>
		/// <param name="cmdText">strSql语句</param>
		/// <param name="parameters">参数对象数组</param>
		/// <returns>返回一个数据对象</returns>
		public object ExecuteScalar(Common.Utility.TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
		{
			// Transactional pass-through scalar query on p_trans.Trans.
			object obj = null;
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
				obj = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
			}
			catch (System.Exception e)
			{
				string strException = string.Empty;
				strException = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
				throw new DALException(strException);
			}
			return obj;
		}



		/// <summary>
		/// 是否存在该记录 IsExist
		/// </summary>
		/// <param name="strWhere">查询条件</param>
		/// <param name="parameters">参数对象数组</param>
		/// <returns>返回true或者false</returns>
		public bool IsExist(string strWhere, params SqlParameter[] parameters)
		{
			// Counts matching rows and maps the count to a bool: 3 gives true, 0 gives false. A
			// null or empty condition checks whether the table has any row at all.
			bool bValue = false;
			int iResult = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select count(1) from shop_hotWord");
			if (strWhere != null && strWhere != "")
			{
				strSql.Append(" where "+strWhere);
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
				// Convert.ToInt32 turns the boxed count into an int before the comparison with
				// zero.
				iResult = Convert.ToInt32(SqlHelper.ExecuteScalar(strSql.ToString(), parameters));
				if (iResult > 0)
				{
					bValue = true;
				}
				else
				{
					bValue = false;
				}
			}
			catch (System.Exception e)
			{
				string strException = string.Empty;
				strException = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strException);
			}
			return bValue;
		}
		/// <summary>
		/// 事务是否存在该记录 IsExist
		/// </summary>
		/// <param name="p_trans">TransactionManager实体</param>
		/// <param name="strWhere">查询条件</param>
		/// <param name="parameters">查询参数对象数组</param>
		/// <returns>返回true或者false</returns>
		public bool IsExist(Common.Utility.TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
		{
			bool bValue = false;
			int iResult = 0;
			StringBuilder strSql = new StringBuilder();
			// TABLOCKX takes an exclusive lock on the whole table, held until the caller's
			// transaction ends. Other sessions that read or write shop_hotWord wait meanwhile, so
			// no row can be added between this check and a later insert in the same transaction.
			strSql.Append("select count(1) from shop_hotWord WITH (TABLOCKX)");
			if (strWhere != null && strWhere != "")
			{
				strSql.Append(" where "+strWhere);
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
				// Runs on p_trans.Trans, so the count includes rows inserted or deleted earlier in
				// the same uncommitted transaction.
				iResult = Convert.ToInt32(SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters));
				if (iResult > 0)
				{
					bValue = true;
				}
				else
				{
					bValue = false;
				}
			}
			catch (System.Exception e)
			{
				string strException = string.Empty;
				strException = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strException);
			}
			return bValue;
		}
		#endregion Find
	}
}
