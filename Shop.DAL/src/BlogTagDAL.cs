/*
 * Reads and writes the shop_blogTag table, whose two columns are tagID (varchar) and tagName
 * (nvarchar), on behalf of the IBlogTag interface. Most operations come in pairs: one runs on its
 * own, and one takes a TransactionManager and runs its command on p_trans.Trans, so it commits or
 * rolls back with the caller's other work. Each method builds its SQL text, replaces null
 * parameter values with DBNull.Value, and sends the command through SqlHelper. Any failure is
 * rethrown as a DALException whose message carries both the error text and the SQL. Queries read
 * rows through a SqlDataReader, and FillEntity maps the columns into BlogTag objects by position.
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
	/// Holds no fields, so no state is kept from one call to the next and each method builds its
	/// own command and parameters.
	/// </summary>
	public class BlogTagDAL : IBlogTag
	{
		#region 添加

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Insert(Shop.Model.BlogTag entity)
		{
			// Holds whatever SqlHelper.ExecuteNonQuery reports for the insert and is passed back
			// to the caller unchanged.
			int iResult = 0;
			StringBuilder strSql = new StringBuilder();
			// The column list and the placeholder list must stay in the same order, tagID then
			// tagName, because values are matched to columns by position.
			strSql.Append("insert into shop_blogTag(");
 			strSql.Append("tagID,tagName");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@tagID,@tagName");
			strSql.Append(")");

			// The types are given explicitly: VarChar for the key and NVarChar for the Unicode
			// name, matching the column types named in the overview.
			SqlParameter[] parameters = {
					new SqlParameter("@tagID", SqlDbType.VarChar),
					new SqlParameter("@tagName", SqlDbType.NVarChar)
					};

		  			parameters[0].Value = entity.TagID;
			parameters[1].Value = entity.TagName;

			// ADO.NET does not send a parameter whose Value is null, and the command then fails
			// for a missing parameter; DBNull.Value sends SQL NULL instead.
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}

			try
			{
				// Runs outside any transaction, so the row is written by this single statement
				// alone.
				iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception e)
			{
				// The SQL text is added to the message so that a failure can be traced to the
				// exact statement; the original exception object is not kept.
				string strEx = string.Empty;
				strEx = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strEx);
			}

			return iResult;
		}


		/// <summary>
		/// 增加一批数据
		/// </summary>
		public int Insert(List<Shop.Model.BlogTag> entityList)
		{
			// Inserts the entities one statement at a time and counts the statements that
			// finished, not the rows SqlHelper reports. For example, three entities that all
			// succeed return 3; if the second one fails, a DALException is thrown and the first
			// insert is not undone here.
			int iResult = 0;

			foreach (Shop.Model.BlogTag entity in entityList)
			{
				// The builder and the parameters are created anew for each entity, so no value
				// carries over from the previous row.
				StringBuilder strSql = new StringBuilder();
				strSql.Append("insert into shop_blogTag(");
 				strSql.Append("tagID,tagName");
				strSql.Append(")");
				strSql.Append(" values (");
				strSql.Append("@tagID,@tagName");
				strSql.Append(")");

				SqlParameter[] parameters = {
						new SqlParameter("@tagID", SqlDbType.VarChar),
						new SqlParameter("@tagName", SqlDbType.NVarChar)
						};

		  				parameters[0].Value = entity.TagID;
				parameters[1].Value = entity.TagName;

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
					// The count rises only after the call returns, so an entity whose statement
					// throws is never counted.
					iResult = iResult + 1;
				}
				catch (Exception e)
				{
					string strEx = string.Empty;
					strEx = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(strEx);
				}
			}

			return iResult;
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Insert(TransactionManager p_trans, Shop.Model.BlogTag entity)
		{
			// Same insert as the one above, but it runs on the caller's open transaction, which
			// must stay open until the caller commits or rolls back.
			int iResult = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into shop_blogTag(");
 			strSql.Append("tagID,tagName");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@tagID,@tagName");
			strSql.Append(")");

			SqlParameter[] parameters = {
					new SqlParameter("@tagID", SqlDbType.VarChar),
					new SqlParameter("@tagName", SqlDbType.NVarChar)
					};

		  			parameters[0].Value = entity.TagID;
			parameters[1].Value = entity.TagName;

			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}

			try
			{
				// Passing CommandType.Text tells SqlHelper that the string is plain SQL and not
				// the name of a stored procedure.
				iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch (Exception e)
			{
				string strEx = string.Empty;
				strEx = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strEx);
			}

			return iResult;
		}


		/// <summary>
		/// 增加一批数据
		/// </summary>
		public int Insert(TransactionManager p_trans, List<Shop.Model.BlogTag> entityList)
		{
			// Every entity is inserted inside the same transaction. If one fails, the exception
			// leaves it to the caller to roll back the earlier inserts or to keep them.
			int iResult = 0;

			foreach (Shop.Model.BlogTag entity in entityList)
			{
				StringBuilder strSql = new StringBuilder();
				strSql.Append("insert into shop_blogTag(");
 				strSql.Append("tagID,tagName");
				strSql.Append(")");
				strSql.Append(" values (");
				strSql.Append("@tagID,@tagName");
				strSql.Append(")");

				SqlParameter[] parameters = {
						new SqlParameter("@tagID", SqlDbType.VarChar),
						new SqlParameter("@tagName", SqlDbType.NVarChar)
						};

		  				parameters[0].Value = entity.TagID;
				parameters[1].Value = entity.TagName;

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
					iResult = iResult + 1;
				}
				catch (Exception e)
				{
					string strEx = string.Empty;
					strEx = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(strEx);
				}
			}

			return iResult;
		}

		#endregion

		#region 更新数据

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Shop.Model.BlogTag entity)
		{
			// Changes only tagName and finds the row by tagID, so this method cannot change a
			// tag's key.
			int iResult = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update  shop_blogTag set ");
			
			strSql.Append("tagName=@tagName");
			// If no row has this tagID, the statement changes nothing and no error is raised.
			strSql.Append(" where tagID=@tagID ");
			SqlParameter[] parameters = {
					new SqlParameter("@tagID", SqlDbType.VarChar),
					new SqlParameter("@tagName", SqlDbType.NVarChar)
					};

		  			// The parameters are matched by name, so their order in the array does not
		  			// have to follow the order of the placeholders in the SQL.
		  			parameters[0].Value = entity.TagID;
			parameters[1].Value = entity.TagName;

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
			catch (Exception e)
			{
				string strEx = string.Empty;
				strEx = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strEx);
			}

			return iResult;
		}

		/// <summary>
		/// 更新一批数据
		/// </summary>
		public int Update(List<Shop.Model.BlogTag> entityList)
		{
			// Updates the entities one by one and counts the statements that finished. An entity
			// whose key matches no row still counts, because the number is not taken from the
			// helper's result.
			int iResult = 0;

			foreach (Shop.Model.BlogTag entity in entityList)
			{
				StringBuilder strSql = new StringBuilder();
				strSql.Append("update  shop_blogTag set ");
				
				strSql.Append("tagName=@tagName");
				strSql.Append(" where tagID=@tagID ");
				SqlParameter[] parameters = {
						new SqlParameter("@tagID", SqlDbType.VarChar),
						new SqlParameter("@tagName", SqlDbType.NVarChar)
				};

	  					parameters[0].Value = entity.TagID;
				parameters[1].Value = entity.TagName;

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
					iResult = iResult + 1;
				}
				catch (Exception e)
				{
					string strEx = string.Empty;
					strEx = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(strEx);
				}
			}

			return iResult;
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(TransactionManager p_trans, Shop.Model.BlogTag entity)
		{
			// Single update run on the caller's transaction, which controls when the change
			// becomes permanent.
			int iResult = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update  shop_blogTag set ");
			
			strSql.Append("tagName=@tagName");
			strSql.Append(" where tagID=@tagID ");
			SqlParameter[] parameters = {
					new SqlParameter("@tagID", SqlDbType.VarChar),
					new SqlParameter("@tagName", SqlDbType.NVarChar)
					};

		  			parameters[0].Value = entity.TagID;
			parameters[1].Value = entity.TagName;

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
			catch (Exception e)
			{
				string strEx = string.Empty;
				strEx = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strEx);
			}

			return iResult;
		}

		/// <summary>
		/// 更新一批数据
		/// </summary>
		public int Update(TransactionManager p_trans, List<Shop.Model.BlogTag> entityList)
		{
			// Batch update in one transaction; the first failure throws and stops the loop, and
			// the entities after it are not attempted.
			int iResult = 0;

			foreach (Shop.Model.BlogTag entity in entityList)
			{
				StringBuilder strSql = new StringBuilder();
				strSql.Append("update  shop_blogTag set ");
				
				strSql.Append("tagName=@tagName");
				strSql.Append(" where tagID=@tagID ");
				SqlParameter[] parameters = {
						new SqlParameter("@tagID", SqlDbType.VarChar),
						new SqlParameter("@tagName", SqlDbType.NVarChar)
				};

	  					parameters[0].Value = entity.TagID;
				parameters[1].Value = entity.TagName;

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
					iResult = iResult + 1;
				}
				catch (Exception e)
				{
					string strEx = string.Empty;
					strEx = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(strEx);
				}
			}

			return iResult;
		}

        #endregion 

		#region 删除数据

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(Shop.Model.BlogTag entity)
		{
			// Only entity.TagID is used as the key; the tagName value is ignored.
			int iResult = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_blogTag ");
			strSql.Append(" where tagID= @tagID ");

				// This SqlParameter constructor takes its type from the value, so a string key is
				// sent as NVarChar. A null key becomes DBNull below, and tagID = NULL matches no
				// row under the default ANSI_NULLS setting.
				SqlParameter[] parameters = { new SqlParameter("@tagID", entity.TagID) };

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
			catch (Exception e)
			{
				string strEx = string.Empty;
				strEx = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strEx);
			}

			return iResult;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(string p_strKey)
		{
			// Deletes by a bare key string instead of an entity, so the caller does not have to
			// build a BlogTag just to delete one row.
			int iResult = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_blogTag ");
			strSql.Append(" where tagID= @tagID ");

				SqlParameter[] parameters = { new SqlParameter("@tagID", p_strKey) };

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
			catch (Exception e)
			{
				string strEx = string.Empty;
				strEx = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strEx);
			}

			return iResult;
		}

		/// <summary>
		/// 根据条件删除多行数据
		/// </summary>
		public int Delete(string p_strWhere, params SqlParameter[] parameters)
		{
			// The condition text goes into the SQL exactly as given, without the "where" keyword.
			// Its placeholders must match the names in parameters, and it must not be empty,
			// because " where " with nothing after it is invalid SQL.
			int iResult = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_blogTag ");
			strSql.Append(" where " + p_strWhere);

			// A params array can still be null when the caller passes null explicitly, so it is
			// checked before the loop.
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
			catch (Exception e)
			{
				string strEx = string.Empty;
				strEx = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strEx);
			}
			return iResult;
		}


		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(TransactionManager p_trans, Shop.Model.BlogTag entity)
		{
			// Deletes by entity key inside the caller's transaction.
			int iResult = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_blogTag ");
			strSql.Append(" where tagID= @tagID ");

				SqlParameter[] parameters = { new SqlParameter("@tagID", entity.TagID) };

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
			catch (Exception e)
			{
				string strEx = string.Empty;
				strEx = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strEx);
			}

			return iResult;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(TransactionManager p_trans, string p_strKey)
		{
			// Deletes by key string inside the caller's transaction.
			int iResult = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_blogTag ");
			strSql.Append(" where tagID= @tagID ");

				SqlParameter[] parameters = { new SqlParameter("@tagID", p_strKey) };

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
			catch (Exception e)
			{
				string strEx = string.Empty;
				strEx = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strEx);
			}

			return iResult;
		}

		/// <summary>
		/// 根据条件删除多行数据
		/// </summary>
		public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
		{
			// Deletes by a caller-supplied condition inside the caller's transaction; the same
			// rules for the condition text apply as in the version without a transaction.
			int iResult = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_blogTag ");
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
			catch (Exception e)
			{
				string strEx = string.Empty;
				strEx = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strEx);
			}
			return iResult;
		}


		/// <summary>
		/// 删除一批数据
		/// </summary>
		public int Delete(List<Shop.Model.BlogTag> entityList)
		{
			// Deletes the entities one at a time, counting the statements that finished. Keys that
			// match no row are still counted.
			int iResult = 0;

			foreach (Shop.Model.BlogTag entity in entityList)
			{
				StringBuilder strSql = new StringBuilder();
				strSql.Append("delete  shop_blogTag ");
				strSql.Append(" where tagID= @tagID ");

					SqlParameter[] parameters = { new SqlParameter("@tagID", entity.TagID) };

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
					iResult = iResult + 1;
				}
				catch (Exception e)
				{
					string strEx = string.Empty;
					strEx = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(strEx);
				}
			}

			return iResult;
		}

		/// <summary>
		/// 删除一批数据
		/// </summary>
		public int Delete(TransactionManager p_trans, List<Shop.Model.BlogTag> entityList)
		{
			// Batch delete in one transaction; whether the earlier deletes survive a failure is up
			// to the caller's commit or rollback.
			int iResult = 0;

			foreach (Shop.Model.BlogTag entity in entityList)
			{
				StringBuilder strSql = new StringBuilder();
				strSql.Append("delete  shop_blogTag ");
				strSql.Append(" where tagID= @tagID ");

					SqlParameter[] parameters = { new SqlParameter("@tagID", entity.TagID) };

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
					iResult = iResult + 1;
				}
				catch (Exception e)
				{
					string strEx = string.Empty;
					strEx = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(strEx);
				}
			}

			return iResult;
		}

		#endregion

		#region 清空数据

		/// <summary>
		/// 清空数据
		/// </summary>
		public int Clear()
		{
			// A delete with no where clause, so every row in shop_blogTag is removed.
			int iResult = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete shop_blogTag ");

			try
			{
				// Null is passed because this statement has no placeholders.
				iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), null);
			}
			catch (Exception e)
			{
				string strEx = string.Empty;
				strEx = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strEx);
			}

			return iResult;
		}

		/// <summary>
		/// 清空数据
		/// </summary>
		public int Clear(TransactionManager p_trans)
		{
			// Removes every row inside the caller's transaction, so a rollback restores them.
			int iResult = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete shop_blogTag ");

			try
			{
				iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), null);
			}
			catch (Exception e)
			{
				string strEx = string.Empty;
				strEx = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strEx);
			}

			return iResult;
		}

		#endregion

		#region 查询方法

		/// <summary>
		/// 填充实体
		/// </summary>
		public void FillEntity(Shop.Model.BlogTag entity, SqlDataReader rd)
		{
			// Moves to the first row. The Find methods call this only after checking HasRows, so a
			// row is there to read.
			rd.Read();
 						// Columns are read by position, 0 for tagID and 1 for tagName, so the
 						// select lists in this class must keep that order. NULL becomes "", and
 						// other values are trimmed; for example, "news  " becomes "news".
 						entity.TagID = rd[0] == DBNull.Value ? "" : rd.GetString(0).Trim();
			entity.TagName = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
		}

		/// <summary>
		/// 填充实体集合
		/// </summary>
		public void FillEntity(List<Shop.Model.BlogTag> entityList, SqlDataReader rd)
		{
			// Adds one new BlogTag for each remaining row to the end of the list; entries already
			// in the list are kept.
			while (rd.Read())
			{
				Shop.Model.BlogTag entity = new Shop.Model.BlogTag();
 						entity.TagID = rd[0] == DBNull.Value ? "" : rd.GetString(0).Trim();
				entity.TagName = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
				entityList.Add(entity);
			}
		}

		/// <summary>
		/// 查询实体
		/// </summary>
		public void Find(Shop.Model.BlogTag entity, string p_strWhere, params SqlParameter[] parameters)
		{
			// Fills the passed entity from the first row matching p_strWhere. The entity is filled
			// in place, and the method returns nothing.
			SqlDataReader rd = null;
			StringBuilder strSql = new StringBuilder();

			strSql.Append("select tagID,tagName");
			strSql.Append(" from shop_blogTag");
			// Only an empty string skips the where clause. A null p_strWhere still adds " where "
			// with nothing after it, so callers pass "" when they want no filter.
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
				rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
				// When there are no rows, the method returns before FillEntity, and the passed
				// entity keeps the property values it already had.
				if (rd == null || (!rd.HasRows)) { entity = null; return; }
				FillEntity(entity, rd);
			}
			catch (Exception e)
			{
				entity = null;
				string strEx = string.Empty;
				strEx = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strEx);
			}
			 finally
			{
				// The finally block closes the reader on every path, including the early return
				// above and the rethrow.
				if (rd != null) rd.Close();
			}
		}

		/// <summary>
		/// 查询实体集合
		/// </summary>
		public void Find(List<Shop.Model.BlogTag> entityList, string p_strWhere, 
			string p_strOrderBy, params SqlParameter[] parameters)
		{
			// Adds every matching row to entityList in the order given by p_strOrderBy. The order
			// text goes into the SQL as is, for example "tagName desc".
			SqlDataReader rd = null;
			StringBuilder strSql = new StringBuilder();

			strSql.Append("select tagID,tagName");
			strSql.Append(" from shop_blogTag");
			if (p_strWhere != "")
			{
				strSql.Append(" where " + p_strWhere);
			}
			// As with the where clause, only "" skips the order by, so null must not be passed
			// here either.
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
				// When there are no rows, the caller's list is left untouched; for example, an
				// empty list stays empty.
				if (rd == null || (!rd.HasRows)) { entityList = null;  return; }
				FillEntity(entityList, rd);
			}
			catch (Exception e)
			{
				string strEx = string.Empty;
				strEx = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strEx);
			}
			 finally
			{
				if (rd != null) rd.Close();
			}
		}

		/// <summary>
		/// 查询实体
		/// </summary>
		/// <param name="p_trans">事务</param>
		public void Find(TransactionManager p_trans, Shop.Model.BlogTag entity, string p_strWhere, params SqlParameter[] parameters)
		{
			// Single-entity lookup run on the caller's transaction, so it can see rows that
			// transaction has written but not yet committed.
			SqlDataReader rd = null;
			StringBuilder strSql = new StringBuilder();

			strSql.Append("select tagID,tagName");
			strSql.Append(" from shop_blogTag");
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
				// The reader is opened on p_trans.Trans, and the finally block closes it before
				// the transaction is used again.
				rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
				if (rd == null || (!rd.HasRows)) { entity = null;  return; }
				FillEntity(entity, rd);
			}
			catch (Exception e)
			{
				string strEx = string.Empty;
				strEx = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strEx);
			}
			 finally
			{
				if (rd != null) rd.Close();
			}
		}

		/// <summary>
		/// 查询实体集合
		/// </summary>
		/// <param name="p_trans">事务</param>
		public void Find(TransactionManager p_trans, List<Shop.Model.BlogTag> entityList, string p_strWhere, 
			string p_strOrderBy, params SqlParameter[] parameters)
		{
			// List lookup on the caller's transaction; filtering, ordering and the handling of no
			// rows are the same as in the version without a transaction.
			SqlDataReader rd = null;
			StringBuilder strSql = new StringBuilder();

			strSql.Append("select tagID,tagName");
			strSql.Append(" from shop_blogTag");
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
				rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
				if (rd == null || (!rd.HasRows)) { entityList = null;  return; }
				FillEntity(entityList, rd);
			}
			catch (Exception e)
			{
				string strEx = string.Empty;
				strEx = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strEx);
			}
			 finally
			{
				if (rd != null) rd.Close();
			}
		}

        /// <summary>
		/// 查询数据集
        /// </summary>
		public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			// Unlike Find, this method treats a null filter or ordering the same as an empty one
			// and simply leaves that clause out.
			String strSql = String.Empty;

			strSql = "select tagID,tagName from shop_blogTag";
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
				// Rows are loaded into the DataTable the caller passed in, and no new table is
				// created here.
				SqlHelper.FillDataTable(strSql, p_dt, parameters);
			}
			catch (Exception e)
			{
				string strEx = string.Empty;
				strEx = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strEx);
			}
		}

        /// <summary>
        /// 分页获取数据集
        /// </summary>
		public void GetPageDataTable(
			string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, 
			int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
		{
			// Delegates all paging to SqlHelper. The table, field list, key column and condition
			// are passed straight through, and no SQL is built in this class.
			try
			{
				SqlHelper.FillPageDataTable(
					p_strTableName, p_strFields, p_strKey, 
					p_strWhere, p_iCurrentPage, p_iPageSize, 
					p_dt, out p_iTotalRows);
			}
			catch (Exception e)
			{
				// The out count is set to 0 before rethrowing. There is no SQL text for the
				// message because none was built here.
				p_iTotalRows = 0;
				string strEx = string.Empty;
				strEx = "异常信息：" + e.Message;
				throw new DALException(strEx);
			}
		}

        /// <summary>
        /// 分页获取数据集
        /// </summary>
		public DataTable GetPageDataTable(string p_strWhere, 
			int p_iPageSize, int p_iCurPage, 
			out int p_iTotalRows, string p_strOrder)
		{
			// Returns one page of rows and reports the total number of rows matching p_strWhere
			// through p_iTotalRows.
			String strSql = String.Empty;
			String strCountSql = String.Empty;
			Int32 iStartIndex = 0;
			DataTable dt = new DataTable();
			// The row offset comes from the page number, which starts at 1; for example, page 3
			// with a page size of 20 gives (3 - 1) * 20 = 40, and page 1 gives 0.
			iStartIndex = (p_iCurPage - 1) * p_iPageSize;

			strSql = "select tagID,tagName";
			strSql = strSql + " from shop_blogTag";

			// The count query gets the same where clause as the page query, so the total matches
			// the filtered rows and not the whole table.
			strCountSql = "select count(1) ";
			strCountSql = strCountSql + " from shop_blogTag ";

			if (p_strWhere != "" && p_strWhere != null)
			{
				strSql = strSql + " where " + p_strWhere;
				strCountSql = strCountSql + " where " + p_strWhere;
			}
			// Ordering is added only to the page query, because it has no effect on a count.
			if (p_strOrder != "" && p_strOrder != null)
			{
				strSql = strSql + " order by " + p_strOrder;
			}
			// No parameters are sent, so p_strWhere must contain literal values and no @
			// placeholders.
			SqlParameter[] parameters = null;
			try
			{
				// SqlHelper applies the start index and page size to the SQL built above and
				// returns a new table, which replaces the empty one created earlier.
				dt = SqlHelper.FillPageDataTable(
					strSql, iStartIndex, p_iPageSize, parameters);
			}
			catch (Exception e)
			{
				dt = null;
				string strEx = string.Empty;
				strEx = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strEx);
			}
			// The total is read by a second query after the page is fetched. It runs outside the
			// try block, without a transaction and without parameters.
			p_iTotalRows = Convert.ToInt32(SqlHelper.ExecuteScalar(strCountSql));
			return dt;
		}

		/// <summary>
		/// 查询数据集
		/// </summary>
		public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
		{
			// Runs any SQL text the caller supplies and returns the rows in a new DataTable; the
			// SQL is not limited to shop_blogTag.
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
			catch (Exception e)
			{
				string strEx = string.Empty;
				strEx = "异常信息:" + e.Message + ";SQL语句:" + p_strSql.ToString();
				throw new DALException(strEx);
			}
			return dt;
		}

		/// <summary>
		/// 查询数据集
		/// </summary>
		public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
		{
			// Runs arbitrary SQL on the caller's transaction and returns the rows in a new
			// DataTable.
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
				SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
			}
			catch (Exception e)
			{
				string strEx = string.Empty;
				strEx = "异常信息:" + e.Message + ";SQL语句:" + p_strSql.ToString();
				throw new DALException(strEx);
			}
			return dt;
		}

		/// <summary>
		/// 执行SQL
		/// </summary>
		public int ExecuteNonQuery(String cmdText,
			params SqlParameter[] parameters)
		{
			// Runs an arbitrary statement and passes back the helper's integer result; its only
			// added work is the DBNull substitution and the exception wrapping.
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
			catch (Exception e)
			{
				string strEx = string.Empty;
				strEx = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
				throw new DALException(strEx);
			}
			return iResult;
		}

		/// <summary>
		/// 执行SQL
		/// </summary>
		public int ExecuteNonQuery(TransactionManager p_trans, string cmdText,
			params SqlParameter[] parameters)
		{
			// Runs an arbitrary statement on the caller's transaction.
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
			catch (Exception e)
			{
				string strEx = string.Empty;
				strEx = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
				throw new DALException(strEx);
			}
			return iResult;
		}

		/// <summary>
		/// 执行SQL
		/// </summary>
		public Object ExecuteScalar(String cmdText,
			params SqlParameter[] parameters)
		{
			// Returns the first column of the first row exactly as SqlHelper gives it, with no
			// conversion, so the caller must cast the result.
			Object objResult = null;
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
				objResult = SqlHelper.ExecuteScalar(cmdText, parameters);
			}
			catch (Exception e)
			{
				string strEx = string.Empty;
				strEx = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
				throw new DALException(strEx);
			}
			return objResult;
		}

		/// <summary>
		/// 执行SQL
		/// </summary>
		public Object ExecuteScalar(TransactionManager p_trans, string cmdText,
			params SqlParameter[] parameters)
		{
			// Scalar query run on the caller's transaction.
			Object objResult = null;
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
				objResult = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
			}
			catch (Exception e)
			{
				string strEx = string.Empty;
				strEx = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
				throw new DALException(strEx);
			}
			return objResult;
		}

		/// <summary>
		/// 是否存在
		/// </summary>
		public Boolean IsExist(string strWhere, params SqlParameter[] parameters)
		{
			// Reports whether any row matches strWhere by counting the matches and testing whether
			// the count is above zero.
			Boolean bResult = false;
			int iCommon = 0;
			StringBuilder strSql = new StringBuilder();

			// With a null or empty condition, this counts the whole table, so the result is true
			// whenever shop_blogTag has any rows at all.
			strSql.Append("select count(1) from shop_blogTag");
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
				// Convert.ToInt32 turns the scalar object returned by count(1) into an int before
				// the comparison.
				iCommon = Convert.ToInt32(SqlHelper.ExecuteScalar(strSql.ToString(), parameters));
				if (iCommon > 0)
				{
					bResult = true;
				}
				else
				{
					bResult = false;
				}
			}
			catch (Exception e)
			{
				string strEx = string.Empty;
				strEx = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strEx);
			}
			return bResult;
		}

		/// <summary>
		/// 是否存在
		/// </summary>
		public Boolean IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
		{
			// Does the same existence check as above, but on the caller's transaction and with a
			// table lock.
			Boolean bResult = false;
			int iCommon = 0;
			StringBuilder strSql = new StringBuilder();

			// TABLOCKX takes an exclusive lock on the whole table, and SQL Server holds it until
			// p_trans ends. Other sessions therefore cannot read or write shop_blogTag until the
			// caller commits or rolls back, so a later insert in the same transaction cannot race
			// another writer.
			strSql.Append("select count(1) from shop_blogTag WITH (TABLOCKX)");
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
				iCommon = Convert.ToInt32(SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters));
				if (iCommon > 0)
				{
					bResult = true;
				}
				else
				{
					bResult = false;
				}
			}
			catch (Exception e)
			{
				string strEx = string.Empty;
				strEx = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strEx);
			}
			return bResult;
		}

		#endregion
	}
}
