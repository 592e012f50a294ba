/*
 * Maps Shop.Model.ReturnProduct objects to rows of the shop_returnProduct table. Each command is
 * parameterized SQL built in a StringBuilder and run by SqlHelper. Nearly every operation comes in
 * two forms: one lets SqlHelper run the command alone, the other takes a TransactionManager and
 * runs it on p_trans.Trans so it joins the caller's other statements. The read methods select the
 * seven columns in one fixed order, and FillEntity reads them back by position, so the select
 * lists and FillEntity must change together. Before each call, null parameter values are replaced
 * with DBNull.Value, and any failure is rethrown as a DALException whose message holds the error
 * text and the SQL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Common.Utility;




namespace Shop.DAL
{
	/// <summary>
	/// 数据访问类:ReturnProductDAL
	/// </summary>
	public class ReturnProductDAL:Shop.IDAL.IReturnProduct
	{		
   		     
      	/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Insert(Shop.Model.ReturnProduct entity)
		{
		   	// Inserts one row from entity. GUIDCode is not in the column list, so the new row's
		   	// key comes from the table and entity.GUIDCode is ignored. The method returns whatever
		   	// SqlHelper.ExecuteNonQuery reports for the statement.
		   	int iResult=0;
           	
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into shop_returnProduct(");
            strSql.Append("reshippingID,productID,productColor,productSize,buyPrice,returnQty");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@reshippingID,@productID,@productColor,@productSize,@buyPrice,@returnQty)");
			
			// The declared types fix how values are sent: @buyPrice as Money and @returnQty as
			// Float. These match the decimal and double that FillEntity reads back. The index
			// assignments below rely on this array order.
			SqlParameter[] parameters = {
					new SqlParameter("@reshippingID", SqlDbType.VarChar),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@productColor", SqlDbType.NVarChar),
					new SqlParameter("@productSize", SqlDbType.NVarChar),
					new SqlParameter("@buyPrice", SqlDbType.Money),
					new SqlParameter("@returnQty", SqlDbType.Float)};
			parameters[0].Value = entity.ReshippingID;
			parameters[1].Value = entity.ProductID;
			parameters[2].Value = entity.ProductColor;
			parameters[3].Value = entity.ProductSize;
			parameters[4].Value = entity.BuyPrice;
			parameters[5].Value = entity.ReturnQty;
					
			// ADO.NET treats a SqlParameter whose Value is null as not supplied, and the command
			// then fails. Swapping null for DBNull.Value stores SQL NULL instead.
			foreach(SqlParameter parameter in parameters)
			{
				if(parameter.Value==null)
				{
					parameter.Value=DBNull.Value;
				}
			}	
			
			try 
			{
				iResult=SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
			}
			catch (Exception ex) 
			{
                string strErr = string.Empty;
                
                // The message carries the driver's error text and the SQL statement but no
                // parameter values, so a logged DALException shows which statement failed without
                // the row data.
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);				
			}
			
			return iResult;			
		}

		/// <summary>
		/// 批量增加数据
		/// </summary>
		public int Insert(List<Shop.Model.ReturnProduct> entityList)
		{
			// Inserts each entity with its own statement and counts statements that finished
			// without an exception, not rows reported by the server. An empty list returns 0
			// without touching the database. An exception stops the loop, and rows already sent
			// are not undone here.
			int iResult=0;

			foreach (Shop.Model.ReturnProduct entity in entityList)
			{
				// Each pass builds fresh SQL and a fresh parameter array, so no value from one
				// entity can carry over to the next.
				StringBuilder strSql=new StringBuilder();
				strSql.Append("insert into shop_returnProduct(");
				strSql.Append("reshippingID,productID,productColor,productSize,buyPrice,returnQty");
				strSql.Append(")");
				strSql.Append(" values (");
				strSql.Append("@reshippingID,@productID,@productColor,@productSize,@buyPrice,@returnQty)");
			
				SqlParameter[] parameters = {
						new SqlParameter("@reshippingID", SqlDbType.VarChar),
						new SqlParameter("@productID", SqlDbType.VarChar),
						new SqlParameter("@productColor", SqlDbType.NVarChar),
						new SqlParameter("@productSize", SqlDbType.NVarChar),
						new SqlParameter("@buyPrice", SqlDbType.Money),
						new SqlParameter("@returnQty", SqlDbType.Float)};
				parameters[0].Value = entity.ReshippingID;
				parameters[1].Value = entity.ProductID;
				parameters[2].Value = entity.ProductColor;
				parameters[3].Value = entity.ProductSize;
				parameters[4].Value = entity.BuyPrice;
				parameters[5].Value = entity.ReturnQty;						
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value=DBNull.Value;
					}
				}	
				try
				{
					SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
					// The count rises only after the call returns. With entities A, B and C where
					// B fails, the DALException escapes, A stays inserted, and the count of 1 is
					// never returned.
					iResult=iResult+1;
				}
				catch (Exception ex) 
				{
					string strErr = string.Empty;
					
					strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

					throw new DALException(strErr);				
				}
			}

			return iResult;			
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Insert(TransactionManager p_trans,Shop.Model.ReturnProduct entity)
		{
		   	// Same insert as the single-entity overload, but run on p_trans.Trans with
		   	// CommandType.Text. Committing or undoing it is left to whoever ends that transaction.
		   	int iResult=0;
           	
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into shop_returnProduct(");
            strSql.Append("reshippingID,productID,productColor,productSize,buyPrice,returnQty");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@reshippingID,@productID,@productColor,@productSize,@buyPrice,@returnQty)");
			
			SqlParameter[] parameters = {
					new SqlParameter("@reshippingID", SqlDbType.VarChar),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@productColor", SqlDbType.NVarChar),
					new SqlParameter("@productSize", SqlDbType.NVarChar),
					new SqlParameter("@buyPrice", SqlDbType.Money),
					new SqlParameter("@returnQty", SqlDbType.Float)};
			parameters[0].Value = entity.ReshippingID;
			parameters[1].Value = entity.ProductID;
			parameters[2].Value = entity.ProductColor;
			parameters[3].Value = entity.ProductSize;
			parameters[4].Value = entity.BuyPrice;
			parameters[5].Value = entity.ReturnQty;
					
			foreach(SqlParameter parameter in parameters)
			{
				if(parameter.Value==null)
				{
					parameter.Value=DBNull.Value;
				}
			}	
			
			try 
			{
				// p_trans.Trans is read inside the try, so a null p_trans surfaces as a
				// DALException rather than a bare NullReferenceException.
				iResult=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
			}
			catch (Exception ex) 
			{
                string strErr = string.Empty;
                
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);				
			}
			
			return iResult;			
		}

		/// <summary>
		/// 批量增加数据
		/// </summary>
		public int Insert(TransactionManager p_trans,List<Shop.Model.ReturnProduct> entityList)
		{
			// Batch insert inside the caller's transaction. When one entity fails, the earlier
			// inserts have already run on p_trans.Trans, so whoever ends that transaction decides
			// whether any of the batch is kept.
			int iResult=0;

			foreach (Shop.Model.ReturnProduct entity in entityList)
			{
				StringBuilder strSql=new StringBuilder();
				strSql.Append("insert into shop_returnProduct(");
				strSql.Append("reshippingID,productID,productColor,productSize,buyPrice,returnQty");
				strSql.Append(")");
				strSql.Append(" values (");
				strSql.Append("@reshippingID,@productID,@productColor,@productSize,@buyPrice,@returnQty)");
			
				SqlParameter[] parameters = {
						new SqlParameter("@reshippingID", SqlDbType.VarChar),
						new SqlParameter("@productID", SqlDbType.VarChar),
						new SqlParameter("@productColor", SqlDbType.NVarChar),
						new SqlParameter("@productSize", SqlDbType.NVarChar),
						new SqlParameter("@buyPrice", SqlDbType.Money),
						new SqlParameter("@returnQty", SqlDbType.Float)};
				parameters[0].Value = entity.ReshippingID;
				parameters[1].Value = entity.ProductID;
				parameters[2].Value = entity.ProductColor;
				parameters[3].Value = entity.ProductSize;
				parameters[4].Value = entity.BuyPrice;
				parameters[5].Value = entity.ReturnQty;
						
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value=DBNull.Value;
					}
				}	
				try
				{
					SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
					// Counts statements run in this transaction, not rows affected as reported by
					// the server.
					iResult=iResult+1;
				}
				catch (Exception ex) 
				{
					string strErr = string.Empty;
					
					strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

					throw new DALException(strErr);				
				}
			}
			return iResult;			
		}
		

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Shop.Model.ReturnProduct entity)
		{
		   	
		   	// Overwrites all six data columns of the row whose GUIDCode equals entity.GUIDCode;
		   	// the key itself is never changed. If no row matches, no exception is raised, and the
		   	// result is whatever SqlHelper reports for zero affected rows.
		   	int iResult=0;
           
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update  shop_returnProduct set ");
            strSql.Append("reshippingID=@reshippingID,");
            strSql.Append("productID=@productID,");
            strSql.Append("productColor=@productColor,");
            strSql.Append("productSize=@productSize,");
            strSql.Append("buyPrice=@buyPrice,");
            strSql.Append("returnQty=@returnQty");
            strSql.Append(" where GUIDCode=@GUIDCode ");
            
			// @GUIDCode is first in the array but last in the SQL. Parameters are bound by name,
			// so only the indexes used below must follow this order, with GUIDCode at 0 and
			// returnQty at 6.
			SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@reshippingID", SqlDbType.VarChar),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@productColor", SqlDbType.NVarChar),
					new SqlParameter("@productSize", SqlDbType.NVarChar),
					new SqlParameter("@buyPrice", SqlDbType.Money),
					new SqlParameter("@returnQty", SqlDbType.Float)};
			parameters[0].Value = entity.GUIDCode;
			parameters[1].Value = entity.ReshippingID;
			parameters[2].Value = entity.ProductID;
			parameters[3].Value = entity.ProductColor;
			parameters[4].Value = entity.ProductSize;
			parameters[5].Value = entity.BuyPrice;
			parameters[6].Value = entity.ReturnQty;
			
					
			foreach(SqlParameter parameter in parameters)
			{
				if(parameter.Value==null)
				{
					parameter.Value=DBNull.Value;
				}
			}	
			
			try 
			{
				iResult=SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
			}
			catch (Exception ex) 
			{
                string strErr = string.Empty;
                
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);				
			}			
			
			return iResult;			
		}

		/// <summary>
		/// 批量更新数据
		/// </summary>
		public int Update(List<Shop.Model.ReturnProduct> entityList)
		{
			// Updates entities one statement at a time and counts statements, not matched rows.
			// Updating three entities where one GUIDCode matches nothing still returns 3. An
			// exception stops the loop with the earlier updates already sent.
			int iResult=0;

			foreach (Shop.Model.ReturnProduct entity in entityList)
			{
				// The SQL and parameters are rebuilt for every entity, the same as in the batch
				// Insert.
				StringBuilder strSql=new StringBuilder();
				strSql.Append("update  shop_returnProduct set ");
				strSql.Append("reshippingID=@reshippingID,");
				strSql.Append("productID=@productID,");
				strSql.Append("productColor=@productColor,");
				strSql.Append("productSize=@productSize,");
				strSql.Append("buyPrice=@buyPrice,");
				strSql.Append("returnQty=@returnQty");
				strSql.Append(" where GUIDCode=@GUIDCode ");
			
				SqlParameter[] parameters = {
						new SqlParameter("@GUIDCode", SqlDbType.Decimal),
						new SqlParameter("@reshippingID", SqlDbType.VarChar),
						new SqlParameter("@productID", SqlDbType.VarChar),
						new SqlParameter("@productColor", SqlDbType.NVarChar),
						new SqlParameter("@productSize", SqlDbType.NVarChar),
						new SqlParameter("@buyPrice", SqlDbType.Money),
						new SqlParameter("@returnQty", SqlDbType.Float)};
				parameters[0].Value = entity.GUIDCode;
				parameters[1].Value = entity.ReshippingID;
				parameters[2].Value = entity.ProductID;
				parameters[3].Value = entity.ProductColor;
				parameters[4].Value = entity.ProductSize;
				parameters[5].Value = entity.BuyPrice;
				parameters[6].Value = entity.ReturnQty;						
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value=DBNull.Value;
					}
				}	
				try
				{
					SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
					iResult=iResult+1;
				}
				catch (Exception ex) 
				{
					string strErr = string.Empty;
					
					strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

					throw new DALException(strErr);				
				}
			}

			return iResult;			
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(TransactionManager p_trans,Shop.Model.ReturnProduct entity)
		{
		   	
		   	// Same single-row update as above, but run on the caller's transaction p_trans.Trans.
		   	int iResult=0;
           
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update  shop_returnProduct set ");
            strSql.Append("reshippingID=@reshippingID,");
            strSql.Append("productID=@productID,");
            strSql.Append("productColor=@productColor,");
            strSql.Append("productSize=@productSize,");
            strSql.Append("buyPrice=@buyPrice,");
            strSql.Append("returnQty=@returnQty");
            strSql.Append(" where GUIDCode=@GUIDCode ");
            
			SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@reshippingID", SqlDbType.VarChar),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@productColor", SqlDbType.NVarChar),
					new SqlParameter("@productSize", SqlDbType.NVarChar),
					new SqlParameter("@buyPrice", SqlDbType.Money),
					new SqlParameter("@returnQty", SqlDbType.Float)};
			parameters[0].Value = entity.GUIDCode;
			parameters[1].Value = entity.ReshippingID;
			parameters[2].Value = entity.ProductID;
			parameters[3].Value = entity.ProductColor;
			parameters[4].Value = entity.ProductSize;
			parameters[5].Value = entity.BuyPrice;
			parameters[6].Value = entity.ReturnQty;
			
					
			foreach(SqlParameter parameter in parameters)
			{
				if(parameter.Value==null)
				{
					parameter.Value=DBNull.Value;
				}
			}	
			
			try 
			{
				iResult=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
			}
			catch (Exception ex) 
			{
                string strErr = string.Empty;
                
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);				
			}			
			
			return iResult;			
		}
	
		/// <summary>
		/// 批量更新数据
		/// </summary>
		public int Update(TransactionManager p_trans,List<Shop.Model.ReturnProduct> entityList)
		{
			// Batch update on p_trans.Trans. A failing entity throws after the earlier updates
			// have already run on that transaction; the count covers statements, not rows.
			int iResult=0;

			foreach (Shop.Model.ReturnProduct entity in entityList)
			{
				StringBuilder strSql=new StringBuilder();
				strSql.Append("update  shop_returnProduct set ");
				strSql.Append("reshippingID=@reshippingID,");
				strSql.Append("productID=@productID,");
				strSql.Append("productColor=@productColor,");
				strSql.Append("productSize=@productSize,");
				strSql.Append("buyPrice=@buyPrice,");
				strSql.Append("returnQty=@returnQty");
				strSql.Append(" where GUIDCode=@GUIDCode ");
			
				SqlParameter[] parameters = {
						new SqlParameter("@GUIDCode", SqlDbType.Decimal),
						new SqlParameter("@reshippingID", SqlDbType.VarChar),
						new SqlParameter("@productID", SqlDbType.VarChar),
						new SqlParameter("@productColor", SqlDbType.NVarChar),
						new SqlParameter("@productSize", SqlDbType.NVarChar),
						new SqlParameter("@buyPrice", SqlDbType.Money),
						new SqlParameter("@returnQty", SqlDbType.Float)};
				parameters[0].Value = entity.GUIDCode;
				parameters[1].Value = entity.ReshippingID;
				parameters[2].Value = entity.ProductID;
				parameters[3].Value = entity.ProductColor;
				parameters[4].Value = entity.ProductSize;
				parameters[5].Value = entity.BuyPrice;
				parameters[6].Value = entity.ReturnQty;						
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value=DBNull.Value;
					}
				}	
				try
				{
					SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
					iResult=iResult+1;
				}
				catch (Exception ex) 
				{
					string strErr = string.Empty;
					
					strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

					throw new DALException(strErr);				
				}
			}
			return iResult;			
		}
			
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(Shop.Model.ReturnProduct entity)
		{
			// Deletes the row whose GUIDCode equals entity.GUIDCode. The two-argument SqlParameter
			// constructor infers the SQL type from the value's runtime type, unlike Insert and
			// Update, which declare types explicitly.
			int iResult=0;
           	
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_returnProduct ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            
			SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode",entity.GUIDCode)
			};
						
			// With a single parameter this loop only matters when GUIDCode yields null.
			foreach(SqlParameter parameter in parameters)
			{
				if(parameter.Value==null)
				{
					parameter.Value=DBNull.Value;
				}
			}	
			
			try 
			{
				iResult=SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters); 
			}
			catch (Exception ex) 
			{
                string strErr = string.Empty;
                
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);				
			}
			
			return iResult;									
		}		

		/// <summary>
		/// 根据关键字删除一条数据
		/// </summary>
		public int Delete(string p_strKey)
		{
			// Deletes by a key given as a string. The parameter type is inferred from the string,
			// unlike the Decimal used for @GUIDCode in Update, so the comparison with GUIDCode
			// relies on the server converting the text.
			int iResult=0;
           	
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_returnProduct ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            
			SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode",p_strKey)
			};

			foreach(SqlParameter parameter in parameters)
			{
				if(parameter.Value==null)
				{
					parameter.Value=DBNull.Value;
				}
			}	
			
			try 
			{
				iResult=SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters); 
			}
			catch (Exception ex) 
			{
                string strErr = string.Empty;
                
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);				
			}
			
			return iResult;		                          					
		}
		
		/// <summary>
		/// 根据条件删除数据
		/// </summary>
		public int Delete(string p_strWhere,params SqlParameter[] parameters)
		{
		   	// Deletes every row matching a condition from the caller, which is appended after "
		   	// where " as raw SQL. Any @names in p_strWhere must match the parameters passed in.
		   	// p_strWhere must be a non-empty condition, because the text is appended without any
		   	// check.
		   	int iResult=0;
           	
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_returnProduct ");
            strSql.Append(" where " + p_strWhere); 
					
			// Called with no extra arguments, params gives an empty array rather than null, so
			// this check only matters when null is passed explicitly.
			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value=DBNull.Value;
					}
				}	
			}
			
			try 
			{
				iResult=SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters); 
			}
			catch (Exception ex) 
			{
                string strErr = string.Empty;
                
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);				
			}
			
			return iResult;													
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(TransactionManager p_trans,Shop.Model.ReturnProduct entity)
		{
			// Single-row delete by entity.GUIDCode, run on the caller's transaction.
			int iResult=0;
           	
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_returnProduct ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            
			SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode",entity.GUIDCode)
			};
						
			foreach(SqlParameter parameter in parameters)
			{
				if(parameter.Value==null)
				{
					parameter.Value=DBNull.Value;
				}
			}	
			
			try 
			{
				iResult=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters); 
			}
			catch (Exception ex) 
			{
                string strErr = string.Empty;
                
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);				
			}
			
			return iResult;									
		}		

		/// <summary>
		/// 根据关键字删除一条数据
		/// </summary>
		public int Delete(TransactionManager p_trans,string p_strKey)
		{
			// Delete by string key, run on p_trans.Trans; the key parameter is inferred as a
			// string here too.
			int iResult=0;
           	
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_returnProduct ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            
			SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode",p_strKey)
			};

			foreach(SqlParameter parameter in parameters)
			{
				if(parameter.Value==null)
				{
					parameter.Value=DBNull.Value;
				}
			}	
			
			try 
			{
				iResult=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters); 
			}
			catch (Exception ex) 
			{
                string strErr = string.Empty;
                
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);				
			}
			
			return iResult;		                          					
		}

		/// <summary>
		/// 根据条件删除数据
		/// </summary>
		public int Delete(TransactionManager p_trans,string p_strWhere,params SqlParameter[] parameters)
		{
		   	// Conditional delete on p_trans.Trans; p_strWhere is appended after " where " exactly
		   	// as in the non-transaction overload.
		   	int iResult=0;
           	
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_returnProduct ");
            strSql.Append(" where " + p_strWhere); 
					
			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value=DBNull.Value;
					}
				}	
			}
			
			try 
			{
				iResult=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters); 
			}
			catch (Exception ex) 
			{
                string strErr = string.Empty;
                
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);				
			}
			
			return iResult;													
		}		
		
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public int Delete(List<Shop.Model.ReturnProduct> entityList)
		{
			// Deletes each entity by GUIDCode with its own statement. The count is statements run,
			// so an entity whose row is already gone still adds 1.
			int iResult=0;
           	
			foreach (Shop.Model.ReturnProduct entity in entityList)
			{
				StringBuilder strSql=new StringBuilder();
				strSql.Append("delete  shop_returnProduct ");
				strSql.Append(" where GUIDCode= @GUIDCode ");
			
				SqlParameter[] parameters = {
						new SqlParameter("@GUIDCode",entity.GUIDCode)
				};
						
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value=DBNull.Value;
					}
				}	

				try 
				{
					SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters); 
					iResult=iResult+1;
				}
				catch (Exception ex) 
				{
					string strErr = string.Empty;
					
					strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

					throw new DALException(strErr);				
				}
			}
			
			return iResult;									
		}
		
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public int Delete(TransactionManager p_trans,List<Shop.Model.ReturnProduct> entityList)
		{
			// Batch delete on p_trans.Trans. An exception leaves the earlier deletes already run
			// on that transaction, and stops the loop.
			int iResult=0;
           	
			foreach (Shop.Model.ReturnProduct entity in entityList)
			{
				StringBuilder strSql=new StringBuilder();
				strSql.Append("delete  shop_returnProduct ");
				strSql.Append(" where GUIDCode= @GUIDCode ");
			
				SqlParameter[] parameters = {
						new SqlParameter("@GUIDCode",entity.GUIDCode)
				};
						
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value=DBNull.Value;
					}
				}	

				try 
				{
					SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters); 
					iResult=iResult+1;
				}
				catch (Exception ex) 
				{
					string strErr = string.Empty;
					
					strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

					throw new DALException(strErr);				
				}
			}
			
			return iResult;									
		}
		/// <summary>
		/// 清空数据
		/// </summary>
		public int Clear()
		{
			// Deletes every row of shop_returnProduct with no condition. null is passed as the
			// parameter array because the statement has no placeholders.
			int iResult=0;
			
			StringBuilder strSql=new StringBuilder();
            strSql.Append("delete shop_returnProduct ");

			try
			{
				iResult=SqlHelper.ExecuteNonQuery(strSql.ToString(),null);
			}
			catch (Exception ex)
			{
                string strErr = string.Empty;
                
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);	
			}
			
			return iResult;
		}	
		
		/// <summary>
		/// 清空数据
		/// </summary>
		public int Clear(TransactionManager p_trans)
		{
			// Same full-table delete, run on p_trans.Trans alongside the caller's other
			// statements.
			int iResult=0;
			
			StringBuilder strSql=new StringBuilder();
            strSql.Append("delete shop_returnProduct ");

			try
			{
				iResult=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),null);
			}
			catch (Exception ex)
			{
                string strErr = string.Empty;
                
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);	
			}
			
			return iResult;
		}		
		
		#region FillEntity
		/// <summary>
		/// 填充对象实体
		/// </summary>
		public void FillEntity(Shop.Model.ReturnProduct entity,SqlDataReader rd)
		{
			// Advances the reader once and copies only that row into entity; any further rows are
			// ignored. Columns are read by position 0 through 6, so this depends on the select
			// order GUIDCode, reshippingID, productID, productColor, productSize, buyPrice,
			// returnQty.
			rd.Read();
			// Each NULL column becomes a default: 0 for numbers and "" for strings. Strings are
			// trimmed, so a stored "M  " becomes "M".
			entity.GUIDCode = rd["GUIDCode"]==DBNull.Value?0:rd.GetDecimal(0);
			entity.ReshippingID = rd["reshippingID"]==DBNull.Value?"":rd.GetString(1).Trim();
			entity.ProductID = rd["productID"]==DBNull.Value?"":rd.GetString(2).Trim();
			entity.ProductColor = rd["productColor"]==DBNull.Value?"":rd.GetString(3).Trim();
			entity.ProductSize = rd["productSize"]==DBNull.Value?"":rd.GetString(4).Trim();
			entity.BuyPrice = rd["buyPrice"]==DBNull.Value?0:rd.GetDecimal(5);
			// GetDouble matches the Float type used on write. A column of another SQL type would
			// make GetDouble throw InvalidCastException.
			entity.ReturnQty = rd["returnQty"]==DBNull.Value?0:rd.GetDouble(6);
		}
		
		/// <summary>
		/// 填充对象实体
		/// </summary>
		public void FillEntity(List<Shop.Model.ReturnProduct> entityList, SqlDataReader rd)
		{
			// Appends one new entity per remaining row to entityList without clearing it first, so
			// items already in the list stay ahead of the new ones.
			while(rd.Read())
			{
				Shop.Model.ReturnProduct entity = new Shop.Model.ReturnProduct();
				entity.GUIDCode = rd["GUIDCode"] == DBNull.Value ? 0 : rd.GetDecimal(0);
                entity.ReshippingID = rd["reshippingID"] == DBNull.Value ? "" : rd.GetString(1).Trim();
                entity.ProductID = rd["productID"] == DBNull.Value ? "" : rd.GetString(2).Trim();
                entity.ProductColor = rd["productColor"] == DBNull.Value ? "" : rd.GetString(3).Trim();
                entity.ProductSize = rd["productSize"] == DBNull.Value ? "" : rd.GetString(4).Trim();
                entity.BuyPrice = rd["buyPrice"] == DBNull.Value ? 0 : rd.GetDecimal(5);
                // Same defaults as the single-row FillEntity; 0d is the double zero for returnQty.
                entity.ReturnQty = rd["returnQty"] == DBNull.Value ? 0d : rd.GetDouble(6);
				entityList.Add(entity);
			}
		}
		#endregion
		
		#region 查询方法
		
		/// <summary>
		/// 查询一条数据
		/// </summary>
		public void Find(Shop.Model.ReturnProduct entity,string p_strWhere,params SqlParameter[] parameters)
		{
			// Selects the seven columns with an optional condition and fills the caller's entity
			// object in place from the first row. HasRows is checked first, so FillEntity's single
			// Read is only reached when a row exists.
			SqlDataReader rd=null;

            StringBuilder strSql=new StringBuilder();
            strSql.Append("select GUIDCode,reshippingID,productID,productColor,productSize,buyPrice,returnQty");
            strSql.Append(" from shop_returnProduct");
			// Only the empty string skips the where clause; any other text is appended as a
			// condition.
			if(p_strWhere!="")
			{
				strSql.Append(" where " +p_strWhere);
			}
			
			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value=DBNull.Value;
					}
				}	
			}

			try
			{
				// The reader is consumed inside this method, so it must be closed here instead of
				// being handed back.
				rd=SqlHelper.ExecuteReader(strSql.ToString(),parameters);
				if(rd==null||!rd.HasRows)
				{
					entity = null;
				}
				else
				{
					FillEntity(entity,rd);
				}
			}
			catch (Exception ex) 
			{
				entity = null;

                string strErr = string.Empty;
                
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);
			}
			finally
			{
				// Closing in finally covers every path, including when FillEntity throws a cast
				// error.
				if(rd!=null)
				{
					rd.Close();
				}
			}
		}
		
		/// <summary>
		/// 查询多条数据
		/// </summary>
		public void Find(List<Shop.Model.ReturnProduct> entityList,string p_strWhere,string p_strOrderBy,params SqlParameter[] parameters)
		{
			// Like the single-row Find, but adds an optional ORDER BY after the WHERE and appends
			// every returned row to entityList through FillEntity.
			SqlDataReader rd=null;

            StringBuilder strSql=new StringBuilder();
            strSql.Append("select GUIDCode,reshippingID,productID,productColor,productSize,buyPrice,returnQty");
            strSql.Append(" from shop_returnProduct");
			if(p_strWhere!="")
			{
				strSql.Append(" where " +p_strWhere);
			}
			
			// With p_strWhere "productID=@pid" and p_strOrderBy "buyPrice desc", the SQL becomes
			// "... from shop_returnProduct where productID=@pid order by buyPrice desc".
			if(p_strOrderBy!="")
			{
				strSql.Append(" order by "+p_strOrderBy);
			}
			
			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value=DBNull.Value;
					}
				}	
			}

			try
			{
				rd=SqlHelper.ExecuteReader(strSql.ToString(),parameters);
				if(rd==null||!rd.HasRows)
				{
					entityList = null;
				}
				else
				{
					FillEntity(entityList,rd);
				}
			}
			catch (Exception ex) 
			{
                string strErr = string.Empty;
                
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);
			}
			finally
			{
				if(rd!=null)
				{
					rd.Close();
				}
			}
		}
		
		/// <summary>
		/// 查询一条数据
		/// </summary>
		public void Find(TransactionManager p_trans,Shop.Model.ReturnProduct entity,string p_strWhere,params SqlParameter[] parameters)
		{
			// Single-row Find run on p_trans.Trans, so it sees changes made earlier in the same
			// transaction.
			SqlDataReader rd=null;

            StringBuilder strSql=new StringBuilder();
            strSql.Append("select GUIDCode,reshippingID,productID,productColor,productSize,buyPrice,returnQty");
            strSql.Append(" from shop_returnProduct");
			if(p_strWhere!="")
			{
				strSql.Append(" where " +p_strWhere);
			}
			
			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value=DBNull.Value;
					}
				}	
			}

			try
			{
				rd=SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
				if(rd==null||!rd.HasRows)
				{
					entity = null;
				}
				else
				{
					FillEntity(entity,rd);
				}
			}
			catch (Exception ex) 
			{
                string strErr = string.Empty;
                
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);
			}
			finally
			{
				if(rd!=null)
				{
					rd.Close();
				}
			}
		}
		
		/// <summary>
		/// 查询多条数据
		/// </summary>
		public void Find(TransactionManager p_trans,List<Shop.Model.ReturnProduct> entityList,string p_strWhere,string p_strOrderBy,params SqlParameter[] parameters)
		{
			// Multi-row Find run on p_trans.Trans; otherwise the SQL text, filling and cleanup
			// match the non-transaction version.
			SqlDataReader rd=null;

            StringBuilder strSql=new StringBuilder();
            strSql.Append("select GUIDCode,reshippingID,productID,productColor,productSize,buyPrice,returnQty");
            strSql.Append(" from shop_returnProduct");
			if(p_strWhere!="")
			{
				strSql.Append(" where " +p_strWhere);
			}
			
			if(p_strOrderBy!="")
			{
				strSql.Append(" order by "+p_strOrderBy);
			}
			
			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value=DBNull.Value;
					}
				}	
			}

			try
			{
				rd=SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
				if(rd==null||!rd.HasRows)
				{
					entityList = null;
				}
				else
				{
					FillEntity(entityList,rd);
				}
			}
			catch (Exception ex) 
			{
                string strErr = string.Empty;
                
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);
			}
			finally
			{
				if(rd!=null)
				{
					rd.Close();
				}
			}
		}
		
		/// <summary>
		/// 查询所有数据
		/// </summary>
		public void GetDataTable(DataTable p_dt,string p_strWhere,string p_strOrderBy,params SqlParameter[] parameters)
		{
			// Fills the caller's DataTable with the seven columns. Unlike Find, it treats null and
			// "" the same for both clauses, so either one leaves out its where or order by.
			string strSql=string.Empty;
			
			strSql="select GUIDCode,reshippingID,productID,productColor,productSize,buyPrice,returnQty from shop_returnProduct";
			if(p_strWhere!=null&&p_strWhere!="")
			{
				strSql=strSql+" where "+p_strWhere;
			}

			if(p_strOrderBy!=null && p_strOrderBy!="")
			{
				strSql=strSql+" order by "+p_strOrderBy;
			}
			
			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value=DBNull.Value;
					}
				}	
			}

			try
			{
				// The caller's DataTable is passed in, so it receives the rows directly and
				// nothing is returned.
				SqlHelper.FillDataTable(strSql,p_dt,parameters);
			}
			catch (Exception ex) 
			{
                string strErr = string.Empty;
                
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);
			}			
		}
		
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="p_strTableName">表名</param>
        /// <param name="p_strFields">查询字段</param>
        /// <param name="p_strKey">关键字</param>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_iCurrentPage">当前页码</param>
        /// <param name="p_iPageSize">每页条数</param>
        /// <param name="p_dt">查询结果</param>
        /// <param name="p_iTotalRows">返回总条数</param>
        /// <returns></returns>
        public void GetPageDataTable(string p_strTableName,string p_strFields,string p_strKey,string p_strWhere,int p_iCurrentPage,int p_iPageSize,DataTable p_dt,out int p_iTotalRows)
        {
            // Passes everything straight to SqlHelper.FillPageDataTable. The table name, field
            // list, key and condition are whatever the caller supplies and need not be
            // shop_returnProduct.
            try
            {
				SqlHelper.FillPageDataTable(p_strTableName,p_strFields,p_strKey,p_strWhere,p_iCurrentPage,p_iPageSize,p_dt,out p_iTotalRows);
            }
            catch (Exception ex)
            {
                // p_iTotalRows is set to 0 before the DALException, and the message has no SQL
                // because none is built in this method.
                p_iTotalRows = 0;

                string strErr = string.Empty;

                strErr = "异常信息：" + ex.Message;

                throw new DALException(strErr);
            }
        }

		/// <summary>
        /// 分页获取数据
        /// </summary>
        /// <param name="p_strWhere">查询条件</param>
        /// <param name="p_iPageSize">每页记录数</param>
        /// <param name="p_iCurPage">当前页码</param>
        /// <param name="p_iTotalRows">输出结果集的总条数</param>
        /// <param name="p_strOrder">排序表达式</param>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize,int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            // Builds a row query and a count query that share the same condition.
            // SqlHelper.FillPageDataTable takes a starting offset and a page size, and the total
            // comes from the count query.
            string strSql = string.Empty;

			string strTempSql = string.Empty;

			int pageStart = 0;

			DataTable dt=new DataTable();                       //承载查询结果集的对象实例

			// Page numbers start at 1: page 3 with 20 rows per page gives (3-1)*20 = 40, the
			// zero-based offset of the first row on that page.
			pageStart=(p_iCurPage-1)*p_iPageSize;               //当前页的第一条记录

			strSql="select GUIDCode,reshippingID,productID,productColor,productSize,buyPrice,returnQty";

			strSql+=" from shop_returnProduct";

			strTempSql="select count(1) ";

			strTempSql+=" from shop_returnProduct ";
			
			if(p_strWhere != "" && p_strWhere != null)
			{
				strSql=strSql+" where " + p_strWhere;

				// The count query gets the same where clause but no order by, since ordering does
				// not change a count.
				strTempSql=strTempSql+" where "+p_strWhere;                                        //查询总记录数的语句
			}

			if(p_strOrder != "" && p_strOrder!=null)
			{
				strSql = strSql + " order by "+p_strOrder;
			}
			
			// No parameters are passed to either query, so p_strWhere must hold literal values
			// rather than @ placeholders.
			SqlParameter[] parameters = null;

			try
			{
				dt=SqlHelper.FillPageDataTable(strSql,pageStart,p_iPageSize,parameters);
			}
			catch (Exception ex) 
			{
				dt = null;

                string strErr = string.Empty;
                
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);
			}

            // The count runs after the page fetch and outside the try, so its errors reach the
            // caller unwrapped. count(1) returns an int, which the cast unboxes, and ?? 0 covers a
            // null result.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strTempSql, new SqlParameter[0]) ?? 0); //执行前一条查询总记录数的语句
			
			return dt;                                          //返回结果集
		}
		
		/// <summary>
		/// 填充数据集
		/// </summary>
		public DataTable FillDataTable(string p_strSql,params System.Data.SqlClient.SqlParameter[] parameters)
		{
			// Runs any SQL the caller supplies and returns the rows in a new DataTable; it is not
			// limited to shop_returnProduct.
			DataTable p_dt=new DataTable();

			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value=DBNull.Value;
					}
				}	
			}

			try
			{
				// p_strSql is used as given; the error message repeats it so the failing statement
				// can be found.
				SqlHelper.FillDataTable(p_strSql,p_dt,parameters);
			}
			catch (Exception ex) 
			{
                string strErr = string.Empty;
                
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();

                throw new DALException(strErr);
			}			
			
			return p_dt;
		}
		
		/// <summary>
		/// 填充数据集
		/// </summary>
		public DataTable FillDataTable(TransactionManager p_trans,string p_strSql,params System.Data.SqlClient.SqlParameter[] parameters)
		{
			// Same as FillDataTable above, but run on p_trans.Trans with CommandType.Text.
			DataTable p_dt=new DataTable();

			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value=DBNull.Value;
					}
				}	
			}

			try
			{
				SqlHelper.FillDataTable(p_trans.Trans,CommandType.Text,p_strSql,p_dt,parameters);
			}
			catch (Exception ex) 
			{
                string strErr = string.Empty;
                
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();

                throw new DALException(strErr);
			}			
			
			return p_dt;
		}				
		
		/// <summary>
		/// 执行SQL语句
		/// </summary>
		public int ExecuteNonQuery(string cmdText,params System.Data.SqlClient.SqlParameter[] parameters)
		{
			// Runs caller-supplied SQL with the same null-to-DBNull handling and error wrapping as
			// the table methods. It returns SqlHelper's result unchanged.
			int iResult=0;

			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value=DBNull.Value;
					}
				}	
			}

			try
			{
				iResult=SqlHelper.ExecuteNonQuery(cmdText,parameters);
			}
			catch (Exception ex) 
			{
                string strErr = string.Empty;
                
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;

                throw new DALException(strErr);
			}			
			
			return iResult;
		}
		
		/// <summary>
		/// 执行SQL语句
		/// </summary>
		public int ExecuteNonQuery(TransactionManager p_trans,string cmdText,params System.Data.SqlClient.SqlParameter[] parameters)
		{
			// Caller-supplied SQL run on p_trans.Trans, so it joins the caller's other statements.
			int iResult=0;

			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value=DBNull.Value;
					}
				}	
			}

			try
			{
				iResult=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,cmdText,parameters);
			}
			catch (Exception ex) 
			{
                string strErr = string.Empty;
                
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;

                throw new DALException(strErr);
			}			
			
			return iResult;
		}		
		
		/// <summary>
		/// 执行查询,返回首行首列
		/// </summary>
		public object ExecuteScalar(string cmdText,params System.Data.SqlClient.SqlParameter[] parameters)
		{
			// Returns the object SqlHelper.ExecuteScalar gives back, without conversion; casting
			// it is left to the caller.
			object objResult=null;

			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value=DBNull.Value;
					}
				}	
			}

			try
			{
				objResult=SqlHelper.ExecuteScalar(cmdText,parameters);
			}
			catch (Exception ex) 
			{
                string strErr = string.Empty;
                
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;

                throw new DALException(strErr);
			}			
			
			return objResult;
		}
		
		/// <summary>
		/// 执行查询,返回首行首列
		/// </summary>
		public object ExecuteScalar(TransactionManager p_trans,string cmdText,params System.Data.SqlClient.SqlParameter[] parameters)
		{
			// Scalar query on p_trans.Trans, returned uncast, like the overload above.
			object objResult=null;

			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value=DBNull.Value;
					}
				}	
			}

			try
			{
				objResult=SqlHelper.ExecuteScalar(p_trans.Trans,CommandType.Text,cmdText,parameters);
			}
			catch (Exception ex) 
			{
                string strErr = string.Empty;
                
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;

                throw new DALException(strErr);
			}			
			
			return objResult;
		}		
						
		/// <summary>
		/// 检查是否存在该记录
		/// </summary>
		public Boolean IsExist(string strWhere,params SqlParameter[] parameters)
		{
			// Counts matching rows and returns true when there is at least one. A null or empty
			// strWhere checks whether the table has any rows at all.
			Boolean bResult = false;
			
			int iCount=0;
			
			StringBuilder strSql=new StringBuilder(); 
			
			strSql.Append("select count(1) from shop_returnProduct");
				
			if(strWhere!=null && strWhere!="")
			{
				strSql.Append(" where " +strWhere);                                                
			}
		
			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value=DBNull.Value;
					}
				}	
			}
			
			try
			{
				// count(1) comes back as a boxed int, so the direct cast works; with no matching
				// rows it is 0 and the result is false.
				iCount=(int)SqlHelper.ExecuteScalar(strSql.ToString(),parameters); 

				if(iCount>0)
				{
					bResult=true;
				}
				else
				{
					bResult = false;
				}
			}
			catch(Exception ex)
			{
                string strErr = string.Empty;
                
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);
			}	
			
			return bResult;	
		}
        /// <summary>
		/// 检查是否存在该记录
		/// </summary>
		public Boolean IsExist(TransactionManager p_trans,string strWhere,params SqlParameter[] parameters)
		{
			// Same existence check as above, run on the caller's transaction.
			Boolean bResult = false;
			
			int iCount=0;
			
			StringBuilder strSql=new StringBuilder(); 

            // The TABLOCKX hint takes an exclusive lock on the whole table. Inside a transaction
            // SQL Server holds it until the transaction ends, so other sessions cannot read or
            // write shop_returnProduct until then.
            strSql.Append("select count(1) from shop_returnProduct WITH (TABLOCKX)");

			if(strWhere!=null && strWhere!="")
			{
				strSql.Append(" where " +strWhere);                                                
			}
		
			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value=DBNull.Value;
					}
				}	
			}
			
			try
			{
				// Runs on p_trans.Trans, so the count includes rows the same transaction has
				// inserted or deleted but not yet committed.
				iCount=(int)SqlHelper.ExecuteScalar(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters); 

				if(iCount>0)
				{
					bResult=true;
				}
				else
				{
					bResult = false;
				}
			}
			catch(Exception ex)
			{
                string strErr = string.Empty;
                
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strErr);
			}	
			
			return bResult;	
		}	
		
		#endregion
	}
}
