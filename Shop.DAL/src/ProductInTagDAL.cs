/*
 * Reads and writes rows of the shop_productInTag table, whose columns are GUIDCode, productID and
 * tagID, and maps them to and from ProductInTag entities. Each method builds its SQL text, swaps
 * null parameter values for DBNull, and runs the statement through SqlHelper, either on its own or
 * on the SqlTransaction held by a TransactionManager. Any failure is rethrown as a DALException
 * carrying the original message and the SQL text. List overloads issue one statement per entity
 * and count the statements that ran. Find overloads open a reader and hand it to FillEntity, which
 * maps columns by position, so the select list and FillEntity must keep the same column order.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using Common.Utility;

namespace Shop.DAL
{
    /// <summary>
    /// 数据访问类ProductInTagDAL。
    /// </summary>
    public class ProductInTagDAL : Shop.IDAL.IProductInTag
    {
        #region  成员方法        
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public Int32 Insert(Shop.Model.ProductInTag entity)
        {
            // Holds the affected-row count reported by ExecuteNonQuery; a failure throws instead
            // of returning, so 0 here means the insert reported no rows.
            Int32 iRet =0;
            StringBuilder strSql = new StringBuilder();           
            // GUIDCode is not in the column list, so its value comes from the table's own
            // definition and is not read back into the entity afterwards.
            strSql.Append("insert into shop_productInTag(");
            strSql.Append("productID,tagID");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@productID,@tagID)");            
            // Both parameters are typed VarChar; SQL Server binds them by name, but the index
            // assignments below depend on this array order.
            SqlParameter[] parameters = 
            {                        
                new SqlParameter("@productID", SqlDbType.VarChar)     ,                        
                new SqlParameter("@tagID", SqlDbType.VarChar)                                   
            };            
            // An empty string is sent as an empty string; only a null field turns into SQL NULL in
            // the loop below.
            parameters[0].Value = entity.ProductID;                      
            parameters[1].Value = entity.TagID;                               
            // ADO.NET treats a parameter whose Value is null as not supplied, so null fields are
            // replaced with DBNull.Value to send SQL NULL instead.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = System.DBNull.Value;
                }
            }            
            try
            {
                // This overload passes no transaction, so the insert stands on its own and cannot
                // be rolled back together with other work.
                iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (System.Exception e)
            {
                // The new exception keeps the original message and the SQL text, labelled in
                // Chinese as exception info and SQL statement; the original exception object is
                // not attached as an inner exception.
                string strExp = string.Empty;
                strExp = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExp); 
            }
            return iRet;
        }
        /// <summary>
        /// Inserts each entity with its own statement in list order and returns how many statements
        /// completed, not a sum of affected rows: three entities give 3. An empty list returns 0
        /// without touching the database. If the second of three fails, a DALException is thrown
        /// and nothing here undoes the first insert.
        /// </summary>
        public Int32 Insert(List<Shop.Model.ProductInTag> entityList)
        {
            Int32 iRet = 0;           
            foreach (Shop.Model.ProductInTag entity in entityList)
            {
                // SQL text and parameter objects are rebuilt per entity, so no SqlParameter is
                // reused across commands; a SqlParameter can belong to only one parameter
                // collection at a time.
                StringBuilder strSql = new StringBuilder();           
                strSql.Append("insert into shop_productInTag(");
                strSql.Append("productID,tagID");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@productID,@tagID)");            
                SqlParameter[] parameters = 
                {                        
                    new SqlParameter("@productID", SqlDbType.VarChar)     ,                        
                    new SqlParameter("@tagID", SqlDbType.VarChar)                                   
                };            
                parameters[0].Value = entity.ProductID;                      
                parameters[1].Value = entity.TagID;                               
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
                   // Incremented only after ExecuteNonQuery returns, so the count reflects
                   // completed statements whatever number of rows each touched.
                   iRet ++;                    
                }
                catch (System.Exception e)
                {
                    string strExp = string.Empty;
                    strExp = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strExp); 
                }
            }            
            return iRet;
            }


        /// <summary>
        /// Same insert as the plain overload but run on p_trans.Trans, so it commits or rolls back
        /// with the rest of the caller's transaction; p_trans must already hold an open
        /// transaction.
        /// </summary>
        public Int32 Insert(TransactionManager p_trans, Shop.Model.ProductInTag entity)
        {
            Int32 iRet =0;
            StringBuilder strSql = new StringBuilder();           
            strSql.Append("insert into shop_productInTag(");
            strSql.Append("productID,tagID");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@productID,@tagID)");            
            SqlParameter[] parameters = 
            {                        
                new SqlParameter("@productID", SqlDbType.VarChar)     ,                        
                new SqlParameter("@tagID", SqlDbType.VarChar)                                   
            };            
            parameters[0].Value = entity.ProductID;                      
            parameters[1].Value = entity.TagID;                               
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = System.DBNull.Value;
                }
            }            
            try
            {
                // Uses the SqlHelper overload that takes the SqlTransaction and an explicit
                // CommandType.Text.
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (System.Exception e)
            {
                string strExp = string.Empty;
                strExp = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExp); 
            }
            return iRet;
        }

        /// <summary>
        /// Every insert joins the caller's transaction, so when one throws, the caller can roll
        /// back all earlier inserts from this list together with the rest of its work.
        /// </summary>
        public Int32 Insert(TransactionManager p_trans, List<Shop.Model.ProductInTag> entityList)
        {
            Int32 iRet = 0;           
            foreach (Shop.Model.ProductInTag entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();           
                strSql.Append("insert into shop_productInTag(");
                strSql.Append("productID,tagID");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@productID,@tagID)");            
                SqlParameter[] parameters = 
                {                        
                    new SqlParameter("@productID", SqlDbType.VarChar)     ,                        
                    new SqlParameter("@tagID", SqlDbType.VarChar)                                   
                };            
                parameters[0].Value = entity.ProductID;                      
                parameters[1].Value = entity.TagID;                               
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }            
                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                   // As in the non-transactional list form, the result counts statements that ran,
                   // not rows.
                   iRet ++;                    
                }
                catch (System.Exception e)
                {
                    string strExp = string.Empty;
                    strExp = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strExp); 
                }
            }            
            return iRet;            
        }
                

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public Int32 Update(Shop.Model.ProductInTag entity)
        {
            // Rewrites productID and tagID of the row whose GUIDCode matches and returns the
            // affected-row count; 0 means no row had that GUIDCode.
            Int32 iRet =0;
            StringBuilder strSql = new StringBuilder();                       
            strSql.Append("update  shop_productInTag set ");
            strSql.Append("productID=@productID,");
            strSql.Append("tagID=@tagID");
            // GUIDCode is the only key used, so both productID and tagID may change in one call.
            strSql.Append(" where GUIDCode=@GUIDCode ");                       
            // GUIDCode is declared Decimal, matching the decimal that FillEntity reads with
            // GetDecimal. The array order differs from the SQL text, which is harmless because
            // parameters bind by name, but indexes 0 to 2 below must follow this array.
            SqlParameter[] parameters = 
            {                        
                new SqlParameter("@GUIDCode", SqlDbType.Decimal)     ,          
                new SqlParameter("@productID", SqlDbType.VarChar)     ,                        
                new SqlParameter("@tagID", SqlDbType.VarChar)                                   
            };            
            parameters[0].Value = entity.GUIDCode;                  
            parameters[1].Value = entity.ProductID;                      
            parameters[2].Value = entity.TagID;                               
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = System.DBNull.Value;
                }
            }            
            try
            {
                iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (System.Exception e)
            {
                string strExp = string.Empty;
                strExp = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExp); 
            }
            return iRet;
        }

        /// <summary>
        /// Updates entities one by one and returns the number of statements run, so an entity whose
        /// GUIDCode matches no row still adds 1 to the result even though nothing changed.
        /// </summary>
        public Int32 Update(List<Shop.Model.ProductInTag> entityList)
        {
            Int32 iRet =0;           
            foreach (Shop.Model.ProductInTag entity in entityList)
            {
                // Each entity gets a fresh command text and parameter set, as in the list insert.
                StringBuilder strSql = new StringBuilder();                       
                strSql.Append("update  shop_productInTag set ");
                strSql.Append("productID=@productID,");
                strSql.Append("tagID=@tagID");
                strSql.Append(" where GUIDCode=@GUIDCode ");                       
                SqlParameter[] parameters = 
                {                        
                    new SqlParameter("@GUIDCode", SqlDbType.Decimal)     ,          
                    new SqlParameter("@productID", SqlDbType.VarChar)     ,                        
                    new SqlParameter("@tagID", SqlDbType.VarChar)                                     
                };            
                parameters[0].Value = entity.GUIDCode;                  
                parameters[1].Value = entity.ProductID;                      
                parameters[2].Value = entity.TagID;                               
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
                   iRet++;                    
                }
                catch (System.Exception e)
                {
                    string strExp = string.Empty;
                    strExp = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strExp); 
                }
            }            
            return iRet;
            }

        /// <summary>
        /// Transactional form of the single update; the returned count is the affected rows seen on
        /// p_trans.Trans.
        /// </summary>
        public Int32 Update(TransactionManager p_trans, Shop.Model.ProductInTag entity)
        {
            Int32 iRet =0;
            StringBuilder strSql = new StringBuilder();                       
            strSql.Append("update  shop_productInTag set ");
            strSql.Append("productID=@productID,");
            strSql.Append("tagID=@tagID");
            strSql.Append(" where GUIDCode=@GUIDCode ");                       
            SqlParameter[] parameters = 
            {                        
                new SqlParameter("@GUIDCode", SqlDbType.Decimal)     ,          
                new SqlParameter("@productID", SqlDbType.VarChar)     ,                        
                new SqlParameter("@tagID", SqlDbType.VarChar)                                   
            };            
            parameters[0].Value = entity.GUIDCode;                  
            parameters[1].Value = entity.ProductID;                      
            parameters[2].Value = entity.TagID;                               
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = System.DBNull.Value;
                }
            }            
            try
            {
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (System.Exception e)
            {
                string strExp = string.Empty;
                strExp = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExp); 
            }
            return iRet;
        }

        /// <summary>
        /// Each update joins the caller's transaction; the result counts statements, not rows, as
        /// in the other list forms.
        /// </summary>
        public Int32 Update(TransactionManager p_trans, List<Shop.Model.ProductInTag> entityList)
        {
            Int32 iRet =0;           
            foreach (Shop.Model.ProductInTag entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();                       
                strSql.Append("update  shop_productInTag set ");
                strSql.Append("productID=@productID,");
                strSql.Append("tagID=@tagID");
                strSql.Append(" where GUIDCode=@GUIDCode ");                       
                SqlParameter[] parameters = 
                {                        
                    new SqlParameter("@GUIDCode", SqlDbType.Decimal)     ,          
                    new SqlParameter("@productID", SqlDbType.VarChar)     ,                        
                    new SqlParameter("@tagID", SqlDbType.VarChar)                                     
                };            
                parameters[0].Value = entity.GUIDCode;                  
                parameters[1].Value = entity.ProductID;                      
                parameters[2].Value = entity.TagID;                               
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = System.DBNull.Value;
                    }
                }            
                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                   iRet++;                    
                }
                catch (System.Exception e)
                {
                    string strExp = string.Empty;
                    strExp = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strExp); 
                }
            }            
            return iRet;            
        }
                

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public Int32 Delete(Shop.Model.ProductInTag entity)
        {
            // Only entity.GUIDCode is read; the row with that key is deleted and the affected-row
            // count, 0 or more, is returned.
            Int32 iRet =0;
            StringBuilder strSql = new StringBuilder();                        
            strSql.Append("delete  shop_productInTag ");
            strSql.Append(" where GUIDCode= @GUIDCode ");                            
            // The two-argument SqlParameter constructor infers the SQL type from the .NET type of
            // the value instead of naming it as the insert and update do.
            SqlParameter[] parameters = 
            {                       
                new SqlParameter("@GUIDCode",entity.GUIDCode)               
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
                iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (System.Exception e)
            {
                string strExp = string.Empty;
                strExp = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExp); 
            }
            return iRet;
        }

        /// <summary>
        /// Deletes by a key given as a string; SQL Server converts it when comparing with the
        /// decimal GUIDCode column, and a string that does not convert makes the statement fail,
        /// surfacing as a DALException.
        /// </summary>
        public Int32 Delete(String p_strKey)
        {
            Int32 iRet =0;
            StringBuilder strSql = new StringBuilder();                        
            strSql.Append("delete  shop_productInTag ");
            strSql.Append(" where GUIDCode= @GUIDCode ");                            
            SqlParameter[] parameters = 
            {                       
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
                iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (System.Exception e)
            {
                string strExp = string.Empty;
                strExp = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExp); 
            }
            return iRet;
        }

        /// <summary>
        /// Deletes every row matching p_strWhere, which is appended after " where " as raw SQL
        /// text, so it must be a complete condition whose @ placeholders match the parameters
        /// given.
        /// </summary>
        public Int32 Delete(String p_strWhere,params SqlParameter[] parameters)
        {
            Int32 iRet =0;
            StringBuilder strSql = new StringBuilder();                        
            strSql.Append("delete  shop_productInTag ");
            strSql.Append(" where " + p_strWhere );                 
            // parameters is null only when the caller passes null explicitly; calling with no
            // extra arguments gives an empty array instead.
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
                iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (System.Exception e)
            {
                string strExp = string.Empty;
                strExp = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExp); 
            }
            return iRet;
        }

        /// <summary>
        /// Transactional form of the delete by entity; only GUIDCode is read from the entity.
        /// </summary>
        public Int32 Delete(TransactionManager p_trans, Shop.Model.ProductInTag entity)
        {
            Int32 iRet =0;
            StringBuilder strSql = new StringBuilder();                        
            strSql.Append("delete  shop_productInTag ");
            strSql.Append(" where GUIDCode= @GUIDCode ");                            
            SqlParameter[] parameters = 
            {                       
                new SqlParameter("@GUIDCode",entity.GUIDCode)               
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
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (System.Exception e)
            {
                string strExp = string.Empty;
                strExp = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExp); 
            }
            return iRet;
        }

        /// <summary>
        /// Transactional form of the delete by string key, with the same string-to-decimal
        /// comparison.
        /// </summary>
        public Int32 Delete(TransactionManager p_trans, String p_strKey)
        {
            Int32 iRet =0;
            StringBuilder strSql = new StringBuilder();                        
            strSql.Append("delete  shop_productInTag ");
            strSql.Append(" where GUIDCode= @GUIDCode ");                            
            SqlParameter[] parameters = 
            {                       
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
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (System.Exception e)
            {
                string strExp = string.Empty;
                strExp = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExp); 
            }
            return iRet;
        }

        /// <summary>
        /// Transactional form of the delete by where fragment; the rows stay deleted only if the
        /// caller commits p_trans.
        /// </summary>
        public Int32 Delete(TransactionManager p_trans, String p_strWhere,params SqlParameter[] parameters)
        {
            Int32 iRet =0;
            StringBuilder strSql = new StringBuilder();                        
            strSql.Append("delete  shop_productInTag ");
            strSql.Append(" where " + p_strWhere );                 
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
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (System.Exception e)
            {
                string strExp = string.Empty;
                strExp = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExp); 
            }
            return iRet;
        }

        /// <summary>
        /// Deletes entities one statement each and counts statements, so an entity whose row is
        /// already gone still counts as 1.
        /// </summary>
        public Int32 Delete(List<Shop.Model.ProductInTag> entityList)
        {
            Int32 iRet = 0;           
            foreach (Shop.Model.ProductInTag entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();                        
                strSql.Append("delete  shop_productInTag ");
                strSql.Append(" where GUIDCode= @GUIDCode ");                            
                SqlParameter[] parameters = 
                {                       
                    new SqlParameter("@GUIDCode",entity.GUIDCode)               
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
                    // The affected-row count of each delete is dropped; only the statement count
                    // is kept.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iRet ++;                    
                }
                catch (System.Exception e)
                {
                    string strExp = string.Empty;
                    strExp = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strExp);                   
                }
            }            
            return iRet;
            }

        /// <summary>
        /// Transactional list delete; a failure on any entity throws while earlier deletes remain
        /// pending in the caller's transaction.
        /// </summary>
        public Int32 Delete(TransactionManager p_trans, List<Shop.Model.ProductInTag> entityList)
        {
            Int32 iRet =0;           
            foreach (Shop.Model.ProductInTag entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();                        
                strSql.Append("delete  shop_productInTag ");
                strSql.Append(" where GUIDCode= @GUIDCode ");                            
                SqlParameter[] parameters = 
                {                       
                    new SqlParameter("@GUIDCode",entity.GUIDCode)               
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
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iRet ++;                    
                }
                catch (System.Exception e)
                {
                    string strExp = string.Empty;
                    strExp = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strExp);                       
                }
            }            
            return iRet;
        }
        
        /// <summary>
        /// 清空数据
        /// </summary>
        public Int32 Clear()
        {
            // Removes every row of the table, as no where clause is added, and returns the number
            // of rows deleted.
            Int32 iRet =0;
            StringBuilder strSql = new StringBuilder();                        
            strSql.Append("delete shop_productInTag ");
            try
            {
                // null is passed as the parameter array because the statement has no placeholders.
                iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), null);
            }
            catch (System.Exception e)
            {
                string strExp = string.Empty;
                strExp = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExp); 
            }
            return iRet;
        }

        /// <summary>
        /// Transactional clear; the deletion becomes final only when the caller commits p_trans.
        /// </summary>
        public Int32 Clear(TransactionManager p_trans)
        {
            Int32 iRet =0;
            StringBuilder strSql = new StringBuilder();                        
            strSql.Append("delete shop_productInTag ");
            try
            {
                iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(),null);
            }
            catch (System.Exception e)
            {
                string strExp = string.Empty;
                strExp = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExp); 
            }
            return iRet;
        }
        /// <summary>
        /// 填充强类型
        /// </summary>
        /// <param name="rd">DataReader</param>
        /// <param name="entity">要填充的强类型</param>
        public void FillEntity(Shop.Model.ProductInTag entity, SqlDataReader rd)
        {
            // Advances to the first row without checking the result, so callers must first confirm
            // HasRows, as Find does; only that first row is used even when more rows match.
            rd.Read();            
            // Columns are read by position 0, 1 and 2, matching the select order GUIDCode,
            // productID, tagID used by Find; a NULL GUIDCode becomes 0.
            entity.GUIDCode = rd[ 0] == DBNull.Value ? 0 : rd.GetDecimal(0);             
            // NULL strings become empty, and Trim strips surrounding whitespace, so " P01 " is
            // stored as "P01".
            entity.ProductID = rd[ 1] == DBNull.Value ? "" : rd.GetString(1).Trim();             
            entity.TagID = rd[ 2] == DBNull.Value ? "" : rd.GetString(2).Trim();             
        }
        /// <summary>
        /// Appends one new entity per row to entityList without clearing it, so items already in
        /// the list stay in front.
        /// </summary>
        public void FillEntity(List<Shop.Model.ProductInTag> entityList,SqlDataReader rd)
        {            
            while (rd.Read())
            { 
                Shop.Model.ProductInTag entity = new Shop.Model.ProductInTag();
                entity.GUIDCode = rd[ 0] == DBNull.Value ? 0 : rd.GetDecimal(0);             
                entity.ProductID = rd[ 1] == DBNull.Value ? "" : rd.GetString(1).Trim();             
                entity.TagID = rd[ 2] == DBNull.Value ? "" : rd.GetString(2).Trim();                        
                entityList.Add(entity);
            }
        }
        /// <summary>
        /// 填充强类型
        /// </summary>
        /// <param name="entity">要填充的强类型</param>
        public void Find(Shop.Model.ProductInTag entity, String p_strWhere, params SqlParameter[] parameters)
        {
            // Loads the first row matching p_strWhere into the entity passed in; an empty
            // p_strWhere selects from the whole table and the first row the reader returns is
            // used.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();            
            strSql.Append("select GUIDCode,productID,tagID");
            strSql.Append(" from shop_productInTag");
            // p_strWhere is appended as raw SQL after " where ", so its placeholders must match
            // the parameters given.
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
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                // FillEntity is skipped when the reader is null or has no rows, leaving the
                // caller's entity with the values it already had.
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
                entity = null;                
                string strExp = string.Empty;
                strExp = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExp);
            }
            finally
            {
                // The finally block closes the reader on both the success and the failure path.
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }

        /// <summary>
        /// Appends every row matching p_strWhere to entityList, sorted by p_strOrderBy when given;
        /// an empty string leaves out the where or order by clause.
        /// </summary>
        public void Find(List<Shop.Model.ProductInTag> entityList, String p_strWhere, String p_strOrderBy, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();            
            strSql.Append("select GUIDCode,productID,tagID");
            strSql.Append(" from shop_productInTag");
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
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                // When nothing matches, the list passed in is left as it was.
                if (rd == null || !rd.HasRows)
                {
                    entityList = null;
                }
                else
                {
                     FillEntity(entityList,rd);
                }
            }
            catch (Exception e)
            {    
                string strExp = string.Empty;
                strExp = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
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
        /// Same as the single Find but reads through p_trans.Trans, so it sees changes the caller's
        /// transaction has made and not yet committed.
        /// </summary>
        public void Find(TransactionManager p_trans, Shop.Model.ProductInTag entity, String p_strWhere, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();            
            strSql.Append("select GUIDCode,productID,tagID");
            strSql.Append(" from shop_productInTag");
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
                // The reader runs on the transaction's connection, so it must be closed before the
                // same transaction issues another command; the finally block below does that.
                rd = SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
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
                string strExp = string.Empty;
                strExp = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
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
        /// Transactional list Find; rows are appended to entityList in p_strOrderBy order when one
        /// is given.
        /// </summary>
        public void Find(TransactionManager p_trans, List<Shop.Model.ProductInTag> entityList, String p_strWhere, String p_strOrderBy, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();            
            strSql.Append("select GUIDCode,productID,tagID");
            strSql.Append(" from shop_productInTag");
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
                     FillEntity(entityList,rd);
                }
            }
            catch (Exception e)
            {    
                string strExp = string.Empty;
                strExp = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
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
        /// Fills the caller's DataTable instead of building entities; unlike Find, it checks the
        /// where and order strings for null as well as empty.
        /// </summary>
        public void GetDataTable(DataTable p_dt, String p_strWhere, String p_strOrderBy, params SqlParameter[] parameters)
        {
            string strSql = string.Empty;
            strSql = "select GUIDCode,productID,tagID from shop_productInTag";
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
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (System.Exception e)
            {
                string strExp = string.Empty;
                strExp = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExp);
            }
        }

        /// <summary>
        /// Passes the table name, field list, key, filter and paging inputs straight to
        /// SqlHelper.FillPageDataTable, which fills p_dt and sets the total row count; this method
        /// adds only the error wrapping.
        /// </summary>
        public void GetPageDataTable(String p_strTableName, String p_strFields, String p_strKey, String p_strWhere, Int32 p_iCurrentPage, Int32 p_iPageSize, DataTable p_dt, out Int32 p_iTotalRows)
        {
            try
            {
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (System.Exception e)
            {
                // On failure the total is reset to 0 before the DALException is thrown; this
                // message has no SQL text because none is built here.
                p_iTotalRows = 0;
                string strExp = string.Empty;
                strExp = "异常信息：" + e.Message;
                throw new DALException(strExp);
            }
        }

        /// <summary>
        /// Returns one page of shop_productInTag rows and, through p_iTotalRows, the count of all
        /// rows matching p_strWhere.
        /// </summary>
        public DataTable GetPageDataTable(String p_strWhere, Int32 p_iPageSize, Int32 p_iCurPage, out Int32 p_iTotalRows, String p_strOrder)
        {
            string strSql = string.Empty;
            string strCountSql = string.Empty;            
            // i is the zero-based offset of the page's first row: page 3 with size 20 gives (3 -
            // 1) * 20 = 40, so rows 41 to 60 come back; page 1 gives 0.
            int i = 0;
            DataTable dt = new DataTable();            
            //计算起始行（从第一页开始）
            i = (p_iCurPage - 1) * p_iPageSize;
            //生成strSql语句
            strSql = "select GUIDCode,productID,tagID";
            strSql = strSql + " from shop_productInTag";

            //生成strCountSql
            strCountSql = "select count(1) ";
            // The count query shares the where clause but has no order by, so p_iTotalRows covers
            // all matching rows, not only this page.
            strCountSql = strCountSql + " from shop_productInTag ";
            //将where条件连接到strSql和strCountSql
            if (p_strWhere != "" && p_strWhere != null)
            {
                    strSql = strSql + " where " + p_strWhere;
                    strCountSql = strCountSql + " where " + p_strWhere;
            }            
            //将Order条件连接到strSql
            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by " + p_strOrder;
            }
            // No parameters are sent, so p_strWhere must carry its values inline rather than as @
            // placeholders.
            SqlParameter[] parameters = null;
            try
            {
                // SqlHelper.FillPageDataTable receives the full query with the offset and page
                // size and returns the page as a DataTable.
                dt = SqlHelper.FillPageDataTable(strSql,i,p_iPageSize,parameters);
            }
            catch (System.Exception e)
            {
                dt = null;
                string strExp = string.Empty;
                strExp = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExp);
            }
            // The count runs after the page query and outside the try, so a failure here
            // propagates without DALException wrapping; the cast to int holds because count(1)
            // returns int, and a null result yields 0.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strCountSql) ?? 0);      
            //返回dataTable
            return dt;
        }

        /// <summary>
        /// 返回DataTable
        /// </summary>
        /// <param name="parameters">SqlParameters</param>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Runs any caller-supplied SQL, not only queries on shop_productInTag, and returns a
            // newly created DataTable holding the result.
            DataTable p_dt = new DataTable(); 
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
                SqlHelper.FillDataTable(p_strSql, p_dt, parameters);
            }
            catch (System.Exception e)
            {
                string strExp = string.Empty;
                strExp = "异常信息:" + e.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strExp);
            }
            return p_dt;
        }

        /// <summary>
        /// Transactional form of FillDataTable; the query runs on p_trans.Trans and sees that
        /// transaction's uncommitted changes.
        /// </summary>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            DataTable p_dt = new DataTable(); 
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
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text,p_strSql, p_dt, parameters);
            }
            catch (System.Exception e)
            {
                string strExp = string.Empty;
                strExp = "异常信息:" + e.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strExp);
            }
            return p_dt;
        }

        /// <summary>
        /// Runs any caller-supplied statement outside a transaction and returns the affected-row
        /// count from SqlHelper.
        /// </summary>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {            
            int iResult=0;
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
                iResult = SqlHelper.ExecuteNonQuery(cmdText,parameters);
            }
            catch (System.Exception e)
            {
                string strExp = string.Empty;
                strExp = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(strExp);
            }
                return iResult;
        }

        /// <summary>
        /// Transactional form; the statement's effects last only if the caller commits p_trans.
        /// </summary>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {            
            int iResult=0;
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
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (System.Exception e)
            {
                string strExp = string.Empty;
                strExp = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(strExp);
            }
                return iResult;
        }

        /// <summary>
        /// Returns the first column of the first row as an object; the caller casts it to the
        /// expected type.
        /// </summary>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {            
            object objResult = null ;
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
                objResult = SqlHelper.ExecuteScalar(cmdText,parameters);
            }
            catch (System.Exception e)
            {
                string strExp = string.Empty;
                strExp = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(strExp);
            }
            return objResult;
         }

        /// <summary>
        /// Transactional form of ExecuteScalar, run on p_trans.Trans.
        /// </summary>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {            
            object objResult = null ;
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
                objResult = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText ,parameters);
            }
            catch (System.Exception e)
            {
                string strExp = string.Empty;
                strExp = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(strExp);
            }
            return objResult;
         }

         /// <summary>
         /// Returns true when at least one row matches strWhere; count(1) is used so no row data is
         /// fetched.
         /// </summary>
         public Boolean IsExist(String strWhere, params SqlParameter[] parameters)
        {
            Boolean iRet = false;
            int iCount = 0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(1) from shop_productInTag");
            if(strWhere != null && strWhere != "")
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
                // The cast to int holds because count(1) yields an int; a count of 0 gives false
                // and a count of 2 gives true.
                iCount = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
                if (iCount > 0)
                {
                    iRet = true;
                }
                else
                {
                    iRet = false;
                }
            }
            catch (System.Exception e)
            {
                string strExp = string.Empty;
                strExp = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExp);
            }
            return iRet;
        }
            
        public Boolean IsExist(TransactionManager p_trans, String strWhere, params SqlParameter[] parameters)
        {
             Boolean iRet = false;
            int iCount = 0;
            StringBuilder strSql=new StringBuilder();
            // TABLOCKX takes an exclusive lock on the whole table; inside the caller's transaction
            // it is held until that transaction ends, so other sessions that read or write
            // shop_productInTag wait until then.
            strSql.Append("select count(1) from shop_productInTag WITH (TABLOCKX)");
            if(strWhere != null && strWhere != "")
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
                // Runs on p_trans.Trans, so the lock and the count both belong to the caller's
                // transaction.
                iCount = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (iCount > 0)
                {
                    iRet = true;
                }
                else
                {
                    iRet = false;
                }
            }
            catch (System.Exception e)
            {
                string strExp = string.Empty;
                strExp = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExp);
            }
            return iRet;
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataTable GetPageDataTable2(String p_strWhere, Int32 p_iPageSize, Int32 p_iCurPage, out Int32 p_iTotalRows, String p_strOrder)
        {
            // Pages products rather than link rows: it reads product columns from
            // productAndTagView with distinct, so a product matching through several tags appears
            // once.
            string strSql = string.Empty;
            string strCountSql = string.Empty;
            // Same offset rule as GetPageDataTable: page 2 with size 10 gives (2 - 1) * 10 = 10,
            // so rows 11 to 20 are returned.
            int i = 0;
            DataTable dt = new DataTable();
            //计算起始行（从第一页开始）
            i = (p_iCurPage - 1) * p_iPageSize;
            //生成strSql语句
            strSql = "select distinct productID,productName,quotePrice,salePrice,wholeSalePrice,costPrice,integral,productSize,productColor,productWeight,productBrief,viewTimes,webTitle,webKeyWord,webDescript,orderIndex,miniWholesale,maxWholesale,isTrash,imageSmall,imageMiddle,imageBig,htmlID,uploadDate,imgAlt,imgTitle";
            // p_strWhere and p_strOrder are applied to productAndTagView, so they must name
            // columns of that view; with distinct, SQL Server requires every order by column to
            // appear in the select list.
            strSql = strSql + " from productAndTagView";

            //生成strCountSql
            strCountSql = "select count(distinct productID) ";
            // Counting distinct productID makes the total match the distinct product rows: a
            // product with three matching tags adds 1, not 3.
            strCountSql = strCountSql + " from productAndTagView ";
            //将where条件连接到strSql和strCountSql
            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql = strSql + " where " + p_strWhere;
                strCountSql = strCountSql + " where " + p_strWhere;
            }
            //将Order条件连接到strSql
            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by " + p_strOrder;
            }
            // No parameters are sent, so the filter must carry its values inline.
            SqlParameter[] parameters = null;
            try
            {
                dt = SqlHelper.FillPageDataTable(strSql, i, p_iPageSize, parameters);
            }
            catch (System.Exception e)
            {
                dt = null;
                string strExp = string.Empty;
                strExp = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExp);
            }
            // The count runs outside the try, after the page has been filled; a null result yields
            // 0.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strCountSql) ?? 0);
            //返回dataTable
            return dt;
        }
        #endregion  成员方法
    }
}
