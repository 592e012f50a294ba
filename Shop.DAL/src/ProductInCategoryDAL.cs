/*
 * Reads and writes rows of the shop_productInCategory table, where each row pairs a productID with
 * a categoryID under a decimal GUIDCode key, and moves them between ProductInCategory objects,
 * lists and DataTables. Every operation follows the same path: build the SQL text, replace any
 * null parameter value with DBNull.Value, hand the text and parameters to SqlHelper, and rethrow
 * any failure as a DALException whose message joins the error text with, in most methods, the SQL.
 * Most operations come in pairs: one runs on its own, and the other passes the Trans of a caller's
 * TransactionManager to SqlHelper so it joins work the caller is already doing in that
 * transaction. The reader-based lookups hand their readers to the FillEntity pair, which maps
 * columns by position and so depends on every select list keeping the order GUIDCode, productID,
 * categoryID. Where and order by fragments from callers are spliced into the statement text as
 * given, while values travel as SqlParameter objects.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Shop.IDAL;
using Shop.Model;
using Common.Utility;


namespace Shop.DAL
{
    /// <summary>
    /// Implements IProductInCategory and declares no fields, so an instance carries no state from
    /// one call to the next; every method builds its own statement, parameters and reader, and
    /// instances can be shared freely between callers.
    /// </summary>
    public class ProductInCategoryDAL : IProductInCategory
    {
        /// <summary>
        ///插入记录
        /// </summary>	
        /// <param name="entity">entity</param>
        /// <returns>int</returns>
        public int Insert(ProductInCategory entity)
        {
			// Overwritten by the affected-row count that SqlHelper reports, so a successful
			// single-row insert normally returns 1.
			int result=0;
            StringBuilder strSql=new StringBuilder();
            // GUIDCode is not in the column list, so this insert never sets the key; only
            // productID and categoryID are written.
            strSql.Append("insert into shop_productInCategory(");			
            strSql.Append("productID,categoryID" );			
            strSql.Append(")");
            strSql.Append(" values (");			
            strSql.Append("@productID,@categoryID)" );			
            // Both parameters are typed VarChar explicitly, unlike the Delete methods further
            // down, which let ADO.NET infer the type from the value passed to the constructor.
            SqlParameter[] parameters = {
					new SqlParameter("@productID", SqlDbType.VarChar) 			,            
                        new SqlParameter("@categoryID", SqlDbType.VarChar) 			              };
			// Values are set after construction, so a null ProductID or CategoryID stays null here
			// and is converted by the loop below.
			parameters[0].Value = entity.ProductID;			
			parameters[1].Value = entity.CategoryID;			

			// ADO.NET treats a parameter whose Value is null as not supplied, which makes the
			// command fail, while DBNull.Value sends SQL NULL; so an entity with CategoryID null
			// produces a row whose categoryID is NULL instead of an error.
			foreach (SqlParameter parameter in parameters)
                         {
                                if (parameter.Value == null)
                                  {
                                      parameter.Value = DBNull.Value;
                                  }
                          }
                           // Any failure inside the helper, such as a constraint violation or a
                           // lost connection, lands in the catch below; only its Message survives,
                           // because the original exception is not attached to the DALException.
                           try
            {
               result=SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
            }
            catch (Exception ex)
            {                              
                 string strException=string.Empty;
                 // The message is the error text followed by the statement, for example
                 // "异常信息:<error>;SQL语句:insert into shop_productInCategory(productID,categoryID)
                 // values (@productID,@categoryID)"; parameter values are not part of it.
                 strException = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
                 throw new DALException(strException);
            }
			return result;
        }
		/// <summary>
        ///插入记录
        /// </summary>	
        /// <param name="entityList">entity</param>
        /// <returns>int</returns>
        public int Insert(List<ProductInCategory> entityList)
        {
			// Counts entities whose insert call returned without throwing; the helper's own row
			// count is discarded, so the result reflects calls made, not rows reported.
			int result=0;
            StringBuilder strSql=null;
            SqlParameter[] parameters = null;
            // Each pass builds a new StringBuilder and new SqlParameter objects, so no parameter
            // from one entity's command is carried into the next entity's command.
            foreach (ProductInCategory entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("insert into shop_productInCategory(");			
                strSql.Append("productID,categoryID" );			
                strSql.Append(")");
                strSql.Append(" values (");			
                strSql.Append("@productID,@categoryID)" );			
                parameters = new SqlParameter[]{
					new SqlParameter("@productID", SqlDbType.VarChar) ,            
                        new SqlParameter("@categoryID", SqlDbType.VarChar)  };
			    // Same null handling as the single insert: a null property is left null here and
			    // becomes DBNull.Value in the loop that follows.
			    parameters[0].Value = entity.ProductID;			
			    parameters[1].Value = entity.CategoryID;			

			    foreach (SqlParameter parameter in parameters)
                        {
                           if (parameter.Value == null)
                             {
                                  parameter.Value = DBNull.Value;
                             }
                        }
                
                // An exception for one entity ends the whole method: with three entities where the
                // second fails, the third is never tried and no count is returned; the first
                // insert was already sent.
                try
                {
				
                       SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
				       // Incremented only after the call returns, so three successful entities
				       // give 3, and an empty list gives 0 without touching the database.
				       result++;
                }
                catch (Exception ex)
                {
                    string strException = string.Empty;
                    strException = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strException);
                }
            }
                 return result;
        }
		/// <summary>
        ///插入记录
        /// </summary>	
		/// <param name="p_trans">TransactionManager</param>
        /// <param name="entity">entity</param>
        /// <returns>int</returns>
        public int Insert(TransactionManager p_trans,ProductInCategory entity)
        {
			// Same statement and parameters as the standalone single insert; only the helper
			// overload differs.
			int result=0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into shop_productInCategory(");			
            strSql.Append("productID,categoryID" );			
            strSql.Append(")");
            strSql.Append(" values (");			
            strSql.Append("@productID,@categoryID)" );			
            SqlParameter[] parameters = {
					new SqlParameter("@productID", SqlDbType.VarChar) 			,            
                        new SqlParameter("@categoryID", SqlDbType.VarChar) 			              };
			parameters[0].Value = entity.ProductID;			
			parameters[1].Value = entity.CategoryID;			

			foreach (SqlParameter parameter in parameters)
                         {
                                if (parameter.Value == null)
                                  {
                                      parameter.Value = DBNull.Value;
                                  }
                          }
                           // Because p_trans.Trans is read inside this try, a null p_trans raises
                           // a NullReferenceException that the catch turns into a DALException
                           // like any database error.
                           try
            {
               // Runs as a text command on the caller's transaction, so the insert becomes part of
               // that unit of work rather than standing alone.
               result=SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(),parameters);
            }
            catch (Exception ex)
            {                              
                 string strException=string.Empty;
                 strException = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
                 throw new DALException(strException);
            }
			return result;
        }
		/// <summary>
        ///插入记录
        /// </summary>
		/// <param name="p_trans">TransactionManager</param>
        /// <param name="entityList">entity</param>
        /// <returns>int</returns>
        public int Insert(TransactionManager p_trans, List<ProductInCategory> entityList)
        {
			// Loops like the standalone list insert but sends every statement through the same
			// p_trans.Trans, so all entities share one transaction.
			int result=0;
            StringBuilder strSql=null;
            SqlParameter[] parameters=null;
 
            foreach (ProductInCategory entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("insert into shop_productInCategory(");			
                strSql.Append("productID,categoryID" );			
                strSql.Append(")");
                strSql.Append(" values (");			
                strSql.Append("@productID,@categoryID)" );			
                parameters = new SqlParameter[]{
					new SqlParameter("@productID", SqlDbType.VarChar) ,            
                        new SqlParameter("@categoryID", SqlDbType.VarChar)  };
			    parameters[0].Value = entity.ProductID;			
			    parameters[1].Value = entity.CategoryID;			

			    foreach (SqlParameter parameter in parameters)
                        {
                           if (parameter.Value == null)
                             {
                                  parameter.Value = DBNull.Value;
                             }
                        }
                
                try
                {
				
                       // When one entity fails, the loop stops and the inserts already sent stay
                       // inside p_trans, leaving their outcome to whoever controls that
                       // transaction.
                       SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
				           // Counts entities, not rows: two entities processed without error give
				           // 2, whatever the helper reported for each.
				           result++;
                }
                catch (Exception ex)
                {
                    string strException = string.Empty;
                    strException = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strException);
                }
            }

             return result;
        }

        /// <summary>
        ///更新记录
        /// </summary>	
        /// <param name="entity">entity</param>
        /// <returns>int</returns>
        public int Update(ProductInCategory entity)
        {
			// Returns the helper's affected-row count; a GUIDCode that matches no row yields 0 and
			// no exception, so callers must inspect the number to spot a missing row.
			int result=0;
            StringBuilder strSql=new StringBuilder();
            // Both productID and categoryID are overwritten for the matching row, so an entity
            // with one property null writes NULL into that column.
            strSql.Append("update  shop_productInCategory set " );			
            strSql.Append("productID=@productID," );						
            strSql.Append("categoryID=@categoryID" );						
            strSql.Append(" where GUIDCode=@GUIDCode " );						
            // The array lists @GUIDCode first although it appears last in the SQL; SqlClient binds
            // text-command parameters by name, so only the names must match the placeholders, not
            // their order.
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal) 			,            
                        new SqlParameter("@productID", SqlDbType.VarChar) 			,            
                        new SqlParameter("@categoryID", SqlDbType.VarChar) 			              };
			// GUIDCode goes out as Decimal, matching how FillEntity reads column 0 with
			// GetDecimal; an entity read from a row whose key was NULL carries 0 and so targets
			// GUIDCode = 0.
			parameters[0].Value = entity.GUIDCode;			
			parameters[1].Value = entity.ProductID;			
			parameters[2].Value = entity.CategoryID;			

			// Null property values become DBNull.Value so the command can still run; a NULL key in
			// the where clause matches no row under the default ANSI null setting.
			foreach (SqlParameter parameter in parameters)
                         {
                                if (parameter.Value == null)
                                  {
                                      parameter.Value = DBNull.Value;
                                  }
                          }
                           try
            {
               result=SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
            }
            catch (Exception ex)
            {                              
                 string strException=string.Empty;
                 strException = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
                 throw new DALException(strException);
            }
			return result;
        }

		/// <summary>
        ///更新记录
        /// </summary>
		/// <param name="entityList">entity</param>
        /// <returns>int</returns>
        public int Update(List<ProductInCategory> entityList)
        {
			// Counts entities processed, so an entity whose GUIDCode matches nothing still adds 1;
			// with keys 5 and 99 where only 5 exists, the result is 2 even though one row changed.
			int result=0;
            StringBuilder strSql = null;
            SqlParameter[] parameters=null;
 
            foreach (ProductInCategory entity in entityList)
            {
                // A new builder and parameter set per entity keeps each command's values separate
                // from the previous entity's.
                strSql = new StringBuilder();
                strSql.Append("update  shop_productInCategory set " );			
                strSql.Append("productID=@productID," );						
                strSql.Append("categoryID=@categoryID" );						
                strSql.Append(" where GUIDCode=@GUIDCode " );						
                parameters = new SqlParameter[]{
					new SqlParameter("@GUIDCode", SqlDbType.Decimal) ,            
                        new SqlParameter("@productID", SqlDbType.VarChar) ,            
                        new SqlParameter("@categoryID", SqlDbType.VarChar)  };
			    parameters[0].Value = entity.GUIDCode;			
			    parameters[1].Value = entity.ProductID;			
			    parameters[2].Value = entity.CategoryID;			

			    foreach (SqlParameter parameter in parameters)
                        {
                           if (parameter.Value == null)
                             {
                                  parameter.Value = DBNull.Value;
                             }
                        }
                
                // An exception for any entity stops the loop, so later entities are not updated
                // and the count is lost along with the remaining work.
                try
                {
				
                       SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
				       result++;
                }
                catch (Exception ex)
                {
                    string strException = string.Empty;
                    strException = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strException);
                }
            }
                 return result;
        }
		/// <summary>
        ///更新记录
        /// </summary>	
		/// <param name="p_trans">TransactionManager</param>
        /// <param name="entity">entity</param>
        /// <returns>int</returns>
        public int Update(TransactionManager p_trans, ProductInCategory entity)
        {
			// Same update as the standalone version, sent through the caller's transaction; a miss
			// still returns 0 rather than throwing.
			int result=0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update  shop_productInCategory set " );			
            strSql.Append("productID=@productID," );						
            strSql.Append("categoryID=@categoryID" );						
            strSql.Append(" where GUIDCode=@GUIDCode " );						
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal) 			,            
                        new SqlParameter("@productID", SqlDbType.VarChar) 			,            
                        new SqlParameter("@categoryID", SqlDbType.VarChar) 			              };
			parameters[0].Value = entity.GUIDCode;			
			parameters[1].Value = entity.ProductID;			
			parameters[2].Value = entity.CategoryID;			

			foreach (SqlParameter parameter in parameters)
                         {
                                if (parameter.Value == null)
                                  {
                                      parameter.Value = DBNull.Value;
                                  }
                          }
                           try
            {
               // Uses the overload taking the transaction and CommandType.Text, so the update can
               // see and change rows the caller wrote earlier in the same transaction.
               result=SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(),parameters);
            }
            catch (Exception ex)
            {                              
                 string strException=string.Empty;
                 strException = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
                 throw new DALException(strException);
            }
			return result;
        }
		/// <summary>
        ///更新记录
        /// </summary>
		/// <param name="p_trans">TransactionManager</param>
		/// <param name="entityList">entity</param>
        /// <returns>int</returns>
        public int Update(TransactionManager p_trans, List<ProductInCategory> entityList)
        {
			// Every entity's update runs on the same p_trans.Trans; the return counts entities
			// processed, not rows the statements changed.
			int result=0;
            StringBuilder strSql = null;
            SqlParameter[] parameters = null;
 
            foreach (ProductInCategory entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("update  shop_productInCategory set " );			
                strSql.Append("productID=@productID," );						
                strSql.Append("categoryID=@categoryID" );						
                strSql.Append(" where GUIDCode=@GUIDCode " );						
                parameters = new SqlParameter[]{
					new SqlParameter("@GUIDCode", SqlDbType.Decimal) ,            
                        new SqlParameter("@productID", SqlDbType.VarChar) ,            
                        new SqlParameter("@categoryID", SqlDbType.VarChar)  };
			    parameters[0].Value = entity.GUIDCode;			
			    parameters[1].Value = entity.ProductID;			
			    parameters[2].Value = entity.CategoryID;			

			    foreach (SqlParameter parameter in parameters)
                        {
                           if (parameter.Value == null)
                             {
                                  parameter.Value = DBNull.Value;
                             }
                        }
                
                try
                {
				
                       // A failure here ends the loop with earlier updates still pending inside
                       // the caller's transaction.
                       SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
				       result++;
                }
                catch (Exception ex)
                {
                    string strException = string.Empty;
                    strException = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strException);
                }
            }

             return result;
        }
        /// <summary>
        ///删除记录
        /// </summary>	
        /// <param name="entity">entity</param>
        /// <returns>int</returns>
        public int Delete(ProductInCategory entity)
        {
			// Deletes at most the row whose GUIDCode equals the entity's key; returns the helper's
			// count, 0 when the key is absent.
			int result=0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_productInCategory " );			
            strSql.Append(" where GUIDCode= @GUIDCode " );			
            // The two-argument SqlParameter constructor infers SqlDbType from the runtime type of
            // the value, so a decimal GUIDCode is sent as Decimal without naming the type.
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", entity.GUIDCode)			                  };
			// Array.ForEach applies the same null-to-DBNull rule as the loops in the insert and
			// update methods.
			Array.ForEach(parameters,parameter=>
			{
			   if (parameter.Value == null)
                             {
                                  parameter.Value = DBNull.Value;
                             }
			});
             try
            {
               result=SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
            }
            catch (Exception ex)
            {                              
                 string strException=string.Empty;
                 strException = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
                 throw new DALException(strException);
            }
			return result;
        }
        /// <summary>
        ///删除记录
        /// </summary>	
        /// <param name="p_strKey">key</param>
        /// <returns>int</returns>
        public int Delete(string p_strKey)
        {
			// The key arrives as a string, so the inferred type is NVarChar and SQL Server
			// converts it when comparing with the decimal GUIDCode; "12" deletes the row with key
			// 12, while text that cannot convert raises a database error that comes back as
			// DALException.
			int result=0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_productInCategory " );			
            strSql.Append(" where GUIDCode= @GUIDCode " );			
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", p_strKey)			                  };
			// A null key becomes DBNull.Value, and GUIDCode = NULL matches nothing under the
			// default ANSI null setting, so the call returns 0.
			Array.ForEach(parameters,parameter=>
			{
			   if (parameter.Value == null)
                             {
                                  parameter.Value = DBNull.Value;
                             }
			});
             try
            {
               result=SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
            }
            catch (Exception ex)
            {                              
                 string strException=string.Empty;
                 strException = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
                 throw new DALException(strException);
            }
			return result;
        }
		/// <summary>
        ///删除记录
        /// </summary>
		/// <param name="p_strWhere">where语句</param>
		/// <param name="parameters">参数</param>
        /// <returns>int</returns>
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
        {
			// Deletes every row matching the caller's condition; the count returned can be any
			// number from 0 up to the whole table.
			int result=0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_productInCategory " );		
            // The condition is appended verbatim, so its placeholders must match the supplied
            // parameter names; Delete("categoryID=@c", new SqlParameter("@c", "C1")) produces
            // "delete  shop_productInCategory  where categoryID=@c".
            strSql.Append(" where " + p_strWhere);
            // A params argument is an empty array when nothing is passed and null only when the
            // caller passes null explicitly; the check keeps the explicit null from reaching
            // Array.ForEach.
            if (parameters != null)
            {
                Array.ForEach(parameters, parameter =>
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                });
            }
             try
            {
               result=SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
            }
            catch (Exception ex)
            {                              
                 string strException=string.Empty;
                 strException = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
                 throw new DALException(strException);
            }
			return result;
        }
		/// <summary>
        ///删除记录
        /// </summary>	
		/// <param name="p_trans">TransactionManager</param>
        /// <param name="entity">entity</param>
        /// <returns>int</returns>
        public int Delete(TransactionManager p_trans, ProductInCategory entity)
        {
			// Deletes one row by the entity's GUIDCode inside the caller's transaction, reporting
			// the helper's count.
			int result=0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_productInCategory " );			
            strSql.Append(" where GUIDCode= @GUIDCode " );			
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", entity.GUIDCode)			                  };
			Array.ForEach(parameters,parameter=>
			{
			   if (parameter.Value == null)
                             {
                                  parameter.Value = DBNull.Value;
                             }
			});
             try
            {
               result=SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(),parameters);
            }
            catch (Exception ex)
            {                              
                 string strException=string.Empty;
                 strException = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
                 throw new DALException(strException);
            }
			return result;
        }
        /// <summary>
        ///删除记录
        /// </summary>	
		/// <param name="p_trans">TransactionManager</param>
        /// <param name="p_strKey">key</param>
        /// <returns>int</returns>
        public int Delete(TransactionManager p_trans, string p_strKey)
        {
			// String-key delete inside the caller's transaction; key conversion follows the same
			// rules as the standalone string-key delete.
			int result=0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_productInCategory " );			
            strSql.Append(" where GUIDCode= @GUIDCode " );			
            SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", p_strKey)			                  };
			Array.ForEach(parameters,parameter=>
			{
			   if (parameter.Value == null)
                             {
                                  parameter.Value = DBNull.Value;
                             }
			});
             try
            {
               result=SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(),parameters);
            }
            catch (Exception ex)
            {                              
                 string strException=string.Empty;
                 strException = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
                 throw new DALException(strException);
            }
			return result;
        }
		/// <summary>
        ///删除记录
        /// </summary>
		/// <param name="p_trans">TransactionManager</param>
		/// <param name="p_strWhere">where语句</param>		
		/// <param name="parameters">参数</param>
        /// <returns>int</returns>
        public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
			// Condition-based delete inside the caller's transaction; the fragment is appended
			// verbatim exactly as in the standalone version.
			int result=0;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_productInCategory " );		
            strSql.Append(" where " + p_strWhere);
            if (parameters != null)
            {
                Array.ForEach(parameters, parameter =>
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                });
            }
             try
            {
               // Passing the caller's transaction lets the delete remove rows inserted earlier in
               // that same transaction.
               result=SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(),parameters);
            }
            catch (Exception ex)
            {                              
                 string strException=string.Empty;
                 strException = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
                 throw new DALException(strException);
            }
			return result;
        }
		/// <summary>
        ///删除记录
        /// </summary>	
		/// <param name="entityList">List</param>
        /// <returns>int</returns>
        public int Delete(List<ProductInCategory> entityList)
        {
			// Removes rows one entity at a time by GUIDCode and counts entities processed, so a
			// key that matches nothing still adds 1 to the result.
			int result=0;
            StringBuilder strSql=null;
            SqlParameter[] parameters=null;
 
            foreach (ProductInCategory entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("delete  shop_productInCategory " );			
                strSql.Append(" where GUIDCode= @GUIDCode " );			
                // The parameter type is again inferred from each entity's GUIDCode value.
                parameters = new SqlParameter[]{
					new SqlParameter("@GUIDCode", entity.GUIDCode)			                  };
			    Array.ForEach(parameters,parameter=>
			    {
			       if (parameter.Value == null)
                                 {
                                      parameter.Value = DBNull.Value;
                                 }
			    });
                
                // The first failing entity stops the loop; deletes already sent are not undone by
                // this method.
                try
                {
				
                       SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
				       result++;
                }
                catch (Exception ex)
                {
                    string strException = string.Empty;
                    strException = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strException);
                }
            }

             return result;
        }

		/// <summary>
        ///删除记录
        /// </summary>	
		/// <param name="p_trans">TransactionManager</param>
		/// <param name="entityList">List</param>
        /// <returns>int</returns>
        public int Delete(TransactionManager p_trans, List<ProductInCategory> entityList)
        {
			// One delete per entity, all on the caller's transaction, counting entities that
			// completed without error.
			int result=0;
            StringBuilder strSql=null;
            SqlParameter[] parameters=null;
 
            foreach (ProductInCategory entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("delete  shop_productInCategory " );			
                strSql.Append(" where GUIDCode= @GUIDCode " );			
                parameters = new SqlParameter[]{
					new SqlParameter("@GUIDCode", entity.GUIDCode)			                  };
			    Array.ForEach(parameters,parameter=>
			    {
			       if (parameter.Value == null)
                                 {
                                      parameter.Value = DBNull.Value;
                                 }
			    });
                
                try
                {
				
                       // Each statement shares p_trans.Trans, so earlier deletes in the loop
                       // remain inside that transaction when a later one fails.
                       SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
				       result++;
                }
                catch (Exception ex)
                {
                    string strException = string.Empty;
                    strException = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strException);
                }
            }

             return result;
        }
		
        /// <summary>
        ///清空表
        /// </summary>		
		/// <returns>int</returns>
		public int Clear()
        {
			// A delete with no where clause removes every row in the table; the return is the
			// helper's count of removed rows.
			int result=0;
           StringBuilder strSql=new StringBuilder();
            strSql.Append("delete shop_productInCategory ");			
           
             try
            {
               // No parameters are needed, so null is passed explicitly in place of an array.
               result=SqlHelper.ExecuteNonQuery(strSql.ToString(),null);
            }
            catch (Exception ex)
            {                              
                 string strException=string.Empty;
                 strException = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
                 throw new DALException(strException);
            }
			return result;
        }
		/// <summary>
        ///清空表
        /// </summary>
		/// <param name="p_trans">TransactionManager</param>
		/// <returns>int</returns>
		public int Clear(TransactionManager p_trans)
        {
			// Empties the table inside the caller's transaction.
			int result=0;
           StringBuilder strSql=new StringBuilder();
            strSql.Append("delete shop_productInCategory ");			
           
             try
            {
               result=SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(),null);
            }
            catch (Exception ex)
            {                              
                 string strException=string.Empty;
                 strException = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
                 throw new DALException(strException);
            }
			return result;
        }
        /// <summary>
        ///通过SqlDataReader对象为Model赋值
        /// </summary>
        /// <param name="entity">Model</param>
		/// <param name="rd">SqlDataReader</param>
		public void FillEntity(ProductInCategory entity,SqlDataReader rd)
        {
            			 // Advances the reader once and ignores the bool that Read returns, so it
            			 // relies on the caller having checked HasRows; only the first row is
            			 // copied, and any further rows are left unread.
            			 rd.Read();
                          
               // Column 0 must be a decimal column, since GetDecimal does not convert other SQL
               // types; NULL maps to 0.
               entity.GUIDCode = rd[0] == DBNull.Value ? 0 : 					
 rd.GetDecimal(0);
              // NULL becomes "" rather than null, and non-null text is trimmed, so "P001  " from a
              // padded column becomes "P001"; GetString requires a character-typed column.
              entity.ProductID = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
              entity.CategoryID = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
                       }
		/// <summary>
        ///通过DataReader对象为Model赋值
        /// </summary>
        /// <param name="entityList">Model</param>
		/// <param name="rd">SqlDataReader</param>
		public void FillEntity(List<ProductInCategory>entityList, SqlDataReader rd)
        {
				// Appends to the caller's list without clearing it, so existing items stay and new
				// rows follow in reader order; a reader with no rows leaves the list unchanged.
				while (rd.Read())
                       {
                           // A new object per row keeps every list item distinct; reusing one
                           // instance would leave the list holding the same object many times.
                           ProductInCategory entity = new ProductInCategory();
                          
               entity.GUIDCode = rd[0] == DBNull.Value ? 0 : 					
 rd.GetDecimal(0);
              entity.ProductID = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
              entity.CategoryID = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
                           entityList.Add(entity);
                       }
		}

      /// <summary>
        ///查询对象
        /// </summary>
        /// <param name="entity">entity</param>
		/// <param name="p_strWhere">where语句</param>
		/// <param name="parameters">参数</param>
		public void Find(ProductInCategory entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Fills the caller's object in place and returns nothing, so a successful lookup shows
            // up only as changed properties on that object.
            SqlDataReader rd= null;
            StringBuilder StrSql = new StringBuilder();
            StrSql.Append("select GUIDCode,productID,categoryID" );			
            StrSql.Append(" from shop_productInCategory");
            // An empty condition omits the where clause, so the first row of the whole table is
            // copied; without an order by, which row comes first is not defined.
            if (p_strWhere != "")
            {
            StrSql.Append(" where " + p_strWhere);
            }
            // The null check covers a caller passing null explicitly; omitted params arrive as an
            // empty array and the loop simply does nothing.
            if (parameters != null)
            {
                Array.ForEach(parameters, parameter =>
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                });
            }
                 try
                 {
                     // When the reader has no rows, FillEntity is skipped; the null assignment
                     // changes only this method's copy of the reference, so the caller's object
                     // keeps whatever values it had before the call.
                     rd = SqlHelper.ExecuteReader(StrSql.ToString(), parameters);
                     if (rd == null || !rd.HasRows)
                         entity = null;
                     else
                         FillEntity(entity, rd);
                 }
                 catch (Exception ex)
                 {                              
                     entity = null;
                     string strException=string.Empty;
                     strException = "异常信息:"+ex.Message+";SQL语句:"+StrSql.ToString();
                     throw new DALException(strException);
                 }
                 finally
                 {
                     // Closing in finally releases the reader on every path, including when
                     // FillEntity throws for a column of an unexpected type.
                     if (rd != null)
                         rd.Close();
                 }
        }
         /// <summary>
        ///查询List
        /// </summary>
        /// <param name="p_strWhere">where语句</param>
        /// <param name="p_strOrderBy">order by 语句</param>
		/// <param name="parameters">参数</param>
        public void Find(List<ProductInCategory> entityList, string p_strWhere,string p_strOrderBy,params SqlParameter[] parameters)
        {
              // Both clauses are optional: Find(list, "categoryID=@c", "productID", p) produces
              // "select GUIDCode,productID,categoryID from shop_productInCategory where
              // categoryID=@c order by productID", and two empty strings select the whole table.
              SqlDataReader rd=null;
               StringBuilder StrSql = new StringBuilder();
            StrSql.Append("select GUIDCode,productID,categoryID" );			
            StrSql.Append(" from shop_productInCategory");
           if (p_strWhere != "")
            {
            StrSql.Append(" where " + p_strWhere);
            }
              if (p_strOrderBy != "")
            {
            StrSql.Append(" order by " + p_strOrderBy);
            }
               if (parameters != null)
            {
                Array.ForEach(parameters, parameter =>
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                });
            }
                  try
                 {
                     rd= SqlHelper.ExecuteReader(StrSql.ToString(),parameters);
                     // With no rows, FillEntity is skipped and the caller's list stays as it was;
                     // reassigning entityList affects only the local reference.
                     if (rd == null || !rd.HasRows)
                         entityList = null;
                     else
                         FillEntity(entityList,rd);
                 }
                 catch (Exception ex)
                 {                                
                     string strException=string.Empty;
                     strException = "异常信息:"+ex.Message+";SQL语句:"+StrSql.ToString();
                     throw new DALException(strException);
                 }
                 finally
                 {
                     if (rd != null)
                         rd.Close();
                 }
        }
		  /// <summary>
        ///查询对象
        /// </summary>
		/// <param name="p_trans">TransactionManager</param>
        /// <param name="entity">entity</param>
		/// <param name="p_strWhere">where语句</param>
		/// <param name="parameters">参数</param>
		public void Find(TransactionManager p_trans, ProductInCategory entity, string p_strWhere , params SqlParameter[] parameters)
        {
            // Same single-object lookup, but the reader is opened on the caller's transaction, so
            // it sees rows written earlier in that transaction.
            SqlDataReader rd= null;
            StringBuilder StrSql = new StringBuilder();
            StrSql.Append("select GUIDCode,productID,categoryID" );			
            StrSql.Append(" from shop_productInCategory");
            if (p_strWhere != "")
            {
            StrSql.Append(" where " + p_strWhere);
            }
            if (parameters != null)
            {
                Array.ForEach(parameters, parameter =>
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                });
            }
                 try
                 {
                     rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, StrSql.ToString(), parameters);
                     if (rd == null || !rd.HasRows)
                         entity = null;
                     else
                         FillEntity(entity, rd);
                 }
                 catch (Exception ex)
                 {                              
                     string strException=string.Empty;
                     strException = "异常信息:"+ex.Message+";SQL语句:"+StrSql.ToString();
                     throw new DALException(strException);
                 }
                 finally
                 {
                     // Closing the reader also matters for the transaction: without MARS a
                     // SqlConnection with an open reader rejects other commands, and the caller's
                     // next step runs on the same connection.
                     if (rd != null)
                         rd.Close();
                 }
        }
         /// <summary>
        ///查询List
        /// </summary>
		/// <param name="p_trans">TransactionManager</param>
        /// <param name="p_strWhere">where语句</param>
        /// <param name="p_strOrderBy">order by 语句</param>
		/// <param name="parameters">参数</param>
        public void Find(TransactionManager p_trans, List<ProductInCategory> entityList, string p_strWhere,string p_strOrderBy,params SqlParameter[] parameters)
        {
              // List lookup on the caller's transaction; results are appended to the supplied list
              // exactly as in the standalone version.
              SqlDataReader rd=null;
               StringBuilder StrSql = new StringBuilder();
            StrSql.Append("select GUIDCode,productID,categoryID" );			
            StrSql.Append(" from shop_productInCategory");
           if (p_strWhere != "")
            {
            StrSql.Append(" where " + p_strWhere);
            }
              if (p_strOrderBy != "")
            {
            StrSql.Append(" order by " + p_strOrderBy);
            }
               if (parameters != null)
            {
                Array.ForEach(parameters, parameter =>
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                });
            }
                  try
                 {
                     rd= SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, StrSql.ToString(),parameters);
                     if (rd == null || !rd.HasRows)
                         entityList = null;
                     else
                         FillEntity(entityList,rd);
                 }
                 catch (Exception ex)
                 {                                
                     string strException=string.Empty;
                     strException = "异常信息:"+ex.Message+";SQL语句:"+StrSql.ToString();
                     throw new DALException(strException);
                 }
                 finally
                 {
                     if (rd != null)
                         rd.Close();
                 }
        }
        /// <summary>
        ///获取DataTable
        /// </summary>
	    /// <param name="p_dt">DataTable</param>
        /// <param name="p_strWhere">where语句</param>
        /// <param name="p_strOrderBy">order by 语句</param>
        /// <param name="parameters">参数</param>
        ///<exception cref="Exception">Exception</exception>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Builds a plain string rather than a StringBuilder; unlike the Find methods, both
            // clauses here are skipped for null as well as for empty input.
            string strSql=string.Empty;
	        strSql = "select GUIDCode,productID,categoryID";
	        strSql+=" from shop_productInCategory";
            if ((p_strWhere != null) && (p_strWhere != ""))
            {
                strSql = strSql  + " where " + p_strWhere;
           }
           if ((p_strOrderBy != null) && (p_strOrderBy != ""))
            {
                strSql = strSql + " order by " + p_strOrderBy;
            }
          
               if (parameters != null)
            {
                Array.ForEach(parameters, parameter =>
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                });
            }
                 try
                 {
                     // The caller supplies the DataTable, and the columns that come back are
                     // GUIDCode, productID and categoryID in that order.
                     SqlHelper.FillDataTable(strSql, p_dt,parameters);
                 }
                 catch (Exception ex)
                 {                              
                     string strException=string.Empty;
                     strException = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
                     throw new DALException(strException);
                 }
        }
	       /// <summary>
        ///获取DataTable
        /// </summary>
		/// <param name="p_strTableName">表名</param>
		/// <param name="p_strFields">查询列名</param>
        /// <param name="p_strKey">主键</param>
        /// <param name="p_strWhere">where语句</param>
		/// <param name="p_iCurrentPage">当前页码</param>
		/// <param name="p_iPageSize">每页记录数</param>
		/// <param name="p_dt">DataTable</param>
		/// <param name="p_iTotalRows">总记录数</param>
		public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, 
			DataTable p_dt, out int p_iTotalRows)
        {			
            // Passes every argument, including table name, field list and key, straight to
            // SqlHelper, so this overload is not tied to shop_productInCategory at all.
            try
            {
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, 
					p_dt,out  p_iTotalRows);
			}
            catch (Exception ex)
            {				
				// The out value is reset to 0 before the DALException is thrown.
				p_iTotalRows=0;
                string strException=string.Empty;
                // No SQL is built in this method, so the message carries only the error text.
                strException = "异常信息："+ex.Message;
                throw new DALException(strException);
            }            
        }
        /// <summary>
        /// 获取分页DataTable
        /// </summary>
        /// <param name="p_strWhere">where语句</param>
        /// <param name="p_iPageSize">每页记录数</param>
        /// <param name="p_iCurPage">当前页码</param>
        /// <param name="p_iTotalRows">总记录数</param>
        /// <param name="p_strOrder">order by 语句</param>
        /// <returns>DataTable</returns>
        public DataTable GetPageDataTable(string p_strWhere,int p_iPageSize,int p_iCurPage,out int p_iTotalRows,string p_strOrder)
        {
            // Builds a data query and a matching count query from the same condition, fetches one
            // page of rows and returns the total match count separately.
            string strSql=string.Empty;
			string strCountSql =string.Empty;
			int startIndex=0;
			DataTable dt=new DataTable();
			// Zero-based offset of the page's first row: page 3 with size 20 gives (3-1)*20 = 40,
			// so the page holds rows 41 to 60; page 1 gives offset 0.
			startIndex = (p_iCurPage-1) * p_iPageSize;
	        strSql = "select GUIDCode,productID,categoryID";
	        strSql+=" from shop_productInCategory";
			// The count query shares the where text but never the order by, because ordering
			// cannot change a count.
			strCountSql="select count(1) ";
			strCountSql+=" from shop_productInCategory ";
            if ((p_strWhere != "")&&(p_strWhere!= null))
            {
                strSql = strSql  + " where " + p_strWhere ;
				strCountSql = strCountSql  + " where " + p_strWhere;
			}
            if ((p_strOrder != "")&&(p_strOrder!= null))
            {
                strSql = strSql + " order by " + p_strOrder;
            }
            // No parameters can reach either query, so any values in p_strWhere must be written as
            // literal text.
            SqlParameter[] parameters = null;
                 try
                 {
					  // The helper receives the complete ordered select plus the offset and page
					  // size; how it cuts out the page is decided inside SqlHelper.
					  dt=SqlHelper.FillPageDataTable(strSql,startIndex,p_iPageSize,parameters);
                      
                 }
                 catch (Exception ex)
                 { 
                      // Setting dt to null has no effect outside, because the throw that follows
                      // means nothing is returned.
                      dt=null;
                     string strException=string.Empty;
                     strException = "异常信息:"+ex.Message+";SQL语句:"+strSql.ToString();
                     throw new DALException(strException);
                 }

              // Runs after the page fill and outside the try, so a failure here reaches the caller
              // as the helper's own exception, not as DALException. count(1) yields an int in SQL
              // Server, matching the unboxing cast, and ?? 0 covers a null result; with 45
              // matching rows and page size 20, p_iTotalRows is 45 while dt holds at most 20.
              p_iTotalRows= (int)(SqlHelper.ExecuteScalar(strCountSql) ?? 0);

			  return dt;
		}
		/// <summary>
        ///获取DataTable
        /// </summary>
        /// <param name="p_strSql">Sql语句</param>
        /// <param name="parameters">参数</param>
        /// <returns>DataTable</returns>		
		public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
			// Runs any caller-supplied SQL and is not limited to this table; each call returns a
			// new DataTable.
			DataTable dt=new DataTable();
		    if (parameters != null)
            {
                Array.ForEach(parameters, parameter =>
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                });
            }
                 try
                 {
                     // Fills the local table, which is returned only when the helper finishes
                     // without throwing.
                     SqlHelper.FillDataTable(p_strSql,dt, parameters);

					 return dt;
                 }
                 catch (Exception ex)
                 {                              
                     string strException=string.Empty;
                     // The message embeds the caller's SQL text as given.
                     strException = "异常信息:"+ex.Message+";SQL语句:"+p_strSql.ToString();
                     throw new DALException(strException);
                 }
					
        }

        /// <summary>
        ///获取DataTable
        /// </summary>
		/// <param name="p_trans">TransactionManager</param>
        /// <param name="p_strSql">Sql语句</param>
        /// <param name="parameters">参数</param>
        /// <returns>DataTable</returns>		
		public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
			// Same as the standalone FillDataTable, but the query runs on the caller's transaction
			// and can read its uncommitted changes.
			DataTable dt=new DataTable();
		    if (parameters != null)
            {
                Array.ForEach(parameters, parameter =>
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                });
            }
                 try
                 {
                     SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);

					 return dt;
                 }
                 catch (Exception ex)
                 {                              
                     string strException=string.Empty;
                     strException = "异常信息:"+ex.Message+";SQL语句:"+p_strSql.ToString();
                     throw new DALException(strException);
                 }
					
        }
		
         /// <summary>
        ///执行SQL语句
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="parameters">参数</param>
		/// <returns>int</returns>
        public int ExecuteNonQuery(string cmdText,params SqlParameter[] parameters)
        {
			// Thin pass-through for any non-query statement; its value is the null-to-DBNull pass
			// and the DALException wrapping, and the result is whatever count SqlHelper reports.
			int result=0;
		    if (parameters != null)
            {
                Array.ForEach(parameters, parameter =>
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                });
            }
                 try
                 {
                     // cmdText is sent unchanged, so callers may target any table, not just
                     // shop_productInCategory.
                     result= SqlHelper.ExecuteNonQuery(cmdText,parameters);
					 return result;
                 }
                 catch (Exception ex)
                 {                              
                     string strException=string.Empty;
                     strException = "异常信息:"+ex.Message+";SQL语句:"+cmdText;
                     throw new DALException(strException);
                 }
        }
         /// <summary>
        ///执行SQL语句
        /// </summary>
		/// <param name="p_trans">TransactionManager</param>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="parameters">参数</param>
		/// <returns>int</returns>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText,params SqlParameter[] parameters)
        {
			// Transactional pass-through for non-query statements, run as a text command on
			// p_trans.Trans.
			int result=0;
		    if (parameters != null)
            {
                Array.ForEach(parameters, parameter =>
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                });
            }
                 try
                 {
                     result= SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText,parameters);
					 return result;
                 }
                 catch (Exception ex)
                 {                              
                     string strException=string.Empty;
                     strException = "异常信息:"+ex.Message+";SQL语句:"+cmdText;
                     throw new DALException(strException);
                 }
        }

		/// <summary>
        ///返回查询的第一记录第一列
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="parameters">参数</param>
		/// <returns>object</returns>
        public object ExecuteScalar(string cmdText,params SqlParameter[] parameters)
        {
			// Returns SqlHelper's scalar result untouched as an object, so casting it is left to
			// the caller.
			object result=null;
		    if (parameters != null)
            {
                Array.ForEach(parameters, parameter =>
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                });
            }
                 try
                 {
                     result= SqlHelper.ExecuteScalar(cmdText,parameters);
					 return result;
                 }
                 catch (Exception ex)
                 {                              
                     string strException=string.Empty;
                     strException = "异常信息:"+ex.Message+";SQL语句:"+cmdText;
                     throw new DALException(strException);
                 }
        }
		/// <summary>
        ///返回查询的第一记录第一列
        /// </summary>
		/// <param name="p_trans">TransactionManager</param>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="parameters">参数</param>
		/// <returns>object</returns>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText,params SqlParameter[] parameters)
        {
			// Transactional scalar pass-through; the statement runs as a text command on the
			// caller's transaction.
			object result=null;
		    if (parameters != null)
            {
                Array.ForEach(parameters, parameter =>
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                });
            }
                 try
                 {
                     result= SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText,parameters);
					 return result;
                 }
                 catch (Exception ex)
                 {                              
                     string strException=string.Empty;
                     strException = "异常信息:"+ex.Message+";SQL语句:"+cmdText;
                     throw new DALException(strException);
                 }
        }
		
		/// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="strWhere">where语句</param>
		/// <param name="parameters">参数</param>
        /// <returns>bool</returns>
		public bool IsExist(string strWhere, params SqlParameter[] parameters)
		{
			// Answers whether any row matches by counting them: a condition matching 2 rows gives
			// count 2 and true, and one matching none gives false.
			bool result=false;
		    int count=0;
              StringBuilder StrSql = new StringBuilder();
            // With a null or empty condition the count covers the whole table, so the result is
            // true whenever the table has any row.
            StrSql.Append("select count(1) from shop_productInCategory");
           if ((strWhere != null) && (strWhere != ""))
            {
            StrSql.Append(" where " + strWhere);
            }
			if (parameters != null)
            {
                Array.ForEach(parameters, parameter =>
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                });
            }
			
                  try
                 {
                     // count(1) returns an int in SQL Server, so the unboxing cast matches the
                     // boxed value from the helper.
                     count = (int)SqlHelper.ExecuteScalar(StrSql.ToString(),parameters);
					 if (count>0)
					 {
						 result=true;
					 }
					 else
					 {
						 result=false;
					 }
                 }
                 catch (Exception ex)
                 {                                
                     string strException=string.Empty;
                     strException = "异常信息:"+ex.Message+";SQL语句:"+StrSql.ToString();
                     throw new DALException(strException);
                 }
			     return result;
		}
		/// <summary>
        /// 是否存在
        /// </summary>
		/// <param name="p_trans">TransactionManager</param>
        /// <param name="strWhere">where语句</param>
		/// <param name="parameters">参数</param>
        /// <returns>bool</returns>
		public bool IsExist(TransactionManager p_trans, string strWhere,params SqlParameter[] parameters)
		{
			// Transactional existence check; the result is true when the count is above zero,
			// exactly as in the standalone version.
			bool result=false;
		    int count=0;
              StringBuilder StrSql = new StringBuilder();
            // TABLOCKX takes an exclusive lock on the whole table within the caller's transaction,
            // so other sessions that touch the table wait while the lock is held.
            StrSql.Append("select count(1) from shop_productInCategory WITH (TABLOCKX)" );
			     if ((strWhere != null) && (strWhere != ""))
            {
                StrSql.Append(" where " + strWhere);
            }
			if (parameters != null)
            {
                Array.ForEach(parameters, parameter =>
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                });
            }
                  try
                 {
                     // The count runs on p_trans.Trans, so rows inserted or deleted earlier in the
                     // same transaction are reflected in the answer.
                     count = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, StrSql.ToString(), parameters);
					 if (count>0)
					 {
						 result=true;
					 }
					 else
					 {
						 result=false;
					 }
                 }
                 catch (Exception ex)
                 {                                
                     string strException=string.Empty;
                     strException = "异常信息:"+ex.Message+";SQL语句:"+StrSql.ToString();
                     throw new DALException(strException);
                 }
			     return result;
		}
    }
	
}
