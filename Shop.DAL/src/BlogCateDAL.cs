/*
 * Reads and writes rows of the SQL Server table shop_blogCate, whose five columns cateID,
 * parentID, cateName, isTrash and orderIndex map onto the BlogCate model, and implements
 * IBlogCate. Each operation builds SQL text, turns any null parameter value into DBNull, hands the
 * command to SqlHelper either on its own or inside the caller's TransactionManager, and rewraps
 * any failure as a DALException whose message holds the original error text and the SQL. Reads go
 * through Find, which opens a SqlDataReader and passes it to FillEntity to map columns by
 * position, while table-shaped results go through SqlHelper's DataTable fillers. The class
 * declares no fields, so all state lives in the arguments and the database, and the transactional
 * overloads leave commit and rollback to whoever owns the TransactionManager.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using Common.Utility;
using Shop.IDAL;
using Shop.Model;
namespace Shop.DAL
{
	/// <summary>
	/// 数据访问类:BlogCate
	/// </summary>
	public class BlogCateDAL:  IBlogCate
	{
		/// <summary>
		/// The class declares no fields, so the parameterless constructor has nothing to set up.
		/// </summary>
		public BlogCateDAL()
		{}


	    #region  BasicMethod

        #region Insert

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(  BlogCate entity)
        {
            // result holds whatever SqlHelper.ExecuteNonQuery returns; it is read only on the
            // success path, because every failure leaves through the throw in the catch block.
            int result = 0;
            StringBuilder strSql=new StringBuilder();
            // The column list and the VALUES placeholders must stay in the same order, since SQL
            // Server pairs them by position: cateID with @cateID, parentID with @parentID, and so
            // on through orderIndex.
            strSql.Append("insert into shop_blogCate(");
            strSql.Append("cateID,parentID,cateName,isTrash,orderIndex");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@cateID,@parentID,@cateName,@isTrash,@orderIndex)");
            // SqlClient binds these parameters to the SQL by name, but the assignments below reach
            // them by index, so parameters[0] must stay @cateID through parameters[4] as
            // @orderIndex; adding a parameter in the middle would shift every later value into the
            // wrong column. cateName is NVarChar so non-ASCII category names are sent as Unicode,
            // while the two IDs go as VarChar.
            SqlParameter[] parameters={
					new SqlParameter("@cateID", SqlDbType.VarChar),
					new SqlParameter("@parentID", SqlDbType.VarChar),
					new SqlParameter("@cateName", SqlDbType.NVarChar),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@orderIndex", SqlDbType.Int)};
            // CateID, ParentID and CateName are strings and may be null here; the loop below turns
            // such nulls into DBNull before the command runs.
            parameters[0].Value = entity.CateID;
            parameters[1].Value = entity.ParentID;
            parameters[2].Value = entity.CateName;
            parameters[3].Value = entity.IsTrash;
            parameters[4].Value = entity.OrderIndex;
            //执行Sql并检查是否有异常发生
            foreach (SqlParameter parameter in parameters)
            {
                //如果参数值为Null，将其设置为DBNull，以免报错
                if (parameter.Value == null)
                {
                    // ADO.NET treats a parameter whose Value is null as not supplied and the
                    // command fails, whereas DBNull.Value sends SQL NULL; whether the column then
                    // accepts NULL is decided by the table.
                    parameter.Value = DBNull.Value;
                }
            }
            try
            {
                // This overload passes no transaction, so the insert is not tied to any other
                // statement the caller runs.
                result = SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
                return result;
            }
            catch (System.Exception ex)
            {
                // The DALException carries only the message text and the SQL string; the parameter
                // values are not included, so the message shows placeholders such as @cateID
                // rather than the data.
                string message = string.Empty;
                //存储异常信息
                message = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(message);
            }
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(List<BlogCate> entityList)
        {
            // Here result counts statements that completed without throwing, not rows reported by
            // SqlHelper; three entities that all insert give 3, and an empty list gives 0 because
            // the loop never runs.
            int result = 0;
            // Each entity gets a fresh StringBuilder and parameter array, so no value from one
            // iteration carries over to the next.
            foreach (BlogCate entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_blogCate(");
                strSql.Append("cateID,parentID,cateName,isTrash,orderIndex");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@cateID,@parentID,@cateName,@isTrash,@orderIndex)");
                SqlParameter[] parameters = {
					new SqlParameter("@cateID", SqlDbType.VarChar),
					new SqlParameter("@parentID", SqlDbType.VarChar),
					new SqlParameter("@cateName", SqlDbType.NVarChar),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@orderIndex", SqlDbType.Int)};
                parameters[0].Value = entity.CateID;
                parameters[1].Value = entity.ParentID;
                parameters[2].Value = entity.CateName;
                parameters[3].Value = entity.IsTrash;
                parameters[4].Value = entity.OrderIndex;
                //执行Sql并检查是否有异常发生
                foreach (SqlParameter parameter in parameters)
                {
                    //如果参数值为Null，将其设置为DBNull，以免报错
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                // If the second of three inserts throws, the DALException leaves at once: the
                // count is never returned, and the first row, executed without any transaction in
                // this overload, is not undone by this method.
                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
                    // The return value of ExecuteNonQuery is ignored; the increment only records
                    // that the call did not throw.
                    result++;
                }
                catch (System.Exception ex)
                {
                    string message = string.Empty;
                    //存储异常信息
                    message = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    // The SQL text in the message is the same for every entity, so it does not
                    // tell which element of entityList failed.
                    throw new DALException(message);
                }
            }
            return result;
        }
        /// <summary>
        /// 增加一条数据(事务)
        /// </summary>
        public int Insert(Common.Utility.TransactionManager p_trans,  BlogCate entity)
        {
            // Same insert as the single-entity overload, but run inside the caller's transaction.
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into shop_blogCate(");
            strSql.Append("cateID,parentID,cateName,isTrash,orderIndex");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@cateID,@parentID,@cateName,@isTrash,@orderIndex)");
            SqlParameter[] parameters = {
					new SqlParameter("@cateID", SqlDbType.VarChar),
					new SqlParameter("@parentID", SqlDbType.VarChar),
					new SqlParameter("@cateName", SqlDbType.NVarChar),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@orderIndex", SqlDbType.Int)};
            // The parameter index to column pairing is the same as in the other insert overloads
            // and must be kept in step with them.
            parameters[0].Value = entity.CateID;
            parameters[1].Value = entity.ParentID;
            parameters[2].Value = entity.CateName;
            parameters[3].Value = entity.IsTrash;
            parameters[4].Value = entity.OrderIndex;
            //执行Sql并检查是否有异常发生
            foreach (SqlParameter parameter in parameters)
            {
                //如果参数值为Null，将其设置为DBNull，以免报错
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            try
            {
                // p_trans is dereferenced inside the try, so a null p_trans raises a
                // NullReferenceException that comes out as a DALException; this method neither
                // commits nor rolls back, leaving both to the owner of p_trans.
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(),parameters);
                return result;
            }
            catch (System.Exception ex)
            {
                string message = string.Empty;
                //存储异常信息
                message = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(message);
            }
        }
        /// <summary>
        /// 增加一条数据(事务)
        /// </summary>
        public int Insert(Common.Utility.TransactionManager p_trans,  List<BlogCate> entityList)
        {
            // All inserts share p_trans, so when one throws, the caller can roll the transaction
            // back and discard the rows inserted by earlier iterations as well.
            int result = 0;
            foreach (BlogCate entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_blogCate(");
                strSql.Append("cateID,parentID,cateName,isTrash,orderIndex");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@cateID,@parentID,@cateName,@isTrash,@orderIndex)");
                SqlParameter[] parameters = {
					new SqlParameter("@cateID", SqlDbType.VarChar),
					new SqlParameter("@parentID", SqlDbType.VarChar),
					new SqlParameter("@cateName", SqlDbType.NVarChar),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@orderIndex", SqlDbType.Int)};
                parameters[0].Value = entity.CateID;
                parameters[1].Value = entity.ParentID;
                parameters[2].Value = entity.CateName;
                parameters[3].Value = entity.IsTrash;
                parameters[4].Value = entity.OrderIndex;
                //执行Sql并检查是否有异常发生
                foreach (SqlParameter parameter in parameters)
                {
                    //如果参数值为Null，将其设置为DBNull，以免报错
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                try
                {
                    // Every iteration runs on the same p_trans.Trans, which is what ties the whole
                    // list into one unit of work.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(),parameters);
                    result++;
                }
                catch (System.Exception ex)
                {
                    string message = string.Empty;
                    //存储异常信息
                    message = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(message);
                }
            }
            // The count equals entityList.Count whenever no insert threw, since result++ runs once
            // per completed statement.
            return result;
        }

        #endregion
        #region Update

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(  BlogCate entity)
        {
            // The WHERE clause keys on cateID, so cateID itself can never be changed through this
            // method; the other four columns are all overwritten with the entity's values,
            // including nulls turned into DBNull.
            int result = 0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update  shop_blogCate set ");
            strSql.Append("parentID=@parentID,");
            strSql.Append("cateName=@cateName,");
            strSql.Append("isTrash=@isTrash,");
            strSql.Append("orderIndex=@orderIndex");
            strSql.Append(" where cateID=@cateID ");
            // cateID is first in the array although it appears last in the SQL; SqlClient binds by
            // name, so only the index-to-value pairing below has to stay consistent with this
            // array.
            SqlParameter[] parameters = {
					new SqlParameter("@cateID", SqlDbType.VarChar),
					new SqlParameter("@parentID", SqlDbType.VarChar),
					new SqlParameter("@cateName", SqlDbType.NVarChar),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@orderIndex", SqlDbType.Int)};
            // A partly filled entity still overwrites all four columns, so a caller that wants to
            // change one column must load the others first, for example through Find.
            parameters[0].Value = entity.CateID;
            parameters[1].Value = entity.ParentID;
            parameters[2].Value = entity.CateName;
            parameters[3].Value = entity.IsTrash;
            parameters[4].Value = entity.OrderIndex;
            //执行Sql并检查是否有异常发生
            foreach (SqlParameter parameter in parameters)
            {
                //如果参数值为Null，将其设置为DBNull，以免报错
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            try
            {
                // The single-entity update returns SqlHelper's result directly, unlike the list
                // overload, which counts statements.
                result = SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
                return result;
            }
            catch (System.Exception ex)
            {
                string message = string.Empty;
                //存储异常信息
                message = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(message);
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(  List<BlogCate> entityList)
        {
            // An empty entityList returns 0 without touching the database.
            int result = 0;
            foreach (BlogCate entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_blogCate set ");
                strSql.Append("parentID=@parentID,");
                strSql.Append("cateName=@cateName,");
                strSql.Append("isTrash=@isTrash,");
                strSql.Append("orderIndex=@orderIndex");
                strSql.Append(" where cateID=@cateID ");
                SqlParameter[] parameters = {
					new SqlParameter("@cateID", SqlDbType.VarChar),
					new SqlParameter("@parentID", SqlDbType.VarChar),
					new SqlParameter("@cateName", SqlDbType.NVarChar),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@orderIndex", SqlDbType.Int)};
                parameters[0].Value = entity.CateID;
                parameters[1].Value = entity.ParentID;
                parameters[2].Value = entity.CateName;
                parameters[3].Value = entity.IsTrash;
                parameters[4].Value = entity.OrderIndex;
                //执行Sql并检查是否有异常发生
                foreach (SqlParameter parameter in parameters)
                {
                    //如果参数值为Null，将其设置为DBNull，以免报错
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
                    // result++ runs whenever the statement does not throw, even when its WHERE
                    // matched no row, so a return of 5 for five entities does not prove that five
                    // rows changed.
                    result++;
                }
                catch (System.Exception ex)
                {
                    string message = string.Empty;
                    //存储异常信息
                    message = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(message);
                }
            }
            return result;
        }
        /// <summary>
        /// 更新一条数据(事务)
        /// </summary>
        public int Update(Common.Utility.TransactionManager p_trans,  BlogCate entity)
        {
            // Transactional form of the single update; it runs on p_trans.Trans and never commits
            // or rolls back.
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  shop_blogCate set ");
            strSql.Append("parentID=@parentID,");
            strSql.Append("cateName=@cateName,");
            strSql.Append("isTrash=@isTrash,");
            strSql.Append("orderIndex=@orderIndex");
            strSql.Append(" where cateID=@cateID ");
            SqlParameter[] parameters = {
					new SqlParameter("@cateID", SqlDbType.VarChar),
					new SqlParameter("@parentID", SqlDbType.VarChar),
					new SqlParameter("@cateName", SqlDbType.NVarChar),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@orderIndex", SqlDbType.Int)};
            parameters[0].Value = entity.CateID;
            parameters[1].Value = entity.ParentID;
            parameters[2].Value = entity.CateName;
            parameters[3].Value = entity.IsTrash;
            parameters[4].Value = entity.OrderIndex;
            //执行Sql并检查是否有异常发生
            foreach (SqlParameter parameter in parameters)
            {
                //如果参数值为Null，将其设置为DBNull，以免报错
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            try
            {
                // A null p_trans fails here inside the try and is rethrown as a DALException like
                // any SQL error.
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(),parameters);
                return result;
            }
            catch (System.Exception ex)
            {
                string message = string.Empty;
                //存储异常信息
                message = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(message);
            }
        }
        /// <summary>
        /// 更新一条数据(事务)
        /// </summary>
        public int Update(Common.Utility.TransactionManager p_trans,  List<BlogCate> entityList)
        {
            // Every update in the list runs in the one transaction, so a failure part way lets the
            // caller roll back the updates already made.
            int result = 0;
            foreach (BlogCate entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_blogCate set ");
                strSql.Append("parentID=@parentID,");
                strSql.Append("cateName=@cateName,");
                strSql.Append("isTrash=@isTrash,");
                strSql.Append("orderIndex=@orderIndex");
                strSql.Append(" where cateID=@cateID ");
                SqlParameter[] parameters = {
					new SqlParameter("@cateID", SqlDbType.VarChar),
					new SqlParameter("@parentID", SqlDbType.VarChar),
					new SqlParameter("@cateName", SqlDbType.NVarChar),
					new SqlParameter("@isTrash", SqlDbType.Bit),
					new SqlParameter("@orderIndex", SqlDbType.Int)};
                parameters[0].Value = entity.CateID;
                parameters[1].Value = entity.ParentID;
                parameters[2].Value = entity.CateName;
                parameters[3].Value = entity.IsTrash;
                parameters[4].Value = entity.OrderIndex;
                //执行Sql并检查是否有异常发生
                foreach (SqlParameter parameter in parameters)
                {
                    //如果参数值为Null，将其设置为DBNull，以免报错
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(),parameters);
                    // As in the other list methods, the count reflects statements that completed,
                    // not rows actually changed.
                    result++;
                }
                catch (System.Exception ex)
                {
                    string message = string.Empty;
                    //存储异常信息
                    message = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(message);
                }
            }
            return result;
        }
        #endregion
       	#region Delete
        
        /// <summary>
		/// 根据编号。。。删除一条数据
		/// </summary>
		public int Delete(   BlogCate entity)
		{
            // Only entity.CateID is used; the other properties of the entity play no part in
            // choosing the row to delete.
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_blogCate ");
			strSql.Append(" where cateID= @cateID ");
			// Built from the value alone, this parameter gets its SQL type inferred from the .NET
			// type of CateID, so a string becomes NVarChar, instead of the explicit VarChar used
			// by Insert and Update.
			SqlParameter[] parameters = {
					new SqlParameter("@cateID",entity.CateID)			};

            foreach (SqlParameter parameter in parameters)
            {
                // A null CateID leaves Value null after the constructor, and this check turns it
                // into DBNull.
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            try
            {
                // The result from SqlHelper is returned unchanged to the caller.
                result = SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
                return result;
            }
            catch (System.Exception ex)
            {
                string message = string.Empty;
                message = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(message);
            }
		}

        /// <summary>
        /// 根据编号。。。删除一条数据
        /// </summary>
        public int Delete(string  p_strKey)
        {
            // Same delete as the entity overload, taking the key directly so the caller needs no
            // BlogCate instance.
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_blogCate ");
            strSql.Append(" where cateID= @cateID ");
            SqlParameter[] parameters = {
					new SqlParameter("@cateID",p_strKey)			};

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            try
            {
                // The same key-based DELETE, run without a transaction.
                result = SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
                return result;
            }
            catch (System.Exception ex)
            {
                string message = string.Empty;
                message = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(message);
            }
        }
        /// <summary>
        /// 根据编号。。。删除一条数据
        /// </summary>
        public int Delete(string  p_strWhere,params SqlParameter[] parameters)
        {
            // p_strWhere is appended verbatim after " where ", so it must be a complete condition
            // such as "parentID=@parentID", with each placeholder supplied in parameters; Clear is
            // the method that deletes without any condition.
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_blogCate ");
            strSql.Append(" where " + p_strWhere);
            //执行Sql并检查是否有异常发生
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    //如果参数值为Null，将其设置为DBNull，以免报错
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // parameters is forwarded exactly as received, possibly null.
                result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                return result;
            }
            catch (System.Exception ex)
            {
                string message = string.Empty;
                //存储异常信息
                message = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(message);
            }
        }
		/// <summary>
        /// 根据编号。。。删除一条数据(事务)
		/// </summary>
		public int Delete(  Common.Utility.TransactionManager p_trans,  BlogCate entity)
		{
            // Transactional delete by the entity's key; only CateID is read from the entity.
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_blogCate ");
            strSql.Append(" where cateID= @cateID ");
            SqlParameter[] parameters = {
					new SqlParameter("@cateID",entity.CateID)			};

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            try
            {
                // The delete becomes permanent only when the owner of p_trans commits.
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(),parameters);
                return result;
            }
            catch (System.Exception ex)
            {
                string message = string.Empty;
                message = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(message);
            }
		}

        /// <summary>
        /// 根据编号。。。删除一条数据(事务)
        /// </summary>
        public int Delete(Common.Utility.TransactionManager p_trans, string p_strKey)
        {
            // Transactional delete by key string, otherwise identical to the non-transactional
            // form.
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_blogCate ");
            strSql.Append(" where cateID= @cateID ");
            SqlParameter[] parameters = {
					new SqlParameter("@cateID",p_strKey)			};

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            try
            {
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(),parameters);
                return result;
            }
            catch (System.Exception ex)
            {
                string message = string.Empty;
                message = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(message);
            }
        }
        /// <summary>
        /// 根据编号。。。删除一条数据(事务)
        /// </summary>
        public int Delete(Common.Utility.TransactionManager p_trans, string p_strWhere,params SqlParameter[] parameters)
        {
            // Transactional delete with a caller-written condition; p_strWhere again follows a
            // fixed " where ".
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_blogCate ");
            strSql.Append(" where " + p_strWhere);
            //执行Sql并检查是否有异常发生
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    //如果参数值为Null，将其设置为DBNull，以免报错
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // parameters goes to SqlHelper as received, null included.
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                return result;
            }
            catch (System.Exception ex)
            {
                string message = string.Empty;
                //存储异常信息
                message = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(message);
            }
        }
        /// <summary>
        /// 根据编号。。。删除数据
        /// </summary>
        public int Delete(List<BlogCate> entityList)
        {
            // Deletes one row per entity by CateID; an entity whose key matches no row still adds
            // 1 to the count because only a thrown exception stops the increment.
            int result = 0;
            foreach (BlogCate entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_blogCate ");
                strSql.Append(" where cateID= @cateID ");
                SqlParameter[] parameters = {
					new SqlParameter("@cateID",entity.CateID)			};

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                try
                {
                    // Each delete runs on its own, so on a failure the rows deleted by earlier
                    // iterations stay deleted as far as this method is concerned.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
                    result++;
                }
                catch (System.Exception ex)
                {
                    string message = string.Empty;
                    message = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(message);
                }
            }
            return result;
        }
        /// <summary>
        /// 根据编号。。。删除数据(事务)
        /// </summary>
        public int Delete(Common.Utility.TransactionManager p_trans, List<BlogCate> entityList)
        {
            // All deletes share p_trans, so a failure part way lets the caller roll back the whole
            // list.
            int result = 0;
            foreach (BlogCate entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_blogCate ");
                strSql.Append(" where cateID= @cateID ");
                SqlParameter[] parameters = {
					new SqlParameter("@cateID",entity.CateID)			};

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(),parameters);
                    result++;
                }
                catch (System.Exception ex)
                {
                    string message = string.Empty;
                    message = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(message);
                }
            }
            return result;
        }
        /// <summary>
        /// 清除表
        /// </summary>
        public int Clear()
        {
            // Deletes every row in shop_blogCate with no condition; null is passed for the
            // parameters because the statement has no placeholders.
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_blogCate "); 
            //执行Sql并检查是否有异常发生
            try
            {
                // The return value is SqlHelper's result for the unconditional delete.
                result = SqlHelper.ExecuteNonQuery(strSql.ToString(),null);
                return result;
            }
            catch (System.Exception ex)
            {
                string message = string.Empty;
                //存储异常信息
                message = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(message);
            }
        }
        /// <summary>
        /// 清除表(事务)
        /// </summary>
        public int Clear(Common.Utility.TransactionManager p_trans)
        {
            // Same unconditional delete, but inside p_trans, so the caller can still roll back the
            // emptied table.
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_blogCate "); 
            //执行Sql并检查是否有异常发生
            try
            {
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(),null);
                return result;
            }
            catch (System.Exception ex)
            {
                string message = string.Empty;
                //存储异常信息
                message = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(message);
            }
        }
       
        #endregion
        #region GetModel
        /// <summary>
        /// 回填实体
        /// </summary>
        /// <param name="entity">实体</param>
        /// <param name="rd">数据字段</param>
        public void FillEntity( BlogCate entity, SqlDataReader rd)
        {
            // Precondition: the reader must hold at least one row, because the result of Read is
            // not checked; Find calls this only after HasRows is true, so Read succeeds there.
            rd.Read();

            // Columns are read by ordinal 0 to 4, which is the order of the select lists in Find;
            // reordering those lists would, for example, put parentID into CateID. Strings are
            // trimmed, so a stored "A01   " becomes "A01", and NULL becomes "".
            entity.CateID = rd[0] == DBNull.Value ? "" : rd.GetString(0).Trim();
            entity.ParentID = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
            entity.CateName = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
            // The && short-circuits, so GetBoolean runs only on a non-null value, and a NULL
            // isTrash reads as false.
            entity.IsTrash = rd[3] != DBNull.Value&&rd.GetBoolean(3);
            // A NULL orderIndex becomes 0 and cannot be told apart from a stored 0.
            entity.OrderIndex = rd[4] == DBNull.Value ? 0 : rd.GetInt32(4);
        }
        /// <summary>
        /// 回填实体
        /// </summary>
        /// <param name="entityList">实体</param>
        /// <param name="rd">数据字段</param>
        public void FillEntity(List<BlogCate> entityList, SqlDataReader rd)
        {
            // Reads until the reader is exhausted, adding one new BlogCate per row; entries
            // already in entityList are kept, so results are appended rather than replacing the
            // list.
            while ( rd.Read())
            {
                BlogCate entity = new BlogCate();
                // The same ordinal mapping and NULL defaults as the single-entity overload apply
                // to every row.
                entity.CateID = rd[0] == DBNull.Value ? "" : rd.GetString(0).Trim();
                entity.ParentID = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
                entity.CateName = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
                entity.IsTrash = rd[3] != DBNull.Value&&rd.GetBoolean(3);
                entity.OrderIndex = rd[4] == DBNull.Value ? 0 : rd.GetInt32(4);

                entityList.Add(entity);                          
            }
        }

        /// <summary>
        /// 根据条件查询数据
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        public void Find( BlogCate entity, string p_strWhere, params  SqlParameter[] parameters)
        {
            // rd starts as null so the finally block can tell whether a reader was ever opened.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            // There is no TOP clause: if several rows match, FillEntity copies only the first, and
            // the rest are discarded when the reader closes.
            strSql.Append("select");
            strSql.Append(" cateID,parentID,cateName,isTrash,orderIndex");
            strSql.Append(" from shop_blogCate");
            // An empty p_strWhere reads the whole table, and the first row returned then fills the
            // entity; the caller's entity object is filled in place rather than returned.
            if (p_strWhere!="")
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
                // The reader stays open only inside this method and is closed in the finally block
                // after FillEntity has copied the values out, also when an exception is thrown.
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                if (rd != null && rd.HasRows)
                {
                    FillEntity(entity, rd);
                }
                else
                {
                    entity = null;
                }
            }
            catch (System.Exception ex)
            {
                entity = null;
                string message = string.Empty;
                message = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(message);
            }
            finally { if (rd != null) rd.Close(); }
        }
        /// <summary>
        /// 根据条件查询数据
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        public void Find(List<BlogCate> entityList, string p_strWhere, string p_strOrderBy, params  SqlParameter[] parameters)
        {
            // Builds select ... from shop_blogCate, then the WHERE, then the ORDER BY; with
            // "isTrash=0" and "orderIndex" the SQL ends in "where isTrash=0 order by orderIndex",
            // and an empty order string leaves the row order up to SQL Server.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select");
            strSql.Append(" cateID,parentID,cateName,isTrash,orderIndex");
            strSql.Append(" from shop_blogCate");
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
                // With a non-null reader that has rows, every row is appended to entityList
                // through FillEntity.
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                if (rd != null && rd.HasRows)
                {
                    FillEntity(entityList, rd);
                }
                else
                {
                    entityList = null;
                }
            }
            catch (System.Exception ex)
            {
                string message = string.Empty;
                message = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(message);
            }
            finally { if (rd != null) rd.Close(); }
        }

        /// <summary>
        /// 根据条件查询数据(事务)
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        public void Find(Common.Utility.TransactionManager p_trans,  BlogCate entity, string p_strWhere, params  SqlParameter[] parameters)
        {
            // The reader runs on p_trans.Trans, so it sees rows that earlier statements in the
            // same transaction wrote but have not yet committed.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select");
            strSql.Append(" cateID,parentID,cateName,isTrash,orderIndex");
            strSql.Append(" from shop_blogCate");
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
                // The command runs inside the caller's transaction; apart from that, the
                // single-row rule of the non-transactional Find applies.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (rd != null && rd.HasRows)
                {
                    FillEntity(entity, rd);
                }
                else
                {
                    entity = null;
                }
            }
            catch (System.Exception ex)
            {
                string message = string.Empty;
                message = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(message);
            }
            finally { if (rd != null) rd.Close(); }
        }
        /// <summary>
        /// 根据条件查询数据(事务)
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        public void Find(Common.Utility.TransactionManager p_trans,  List<BlogCate> entityList, string p_strWhere, string p_strOrderBy, params  SqlParameter[] parameters)
        {
            // Transactional list query; rows are appended to entityList in the order the ORDER BY
            // produces.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select");
            strSql.Append(" cateID,parentID,cateName,isTrash,orderIndex");
            strSql.Append(" from shop_blogCate");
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
                // The reader shares p_trans with any writes the caller has already made in that
                // transaction.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (rd != null && rd.HasRows)
                {
                    FillEntity(entityList, rd);
                }
                else
                {
                    entityList = null;
                }
            }
            catch (System.Exception ex)
            {
                string message = string.Empty;
                message = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(message);
            }
            finally { if (rd != null) rd.Close(); }
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="p_dt">数据</param>
        /// <param name="p_strWhere">条件</param>
        /// <param name="p_strOrderBy">排序</param>
        /// <param name="parameters">参数</param>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params  SqlParameter[] parameters)
        {
            // Unlike Find, this checks for null as well as empty, so a null where or order-by
            // string simply leaves that clause out.
            string strSql= string.Empty;
            strSql="select cateID,parentID,cateName,isTrash,orderIndex from shop_blogCate";
            if (p_strWhere != null && p_strWhere != "")
            {
                strSql += " where " + p_strWhere;
            }
            if (p_strOrderBy != null && p_strOrderBy != "")
            {
                strSql += " order by " + p_strOrderBy;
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
                // The caller's p_dt is handed to SqlHelper to fill, so the method returns nothing
                // and the data arrives through that table.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (System.Exception ex)
            {
                string message = string.Empty;
                message = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(message);
            }
        }
         
        /// <summary>
        /// 获取当前页数据
        /// FillPageDataTable("shop_blogDetails", "blogID,blogTitle,subTitle,summary,content,addDate,addMan", "blogID", p_strWhere, p_iCurrentPage, 
        ///                           p_iPageSize, p_dt, out p_iTotalRows);
        /// </summary>
        /// <param name="p_strTableName">数据表</param>
        /// <param name="p_strFields">字段</param>
        /// <param name="p_strKey">主表</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_iCurrentPage">当前页</param>
        /// <param name="p_iPageSize">页大小</param>
        /// <param name="p_dt">数据</param>
        /// <param name="p_iTotalRows">总数据</param>
        public void  GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, 
                                  int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // Nothing here is specific to shop_blogCate: table, fields, key and condition all come
            // from the caller and go straight to SqlHelper.FillPageDataTable, which assigns
            // p_iTotalRows.
            try
            {
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, 
                                  p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (System.Exception ex)
            {
                // p_iTotalRows is set to 0 before the rethrow; the message carries no SQL text
                // because this method builds none.
                p_iTotalRows = 0;
                string message = string.Empty;
                message = "异常信息：" + ex.Message;
                throw new Common.Utility.DALException(message);
            }
        }
        /// <summary>
        /// 获取当前页数据
        /// </summary>
        ///<param name="p_strWhere">条件</param>
        ///<param name="p_strOrder">排序</param>
        ///<param name="p_iPageSize">页大小</param>
        ///<param name="p_iCurPage">当前页</param>
        /// <param name="p_iTotalRows">总数据</param>
        public DataTable GetPageDataTable(  string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
         {
            string strSql = string.Empty;
            string strCount = string.Empty;
            
            int iStart = 0;
            DataTable dt = new DataTable();
            
            // iStart is the zero-based offset of the page's first row: page 3 with 10 rows per
            // page gives (3-1)*10 = 20, so the 21st to 30th rows are requested, and page 1 gives
            // 0.
            iStart = (p_iCurPage - 1) * p_iPageSize;
            strSql="select cateID,parentID,cateName,isTrash,orderIndex";
            strSql += " from shop_blogCate";
            // The count query shares the WHERE clause but not the ORDER BY, so p_iTotalRows counts
            // every matching row, not just those on the current page.
            strCount = "select count(1) ";
            strCount += " from shop_blogCate ";
            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql = strSql + " where " + p_strWhere;
                strCount = strCount + " where " + p_strWhere;

            }
            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by " + p_strOrder;
            }
            // No parameters are sent, so p_strWhere must be a complete condition without @
            // placeholders.
            SqlParameter[] parameters = null;
            try
            {
                // SqlHelper.FillPageDataTable receives the full ordered query plus the offset and
                // the page size, and returns the table for that slice.
                dt = SqlHelper.FillPageDataTable(strSql, iStart, p_iPageSize, parameters);
            }
            catch (System.Exception ex)
            {
                dt = null;
                string message = string.Empty;
                message = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(message);
 
            }
             // The count runs after the page has loaded and outside the try, so a failure here is
             // not wrapped in a DALException; the ?? turns a null scalar into 0, and the (int)
             // cast then unboxes either the count or that 0.
             p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strCount,new SqlParameter[0]) ?? 0);
             return dt;
         }

        /// <summary>
        /// 查询方法
        /// </summary>
        /// <param name="p_strSql">Sql</param>
        /// <param name="parameters">参数</param>
        /// <returns></returns>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Runs any SQL the caller supplies, not only against shop_blogCate, and returns a new
            // DataTable filled by SqlHelper.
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
                return dt;
            }
            catch (System.Exception ex)
            {
                string message = string.Empty;
                // The message quotes the caller's SQL, since this method adds nothing to it.
                message = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(message);
            }
        }
        /// <summary>
        /// 查询方法(事务)
        /// </summary>
        /// <param name="p_strSql">Sql</param>
        /// <param name="parameters">参数</param>
        /// <returns></returns>
        public DataTable FillDataTable(Common.Utility.TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            // Transactional form of FillDataTable; the query runs on p_trans.Trans and so sees the
            // transaction's own uncommitted changes.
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
                // CommandType.Text tells ADO.NET that p_strSql is a SQL statement rather than a
                // stored procedure name.
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
                return dt;
            }
            catch (System.Exception ex)
            {
                string message = string.Empty;
                message = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(message);
            }
        }
        /// <summary>
        /// 执行存储过程(非事务)
        /// </summary>
        /// <param name="cmdText">存储过程</param>
        /// <param name="parameters">存储过程参数</param>
        /// <returns></returns>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // cmdText goes to SqlHelper as it is, with no command type chosen here, so how it is
            // run is decided by SqlHelper.
            int result = 0;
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
                // The result is SqlHelper's return value, passed through unchanged.
                result = SqlHelper.ExecuteNonQuery(cmdText, parameters);
                return result;
            }
            catch (System.Exception ex)
            {
                string message = string.Empty;
                message = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(message);
            }
        }
        /// <summary>
        /// 执行Sql语句(事务)
        /// </summary>
        /// <param name="cmdText">Sql语句</param>
        /// <param name="parameters">参数</param>
        /// <returns></returns>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Runs caller-written SQL inside p_trans; CommandType.Text means cmdText is executed
            // as a SQL statement.
            int result = 0;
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
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text,cmdText,parameters);
                return result;
            }
            catch (System.Exception ex)
            {
                string message = string.Empty;
                message = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(message);
            }
        }
        /// <summary>
        /// 执行存储过程(非事务)
        /// </summary>
        /// <param name="cmdText">存储过程</param>
        /// <param name="parameters">存储过程参数</param>
        /// <returns></returns>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // Returns the raw object from SqlHelper; callers cast it themselves, as IsExist does
            // with (int).
            object result = null;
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
                // A null result is passed through to the caller without change.
                result = SqlHelper.ExecuteScalar(cmdText, parameters);
                return result;
            }
            catch (System.Exception ex)
            {
                string message = string.Empty;
                message = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(message);
            }
        }
        /// <summary>
        /// 执行Sql语句(事务)
        /// </summary>
        /// <param name="cmdText">Sql语句</param>
        /// <param name="parameters">参数</param>
        /// <returns></returns>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Transactional form of ExecuteScalar; the value comes back as object for the caller
            // to convert.
            object result = null;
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
                // CommandType.Text is fixed, so cmdText must be SQL text here.
                result = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
                return result;
            }
            catch (System.Exception ex)
            {
                string message = string.Empty;
                message = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(message);
            }
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            // Builds select count(1) from shop_blogCate with an optional WHERE; with no condition
            // it tells whether the table has any row at all.
            bool result = false;
            int j = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from shop_blogCate");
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
                // SQL Server returns count(1) as an int, so the unboxing cast fits; a j of 0 gives
                // false, and 1 or more gives true.
                j = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
                if (j > 0)
                    result = true;
                else
                    result = false;
                return result;
            }
            catch (System.Exception ex)
            {
                string message = string.Empty;
                message = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(message);
            }

        }
        /// <summary>
        /// 是否存在该记录(事务)
        /// </summary>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            // Transactional existence check; the count runs on p_trans.Trans with a table lock
            // hint.
            bool result = false;
            int j = 0;
            StringBuilder strSql = new StringBuilder();
            // TABLOCKX asks SQL Server for an exclusive lock on the whole table, and inside
            // p_trans that lock is kept until the transaction ends, so other sessions wait on
            // shop_blogCate until then, and a check followed by an insert in the same transaction
            // sees no competing write in between.
            strSql.Append("select count(1) from shop_blogCate WITH (TABLOCKX)");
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
                // The same int cast applies as in the non-transactional IsExist; only the
                // transaction and the lock hint differ.
                j = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(),parameters);
                if (j > 0)
                    result = true;
                else
                    result = false;
                return result;
            }
            catch (System.Exception ex)
            {
                string message = string.Empty;
                message = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(message);
            }

        }
        #endregion
		#endregion
    }
}
