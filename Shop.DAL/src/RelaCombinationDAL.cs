/*
 * Maps rows of the shop_relaCombination table (GUIDCode, productID, relaProductID, orderIndex) to
 * RelaCombination entities and back, sending every statement through SqlHelper. Most operations
 * come in pairs: one runs on its own, and the other takes a TransactionManager and passes
 * p_trans.Trans with CommandType.Text so the statement joins the caller's transaction. Each method
 * builds its SQL text, swaps null parameter values for DBNull.Value, executes, and rewraps any
 * exception as a DALException whose message holds the driver message and, in most methods, the SQL
 * text. Reads pass the open reader to FillEntity, which maps columns by position, so every select
 * list here must keep the same column order as FillEntity. List overloads run one statement per
 * entity and return how many statements completed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;
using Common.Utility;
using Shop.Model;
using Shop.IDAL;


namespace Shop.DAL
{
    /// <summary>
    /// 类RelaCombinationDAL 的摘要说明：
    /// </summary>
    public class RelaCombinationDAL: IRelaCombination
    {
        #region  基本方法
        #region 增加数据
        
        #region 增加
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(RelaCombination entity)
        {
            int result = 0;
            // GUIDCode is left out of the column list, so the new row gets whatever the table
            // defines for an omitted GUIDCode. Only the three data columns come from the entity.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into shop_relaCombination(");
            strSql.Append("productID,relaProductID,orderIndex");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@productID,@relaProductID,@orderIndex)"); 

            // The parameters are typed explicitly, with the two IDs as VarChar and orderIndex as
            // Int. Values are bound by name, so the array order only has to match the index
            // assignments below, not the order in the SQL text.
            SqlParameter[] parameters = {
				new SqlParameter("@productID", SqlDbType.VarChar),
				new SqlParameter("@relaProductID", SqlDbType.VarChar),
				new SqlParameter("@orderIndex", SqlDbType.Int)};

            parameters[0].Value = entity.ProductID;				
            parameters[1].Value = entity.RelaProductID;				
            parameters[2].Value = entity.OrderIndex;				

            // ADO.NET treats a parameter whose Value is null as not supplied, and the command then
            // fails. Swapping null for DBNull.Value stores SQL NULL instead, for example when
            // ProductID was never set.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value=DBNull.Value;
                }
            }

            try
            {
                // The result is the affected-row count reported by SqlHelper, which is 1 for a
                // successful single-row VALUES insert.
                result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
			    string strResult=String.Empty;
                // The DALException message carries both the driver's message and the exact SQL
                // text, so the failing statement can be identified from the message alone.
                strResult = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strResult);
            }

            return result;
        }
        /// <summary>
        /// 批量增加数据
        /// </summary>
        public int Insert(List<RelaCombination> entityList)
        {
			// This counts statements that completed, not rows reported by the database. The loop
			// throws at the first failing entity, so entities after it are never attempted.
			int result = 0;
		    StringBuilder strSql;
            foreach(RelaCombination entity in entityList)
            {
                  
                // Fresh SQL text and a fresh parameter array are built for every entity, so no
                // parameter object is shared between executions.
                strSql = new StringBuilder();
                strSql.Append("insert into shop_relaCombination(");
                strSql.Append("productID,relaProductID,orderIndex");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@productID,@relaProductID,@orderIndex)"); 

                SqlParameter[] parameters = {
				    new SqlParameter("@productID", SqlDbType.VarChar),
				    new SqlParameter("@relaProductID", SqlDbType.VarChar),
				    new SqlParameter("@orderIndex", SqlDbType.Int)};

                parameters[0].Value = entity.ProductID;				
                parameters[1].Value = entity.RelaProductID;				
                parameters[2].Value = entity.OrderIndex;				

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value=DBNull.Value;
                    }
                }

                try
                {
                       SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
				    // Example: a list of three entities that all insert returns 3, while an empty
				    // list skips the loop and returns 0.
				    result = result + 1;
                }
			    catch(Exception ex)
			    {
				    string strResult=String.Empty;
                    strResult = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strResult);
			    }
            }

			return result;
        }
                /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(TransactionManager p_trans,RelaCombination entity)
        {
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into shop_relaCombination(");
            strSql.Append("productID,relaProductID,orderIndex");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@productID,@relaProductID,@orderIndex)"); 

            SqlParameter[] parameters = {
				new SqlParameter("@productID", SqlDbType.VarChar),
				new SqlParameter("@relaProductID", SqlDbType.VarChar),
				new SqlParameter("@orderIndex", SqlDbType.Int)};

            parameters[0].Value = entity.ProductID;				
            parameters[1].Value = entity.RelaProductID;				
            parameters[2].Value = entity.OrderIndex;				

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value=DBNull.Value;
                }
            }

            try
            {
                // The insert runs on p_trans.Trans, so the row becomes permanent only if the
                // caller later commits that transaction.
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
			    string strResult=String.Empty;
                strResult = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strResult);
            }

            return result;
        }
        /// <summary>
        /// 批量增加数据
        /// </summary>
        public int Insert(TransactionManager p_trans,List<RelaCombination> entityList)
        {
			int result = 0;
		    StringBuilder strSql;
            // This is the same per-entity loop as the non-transactional batch. Because every
            // statement shares p_trans.Trans, a caller that rolls back after the DALException also
            // undoes the rows already inserted.
            foreach(RelaCombination entity in entityList)
            {                  
                strSql = new StringBuilder();
                strSql.Append("insert into shop_relaCombination(");
                strSql.Append("productID,relaProductID,orderIndex");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@productID,@relaProductID,@orderIndex)"); 

                SqlParameter[] parameters = {
				    new SqlParameter("@productID", SqlDbType.VarChar),
				    new SqlParameter("@relaProductID", SqlDbType.VarChar),
				    new SqlParameter("@orderIndex", SqlDbType.Int)};

                parameters[0].Value = entity.ProductID;				
                parameters[1].Value = entity.RelaProductID;				
                parameters[2].Value = entity.OrderIndex;				

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value=DBNull.Value;
                    }
                }

                try
                {
                       SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
				    result = result + 1;
                }
			    catch(Exception ex)
			    {
				    string strResult=String.Empty;
                    strResult = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strResult);
			    }
            }

			return result;
        }

        #endregion
        #endregion
       
        #region 更新数据
        
        #region 更新
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(RelaCombination entity)
        {
            int result = 0;
            // The row is matched by GUIDCode and all three data columns are overwritten. A field
            // left null on the entity is therefore written as NULL rather than skipped.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  shop_relaCombination set ");
 			strSql.Append("productID=@productID,");			
			strSql.Append("relaProductID=@relaProductID,");			
			strSql.Append("orderIndex=@orderIndex");			
            strSql.Append(" where GUIDCode=@GUIDCode ");                 

            // GUIDCode is bound as Decimal, which matches the GetDecimal read in FillEntity. It
            // comes first in the array but last in the SQL, which does not matter because binding
            // is by name.
            SqlParameter[] parameters = {
				new SqlParameter("@GUIDCode", SqlDbType.Decimal),
				new SqlParameter("@productID", SqlDbType.VarChar),
				new SqlParameter("@relaProductID", SqlDbType.VarChar),
				new SqlParameter("@orderIndex", SqlDbType.Int)};

            parameters[0].Value = entity.GUIDCode;				
            parameters[1].Value = entity.ProductID;				
            parameters[2].Value = entity.RelaProductID;				
            parameters[3].Value = entity.OrderIndex;				


            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value=DBNull.Value;
                }
            }

            try
            {
                // The affected-row count is 0 when no row has the entity's GUIDCode and 1 when one
                // row matches.
                result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
			    string strResult=String.Empty;
                strResult = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strResult);
            }
            
            return result;
        }
        /// <summary>
        /// 批量更新数据
        /// </summary>
        public int Update(List<RelaCombination> entityList)
        {
            // As with the batch insert, the count is of executed statements and the per-statement
            // row count is discarded. Updating three entities where one GUIDCode matches nothing
            // still returns 3.
            int result = 0;
            StringBuilder strSql;

            foreach(RelaCombination entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("update  shop_relaCombination set ");
 			    strSql.Append("productID=@productID,");			
			    strSql.Append("relaProductID=@relaProductID,");			
			    strSql.Append("orderIndex=@orderIndex");			
                strSql.Append(" where GUIDCode=@GUIDCode ");                 

                SqlParameter[] parameters = {
				    new SqlParameter("@GUIDCode", SqlDbType.Decimal),
				    new SqlParameter("@productID", SqlDbType.VarChar),
				    new SqlParameter("@relaProductID", SqlDbType.VarChar),
				    new SqlParameter("@orderIndex", SqlDbType.Int)};

                parameters[0].Value = entity.GUIDCode;				
                parameters[1].Value = entity.ProductID;				
                parameters[2].Value = entity.RelaProductID;				
                parameters[3].Value = entity.OrderIndex;				


                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value=DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
				    result = result + 1;
                }
                catch (Exception ex)
                {
			        string strResult=String.Empty;
                    strResult = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strResult);
                }
            }
            
            return result;
        }  

                /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(TransactionManager p_trans,RelaCombination entity)
        {
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  shop_relaCombination set ");
 			strSql.Append("productID=@productID,");			
			strSql.Append("relaProductID=@relaProductID,");			
			strSql.Append("orderIndex=@orderIndex");			
            strSql.Append(" where GUIDCode=@GUIDCode ");                 

            SqlParameter[] parameters = {
				new SqlParameter("@GUIDCode", SqlDbType.Decimal),
				new SqlParameter("@productID", SqlDbType.VarChar),
				new SqlParameter("@relaProductID", SqlDbType.VarChar),
				new SqlParameter("@orderIndex", SqlDbType.Int)};

            parameters[0].Value = entity.GUIDCode;				
            parameters[1].Value = entity.ProductID;				
            parameters[2].Value = entity.RelaProductID;				
            parameters[3].Value = entity.OrderIndex;				


            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value=DBNull.Value;
                }
            }

            try
            {
                // The update joins the caller's transaction through p_trans.Trans, so it is undone
                // if that transaction rolls back.
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
			    string strResult=String.Empty;
                strResult = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strResult);
            }
            
            return result;
        }
        /// <summary>
        /// 批量更新数据
        /// </summary>
        public int Update(TransactionManager p_trans,List<RelaCombination> entityList)
        {
            int result = 0;
            StringBuilder strSql;

            // Every update in the loop shares p_trans.Trans. A DALException thrown midway leaves
            // the earlier updates pending in the transaction for the caller to commit or roll
            // back.
            foreach(RelaCombination entity in entityList)
            {
                strSql = new StringBuilder();
                strSql.Append("update  shop_relaCombination set ");
 			    strSql.Append("productID=@productID,");			
			    strSql.Append("relaProductID=@relaProductID,");			
			    strSql.Append("orderIndex=@orderIndex");			
                strSql.Append(" where GUIDCode=@GUIDCode ");                 

                SqlParameter[] parameters = {
				    new SqlParameter("@GUIDCode", SqlDbType.Decimal),
				    new SqlParameter("@productID", SqlDbType.VarChar),
				    new SqlParameter("@relaProductID", SqlDbType.VarChar),
				    new SqlParameter("@orderIndex", SqlDbType.Int)};

                parameters[0].Value = entity.GUIDCode;				
                parameters[1].Value = entity.ProductID;				
                parameters[2].Value = entity.RelaProductID;				
                parameters[3].Value = entity.OrderIndex;				


                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value=DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
				    result = result + 1;
                }
                catch (Exception ex)
                {
			        string strResult=String.Empty;
                    strResult = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strResult);
                }
            }
            
            return result;
        }  
        #endregion
        #endregion
      
        #region 删除数据

        #region 删除数据方法一
        #region 删除
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(RelaCombination entity)
        {
            // Only entity.GUIDCode selects the row; the entity's other fields play no part in the
            // delete.
            int result = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_relaCombination ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            // This SqlParameter constructor infers the SQL type from the .NET type of the value,
            // unlike the explicitly typed parameters in Insert and Update.
            SqlParameter[] parameters = {
				        new SqlParameter("@GUIDCode", entity.GUIDCode)			};

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value=DBNull.Value;
                }
            }

            try
            {
                // The result is the number of rows deleted, 0 when the key matched nothing.
                result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
			    string strResult=String.Empty;
                strResult = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strResult);
            }

            return result;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string p_strKey)
        {
            int result = 0;

            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_relaCombination ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
         
            // The key arrives as a string, so the parameter's type is inferred as a string type.
            // The comparison with GUIDCode relies on the server converting that value.
            SqlParameter[] parameters = {
                new SqlParameter("@GUIDCode", p_strKey)};

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value=DBNull.Value;
                }
            }

            try
            {
                result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
			    string strResult=String.Empty;
                strResult = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strResult);
            }

            return result;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
        {
            // p_strWhere is appended after " where " as raw text, and any @names it uses are
            // resolved from the params array. There is no empty-string check here, unlike Find, so
            // a condition must always be given.
            int result = 0;
            StringBuilder strSql = new StringBuilder();

            strSql.Append("delete  shop_relaCombination ");

            strSql.Append(" where "+p_strWhere);

            // A null params array skips the null scan and is still handed on to SqlHelper
            // unchanged.
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value=DBNull.Value;
                    }
                }
            }

            try
            {
                // The result is the number of rows the condition deleted, which can be any count
                // from 0 up to the whole table.
                result = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
			    string strResult=String.Empty;
                strResult = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strResult);
            }    
            return result;   
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(TransactionManager p_trans,RelaCombination entity)
        {
            int result = 0;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_relaCombination ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
            SqlParameter[] parameters = {
				        new SqlParameter("@GUIDCode", entity.GUIDCode)			};

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value=DBNull.Value;
                }
            }

            try
            {
                // The delete joins p_trans.Trans and stays reversible until the caller commits.
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
			    string strResult=String.Empty;
                strResult = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strResult);
            }

            return result;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(TransactionManager p_trans,string p_strKey)
        {
            int result = 0;

            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete  shop_relaCombination ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
         
            SqlParameter[] parameters = {
                new SqlParameter("@GUIDCode", p_strKey)};

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value=DBNull.Value;
                }
            }

            try
            {
                // This is the string-key delete run inside the caller's transaction; the key is
                // inferred as a string type exactly as in the non-transactional overload.
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
			    string strResult=String.Empty;
                strResult = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strResult);
            }

            return result;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(TransactionManager p_trans,string p_strWhere, params SqlParameter[] parameters)
        {
            int result = 0;
            StringBuilder strSql = new StringBuilder();

            strSql.Append("delete  shop_relaCombination ");

            // As in the non-transactional overload, the condition text is used verbatim and its
            // @names must appear in parameters.
            strSql.Append(" where "+p_strWhere);

            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value=DBNull.Value;
                    }
                }
            }

            try
            {
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
			    string strResult=String.Empty;
                strResult = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strResult);
            }    
            return result;   
        }

        #endregion
        #endregion

        #region 删除数据方法二
        #region 删除
        /// <summary>
        /// 批量删除数据(泛型)
        /// </summary>
        public int Delete(List<RelaCombination> entityList)
        {
            // Entities are deleted one by one on their own GUIDCode. The returned count includes
            // entities whose key matched no row, so it can exceed the rows actually removed.
            int result = 0;
            StringBuilder strSql;

            foreach(RelaCombination entity in entityList)
            {
                strSql=new StringBuilder();
                strSql.Append("delete  shop_relaCombination ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                SqlParameter[] parameters = {
				        new SqlParameter("@GUIDCode", entity.GUIDCode)			};

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value=DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
				    result = result + 1;
                }
                catch (Exception ex)
                {
			        string strResult=String.Empty;
                    strResult = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strResult);
                }
            }

            return result;
        }

        /// <summary>
        /// 批量删除数据(泛型)
        /// </summary>
        public int Delete(TransactionManager p_trans,List<RelaCombination> entityList)
        {
            int result = 0;
            StringBuilder strSql;

            // Each delete runs on p_trans.Trans, so after a DALException the caller decides
            // whether the deletes that already ran are kept or rolled back.
            foreach(RelaCombination entity in entityList)
            {
                strSql=new StringBuilder();
                strSql.Append("delete  shop_relaCombination ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                SqlParameter[] parameters = {
				        new SqlParameter("@GUIDCode", entity.GUIDCode)			};

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value=DBNull.Value;
                    }
                }

                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
				    result = result + 1;
                }
                catch (Exception ex)
                {
			        string strResult=String.Empty;
                    strResult = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strResult);
                }
            }

            return result;
        }
        #endregion
        #endregion

        #region 清空表记录
        /// <summary>
        /// 根据表名清空表记录
        /// </summary>
        public int Clear()
        {
		    // There is no where clause, so every row in shop_relaCombination is removed. The
		    // return is the deleted-row count from SqlHelper, 0 for an already empty table.
		    int result=0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete shop_relaCombination ");
			
			try
			{
			    // null is passed as the parameter array because the statement has no placeholders.
			    result=SqlHelper.ExecuteNonQuery(strSql.ToString(),null);
			}
			catch(Exception ex)
			{
				string strResult=String.Empty;
                strResult = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strResult);
			}

            return result;
        }

        /// <summary>
        /// 根据表名清空表记录
        /// </summary>
        public int Clear(TransactionManager p_trans)
        {
		    int result=0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete shop_relaCombination ");
			
			try
			{
			    // Inside the caller's transaction the whole-table delete can still be rolled back
			    // until commit.
			    result=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),null);
			}
			catch(Exception ex)
			{
				string strResult=String.Empty;
                strResult = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strResult);
			}

            return result;
        }
        #endregion
        #endregion
       
        #region 查找数据
        #region 给实体对象赋值
        /// <summary>
        /// 给实体对象赋值
        /// </summary>
        public void FillEntity(RelaCombination entity, SqlDataReader rd)
        {
            // Find calls this only after HasRows is true, so this first Read lands on a row. Any
            // further rows in the reader are ignored.
            rd.Read();
            // Columns are read by position 0 to 3 in the order of every select list in this class
            // (GUIDCode, productID, relaProductID, orderIndex). A NULL becomes 0 or an empty
            // string rather than leaving the field null.
            entity.GUIDCode =  rd[0] == DBNull.Value ? 0 : rd.GetDecimal(0);
            // Strings are trimmed, so a stored value with trailing spaces such as "P001  " comes
            // back as "P001".
            entity.ProductID = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
            entity.RelaProductID = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
            entity.OrderIndex =  rd[3] == DBNull.Value ? 0 : rd.GetInt32(3);
        }

        /// <summary>
        /// 数据容器转实体(泛型)
        /// </summary>
        public void FillEntity(List<RelaCombination> entityList, SqlDataReader rd)
        {
            // This reads every remaining row and appends one new entity per row. The list is not
            // cleared first, so items already in it stay ahead of the new ones.
            while (rd.Read())
            {
                RelaCombination entity=new RelaCombination();
                entity.GUIDCode =  rd[0] == DBNull.Value ? 0 : rd.GetDecimal(0);
                entity.ProductID = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
                entity.RelaProductID = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
                entity.OrderIndex =  rd[3] == DBNull.Value ? 0 : rd.GetInt32(3);
                entityList.Add(entity);
            }
        }
        #endregion

        #region 查找一条数据
        /// <summary>
        /// 查找一条数据
        /// </summary>
        public void Find(RelaCombination entity,string p_strWhere, params SqlParameter[] parameters)
        {
            // The select uses the fixed column list that FillEntity expects by position. An empty
            // p_strWhere selects the whole table, and of that result only the first row is kept.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,productID,relaProductID,orderIndex");
            
            strSql.Append(" from shop_relaCombination");
            if (p_strWhere != "")
            {
                strSql.Append(" where "+p_strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value=DBNull.Value;
                    }
                }
            }

            try
            {
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                // When there are no rows, FillEntity is not called, so the caller's entity comes
                // back with the field values it already had.
                if (rd == null || !rd.HasRows)
                    entity = null;
                else
                    FillEntity(entity, rd);
            }
            catch (Exception ex)
            {
                entity = null;
			    string strResult=String.Empty;
                strResult = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strResult);
            }
            finally
            {
                // The reader is closed on every path, whether filling succeeded or threw.
                if (rd != null)
                    rd.Close();
            }
        }

        /// <summary>
        /// 查找数据(泛型)
        /// </summary>
        public void Find(List<RelaCombination> entityList,string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // p_strOrderBy is appended as raw text after " order by ". An empty string leaves the
            // row order to the database, and an empty p_strWhere returns every row.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,productID,relaProductID,orderIndex");
            
            strSql.Append(" from shop_relaCombination");
            if (p_strWhere != "")
            {
                strSql.Append(" where "+p_strWhere);
            }
            if(p_strOrderBy != "")
            {
                strSql.Append(" order by "+p_strOrderBy);
            }
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value=DBNull.Value;
                    }
                }
            }

            try
            {
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                // With no rows, FillEntity is not called and nothing is added to the caller's
                // list. Otherwise all rows are appended in the order the query returned them.
                if (rd == null || !rd.HasRows)
                    entityList = null;
                else
                    FillEntity(entityList, rd);
            }
            catch (Exception ex)
            {
			    string strResult=String.Empty;
                strResult = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strResult);
            }
            finally
            {
                if (rd != null)
                    rd.Close();
            }

        }

        /// <summary>
        /// 查找一条数据
        /// </summary>
        public void Find(TransactionManager p_trans,RelaCombination entity,string p_strWhere, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,productID,relaProductID,orderIndex");
            
            strSql.Append(" from shop_relaCombination");
            if (p_strWhere != "")
            {
                strSql.Append(" where "+p_strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value=DBNull.Value;
                    }
                }
            }

            try
            {
                // Reading through p_trans.Trans lets the query see rows that this transaction has
                // written but not yet committed.
                rd = SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
                if (rd == null || !rd.HasRows)
                    entity = null;
                else
                    FillEntity(entity, rd);
            }
            catch (Exception ex)
            {
			    string strResult=String.Empty;
                strResult = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strResult);
            }
            finally
            {
                if (rd != null)
                    rd.Close();
            }
        }

        /// <summary>
        /// 查找数据(泛型)
        /// </summary>
        public void Find(TransactionManager p_trans,List<RelaCombination> entityList,string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,productID,relaProductID,orderIndex");
            
            strSql.Append(" from shop_relaCombination");
            if (p_strWhere != "")
            {
                strSql.Append(" where "+p_strWhere);
            }
            if(p_strOrderBy != "")
            {
                strSql.Append(" order by "+p_strOrderBy);
            }
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value=DBNull.Value;
                    }
                }
            }

            try
            {
                // This is the transactional list query; rows are appended to entityList as in the
                // non-transactional version, and the reader is closed in finally.
                rd = SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
                if (rd == null || !rd.HasRows)
                    entityList = null;
                else
                    FillEntity(entityList, rd);
            }
            catch (Exception ex)
            {
			    string strResult=String.Empty;
                strResult = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strResult);
            }
            finally
            {
                if (rd != null)
                    rd.Close();
            }
        }
        #endregion
        #region 初始化数据表
        /// <summary>
        /// 初始化数据表
        /// </summary>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Unlike Find, both null and empty strings skip the where and order by clauses. Rows
            // are loaded into the caller's p_dt rather than a new table, so its columns follow the
            // fixed select list.
            string strSql=string.Empty;
            
            strSql = "select GUIDCode,productID,relaProductID,orderIndex from shop_relaCombination";

            if (p_strWhere != null && p_strWhere != "")
            {
                strSql = strSql + " where "+p_strWhere;
            }

            if (p_strOrderBy != null && p_strOrderBy != "")
            {
                strSql = strSql + " order by "+p_strOrderBy;
            }

            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value=DBNull.Value;
                    }
                }
            }

            try
            {
                // SqlHelper fills p_dt in place, so the caller must pass a non-null table and
                // reads the result from it.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (Exception ex)
            {
			    string strResult=String.Empty;
                strResult = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strResult);
            }
        }
        #endregion   

        #region 翻页查询
        /// <summary>
        /// 获取分页数据表
        /// </summary>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows) 
        {
            try
            {
                // Paging is done entirely by SqlHelper from the table name, field list, key and
                // filter, and SqlHelper also sets p_iTotalRows. Nothing in this method ties the
                // call to shop_relaCombination.
                SqlHelper.FillPageDataTable(p_strTableName,p_strFields,p_strKey,p_strWhere,p_iCurrentPage,p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (Exception ex)
            {
                // p_iTotalRows is zeroed before the rethrow. The message has no SQL text because
                // the statement is built inside SqlHelper.
                p_iTotalRows = 0;
			    string strResult=String.Empty;
                strResult = string.Concat("异常信息：", ex.Message);
                throw new DALException(strResult);
            }
        }
        /// <summary>
        /// 获取分页数据表
        /// </summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            string strSql = string.Empty;
		    string strCount = string.Empty;
            int iSkipRows=0;
            DataTable dt = new DataTable();

			// Example: page 3 with 20 rows per page skips (3-1)*20 = 40 rows and returns rows 41
			// to 60, while page 1 skips none.
			iSkipRows=(p_iCurPage-1)*p_iPageSize;
             
            strSql="select GUIDCode,productID,relaProductID,orderIndex";
            
            strSql += " from shop_relaCombination";

			// The count query shares the where clause but not the order by, since ordering does
			// not change a count.
			strCount = "select count(1) ";
			strCount += " from shop_relaCombination ";

            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql = strSql + " where "+p_strWhere;
                strCount = strCount + " where "+p_strWhere;

            }

            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by "+p_strOrder;
            }
            
            // No parameters are passed to either query, so p_strWhere can hold only literal
            // values, not @names.
            SqlParameter[] parameters = null;

            try
            {
                // SqlHelper applies the skip count and page size to the ordered strSql and returns
                // a new table, which replaces the empty one created above.
                dt = SqlHelper.FillPageDataTable(strSql,iSkipRows,p_iPageSize, parameters);
            }
            catch (Exception ex)
            {
                dt = null;
			    string strResult=String.Empty;
                strResult = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strResult);
            }

            // The total is counted after the page is fetched and outside the try, so a failure
            // here is not wrapped in DALException, and a null scalar becomes 0. It covers every
            // matching row, not just this page: for example, 45 rows at 20 per page means three
            // pages.
            p_iTotalRows=(int)(SqlHelper.ExecuteScalar(strCount) ?? 0);
            
            return dt;
        }
        #endregion
        #endregion

        #region SQL查询语句
        /// <summary>
        /// SQL查询数据表
        /// </summary>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // This runs caller-supplied SQL as-is and returns a new DataTable, so the columns
            // follow that SQL rather than the fixed list used elsewhere in this class.
            DataTable dt=new DataTable(); 

          
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value=DBNull.Value;
                    }
                }
            }

            try
            {
                SqlHelper.FillDataTable(p_strSql,dt, parameters);  
            }
            catch (Exception ex)
            {
			    string strResult=String.Empty;
                strResult = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strResult);
            }

            return dt;
        }
        /// <summary>
        /// SQL查询数据表
        /// </summary>
        public DataTable FillDataTable(TransactionManager p_trans,string p_strSql, params SqlParameter[] parameters)
        {
            DataTable dt=new DataTable(); 
            
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value=DBNull.Value;
                    }
                }
            }

            try
            {
                // The query runs on p_trans.Trans, so it sees the transaction's uncommitted
                // changes. The table is filled in place and returned.
                SqlHelper.FillDataTable(p_trans.Trans,CommandType.Text,p_strSql,dt, parameters);  
            }
            catch (Exception ex)
            {
			    string strResult=String.Empty;
                strResult = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(strResult);
            }

            return dt;
        }
        /// <summary>
        /// SQL执行数据操作
        /// </summary>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // This runs any statement text, which is not tied to shop_relaCombination, and returns
            // the affected-row count from SqlHelper.
            int result = 0;
            
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value=DBNull.Value;
                    }
                }
            }

            try
            {
                result = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception ex)
            {
			    string strResult=String.Empty;
                strResult = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strResult);
            }

            return result;
        }
        /// <summary>
        /// SQL执行数据操作
        /// </summary>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            int result = 0;
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value=DBNull.Value;
                    }
                }
            }

            try
            {
                // This is the same pass-through as above, joined to the caller's transaction
                // through p_trans.Trans.
                result = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,cmdText, parameters);
            }
            catch (Exception ex)
            {
			    string strResult=String.Empty;
                strResult = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strResult);
            }

            return result;
        }
        /// <summary>
        /// SQL执行数据操作
        /// </summary>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // The result is whatever SqlHelper.ExecuteScalar yields, returned as an object for the
            // caller to cast to the type the SQL produces.
            object result=null;
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value=DBNull.Value;
                    }
                }
            }

            try
            {
                result = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception ex)
            {
			    string strResult=String.Empty;
                strResult = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strResult);
            }

            return result;
        }
        /// <summary>
        /// SQL执行数据操作
        /// </summary>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            object result=null;
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value=DBNull.Value;
                    }
                }
            }

            try
            {
                // This is the transactional scalar pass-through; null parameter values are
                // replaced with DBNull.Value first, as everywhere in this class.
                result = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
			    string strResult=String.Empty;
                strResult = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strResult);
            }

            return result;
        }
        #endregion

        #region 判断是否存在
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            // This counts matching rows with count(1) and returns true for any count above zero. A
            // null or empty strWhere counts the whole table, so the answer becomes whether the
            // table has any row at all.
            bool result=false;
            int iCount=0;

            StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(1) from shop_relaCombination");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where "+strWhere);
            }
            
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value=DBNull.Value;
                    }
                }
            }

            try
            {
                // count(1) comes back from SQL Server as an int, so the direct cast to int matches
                // the boxed type.
                iCount = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
                if (iCount>0)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception ex)
            {
			    string strResult=String.Empty;
                strResult = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strResult);
            }

            return result;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            bool result=false;
            int iCount=0;

            StringBuilder strSql=new StringBuilder();
            // The TABLOCKX hint takes an exclusive lock on the whole table, held until p_trans
            // ends. Other sessions therefore cannot add a matching row between this check and a
            // later insert in the same transaction, but every other reader and writer of the table
            // waits meanwhile.
            strSql.Append("select count(1) from shop_relaCombination WITH (TABLOCKX)");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where "+strWhere);
            }
            
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value=DBNull.Value;
                    }
                }
            }

            try
            {
                // The count runs on p_trans.Trans, which is what keeps the exclusive lock tied to
                // the caller's transaction.
                iCount = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (iCount>0)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception ex)
            {
			    string strResult=String.Empty;
                strResult = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strResult);
            }

            return result;
        }
        #endregion
        #endregion
    }
}
