/*
 * Maps the shop_guestBook table to GuestBook objects by building SQL text and running it through
 * the SqlHelper class. Most operations come in two forms: one that runs on its own, and one that
 * takes a TransactionManager and passes its Trans value to SqlHelper. Write paths (Insert, Update,
 * Delete, Clear, ExecuteNonQuery) build a command, turn null parameter values into DBNull, run it
 * and return a count. Read paths (Find, GetDataTable, GetPageDataTable, FillDataTable,
 * ExecuteScalar, IsExist) return entities, tables or scalars; Find hands its open SqlDataReader to
 * FillEntity, which relies on the column order of the shared select list. A failure inside a try
 * block is rethrown as a DALException whose message carries the original message and usually the
 * SQL text.
 */
using System;
using System.Text;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using Shop.IDAL;
using Shop.Model;
using Common.Utility;

namespace Shop.DAL
{
	/// <summary>
	/// Implements IGuestBook with no instance fields, so each call builds its own SQL and
	/// parameters and no state carries over between calls.
	/// </summary>
	public class GuestBookDAL : IGuestBook
	{
		public GuestBookDAL()
		{
		}
		#region IGuestBook 成员
		
		#region Insert
		/// <summary>
		/// 插入一条数据
		/// </summary>
		/// <param name="entity">实体映射对象</param>
		public int Insert(GuestBook entity)
		{
			int l_iAffectCount = 0;
			// GUIDCode is not in the column list, so its value is left to the database.
			// entity.GUIDCode is neither sent nor refreshed after the insert.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into shop_guestBook(");
            strSql.Append("memberID,bookSubject,bookContent,contact,parentID,bookTime,isTrash");
            strSql.Append(")");
			strSql.Append(" values (");
            strSql.Append("@memberID,@bookSubject,@bookContent,@contact,@parentID,@bookTime,@isTrash)");
			// Parameters declare an explicit SqlDbType and get their values by array index below,
			// so the index order must match those assignments. Binding to the SQL text is by name.
			// memberID and contact are non-Unicode VarChar, while subject and content are
			// NVarChar.
			SqlParameter[] parameters = {
                    new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@bookSubject", SqlDbType.NVarChar),
					new SqlParameter("@bookContent", SqlDbType.NVarChar),
					new SqlParameter("@contact", SqlDbType.VarChar),
					new SqlParameter("@parentID", SqlDbType.Decimal),
					new SqlParameter("@bookTime", SqlDbType.DateTime),
					new SqlParameter("@isTrash", SqlDbType.Bit)
                                      };
            parameters[0].Value = entity.MemberID;
            parameters[1].Value = entity.BookSubject;
            parameters[2].Value = entity.BookContent;
            parameters[3].Value = entity.Contact;
            parameters[4].Value = entity.ParentID;
            parameters[5].Value = entity.BookTime;
            parameters[6].Value = entity.IsTrash;

			// ADO.NET treats a parameter whose Value is null as not supplied, and the command then
			// fails. DBNull.Value makes the column SQL NULL instead, so any property left null is
			// stored as NULL.
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = System.DBNull.Value;
				}
			}
			try
			{
                // The returned value is the row count the server reports for the insert, normally
                // 1.
                l_iAffectCount = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception e)
			{
				// Only the text survives: the message plus the full SQL go into the DALException,
				// and the original exception object with its type and stack trace is not passed
				// on.
				string l_strError = string.Empty;
				l_strError = "异常信息:" + e.Message + ";" + "SQL语句:" + strSql.ToString();
				
				throw new DALException(l_strError);
			}
			return l_iAffectCount;
		}

        /// <summary>
        /// 批量插入
        /// </summary>
        /// <param name="entityList">实体对象数组</param>
        public int Insert(List<GuestBook> entityList)
        {
            int l_iAffectCount = 0;
            // Each entity gets a fresh command and parameter array, because a SqlParameter cannot
            // be reused across commands in this pattern. An empty list returns 0 without touching
            // the database. Outside a transaction each insert stands alone: if the third of five
            // entities fails, the first two rows stay stored and the DALException replaces the
            // count.
            foreach (GuestBook entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_guestBook(");
                strSql.Append("memberID,bookSubject,bookContent,contact,parentID,bookTime,isTrash");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@memberID,@bookSubject,@bookContent,@contact,@parentID,@bookTime,@isTrash)");
                SqlParameter[] parameters = {
                    new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@bookSubject", SqlDbType.NVarChar),
					new SqlParameter("@bookContent", SqlDbType.NVarChar),
					new SqlParameter("@contact", SqlDbType.VarChar),
					new SqlParameter("@parentID", SqlDbType.Decimal),
					new SqlParameter("@bookTime", SqlDbType.DateTime),
					new SqlParameter("@isTrash", SqlDbType.Bit)
                                      };
                parameters[0].Value = entity.MemberID;
                parameters[1].Value = entity.BookSubject;
                parameters[2].Value = entity.BookContent;
                parameters[3].Value = entity.Contact;
                parameters[4].Value = entity.ParentID;
                parameters[5].Value = entity.BookTime;
                parameters[6].Value = entity.IsTrash;

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }
                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    // Counts statements that completed, not the row count ExecuteNonQuery reports.
                    // For example, three entities that all insert give 3.
                    l_iAffectCount++;
                }
                catch (Exception e)
                {
                    string l_strError = string.Empty;
                    l_strError = "异常信息:" + e.Message + ";" + "SQL语句:" + strSql.ToString();
                    
                    throw new DALException(l_strError);
                }
            }
            return l_iAffectCount;
        }

		/// <summary>
		/// 插入一条数据
		/// </summary>
		/// <param name="entity">实体映射对象</param>
        /// <param name="p_trans">事务处理类</param>
        public int Insert(TransactionManager p_trans, GuestBook entity)
		{
			// Same statement and null handling as the standalone Insert, but run inside the
			// caller's transaction.
			int l_iAffectCount = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into shop_guestBook(");
            strSql.Append("memberID,bookSubject,bookContent,contact,parentID,bookTime,isTrash");
            strSql.Append(")");
			strSql.Append(" values (");
            strSql.Append("@memberID,@bookSubject,@bookContent,@contact,@parentID,@bookTime,@isTrash)");
			SqlParameter[] parameters = {
                    new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@bookSubject", SqlDbType.NVarChar),
					new SqlParameter("@bookContent", SqlDbType.NVarChar),
					new SqlParameter("@contact", SqlDbType.VarChar),
					new SqlParameter("@parentID", SqlDbType.Decimal),
					new SqlParameter("@bookTime", SqlDbType.DateTime),
					new SqlParameter("@isTrash", SqlDbType.Bit)
                                      };
            parameters[0].Value = entity.MemberID;
            parameters[1].Value = entity.BookSubject;
            parameters[2].Value = entity.BookContent;
            parameters[3].Value = entity.Contact;
            parameters[4].Value = entity.ParentID;
            parameters[5].Value = entity.BookTime;
            parameters[6].Value = entity.IsTrash;

			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = System.DBNull.Value;
				}
			}
			try
			{
                // Runs on p_trans.Trans, so p_trans must be non-null. Whether the row persists
                // depends on the caller later committing or rolling back.
                l_iAffectCount = SqlHelper.ExecuteNonQuery(p_trans.Trans, 
                                     CommandType.Text, strSql.ToString(), parameters);
			}
			catch (Exception e)
			{
				string l_strError = string.Empty;
				l_strError = "异常信息:" + e.Message + ";" + "SQL语句:" + strSql.ToString();
				
				throw new DALException(l_strError);
			}
			return l_iAffectCount;
		}

        /// <summary>
        /// 批量插入
        /// </summary>
        /// <param name="p_trans">事务处理类</param>
        /// <param name="entityList">实体对象数组</param>
        public int Insert(TransactionManager p_trans, List<GuestBook> entityList)
        {
            int l_iAffectCount = 0;
            // All inserts share p_trans. When one fails the exception propagates, and the caller
            // can roll back every row written earlier in the loop, which the standalone batch
            // cannot do.
            foreach (GuestBook entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_guestBook(");
                strSql.Append("memberID,bookSubject,bookContent,contact,parentID,bookTime,isTrash");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@memberID,@bookSubject,@bookContent,@contact,@parentID,@bookTime,@isTrash)");
                SqlParameter[] parameters = {
                    new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@bookSubject", SqlDbType.NVarChar),
					new SqlParameter("@bookContent", SqlDbType.NVarChar),
					new SqlParameter("@contact", SqlDbType.VarChar),
					new SqlParameter("@parentID", SqlDbType.Decimal),
					new SqlParameter("@bookTime", SqlDbType.DateTime),
					new SqlParameter("@isTrash", SqlDbType.Bit)
                                      };
                parameters[0].Value = entity.MemberID;
                parameters[1].Value = entity.BookSubject;
                parameters[2].Value = entity.BookContent;
                parameters[3].Value = entity.Contact;
                parameters[4].Value = entity.ParentID;
                parameters[5].Value = entity.BookTime;
                parameters[6].Value = entity.IsTrash;

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }
                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans,
                                         CommandType.Text, strSql.ToString(), parameters);
                    // As in the standalone batch, the result counts completed statements.
                    l_iAffectCount++;
                }
                catch (Exception e)
                {
                    string l_strError = string.Empty;
                    l_strError = "异常信息:" + e.Message + ";" + "SQL语句:" + strSql.ToString();

                    throw new DALException(l_strError);
                }
            }
            return l_iAffectCount;
        }
		#endregion
		
		#region Update
		/// <summary>
		/// 更新一条数据
		/// </summary>
		/// <param name="entity">实体映射对象</param>
		public int Update(GuestBook entity)
		{
			int l_iAffectCount = 0;
			StringBuilder strSql=new StringBuilder();
			// Every column is overwritten, so the caller must supply a fully loaded entity; any
			// property left null becomes NULL. An entity loaded through FillEntity carries its
			// substitutes for NULL: a row whose contact was NULL is read back as "" and then
			// written back as an empty string, not NULL.
			strSql.Append("update  shop_guestBook set ");
            strSql.Append("memberID=@memberID,");
			strSql.Append("bookSubject=@bookSubject,");
			strSql.Append("bookContent=@bookContent,");
			strSql.Append("contact=@contact,");
			strSql.Append("parentID=@parentID,");
			strSql.Append("bookTime=@bookTime,");
			strSql.Append("isTrash=@isTrash");
			// Only the row whose GUIDCode equals entity.GUIDCode is touched. If no row matches,
			// the statement still succeeds and reports 0.
			strSql.Append(" where GUIDCode=@GUIDCode ");
			// @GUIDCode comes first in the array though last in the SQL. Binding is by name, so
			// only the indexes used in the assignments below must line up with this array.
			SqlParameter[] parameters = {
				     new SqlParameter("@GUIDCode", SqlDbType.Decimal),
                     new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@bookSubject", SqlDbType.NVarChar),
					new SqlParameter("@bookContent", SqlDbType.NVarChar),
					new SqlParameter("@contact", SqlDbType.VarChar),
					new SqlParameter("@parentID", SqlDbType.Decimal),
					new SqlParameter("@bookTime", SqlDbType.DateTime),
					new SqlParameter("@isTrash", SqlDbType.Bit)
                                      };
			parameters[0].Value = entity.GUIDCode; 
            parameters[1].Value = entity.MemberID;
            parameters[2].Value = entity.BookSubject;
            parameters[3].Value = entity.BookContent;
            parameters[4].Value = entity.Contact;
            parameters[5].Value = entity.ParentID;
            parameters[6].Value = entity.BookTime;
            parameters[7].Value = entity.IsTrash;

			// Null properties become DBNull here, after the index assignments, so a null key turns
			// into GUIDCode = NULL, which matches no row under default ANSI_NULLS.
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = System.DBNull.Value;
				}
			}
			try
			{
                l_iAffectCount = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception e)
			{
				string l_strError = string.Empty;
				l_strError = "异常信息:" + e.Message + ";" + "SQL语句:" + strSql.ToString();
				
				throw new DALException(l_strError);
			}
			// The result is the number of rows with that key, 0 when none matched.
			return l_iAffectCount;
		}

        /// <summary>
        /// 批量更新数据
        /// </summary>
        /// <param name="entityList">实体对像</param>
        public int Update(List<GuestBook> entityList)
        {
            int l_iAffectCount = 0;

            // One UPDATE per entity, each built and run separately in list order. Without a
            // transaction, entities before a failing one remain updated.
            foreach (GuestBook entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_guestBook set ");
                strSql.Append("memberID=@memberID,");
                strSql.Append("bookSubject=@bookSubject,");
                strSql.Append("bookContent=@bookContent,");
                strSql.Append("contact=@contact,");
                strSql.Append("parentID=@parentID,");
                strSql.Append("bookTime=@bookTime,");
                strSql.Append("isTrash=@isTrash");
                strSql.Append(" where GUIDCode=@GUIDCode ");
                SqlParameter[] parameters = {
				     new SqlParameter("@GUIDCode", SqlDbType.Decimal),
                     new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@bookSubject", SqlDbType.NVarChar),
					new SqlParameter("@bookContent", SqlDbType.NVarChar),
					new SqlParameter("@contact", SqlDbType.VarChar),
					new SqlParameter("@parentID", SqlDbType.Decimal),
					new SqlParameter("@bookTime", SqlDbType.DateTime),
					new SqlParameter("@isTrash", SqlDbType.Bit)
                                      };
                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.MemberID;
                parameters[2].Value = entity.BookSubject;
                parameters[3].Value = entity.BookContent;
                parameters[4].Value = entity.Contact;
                parameters[5].Value = entity.ParentID;
                parameters[6].Value = entity.BookTime;
                parameters[7].Value = entity.IsTrash;

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }
                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    // Incremented even when an entity's key matches no row. Two entities, one with
                    // an absent key, still return 2, so the result can exceed the rows actually
                    // changed.
                    l_iAffectCount++;
                }
                catch (Exception e)
                {
                    string l_strError = string.Empty;
                    l_strError = "异常信息:" + e.Message + ";" + "SQL语句:" + strSql.ToString();
                    
                    throw new DALException(l_strError);
                }
            }
            return l_iAffectCount;
        }

		/// <summary>
		/// 更新一条数据
		/// </summary>
		/// <param name="entity">实体映射对象</param>
        /// <param name="p_trans">事务处理类</param>
        public int Update(TransactionManager p_trans, GuestBook entity)
		{
			// Transactional form of the single-entity Update. The same rule applies that every
			// column is overwritten.
			int l_iAffectCount = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update  shop_guestBook set ");
            strSql.Append("memberID=@memberID,");
			strSql.Append("bookSubject=@bookSubject,");
			strSql.Append("bookContent=@bookContent,");
			strSql.Append("contact=@contact,");
			strSql.Append("parentID=@parentID,");
			strSql.Append("bookTime=@bookTime,");
			strSql.Append("isTrash=@isTrash");
			strSql.Append(" where GUIDCode=@GUIDCode ");
			SqlParameter[] parameters = {
				     new SqlParameter("@GUIDCode", SqlDbType.Decimal),
                     new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@bookSubject", SqlDbType.NVarChar),
					new SqlParameter("@bookContent", SqlDbType.NVarChar),
					new SqlParameter("@contact", SqlDbType.VarChar),
					new SqlParameter("@parentID", SqlDbType.Decimal),
					new SqlParameter("@bookTime", SqlDbType.DateTime),
					new SqlParameter("@isTrash", SqlDbType.Bit)
                                      };
			parameters[0].Value = entity.GUIDCode; 
            parameters[1].Value = entity.MemberID;
            parameters[2].Value = entity.BookSubject;
            parameters[3].Value = entity.BookContent;
            parameters[4].Value = entity.Contact;
            parameters[5].Value = entity.ParentID;
            parameters[6].Value = entity.BookTime;
            parameters[7].Value = entity.IsTrash;

			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = System.DBNull.Value;
				}
			}
			try
			{
                // Uses the connection and transaction held by p_trans.Trans. Changes become
                // visible to other sessions only after the caller commits.
                l_iAffectCount = SqlHelper.ExecuteNonQuery(p_trans.Trans,
                                         CommandType.Text, strSql.ToString(), parameters);
			}
			catch (Exception e)
			{
				string l_strError = string.Empty;
				l_strError = "异常信息:" + e.Message + ";" + "SQL语句:" + strSql.ToString();
				
				throw new DALException(l_strError);
			}
			return l_iAffectCount;
		}

        /// <summary>
        /// 批量更新数据
        /// </summary>
        /// <param name="p_trans">事务处理类</param>
        /// <param name="entityList">实体对像</param>
        public int Update(TransactionManager p_trans, List<GuestBook> entityList)
        {
            int l_iAffectCount = 0;

            // Every UPDATE runs in the same transaction, so a failure part-way leaves all earlier
            // updates undoable by the caller's rollback.
            foreach (GuestBook entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_guestBook set ");
                strSql.Append("memberID=@memberID,");
                strSql.Append("bookSubject=@bookSubject,");
                strSql.Append("bookContent=@bookContent,");
                strSql.Append("contact=@contact,");
                strSql.Append("parentID=@parentID,");
                strSql.Append("bookTime=@bookTime,");
                strSql.Append("isTrash=@isTrash");
                strSql.Append(" where GUIDCode=@GUIDCode ");
                SqlParameter[] parameters = {
				     new SqlParameter("@GUIDCode", SqlDbType.Decimal),
                     new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@bookSubject", SqlDbType.NVarChar),
					new SqlParameter("@bookContent", SqlDbType.NVarChar),
					new SqlParameter("@contact", SqlDbType.VarChar),
					new SqlParameter("@parentID", SqlDbType.Decimal),
					new SqlParameter("@bookTime", SqlDbType.DateTime),
					new SqlParameter("@isTrash", SqlDbType.Bit)
                                      };
                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.MemberID;
                parameters[2].Value = entity.BookSubject;
                parameters[3].Value = entity.BookContent;
                parameters[4].Value = entity.Contact;
                parameters[5].Value = entity.ParentID;
                parameters[6].Value = entity.BookTime;
                parameters[7].Value = entity.IsTrash;

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }
                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans,
                                         CommandType.Text, strSql.ToString(), parameters);
                    // Counts executed statements, not matched rows.
                    l_iAffectCount++;
                }
                catch (Exception e)
                {
                    string l_strError = string.Empty;
                    l_strError = "异常信息:" + e.Message + ";" + "SQL语句:" + strSql.ToString();
                    
                    throw new DALException(l_strError);
                }
            }
            return l_iAffectCount;
        }
		#endregion
		
		#region Delete
		/// <summary>
		/// 删除一条数据
		/// </summary>
		/// <param name="entity">实体映射对象</param>
		public int Delete(GuestBook entity)
		{
			int l_iAffectCount = 0;
			StringBuilder strSql=new StringBuilder();
			// Deletes by key only; every other property of entity is ignored.
			strSql.Append("delete  shop_guestBook ");
			strSql.Append(" where GUIDCode= @GUIDCode ");
			// The (name, value) constructor infers the parameter type from the runtime type of
			// GUIDCode instead of declaring one.
			SqlParameter[] parameters = {
				     new SqlParameter("@GUIDCode", entity.GUIDCode)
                         
			};

			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = System.DBNull.Value;
				}
			}
			try
			{
                // The result is the number of rows removed, 0 when the key is absent.
                l_iAffectCount = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception e)
			{
				string l_strError = string.Empty;
				l_strError = "异常信息:" + e.Message + ";" + "SQL语句:" + strSql.ToString();
				
				throw new DALException(l_strError);
			}
			return l_iAffectCount;
		}
		
		/// <summary>
		/// 删除一条数据
		/// </summary>
		/// <param name="p_strKey">主键的值</param>
		public int Delete(string p_strKey)
		{
			int l_iAffectCount = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_guestBook ");
			strSql.Append(" where GUIDCode= @GUIDCode ");
			// The key arrives as a string, so the parameter is inferred as a string type and SQL
			// Server converts it for the comparison with GUIDCode. Non-numeric text makes the
			// statement fail, and the failure surfaces as a DALException.
			SqlParameter[] parameters = {
				     new SqlParameter("@GUIDCode",p_strKey)
                         
			};

			// A null p_strKey becomes DBNull, giving GUIDCode = NULL. That matches nothing, so the
			// method deletes no rows and returns 0.
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = System.DBNull.Value;
				}
			}
			try
			{
                l_iAffectCount = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception e)
			{
				string l_strError = string.Empty;
				l_strError = "异常信息:" + e.Message + ";" + "SQL语句:" + strSql.ToString();
				
				throw new DALException(l_strError);
			}
			return l_iAffectCount;
		}
		
		/// <summary>
		/// 根据条件删除一条或者多条数据
		/// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="parameters">参数数组</param>
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
		{
			int l_iAffectCount = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_guestBook ");
            // p_strWhere is placed verbatim after " where ", so it must be a complete, non-empty
            // condition. Its values should come through placeholders supplied in parameters; Clear
            // is the way to remove every row.
            strSql.Append(" where " + p_strWhere);

			// parameters may be null when the condition has no placeholders. The array, null or
			// not, is forwarded unchanged to SqlHelper.
			if (parameters != null)
			{  
				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}
			try
			{
                l_iAffectCount = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception e)
			{
				string l_strError = string.Empty;
				l_strError = "异常信息:" + e.Message + ";" + "SQL语句:" + strSql.ToString();
				
				throw new DALException(l_strError);
			}
			return l_iAffectCount;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		/// <param name="entity">实体映射对象</param>
        /// <param name="p_trans">事务处理类</param>
        public int Delete(TransactionManager p_trans, GuestBook entity)
		{
			// Transactional delete by entity key. The row stays locked and recoverable by rollback
			// until p_trans ends.
			int l_iAffectCount = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_guestBook ");
			strSql.Append(" where GUIDCode= @GUIDCode ");
			SqlParameter[] parameters = {
				     new SqlParameter("@GUIDCode", entity.GUIDCode)
                         
			};
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = System.DBNull.Value;
				}
			}
			try
			{
                l_iAffectCount = SqlHelper.ExecuteNonQuery(p_trans.Trans,
                                         CommandType.Text, strSql.ToString(), parameters);
			}
			catch (Exception e)
			{
				string l_strError = string.Empty;
				l_strError = "异常信息:" + e.Message + ";" + "SQL语句:" + strSql.ToString();
				
				throw new DALException(l_strError);
			}
			return l_iAffectCount;
		}
		
		/// <summary>
		/// 删除一条数据
		/// </summary>
		/// <param name="p_strKey">主键的值</param>
        /// <param name="p_trans">事务处理类</param>
        public int Delete(TransactionManager p_trans, string p_strKey)
		{
			// String-key delete inside p_trans. The same conversion and null-key rules apply as in
			// the standalone string form.
			int l_iAffectCount = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_guestBook ");
			strSql.Append(" where GUIDCode= @GUIDCode ");
			SqlParameter[] parameters = {
				     new SqlParameter("@GUIDCode",p_strKey)
                         
			};
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value = System.DBNull.Value;
				}
			}
			try
			{
                l_iAffectCount = SqlHelper.ExecuteNonQuery(p_trans.Trans,
                                         CommandType.Text, strSql.ToString(), parameters);
			}
			catch (Exception e)
			{
				string l_strError = string.Empty;
				l_strError = "异常信息:" + e.Message + ";" + "SQL语句:" + strSql.ToString();
				
				throw new DALException(l_strError);
			}
			return l_iAffectCount;
		}
		
		/// <summary>
		/// 根据条件删除一条或者多条数据
		/// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="parameters">参数数组</param>
        /// <param name="p_trans">事务处理类</param>
        public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
		{
			// Condition-based delete inside p_trans. A broad condition can remove many rows, all
			// of which the caller can still roll back.
			int l_iAffectCount = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_guestBook ");
            strSql.Append(" where " + p_strWhere);
			if (parameters != null)
			{
				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}
			try
			{
                l_iAffectCount = SqlHelper.ExecuteNonQuery(p_trans.Trans,
                                           CommandType.Text, strSql.ToString(), parameters);
			}
			catch (Exception e)
			{
				string l_strError = string.Empty;
				l_strError = "异常信息:" + e.Message + ";" + "SQL语句:" + strSql.ToString();
				
				throw new DALException(l_strError);
			}
			return l_iAffectCount;
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        /// <param name="entityList">实体对像</param>
        public int Delete(List<GuestBook> entityList)
        {
            int l_iAffectCount = 0;

            // Sends one DELETE per entity keyed by GUIDCode. An empty list returns 0 without
            // touching the database.
            foreach (GuestBook entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_guestBook ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                SqlParameter[] parameters = {
				     new SqlParameter("@GUIDCode", entity.GUIDCode)
                         
			    };

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }
                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    // Counts statements, so an entity whose row was already gone still adds 1.
                    l_iAffectCount++;
                }
                catch (Exception e)
                {
                    string l_strError = string.Empty;
                    l_strError = "异常信息:" + e.Message + ";" + "SQL语句:" + strSql.ToString();
                    
                    throw new DALException(l_strError);
                }
            }
            return l_iAffectCount;
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        /// <param name="p_trans">事务处理类</param>
        /// <param name="entityList">实体对像</param>
        public int Delete(TransactionManager p_trans, List<GuestBook> entityList)
        {
            int l_iAffectCount = 0;

            // All deletes share p_trans, so the caller decides whether the whole batch commits.
            foreach (GuestBook entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_guestBook ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                SqlParameter[] parameters = {
				     new SqlParameter("@GUIDCode", entity.GUIDCode)
                         
			    };

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }
                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, 
                                                CommandType.Text, strSql.ToString(), parameters);
                    l_iAffectCount++;
                }
                catch (Exception e)
                {
                    string l_strError = string.Empty;
                    l_strError = "异常信息:" + e.Message + ";" + "SQL语句:" + strSql.ToString();
                    
                    throw new DALException(l_strError);
                }
            }
            return l_iAffectCount;
        }
		#endregion
		
		#region Clear
		/// <summary>
		/// 删除所有数据
		/// </summary>
		public int Clear()
		{
			int l_iAffectCount = 0;
			StringBuilder strSql=new StringBuilder();
			// No where clause: removes every row of shop_guestBook and returns how many were
			// deleted.
			strSql.Append("delete shop_guestBook ");

			try
			{
				// A null parameter array is passed because the statement has no placeholders.
				l_iAffectCount = SqlHelper.ExecuteNonQuery(strSql.ToString(), null);
			}
			catch (Exception e)
			{
				string l_strError = string.Empty;
				l_strError = "异常信息:" + e.Message + ";" + "SQL语句:" + strSql.ToString();
				
				throw new DALException(l_strError);
			}
			return l_iAffectCount;
		}
		
		/// <summary>
		/// 删除所有数据
		/// </summary>
        /// <param name="p_trans">事务处理类</param>
        public int Clear(TransactionManager p_trans)
		{
			int l_iAffectCount = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete shop_guestBook ");

			try
			{
				// Inside p_trans the full-table delete can still be rolled back by the caller.
				l_iAffectCount = SqlHelper.ExecuteNonQuery(p_trans.Trans,
                                         CommandType.Text, strSql.ToString(), null);
			}
			catch (Exception e)
			{
				string l_strError = string.Empty;
				l_strError = "异常信息:" + e.Message + ";" + "SQL语句:" + strSql.ToString();
				
				throw new DALException(l_strError);
			}
			return l_iAffectCount;
		}
		#endregion
		
		#region Fill
		/// <summary>
		/// 将查询的结果填充到实体对像里,获取一个对像
		/// </summary>
		/// <param name="entity">填充需要填充的对像</param>
		/// <param name="rd">SqlDataReader 对像</param>
		public void FillEntity(GuestBook entity, SqlDataReader rd)
		{
			// Advances the reader once and ignores the result, so the caller must already know a
			// row exists; Find checks HasRows first. Only the first row is mapped and any later
			// rows stay unread. Columns are read by position 0 to 7, following the select list in
			// Find, so reordering that list breaks this mapping.
			rd.Read();
			// Each NULL column gets a substitute: 0 for the decimal keys, "" for strings, a fixed
			// parsed date for the time, and false for IsTrash. The typed getters throw if the
			// database column type differs, for example GetDecimal on an int column.
			entity.GUIDCode = (rd[0] == System.DBNull.Value) ? new decimal(0) : rd.GetDecimal(0);
            // Strings are trimmed, so a padded value such as "abc   " becomes "abc", and that
            // trimmed text is what a later Update writes back.
            entity.MemberID = (rd[1] == System.DBNull.Value) ? "" : rd.GetString(1).Trim();
            entity.BookSubject = (rd[2] == System.DBNull.Value) ? "" : rd.GetString(2).Trim();
            entity.BookContent = (rd[3] == System.DBNull.Value) ? "" : rd.GetString(3).Trim();
            entity.Contact = (rd[4] == System.DBNull.Value) ? "" : rd.GetString(4).Trim();
            entity.ParentID = (rd[5] == System.DBNull.Value) ? new decimal(0) : rd.GetDecimal(5);
            entity.BookTime = (rd[6] == System.DBNull.Value) ? DateTime.Parse("1901-01-01") : rd.GetDateTime(6);
            entity.IsTrash = (rd[7] == System.DBNull.Value) ? false : rd.GetBoolean(7);
		}
		
		/// <summary>
		/// 将查询的结果填充到集合对像里
		/// </summary>
		/// <param name="entityList">填充需要填充的对像集合</param>
		/// <param name="rd">SqlDataReader 对像</param>
		public void FillEntity(List<GuestBook> entityList, SqlDataReader rd)
		{
			// Reads until Read returns false and appends a new GuestBook per row. Items already in
			// entityList are kept, and zero rows leave the list unchanged.
			for (; rd.Read(); )
			{
                GuestBook entity = new GuestBook();
			    entity.GUIDCode = (rd[0] == System.DBNull.Value) ? new decimal(0) : rd.GetDecimal(0);
                entity.MemberID = (rd[1] == System.DBNull.Value) ? "" : rd.GetString(1).Trim();
                entity.BookSubject = (rd[2] == System.DBNull.Value) ? "" : rd.GetString(2).Trim();
                entity.BookContent = (rd[3] == System.DBNull.Value) ? "" : rd.GetString(3).Trim();
                entity.Contact = (rd[4] == System.DBNull.Value) ? "" : rd.GetString(4).Trim();
                entity.ParentID = (rd[5] == System.DBNull.Value) ? new decimal(0) : rd.GetDecimal(5);
                entity.BookTime = (rd[6] == System.DBNull.Value) ? DateTime.Parse("1901-01-01") : rd.GetDateTime(6);
                entity.IsTrash = (rd[7] == System.DBNull.Value) ? false : rd.GetBoolean(7);
				entityList.Add(entity);
			}
		}
		#endregion
		
		#region Find By
		/// <summary>
        /// 根据条件读取数据
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="entity">实体映射对象</param>
		/// <param name="parameters">参数数组</param>
		public void Find(GuestBook entity, string p_strWhere, params SqlParameter[] parameters)
		{
			SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
			// This column order is the contract FillEntity depends on. GUIDCode must stay first
			// and isTrash last.
			strSql.Append("select GUIDCode,memberID,bookSubject,bookContent,contact,parentID,bookTime,isTrash");
			strSql.Append(" from shop_guestBook");
			// An empty condition selects the whole table. Because there is no order by, the single
			// entity is then filled from whichever row the server returns first.
			if (p_strWhere != "")
			{
				strSql.Append(" where " + p_strWhere);
			}
			// Null values inside caller-supplied parameters are replaced in place, so the caller's
			// SqlParameter objects are changed by this call.
			if (parameters != null)
			{
				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}
			try
			{
				rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
				// FillEntity runs only when the reader has at least one row. With no match, the
				// passed-in object receives no values from this call.
				if (rd == null || !rd.HasRows)
				{
					entity = null;
				}
				else
				{    
					FillEntity(entity,rd);
				}
			}
			catch (Exception e)
			{
				entity = null;
				string l_strError = string.Empty;
				l_strError = "异常信息:" + e.Message + ";" + "SQL语句:" + strSql.ToString();
				
				throw new DALException(l_strError);
			}
			finally
			{
				// The finally block closes the reader on success and on failure. An open reader
				// keeps its connection busy, so skipping the close would block further commands on
				// it.
				if (rd != null)
				{
					rd.Close();
				}
			}
		}
		
		/// <summary>
        /// 根据条件读取数据
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_strOrderBy">排序条件(如果需要查询全部，此处可填"")</param>
        /// <param name="entityList">实体映射对象集合</param>
		/// <param name="parameters">参数数组</param>
		public void Find(List<GuestBook> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			// List form of Find: filters, optionally sorts, and appends every matching row to
			// entityList.
			SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select GUIDCode,memberID,bookSubject,bookContent,contact,parentID,bookTime,isTrash");
			strSql.Append(" from shop_guestBook");
			if (p_strWhere != "")
			{
				strSql.Append(" where " + p_strWhere);
			}
			// An empty p_strOrderBy leaves the rows in whatever order the server produces.
			// Otherwise the text is appended verbatim after " order by ".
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
						parameter.Value = System.DBNull.Value;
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
					// Rows are appended, so calling Find twice with the same list accumulates
					// duplicates.
					FillEntity(entityList,rd);
				}
			}
			catch (Exception e)
			{
				string l_strError = string.Empty;
				l_strError = "异常信息:" + e.Message + ";" + "SQL语句:" + strSql.ToString();
				
				throw new DALException(l_strError);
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
		/// 根据条件读取数据
		/// </summary>
		/// <param name="p_trans">事务处理类</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="entity">实体映射对象</param>
		/// <param name="parameters">参数数组</param>
		public void Find(TransactionManager p_trans, GuestBook entity, string p_strWhere, params SqlParameter[] parameters)
		{
			// Same query as the standalone single-entity Find, but read through the caller's
			// transaction, so rows it has changed but not yet committed are visible.
			SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();

            strSql.Append("select GUIDCode,memberID,bookSubject,bookContent,contact,parentID,bookTime,isTrash");
			strSql.Append(" from shop_guestBook");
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
						parameter.Value = System.DBNull.Value;
					}
				}
			}
			try
			{
                // The reader runs on the transaction's connection. Closing it in finally matters
                // because that connection cannot start another command while the reader is open.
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
			catch (Exception e)
			{
				string l_strError = string.Empty;
				l_strError = "异常信息:" + e.Message + ";" + "SQL语句:" + strSql.ToString();
				
				throw new DALException(l_strError);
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
		/// 根据条件读取结果集
		/// </summary>
		/// <param name="p_trans">事务处理类</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_strOrderBy">排序条件(如果需要查询全部，此处可填"")</param>
        /// <param name="entityList">实体映射对象集合</param>
		/// <param name="parameters">参数数组</param>
		public void Find(TransactionManager p_trans, List<GuestBook> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			// Transactional list Find. It has the same append semantics and ordering rules as the
			// standalone list form.
			SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select GUIDCode,memberID,bookSubject,bookContent,contact,parentID,bookTime,isTrash");
			strSql.Append(" from shop_guestBook");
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
						parameter.Value = System.DBNull.Value;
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
			catch (Exception e)
			{
				string l_strError = string.Empty;
				l_strError = "异常信息:" + e.Message + ";" + "SQL语句:" + strSql.ToString();
				
				throw new DALException(l_strError);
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
        /// 根据条件检索数据
        /// </summary>
		/// <param name="p_dt">返回的数据结果集</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_strOrderBy">排序条件(如果需要查询全部，此处可填"")</param>
		/// <param name="parameters">参数数组</param>
		public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
            string l_strSql = string.Empty;
            l_strSql="select GUIDCode,memberID,bookSubject,bookContent,contact,parentID,bookTime,isTrash from shop_guestBook";
            // Unlike Find, a null condition or order is treated like an empty one and simply
            // omitted.
            if (p_strWhere != null && p_strWhere != "")
            {
                l_strSql = l_strSql + " where " + p_strWhere;
            }
		    if (p_strOrderBy != null && p_strOrderBy != "")
			{
                l_strSql = l_strSql + " order by " + p_strOrderBy;
			}
			if (parameters != null)
			{
				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}
			try
			{
                // Rows go into the caller's p_dt rather than a new table, so the caller owns and
                // supplies the DataTable.
                SqlHelper.FillDataTable(l_strSql,p_dt,parameters);
			}
			catch (Exception e)
			{
				string l_strError = string.Empty;
				l_strError = "异常信息:" + e.Message + ";" + "SQL语句:" + l_strSql.ToString();
				
				throw new DALException(l_strError);
			}
		}
		#endregion
		
		#region GetPageDataTable
		/// <summary>
		/// 获取分页后的集合(返回集合)
		/// </summary>
		/// <param name="p_strTableName">表名</param>
		/// <param name="p_strFields">要返回的栏位</param>
		/// <param name="p_strKey">主键，必须唯一的字段</param>
		/// <param name="p_strWhere">查询条件</param>
		/// <param name="p_iCurrentPage">当前要显示的页数</param>
		/// <param name="p_iPageSize">每页要显示的记录数数</param>
		/// <param name="p_dt">返回的结果集</param>
		/// <param name="p_iTotalRows">返回总记录数</param>
		public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, 
                                     string p_strWhere, int p_iCurrentPage, int p_iPageSize, 
                                     DataTable p_dt, out int p_iTotalRows)
		{
			// The out count starts at 0, and everything else, including the table name and key,
			// goes to SqlHelper.FillPageDataTable. This method adds only the error wrapping.
			p_iTotalRows = 0;
			try
			{
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, 
                                                p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
			}
			catch (Exception e)
			{
			    p_iTotalRows = 0;
			    string l_strError = string.Empty;
			    // This message carries only the original text, with no SQL, because the statement
			    // is built inside SqlHelper.
			    l_strError = "异常信息：" + e.Message;
			    
			    throw new DALException(l_strError);
			}
		}
		
		/// <summary>
		/// 获取分页后的集合(返回集合)
		/// </summary>
		/// <param name="p_strWhere">查询条件</param>
		/// <param name="p_iPageSize">每页要显示的记录数</param>
		/// <param name="p_iCurPage">当前要显示的页数</param>
		/// <param name="p_iTotalRows">返回总记录数</param>
		/// <param name="p_strOrder">排序条件</param>
		/// <returns>返回记录集</returns>
		public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
		{
		    string l_strCmdText = string.Empty;
			string l_strCountSql = string.Empty;
			int l_iStartIndex = 0;
			DataTable l_dt = new DataTable();
			
			// Converts a one-based page number to a start index, for example page 3 with size 10
			// gives (3-1)*10 = 20, and page 1 gives 0.
			l_iStartIndex = (p_iCurPage - 1) * p_iPageSize;
			
			l_strCmdText = "select GUIDCode,memberID,bookSubject,bookContent,contact,parentID,bookTime,isTrash";
			l_strCmdText = l_strCmdText + " from shop_guestBook";
			
			// The count query shares the filter but not the ordering, since ordering cannot change
			// the total.
			l_strCountSql = "select count(1) ";
			l_strCountSql = l_strCountSql + " from shop_guestBook ";
			
			if (p_strWhere != "" && p_strWhere != null)
			{
			    l_strCmdText = l_strCmdText + " where " + p_strWhere;
			    l_strCountSql = l_strCountSql + " where " + p_strWhere;
			}
			if (p_strOrder != "" && p_strOrder != null)
			{
			    l_strCmdText = l_strCmdText + " order by " + p_strOrder;
			}
			// No parameters are passed, so p_strWhere must be literal SQL with no placeholders.
			SqlParameter[] parameters = null;
			try
			{
                // SqlHelper receives the full unpaged query plus start index and page size, and
                // returns the requested page as a new table.
                l_dt = SqlHelper.FillPageDataTable(l_strCmdText, l_iStartIndex, p_iPageSize, parameters);
			}
			catch (Exception e)
			{
			    l_dt = null;
			    string l_strError = string.Empty;
			    l_strError = "异常信息:" + e.Message + ";" + "SQL语句:" + l_strCmdText.ToString();
			    
			    throw new DALException(l_strError);
			}
			// The count runs after the page is fetched and outside the try block, so an error here
			// is not wrapped in a DALException. The ?? operator turns a null result into 0 before
			// the int cast.
			p_iTotalRows = (int)(SqlHelper.ExecuteScalar(l_strCountSql) ?? 0);
			return l_dt;
		}
		#endregion
		
		#region FillDataTable
		/// <summary>
		/// 填充结果集
		/// </summary>
		/// <param name="p_strSql">Sql语句</param>
		/// <param name="parameters">参数</param>
		public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
		{
			// Runs any caller-supplied SQL, not limited to shop_guestBook, and returns the rows in
			// a new DataTable.
			DataTable l_dt = new DataTable();
			
			if (parameters != null)
			{
				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}
			try
			{
                SqlHelper.FillDataTable(p_strSql,l_dt, parameters);
			}
			catch (Exception e)
			{
				string l_strError = string.Empty;
				l_strError = "异常信息:" + e.Message + ";" + "SQL语句:" + p_strSql.ToString();
				
				throw new DALException(l_strError);
			}
			return l_dt;
		}
		
		/// <summary>
		/// 填充结果集
		/// </summary>
		/// <param name="p_trans">事务处理类</param>
		/// <param name="p_strSql">Sql语句</param>
		/// <param name="parameters">参数</param>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
		{
			DataTable l_dt = new DataTable();
			
			if (parameters != null)
			{
				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}
			try
			{
                // Same as the standalone form, but the query runs on p_trans.Trans, so uncommitted
                // changes in that transaction are visible.
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, l_dt, parameters);
			}
			catch (Exception e)
			{
				string l_strError = string.Empty;
				l_strError = "异常信息:" + e.Message + ";" + "SQL语句:" + p_strSql.ToString();
				
				throw new DALException(l_strError);
			}
			return l_dt;
		}
		#endregion
		
		#region ExecuteNonQuery
		/// <summary>
		/// 执行SQL,没有数据返回
		/// </summary>
		/// <param name="cmdText">Sql语句</param>
		/// <param name="parameters">参数</param>
		public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
		{
			// Passes arbitrary SQL through, adding only DBNull conversion and error wrapping. The
			// result is whatever count SqlHelper returns.
			int l_iAffectCount = 0;
			
			if (parameters != null)
			{
				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}
			try
			{
                l_iAffectCount = SqlHelper.ExecuteNonQuery(cmdText, parameters);
			}
			catch (Exception e)
			{
				string l_strError = string.Empty;
				l_strError = "异常信息:" + e.Message + ";" + "SQL语句:" + cmdText;
				
				throw new DALException(l_strError);
			}
			return l_iAffectCount;
		}
		
		/// <summary>
		/// 执行SQL,没有数据返回
		/// </summary>
		/// <param name="p_trans">事务处理类</param>
		/// <param name="cmdText">Sql语句</param>
		/// <param name="parameters">参数</param>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
		{
			int l_iAffectCount = 0;
			
			if (parameters != null)
			{
				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}
			try
			{
                // The statement joins p_trans, so its effect depends on the caller's commit or
                // rollback.
                l_iAffectCount = SqlHelper.ExecuteNonQuery(p_trans.Trans, 
                                           CommandType.Text, cmdText, parameters);
			}
			catch (Exception e)
			{
				string l_strError = string.Empty;
				l_strError = "异常信息:" + e.Message + ";" + "SQL语句:" + cmdText;
				
				throw new DALException(l_strError);
			}
			return l_iAffectCount;
		}
		#endregion
		
		#region ExecuteScalar
		/// <summary>
		/// 执行SQL,返回首行首列
		/// </summary>
		/// <param name="cmdText">Sql语句</param>
		/// <param name="parameters">参数</param>
		public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
		{
			// Returns the first column of the first row as an untyped object; the caller must cast
			// it and handle an empty result.
			object obj = null;
			
			if (parameters != null)
			{
				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}
			try
			{
                obj = SqlHelper.ExecuteScalar(cmdText, parameters);
			}
			catch (Exception e)
			{
				string l_strError = string.Empty;
				l_strError = "异常信息:" + e.Message + ";" + "SQL语句:" + cmdText;
				
				throw new DALException(l_strError);
			}
			return obj;
		}
		
		/// <summary>
		/// 执行SQL,返回首行首列
		/// </summary>
		/// <param name="p_trans">事务处理类</param>
		/// <param name="cmdText">Sql语句</param>
		/// <param name="parameters">参数</param>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
		{
			object obj = null;
			
			if (parameters != null)
			{
				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = System.DBNull.Value;
					}
				}
			}
			try
			{
                // Runs the scalar query on the caller's transaction.
                obj = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
			}
			catch (Exception e)
			{
				string l_strError = string.Empty;
				l_strError = "异常信息:" + e.Message + ";" + "SQL语句:" + cmdText;
				
				throw new DALException(l_strError);
			}
			return obj;
		}
		#endregion
		
		#region IsExist
		/// <summary>
        /// 根据条件查询指定的记录是否存在
        /// </summary>
        /// <param name="strWhere">查询条件</param>
		/// <param name="parameters">参数数组</param>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
		{
			bool l_bExist = false;
			int l_iResult = 0;
			StringBuilder strSql=new StringBuilder();
			// Counts matching rows. A null or empty condition asks whether the table holds any row
			// at all.
			strSql.Append("select count(1) from shop_guestBook");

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
						parameter.Value = System.DBNull.Value;
					}
				}
			}

			try
			{
                // The count(1) result is cast straight to int, and any value above 0 means true.
                // For example, 3 matches give true and 0 gives false.
                l_iResult =(int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);

			    if (l_iResult > 0)
			    {
			        l_bExist = true;
			    }
			    else
			    {
			        l_bExist = false;
			    }
			}
			catch (Exception e)
			{
				string l_strError = string.Empty;
				l_strError = "异常信息:" + e.Message + ";" + "SQL语句:" + strSql.ToString();
				
				throw new DALException(l_strError);
			}
			return l_bExist;
		}

        /// <summary>
        /// 根据条件查询指定的记录是否存在
        /// </summary>
        /// <param name="p_trans">事务处理类</param>
        /// <param name="strWhere">查询条件</param>
        /// <param name="parameters">参数数组</param>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            bool l_bExist = false;
            int l_iResult = 0;

            StringBuilder strSql = new StringBuilder();
            // TABLOCKX takes an exclusive lock on the whole table, held until p_trans ends. Other
            // sessions that need locks on shop_guestBook wait until commit or rollback, so a check
            // followed by an insert in the same transaction cannot be interleaved by another
            // writer.
            strSql.Append("select count(1) from shop_guestBook WITH (TABLOCKX)");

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
                        parameter.Value = System.DBNull.Value;
                    }
                }
            }

            try
            {
                // The count is read inside p_trans, so rows inserted earlier in the same
                // transaction are included.
                l_iResult = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, 
                                                        strSql.ToString(), parameters);

                if (l_iResult > 0)
                {
                    l_bExist = true;
                }
                else
                {
                    l_bExist = false;
                }
            }
            catch (Exception e)
            {
                string l_strError = string.Empty;
                l_strError = "异常信息:" + e.Message + ";" + "SQL语句:" + strSql.ToString();

                throw new DALException(l_strError);
            }
            return l_bExist;
        }
		#endregion
		
		#endregion
	}
}
