/*
 * Reads and writes rows of the shop_orderNote table for OrderNote entities by building SQL text
 * and handing it to SqlHelper, and offers most operations twice: once on SqlHelper's own
 * connection and once on the SqlTransaction held in a caller's TransactionManager. Most methods
 * first replace null parameter values with DBNull.Value, then run the statement inside a try that
 * rethrows any failure as a DALException carrying the driver's message and the SQL text. Queries
 * select the six columns in one fixed order, and the FillEntity methods read them back by ordinal,
 * so Find hands its open reader to FillEntity to turn rows into entities. Several methods append
 * caller-supplied where and order-by text directly after the fixed SQL, while values travel
 * separately as SqlParameters. The class holds no fields, so calls share no state except a
 * caller's transaction.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using Shop.IDAL;
using Common.Utility;
using Shop.Model;

namespace Shop.DAL
{
    /// <summary>
    /// Has no fields: every method builds its own StringBuilder and parameter array, so one
    /// instance can serve any number of calls, and the only state that links calls is the
    /// TransactionManager a caller passes in.
    /// </summary>
    public class OrderNoteDAL: IOrderNote
    {
     
        #region Insert
        /// <summary>
        //向实体表中添加一条记录
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>返回所影响的行数</returns>
        public int Insert(OrderNote entity)
        {
            // ret keeps 0 unless SqlHelper returns normally; on failure the method throws rather
            // than returning it, so a caller never sees 0 as a failure signal.
            int ret = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into shop_orderNote(");
            // GUIDCode is not among the inserted columns, so its value is left to the database,
            // and the new key is not read back into entity after the insert.
            strSql.Append("orderID,noteTitle,noteDate,noteContent,adminID");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@orderID,@noteTitle,@noteDate,@noteContent,@adminID)");
            // SqlClient binds these parameters by name, so the array order only has to match the
            // index assignments just below, not the order of the placeholders in the text.
            SqlParameter[] parameters = {
				    new SqlParameter("@orderID",SqlDbType.VarChar),
				    new SqlParameter("@noteTitle",SqlDbType.NVarChar),
				    new SqlParameter("@noteDate",SqlDbType.DateTime),
				    new SqlParameter("@noteContent",SqlDbType.NText),
				    new SqlParameter("@adminID",SqlDbType.VarChar)};
            parameters[0].Value = entity.OrderID;
            parameters[1].Value = entity.NoteTitle;
            parameters[2].Value = entity.NoteDate;
            parameters[3].Value = entity.NoteContent;
            parameters[4].Value = entity.AdminID;
            // A SqlParameter whose Value is C# null is treated by ADO.NET as not supplied, and the
            // command fails; swapping in DBNull.Value sends SQL NULL instead. The swap changes
            // these parameter objects in place.
            foreach (SqlParameter param in parameters)
            {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
            }
            try
            {
                // Runs without a transaction. The result is whatever count
                // SqlHelper.ExecuteNonQuery returns for this single insert.
                ret = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string msg = string.Empty;
                // The message joins the original exception's message with the full SQL text, which
                // holds only placeholders such as @orderID, not the bound values.
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                // Only the text is passed to DALException, so the original exception object and
                // its stack trace are not carried forward to the caller.
                throw new DALException(msg);
            }
            return ret;
        }

        /// <summary>
        //向实体表中添加一组记录
        /// </summary>
        /// <param name="entityList">实体对象数组</param>
        /// <returns></returns>
        public int Insert(List<OrderNote> entityList)
        {
            // Here ret counts statements that ran without throwing, not rows reported by the
            // database; the return value of each ExecuteNonQuery is discarded. Example: three
            // entities all inserted give 3.
            int ret = 0;
            // An empty list returns 0 without touching the database; a null list makes foreach
            // throw NullReferenceException before any try block, so it does not arrive as a
            // DALException.
            foreach (OrderNote entity in entityList)
            {
                // The SQL and a new parameter array are rebuilt for each entity, so parameter
                // objects are never reused between statements.
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_orderNote(");
                strSql.Append("orderID,noteTitle,noteDate,noteContent,adminID");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@orderID,@noteTitle,@noteDate,@noteContent,@adminID)");
                SqlParameter[] parameters = {
				    new SqlParameter("@orderID",SqlDbType.VarChar),
				    new SqlParameter("@noteTitle",SqlDbType.NVarChar),
				    new SqlParameter("@noteDate",SqlDbType.DateTime),
				    new SqlParameter("@noteContent",SqlDbType.NText),
				    new SqlParameter("@adminID",SqlDbType.VarChar)};
                parameters[0].Value = entity.OrderID;
                parameters[1].Value = entity.NoteTitle;
                parameters[2].Value = entity.NoteDate;
                parameters[3].Value = entity.NoteContent;
                parameters[4].Value = entity.AdminID;
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
                try
                {
                    // Each entity is sent as its own statement on SqlHelper's connection. If the
                    // second of three throws, the loop stops with a DALException, the first insert
                    // has already been sent, and the third is never tried.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    ret++;
                }
                catch (Exception e)
                {
                    string msg = string.Empty;
                    msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(msg);
                }
            }
            return ret;
        }

        /// <summary>
        //向实体表中添加一条记录
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="entity">实体</param>
        /// <returns>返回所影响的行数</returns>
        public int Insert(TransactionManager p_trans, OrderNote entity)
        {
            // Same statement as the plain single insert, but it runs on the caller's transaction,
            // so the row only becomes permanent when the caller commits.
            int ret = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into shop_orderNote(");
            strSql.Append("orderID,noteTitle,noteDate,noteContent,adminID");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@orderID,@noteTitle,@noteDate,@noteContent,@adminID)");
            SqlParameter[] parameters = {
				    new SqlParameter("@orderID",SqlDbType.VarChar),
				    new SqlParameter("@noteTitle",SqlDbType.NVarChar),
				    new SqlParameter("@noteDate",SqlDbType.DateTime),
				    new SqlParameter("@noteContent",SqlDbType.NText),
				    new SqlParameter("@adminID",SqlDbType.VarChar)};
            parameters[0].Value = entity.OrderID;
            parameters[1].Value = entity.NoteTitle;
            parameters[2].Value = entity.NoteDate;
            parameters[3].Value = entity.NoteContent;
            parameters[4].Value = entity.AdminID;
            foreach (SqlParameter param in parameters)
            {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
            }
            try
            {
                // p_trans.Trans is passed together with CommandType.Text. A failure is rethrown
                // without rolling back here; ending the transaction is left to whoever owns
                // p_trans.
                ret = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }
            return ret;
        }

        /// <summary>
        //向实体表中添加一组记录
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="entityList">实体</param>
        /// <returns></returns>
        public int Insert(TransactionManager p_trans, List<OrderNote> entityList)
        {
            int ret = 0;
            // Every insert in the loop shares p_trans, so if one throws, the earlier inserts stay
            // pending in that transaction and the caller decides whether to roll all of them back
            // or commit them.
            foreach (OrderNote entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_orderNote(");
                strSql.Append("orderID,noteTitle,noteDate,noteContent,adminID");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@orderID,@noteTitle,@noteDate,@noteContent,@adminID)");
                SqlParameter[] parameters = {
				    new SqlParameter("@orderID",SqlDbType.VarChar),
				    new SqlParameter("@noteTitle",SqlDbType.NVarChar),
				    new SqlParameter("@noteDate",SqlDbType.DateTime),
				    new SqlParameter("@noteContent",SqlDbType.NText),
				    new SqlParameter("@adminID",SqlDbType.VarChar)};
                parameters[0].Value = entity.OrderID;
                parameters[1].Value = entity.NoteTitle;
                parameters[2].Value = entity.NoteDate;
                parameters[3].Value = entity.NoteContent;
                parameters[4].Value = entity.AdminID;
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
                try
                {
                    // As in the plain list insert, the row count returned here is dropped and ret
                    // counts only statements that did not throw.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    ret++;
                }
                catch (Exception e)
                {
                    string msg = string.Empty;
                    msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(msg);
                }
            }
            return ret;
        }
        #endregion

        #region Update
        /// <summary>
        //修改实体表中的一条记录
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>返回所影响的行数</returns>
        public int Update(OrderNote entity)
        {
            // Finds the row by GUIDCode and overwrites all five other columns from entity, orderID
            // included; a property left null becomes a NULL column because of the DBNull swap
            // below.
            int ret = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  shop_orderNote set ");
            strSql.Append("orderID=@orderID,");
            strSql.Append("noteTitle=@noteTitle,");
            strSql.Append("noteDate=@noteDate,");
            strSql.Append("noteContent=@noteContent,");
            strSql.Append("adminID=@adminID");
            // GUIDCode is used only in the where clause, so an update never changes the key. If no
            // row has that key, nothing changes and the statement itself does not fail.
            strSql.Append(" where GUIDCode=@GUIDCode ");

            // @GUIDCode is first in the array but last in the SQL text; binding by name keeps them
            // matched. It is typed Decimal, the same type FillEntity reads from column 0 with
            // GetDecimal.
            SqlParameter[] parameters = {
				    new SqlParameter("@GUIDCode",SqlDbType.Decimal),
				    new SqlParameter("@orderID",SqlDbType.VarChar),
				    new SqlParameter("@noteTitle",SqlDbType.NVarChar),
				    new SqlParameter("@noteDate",SqlDbType.DateTime),
				    new SqlParameter("@noteContent",SqlDbType.NText),
				    new SqlParameter("@adminID",SqlDbType.VarChar)};
            // Index 0 is the key here, so every other index is shifted by one compared with the
            // Insert methods; editing one list of assignments without the other would put values
            // into the wrong columns.
            parameters[0].Value = entity.GUIDCode;
            parameters[1].Value = entity.OrderID;
            parameters[2].Value = entity.NoteTitle;
            parameters[3].Value = entity.NoteDate;
            parameters[4].Value = entity.NoteContent;
            parameters[5].Value = entity.AdminID;
            foreach (SqlParameter param in parameters)
            {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
            }
            try
            {
                ret = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }
            return ret;
        }


        /// <summary>
        //修改实体表中的一组记录
        /// </summary>
        /// <param name="entityList"></param>
        /// <returns></returns>
        public int Update(List<OrderNote> entityList)
        {
            // Counts update statements that ran without throwing. An entity whose GUIDCode matches
            // no row still adds 1, because the affected-row count is not checked.
            int ret = 0;
            foreach (OrderNote entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_orderNote set ");
                strSql.Append("orderID=@orderID,");
                strSql.Append("noteTitle=@noteTitle,");
                strSql.Append("noteDate=@noteDate,");
                strSql.Append("noteContent=@noteContent,");
                strSql.Append("adminID=@adminID");
                strSql.Append(" where GUIDCode=@GUIDCode ");
                SqlParameter[] parameters = {
				    new SqlParameter("@GUIDCode",SqlDbType.Decimal),
				    new SqlParameter("@orderID",SqlDbType.VarChar),
				    new SqlParameter("@noteTitle",SqlDbType.NVarChar),
				    new SqlParameter("@noteDate",SqlDbType.DateTime),
				    new SqlParameter("@noteContent",SqlDbType.NText),
				    new SqlParameter("@adminID",SqlDbType.VarChar)};
                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.OrderID;
                parameters[2].Value = entity.NoteTitle;
                parameters[3].Value = entity.NoteDate;
                parameters[4].Value = entity.NoteContent;
                parameters[5].Value = entity.AdminID;
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
                try
                {
                    // Each update runs separately on SqlHelper's connection, so a throw partway
                    // leaves the earlier updates already sent and the later ones untried.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    ret++;
                }
                catch (Exception e)
                {
                    string msg = string.Empty;
                    msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(msg);
                }
            }
            return ret;
        }


        /// <summary>
        //修改实体表中的一条记录
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="entity">实体</param>
        /// <returns>返回所影响的行数</returns>
        public int Update(TransactionManager p_trans, OrderNote entity)
        {
            // Same keyed update as the plain form, run on the caller's transaction so that commit
            // or rollback is decided outside this method.
            int ret = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  shop_orderNote set ");
            strSql.Append("orderID=@orderID,");
            strSql.Append("noteTitle=@noteTitle,");
            strSql.Append("noteDate=@noteDate,");
            strSql.Append("noteContent=@noteContent,");
            strSql.Append("adminID=@adminID");
            strSql.Append(" where GUIDCode=@GUIDCode ");
            SqlParameter[] parameters = {
				    new SqlParameter("@GUIDCode",SqlDbType.Decimal),
				    new SqlParameter("@orderID",SqlDbType.VarChar),
				    new SqlParameter("@noteTitle",SqlDbType.NVarChar),
				    new SqlParameter("@noteDate",SqlDbType.DateTime),
				    new SqlParameter("@noteContent",SqlDbType.NText),
				    new SqlParameter("@adminID",SqlDbType.VarChar)};
            parameters[0].Value = entity.GUIDCode;
            parameters[1].Value = entity.OrderID;
            parameters[2].Value = entity.NoteTitle;
            parameters[3].Value = entity.NoteDate;
            parameters[4].Value = entity.NoteContent;
            parameters[5].Value = entity.AdminID;
            foreach (SqlParameter param in parameters)
            {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
            }
            try
            {
                // The count returned by SqlHelper becomes the result, as in the plain form, but
                // the change is visible to others only after p_trans is committed.
                ret = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }
            return ret;
        }


        /// <summary>
        //修改实体表中的一组记录
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="entityList">实体列表</param>
        /// <returns></returns>
        public int Update(TransactionManager p_trans, List<OrderNote> entityList)
        {
            // All updates share p_trans; on a throw, the ones before it remain uncommitted in that
            // transaction until the caller ends it.
            int ret = 0;
            foreach (OrderNote entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_orderNote set ");
                strSql.Append("orderID=@orderID,");
                strSql.Append("noteTitle=@noteTitle,");
                strSql.Append("noteDate=@noteDate,");
                strSql.Append("noteContent=@noteContent,");
                strSql.Append("adminID=@adminID");
                strSql.Append(" where GUIDCode=@GUIDCode ");
                SqlParameter[] parameters = {
				    new SqlParameter("@GUIDCode",SqlDbType.Decimal),
				    new SqlParameter("@orderID",SqlDbType.VarChar),
				    new SqlParameter("@noteTitle",SqlDbType.NVarChar),
				    new SqlParameter("@noteDate",SqlDbType.DateTime),
				    new SqlParameter("@noteContent",SqlDbType.NText),
				    new SqlParameter("@adminID",SqlDbType.VarChar)};
                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.OrderID;
                parameters[2].Value = entity.NoteTitle;
                parameters[3].Value = entity.NoteDate;
                parameters[4].Value = entity.NoteContent;
                parameters[5].Value = entity.AdminID;
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
                try
                {
                    // ret is increased only after the statement returns, so on an exception the
                    // partial count is lost and only the DALException reaches the caller.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    ret++;
                }
                catch (Exception e)
                {
                    string msg = string.Empty;
                    msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(msg);
                }
            }
            return ret;
        }
        #endregion

        #region Delete
        /// <summary>
        //删除记录
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns></returns>
        public int Delete(OrderNote entity)
        {
            int ret = 0;
            StringBuilder strSql = new StringBuilder();
            // T-SQL accepts delete without the FROM keyword, so this removes the rows of
            // shop_orderNote whose GUIDCode equals the parameter.
            strSql.Append("delete  shop_orderNote ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            // This constructor takes its type from the value itself instead of naming an
            // SqlDbType, so the parameter gets the type of entity.GUIDCode.
            SqlParameter[] parameters = {
			      new SqlParameter("@GUIDCode",entity.GUIDCode)			};
            // With a single key parameter the loop matters only if GUIDCode is null; then the
            // comparison becomes GUIDCode = NULL, which matches no row under SQL Server's default
            // null handling, and 0 rows are deleted.
            foreach (SqlParameter param in parameters)
            {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
            }
            try
            {
                ret = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }
            return ret;
        }

        /// <summary>
        //删除记录
        /// </summary>
        /// <param name="p_strKey">主键</param>
        /// <returns></returns>
        public int Delete(string p_strKey)
        {
            int ret = 0;
            StringBuilder strSql = new StringBuilder();
            // Same delete as the entity form, but the key arrives as text.
            strSql.Append("delete  shop_orderNote ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            // A string value gives a character parameter; SQL Server converts it to GUIDCode's
            // numeric type for the comparison, so "12" matches key 12, while text that is not a
            // number makes the statement fail and surface as a DALException.
            SqlParameter[] parameters = {
			      new SqlParameter("@GUIDCode",p_strKey)			};
            // A null p_strKey turns into DBNull here, so the statement runs and deletes nothing
            // instead of failing for a missing parameter.
            foreach (SqlParameter param in parameters)
            {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
            }
            try
            {
                ret = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }
            return ret;
        }

        /// <summary>
        //删除记录
        /// </summary>
        /// <param name="p_strWhere"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
        {
            int ret = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_orderNote ");
            // Unlike Find, p_strWhere is appended without an empty check, so it must hold a real
            // condition; the text goes straight into the statement and the values should come
            // through parameters.
            strSql.Append(" where "+p_strWhere);
            // params allows a caller to pass an explicit null array; the check skips the DBNull
            // swap then and hands null on to SqlHelper.
            if (parameters!=null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // Returns SqlHelper's count for every row the condition matched, which can be any
                // number from zero up to the whole table.
                ret = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }
            return ret;
        }


        /// <summary>
        //删除记录
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="entity">实体</param>
        /// <returns></returns>
        public int Delete(TransactionManager p_trans, OrderNote entity)
        {
            // Deletes by entity.GUIDCode inside the caller's transaction; the row stays locked and
            // uncommitted until p_trans is committed or rolled back.
            int ret = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_orderNote ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            SqlParameter[] parameters = {
			      new SqlParameter("@GUIDCode",entity.GUIDCode)			};
            foreach (SqlParameter param in parameters)
            {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
            }
            try
            {
                // Any failure is wrapped and rethrown with the SQL text; the transaction is left
                // open for the caller to end.
                ret = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }
            return ret;
        }

        /// <summary>
        //删除记录
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="p_strKey">主键</param>
        /// <returns></returns>
        public int Delete(TransactionManager p_trans, string p_strKey)
        {
            // Key-as-text delete on the caller's transaction, with the same string-to-number
            // comparison as the plain form.
            int ret = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_orderNote ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            SqlParameter[] parameters = {
			      new SqlParameter("@GUIDCode",p_strKey)			};
            foreach (SqlParameter param in parameters)
            {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
            }
            try
            {
                // A null key becomes DBNull through the loop above, and the statement deletes no
                // rows instead of failing.
                ret = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }
            return ret;
        }


        /// <summary>
        //删除记录
        /// </summary>
        /// <param name="p_trans"></param>
        /// <param name="p_strWhere"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
            // Condition-based delete on the caller's transaction; p_strWhere follows the same rule
            // as the plain form and must not be empty.
            int ret = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_orderNote ");
            strSql.Append(" where " + p_strWhere);
            if (parameters!=null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // Hands the raw count from SqlHelper back, so a broad condition can delete many
                // rows within the one transaction.
                ret = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception e)
            {
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }
            return ret;
        }


        /// <summary>
        //删除记录
        /// </summary>
        /// <param name="entityList"></param>
        /// <returns></returns>
        public int Delete(List<OrderNote> entityList)
        {
            // Deletes each entity by its GUIDCode in its own statement and counts statements that
            // did not throw; a key that matches no row still adds 1.
            int ret = 0;
            foreach (OrderNote entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_orderNote ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode",entity.GUIDCode)					};
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
                try
                {
                    // Runs without a transaction, so deletes before a failing entity have already
                    // been sent when the DALException is thrown.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    ret++;
                }
                catch (Exception e)
                {
                    string msg = string.Empty;
                    msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(msg);
                }
            }
            return ret;
        }   


        /// <summary>
        //删除记录
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="entityList">实体列表</param>
        /// <returns></returns>
        public int Delete(TransactionManager p_trans, List<OrderNote> entityList)
        {
            // All deletes share p_trans, so the caller can roll back the whole batch if any entity
            // throws.
            int ret = 0;
            foreach (OrderNote entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_orderNote ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode",entity.GUIDCode)					};
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
                try
                {
                    // ret counts only completed calls; the per-statement row count is discarded
                    // here as well.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    ret++;
                }
                catch (Exception e)
                {
                    string msg = string.Empty;
                    msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(msg);
                }
            }
            return ret;
        }     



        /// <summary>
        //删除实体表中的所有记录
        /// </summary>
        /// <returns>返回所影响的行数</returns>
        public int Clear()
        {
            // Empties the whole table: there is no where clause, and the result is the count
            // SqlHelper returns, which is every row removed.
            int ret = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_orderNote ");
            try
            {
                // The cast gives the null a type, so the call binds to the SqlHelper overload that
                // takes a parameter array; no parameters are sent.
                ret = SqlHelper.ExecuteNonQuery(strSql.ToString(), (SqlParameter[])null);
            }
            catch (Exception e)
            {
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }
            return ret;
        }


        /// <summary>
        //删除实体表中的所有记录
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <returns>返回所影响的行数</returns>
        public int Clear(TransactionManager p_trans)
        {
            int ret = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_orderNote ");
            try
            {
                // Same table-wide delete, inside the caller's transaction, so a rollback of
                // p_trans restores every row.
                ret = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), (SqlParameter[])null);
            }
            catch (Exception e)
            {
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }
            return ret;
        }
        #endregion

        #region Get FillEntity
        /// <summary>
        //通过在DataReader中的当前行信息对参数实体各属性进行赋值
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <param name="rd">DataReader</param>
        public void FillEntity(OrderNote entity, SqlDataReader rd)
        {
            // Calls Read itself, so the caller must hand over a reader that has not yet been
            // advanced; only the first row is copied and any further rows are ignored.
            rd.Read();
            // Ordinals 0 to 5 follow the column order of the select lists in Find and
            // GetDataTable; a NULL key becomes 0. GetDecimal needs a decimal column, so a change
            // to the column's type breaks this read.
            entity.GUIDCode = rd[0] == DBNull.Value ? 0 : rd.GetDecimal(0);
            // Non-null strings are trimmed, so a padded value such as "A001   " comes back as
            // "A001"; NULL becomes an empty string, so callers cannot tell an empty value from
            // NULL.
            entity.OrderID = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
            entity.NoteTitle = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
            // A NULL noteDate is replaced with 1 January 1901, which serves as the marker for "no
            // date" in loaded entities.
            entity.NoteDate = rd[3] == DBNull.Value ? DateTime.Parse("1901-01-01") : rd.GetDateTime(3);
            entity.NoteContent = rd[4] == DBNull.Value ? "" : rd.GetString(4).Trim();
            entity.AdminID = rd[5] == DBNull.Value ? "" : rd.GetString(5).Trim();
  
        }


        /// <summary>
        //通过在DataReader中读取实体集合
        /// </summary>
        /// <param name="entityList">实体对象</param>
        /// <param name="rd">DataReader</param>
        public void FillEntity(List<OrderNote> entityList, SqlDataReader rd)
        {
            // Each row gets a new OrderNote appended to entityList; items already in the list stay
            // in place, and a reader with no rows adds nothing.
            while (rd.Read())
            {
                OrderNote entity = new OrderNote();
                entity.GUIDCode = rd[0] == DBNull.Value ? 0 : rd.GetDecimal(0);
                entity.OrderID = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
                entity.NoteTitle = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
                entity.NoteDate = rd[3] == DBNull.Value ? DateTime.Parse("1901-01-01") : rd.GetDateTime(3);
                entity.NoteContent = rd[4] == DBNull.Value ? "" : rd.GetString(4).Trim();
                // Same null rules as the single-entity fill: 0 for the key, empty strings, trimmed
                // text and the 1901 date.
                entity.AdminID = rd[5] == DBNull.Value ? "" : rd.GetString(5).Trim();
  
                entityList.Add(entity);
            }
        }      
        #endregion

        #region Get Find 
        /// <summary>
        //在实体表中查寻一条记录
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <param name="p_strWhere">条件</param>
        /// <param name="parameters">参数</param>
        public void Find(OrderNote entity, string p_strWhere, params SqlParameter[] parameters)
        {
            SqlDataReader rd=null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,orderID,noteTitle,noteDate,noteContent,adminID");
            strSql.Append(" from shop_orderNote");
            // Only the empty string skips the where clause; an empty p_strWhere selects every row,
            // and FillEntity then copies just the first one.
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            // The DBNull swap changes the caller's own SqlParameter objects, so after the call a
            // parameter that held null holds DBNull.Value.
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // If the reader is null or has no rows, assigning null to entity only changes this
                // method's own reference; the caller's object keeps whatever values it had before
                // the call.
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                if (rd == null || !rd.HasRows)
                {
                    entity = null;
                }   
                else
                {
                    // Without an order-by clause, the row copied when several match is whichever
                    // the server returns first.
                    FillEntity(entity, rd);
                }
            }
            catch (Exception e)
            {
                // Like the assignment above, this only clears the local reference before the
                // DALException is thrown.
                entity = null;
				string msg = string.Empty;
				msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
            }
            finally
            {
                if (rd != null)
                {
                    // The reader is closed in finally, on success and on failure, so its
                    // connection is released even when FillEntity throws.
                    rd.Close();
                }
            }
        }

        /// <summary>
        //在实体表中查寻一组记录
        /// </summary>
        /// <param name="entityList">实体对象</param>
        /// <param name="p_strWhere">条件</param>
        /// <param name="p_strOrderBy">排序条件</param>
        /// <param name="parameters">参数</param>
        public void Find(List<OrderNote> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Loads every matching row into the caller's list, optionally filtered and sorted by
            // the raw text arguments.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,orderID,noteTitle,noteDate,noteContent,adminID");
            strSql.Append(" from shop_orderNote");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            // p_strOrderBy is appended as text, for example "noteDate desc"; an empty string
            // leaves the row order up to the server.
            if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                // With no rows, entityList = null only affects the local reference, so the
                // caller's list is returned unchanged and not set to null.
                if (rd == null || !rd.HasRows)
                {
                    entityList = null;
                }
                else
                {
                    // FillEntity appends to the list the caller passed in, so reusing a list
                    // without clearing it mixes old and new results.
                    FillEntity(entityList, rd);
                }
            }
            catch (Exception e)
            {
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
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
        //在实体表中查寻一条记录
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="entity">实体对象</param>
        /// <param name="p_strWhere">条件</param>
        /// <param name="parameters">参数</param>
        public void Find(TransactionManager p_trans, OrderNote entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Single-row lookup that reads through the caller's transaction, so it sees that
            // transaction's own uncommitted changes.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,orderID,noteTitle,noteDate,noteContent,adminID");
            strSql.Append(" from shop_orderNote");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // The reader runs on p_trans.Trans; it is closed in finally, because the
                // connection will not run another command while the reader is open.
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
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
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
        //在实体表中查寻一组记录
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="entityList">实体对象</param>
        /// <param name="p_strWhere">条件</param>
        /// <param name="p_strOrderBy">排序条件</param>
        /// <param name="parameters">参数</param>
        public void Find(TransactionManager p_trans, List<OrderNote> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // List lookup inside the caller's transaction, with the same where, order-by and
            // append rules as the plain form.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,orderID,noteTitle,noteDate,noteContent,adminID");
            strSql.Append(" from shop_orderNote");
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
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // Results include rows the same transaction has inserted or updated but not yet
                // committed.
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
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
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

        #region Get DataTable/PageDataTable
        /// <summary>
        //通过自定义SQL语句和实体主键填充DataTable
        /// </summary>
        /// <param name="p_dt">要填充的DataTable引用</param>
        /// <param name="p_strWhere">条件</param>
        /// <param name="p_strOrderBy">排序条件</param>
        /// <param name="parameters">参数</param>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            //建立检索纪录表
            string strSql = string.Empty;	//select语句
            // Unlike Find, both where and order-by are checked for null as well as empty, so null
            // arguments simply leave those clauses out.
            strSql  = "select GUIDCode,orderID,noteTitle,noteDate,noteContent,adminID from shop_orderNote";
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
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // Fills the DataTable the caller passes in rather than creating one; any rows
                // already in p_dt are not cleared here.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (Exception e)
            {
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }
        }

        /// <summary>
        //返回一页数据表
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        /// <param name="p_iCurrentPage">当前页</param>
        /// <param name="p_iPageSize">页大小</param>
        /// <param name="p_dt">DataTable引用</param>
        /// <param name="p_iTotalRows">返回总记录数</param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, 
            int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // Passes every argument straight to SqlHelper.FillPageDataTable, which builds and runs
            // the paging query; this method adds only the error wrapping and does no DBNull swap.
            try
            {  
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }         
            catch (Exception e)
            {      
                // p_iTotalRows is reset to 0 before the DALException is thrown.
                p_iTotalRows = 0;
                string msg = string.Empty;
                // No SQL is built in this method, so the message holds only the original
                // exception's text.
                msg = "异常信息：" + e.Message;
                throw new DALException(msg);
            }
        }


        /// <summary>
        //根据分页查询实体表的数据
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        /// <param name="p_iPageSize">页大小</param>
        /// <param name="p_iCurPage">当前页码</param>
        /// <param name="p_iTotalRows">总记录数</param>
        /// <param name="p_strOrder">排序条件</param>
        /// <returns>返回一个填充页面的datatable</returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            string strSql = string.Empty;
            string strTotal = string.Empty;
            int first = 0;
            DataTable dt = new DataTable();
            // Row offset for a 1-based page number: page 3 of size 20 gives (3 - 1) * 20 = 40, so
            // the page begins after the first 40 rows; page 1 gives 0.
            first = (p_iCurPage - 1) * p_iPageSize;		//计算数据区域
            strSql = "select GUIDCode,orderID,noteTitle,noteDate,noteContent,adminID";
            strSql += " from shop_orderNote";
            // The count query uses the same where text but no order by, so the total matches the
            // filtered rows regardless of sort order.
            strTotal = "select count(1) ";
            strTotal += " from shop_orderNote ";
            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql = strSql + " where " + p_strWhere;
                strTotal = strTotal + " where " + p_strWhere;
            }
            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by " + p_strOrder;
            }
            // No parameters are sent, so p_strWhere must carry its values inline in the text
            // instead of as @ placeholders.
            SqlParameter[] parameters = null;
            try
            {
                dt = SqlHelper.FillPageDataTable(strSql, first, p_iPageSize, parameters);
            }
            catch (Exception e)
            {
                // Clearing dt here has no effect beyond this method, because the throw that
                // follows means nothing is returned.
                dt = null;
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }
            // The count runs after the page and outside the try, so a failure here reaches the
            // caller as the raw exception rather than a DALException; count(1) comes back as an
            // int, and the ?? 0 covers a null result.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strTotal) ?? 0);
            return dt;
        }

        /// <summary>
        //根据sql语句返回一个datatable
        /// </summary>
        /// <param name="p_strSql">要执行的sql语句</param>
        /// <param name="parameters">参数</param>
        /// <returns>执行sql语句后的数据集</returns>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Runs any SQL text the caller gives, not only queries on shop_orderNote, and returns
            // a new DataTable filled by SqlHelper.
            DataTable dt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // On success dt holds whatever columns the query returned; on failure nothing is
                // returned and the SQL text goes into the DALException.
                SqlHelper.FillDataTable(p_strSql, dt,parameters);
            }
            catch (Exception e)
            {
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(msg);
            }
            return dt;
        }


        /// <summary>
        //根据sql语句返回一个datatable
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="p_strSql">要执行的sql语句</param>
        /// <param name="parameters">参数</param>
        /// <returns>执行sql语句后的数据集</returns>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            // Same as the plain form but runs on p_trans.Trans, so it reads the transaction's own
            // uncommitted rows.
            DataTable dt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // Passes CommandType.Text, so p_strSql is run as a statement and not as a stored
                // procedure name.
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt,parameters);
            }
            catch (Exception e)
            {
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(msg);
            }
            return dt;
        }               
        #endregion

        #region Exec

        /// <summary>
        //根据SQL语句执行SQL
        /// </summary>
        /// <param name="cmdText"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // Runs any caller-supplied non-query statement through SqlHelper, adding only the
            // DBNull swap and the DALException wrapping around it.
            int ret = 0;
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // The result is SqlHelper's count for the statement; no check here ties it to
                // shop_orderNote.
                ret = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception e)
            {
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(msg);
            }
            return ret;
        }


        /// <summary>
        //根据事务和SQL语句执行SQL
        /// </summary>
        /// <param name="p_trans"></param>
        /// <param name="cmdText"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Transactional form: the statement joins p_trans, and commit or rollback is left to
            // the caller.
            int ret = 0;
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                ret = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception e)
            {
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(msg);
            }
            return ret;
        }

        /// <summary>
        //根据SQL语句执行SQL
        /// </summary>
        /// <param name="cmdText"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // Returns the first column of the first row as a raw object; the caller casts it, and
            // a statement that returns no rows gives back whatever SqlHelper returns for that
            // case.
            object ret = null;
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // Exceptions from SqlHelper are rethrown as DALException with cmdText attached.
                ret = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception e)
            {
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(msg);
            }
            return ret;
        }


        /// <summary>
        //根据事务和SQL语句执行SQL
        /// </summary>
        /// <param name="p_trans"></param>
        /// <param name="cmdText"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Transactional scalar: the result reflects uncommitted changes made earlier in
            // p_trans.
            object ret = null;
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // CommandType.Text with the caller's transaction, as in the other transactional
                // members.
                ret = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception e)
            {
                string msg = string.Empty;         
                msg = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(msg);
            }
            return ret;
        }
        #endregion

        #region IsExist
        /// <summary>
        //	判断当前实体表中的记录是否存在
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <param name="parameters">参数</param>
        /// <returns>存在返回真 不存在返回假</returns>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            // Counts matching rows and reports true for any count above zero; an empty or null
            // strWhere checks whether the table has any rows at all.
            bool blnRet = false;
            int count = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from shop_orderNote");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // count(1) always returns one int row, so the unboxing cast gets the value; a
                // count of 3 gives true and 0 gives false.
                count = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
                if (count > 0)
                {
                    blnRet = true;
                }
                else
                {
                    blnRet = false;
                }
            }
            catch (Exception e)
            {
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }
            return blnRet;
        }


        /// <summary>
        //	判断当前实体表中的记录是否存在
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="strWhere">条件</param>
        /// <param name="parameters">参数</param>
        /// <returns>存在返回真 不存在返回假</returns>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            // Transactional existence check, used where a read must see the same data the
            // transaction is about to change.
            bool blnRet = false;
            int count = 0;
            StringBuilder strSql = new StringBuilder();
            // TABLOCKX takes an exclusive lock on the whole table, held until p_trans ends, so
            // other sessions cannot read or write shop_orderNote until the caller commits or rolls
            // back; this keeps a check followed by an insert from racing another session.
            strSql.Append("select count(1) from shop_orderNote WITH (TABLOCKX)");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // Runs on p_trans.Trans so the lock belongs to that transaction; the count is read
                // and compared in the same way as in the plain form.
                count = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (count > 0)
                {
                    blnRet = true;
                }
                else
                {
                    blnRet = false;
                }
            }
            catch (Exception e)
            {
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(msg);
            }
            return blnRet;
        }
        #endregion
    }
}
