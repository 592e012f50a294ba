/*
 * Reads and writes rows of the shop_deliveryManager table through the SqlHelper utility. Each
 * public method builds SQL text, copies the seven DeliveryManager properties into SqlParameters in
 * a fixed column order, swaps null parameter values for DBNull, and runs the statement either on
 * its own connection or inside the SqlTransaction held by a caller's TransactionManager. Reads go
 * through the Find overloads, which open a SqlDataReader, hand it to FillEntity for mapping by
 * column position and close it in a finally block. Every failure is rethrown as a DALException
 * carrying the database message and, where one was built, the SQL text. The class keeps no fields,
 * but it does modify SqlParameter objects that callers pass in.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using Common.Utility;
using Shop.IDAL;
using Shop.Model;
namespace Shop.DAL
{
	/// <summary>
	/// Shop_配送方式表数据访问对象
	/// </summary>	
	public class DeliveryManagerDAL:IDeliveryManager
	{
		#region IDeliveryManager 成员
		
#region Insert
				/// <summary>
		/// 新增
		/// </summary>
		/// <param name="entity">实体</param>
		/// <returns>影响行数</returns>
		public int Insert(Shop.Model.DeliveryManager entity)
		{
			int iResult = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into shop_deliveryManager(");
			strSql.Append("deliveryID,deliveryName,expressID,deliveryBrief,isDefault,isTrash,isCOD");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@deliveryID,@deliveryName,@expressID,@deliveryBrief,@isDefault,@isTrash,@isCOD)");
			// The array order is the contract for the assignments below: index 0 is the key, 1 to
			// 3 are text columns, 4 to 6 are bit flags. Reordering either block without the other
			// puts values into the wrong columns. The key and express id are sent as VarChar,
			// while the name and brief are sent as NVarChar.
			SqlParameter[] param = new SqlParameter[]{
				new SqlParameter("@deliveryID",SqlDbType.VarChar),
				new SqlParameter("@deliveryName",SqlDbType.NVarChar),
				new SqlParameter("@expressID",SqlDbType.VarChar),
				new SqlParameter("@deliveryBrief",SqlDbType.NVarChar),
				new SqlParameter("@isDefault",SqlDbType.Bit),
				new SqlParameter("@isTrash",SqlDbType.Bit),
				new SqlParameter("@isCOD",SqlDbType.Bit)};
			param[0].Value = entity.DeliveryID;
			param[1].Value = entity.DeliveryName;
			param[2].Value = entity.ExpressID;
			param[3].Value = entity.DeliveryBrief;
			param[4].Value = entity.IsDefault;
			param[5].Value = entity.IsTrash;
			param[6].Value = entity.IsCOD;
			// ADO.NET treats a parameter whose Value is null as not supplied, so the statement
			// would fail for a missing parameter. Swapping in DBNull.Value makes the column
			// receive SQL NULL instead. The bool flags are never null, so this only matters for
			// the string properties.
			foreach (SqlParameter p in param)
			{
				if (p.Value == null)
				{
					p.Value = DBNull.Value;
				}
			}

			try
			{
				// The result is the affected-row count reported by SqlHelper, so a successful
				// single-row insert returns 1.
				iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), param);
			}
			catch (Exception ex)
			{
				string strExceptionDescription = string.Empty;
				// Only the exception message and the SQL text reach the caller, joined into one
				// string. Parameter values are not included, because the text still holds the @
				// placeholders.
				strExceptionDescription = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strExceptionDescription);
			}
			return iResult;
		}
		
		/// <summary>
		/// 批量新增
		/// </summary>
		/// <param name="entityList">实体集</param>
		/// <returns>影响行数</returns>
		public int Insert(List<Shop.Model.DeliveryManager> entityList)
		{
			int iResult = 0;
			// Each entity gets its own builder and its own parameter array, so no SqlParameter
			// object is shared between two commands.
			foreach(Shop.Model.DeliveryManager entity in entityList)
			{
				StringBuilder strSql=new StringBuilder();
				strSql.Append("insert into shop_deliveryManager(");
				strSql.Append("deliveryID,deliveryName,expressID,deliveryBrief,isDefault,isTrash,isCOD");
				strSql.Append(")");
				strSql.Append(" values (");
				strSql.Append("@deliveryID,@deliveryName,@expressID,@deliveryBrief,@isDefault,@isTrash,@isCOD)");
				SqlParameter[] param = new SqlParameter[]{
					new SqlParameter("@deliveryID",SqlDbType.VarChar),
					new SqlParameter("@deliveryName",SqlDbType.NVarChar),
					new SqlParameter("@expressID",SqlDbType.VarChar),
					new SqlParameter("@deliveryBrief",SqlDbType.NVarChar),
					new SqlParameter("@isDefault",SqlDbType.Bit),
					new SqlParameter("@isTrash",SqlDbType.Bit),
					new SqlParameter("@isCOD",SqlDbType.Bit)};
				param[0].Value = entity.DeliveryID;
				param[1].Value = entity.DeliveryName;
				param[2].Value = entity.ExpressID;
				param[3].Value = entity.DeliveryBrief;
				param[4].Value = entity.IsDefault;
				param[5].Value = entity.IsTrash;
				param[6].Value = entity.IsCOD;
				foreach (SqlParameter p in param)
				{
					if (p.Value == null)
					{
						p.Value = DBNull.Value;
					}
				}

				try
				{
					// The per-row count is discarded. The method returns the number of statements
					// that ran without throwing, not the rows the server reports.
					SqlHelper.ExecuteNonQuery(strSql.ToString(), param);
					iResult++;
				}
				catch (Exception ex)
				{
					string strExceptionDescription = string.Empty;
					strExceptionDescription = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					// A failure on one entity stops the loop at once. Earlier entities were
					// already sent, and this overload passes no transaction that could undo them.
					// An empty list returns 0 without touching the database.
					throw new DALException(strExceptionDescription);
				}
			}
			return iResult;
		}
		
		/// <summary>
		/// 新增
		/// </summary>
		/// <param name="p_trans">事务对象</param>
		/// <param name="entity">实体</param>
		/// <returns>影响行数</returns>
		public int Insert(TransactionManager p_trans, Shop.Model.DeliveryManager entity)
		{
			int iResult = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into shop_deliveryManager(");
			strSql.Append("deliveryID,deliveryName,expressID,deliveryBrief,isDefault,isTrash,isCOD");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@deliveryID,@deliveryName,@expressID,@deliveryBrief,@isDefault,@isTrash,@isCOD)");
			SqlParameter[] param = new SqlParameter[]{
				new SqlParameter("@deliveryID",SqlDbType.VarChar),
				new SqlParameter("@deliveryName",SqlDbType.NVarChar),
				new SqlParameter("@expressID",SqlDbType.VarChar),
				new SqlParameter("@deliveryBrief",SqlDbType.NVarChar),
				new SqlParameter("@isDefault",SqlDbType.Bit),
				new SqlParameter("@isTrash",SqlDbType.Bit),
				new SqlParameter("@isCOD",SqlDbType.Bit)};
			param[0].Value = entity.DeliveryID;
			param[1].Value = entity.DeliveryName;
			param[2].Value = entity.ExpressID;
			param[3].Value = entity.DeliveryBrief;
			param[4].Value = entity.IsDefault;
			param[5].Value = entity.IsTrash;
			param[6].Value = entity.IsCOD;
			foreach (SqlParameter p in param)
			{
				if (p.Value == null)
				{
					p.Value = DBNull.Value;
				}
			}

			try
			{
				// The command runs on the caller's SqlTransaction via p_trans.Trans, so the row
				// only becomes permanent when the owner of that TransactionManager commits it.
				iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), param);
			}
			catch (Exception ex)
			{
				string strExceptionDescription = string.Empty;
				strExceptionDescription = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strExceptionDescription);
			}
			return iResult;
		}
		
		/// <summary>
		/// 批量新增
		/// </summary>
		/// <param name="p_trans">事务对象</param>
		/// <param name="entityList">实体集</param>
        /// <returns>影响行数</returns>
		public int Insert(TransactionManager p_trans, List<Shop.Model.DeliveryManager> entityList)
		{
			int iResult = 0;
			foreach(Shop.Model.DeliveryManager entity in entityList)
			{
				StringBuilder strSql=new StringBuilder();
				strSql.Append("insert into shop_deliveryManager(");
				strSql.Append("deliveryID,deliveryName,expressID,deliveryBrief,isDefault,isTrash,isCOD");
				strSql.Append(")");
				strSql.Append(" values (");
				strSql.Append("@deliveryID,@deliveryName,@expressID,@deliveryBrief,@isDefault,@isTrash,@isCOD)");
				SqlParameter[] param = new SqlParameter[]{
					new SqlParameter("@deliveryID",SqlDbType.VarChar),
					new SqlParameter("@deliveryName",SqlDbType.NVarChar),
					new SqlParameter("@expressID",SqlDbType.VarChar),
					new SqlParameter("@deliveryBrief",SqlDbType.NVarChar),
					new SqlParameter("@isDefault",SqlDbType.Bit),
					new SqlParameter("@isTrash",SqlDbType.Bit),
					new SqlParameter("@isCOD",SqlDbType.Bit)};
				param[0].Value = entity.DeliveryID;
				param[1].Value = entity.DeliveryName;
				param[2].Value = entity.ExpressID;
				param[3].Value = entity.DeliveryBrief;
				param[4].Value = entity.IsDefault;
				param[5].Value = entity.IsTrash;
				param[6].Value = entity.IsCOD;
				foreach (SqlParameter p in param)
				{
					if (p.Value == null)
					{
						p.Value = DBNull.Value;
					}
				}
				try
				{
					// Every entity is written inside the same caller transaction. After the
					// DALException below, the caller can roll back to discard the rows already
					// inserted in this loop.
					SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), param);
					iResult++;
				}
				catch (Exception ex)
				{
					string strExceptionDescription = string.Empty;
					strExceptionDescription = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(strExceptionDescription);
				}
			}
			return iResult;
		}
		#endregion		
		#region Update
				/// <summary>
		/// 修改
		/// </summary>
		/// <param name="entity">实体</param>
        /// <returns>影响行数</returns>
		public int Update(Shop.Model.DeliveryManager entity)
		{
			int iResult = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update  shop_deliveryManager set ");
			strSql.Append("deliveryName=@deliveryName,");
			strSql.Append("expressID=@expressID,");
			strSql.Append("deliveryBrief=@deliveryBrief,");
			strSql.Append("isDefault=@isDefault,");
			strSql.Append("isTrash=@isTrash,");
			strSql.Append("isCOD=@isCOD");
			// The key appears only in the where clause, never in the set list, so Update cannot
			// change a row's deliveryID. For example, an entity with DeliveryID "D1" rewrites the
			// other six columns of the row whose key is "D1".
			strSql.Append(" where deliveryID=@deliveryID ");
			SqlParameter[] param = new SqlParameter[]{
				new SqlParameter("@deliveryID",SqlDbType.VarChar),
				new SqlParameter("@deliveryName",SqlDbType.NVarChar),
				new SqlParameter("@expressID",SqlDbType.VarChar),
				new SqlParameter("@deliveryBrief",SqlDbType.NVarChar),
				new SqlParameter("@isDefault",SqlDbType.Bit),
				new SqlParameter("@isTrash",SqlDbType.Bit),
				new SqlParameter("@isCOD",SqlDbType.Bit)};
			// param[0] is used only by the where clause. A null DeliveryID becomes DBNull and,
			// under SQL Server's default ANSI null handling, matches no row.
			param[0].Value = entity.DeliveryID;
			param[1].Value = entity.DeliveryName;
			param[2].Value = entity.ExpressID;
			param[3].Value = entity.DeliveryBrief;
			param[4].Value = entity.IsDefault;
			param[5].Value = entity.IsTrash;
			param[6].Value = entity.IsCOD;
			foreach (SqlParameter p in param)
			{
				if (p.Value == null)
				{
					p.Value = DBNull.Value;
				}
			}

			try
			{
				// This returns 0 when no row has the given key, so callers can use the result to
				// tell a missing record from an updated one.
				iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), param);
			}
			catch (Exception ex)
			{
				string strExceptionDescription = string.Empty;
				strExceptionDescription = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strExceptionDescription);
			}
			
			return iResult;
		}
		
		/// <summary>
		/// 批量修改
		/// </summary>
		/// <param name="entityList">实体集</param>
        /// <returns>影响行数</returns>
		public int Update(List<Shop.Model.DeliveryManager> entityList)
		{
			int iResult = 0;
			foreach(Shop.Model.DeliveryManager entity in entityList)
			{
				StringBuilder strSql=new StringBuilder();
				strSql.Append("update  shop_deliveryManager set ");
				strSql.Append("deliveryName=@deliveryName,");
				strSql.Append("expressID=@expressID,");
				strSql.Append("deliveryBrief=@deliveryBrief,");
				strSql.Append("isDefault=@isDefault,");
				strSql.Append("isTrash=@isTrash,");
				strSql.Append("isCOD=@isCOD");
				strSql.Append(" where deliveryID=@deliveryID ");
				SqlParameter[] param = new SqlParameter[]{
					new SqlParameter("@deliveryID",SqlDbType.VarChar),
					new SqlParameter("@deliveryName",SqlDbType.NVarChar),
					new SqlParameter("@expressID",SqlDbType.VarChar),
					new SqlParameter("@deliveryBrief",SqlDbType.NVarChar),
					new SqlParameter("@isDefault",SqlDbType.Bit),
					new SqlParameter("@isTrash",SqlDbType.Bit),
					new SqlParameter("@isCOD",SqlDbType.Bit)};
				param[0].Value = entity.DeliveryID;
				param[1].Value = entity.DeliveryName;
				param[2].Value = entity.ExpressID;
				param[3].Value = entity.DeliveryBrief;
				param[4].Value = entity.IsDefault;
				param[5].Value = entity.IsTrash;
				param[6].Value = entity.IsCOD;
				foreach (SqlParameter p in param)
				{
					if (p.Value == null)
					{
						p.Value = DBNull.Value;
					}
				}

				try
				{
					SqlHelper.ExecuteNonQuery(strSql.ToString(), param);
					// The counter rises once per executed statement. For example, a list of three
					// entities where one key is absent from the table returns 3, although only two
					// rows changed.
					iResult++;
				}
				catch (Exception ex)
				{
					string strExceptionDescription = string.Empty;
					strExceptionDescription = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					// As in the batch insert, a failure ends the loop, and rows updated before it
					// stay updated because no transaction is involved.
					throw new DALException(strExceptionDescription);
				}
			}
			return iResult;
		}
		
		/// <summary>
		/// 修改
		/// </summary>
		/// <param name="p_trans">事务对象</param>
		/// <param name="entity">实体</param>
        /// <returns>影响行数</returns>
		public int Update(TransactionManager p_trans, Shop.Model.DeliveryManager entity)
		{
			int iResult = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update  shop_deliveryManager set ");
			strSql.Append("deliveryName=@deliveryName,");
			strSql.Append("expressID=@expressID,");
			strSql.Append("deliveryBrief=@deliveryBrief,");
			strSql.Append("isDefault=@isDefault,");
			strSql.Append("isTrash=@isTrash,");
			strSql.Append("isCOD=@isCOD");
			strSql.Append(" where deliveryID=@deliveryID ");
			SqlParameter[] param = new SqlParameter[]{
				new SqlParameter("@deliveryID",SqlDbType.VarChar),
				new SqlParameter("@deliveryName",SqlDbType.NVarChar),
				new SqlParameter("@expressID",SqlDbType.VarChar),
				new SqlParameter("@deliveryBrief",SqlDbType.NVarChar),
				new SqlParameter("@isDefault",SqlDbType.Bit),
				new SqlParameter("@isTrash",SqlDbType.Bit),
				new SqlParameter("@isCOD",SqlDbType.Bit)};
			param[0].Value = entity.DeliveryID;
			param[1].Value = entity.DeliveryName;
			param[2].Value = entity.ExpressID;
			param[3].Value = entity.DeliveryBrief;
			param[4].Value = entity.IsDefault;
			param[5].Value = entity.IsTrash;
			param[6].Value = entity.IsCOD;
			foreach (SqlParameter p in param)
			{
				if (p.Value == null)
				{
					p.Value = DBNull.Value;
				}
			}
			try
			{
				// Runs inside the caller's transaction. The affected-row count is returned just as
				// in the non-transaction overload.
				iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), param);
			}
			catch (Exception ex)
			{
				string strExceptionDescription = string.Empty;
				strExceptionDescription = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strExceptionDescription);
			}
			return iResult;
		}
		
		/// <summary>
		/// 批量修改
		/// </summary>
		/// <param name="p_trans">事务对象</param>
		/// <param name="entityList">实体集</param>
        /// <returns>影响行数</returns>
		public int Update(TransactionManager p_trans, List<Shop.Model.DeliveryManager> entityList)
		{
			int iResult = 0;
			foreach(Shop.Model.DeliveryManager entity in entityList)
			{
				StringBuilder strSql=new StringBuilder();
				strSql.Append("update  shop_deliveryManager set ");
				strSql.Append("deliveryName=@deliveryName,");
				strSql.Append("expressID=@expressID,");
				strSql.Append("deliveryBrief=@deliveryBrief,");
				strSql.Append("isDefault=@isDefault,");
				strSql.Append("isTrash=@isTrash,");
				strSql.Append("isCOD=@isCOD");
				strSql.Append(" where deliveryID=@deliveryID ");
				SqlParameter[] param = new SqlParameter[]{
					new SqlParameter("@deliveryID",SqlDbType.VarChar),
					new SqlParameter("@deliveryName",SqlDbType.NVarChar),
					new SqlParameter("@expressID",SqlDbType.VarChar),
					new SqlParameter("@deliveryBrief",SqlDbType.NVarChar),
					new SqlParameter("@isDefault",SqlDbType.Bit),
					new SqlParameter("@isTrash",SqlDbType.Bit),
					new SqlParameter("@isCOD",SqlDbType.Bit)};
				param[0].Value = entity.DeliveryID;
				param[1].Value = entity.DeliveryName;
				param[2].Value = entity.ExpressID;
				param[3].Value = entity.DeliveryBrief;
				param[4].Value = entity.IsDefault;
				param[5].Value = entity.IsTrash;
				param[6].Value = entity.IsCOD;
				foreach (SqlParameter p in param)
				{
					if (p.Value == null)
					{
						p.Value = DBNull.Value;
					}
				}
				try
				{
					// All updates share one transaction, so a rollback by the caller after a
					// failure here restores every row this loop already changed.
					SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), param);
					iResult++;
				}
				catch (Exception ex)
				{
					string strExceptionDescription = string.Empty;
					strExceptionDescription = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(strExceptionDescription);
				}
			}
			return iResult;
		}
		#endregion
		#region Delete
				/// <summary>
		/// 删除
		/// </summary>
		/// <param name="entity">实体</param>
        /// <returns>影响行数</returns>
		public int Delete(Shop.Model.DeliveryManager entity)
		{
			int iResult = 0;
			StringBuilder strSql=new StringBuilder();
			// SQL Server accepts DELETE without FROM, so this removes rows from
			// shop_deliveryManager that match the key condition below.
			strSql.Append("delete  shop_deliveryManager ");
			strSql.Append(" where deliveryID= @deliveryID ");
			// This constructor infers the SQL type from the value instead of naming VarChar as the
			// insert and update paths do. If DeliveryID is null, the parameter starts with a null
			// Value and is swapped to DBNull below.
			SqlParameter[] param = new SqlParameter[]{
					new SqlParameter("@deliveryID",entity.DeliveryID)};
			foreach (SqlParameter p in param)
			{
				if (p.Value == null)
				{
					p.Value = DBNull.Value;
				}
			}

			try
			{
				// Returns the number of rows removed: 1 for an existing key, 0 for a key that is
				// absent.
				iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), param);
			}
			catch (Exception ex)
			{
				string strExceptionDescription = string.Empty;
				strExceptionDescription = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strExceptionDescription);
			}
			
			return iResult;
		}
		
		/// <summary>
		/// 删除
		/// </summary>
		/// <param name="p_strKey">键值</param>
        /// <returns>影响行数</returns>
		public int Delete(string p_strKey)
		{
			int iResult = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_deliveryManager ");
			strSql.Append(" where deliveryID= @deliveryID ");
			// Same statement as the entity overload, but the key comes straight from the string
			// argument.
			SqlParameter[] param = new SqlParameter[]{
					new SqlParameter("@deliveryID",p_strKey)};
			foreach (SqlParameter p in param)
			{
				if (p.Value == null)
				{
					p.Value = DBNull.Value;
				}
			}

			try
			{
				iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), param);
			}
			catch (Exception ex)
			{
				string strExceptionDescription = string.Empty;
				strExceptionDescription = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strExceptionDescription);
			}
			
			return iResult;
		}
		
		/// <summary>
		/// 条件删除
		/// </summary>
		/// <param name="p_strWhere">删除条件，不包含where</param>
        /// <param name="parameters">参数数组</param>
		/// <returns>影响行数</returns>
		public int Delete(string p_strWhere, params SqlParameter[] parameters)
		{
			int iResult = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_deliveryManager ");
			// The condition is inserted verbatim after "where". Any @names it uses must match the
			// supplied parameters. An empty condition leaves a bare "where", which the server
			// rejects, and that rejection surfaces as a DALException.
			strSql.Append(" where " + p_strWhere);
			// The check covers a caller passing null explicitly for the params array. Calling with
			// no extra arguments gives an empty array, which skips the loop anyway.
			if (parameters != null)
			{
				foreach (SqlParameter p in parameters)
				{
					if (p.Value == null)
					{
						p.Value = DBNull.Value;
					}
				}
			}

			try
			{
				// The supplied SqlParameter objects are used as they are, including any Value this
				// method just replaced with DBNull.
				iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string strExceptionDescription = string.Empty;
				strExceptionDescription = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strExceptionDescription);
			}
			return iResult;
		}
		
		/// <summary>
		/// 删除
		/// </summary>
		/// <param name="p_trans">事务对象</param>
        /// <param name="entity">实体</param>
        /// <returns>影响行数</returns>
		public int Delete(TransactionManager p_trans, Shop.Model.DeliveryManager entity)
		{
			int iResult = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_deliveryManager ");
			strSql.Append(" where deliveryID= @deliveryID ");
			SqlParameter[] param = new SqlParameter[]{
					new SqlParameter("@deliveryID",entity.DeliveryID)};
			foreach (SqlParameter p in param)
			{
				if (p.Value == null)
				{
					p.Value = DBNull.Value;
				}
			}

			try
			{
				// Key delete bound to the caller's transaction, so it stays reversible until the
				// caller commits.
				iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), param);
			}
			catch (Exception ex)
			{
				string strExceptionDescription = string.Empty;
				strExceptionDescription = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strExceptionDescription);
			}
			return iResult;
		}
		
		/// <summary>
		/// 删除
		/// </summary>
		/// <param name="p_trans">事务对象</param>
        /// <param name="p_strKey">键值</param>
        /// <returns>影响行数</returns>
		public int Delete(TransactionManager p_trans, string p_strKey)
		{
			int iResult = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_deliveryManager ");
			strSql.Append(" where deliveryID= @deliveryID ");
			SqlParameter[] param = new SqlParameter[]{
					new SqlParameter("@deliveryID",p_strKey)};
			foreach (SqlParameter p in param)
			{
				if (p.Value == null)
				{
					p.Value = DBNull.Value;
				}
			}

			try
			{
				// String-key delete inside the caller's transaction. The return value is 0 or 1
				// depending on whether the key existed.
				iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), param);
			}
			catch (Exception ex)
			{
				string strExceptionDescription = string.Empty;
				strExceptionDescription = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strExceptionDescription);
			}
			return iResult;
		}
		
		/// <summary>
		/// 条件删除
		/// </summary>
		/// <param name="p_trans">事务对象</param>
        /// <param name="p_strWhere">删除条件，不包含where</param>
        /// <param name="parameters">参数数组</param>
		/// <returns>影响行数</returns>
		public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
		{
			int iResult = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_deliveryManager ");
			// The transaction overload of the conditional delete. The free-text condition and
			// parameter rules described above apply unchanged.
			strSql.Append(" where " + p_strWhere);
			if (parameters != null)
			{
				foreach (SqlParameter p in parameters)
				{
					if (p.Value == null)
					{
						p.Value = DBNull.Value;
					}
				}
			}
			try
			{
				// This may remove many rows. The returned count is the server's affected-row total
				// for the whole condition.
				iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string strExceptionDescription = string.Empty;
				strExceptionDescription = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strExceptionDescription);
			}
			return iResult;
		}
		
		/// <summary>
		/// 批量删除
		/// </summary>
		/// <param name="entityList">实体集</param>
        /// <returns>影响行数</returns>
		public int Delete(List<Shop.Model.DeliveryManager> entityList)
		{
			int iResult = 0;
			foreach(Shop.Model.DeliveryManager entity in entityList)
			{
				StringBuilder strSql=new StringBuilder();
				strSql.Append("delete  shop_deliveryManager ");
				strSql.Append(" where deliveryID= @deliveryID ");
				SqlParameter[] param = new SqlParameter[]{
					new SqlParameter("@deliveryID",entity.DeliveryID)};
				foreach (SqlParameter p in param)
				{
					if (p.Value == null)
					{
						p.Value = DBNull.Value;
					}
				}

				try
				{
					SqlHelper.ExecuteNonQuery(strSql.ToString(), param);
					// The counter rises once per key attempted. Keys already absent still add 1
					// even though nothing was deleted.
					iResult++;
				}
				catch (Exception ex)
				{
					string strExceptionDescription = string.Empty;
					strExceptionDescription = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					// A failure stops the loop, and deletes already executed in earlier iterations
					// stay in effect.
					throw new DALException(strExceptionDescription);
				}
			}

			return iResult;
		}
			
		/// <summary>
		/// 批量删除
		/// </summary>
		/// <param name="p_trans">事务对象</param>
        /// <param name="entityList">实体集</param>
        /// <returns>影响行数</returns>
		public int Delete(TransactionManager p_trans, List<Shop.Model.DeliveryManager> entityList)
		{
			int iResult = 0;
			foreach(Shop.Model.DeliveryManager entity in entityList)
			{
				StringBuilder strSql=new StringBuilder();
				strSql.Append("delete  shop_deliveryManager ");
				strSql.Append(" where deliveryID= @deliveryID ");
				SqlParameter[] param = new SqlParameter[]{
					new SqlParameter("@deliveryID",entity.DeliveryID)};
				foreach (SqlParameter p in param)
				{
					if (p.Value == null)
					{
						p.Value = DBNull.Value;
					}
				}
				try
				{
					// Every delete joins the caller's transaction, so the batch can be undone as a
					// whole by a rollback.
					SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), param);
					iResult++;
				}
				catch (Exception ex)
				{
					string strExceptionDescription = string.Empty;
					strExceptionDescription = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(strExceptionDescription);
				}
			}
			return iResult;
		}
		
		/// <summary>
		/// 清空
		/// </summary>
		/// <returns>影响行数</returns>
		public int Clear()
		{
			int iResult = 0;
			StringBuilder strSql=new StringBuilder();
			// With no where clause, this statement removes every row in the table.
			strSql.Append("delete shop_deliveryManager ");
			try
			{
				// The statement has no parameters, so null is passed for the parameter list. The
				// return value is the number of rows removed, which is 0 for an empty table.
				iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), null);
			}
			catch (Exception ex)
			{
				string strExceptionDescription = string.Empty;
				strExceptionDescription = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strExceptionDescription);
			}
			return iResult;
		}
		
		/// <summary>
		/// 清空
		/// </summary>
		/// <param name="p_trans">事务对象</param>
        /// <returns>影响行数</returns>
		public int Clear(TransactionManager p_trans)
		{
			int iResult = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete shop_deliveryManager ");
			try
			{
				// Clearing inside the caller's transaction lets a rollback bring every removed row
				// back.
				iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), null);
			}
			catch (Exception ex)
			{
				string strExceptionDescription = string.Empty;
				strExceptionDescription = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strExceptionDescription);
			}
			return iResult;
		}
		#endregion
		#region Select
				/// <summary>
		/// 实体类填充
		/// </summary>
		/// <param name="entity">实体对象</param>
		public void FillEntity(Shop.Model.DeliveryManager entity,SqlDataReader rd)
		{
			// The reader is advanced once and only the first row is mapped; any further rows are
			// ignored. The Find overloads call this only after checking HasRows.
			rd.Read();
			// Columns are read by ordinal 0 to 6, following the select list used by Find, so
			// reordering that list breaks this mapping. SQL NULL becomes "" for text and false for
			// flags, and text values are stripped of surrounding whitespace.
			entity.DeliveryID=rd[0]==DBNull.Value?"":rd.GetString(0).Trim();
			entity.DeliveryName=rd[1]==DBNull.Value?"":rd.GetString(1).Trim();
			entity.ExpressID=rd[2]==DBNull.Value?"":rd.GetString(2).Trim();
			entity.DeliveryBrief=rd[3]==DBNull.Value?"":rd.GetString(3).Trim();
			entity.IsDefault=rd[4]==DBNull.Value?false:rd.GetBoolean(4);
			entity.IsTrash=rd[5]==DBNull.Value?false:rd.GetBoolean(5);
			entity.IsCOD=rd[6]==DBNull.Value?false:rd.GetBoolean(6);
		}

		/// <summary>
		/// 对象集填充
		/// </summary>
		/// <param name="entityList">对象集</param>
		public void FillEntity(List<Shop.Model.DeliveryManager> entityList,SqlDataReader rd)
		{
			// Rows are appended to whatever the list already holds; it is not cleared first. For
			// example, a list with 2 items and a reader with 3 rows ends with 5 items.
			while(rd.Read())
			{
				Shop.Model.DeliveryManager entity = new Shop.Model.DeliveryManager();
				entity.DeliveryID=rd[0]==DBNull.Value?"":rd.GetString(0).Trim();
				entity.DeliveryName=rd[1]==DBNull.Value?"":rd.GetString(1).Trim();
				entity.ExpressID=rd[2]==DBNull.Value?"":rd.GetString(2).Trim();
				entity.DeliveryBrief=rd[3]==DBNull.Value?"":rd.GetString(3).Trim();
				entity.IsDefault=rd[4]==DBNull.Value?false:rd.GetBoolean(4);
				entity.IsTrash=rd[5]==DBNull.Value?false:rd.GetBoolean(5);
				entity.IsCOD=rd[6]==DBNull.Value?false:rd.GetBoolean(6);
				entityList.Add(entity);
			}
		}
				
		/// <summary>
		/// Selects all seven columns, appends an optional caller-written where condition, and
		/// copies the first matching row into the entity the caller passed in.
		/// </summary>
		public void Find(Shop.Model.DeliveryManager entity, string p_strWhere, params SqlParameter[] parameters)
		{
			SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select deliveryID,deliveryName,expressID,deliveryBrief,isDefault,isTrash,isCOD");
			strSql.Append(" from shop_deliveryManager");
			// Only the empty string skips the where clause. The condition text otherwise follows
			// the same verbatim rules as the conditional delete.
			if (p_strWhere != "")
			{
				strSql.Append(" where " + p_strWhere);
			}
			if (parameters != null)
			{
				foreach (SqlParameter p in parameters)
				{
					if (p.Value == null)
					{
						p.Value = DBNull.Value;
					}
				}
			}

			try
			{
				rd=SqlHelper.ExecuteReader(strSql.ToString(), parameters);
				// When no row matches, FillEntity is not called, so the caller's object keeps the
				// values it had before the call.
				if (rd == null||!rd.HasRows)
				{
					entity = null;
				}
				else
				{
					FillEntity(entity, rd);
				}
			}
			catch(Exception ex)
			{
				entity = null;
				string strExceptionDescription = string.Empty;
				strExceptionDescription = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strExceptionDescription);
			}
			finally
			{
				// The finally block closes the reader whether mapping succeeded or threw, so the
				// reader's connection is not held after the call.
				if (rd != null)
				{
					rd.Close();
				}
			}
			
		}
			
		/// <summary>
		/// Fills the caller's list with every matching row, in the order given by the optional
		/// order-by text, which is appended without "order by".
		/// </summary>
		public void Find(List<Shop.Model.DeliveryManager> entityList, string p_strWhere,string p_strOrderBy, params SqlParameter[] parameters)
		{			
			SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select deliveryID,deliveryName,expressID,deliveryBrief,isDefault,isTrash,isCOD");
			strSql.Append(" from shop_deliveryManager");
			if (p_strWhere != "")
			{
				strSql.Append(" where " + p_strWhere);
			}
			// The sort text is inserted verbatim after "order by". For example, "deliveryName
			// desc" sorts by name in descending order.
			if (p_strOrderBy != "")
			{
				strSql.Append(" order by " + p_strOrderBy);
			}
			if (parameters != null)
			{
				foreach (SqlParameter p in parameters)
				{
					if (p.Value == null)
					{
						p.Value = DBNull.Value;
					}
				}
			}

			try
			{
				// The reader is consumed fully by the list form of FillEntity before the finally
				// block closes it.
				rd=SqlHelper.ExecuteReader(strSql.ToString(), parameters);
				if (rd ==null ||!rd.HasRows)
				{
					entityList = null;
				}
				else
				{
					// Matches are appended to the list, so passing a list that already holds items
					// leaves those items in front.
					FillEntity(entityList, rd);
				}
			}
			catch(Exception ex)
			{
				string strExceptionDescription = string.Empty;
				strExceptionDescription = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strExceptionDescription);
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
		/// Single-record lookup that runs inside the caller's transaction, so it can see rows that
		/// transaction has written but not yet committed.
		/// </summary>
		public void Find(TransactionManager p_trans,Shop.Model.DeliveryManager entity, string p_strWhere, params SqlParameter[] parameters)
		{
			SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select deliveryID,deliveryName,expressID,deliveryBrief,isDefault,isTrash,isCOD");
			strSql.Append(" from shop_deliveryManager");
			if (p_strWhere != "")
			{
				strSql.Append(" where " + p_strWhere);
			}
			if (parameters != null)
			{
				foreach (SqlParameter p in parameters)
				{
					if (p.Value == null)
					{
						p.Value = DBNull.Value;
					}
				}
			}

			try
			{
				// The reader is opened on the caller's transaction. It is closed in the finally
				// block below before the caller continues with other commands.
				rd=SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
				if (rd == null||!rd.HasRows)
				{
					entity = null;
				}
				else
				{
					FillEntity(entity, rd);
				}
			}
			catch(Exception ex)
			{
				string strExceptionDescription = string.Empty;
				strExceptionDescription = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strExceptionDescription);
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
		/// List lookup inside the caller's transaction, combining the optional where and order-by
		/// text as in the non-transaction overload.
		/// </summary>
		public void Find(TransactionManager p_trans,List<Shop.Model.DeliveryManager> entityList, string p_strWhere,string p_strOrderBy, params SqlParameter[] parameters)
		{
			SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select deliveryID,deliveryName,expressID,deliveryBrief,isDefault,isTrash,isCOD");
			strSql.Append(" from shop_deliveryManager");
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
				foreach (SqlParameter p in parameters)
				{
					if (p.Value == null)
					{
						p.Value = DBNull.Value;
					}
				}
			}

			try
			{
				// Because the reader shares the transaction's connection, it is closed in finally
				// before the next command on that transaction can run.
				rd=SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
				if (rd ==null ||!rd.HasRows)
				{
					entityList = null;
				}
				else
				{
					FillEntity(entityList, rd);
				}
			}
			catch(Exception ex)
			{
				string strExceptionDescription = string.Empty;
				strExceptionDescription = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strExceptionDescription);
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
		#region GetDataTable
				/// <summary>
		/// 查询数据集
        /// </summary>
		/// <param name="p_dt">填充数据集</param>
		
		/// <param name="p_strWhere">查询条件，不包含where</param>
		/// <param name="p_strOrderBy">排序条件，不包含order by</param>
        /// <param name="parameters">参数数组</param>
		public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			string strSql = string.Empty;
			strSql = "select deliveryID,deliveryName,expressID,deliveryBrief,isDefault,isTrash,isCOD from shop_deliveryManager";
			// Unlike Find, this overload skips the clause for both null and the empty string.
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
				foreach (SqlParameter p in parameters)
				{
					if (p.Value == null)
					{
						p.Value = DBNull.Value;
					}
				}
			}

			try
			{
				// Rows are loaded into the DataTable the caller supplied. The method returns
				// nothing, so the caller reads the results from that table.
				SqlHelper.FillDataTable(strSql,p_dt,parameters);
			}
			catch (Exception ex)
			{
				string strExceptionDescription = string.Empty;
				strExceptionDescription = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strExceptionDescription);
			}
		}
		
        /// <summary>
        /// 分页获取数据表
        /// </summary>
        /// <param name="p_strTableName">表名</param>
        /// <param name="p_strFields">返回字段,当为空时默认为“*”，若为多字段则使用格式如:“id,name,pwd”。</param>
        /// <param name="p_strKey">关键字</param>
        /// <param name="p_strWhere">条件语句，当不为空时添加“where”</param>
        /// <param name="p_iCurrentPage">从0开始</param>
        /// <param name="p_iPageSize">每页尺寸</param>
        /// <param name="p_dt">数据表</param>
        /// <param name="p_iTotalRows">总记录数</param>        
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            try
            {
                // Everything, including the table name and field list, comes from the caller and
                // is passed to SqlHelper unchanged. Page numbering and the total count follow
                // SqlHelper's rules, and the total arrives through the out parameter.
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (Exception ex)
            {
                p_iTotalRows = 0;
                string strExceptionDescription = string.Empty;
                // No SQL was built here, so the message carries only the database error text.
                strExceptionDescription = "异常信息：" + ex.Message;
                throw new DALException(strExceptionDescription);
            }
        }
				
		/// <summary>
		/// 获取分页数据表
        /// </summary>
		
		/// <param name="p_strWhere">查询条件(不包含where)</param>
		/// <param name="p_iPageSize">页面尺寸</param>
		/// <param name="p_iCurPage">当前页数</param>
		/// <param name="p_iTotalRows">总记录数</param>
		/// <param name="p_strOrder">排序(不包含order by)</param>
		/// <returns>数据集</returns>
		public DataTable GetPageDataTable(string p_strWhere,int p_iPageSize,int p_iCurPage,out int p_iTotalRows,string p_strOrder)
		{
			string strSql = string.Empty;
			string strTotalSql = string.Empty;
				
			// iStartRow is set just below as (p_iCurPage-1)*p_iPageSize. For example, page 1 of
			// size 20 starts at row 0, and page 3 starts at row 40, so pages in this overload
			// count from 1.
			int iStartRow = 0;
			DataTable dt = new DataTable();	

			//开始行数
			iStartRow = (p_iCurPage-1)*p_iPageSize;
			strSql = "select deliveryID,deliveryName,expressID,deliveryBrief,isDefault,isTrash,isCOD";
			strSql += " from shop_deliveryManager";
			// The count query gets the same where text but no order by, because sorting does not
			// change the total.
			strTotalSql = "select count(1) ";
			strTotalSql += " from shop_deliveryManager ";
			if (p_strWhere != ""&&p_strWhere !=null)
			{
				strSql = strSql + " where " + p_strWhere;
				strTotalSql = strTotalSql + " where " + p_strWhere;
			}
			if (p_strOrder != ""&&p_strOrder !=null)
			{
				strSql = strSql + " order by " + p_strOrder;
			}
			// No parameters are sent, so any condition must be written as literal SQL without @
			// placeholders.
			SqlParameter[] parameters = null;

			try
			{
				// SqlHelper returns a new table holding at most p_iPageSize rows, starting at
				// iStartRow within the ordered result.
				dt = SqlHelper.FillPageDataTable(strSql,iStartRow,p_iPageSize,parameters);
			}
			catch (Exception ex)
			{
				dt = null;
				string strExceptionDescription = string.Empty;
				strExceptionDescription = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strExceptionDescription);
			}
			// The total is fetched by a second query after the page query, outside the try block,
			// so errors here are not wrapped in DALException. The ?? 0 gives 0 if the scalar comes
			// back null.
			p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strTotalSql) ?? 0);
			return dt;
		}
		
		/// <summary>
		/// 填充数据集
        /// </summary>		
		/// <param name="p_strSql">查询语句</param>
        /// <param name="parameters">参数数组</param>
		/// <returns>数据集</returns>
		public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
		{
			// Each call creates a new table. The caller's full statement in p_strSql runs as
			// written, so it can read any columns or tables.
			DataTable dt = new DataTable();
			if (parameters != null)
			{
				foreach (SqlParameter p in parameters)
				{
					if (p.Value == null)
					{
						p.Value = DBNull.Value;
					}
				}
			}

			try
			{
				SqlHelper.FillDataTable(p_strSql,dt,parameters);
			}
			catch (Exception ex)
			{
				string strExceptionDescription = string.Empty;
				// The message reports the caller's own statement text, since this method adds
				// nothing to it.
				strExceptionDescription = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
				throw new DALException(strExceptionDescription);
			}
			return dt;
		}
		
		/// <summary>
		/// 填充数据集
        /// </summary>
		/// <param name="p_trans">事务</param>
        /// <param name="p_strSql">查询语句</param>
        /// <param name="parameters">参数数组</param>
		/// <returns>数据集</returns>
		public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
		{
			DataTable dt = new DataTable();
			if (parameters != null)
			{
				foreach (SqlParameter p in parameters)
				{
					if (p.Value == null)
					{
						p.Value = DBNull.Value;
					}
				}
			}
			try
			{
				// The statement runs as plain text on the caller's transaction, so it can read
				// rows that transaction has not yet committed.
				SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text,p_strSql,dt,parameters);
			}
			catch (Exception ex)
			{
				string strExceptionDescription = string.Empty;
				strExceptionDescription = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
				throw new DALException(strExceptionDescription);
			}
			return dt;
		}
		#endregion
		#region ExecuteNonQuery
				/// <summary>
		/// 指定查询语句，执行命令
		/// </summary>
		/// <param name="cmdText">查询语句</param>
		/// <param name="parameters">参数</param>
		/// <returns>受影响行数</returns>
		public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
		{
			int iResult = 0;
			if (parameters != null)
			{
				foreach (SqlParameter p in parameters)
				{
					if (p.Value == null)
					{
						p.Value = DBNull.Value;
					}
				}
			}

			try
			{
				// The caller supplies the whole statement. The return value is whatever
				// affected-row count SqlHelper reports for it.
				iResult = SqlHelper.ExecuteNonQuery(cmdText, parameters);
			}
			catch (Exception ex)
			{
				string strExceptionDescription = string.Empty;
				strExceptionDescription = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
				throw new DALException(strExceptionDescription);
			}
			return iResult;
		}
		
		/// <summary>
		/// 指定查询语句，执行命令
		/// </summary>
		/// <param name="p_trans">数据库事务</param>
		/// <param name="cmdText">查询语句</param>
		/// <param name="parameters">参数</param>
		/// <returns>受影响行数</returns>
		public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
		{
			int iResult = 0;
			if (parameters != null)
			{
				foreach (SqlParameter p in parameters)
				{
					if (p.Value == null)
					{
						p.Value = DBNull.Value;
					}
				}
			}
			try
			{
				// Runs the caller's statement inside its transaction, with the same null-to-DBNull
				// handling applied to the parameters.
				iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
			}
			catch (Exception ex)
			{
				string strExceptionDescription = string.Empty;
				strExceptionDescription = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
				throw new DALException(strExceptionDescription);
			}
			return iResult;
		}
		#endregion
		#region ExecuteScalar
				/// <summary>
		/// 指定查询语句，执行命令
		/// </summary>
		/// <param name="cmdText">查询语句</param>
		/// <param name="parameters">参数</param>
		/// <returns>查询结果</returns>
		public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
		{
			object ret = null;
			if (parameters != null)
			{
				foreach (SqlParameter p in parameters)
				{
					if (p.Value == null)
					{
						p.Value = DBNull.Value;
					}
				}
			}

			try
			{
				// The result is returned as the untyped object SqlHelper produced, so callers must
				// cast it to the type their query yields.
				ret = SqlHelper.ExecuteScalar(cmdText, parameters);
			}
			catch (Exception ex)
			{
				string strExceptionDescription = string.Empty;
				strExceptionDescription = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
				throw new DALException(strExceptionDescription);
			}
			return ret;
		}
		
		/// <summary>
		/// 指定查询语句，执行命令
		/// </summary>
		/// <param name="p_trans">数据库事务</param>
		/// <param name="cmdText">查询语句</param>
		/// <param name="parameters">参数</param>
		/// <returns>查询结果</returns>
		public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
		{
			object ret = null;
			if (parameters != null)
			{
				foreach (SqlParameter p in parameters)
				{
					if (p.Value == null)
					{
						p.Value = DBNull.Value;
					}
				}
			}
			try
			{
				// Scalar query on the caller's transaction, with the result passed back unchanged
				// for the caller to cast.
				ret = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
			}
			catch (Exception ex)
			{
				string strExceptionDescription = string.Empty;
				strExceptionDescription = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
				throw new DALException(strExceptionDescription);
			}
			return ret;
		}
		#endregion
		#region IsExist
				/// <summary>
		/// 记录是否存在
		/// </summary>
		/// <param name="strWhere">查询条件，不包含where。</param>
		/// <param name="parameters">参数数组</param>
		/// <returns>存在标志</returns>
		public bool IsExist(string strWhere, params SqlParameter[] parameters)
		{
			bool bResult = false;
			int iCount = 0;
			StringBuilder strSql=new StringBuilder();
			// count(1) counts matching rows. Without a condition it counts the whole table, so
			// IsExist then reports whether the table has any row at all.
			strSql.Append("select count(1) from shop_deliveryManager");
			if (strWhere != null && strWhere != "")
			{
				strSql.Append(" where " + strWhere);
			}
			if (parameters != null)
			{
				foreach (SqlParameter p in parameters)
				{
					if (p.Value == null)
					{
						p.Value = DBNull.Value;
					}
				}
			}

			try
			{
				// count(1) yields an int, which is why the direct cast works. Any count of 1 or
				// more gives true; for example, 3 matches still give true.
				iCount = (int) SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
				if (iCount > 0)
				{
					bResult = true;
				}
				else
				{
					bResult = false;
				}
			}
			catch (Exception ex)
			{
				string strExceptionDescription = string.Empty;
				strExceptionDescription = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strExceptionDescription);
			}
			
			return bResult;
		}
				
		/// <summary>
		/// 记录是否存在
		/// </summary>
		/// <param name="p_trans">事务对象</param>
		/// <param name="strWhere">查询条件，不包含where。</param>
		/// <param name="parameters">参数数组</param>
		/// <returns>存在标志</returns>
		public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
		{
			bool bResult = false;
			int iCount = 0;
			StringBuilder strSql=new StringBuilder();
			// TABLOCKX takes an exclusive lock on the whole table that lasts until the caller's
			// transaction ends. Other sessions wait on the table until then, so a check followed
			// by an insert in the same transaction sees no concurrent change.
			strSql.Append("select count(1) from shop_deliveryManager WITH (TABLOCKX)");
			if (strWhere != null && strWhere != "")
			{
				strSql.Append(" where " + strWhere);
			}
			if (parameters != null)
			{
				foreach (SqlParameter p in parameters)
				{
					if (p.Value == null)
					{
						p.Value = DBNull.Value;
					}
				}
			}

			try
			{
				// The count runs on the transaction's connection, which already holds the table
				// lock taken by the hint above.
				iCount = (int) SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
				if (iCount > 0)
				{
					bResult = true;
				}
				else
				{
					bResult = false;
				}
			}
			catch (Exception ex)
			{
				string strExceptionDescription = string.Empty;
				strExceptionDescription = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strExceptionDescription);
			}
			return bResult;
		}
		#endregion		
		#endregion
	}
}
