/*
 * Maps the shop_customPage table to Shop.Model.CustomPage objects by running SQL text through
 * SqlHelper. Each write builds a parameterized statement, turns null parameter values into DBNull,
 * and runs it either on its own or on the transaction carried by a TransactionManager. Any failure
 * is rethrown as a DALException whose message joins the driver message and the SQL text. Reads
 * select the eight columns in one fixed order, and FillEntity reads them by position, so the
 * select lists and the column indexes must change together. List overloads run one statement per
 * entity and return how many statements completed; the class keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Common.Utility;
namespace Shop.DAL
{
	/// <summary>
	/// The class declares no fields, so every method works only from its arguments and from
	/// SqlHelper; one instance can serve any number of calls without state carrying over.
	/// </summary>
	public class CustomPageDAL : Shop.IDAL.ICustomPage
	{
		///<summary>
		/// 增加一条记录
		///</summary>
		public int Insert(Shop.Model.CustomPage entity)
		{
			int iRet = 0;        
			StringBuilder strSql = new StringBuilder(); 
			strSql.Append("insert into shop_customPage(");            
			strSql.Append("pageID,pageName,pageKind,webTitle,webKeyWord,webDescript,pageContent,isSample");
            strSql.Append(")");            
			strSql.Append(" values (");            
			strSql.Append("@pageID,@pageName,@pageKind,@webTitle,@webKeyWord,@webDescript,@pageContent,@isSample)");            
			// The SQL binds parameters by name, so the array order matters only for the index
			// assignments below. Index 0 must stay @pageID, index 7 must stay @isSample, and so
			// on. pageID is sent as non-Unicode VarChar, while the text columns are NVarChar and
			// the page body is NText.
			SqlParameter[] parameters = {	 
				new SqlParameter("@pageID", SqlDbType.VarChar),
				new SqlParameter("@pageName", SqlDbType.NVarChar),
				new SqlParameter("@pageKind", SqlDbType.Int),
				new SqlParameter("@webTitle", SqlDbType.NVarChar),
				new SqlParameter("@webKeyWord", SqlDbType.NVarChar),
				new SqlParameter("@webDescript", SqlDbType.NVarChar),
				new SqlParameter("@pageContent", SqlDbType.NText),
				new SqlParameter("@isSample", SqlDbType.Bit)                  
            };            
						
			parameters[0].Value = entity.PageID;           
			parameters[1].Value = entity.PageName;           
			parameters[2].Value = entity.PageKind;           
			parameters[3].Value = entity.WebTitle;           
			parameters[4].Value = entity.WebKeyWord;           
			parameters[5].Value = entity.WebDescript;           
			parameters[6].Value = entity.PageContent;           
			parameters[7].Value = entity.IsSample;            

			// SqlClient does not send a parameter whose Value is null, and the statement would
			// then fail for a missing parameter. Replacing null with DBNull.Value sends an
			// explicit SQL NULL instead, so a null WebTitle, for example, stores NULL in webTitle.
			foreach (SqlParameter para in parameters)
			{
				if (para.Value == null)
				{
					para.Value = DBNull.Value;
				}
			}

			try
			{
			
				// This call runs without a transaction. The returned count becomes the method's
				// result.
				iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			            
			}
			catch (Exception ex)
			{
				// The catch swaps the original exception for a DALException whose message holds
				// the driver's message followed by the full SQL text. Parameter values are not
				// part of the message.
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}
			
			return iRet;
		}

		
		///<summary>
		/// 增加多条记录
		///</summary>
		public int Insert(List<Shop.Model.CustomPage> entityList)
		{
			// Inserts each entity with its own statement and a fresh parameter array. The result
			// is the number of statements that completed, not a sum of affected rows, and an empty
			// list returns 0 without touching the database. The first failure throws DALException,
			// and rows inserted by earlier iterations are not undone by this method.
			int iRet = 0;     
			StringBuilder strSql;
			SqlParameter[] parameters;
			
			foreach (Shop.Model.CustomPage entity in entityList)
			{
				strSql = new StringBuilder(); 
				strSql.Append("insert into shop_customPage(");            
				strSql.Append("pageID,pageName,pageKind,webTitle,webKeyWord,webDescript,pageContent,isSample");
	            strSql.Append(")");            
				strSql.Append(" values (");            
				strSql.Append("@pageID,@pageName,@pageKind,@webTitle,@webKeyWord,@webDescript,@pageContent,@isSample)");            
				// A new SqlParameter array is built for every entity because a SqlParameter may
				// belong to only one command's parameter collection at a time. Reusing the
				// previous iteration's objects could fail if the earlier command still holds them.
				SqlParameter[] parameterNews = {	 
					new SqlParameter("@pageID", SqlDbType.VarChar),
					new SqlParameter("@pageName", SqlDbType.NVarChar),
					new SqlParameter("@pageKind", SqlDbType.Int),
					new SqlParameter("@webTitle", SqlDbType.NVarChar),
					new SqlParameter("@webKeyWord", SqlDbType.NVarChar),
					new SqlParameter("@webDescript", SqlDbType.NVarChar),
					new SqlParameter("@pageContent", SqlDbType.NText),
					new SqlParameter("@isSample", SqlDbType.Bit)                  
	            };
				parameters = parameterNews;
						
				parameters[0].Value = entity.PageID;           
				parameters[1].Value = entity.PageName;           
				parameters[2].Value = entity.PageKind;           
				parameters[3].Value = entity.WebTitle;           
				parameters[4].Value = entity.WebKeyWord;           
				parameters[5].Value = entity.WebDescript;           
				parameters[6].Value = entity.PageContent;           
				parameters[7].Value = entity.IsSample;            

				foreach (SqlParameter para in parameters)
				{
					if (para.Value == null)
					{
						para.Value = DBNull.Value;
					}
				}

				try
				{
					SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
					// The counter rises only after the call returns. Because any failure throws
					// out of the method, a value that does get returned always equals
					// entityList.Count.
					iRet++;
				}
				catch (Exception ex)
				{
					string msg = string.Empty;
					msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(msg);
				}
            }
			
			return iRet;
		}
		
		///<summary>
		/// 事务--增加一条记录
		///</summary>
		public int Insert(TransactionManager p_trans, Shop.Model.CustomPage entity)
		{
			// Builds the same insert as the standalone overload, but runs it on p_trans.Trans with
			// CommandType.Text so that it joins the caller's transaction. This method neither
			// commits nor rolls back; whoever owns p_trans decides whether the row persists.
			int iRet = 0;        
			StringBuilder strSql = new StringBuilder(); 
			strSql.Append("insert into shop_customPage(");            
			strSql.Append("pageID,pageName,pageKind,webTitle,webKeyWord,webDescript,pageContent,isSample");
            strSql.Append(")");            
			strSql.Append(" values (");            
			strSql.Append("@pageID,@pageName,@pageKind,@webTitle,@webKeyWord,@webDescript,@pageContent,@isSample)");            
			SqlParameter[] parameters = {	 
				new SqlParameter("@pageID", SqlDbType.VarChar),
				new SqlParameter("@pageName", SqlDbType.NVarChar),
				new SqlParameter("@pageKind", SqlDbType.Int),
				new SqlParameter("@webTitle", SqlDbType.NVarChar),
				new SqlParameter("@webKeyWord", SqlDbType.NVarChar),
				new SqlParameter("@webDescript", SqlDbType.NVarChar),
				new SqlParameter("@pageContent", SqlDbType.NText),
				new SqlParameter("@isSample", SqlDbType.Bit)                  
            };            
						
			parameters[0].Value = entity.PageID;           
			parameters[1].Value = entity.PageName;           
			parameters[2].Value = entity.PageKind;           
			parameters[3].Value = entity.WebTitle;           
			parameters[4].Value = entity.WebKeyWord;           
			parameters[5].Value = entity.WebDescript;           
			parameters[6].Value = entity.PageContent;           
			parameters[7].Value = entity.IsSample;            

			foreach (SqlParameter para in parameters)
			{
				if (para.Value == null)
				{
					para.Value = DBNull.Value;
				}
			}

			try
			{
			
				iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			            
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}
			
			return iRet;
		}

		
		///<summary>
		/// 事务--增加多条记录
		///</summary>
		public int Insert(TransactionManager p_trans, List<Shop.Model.CustomPage> entityList)
		{
			// Runs every insert inside p_trans. When one insert fails, the DALException stops the
			// loop, and the inserts already made stay pending in that transaction. The caller's
			// commit or rollback then decides whether any of them persist.
			int iRet = 0;        
			StringBuilder strSql;
			SqlParameter[] parameters;
			
			foreach (Shop.Model.CustomPage entity in entityList)
			{
				strSql = new StringBuilder(); 
				strSql.Append("insert into shop_customPage(");            
				strSql.Append("pageID,pageName,pageKind,webTitle,webKeyWord,webDescript,pageContent,isSample");
	            strSql.Append(")");            
				strSql.Append(" values (");            
				strSql.Append("@pageID,@pageName,@pageKind,@webTitle,@webKeyWord,@webDescript,@pageContent,@isSample)");            
				SqlParameter[] parameterNews = {	 
					new SqlParameter("@pageID", SqlDbType.VarChar),
					new SqlParameter("@pageName", SqlDbType.NVarChar),
					new SqlParameter("@pageKind", SqlDbType.Int),
					new SqlParameter("@webTitle", SqlDbType.NVarChar),
					new SqlParameter("@webKeyWord", SqlDbType.NVarChar),
					new SqlParameter("@webDescript", SqlDbType.NVarChar),
					new SqlParameter("@pageContent", SqlDbType.NText),
					new SqlParameter("@isSample", SqlDbType.Bit)                  
	            };
				parameters = parameterNews;
						
				parameters[0].Value = entity.PageID;           
				parameters[1].Value = entity.PageName;           
				parameters[2].Value = entity.PageKind;           
				parameters[3].Value = entity.WebTitle;           
				parameters[4].Value = entity.WebKeyWord;           
				parameters[5].Value = entity.WebDescript;           
				parameters[6].Value = entity.PageContent;           
				parameters[7].Value = entity.IsSample;            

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
					iRet++;
				}
				catch (Exception ex)
				{
					string msg = string.Empty;
					msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(msg);
				}
			}
			
			return iRet;
		}

		

		///<summary>
		/// 修改一条记录
		///</summary>
		public int Update(Shop.Model.CustomPage entity)
		{	
			// Overwrites the seven non-key columns of the row whose pageID equals entity.PageID.
			// It returns the affected-row count, which is 0 when no row has that key, so callers
			// can detect a missing page from the result. Every column is written, so a null
			// property clears the stored value to NULL rather than leaving it unchanged.
			int iRet = 0;      
			StringBuilder strSql = new StringBuilder();  
            strSql.Append("update  shop_customPage set ");
			strSql.Append("pageName=@pageName,");            
			strSql.Append("pageKind=@pageKind,");            
			strSql.Append("webTitle=@webTitle,");            
			strSql.Append("webKeyWord=@webKeyWord,");            
			strSql.Append("webDescript=@webDescript,");            
			strSql.Append("pageContent=@pageContent,");            
			strSql.Append("isSample=@isSample");                 
			strSql.Append(" where pageID=@pageID ");            
			// @pageID comes first in this array even though it appears last in the SQL. Binding is
			// by name, so only the pairing of each index with its property below has to match.
			SqlParameter[] parameters = {	 
					new SqlParameter("@pageID", SqlDbType.VarChar),
					new SqlParameter("@pageName", SqlDbType.NVarChar),
					new SqlParameter("@pageKind", SqlDbType.Int),
					new SqlParameter("@webTitle", SqlDbType.NVarChar),
					new SqlParameter("@webKeyWord", SqlDbType.NVarChar),
					new SqlParameter("@webDescript", SqlDbType.NVarChar),
					new SqlParameter("@pageContent", SqlDbType.NText),
					new SqlParameter("@isSample", SqlDbType.Bit)             
            };
						
			parameters[0].Value = entity.PageID;           
			parameters[1].Value = entity.PageName;           
			parameters[2].Value = entity.PageKind;           
			parameters[3].Value = entity.WebTitle;           
			parameters[4].Value = entity.WebKeyWord;           
			parameters[5].Value = entity.WebDescript;           
			parameters[6].Value = entity.PageContent;           
			parameters[7].Value = entity.IsSample;            

			foreach (SqlParameter para in parameters)
			{
				if (para.Value == null)
				{
					para.Value = DBNull.Value;
				}
			}

			try
			{
				iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			            
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}
			
			return iRet;
		}

		///<summary>
		/// 修改多条记录
		///</summary>
		public int Update(List<Shop.Model.CustomPage> entityList)
		{
			// Returns the number of update statements executed, not the number of rows changed. An
			// entity whose pageID matches no row still adds 1: three entities with one unknown key
			// return 3 while only two rows change.
			int iRet = 0;       
			StringBuilder strSql;
			SqlParameter[] parameters;
			
			foreach (Shop.Model.CustomPage entity in entityList)
			{
				strSql = new StringBuilder();  
				strSql.Append("update  shop_customPage set ");
				strSql.Append("pageName=@pageName,");            
				strSql.Append("pageKind=@pageKind,");            
				strSql.Append("webTitle=@webTitle,");            
				strSql.Append("webKeyWord=@webKeyWord,");            
				strSql.Append("webDescript=@webDescript,");            
				strSql.Append("pageContent=@pageContent,");            
				strSql.Append("isSample=@isSample");                 
				strSql.Append(" where pageID=@pageID ");            
				SqlParameter[] parameterNews = {	 
					new SqlParameter("@pageID", SqlDbType.VarChar),
					new SqlParameter("@pageName", SqlDbType.NVarChar),
					new SqlParameter("@pageKind", SqlDbType.Int),
					new SqlParameter("@webTitle", SqlDbType.NVarChar),
					new SqlParameter("@webKeyWord", SqlDbType.NVarChar),
					new SqlParameter("@webDescript", SqlDbType.NVarChar),
					new SqlParameter("@pageContent", SqlDbType.NText),
					new SqlParameter("@isSample", SqlDbType.Bit)             
	            };
				parameters = parameterNews;
						
				parameters[0].Value = entity.PageID;           
				parameters[1].Value = entity.PageName;           
				parameters[2].Value = entity.PageKind;           
				parameters[3].Value = entity.WebTitle;           
				parameters[4].Value = entity.WebKeyWord;           
				parameters[5].Value = entity.WebDescript;           
				parameters[6].Value = entity.PageContent;           
				parameters[7].Value = entity.IsSample;            

				foreach (SqlParameter para in parameters)
				{
					if (para.Value == null)
					{
						para.Value = DBNull.Value;
					}
				}

				try
				{
					SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
					// The counter rises whether this update matched one row or none; the affected
					// count from SqlHelper is discarded.
					iRet++;
				}
				catch (Exception ex)
				{
					string msg = string.Empty;
					msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(msg);
				}
			}
			
			return iRet;
		}

		///<summary>
		/// 事务--修改一条记录
		///</summary>
		public int Update(TransactionManager p_trans, Shop.Model.CustomPage entity)
		{	
			// Runs the single-row update on p_trans.Trans. The returned affected count, 0 or 1 for
			// a given key, reflects the transaction's own view, and the change becomes permanent
			// only when the caller commits.
			int iRet = 0;      
			StringBuilder strSql = new StringBuilder();  
            strSql.Append("update  shop_customPage set ");
			strSql.Append("pageName=@pageName,");            
			strSql.Append("pageKind=@pageKind,");            
			strSql.Append("webTitle=@webTitle,");            
			strSql.Append("webKeyWord=@webKeyWord,");            
			strSql.Append("webDescript=@webDescript,");            
			strSql.Append("pageContent=@pageContent,");            
			strSql.Append("isSample=@isSample");                 
			strSql.Append(" where pageID=@pageID ");            
			SqlParameter[] parameters = {	 
					new SqlParameter("@pageID", SqlDbType.VarChar),
					new SqlParameter("@pageName", SqlDbType.NVarChar),
					new SqlParameter("@pageKind", SqlDbType.Int),
					new SqlParameter("@webTitle", SqlDbType.NVarChar),
					new SqlParameter("@webKeyWord", SqlDbType.NVarChar),
					new SqlParameter("@webDescript", SqlDbType.NVarChar),
					new SqlParameter("@pageContent", SqlDbType.NText),
					new SqlParameter("@isSample", SqlDbType.Bit)             
            };
						
			parameters[0].Value = entity.PageID;           
			parameters[1].Value = entity.PageName;           
			parameters[2].Value = entity.PageKind;           
			parameters[3].Value = entity.WebTitle;           
			parameters[4].Value = entity.WebKeyWord;           
			parameters[5].Value = entity.WebDescript;           
			parameters[6].Value = entity.PageContent;           
			parameters[7].Value = entity.IsSample;            

			foreach (SqlParameter para in parameters)
			{
				if (para.Value == null)
				{
					para.Value = DBNull.Value;
				}
			}

			try
			{
				iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			            
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}
			
			return iRet;
		}

		///<summary>
		/// 事务--修改多条记录
		///</summary>
		public int Update(TransactionManager p_trans, List<Shop.Model.CustomPage> entityList)
		{
			// Runs each update in the caller's transaction and counts statements, not matched
			// rows. A failure partway through the list throws, and the earlier updates are left
			// for the caller's transaction to commit or roll back.
			int iRet = 0;       
			StringBuilder strSql;
			SqlParameter[] parameters;
			
			foreach (Shop.Model.CustomPage entity in entityList)
			{
				strSql = new StringBuilder();  
				strSql.Append("update  shop_customPage set ");
				strSql.Append("pageName=@pageName,");            
				strSql.Append("pageKind=@pageKind,");            
				strSql.Append("webTitle=@webTitle,");            
				strSql.Append("webKeyWord=@webKeyWord,");            
				strSql.Append("webDescript=@webDescript,");            
				strSql.Append("pageContent=@pageContent,");            
				strSql.Append("isSample=@isSample");                 
				strSql.Append(" where pageID=@pageID ");            
				SqlParameter[] parameterNews = {	 
					new SqlParameter("@pageID", SqlDbType.VarChar),
					new SqlParameter("@pageName", SqlDbType.NVarChar),
					new SqlParameter("@pageKind", SqlDbType.Int),
					new SqlParameter("@webTitle", SqlDbType.NVarChar),
					new SqlParameter("@webKeyWord", SqlDbType.NVarChar),
					new SqlParameter("@webDescript", SqlDbType.NVarChar),
					new SqlParameter("@pageContent", SqlDbType.NText),
					new SqlParameter("@isSample", SqlDbType.Bit)             
	            };
				parameters = parameterNews;
						
				parameters[0].Value = entity.PageID;           
				parameters[1].Value = entity.PageName;           
				parameters[2].Value = entity.PageKind;           
				parameters[3].Value = entity.WebTitle;           
				parameters[4].Value = entity.WebKeyWord;           
				parameters[5].Value = entity.WebDescript;           
				parameters[6].Value = entity.PageContent;           
				parameters[7].Value = entity.IsSample;            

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
					iRet++;
				}
				catch (Exception ex)
				{
					string msg = string.Empty;
					msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(msg);
				}
			}
			
			return iRet;
		}

		
		///<summary>
		/// 删除一条数据
		///</summary>
		public int Delete(Shop.Model.CustomPage entity)
		{
		    // Deletes by entity.PageID only; all other properties of the entity are ignored. The
		    // result is the affected count, 0 when no row has that key.
		    int iRet = 0;    
			StringBuilder strSql = new StringBuilder();           
			strSql.Append("delete  shop_customPage ");            
			strSql.Append(" where pageID= @pageID ");            
			// The name/value constructor lets SqlClient infer the parameter type from the value,
			// unlike the explicit VarChar used in inserts and updates. A null PageID becomes
			// DBNull below, and under SQL Server's default ANSI_NULLS setting "pageID = NULL"
			// matches no row, giving 0.
			SqlParameter[] parameters = {
				new SqlParameter("@pageID", entity.PageID)			};

			foreach(SqlParameter para in parameters)
			{
				if(para.Value == null)
				{
					para.Value = DBNull.Value;
				}
			}

			try
			{
				iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}
			
			return iRet;
		}
		
		///<summary>
		/// 根据主键删除一条数据
		///</summary>
		public int Delete(string p_strKey)
		{
		    // Key-only form of the delete by entity. The key string is bound as @pageID rather
		    // than spliced into the SQL text, so quotes in the key do not change the statement.
		    int iRet = 0;    
			StringBuilder strSql = new StringBuilder();           
			strSql.Append("delete  shop_customPage ");            
			strSql.Append(" where pageID= @pageID ");            
			SqlParameter[] parameters = {
				new SqlParameter("@pageID", p_strKey)			};

			foreach(SqlParameter para in parameters)
			{
				if(para.Value == null)
				{
					para.Value = DBNull.Value;
				}
			}

			try
			{
				iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}
			
			return iRet;
		}

		///<summary>
		/// 删除一条数据
		///</summary>
		public int Delete(string p_strWhere, params SqlParameter[] parameters)
		{
		    // p_strWhere always follows "where" as raw SQL text, with no check for empty, so it
		    // must be a complete condition, and any @names it uses must be supplied in parameters.
		    // For example, "pageKind=@k" with @k bound to 2 deletes every page of kind 2 and
		    // returns how many rows were removed.
		    int iRet = 0;    
			StringBuilder strSql = new StringBuilder();           
			strSql.Append("delete  shop_customPage ");            
			strSql.Append(" where " + p_strWhere);            
			

			// A params array is empty when the caller omits it, but it is null when the caller
			// passes null explicitly; the guard keeps the loop from dereferencing null in that
			// case.
			if (parameters != null)
			{
				foreach(SqlParameter para in parameters)
				{
					if(para.Value == null)
					{
						para.Value = DBNull.Value;
					}
				}
			}

			try
			{
				iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}
			
			return iRet;
		}

		///<summary>
		/// 事务--删除一条数据
		///</summary>
		public int Delete(TransactionManager p_trans, Shop.Model.CustomPage entity)
		{
		    // Transactional delete by the entity's key. The returned count reflects only this
		    // statement, and the removal becomes final only when p_trans commits.
		    int iRet = 0;    
			StringBuilder strSql = new StringBuilder();           
			strSql.Append("delete  shop_customPage ");            
			strSql.Append(" where pageID= @pageID ");            
			SqlParameter[] parameters = {
				new SqlParameter("@pageID", entity.PageID)			};

			foreach(SqlParameter para in parameters)
			{
				if(para.Value == null)
				{
					para.Value = DBNull.Value;
				}
			}

			try
			{
				iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}
			
			return iRet;
		}
		
		///<summary>
		/// 事务--根据主键删除一条数据
		///</summary>
		public int Delete(TransactionManager p_trans, string p_strKey)
		{
		    // Transactional delete by key string. It behaves like the entity form but takes the
		    // key directly, so no CustomPage needs to be built just to delete.
		    int iRet = 0;    
			StringBuilder strSql = new StringBuilder();           
			strSql.Append("delete  shop_customPage ");            
			strSql.Append(" where pageID= @pageID ");            
			SqlParameter[] parameters = {
				new SqlParameter("@pageID", p_strKey)			};

			foreach(SqlParameter para in parameters)
			{
				if(para.Value == null)
				{
					para.Value = DBNull.Value;
				}
			}

			try
			{
				iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}
			
			return iRet;
		}

		///<summary>
		/// 事务--删除一条数据
		///</summary>
		public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
		{
		    // Free-form transactional delete. The same raw-text and required-condition rules apply
		    // as in the non-transactional version, with the statement run on p_trans.Trans.
		    int iRet = 0;    
			StringBuilder strSql = new StringBuilder();           
			strSql.Append("delete  shop_customPage ");            
			strSql.Append(" where " + p_strWhere);            
			

			if (parameters != null)
			{
				foreach(SqlParameter para in parameters)
				{
					if(para.Value == null)
					{
						para.Value = DBNull.Value;
					}
				}
			}

			try
			{
				iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}
			
			return iRet;
		}
		
		/// <summary>
		/// 删除多条数据
		/// </summary>
		public int Delete(List<Shop.Model.CustomPage> entityList)
		{
 		    // Issues one delete per entity and returns the number of entities processed. For
 		    // example, with two entities where only one key exists, the result is 2 even though
 		    // one row was removed.
 		    int iRet = 0;      
			StringBuilder strSql;
			SqlParameter[] parameters;
			
			foreach (Shop.Model.CustomPage entity in entityList)
			{
				strSql=new StringBuilder();
				strSql.Append("delete  shop_customPage ");            
				strSql.Append(" where pageID= @pageID ");            
				SqlParameter[] parameterNews = {
					new SqlParameter("@pageID", entity.PageID)			    };
				parameters = parameterNews;

				foreach(SqlParameter para in parameters)
				{
					if(para.Value == null)
					{
						para.Value = DBNull.Value;
					}
				}

				try
				{
					SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
					iRet++;
				}
				catch (Exception ex)
				{
					string msg = string.Empty;
					msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(msg);
				}
			}
				
			return iRet;
		}

		/// <summary>
		/// 事务--删除多条数据
		/// </summary>
		public int Delete(TransactionManager p_trans, List<Shop.Model.CustomPage> entityList)
		{
		    // Deletes each entity's row inside p_trans. A failure stops the loop with
		    // DALException, and the earlier deletes remain pending in the caller's transaction.
		    int iRet = 0;      
			StringBuilder strSql;
			SqlParameter[] parameters;
			
			foreach (Shop.Model.CustomPage entity in entityList)
			{
				strSql=new StringBuilder();
				strSql.Append("delete  shop_customPage ");            
				strSql.Append(" where pageID= @pageID ");            
				SqlParameter[] parameterNews = {
					new SqlParameter("@pageID", entity.PageID)			    };
				parameters = parameterNews;

				foreach(SqlParameter para in parameters)
				{
					if(para.Value == null)
					{
						para.Value = DBNull.Value;
					}
				}

				try
				{
					SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
					iRet++;
				}
				catch (Exception ex)
				{
					string msg = string.Empty;
					msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(msg);
				}
			}
				
			return iRet;
		}
		///<summary>
		/// 清楚所有数据
		///</summary>
		public int Clear()
		{
			// Removes every row of shop_customPage in one statement with no filter and returns the
			// number deleted. No parameters are needed, hence the null argument.
			int iRet = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete shop_customPage ");

			try
			{
				iRet = SqlHelper.ExecuteNonQuery(strSql.ToString(), null);
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}

			return iRet;
		}

		///<summary>
		///事务--清楚所有数据
		///</summary>
		public int Clear(TransactionManager p_trans)
		{
			// The same full-table delete, run inside p_trans. The table is emptied only when that
			// transaction commits.
			int iRet = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete shop_customPage ");

			try
			{
				iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), null);
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}

			return iRet;
		}
		
		///<summary>
		///填充对象
		///</summary>
		public void FillEntity(Shop.Model.CustomPage entity, SqlDataReader rd)
		{
			// Advances the reader once and copies that first row into entity; any later rows are
			// ignored. Read's result is not tested, so callers must know a row exists, as Find
			// does through HasRows. NULL columns become an empty string, 0 or false, and strings
			// are trimmed, so stored leading or trailing spaces do not survive the round trip.
			rd.Read();
			 
			// Columns are read by index. Index 0 is pageID and index 7 is isSample, matching the
			// select lists built in Find.
			entity.PageID = rd[0] == DBNull.Value ? "": rd.GetString(0).Trim();
			 
			entity.PageName = rd[1] == DBNull.Value ? "": rd.GetString(1).Trim();
			 
			// GetInt32 requires the column to be an SQL int; a column of a different numeric type
			// would throw InvalidCastException.
			entity.PageKind = rd[2] == DBNull.Value ? 0 : rd.GetInt32(2);
			 
			entity.WebTitle = rd[3] == DBNull.Value ? "": rd.GetString(3).Trim();
			 
			entity.WebKeyWord = rd[4] == DBNull.Value ? "": rd.GetString(4).Trim();
			 
			entity.WebDescript = rd[5] == DBNull.Value ? "": rd.GetString(5).Trim();
			 
			entity.PageContent = rd[6] == DBNull.Value ? "": rd.GetString(6).Trim();
			 
			entity.IsSample = rd[7] == DBNull.Value ? false : rd.GetBoolean(7);
			
		}

		///<summary>
		///填充对象列表
		///</summary>
		public void FillEntity(List<Shop.Model.CustomPage> entityList, SqlDataReader rd)
		{
			// Reads every remaining row and appends a new CustomPage for each. Items already in
			// the list are kept, so passing a non-empty list accumulates results. The mapping
			// rules are the same as in the single-row version.
			while (rd.Read())
			{
				Shop.Model.CustomPage entity = new Shop.Model.CustomPage();
			 	 
				entity.PageID = rd[0] == DBNull.Value ? "": rd.GetString(0).Trim();
				 
				entity.PageName = rd[1] == DBNull.Value ? "": rd.GetString(1).Trim();
				 
				entity.PageKind = rd[2] == DBNull.Value ? 0 : rd.GetInt32(2);
				 
				entity.WebTitle = rd[3] == DBNull.Value ? "": rd.GetString(3).Trim();
				 
				entity.WebKeyWord = rd[4] == DBNull.Value ? "": rd.GetString(4).Trim();
				 
				entity.WebDescript = rd[5] == DBNull.Value ? "": rd.GetString(5).Trim();
				 
				entity.PageContent = rd[6] == DBNull.Value ? "": rd.GetString(6).Trim();
				 
				entity.IsSample = rd[7] == DBNull.Value ? false : rd.GetBoolean(7);
				
                entityList.Add(entity);
			}
		}

		///<summary>
		///查找一个实体
		///</summary>
		public void Find(Shop.Model.CustomPage entity, string p_strWhere, params SqlParameter[] parameters)
		{
			// Selects the fixed column list and adds a where clause only when p_strWhere is not
			// empty, then fills the caller's entity from the first returned row. The condition is
			// raw SQL text, and its @names must be bound through parameters.
			SqlDataReader rd = null;
			StringBuilder strSql = new StringBuilder();
			
			strSql.Append("select pageID,pageName,pageKind,webTitle,webKeyWord,webDescript,pageContent,isSample");
			strSql.Append(" from shop_customPage");
			
			if (p_strWhere != "")
			{
				strSql.Append(" where " + p_strWhere);
			}

			if (parameters != null)
			{
				foreach(SqlParameter para in parameters)
				{
					if(para.Value == null)
					{
						para.Value = DBNull.Value;
					}
				}
			}

			try 
			{
				rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
				// HasRows is checked before FillEntity because FillEntity reads the row without
				// testing Read's result.
				if(rd == null || !rd.HasRows)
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
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}
			finally 
			{
			    // The reader is closed in finally so it is released both when filling succeeds and
			    // when it throws.
			    if (rd != null)
			    {
			        rd.Close();
			    }
			}
		}

		///<summary>
		///查找对象列表
		///</summary>
		public void Find(List<Shop.Model.CustomPage> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			// Appends each matching row to entityList. When p_strOrderBy is not empty it follows
			// "order by" as raw SQL. For example, where "pageKind=@k" with @k bound to 1 and order
			// "pageName" adds the kind-1 pages in name order.
			SqlDataReader rd = null;
			StringBuilder strSql = new StringBuilder();
			
			strSql.Append("select pageID,pageName,pageKind,webTitle,webKeyWord,webDescript,pageContent,isSample");
			strSql.Append(" from shop_customPage");		
			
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
				foreach(SqlParameter para in parameters)
				{
					if(para.Value == null)
					{
						para.Value = DBNull.Value;
					}
				}
			}
			
			try 
			{
				rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
				if(rd == null || !rd.HasRows)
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
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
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

		///<summary>
		///事务--查找一个实体
		///</summary>
		public void Find(TransactionManager p_trans, Shop.Model.CustomPage entity, string p_strWhere, params SqlParameter[] parameters)
		{
			// Runs the single-entity query on p_trans.Trans, so it sees that transaction's
			// uncommitted changes. SqlClient allows only one open reader per connection unless
			// multiple active result sets are enabled, which is one reason the finally block
			// closes the reader before the transaction's connection is used again.
			SqlDataReader rd = null;
			StringBuilder strSql = new StringBuilder();
			
			strSql.Append("select pageID,pageName,pageKind,webTitle,webKeyWord,webDescript,pageContent,isSample");
			strSql.Append(" from shop_customPage");
			
			if (p_strWhere != "")
			{
				strSql.Append(" where " + p_strWhere);
			}

			if (parameters != null)
			{
				foreach(SqlParameter para in parameters)
				{
					if(para.Value == null)
					{
						para.Value = DBNull.Value;
					}
				}
			}

			try 
			{
				rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
				if(rd == null || !rd.HasRows)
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
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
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

		///<summary>
		///事务--查找对象列表
		///</summary>
		public void Find(TransactionManager p_trans, List<Shop.Model.CustomPage> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			// The list query inside p_trans. The same where and order rules apply as in the
			// standalone version, and results are appended to whatever the list already holds.
			SqlDataReader rd = null;
			StringBuilder strSql = new StringBuilder();
			
			strSql.Append("select pageID,pageName,pageKind,webTitle,webKeyWord,webDescript,pageContent,isSample");
			strSql.Append(" from shop_customPage");
			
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
				foreach(SqlParameter para in parameters)
				{
					if(para.Value == null)
					{
						para.Value = DBNull.Value;
					}
				}
			}
			
			try 
			{
				rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
				if(rd == null || !rd.HasRows)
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
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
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
		
		///<summary>
		///获取DataTable
		///</summary>
		public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			// Fills the caller-supplied p_dt with the eight columns instead of returning a new
			// table. Unlike Find, it treats a null where or order string the same as an empty one
			// and skips that clause.
			string strSQL = string.Empty;
			
			strSQL = "select pageID,pageName,pageKind,webTitle,webKeyWord,webDescript,pageContent,isSample from shop_customPage";
			
			if (p_strWhere != null && p_strWhere != "")
			{
				strSQL = strSQL + " where " + p_strWhere;
			}
			
			if(p_strOrderBy != null && p_strOrderBy != "")
			{
				strSQL = strSQL + " order by " + p_strOrderBy;
			}
			
			if (parameters != null)
			{
				foreach(SqlParameter para in parameters)
				{
					if(para.Value == null)
					{
						para.Value = DBNull.Value;
					}
				}
			}
			
			try
			{
				SqlHelper.FillDataTable(strSQL, p_dt, parameters);
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSQL.ToString();
				throw new DALException(msg);
			}
		}

		
		///<summary>
		///获取分页DataTable
		///</summary>
		public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
		{	
			// Passes all paging inputs, including the table, field list, key column and where
			// text, to SqlHelper.FillPageDataTable, which also reports the total row count through
			// p_iTotalRows. This method adds only the exception wrapping, and its message carries
			// no SQL because none is built here.
			try
			{
				SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, 
					p_dt,    out p_iTotalRows);
			}
			catch(Exception ex)
			{
				// p_iTotalRows is set to 0 before the DALException is thrown.
				p_iTotalRows = 0;
				string msg = string.Empty;
				msg = "异常信息：" + ex.Message;
				throw new DALException(msg);
			}
		}

		/// <summary>
		/// Builds two queries over the same filter: a page query with an optional order by, and a
		/// count(1) query without ordering, since sorting does not change the count. It fetches the
		/// page through SqlHelper, then counts the total.
		/// </summary>
		public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows,string p_strOrder)
		{
			string strSQL = string.Empty;
			string strSQLCount = string.Empty;
			int iStartRow = 0;
			DataTable dtCurPage = new DataTable();
			
			// Converts the one-based page number into a zero-based starting row: page 3 with a
			// page size of 20 gives (3-1)*20 = 40, and page 1 gives 0.
			iStartRow = (p_iCurPage - 1) * p_iPageSize;
					
			strSQL = "select pageID,pageName,pageKind,webTitle,webKeyWord,webDescript,pageContent,isSample";
			
			strSQL += " from shop_customPage";
			
			strSQLCount = "select count(1) ";
			
			strSQLCount += " from shop_customPage ";
							
			if (p_strWhere != "" && p_strWhere != null)
			{
				strSQL = strSQL + " where " + p_strWhere;           
				strSQLCount = strSQLCount + " where " + p_strWhere;           
			}
			
			if(p_strOrder != "" && p_strOrder != null)
			{
			    strSQL = strSQL + " order by " + p_strOrder;
			}               


			// No parameters are passed to either query, so p_strWhere must hold literal values and
			// cannot refer to @names.
			SqlParameter[] parameters = null;

			try
			{
				dtCurPage =  SqlHelper.FillPageDataTable(strSQL, iStartRow, p_iPageSize, parameters);
			}
			catch (Exception ex)
			{
				dtCurPage = null;
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSQL.ToString();
				throw new DALException(msg);
			}

			// The count runs after the page query and outside the try, so its failures propagate
			// as SqlHelper raises them, without DALException wrapping. count(1) returns a boxed
			// int that the cast unboxes, and the ?? 0 covers a null scalar.
			p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strSQLCount) ?? 0);
			
			return dtCurPage;
		}

		///<summary>
		///查找，返回DataTable
		///</summary>
		public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
		{
			// Runs caller-supplied SQL, which is not limited to shop_customPage, into a new
			// DataTable and returns it. The return sits inside the try, so on failure only the
			// DALException leaves the method.
			DataTable dtCurPage = new DataTable();
			
			if (parameters != null)
			{
				foreach(SqlParameter para in parameters)
				{
					if(para.Value == null)
					{
						para.Value = DBNull.Value;
					}
				}
			}
			
			try
			{
				SqlHelper.FillDataTable(p_strSql, dtCurPage, parameters);
				return dtCurPage;
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
				throw new DALException(msg);
			}
		}

		///<summary>
		///事务--查找，返回DataTable
		///</summary>
		public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
		{
			// The transactional form of FillDataTable. It reads within p_trans and can therefore
			// see rows the caller has written but not yet committed.
			DataTable dtCurPage = new DataTable();
						
			if (parameters != null)
			{
				foreach(SqlParameter para in parameters)
				{
					if(para.Value == null)
					{
						para.Value = DBNull.Value;
					}
				}
			}
			
			try
			{
				SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dtCurPage, parameters);
				return dtCurPage;
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
				throw new DALException(msg);
			}
		}
		
		///<summary>
		///查找，返回受影响行数
		///</summary>
		public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
		{    
		    // Runs caller-supplied SQL and returns the affected count that SqlHelper reports. It
		    // applies the same null-to-DBNull rule as the table-specific methods.
		    int iRet = 0;
			
			if (parameters != null)
			{
				foreach(SqlParameter para in parameters)
				{
					if(para.Value == null)
					{
						para.Value = DBNull.Value;
					}
				}
			}
			
			try
			{     
				iRet = SqlHelper.ExecuteNonQuery(cmdText, parameters);
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
				throw new DALException(msg);
			}
			
			return iRet;         
		}

		///<summary>
		///事务--查找，返回受影响行数
		///</summary>
		public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
		{    
		    // Runs arbitrary SQL on p_trans.Trans, so several such calls can share one commit or
		    // rollback decided by the caller.
		    int iRet = 0;
			
			if (parameters != null)
			{
				foreach(SqlParameter para in parameters)
				{
					if(para.Value == null)
					{
						para.Value = DBNull.Value;
					}
				}
			}
			
			try
			{     
				iRet = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
				throw new DALException(msg);
			}
			
			return iRet;         
		}
		
		///<summary>
		///返回统计
		///</summary>
		public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
		{    
			// Returns the first column of the first row of caller-supplied SQL as an untyped
			// object; callers cast it to the type their query produces.
			object objRet = null;
			
			if (parameters != null)
			{
				foreach(SqlParameter para in parameters)
				{
					if(para.Value == null)
					{
						para.Value = DBNull.Value;
					}
				}
			}
			
			try
			{
				objRet = SqlHelper.ExecuteScalar(cmdText, parameters);            
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
				throw new DALException(msg);
			}
			
			return objRet;    
		}
		
		///<summary>
		///事务--返回统计
		///</summary>
		public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
		{    
			// The transactional scalar query. A count taken here includes changes made earlier in
			// p_trans.
			object objRet = null;
						
			if (parameters != null)
			{
				foreach(SqlParameter para in parameters)
				{
					if(para.Value == null)
					{
						para.Value = DBNull.Value;
					}
				}
			}
			
			try
			{
				objRet = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);            
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
				throw new DALException(msg);
			}
			
			return objRet;    
		}

		///<summary>
		///判断是否存在某表的某字段的记录
		///</summary>
		public bool IsExist(string strWhere, params SqlParameter[] parameters)
		{
			// Counts the matching rows and returns true when the count is above zero. A null or
			// empty strWhere counts the whole table, so the result then says whether any page
			// exists at all. For example, "pageID=@id" with @id bound to a stored key gives a
			// count of 1 and returns true.
			bool blnRet = false;
			int iCnt = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from shop_customPage");
			if (strWhere != null && strWhere != "")
			{
				strSql.Append(" where " + strWhere);
			}
			
			if (parameters != null)
			{
				foreach(SqlParameter para in parameters)
				{
					if(para.Value == null)
					{
						para.Value = DBNull.Value;
					}
				}
			}
			
			try
			{
				// count(1) comes back as a boxed int, so the direct unboxing cast matches its
				// type.
				iCnt = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
				if (iCnt > 0)
				{
					blnRet = true;
				}
				else
				{
					blnRet = false;
				}
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}
			return blnRet;
		}
        
		///<summary>
		///事务--判断是否存在某表的某字段的记录
		///</summary>
		public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
		{
			// The transactional existence check. The count sees rows that p_trans has added or
			// removed but not yet committed.
			bool blnRet = false;
			int iCnt = 0;
			StringBuilder strSql=new StringBuilder();
			// TABLOCKX takes an exclusive lock on the whole table, which SQL Server holds until
			// the surrounding transaction ends. As a result, another session's writes and locking
			// reads of shop_customPage wait until p_trans commits or rolls back, so a check
			// followed by an insert in p_trans cannot be interleaved by another session.
			strSql.Append("select count(1) from shop_customPage WITH (TABLOCKX)");
			if (strWhere != null && strWhere != "")
			{
				strSql.Append(" where " + strWhere);
			}
			
			if (parameters != null)
			{
				foreach(SqlParameter para in parameters)
				{
					if(para.Value == null)
					{
						para.Value = DBNull.Value;
					}
				}
			}
			
			try
			{
				// As in the non-transactional check, the count arrives as a boxed int; the result
				// is true whenever at least one row matches under the lock.
				iCnt = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
				if (iCnt > 0)
				{
					blnRet = true;
				}
				else
				{
					blnRet = false;
				}
			}
			catch (Exception ex)
			{
				string msg = string.Empty;
				msg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(msg);
			}
			return blnRet;
		}		
		
	}
}
