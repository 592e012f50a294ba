/*
 * Stores and reads rows of the shop_errorNullPage table, a GUIDCode key plus four message texts,
 * by building SQL text and passing it to the static SqlHelper. Most operations come in pairs: one
 * runs on its own, the other takes a TransactionManager and runs on its Trans, so the caller's
 * commit or rollback decides the outcome. Before each call, null parameter values are swapped for
 * DBNull.Value, and failures inside the SqlHelper calls are rethrown as DALException carrying the
 * message and the SQL. Find selects the five columns in a fixed order and hands the open reader to
 * FillEntity, which maps them by position.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Common.Utility;
using Shop.IDAL;
namespace Shop.DAL
{
    /// <summary>
    /// 此类是用来管理"空页面错误信息配置表"表的增、删、改、查方法的实现
    /// </summary>
    public class ErrorNullPageDAL : IErrorNullPage
    {
        #region IErrorNullPage 成员

        #region 添加
        /// <summary>
        /// 添加空页面错误信息配置表表的记录
        /// </summary>
        /// <param name="entity">空页面错误信息配置表实体类</param>
        /// <returns>受影响的行数</returns>
        public int Insert(Shop.Model.ErrorNullPage entity)
        {
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            // The column list and the values list pair up position by position, so noAccessMsg
            // takes @noAccessMsg and so on. GUIDCode is left out, so the new row's key comes from
            // the table definition and any value in entity.GUIDCode is ignored by this insert.
            strSql.Append("insert into shop_errorNullPage(");
            strSql.Append("noAccessMsg,fileNotFoundMsg,NullMessage,generalErrMsg");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@noAccessMsg,@fileNotFoundMsg,@NullMessage,@generalErrMsg)");
            // All four parameters are NText and are filled by index below. Adding a column means
            // adding an entry here, a placeholder in the values list and an assignment with the
            // matching index.
            SqlParameter[] parameters = {
					new SqlParameter("@noAccessMsg", SqlDbType.NText),
					new SqlParameter("@fileNotFoundMsg", SqlDbType.NText),
					new SqlParameter("@NullMessage", SqlDbType.NText),
					new SqlParameter("@generalErrMsg", SqlDbType.NText)};
            // Indexes 0 to 3 follow the array order: @noAccessMsg, @fileNotFoundMsg, @NullMessage,
            // @generalErrMsg.
            parameters[0].Value = entity.NoAccessMsg;
            parameters[1].Value = entity.FileNotFoundMsg;
            parameters[2].Value = entity.NullMessage;
            parameters[3].Value = entity.GeneralErrMsg;
            // ADO.NET treats a SqlParameter whose Value is null as not supplied, and SQL Server
            // then rejects the command for a missing parameter. DBNull.Value sends SQL NULL
            // instead, so an entity with only GeneralErrMsg set inserts NULL into the other three
            // columns.
            foreach (SqlParameter param in parameters)
            {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
            }
            try
            {
                // Runs outside any transaction and returns the row count SqlHelper reports for
                // this single insert.
                result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                // The DALException text joins the original exception message with the SQL
                // statement, so the failing statement shows up wherever the exception is logged.
                // Parameter values are not part of the text.
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            return result;
        }
        /// <summary>
        /// 添加空页面错误信息配置表表的记录
        /// </summary> 
        /// <param name="entityList">空页面错误信息配置表实体类列表</param>
        /// <returns>受影响的行数</returns>
        public int Insert(System.Collections.Generic.List<Shop.Model.ErrorNullPage> entityList)
        {
            // resultNum counts completed statements, one per entity, not the row counts SqlHelper
            // returns. An empty list returns 0 without touching the database.
            int resultNum = 0;
            // A null entityList throws NullReferenceException here, before any try, so it reaches
            // the caller unwrapped. The builder and parameters are recreated for each entity
            // because ADO.NET refuses to add a SqlParameter that is still attached to another
            // command's collection.
            foreach (var entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_errorNullPage(");
                strSql.Append("noAccessMsg,fileNotFoundMsg,NullMessage,generalErrMsg");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@noAccessMsg,@fileNotFoundMsg,@NullMessage,@generalErrMsg)");
                SqlParameter[] parameters = {
					new SqlParameter("@noAccessMsg", SqlDbType.NText),
					new SqlParameter("@fileNotFoundMsg", SqlDbType.NText),
					new SqlParameter("@NullMessage", SqlDbType.NText),
					new SqlParameter("@generalErrMsg", SqlDbType.NText)};
                parameters[0].Value = entity.NoAccessMsg;
                parameters[1].Value = entity.FileNotFoundMsg;
                parameters[2].Value = entity.NullMessage;
                parameters[3].Value = entity.GeneralErrMsg;
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
                try
                {
                    // Each insert is sent on its own, outside any transaction, and this method
                    // never undoes earlier ones. If the third of five entities fails, the first
                    // two have already been sent, and DALException replaces the count.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    resultNum += 1;
                }
                catch (Exception ex)
                {
                    string strError = string.Empty;
                    strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strError);
                }
            }
            return resultNum;
        }
        /// <summary>
        /// 添加空页面错误信息配置表信息
        /// </summary>
        /// <param name="p_trans">事务管理类</param>
        /// <param name="entity">空页面错误信息配置表实体类</param>
        /// <returns>受影响的行数</returns>
        public int Insert(Common.Utility.TransactionManager p_trans, Shop.Model.ErrorNullPage entity)
        {
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into shop_errorNullPage(");
            strSql.Append("noAccessMsg,fileNotFoundMsg,NullMessage,generalErrMsg");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@noAccessMsg,@fileNotFoundMsg,@NullMessage,@generalErrMsg)");
            SqlParameter[] parameters = {
					new SqlParameter("@noAccessMsg", SqlDbType.NText),
					new SqlParameter("@fileNotFoundMsg", SqlDbType.NText),
					new SqlParameter("@NullMessage", SqlDbType.NText),
					new SqlParameter("@generalErrMsg", SqlDbType.NText)};
            parameters[0].Value = entity.NoAccessMsg;
            parameters[1].Value = entity.FileNotFoundMsg;
            parameters[2].Value = entity.NullMessage;
            parameters[3].Value = entity.GeneralErrMsg;
            foreach (SqlParameter param in parameters)
            {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
            }
            try
            {
                // Executes inside the caller's transaction held in p_trans.Trans, so the caller's
                // commit or rollback decides whether the row stays. A null p_trans fails while
                // evaluating p_trans.Trans inside the try, so it surfaces as DALException.
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            return result;
        }
        /// <summary>
        /// 添加空页面错误信息配置表信息
        /// </summary>
        /// <param name="p_trans">事务管理类</param>
        /// <param name="entityList">空页面错误信息配置表实体类列表</param>
        /// <returns>受影响的行数</returns>
        public int Insert(Common.Utility.TransactionManager p_trans, System.Collections.Generic.List<Shop.Model.ErrorNullPage> entityList)
        {
            // This is the same per-entity loop as the list overload above, except that every
            // insert shares the transaction in p_trans.Trans. An empty list returns 0 and leaves
            // the transaction untouched.
            int resultNum = 0;
            foreach (var entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_errorNullPage(");
                strSql.Append("noAccessMsg,fileNotFoundMsg,NullMessage,generalErrMsg");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@noAccessMsg,@fileNotFoundMsg,@NullMessage,@generalErrMsg)");
                SqlParameter[] parameters = {
					new SqlParameter("@noAccessMsg", SqlDbType.NText),
					new SqlParameter("@fileNotFoundMsg", SqlDbType.NText),
					new SqlParameter("@NullMessage", SqlDbType.NText),
					new SqlParameter("@generalErrMsg", SqlDbType.NText)};
                parameters[0].Value = entity.NoAccessMsg;
                parameters[1].Value = entity.FileNotFoundMsg;
                parameters[2].Value = entity.NullMessage;
                parameters[3].Value = entity.GeneralErrMsg;
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
                try
                {
                    // A failure part way through leaves the earlier inserts pending in the
                    // caller's transaction. Rolling back on DALException removes them all and
                    // committing keeps them, so the caller chooses all-or-nothing.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    resultNum += 1;
                }
                catch (Exception ex)
                {
                    string strError = string.Empty;
                    strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strError);
                }
            }
            // Each pass either adds one or throws, so a normal return always equals
            // entityList.Count.
            return resultNum;
        }
        #endregion

        #region 修改
        /// <summary>
        /// 修改空页面错误信息配置表表的记录
        /// </summary>
        /// <param name="entity">空页面错误信息配置表实体类</param>
        /// <returns>受影响的行数</returns>
        public int Update(Shop.Model.ErrorNullPage entity)
        {
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  shop_errorNullPage set ");
            strSql.Append("noAccessMsg=@noAccessMsg,");
            strSql.Append("fileNotFoundMsg=@fileNotFoundMsg,");
            strSql.Append("NullMessage=@NullMessage,");
            strSql.Append("generalErrMsg=@generalErrMsg");
            // The row is picked by GUIDCode alone, and all four message columns are overwritten. A
            // property left null on the entity therefore clears that column to NULL rather than
            // keeping the stored text.
            strSql.Append(" where GUIDCode=@GUIDCode ");
            // Unlike Insert, @GUIDCode comes first, so every message index shifts by one:
            // parameters[1] is @noAccessMsg and parameters[4] is @generalErrMsg.
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@noAccessMsg", SqlDbType.NText),
					new SqlParameter("@fileNotFoundMsg", SqlDbType.NText),
					new SqlParameter("@NullMessage", SqlDbType.NText),
					new SqlParameter("@generalErrMsg", SqlDbType.NText)};
            // GUIDCode is sent as Decimal, the same type FillEntity reads it back with, so a key
            // loaded by Find is sent back unchanged.
            parameters[0].Value = entity.GUIDCode;
            parameters[1].Value = entity.NoAccessMsg;
            parameters[2].Value = entity.FileNotFoundMsg;
            parameters[3].Value = entity.NullMessage;
            parameters[4].Value = entity.GeneralErrMsg;
            foreach (SqlParameter param in parameters)
            {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
            }
            try
            {
                // Returns the affected-row count. A result of 0 means no row had this GUIDCode;
                // that case is reported through the count, not by an exception.
                result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            return result;
        }
        /// <summary>
        /// 修改空页面错误信息配置表表的记录
        /// </summary>
        /// <param name="entityList">空页面错误信息配置表实体类列表</param>
        /// <returns>受影响的行数</returns>
        public int Update(System.Collections.Generic.List<Shop.Model.ErrorNullPage> entityList)
        {
            // Counts entities processed, not rows changed. An entity whose GUIDCode matches
            // nothing still adds 1, so three entities with one unknown key return 3.
            int resultNum = 0;
            foreach (var entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_errorNullPage set ");
                strSql.Append("noAccessMsg=@noAccessMsg,");
                strSql.Append("fileNotFoundMsg=@fileNotFoundMsg,");
                strSql.Append("NullMessage=@NullMessage,");
                strSql.Append("generalErrMsg=@generalErrMsg");
                strSql.Append(" where GUIDCode=@GUIDCode ");
                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@noAccessMsg", SqlDbType.NText),
					new SqlParameter("@fileNotFoundMsg", SqlDbType.NText),
					new SqlParameter("@NullMessage", SqlDbType.NText),
					new SqlParameter("@generalErrMsg", SqlDbType.NText)};
                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.NoAccessMsg;
                parameters[2].Value = entity.FileNotFoundMsg;
                parameters[3].Value = entity.NullMessage;
                parameters[4].Value = entity.GeneralErrMsg;
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    // Incremented only after the update returns. A throw leaves the method at
                    // once, so a partial count is never returned.
                    resultNum += 1;
                }
                catch (Exception ex)
                {
                    string strError = string.Empty;
                    strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strError);
                }
            }
            return resultNum;
        }
        /// <summary>
        /// 修改空页面错误信息配置表表的记录
        /// </summary>
        /// <param name="p_trans">事务类</param>
        /// <param name="entity">空页面错误信息配置表实体类</param>
        /// <returns>受影响的行数</returns>
        public int Update(Common.Utility.TransactionManager p_trans, Shop.Model.ErrorNullPage entity)
        {
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  shop_errorNullPage set ");
            strSql.Append("noAccessMsg=@noAccessMsg,");
            strSql.Append("fileNotFoundMsg=@fileNotFoundMsg,");
            strSql.Append("NullMessage=@NullMessage,");
            strSql.Append("generalErrMsg=@generalErrMsg");
            strSql.Append(" where GUIDCode=@GUIDCode ");
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@noAccessMsg", SqlDbType.NText),
					new SqlParameter("@fileNotFoundMsg", SqlDbType.NText),
					new SqlParameter("@NullMessage", SqlDbType.NText),
					new SqlParameter("@generalErrMsg", SqlDbType.NText)};
            parameters[0].Value = entity.GUIDCode;
            parameters[1].Value = entity.NoAccessMsg;
            parameters[2].Value = entity.FileNotFoundMsg;
            parameters[3].Value = entity.NullMessage;
            parameters[4].Value = entity.GeneralErrMsg;
            foreach (SqlParameter param in parameters)
            {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
            }
            try
            {
                // Runs inside the caller's transaction. Under SQL Server's usual locking, the
                // updated row stays locked against other writers until p_trans commits or rolls
                // back.
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            return result;
        }
        /// <summary>
        /// 修改空页面错误信息配置表表的记录
        /// </summary>
        /// <param name="p_trans">事务类</param>
        /// <param name="entityList">空页面错误信息配置表实体类列表</param>
        /// <returns>受影响的行数</returns>
        public int Update(Common.Utility.TransactionManager p_trans, System.Collections.Generic.List<Shop.Model.ErrorNullPage> entityList)
        {
            // Runs the same per-entity updates inside p_trans.Trans. As in the plain list
            // overload, each entity adds one to the count whether or not its key matched.
            int resultNum = 0;
            foreach (var entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_errorNullPage set ");
                strSql.Append("noAccessMsg=@noAccessMsg,");
                strSql.Append("fileNotFoundMsg=@fileNotFoundMsg,");
                strSql.Append("NullMessage=@NullMessage,");
                strSql.Append("generalErrMsg=@generalErrMsg");
                strSql.Append(" where GUIDCode=@GUIDCode ");
                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@noAccessMsg", SqlDbType.NText),
					new SqlParameter("@fileNotFoundMsg", SqlDbType.NText),
					new SqlParameter("@NullMessage", SqlDbType.NText),
					new SqlParameter("@generalErrMsg", SqlDbType.NText)};
                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.NoAccessMsg;
                parameters[2].Value = entity.FileNotFoundMsg;
                parameters[3].Value = entity.NullMessage;
                parameters[4].Value = entity.GeneralErrMsg;
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
                try
                {
                    // If a later entity fails, the updates already run for earlier entities stay
                    // pending in the caller's transaction until it commits or rolls back.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    resultNum += 1;
                }
                catch (Exception ex)
                {
                    string strError = string.Empty;
                    strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strError);
                }
            }
            return resultNum;
        }
        #endregion

        #region 删除

        /// <summary>
        /// 根据空页面错误信息配置表实体类删除空页面错误信息配置表表的记录
        /// </summary>
        /// <param name="entity">空页面错误信息配置表实体类</param> 
        /// <returns>受影响的行数</returns>
        public int Delete(Shop.Model.ErrorNullPage entity)
        {
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            // T-SQL accepts delete without from. With the where clause below, only rows whose
            // GUIDCode equals the key are removed.
            strSql.Append("delete  shop_errorNullPage ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            // The name/value constructor infers the parameter type from the boxed GUIDCode value,
            // whereas Update sets Decimal explicitly.
            SqlParameter[] parentPara = new SqlParameter[]{
			new SqlParameter("@GUIDCode",entity.GUIDCode)};

            foreach (SqlParameter param in parentPara)
            {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
            }
            try
            {
                // Only entity.GUIDCode is used; the message properties play no part. Returns the
                // number of rows removed, which is 0 when the key is absent.
                result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parentPara);
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            return result;
        }
        /// <summary>
        /// 删除空页面错误信息配置表表的记录
        /// </summary>
        /// <param name="p_strKey">空页面错误信息配置表的实体类标识</param>
        /// <returns>受影响的行数</returns>
        public int Delete(string p_strKey)
        {
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_errorNullPage ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            // p_strKey is sent as a string parameter, so SQL Server converts it to compare against
            // the decimal GUIDCode. A key of "12" matches row 12, while text that cannot convert
            // makes the statement fail and surface as DALException.
            SqlParameter[] parentPara = new SqlParameter[]{
			new SqlParameter("@GUIDCode",p_strKey)};

            // A null p_strKey becomes DBNull.Value. With the default ANSI_NULLS setting, GUIDCode
            // = NULL is never true, so nothing is deleted and 0 is returned.
            foreach (SqlParameter param in parentPara)
            {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
            }
            try
            {
                result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parentPara);
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            return result;
        }
        /// <summary>
        /// 删除空页面错误信息配置表表的记录
        /// </summary>
        /// <param name="p_strWhere">控制删除的条件</param>
        /// <param name="parameters">参数</param>
        /// <returns>受影响的行数</returns>
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
        {
            int result = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_errorNullPage ");
            // p_strWhere is pasted verbatim after " where ". An empty string leaves a bare where
            // that fails to parse, so a real condition is required. For example, Delete("GUIDCode
            // > @min", new SqlParameter("@min", 10)) removes every row whose key is above 10.
            strSql.Append(" where " + p_strWhere);
            // The check is needed because a params argument can be passed an explicit null array,
            // which foreach would otherwise dereference.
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
                result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            return result;
        }

        /// <summary>
        /// 根据空页面错误信息配置表实体类删除空页面错误信息配置表表的记录
        /// </summary>
        /// <param name="p_trans">事务类</param>
        /// <param name="entity">空页面错误信息配置表实体类</param>
        /// <returns>受影响的行数</returns>
        public int Delete(Common.Utility.TransactionManager p_trans, Shop.Model.ErrorNullPage entity)
        {
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_errorNullPage ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            SqlParameter[] parentPara = new SqlParameter[]{
			new SqlParameter("@GUIDCode",entity.GUIDCode)};

            foreach (SqlParameter param in parentPara)
            {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
            }

            try
            {
                // Runs the same single-key delete inside the caller's transaction, so rolling back
                // p_trans brings the row back.
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parentPara);
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            return result;
        }
        /// <summary>
        /// 删除空页面错误信息配置表表的记录
        /// </summary>
        /// <param name="p_trans">事务类</param>
        /// <param name="p_strKey">空页面错误信息配置表的实体类标识</param>
        /// <returns>受影响的行数</returns>
        public int Delete(Common.Utility.TransactionManager p_trans, string p_strKey)
        {
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_errorNullPage ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            SqlParameter[] parentPara = new SqlParameter[]{
			new SqlParameter("@GUIDCode",p_strKey)};

            foreach (SqlParameter param in parentPara)
            {
                if (param.Value == null)
                {
                    param.Value = DBNull.Value;
                }
            }
            try
            {
                // String-key delete within p_trans. The same conversion and null-key rules apply
                // as in the non-transactional string overload.
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parentPara);
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            return result;
        }
        /// <summary>
        /// 删除空页面错误信息配置表表的记录
        /// </summary>
        /// <param name="p_trans">事务类</param>
        /// <param name="p_strWhere">控制删除的条件</param>
        /// <param name="parameters">参数</param>
        /// <returns>受影响的行数</returns>
        public int Delete(Common.Utility.TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_errorNullPage ");
            // The condition is appended unchecked here too, so an empty p_strWhere fails. Inside a
            // long transaction, a broad condition keeps every matched row locked until p_trans
            // ends.
            strSql.Append(" where " + p_strWhere);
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
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            return result;
        }

        /// <summary>
        /// 根据空页面错误信息配置表实体类列表删除空页面错误信息配置表表的记录
        /// </summary>
        /// <param name="entityList">空页面错误信息配置表实体类列表</param> 
        /// <returns>受影响的行数</returns>
        public int Delete(System.Collections.Generic.List<Shop.Model.ErrorNullPage> entityList)
        {
            // Sends one delete per entity, each matched by GUIDCode alone. An empty list returns
            // 0.
            int resultNum = 0;
            foreach (var entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_errorNullPage ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                SqlParameter[] parentPara = new SqlParameter[]{
			    new SqlParameter("@GUIDCode",entity.GUIDCode)};

                foreach (SqlParameter param in parentPara)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parentPara);
                    // Adds one per completed statement even when the key was already gone. Listing
                    // the same entity twice therefore returns 2, although only one row was
                    // removed.
                    resultNum += 1;
                }
                catch (Exception ex)
                {
                    string strError = string.Empty;
                    strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strError);
                }
            }

            return resultNum;
        }

        /// <summary>
        /// 根据空页面错误信息配置表实体类列表删除空页面错误信息配置表表的记录
        /// </summary>
        /// <param name="p_trans">事务类</param>
        /// <param name="entityList">空页面错误信息配置表实体类列表</param> 
        /// <returns>受影响的行数</returns>
        public int Delete(Common.Utility.TransactionManager p_trans, System.Collections.Generic.List<Shop.Model.ErrorNullPage> entityList)
        {
            // Runs per-entity deletes that all share p_trans.Trans. A failure leaves the earlier
            // deletes pending in that transaction.
            int resultNum = 0;
            foreach (var entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_errorNullPage ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                SqlParameter[] parentPara = new SqlParameter[]{
			    new SqlParameter("@GUIDCode",entity.GUIDCode)};

                foreach (SqlParameter param in parentPara)
                {
                    if (param.Value == null)
                    {
                        param.Value = DBNull.Value;
                    }
                }
                try
                {
                    // Because every delete shares the caller's transaction, the removed rows
                    // disappear or come back together when the caller commits or rolls back.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parentPara);
                    resultNum += 1;
                }
                catch (Exception ex)
                {
                    string strError = string.Empty;
                    strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strError);
                }
            }
            return resultNum;
        }
        #endregion

        #region 删除全部记录
        /// <summary>
        /// Removes every row of shop_errorNullPage and returns how many were deleted; an empty
        /// table returns 0.
        /// </summary>
        public int Clear()
        {
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_errorNullPage ");
            try
            {
                // null is passed as the parameter array because the statement has no placeholders.
                result = SqlHelper.ExecuteNonQuery(strSql.ToString(), null);
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            return result;
        }
        /// <summary>
        /// Runs the same full-table delete inside the caller's transaction. Rolling back p_trans
        /// restores all the rows, and until it ends, other sessions writing to the table wait on
        /// the locks it holds.
        /// </summary>
        public int Clear(Common.Utility.TransactionManager p_trans)
        {
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_errorNullPage ");
            try
            {
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), null);
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            return result;
        }
        #endregion

        #region 实体类填充
        /// <summary>
        /// 把SqlDataReader转换成实体类
        /// </summary>
        /// <param name="entity">空页面错误信息配置表实体类</param>
        public void FillEntity(Shop.Model.ErrorNullPage entity, SqlDataReader rd)
        {
            // Advances to the first row and ignores what Read returns, so the reader must already
            // be known to have rows, as Find checks with HasRows. With no row, the column reads
            // below throw InvalidOperationException.
            rd.Read();
            // Columns are read by position, so any select feeding this method must keep the order
            // GUIDCode, noAccessMsg, fileNotFoundMsg, NullMessage, generalErrMsg, as the Find
            // selects do. A database NULL key becomes 0.
            entity.GUIDCode = rd[0] == DBNull.Value ? 0 : rd.GetDecimal(0);
            // NULL text becomes "" and stored text is trimmed, so "  Access denied  " loads as
            // "Access denied". A loaded entity never holds null strings, and saving it back writes
            // "" where the column held NULL.
            entity.NoAccessMsg = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
            entity.FileNotFoundMsg = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
            entity.NullMessage = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
            entity.GeneralErrMsg = rd[4] == DBNull.Value ? "" : rd.GetString(4).Trim();
        }
        /// <summary>
        /// 根据SqlDataReader转换成实体类列表
        /// </summary>
        /// <param name="entityList">空页面错误信息配置表实体类列表</param>
        public void FillEntity(System.Collections.Generic.List<Shop.Model.ErrorNullPage> entityList, SqlDataReader rd)
        {
            // Loops until Read returns false, adding one new entity per row. Items already in
            // entityList are kept, so filling the same list twice accumulates duplicates; an empty
            // result adds nothing.
            while (rd.Read())
            {
                // A new object per row is required. Reusing one would make every list entry the
                // same reference, holding the last row's values.
                var entity = new Shop.Model.ErrorNullPage();
                entity.GUIDCode = rd[0] == DBNull.Value ? 0 : rd.GetDecimal(0);
                entity.NoAccessMsg = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
                entity.FileNotFoundMsg = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
                entity.NullMessage = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
                entity.GeneralErrMsg = rd[4] == DBNull.Value ? "" : rd.GetString(4).Trim();
                entityList.Add(entity);
            }
        }
        #endregion

        #region 实体类查询
        /// <summary>
        /// 根据SQL条件获取实体类
        /// </summary>
        /// <param name="entity">空页面错误信息配置表实体类</param>
        /// <param name="p_strWhere">SQL条件</param>
        /// <param name="parameters">参数</param>
        public void Find(Shop.Model.ErrorNullPage entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Declared outside the try so the finally block can close it on every path.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            // This column order is what FillEntity's ordinal reads depend on.
            strSql.Append("select GUIDCode,noAccessMsg,fileNotFoundMsg,NullMessage,generalErrMsg");
            strSql.Append(" from shop_errorNullPage");
            // Pass "" to select without a condition; only that exact value omits the clause. A
            // null p_strWhere still concatenates to a bare " where ".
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
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                // HasRows is checked first because FillEntity reads without testing the result of
                // Read. When rows exist, the caller's entity object is filled in place from the
                // first row only, and further matching rows are ignored.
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
                entity = null;
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            finally
            {
                // The reader is closed on success, on the empty case, and after DALException is
                // thrown, so none is left open.
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }
        /// <summary>
        /// 根据SQL条件获取实体类列表
        /// </summary>
        /// <param name="entityList">空页面错误信息配置表实体类列表</param>
        /// <param name="p_strWhere">SQL条件</param>
        /// <param name="p_strOrderBy">排序条件</param>
        /// <param name="parameters">参数</param>
        public void Find(System.Collections.Generic.List<Shop.Model.ErrorNullPage> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,noAccessMsg,fileNotFoundMsg,NullMessage,generalErrMsg");
            strSql.Append(" from shop_errorNullPage");
            // Runs the same select as the single-entity Find, with an optional order by placed
            // after the where clause.
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            if (p_strOrderBy != "")
            {
                // p_strOrderBy is inserted as raw text. For example, "GUIDCode desc" produces "...
                // from shop_errorNullPage where ... order by GUIDCode desc".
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
                if (rd == null || !rd.HasRows)
                {
                    entityList = null;
                }
                else
                {
                    // Every matching row is appended to the caller's list in the order the reader
                    // returns them.
                    FillEntity(entityList, rd);
                }
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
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
        /// 根据SQL条件获取实体类
        /// </summary>
        /// <param name="p_trans">事务类</param>
        /// <param name="entity">空页面错误信息配置表实体类</param>
        /// <param name="p_strWhere">SQL条件</param>
        /// <param name="parameters">参数</param>
        public void Find(Common.Utility.TransactionManager p_trans, Shop.Model.ErrorNullPage entity, string p_strWhere, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,noAccessMsg,fileNotFoundMsg,NullMessage,generalErrMsg");
            strSql.Append(" from shop_errorNullPage");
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
                // The reader runs on the transaction's connection. A connection without multiple
                // active result sets serves one open reader at a time, so the close in finally is
                // what lets later commands on p_trans run.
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
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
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
        /// 根据SQL条件获取实体类列表
        /// </summary>
        /// <param name="p_trans">事务类</param>
        /// <param name="entityList">空页面错误信息配置表实体类列表</param>
        /// <param name="p_strWhere">SQL条件</param>
        /// <param name="p_strOrderBy">排序条件</param>
        /// <param name="parameters">参数</param>
        public void Find(Common.Utility.TransactionManager p_trans, System.Collections.Generic.List<Shop.Model.ErrorNullPage> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,noAccessMsg,fileNotFoundMsg,NullMessage,generalErrMsg");
            strSql.Append(" from shop_errorNullPage");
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
                // This is the list variant under the transaction. Rows inserted or changed earlier
                // in p_trans are visible to this select even before commit.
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
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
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

        #region 填充数据表方法
        /// <summary>
        /// 填充数据表
        /// </summary>
        /// <param name="p_dt">填充的数据表</param>
        /// <param name="p_strWhere">控制条件</param>
        /// <param name="p_strOrderBy">排序条件</param>
        /// <param name="parameters">参数</param>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            string strSql = string.Empty;
            strSql = "select GUIDCode,noAccessMsg,fileNotFoundMsg,NullMessage,generalErrMsg from shop_errorNullPage";
            // Here both null and "" skip the where clause, and the same holds for the order by
            // below.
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

                // The rows go into the caller-supplied p_dt rather than a new table, so the caller
                // keeps ownership of it.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);

            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
        }
        /// <summary>
        /// 填充数据表，分页方法,适用于通用分页控件。
        /// </summary> 
        /// <param name="p_strTableName">表名和视图名</param>
        /// <param name="p_strFields">字段内容</param>
        /// <param name="p_strKey">表或视图的主键</param>
        /// <param name="p_strWhere">查询内容条件</param>
        /// <param name="p_iCurrentPage">当前页页数</param>
        /// <param name="p_iPageSize">输出页的大小</param>
        /// <param name="p_dt">输出数据表</param>
        /// <param name="p_iTotalRows">根据条件得到的总行数</param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere,
            int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            try
            {
                // All SQL for this overload is built inside SqlHelper from the table name, field
                // list, key and condition, so the error text below has no statement to add.
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (Exception ex)
            {
                // An out parameter writes straight to the caller's variable, so a caller that
                // catches DALException sees 0 there.
                p_iTotalRows = 0;
                string strErr = string.Empty;
                strErr = "异常信息：" + ex.Message;
                throw new DALException(strErr);
            }
        }

        /// <summary>
        /// 根据查询条件分页获取数据表
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_iPageSize">页面大小</param>
        /// <param name="p_iCurPage">当前页</param>
        /// <param name="p_iTotalRows">输出总行数</param>
        /// <param name="p_strOrder">排序条件</param>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            string strSelSql = string.Empty;
            string strCountSql = string.Empty;
            int iTo = 0;
            DataTable ds = new DataTable();
            // iTo is the row offset handed to SqlHelper. Page 3 with size 20 gives (3-1)*20 = 40,
            // so the page starts after 40 rows; page 1 gives 0, and a page below 1 gives a
            // negative offset.
            iTo = (p_iCurPage - 1) * p_iPageSize;

            strSelSql = "select GUIDCode,noAccessMsg,fileNotFoundMsg,NullMessage,generalErrMsg";
            strSelSql += " from shop_errorNullPage";
            // The count query shares the where clause but not the order by. Ordering does not
            // change a count, and SQL Server rejects ORDER BY on a plain column in a select that
            // returns only an aggregate.
            strCountSql = "select count(1) ";
            strCountSql += " from shop_errorNullPage ";
            // Null and empty conditions are both skipped. This overload sends no parameters, so
            // p_strWhere cannot use @ placeholders and must hold literal values.
            if (p_strWhere != "" && p_strWhere != null)
            {
                strSelSql = strSelSql + " where " + p_strWhere;
                strCountSql = strCountSql + " where " + p_strWhere;
            }
            if (p_strOrder != "" && p_strOrder != null)
            {
                strSelSql = strSelSql + " order by " + p_strOrder;
            }
            SqlParameter[] parameters = null;
            try
            {
                // SqlHelper returns a new DataTable, which replaces the empty one created above.
                ds = SqlHelper.FillPageDataTable(strSelSql, iTo, p_iPageSize, parameters);
            }
            catch (Exception ex)
            {
                ds = null;
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSelSql.ToString();

                throw new DALException(strError);
            }
            // The total is read after the page and outside the try, so a failure here propagates
            // as the helper's own exception rather than DALException. COUNT yields an int that the
            // cast unboxes, and a null result falls back to a boxed 0. With 45 matching rows and
            // page size 20, the caller gets 45 and can derive 3 pages.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strCountSql) ?? 0);
            return ds;

        }
        /// <summary>
        /// 填充数据表，不显示文本字段(和上面方法相同但是不用文本BYTEA显示)
        /// </summary>
        /// <param name="p_strSql">查询内容</param>
        /// <param name="parameters">参数</param>
        /// <returns>数据表对象</returns>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Runs whatever SQL the caller supplies, not tied to shop_errorNullPage, and returns a
            // fresh table on each call.
            DataTable dtTable = new DataTable();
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
                SqlHelper.FillDataTable(p_strSql, dtTable, parameters);
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strError);
            }
            return dtTable;
        }
        /// <summary>
        /// 填充数据表，不显示文本字段(和上面方法相同但是不用文本BYTEA显示)，但是在事物里应用
        /// </summary>
        /// <param name="p_trans">事物类</param>
        /// <param name="p_strSql">查询内容</param>
        /// <param name="parameters">参数</param>
        /// <returns>数据表对象</returns>
        public DataTable FillDataTable(Common.Utility.TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            DataTable dtTable = new DataTable();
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
                // Because the fill runs inside the caller's transaction, it sees rows that p_trans
                // has inserted or changed but not yet committed.
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dtTable, parameters);
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strError);
            }
            return dtTable;
        }
        #endregion

        #region
        /// <summary>
        /// ExecuteNonQuery
        /// </summary>
        /// <param name="cmdText">SQL</param>
        /// <param name="parameters">参数名称</param>
        /// <returns>受影响的行数</returns>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            int result = 0;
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
                // Passes any statement through to SqlHelper and returns its count as is. cmdText
                // appears in the error text exactly as given.
                result = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strError);
            }
            return result;
        }
        /// <summary>
        /// ExecuteNonQuery
        /// </summary>
        /// <param name="p_trans">事务类</param>
        /// <param name="cmdText">SQL</param>
        /// <param name="parameters">参数名称</param>
        /// <returns>受影响的行数</returns>
        public int ExecuteNonQuery(Common.Utility.TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            int result = 0;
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
                // Same pass-through, executed within p_trans.Trans so the statement's effects
                // follow the caller's commit or rollback.
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strError);
            }
            return result;
        }
        /// <summary>
        /// ExecuteScalar
        /// </summary>
        /// <param name="cmdText">SQL</param>
        /// <param name="parameters">参数名称</param>
        /// <returns>Object对象</returns>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            object obj = null;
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
                // Returns whatever SqlHelper.ExecuteScalar gives, without conversion; the caller
                // casts it.
                obj = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strError);
            }
            return obj;
        }
        /// <summary>
        /// ExecuteScalar
        /// </summary>
        /// <param name="p_trans">事务类</param>
        /// <param name="cmdText">SQL</param>
        /// <param name="parameters">参数名称</param>
        /// <returns>Object对象</returns>
        public object ExecuteScalar(Common.Utility.TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            object obj = null;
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
                // Runs the scalar query within the caller's transaction, so it sees that
                // transaction's uncommitted changes.
                obj = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strError);
            }
            return obj;
        }
        /// <summary>
        /// IsExist
        /// </summary>
        /// <param name="strWhere">SQL条件</param>
        /// <param name="parameters">参数名称</param>
        /// <returns>true:存在 false:不存在</returns>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            bool returnValue = false;
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            // count(1) counts matching rows. The where clause is skipped for null or "", so
            // IsExist(null) asks whether the table has any row at all.
            strSql.Append("select count(1) from shop_errorNullPage");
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
                // The cast relies on COUNT returning an int. A count of 0 gives false and any
                // positive count gives true, so 2 matching rows still yield only true.
                result =(int) SqlHelper.ExecuteScalar(strSql.ToString(), parameters) ;
                if (result > 0)
                {
                    returnValue = true;
                }
                else
                {
                    returnValue = false;
                }
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            return returnValue;
        }
        /// <summary>
        /// IsExist
        /// </summary>
        /// <param name="p_trans">事务类</param>
        /// <param name="strWhere">SQL条件</param>
        /// <param name="parameters">参数名称</param>
        /// <returns>true:存在 false:不存在</returns>
        public bool IsExist(Common.Utility.TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            bool returnValue = false;
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            // TABLOCKX takes an exclusive lock on the whole table inside the caller's transaction
            // and holds it until that transaction ends, so other sessions' ordinary reads and
            // writes of the table wait. An existence check followed by an insert in the same
            // transaction therefore cannot interleave with another session doing the same.
            strSql.Append("select count(1) from shop_errorNullPage WITH (TABLOCKX)");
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
                // The table lock from this count lasts until the caller commits or rolls back
                // p_trans. Other sessions stay blocked for as long as the transaction remains open
                // after this check.
                result = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters) ;
                if (result > 0)
                {
                    returnValue = true;
                }
                else
                {
                    returnValue = false;
                }
            }
            catch (Exception ex)
            {
                string strError = string.Empty;
                strError = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strError);
            }
            return returnValue;
        }
        #endregion
        #endregion
    }
}
