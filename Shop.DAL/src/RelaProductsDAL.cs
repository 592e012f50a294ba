/*
 * Reads and writes rows of the shop_relaProducts table, whose four columns are GUIDCode,
 * productID, relaProductID and orderIndex. Entity-based Insert, Update and Delete build one
 * parameterized statement per entity, turn null parameter values into DBNull and hand the text to
 * SqlHelper. Each of these methods has an overload that takes a TransactionManager and runs on its
 * Trans property, so it joins the caller's transaction. Read methods select the four columns in a
 * fixed order and map each row through FillEntity, or fill a DataTable. SqlHelper failures caught
 * in the try blocks are rethrown as DALException, whose message joins the original message with
 * the SQL text.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Common.Utility;
using Shop.Model;

namespace Shop.DAL
{
    /// <summary>
    /// Holds no fields, so every call builds its own SQL text and parameter array from its
    /// arguments alone. Each overload taking a TransactionManager differs from its plain twin only
    /// in passing p_trans.Trans and CommandType.Text to SqlHelper. Committing or rolling back that
    /// transaction is left to whoever owns p_trans, since no method here does either.
    /// </summary>
    public class RelaProductsDAL : Shop.IDAL.IRelaProducts
    {

        #region 数据提交
        ///<summary>
        ///新增
        ///</summary>
        public int Insert(RelaProducts entity)
        {
            // Replaced by the row count SqlHelper reports for the insert, so a successful
            // single-row insert returns 1.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            // The column list and the VALUES placeholders must stay in the same order. GUIDCode is
            // not listed, so the database supplies its value (default, identity or NULL) and
            // entity.GUIDCode plays no part in an insert.
            strSql.Append("insert into shop_relaProducts(");
            strSql.Append("productID,relaProductID,orderIndex");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@productID,@relaProductID,@orderIndex)");
		    // SqlDbType is named here rather than inferred from the values: both IDs go as VarChar
		    // and orderIndex as Int. The assignments below rely on these array positions, 0 to 2.
		    SqlParameter[] parameters = {
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@relaProductID", SqlDbType.VarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int)			};

            parameters[0].Value = entity.ProductID;
            parameters[1].Value = entity.RelaProductID;
            parameters[2].Value = entity.OrderIndex;

            // ADO.NET treats a parameter whose Value is null as not supplied, and the command then
            // fails with a missing-parameter error. Swapping in DBNull.Value sends SQL NULL
            // instead.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			
			try
			{
                // This SqlHelper overload takes no transaction, so the insert is not tied to any
                // transaction the caller may have open.
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				// Only ex.Message is carried into DALException. The original exception's type and
				// stack trace are not attached, which is why the SQL text is added so that a log
				// shows which statement failed.
				string strMsg = string.Empty;
				strMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strMsg);
			}
			return iResult;
        }
        #endregion	
	
	
        #region 数据提交
        ///<summary>
        ///新增
        ///</summary>
        public int Insert(List<RelaProducts> entityList)
        {
            // Counts statements that ran, not rows the database reports: each call that returns
            // adds 1, whatever ExecuteNonQuery itself returned. An empty list returns 0 without
            // touching the database.
            int iResult = 0;

            // Each entity gets its own statement and a freshly built parameter array, so no
            // SqlParameter is shared between two commands. If the third of five entities fails,
            // DALException is thrown, the first two inserts have already run and nothing here
            // undoes them.
            foreach (RelaProducts entity in entityList)
            {
				#region $ParameterName$
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into shop_relaProducts(");
			strSql.Append("productID,relaProductID,orderIndex");
			strSql.Append(")");
			strSql.Append(" values (");
            strSql.Append("@productID,@relaProductID,@orderIndex)");
				
		SqlParameter[] parameters = {
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@relaProductID", SqlDbType.VarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int)			};
			
                    parameters[0].Value = entity.ProductID;
                    parameters[1].Value = entity.RelaProductID;
                    parameters[2].Value = entity.OrderIndex;

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			#endregion

                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    // Incremented only after the call returns, so callers receive either the full
                    // count or a DALException, never a partial count.
                    iResult++;
                }
                catch (Exception ex)
                {
                    string strMsg = string.Empty;
                    strMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strMsg);
                }
                
            }

            return iResult;
        }
        #endregion
        #region 数据提交
        ///<summary>
        ///新增
        ///</summary>
		///<param name="p_trans">p_trans</param> 
		public int Insert(TransactionManager p_trans,RelaProducts entity)
        {
            // Builds the same statement as the insert without a transaction. Only the SqlHelper
            // call differs.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into shop_relaProducts(");
            strSql.Append("productID,relaProductID,orderIndex");
            strSql.Append(")");
            strSql.Append(" values (");
			strSql.Append("@productID,@relaProductID,@orderIndex)");
			
		    SqlParameter[] parameters = {
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@relaProductID", SqlDbType.VarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int)			};

            parameters[0].Value = entity.ProductID;
            parameters[1].Value = entity.RelaProductID;
            parameters[2].Value = entity.OrderIndex;

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			
            try
            {
                // The insert runs on the connection of p_trans.Trans and stays uncommitted until
                // the owner of p_trans commits. Because p_trans.Trans is read inside the try, a
                // null p_trans raises NullReferenceException there, and that exception comes back
                // wrapped in DALException.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string strMsg = string.Empty;
				strMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strMsg);
			}
			return iResult;
        }
        #endregion	
	
        #region 数据提交
        ///<summary>
        ///新增
        ///</summary>
        ///<param name="p_trans">p_trans</param> 
		public int Insert(TransactionManager p_trans,List<RelaProducts> entityList)
        {
            int iResult = 0;

            // All inserts share p_trans. If the caller rolls back after a DALException, rows this
            // loop already inserted vanish as well. If the caller commits, those rows stay.
            foreach (RelaProducts entity in entityList)
            {
				#region $ParameterName$
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into shop_relaProducts(");
			strSql.Append("productID,relaProductID,orderIndex");
			strSql.Append(")");
			strSql.Append(" values (");
            strSql.Append("@productID,@relaProductID,@orderIndex)");
				
		SqlParameter[] parameters = {
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@relaProductID", SqlDbType.VarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int)			};
			
                    parameters[0].Value = entity.ProductID;
                    parameters[1].Value = entity.RelaProductID;
                    parameters[2].Value = entity.OrderIndex;

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			#endregion

                try
                {
                    // Returns nothing useful per statement here. Only the running total in iResult
                    // is kept.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iResult++;
                }
                catch (Exception ex)
                {
                    string strMsg = string.Empty;
                    strMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strMsg);
                }
                
            }

            return iResult;
        }
        #endregion
        #region 数据提交
        ///<summary>
        ///修改
        ///</summary>
        public int Update(RelaProducts entity)
        {
            // Rows are matched on GUIDCode alone.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  shop_relaProducts set ");
            strSql.Append("productID=@productID,");
            strSql.Append("relaProductID=@relaProductID,");
            strSql.Append("orderIndex=@orderIndex");
            // All three data columns are overwritten in one statement. A null property on the
            // entity becomes SQL NULL through the loop below, rather than keeping the stored
            // value.
            strSql.Append(" where GUIDCode=@GUIDCode ");
		    // GUIDCode is first in this array and typed Decimal, so the indexes are shifted by one
		    // compared with Insert: 0 is the key and 1 to 3 are the columns.
		    SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@relaProductID", SqlDbType.VarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int)			};

            parameters[0].Value = entity.GUIDCode;
            parameters[1].Value = entity.ProductID;
            parameters[2].Value = entity.RelaProductID;
            parameters[3].Value = entity.OrderIndex;

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			
			try
			{
                // Returns the affected-row count SqlHelper reports. A result of 0 means no row had
                // this GUIDCode, and that case raises no error.
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string strMsg = string.Empty;
				strMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strMsg);
			}
			return iResult;
        }
        #endregion	
	
	
        #region 数据提交
        ///<summary>
        ///修改
        ///</summary>
        public int Update(List<RelaProducts> entityList)
        {
            // As in the list Insert, the count grows by one per executed statement. An entity
            // whose GUIDCode matches no row still adds 1. For example, three entities of which one
            // matches nothing return 3.
            int iResult = 0;

            foreach (RelaProducts entity in entityList)
            {
				#region $ParameterName$
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update  shop_relaProducts set ");
			strSql.Append("productID=@productID,");
			strSql.Append("relaProductID=@relaProductID,");
			strSql.Append("orderIndex=@orderIndex");
			strSql.Append(" where GUIDCode=@GUIDCode ");
				
		SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@relaProductID", SqlDbType.VarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int)			};
			
                    parameters[0].Value = entity.GUIDCode;
                    parameters[1].Value = entity.ProductID;
                    parameters[2].Value = entity.RelaProductID;
                    parameters[3].Value = entity.OrderIndex;

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			#endregion

                try
                {
                    // Each update is sent on its own. A failure stops the loop at that entity, and
                    // updates already sent are not reverted here.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iResult++;
                }
                catch (Exception ex)
                {
                    string strMsg = string.Empty;
                    strMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strMsg);
                }
                
            }

            return iResult;
        }
        #endregion
        #region 数据提交
        ///<summary>
        ///修改
        ///</summary>
		///<param name="p_trans">p_trans</param> 
		public int Update(TransactionManager p_trans,RelaProducts entity)
        {
            // Same statement and parameter layout as the plain Update. Only the transaction
            // differs.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  shop_relaProducts set ");
			strSql.Append("productID=@productID,");
			strSql.Append("relaProductID=@relaProductID,");
			strSql.Append("orderIndex=@orderIndex");
			strSql.Append(" where GUIDCode=@GUIDCode ");
			
		    SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@relaProductID", SqlDbType.VarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int)			};

            parameters[0].Value = entity.GUIDCode;
            parameters[1].Value = entity.ProductID;
            parameters[2].Value = entity.RelaProductID;
            parameters[3].Value = entity.OrderIndex;

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			
            try
            {
                // Runs inside the caller's transaction, so the change is visible to later
                // statements on p_trans before it is committed.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string strMsg = string.Empty;
				strMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strMsg);
			}
			return iResult;
        }
        #endregion	
	
        #region 数据提交
        ///<summary>
        ///修改
        ///</summary>
        ///<param name="p_trans">p_trans</param> 
		public int Update(TransactionManager p_trans,List<RelaProducts> entityList)
        {
            // Per-entity updates on one shared transaction. The returned count is the number of
            // statements sent, not the number of rows changed.
            int iResult = 0;

            foreach (RelaProducts entity in entityList)
            {
				#region $ParameterName$
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update  shop_relaProducts set ");
			strSql.Append("productID=@productID,");
			strSql.Append("relaProductID=@relaProductID,");
			strSql.Append("orderIndex=@orderIndex");
			strSql.Append(" where GUIDCode=@GUIDCode ");
				
		SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@relaProductID", SqlDbType.VarChar),
					new SqlParameter("@orderIndex", SqlDbType.Int)			};
			
                    parameters[0].Value = entity.GUIDCode;
                    parameters[1].Value = entity.ProductID;
                    parameters[2].Value = entity.RelaProductID;
                    parameters[3].Value = entity.OrderIndex;

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			#endregion

                try
                {
                    // A DALException leaves p_trans open. The caller decides whether the updates
                    // sent before the failure are rolled back.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    iResult++;
                }
                catch (Exception ex)
                {
                    string strMsg = string.Empty;
                    strMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strMsg);
                }
                
            }

            return iResult;
        }
        #endregion
        #region 数据提交
        ///<summary>
        ///删除
        ///</summary>
        public int Delete(RelaProducts entity)
        {
            // Removes at most the rows whose GUIDCode equals the entity's key, and returns the
            // count SqlHelper reports.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_relaProducts ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
			
		    // This SqlParameter constructor infers the SqlDbType from the runtime type of
		    // entity.GUIDCode, unlike Update, which fixes Decimal.
		    SqlParameter[] parameters = {					
					new SqlParameter("@GUIDCode", entity.GUIDCode)			};

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			
            // Runs without a transaction, using only the key taken from the entity.
            try
            {
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string strMsg = string.Empty;
				strMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strMsg);
			}
			return iResult;
        }
        #endregion	
	
	
        #region 数据提交
        ///<summary>
        ///删除
        ///</summary>
        public int Delete(string p_strKey)
        {
            // Deletes by a key given as text instead of by an entity.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_relaProducts ");
			strSql.Append(" where GUIDCode= @GUIDCode ");
			
		    // The parameter type is inferred from the string, so the comparison with GUIDCode
		    // depends on the server converting between the two types. A key the server cannot
		    // convert raises an error that surfaces as DALException.
		    SqlParameter[] parameters = {					
					new SqlParameter("@GUIDCode", p_strKey)			};

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			
			try
			{
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string strMsg = string.Empty;
				strMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strMsg);
			}
			return iResult;
        }

        #endregion
		
		
		
        #region 数据提交
        ///<summary>
        ///删除
        ///</summary>
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
        {
            // Deletes every row matching a caller-written condition and returns the count
            // SqlHelper reports.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_relaProducts ");
            // p_strWhere is appended verbatim after where, with no check for empty text, so
            // callers must always pass a condition. Any @ names it uses must match the parameters
            // given: for example "productID=@pid" needs a SqlParameter named @pid. Clear is the
            // method that builds a statement without a where clause.
            strSql.Append(" where " + p_strWhere);

            // The params array is null only when a caller passes null explicitly. It is then
            // handed to SqlHelper unchanged.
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
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string strMsg = string.Empty;
				strMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strMsg);
			}
			return iResult;
        }

        #endregion
        #region 数据提交
        ///<summary>
        ///删除
        ///</summary>
        ///<param name="p_trans">p_trans</param> 
		public int Delete(TransactionManager p_trans,RelaProducts entity)
        {
            // Transactional twin of Delete(entity), with the same inferred key parameter.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_relaProducts ");
            strSql.Append(" where GUIDCode= @GUIDCode ");
			
		    SqlParameter[] parameters = {					
					new SqlParameter("@GUIDCode", entity.GUIDCode)			};

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			
			try
			{
                // The delete is part of p_trans and can still be undone by rolling that
                // transaction back.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string strMsg = string.Empty;
				strMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strMsg);
			}
			return iResult;
        }
	
        #endregion
	
	
        #region 数据提交
        ///<summary>
        ///删除
        ///</summary>
        ///<param name="p_trans">p_trans</param> 
		public int Delete(TransactionManager p_trans,string p_strKey)
        {
            // Transactional twin of the delete by text key.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_relaProducts ");
			strSql.Append(" where GUIDCode= @GUIDCode ");
			
		    SqlParameter[] parameters = {					
					new SqlParameter("@GUIDCode", p_strKey)			};

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			
			try
			{
                // Runs on p_trans.Trans, so deleting inside the transaction lets the caller roll
                // it back together with other statements there.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string strMsg = string.Empty;
				strMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strMsg);
			}
			return iResult;
        }

        #endregion
		
		
		
        #region 数据提交
        ///<summary>
        ///删除
        ///</summary>
        ///<param name="p_trans">p_trans</param> 
        public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
            // Transactional twin of the delete by condition. p_strWhere must again be a non-empty
            // condition.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_relaProducts ");
            strSql.Append(" where " + p_strWhere);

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
                // The caller's parameters go straight through, after their null values have been
                // swapped for DBNull.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch (Exception ex)
			{
				string strMsg = string.Empty;
				strMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strMsg);
			}
			return iResult;
        }

        #endregion
        #region 数据提交
        ///<summary>
        ///删除
        ///</summary>
        public int Delete(List<RelaProducts> entityList)
        {
            // Returns the number of delete statements sent, one per entity. Entities whose key
            // matches nothing still count.
            int iResult = 0;


            // Each entity is deleted by its own statement. A DALException on one leaves earlier
            // deletes in effect.
            foreach (RelaProducts entity in entityList)
            {
				#region $ParameterName$
				StringBuilder strSql = new StringBuilder();
				strSql.Append("delete  shop_relaProducts ");
				strSql.Append(" where GUIDCode= @GUIDCode ");
				
					SqlParameter[] parameters = {					
					new SqlParameter("@GUIDCode", entity.GUIDCode)			};

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                #endregion

                try
                {
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    iResult++;
                }
                catch (Exception ex)
                {
                    string strMsg = string.Empty;
                    strMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strMsg);
                }
                
            }

            return iResult;

        }
        #endregion	
	
	
        #region 数据提交
        ///<summary>
        ///删除
        ///</summary>
        ///<param name="p_trans">p_trans</param> 
		public int Delete(TransactionManager p_trans,List<RelaProducts> entityList)
        {
            int iResult = 0;


            // Same per-entity loop as the plain list Delete, but every statement runs on the one
            // transaction p_trans.
            foreach (RelaProducts entity in entityList)
            {
				#region $ParameterName$
				StringBuilder strSql = new StringBuilder();
				strSql.Append("delete  shop_relaProducts ");
				strSql.Append(" where GUIDCode= @GUIDCode ");
				
					SqlParameter[] parameters = {					
					new SqlParameter("@GUIDCode", entity.GUIDCode)			};

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }

                #endregion

                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    // Counted only after the delete returns without error.
                    iResult++;
                }
                catch (Exception ex)
                {
                    string strMsg = string.Empty;
                    strMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strMsg);
                }
                
            }

            return iResult;

        }
        #endregion	
	
	
        #region 数据提交
        ///<summary>
        ///清除产品相关表
        ///</summary>
        public int Clear()
        {
            // Deletes every row of shop_relaProducts in one statement with no filter. Returns the
            // number of rows removed, which is 0 on an empty table.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_relaProducts ");


            try
            {
                // The cast gives null a type, so overload resolution binds to the SqlParameter[]
                // parameter.
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), (SqlParameter[])null);
            }
            catch (Exception ex)
            {
                string strMsg = string.Empty;
                strMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMsg);
            }
            return iResult;
        }
        #endregion
        #region 数据提交
        ///<summary>
        ///清除产品相关表
        ///</summary>
        ///<param name="p_trans">p_trans</param> 
        public int Clear(TransactionManager p_trans)
        {
            // Clears the table inside p_trans, so a rollback by the owner restores every row.
            int iResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_relaProducts ");

            try
            {
                // Same cast as in Clear, here with the transaction overload.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), (SqlParameter[])null);
            }
            catch (Exception ex)
            {
                string strMsg = string.Empty;
                strMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMsg);
            }
            return iResult;
        }
        #endregion	
	

        #region 基础方法

        #region 基础方法 - 从SqlDataReader中转化到Model中
        ///<summary>
        ///从SqlDataReader中转化到Model中
        ///</summary>
        public void FillEntity(RelaProducts entity, SqlDataReader rd)
        {
            // Advances the reader itself without checking what Read returns, so a row must be
            // known to exist first, as Find ensures with HasRows. Only this first row is mapped,
            // and any further rows are left unread.
            rd.Read();
			// Null tests look columns up by name, but the getters use ordinals 0 to 3. The select
			// lists in this class must therefore keep the order GUIDCode, productID,
			// relaProductID, orderIndex. Reordering them would read the wrong column or throw
			// InvalidCastException.
			entity.GUIDCode = (rd["GUIDCode"] == DBNull.Value ? new Decimal(0) : rd.GetDecimal(0));
			// A NULL ID becomes an empty string and other IDs are trimmed, so a stored "A01  "
			// comes back as "A01". After mapping, NULL and empty text look alike, just as a NULL
			// GUIDCode or orderIndex becomes 0.
			entity.ProductID = (rd["productID"] == DBNull.Value ? "" : rd.GetString(1).Trim());
			entity.RelaProductID = (rd["relaProductID"] == DBNull.Value ? "" : rd.GetString(2).Trim());
			entity.OrderIndex = (rd["orderIndex"] == DBNull.Value ? 0 : rd.GetInt32(3));

        }
        #endregion
	
        #region 基础方法 - 从SqlDataReader中转化到Model中
        ///<summary>
        ///从SqlDataReader中转化到Model中
        ///</summary>
        public void FillEntity(List<RelaProducts> entityList, SqlDataReader rd)
        {
            // Reads until the reader is exhausted, creating a new RelaProducts per row and
            // appending it. The list is not cleared first, so anything already in it stays ahead
            // of the new rows.
            while (rd.Read())
            {
			RelaProducts entity = new RelaProducts();
				// Uses the same ordinal mapping and NULL defaults as the single-entity FillEntity.
				entity.GUIDCode = (rd["GUIDCode"] == DBNull.Value ? new Decimal(0) : rd.GetDecimal(0));
				entity.ProductID = (rd["productID"] == DBNull.Value ? "" : rd.GetString(1).Trim());
				entity.RelaProductID = (rd["relaProductID"] == DBNull.Value ? "" : rd.GetString(2).Trim());
				entity.OrderIndex = (rd["orderIndex"] == DBNull.Value ? 0 : rd.GetInt32(3));

                entityList.Add(entity);
            }
        }
        #endregion
		
        #region 基础方法 - 指定输入条件获取一个实体
        ///<summary>
        ///指定输入条件获取一个实体
        ///</summary>
        public void Find(RelaProducts entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Fills the entity object the caller passed in instead of returning a new one.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,productID,relaProductID,orderIndex");
            strSql.Append(" from shop_relaProducts");


            // An empty p_strWhere selects the whole table. With no order by, FillEntity then takes
            // whichever row the server returns first.
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }

            // The caller's SqlParameter objects are changed in place: a null Value is left as
            // DBNull.Value after the call.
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
                // HasRows is checked before FillEntity because FillEntity reads one row without
                // testing the result of Read.
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                if (rd == null || rd.HasRows == false)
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
                entity = null;
                string strMsg = string.Empty;
                strMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMsg);
            }
            finally
            {
                // The reader is closed whether mapping succeeded or threw, including after the
                // DALException is raised.
                if (rd != null)
                {
                    rd.Close();
                }
            }
                        
        }
        #endregion
	
        #region 基础方法 - 指定输入条件获取一组实体
        ///<summary>
        ///指定输入条件获取一组实体
        ///</summary>
        public void Find(List<RelaProducts> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Appends matching rows to the caller's list.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
			strSql.Append("select GUIDCode,productID,relaProductID,orderIndex");
			strSql.Append(" from shop_relaProducts");

            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            // p_strOrderBy is appended verbatim. For example, "orderIndex asc" with where
            // "productID=@p" yields "... from shop_relaProducts where productID=@p order by
            // orderIndex asc".
            if (p_strOrderBy != "")
            {
                strSql.Append(" order by "+p_strOrderBy);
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
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                if (rd == null || rd.HasRows == false)
                {
                    entityList = null;
                }
                else
                {
                    // Rows arrive in the order given by p_strOrderBy and are appended to
                    // entityList in that order.
                    FillEntity(entityList, rd);
                }
            }
            catch (Exception ex)
            {
                string strMsg = string.Empty;
                strMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strMsg);
            }
            finally
            {
                if (rd != null)
                {
                    rd.Close();
                }
            }
                        
        }
        #endregion
		
        #region 基础方法 - 指定输入条件获取一个实体
        ///<summary>
        ///指定输入条件获取一个实体
        ///</summary>
		///<param name="p_trans">p_trans</param> 
        public void Find(TransactionManager p_trans,RelaProducts entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Transactional twin of the single-entity Find.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,productID,relaProductID,orderIndex");
            strSql.Append(" from shop_relaProducts");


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
                // Reading through p_trans.Trans means rows inserted or changed earlier in the same
                // uncommitted transaction are seen here.
                rd = SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text, strSql.ToString(), parameters);
                if (rd == null || rd.HasRows == false)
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
                string strMsg = string.Empty;
                strMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMsg);
            }
            finally
            {
                // Closing matters here as well: without MARS, the transaction's connection accepts
                // no other command while this reader is open.
                if (rd != null)
                {
                    rd.Close();
                }
            }
                        
        }
        #endregion
	
        #region 基础方法 - 指定输入条件获取一组实体
        ///<summary>
        ///指定输入条件获取一组实体
        ///</summary>
		///<param name="p_trans">p_trans</param> 
        public void Find(TransactionManager p_trans,List<RelaProducts> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Transactional twin of the list Find, with the same where and order by handling.
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
			strSql.Append("select GUIDCode,productID,relaProductID,orderIndex");
			strSql.Append(" from shop_relaProducts");

            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            if (p_strOrderBy != "")
            {
                strSql.Append(" order by "+p_strOrderBy);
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
                // Sees the transaction's own uncommitted changes, like the single-entity
                // transactional Find.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text,strSql.ToString(), parameters);
                if (rd == null || rd.HasRows == false)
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
                string strMsg = string.Empty;
                strMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();

                throw new DALException(strMsg);
            }
            finally
            {
                // Closing the reader frees p_trans's connection for the caller's next command.
                if (rd != null)
                {
                    rd.Close();
                }
            }
                        
        }
        #endregion

        #region 基础方法 - 绑定Grid的方法-返回DataTable
        ///<summary>
        ///按指定条件获得DataTable并排序
        ///</summary>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Builds the query by plain string concatenation and, unlike Find, skips each clause
            // when given null as well as empty text.
            string strSql = string.Empty;
            strSql = "select GUIDCode,productID,relaProductID,orderIndex";
            strSql += " from shop_relaProducts";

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
                // SqlHelper loads the rows into the caller's p_dt in place. Nothing is returned.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (Exception ex)
            {
                string strMsg = string.Empty;
                strMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMsg);
            }
        }
        #endregion

       
        #region 基础方法 - 分页方法 - 绑定Grid的方法-返回DataTable
        ///<summary>
        ///通过SQL分页获得的DataTable
        ///</summary>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // Passes every argument to SqlHelper.FillPageDataTable, which receives the table name,
            // field list and key column. This overload builds no SQL of its own.
            try
            {
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (Exception ex)
            {
                // p_iTotalRows is set to 0 before the rethrow. The message carries no SQL text
                // because this method builds no statement.
                p_iTotalRows = 0;
                string strMsg = string.Empty;
                strMsg = "异常信息：" + ex.Message;
                throw new DALException(strMsg);
            }
        }

        ///<summary>
        ///查询数据,带分页 表:shop_relaProducts  
        ///</summary>
        ///<param name="p_strWhere">查询条件</param>
        ///<param name="p_iCurPage">当前页码</param>
        ///<returns>DataTable</returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            // Pages over shop_relaProducts with a fixed column list and returns a new DataTable
            // for the requested page.
            string strSql = string.Empty;
            string strCountSql = string.Empty;
            int iStartNum = 0;
            DataTable dt = new DataTable();

            // Row offset of the page's first row. Page 3 with 20 rows per page gives (3 - 1) * 20
            // = 40, so rows 41 to 60 are requested, and page 1 gives 0.
            iStartNum = (p_iCurPage - 1) * p_iPageSize;
            strSql = "select GUIDCode,productID,relaProductID,orderIndex";
            strSql += " from shop_relaProducts";

            // The count query shares the where clause but never the order by, which a count does
            // not need.
            strCountSql = "select count(1) ";
            strCountSql += " from shop_relaProducts ";

            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql = strSql + " where " + p_strWhere;
                strCountSql = strCountSql + " where " + p_strWhere;
            }

            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql = strSql + " order by " + p_strOrder;
            }

            // No parameters are sent, so p_strWhere and p_strOrder must be complete SQL text with
            // no @ placeholders.
            SqlParameter[] parameters = null;

            try
            {
                
                // SqlHelper receives the full select together with the offset and page size and
                // returns the page as a DataTable.
                dt = SqlHelper.FillPageDataTable(strSql, iStartNum, p_iPageSize, parameters);
            }
            catch (Exception ex)
            {
                dt = null;
                string strMsg = string.Empty;
                strMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMsg);
            }

            // The count runs after the page is fetched and outside the try, so an error here
            // surfaces as whatever SqlHelper throws rather than as DALException. count(1) returns
            // an int, and ?? 0 handles a null result before the cast.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strCountSql)??0);

            return dt;
        }
        #endregion

      
		#region 基础方法 - 通过SQL语句获得DataTable
        ///<summary>
		///通过SQL语句获得DataTable
        ///</summary>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // Returns a new table on every call. p_strSql runs as given, so it may read any table
            // or columns, not only shop_relaProducts.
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
			}
			catch (Exception ex)
			{
				string strMsg = string.Empty;
				// The message repeats the caller's SQL, since this method adds nothing to it.
				strMsg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
				throw new DALException(strMsg);
			}
			return dt;
        }
		#endregion

		
		#region 基础方法 - 通过SQL语句获得DataTable
        ///<summary>
		///通过SQL语句获得DataTable
        ///</summary>
		///<param name="p_trans">p_trans</param> 
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            // Transactional twin of FillDataTable, so the query sees p_trans's uncommitted
            // changes.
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
				// CommandType.Text is passed explicitly, so p_strSql is treated as SQL text.
				SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text,p_strSql, dt, parameters);
			}
			catch (Exception ex)
			{
				string strMsg = string.Empty;
				strMsg = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
				throw new DALException(strMsg);
			}
			return dt;
        }
		#endregion

		
        #region 基础方法 - 执行Command命令
        ///<summary>
        ///执行Command命令
        ///</summary>
        public int ExecuteNonQuery(string cmdText, params  SqlParameter[] parameters)
        {
            // Runs any caller-written statement. Besides the DBNull swap, it only wraps errors.
            int iResult = 0;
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
                // The result is whatever count SqlHelper reports for the statement. For statements
                // other than insert, update or delete, SQL Server reports -1.
                iResult = SqlHelper.ExecuteNonQuery(cmdText, parameters);
			}
			catch (Exception ex)
			{
				string strMsg = string.Empty;
				strMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
				throw new DALException(strMsg);
			}
			return iResult;
        }
        #endregion

		
        #region 基础方法 - 执行Command命令
        ///<summary>
        ///执行Command命令
        ///</summary>
        ///<param name="cmdText">cmdText</param> 
		///<param name="p_trans">p_trans</param> 
        public int ExecuteNonQuery(TransactionManager p_trans,string cmdText, params  SqlParameter[] parameters)
        {
            // Runs caller-written SQL on p_trans, so the statement commits or rolls back with the
            // rest of that transaction.
            int iResult = 0;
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
                // The transaction comes first in this SqlHelper overload, followed by
                // CommandType.Text.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text, cmdText, parameters);
			}
			catch (Exception ex)
			{
				string strMsg = string.Empty;
				strMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
				throw new DALException(strMsg);
			}
			return iResult;
        }
        #endregion

        #region 基础方法 - 执行Scalar命令
        ///<summary>
        ///执行Scalar命令
        ///</summary>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // Returns SqlHelper's result unconverted as object, so callers cast it themselves and
            // must allow for null or DBNull.
            object iResult = null;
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
                // No transaction is involved here, so uncommitted work on another connection is
                // not seen unless the isolation level allows it.
                iResult = SqlHelper.ExecuteScalar(cmdText, parameters);
			}
			catch (Exception ex)
			{
				string strMsg = string.Empty;
				strMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
				throw new DALException(strMsg);
			}
			return iResult;
        }
        #endregion

		
        #region 基础方法 - 执行Scalar命令
        ///<summary>
        ///执行Scalar命令
        ///</summary>
        ///<param name="cmdText">cmdText</param> 
		///<param name="p_trans">p_trans</param> 
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Scalar query run inside p_trans. Its result includes the transaction's own pending
            // changes.
            object iResult = null;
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
                // Returns the raw object, as the plain ExecuteScalar does.
                iResult = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
			}
			catch (Exception ex)
			{
				string strMsg = string.Empty;
				strMsg = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
				throw new DALException(strMsg);
			}
			return iResult;
        }
        #endregion

        #region 基础方法 - 验证某个记录是否存在
        ///<summary>
        ///验证某个记录是否存在
        ///</summary>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            bool result = false;
            int cmdresult = 0;
            StringBuilder strSql = new StringBuilder();
            // count(1) without group by always yields exactly one int row, even when nothing
            // matches, so the cast below always gets a value. An empty strWhere counts the whole
            // table.
            strSql.Append("select count(1) from shop_relaProducts");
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
                cmdresult = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
                // Any positive count means the record exists. For example, 3 matching rows give
                // true and 0 gives false.
                if (cmdresult > 0)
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
                string strMsg = string.Empty;
                strMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMsg);
            }
            return result;
        }
        #endregion

	
        #region 基础方法 - 验证某个记录是否存在
        ///<summary>
        ///验证某个记录是否存在
        ///</summary>
		///<param name="p_trans">p_trans</param> 
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            bool result = false;
            int cmdresult = 0;
            StringBuilder strSql = new StringBuilder();
            // TABLOCKX takes an exclusive lock on the whole table. Inside a transaction, SQL
            // Server holds it until that transaction ends, so other sessions needing locks on
            // shop_relaProducts wait. A check followed by an insert on the same p_trans therefore
            // cannot be interleaved with another session's writes.
            strSql.Append("select count(1) from shop_relaProducts WITH (TABLOCKX)");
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
                // The count runs on p_trans, so rows inserted earlier in the same transaction
                // already count toward the result.
                cmdresult = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (cmdresult > 0)
                {
                    // Same rule as the plain IsExist: a count above zero is true.
                    result = true;
                }
                else
                {
                    result = false;
                }

            }
            catch (Exception ex)
            {
                string strMsg = string.Empty;
                strMsg = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strMsg);
            }
            return result;
        }
        #endregion


        #endregion
    }
}
