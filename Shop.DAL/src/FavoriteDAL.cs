/*
 * Provides create, read, update and delete access to the shop_favorite table, plus general SQL
 * helpers, for the IFavorite interface. Each method builds SQL text and binds SqlParameter
 * objects, turning null parameter values into DBNull.Value. It then calls the static SqlHelper,
 * either on SqlHelper's own connection or on the transaction held in a TransactionManager. Most
 * operations come in two forms: a plain one and one taking that transaction. Reads map result
 * columns by position through FillEntity. The class holds no state, and any failure is rethrown as
 * a DALException carrying the message and the SQL text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Shop.Model;
using Common.Utility;

namespace Shop.DAL
{
    /// <summary>
    /// 数据访问类:收藏夹
    /// </summary>
    public class FavoriteDAL:Shop.IDAL.IFavorite
    {		
        #region ◇ 插入(INSERT)

        /// <summary>
        /// 创建数据-对象自动赋值
        /// </summary>
        /// <param name="entity">数据对象</param>
        public int Insert(Shop.Model.Favorite entity)
        {
            // Holds the affected-row count that SqlHelper returns; a successful single-row insert
            // normally gives 1.
            int iResult = 0;
            // GUIDCode is left out of the column list, so its value for the new row comes from the
            // table's own definition rather than from the entity.
            StringBuilder strSql=new StringBuilder();
		    strSql.Append("insert into shop_favorite(");
			// The column list and the values list below are matched by position, so both must keep
			// the same order if a column is added or removed.
			strSql.Append("memberID,productID,addDate,orderExpire");
            strSql.Append(")");
            strSql.Append(" values (");
			strSql.Append("@memberID,@productID,@addDate,@orderExpire)");
            // memberID and productID are sent as varchar, and the two dates as datetime; the array
            // order fixes the indexes used in the assignments just below.
            SqlParameter[] parameters = {
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@addDate", SqlDbType.DateTime),
					new SqlParameter("@orderExpire", SqlDbType.DateTime)};
            // Indexes 0 to 3 must follow the declaration order above, or a value would land in the
            // wrong parameter, for example a product ID stored as the member ID.
            parameters[0].Value = entity.MemberID;
            parameters[1].Value = entity.ProductID;
            parameters[2].Value = entity.AddDate;
            parameters[3].Value = entity.OrderExpire;
            
            // 设置参数值为空
            foreach (SqlParameter param in parameters)
            {
                // A SqlParameter whose Value is null is not sent to SQL Server and the command
                // fails for a missing parameter, while DBNull.Value sends a real SQL NULL; this
                // loop converts each unset entity field that way.
                if (param.Value == null)
                     param.Value = DBNull.Value;
            }
            try
            {
                // Runs on SqlHelper's own connection, outside any caller transaction, so the
                // insert stands as soon as it succeeds.
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);		
            }
            catch (Exception ex)
            {
                // Only the message text of the original exception is carried over, together with
                // the SQL that failed; the original exception object is not attached to the
                // DALException.
                string strException = string.Empty;
		        strException="异常信息:"+ex.Message+";SQL语句:"+ strSql.ToString();
                throw new DALException(strException);
            }
            return iResult;
        }
        /// <summary>
        /// 插入数据-对象集合
        /// </summary>
        /// <param name="entityList">数据对象集合</param>
        public int Insert(List<Shop.Model.Favorite> entityList)
        {
            // Counts entities whose insert ran without error, not rows reported by the database.
            int iResult=0;
            StringBuilder strSql;
            SqlParameter[] parameters;
            
            // One INSERT per entity, each a separate round trip; an empty list returns 0 without
            // touching the database, and a null list throws at the foreach.
            foreach(Shop.Model.Favorite entity in entityList)
            {
                // A fresh builder and parameter array are made per entity so that no value from
                // the previous row can carry over into this statement.
                strSql=new StringBuilder();
                strSql.Append("insert into shop_favorite(");
			    strSql.Append("memberID,productID,addDate,orderExpire");
                strSql.Append(")");
                strSql.Append(" values (");
			    strSql.Append("@memberID,@productID,@addDate,@orderExpire)");
                parameters = new SqlParameter[] {
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@addDate", SqlDbType.DateTime),
					new SqlParameter("@orderExpire", SqlDbType.DateTime)};
                parameters[0].Value = entity.MemberID;
                parameters[1].Value = entity.ProductID;
                parameters[2].Value = entity.AddDate;
                parameters[3].Value = entity.OrderExpire;
                
                // 设置参数值为空
                foreach (SqlParameter param in parameters)
                {
                    // Same null to DBNull conversion as the single insert, applied to this
                    // entity's four values.
                    if (param.Value == null)
                        param.Value = DBNull.Value;
                }
                    
                try
                { 	    
                    // The affected-row count is discarded; iResult goes up by one per statement
                    // that did not throw, so three entities give 3.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iResult++;    
                }
                catch(Exception ex)
        	    {
                    string strException = string.Empty;
		            strException="异常信息:"+ex.Message+";SQL语句:"+ strSql.ToString();
                    // The first failure ends the loop; rows inserted before it are not undone
                    // here, and the count of those successes is lost because the exception
                    // replaces the return value.
                    throw new DALException(strException);
        	    }
            }
            return iResult;
        }
        /// <summary>
        /// 创建数据-对象自动赋值-事务处理
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="entity">数据对象</param>
        public int Insert(TransactionManager p_trans, Shop.Model.Favorite entity)
        {
            int iResult = 0;
            StringBuilder strSql=new StringBuilder();
		    strSql.Append("insert into shop_favorite(");
			strSql.Append("memberID,productID,addDate,orderExpire");
            strSql.Append(")");
            strSql.Append(" values (");
			strSql.Append("@memberID,@productID,@addDate,@orderExpire)");
            SqlParameter[] parameters = {
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@addDate", SqlDbType.DateTime),
					new SqlParameter("@orderExpire", SqlDbType.DateTime)};
            parameters[0].Value = entity.MemberID;
            parameters[1].Value = entity.ProductID;
            parameters[2].Value = entity.AddDate;
            parameters[3].Value = entity.OrderExpire;
            
            // 设置参数值为空
            foreach (SqlParameter param in parameters)
            {
                if (param.Value == null)
                     param.Value = DBNull.Value;
            }
            try
            {    
                // Runs on p_trans.Trans, so the insert commits or rolls back with the caller's
                // transaction; this method neither commits nor rolls back it.
                iResult=SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);		
            }
            catch(Exception ex)
            {
                string strException = string.Empty;
		        strException="异常信息:"+ex.Message+";SQL语句:"+ strSql.ToString();
                throw new DALException(strException);
            }
            return iResult;
        }
        /// <summary>
        /// 插入数据-对象集合-事务处理
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="entityList">数据对象集合</param>
        public int Insert(TransactionManager p_trans,List<Shop.Model.Favorite> entityList)
        {
            int iResult=0;
            StringBuilder strSql;
            SqlParameter[] parameters;
            
            // Every insert shares p_trans, so the whole list can be undone together by whoever
            // owns the transaction.
            foreach(Shop.Model.Favorite entity in entityList)
            {
                strSql=new StringBuilder();
                strSql.Append("insert into shop_favorite(");
			    strSql.Append("memberID,productID,addDate,orderExpire");
                strSql.Append(")");
                strSql.Append(" values (");
			    strSql.Append("@memberID,@productID,@addDate,@orderExpire)");
                parameters = new SqlParameter[] {
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@addDate", SqlDbType.DateTime),
					new SqlParameter("@orderExpire", SqlDbType.DateTime)};
                parameters[0].Value = entity.MemberID;
                parameters[1].Value = entity.ProductID;
                parameters[2].Value = entity.AddDate;
                parameters[3].Value = entity.OrderExpire;
                
                // 设置参数值为空
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                        param.Value = DBNull.Value;
                }
                    
                try
                {
                    // The count again goes up once per statement that did not throw, not by the
                    // rows SQL Server reports.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iResult ++;
                }
                catch(Exception ex)
        	    {
                    string strException = string.Empty;
		            strException="异常信息:"+ex.Message+";SQL语句:"+ strSql.ToString();
                    // On failure the transaction is left open; the rollback decision stays with
                    // the owner of p_trans.
                    throw new DALException(strException);
        	    }
                
            }
            return iResult;
        }
        #endregion
        
        #region ◇ 更新(UPDATE)

        /// <summary>
        /// 更新数据-对象自动赋值
        /// </summary>
        /// <param name="entity">数据对象</param>
        public int Update(Shop.Model.Favorite entity)
        {
            // Update rewrites all four data columns from the entity, so a field left unset is
            // stored too: with ProductID null, the row's productID becomes NULL.
            int iResult = 0;
            StringBuilder strSql=new StringBuilder();
		    strSql.Append("update  shop_favorite set ");
			strSql.Append("memberID=@memberID,");
			strSql.Append("productID=@productID,");
			strSql.Append("addDate=@addDate,");
			strSql.Append("orderExpire=@orderExpire");
            // Only the row whose GUIDCode matches is touched; when none matches, SqlHelper reports
            // 0 and no error is raised.
            strSql.Append(" where GUIDCode=@GUIDCode ");
            // @GUIDCode is declared first and as Decimal; SQL Server binds parameters by name, so
            // the array position matters only to the index assignments below.
            SqlParameter[] parameters ={
                    new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@addDate", SqlDbType.DateTime),
					new SqlParameter("@orderExpire", SqlDbType.DateTime)};
            // Index 0 is the key and indexes 1 to 4 the data columns, one step later than in
            // Insert because of the extra key parameter.
            parameters[0].Value = entity.GUIDCode;
            parameters[1].Value = entity.MemberID;
            parameters[2].Value = entity.ProductID;
            parameters[3].Value = entity.AddDate;
            parameters[4].Value = entity.OrderExpire;
    	    
            // 设置参数值为空
            foreach (SqlParameter param in parameters)
            {
                if (param.Value == null)
                     param.Value = DBNull.Value;
            }

    	    try
    	    {
                // The returned value is the database's affected-row count, so callers can tell a
                // missing key (0) from a real update (1).
                iResult=SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);		
            }
            catch(Exception ex)
    	    {
                string strException = string.Empty;
		        strException="异常信息:"+ex.Message+";SQL语句:"+ strSql.ToString();
                throw new DALException(strException);
    	    }
    	    return iResult;
        }
        /// <summary>
        /// 更新数据-对象集合
        /// </summary>
        /// <param name="entityList">数据对象集合</param>
        public int Update(List<Shop.Model.Favorite> entityList)
        {
            int iResult = 0;
            StringBuilder strSql;
            SqlParameter[] parameters;
            // Updates each entity with its own statement; an empty list returns 0 and issues no
            // SQL.
            foreach(Shop.Model.Favorite entity in entityList)
            {
		        strSql=new StringBuilder();
			    strSql.Append("update  shop_favorite set " );
				strSql.Append("memberID=@memberID,");
				strSql.Append("productID=@productID,");
				strSql.Append("addDate=@addDate,");
				strSql.Append("orderExpire=@orderExpire");
                strSql.Append(" where GUIDCode=@GUIDCode ");
                // A new parameter array is created per entity, with the same name and type layout
                // as the single-entity update.
                parameters = new SqlParameter[] {
                     new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@addDate", SqlDbType.DateTime),
					new SqlParameter("@orderExpire", SqlDbType.DateTime)};
                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.MemberID;
                parameters[2].Value = entity.ProductID;
                parameters[3].Value = entity.AddDate;
                parameters[4].Value = entity.OrderExpire;
                
                // 设置参数值为空
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                        param.Value = DBNull.Value;
                }
    	        try
        	    {
                    // The row count is ignored: an entity whose GUIDCode matches no row still adds
                    // 1, so a list of 3 returns 3 even if only 2 rows changed.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iResult ++;
                }
                catch(Exception ex)
        	    {
                    string strException = string.Empty;
		            strException="异常信息:"+ex.Message+";SQL语句:"+ strSql.ToString();
                    // Updates that already ran stay applied when a later one fails, since no
                    // transaction is involved in this overload.
                    throw new DALException(strException);
        	    }
            }
            return iResult;
        }
        /// <summary>
        /// 更新数据-对象自动赋值-事务处理
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="entity">数据对象</param>
        public int Update(TransactionManager p_trans, Shop.Model.Favorite entity)
        {
            int iResult = 0;
            StringBuilder strSql=new StringBuilder();
		    strSql.Append("update  shop_favorite set ");
			strSql.Append("memberID=@memberID,");
			strSql.Append("productID=@productID,");
			strSql.Append("addDate=@addDate,");
			strSql.Append("orderExpire=@orderExpire");
            strSql.Append(" where GUIDCode=@GUIDCode ");
            SqlParameter[] parameters ={
                    new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@addDate", SqlDbType.DateTime),
					new SqlParameter("@orderExpire", SqlDbType.DateTime)};
            parameters[0].Value = entity.GUIDCode;
            parameters[1].Value = entity.MemberID;
            parameters[2].Value = entity.ProductID;
            parameters[3].Value = entity.AddDate;
            parameters[4].Value = entity.OrderExpire;
    	    
            // 设置参数值为空
            foreach (SqlParameter param in parameters)
            {
                if (param.Value == null)
                     param.Value = DBNull.Value;
            }
    	    try
    	    {    
                // Same statement as the plain update, but bound to p_trans.Trans so it is part of
                // the caller's transaction.
                iResult=SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(),parameters);		
            }
            catch(Exception ex)
    	    {
                string strException = string.Empty;
		        strException="异常信息:"+ex.Message+";SQL语句:"+ strSql.ToString();
                throw new DALException(strException);
    	    }
    	    return iResult;
        }
        /// <summary>
        /// 更新数据-对象集合-事务处理
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="entityList">数据对象集合</param>
        public int Update(TransactionManager p_trans, List<Shop.Model.Favorite> entityList)
        {
            int iResult = 0;
            StringBuilder strSql;
            SqlParameter[] parameters;
            foreach(Shop.Model.Favorite entity in entityList)
            {
		        strSql=new StringBuilder();
			    strSql.Append("update  shop_favorite set " );
				strSql.Append("memberID=@memberID,");
				strSql.Append("productID=@productID,");
				strSql.Append("addDate=@addDate,");
				strSql.Append("orderExpire=@orderExpire");
                strSql.Append(" where GUIDCode=@GUIDCode ");
                parameters = new SqlParameter[] {
                     new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@memberID", SqlDbType.VarChar),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@addDate", SqlDbType.DateTime),
					new SqlParameter("@orderExpire", SqlDbType.DateTime)};
                parameters[0].Value = entity.GUIDCode;
                parameters[1].Value = entity.MemberID;
                parameters[2].Value = entity.ProductID;
                parameters[3].Value = entity.AddDate;
                parameters[4].Value = entity.OrderExpire;
                
                // 设置参数值为空
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                        param.Value = DBNull.Value;
                }
    	        try
        	    {
                    // Each update runs inside the caller's transaction, so a failure part-way
                    // leaves earlier updates pending until the owner commits or rolls back.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iResult ++;
                }
                catch(Exception ex)
        	    {
                    string strException = string.Empty;
		            strException="异常信息:"+ex.Message+";SQL语句:"+ strSql.ToString();
                    // The transaction is not rolled back here; the exception is the signal for the
                    // caller to do so.
                    throw new DALException(strException);
        	    }
            }
            return iResult;
        }
        #endregion

        #region ◇ 删除(DELETE)
        
        /// <summary>
        /// 删除数据-对象自动赋值
        /// </summary>
        /// <param name="entity">数据对象</param>
        public int Delete(Shop.Model.Favorite entity)
        {
            // Removes the single row whose key equals entity.GUIDCode; the other fields of the
            // entity are not used.
            int iResult = 0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_favorite ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            // The two-argument constructor infers the SQL type from the .NET value, here the
            // entity's GUIDCode.
            SqlParameter[] parameters ={ new SqlParameter("@GUIDCode",entity.GUIDCode)};
    	    
            // 设置参数值为空
            foreach (SqlParameter param in parameters)
            {
                // A null Value can only come from a null GUIDCode; as DBNull it makes the
                // comparison match no row, so the result is 0.
                if (param.Value == null)
                     param.Value = DBNull.Value;
            }
            
            try
    	    {
                // Returns 1 when the row existed and 0 when it did not; neither case throws.
                iResult=SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch(Exception ex)
    	    {
                string strException = string.Empty;
		        strException="异常信息:"+ex.Message+";SQL语句:"+ strSql.ToString();
                throw new DALException(strException);
    	    }
    	    return iResult;
        }
        /// <summary>
        /// 删除数据-主键
        /// </summary>
        /// <param name="p_strKey">主键</param>
        public int Delete(string p_strKey)
        {
            int iResult = 0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_favorite ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            // The key arrives as a string, so the parameter is inferred as a Unicode string and
            // SQL Server converts it for the comparison with GUIDCode; a non-numeric key such as
            // "abc" fails that conversion and ends in a DALException.
            SqlParameter[] parameters ={ new SqlParameter("@GUIDCode", p_strKey)};
    	    
            // 设置参数值为空
            foreach (SqlParameter param in parameters)
            {
                if (param.Value == null)
                     param.Value = DBNull.Value;
            }
            
            try
    	    {
                iResult=SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch(Exception ex)
    	    {
                string strException = string.Empty;
		        strException="异常信息:"+ex.Message+";SQL语句:"+ strSql.ToString();
                throw new DALException(strException);
    	    }
    	    return iResult;
        }
        /// <summary>
        /// 删除数据-查询条件-参数化
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="parameters">参数组</param>
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
        {
            int iResult = 0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_favorite ");
	        // The caller's condition is appended verbatim after "where", so it must be a non-empty
	        // SQL predicate whose @names match the supplied parameters; an empty string leaves a
	        // bare "where" and the statement fails.
	        strSql.Append(" where " + p_strWhere );
	        	        
            // 设置参数值为空
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                         param.Value = DBNull.Value;
                }
            }
            
            try
    	    {
                // The result is how many rows the condition matched and removed, possibly 0 or
                // many.
                iResult=SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch(Exception ex)
    	    {
                string strException = string.Empty;
		        strException="异常信息:"+ex.Message+";SQL语句:"+ strSql.ToString();
                throw new DALException(strException);
    	    }
    	    return iResult;
        }
        /// <summary>
        /// 删除数据-对象自动赋值-事务处理
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="entity">数据对象</param>
        public int Delete(TransactionManager p_trans, Shop.Model.Favorite entity)
        {
            int iResult = 0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_favorite ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            SqlParameter[] parameters ={ new SqlParameter("@GUIDCode", entity.GUIDCode) };
    	    
            // 设置参数值为空
            foreach (SqlParameter param in parameters)
            {
                if (param.Value == null)
                     param.Value = DBNull.Value;
            }
            
            try
    	    {
                // Deletes by the entity's key inside the caller's transaction; the row only
                // disappears for good once the owner commits.
                iResult=SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);	
            }
            catch(Exception ex)
    	    {
                string strException = string.Empty;
		        strException="异常信息:"+ex.Message+";SQL语句:"+ strSql.ToString();
                throw new DALException(strException);
    	    }
    	    return iResult;
        }
        /// <summary>
        /// 删除数据-主键-事务处理
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="p_strKey">主键</param>
        public int Delete(TransactionManager p_trans, string p_strKey)
        {
            int iResult = 0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_favorite ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            SqlParameter[] parameters ={ new SqlParameter("@GUIDCode",p_strKey)};
    	    
            // 设置参数值为空
            foreach (SqlParameter param in parameters)
            {
                if (param.Value == null)
                     param.Value = DBNull.Value;
            }
            
            try
    	    {
                // String-key delete bound to the caller's transaction; the same string-to-decimal
                // conversion applies as in the plain key overload.
                iResult=SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);	
            }
            catch(Exception ex)
    	    {
                string strException = string.Empty;
		        strException="异常信息:"+ex.Message+";SQL语句:"+ strSql.ToString();
                throw new DALException(strException);
    	    }
    	    return iResult;
        }
        /// <summary>
        /// 删除数据-查询条件-参数化-事务处理
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="parameters">参数组</param>
        public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
            int iResult = 0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_favorite ");
	        strSql.Append(" where " + p_strWhere );
	        
	        // 设置参数值为空
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                         param.Value = DBNull.Value;
                }
            }
            
            try
    	    {
                // Condition-based delete inside the caller's transaction; the affected-row count
                // is returned unchanged.
                iResult=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
            }
            catch(Exception ex)
    	    {
                string strException = string.Empty;
		        strException="异常信息:"+ex.Message+";SQL语句:"+ strSql.ToString();
                throw new DALException(strException);
    	    }
    	    return iResult;
        }
        /// <summary>
        /// 删除数据-对象集合
        /// </summary>
        /// <param name="entityList">数据对象集合</param>
        public int Delete(List<Shop.Model.Favorite> entityList)
        {
            int iResult = 0;
            StringBuilder strSql;
            SqlParameter[] parameters;
            
            // One DELETE per entity by its GUIDCode; an empty list returns 0, and entities with
            // keys that match nothing still count toward the result.
            foreach(Shop.Model.Favorite entity in entityList)
            {
                strSql=new StringBuilder();
                strSql.Append("delete  shop_favorite ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                parameters = new SqlParameter[] { new SqlParameter("@GUIDCode", entity.GUIDCode)};
                
                // 设置参数值为空
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                        param.Value = DBNull.Value;
                }
    	        try
        	    {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    // Counts statements run, not rows removed, so a key already deleted still adds
                    // 1.
                    iResult ++;
                }
                catch(Exception ex)
        	    {
                    string strException = string.Empty;
		            strException="异常信息:"+ex.Message+";SQL语句:"+ strSql.ToString();
                    // Deletes done before the failing one stay done, as each ran on its own
                    // outside a transaction.
                    throw new DALException(strException);
        	    }
            }
            return iResult;
        }
        /// <summary>
        /// 删除数据-对象集合-事务处理
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="entityList">数据对象集合</param>
        public int Delete(TransactionManager p_trans, List<Shop.Model.Favorite> entityList)
        {
            int iResult = 0;
            StringBuilder strSql;
            SqlParameter[] parameters;
            foreach(Shop.Model.Favorite entity in entityList)
            {
                strSql=new StringBuilder();
                strSql.Append("delete  shop_favorite ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                // Every delete in this loop uses the caller's transaction, so the batch can be
                // undone as one unit by the transaction's owner.
                parameters = new SqlParameter[] { new SqlParameter("@GUIDCode", entity.GUIDCode)};
                
                // 设置参数值为空
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                        param.Value = DBNull.Value;
                }
    	        try
        	    {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iResult ++;
                }
                catch(Exception ex)
        	    {
                    string strException = string.Empty;
		            strException="异常信息:"+ex.Message+";SQL语句:"+ strSql.ToString();
                    throw new DALException(strException);
        	    }
            }
            return iResult;
        }

        /// <summary>
        /// 清空表
        /// </summary>
        public int Clear()
        {
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            // With no where clause this removes every row of shop_favorite and returns how many
            // were deleted, 0 for an already empty table.
            strSql.Append("delete shop_favorite ");
            try
            {
                // The cast gives null a type so the call binds to the SqlHelper overload taking a
                // parameter array, with no parameters sent.
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), (SqlParameter[])null);
            }
            catch (Exception ex)
            {
                string strException = string.Empty;
                strException = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strException);
            }
            return iResult;
        }
        /// <summary>
        /// 清空表-事务处理
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        public int Clear(TransactionManager p_trans)
        {
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_favorite ");
            try
            {
                // The table-wide delete takes part in the caller's transaction, so it can still be
                // rolled back by the transaction's owner.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), (SqlParameter[])null);
            }
            catch (Exception ex)
            {
                string strException = string.Empty;
                strException = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strException);
            }
            return iResult;
        }
        #endregion

        #region ◇ 查询(SELECT)
        
        /// <summary>
        /// 填充对象属性
        /// </summary>
        /// <param name="entity">数据对象</param>
        /// <param name="rd">数据行</param>
        public void FillEntity(Shop.Model.Favorite entity, SqlDataReader rd)
        {
            // Advances to the first row without checking the result, so callers must have seen
            // HasRows first; only that first row is read and any further rows are ignored.
            rd.Read();
            // Columns are read by ordinal 0 to 4, which relies on the select list order GUIDCode,
            // memberID, productID, addDate, orderExpire used by every Find; a null key becomes 0.
            entity.GUIDCode      = (rd[0]==DBNull.Value)?decimal.Parse("0"):rd.GetDecimal(0);
            // Null strings become empty and non-null ones are trimmed, so a stored " M001 " comes
            // back as "M001".
            entity.MemberID      = (rd[1]==DBNull.Value)?"":rd.GetString(1).Trim();
            entity.ProductID     = (rd[2]==DBNull.Value)?"":rd.GetString(2).Trim();
            // Null dates are replaced by 1901-01-01, so a value equal to that date means the
            // column was NULL.
            entity.AddDate       = (rd[3]==DBNull.Value)?DateTime.Parse("1901-01-01"):rd.GetDateTime(3);
            entity.OrderExpire   = (rd[4]==DBNull.Value)?DateTime.Parse("1901-01-01"):rd.GetDateTime(4);
        }
        /// <summary>
        /// 填充列表集
        /// </summary>
        /// <param name="entityList">对象集合</param>
        /// <param name="rd">数据行</param>
        public void FillEntity(List<Shop.Model.Favorite> entityList, SqlDataReader rd)
        {
            // Reads until the reader is exhausted and appends one new entity per row; items
            // already in the caller's list are kept, not cleared.
            while (rd.Read())
            {
                Shop.Model.Favorite entity = new Shop.Model.Favorite();
                entity.GUIDCode     = (rd[0]==DBNull.Value)?decimal.Parse("0"):rd.GetDecimal(0);
                entity.MemberID     = (rd[1]==DBNull.Value)?"":rd.GetString(1).Trim();
                entity.ProductID    = (rd[2]==DBNull.Value)?"":rd.GetString(2).Trim();
                entity.AddDate      = (rd[3]==DBNull.Value)?DateTime.Parse("1901-01-01"):rd.GetDateTime(3);
                entity.OrderExpire  = (rd[4]==DBNull.Value)?DateTime.Parse("1901-01-01"):rd.GetDateTime(4);

                // Each row gets its own Favorite instance, so list entries never share state.
                entityList.Add(entity);

            }
        }

        /// <summary>
        /// 检索数据-条件
        /// </summary>
        /// <param name="entity">数据对象</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="parameters">参数组</param>
        public void Find(Shop.Model.Favorite entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Declared before the try so the finally block can close the reader on both success
            // and failure.
            SqlDataReader results = null;
            //按表Shop_Favorite顺序检索记录
            StringBuilder strSql=new StringBuilder();

            // This column order is the contract FillEntity reads by position; a change here must
            // be mirrored there.
            strSql.Append("select GUIDCode,memberID,productID,addDate,orderExpire");
            strSql.Append(" from shop_favorite");
            
            // Only the empty string skips the where clause; GetDataTable and IsExist also skip it
            // for null.
            if(p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere );
            }
	        
	        // 设置参数值为空
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                         param.Value = DBNull.Value;
                }
            }
            
    	    try
    	    {
                // Any @names in the condition are resolved from the supplied parameters; HasRows
                // guards FillEntity, whose single Read would otherwise find nothing.
                results = SqlHelper.ExecuteReader(strSql.ToString(),parameters);
                if (results != null && results.HasRows)
                {
                    // Results reach the caller by filling its own object in place, since the
                    // method returns nothing; with several matches only the first row's values are
                    // used.
                    FillEntity(entity, results);
                }
                else
                {
                     // When nothing matches, the caller's object keeps whatever values it already
                     // had.
                     entity = null;
                }
            }
            catch(Exception ex)
    	    {
                entity = null;
                string strException = string.Empty;
		        strException="异常信息:"+ex.Message+";SQL语句:"+ strSql.ToString();
                throw new DALException(strException);
    	    }
            finally
            {
                // Closing the reader here releases its connection hold whether the read succeeded
                // or threw.
                if (results != null)
                    results.Close();
            }
        }

        /// <summary>
        /// 检索数据-条件-排序
        /// </summary>
        /// <param name="entityList">对象集合</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_strOrderBy">排序条件</param>
        /// <param name="parameters">参数组</param>
        public void Find(List<Shop.Model.Favorite> entityList, string p_strWhere, string p_strOrderBy,params SqlParameter[] parameters)
        {
            SqlDataReader results = null;
            //按表Shop_Favorite顺序检索记录
            StringBuilder strSql=new StringBuilder();

            strSql.Append("select GUIDCode,memberID,productID,addDate,orderExpire");
            strSql.Append(" from shop_favorite");
            
            if(p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere );
            }
            // The sort text is appended raw after the condition, for example "addDate desc", and
            // must be a valid ORDER BY list.
            if(p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy); 
            }
	        
	        // 设置参数值为空
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                         param.Value = DBNull.Value;
                }
            }
            
    	    try
    	    {
                results = SqlHelper.ExecuteReader(strSql.ToString(),parameters);
                if (results != null && results.HasRows)
                {
                    // Matching rows are appended to the caller's list in query order; this is the
                    // only way results come back from this void method.
                    FillEntity(entityList, results);
                }
                else
                {
                     // With no matching rows the caller's list is left as it was, so an empty list
                     // passed in stays empty.
                     entityList = null;
                }
            }
            catch(Exception ex)
    	    {
                string strException = string.Empty;
		        strException="异常信息:"+ex.Message+";SQL语句:"+ strSql.ToString();
                throw new DALException(strException);
    	    }
            finally
            {
                if (results != null)
                    results.Close();
            }
        }
        
        /// <summary>
        /// 检索数据-条件-事务处理
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="entity">数据对象</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="parameters">参数组</param>
        public void Find(TransactionManager p_trans, Shop.Model.Favorite entity, string p_strWhere, params SqlParameter[] parameters)
        {
            SqlDataReader results = null;
            //按表Shop_Favorite顺序检索记录
            StringBuilder strSql=new StringBuilder();

            strSql.Append("select GUIDCode,memberID,productID,addDate,orderExpire");
            strSql.Append(" from shop_favorite");
            
            if(p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere );
            }
	        
	        // 设置参数值为空
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                         param.Value = DBNull.Value;
                }
            }
            
    	    try
    	    {
                // Reads through the caller's transaction, so rows it has inserted or changed but
                // not yet committed are visible here.
                results = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(),parameters);
                if (results != null && results.HasRows)
                {
                    // Fills the caller's object from the first matching row, exactly as the
                    // non-transactional Find does.
                    FillEntity(entity, results);
                }
                else
                {
                     entity = null;
                }
            }
            catch(Exception ex)
    	    {
                string strException = string.Empty;
		        strException="异常信息:"+ex.Message+";SQL语句:"+ strSql.ToString();
                throw new DALException(strException);
    	    }
            finally
            {
                if (results != null)
                    results.Close();
            }
        }
        
        /// <summary>
        /// 检索数据-条件-排序-事务处理
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="entityList">对象集合</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_strOrderBy">排序条件</param>
        /// <param name="parameters">参数组</param>
        public void Find(TransactionManager p_trans, List<Shop.Model.Favorite> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            SqlDataReader results = null;
            //按表Shop_Favorite顺序检索记录
            StringBuilder strSql=new StringBuilder();

            strSql.Append("select GUIDCode,memberID,productID,addDate,orderExpire");
            strSql.Append(" from shop_favorite");
            
            if(p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere );
            }
            if(p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy); 
            }
	        
	        // 设置参数值为空
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                         param.Value = DBNull.Value;
                }
            }
            
    	    try
    	    {
                // Lists rows through the caller's transaction, with the same where and order by
                // handling as the plain list Find.
                results = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(),parameters);
                if (results != null && results.HasRows)
                {
                    FillEntity(entityList, results);
                }
                else
                {
                     entityList = null;
                }
            }
            catch(Exception ex)
    	    {
                string strException = string.Empty;
		        strException="异常信息:"+ex.Message+";SQL语句:"+ strSql.ToString();
                throw new DALException(strException);
    	    }
            finally
            {
                if (results != null)
                    results.Close();
            }
        }

        /// <summary>
        /// 检索数据[非分页]
        /// </summary>
        /// <param name="p_dt">数据表</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_strOrderBy">排序条件</param>
        /// <param name="parameters">参数组</param>
        public void GetDataTable(DataTable p_dt,string p_strWhere,string p_strOrderBy,params SqlParameter[] parameters)
        {        
            // Builds the same select as Find, but with IsNullOrEmpty checks so both null and empty
            // condition or sort text are skipped.
            string strSql=string.Empty;
            strSql="select GUIDCode,memberID,productID,addDate,orderExpire from shop_favorite";
            if(!string.IsNullOrEmpty(p_strWhere))
            {
                strSql +=" where " + p_strWhere;
            }
            if(!string.IsNullOrEmpty(p_strOrderBy))
            {
                strSql +=" order by " + p_strOrderBy;
            }
	        // 设置参数值为空
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                         param.Value = DBNull.Value;
                }
            }
            
    	    try
    	    {
                // SqlHelper loads the rows into the caller's DataTable, which is how the result is
                // returned.
                SqlHelper.FillDataTable(strSql.ToString(),p_dt,parameters);
            }
            catch(Exception ex)
    	    {
                string strException = string.Empty;
		        strException="异常信息:"+ex.Message+";SQL语句:"+ strSql.ToString();
                throw new DALException(strException);
    	    } 
        }

        /// <summary>
        /// 检索数据[分页]
        /// </summary>
        /// <param name="p_strTableName">表名</param>
        /// <param name="p_strFields">字段</param>
        /// <param name="p_strKey">主键ID</param>
        /// <param name="p_strWhere">查询条件</param> 
        /// <param name="p_iCurrentPage">当前页码</param>
        /// <param name="p_iPageSize">每页记录数</param>
        /// <param name="p_dt">数据集</param>
        /// <param name="p_iTotalRows">总记录数</param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            try
            {         
                // Delegates all paging to SqlHelper with the given table, field list and key
                // column, so nothing here ties this overload to shop_favorite.
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out  p_iTotalRows);
            }
            catch (Exception ex)
            {
                 p_iTotalRows = 0;          
                string strException = string.Empty;
                // No SQL is built in this method, so the message carries only the original error
                // text.
                strException="异常信息：" + ex.Message;
                throw new DALException(strException);
            }
        }

        /// <summary>
        /// 检索数据[分页]
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_iPageSize">每页大小</param>
        /// <param name="p_iCurPage">当前页码</param>
        /// <param name="p_iTotalRows">总行数</param>
        /// <param name="p_strOrder">排序条件</param>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage,
            out int p_iTotalRows, string p_strOrder)
        {
			//------------------------
			// 结果集列表
			//------------------------
            string strSql=string.Empty;
            string strCountSql= string.Empty;
            int iStartRows=0;//开始行数
            DataTable results = new DataTable();
            
            // Converts the one-based page number to a row offset: page 3 with 20 rows per page
            // starts after 40 rows, and page 1 starts at 0.
            iStartRows=(p_iCurPage-1)*p_iPageSize;
            //查询字段
            strSql="select GUIDCode,memberID,productID,addDate,orderExpire";
            strSql += " from shop_favorite";
            //统计总数
            strCountSql="select count(1) ";
            // The count query shares the same condition but has no order by, giving the total
            // across all pages.
            strCountSql += " from shop_favorite ";
            
            // Both null and empty skip the where clause, and the condition goes into both the page
            // query and the count query.
            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql = strSql + " where " + p_strWhere;
                strCountSql = strCountSql + " where " + p_strWhere;
            }
            if (p_strOrder != "" && p_strOrder != null)
            { strSql = strSql + " order by " + p_strOrder; }

            // No parameters are passed to either query, so the condition must contain literal
            // values rather than @names.
            SqlParameter[] parameters=null;
    	    try
    	    {
                // SqlHelper receives the full ordered select plus the offset and page size, and
                // returns just that page's rows.
                results = SqlHelper.FillPageDataTable(strSql, iStartRows, p_iPageSize,parameters);
            }
            catch(Exception ex)
    	    {
                results=null;
                string strException = string.Empty;
		        strException="异常信息:"+ex.Message+";SQL语句:"+ strSql.ToString();
                throw new DALException(strException);
    	    }
            // The count runs after the page has loaded and outside the try, so an error here is
            // not wrapped in a DALException; count(1) yields an int, and ?? 0 covers a null
            // result.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strCountSql) ?? 0);        
            return results;
        }

        /// <summary>
        /// 填充数据集
        /// </summary>
        /// <param name="p_strSql">SQL语句</param>
        /// <param name="parameters">参数组</param>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Runs arbitrary SQL given by the caller, not only against shop_favorite, and returns
            // the rows in a new DataTable.
            DataTable dt=new DataTable();
            
            // 设置参数值为空
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                         param.Value = DBNull.Value;
                }
            }
            
    	    try
    	    { 
                SqlHelper.FillDataTable(p_strSql, dt, parameters );  
                
            }
            catch(Exception ex)
    	    {
                string strException = string.Empty;
		        // The message carries the caller's SQL text, since that is the statement that
		        // failed.
		        strException="异常信息:"+ex.Message+";SQL语句:"+ p_strSql.ToString();
                throw new DALException(strException);
    	    }
    	    return dt;
        }

        /// <summary>
        /// 填充数据集-事务处理
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="p_strSql">SQL语句</param>
        /// <param name="parameters">参数组</param>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            DataTable dt=new DataTable();
            
            // 设置参数值为空
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                         param.Value = DBNull.Value;
                }
            }
            
    	    try
    	    { 
                // Same as the plain overload, but the query runs inside the caller's transaction
                // and sees its uncommitted changes.
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters );  
                
            }
            catch(Exception ex)
    	    {
                string strException = string.Empty;
		        strException="异常信息:"+ex.Message+";SQL语句:"+ p_strSql.ToString();
                throw new DALException(strException);
    	    }
    	    return dt;
        }

        /// <summary>
        /// 执行SQL,返回受影响的行数
        /// </summary>
        /// <param name="cmdText">sql语句</param>
        public int ExecuteNonQuery(string cmdText,params SqlParameter[] parameters)
        {
            int iResult=0;
            
            // 设置参数值为空
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                         param.Value = DBNull.Value;
                }
            }
            
    	    try
    	    {    
                // Runs any non-query SQL the caller supplies and returns the affected-row count
                // that SqlHelper reports.
                iResult=SqlHelper.ExecuteNonQuery(cmdText, parameters );
            }
            catch(Exception ex)
    	    {
                string strException = string.Empty;
		        strException="异常信息:"+ex.Message+";SQL语句:"+ cmdText;
                throw new DALException(strException);
    	    }	
    	    return iResult;
        }
        /// <summary>
        /// 执行SQL,返回受影响的行数-事务处理
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="cmdText">sql语句</param>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText,params SqlParameter[] parameters)
        {
            int iResult=0;
            
            // 设置参数值为空
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                         param.Value = DBNull.Value;
                }
            }
            
            try
    	    {    
                // Executes the caller's SQL within p_trans, leaving commit or rollback to its
                // owner.
                iResult=SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters );
            }
            catch(Exception ex)
    	    {
                string strException = string.Empty;
		        strException="异常信息:"+ex.Message+";SQL语句:"+ cmdText;
                throw new DALException(strException);
    	    }	
    	    return iResult;
        }
        /// <summary>
        /// 执行SQL,返回第一行第一列的值
        /// </summary>
        /// <param name="cmdText">sql语句</param>
        public object ExecuteScalar(string cmdText,params SqlParameter[] parameters)
        {
            object objVal=null;
            
            // 设置参数值为空
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                         param.Value = DBNull.Value;
                }
            }
            
    	    try
    	    {  
                // Returns the first column of the first row as a plain object, which the caller
                // must cast to the expected type.
                objVal=SqlHelper.ExecuteScalar(cmdText, parameters );
            }
            catch(Exception ex)
    	    {
                string strException = string.Empty;
		        strException="异常信息:"+ex.Message+";SQL语句:"+ cmdText;
                throw new DALException(strException);
    	    }	
    	    return objVal;
        }
        /// <summary>
        /// 执行SQL,返回第一行第一列的值-事务处理
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        /// <param name="cmdText">sql语句</param>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            object objVal = null;
            
            // 设置参数值为空
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                         param.Value = DBNull.Value;
                }
            }
            
            try
    	    {
                // Scalar query on the caller's transaction; the result is returned as an object
                // just like the plain overload.
                objVal=SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters );
            }
            catch(Exception ex)
    	    {
                string strException = string.Empty;
		        strException="异常信息:"+ex.Message+";SQL语句:"+ cmdText;
                throw new DALException(strException);
    	    }	
    	    return objVal;
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool IsExist(string strWhere,params SqlParameter[] parameters)
        {
            bool bResult=false;
            int iCount=0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(1) from shop_favorite");
            // Without a condition this just reports whether the table has any rows at all.
            if (strWhere != null && strWhere !="") 
	        { 
		        strSql.Append(" where " + strWhere );
	        }
            // 设置参数值为空
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                         param.Value = DBNull.Value;
                }
            }
            
    	    try
    	    {
                // count(1) comes back as a boxed int, so the direct cast unboxes it; a count of 2
                // gives true and 0 gives false.
                iCount=(int)(SqlHelper.ExecuteScalar(strSql.ToString(),parameters));
                if(iCount > 0)
                {
                    bResult = true;
                }
                else
                {
                    bResult = false;
                }
            }
            catch(Exception ex)
    	    {
                string strException = string.Empty;
		        strException="异常信息:"+ex.Message+";SQL语句:"+ strSql.ToString();
                throw new DALException(strException);
    	    }
            return bResult;
        }
        /// <summary>
        /// 是否存在该记录-事务处理
        /// </summary>
        /// <param name="p_trans">事务管理器</param>
        public bool IsExist(TransactionManager p_trans, string strWhere,params SqlParameter[] parameters)
        {
            bool bResult=false;
            int iCount=0;
            StringBuilder strSql=new StringBuilder();
            // TABLOCKX takes an exclusive lock on the whole table, which SQL Server keeps until
            // the transaction ends, so other sessions using shop_favorite wait until then; that
            // makes a check followed by an insert in the same transaction see a stable table.
            strSql.Append("select count(1) from shop_favorite WITH (TABLOCKX)");
            if (strWhere != null && strWhere !="") 
	        { 
		        strSql.Append(" where " + strWhere );
	        }

            // 设置参数值为空
            if (parameters != null)
            {
                foreach (SqlParameter param in parameters)
                {
                    if (param.Value == null)
                         param.Value = DBNull.Value;
                }
            }
            
    	    try
    	    {
                // The count is read within p_trans, so it includes rows this transaction has added
                // but not yet committed.
                iCount=(int)(SqlHelper.ExecuteScalar(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters));
                if(iCount > 0)
                {
                    bResult = true;
                }
                else
                {
                    bResult = false;
                }
            }
            catch(Exception ex)
    	    {
                string strException = string.Empty;
		        strException="异常信息:"+ex.Message+";SQL语句:"+ strSql.ToString();
                throw new DALException(strException);
    	    }
            return bResult;
        }

        #endregion		
    }
}
