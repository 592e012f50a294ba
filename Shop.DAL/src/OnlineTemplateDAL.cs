/*
 * Maps rows of the shop_onlineTemplate table to and from OnlineTemplate objects using SQL Server
 * commands that run through SqlHelper. Most operations come in two forms: one runs on SqlHelper's
 * default connection, and the other runs on the SqlTransaction held by a TransactionManager, so
 * the caller's commit or rollback decides the outcome. Every command first turns null parameter
 * values into DBNull. Any failure is rethrown as a DALException whose message holds the driver's
 * message and the SQL text. Reads select the six columns in a fixed order, and the FillEntity
 * overloads rely on that order to copy each row into an entity.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Data.Common;
using Common.Utility;
using Shop.IDAL;
using Shop.Model;
namespace Shop.DAL
{
    /// <summary>
    /// Implements IOnlineTemplate with no fields, so an instance holds no state between calls. The
    /// transaction and all data arrive as arguments on each call.
    /// </summary>
    public class OnlineTemplateDAL : IOnlineTemplate
    {
        #region IOnlineTemplate 成员
        /// <summary>
        /// Inserts one entity, including its own tmpID value, so the key comes from the caller
        /// rather than from the database. The result is whatever SqlHelper.ExecuteNonQuery reports
        /// for the single insert statement.
        /// </summary>
        public int Insert(Shop.Model.OnlineTemplate entity)
        {
            int iReturn = 0;
            StringBuilder strSql = new StringBuilder();
            #region SQL
            strSql.Append(@"insert into shop_onlineTemplate(");
            strSql.Append(@"tmpID,tmpName,cssContent,tmpContent,replaceTmp,isUse");
            strSql.Append(@")");
            strSql.Append(@" values (");
            strSql.Append(@"@tmpID,@tmpName,@cssContent,@tmpContent,@replaceTmp,@isUse)");
            #endregion
            #region 参数
            // Parameters are matched by name, not by position, so the array order only has to
            // agree with the paras[i] assignments below. The two content columns use NText so
            // large template and stylesheet text is not cut to an NVarChar size.
            SqlParameter[] paras = new SqlParameter[]{
					new SqlParameter("@tmpID", SqlDbType.Int) ,
					new SqlParameter("@tmpName", SqlDbType.NVarChar) ,
					new SqlParameter("@cssContent", SqlDbType.NText) ,
					new SqlParameter("@tmpContent", SqlDbType.NText) ,
					new SqlParameter("@replaceTmp", SqlDbType.NVarChar) ,
					new SqlParameter("@isUse", SqlDbType.Bit) };
            paras[0].Value = entity.TmpID;
            paras[1].Value = entity.TmpName;
            paras[2].Value = entity.CssContent;
            paras[3].Value = entity.TmpContent;
            paras[4].Value = entity.ReplaceTmp;
            paras[5].Value = entity.IsUse;

            // In ADO.NET a parameter whose Value is null counts as not supplied and the command
            // fails. DBNull.Value sends a real SQL NULL, so a null TmpName or ReplaceTmp is stored
            // as NULL.
            foreach (SqlParameter parameter in paras)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            #endregion
            #region 执行插入操作，处理异常
            try
            {
                // Uses the overload without a transaction, so this insert is not part of any
                // caller's TransactionManager scope.
                iReturn = SqlHelper.ExecuteNonQuery(strSql.ToString(), paras);
            }
            catch (Exception exp)
            {
                // Only the message text reaches DALException, so the original exception object and
                // its stack trace are not passed on. The SQL text shows the placeholders, not the
                // parameter values.
                string exceptionMsg = string.Empty;
                exceptionMsg = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exceptionMsg);
            }
            #endregion
            return iReturn;
        }

        /// <summary>
        /// Inserts the entities one statement at a time and returns how many statements finished
        /// without an exception. An empty list returns 0 without touching the database.
        /// </summary>
        public int Insert(List<Shop.Model.OnlineTemplate> entityList)
        {
            int iReturn = 0;
            StringBuilder strSql;
            SqlParameter[] paras;
            // If entityList is null, the foreach throws before any try block, so that error is not
            // wrapped in a DALException.
            foreach (Shop.Model.OnlineTemplate entity in entityList)
            {
                // The command text and the parameter objects are rebuilt on each pass, so every
                // execution gets its own fresh SqlParameter instances instead of ones already
                // attached to an earlier command.
                strSql = new StringBuilder();
                #region SQL
                strSql.Append(@"insert into shop_onlineTemplate(");
                strSql.Append(@"tmpID,tmpName,cssContent,tmpContent,replaceTmp,isUse");
                strSql.Append(@")");
                strSql.Append(@" values (");
                strSql.Append(@"@tmpID,@tmpName,@cssContent,@tmpContent,@replaceTmp,@isUse)");
                #endregion
                #region 参数
                paras = new SqlParameter[]{
					new SqlParameter("@tmpID", SqlDbType.Int) ,
					new SqlParameter("@tmpName", SqlDbType.NVarChar) ,
					new SqlParameter("@cssContent", SqlDbType.NText) ,
					new SqlParameter("@tmpContent", SqlDbType.NText) ,
					new SqlParameter("@replaceTmp", SqlDbType.NVarChar) ,
					new SqlParameter("@isUse", SqlDbType.Bit) };
                paras[0].Value = entity.TmpID;
                paras[1].Value = entity.TmpName;
                paras[2].Value = entity.CssContent;
                paras[3].Value = entity.TmpContent;
                paras[4].Value = entity.ReplaceTmp;
                paras[5].Value = entity.IsUse;

                foreach (SqlParameter parameter in paras)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                #endregion
                #region 执行插入操作，处理异常
                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), paras);
                    // The counter rises only after the call returns, and it ignores the number of
                    // affected rows. Three entities give 3 when all succeed. If the second one
                    // throws, the exception leaves the method, so no count is returned and the
                    // third entity is never tried.
                    iReturn++;
                }
                catch (Exception exp)
                {
                    string exceptionMsg = string.Empty;
                    exceptionMsg = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(exceptionMsg);
                }
                #endregion
            }
            return iReturn;
        }

		/// <summary>
		/// Same insert as the single-entity overload, but it runs on p_trans.Trans, so the row only
		/// becomes permanent if the caller commits that transaction. p_trans must not be null, and
		/// its transaction must still be open.
		/// </summary>
		public int Insert(Common.Utility.TransactionManager p_trans, Shop.Model.OnlineTemplate entity)
		{
            int iReturn = 0;
            StringBuilder strSql = new StringBuilder();
            #region SQL
            strSql.Append(@"insert into shop_onlineTemplate(");
            strSql.Append(@"tmpID,tmpName,cssContent,tmpContent,replaceTmp,isUse");
            strSql.Append(@")");
            strSql.Append(@" values (");
            strSql.Append(@"@tmpID,@tmpName,@cssContent,@tmpContent,@replaceTmp,@isUse)");
            #endregion
            #region 参数
            SqlParameter[] paras = new SqlParameter[]{
					new SqlParameter("@tmpID", SqlDbType.Int) ,
					new SqlParameter("@tmpName", SqlDbType.NVarChar) ,
					new SqlParameter("@cssContent", SqlDbType.NText) ,
					new SqlParameter("@tmpContent", SqlDbType.NText) ,
					new SqlParameter("@replaceTmp", SqlDbType.NVarChar) ,
					new SqlParameter("@isUse", SqlDbType.Bit) };
            paras[0].Value = entity.TmpID;
            paras[1].Value = entity.TmpName;
            paras[2].Value = entity.CssContent;
            paras[3].Value = entity.TmpContent;
            paras[4].Value = entity.ReplaceTmp;
            paras[5].Value = entity.IsUse;

            foreach (SqlParameter parameter in paras)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            #endregion
            #region 执行插入操作，处理异常
            try
            {
                // CommandType.Text marks strSql as inline SQL rather than a stored procedure name.
                iReturn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), paras);
            }
            catch (Exception exp)
            {
                string exceptionMsg = string.Empty;
                exceptionMsg = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exceptionMsg);
            }
            #endregion
            return iReturn;
		}

        /// <summary>
        /// Inserts every entity inside the caller's transaction. If item n fails, the DALException
        /// stops the loop, and the rows inserted before it stay pending in p_trans until the caller
        /// rolls back or commits.
        /// </summary>
        public int Insert(Common.Utility.TransactionManager p_trans, List<Shop.Model.OnlineTemplate> entityList)
		{
            int iReturn = 0;
            StringBuilder strSql;
            SqlParameter[] paras;
            foreach (Shop.Model.OnlineTemplate entity in entityList)
            {
                strSql = new StringBuilder();
                #region SQL
                strSql.Append(@"insert into shop_onlineTemplate(");
                strSql.Append(@"tmpID,tmpName,cssContent,tmpContent,replaceTmp,isUse");
                strSql.Append(@")");
                strSql.Append(@" values (");
                strSql.Append(@"@tmpID,@tmpName,@cssContent,@tmpContent,@replaceTmp,@isUse)");
                #endregion
                #region 参数
                paras = new SqlParameter[]{
					new SqlParameter("@tmpID", SqlDbType.Int) ,
					new SqlParameter("@tmpName", SqlDbType.NVarChar) ,
					new SqlParameter("@cssContent", SqlDbType.NText) ,
					new SqlParameter("@tmpContent", SqlDbType.NText) ,
					new SqlParameter("@replaceTmp", SqlDbType.NVarChar) ,
					new SqlParameter("@isUse", SqlDbType.Bit) };
                paras[0].Value = entity.TmpID;
                paras[1].Value = entity.TmpName;
                paras[2].Value = entity.CssContent;
                paras[3].Value = entity.TmpContent;
                paras[4].Value = entity.ReplaceTmp;
                paras[5].Value = entity.IsUse;

                foreach (SqlParameter parameter in paras)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                #endregion
                #region 执行插入操作，处理异常
                try
                {
                    // Each statement joins the same transaction, so the order of entityList is the
                    // order in which rows are written and locked.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), paras);
                    iReturn++;
                }
                catch (Exception exp)
                {
                    string exceptionMsg = string.Empty;
                    exceptionMsg = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(exceptionMsg);
                }
                #endregion
            }
            return iReturn;
		}

		/// <summary>
		/// Overwrites every non-key column of the row whose tmpID equals entity.TmpID. Properties
		/// left null are written as NULL, not skipped, so a partly filled entity blanks the missing
		/// columns.
		/// </summary>
		public int Update(Shop.Model.OnlineTemplate entity)
		{
            int iReturn = 0;
            StringBuilder strSql = new StringBuilder();
            #region SQL
            strSql.Append(@"update  shop_onlineTemplate set ");
            strSql.Append(@"tmpName=@tmpName,");
            strSql.Append(@"cssContent=@cssContent,");
            strSql.Append(@"tmpContent=@tmpContent,");
            strSql.Append(@"replaceTmp=@replaceTmp,");
            strSql.Append(@"isUse=@isUse");
            // tmpID appears only in the where clause, so Update cannot change a template's key. An
            // id with no matching row makes the statement succeed and affect nothing.
            strSql.Append(@" where tmpID=@tmpID ");
            #endregion
            #region 参数
            SqlParameter[] paras = new SqlParameter[]{
					new SqlParameter("@tmpID", SqlDbType.Int) ,
					new SqlParameter("@tmpName", SqlDbType.NVarChar) ,
					new SqlParameter("@cssContent", SqlDbType.NText) ,
					new SqlParameter("@tmpContent", SqlDbType.NText) ,
					new SqlParameter("@replaceTmp", SqlDbType.NVarChar) ,
					new SqlParameter("@isUse", SqlDbType.Bit) };
            paras[0].Value = entity.TmpID;
            paras[1].Value = entity.TmpName;
            paras[2].Value = entity.CssContent;
            paras[3].Value = entity.TmpContent;
            paras[4].Value = entity.ReplaceTmp;
            paras[5].Value = entity.IsUse;

            foreach (SqlParameter parameter in paras)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            #endregion
            #region 执行更新操作，处理异常
            try
            {
                // The return value is what SqlHelper reports for the update. With a missing tmpID
                // that would be 0, not an exception.
                iReturn = SqlHelper.ExecuteNonQuery(strSql.ToString(), paras);
            }
            catch (Exception exp)
            {
                string exceptionMsg = string.Empty;
                exceptionMsg = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exceptionMsg);
            }
            #endregion
            return iReturn;
		}

        /// <summary>
        /// Updates entities one by one outside any transaction and counts the statements that ran.
        /// The count ignores rows affected, so an entity whose tmpID matches no row still adds 1.
        /// </summary>
        public int Update(List<Shop.Model.OnlineTemplate> entityList)
		{
            int iReturn = 0;
            StringBuilder strSql;
            SqlParameter[] paras;
            foreach (Shop.Model.OnlineTemplate entity in entityList)
            {
                strSql = new StringBuilder();
                #region SQL
                strSql.Append(@"update  shop_onlineTemplate set ");
                strSql.Append(@"tmpName=@tmpName,");
                strSql.Append(@"cssContent=@cssContent,");
                strSql.Append(@"tmpContent=@tmpContent,");
                strSql.Append(@"replaceTmp=@replaceTmp,");
                strSql.Append(@"isUse=@isUse");
                strSql.Append(@" where tmpID=@tmpID ");
                #endregion
                #region 参数
                paras = new SqlParameter[]{
					new SqlParameter("@tmpID", SqlDbType.Int) ,
					new SqlParameter("@tmpName", SqlDbType.NVarChar) ,
					new SqlParameter("@cssContent", SqlDbType.NText) ,
					new SqlParameter("@tmpContent", SqlDbType.NText) ,
					new SqlParameter("@replaceTmp", SqlDbType.NVarChar) ,
					new SqlParameter("@isUse", SqlDbType.Bit) };
                paras[0].Value = entity.TmpID;
                paras[1].Value = entity.TmpName;
                paras[2].Value = entity.CssContent;
                paras[3].Value = entity.TmpContent;
                paras[4].Value = entity.ReplaceTmp;
                paras[5].Value = entity.IsUse;

                foreach (SqlParameter parameter in paras)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                #endregion
                #region 执行更新操作，处理异常
                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), paras);
                    // With two entities where only the first id exists, the method still returns
                    // 2. Callers that need to know which rows changed must use the single-entity
                    // overload.
                    iReturn++;
                }
                catch (Exception exp)
                {
                    string exceptionMsg = string.Empty;
                    exceptionMsg = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(exceptionMsg);
                }
                #endregion
            }
            return iReturn;
		}

		/// <summary>
		/// Transactional form of the single update. It runs on p_trans.Trans, and the result is
		/// what SqlHelper returns for that statement.
		/// </summary>
		public int Update(Common.Utility.TransactionManager p_trans, Shop.Model.OnlineTemplate entity)
		{
            int iReturn = 0;
            StringBuilder strSql = new StringBuilder();
            #region SQL
            strSql.Append(@"update  shop_onlineTemplate set ");
            strSql.Append(@"tmpName=@tmpName,");
            strSql.Append(@"cssContent=@cssContent,");
            strSql.Append(@"tmpContent=@tmpContent,");
            strSql.Append(@"replaceTmp=@replaceTmp,");
            strSql.Append(@"isUse=@isUse");
            strSql.Append(@" where tmpID=@tmpID ");
            #endregion
            #region 参数
            SqlParameter[] paras = new SqlParameter[]{
					new SqlParameter("@tmpID", SqlDbType.Int) ,
					new SqlParameter("@tmpName", SqlDbType.NVarChar) ,
					new SqlParameter("@cssContent", SqlDbType.NText) ,
					new SqlParameter("@tmpContent", SqlDbType.NText) ,
					new SqlParameter("@replaceTmp", SqlDbType.NVarChar) ,
					new SqlParameter("@isUse", SqlDbType.Bit) };
            paras[0].Value = entity.TmpID;
            paras[1].Value = entity.TmpName;
            paras[2].Value = entity.CssContent;
            paras[3].Value = entity.TmpContent;
            paras[4].Value = entity.ReplaceTmp;
            paras[5].Value = entity.IsUse;

            foreach (SqlParameter parameter in paras)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            #endregion
            #region 执行更新操作，处理异常
            try
            {
                iReturn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), paras);
            }
            catch (Exception exp)
            {
                string exceptionMsg = string.Empty;
                exceptionMsg = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exceptionMsg);
            }
            #endregion
            return iReturn;
		}

        /// <summary>
        /// Updates each entity on the caller's transaction in list order. A failure throws before
        /// later items are tried and leaves earlier updates pending in p_trans.
        /// </summary>
        public int Update(Common.Utility.TransactionManager p_trans, List<Shop.Model.OnlineTemplate> entityList)
		{
            int iReturn = 0;
            StringBuilder strSql;
            SqlParameter[] paras;
            foreach (Shop.Model.OnlineTemplate entity in entityList)
            {
                strSql = new StringBuilder();
                #region SQL
                strSql.Append(@"update  shop_onlineTemplate set ");
                strSql.Append(@"tmpName=@tmpName,");
                strSql.Append(@"cssContent=@cssContent,");
                strSql.Append(@"tmpContent=@tmpContent,");
                strSql.Append(@"replaceTmp=@replaceTmp,");
                strSql.Append(@"isUse=@isUse");
                strSql.Append(@" where tmpID=@tmpID ");
                #endregion
                #region 参数
                paras = new SqlParameter[]{
					new SqlParameter("@tmpID", SqlDbType.Int) ,
					new SqlParameter("@tmpName", SqlDbType.NVarChar) ,
					new SqlParameter("@cssContent", SqlDbType.NText) ,
					new SqlParameter("@tmpContent", SqlDbType.NText) ,
					new SqlParameter("@replaceTmp", SqlDbType.NVarChar) ,
					new SqlParameter("@isUse", SqlDbType.Bit) };
                paras[0].Value = entity.TmpID;
                paras[1].Value = entity.TmpName;
                paras[2].Value = entity.CssContent;
                paras[3].Value = entity.TmpContent;
                paras[4].Value = entity.ReplaceTmp;
                paras[5].Value = entity.IsUse;

                foreach (SqlParameter parameter in paras)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                #endregion
                #region 执行更新操作，处理异常
                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), paras);
                    iReturn++;
                }
                catch (Exception exp)
                {
                    string exceptionMsg = string.Empty;
                    exceptionMsg = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(exceptionMsg);
                }
                #endregion
            }
            return iReturn;
		}

		/// <summary>
		/// Deletes by entity.TmpID only. No other property of the entity is read.
		/// </summary>
		public int Delete(Shop.Model.OnlineTemplate entity)
		{
            int iReturn = 0;
            StringBuilder strSql = new StringBuilder();
            #region SQL
            strSql.Append(@"delete  shop_onlineTemplate ");
            strSql.Append(@" where tmpID= @tmpID ");
            #endregion
            #region 参数
            // The two-argument SqlParameter constructor infers the SQL type from the value, so an
            // int TmpID produces an Int parameter without naming the type.
            SqlParameter[] paras = new SqlParameter[]{
					new SqlParameter("@tmpID", entity.TmpID) };

            foreach (SqlParameter parameter in paras)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            #endregion
            #region 执行删除操作，处理异常
            try
            {
                iReturn = SqlHelper.ExecuteNonQuery(strSql.ToString(), paras);
            }
            catch (Exception exp)
            {
                string exceptionMsg = string.Empty;
                exceptionMsg = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exceptionMsg);
            }
            #endregion
            return iReturn;
		}

		/// <summary>
		/// Deletes by a key given as text. The parameter type is inferred from a string, so SQL
		/// Server converts it when comparing with tmpID. A non-numeric key fails that conversion
		/// and surfaces as a DALException.
		/// </summary>
		public int Delete(string p_strKey)
		{
            int iReturn = 0;
            StringBuilder strSql = new StringBuilder();
            #region SQL
            strSql.Append(@"delete  shop_onlineTemplate ");
            strSql.Append(@" where tmpID= @tmpID ");
            #endregion
            #region 参数
            // A null p_strKey becomes DBNull in the loop below, and under the default ANSI_NULLS
            // setting tmpID = NULL matches no row, so nothing is deleted.
            SqlParameter[] paras = new SqlParameter[]{
					new SqlParameter("@tmpID", p_strKey) };

            foreach (SqlParameter parameter in paras)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            #endregion
            #region 执行删除操作，处理异常
            try
            {
                iReturn = SqlHelper.ExecuteNonQuery(strSql.ToString(), paras);
            }
            catch (Exception exp)
            {
                string exceptionMsg = string.Empty;
                exceptionMsg = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exceptionMsg);
            }
            #endregion
            return iReturn;
		}

        public int Delete(string p_strWhere, params SqlParameter[] parameters)
		{
            int iReturn = 0;
            StringBuilder strSql = new StringBuilder();
            #region SQL
            strSql.Append(@"delete  shop_onlineTemplate ");
            // No check is made on p_strWhere, so an empty predicate leaves a bare "where" and the
            // statement fails with a syntax error that is reported as a DALException.
            strSql.Append(@" where " + p_strWhere);
            #endregion
            #region 参数
            // A params array can still be null when the caller passes null explicitly, so the loop
            // is guarded. The same null is then passed on to SqlHelper.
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
            #endregion
            #region 执行删除操作，处理异常
            try
            {
                iReturn = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception exp)
            {
                string exceptionMsg = string.Empty;
                exceptionMsg = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exceptionMsg);
            }
            #endregion
            return iReturn;
		}

		/// <summary>
		/// Transactional delete by entity key. The deleted row can still be restored if the caller
		/// rolls back p_trans.
		/// </summary>
		public int Delete(Common.Utility.TransactionManager p_trans, Shop.Model.OnlineTemplate entity)
		{
            int iReturn = 0;
            StringBuilder strSql = new StringBuilder();
            #region SQL
            strSql.Append(@"delete  shop_onlineTemplate ");
            strSql.Append(@" where tmpID= @tmpID ");
            #endregion
            #region 参数
            SqlParameter[] paras = new SqlParameter[]{
					new SqlParameter("@tmpID", entity.TmpID) };

            foreach (SqlParameter parameter in paras)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            #endregion
            #region 执行删除操作，处理异常
            try
            {
                iReturn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), paras);
            }
            catch (Exception exp)
            {
                string exceptionMsg = string.Empty;
                exceptionMsg = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exceptionMsg);
            }
            #endregion
            return iReturn;
		}

		/// <summary>
		/// Transactional delete by a text key, with the same type conversion and null handling as
		/// the non-transactional string overload.
		/// </summary>
		public int Delete(Common.Utility.TransactionManager p_trans, string p_strKey)
		{
            int iReturn = 0;
            StringBuilder strSql = new StringBuilder();
            #region SQL
            strSql.Append(@"delete  shop_onlineTemplate ");
            strSql.Append(@" where tmpID= @tmpID ");
            #endregion
            #region 参数
            SqlParameter[] paras = new SqlParameter[]{
					new SqlParameter("@tmpID", p_strKey) };

            foreach (SqlParameter parameter in paras)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            #endregion
            #region 执行删除操作，处理异常
            try
            {
                iReturn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), paras);
            }
            catch (Exception exp)
            {
                string exceptionMsg = string.Empty;
                exceptionMsg = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exceptionMsg);
            }
            #endregion
            return iReturn;
		}

        /// <summary>
        /// Transactional delete by a free-form predicate. The caller's where text and parameters
        /// are used exactly as in the non-transactional form.
        /// </summary>
        public int Delete(Common.Utility.TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
		{
            int iReturn = 0;
            StringBuilder strSql = new StringBuilder();
            #region SQL
            strSql.Append(@"delete  shop_onlineTemplate ");
            strSql.Append(@" where " + p_strWhere);
            #endregion
            #region 参数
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
            #endregion
            #region 执行删除操作，处理异常
            try
            {
                iReturn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception exp)
            {
                string exceptionMsg = string.Empty;
                exceptionMsg = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exceptionMsg);
            }
            #endregion
            return iReturn;
		}

        /// <summary>
        /// Deletes each entity by its TmpID in separate statements and returns how many statements
        /// ran, not how many rows went away. An already missing id still counts.
        /// </summary>
        public int Delete(List<Shop.Model.OnlineTemplate> entityList)
		{
            int iReturn = 0;
            StringBuilder strSql;
            SqlParameter[] paras;
            foreach (Shop.Model.OnlineTemplate entity in entityList)
            {
                strSql = new StringBuilder();
                #region SQL
                strSql.Append(@"delete  shop_onlineTemplate ");
                strSql.Append(@" where tmpID= @tmpID ");
                #endregion
                #region 参数
                paras = new SqlParameter[]{
					new SqlParameter("@tmpID", entity.TmpID) };

                foreach (SqlParameter parameter in paras)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                #endregion
                #region 执行删除操作，处理异常
                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), paras);
                    iReturn++;
                }
                catch (Exception exp)
                {
                    string exceptionMsg = string.Empty;
                    exceptionMsg = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(exceptionMsg);
                }
                #endregion
            }
            return iReturn;
		}

        /// <summary>
        /// Deletes the listed entities on the caller's transaction. The count has the same meaning
        /// as in the non-transactional list delete, and any failure aborts the loop with earlier
        /// deletes still pending.
        /// </summary>
        public int Delete(Common.Utility.TransactionManager p_trans, List<Shop.Model.OnlineTemplate> entityList)
		{
            int iReturn = 0;
            StringBuilder strSql;
            SqlParameter[] paras;
            foreach (Shop.Model.OnlineTemplate entity in entityList)
            {
                strSql = new StringBuilder();
                #region SQL
                strSql.Append(@"delete  shop_onlineTemplate ");
                strSql.Append(@" where tmpID= @tmpID ");
                #endregion
                #region 参数
                paras = new SqlParameter[]{
					new SqlParameter("@tmpID", entity.TmpID) };

                foreach (SqlParameter parameter in paras)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                #endregion
                #region 执行删除操作，处理异常
                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), paras);
                    iReturn++;
                }
                catch (Exception exp)
                {
                    string exceptionMsg = string.Empty;
                    exceptionMsg = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(exceptionMsg);
                }
                #endregion
            }
            return iReturn;
		}

		/// <summary>
		/// Removes every row of the table, because no where clause is appended. The return value is
		/// what SqlHelper reports for that statement.
		/// </summary>
		public int Clear()
		{
            int iReturn = 0;
            StringBuilder strSql = new StringBuilder();
            #region SQL
            strSql.Append(@"delete shop_onlineTemplate ");
            #endregion
            #region 参数
            #endregion
            #region 执行删除操作，处理异常
            try
            {
                // An explicit null is passed because the statement has no placeholders.
                iReturn = SqlHelper.ExecuteNonQuery(strSql.ToString(),null);
            }
            catch (Exception exp)
            {
                string exceptionMsg = string.Empty;
                exceptionMsg = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exceptionMsg);
            }
            #endregion
            return iReturn;
		}
        
		/// <summary>
		/// Empties the table inside the caller's transaction, so a rollback restores all rows.
		/// </summary>
		public int Clear(Common.Utility.TransactionManager p_trans)
		{
            int iReturn = 0;
            StringBuilder strSql = new StringBuilder();
            #region SQL
            strSql.Append(@"delete shop_onlineTemplate ");
            #endregion
            #region 参数
            #endregion
            #region 执行删除操作，处理异常
            try
            {
                iReturn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), null);
            }
            catch (Exception exp)
            {
                string exceptionMsg = string.Empty;
                exceptionMsg = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exceptionMsg);
            }
            #endregion
            return iReturn;
		}

		/// <summary>
		/// Copies the first row of rd into the given entity. The caller must make sure a row
		/// exists, since the result of rd.Read() is not checked and reading a column without a
		/// current row throws.
		/// </summary>
		public void FillEntity(Shop.Model.OnlineTemplate entity,SqlDataReader rd)
		{
            // Only one Read call is made, so any further rows the query returned are ignored. A
            // where clause that matches several templates loads only the first one the server
            // sends.
            rd.Read();
            // Columns are read by position 0 to 5, which depends on the select lists in Find
            // naming tmpID, tmpName, cssContent, tmpContent, replaceTmp and isUse in that order.
            // Reordering that list breaks every mapping here.
            entity.TmpID = (rd[0] == System.DBNull.Value) ? 0 : rd.GetInt32(0);
            // Database NULL becomes an empty string, so after loading, a NULL name and an empty
            // name look the same. Trim also removes leading and trailing spaces that were stored.
            entity.TmpName = (rd[1] == System.DBNull.Value) ? "" : rd.GetString(1).Trim();
            entity.CssContent = (rd[2] == System.DBNull.Value) ? "" : rd.GetString(2).Trim();
            entity.TmpContent = (rd[3] == System.DBNull.Value) ? "" : rd.GetString(3).Trim();
            entity.ReplaceTmp = (rd[4] == System.DBNull.Value) ? "" : rd.GetString(4).Trim();
            // A NULL isUse is read as false, and a NULL tmpID above as 0.
            entity.IsUse = (rd[5] == System.DBNull.Value) ? false : rd.GetBoolean(5);
		}

        /// <summary>
        /// Appends one new entity per remaining row to entityList and leaves any items already in
        /// the list untouched, so the caller should pass an empty list to get only this query's
        /// rows.
        /// </summary>
        public void FillEntity(List<Shop.Model.OnlineTemplate> entityList, SqlDataReader rd)
		{
            while (rd.Read())
            {
                // A new object is created each pass so list entries do not share one instance that
                // every row would overwrite.
                Shop.Model.OnlineTemplate entity = new Shop.Model.OnlineTemplate();
                entity.TmpID = (rd[0] == System.DBNull.Value) ? 0 : rd.GetInt32(0);
                entity.TmpName = (rd[1] == System.DBNull.Value) ? "" : rd.GetString(1).Trim();
                entity.CssContent = (rd[2] == System.DBNull.Value) ? "" : rd.GetString(2).Trim();
                entity.TmpContent = (rd[3] == System.DBNull.Value) ? "" : rd.GetString(3).Trim();
                entity.ReplaceTmp = (rd[4] == System.DBNull.Value) ? "" : rd.GetString(4).Trim();
                entity.IsUse = (rd[5] == System.DBNull.Value) ? false : rd.GetBoolean(5);
                entityList.Add(entity);
            }
		}

		public void Find(Shop.Model.OnlineTemplate entity, string p_strWhere, params SqlParameter[] parameters)
		{
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            #region SQL
            strSql.Append(@"select tmpID,tmpName,cssContent,tmpContent,replaceTmp,isUse");
            strSql.Append(@" from shop_onlineTemplate");
            // Only an empty string drops the where clause, so "" selects from the whole table and
            // FillEntity then keeps the first row returned.
            if (p_strWhere != "")
            {
                strSql.Append(@" where " + p_strWhere);
            }
            #endregion
            #region 参数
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
            #endregion
            #region 获取数据，处理异常
            try
            {
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                // Checking HasRows first stops FillEntity from reading a row that does not exist.
                // When nothing matches, the caller's entity keeps the values it had before the
                // call.
                if (rd == null || !rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    FillEntity(entity, rd);
                }
            }
            catch (Exception exp)
            {
                entity = null;
                string exceptionMsg = string.Empty;
                exceptionMsg = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exceptionMsg);
            }
            finally
            {
                // The reader is closed on every path, whether rows were found, none were found, or
                // an exception was rethrown.
                if (rd != null)
                {
                    rd.Close();
                }
            }
            #endregion
		}

        /// <summary>
        /// Appends all rows matching p_strWhere to entityList, sorted by p_strOrderBy when one is
        /// given. Both strings are inserted into the SQL as raw text.
        /// </summary>
        public void Find(List<Shop.Model.OnlineTemplate> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            #region SQL
            strSql.Append(@"select tmpID,tmpName,cssContent,tmpContent,replaceTmp,isUse");
            strSql.Append(@" from shop_onlineTemplate");
            if (p_strWhere != "")
            {
                strSql.Append(@" where " + p_strWhere);
            }
            // The order text follows "order by" as written, so a value such as "tmpID desc" lists
            // the newest ids first, assuming ids rise over time.
            if (p_strOrderBy != "")
            {
                strSql.Append(@" order by " + p_strOrderBy);
            }
            #endregion
            #region 参数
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
            #endregion
            #region 获取数据，处理异常
            try
            {
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                if (rd == null || !rd.HasRows)
                {
                    entityList = null;
                }
                else
                {
                    // Rows are appended in the order the reader returns them. When no rows match,
                    // the caller's list is left as it was.
                    FillEntity(entityList, rd);
                }
            }
            catch (Exception exp)
            {
                string exceptionMsg = string.Empty;
                exceptionMsg = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exceptionMsg);
            }
            finally
            {
                if (rd != null)
                {
                    rd.Close();
                }
            }
            #endregion
		}
        
		/// <summary>
		/// Loads the first matching row through the caller's transaction, so it can see uncommitted
		/// changes made earlier in the same p_trans.
		/// </summary>
		public void Find(Common.Utility.TransactionManager p_trans, Shop.Model.OnlineTemplate entity, string p_strWhere, params SqlParameter[] parameters)
		{
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            #region SQL
            strSql.Append(@"select tmpID,tmpName,cssContent,tmpContent,replaceTmp,isUse");
            strSql.Append(@" from shop_onlineTemplate");
            if (p_strWhere != "")
            {
                strSql.Append(@" where " + p_strWhere);
            }
            #endregion
            #region 参数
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
            #endregion
            #region 获取数据，处理异常
            try
            {
                // The reader is opened on p_trans.Trans. The finally block below closes it so the
                // transaction's connection is free for the next command.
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
            catch (Exception exp)
            {
                string exceptionMsg = string.Empty;
                exceptionMsg = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exceptionMsg);
            }
            finally
            {
                if (rd != null)
                {
                    rd.Close();
                }
            }
            #endregion
		}
        
		/// <summary>
		/// Transactional list read. It behaves like the non-transactional list Find, but the query
		/// runs on p_trans.Trans.
		/// </summary>
		public void Find(Common.Utility.TransactionManager p_trans, List<Shop.Model.OnlineTemplate> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            #region SQL
            strSql.Append(@"select tmpID,tmpName,cssContent,tmpContent,replaceTmp,isUse");
            strSql.Append(@" from shop_onlineTemplate");
            if (p_strWhere != "")
            {
                strSql.Append(@" where " + p_strWhere);
            }
            if (p_strOrderBy != "")
            {
                strSql.Append(@" order by " + p_strOrderBy);
            }
            #endregion
            #region 参数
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
            #endregion
            #region 获取数据，处理异常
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
            catch (Exception exp)
            {
                string exceptionMsg = string.Empty;
                exceptionMsg = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exceptionMsg);
            }
            finally
            {
                if (rd != null)
                {
                    rd.Close();
                }
            }
            #endregion
		}

        /// <summary>
        /// Fills a caller-supplied DataTable with the six template columns. Unlike Find, it accepts
        /// null as well as empty strings for the where and order text.
        /// </summary>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
            string strSql = string.Empty;
            strSql = "select tmpID,tmpName,cssContent,tmpContent,replaceTmp,isUse from shop_onlineTemplate";

            // Null and "" both mean no filter here, so GetDataTable(dt, null, null) returns the
            // whole table.
            if (p_strWhere != null && p_strWhere != "")
            {
                strSql += " where " + p_strWhere;
            }
            if (p_strOrderBy != null && p_strOrderBy != "")
            {
                strSql += " order by " + p_strOrderBy;
            }

            #region 参数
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
            #endregion
            #region 获取数据，处理异常
            try
            {
                // The DataTable belongs to the caller, and SqlHelper writes the result into it
                // instead of returning a new table.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (Exception exp)
            {
                string exceptionMsg = string.Empty;
                exceptionMsg = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exceptionMsg);
            }
            #endregion
		}

		/// <summary>
		/// Paging call that passes every argument straight to SqlHelper.FillPageDataTable, so it
		/// can page any table and field list, not just shop_onlineTemplate.
		/// </summary>
		public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
		{
            try
            {
                // The total row count is reported through the out parameter by SqlHelper. The
                // exception message built below includes no SQL text, because this method never
                // builds any.
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out  p_iTotalRows);
            }
            catch (Exception ex)
            {
                p_iTotalRows = 0;
                string exceptionMsg = string.Empty;
                exceptionMsg = "异常信息：" + ex.Message;
                throw new DALException(exceptionMsg);
            }
		}

        /// <summary>
        /// Returns one page of templates plus the total number of rows matching the filter. It
        /// builds two statements that share the same where clause.
        /// </summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
		{
            string strData = string.Empty;
            string strTotal = string.Empty;
            int start = 0;
            DataTable dt = new DataTable();
            // Page numbers start at 1. For page 3 with a page size of 20, start is (3 - 1) * 20 =
            // 40, which is passed to SqlHelper as the starting position. Page 1 gives 0.
            start = (p_iCurPage - 1) * p_iPageSize;
            strData = "select tmpID,tmpName,cssContent,tmpContent,replaceTmp,isUse";
            strData += " from shop_onlineTemplate";

            strTotal = "select count(1) ";
            strTotal += " from shop_onlineTemplate ";
            // The same predicate goes into both the data query and the count query, so
            // p_iTotalRows counts filtered rows. Ordering is applied only to the data query,
            // because a count needs no order.
            if (p_strWhere != "" && p_strWhere != null)
            {
                strData = strData + " where " + p_strWhere;
                strTotal = strTotal + " where " + p_strWhere;
            }
            if (p_strOrder != "" && p_strOrder != null)
            {
                strData = strData + " order by " + p_strOrder;
            }
            // No parameters are sent, so p_strWhere must contain literal values rather than
            // @placeholders.
            SqlParameter[] Parameters = null;
            try
            {
                // Paging itself happens inside SqlHelper.FillPageDataTable, which receives the
                // full select with start and page size.
                dt = SqlHelper.FillPageDataTable(strData, start, p_iPageSize, Parameters);
            }
            catch (Exception ex)
            {
                dt = null;
                string exceptionMsg = string.Empty;
                exceptionMsg = "异常信息:" + ex.Message + ";SQL语句:" + strData.ToString();
                throw new DALException(exceptionMsg);
            }
            // The count runs outside the try block, so a failure here propagates as the original
            // exception, not a DALException. A null result becomes 0 before the cast, so an empty
            // result gives p_iTotalRows = 0.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strTotal) ?? 0);

            return dt;
		}

		/// <summary>
		/// Runs any caller-written query on the default connection and returns a new DataTable
		/// holding the results. It is not limited to the template table.
		/// </summary>
		public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
		{
            DataTable dt = new DataTable();
            #region 参数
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
            #endregion
            #region 获取数据，处理异常
            try
            {
                SqlHelper.FillDataTable(p_strSql, dt, parameters);
            }
            catch (Exception exp)
            {
                string exceptionMsg = string.Empty;
                exceptionMsg = "异常信息:" + exp.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(exceptionMsg);
            }
            #endregion
            return dt;
		}

		/// <summary>
		/// Same as the default-connection FillDataTable, but the query runs on p_trans.Trans so it
		/// sees the transaction's own uncommitted changes.
		/// </summary>
		public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
		{
            DataTable dt = new DataTable();
            #region 参数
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
            #endregion
            #region 获取数据，处理异常
            try
            {
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
            }
            catch (Exception exp)
            {
                string exceptionMsg = string.Empty;
                exceptionMsg = "异常信息:" + exp.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(exceptionMsg);
            }
            #endregion
            return dt;
		}
        
		/// <summary>
		/// Runs arbitrary SQL as inline text and returns what SqlHelper.ExecuteNonQuery reports.
		/// The caller owns both the statement and its parameters.
		/// </summary>
		public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
		{
            int iReturn = 0;
            #region 参数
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
            #endregion
            #region 执行数据库操作命令，处理异常
            try
            {
                iReturn = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception exp)
            {
                string exceptionMsg = string.Empty;
                exceptionMsg = "异常信息:" + exp.Message + ";SQL语句:" + cmdText;
                throw new DALException(exceptionMsg);
            }
            #endregion
            return iReturn;
		}

        /// <summary>
        /// Transactional form of the arbitrary command. Its effects become permanent only when the
        /// caller commits p_trans.
        /// </summary>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
		{
            int iReturn = 0;
            #region 参数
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
            #endregion
            #region 执行数据库操作命令，处理异常
            try
            {
                iReturn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception exp)
            {
                string exceptionMsg = string.Empty;
                exceptionMsg = "异常信息:" + exp.Message + ";SQL语句:" + cmdText;
                throw new DALException(exceptionMsg);
            }
            #endregion
            return iReturn;
		}

        /// <summary>
        /// Returns the raw object from SqlHelper.ExecuteScalar without converting it, so the caller
        /// has to check for null or DBNull and cast it.
        /// </summary>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
		{
            object iReturn = null;
            #region 参数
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
            #endregion
            #region 执行数据库操作命令，处理异常
            try
            {
                iReturn = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception exp)
            {
                string exceptionMsg = string.Empty;
                exceptionMsg = "异常信息:" + exp.Message + ";SQL语句:" + cmdText;
                throw new DALException(exceptionMsg);
            }
            #endregion
            return iReturn;
		}

		/// <summary>
		/// Transactional scalar query. It uses the same null-to-DBNull step and error wrapping as
		/// the other methods.
		/// </summary>
		public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
		{
            object iReturn = null;
            #region 参数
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
            #endregion
            #region 执行数据库操作命令，处理异常
            try
            {
                iReturn = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception exp)
            {
                string exceptionMsg = string.Empty;
                exceptionMsg = "异常信息:" + exp.Message + ";SQL语句:" + cmdText;
                throw new DALException(exceptionMsg);
            }
            #endregion
            return iReturn;
		}
        
		/// <summary>
		/// Reports whether at least one row matches strWhere by counting them. A null or empty
		/// strWhere counts the whole table, so it returns true whenever the table has any row.
		/// </summary>
		public bool IsExist(string strWhere, params SqlParameter[] parameters)
		{
            bool bReturn = false;
            int iReturn = 0;
            StringBuilder strSql = new StringBuilder();
            #region SQL
            strSql.Append(@"select count(1) from shop_onlineTemplate");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(@" where " + strWhere);
            }
            #endregion
            #region 参数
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
            #endregion
            #region 执行查询操作，处理异常
            try
            {
                // count(1) always returns one int value, so unboxing with (int) succeeds. A count
                // of 0 gives false and any positive count gives true.
                iReturn = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
                if (iReturn > 0)
                {
                    bReturn = true;
                }
                else
                {
                    bReturn = false;
                }
            }
            catch (Exception exp)
            {
                string exceptionMsg = string.Empty;
                exceptionMsg = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exceptionMsg);
            }
            #endregion
            return bReturn;
		}

        /// <summary>
        /// Existence check inside the caller's transaction. The table hint below makes it stronger
        /// than a plain count.
        /// </summary>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
		{
            bool bReturn = false;
            int iReturn = 0;
            StringBuilder strSql = new StringBuilder();
            #region SQL
            // TABLOCKX takes an exclusive lock on the whole table. Inside a transaction the lock
            // lasts until p_trans commits or rolls back, so other sessions that read or write
            // shop_onlineTemplate wait until then. That keeps a following insert from racing
            // another session that runs the same check.
            strSql.Append(@"select count(1) from shop_onlineTemplate WITH (TABLOCKX)");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(@" where " + strWhere);
            }
            #endregion
            #region 参数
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
            #endregion
            #region 执行查询操作，处理异常
            try
            {
                // The count, and the lock it takes, run on p_trans.Trans, so the check and any
                // later insert on the same transaction see one consistent state of the table.
                iReturn = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (iReturn > 0)
                {
                    bReturn = true;
                }
                else
                {
                    bReturn = false;
                }
            }
            catch (Exception exp)
            {
                string exceptionMsg = string.Empty;
                exceptionMsg = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(exceptionMsg);
            }
            #endregion
            return bReturn;
		}

        #endregion
    }
}
