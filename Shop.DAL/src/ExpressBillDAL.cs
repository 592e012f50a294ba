/*
 * Maps rows of the shop_expressBill table to and from ExpressBill objects and runs caller-written
 * statements, all through SqlHelper. Most operations come in pairs. One form calls SqlHelper
 * without a transaction, and the other passes p_trans.Trans so the work runs inside a transaction
 * that the caller opened and must finish. Before most executions, null parameter values are
 * swapped for DBNull.Value, and exceptions raised inside the try blocks are rethrown as
 * DALException with the error message and, in most methods, the SQL text. Queries select the five
 * columns in a fixed order that FillEntity reads by position, so the select lists and FillEntity
 * must change together.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;
using Shop.Model;
using Shop.IDAL;
using Common.Utility;

namespace Shop.DAL
{
	/// <summary>
	/// ExpressBillDAL:快递单数据访问类
	/// </summary>
	public class ExpressBillDAL:IExpressBill
	{
		/// <summary>
		/// 插入操作
		/// </summary>
		/// <param name="entity"></param>
		/// <returns></returns>
		public int Insert(ExpressBill entity)
		{
			// Every column, including the key expressBillID, comes from the entity, so the
			// statement leaves no column for the database to generate. The method returns whatever
			// SqlHelper.ExecuteNonQuery gives back for this single insert.
			int iRtn = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into shop_expressBill(");
			strSql.Append("expressBillID,expressBillName,cssStyle,exprexxBgImg,isEnable");
            strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@expressBillID,@expressBillName,@cssStyle,@exprexxBgImg,@isEnable)");
			// Parameters are matched to placeholders by name, so the array order only has to agree
			// with the index assignments below. expressBillName is sent as Unicode NVarChar, while
			// cssStyle and exprexxBgImg go as non-Unicode VarChar, where characters outside the
			// database code page may not survive.
			SqlParameter[] parameters = {
					new SqlParameter("@expressBillID", SqlDbType.Int),
					new SqlParameter("@expressBillName", SqlDbType.NVarChar),
					new SqlParameter("@cssStyle", SqlDbType.VarChar),
					new SqlParameter("@exprexxBgImg", SqlDbType.VarChar),
					new SqlParameter("@isEnable", SqlDbType.Bit)
            };

			// Indexes 0 to 4 follow the array above: ID, name, CSS, background image and enabled
			// flag. Reordering the array without changing these indexes would bind values to the
			// wrong columns.
			parameters[0].Value = entity.ExpressBillID;
			parameters[1].Value = entity.ExpressBillName;
			parameters[2].Value = entity.CssStyle;
			parameters[3].Value = entity.ExprexxBgImg;
			parameters[4].Value = entity.IsEnable;

            // ADO.NET treats a SqlParameter whose Value is null as not supplied, and the command
            // then fails. DBNull.Value sends an SQL NULL instead, so an entity with CssStyle set
            // to null inserts NULL into cssStyle.
            foreach (SqlParameter sp in parameters)
            {
                if (sp.Value == null)
                    sp.Value = System.DBNull.Value;
            }

            try
            {
                iRtn = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception err)
            {
                // Only the original message, joined with the full SQL text, reaches DALException,
                // so the original exception object and its stack trace are not passed on.
                string err_msg = string.Empty;
                err_msg = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err_msg);
            }
            return iRtn;
		}

        /// <summary>
        /// 插入实体列表
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <returns>成功行数</returns>
        public int Insert(List<ExpressBill> entityList)
        {
            // Counts entities whose statement ran without throwing, not rows reported by the
            // database. An empty list returns 0 with no database call. A null list throws
            // NullReferenceException from the foreach, which sits outside the try, so that
            // exception is not wrapped.
            int iRtn = 0;
            foreach (ExpressBill entity in entityList)
            {
                // The statement and parameter objects are rebuilt for each entity, so no
                // SqlParameter instance is shared between two commands.
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_expressBill(");
                strSql.Append("expressBillID,expressBillName,cssStyle,exprexxBgImg,isEnable");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@expressBillID,@expressBillName,@cssStyle,@exprexxBgImg,@isEnable)");
                SqlParameter[] parameters = {
					new SqlParameter("@expressBillID", SqlDbType.Int),
					new SqlParameter("@expressBillName", SqlDbType.NVarChar),
					new SqlParameter("@cssStyle", SqlDbType.VarChar),
					new SqlParameter("@exprexxBgImg", SqlDbType.VarChar),
					new SqlParameter("@isEnable", SqlDbType.Bit)};
                parameters[0].Value = entity.ExpressBillID;
                parameters[1].Value = entity.ExpressBillName;
                parameters[2].Value = entity.CssStyle;
                parameters[3].Value = entity.ExprexxBgImg;
                parameters[4].Value = entity.IsEnable;

                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                        sp.Value = System.DBNull.Value;
                }

                // Each insert is a separate call with no transaction in this method. If the third
                // of five entities throws, nothing here undoes the first two, and the count of 2
                // is lost because the exception replaces the return value.
                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iRtn ++;
                }
                catch (Exception err)
                {
                    string err_msg = string.Empty;
                    err_msg = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(err_msg);
                }
            }
            return iRtn;
        }

		/// <summary>
		///插入实体：数据库事务
		/// </summary>
		/// <param name="p_trans"></param>
		/// <param name="entity"></param>
		/// <returns></returns>
		public int Insert(TransactionManager p_trans, ExpressBill entity)
		{
			// Same statement as the plain Insert, but executed on p_trans.Trans with
			// CommandType.Text. Committing or rolling back is left to the caller, since neither
			// happens here.
			int iRtn = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into shop_expressBill(");
			strSql.Append("expressBillID,expressBillName,cssStyle,exprexxBgImg,isEnable");
            strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@expressBillID,@expressBillName,@cssStyle,@exprexxBgImg,@isEnable)");
			SqlParameter[] parameters = {
					new SqlParameter("@expressBillID", SqlDbType.Int),
					new SqlParameter("@expressBillName", SqlDbType.NVarChar),
					new SqlParameter("@cssStyle", SqlDbType.VarChar),
					new SqlParameter("@exprexxBgImg", SqlDbType.VarChar),
					new SqlParameter("@isEnable", SqlDbType.Bit)
            };

			parameters[0].Value = entity.ExpressBillID;
			parameters[1].Value = entity.ExpressBillName;
			parameters[2].Value = entity.CssStyle;
			parameters[3].Value = entity.ExprexxBgImg;
			parameters[4].Value = entity.IsEnable;

            foreach (SqlParameter sp in parameters)
            {
                if (sp.Value == null)
                    sp.Value = System.DBNull.Value;
            }

            try
            {
                // p_trans must not be null. Reading p_trans.Trans inside the try would otherwise
                // throw NullReferenceException, which the catch turns into a DALException.
                iRtn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception err)
            {
                string err_msg = string.Empty;
                err_msg = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err_msg);
            }
            return iRtn;
		}

        /// <summary>
        /// 插入实体列表：数据库事务
        /// </summary>
        /// <param name="p_trans">数据库事务</param>
        /// <param name="entityList">实体列表</param>
        /// <returns>成功行数</returns>
        public int Insert(TransactionManager p_trans, List<ExpressBill> entityList)
        {
            // Runs one insert per entity on the same transaction and counts the statements that
            // did not throw. On the first failure, earlier inserts stay pending in p_trans, and
            // whether they persist depends on the caller's commit or rollback.
            int iRtn = 0;
            foreach (ExpressBill entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_expressBill(");
                strSql.Append("expressBillID,expressBillName,cssStyle,exprexxBgImg,isEnable");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@expressBillID,@expressBillName,@cssStyle,@exprexxBgImg,@isEnable)");
                SqlParameter[] parameters = {
					new SqlParameter("@expressBillID", SqlDbType.Int),
					new SqlParameter("@expressBillName", SqlDbType.NVarChar),
					new SqlParameter("@cssStyle", SqlDbType.VarChar),
					new SqlParameter("@exprexxBgImg", SqlDbType.VarChar),
					new SqlParameter("@isEnable", SqlDbType.Bit)};
                parameters[0].Value = entity.ExpressBillID;
                parameters[1].Value = entity.ExpressBillName;
                parameters[2].Value = entity.CssStyle;
                parameters[3].Value = entity.ExprexxBgImg;
                parameters[4].Value = entity.IsEnable;

                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                        sp.Value = System.DBNull.Value;
                }

                try
                {
                    // Unlike the single-entity form, the ExecuteNonQuery result is discarded and
                    // the loop counter is returned, so a list of 4 returns 4 when no statement
                    // throws.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iRtn++;
                }
                catch (Exception err)
                {
                    string err_msg = string.Empty;
                    err_msg = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(err_msg);
                }
            }
            return iRtn;
        }

		/// <summary>
		/// 更新实体
		/// </summary>
		/// <param name="entity"></param>
		/// <returns></returns>
		public int Update(ExpressBill entity)
		{
			// Overwrites the name, CSS, background image and enabled flag of the row whose
			// expressBillID equals the entity's ID. The ID itself is never changed.
			int iRtn = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update  shop_expressBill set ");
			strSql.Append("expressBillName=@expressBillName,");
			strSql.Append("cssStyle=@cssStyle,");
			strSql.Append("exprexxBgImg=@exprexxBgImg,");
			strSql.Append("isEnable=@isEnable");
			// The leading space keeps " where" apart from the last SET item. @expressBillID sits
			// first in the array but last in the text, which works because binding is by name.
			strSql.Append(" where expressBillID=@expressBillID ");
			SqlParameter[] parameters = {
					new SqlParameter("@expressBillID", SqlDbType.Int),
					new SqlParameter("@expressBillName", SqlDbType.NVarChar),
					new SqlParameter("@cssStyle", SqlDbType.VarChar),
					new SqlParameter("@exprexxBgImg", SqlDbType.VarChar),
					new SqlParameter("@isEnable", SqlDbType.Bit)
            };

			// All five properties are assigned even though only four columns are written, because
			// @expressBillID feeds the WHERE clause.
			parameters[0].Value = entity.ExpressBillID;
			parameters[1].Value = entity.ExpressBillName;
			parameters[2].Value = entity.CssStyle;
			parameters[3].Value = entity.ExprexxBgImg;
			parameters[4].Value = entity.IsEnable;

            foreach (SqlParameter sp in parameters)
            {
                if (sp.Value == null)
                    sp.Value = System.DBNull.Value;
            }

            try
            {
                // An ID with no matching row raises no exception, so callers who need to know must
                // look at the returned value.
                iRtn = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception err)
            {
                string err_msg = string.Empty;
                err_msg = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err_msg);
            }
            return iRtn;
		}

        /// <summary>
        /// 更新实体列表
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <returns>成功行数</returns>
        public int Update(List<ExpressBill> entityList)
        {
            // Returns the number of entities processed without an exception, not the number of
            // rows changed. Updating IDs 1, 2 and 99 when 99 has no row still returns 3.
            int iRtn = 0;
            foreach (ExpressBill entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_expressBill set ");
                strSql.Append("expressBillName=@expressBillName,");
                strSql.Append("cssStyle=@cssStyle,");
                strSql.Append("exprexxBgImg=@exprexxBgImg,");
                strSql.Append("isEnable=@isEnable");
                strSql.Append(" where expressBillID=@expressBillID ");
                SqlParameter[] parameters = {
					new SqlParameter("@expressBillID", SqlDbType.Int),
					new SqlParameter("@expressBillName", SqlDbType.NVarChar),
					new SqlParameter("@cssStyle", SqlDbType.VarChar),
					new SqlParameter("@exprexxBgImg", SqlDbType.VarChar),
					new SqlParameter("@isEnable", SqlDbType.Bit)};
                parameters[0].Value = entity.ExpressBillID;
                parameters[1].Value = entity.ExpressBillName;
                parameters[2].Value = entity.CssStyle;
                parameters[3].Value = entity.ExprexxBgImg;
                parameters[4].Value = entity.IsEnable;

                // Null properties become SQL NULL, so a null field on an entity clears the stored
                // column rather than leaving it unchanged.
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                        sp.Value = System.DBNull.Value;
                }

                // Each update is its own call. An exception on one entity stops the loop, and
                // nothing here reverts the updates already made for earlier entities.
                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iRtn++;
                }
                catch (Exception err)
                {
                    string err_msg = string.Empty;
                    err_msg = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(err_msg);
                }
            }
            return iRtn;
        }

		/// <summary>
		/// 更新实体：数据库事务
		/// </summary>
		/// <param name="p_trans"></param>
		/// <param name="entity"></param>
		/// <returns></returns>
		public int Update(TransactionManager p_trans, ExpressBill entity)
		{
			// Same SET and WHERE as Update(entity), run on the caller's transaction, so the change
			// stays subject to that transaction's outcome.
			int iRtn=0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update  shop_expressBill set ");
			strSql.Append("expressBillName=@expressBillName,");
			strSql.Append("cssStyle=@cssStyle,");
			strSql.Append("exprexxBgImg=@exprexxBgImg,");
			strSql.Append("isEnable=@isEnable");
			strSql.Append(" where expressBillID=@expressBillID ");
			SqlParameter[] parameters = {
					new SqlParameter("@expressBillID", SqlDbType.Int),
					new SqlParameter("@expressBillName", SqlDbType.NVarChar),
					new SqlParameter("@cssStyle", SqlDbType.VarChar),
					new SqlParameter("@exprexxBgImg", SqlDbType.VarChar),
					new SqlParameter("@isEnable", SqlDbType.Bit)
            };

			parameters[0].Value = entity.ExpressBillID;
			parameters[1].Value = entity.ExpressBillName;
			parameters[2].Value = entity.CssStyle;
			parameters[3].Value = entity.ExprexxBgImg;
			parameters[4].Value = entity.IsEnable;

            foreach (SqlParameter sp in parameters)
            {
                if (sp.Value == null)
                    sp.Value = System.DBNull.Value;
            }

            try
            {
                iRtn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception err)
            {
                string err_msg = string.Empty;
                err_msg = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err_msg);
            }
            return iRtn;		
        }

        /// <summary>
        /// 更新实体列表：数据库事务
        /// </summary>
        /// <param name="p_trans">数据库事务</param>
        /// <param name="entityList">实体列表</param>
        /// <returns>成功行数</returns>
        public int Update(TransactionManager p_trans, List<ExpressBill> entityList)
        {
            // One update per entity on p_trans, counting the statements that did not throw. A
            // failure stops the loop with a DALException, and earlier updates remain in the open
            // transaction for the caller to commit or roll back.
            int iRtn = 0;
            foreach (ExpressBill entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_expressBill set ");
                strSql.Append("expressBillName=@expressBillName,");
                strSql.Append("cssStyle=@cssStyle,");
                strSql.Append("exprexxBgImg=@exprexxBgImg,");
                strSql.Append("isEnable=@isEnable");
                strSql.Append(" where expressBillID=@expressBillID ");
                SqlParameter[] parameters = {
					new SqlParameter("@expressBillID", SqlDbType.Int),
					new SqlParameter("@expressBillName", SqlDbType.NVarChar),
					new SqlParameter("@cssStyle", SqlDbType.VarChar),
					new SqlParameter("@exprexxBgImg", SqlDbType.VarChar),
					new SqlParameter("@isEnable", SqlDbType.Bit)};
                parameters[0].Value = entity.ExpressBillID;
                parameters[1].Value = entity.ExpressBillName;
                parameters[2].Value = entity.CssStyle;
                parameters[3].Value = entity.ExprexxBgImg;
                parameters[4].Value = entity.IsEnable;

                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                        sp.Value = System.DBNull.Value;
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iRtn++;
                }
                catch (Exception err)
                {
                    string err_msg = string.Empty;
                    err_msg = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(err_msg);
                }
            }
            return iRtn;
        }

		/// <summary>
		/// 删除实体
		/// </summary>
		/// <param name="entity"></param>
		/// <returns></returns>
		public int Delete(ExpressBill entity)
		{
			// Only entity.ExpressBillID is used and the other properties are ignored, so an entity
			// carrying just the ID is enough.
			int iRtn = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_expressBill ");
			strSql.Append(" where expressBillID= @expressBillID ");
			// The two-argument SqlParameter constructor infers the SQL type from the runtime type
			// of the value instead of declaring SqlDbType.Int.
			SqlParameter[] parameters = {
					new SqlParameter("@expressBillID", entity.ExpressBillID)			};

            foreach (SqlParameter sp in parameters)
            {
                if (sp.Value == null)
                    sp.Value = System.DBNull.Value;
            }

            try
            {
                iRtn = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception err)
            {
                string err_msg = string.Empty;
                err_msg = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err_msg);
            }
            return iRtn;		
        }

		/// <summary>
		/// 根据条件删除实例
		/// </summary>
		/// <param name="p_strKey"></param>
		/// <returns></returns>
		public int Delete(string p_strKey)
		{
            // Deletes by a key given as text. The parameter type is inferred as a string, so the
            // server converts it for comparison with expressBillID, and text that does not convert
            // makes the command fail with a DALException.
            int iRtn = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_expressBill ");
            strSql.Append(" where expressBillID= @expressBillID ");
			SqlParameter[] parameters = {
				new SqlParameter("@expressBillID", p_strKey)
			};

            // A null key becomes DBNull.Value, and expressBillID = NULL matches no row under the
            // default ANSI_NULLS setting, so nothing is deleted.
            foreach (SqlParameter sp in parameters)
            {
                if (sp.Value == null)
                    sp.Value = System.DBNull.Value;
            }

            try
            {
                iRtn = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception err)
            {
                string err_msg = string.Empty;
                err_msg = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err_msg);
            }
            return iRtn;
		}	

		
		/// <summary>
		/// 根据条件删除实例
		/// </summary>
		/// <param name="p_strWhere"></param>
		/// <returns></returns>
		public int Delete(string p_strWhere, params SqlParameter[] parameters)
		{
            // p_strWhere is appended verbatim after " where ", so it must be a complete SQL
            // condition. Values it references must be @placeholders supplied in parameters, for
            // example "expressBillID > @min" with a parameter named @min. An empty condition
            // leaves a bare " where " and the statement fails, so emptying the table is done
            // through Clear instead.
            int iRtn = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_expressBill ");
			strSql.Append(" where " + p_strWhere);

            // parameters is null only when the caller passes null explicitly. The check skips the
            // DBNull substitution in that case and hands null on to SqlHelper.
            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                        sp.Value = System.DBNull.Value;
                }
            }

            try
            {
                iRtn = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception err)
            {
                string err_msg= string.Empty;
                err_msg = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err_msg);
            }
            return iRtn;
		}

        /// <summary>
        ///删除实体：数据库事务
        /// </summary>
        /// <param name="p_trans"></param>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Delete(TransactionManager p_trans, ExpressBill entity)
        {
            // Transactional twin of Delete(entity). It runs the same single-ID statement on
            // p_trans.Trans, so the removal is undone if the caller rolls back.
            int iRtn = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_expressBill ");
            strSql.Append(" where expressBillID= @expressBillID ");
            SqlParameter[] parameters = {
					new SqlParameter("@expressBillID", entity.ExpressBillID)			};

            foreach (SqlParameter sp in parameters)
            {
                if (sp.Value == null)
                    sp.Value = System.DBNull.Value;
            }

            try
            {
                iRtn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception err)
            {
                string err_msg = string.Empty;
                err_msg = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err_msg);
            }
            return iRtn;		
        }

        /// <summary>
        /// 根据条件删除实例：数据库事务
        /// </summary>
        /// <param name="p_trans"></param>
        /// <param name="p_strKey"></param>
        /// <returns></returns>
        public int Delete(TransactionManager p_trans, string p_strKey)
        {
            // Transactional form of deleting by a key given as text. The inferred parameter type
            // and the conversion behave as in Delete(string).
            int iRtn = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_expressBill ");
            strSql.Append(" where expressBillID= @expressBillID ");
            SqlParameter[] parameters = {
				new SqlParameter("@expressBillID", p_strKey)
			};

            foreach (SqlParameter sp in parameters)
            {
                if (sp.Value == null)
                    sp.Value = System.DBNull.Value;
            }

            try
            {
                iRtn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception err)
            {
                string err_msg = string.Empty;
                err_msg = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err_msg);
            }
            return iRtn;
        }

        /// <summary>
        /// 根据条件删除实例：数据库事务
        /// </summary>
        /// <param name="p_trans"></param>
        /// <param name="p_strWhere"></param>
        /// <returns></returns>
        public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
            // Transactional form of the delete by condition. p_strWhere must be a non-empty
            // condition, and every row it matches is removed within the caller's transaction.
            int iRtn = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_expressBill ");
            strSql.Append(" where " + p_strWhere);

            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                        sp.Value = System.DBNull.Value;
                }
            }

            try
            {
                iRtn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception err)
            {
                string err_msg = string.Empty;
                err_msg = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err_msg);
            }
            return iRtn;
        }

        /// <summary>
        /// 删除实体列表
        /// </summary>
        /// <param name="entityList">实体列表</param>
        /// <returns>成功行数</returns>
        public int Delete(List<ExpressBill> entityList)
        {
            // Deletes by each entity's ID in turn and counts the statements that ran, so an ID
            // with no row still adds 1. Deleting IDs 5 and 6 when only 5 exists returns 2.
            int iRtn = 0;
            foreach (ExpressBill entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_expressBill ");
                strSql.Append(" where expressBillID= @expressBillID ");
                SqlParameter[] parameters = {
					new SqlParameter("@expressBillID", entity.ExpressBillID)			};

                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                        sp.Value = System.DBNull.Value;
                }

                // No transaction spans the loop, so when one entity fails, earlier deletions stay
                // in place as far as this method is concerned.
                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iRtn++;
                }
                catch (Exception err)
                {
                    string err_msg = string.Empty;
                    err_msg = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(err_msg);
                }
            }
            return iRtn;
        }

        /// <summary>
        /// 删除实体列表:数据库事务
        /// </summary>
        /// <param name="p_trans">数据库事务</param>
        /// <param name="entityList">实体列表</param>
        /// <returns>成功行数</returns>
        public int Delete(TransactionManager p_trans, List<ExpressBill> entityList)
        {
            // Same deletion by ID on p_trans. A DALException midway leaves earlier deletes in the
            // uncommitted transaction, so a rollback by the caller discards all of them.
            int iRtn = 0;
            foreach (ExpressBill entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_expressBill ");
                strSql.Append(" where expressBillID= @expressBillID ");
                SqlParameter[] parameters = {
					new SqlParameter("@expressBillID", entity.ExpressBillID)			};

                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                        sp.Value = System.DBNull.Value;
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iRtn++;
                }
                catch (Exception err)
                {
                    string err_msg = string.Empty;
                    err_msg = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(err_msg);
                }
            }
            return iRtn;
        }

		/// <summary>
		/// 清空表
		/// </summary>
		/// <returns></returns>
		public int Clear()
		{
			// Removes every row, since the statement has no WHERE clause. null is passed as the
			// parameter list because nothing is bound.
			int iRtn = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete shop_expressBill ");

            try
            {
                iRtn = SqlHelper.ExecuteNonQuery(strSql.ToString(), null);
            }
            catch (Exception err)
            {
                string err_msg = string.Empty;
                err_msg = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err_msg);
            }
            return iRtn;
		}

        /// <summary>
        /// 清空表:数据库事务
        /// </summary>
        /// <param name="p_trans">数据库事务</param>
        /// <returns>成功行数</returns>
        public int Clear(TransactionManager p_trans)
        {
            // Empties the table inside p_trans, so a rollback by the caller restores all rows.
            int iRtn = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_expressBill ");

            try
            {
                iRtn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), null);
            }
            catch (Exception err)
            {
                string err_msg = string.Empty;
                err_msg = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err_msg);
            }
            return iRtn;
        }

		/// <summary>
		/// 将SqlDataReader数据填充至实体类
		/// </summary>
		/// <param name="entity"></param>
		/// <param name="rd"></param>
		public void FillEntity(ExpressBill entity, SqlDataReader rd)
		{
			// Advances the reader once and copies that row. The result of Read is not checked, so
			// callers must already know a row exists, which Find ensures by testing HasRows first.
			// Any further rows are ignored.
			rd.Read();
			// Columns are read by ordinal 0 to 4, so they depend on the select order
			// expressBillID, expressBillName, cssStyle, exprexxBgImg, isEnable used in Find. A
			// NULL maps to 0, to an empty string or to false.
			entity.ExpressBillID = rd[0] == DBNull.Value ? 0 : rd.GetInt32(0);
			// Trim drops surrounding spaces, such as padding from fixed-length columns, so "
			// Express " becomes "Express". GetString needs a character column and throws
			// InvalidCastException otherwise.
			entity.ExpressBillName = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
			entity.CssStyle = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
			entity.ExprexxBgImg = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
			// The && short-circuits, so GetBoolean is called only for non-NULL values, and NULL
			// yields false.
			entity.IsEnable = rd[4] != DBNull.Value && rd.GetBoolean(4);
		}

		/// <summary>
		/// 将SqlDataReader数据填充至实体列表
		/// </summary>
		/// <param name="entityList"></param>
		/// <param name="rd"></param>
		public void FillEntity(List<ExpressBill> entityList, SqlDataReader rd)
		{
            // Appends one new entity per row without clearing the list first, so a list holding 2
            // items given a 3-row reader ends with 5. The ordinal mapping and NULL defaults are
            // the same as in the single-row form.
            while (rd.Read())
            {
                ExpressBill entity = new ExpressBill();
                entity.ExpressBillID = rd[0] == DBNull.Value ? 0 : rd.GetInt32(0);
                entity.ExpressBillName = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
                entity.CssStyle = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
                entity.ExprexxBgImg = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
                entity.IsEnable = rd[4] != DBNull.Value && rd.GetBoolean(4);
                entityList.Add(entity);
            }
		}

        /// <summary>
        /// 查找一行记录，填充至实体类
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="p_strWhere"></param>
        /// <param name="parameters"></param>
        public void Find(ExpressBill entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Selects the five columns in the order FillEntity expects, with an optional filter,
            // and copies the first returned row into the caller's entity. When no row matches, the
            // entity's fields keep the values they had.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select expressBillID,expressBillName,cssStyle,exprexxBgImg,isEnable");
            strSql.Append(" from shop_expressBill");

            // Only the empty string skips the WHERE clause, so callers pass "" for an unfiltered
            // query. GetDataTable and IsExist also accept null for this.
            if (p_strWhere != "")
                strSql.Append(" where " + p_strWhere);

            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                        sp.Value = System.DBNull.Value;
                }
            }
            try
            {
                // Without an ORDER BY, the server decides which row comes first among several
                // matches, and that is the row FillEntity copies.
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                if (rd != null && rd.HasRows)
                    FillEntity(entity, rd);
                else
                    entity = null;
            }
            catch (Exception err)
            {
                entity = null;
                string err_msg = string.Empty;
                err_msg = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err_msg);
            }
            finally
            {
                // The reader is closed on every path, including after a DALException is thrown, so
                // it does not stay open past this call.
                if (rd != null)
                    rd.Close();
            }
        }

        /// <summary>
        /// 查找多行记录，填充至实体列表
        /// </summary>
        /// <param name="entityList"></param>
        /// <param name="p_strWhere"></param>
        /// <param name="parameters"></param>
        public void Find(List<ExpressBill> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Fills the caller's list with all matching rows, optionally ordered. p_strOrderBy is
            // appended as written after " order by ", for example "expressBillName desc", and as
            // with p_strWhere only "" skips it.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select expressBillID,expressBillName,cssStyle,exprexxBgImg,isEnable");
            strSql.Append(" from shop_expressBill");

            if (p_strWhere != "")
                strSql.Append(" where " + p_strWhere);

            if (p_strOrderBy != "")
                strSql.Append(" order by " + p_strOrderBy);

            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                        sp.Value = System.DBNull.Value;
                }
            }
            try
            {
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                // Rows are appended to the caller's list through FillEntity only when the reader
                // has rows. On an empty result the list is left as the caller passed it.
                if (rd != null && rd.HasRows)
                    FillEntity(entityList, rd);
                else
                    entityList = null;
            }
            catch (Exception err)
            {
                string err_msg = string.Empty;
                err_msg = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err_msg);
            }
            finally
            {
                // The reader is closed whether filling succeeded or a DALException is on its way
                // out.
                if (rd != null)
                    rd.Close();
            }
        }

        /// <summary>
        /// 查找一行记录，填充至实体类：数据库事务
        /// </summary>
        /// <param name="p_trans"></param>
        /// <param name="entity"></param>
        /// <param name="p_strWhere"></param>
        /// <param name="parameters"></param>
        public void Find(TransactionManager p_trans, ExpressBill entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Same lookup as Find(entity, ...), but the select runs on p_trans.Trans, so it sees
            // changes the transaction has made but not yet committed.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select expressBillID,expressBillName,cssStyle,exprexxBgImg,isEnable");
            strSql.Append(" from shop_expressBill");

            if (p_strWhere != "")
                strSql.Append(" where " + p_strWhere);

            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                        sp.Value = System.DBNull.Value;
                }
            }
            try
            {
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if ((rd != null) && rd.HasRows)
                    FillEntity(entity, rd);
                else
                    entity = null;
            }
            catch (Exception err)
            {
                string err_msg = string.Empty;
                err_msg = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err_msg);
            }
            finally
            {
                if (rd != null)
                    rd.Close();
            }
        }

        /// <summary>
        /// 查找多行记录，填充至实体列表：数据库事务
        /// </summary>
        /// <param name="p_trans"></param>
        /// <param name="entityList"></param>
        /// <param name="p_strWhere"></param>
        /// <param name="parameters"></param>
        public void Find(TransactionManager p_trans, List<ExpressBill> entityList, string p_strWhere, string p_strOrderBy,params SqlParameter[] parameters)
        {
            // Transactional form of the list lookup. The reader is opened on p_trans.Trans, and
            // closing it in finally frees that connection for the next command, which otherwise
            // could not run unless multiple active result sets are enabled.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select expressBillID,expressBillName,cssStyle,exprexxBgImg,isEnable");
            strSql.Append(" from shop_expressBill");

            if (p_strWhere != "")
                strSql.Append(" where " + p_strWhere);

            if (p_strOrderBy != "")
                strSql.Append(" order by " + p_strOrderBy);

            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                        sp.Value = System.DBNull.Value;
                }
            }
            try
            {
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (rd != null && rd.HasRows)
                    FillEntity(entityList, rd);
                else
                    entityList = null;
            }
            catch (Exception err)
            {
                string err_msg = string.Empty;
                err_msg = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err_msg);
            }
            finally
            {
                if (rd != null)
                    rd.Close();
            }
        }

		/// <summary>
		/// 返回实体数据表
		/// </summary>
		/// <param name="p_dt"></param>
		/// <param name="p_strWhere"></param>
        /// <param name="p_strOrderBy"></param>
		/// <param name="parameters"></param>
		/// <returns></returns>
		public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
            // Fills the DataTable the caller supplies rather than returning a new one. Here null
            // and "" both mean no WHERE or ORDER BY clause. The text is plain string
            // concatenation, so strSql.ToString() in the catch returns the same text.
            string strSql = string.Empty;
            strSql = "select expressBillID,expressBillName,cssStyle,exprexxBgImg,isEnable";
            strSql += " from shop_expressBill";

			if ((p_strWhere != null) && (p_strWhere != ""))
				strSql += " where " + p_strWhere;

            if ((p_strOrderBy != null) && (p_strOrderBy != ""))
                strSql += " order by " + p_strOrderBy;

            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                        sp.Value = System.DBNull.Value;
                }
            }

            try
            {
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (Exception err)
            {
                string err_msg = string.Empty;
                err_msg = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err_msg);
            }
		}

        /// <summary>
        /// 获取分页列表
        /// </summary>
        /// <param name="p_strTableName">表名</param>
        /// <param name="p_strFields">字段名</param>
        /// <param name="p_strKey">关键字</param>		
        /// <param name="p_strWhere">搜索条件</param>
        /// <param name="p_iCurrentPage">当前页</param>
        /// <param name="p_iPageSize">页大小</param>		
        /// <param name="p_dt">返回实体数据</param>
        /// <param name="p_iTotalRows">满足条件的总行数</param>        
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere,
            int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // Passes table, field list, key, condition, page and size unchanged to
            // SqlHelper.FillPageDataTable and builds no SQL itself, which is why its error message
            // carries only the exception text.
            try
            {
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (Exception ex)
            {
                // The out total is set to 0 before the DALException leaves the method.
                p_iTotalRows = 0;
                string msg = string.Empty;
                msg = "异常信息：" + ex.Message;
                throw new DALException(msg);
            }
        }
        
        /// <summary>
        /// 获取显示的DataTable列表
        /// </summary>
        /// <param name="p_strWhere"></param>
        /// <param name="p_iPageSize"></param>
        /// <param name="p_iCurPage"></param>
        /// <param name="p_iTotalRows"></param>
        /// <returns></returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            // Returns one page of rows and, through p_iTotalRows, the total match count. The page
            // select and a count(1) query share p_strWhere, but only the page select gets
            // p_strOrder, since ordering cannot change a count.
            string sqlFields = string.Empty;
            string sqlCountRows = string.Empty;
            int iStartRecord = 0;
            DataTable dt = new DataTable();
            // Number of rows before the requested page. Page 3 with size 20 gives (3 - 1) * 20 =
            // 40, and page 1 gives 0. This value and the page size go to
            // SqlHelper.FillPageDataTable.
            iStartRecord = (p_iCurPage - 1) * p_iPageSize;

            sqlFields = "select expressBillID,expressBillName,cssStyle,exprexxBgImg,isEnable";
            sqlFields += " from shop_expressBill";

            sqlCountRows = "select count(1) ";
            sqlCountRows += " from shop_expressBill ";

            if (p_strWhere != "" && p_strWhere != null)
            {
                sqlFields = sqlFields + " where " + p_strWhere;
                sqlCountRows = sqlCountRows + " where " + p_strWhere;
            }

            if (p_strOrder != "" && p_strOrder != null)
            {
                sqlFields = sqlFields + " order by " + p_strOrder;
            }

            // Neither query binds any parameters, so p_strWhere must hold literal values rather
            // than @placeholders, because a placeholder would reach the server unbound and fail.
            SqlParameter[] parameters = null;
            try
            {
                dt = SqlHelper.FillPageDataTable(sqlFields, iStartRecord, p_iPageSize, parameters);
            }
            catch (Exception err)
            {
                dt = null;
                string err_msg = string.Empty;
                err_msg = "异常信息:" + err.Message + ";SQL语句:" + sqlFields.ToString();
                throw new DALException(err_msg);
            }
            // The count runs after the page query and outside the try, so its failure surfaces as
            // SqlHelper's own exception rather than DALException. The int? cast with ?? turns a
            // null scalar into 0. A count of 57 with page size 20 means three pages.
            p_iTotalRows = (int?)SqlHelper.ExecuteScalar(sqlCountRows) ?? 0;
            return dt;
        }

		/// <summary>
		/// 查询语句并返回数据表
		/// </summary>
		/// <param name="p_strSql"></param>
		/// <param name="parameters"></param>
		/// <returns></returns>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Runs any SQL the caller writes, which is not limited to shop_expressBill, and
            // returns a new DataTable on each call. Null parameter values are first swapped for
            // DBNull as elsewhere.
            DataTable dt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                        sp.Value = System.DBNull.Value;
                }
            }
            try
            {
                SqlHelper.FillDataTable(p_strSql, dt, parameters);
            }
            catch (Exception err)
            {
                string err_msg = string.Empty;
                err_msg = "异常信息:" + err.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(err_msg);
            }
            return dt;
        }

        /// <summary>
        /// 查询语句并返回数据表：数据据库事务
        /// </summary>
        /// <param name="p_strSql"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            // Transactional form. The query runs on p_trans.Trans, so it can read rows written
            // earlier in that transaction before commit.
            DataTable dt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                        sp.Value = System.DBNull.Value;
                }
            }
            try
            {
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
            }
            catch (Exception err)
            {
                string err_msg = string.Empty;
                err_msg = "异常信息:" + err.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(err_msg);
            }
            return dt;
        }

        /// <summary>
        /// 对实体表执行insert、update、delete操作
        /// </summary>
		/// <param name="cmdText"></param>
		/// <param name="parameters"></param>
		/// <returns></returns>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // Hands cmdText to SqlHelper without adding any text, so it can target any table, and
            // returns SqlHelper's result unchanged.
            int iRtn = 0;
            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                        sp.Value = System.DBNull.Value;
                }
            }
            try
            {
                iRtn = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception err)
            {
                string err_msg = string.Empty;
                err_msg = "异常信息:" + err.Message + ";SQL语句:" + cmdText;
                throw new DALException(err_msg);
            }
            return iRtn;
        }

        /// <summary>
        /// 对实体表执行insert、update、delete操作
        /// </summary>
        /// <param name="p_trans">数据库事务</param>
        /// <param name="cmdText"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Same pass-through on p_trans.Trans. The caller keeps the transaction open and
            // decides its outcome.
            int iRtn = 0;
            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                        sp.Value = System.DBNull.Value;
                }
            }
            try
            {
                iRtn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception err)
            {
                string err_msg = string.Empty;
                err_msg = "异常信息:" + err.Message + ";SQL语句:" + cmdText;
                throw new DALException(err_msg);
            }
            return iRtn;
        }

        /// <summary>
        /// 执行语句，并返回只读对象的统计结果
        /// </summary>
        /// <param name="cmdText"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // Returns the raw object from SqlHelper.ExecuteScalar, which the caller must cast. A
            // query such as select max(expressBillID) on an empty table yields an SQL NULL, so
            // callers should test the value before casting.
            object oRtn = null;
            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                        sp.Value = System.DBNull.Value;
                }
            }
            try
            {
                oRtn = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception err)
            {
                string err_msg = string.Empty;
                err_msg = "异常信息:" + err.Message + ";SQL语句:" + cmdText;
                throw new DALException(err_msg);
            }
            return oRtn;
        }

        /// <summary>
        /// 执行语句，并返回只读对象的统计结果：数据库事务
        /// </summary>
        /// <param name="p_trans">数据库事务</param>
        /// <param name="cmdText"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Transactional form of ExecuteScalar. The statement runs on p_trans.Trans, and the
            // object is passed back as received.
            object oRtn = null;
            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                        sp.Value = System.DBNull.Value;
                }
            }
            try
            {
                oRtn = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception err)
            {
                string err_msg = string.Empty;
                err_msg = "异常信息:" + err.Message + ";SQL语句:" + cmdText;
                throw new DALException(err_msg);
            }
            return oRtn;
        }

        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            // Counts matching rows with count(1) and returns true when the count is above zero, so
            // 3 matches give true and 0 give false. A null or empty strWhere counts the whole
            // table, so the answer is then whether any row exists.
            bool bIsExist = false;
            int iRtn = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from shop_expressBill");
            if (strWhere != null && strWhere != "")
                strSql.Append(" where " + strWhere);

            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                        sp.Value = System.DBNull.Value;
                }
            }
            try
            {
                // count(1) comes back as an SQL int, which unboxes directly to int. Switching to
                // count_big would return a long, and this cast would then throw
                // InvalidCastException, wrapped as DALException.
                iRtn = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
                if (iRtn > 0)
                    bIsExist = true;
                else
                    bIsExist = false;
            }
            catch (Exception err)
            {
                string err_msg = string.Empty;
                err_msg = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err_msg);
            }
            return bIsExist;
        }

        /// <summary>
        /// 判断记录是否存在:数据库事务
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            // Same existence check inside p_trans, with the table hint WITH (TABLOCKX) placed
            // before the WHERE clause as T-SQL requires.
            bool bIsExist = false;
            int iRtn = 0;
            StringBuilder strSql = new StringBuilder();
            // TABLOCKX takes an exclusive lock on the whole table and, inside a transaction, holds
            // it until commit or rollback. Other sessions' locking reads and all their writes on
            // shop_expressBill wait until then, so another session's writes cannot slip between
            // this check and a later insert in the same transaction.
            strSql.Append("select count(1) from shop_expressBill WITH (TABLOCKX)");
            if (strWhere != null && strWhere != "")
                strSql.Append(" where " + strWhere);

            if (parameters != null)
            {
                foreach (SqlParameter sp in parameters)
                {
                    if (sp.Value == null)
                        sp.Value = System.DBNull.Value;
                }
            }
            try
            {
                // The cast expects the boxed int from count(1). p_trans must not be null, since
                // reading p_trans.Trans inside the try would otherwise raise an exception that is
                // wrapped as DALException.
                iRtn = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (iRtn > 0)
                    bIsExist = true;
                else
                    bIsExist = false;
            }
            catch (Exception err)
            {
                string err_msg = string.Empty;
                err_msg = "异常信息:" + err.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(err_msg);
            }
            return bIsExist;
        }
    }
}
