/*
 * Maps rows of the shop_productsImg table to ProductsImg entities and back, sending every
 * statement through SqlHelper. Each write builds parameterized SQL text, turns null parameter
 * values into DBNull.Value, runs the statement and rewraps any exception as a DALException whose
 * message joins the original message with the SQL text. Overloads that take a TransactionManager
 * send the same SQL on p_trans.Trans, and none of them commit or roll back. Reads select the six
 * columns in a fixed order and pass the open reader to FillEntity, which copies them by ordinal,
 * so the select lists and FillEntity must change together.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Text;
using System.Collections.Generic;
using Shop.Model; 
using Common.Utility;    
namespace Shop.DAL
{
	 /// <summary>
	 /// 商品图库管理数据访问类	
	 /// </summary>
	 public class ProductsImgDAL:Shop.IDAL.IProductsImg
     {		
	 		 /// <summary>
		/// 增加一条记录，建议使用存储过程
		/// </summary>
		public int Insert(Shop.Model.ProductsImg entity)  
		{		
				// Holds the count that SqlHelper reports; a failed statement throws rather than
				// returning this default.
				int result=0;
				StringBuilder strSql=new StringBuilder();
				// GUIDCode is absent from the column list, so whatever entity.GUIDCode holds is
				// never written by an insert and the row's GUIDCode is decided on the database
				// side.
				strSql.Append("insert into shop_productsImg(");			
				strSql.Append("productID,imageSmall,imageMiddle,imageBig,rawImg");			
				strSql.Append(")");
				strSql.Append(" values (");
				strSql.Append("@productID,@imageSmall,@imageMiddle,@imageBig,@rawImg)");


						  // Each parameter is VarChar with no explicit size. The array order fixes
						  // the indexes used by the assignments below, so adding a column means
						  // extending the SQL text, this array and the index list together.
						  SqlParameter[] parameters = {
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@imageSmall", SqlDbType.VarChar),
					new SqlParameter("@imageMiddle", SqlDbType.VarChar),
					new SqlParameter("@imageBig", SqlDbType.VarChar),
					new SqlParameter("@rawImg", SqlDbType.VarChar)
				              
				};
				// Index 0 is @productID here because Insert has no @GUIDCode; the Update methods
				// shift these indexes by one.
				parameters[0].Value = entity.ProductID;
				parameters[1].Value = entity.ImageSmall;
				parameters[2].Value = entity.ImageMiddle;
				parameters[3].Value = entity.ImageBig;
				parameters[4].Value = entity.RawImg;

				// ADO.NET treats a parameter whose Value is null as not supplied, and SQL Server
				// then rejects the statement for a missing parameter; DBNull.Value sends an SQL
				// NULL instead. Example: an entity with RawImg null inserts a row whose rawImg is
				// NULL.
				foreach (SqlParameter param in parameters)
				{
					if (param.Value == null)
					{
						param.Value = DBNull.Value;
					}
				}
				try
				{
				    // Uses the SqlHelper overload without a transaction argument, unlike the
				    // TransactionManager overloads below.
				    result=SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
				}
				catch (Exception e)
				{
					// The message keeps only e.Message and the SQL text, not the parameter values,
					// so it shows placeholders such as @productID rather than the data that
					// failed.
					string msg = string.Empty;
					msg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
					// Only the message text travels on; the original exception is not handed to
					// DALException here, so its type and stack trace do not reach the caller.
					throw new DALException(msg); 
				}
                return result;
		}	
		
		
		/// <summary>
		/// 批量增加记录
		/// </summary>
		/// <param name="entityList">待插入的记录集合</param>
		public int Insert(List<Shop.Model.ProductsImg> entityList)
		{
			// result counts entities whose statement returned without throwing, not rows reported
			// by the server; an empty list returns 0 without any database call.
			int result=0;
			// Each entity runs as its own statement. Example: with three entities where the second
			// fails, the first has already been sent, the DALException propagates, and the count
			// of 1 is never returned. A null list throws NullReferenceException at the foreach
			// before any SQL is built.
			foreach(Shop.Model.ProductsImg entity in entityList)
			{
				// The SQL text and the parameter array are rebuilt for each entity, so no
				// SqlParameter object is shared between two commands.
				StringBuilder strSql=new StringBuilder();
				strSql.Append("insert into shop_productsImg(");			
				strSql.Append("productID,imageSmall,imageMiddle,imageBig,rawImg");			
				strSql.Append(")");
				strSql.Append(" values (");
				strSql.Append("@productID,@imageSmall,@imageMiddle,@imageBig,@rawImg)");


						  SqlParameter[] parameters = {
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@imageSmall", SqlDbType.VarChar),
					new SqlParameter("@imageMiddle", SqlDbType.VarChar),
					new SqlParameter("@imageBig", SqlDbType.VarChar),
					new SqlParameter("@rawImg", SqlDbType.VarChar)
				              
				};
				parameters[0].Value = entity.ProductID;
				parameters[1].Value = entity.ImageSmall;
				parameters[2].Value = entity.ImageMiddle;
				parameters[3].Value = entity.ImageBig;
				parameters[4].Value = entity.RawImg;

				foreach (SqlParameter param in parameters)
				{
					if (param.Value == null)
					{
						param.Value = DBNull.Value;
					}
				}
				try
				{
				     // The value ExecuteNonQuery returns is discarded; a statement reporting zero
				     // affected rows still adds one to result.
				     SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
				     result++;
				}
				catch (Exception e)
				{
				    string msg = string.Empty;
					msg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
					throw new DALException(msg); 
				}
                
				
			}
			return result;
		}
		
		
		
		/// <summary>
		/// 带事务增加一条记录
		/// </summary>
        /// <param name="p_trans">设置相应事务连接</param>
		public int Insert(TransactionManager p_trans, Shop.Model.ProductsImg entity)
		{
				// Same statement as the non-transactional Insert, run on the caller's transaction.
				// A null p_trans raises NullReferenceException only when p_trans.Trans is read
				// inside the try, so it surfaces as a DALException.
				int result=0;
				StringBuilder strSql=new StringBuilder();
				strSql.Append("insert into shop_productsImg(");			
				strSql.Append("productID,imageSmall,imageMiddle,imageBig,rawImg");			
				strSql.Append(")");
				strSql.Append(" values (");
				strSql.Append("@productID,@imageSmall,@imageMiddle,@imageBig,@rawImg)");


						  SqlParameter[] parameters = {
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@imageSmall", SqlDbType.VarChar),
					new SqlParameter("@imageMiddle", SqlDbType.VarChar),
					new SqlParameter("@imageBig", SqlDbType.VarChar),
					new SqlParameter("@rawImg", SqlDbType.VarChar)
				              
				};
				parameters[0].Value = entity.ProductID;
				parameters[1].Value = entity.ImageSmall;
				parameters[2].Value = entity.ImageMiddle;
				parameters[3].Value = entity.ImageBig;
				parameters[4].Value = entity.RawImg;

				foreach (SqlParameter param in parameters)
				{
					if (param.Value == null)
					{
						param.Value = DBNull.Value;
					}
				}
				try
				{
				    // Passing p_trans.Trans with CommandType.Text runs the text as a plain
				    // statement on that transaction; this method neither commits nor rolls back,
				    // so the row stays pending until the owner of p_trans decides.
				    result=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
				}
				catch (Exception e)
				{
					string msg = string.Empty;
					msg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
					throw new DALException(msg); 
				}
                return result;
		}	
		
		
		/// <summary>
		/// 批量增加记录
		/// </summary>
        /// <param name="p_trans">设置相应事务连接</param>
		/// <param name="entityList">待插入的记录集合</param>
		public int Insert(TransactionManager p_trans, List<Shop.Model.ProductsImg> entityList)
		{
			// Every entity goes through the same p_trans.Trans, so if the third of five throws,
			// the first two remain inside the open transaction and the caller can still roll them
			// back.
			int result=0;
			foreach(Shop.Model.ProductsImg entity in entityList)
			{
				StringBuilder strSql=new StringBuilder();
				strSql.Append("insert into shop_productsImg(");			
				strSql.Append("productID,imageSmall,imageMiddle,imageBig,rawImg");			
				strSql.Append(")");
				strSql.Append(" values (");
				strSql.Append("@productID,@imageSmall,@imageMiddle,@imageBig,@rawImg)");


						  SqlParameter[] parameters = {
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@imageSmall", SqlDbType.VarChar),
					new SqlParameter("@imageMiddle", SqlDbType.VarChar),
					new SqlParameter("@imageBig", SqlDbType.VarChar),
					new SqlParameter("@rawImg", SqlDbType.VarChar)
				              
				};
				parameters[0].Value = entity.ProductID;
				parameters[1].Value = entity.ImageSmall;
				parameters[2].Value = entity.ImageMiddle;
				parameters[3].Value = entity.ImageBig;
				parameters[4].Value = entity.RawImg;

				foreach (SqlParameter param in parameters)
				{
					if (param.Value == null)
					{
						param.Value = DBNull.Value;
					}
				}
				try
				{
				     // As in the non-transactional batch, result rises once per statement that
				     // returns normally, whatever its affected-row count.
				     SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
				     result++;
				}
				catch (Exception e)
				{
				    string msg = string.Empty;
					msg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
					throw new DALException(msg); 
				}
                
				
			}
			return result;
		}
		

            /// <summary>
            /// 更新一条记录，建议使用存储过程
            /// </summary>
            public int Update(Shop.Model.ProductsImg entity)    
            {
    				// The update overwrites all five data columns, so a null property sets that
    				// column to NULL rather than keeping the stored value; rows are matched on
    				// GUIDCode alone.
    				int result=0;
    				StringBuilder strSql=new StringBuilder();
    				strSql.Append("update  shop_productsImg set ");
    				strSql.Append("productID=@productID,");
    				strSql.Append("imageSmall=@imageSmall,");
    				strSql.Append("imageMiddle=@imageMiddle,");
    				strSql.Append("imageBig=@imageBig,");
    				strSql.Append("rawImg=@rawImg");
    				// With no row whose GUIDCode equals entity.GUIDCode, the statement still
    				// succeeds, SqlHelper reports 0 rows, and that 0 is what this method returns.
    				strSql.Append(" where GUIDCode=@GUIDCode ");
    				


    						  // Here @GUIDCode sits at index 0 and is typed Decimal, matching the
    						  // GetDecimal read in FillEntity; the VarChar columns follow at
    						  // indexes 1 to 5.
    						  SqlParameter[] parameters = {
    					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
    					new SqlParameter("@productID", SqlDbType.VarChar),
    					new SqlParameter("@imageSmall", SqlDbType.VarChar),
    					new SqlParameter("@imageMiddle", SqlDbType.VarChar),
    					new SqlParameter("@imageBig", SqlDbType.VarChar),
    					new SqlParameter("@rawImg", SqlDbType.VarChar)
    				              
    				};
    				// entity.GUIDCode is the only value that selects the target row; entities
    				// filled by FillEntity carry it from column 0.
    				parameters[0].Value = entity.GUIDCode;
    				parameters[1].Value = entity.ProductID;
    				parameters[2].Value = entity.ImageSmall;
    				parameters[3].Value = entity.ImageMiddle;
    				parameters[4].Value = entity.ImageBig;
    				parameters[5].Value = entity.RawImg;

    				foreach (SqlParameter param in parameters)
    				{
    					if (param.Value == null)
    					{
    						param.Value = DBNull.Value;
    					}
    				}
    				try
    				{
    				    result=SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
    				}
    				catch (Exception e)
    				{
    					string msg = string.Empty;
    					msg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
    					throw new DALException(msg); 
    				} 
        
                    return result;
            }	
		
		
		/// <summary>
		/// 批量更新记录
		/// </summary>
		/// <param name="entityList">待更新的记录集合</param>
		public int Update(List<Shop.Model.ProductsImg> entityList)
		{
		    // result counts statements run, not rows changed. Example: two entities where only the
		    // first GUIDCode exists give one real update, one no-op, and a return of 2.
		    int result=0;
			foreach(Shop.Model.ProductsImg entity in entityList)
			{
				StringBuilder strSql=new StringBuilder();
				strSql.Append("update  shop_productsImg set ");
				strSql.Append("productID=@productID,");
				strSql.Append("imageSmall=@imageSmall,");
				strSql.Append("imageMiddle=@imageMiddle,");
				strSql.Append("imageBig=@imageBig,");
				strSql.Append("rawImg=@rawImg");
				strSql.Append(" where GUIDCode=@GUIDCode ");
				


						  SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@imageSmall", SqlDbType.VarChar),
					new SqlParameter("@imageMiddle", SqlDbType.VarChar),
					new SqlParameter("@imageBig", SqlDbType.VarChar),
					new SqlParameter("@rawImg", SqlDbType.VarChar)
				              
				};
				parameters[0].Value = entity.GUIDCode;
				parameters[1].Value = entity.ProductID;
				parameters[2].Value = entity.ImageSmall;
				parameters[3].Value = entity.ImageMiddle;
				parameters[4].Value = entity.ImageBig;
				parameters[5].Value = entity.RawImg;

				foreach (SqlParameter param in parameters)
				{
					if (param.Value == null)
					{
						param.Value = DBNull.Value;
					}
				}
				try
				{
				     // The affected-row count is dropped here, so in the batch result a missing
				     // row cannot be told apart from an updated one.
				     SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
				     result++;
				}
				catch (Exception e)
				{
				    string msg = string.Empty;
					msg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
					throw new DALException(msg); 
				}
			}
			return result;
		}
		
		/// <summary>
		/// 带事务更新一条记录
		/// </summary>
        /// <param name="p_trans">设置相应事务连接</param>
		public int Update(TransactionManager p_trans, Shop.Model.ProductsImg entity)
		{
				// Transactional form of the single update; a null p_trans surfaces as a
				// DALException because the Trans property is read inside the try.
				int result=0;
				StringBuilder strSql=new StringBuilder();
				strSql.Append("update  shop_productsImg set ");
				strSql.Append("productID=@productID,");
				strSql.Append("imageSmall=@imageSmall,");
				strSql.Append("imageMiddle=@imageMiddle,");
				strSql.Append("imageBig=@imageBig,");
				strSql.Append("rawImg=@rawImg");
				strSql.Append(" where GUIDCode=@GUIDCode ");
				


						  SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@imageSmall", SqlDbType.VarChar),
					new SqlParameter("@imageMiddle", SqlDbType.VarChar),
					new SqlParameter("@imageBig", SqlDbType.VarChar),
					new SqlParameter("@rawImg", SqlDbType.VarChar)
				              
				};
				parameters[0].Value = entity.GUIDCode;
				parameters[1].Value = entity.ProductID;
				parameters[2].Value = entity.ImageSmall;
				parameters[3].Value = entity.ImageMiddle;
				parameters[4].Value = entity.ImageBig;
				parameters[5].Value = entity.RawImg;

				foreach (SqlParameter param in parameters)
				{
					if (param.Value == null)
					{
						param.Value = DBNull.Value;
					}
				}
				try
				{
				    // Locks taken by this update stay with p_trans until the caller commits or
				    // rolls back.
				    result=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
				}
				catch (Exception e)
				{
					string msg = string.Empty;
					msg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
					throw new DALException(msg); 
				}
                return result;
		}	
		
		
		/// <summary>
		/// 批量更新记录
		/// </summary>
        /// <param name="p_trans">设置相应事务连接</param>
		/// <param name="entityList">待更新的记录集合</param>
		public int Update(TransactionManager p_trans, List<Shop.Model.ProductsImg> entityList)
		{
		    // Combines the batch loop with the caller's transaction; a failure midway throws out
		    // of the loop with the earlier updates still pending in p_trans.
		    int result=0;
			foreach(Shop.Model.ProductsImg entity in entityList)
			{
				StringBuilder strSql=new StringBuilder();
				strSql.Append("update  shop_productsImg set ");
				strSql.Append("productID=@productID,");
				strSql.Append("imageSmall=@imageSmall,");
				strSql.Append("imageMiddle=@imageMiddle,");
				strSql.Append("imageBig=@imageBig,");
				strSql.Append("rawImg=@rawImg");
				strSql.Append(" where GUIDCode=@GUIDCode ");
				


						  SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@imageSmall", SqlDbType.VarChar),
					new SqlParameter("@imageMiddle", SqlDbType.VarChar),
					new SqlParameter("@imageBig", SqlDbType.VarChar),
					new SqlParameter("@rawImg", SqlDbType.VarChar)
				              
				};
				parameters[0].Value = entity.GUIDCode;
				parameters[1].Value = entity.ProductID;
				parameters[2].Value = entity.ImageSmall;
				parameters[3].Value = entity.ImageMiddle;
				parameters[4].Value = entity.ImageBig;
				parameters[5].Value = entity.RawImg;

				foreach (SqlParameter param in parameters)
				{
					if (param.Value == null)
					{
						param.Value = DBNull.Value;
					}
				}
				try
				{
				     SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
				     result++;
				}
				catch (Exception e)
				{
				    string msg = string.Empty;
					msg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
					throw new DALException(msg); 
				}
			}
			return result;
		}
		
        /// <summary>
        /// 删除一条记录,建议使用存储过程
        /// </summary>
        public int Delete(Shop.Model.ProductsImg entity)
        {
				// Deletes by the entity's GUIDCode only; the other properties are ignored, and a
				// key that matches nothing returns 0.
				int result=0;
				StringBuilder strSql=new StringBuilder();
				strSql.Append("delete  shop_productsImg ");
				strSql.Append(" where GUIDCode= @GUIDCode ");
				


						  // The two-argument SqlParameter constructor infers the SQL type from the
						  // value's runtime type, so no SqlDbType is set here.
						  SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", entity.GUIDCode)
				              
				};

				foreach (SqlParameter param in parameters)
				{
					if (param.Value == null)
					{
						param.Value = DBNull.Value;
					}
				}
				
				try
				{
				    result=SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
				}
				catch (Exception e)
				{
					string msg = string.Empty;
					msg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
					throw new DALException(msg); 
				}
                return result;
		}	
		
		
		/// <summary>
		/// 根据主键删除一条记录
		/// </summary>
        /// <param name="p_strKey">拼成字符串的键名称和键值,便于通用调用</param>
		public int Delete(string p_strKey)   
		{
				// p_strKey is bound directly as the value of @GUIDCode and compared with the
				// GUIDCode column by the server, so it must be a value that column can be compared
				// with, for example "1024".
				int result=0;
				StringBuilder strSql=new StringBuilder();
				strSql.Append("delete  shop_productsImg ");
				strSql.Append(" where GUIDCode= @GUIDCode ");
				


						  // Because the value is a string, the inferred parameter type is
						  // NVarChar, unlike the parameter the entity-based Delete produces from
						  // GUIDCode.
						  SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", p_strKey)
				              
				};

				foreach (SqlParameter param in parameters)
				{
					if (param.Value == null)
					{
						param.Value = DBNull.Value;
					}
				}
				
				try
				{
				    result=SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
				}
				catch (Exception e)
				{
					string msg = string.Empty;
					msg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
					throw new DALException(msg); 
				}
                return result;
		}	
        
        /// <summary>
        /// 根据条件删除一条或者多条记录
        /// </summary>
        /// <param name="p_strWhere">Where条件和参数,一般简单的采用Conditions</param>
		public int Delete(string p_strWhere,params SqlParameter[] parameters)   
		{
		         // p_strWhere is appended verbatim after " where ", so it must be a complete
		         // condition whose placeholders match the names in parameters, for example
		         // "productID=@pid" with a parameter named @pid. An empty condition leaves a bare
		         // where that the server rejects, which surfaces as a DALException.
		         int result=0;
				StringBuilder strSql=new StringBuilder();
				strSql.Append("delete  shop_productsImg ");
				strSql.Append(" where "+p_strWhere);
				// The params array is null only when the caller passes null explicitly; omitting
				// it yields an empty array, and in both cases no parameter is touched.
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
				    // The returned count can exceed one, since the condition may match many rows.
				    result=SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
				}
				catch (Exception e)
				{
					string msg = string.Empty;
					msg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
					throw new DALException(msg); 
				}
                return result;
		}	
        		 /// <summary>
		/// 带事务删除一条记录
		/// </summary>
        /// <param name="p_trans">设置相应事务连接</param>
		public int Delete(TransactionManager p_trans,Shop.Model.ProductsImg entity)  
		{
				// Transactional twin of the entity-based Delete; only entity.GUIDCode is read.
				int result=0;
				StringBuilder strSql=new StringBuilder();
				strSql.Append("delete  shop_productsImg ");
				strSql.Append(" where GUIDCode= @GUIDCode ");
				


						  SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", entity.GUIDCode)
				              
				};

				foreach (SqlParameter param in parameters)
				{
					if (param.Value == null)
					{
						param.Value = DBNull.Value;
					}
				}
				
				try
				{
				    result=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
				}
				catch (Exception e)
				{
					string msg = string.Empty;
					msg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
					throw new DALException(msg); 
				}
                return result;
		}	
		
		
		/// <summary>
		/// 根据带事务主键删除一条记录
		/// </summary>
        /// <param name="p_trans">设置相应事务连接</param>
        /// <param name="p_strKey">拼成字符串的键名称和键值,便于通用调用</param>
		public int Delete(TransactionManager p_trans,string p_strKey)   
		{
				// Key-string delete on the caller's transaction; p_strKey is again bound as the
				// GUIDCode value itself, as an NVarChar parameter.
				int result=0;
				StringBuilder strSql=new StringBuilder();
				strSql.Append("delete  shop_productsImg ");
				strSql.Append(" where GUIDCode= @GUIDCode ");
				


						  SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", p_strKey)
				              
				};

				foreach (SqlParameter param in parameters)
				{
					if (param.Value == null)
					{
						param.Value = DBNull.Value;
					}
				}
				
				try
				{
				    result=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
				}
				catch (Exception e)
				{
					string msg = string.Empty;
					msg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
					throw new DALException(msg); 
				}
                return result;
		}	
		 
		 
        /// <summary>
        /// 带事务根据条件删除一条或者多条记录
        /// </summary>
        /// <param name="p_trans">设置相应事务连接</param>
		/// <param name="p_strWhere">Where条件和参数,一般简单的采用Conditions</param>
		public int Delete(TransactionManager p_trans,string p_strWhere,params SqlParameter[] parameters)   
		{
				// Condition-based delete on p_trans; the same rules for p_strWhere apply, and the
				// deleted rows stay locked by the transaction until the caller ends it.
				int result=0;
				StringBuilder strSql=new StringBuilder();
				strSql.Append("delete  shop_productsImg ");
				strSql.Append(" where "+p_strWhere);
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
				    result=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
				}
				catch (Exception e)
				{
					string msg = string.Empty;
					msg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
					throw new DALException(msg); 
				}
                return result;
		}	
        
        
        /// <summary>
        /// 批量删除一批数据
        /// </summary>
        /// <param name="entityList">待批量删除的记录集合</param>
		public int Delete(List<Shop.Model.ProductsImg> entityList)
		{
		     // Deletes one entity per statement and counts statements, so an entity whose row is
		     // already gone still adds 1; an empty list returns 0.
		     int result=0;
			foreach(Shop.Model.ProductsImg entity in entityList)
			{
				StringBuilder strSql=new StringBuilder();
				strSql.Append("delete  shop_productsImg ");
				strSql.Append(" where GUIDCode= @GUIDCode ");
				


						  SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", entity.GUIDCode)
				              
				};

				foreach (SqlParameter param in parameters)
				{
					if (param.Value == null)
					{
						param.Value = DBNull.Value;
					}
				}
				
				try
				{
				    SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
				    result++;
				}
				catch (Exception e)
				{
				    string msg = string.Empty;
					msg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
					throw new DALException(msg); 
				}
                
			}
			return result;
		}	
        
		/// <summary>
		/// 带事务批量删除一个实体
		/// </summary>
        /// <param name="p_trans">设置相应事务连接</param>
		/// <param name="entityList">待批量删除的记录集合</param>
		public int Delete(TransactionManager p_trans,List<Shop.Model.ProductsImg> entityList)
		{
		    // All deletes share p_trans, so after a DALException the caller can undo the whole
		    // batch by rolling back.
		    int result=0;
			foreach(Shop.Model.ProductsImg entity in entityList)
			{
				StringBuilder strSql=new StringBuilder();
				strSql.Append("delete  shop_productsImg ");
				strSql.Append(" where GUIDCode= @GUIDCode ");
				


						  SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", entity.GUIDCode)
				              
				};

				foreach (SqlParameter param in parameters)
				{
					if (param.Value == null)
					{
						param.Value = DBNull.Value;
					}
				}
				
				try
				{
				     SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
				     result++;
				}
				catch (Exception e)
				{
				    string msg = string.Empty;
					msg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
					throw new DALException(msg); 
				}
                
			}
			return result;
		}
        
        /// <summary>
        /// 清空表记录
        /// </summary>
		public int Clear()   
		{
    				// No where clause: every row of shop_productsImg is removed, and the return is
    				// the number deleted, 0 for an empty table.
    				int result=0;
    				StringBuilder strSql=new StringBuilder();
    				strSql.Append("delete shop_productsImg ");
    				try
    				{
    				    // null is passed as the parameter array because the statement has no
    				    // placeholders.
    				    result=SqlHelper.ExecuteNonQuery(strSql.ToString(),null);
    				}
    				catch (Exception e)
    				{
    					string msg = string.Empty;
    					msg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
    					throw new DALException(msg); 
    				}
                    return result;
		}	
        
        
        /// <summary>
        /// 带事务清空表记录
        /// </summary>
        /// <param name="p_trans">设置相应事务连接</param>
		public int Clear(TransactionManager p_trans)   
		{
    				int result=0;
    				StringBuilder strSql=new StringBuilder();
    				strSql.Append("delete shop_productsImg ");
    				try
    				{
    				    // Same full-table delete inside the caller's transaction, so it can still
    				    // be rolled back until p_trans commits.
    				    result=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),null);
    				}
    				catch (Exception e)
    				{
    					string msg = string.Empty;
    					msg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
    					throw new DALException(msg); 
    				}
                    return result;
		}	
		
		/// <summary>
		/// 获取model值
		/// </summary>
		/// <param name="entity">待赋值的实体</param>
		/// <param name="rd">SqlDataReader读取的数据源</param>
		public void FillEntity(Shop.Model.ProductsImg entity,SqlDataReader rd)
		{
		    // FillEntity advances the reader itself, so callers must hand it a reader positioned
		    // before the first row; only that first row is copied and any later rows are ignored.
		    // With no row, reading rd[0] throws, which is why each Find checks HasRows first.
		    rd.Read();//首先定位一下
			  // Ordinals 0 to 5 depend on the column order of the select in Find. NULL maps to 0
			  // for GUIDCode and to "" for the strings, so callers cannot tell a NULL from an
			  // empty value.
			  entity.GUIDCode = rd[0] == DBNull.Value ? 0 : rd.GetDecimal(0);				
			  // Trim removes leading and trailing whitespace; for example a stored " a.jpg " comes
			  // back as "a.jpg". GetString requires a string-typed column, or it throws
			  // InvalidCastException.
			  entity.ProductID = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();				
			  entity.ImageSmall = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();				
			  entity.ImageMiddle = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();				
			  entity.ImageBig = rd[4] == DBNull.Value ? "" : rd.GetString(4).Trim();				
			  entity.RawImg = rd[5] == DBNull.Value ? "" : rd.GetString(5).Trim();				
		}
		
		/// <summary>
		/// 获取model值
		/// </summary>
		/// <param name="entityList">待赋值的集合</param>
		/// <param name="rd">SqlDataReader读取的数据源</param>
		public void FillEntity(List<Shop.Model.ProductsImg> entityList,SqlDataReader rd)
		{
		      // Reads until the reader is exhausted, adding one new entity per row; items already
		      // in entityList are kept, so the list grows rather than being replaced, and an empty
		      // result leaves it unchanged.
		      while (rd.Read())
                    {
                      Shop.Model.ProductsImg theProductsImg= new Shop.Model.ProductsImg();
                              // Same ordinal and NULL rules as the single-entity overload; both
                              // must be edited together with the select lists.
                              theProductsImg.GUIDCode = rd[0] == DBNull.Value ? 0 : rd.GetDecimal(0);		
                              theProductsImg.ProductID = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();		
                              theProductsImg.ImageSmall = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();		
                              theProductsImg.ImageMiddle = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();		
                              theProductsImg.ImageBig = rd[4] == DBNull.Value ? "" : rd.GetString(4).Trim();		
                              theProductsImg.RawImg = rd[5] == DBNull.Value ? "" : rd.GetString(5).Trim();		
                            entityList.Add(theProductsImg);
                     }
		}

		/// <summary>
		/// 获取model值
		/// </summary>
		public void Find(Shop.Model.ProductsImg entity, string p_strWhere,params SqlParameter[] parameters)
		{
            // rd stays null until ExecuteReader returns, letting the finally block tell whether
            // there is a reader to close.
            SqlDataReader rd = null;		
            
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select GUIDCode,productID,imageSmall,imageMiddle,imageBig,rawImg");
            strSql.Append(" from shop_productsImg");
            // An empty p_strWhere selects the whole table, and since FillEntity copies only the
            // first row, the entity gets whichever row the server returns first; this overload has
            // no order by.
            if(p_strWhere!="")
            {
				
			   strSql.Append(" where "+p_strWhere);
            }

            // Parameters are normalized before execution so null values reach the server as NULL.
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
                rd=SqlHelper.ExecuteReader(strSql.ToString(),parameters);
                // HasRows is checked before FillEntity, whose unconditional Read would otherwise
                // reach a missing row.
                if (rd == null||!rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    FillEntity(entity,rd);
                }
            }
            catch (Exception e)
            {
                entity = null;
            	string msg = string.Empty;
            	msg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
            	throw new DALException(msg); 
            }
            finally
            {
				// The reader is closed on every path, including after the exception has been
				// rewrapped.
				if (rd != null)
				{
					rd.Close();
				}
			}
		}
		
		/// <summary>
		/// 获取model值
		/// </summary>
		public void Find(List<Shop.Model.ProductsImg> entityList, string p_strWhere,string p_strOrderBy,params SqlParameter[] parameters)
		{
            // Filling a caller-supplied list means results accumulate onto its existing items.
            SqlDataReader rd = null;		    
		    StringBuilder strSql=new StringBuilder();
            strSql.Append("select GUIDCode,productID,imageSmall,imageMiddle,imageBig,rawImg");
            strSql.Append(" from shop_productsImg");
            if(p_strWhere!="")
            {
				
			   strSql.Append(" where "+p_strWhere);
            }

            // p_strOrderBy is appended verbatim, for example "GUIDCode desc"; an empty string
            // leaves the server's own row order.
            if(p_strOrderBy!="")
            {		
				strSql.Append(" order by "+p_strOrderBy);	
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
                // Rows reach entityList through the list overload of FillEntity, which reads every
                // row.
                rd=SqlHelper.ExecuteReader(strSql.ToString(),parameters);
                if (rd == null||!rd.HasRows)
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
            	string msg = string.Empty;
            	msg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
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
		/// 带事务获取model值
		/// </summary>
        /// <param name="p_trans">设置相应事务连接</param>
		public void Find(TransactionManager p_trans,Shop.Model.ProductsImg entity, string p_strWhere,params SqlParameter[] parameters)
		{
            // Same single-entity read on p_trans; inside the transaction it sees rows that
            // transaction has inserted or changed but not yet committed.
            SqlDataReader rd = null;		
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select GUIDCode,productID,imageSmall,imageMiddle,imageBig,rawImg");
            strSql.Append(" from shop_productsImg");
            if(p_strWhere!="")
            {
				
			   strSql.Append(" where "+p_strWhere);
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
                rd=SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
                if (rd == null||!rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    FillEntity(entity,rd);
                }
            }
            catch (Exception e)
            {
            	string msg = string.Empty;
            	msg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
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
		/// 带事务获取model值
		/// </summary>
        /// <param name="p_trans">设置相应事务连接</param>
		public void Find(TransactionManager p_trans,List<Shop.Model.ProductsImg> entityList, string p_strWhere,string p_strOrderBy,params SqlParameter[] parameters)
		{
            // List read inside p_trans, with where and order by built exactly as in the
            // non-transactional version.
            SqlDataReader rd = null;		    
		    StringBuilder strSql=new StringBuilder();
            strSql.Append("select GUIDCode,productID,imageSmall,imageMiddle,imageBig,rawImg");
            strSql.Append(" from shop_productsImg");
            if(p_strWhere!="")
            {
				
			   strSql.Append(" where "+p_strWhere);
            }

            if(p_strOrderBy!="")
            {		
				strSql.Append(" order by "+p_strOrderBy);	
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
                rd=SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
                if (rd == null||!rd.HasRows)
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
            	string msg = string.Empty;
            	msg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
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
        /// DataTable数据源
        /// </summary>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
		    // 构建SQL
            // 列
            string sqlString = string.Empty;          
            // GetDataTable fills the caller's p_dt rather than returning a new table, and treats
            // null and "" alike for both the condition and the ordering.
            sqlString = "select GUIDCode,productID,imageSmall,imageMiddle,imageBig,rawImg from shop_productsImg";
            
            // 条件
            if (p_strWhere != null && p_strWhere != "")
            {
                // Example: p_strWhere "productID=@pid" and p_strOrderBy "GUIDCode" produce "select
                // ... from shop_productsImg where productID=@pid order by GUIDCode".
                sqlString += " where " + p_strWhere;
            }
            
            // 排序
            if (p_strOrderBy != null && p_strOrderBy != "")
            {
                sqlString += " order by " + p_strOrderBy;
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
                // SqlHelper.FillDataTable receives the caller's table to fill along with the
                // normalized parameters.
                SqlHelper.FillDataTable(sqlString, p_dt, parameters);
            }
            catch (Exception e)
            {
            	string msg = string.Empty;
            	msg="异常信息:"+e.Message+";SQL语句:"+sqlString.ToString();
            	throw new DALException(msg); 
            }
				
				
		}     
        
        /// <summary>
        /// DataTable数据源
        /// </summary>
        /// <param name="p_strTableName">表名，支持多表; 
        /// 多表时，若没有查询或排序参数，格式如下:表1 aa inner join 表2 bb on aa.id=bb.id</param>                        
        /// <param name="p_strFields">显示的字段，对应表名的字段,若查询多表时请指定表名,如:表1.id</param>
        /// <param name="p_strKey">如果是多表查询时,指定其中某个表的主键字段的名称，若非多表，可传空</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_iCurrentPage">待显示的当前页</param>
        /// <param name="p_iPageSize">每一页的记录条数</param>
        /// <param name="p_dt">数据源的TABLE</param>
        /// <param name="p_iTotalRows">返回所有页的总记录数</param>
		public void GetPageDataTable(string p_strTableName,string p_strFields,string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
		{
            
			try
			{
                // Table name, fields, key, condition and paging all pass straight to SqlHelper, so
                // this overload is not tied to shop_productsImg and can page any table or join.
                SqlHelper.FillPageDataTable(p_strTableName,p_strFields,p_strKey,p_strWhere,p_iCurrentPage,p_iPageSize,p_dt,out p_iTotalRows);
			}
			catch(Exception e)
			{
				// The out count is reset to 0 before rethrowing; the message has no SQL part
				// because no SQL is built here.
				p_iTotalRows=0;
				string msg =string.Empty;
				msg="异常信息："+e.Message;
				throw new DALException(msg); 
			}
		}
		
		/// <summary>
         /// 分页取得查询数据
         /// </summary>
         /// <param name="p_strWhere">查询条件</param>
         /// <param name="p_iPageSize">每页记录数</param>
         /// <param name="p_iCurPage">当前页</param>
         /// <param name="p_iTotalRows">查询的总行数</param>
         /// <param name="p_strOrder">排序 id asc,id desc</param>
         /// <returns>数据集</returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows,string p_strOrder)
        {
            //编写SQL代码======
            string sql = string.Empty;
            // sqlCount counts the same filtered rows as sql, so the total and the page agree.
            string sqlCount = string.Empty;
            // begIndex is the zero-based number of rows to skip, (p_iCurPage - 1) * p_iPageSize.
            // Example: page 3 with 20 rows per page gives 40, so the page holds rows 41 to 60;
            // page 1 gives 0. Pages are numbered from 1.
            int begIndex = 0;
            DataTable dt = new DataTable();
            //SQL语句序号起示位
            begIndex = (p_iCurPage - 1) * p_iPageSize;

            //查询表
            sql = "select GUIDCode,productID,imageSmall,imageMiddle,imageBig,rawImg";
            sql = sql + " from shop_productsImg"; 
            //查询总行数
            sqlCount = "select count(1) ";
            sqlCount = sqlCount + " from shop_productsImg ";
			
			
			// The where clause goes on both statements, but the order by only on the data query,
			// since ordering does not change a count.
			if(p_strWhere!="" && p_strWhere!=null)
			{		
				sql = sql + " where " + p_strWhere;
				sqlCount = sqlCount + " where " + p_strWhere;
			}
			
			if(p_strOrder!="" && p_strOrder!=null)
			{		
				sql = sql + " order by " + p_strOrder;
			}
            // No parameters are bound, so p_strWhere must carry its values as literals rather than
            // @placeholders.
            SqlParameter[] parameters = null;

            try
            {
                // Slicing by begIndex and p_iPageSize is left to SqlHelper.FillPageDataTable; the
                // total is then fetched from sqlCount and written to p_iTotalRows, with ?? 0
                // covering a null scalar.
                dt = SqlHelper.FillPageDataTable(sql, begIndex, p_iPageSize, parameters);
            }
            catch (Exception e)
            {
                dt = null;
                string msg =string.Empty;
				msg="异常信息:"+e.Message+";SQL语句:"+sql.ToString();
				throw new DALException(msg);                 
            }
            //获取总行数
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(sqlCount) ?? 0);

            return dt;
        }
		
		/// <summary>
        /// 填充数据
        /// </summary>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Runs any caller-written statement, not only against shop_productsImg, and returns a
            // new DataTable on each call.
            DataTable p_dt=new DataTable();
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
                SqlHelper.FillDataTable(p_strSql, p_dt, parameters);
            }
            catch (Exception e)
            {
            	string msg = string.Empty;
            	msg="异常信息:"+e.Message+";SQL语句:"+p_strSql.ToString();
            	throw new DALException(msg); 
            }
            
            return p_dt;	
				
				
		}     
        
        /// <summary>
        /// 填充数据
        /// </summary>
        public DataTable FillDataTable(TransactionManager p_trans,string p_strSql, params SqlParameter[] parameters)
        {
            // Same as the overload above but on p_trans, so the query sees the transaction's
            // uncommitted changes.
            DataTable p_dt=new DataTable();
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
                SqlHelper.FillDataTable(p_trans.Trans,CommandType.Text,p_strSql, p_dt, parameters);
            }
            catch (Exception e)
            {
            	string msg = string.Empty;
            	msg="异常信息:"+e.Message+";SQL语句:"+p_strSql.ToString();
            	throw new DALException(msg); 
            }
            
            return p_dt;	
				
				
		}
        
        
        
        
        /// <summary>
		/// 执行SQL语句
		/// </summary>
		public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
		{
			// Pass-through for caller SQL: normalizes null parameter values, runs the statement,
			// and returns the affected count that SqlHelper reports.
			int result=0;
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
			    result=SqlHelper.ExecuteNonQuery(cmdText, parameters);
			}
			catch (Exception e)
			{
			    string msg = string.Empty;
				msg="异常信息:"+e.Message+";SQL语句:"+cmdText;
				throw new DALException(msg); 
			}
			return result;
			
		}
		
		/// <summary>
        /// 执行SQL语句
        /// </summary>
        public int ExecuteNonQuery(TransactionManager p_trans,string cmdText, params SqlParameter[] parameters)
        {
            // Transactional pass-through; the statement's effects stay pending on p_trans until
            // the caller ends it.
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
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception e)
            {
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(msg);
            }
            return result;

        }
        
        /// <summary>
		/// 执行单条SQL语句，返回结果集第一行的第一列值
		/// </summary>
		public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
		{
		    // Returns the first column of the first row as an object; callers must cast it
		    // themselves.
		    object result=null;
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
			     result=SqlHelper.ExecuteScalar(cmdText, parameters);
			}
			catch (Exception e)
			{
			    string msg = string.Empty;
				msg="异常信息:"+e.Message+";SQL语句:"+cmdText;
				throw new DALException(msg); 
			}
			return result;			
		}
		
		/// <summary>
        /// 执行单条SQL语句，返回结果集第一行的第一列值
        /// </summary>
        public object ExecuteScalar(TransactionManager p_trans,string cmdText, params SqlParameter[] parameters)
        {
            // Transactional scalar read, seeing uncommitted changes made earlier in p_trans.
            object result = null;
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
                result = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception e)
            {
                string msg = string.Empty;
                msg = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(msg);
            }
            return result;
        }
        
        		/// <summary>
    	/// 判断是否记录已存在
    	/// </summary>
    	public bool IsExist(string strWhere,  params SqlParameter[] parameters)
    	{
    		// Counts matching rows with count(1); the result is true for any count above 0, so
    		// several matches still give true.
    		bool result=false;
    		int iCnt=0;
    		StringBuilder strSql=new StringBuilder();
    		// A null or empty strWhere counts the whole table, so the method then answers whether
    		// the table has any row at all.
    		strSql.Append("select count(1) from shop_productsImg");
    		if(strWhere!=null && strWhere!="")
    		{
    			strSql.Append(" where "+strWhere);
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
                // count(1) returns an SQL int, which unboxes directly to int here.
                iCnt = (int)(SqlHelper.ExecuteScalar(strSql.ToString(), parameters));
                if (iCnt > 0)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception e)
            {
            	string msg = string.Empty;
            	msg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
            	throw new DALException(msg); 
            }
            return result;
    		
    	}
    	    	/// <summary>
    	/// 带事务判断是否记录已存在
    	/// </summary>
    	public bool IsExist(TransactionManager p_trans,string strWhere, params SqlParameter[] parameters)
    	{
    		bool result=false;
    		int iCnt=0;
    		StringBuilder strSql=new StringBuilder();    		
    		// The TABLOCKX hint takes an exclusive lock on the whole table; inside p_trans it is
    		// held until the caller commits or rolls back, so other sessions cannot add a matching
    		// row between this check and a later insert in the same transaction.
    		strSql.Append("select count(1) from shop_productsImg WITH (TABLOCKX)");
    		if(strWhere!=null && strWhere!="")
    		{
    			strSql.Append(" where "+strWhere);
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
                iCnt = (int)(SqlHelper.ExecuteScalar(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters));
                if (iCnt > 0)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception e)
            {
            	string msg = string.Empty;
            	msg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
            	throw new DALException(msg); 
            }
            return result;
    		
    	}
    	
    
     }
}
