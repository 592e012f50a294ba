/*
 * Reads and writes the shop_emailTemplate table, whose rows hold a template name, a title and a
 * body, and maps them to and from EmailTemplate objects and DataTables. Most methods follow one
 * path: build SQL text, replace null parameter values with DBNull, hand the statement to
 * SqlHelper, and rewrap any exception as a DALException that carries the message and the SQL text.
 * Most operations come in pairs: one runs through SqlHelper without a transaction, the other takes
 * a TransactionManager and passes its Trans so the caller decides on commit or rollback. Rows are
 * keyed by emailTemplateName, and the readers depend on selects listing name, title and content in
 * that order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;

using System.Text;
using Shop.Model;
using Common.Utility;
using Shop.IDAL;
//----------------------------------------------------------------
namespace Shop.DAL
{
    /// <summary>
    /// 数据访问类:EmailTemplateDAL
    /// </summary>
    public class EmailTemplateDAL : IEmailTemplate
    {
        #region  成员方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(Shop.Model.EmailTemplate entity)
        {
            // Holds the affected-row count that SqlHelper reports; a successful single-row insert
            // normally gives 1, and the value is returned unchanged.
            int RetVal = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into shop_emailTemplate(");
            strSql.Append("emailTemplateName,emailTitle,emailContent");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@emailTemplateName,@emailTitle,@emailContent)");
            // The name is sent as Char, the title as NVarChar and the body as NText; no sizes are
            // set, so ADO.NET sizes each parameter from the value assigned below. The array order
            // must match the parameters[0..2] assignments that follow.
            SqlParameter[] parameters = {
					new SqlParameter("@emailTemplateName", SqlDbType.Char),
					new SqlParameter("@emailTitle", SqlDbType.NVarChar),
					new SqlParameter("@emailContent", SqlDbType.NText)};            
            parameters[0].Value = entity.EmailTemplateName;
            parameters[1].Value = entity.EmailTitle;
            parameters[2].Value = entity.EmailContent;

            // A SqlParameter whose Value is null counts as not supplied and makes the command
            // fail, while DBNull.Value sends SQL NULL, so a null title, for example, is stored as
            // NULL rather than rejected.
            foreach (SqlParameter pram in parameters)
            {
                if (pram.Value == null)
                {
                    pram.Value = DBNull.Value;
                }
            }
            try
            {
                // This overload passes no transaction, so the insert runs on whatever connection
                // SqlHelper opens for it and is not tied to other calls.
                RetVal = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                // The thrown DALException keeps only the original message and the SQL text; the
                // statement text is included so the failing command can be seen in logs without
                // the parameter values.
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
            return RetVal;
        }

        /// <summary>
        /// 一次增加多条记录
        /// </summary>
        public int Insert(List<Shop.Model.EmailTemplate> entityList)
        {
            // Counts the entities whose insert finished without throwing, not rows reported by the
            // database; an empty list returns 0 without touching the database.
            int RetVal = 0;

            // The SQL and a fresh parameter array are built for each entity, because SqlParameter
            // objects are attached to a command when run and are not shared between iterations
            // here. The first failure throws out of the loop, and earlier inserts are not undone
            // by this method.
            foreach (Shop.Model.EmailTemplate entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_emailTemplate(");
                strSql.Append("emailTemplateName,emailTitle,emailContent");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@emailTemplateName,@emailTitle,@emailContent)");
                SqlParameter[] parameters = {
					new SqlParameter("@emailTemplateName", SqlDbType.Char),
					new SqlParameter("@emailTitle", SqlDbType.NVarChar),
					new SqlParameter("@emailContent", SqlDbType.NText)};
                parameters[0].Value = entity.EmailTemplateName;
                parameters[1].Value = entity.EmailTitle;
                parameters[2].Value = entity.EmailContent;

                foreach (SqlParameter pram in parameters)
                {
                    if (pram.Value == null)
                    {
                        pram.Value = DBNull.Value;
                    }
                }
                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    // Incremented only after ExecuteNonQuery returns, so with three entities where
                    // the second fails, the method throws instead of returning and the count is
                    // lost.
                    RetVal++;
                }
                catch (Exception ex)
                {
                    string errorMsg = string.Empty;
                    errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(errorMsg);
                }
            }
            return RetVal;
        }

        /// <summary>
        /// Same insert as the single-entity overload, but executed through p_trans.Trans with
        /// CommandType.Text so it is part of the caller's transaction.
        /// </summary>
        public int Insert(TransactionManager p_trans, Shop.Model.EmailTemplate entity)
        {
            int RetVal = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into shop_emailTemplate(");
            strSql.Append("emailTemplateName,emailTitle,emailContent");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@emailTemplateName,@emailTitle,@emailContent)");
            SqlParameter[] parameters = {
					new SqlParameter("@emailTemplateName", SqlDbType.Char),
					new SqlParameter("@emailTitle", SqlDbType.NVarChar),
					new SqlParameter("@emailContent", SqlDbType.NText)};            
            parameters[0].Value = entity.EmailTemplateName;
            parameters[1].Value = entity.EmailTitle;
            parameters[2].Value = entity.EmailContent;

            foreach (SqlParameter pram in parameters)
            {
                if (pram.Value == null)
                {
                    pram.Value = DBNull.Value;
                }
            }
            try
            {
                // The transaction is taken from p_trans on each call; p_trans must already hold an
                // open transaction when this runs.
                RetVal = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
            return RetVal;
        }

        /// <summary>
        /// 一次增加多条记录
        /// </summary>
        public int Insert(TransactionManager p_trans, List<Shop.Model.EmailTemplate> entityList)
        {
            // Each successful insert adds one; the returned value equals entityList.Count when
            // nothing throws.
            int RetVal = 0;

            // All inserts share p_trans, so if the caller rolls back after a DALException, the
            // inserts made before the failing entity are removed too.
            foreach (Shop.Model.EmailTemplate entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_emailTemplate(");
                strSql.Append("emailTemplateName,emailTitle,emailContent");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@emailTemplateName,@emailTitle,@emailContent)");
                SqlParameter[] parameters = {
					new SqlParameter("@emailTemplateName", SqlDbType.Char),
					new SqlParameter("@emailTitle", SqlDbType.NVarChar),
					new SqlParameter("@emailContent", SqlDbType.NText)};
                parameters[0].Value = entity.EmailTemplateName;
                parameters[1].Value = entity.EmailTitle;
                parameters[2].Value = entity.EmailContent;

                foreach (SqlParameter pram in parameters)
                {
                    if (pram.Value == null)
                    {
                        pram.Value = DBNull.Value;
                    }
                }
                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    RetVal++;
                }
                catch (Exception ex)
                {
                    string errorMsg = string.Empty;
                    errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(errorMsg);
                }
            }
            return RetVal;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Shop.Model.EmailTemplate entity)
        {
            // Receives the number of rows matched by the where clause: 1 when a template with that
            // name exists, 0 when none does, with no exception for the 0 case.
            int RetVal = 0;

            StringBuilder strSql = new StringBuilder();
            // Only title and content are written; emailTemplateName appears solely in the where
            // clause, so this method cannot rename a template.
            strSql.Append("update  shop_emailTemplate set ");
            strSql.Append("emailTitle=@emailTitle,");
            strSql.Append("emailContent=@emailContent");
            strSql.Append(" where emailTemplateName=@emailTemplateName ");
            SqlParameter[] parameters = {
					new SqlParameter("@emailTemplateName", SqlDbType.Char),
					new SqlParameter("@emailTitle", SqlDbType.NVarChar),
					new SqlParameter("@emailContent", SqlDbType.NText)};            
            // parameters[0] is the key used in the where clause, even though it is listed first
            // while the set clause uses the other two.
            parameters[0].Value = entity.EmailTemplateName;
            parameters[1].Value = entity.EmailTitle;
            parameters[2].Value = entity.EmailContent;

            foreach (SqlParameter pram in parameters)
            {
                if (pram.Value == null)
                {
                    pram.Value = DBNull.Value;
                }
            }
            try
            {
                RetVal = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
            return RetVal;
        }

        /// <summary>
        /// 一次更新多条记录
        /// </summary>
        public int Update(List<Shop.Model.EmailTemplate> entityList)
        {
            int RetVal = 0;
            // Returns how many update statements ran, not how many rows changed: an entity whose
            // name matches nothing still adds one.
            foreach (Shop.Model.EmailTemplate entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_emailTemplate set ");
                strSql.Append("emailTitle=@emailTitle,");
                strSql.Append("emailContent=@emailContent");
                strSql.Append(" where emailTemplateName=@emailTemplateName ");
                SqlParameter[] parameters = {
					new SqlParameter("@emailTemplateName", SqlDbType.Char),
					new SqlParameter("@emailTitle", SqlDbType.NVarChar),
					new SqlParameter("@emailContent", SqlDbType.NText)};
                parameters[0].Value = entity.EmailTemplateName;
                parameters[1].Value = entity.EmailTitle;
                parameters[2].Value = entity.EmailContent;

                foreach (SqlParameter pram in parameters)
                {
                    if (pram.Value == null)
                    {
                        pram.Value = DBNull.Value;
                    }
                }
                // A failure on any entity stops the loop and throws; updates already executed for
                // earlier entities stay as they are unless a surrounding transaction is rolled
                // back.
                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    RetVal++;
                }
                catch (Exception ex)
                {
                    string errorMsg = string.Empty;
                    errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(errorMsg);
                }
            }
            return RetVal;
        }

        /// <summary>
        /// Transactional form of the single update; the returned count comes from the statement run
        /// on p_trans.Trans.
        /// </summary>
        public int Update(TransactionManager p_trans, Shop.Model.EmailTemplate entity)
        {
            int RetVal = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  shop_emailTemplate set ");
            strSql.Append("emailTitle=@emailTitle,");
            strSql.Append("emailContent=@emailContent");
            strSql.Append(" where emailTemplateName=@emailTemplateName ");
            SqlParameter[] parameters = {
					new SqlParameter("@emailTemplateName", SqlDbType.Char),
					new SqlParameter("@emailTitle", SqlDbType.NVarChar),
					new SqlParameter("@emailContent", SqlDbType.NText)};            
            parameters[0].Value = entity.EmailTemplateName;
            parameters[1].Value = entity.EmailTitle;
            parameters[2].Value = entity.EmailContent;

            foreach (SqlParameter pram in parameters)
            {
                if (pram.Value == null)
                {
                    pram.Value = DBNull.Value;
                }
            }
            try
            {
                RetVal = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
            return RetVal;
        }

        /// <summary>
        /// 一次更新多条记录
        /// </summary>
        public int Update(TransactionManager p_trans, List<Shop.Model.EmailTemplate> entityList)
        {
            // Each entity's update runs on the same p_trans.Trans, so the whole list can be
            // committed or rolled back together by the caller.
            int RetVal = 0;
            foreach (Shop.Model.EmailTemplate entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_emailTemplate set ");
                strSql.Append("emailTitle=@emailTitle,");
                strSql.Append("emailContent=@emailContent");
                strSql.Append(" where emailTemplateName=@emailTemplateName ");
                SqlParameter[] parameters = {
					new SqlParameter("@emailTemplateName", SqlDbType.Char),
					new SqlParameter("@emailTitle", SqlDbType.NVarChar),
					new SqlParameter("@emailContent", SqlDbType.NText)};
                parameters[0].Value = entity.EmailTemplateName;
                parameters[1].Value = entity.EmailTitle;
                parameters[2].Value = entity.EmailContent;

                foreach (SqlParameter pram in parameters)
                {
                    if (pram.Value == null)
                    {
                        pram.Value = DBNull.Value;
                    }
                }
                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    RetVal++;
                }
                catch (Exception ex)
                {
                    string errorMsg = string.Empty;
                    errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(errorMsg);
                }
            }
            return RetVal;
        }


        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(Shop.Model.EmailTemplate entity)
        {
            // Deletes by the entity's name only; title and content are ignored.
            int RetVal = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_emailTemplate ");
            strSql.Append(" where emailTemplateName= @emailTemplateName ");
            // The two-argument SqlParameter constructor infers the SQL type from the value, here a
            // string, instead of the Char type used by insert and update.
            SqlParameter[] parameters = {
					new SqlParameter("@emailTemplateName", entity.EmailTemplateName)			};

            // If EmailTemplateName is null it becomes DBNull, and under SQL Server's default
            // ANSI_NULLS setting "= NULL" matches no row, so the method returns 0.
            foreach (SqlParameter pram in parameters)
            {
                if (pram.Value == null)
                {
                    pram.Value = DBNull.Value;
                }
            }
            try
            {
                RetVal = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
            return RetVal;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string p_strKey)
        {
            // Same delete keyed by a plain string; p_strKey is compared to emailTemplateName, and
            // 0 is returned when no row has that name.
            int RetVal = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_emailTemplate ");
            strSql.Append(" where emailTemplateName= @emailTemplateName ");
            SqlParameter[] parameters = {
					new SqlParameter("@emailTemplateName", p_strKey)			};

            foreach (SqlParameter pram in parameters)
            {
                if (pram.Value == null)
                {
                    pram.Value = DBNull.Value;
                }
            }
            try
            {
                RetVal = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
            return RetVal;
        }
        /// <summary>
        /// 删除一条/多条数据
        /// </summary>
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
        {
            // Returns the number of rows the filtered delete removed, which can be more than one.
            int RetVal = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_emailTemplate ");
            // p_strWhere is placed verbatim after " where ", so it must be a complete predicate,
            // and each @name it contains has to be supplied in parameters.
            strSql.Append(" where " + p_strWhere);

            // The params array can still be null when a caller passes null explicitly, so it is
            // checked before the DBNull loop.
            if (parameters != null)
            {
                foreach (SqlParameter pram in parameters)
                {
                    if (pram.Value == null)
                    {
                        pram.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                RetVal = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
            return RetVal;
        }
        /// <summary>
        /// Transactional delete by entity; only EmailTemplateName is used to find the row.
        /// </summary>
        public int Delete(TransactionManager p_trans, Shop.Model.EmailTemplate entity)
        {
            int RetVal = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_emailTemplate ");
            strSql.Append(" where emailTemplateName= @emailTemplateName ");
            SqlParameter[] parameters = {
					new SqlParameter("@emailTemplateName", entity.EmailTemplateName)			};

            foreach (SqlParameter pram in parameters)
            {
                if (pram.Value == null)
                {
                    pram.Value = DBNull.Value;
                }
            }
            try
            {
                RetVal = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
            return RetVal;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(TransactionManager p_trans, string p_strKey)
        {
            // Transactional delete by key string; behaves like the non-transactional version but
            // joins p_trans.
            int RetVal = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_emailTemplate ");
            strSql.Append(" where emailTemplateName= @emailTemplateName ");
            SqlParameter[] parameters = {
					new SqlParameter("@emailTemplateName", p_strKey)			};

            foreach (SqlParameter pram in parameters)
            {
                if (pram.Value == null)
                {
                    pram.Value = DBNull.Value;
                }
            }
            try
            {
                RetVal = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
            return RetVal;
        }
        /// <summary>
        /// 删除一条/多条数据
        /// </summary>
        public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
            // Transactional filtered delete; the same verbatim where rule applies, and the removed
            // rows stay pending until the caller commits p_trans.
            int RetVal = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_emailTemplate ");
            strSql.Append(" where " + p_strWhere);

            if (parameters != null)
            {
                foreach (SqlParameter pram in parameters)
                {
                    if (pram.Value == null)
                    {
                        pram.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                RetVal = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
            return RetVal;
        }

        /// <summary>
        /// 一次删除多条记录
        /// </summary>
        public int Delete(List<Shop.Model.EmailTemplate> entityList)
        {
            // Counts delete statements that ran, so an entity whose name is not in the table still
            // adds one to the result.
            int RetVal = 0;
            foreach (Shop.Model.EmailTemplate entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_emailTemplate ");
                strSql.Append(" where emailTemplateName= @emailTemplateName ");
                SqlParameter[] parameters = {
					new SqlParameter("@emailTemplateName", entity.EmailTemplateName)							};

                foreach (SqlParameter pram in parameters)
                {
                    if (pram.Value == null)
                    {
                        pram.Value = DBNull.Value;
                    }
                }
                // One delete per entity, each with its own parameter array; a failure throws
                // immediately and leaves the earlier deletes in place.
                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    RetVal++;
                }
                catch (Exception ex)
                {
                    string errorMsg = string.Empty;
                    errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(errorMsg);
                }
            }
            return RetVal;
        }

        /// <summary>
        /// 一次删除多条记录
        /// </summary>
        public int Delete(TransactionManager p_trans, List<Shop.Model.EmailTemplate> entityList)
        {
            // All deletes go through p_trans.Trans, so a caller rollback restores every row
            // removed by this loop.
            int RetVal = 0;
            foreach (Shop.Model.EmailTemplate entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_emailTemplate ");
                strSql.Append(" where emailTemplateName= @emailTemplateName ");
                SqlParameter[] parameters = {
					new SqlParameter("@emailTemplateName", entity.EmailTemplateName)							};

                foreach (SqlParameter pram in parameters)
                {
                    if (pram.Value == null)
                    {
                        pram.Value = DBNull.Value;
                    }
                }
                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    RetVal++;
                }
                catch (Exception ex)
                {
                    string errorMsg = string.Empty;
                    errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(errorMsg);
                }
            }
            return RetVal;
        }
        /// <summary>
        /// 清空表内容
        /// </summary>
        public int Clear()
        {
            // Returns the number of rows removed; on an empty table this is 0.
            int RetVal = 0;
            StringBuilder strSql = new StringBuilder();
            // The delete has no where clause, so it removes every row of shop_emailTemplate.
            strSql.Append("delete shop_emailTemplate ");
            try
            {
                // null is passed as the parameter array because the statement has no placeholders.
                RetVal = SqlHelper.ExecuteNonQuery(strSql.ToString(), null);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
            return RetVal;
        }
        /// <summary>
        /// Clears the table inside the caller's transaction; the rows are gone for good only after
        /// the caller commits.
        /// </summary>
        public int Clear(TransactionManager p_trans)
        {
            int RetVal = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_emailTemplate ");
            try
            {
                RetVal = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), null);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
            return RetVal;
        }

        /// <summary>
        /// 读取一行记录生成对象
        /// </summary>
        public void FillEntity(Shop.Model.EmailTemplate entity, SqlDataReader rd)
        {
            // Advances the reader exactly once and fills the entity from that first row; further
            // rows are ignored. Read's result is not checked, so a row must exist, which Find
            // ensures with HasRows before calling.
            rd.Read();
            // Columns are read by position, so index 0, 1 and 2 must match the select order name,
            // title, content. NULL becomes an empty string, and Trim removes surrounding
            // whitespace, such as padding from a fixed-length column.
            entity.EmailTemplateName = rd[0] == System.DBNull.Value ? "" : rd.GetString(0).Trim();
            entity.EmailTitle = rd[1] == System.DBNull.Value ? "" : rd.GetString(1).Trim();
            entity.EmailContent = rd[2] == System.DBNull.Value ? "" : rd.GetString(2).Trim();
        }

        /// <summary>
        /// 读取数据生成实体列表
        /// </summary>
        public void FillEntity(List<Shop.Model.EmailTemplate> entityList, SqlDataReader rd)
        {
            // Reads until the reader is exhausted and appends one new entity per row; the list is
            // not cleared first, so existing items stay in front.
            while (rd.Read())
            {
                Shop.Model.EmailTemplate entity = new Shop.Model.EmailTemplate();
				entity.EmailTemplateName = rd[0] == System.DBNull.Value ? "" : rd.GetString(0).Trim();
				entity.EmailTitle = rd[1] == System.DBNull.Value ? "" : rd.GetString(1).Trim();
				entity.EmailContent = rd[2] == System.DBNull.Value ? "" : rd.GetString(2).Trim();
                entityList.Add(entity);
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public void Find(Shop.Model.EmailTemplate entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Fills the caller's entity in place from the first row matching p_strWhere.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select emailTemplateName,emailTitle,emailContent");
            strSql.Append(" from shop_emailTemplate");
            // An empty string leaves out the where clause, so the first row of the whole table is
            // used.
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            // The null replacement matters here because the same parameter objects are bound to
            // the select.
            if (parameters != null)
            {
                foreach (SqlParameter pram in parameters)
                {
                    if (pram.Value == null)
                    {
                        pram.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                // HasRows guards FillEntity, which cannot cope with an empty result; when nothing
                // matches, the caller's object keeps the values it already had.
                if (rd == null || !rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    // The entity passed in is the one filled, so the caller reads the result from
                    // its own reference after the call returns.
                    FillEntity(entity, rd);
                }
            }
            catch (Exception ex)
            {
                entity = null;
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
            finally
            {
                // The reader is closed in finally so that both the success and the exception paths
                // release it.
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public void Find(List<Shop.Model.EmailTemplate> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Appends every row matching p_strWhere to entityList, in the order given by
            // p_strOrderBy.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select emailTemplateName,emailTitle,emailContent");
            strSql.Append(" from shop_emailTemplate");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            // p_strOrderBy, like p_strWhere, is inserted verbatim, e.g. "emailTitle desc", and an
            // empty string adds no order by.
            if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }
            if (parameters != null)
            {
                foreach (SqlParameter pram in parameters)
                {
                    if (pram.Value == null)
                    {
                        pram.Value = DBNull.Value;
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
                    // FillEntity appends to the list object the caller passed, so matching rows
                    // are visible to the caller after return.
                    FillEntity(entityList, rd);
                }
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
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
        /// Transactional single find; the select runs on p_trans.Trans, so it can see rows written
        /// earlier in the same transaction.
        /// </summary>
        public void Find(TransactionManager p_trans, Shop.Model.EmailTemplate entity, string p_strWhere, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select emailTemplateName,emailTitle,emailContent");
            strSql.Append(" from shop_emailTemplate");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter pram in parameters)
                {
                    if (pram.Value == null)
                    {
                        pram.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // The reader is opened on the transaction's connection; it is closed in finally
                // before that connection can be used for another command.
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
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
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
        /// 得到一个对象实体
        /// </summary>
        public void Find(TransactionManager p_trans, List<Shop.Model.EmailTemplate> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Transactional list find; rows are appended to the caller's list exactly as in the
            // non-transactional overload.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select emailTemplateName,emailTitle,emailContent");
            strSql.Append(" from shop_emailTemplate");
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
                foreach (SqlParameter pram in parameters)
                {
                    if (pram.Value == null)
                    {
                        pram.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // Opened through p_trans.Trans with CommandType.Text, since the statement is plain
                // SQL text, not a stored procedure name.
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
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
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
        /// expand to get grid's datatable
        /// </summary>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Unlike Find, this method checks both null and empty for the where and order strings,
            // so null simply means no filter or no sorting.
            string strSql = string.Empty;
            strSql = "select emailTemplateName,emailTitle,emailContent from shop_emailTemplate";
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
                foreach (SqlParameter pram in parameters)
                {
                    if (pram.Value == null)
                    {
                        pram.Value = DBNull.Value;
                    }
                }
            }

            try
            {
                // The caller's DataTable p_dt receives the three selected columns.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
        }
        /// <summary>
        /// 分页多表联合查询方法
        /// </summary>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // Delegates paging entirely to SqlHelper, passing the table expression, field list,
            // key column, filter, page number and page size; p_iTotalRows is set by SqlHelper.
            try
            {
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (Exception ex)
            {
                // p_iTotalRows is set to 0 before rethrowing; the message here carries no SQL
                // text, since this method never builds any.
                p_iTotalRows = 0;
                string errorMsg = string.Empty;
                errorMsg = "异常信息：" + ex.Message;
                throw new DALException(errorMsg);
            }
        }

        /// <summary>
        /// 得到一个DataTable对象(分页存储过程)
        /// </summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            string strSql = string.Empty;
            string strSqlCount = string.Empty;
            int RetVal = 0;
            int p_iLowerBound = 0;
            DataTable dt = new DataTable();

            // Number of rows to skip before the page: page 3 with 20 rows per page gives (3 - 1) *
            // 20 = 40, and page 1 gives 0.
            p_iLowerBound = (p_iCurPage - 1) * p_iPageSize;
            strSql = "select emailTemplateName,emailTitle,emailContent";
            strSql += " from shop_emailTemplate";

            // 组合获取总行数的sql语句
            strSqlCount = "select count(1) ";
            // The count query reuses the same filter but no order by, since sorting does not
            // change the total.
            strSqlCount += " from shop_emailTemplate ";
            // The filter is applied to both queries so that the total matches what the pages draw
            // from; null or empty means the whole table.
            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql = strSql + " where " + p_strWhere;
                strSqlCount = strSqlCount + " where " + p_strWhere;
            }
            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by " + p_strOrder;
            }

            // No parameters are bound on this path, so p_strWhere has to be self-contained,
            // without @ placeholders.
            SqlParameter[] parameters = null;
            try
            {
                // SqlHelper returns a new table for rows from p_iLowerBound on, at most
                // p_iPageSize of them; it replaces the table created at the top. The total row
                // count is fetched afterwards with strSqlCount, outside this try, so an error
                // there reaches the caller without being wrapped in DALException.
                dt = SqlHelper.FillPageDataTable(strSql, p_iLowerBound, p_iPageSize, parameters);
            }
            catch (Exception ex)
            {
                dt = null;
                String errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
            // 执行获取总行数的sql语句
            p_iTotalRows = Convert.ToInt32(SqlHelper.ExecuteScalar(strSqlCount));
            // Returns the page rows; p_iTotalRows was set from count(1) over the same filter just
            // before this.
            return dt;

        }

        /// <summary>
        /// 执行查询语句返回DataTable
        /// </summary>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Runs any caller-written select and returns a new DataTable each call; the SQL is not
            // limited to shop_emailTemplate.
            DataTable p_dt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter pram in parameters)
                {
                    if (pram.Value == null)
                    {
                        pram.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // p_dt is filled by SqlHelper, so the columns come from whatever the caller's
                // statement selects.
                SqlHelper.FillDataTable(p_strSql, p_dt, parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(errorMsg);
            }
            return p_dt;
        }

        /// <summary>
        /// 执行查询语句返回DataTable
        /// </summary>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            // Same as the previous overload, but run on the caller's transaction, so uncommitted
            // changes made through p_trans are visible to it.
            DataTable p_dt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter pram in parameters)
                {
                    if (pram.Value == null)
                    {
                        pram.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // CommandType.Text tells SqlHelper that p_strSql is a statement, not a stored
                // procedure name.
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, p_dt, parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(errorMsg);
            }
            return p_dt;
        }

        /// <summary>
        /// 执行指定数据库连接字符串的命令,直接返回受影响的行数.
        /// </summary>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // Runs a caller-written command and returns the affected-row count reported by
            // SqlHelper.
            int RetVal = 0;
            if (parameters != null)
            {
                foreach (SqlParameter pram in parameters)
                {
                    if (pram.Value == null)
                    {
                        pram.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // The command text goes to SqlHelper exactly as given; on failure the same text is
                // included in the DALException message.
                RetVal = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(errorMsg);
            }
            return RetVal;
        }
        /// <summary>
        /// Transactional form of the raw command; its effects are kept or undone together with the
        /// rest of p_trans.
        /// </summary>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            int RetVal = 0;
            if (parameters != null)
            {
                foreach (SqlParameter pram in parameters)
                {
                    if (pram.Value == null)
                    {
                        pram.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                RetVal = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(errorMsg);
            }
            return RetVal;
        }

        /// <summary>
        /// 用指定的数据库连接字符串执行命令并返回一个数值,返回查询结果的第一行第一列,一般用于Select count(*) from table...形式
        /// </summary>
        public Object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // Returns SqlHelper's scalar result without any conversion, so the caller casts it,
            // for example to int for a count(1) query.
            object RetVal = null;
            if (parameters != null)
            {
                foreach (SqlParameter pram in parameters)
                {
                    if (pram.Value == null)
                    {
                        pram.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                RetVal = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(errorMsg);
            }
            return RetVal;
        }
        /// <summary>
        /// Transactional scalar query; the object from SqlHelper is returned unchanged.
        /// </summary>
        public Object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            object RetVal = null;
            if (parameters != null)
            {
                foreach (SqlParameter pram in parameters)
                {
                    if (pram.Value == null)
                    {
                        pram.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                RetVal = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(errorMsg);
            }
            return RetVal;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            // Returns true when at least one row matches strWhere; a null or empty filter asks
            // whether the table has any rows at all.
            bool retValue = false;
            int RetVal = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from shop_emailTemplate");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter pram in parameters)
                {
                    if (pram.Value == null)
                    {
                        pram.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // count(1) yields an SQL int, which comes back boxed as Int32, so the direct cast
                // works; 3 matching rows give true and 0 gives false.
                RetVal = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
                if (RetVal > 0)
                {
                    retValue = true;
                }
                else
                {
                    retValue = false;
                }
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
            return retValue;
        }

        /// <summary>
        /// Same existence test, but run inside p_trans and with an exclusive table lock taken by
        /// the count.
        /// </summary>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            bool retValue = false;
            int RetVal = 0;
            StringBuilder strSql = new StringBuilder();
            // TABLOCKX takes an exclusive lock on the whole table; an exclusive lock is held until
            // p_trans ends, so other sessions reading or writing shop_emailTemplate wait until the
            // caller commits or rolls back.
            strSql.Append("select count(1) from shop_emailTemplate WITH (TABLOCKX)");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter pram in parameters)
                {
                    if (pram.Value == null)
                    {
                        pram.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // Runs on p_trans.Trans, so the count also includes rows inserted earlier in the
                // same transaction and not yet committed.
                RetVal = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (RetVal > 0)
                {
                    retValue = true;
                }
                else
                {
                    retValue = false;
                }
            }
            catch (Exception ex)
            {
                string errorMsg = string.Empty;
                errorMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(errorMsg);
            }
            return retValue;
        }

        #endregion  成员方法

    }
}
