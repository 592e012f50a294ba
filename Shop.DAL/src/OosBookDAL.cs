/*
 * Reads and writes rows of the shop_oosBook table and maps each row to a Shop.Model.OosBook with
 * eight columns: GUIDCode, productID, EMail, bookDate, noticeDate, isSent, isTrash and memberID.
 * Most operations come in two forms. One lets SqlHelper run the statement by itself. The other
 * runs it on the transaction held by a TransactionManager, so a caller can commit or roll back
 * several calls together. Most methods build their SQL text, replace null parameter values with
 * DBNull.Value, call SqlHelper, and rethrow any exception as a DALException that carries the
 * original message and the SQL text. The Find methods read through a SqlDataReader and pass it to
 * FillEntity, which fixes the column positions the select list must follow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Shop.IDAL;
using System.Data;
using Common.Utility;
using System.Data.SqlClient;
namespace Shop.DAL
{
	/// <summary>
	/// Holds no fields, so one instance can serve any number of calls. The class opens no
	/// connection itself; every statement goes through SqlHelper, with or without the transaction
	/// that a TransactionManager argument supplies.
	/// </summary>
	public class OosBookDAL : IOosBook
	{
		/// <summary>
		/// 创建一条数据
		/// </summary>
		/// <param name="entity">Shop.Model.OosBook实体对象</param>
		/// <returns>结果小于0为失败,大于0为具体的影响行数字</returns>
		public int Insert(Shop.Model.OosBook entity)
		{
			// Stays 0 unless ExecuteNonQuery returns. On success it holds the affected-row count
			// that the helper reports, which is 1 for the one row this statement inserts.
			int result = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into shop_oosBook(");
			// GUIDCode is not in the column list, so the insert never sets it. The row gets
			// whatever key the table assigns, and Update and Delete later locate the row by that
			// value.
			strSql.Append("productID,EMail,bookDate,noticeDate,isSent,isTrash,memberID");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@productID,@EMail,@bookDate,@noticeDate,@isSent,@isTrash,@memberID)");

			// Parameter types are fixed here rather than inferred. bookDate is sent as DateTime,
			// noticeDate as VarChar text, and the two flags as Bit. The array positions must match
			// the index assignments below.
			SqlParameter[] parameters = new SqlParameter[]
			{	
				new SqlParameter("@productID",SqlDbType.VarChar)
				,new SqlParameter("@EMail",SqlDbType.VarChar)
				,new SqlParameter("@bookDate",SqlDbType.DateTime)
				,new SqlParameter("@noticeDate",SqlDbType.VarChar)
				,new SqlParameter("@isSent",SqlDbType.Bit)
				,new SqlParameter("@isTrash",SqlDbType.Bit)
				,new SqlParameter("@memberID",SqlDbType.VarChar)
			};
			// Indexes 0 to 6 follow the array above. Swapping two assignments would send a value
			// under the wrong parameter name while the SQL text stays the same.
			parameters[0].Value = entity.ProductID;
			parameters[1].Value = entity.EMail;
			parameters[2].Value = entity.BookDate;
			parameters[3].Value = entity.NoticeDate;
			parameters[4].Value = entity.IsSent;
			parameters[5].Value = entity.IsTrash;
			parameters[6].Value = entity.MemberID;
			// ADO.NET treats a parameter whose Value is null as not supplied, and the command then
			// fails. Nulls are therefore replaced with DBNull.Value, which stores SQL NULL in that
			// column.
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}

			try
			{
				// Uses the SqlHelper overload without a transaction, so this insert stands alone
				// and is not tied to any TransactionManager the caller may hold.
				result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				String strErr = String.Empty;
				// The message pairs the database error text with the exact SQL statement.
				// Parameter values are not included.
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}

			return result;
		}

		/// <summary>
		/// 创建多条数据
		/// </summary>
		/// <param name="entityList">要添加的对象列表</param>
		/// <returns>受影响的条数，0或者负数都表示失败</returns>
		public int Insert(List<Shop.Model.OosBook> entityList)
		{
			// Counts statements that ran without an exception, one per entity, rather than the row
			// counts that SqlHelper returns. An empty list gives 0.
			int result = 0;
			StringBuilder strSql;

			SqlParameter[] parameters;
			foreach (Shop.Model.OosBook entity in entityList)
			{
				strSql = new StringBuilder();
				strSql.Append("insert into shop_oosBook(");
				strSql.Append("productID,EMail,bookDate,noticeDate,isSent,isTrash,memberID");
				strSql.Append(")");
				strSql.Append(" values (");
				strSql.Append("@productID,@EMail,@bookDate,@noticeDate,@isSent,@isTrash,@memberID)");

				parameters = new SqlParameter[]
			{	
				new SqlParameter("@productID",SqlDbType.VarChar)
				,new SqlParameter("@EMail",SqlDbType.VarChar)
				,new SqlParameter("@bookDate",SqlDbType.DateTime)
				,new SqlParameter("@noticeDate",SqlDbType.VarChar)
				,new SqlParameter("@isSent",SqlDbType.Bit)
				,new SqlParameter("@isTrash",SqlDbType.Bit)
				,new SqlParameter("@memberID",SqlDbType.VarChar)
			};
				parameters[0].Value = entity.ProductID;
				parameters[1].Value = entity.EMail;
				parameters[2].Value = entity.BookDate;
				parameters[3].Value = entity.NoticeDate;
				parameters[4].Value = entity.IsSent;
				parameters[5].Value = entity.IsTrash;
				parameters[6].Value = entity.MemberID;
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
					// Reached only when the statement did not throw. With three entities where the
					// second fails, nothing is returned: the first insert has already run, and a
					// DALException leaves the loop.
					result++;
				}
				catch (Exception ex)
				{
					String strErr = String.Empty;
					strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(strErr);
				}
			}

			// Equals entityList.Count when every insert succeeds, since any failure throws instead
			// of returning.
			return result;
		}

		/// <summary>
		/// 使用事务创建一条数据
		/// </summary>
		/// <param name="p_trans">Common.Utility.TransactionManager对象</param>
		/// <param name="entity">Shop.Model.OosBook实体对象</param>
		/// <returns>结果小于0为失败,大于0为具体的影响行数字</returns>
		public int Insert(TransactionManager p_trans,Shop.Model.OosBook entity)
		{
			int result = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into shop_oosBook(");
			strSql.Append("productID,EMail,bookDate,noticeDate,isSent,isTrash,memberID");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@productID,@EMail,@bookDate,@noticeDate,@isSent,@isTrash,@memberID)");

			SqlParameter[] parameters = new SqlParameter[]
			{	
				new SqlParameter("@productID",SqlDbType.VarChar)
				,new SqlParameter("@EMail",SqlDbType.VarChar)
				,new SqlParameter("@bookDate",SqlDbType.DateTime)
				,new SqlParameter("@noticeDate",SqlDbType.VarChar)
				,new SqlParameter("@isSent",SqlDbType.Bit)
				,new SqlParameter("@isTrash",SqlDbType.Bit)
				,new SqlParameter("@memberID",SqlDbType.VarChar)
			};
			parameters[0].Value = entity.ProductID;
			parameters[1].Value = entity.EMail;
			parameters[2].Value = entity.BookDate;
			parameters[3].Value = entity.NoticeDate;
			parameters[4].Value = entity.IsSent;
			parameters[5].Value = entity.IsTrash;
			parameters[6].Value = entity.MemberID;
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}

			try
			{
				// p_trans.Trans supplies the transaction, so this insert becomes final or is
				// undone together with the other statements run on that transaction.
				result = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				String strErr = String.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}

			return result;
		}

		/// <summary>
		/// 使用事务创建多条数据
		/// </summary>
		/// <param name="p_trans">Common.Utility.TransactionManager对象</param>
		/// <param name="entityList">要添加的对象列表</param>
		/// <returns>受影响的条数，0或者负数都表示失败</returns>
		public int Insert(TransactionManager p_trans, List<Shop.Model.OosBook> entityList)
		{
			// Same counting as the list insert without a transaction. Here a failure partway
			// through leaves the earlier inserts pending in the caller's transaction, and rolling
			// that transaction back removes them all.
			int result = 0;
			StringBuilder strSql;

			SqlParameter[] parameters;
			foreach (Shop.Model.OosBook entity in entityList)
			{
				strSql = new StringBuilder();
				strSql.Append("insert into shop_oosBook(");
				strSql.Append("productID,EMail,bookDate,noticeDate,isSent,isTrash,memberID");
				strSql.Append(")");
				strSql.Append(" values (");
				strSql.Append("@productID,@EMail,@bookDate,@noticeDate,@isSent,@isTrash,@memberID)");

				parameters = new SqlParameter[]
			{	
				new SqlParameter("@productID",SqlDbType.VarChar)
				,new SqlParameter("@EMail",SqlDbType.VarChar)
				,new SqlParameter("@bookDate",SqlDbType.DateTime)
				,new SqlParameter("@noticeDate",SqlDbType.VarChar)
				,new SqlParameter("@isSent",SqlDbType.Bit)
				,new SqlParameter("@isTrash",SqlDbType.Bit)
				,new SqlParameter("@memberID",SqlDbType.VarChar)
			};
				parameters[0].Value = entity.ProductID;
				parameters[1].Value = entity.EMail;
				parameters[2].Value = entity.BookDate;
				parameters[3].Value = entity.NoticeDate;
				parameters[4].Value = entity.IsSent;
				parameters[5].Value = entity.IsTrash;
				parameters[6].Value = entity.MemberID;
				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}

				try
				{
					// The row count from SqlHelper is discarded; only statements that did not
					// throw are counted.
					SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);
					result++;
				}
				catch (Exception ex)
				{
					String strErr = String.Empty;
					strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(strErr);
				}
			}

			return result;
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		/// <param name="entity">Shop.Model.OosBook实体对象</param>
		/// <returns>结果小于0为失败,大于0为具体的影响行数字</returns>
		public int Update(Shop.Model.OosBook entity)
		{
			int result = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update  shop_oosBook set ");
            
			strSql.Append("productID=@productID,");
			strSql.Append("EMail=@EMail,");
			strSql.Append("bookDate=@bookDate,");
			strSql.Append("noticeDate=@noticeDate,");
			strSql.Append("isSent=@isSent,");
			strSql.Append("isTrash=@isTrash,");
			strSql.Append("memberID=@memberID");
			// Every column except GUIDCode is overwritten from the entity, so a property the
			// caller left null is written as NULL rather than kept. GUIDCode only selects the row.
			strSql.Append(" where GUIDCode=@GUIDCode ");

			// Here GUIDCode comes first and is sent as Decimal, matching the decimal that
			// FillEntity reads from column 0. Parameters bind by name, so the array order need not
			// match the SET order, only the index assignments below.
			SqlParameter[] parameters = new SqlParameter[]
			{
				new SqlParameter("@GUIDCode",SqlDbType.Decimal)
				,new SqlParameter("@productID",SqlDbType.VarChar)
				,new SqlParameter("@EMail",SqlDbType.VarChar)
				,new SqlParameter("@bookDate",SqlDbType.DateTime)
				,new SqlParameter("@noticeDate",SqlDbType.VarChar)
				,new SqlParameter("@isSent",SqlDbType.Bit)
				,new SqlParameter("@isTrash",SqlDbType.Bit)
				,new SqlParameter("@memberID",SqlDbType.VarChar)
			};
			parameters[0].Value = entity.GUIDCode;
			parameters[1].Value = entity.ProductID;
			parameters[2].Value = entity.EMail;
			parameters[3].Value = entity.BookDate;
			parameters[4].Value = entity.NoticeDate;
			parameters[5].Value = entity.IsSent;
			parameters[6].Value = entity.IsTrash;
			parameters[7].Value = entity.MemberID;
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}

			try
			{
				// Returns the row count the helper reports. It is 0 when no row has that GUIDCode,
				// and no exception is raised for that case, so the caller has to check the number.
				result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				String strErr = String.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}

			return result;
		}
			
		/// <summary>
		/// 更新多条数据
		/// </summary>
		/// <param name="entityList">Shop.Model.OosBook实体对象</param>
		/// <returns>受影响的条数，0或者负数都表示失败</returns>
		public int Update(List<Shop.Model.OosBook> entityList)
		{
			// result counts statements executed. An entity whose GUIDCode matches no row still
			// adds 1, so the total does not tell how many rows actually changed.
			int result = 0;
			StringBuilder strSql;
			SqlParameter[] parameters;
			foreach (Shop.Model.OosBook entity in entityList)
			{
				strSql = new StringBuilder();
				strSql.Append("update  shop_oosBook set ");
            
				strSql.Append("productID=@productID,");
				strSql.Append("EMail=@EMail,");
				strSql.Append("bookDate=@bookDate,");
				strSql.Append("noticeDate=@noticeDate,");
				strSql.Append("isSent=@isSent,");
				strSql.Append("isTrash=@isTrash,");
				strSql.Append("memberID=@memberID");
				strSql.Append(" where GUIDCode=@GUIDCode ");

				parameters = new SqlParameter[]
                {
				    new SqlParameter("@GUIDCode",SqlDbType.Decimal)
				    ,new SqlParameter("@productID",SqlDbType.VarChar)
				    ,new SqlParameter("@EMail",SqlDbType.VarChar)
				    ,new SqlParameter("@bookDate",SqlDbType.DateTime)
				    ,new SqlParameter("@noticeDate",SqlDbType.VarChar)
				    ,new SqlParameter("@isSent",SqlDbType.Bit)
				    ,new SqlParameter("@isTrash",SqlDbType.Bit)
				    ,new SqlParameter("@memberID",SqlDbType.VarChar)
                };
				parameters[0].Value = entity.GUIDCode;
				parameters[1].Value = entity.ProductID;
				parameters[2].Value = entity.EMail;
				parameters[3].Value = entity.BookDate;
				parameters[4].Value = entity.NoticeDate;
				parameters[5].Value = entity.IsSent;
				parameters[6].Value = entity.IsTrash;
				parameters[7].Value = entity.MemberID;
				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}

				try
				{
					// Each update runs without a shared transaction. When a later entity throws,
					// the updates before it have already been sent to the database.
					SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
					result++;
				}
				catch (Exception ex)
				{
					String strErr = String.Empty;
					strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(strErr);
				}
			}

			return result;
		}

		/// <summary>
		/// 使用事务更新一条数据
		/// </summary>
		/// <param name="p_trans">Common.Utility.TransactionManager对象</param>
		/// <param name="entity">Shop.Model.OosBook实体对象</param>
		/// <returns>结果小于0为失败,大于0为具体的影响行数字</returns>
		public int Update(TransactionManager p_trans, Shop.Model.OosBook entity)
		{
			int result = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update  shop_oosBook set ");
            
			strSql.Append("productID=@productID,");
			strSql.Append("EMail=@EMail,");
			strSql.Append("bookDate=@bookDate,");
			strSql.Append("noticeDate=@noticeDate,");
			strSql.Append("isSent=@isSent,");
			strSql.Append("isTrash=@isTrash,");
			strSql.Append("memberID=@memberID");
			strSql.Append(" where GUIDCode=@GUIDCode ");

			SqlParameter[] parameters = new SqlParameter[]
			{
				new SqlParameter("@GUIDCode",SqlDbType.Decimal)
				,new SqlParameter("@productID",SqlDbType.VarChar)
				,new SqlParameter("@EMail",SqlDbType.VarChar)
				,new SqlParameter("@bookDate",SqlDbType.DateTime)
				,new SqlParameter("@noticeDate",SqlDbType.VarChar)
				,new SqlParameter("@isSent",SqlDbType.Bit)
				,new SqlParameter("@isTrash",SqlDbType.Bit)
				,new SqlParameter("@memberID",SqlDbType.VarChar)
			};
			parameters[0].Value = entity.GUIDCode;
			parameters[1].Value = entity.ProductID;
			parameters[2].Value = entity.EMail;
			parameters[3].Value = entity.BookDate;
			parameters[4].Value = entity.NoticeDate;
			parameters[5].Value = entity.IsSent;
			parameters[6].Value = entity.IsTrash;
			parameters[7].Value = entity.MemberID;
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}

			try
			{
				// Runs on the caller's transaction, so later statements on that same transaction
				// see the change before it is committed.
				result = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				String strErr = String.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}

			return result;
		}
			
		/// <summary>
		/// 使用事务更新多条数据
		/// </summary>
		/// <param name="p_trans">Common.Utility.TransactionManager对象</param>
		/// <param name="entityList">Shop.Model.OosBook实体对象</param>
		/// <returns>受影响的条数，0或者负数都表示失败</returns>
		public int Update(TransactionManager p_trans, List<Shop.Model.OosBook> entityList)
		{
			int result = 0;
			StringBuilder strSql;
			SqlParameter[] parameters;
			foreach (Shop.Model.OosBook entity in entityList)
			{
				strSql = new StringBuilder();
				strSql.Append("update  shop_oosBook set ");
            
				strSql.Append("productID=@productID,");
				strSql.Append("EMail=@EMail,");
				strSql.Append("bookDate=@bookDate,");
				strSql.Append("noticeDate=@noticeDate,");
				strSql.Append("isSent=@isSent,");
				strSql.Append("isTrash=@isTrash,");
				strSql.Append("memberID=@memberID");
				strSql.Append(" where GUIDCode=@GUIDCode ");

				parameters = new SqlParameter[]
                {
				    new SqlParameter("@GUIDCode",SqlDbType.Decimal)
				    ,new SqlParameter("@productID",SqlDbType.VarChar)
				    ,new SqlParameter("@EMail",SqlDbType.VarChar)
				    ,new SqlParameter("@bookDate",SqlDbType.DateTime)
				    ,new SqlParameter("@noticeDate",SqlDbType.VarChar)
				    ,new SqlParameter("@isSent",SqlDbType.Bit)
				    ,new SqlParameter("@isTrash",SqlDbType.Bit)
				    ,new SqlParameter("@memberID",SqlDbType.VarChar)
                };
				parameters[0].Value = entity.GUIDCode;
				parameters[1].Value = entity.ProductID;
				parameters[2].Value = entity.EMail;
				parameters[3].Value = entity.BookDate;
				parameters[4].Value = entity.NoticeDate;
				parameters[5].Value = entity.IsSent;
				parameters[6].Value = entity.IsTrash;
				parameters[7].Value = entity.MemberID;
				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}

				try
				{
					// All updates share p_trans.Trans, so one rollback by the caller undoes every
					// entity processed before a failure.
					SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);
					result++;
				}
				catch (Exception ex)
				{
					String strErr = String.Empty;
					strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(strErr);
				}
			}

			return result;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		/// <param name="entity">Shop.Model.OosBook实体对象</param>
		/// <returns>结果小于0为失败,大于0为具体的影响行数字</returns>
		public int Delete(Shop.Model.OosBook entity)
		{
			int result = 0;
			StringBuilder strSql = new StringBuilder();
			// The delete matches on GUIDCode alone; every other property of the entity is ignored.
			strSql.Append("delete  shop_oosBook ");
			strSql.Append(" where GUIDCode= @GUIDCode ");

			// The SqlParameter(name, value) constructor infers the type from entity.GUIDCode
			// instead of naming Decimal. If that value is null it becomes DBNull.Value, and
			// GUIDCode = NULL matches no row under standard NULL comparison.
			SqlParameter[] parameters = new SqlParameter[1]
			{
				new SqlParameter("@GUIDCode", entity.GUIDCode)
			};
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}

			try
			{
				result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				String strErr = String.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}

			return result;
		}

		/// <summary>
		/// 根据主健删除一条数据
		/// </summary>
		/// <param name="p_strKey">主健</param>
		/// <returns>结果小于0为失败,大于0为具体的影响行数字</returns> 
		public int Delete(string p_strKey)
		{
			int result = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_oosBook ");
			strSql.Append(" where GUIDCode= @GUIDCode ");

			// p_strKey is bound as a string parameter, and SQL Server converts it to the column's
			// type for the comparison. Text that does not convert makes the statement fail, and
			// the failure surfaces as a DALException.
			SqlParameter[] parameters = new SqlParameter[1]
			{
				new SqlParameter("@GUIDCode",p_strKey)
			};
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}

			try
			{
				result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				String strErr = String.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}

			return result;
		}

		/// <summary>
		/// 根据指定Where条件删除数据
		/// </summary>
		/// <param name="p_strWhere">Where条件语句</param>
		/// <param name="parameters">Where条件参数</param>
		/// <returns>影响行数，0表示操作失败</returns> 
		public int Delete(string p_strWhere, params SqlParameter[] parameters)
		{
			int result = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_oosBook ");
			// p_strWhere is appended as written after " where ". It must be a complete condition
			// on shop_oosBook columns, with any values passed through parameters; the method adds
			// no check of its own.
			strSql.Append(" where " + p_strWhere);

			// With params, a call that passes no parameters gets an empty array, not null. The
			// null test covers a caller that passes null explicitly.
			if (parameters != null)
			{
				//初始化内容为空的变量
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
				result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				String strErr = String.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}

			return result;
		}

		/// <summary>
		/// 使用事务删除一条数据
		/// </summary>
		/// <param name="p_trans">Common.Utility.TransactionManager对象</param>
		/// <param name="entity">Shop.Model.OosBook实体对象</param>
		/// <returns>结果小于0为失败,大于0为具体的影响行数字</returns>
		public int Delete(TransactionManager p_trans,Shop.Model.OosBook entity)
		{
			int result = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_oosBook ");
			strSql.Append(" where GUIDCode= @GUIDCode ");

			SqlParameter[] parameters = new SqlParameter[1]
			{
				new SqlParameter("@GUIDCode", entity.GUIDCode)
			};
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}

			try
			{
				// Same single-key delete as above but inside p_trans. It returns 0 when no row has
				// that GUIDCode.
				result = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				String strErr = String.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}

			return result;
		}

		/// <summary>
		/// 使用事务根据主健删除一条数据
		/// </summary>
		/// <param name="p_trans">Common.Utility.TransactionManager对象</param>
		/// <param name="p_strKey">主健</param>
		/// <returns>结果小于0为失败,大于0为具体的影响行数字</returns>
		public int Delete(TransactionManager p_trans,string p_strKey)
		{
			int result = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_oosBook ");
			strSql.Append(" where GUIDCode= @GUIDCode ");

			SqlParameter[] parameters = new SqlParameter[1]
			{
				new SqlParameter("@GUIDCode",p_strKey)
			};
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = DBNull.Value;
				}
			}

			try
			{
				// Deletes by the string key, as Delete(string) does, but the removal only becomes
				// final when the caller's transaction commits.
				result = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				String strErr = String.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}

			return result;
		}


		/// <summary>
		/// 使用事务根据指定Where条件删除数据
		/// </summary>
		/// <param name="p_trans">Common.Utility.TransactionManager对象</param>
		/// <param name="p_strWhere">Where条件语句</param>
		/// <param name="parameters">Where条件参数</param>
		/// <returns>影响行数，0表示操作失败</returns> 
		public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
		{
			int result = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_oosBook ");
			// The condition text goes in unchanged, as in the delete without a transaction, but
			// here the delete runs inside p_trans, so it can be rolled back with everything else
			// on that transaction.
			strSql.Append(" where " + p_strWhere);

			if (parameters != null)
			{
				//初始化内容为空的变量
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
				result = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				String strErr = String.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}

			return result;
		}

		/// <summary>
		/// 删除多条数据
		/// </summary>
		/// <param name="entityList">要删除的对象列表</param>
		/// <returns>受影响的条数，0或者负数都表示失败</returns>
		public int Delete(List<Shop.Model.OosBook> entityList)
		{
			int result = 0;
			StringBuilder strSql;
			SqlParameter[] parameters;

			// One delete per entity. result counts statements, so keys that match no row still
			// raise the count. For example, two entities of which one was already deleted return
			// 2.
			foreach (Shop.Model.OosBook entity in entityList)
			{
				strSql = new StringBuilder();
				strSql.Append("delete  shop_oosBook ");
				strSql.Append(" where GUIDCode= @GUIDCode ");

			    parameters = new SqlParameter[1]
			    {
				    new SqlParameter("@GUIDCode", entity.GUIDCode)
			    };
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
					result++;
				}
				catch (Exception ex)
				{
					String strErr = String.Empty;
					strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(strErr);
				}
			}

			return result;
		}

		/// <summary>
		/// 删除多条数据
		/// </summary>
		/// <param name="p_trans">Common.Utility.TransactionManager对象</param>
		/// <param name="entityList">要删除的对象列表</param>
		/// <returns>受影响的条数，0或者负数都表示失败</returns>
		public int Delete(TransactionManager p_trans, List<Shop.Model.OosBook> entityList)
		{
			int result = 0;
			StringBuilder strSql;
			SqlParameter[] parameters;
			foreach (Shop.Model.OosBook entity in entityList)
			{
				strSql = new StringBuilder();
				strSql.Append("delete  shop_oosBook ");
				strSql.Append(" where GUIDCode= @GUIDCode ");

			    parameters = new SqlParameter[1]
			    {
				    new SqlParameter("@GUIDCode", entity.GUIDCode)
			    };
				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}

				try
				{
					// Deletes share the caller's transaction. An exception on the third of five
					// entities leaves the first two pending in that transaction for the caller to
					// commit or roll back.
					SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);
					result++;
				}
				catch (Exception ex)
				{
					String strErr = String.Empty;
					strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(strErr);
				}
			}

			return result;
		}

        /// <summary>
        /// 用指定的数据项清空这张表
        /// </summary>
        /// <returns>影响行数，0表示操作失败</returns>
        public int Clear()
        {
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            // No where clause, so every row of shop_oosBook is deleted. result is the number of
            // rows removed, 0 for a table that is already empty.
            strSql.Append("delete shop_oosBook ");

            try
            {
                // The cast turns null into a typed SqlParameter array, so the call binds to the
                // overload that takes an array and sends no parameters.
                result = SqlHelper.ExecuteNonQuery(strSql.ToString(), (SqlParameter[])null);
            }
            catch (Exception ex)
            {
                String strErr = String.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }

            return result;
        }

        /// <summary>
        /// 用事务和指定的数据项清空这张表
        /// </summary>
        /// <param name="p_trans">Common.Utility.TransactionManager对象</param>
        /// <returns>影响行数，0表示操作失败</returns>
        public int Clear(TransactionManager p_trans)
        {
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_oosBook ");

            try
            {
                // Same full-table delete, run on p_trans.Trans, so the rows disappear for good
                // only when that transaction commits.
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, strSql.ToString(), (SqlParameter[])null);
            }
            catch (Exception ex)
            {
                String strErr = String.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }

            return result;
        }


		/// <summary>
		/// 为SqlDataReader填充实体对象
		/// </summary>
		/// <param name="entity">Shop.Model.OosBook实体对象</param>
		/// <param name="rd">数据读取器</param>
		public void FillEntity(Shop.Model.OosBook entity,SqlDataReader rd)
		{

		    // Moves the reader to its first row itself and reads only that row, leaving any
		    // further rows unread. The result of Read is not tested, so callers must come here
		    // only when HasRows is true, as the Find methods check first.
		    rd.Read();

			// Column positions 0 to 7 must match the select list GUIDCode, productID, EMail,
			// bookDate, noticeDate, isSent, isTrash, memberID used by Find. A query with another
			// column order would load values into the wrong properties or make a typed getter
			// throw.
			entity.GUIDCode = rd[0] == DBNull.Value ? 0 : rd.GetDecimal(0);
			// NULL strings become "", and other strings are trimmed, so a padded value such as
			// "A01   " comes back as "A01".
			entity.ProductID = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
			entity.EMail = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
			// A NULL bookDate becomes midnight on 1901-01-01, so the property always holds a date
			// and callers can compare against that value.
			entity.BookDate = rd[3] == DBNull.Value ? DateTime.Parse("1901-01-01") : rd.GetDateTime(3);
			// noticeDate is read back as a string, matching the VarChar parameter it is written
			// with.
			entity.NoticeDate = rd[4] == DBNull.Value ? "" : rd.GetString(4).Trim();
			// NULL flags read as false, so a missing isSent looks the same as an entry that was
			// not sent.
			entity.IsSent = rd[5] == DBNull.Value ? false : rd.GetBoolean(5);
			entity.IsTrash = rd[6] == DBNull.Value ? false : rd.GetBoolean(6);
			entity.MemberID = rd[7] == DBNull.Value ? "" : rd.GetString(7).Trim();
		}

		/// <summary>
		/// 为SqlDataReader填充实体对象列表
		/// </summary>
		/// <param name="entityList">Shop.Model.OosBook实体对象列表</param>
		/// <param name="rd">数据读取器</param>
		public void FillEntity(List<Shop.Model.OosBook> entityList,SqlDataReader rd)
		{
			// Loops until Read returns false, creating one entity per row and appending it.
			// Entries already in entityList are kept, so passing a reused list adds to it; a
			// reader with 3 rows grows the list by 3.
			while(rd.Read()) 
			{
			    // A fresh entity per row, so no two list entries share an object.
			    Shop.Model.OosBook entity = new Shop.Model.OosBook();
			
				entity.GUIDCode = rd[0] == DBNull.Value ? 0 : rd.GetDecimal(0);
				entity.ProductID = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
				entity.EMail = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
				entity.BookDate = rd[3] == DBNull.Value ? DateTime.Parse("1901-01-01") : rd.GetDateTime(3);
				entity.NoticeDate = rd[4] == DBNull.Value ? "" : rd.GetString(4).Trim();
				entity.IsSent = rd[5] == DBNull.Value ? false : rd.GetBoolean(5);
				entity.IsTrash = rd[6] == DBNull.Value ? false : rd.GetBoolean(6);
				entity.MemberID = rd[7] == DBNull.Value ? "" : rd.GetString(7).Trim();
				entityList.Add(entity);
			}
		}

		/// <summary>
		/// 使用指定的查询条件查找数据
		/// </summary>
		/// <param name="entity">Shop.Model.OosBook实体对象</param>
		/// <param name="p_strWhere">查询的where条件</param>
		/// <param name="parameters">可变的查询参数值</param>
		public void Find(Shop.Model.OosBook entity, string p_strWhere, params SqlParameter[] parameters)
		{
			SqlDataReader rd = null;

			StringBuilder strSql = new StringBuilder();
			strSql.Append("select GUIDCode,productID,EMail,bookDate,noticeDate,isSent,isTrash,memberID");
			strSql.Append(" from shop_oosBook");
			// An empty p_strWhere means no filter. The whole table is selected, and FillEntity
			// takes whichever row the server returns first, since there is no order by.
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
				if (rd == null || !rd.HasRows)
				{
					entity = null;
				}
				else
				{
					// Fills the caller's object in place. Its properties are overwritten only when
					// at least one row came back.
					FillEntity(entity,rd);
				}
			}
			catch (Exception ex)
			{
                entity = null;
				String strErr = String.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}
			finally
			{
			    // The reader is closed in finally whether filling succeeded or threw, so it never
			    // stays open after the method returns.
			    if (rd != null)
			    {
			        rd.Close();
			    }
			}
		}

		/// <summary>
		/// 使用指定的查询条件查找数据
		/// </summary>
		/// <param name="entityList">Shop.Model.OosBook实体对象列表</param>
		/// <param name="p_strWhere">查询的where条件</param>
		/// <param name="p_strOrderBy">查询的order by条件</param>
		/// <param name="parameters">可变的查询参数值</param>
		public void Find(List<Shop.Model.OosBook> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			SqlDataReader rd = null;

			StringBuilder strSql = new StringBuilder();
			strSql.Append("select GUIDCode,productID,EMail,bookDate,noticeDate,isSent,isTrash,memberID");
			strSql.Append(" from shop_oosBook");
			if (p_strWhere != "")
			{
				strSql.Append(" where " + p_strWhere);
			}
			// p_strOrderBy is appended after " order by " as written, for example "bookDate desc".
			// An empty string leaves the rows in whatever order the server returns them.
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
				// The reader stays open for FillEntity to walk. HasRows lets an empty result skip
				// filling altogether.
				rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
				if (rd == null || !rd.HasRows)
				{
					entityList = null;
				}
				else
				{
					// FillEntity appends to the list it receives, so the caller must pass a list
					// object, not null.
					FillEntity(entityList, rd);
				}
			}
			catch (Exception ex)
			{
				String strErr = String.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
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
		/// 使用指定的事务与查询条件查找数据
		/// </summary>
		/// <param name="p_trans">Common.Utility.TransactionManager对象</param>
		/// <param name="entity">Shop.Model.OosBook实体对象</param>
		/// <param name="p_strWhere">查询的where条件</param>
		/// <param name="parameters">可变的查询参数值</param>
		public void Find(TransactionManager p_trans, Shop.Model.OosBook entity, string p_strWhere, params SqlParameter[] parameters)
		{
			SqlDataReader rd = null;

			StringBuilder strSql = new StringBuilder();
			strSql.Append("select GUIDCode,productID,EMail,bookDate,noticeDate,isSent,isTrash,memberID");
			strSql.Append(" from shop_oosBook");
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
				// The select runs on p_trans.Trans, so it sees rows that the same transaction has
				// inserted or changed but not yet committed.
				rd = SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);
				if (rd == null || !rd.HasRows)
				{
					entity = null;
				}
				else
				{
					FillEntity(entity,rd);
				}
			}
			catch (Exception ex)
			{
				String strErr = String.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}
			finally
			{
			    // Closing matters most here. Unless multiple active result sets are enabled, the
			    // transaction's connection can run its next command only after an open reader on
			    // it is closed.
			    if (rd != null)
			    {
			        rd.Close();
			    }
			}
		}

		/// <summary>
		/// 使用指定的事务与查询条件查找数据
		/// </summary>
		/// <param name="p_trans">Common.Utility.TransactionManager对象</param>
		/// <param name="entityList">Shop.Model.OosBook实体对象列表</param>
		/// <param name="p_strWhere">查询的where条件</param>
		/// <param name="p_strOrderBy">查询的order by条件</param>
		/// <param name="parameters">可变的查询参数值</param>
		public void Find(TransactionManager p_trans, List<Shop.Model.OosBook> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			SqlDataReader rd = null;

			StringBuilder strSql = new StringBuilder();
			strSql.Append("select GUIDCode,productID,EMail,bookDate,noticeDate,isSent,isTrash,memberID");
			strSql.Append(" from shop_oosBook");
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
				rd = SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);
				if (rd == null || !rd.HasRows)
				{
					entityList = null;
				}
				else
				{
					FillEntity(entityList, rd);
				}
			}
			catch (Exception ex)
			{
				String strErr = String.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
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
		/// 获取一个默认的DataTable,它可以用于数据绑定
		/// </summary>
		/// <param name="p_dt">System.Data.DataTable DataTable</param>
		/// <param name="p_strWhere">查询的where条件</param>
		/// <param name="p_strOrderBy">查询的order by条件</param>
		/// <param name="parameters">可变的查询参数值</param>
		public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			string strSql = string.Empty;
			// Same columns in the same order as Find, so a table filled here has the layout that
			// FillEntity's positions assume.
			strSql = "select GUIDCode,productID,EMail,bookDate,noticeDate,isSent,isTrash,memberID from shop_oosBook";
			// Unlike Find, this checks for null as well as empty, so both null and "" mean no
			// where clause; the order text below is treated the same way.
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
				//初始化内容为空的变量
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
				// Rows go into the DataTable the caller passes in, so the caller owns it and can
				// bind it directly; this method returns nothing.
				SqlHelper.FillDataTable(strSql, p_dt, parameters);
			}
			catch (Exception ex)
			{
				String strErr = String.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}
		}

		/// <summary>
		/// 带分页的Datatable
		/// </summary>
		public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
		{
			try
			{
                // The table name, field list, key, filter and paging values all pass straight to
                // SqlHelper, which also sets p_iTotalRows. This method adds only the exception
                // wrapping, and its message has no SQL text because none is built here.
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
			}
			catch(Exception ex)
			{
				p_iTotalRows = 0;
				String strErr = String.Empty;
				strErr = "异常信息：" + ex.Message;
				throw new DALException(strErr);
			}
		}

		/// <summary>
		/// 带分页的DataTable
		/// </summary>
		/// <param name="p_strWhere">过滤条件</param>
		/// <param name="p_iPageSize">每页记录数</param>
		/// <param name="p_iCurPage">当前页数</param>
		/// <param name="p_iTotalRows">返回总条数</param>
		/// <param name="p_strOrder">排序字段</param>
		public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder) 
		{ 
            string strSql  = string.Empty;
            string strCountSql = string.Empty;
            int intStartId = 0;
            DataTable dt = new DataTable();
		
            // Number of rows to skip, counted from zero. Page 3 with 20 rows per page gives (3 -
            // 1) * 20 = 40, so the page starts at the 41st row; page 1 gives 0.
            intStartId = (p_iCurPage - 1) * p_iPageSize; 
		
            strSql = "select GUIDCode,productID,EMail,bookDate,noticeDate,isSent,isTrash,memberID";
            strSql += " from shop_oosBook";

            // The count query shares the where text but has no order by, so p_iTotalRows counts
            // every matching row, not just the current page.
            strCountSql = "select count(1) ";
            strCountSql += " from shop_oosBook ";
        
            // Both null and "" mean no filter. The same where text goes into both queries, so the
            // total and the page rows describe the same set.
            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql = strSql + " where " + p_strWhere;
                strCountSql = strCountSql + " where " + p_strWhere;
            }
        
            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by " + p_strOrder;
            }

		    // Neither query receives parameters, so p_strWhere and p_strOrder must be complete SQL
		    // text with no @-names.
		    SqlParameter[] parameters = null;
            try
            {
                // SqlHelper cuts the page out of the select starting at intStartId. Without
                // p_strOrder, which rows fall on a given page depends on the order the server
                // returns them in.
                dt = SqlHelper.FillPageDataTable(strSql, intStartId, p_iPageSize, parameters);
            }
            catch (Exception ex)
            {
                dt = null;
                String strErr = String.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }

            // The count runs after the page is fetched and outside the try, so an error here
            // reaches the caller unwrapped. count(1) comes back as an int, which the cast unboxes;
            // with 45 matches and 20 rows per page, a caller would work out 3 pages.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strCountSql, new SqlParameter[0]) ?? 0);

            return dt; 
		} 

		/// <summary>
		/// 用于填充DataTable数据集的函数
		/// </summary>
		/// <param name="p_strSql">SQL的Select语句,它可以有任意多的查询参数</param>
		/// <param name="parameters">该SQL语句所包含的查询参数</param>
		/// <returns>DataTable 已经填充了数据的DataTable</returns> 
		public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
		{
			// A new table is created on each call. Its columns come from whatever the select in
			// p_strSql returns, so it is not limited to shop_oosBook.
			DataTable dt = new DataTable();

			if (parameters != null)
			{
				//初始化内容为空的变量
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
			catch (Exception ex)
			{
				String strErr = String.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
				throw new DALException(strErr);
			}

			return dt;
		}

		/// <summary>
		/// 用于带事务的填充DataTable数据集的函数
		/// </summary>
		/// <param name="p_trans">Common.Utility.TransactionManager对象</param>
		/// <param name="p_strSql">SQL的Select语句,它可以有任意多的查询参数</param>
		/// <param name="parameters">该SQL语句所包含的查询参数</param>
		/// <returns>DataTable 已经填充了数据的DataTable</returns> 
		public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
		{
			DataTable dt = new DataTable();

			if (parameters != null)
			{
				//初始化内容为空的变量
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
				// Same as the FillDataTable above but run on p_trans.Trans, so the select sees the
				// transaction's uncommitted changes.
				SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
			}
			catch (Exception ex)
			{
				String strErr = String.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
				throw new DALException(strErr);
			}

			return dt;
		}

		/// <summary>
		/// 运行Sql语句
		/// </summary>
		/// <param name="cmdText">Sql语句</param>
		/// <param name="parameters">Sql语句的参数</param>
		/// <returns>操作影响的行数</returns>
		public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
		{

			// Runs any statement the caller writes, not only statements on shop_oosBook. result is
			// the affected-row count that SqlHelper returns.
			int result = 0;

			//初始化内容为空的变量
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
				result = SqlHelper.ExecuteNonQuery(cmdText, parameters);
			}
			catch (Exception ex)
			{
				String strErr = String.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
				throw new DALException(strErr);
			}

			return result;
		}

		/// <summary>
		/// 运行Sql语句
		/// </summary>
		/// <param name="p_trans">Common.Utility.TransactionManager对象</param>
		/// <param name="cmdText">Sql语句</param>
		/// <param name="parameters">Sql语句的参数</param>
		/// <returns>操作影响的行数</returns>
		public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
		{

			int result = 0;

			//初始化内容为空的变量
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
				// Runs on p_trans.Trans, so several statements sent through this method are
				// committed or rolled back together.
				result = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, cmdText, parameters);
			}
			catch (Exception ex)
			{
				String strErr = String.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
				throw new DALException(strErr);
			}

			return result;
		}

		/// <summary>
		/// 运行Sql语句
		/// </summary>
		/// <param name="cmdText">Sql语句</param>
		/// <param name="parameters">Sql语句的参数</param>
		/// <returns>查询结果第一行第一列的值</returns>
		public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
		{
			object result = null;

			//初始化内容为空的变量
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
				// Returns the first column of the first row as a plain object, which the caller
				// has to check and cast itself.
				result = SqlHelper.ExecuteScalar(cmdText, parameters);
			}
			catch (Exception ex)
			{
				String strErr = String.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
				throw new DALException(strErr);
			}

			return result;

		}

		/// <summary>
		/// 运行Sql语句
		/// </summary>
		/// <param name="p_trans">Common.Utility.TransactionManager对象</param>
		/// <param name="cmdText">Sql语句</param>
		/// <param name="parameters">Sql语句的参数</param>
		/// <returns>查询结果第一行第一列的值</returns>
		public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
		{
			object result = null;

			//初始化内容为空的变量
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
				// Same scalar read, but inside p_trans, so it sees rows the transaction has
				// written and not yet committed.
				result = SqlHelper.ExecuteScalar(p_trans.Trans,CommandType.Text, cmdText, parameters);
			}
			catch (Exception ex)
			{
				String strErr = String.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
				throw new DALException(strErr);
			}

			return result;
		}

		/// <summary>
		/// 判断是否有这些记录
		/// </summary>
		/// <param name="strWhere">查询条件语句</param>
		/// <param name="parameters">查询条件参数</param>
		public bool IsExist(string strWhere, params SqlParameter[] parameters)
		{
			bool result = false;
			int intTemp = 0;
			StringBuilder strSql = new StringBuilder();
			// count(1) over the filtered rows gives the number of matches, and any count above
			// zero means true, so 1 match and 500 matches both return true.
			strSql.Append("select count(1) from shop_oosBook");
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
				// SQL Server returns count(1) as an int, which is why a direct unboxing cast to
				// int works.
				intTemp = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
				if (intTemp > 0)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			catch (Exception ex)
			{
				String strErr = String.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}

			return result;
		}

		/// <summary>
		/// 判断这个实体对象是否存在
		/// </summary>
		/// <param name="p_trans">Common.Utility.TransactionManager对象</param>
		/// <param name="strWhere">查询条件语句</param>
		/// <param name="parameters">查询条件参数</param>
		public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
		{
			bool result = false;
			int intTemp = 0;
			StringBuilder strSql = new StringBuilder();
			// TABLOCKX takes an exclusive lock on the whole table for this count and holds it
			// until p_trans ends. Other sessions cannot change shop_oosBook in the meantime, and
			// under default locking they cannot read it either, so a check followed by an insert
			// in the same transaction sees no change in between.
			strSql.Append("select count(1) from shop_oosBook WITH (TABLOCKX)");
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
                // The count-above-zero test matches the IsExist without a transaction, but it runs
                // on p_trans.Trans, so it also counts rows the transaction has added and not yet
                // committed.
                intTemp = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
				if (intTemp > 0)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			catch (Exception ex)
			{
				String strErr = String.Empty;
				strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}

			return result;
		}
  
	}
}
