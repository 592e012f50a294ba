/*
 * Maps the shop_memberLevel table to MemberLevel objects and back through SqlHelper. It offers
 * insert, update, delete, query, paging, existence checks and raw SQL execution, most of them in a
 * plain form and in a form that runs on the transaction held by a TransactionManager. The entity
 * writes build parameterized SQL over the same seven columns, replace null parameter values with
 * DBNull and call SqlHelper. The select statements list the columns in one fixed order, so both
 * FillEntity methods can read them by position. Where and order-by strings from callers are
 * appended to the SQL unchanged, and most failures are rethrown as a DALException carrying the
 * error text and the SQL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Common.Utility;
using Shop.IDAL;
using Shop.Model;

namespace Shop.DAL
{
	/// <summary>
    /// 会员等级 数据层
	/// </summary>
	public class MemberLevelDAL : IMemberLevel
    {
       #region ========方法====================
       #region 增加

         /// <summary>
        /// 共用的只读Model
        /// </summary>
        public void FillEntity(List<MemberLevel> entityList, SqlDataReader rd)
        { 
            // Reads every remaining row and appends one new MemberLevel per row to the list,
            // without clearing the list first. Columns are read by position 0 to 6, so every
            // select in this class must keep the order levelID, levelName, requiredIntegral,
            // discountRate, isDefault, levelKind, isTrash.
            while (rd.Read())
			{
				MemberLevel entity = new MemberLevel(); 
						// Each column maps DBNull to a default: an empty string for text, 0 for
						// numbers and false for flags. Text is trimmed, so a padded value such as
						// 'GOLD  ' is stored in the entity as 'GOLD'.
						entity.LevelID = rd[0] is DBNull ? "" : rd.GetString(0).Trim();
						entity.LevelName = rd[1] is DBNull ? "" : rd.GetString(1).Trim();
						// GetInt32 and GetBoolean throw an InvalidCastException if the column does
						// not hold an int or bit, which matches the Int and Bit parameter types
						// used when writing.
						entity.RequiredIntegral = rd[2] is DBNull ? 0 : rd.GetInt32(2);
						entity.DiscountRate = rd[3] is DBNull ? 0 : rd.GetInt32(3);
						entity.IsDefault = rd[4] is DBNull ? false : rd.GetBoolean(4);
						entity.LevelKind = rd[5] is DBNull ? "" : rd.GetString(5).Trim();
						entity.IsTrash = rd[6] is DBNull ? false : rd.GetBoolean(6);
						entityList.Add(entity);
			}
        }

        /// <summary>
        /// 共用的只读Model
        /// </summary>
        public void FillEntity(MemberLevel entity, SqlDataReader rd)
        {
            // The result of Read is ignored, so this overload relies on the caller having checked
            // HasRows, as the Find methods do. Only the first row is copied into the caller's
            // existing entity; any further rows are left unread.
            rd.Read(); 
					// Uses the same positions and DBNull defaults as the list version above.
					entity.LevelID = rd[0] is DBNull ? "" : rd.GetString(0).Trim();
					entity.LevelName = rd[1] is DBNull ? "" : rd.GetString(1).Trim();
					entity.RequiredIntegral = rd[2] is DBNull ? 0 : rd.GetInt32(2);
					entity.DiscountRate = rd[3] is DBNull ? 0 : rd.GetInt32(3);
					entity.IsDefault = rd[4] is DBNull ? false : rd.GetBoolean(4);
					entity.LevelKind = rd[5] is DBNull ? "" : rd.GetString(5).Trim();
					entity.IsTrash = rd[6] is DBNull ? false : rd.GetBoolean(6);
		}

        /// <summary>
        /// 增加Model一条记录
        /// </summary>
		public int Insert(MemberLevel entity)
        {
            // Holds the affected-row count that SqlHelper returns. Any failure throws instead of
            // leaving this at 0.
            int intResult = 0;
			StringBuilder strSql=new StringBuilder();
			// The column list and the values list must name the same seven columns. Parameters are
			// bound by name, not position, so their order in the array does not have to match the
			// SQL.
			strSql.Append("insert into shop_memberLevel(");
			strSql.Append("levelID,levelName,requiredIntegral,discountRate,isDefault,levelKind,isTrash");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@levelID,@levelName,@requiredIntegral,@discountRate,@isDefault,@levelKind,@isTrash)");
			// Parameters get explicit SQL types and no size; values are set below. The key value
			// comes from entity.LevelID.
			SqlParameter[] parameters = {
					new SqlParameter("@levelID", SqlDbType.VarChar),
					new SqlParameter("@levelName", SqlDbType.VarChar),
					new SqlParameter("@requiredIntegral", SqlDbType.Int),
					new SqlParameter("@discountRate", SqlDbType.Int),
					new SqlParameter("@isDefault", SqlDbType.Bit),
					new SqlParameter("@levelKind", SqlDbType.VarChar),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
			// Indexes follow the array above: 0 is the key and 1 to 6 are the other columns.
			parameters[0].Value = entity.LevelID;
			parameters[1].Value = entity.LevelName;
			parameters[2].Value = entity.RequiredIntegral;
			parameters[3].Value = entity.DiscountRate;
			parameters[4].Value = entity.IsDefault;
			parameters[5].Value = entity.LevelKind;
			parameters[6].Value = entity.IsTrash;
			// ADO.NET treats a parameter whose Value is null as not supplied, and the command then
			// fails, so null values become DBNull.Value and are stored as SQL NULL. Only the
			// string fields can be null here, because the int and bool values are boxed and never
			// null.
			foreach(SqlParameter q in parameters)
			{
			 if(q.Value==null){q.Value=DBNull.Value;}
			}try
            {
				// Runs outside any caller transaction through the SqlHelper overload that takes
				// only text and parameters.
				intResult= SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
            }
            catch (Exception ex)
            {
                // Only message text is passed on, and the original exception is not attached. The
                // SQL shown contains parameter names, not their values.
                string s = string.Empty;
                s = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(s);
            }return intResult;
        }
        /// <summary>
        /// 增加Model多条条记录
        /// </summary>
        public int Insert(List<MemberLevel> entityList)
        {
             // Counts the statements that complete. Each entity gets its own statement, so with
             // three entities where the second fails, the first stays inserted, the method throws,
             // and the count of 1 is never returned.
             int intResult = 0;
			// An empty list makes no database call and returns 0.
			foreach(MemberLevel entity in entityList)
            {
			// A new builder and parameter array are created for each entity, so each command gets
			// its own parameter objects.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into shop_memberLevel(");
			strSql.Append("levelID,levelName,requiredIntegral,discountRate,isDefault,levelKind,isTrash");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@levelID,@levelName,@requiredIntegral,@discountRate,@isDefault,@levelKind,@isTrash)");
			SqlParameter[] parameters = {
					new SqlParameter("@levelID", SqlDbType.VarChar),
					new SqlParameter("@levelName", SqlDbType.VarChar),
					new SqlParameter("@requiredIntegral", SqlDbType.Int),
					new SqlParameter("@discountRate", SqlDbType.Int),
					new SqlParameter("@isDefault", SqlDbType.Bit),
					new SqlParameter("@levelKind", SqlDbType.VarChar),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
			parameters[0].Value = entity.LevelID;
			parameters[1].Value = entity.LevelName;
			parameters[2].Value = entity.RequiredIntegral;
			parameters[3].Value = entity.DiscountRate;
			parameters[4].Value = entity.IsDefault;
			parameters[5].Value = entity.LevelKind;
			parameters[6].Value = entity.IsTrash;
			foreach(SqlParameter q in parameters)
			{
			 if(q.Value==null){q.Value=DBNull.Value;}
			}try
            {
				SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
				// Increments once per executed statement, not by the rows the statement reports.
				intResult++;
            }
            catch (Exception ex)
            {
                string s = string.Empty;
                s = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(s);
            }}return intResult;
        }

		/// <summary>
        /// 增加Model一条记录
        /// </summary>
		public int Insert(TransactionManager p_trans,MemberLevel entity)
        {
            // Same insert as the plain overload, but p_trans and p_trans.Trans are used without a
            // check, so p_trans must not be null.
            int intResult = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into shop_memberLevel(");
			strSql.Append("levelID,levelName,requiredIntegral,discountRate,isDefault,levelKind,isTrash");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@levelID,@levelName,@requiredIntegral,@discountRate,@isDefault,@levelKind,@isTrash)");
			SqlParameter[] parameters = {
					new SqlParameter("@levelID", SqlDbType.VarChar),
					new SqlParameter("@levelName", SqlDbType.VarChar),
					new SqlParameter("@requiredIntegral", SqlDbType.Int),
					new SqlParameter("@discountRate", SqlDbType.Int),
					new SqlParameter("@isDefault", SqlDbType.Bit),
					new SqlParameter("@levelKind", SqlDbType.VarChar),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
			parameters[0].Value = entity.LevelID;
			parameters[1].Value = entity.LevelName;
			parameters[2].Value = entity.RequiredIntegral;
			parameters[3].Value = entity.DiscountRate;
			parameters[4].Value = entity.IsDefault;
			parameters[5].Value = entity.LevelKind;
			parameters[6].Value = entity.IsTrash;
			foreach(SqlParameter q in parameters)
			{
			 if(q.Value==null){q.Value=DBNull.Value;}
			}try
            {
				// Runs on the caller's transaction, so this row commits or rolls back together
				// with the caller's other work.
				intResult= SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
            }
            catch (Exception ex)
            {
                string s = string.Empty;
                s = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(s);
            }return intResult;
        }
        /// <summary>
        /// 增加Model多条条记录
        /// </summary>
        public int Insert(TransactionManager p_trans,List<MemberLevel> entityList)
        {
             int intResult = 0;
			// Inside a transaction, a failure part way through leaves the earlier inserts pending
			// in that transaction, and a rollback by the caller removes them as well.
			foreach(MemberLevel entity in entityList)
            {
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into shop_memberLevel(");
			strSql.Append("levelID,levelName,requiredIntegral,discountRate,isDefault,levelKind,isTrash");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@levelID,@levelName,@requiredIntegral,@discountRate,@isDefault,@levelKind,@isTrash)");
			SqlParameter[] parameters = {
					new SqlParameter("@levelID", SqlDbType.VarChar),
					new SqlParameter("@levelName", SqlDbType.VarChar),
					new SqlParameter("@requiredIntegral", SqlDbType.Int),
					new SqlParameter("@discountRate", SqlDbType.Int),
					new SqlParameter("@isDefault", SqlDbType.Bit),
					new SqlParameter("@levelKind", SqlDbType.VarChar),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
			parameters[0].Value = entity.LevelID;
			parameters[1].Value = entity.LevelName;
			parameters[2].Value = entity.RequiredIntegral;
			parameters[3].Value = entity.DiscountRate;
			parameters[4].Value = entity.IsDefault;
			parameters[5].Value = entity.LevelKind;
			parameters[6].Value = entity.IsTrash;
			foreach(SqlParameter q in parameters)
			{
			 if(q.Value==null){q.Value=DBNull.Value;}
			}try
            {
				// Every entity's statement runs on the same p_trans.Trans.
				SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);
				intResult++;
            }
            catch (Exception ex)
            {
                string s = string.Empty;
                s = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(s);
            }}return intResult;
        }
    #endregion

    #region 修改

        /// <summary>
        /// 修改Model一条记录
        /// </summary>
		public int Update(MemberLevel entity)
        {
		    // The result is the count SqlHelper returns for one statement. A key that matches no
		    // row is not an error; the statement simply changes nothing.
		    int intResult = 0;
			StringBuilder strSql=new StringBuilder();
			// levelID appears only in the where clause, so a row's key cannot be changed here. The
			// other six columns are always overwritten, with NULL wherever the entity's string is
			// null.
			strSql.Append("update  shop_memberLevel set ");
					strSql.Append("levelName=@levelName,");
					strSql.Append("requiredIntegral=@requiredIntegral,");
					strSql.Append("discountRate=@discountRate,");
					strSql.Append("isDefault=@isDefault,");
					strSql.Append("levelKind=@levelKind,");
					strSql.Append("isTrash=@isTrash");
			// The leading space keeps the where clause from running into the last set column.
			strSql.Append(" where levelID=@levelID "); 
			SqlParameter[] parameters = {
					new SqlParameter("@levelID", SqlDbType.VarChar),
					new SqlParameter("@levelName", SqlDbType.VarChar),
					new SqlParameter("@requiredIntegral", SqlDbType.Int),
					new SqlParameter("@discountRate", SqlDbType.Int),
					new SqlParameter("@isDefault", SqlDbType.Bit),
					new SqlParameter("@levelKind", SqlDbType.VarChar),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
			// Index 0 feeds the where clause; 1 to 6 feed the set list.
			parameters[0].Value = entity.LevelID;
			parameters[1].Value = entity.LevelName;
			parameters[2].Value = entity.RequiredIntegral;
			parameters[3].Value = entity.DiscountRate;
			parameters[4].Value = entity.IsDefault;
			parameters[5].Value = entity.LevelKind;
			parameters[6].Value = entity.IsTrash;
			foreach(SqlParameter q in parameters)
			{
			 // Same null-to-DBNull rule as the inserts. A null LevelID becomes NULL in the
			 // comparison, which matches no row under the default ANSI_NULLS setting.
			 if(q.Value==null){q.Value=DBNull.Value;}
			}
			try
            {
			// Plain connection, no transaction.
			intResult= SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
            }
            catch (Exception ex)
            {
                string s = string.Empty;
                s = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(s);
            }
            return intResult;
        }


		/// <summary>
		/// 共用的修改Model
        /// 修改Model多条记录
        /// </summary>
		public int Update(List<MemberLevel> entityList)
        {
		    int intResult = 0;
			// Unlike the single update, the result counts statements run, not rows changed. With
			// one entity whose key exists and one whose key is missing, both statements run and
			// the result is 2.
			foreach(MemberLevel entity in entityList)
            {
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update  shop_memberLevel set ");
					strSql.Append("levelName=@levelName,");
					strSql.Append("requiredIntegral=@requiredIntegral,");
					strSql.Append("discountRate=@discountRate,");
					strSql.Append("isDefault=@isDefault,");
					strSql.Append("levelKind=@levelKind,");
					strSql.Append("isTrash=@isTrash");
			strSql.Append(" where levelID=@levelID "); 
			SqlParameter[] parameters = {
					new SqlParameter("@levelID", SqlDbType.VarChar),
					new SqlParameter("@levelName", SqlDbType.VarChar),
					new SqlParameter("@requiredIntegral", SqlDbType.Int),
					new SqlParameter("@discountRate", SqlDbType.Int),
					new SqlParameter("@isDefault", SqlDbType.Bit),
					new SqlParameter("@levelKind", SqlDbType.VarChar),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
			parameters[0].Value = entity.LevelID;
			parameters[1].Value = entity.LevelName;
			parameters[2].Value = entity.RequiredIntegral;
			parameters[3].Value = entity.DiscountRate;
			parameters[4].Value = entity.IsDefault;
			parameters[5].Value = entity.LevelKind;
			parameters[6].Value = entity.IsTrash;
			foreach(SqlParameter q in parameters)
			{
			 if(q.Value==null){q.Value=DBNull.Value;}
			}
			try
            {
			SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			// Runs even when the key matches nothing, so the count still rises.
			intResult++;
            }
            catch (Exception ex)
            {
                string s = string.Empty;
                s = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(s);
            }}
			return intResult;
        }

		/// <summary>
		/// 共用的修改Model
        /// 修改Model一条记录
        /// </summary>
		public int Update(TransactionManager p_trans,MemberLevel entity)
        {
		    // Transaction version of the single update; p_trans must not be null.
		    int intResult = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update  shop_memberLevel set ");
					strSql.Append("levelName=@levelName,");
					strSql.Append("requiredIntegral=@requiredIntegral,");
					strSql.Append("discountRate=@discountRate,");
					strSql.Append("isDefault=@isDefault,");
					strSql.Append("levelKind=@levelKind,");
					strSql.Append("isTrash=@isTrash");
			strSql.Append(" where levelID=@levelID "); 
			SqlParameter[] parameters = {
					new SqlParameter("@levelID", SqlDbType.VarChar),
					new SqlParameter("@levelName", SqlDbType.VarChar),
					new SqlParameter("@requiredIntegral", SqlDbType.Int),
					new SqlParameter("@discountRate", SqlDbType.Int),
					new SqlParameter("@isDefault", SqlDbType.Bit),
					new SqlParameter("@levelKind", SqlDbType.VarChar),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
			parameters[0].Value = entity.LevelID;
			parameters[1].Value = entity.LevelName;
			parameters[2].Value = entity.RequiredIntegral;
			parameters[3].Value = entity.DiscountRate;
			parameters[4].Value = entity.IsDefault;
			parameters[5].Value = entity.LevelKind;
			parameters[6].Value = entity.IsTrash;
			foreach(SqlParameter q in parameters)
			{
			 if(q.Value==null){q.Value=DBNull.Value;}
			}
			try
            {
			// The update becomes visible to other sessions only when the caller commits p_trans.
			intResult= SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
            }
            catch (Exception ex)
            {
                string s = string.Empty;
                s = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(s);
            }
            return intResult;
        }


		/// <summary>
		/// 共用的修改Model
        /// 修改Model多条记录
        /// </summary>
		public int Update(TransactionManager p_trans,List<MemberLevel> entityList)
        {
		    int intResult = 0;
			// Each entity's update joins the same transaction; an exception stops the loop, and
			// the caller decides whether to roll back.
			foreach(MemberLevel entity in entityList)
            {
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update  shop_memberLevel set ");
					strSql.Append("levelName=@levelName,");
					strSql.Append("requiredIntegral=@requiredIntegral,");
					strSql.Append("discountRate=@discountRate,");
					strSql.Append("isDefault=@isDefault,");
					strSql.Append("levelKind=@levelKind,");
					strSql.Append("isTrash=@isTrash");
			strSql.Append(" where levelID=@levelID "); 
			SqlParameter[] parameters = {
					new SqlParameter("@levelID", SqlDbType.VarChar),
					new SqlParameter("@levelName", SqlDbType.VarChar),
					new SqlParameter("@requiredIntegral", SqlDbType.Int),
					new SqlParameter("@discountRate", SqlDbType.Int),
					new SqlParameter("@isDefault", SqlDbType.Bit),
					new SqlParameter("@levelKind", SqlDbType.VarChar),
					new SqlParameter("@isTrash", SqlDbType.Bit)};
			parameters[0].Value = entity.LevelID;
			parameters[1].Value = entity.LevelName;
			parameters[2].Value = entity.RequiredIntegral;
			parameters[3].Value = entity.DiscountRate;
			parameters[4].Value = entity.IsDefault;
			parameters[5].Value = entity.LevelKind;
			parameters[6].Value = entity.IsTrash;
			foreach(SqlParameter q in parameters)
			{
			 if(q.Value==null){q.Value=DBNull.Value;}
			}
			try
            {
			SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);
			intResult++;
            }
            catch (Exception ex)
            {
                string s = string.Empty;
                s = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(s);
            }}
			return intResult;
        }
    #endregion

    #region 删除
        /// <summary>
        /// 删除Model一条记录
        /// </summary>
        public int Delete(MemberLevel entity)
        {
            // Deletes by entity.LevelID only; the other properties of the entity are not used.
            int intResult = 0;
            StringBuilder strSql = new StringBuilder();
            // T-SQL accepts 'delete' followed directly by the table name, without FROM.
            strSql.Append("delete  shop_memberLevel ");
			 strSql.Append(" where levelID= @levelID ");
			// This SqlParameter constructor infers the SQL type from the value. A null LevelID is
			// turned into DBNull below, and the resulting levelID = NULL comparison matches no row
			// under default ANSI_NULLS, so nothing is deleted.
			SqlParameter[] parameters ={new SqlParameter("@levelID",entity.LevelID)};
			foreach (SqlParameter q in parameters)
            {
                if (q.Value == null) { q.Value = DBNull.Value; }
            }
            try
            {
                // Returns the count SqlHelper reports for the delete statement.
                intResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string s = string.Empty;
                s = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(s);
            }
            return intResult;
        }

        /// <summary>
        /// 删除Model一条记录
        /// </summary>
        public int Delete(string p_strKey)
        {
            // Same as the entity overload, but the key is given directly as a string.
            int intResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_memberLevel ");
			 strSql.Append(" where levelID= @levelID ");
			SqlParameter[] parameters ={new SqlParameter("@levelID",p_strKey)};
			foreach (SqlParameter q in parameters)
            {
                if (q.Value == null) { q.Value = DBNull.Value; }
            }
            try
            {
                intResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string s = string.Empty;
                s = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(s);
            }
            return intResult;
        }

        /// <summary>
        /// 按条件删除Model记录
        /// </summary>
        public int Delete(string p_strWhere,  params SqlParameter[] parameters)
        {
            // Deletes every row matching a caller-supplied condition.
            int intResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_memberLevel ");
			 // The condition is appended verbatim after ' where ', so p_strWhere must be a
			 // complete SQL predicate, for example 'isTrash = @t' with @t passed in parameters. An
			 // empty string leaves a bare where, and the statement fails.
			 strSql.Append(" where " + p_strWhere);
			// With params, an empty argument list gives an empty array; the array is null only
			// when the caller passes null explicitly.
			if (parameters != null)
            {
                foreach (SqlParameter q in parameters)
                {
                    if (q.Value == null) { q.Value = DBNull.Value; }
                }
            }
            try
            {
                intResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string s = string.Empty;
                s = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(s);
            }
            return intResult;
        }


		/// <summary>
		/// 共用的删除Model
        /// 删除Model一条记录
        /// </summary>
		public int Delete(TransactionManager p_trans,MemberLevel entity)
        {
            // Transaction version of deleting by entity key.
            int intResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_memberLevel ");
			 strSql.Append(" where levelID= @levelID ");
			SqlParameter[] parameters ={new SqlParameter("@levelID",entity.LevelID)};
			foreach (SqlParameter q in parameters)
            {
                if (q.Value == null) { q.Value = DBNull.Value; }
            }
            try
            {
                intResult = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string s = string.Empty;
                s = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(s);
            }
            return intResult;
        }

		/// <summary>
		/// 共用的删除Model
        /// 删除Model一条记录
        /// </summary>
		public int Delete(TransactionManager p_trans,string p_strKey)
        {
            // Transaction version of deleting by key string.
            int intResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_memberLevel ");
			 strSql.Append(" where levelID= @levelID ");
			SqlParameter[] parameters ={new SqlParameter("@levelID",p_strKey)};
			foreach (SqlParameter q in parameters)
            {
                if (q.Value == null) { q.Value = DBNull.Value; }
            }
            try
            {
                intResult = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string s = string.Empty;
                s = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(s);
            }
            return intResult;
        }

		/// <summary>
		/// 共用的删除Model
        /// 按条件删除Model记录
        /// </summary>
		public int Delete(TransactionManager p_trans,string p_strWhere, params SqlParameter[] parameters)
        {
            // Transaction version of the conditional delete; the predicate text rules are the
            // same.
            int intResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_memberLevel ");
			 strSql.Append(" where " + p_strWhere);
			if (parameters != null)
            {
                foreach (SqlParameter q in parameters)
                {
                    if (q.Value == null) { q.Value = DBNull.Value; }
                }
            }
            try
            {
                intResult = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string s = string.Empty;
                s = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(s);
            }
            return intResult;
        }


        /// <summary>
        /// 删除Model多条记录
        /// </summary>
        public int Delete(List<MemberLevel> entityList)
        {
            // Deletes one key per statement and counts statements run. A key that matches no row
            // still adds 1, and an empty list returns 0 without touching the database.
            int intResult = 0;
			foreach(MemberLevel entity in entityList)
            {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_memberLevel ");
			 strSql.Append(" where levelID= @levelID ");
			SqlParameter[] parameters ={new SqlParameter("@levelID",entity.LevelID)};
			foreach (SqlParameter q in parameters)
            {
                if (q.Value == null) { q.Value = DBNull.Value; }
            }
            try
            {
                SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
				intResult++;
            }
            catch (Exception ex)
            {
                string s = string.Empty;
                s = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(s);
            }}
			return intResult;

        }

		/// <summary>
		/// 共用的删除Model
        /// 删除Model多条记录
        /// </summary>
        public int Delete(TransactionManager p_trans, List<MemberLevel> entityList)
        {
            // Transaction version of the list delete. Keys deleted before a failure stay pending
            // in p_trans until the caller commits or rolls back.
            int intResult = 0;
			foreach(MemberLevel entity in entityList)
            {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_memberLevel ");
			 strSql.Append(" where levelID= @levelID ");
			SqlParameter[] parameters ={new SqlParameter("@levelID",entity.LevelID)};
			foreach (SqlParameter q in parameters)
            {
                if (q.Value == null) { q.Value = DBNull.Value; }
            }
            try
            {
                SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);
				intResult++;
            }
            catch (Exception ex)
            {
                string s = string.Empty;
                s = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(s);
            }}
			return intResult;

        }

        /// <summary>
        /// 清空shop_memberLevel表数据
        /// </summary>
        public int Clear()
        {
			// No where clause, so every row in the table is removed.
			int intResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_memberLevel ");
            try
            {
                // Null is passed as the parameter array because the statement has no placeholders.
                intResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), null);
            }
            catch (Exception ex)
            {
                string s = string.Empty;
                s = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(s);
            }
			return intResult;
        }

		/// <summary>
		/// 共用的删除Model
        /// 清空shop_memberLevel表数据
        /// </summary>
        public int Clear(TransactionManager p_trans)
        {
			int intResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_memberLevel ");
            try
            {
                // Runs the full-table delete on the caller's transaction, so a rollback restores
                // the rows.
                intResult = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), null);
            }
            catch (Exception ex)
            {
                string s = string.Empty;
                s = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(s);
            }
			return intResult;
        }
    #endregion

    #region 查询方法
        /// <summary>
        /// 共用的查询
        /// </summary>

		public void Find(MemberLevel entity,string p_strWhere, params SqlParameter[] parameters)
        {
            // Runs a select and, when at least one row comes back, copies the first row into the
            // caller's entity. entity must be an instance the caller created, because FillEntity
            // only assigns its properties.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
			strSql.Append("select levelID,levelName,requiredIntegral,discountRate,isDefault,levelKind,isTrash");
			strSql.Append(" from shop_memberLevel");
			// Only an empty string skips the where clause here; GetDataTable and IsExist also skip
			// it on null.
			if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);  
            }
			// Callers may pass null parameters when the condition has no placeholders.
			if(parameters!=null)
			{
		 		foreach(SqlParameter q in parameters)
            	{
                 if(q.Value==null){q.Value=DBNull.Value;}
            	}
			}
			try
			{
                // The reader is opened on SqlHelper's own connection, outside any transaction.
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
				// HasRows is checked so that FillEntity's unconditional Read lands on a row. When
				// nothing matches, the caller's object keeps its previous property values.
				if (rd != null && rd.HasRows)
                {
					FillEntity(entity,rd);
				}
				else
				{
					entity = null;
				}
            }
            catch (Exception ex)
            {
				entity = null;
                string s = string.Empty;
                s = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(s);
            }
            finally
            {
                // Closes the reader on the success, no-row and error paths alike.
                if (rd != null) { rd.Close(); }
            }
        }


        /// <summary>
        /// 共用的t查询
        /// </summary>
        public void Find(List<MemberLevel> entityList,string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Appends every matching row to the caller's list, which must be non-null and is not
            // cleared first.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
			strSql.Append("select levelID,levelName,requiredIntegral,discountRate,isDefault,levelKind,isTrash");
			strSql.Append(" from shop_memberLevel");
			if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);  
            }
			// p_strOrderBy is also appended verbatim, for example 'requiredIntegral desc'. As with
			// the where clause, only an empty string skips it.
			if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);  
            }
			if(parameters!=null)
			{
		 		foreach(SqlParameter q in parameters)
            	{
                 if(q.Value==null){q.Value=DBNull.Value;}
            	}
			}
			try
			{
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
				if (rd != null && rd.HasRows)
                {
					// All rows are read in the order the database returns them, which is fixed
					// only when p_strOrderBy is given.
					FillEntity(entityList,rd);
				}
				else
				{
					entityList = null; 
				}
            }
            catch (Exception ex)
            {
                string s = string.Empty;
                s = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(s);
            }
            finally
            {
                if (rd != null) { rd.Close(); }
            }
        }


        /// <summary>
        /// 共用的t查询
        /// </summary>
        public void Find(TransactionManager p_trans, MemberLevel entity,string p_strWhere, params SqlParameter[] parameters)
        {
            // Transaction version of the single-entity Find. The select runs on p_trans.Trans, so
            // it sees the transaction's uncommitted changes.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
			strSql.Append("select levelID,levelName,requiredIntegral,discountRate,isDefault,levelKind,isTrash");
			strSql.Append(" from shop_memberLevel");
			if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);  
            }
			if(parameters!=null)
			{
		 		foreach(SqlParameter q in parameters)
            	{
                 if(q.Value==null){q.Value=DBNull.Value;}
            	}
			}
			try
			{
                rd = SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
				if (rd != null && rd.HasRows)
                {
					FillEntity(entity,rd);
				}
				else
				{
					entity = null;
				}
            }
            catch (Exception ex)
            {
                string s = string.Empty;
                s = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(s);
            }
            finally
            {
                // Closing the reader before returning lets the transaction's connection run its
                // next command, since a connection allows only one open reader unless MARS is
                // enabled.
                if (rd != null) { rd.Close(); }
            }
        }


        /// <summary>
        /// 共用的t查询
        /// </summary>
        public void Find(TransactionManager p_trans, List<MemberLevel> entityList,string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Transaction version of the list Find; the list and clause rules are the same as in
            // the plain version.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
			strSql.Append("select levelID,levelName,requiredIntegral,discountRate,isDefault,levelKind,isTrash");
			strSql.Append(" from shop_memberLevel");
			if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);  
            }
			if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);  
            }
			if(parameters!=null)
			{
		 		foreach(SqlParameter q in parameters)
            	{
                 if(q.Value==null){q.Value=DBNull.Value;}
            	}
			}
			try
			{
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
				if (rd != null && rd.HasRows)
                {
					FillEntity(entityList,rd);
				}
				else
				{
					entityList = null;
				}
            }
            catch (Exception ex)
            {
                string s = string.Empty;
                s = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(s);
            }
            finally
            {
                if (rd != null) { rd.Close(); }
            }
        }
    #endregion

    #region 获取DataTable
        /// <summary>
        /// 查询获取DataTable
        /// </summary>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Builds the SQL as a plain string; both null and empty where or order-by values are
            // skipped.
            string p_strSql = string.Empty;
			 p_strSql="select levelID,levelName,requiredIntegral,discountRate,isDefault,levelKind,isTrash from shop_memberLevel"; 
			if (p_strWhere != null&& p_strWhere!="")
            {
                p_strSql += " where " + p_strWhere;
            }
			if (p_strOrderBy != null&& p_strOrderBy!="")
            {
                p_strSql +=" order by "+p_strOrderBy;
            }
			 if(parameters!=null)
			{
		 		foreach(SqlParameter q in parameters)
            	{
                 if(q.Value==null){q.Value=DBNull.Value;}
            	}
			}
			try
            {
                // SqlHelper fills the caller's table p_dt with the seven columns in select order.
                SqlHelper.FillDataTable(p_strSql, p_dt, parameters);
            }
            catch (Exception ex)
            {
                string s = string.Empty;
                s = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(s);
            }
        }

        /// <summary>
        /// 分业获取DataTable
        /// </summary>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, System.Data.DataTable p_dt, out int p_iTotalRows)
        {
            // Passes every argument straight to SqlHelper, which builds the paging SQL from the
            // table name, field list, key column and condition the caller supplies.
            try
            {
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (Exception ex)
            {
                // Sets the total to 0 before wrapping the error. The message holds no SQL because
                // the SQL is built inside SqlHelper.
                p_iTotalRows = 0;
                string s = string.Empty;
                s = "异常信息：" + ex.Message;
                throw new DALException(s);
            }
        }

        /// <summary>
        /// 分业获取DataTable
        /// </summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage,out int p_iTotalRows,string p_strOrder)
        {
            string strSql = string.Empty;
			string strCountSql = string.Empty;
            int iStart = 0;
            DataTable dt = new DataTable();
			// Converts a 1-based page number into a row offset. For page 3 with 20 rows per page,
			// iStart = (3 - 1) * 20 = 40, so rows 41 to 60 are requested. Page 1 gives 0, and page
			// 0 gives a negative offset that is passed on unchanged.
			iStart = (p_iCurPage - 1) * p_iPageSize;
			strSql="select levelID,levelName,requiredIntegral,discountRate,isDefault,levelKind,isTrash"; 
			strSql+=" from shop_memberLevel";
			// The count query shares the where clause but not the order, since ordering does not
			// change the count.
			strCountSql = "select count(1) " ;
			strCountSql += " from shop_memberLevel ";
			// Both null and empty skip the clause.
			if (p_strWhere != ""&& p_strWhere!=null)
            {
                strSql +=" where "+ p_strWhere;
				strCountSql +=" where "+ p_strWhere;
            }
			if (p_strOrder != ""&& p_strOrder!=null)
            {
                strSql +=" order by "+ p_strOrder;
            }
            // parameters is always null here, so p_strWhere must contain literal values rather
            // than @names.
            SqlParameter[] parameters=null;
            try
            {
               // The offset and page size are handed to SqlHelper, which returns the page as a new
               // table.
               dt = SqlHelper.FillPageDataTable(strSql, iStart, p_iPageSize, parameters);
            }
            catch (Exception ex)
            {
                dt = null;
                string s = string.Empty;
                s = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(s);
            }
				// The count runs after the page query and outside the try, so an error here
				// reaches the caller without being wrapped. The ?? 0 turns a null scalar into 0
				// before the cast, and count(1) returns an int, so the cast holds.
				p_iTotalRows =(int)(SqlHelper.ExecuteScalar(strCountSql)??0);
            return dt;
        }
    #endregion

    #region 获取实体
        /// <summary>
        /// 执行SQL语句获取DataTable
        /// </summary>
        public DataTable FillDataTable(string p_strSql,params SqlParameter[] parameters)
        {
            // Runs any SQL the caller gives, not only against this table, and returns a new table
            // filled by SqlHelper.
            DataTable dt = new System.Data.DataTable() ;

			if(parameters!=null)
			{
		 		foreach(SqlParameter q in parameters)
            	{
                 if(q.Value==null){q.Value=DBNull.Value;}
            	}
			}
			try
            {
             // On failure, the exception text includes the caller's SQL.
             SqlHelper.FillDataTable(p_strSql, dt,parameters);
            }
            catch (Exception ex)
            {
                string s = string.Empty;
                s = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(s);
            }
			return dt;
        }
        /// <summary>
        /// 执行SQL语句获取DataTable
        /// </summary>
        public DataTable FillDataTable(TransactionManager p_trans,string p_strSql,params SqlParameter[] parameters)
        {
            // Transaction version of FillDataTable; the query runs on p_trans.Trans and sees its
            // uncommitted changes.
            DataTable dt = new System.Data.DataTable() ;

			if(parameters!=null)
			{
		 		foreach(SqlParameter q in parameters)
            	{
                 if(q.Value==null){q.Value=DBNull.Value;}
            	}
			}
			try
            {
             SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
            }
            catch (Exception ex)
            {
                string s = string.Empty;
                s = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(s);
            }
			return dt;
        }

        /// <summary>
        /// 共用的执行非查询对象
        /// </summary>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // Runs arbitrary caller SQL after the usual null-to-DBNull pass over parameters, and
            // returns SqlHelper's count.
            int intResult = 0;
			if(parameters!=null)
			{
		 		foreach(SqlParameter q in parameters)
            	{
                 if(q.Value==null){q.Value=DBNull.Value;}
            	}
			}
			try
            {
                intResult= SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string s = string.Empty;
                s = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(s);
            }
			return intResult;
        }


        /// <summary>
        /// 共用的执行非查询对象
        /// </summary>
        public int ExecuteNonQuery(TransactionManager p_trans,string cmdText, params SqlParameter[] parameters)
        {
            // Same as the plain ExecuteNonQuery, but enlisted in p_trans.Trans.
            int intResult = 0;
			if(parameters!=null)
			{
		 		foreach(SqlParameter q in parameters)
            	{
                 if(q.Value==null){q.Value=DBNull.Value;}
            	}
			}
			try
            {
                intResult= SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,cmdText, parameters);
            }
            catch (Exception ex)
            {
                string s = string.Empty;
                s = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(s);
            }
			return intResult;
        }


        /// <summary>
        /// 共用的执行查询返回一个实体的对象
        /// </summary>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // Despite its name, intResult holds an object of whatever type the query's first
            // column yields; callers cast it themselves.
            object intResult = null;
			if(parameters!=null)
			{
		 		foreach(SqlParameter q in parameters)
            	{
                 if(q.Value==null){q.Value=DBNull.Value;}
            	}
			}
			try
            {
                intResult= SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string s = string.Empty;
                s = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(s);
            }
			return intResult;
        }

        /// <summary>
        /// 共用的执行查询返回一个实体的对象
        /// </summary>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Transaction version of ExecuteScalar.
            object intResult = null;
			if(parameters!=null)
			{
		 		foreach(SqlParameter q in parameters)
            	{
                 if(q.Value==null){q.Value=DBNull.Value;}
            	}
			}
			try
            {
                intResult= SqlHelper.ExecuteScalar(p_trans.Trans,CommandType.Text,cmdText, parameters);
            }
            catch (Exception ex)
            {
                string s = string.Empty;
                s = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(s);
            }
			return intResult;
        }
    #endregion

    #region 判断是否存在
        /// <summary>
        /// 判断是否存在
        /// </summary>
        public bool IsExist(string strWhere,  params SqlParameter[] parameters)
        {
            // Counts matching rows and reports whether there is at least one; the count, not a
            // row, decides the answer.
            bool blnResult = false;
			int iCount = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from shop_memberLevel");
			if (strWhere != null&& strWhere!="")
            {
             strSql.Append(" where " + strWhere);
            }
			if(parameters!=null)
			{
		 		foreach(SqlParameter q in parameters)
            	{
                 if(q.Value==null){q.Value=DBNull.Value;}
            	}
			}
			try
            {
				// count(1) always returns one int row, so the cast succeeds. A count of 0 gives
				// false, and 1 or more gives true.
				iCount= (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
				if (iCount > 0)
                {blnResult = true;}else{blnResult = false;}

            }
            catch (Exception ex)
            {
                string s = string.Empty;
                s = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(s);
            }return blnResult;
        }

        /// <summary>
        /// 判断是否存在
        /// </summary>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            // Transaction version of IsExist, which also locks the whole table.
            bool blnResult = false;
			int iCount = 0;
            StringBuilder strSql = new StringBuilder();
            // TABLOCKX takes an exclusive lock on the whole table, held until p_trans ends. Other
            // sessions cannot read or write shop_memberLevel until commit or rollback, so a check
            // followed by an insert in the same transaction cannot be interleaved with another
            // session's change.
            strSql.Append("select count(1) from shop_memberLevel WITH (TABLOCKX)");
			if (strWhere != null&& strWhere!="")
            {
             strSql.Append(" where " + strWhere);
            }
			if(parameters!=null)
			{
		 		foreach(SqlParameter q in parameters)
            	{
                 if(q.Value==null){q.Value=DBNull.Value;}
            	}
			}
			try
            {
				// Runs on the caller's transaction, which is what keeps the table lock in place
				// after this method returns.
				iCount= (int)SqlHelper.ExecuteScalar(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
				if (iCount > 0)
                {blnResult = true;}else{blnResult = false;}

            }
            catch (Exception ex)
            {
                string s = string.Empty;
                s = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(s);
            }return blnResult;
        }


		 #endregion
		 #endregion ==========================================================
    }
}
