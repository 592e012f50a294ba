/*
 * Maps rows of the shop_currencyList table, with its columns currencyID, currencyName and
 * currencySymbol, to CurrencyList entities and back, using parameterized ADO.NET commands run
 * through SqlHelper. Each write and query comes in two forms. One lets SqlHelper supply the
 * connection; the other runs on the SqlTransaction held by a caller's TransactionManager, so
 * several calls can share one commit or rollback. Every method first replaces null parameter
 * values with DBNull.Value, then executes, and turns any failure into a DALException whose message
 * holds the original exception text and the SQL. Query methods either read rows into entities
 * through FillEntity, which must only be given a reader that has rows, or fill a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Shop.Model;
using Shop.IDAL;
using Common.Utility;
using System.Data.SqlClient;
using System.Data;

namespace Shop.DAL
{
    /// <summary>
    /// shop_currencyList 数据访问类
    /// </summary>
    public class CurrencyListDAL : ICurrencyList
    {

        #region 增加方法
        #region ICurrencyList 成员

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="model">CurrencyList实体类</param>
        public int Insert(CurrencyList entity)
        {
            // iReturn holds the value returned by SqlHelper.ExecuteNonQuery, which this method
            // passes back unchanged; a failure throws instead of returning.
            int iReturn = 0;
            StringBuilder strSql = new StringBuilder();
            // The column list and the VALUES list must stay in the same order. Parameters are
            // matched by name, so their array order only matters for the index-based assignments
            // below.
            strSql.Append("insert into shop_currencyList(");
            strSql.Append("currencyID,currencyName,currencySymbol");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@currencyID,@currencyName,@currencySymbol)");
            // The ID is typed VarChar while name and symbol are NVarChar, so only name and symbol
            // are sent as Unicode text.
            SqlParameter[] parameters ={
					new SqlParameter("@currencyID", SqlDbType.VarChar),
					new SqlParameter("@currencyName", SqlDbType.NVarChar),
					new SqlParameter("@currencySymbol", SqlDbType.NVarChar)};

            // Indexes 0 to 2 here must follow the order in which the parameters were created
            // above; adding a column means changing both places.
            parameters[0].Value = entity.CurrencyID;
            parameters[1].Value = entity.CurrencyName;
            parameters[2].Value = entity.CurrencySymbol;


            // In ADO.NET a parameter whose Value is null counts as not supplied and the command
            // fails, while DBNull.Value sends SQL NULL; this loop makes a null property store NULL
            // in its column.
            foreach (SqlParameter para in parameters)
            {
                if (para.Value == null)
                {
                    para.Value = DBNull.Value;
                }
            }

            string strExp = string.Empty;

            // Any exception from the call, including a database error such as a duplicate key, is
            // replaced by a DALException carrying only its message text plus the SQL, so callers
            // catch DALException rather than SqlException.
            try
            {
                iReturn = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);

            }
            catch (Exception exp)
            {
                strExp = string.Empty;
                // The message joins the original exception text and the statement that failed;
                // parameter values are not included, only their @ names as they appear in the SQL.
                strExp = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExp);
            }

            return iReturn;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="model">CurrencyList实体类</param>
        public int Insert(List<CurrencyList> entityList)
        {
            // Counts the entities whose statement ran without throwing; the value returned by each
            // ExecuteNonQuery call is not used.
            int iReturn = 0;

            string strExp = string.Empty;
            StringBuilder strSql;
            SqlParameter[] parameters;

            // An empty list sends nothing and returns 0; a null list throws NullReferenceException
            // from the foreach itself, outside any try block, so it is not wrapped in
            // DALException.
            foreach (CurrencyList entity in entityList)
            {
                // A new StringBuilder and new parameters per entity keep each command's text and
                // values separate from the previous one.
                strSql = new StringBuilder();
                strSql.Append("insert into shop_currencyList(");
                strSql.Append("currencyID,currencyName,currencySymbol");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@currencyID,@currencyName,@currencySymbol)");
                parameters = new SqlParameter[]{
					new SqlParameter("@currencyID", SqlDbType.VarChar),
					new SqlParameter("@currencyName", SqlDbType.NVarChar),
					new SqlParameter("@currencySymbol", SqlDbType.NVarChar)};

                // Values come from the current entity; any null property becomes SQL NULL through
                // the loop below.
                parameters[0].Value = entity.CurrencyID;
                parameters[1].Value = entity.CurrencyName;
                parameters[2].Value = entity.CurrencySymbol;


                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                    {
                        para.Value = DBNull.Value;
                    }
                }

                // If the third of five inserts throws, the first two have already been executed by
                // separate calls and nothing here undoes them; the method throws without returning
                // its count, so the caller cannot learn how many were written from the return
                // value.
                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    // Incrementing only after the call returns means the result equals
                    // entityList.Count only when every insert succeeded.
                    iReturn = iReturn + 1;
                }
                catch (Exception exp)
                {
                    strExp = string.Empty;
                    strExp = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strExp);
                }

            }

            return iReturn;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="model">CurrencyList实体类</param>
        public int Insert(TransactionManager p_trans, CurrencyList entity)
        {
            // Same insert as the single-entity overload, but run on p_trans.Trans so it becomes
            // part of the caller's transaction and is committed or rolled back with it.
            int iReturn = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into shop_currencyList(");
            strSql.Append("currencyID,currencyName,currencySymbol");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@currencyID,@currencyName,@currencySymbol)");
            SqlParameter[] parameters ={
					new SqlParameter("@currencyID", SqlDbType.VarChar),
					new SqlParameter("@currencyName", SqlDbType.NVarChar),
					new SqlParameter("@currencySymbol", SqlDbType.NVarChar)};

            parameters[0].Value = entity.CurrencyID;
            parameters[1].Value = entity.CurrencyName;
            parameters[2].Value = entity.CurrencySymbol;


            foreach (SqlParameter para in parameters)
            {
                if (para.Value == null)
                {
                    para.Value = DBNull.Value;
                }
            }

            string strExp = string.Empty;

            try
            {
                // p_trans is dereferenced inside the try, so a null p_trans surfaces as a
                // DALException carrying a NullReferenceException message rather than as a bare
                // NullReferenceException.
                iReturn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);

            }
            catch (Exception exp)
            {
                strExp = string.Empty;
                strExp = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExp);
            }

            return iReturn;
        }

        /// <summary>
        /// 增加一组数据
        /// </summary>
        /// <param name="p_trans"></param>
        /// <param name="model"></param>
        public int Insert(TransactionManager p_trans, List<CurrencyList> entityList)
        {
            // Same per-entity loop as the list Insert without a transaction, but every statement
            // runs on p_trans.Trans.
            int iReturn = 0;

            string strExp = string.Empty;
            StringBuilder strSql;
            SqlParameter[] parameters;

            foreach (CurrencyList entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("insert into shop_currencyList(");
                strSql.Append("currencyID,currencyName,currencySymbol");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@currencyID,@currencyName,@currencySymbol)");
                parameters = new SqlParameter[]{
					new SqlParameter("@currencyID", SqlDbType.VarChar),
					new SqlParameter("@currencyName", SqlDbType.NVarChar),
					new SqlParameter("@currencySymbol", SqlDbType.NVarChar)};

                parameters[0].Value = entity.CurrencyID;
                parameters[1].Value = entity.CurrencyName;
                parameters[2].Value = entity.CurrencySymbol;

                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                    {
                        para.Value = DBNull.Value;
                    }
                }

                // When one entity fails, the inserts before it stay pending inside p_trans;
                // whether they are kept depends on the caller committing or rolling back after
                // catching the DALException.
                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    // For a list of 4 entities that all succeed the result is 4, whatever value
                    // each statement returned.
                    iReturn = iReturn + 1;
                }
                catch (Exception exp)
                {
                    strExp = string.Empty;
                    strExp = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strExp);
                }

            }

            return iReturn;
        }
        #endregion
        #endregion

        #region 修改方法
        #region ICurrencyList 成员

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model"></param>
        public int Update(CurrencyList entity)
        {
            // Only name and symbol are changed; currencyID is the key used to find the row and is
            // never written, so changing an ID takes a delete and an insert.
            int iReturn = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  shop_currencyList set ");
            strSql.Append("currencyName=@currencyName,");
            strSql.Append("currencySymbol=@currencySymbol");
            // If no row has the given ID, nothing changes and no exception is raised; SqlHelper's
            // ExecuteNonQuery result is returned so the caller can check it.
            strSql.Append(" where currencyID=@currencyID ");
            SqlParameter[] parameters ={  
					new SqlParameter("@currencyID", SqlDbType.VarChar),
					new SqlParameter("@currencyName", SqlDbType.NVarChar),
					new SqlParameter("@currencySymbol", SqlDbType.NVarChar)};

            // A null CurrencyID becomes DBNull below, and with SQL Server's default ANSI_NULLS
            // setting "currencyID = NULL" matches no row, so such an entity updates nothing.
            parameters[0].Value = entity.CurrencyID;
            parameters[1].Value = entity.CurrencyName;
            parameters[2].Value = entity.CurrencySymbol;


            foreach (SqlParameter para in parameters)
            {
                if (para.Value == null)
                {
                    para.Value = DBNull.Value;
                }
            }

            string strExp = string.Empty;

            try
            {
                // SqlHelper supplies the connection here, so this update is not tied to any other
                // call.
                iReturn = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);

            }
            catch (Exception exp)
            {
                strExp = string.Empty;
                strExp = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExp);
            }

            return iReturn;
        }


        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model"></param>
        public int Update(List<CurrencyList> entityList)
        {
            // Returns how many update statements ran without throwing, not how many rows changed:
            // for three entities where one ID is absent from the table the result is still 3.
            int iReturn = 0;
            string strExp = string.Empty;
            StringBuilder strSql;
            SqlParameter[] parameters;

            // Entities are updated in list order; if two entities share an ID, the later one's
            // name and symbol are what the row ends up holding.
            foreach (CurrencyList entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("update  shop_currencyList set ");
                strSql.Append("currencyName=@currencyName,");
                strSql.Append("currencySymbol=@currencySymbol");
                strSql.Append(" where currencyID=@currencyID ");
                // Parameters are recreated per entity so each command gets its own objects and
                // values.
                parameters = new SqlParameter[]{  
					new SqlParameter("@currencyID", SqlDbType.VarChar),
					new SqlParameter("@currencyName", SqlDbType.NVarChar),
					new SqlParameter("@currencySymbol", SqlDbType.NVarChar)};

                parameters[0].Value = entity.CurrencyID;
                parameters[1].Value = entity.CurrencyName;
                parameters[2].Value = entity.CurrencySymbol;

                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                    {
                        para.Value = DBNull.Value;
                    }
                }

                // A failure stops the loop at that entity; entities after it are not attempted and
                // earlier updates are not undone here.
                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iReturn = iReturn + 1;
                }
                catch (Exception exp)
                {
                    strExp = string.Empty;
                    strExp = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strExp);
                }

            }

            return iReturn;
        }


        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model"></param>
        public int Update(TransactionManager p_trans, CurrencyList entity)
        {
            // Transactional form of the single update; SQL Server holds the exclusive row lock
            // taken by the UPDATE until the caller ends p_trans.
            int iReturn = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  shop_currencyList set ");
            strSql.Append("currencyName=@currencyName,");
            strSql.Append("currencySymbol=@currencySymbol");
            strSql.Append(" where currencyID=@currencyID ");
            SqlParameter[] parameters ={  
					new SqlParameter("@currencyID", SqlDbType.VarChar),
					new SqlParameter("@currencyName", SqlDbType.NVarChar),
					new SqlParameter("@currencySymbol", SqlDbType.NVarChar)};

            parameters[0].Value = entity.CurrencyID;
            parameters[1].Value = entity.CurrencyName;
            parameters[2].Value = entity.CurrencySymbol;


            foreach (SqlParameter para in parameters)
            {
                if (para.Value == null)
                {
                    para.Value = DBNull.Value;
                }
            }

            string strExp = string.Empty;

            try
            {
                iReturn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);

            }
            catch (Exception exp)
            {
                strExp = string.Empty;
                strExp = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExp);
            }

            return iReturn;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model"></param>
        public int Update(TransactionManager p_trans, List<CurrencyList> entityList)
        {
            // Transactional list update; all statements share p_trans.Trans, so a caller that
            // rolls back after a DALException undoes the updates that ran before the failing one.
            int iReturn = 0;
            string strExp = string.Empty;
            StringBuilder strSql;
            SqlParameter[] parameters;

            foreach (CurrencyList entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("update  shop_currencyList set ");
                strSql.Append("currencyName=@currencyName,");
                strSql.Append("currencySymbol=@currencySymbol");
                strSql.Append(" where currencyID=@currencyID ");
                parameters = new SqlParameter[]{  
					new SqlParameter("@currencyID", SqlDbType.VarChar),
					new SqlParameter("@currencyName", SqlDbType.NVarChar),
					new SqlParameter("@currencySymbol", SqlDbType.NVarChar)};

                parameters[0].Value = entity.CurrencyID;
                parameters[1].Value = entity.CurrencyName;
                parameters[2].Value = entity.CurrencySymbol;

                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                    {
                        para.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iReturn = iReturn + 1;
                }
                catch (Exception exp)
                {
                    strExp = string.Empty;
                    strExp = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strExp);
                }

            }

            return iReturn;
        }

        #endregion
        #endregion

        #region 删除方法
        #region ICurrencyList 成员

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="Model"></param>
        public int Delete(CurrencyList entity)
        {
            // Deletes by the entity's CurrencyID only; the name and symbol held in the entity are
            // not compared.
            int iReturn = 0;
            StringBuilder strSql = new StringBuilder();
            // T-SQL accepts DELETE without FROM, so this removes rows from shop_currencyList that
            // satisfy the WHERE.
            strSql.Append("delete  shop_currencyList ");
            strSql.Append(" where currencyID= @currencyID ");
            // The two-argument SqlParameter constructor infers the SQL type from the value, so a
            // string ID is sent as NVarChar, unlike the VarChar declared in Insert and Update.
            SqlParameter[] parameters = { new SqlParameter("@currencyID", entity.CurrencyID) };

            // This only changes anything when CurrencyID is null, in which case the comparison
            // matches no row and nothing is deleted.
            foreach (SqlParameter para in parameters)
            {
                if (para.Value == null)
                {
                    para.Value = DBNull.Value;
                }
            }

            string strExp = string.Empty;

            try
            {
                // The result is SqlHelper's ExecuteNonQuery value; an ID absent from the table
                // raises no error.
                iReturn = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);

            }
            catch (Exception exp)
            {
                strExp = string.Empty;
                strExp = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExp);
            }

            return iReturn;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="p_strKey">关键字</param>
        public int Delete(string p_strKey)
        {
            // Same delete as the entity form, keyed directly by the ID string; an unknown ID
            // deletes nothing without error.
            int iReturn = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_currencyList ");
            strSql.Append(" where currencyID= @currencyID ");
            SqlParameter[] parameters = { new SqlParameter("@currencyID", p_strKey) };

            foreach (SqlParameter para in parameters)
            {
                if (para.Value == null)
                {
                    para.Value = DBNull.Value;
                }
            }

            string strExp = string.Empty;

            try
            {
                iReturn = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);

            }
            catch (Exception exp)
            {
                strExp = string.Empty;
                strExp = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExp);
            }

            return iReturn;
        }

        /// <summary>
        /// 按条件删除数据
        /// </summary>
        /// <param name="p_strWhere">过滤条件</param>
        /// <param name="parameters">SqlParameter数组参数</param>
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
        {
            // Deletes every row matching caller-written condition text, which is placed into the
            // SQL as written; values belong in named parameters, e.g. p_strWhere
            // "currencySymbol=@sym" with a SqlParameter named "@sym".
            int iReturn = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_currencyList ");
            // The condition follows the WHERE keyword directly, so callers write it without the
            // keyword.
            strSql.Append(" where " + p_strWhere);

            // params gives an empty array when callers pass no parameters, but an explicit null is
            // also possible, hence the null check before the loop.
            if (parameters != null)
            {
                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                    {
                        para.Value = DBNull.Value;
                    }
                }
            }

            string strExp = string.Empty;

            try
            {
                // parameters may be null or empty when p_strWhere holds no placeholders.
                iReturn = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);

            }
            catch (Exception exp)
            {
                strExp = string.Empty;
                strExp = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExp);
            }

            return iReturn;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="Model"></param>
        public int Delete(TransactionManager p_trans, CurrencyList entity)
        {
            // Transactional delete by entity ID; the row comes back if the caller rolls back
            // p_trans.
            int iReturn = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_currencyList ");
            strSql.Append(" where currencyID= @currencyID ");
            SqlParameter[] parameters = { new SqlParameter("@currencyID", entity.CurrencyID) };

            foreach (SqlParameter para in parameters)
            {
                if (para.Value == null)
                {
                    para.Value = DBNull.Value;
                }
            }

            string strExp = string.Empty;

            try
            {
                iReturn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);

            }
            catch (Exception exp)
            {
                strExp = string.Empty;
                strExp = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExp);
            }

            return iReturn;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="p_strKey">关键字</param>
        public int Delete(TransactionManager p_trans, string p_strKey)
        {
            // Transactional delete by key string, with the same result rules as Delete(string).
            int iReturn = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_currencyList ");
            strSql.Append(" where currencyID= @currencyID ");
            SqlParameter[] parameters = { new SqlParameter("@currencyID", p_strKey) };

            foreach (SqlParameter para in parameters)
            {
                if (para.Value == null)
                {
                    para.Value = DBNull.Value;
                }
            }

            string strExp = string.Empty;

            try
            {
                iReturn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);

            }
            catch (Exception exp)
            {
                strExp = string.Empty;
                strExp = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExp);
            }

            return iReturn;
        }

        /// <summary>
        /// 按条件删除数据
        /// </summary>
        /// <param name="strWhere">过滤条件</param>
        /// <param name="parameters">SqlParameter数组参数</param>
        public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
            // Transactional form of the conditional delete; condition text and parameters follow
            // the same rules as the non-transactional form.
            int iReturn = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_currencyList ");
            strSql.Append(" where " + p_strWhere);

            if (parameters != null)
            {
                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                    {
                        para.Value = DBNull.Value;
                    }
                }
            }

            string strExp = string.Empty;

            try
            {
                // Runs on p_trans.Trans; a null p_trans gives a DALException from inside the try.
                iReturn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);

            }
            catch (Exception exp)
            {
                strExp = string.Empty;
                strExp = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExp);
            }

            return iReturn;
        }

        /// <summary>
        /// Deletes each entity by its CurrencyID, one statement per entity, and returns how many
        /// statements completed; IDs absent from the table still count, so two entities with the
        /// same ID give 2 even though only one row is removed.
        /// </summary>
        public int Delete(List<CurrencyList> entityList)
        {
            int iReturn = 0;
            string strExp = string.Empty;
            StringBuilder strSql;
            SqlParameter[] parameters;

            foreach (CurrencyList entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("delete  shop_currencyList ");
                strSql.Append(" where currencyID= @currencyID ");
                parameters = new SqlParameter[]{
					new SqlParameter("@currencyID", entity.CurrencyID)};

                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                    {
                        para.Value = DBNull.Value;
                    }
                }

                // A failure throws at that entity; deletes issued for earlier entities are not
                // undone here.
                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iReturn = iReturn + 1;
                }
                catch (Exception exp)
                {
                    strExp = string.Empty;
                    strExp = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strExp);
                }
            }

            return iReturn;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="Model"></param>
        public int Delete(TransactionManager p_trans, List<CurrencyList> entityList)
        {
            // Transactional list delete; all statements run on p_trans.Trans, so the caller
            // decides after the loop, or after a DALException, whether the deletions stay.
            int iReturn = 0;
            string strExp = string.Empty;
            StringBuilder strSql;
            SqlParameter[] parameters;

            foreach (CurrencyList entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("delete  shop_currencyList ");
                strSql.Append(" where currencyID= @currencyID ");
                parameters = new SqlParameter[]{
					new SqlParameter("@currencyID", entity.CurrencyID)};

                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                    {
                        para.Value = DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iReturn = iReturn + 1;
                }
                catch (Exception exp)
                {
                    strExp = string.Empty;
                    strExp = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strExp);
                }
            }

            return iReturn;
        }

        /// <summary>
        /// 清空表数据
        /// </summary>
	    public int Clear()
	    {
		    // Removes every row of the table, with no condition and no parameters.
		    int    iReturn = 0;
		    StringBuilder strSql = new StringBuilder();

            strSql.Append("delete shop_currencyList ");

            try
            {
                // null is passed where other calls pass a parameter array, since the statement has
                // no placeholders.
                iReturn = SqlHelper.ExecuteNonQuery(strSql.ToString(), null);
            }
            catch (Exception exp)
            {
                string strExp = string.Empty;
                strExp = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExp);
            }

            return iReturn;
	    }

        /// <summary>
        /// 清空表数据
        /// </summary>
	    public int Clear(TransactionManager p_trans)
	    {
		    // Same full-table delete, run on p_trans.Trans so that rolling back restores the rows.
		    int    iReturn = 0;
		    StringBuilder strSql = new StringBuilder();

            strSql.Append("delete shop_currencyList ");

            try
            {
                iReturn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,strSql.ToString(), null);
            }
            catch (Exception exp)
            {
                string strExp = string.Empty;
                strExp = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExp);
            }

            return iReturn;
	    }
        #endregion
        #endregion

        #region 查询方法
        #region ICurrencyList 成员

        /// <summary>
        /// 填充对象列表
        /// </summary>
        public void FillEntity(CurrencyList entity, SqlDataReader rd)
        {
            // Fills one entity from the first row of the reader. Callers must check HasRows first,
            // because Read returns false on an empty result and the GetString calls would then
            // throw. Only that one row is consumed, even if more were returned.
            rd.Read();
            // Ordinals 0, 1 and 2 assume the SELECT lists currencyID, currencyName and
            // currencySymbol in that order. A NULL column becomes an empty string and other values
            // are trimmed, so a stored "USD  " comes back as "USD"; GetString also requires a
            // character column.
            entity.CurrencyID = rd[0] == DBNull.Value ? "" : rd.GetString(0).Trim();
            entity.CurrencyName = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
            entity.CurrencySymbol = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
        }

        /// <summary>
        /// 填充对象列表
        /// </summary>
        public void FillEntity(List<CurrencyList> entityList, SqlDataReader rd)
        {
            // Appends one new entity per remaining row and leaves entries already in entityList in
            // place, so callers wanting only this query's rows pass an empty list.
            while (rd.Read())
            {
                // A new object per row, so list entries never share state.
                CurrencyList entity = new CurrencyList();
                entity.CurrencyID = rd[0] == DBNull.Value ? "" : rd.GetString(0).Trim();
                entity.CurrencyName = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
                entity.CurrencySymbol = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
                entityList.Add(entity);
            }

        }

        /// <summary>
        /// 查找一条数据
        /// </summary>
        /// <param name="Model"></param>
        public void Find(CurrencyList entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Fills the caller's entity from the first matching row. With no condition or several
            // matches, which row comes first is up to the database, since no ORDER BY is added.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();

            strSql.Append("select currencyID,currencyName,currencySymbol");
            strSql.Append(" from shop_currencyList");

            // An empty string skips the WHERE clause, selecting the whole table.
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }

            if (parameters != null)
            {
                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                    {
                        para.Value = DBNull.Value;
                    }
                }
            }

            string strExp = string.Empty;

            try
            {
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);

                // When no row matches, FillEntity is not called, so the object the caller passed
                // in keeps the values it had on entry.
                if (rd == null || rd.HasRows == false)
                {
                    entity = null;
                }
                else
                {
                    // The reader still sits before its first row here; FillEntity's own Read moves
                    // it onto that row.
                    FillEntity(entity, rd);
                }
            }
            catch (Exception exp)
            {
                entity = null;
                strExp = string.Empty;
                strExp = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExp);
            }
            finally
            {
                if (rd != null)
                {
                    // Close runs after success, after no rows and after an exception, so the
                    // reader never outlives the call.
                    rd.Close();
                }
            }
        }

        /// <summary>
        /// 查找数据
        /// </summary>
        /// <param name="p_strWhere">过滤条件</param>
        /// <param name="p_strOrderBy">排序条件</param>
        /// <param name="parameters">SqlParameter数组参数</param>
        public void Find(List<CurrencyList> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Appends every matching row to the caller's list in the order set by p_strOrderBy,
            // for example "currencyName asc"; both strings go into the SQL after WHERE and ORDER
            // BY as written.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();

            strSql.Append("select currencyID,currencyName,currencySymbol");
            strSql.Append(" from shop_currencyList");

            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }

            // An empty order string leaves row order to the database.
            if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }

            if (parameters != null)
            {
                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                    {
                        para.Value = DBNull.Value;
                    }
                }
            }

            string strExp = string.Empty;

            try
            {
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);

                // With no matching rows nothing is added, so the caller's list keeps its previous
                // contents, empty if it was empty.
                if (rd == null || rd.HasRows == false)
                {
                    entityList = null;
                }
                else
                {
                    // FillEntity keeps reading until the reader is exhausted, so all matching rows
                    // are added, not just one.
                    FillEntity(entityList, rd);
                }
            }
            catch (Exception exp)
            {
                strExp = string.Empty;
                strExp = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExp);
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
        /// 查找一条数据
        /// </summary>
        /// <param name="Model"></param>
        public void Find(TransactionManager p_trans, CurrencyList entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Transactional single-row lookup; the reader runs on p_trans.Trans, so it sees rows
            // this transaction has inserted or changed but not yet committed.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();

            strSql.Append("select currencyID,currencyName,currencySymbol");
            strSql.Append(" from shop_currencyList");

            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }

            if (parameters != null)
            {
                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                    {
                        para.Value = DBNull.Value;
                    }
                }
            }

            string strExp = string.Empty;

            try
            {
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);

                if (rd == null || rd.HasRows == false)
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
                strExp = string.Empty;
                strExp = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExp);
            }
            finally
            {
                if (rd != null)
                {
                    // Closing here matters for the transaction: without MARS a connection cannot
                    // run another command while a data reader is open on it, so later calls with
                    // p_trans would fail if the reader stayed open.
                    rd.Close();
                }
            }
        }

        /// <summary>
        /// 查找数据
        /// </summary>
        /// <param name="p_strWhere">过滤条件</param>
        /// <param name="p_strOrderBy">排序条件</param>
        /// <param name="parameters">SqlParameter数组参数</param>
        public void Find(TransactionManager p_trans, List<CurrencyList> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Transactional list lookup; appends matching rows to entityList the same way as the
            // non-transactional form, reading through p_trans.Trans.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();

            strSql.Append("select currencyID,currencyName,currencySymbol");
            strSql.Append(" from shop_currencyList");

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
                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                    {
                        para.Value = DBNull.Value;
                    }
                }
            }

            string strExp = string.Empty;

            try
            {
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);

                if (rd == null || rd.HasRows == false)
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
                strExp = string.Empty;
                strExp = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExp);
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
        /// 按条件查询数据，返回dataTable
        /// </summary>
        /// <param name="p_strWhere">过滤条件</param>
        /// <param name="p_strOrderBy">排序条件</param>
        /// <param name="parameters">SqlParameter数组参数</param>
        /// <returns>DataTable</returns>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Unlike Find, both null and empty where and order strings are skipped here, so either
            // one means no clause.
            string p_strSQL = string.Empty;

            p_strSQL = "select currencyID,currencyName,currencySymbol from shop_currencyList";

            if (p_strWhere != null && p_strWhere != "")
            {
                p_strSQL = p_strSQL + " where " + p_strWhere;
            }

            if (p_strOrderBy != null && p_strOrderBy != "")
            {
                p_strSQL = p_strSQL + " order by " + p_strOrderBy;
            }

            if (parameters != null)
            {
                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                    {
                        para.Value = DBNull.Value;
                    }
                }
            }

            string strExp = string.Empty;

            try
            {
                // Rows are loaded into the DataTable the caller passes in, whose columns come from
                // the three selected columns.
                SqlHelper.FillDataTable(p_strSQL, p_dt, parameters);
            }
            catch (Exception exp)
            {
                strExp = string.Empty;
                // The message carries the SQL built above, including any caller condition and
                // ordering text.
                strExp = "异常信息:" + exp.Message + ";SQL语句:" + p_strSQL.ToString();
                throw new DALException(strExp);
            }
        }

        /// <summary>
        /// 按条件查询数据（存储过程）
        /// </summary>
        /// <param name="p_strTableName">数据表名称</param>
        /// <param name="p_strFields">返回字段列表(字段名用逗号隔开。不写则默认用'*'代替)</param>
        /// <param name="p_strKey">记录id或主健名称(不支持联合主健)</param>
        /// <param name="p_strWhere">过滤条件(注意:不用写where关键字。")</param>
        /// <param name="p_iCurrentPage">当前页码</param>
        /// <param name="p_iPageSize">页面大小</param>
        /// <param name="p_dt">用于填充查询后数据</param>
        /// <param name="p_iTotalRows">返回记录总数</param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage,
 int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // Passes every argument through to SqlHelper.FillPageDataTable, so table name, field
            // list and key are chosen by the caller and not tied to shop_currencyList; page rows
            // land in p_dt and the total count in p_iTotalRows.
            try
            {
                SqlHelper.FillPageDataTable(p_strTableName,
                                               p_strFields,
                                               p_strKey,
                                               p_strWhere,
                                               p_iCurrentPage,
                                               p_iPageSize,
                                               p_dt,
                                               out p_iTotalRows);
            }
            catch (Exception exp)
            {
                p_iTotalRows = 0;
                string strExp = string.Empty;
                // No SQL text is built in this method, so the message carries only the original
                // exception message.
                strExp = "异常信息：" + exp.Message;
                throw new DALException(strExp);
            }
        }

        /// <summary>
        /// 按参数查询数据分页
        /// </summary>
        /// <param name="p_strWhere">过滤条件</param>
        /// <param name="p_iPageSize">页面大小</param>
        /// <param name="p_iCurPage">当前页码</param>
        /// <param name="p_iTotalRows">返回记录总数</param>
        /// <param name="p_strOrder">排序条件</param>
        /// <returns>DataTable</returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            // Fetches one page with its own SELECT and gets the total matching count from a second
            // COUNT query that shares the same condition.
            string pSQLString = string.Empty;
            string statSQL = string.Empty;
            int beginRow = 0;
            DataTable rdt = new DataTable();

            // Number of rows skipped before the page starts: page 3 with 20 rows per page gives (3
            // - 1) * 20 = 40, so the page holds rows 41 to 60; page 1 gives 0.
            beginRow = (p_iCurPage - 1) * p_iPageSize;

            pSQLString = "select currencyID,currencyName,currencySymbol";
            pSQLString = pSQLString + " from shop_currencyList";

            // The count query takes the same WHERE but no ORDER BY, since ordering does not change
            // a count.
            statSQL = "select count(1) ";
            statSQL = statSQL + " from shop_currencyList ";

            // The same condition text goes into both queries so the total matches the rows being
            // paged.
            if (p_strWhere != "" && p_strWhere != null)
            {
                pSQLString = pSQLString + " where " + p_strWhere;
                statSQL = statSQL + " where " + p_strWhere;
            }

            if (p_strOrder != "" && p_strOrder != null)
            {
                pSQLString = pSQLString + " order by " + p_strOrder;
            }

            // No parameters are passed to either query, so p_strWhere must be complete SQL with no
            // @ placeholders.
            SqlParameter[] procParam = null;

            try
            {
                // Which rows fall on a page depends on p_strOrder; without it the row order, and
                // so how pages split, is up to the database.
                rdt = SqlHelper.FillPageDataTable(pSQLString, beginRow,
                                               p_iPageSize, procParam);
            }
            catch (Exception exp)
            {
                rdt = null;
                string strExp = string.Empty;
                strExp = "异常信息:" + exp.Message + ";SQL语句:" + pSQLString.ToString();
                throw new DALException(strExp);
            }

            // The count runs after the page is fetched and outside the try, so an error here
            // reaches the caller unwrapped. A null scalar becomes 0 through ??, and the cast
            // relies on COUNT returning an int.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(statSQL) ?? 0);

            // rdt holds only the page's rows, at most p_iPageSize of them, while the total across
            // all pages is in p_iTotalRows.
            return rdt;
        }


        /// <summary>
        /// 填充Datatable
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Runs any caller-written query, not limited to shop_currencyList, and returns a new
            // DataTable holding its result.
            DataTable rdt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                    {
                        para.Value = DBNull.Value;
                    }
                }
            }

            string strExp = string.Empty;

            try
            {
                // The result is loaded into rdt, which is never reassigned, so a query with no
                // rows yields an empty table rather than null.
                SqlHelper.FillDataTable(p_strSql, rdt, parameters);
            }
            catch (Exception exp)
            {
                strExp = string.Empty;
                strExp = "异常信息:" + exp.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strExp);
            }

            return rdt;
        }

        /// <summary>
        /// 填充Datatable
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            // Transactional form; the query reads through p_trans.Trans, so it sees that
            // transaction's own uncommitted changes.
            DataTable rdt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                    {
                        para.Value = DBNull.Value;
                    }
                }
            }

            string strExp = string.Empty;

            try
            {
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, rdt, parameters);
            }
            catch (Exception exp)
            {
                strExp = string.Empty;
                strExp = "异常信息:" + exp.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strExp);
            }

            return rdt;
        }

        /// <summary>
        /// 运行SQL
        /// </summary>
        /// <param name="cmdText"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // Runs any caller-written statement and returns SqlHelper's result; nothing ties it to
            // this table.
            int iReturn = 0;
            if (parameters != null)
            {
                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                    {
                        para.Value = DBNull.Value;
                    }
                }
            }

            string strExp = string.Empty;

            try
            {
                // The result is passed back unchanged, and errors become a DALException with
                // cmdText in the message.
                iReturn = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception exp)
            {
                strExp = string.Empty;
                strExp = "异常信息:" + exp.Message + ";SQL语句:" + cmdText;
                throw new DALException(strExp);
            }

            return iReturn;
        }

        /// <summary>
        /// Transactional form of ExecuteNonQuery; the statement joins p_trans.Trans, and a null
        /// p_trans is reported as a DALException.
        /// </summary>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            int iReturn = 0;
            if (parameters != null)
            {
                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                    {
                        para.Value = DBNull.Value;
                    }
                }
            }

            string strExp = string.Empty;

            try
            {
                iReturn = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception exp)
            {
                strExp = string.Empty;
                strExp = "异常信息:" + exp.Message + ";SQL语句:" + cmdText;
                throw new DALException(strExp);
            }

            return iReturn;
        }

        /// <summary>
        /// Returns the first column of the first row as SqlHelper reports it, typed object, leaving
        /// any cast to the caller.
        /// </summary>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            object iReturn = null;
            if (parameters != null)
            {
                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                    {
                        para.Value = DBNull.Value;
                    }
                }
            }

            string strExp = string.Empty;

            try
            {
                iReturn = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception exp)
            {
                strExp = string.Empty;
                strExp = "异常信息:" + exp.Message + ";SQL语句:" + cmdText;
                throw new DALException(strExp);
            }

            return iReturn;
        }

        /// <summary>
        /// Transactional form of ExecuteScalar, run on p_trans.Trans.
        /// </summary>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            object iReturn = null;
            if (parameters != null)
            {
                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                    {
                        para.Value = DBNull.Value;
                    }
                }
            }

            string strExp = string.Empty;

            try
            {
                iReturn = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception exp)
            {
                strExp = string.Empty;
                strExp = "异常信息:" + exp.Message + ";SQL语句:" + cmdText;
                throw new DALException(strExp);
            }

            return iReturn;
        }


        /// <summary>
        /// 判断是否存在该记录
        /// </summary>
        /// <param name="strWhere">过滤条件</param>
        /// <param name="parameters">SqlParameter数组参数</param>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            // Answers whether any row matches by counting: a count of 1 or 3 both give true, and 0
            // gives false.
            bool isReturn = false;
            int iReturn = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from shop_currencyList");
            // A null or empty condition counts the whole table, so the answer is then whether the
            // table has any rows at all.
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }

            if (parameters != null)
            {
                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                    {
                        para.Value = DBNull.Value;
                    }
                }
            }

            string strExp = string.Empty;

            try
            {
                // SQL Server's COUNT returns int, so the boxed result unboxes to int directly.
                iReturn = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
                if (iReturn > 0)
                {
                    isReturn = true;
                }
                else
                {
                    isReturn = false;
                }
            }
            catch (Exception exp)
            {
                strExp = string.Empty;
                strExp = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExp);
            }

            return isReturn;
        }

        /// <summary>
        /// 判断是否存在该记录
        /// </summary>
        /// <param name="strWhere">过滤条件</param>
        /// <param name="parameters">SqlParameter数组参数</param>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            bool isReturn = false;
            int iReturn = 0;
            StringBuilder strSql = new StringBuilder();
            // WITH (TABLOCKX) takes an exclusive lock on the whole table, held until p_trans ends,
            // so no other transaction can read or change shop_currencyList in between. A later
            // write in the same transaction therefore acts on the state this count saw, while
            // every other user of the table waits.
            strSql.Append("select count(1) from shop_currencyList WITH (TABLOCKX)");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }

            if (parameters != null)
            {
                foreach (SqlParameter para in parameters)
                {
                    if (para.Value == null)
                    {
                        para.Value = DBNull.Value;
                    }
                }
            }

            string strExp = string.Empty;

            try
            {
                // Run on p_trans.Trans, so the table lock from the hint belongs to the caller's
                // transaction and is released when it commits or rolls back.
                iReturn = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (iReturn > 0)
                {
                    isReturn = true;
                }
                else
                {
                    isReturn = false;
                }
            }
            catch (Exception exp)
            {
                strExp = string.Empty;
                strExp = "异常信息:" + exp.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExp);
            }

            return isReturn;
        }
        #endregion
        #endregion
    }
}
