/*
 * Maps rows of shop_productSize to Shop.Model.ProductSize objects and back. It builds SQL text for
 * insert, update, delete, select, paging, existence checks and caller-supplied statements, and
 * hands each execution to SqlHelper. Most operations come in pairs: one runs on its own, and the
 * other takes a TransactionManager whose Trans is passed through so the statement joins that
 * transaction. Methods that bind SqlParameters first turn null values into DBNull. Failures are
 * rethrown as DALException with the error text and, where one was built here, the SQL. Reads
 * select GUIDCode, sizeName, valueName, sizeValue, orderIndex in that order, and both FillEntity
 * methods read those positions by ordinal, so the select strings and FillEntity must change
 * together.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;
using Common.Utility;
using Shop.Model;
namespace Shop.DAL
{
	/// <summary>
	/// 数据访问类:[shop_productSize]
	/// </summary>
	public class ProductSizeDAL:Shop.IDAL.IProductSize
	{

		#region IProductSize 成员
		
		#region 添加
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Insert(Shop.Model.ProductSize entity)
		{
			// Holds the count SqlHelper.ExecuteNonQuery reports for the single statement; a failed
			// execution throws instead of returning, so the 0 here is only returned if SqlHelper
			// itself reports 0.
			int iResult=0;
			StringBuilder strSql=new StringBuilder();
			// GUIDCode is not in the column list, so this statement never writes the key, and
			// entity.GUIDCode is not refreshed with any value the table gives the new row.
			strSql.Append("insert into shop_productSize(");
			strSql.Append("sizeName,valueName,sizeValue,orderIndex");		
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@sizeName,@valueName,@sizeValue,@orderIndex)");
			// Types are fixed here and values filled in next by array index, so the element order
			// must stay sizeName, valueName, sizeValue, orderIndex to line up with the
			// assignments; SqlClient itself binds the values to the statement by their @names.
			SqlParameter[] parameters = {
					new SqlParameter("@sizeName",SqlDbType.NVarChar),
                    new SqlParameter("@valueName",SqlDbType.NVarChar),
					new SqlParameter("@sizeValue",SqlDbType.NVarChar),
					new SqlParameter("@orderIndex",SqlDbType.Int)
					};
            // entity is dereferenced here, before the try, so a null entity raises
            // NullReferenceException directly instead of a DALException.
            parameters[0].Value = entity.SizeName;
			parameters[1].Value = entity.ValueName;
			parameters[2].Value = entity.SizeValue;
			parameters[3].Value = entity.OrderIndex;
            // SqlClient treats a parameter whose Value is null as not supplied and the command
            // fails, while DBNull.Value sends SQL NULL; a null SizeName is therefore stored as
            // NULL.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			try
			{
				iResult=SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
			}
			catch(System.Exception e)
			{
				// Only the message string reaches DALException; the caught exception object is not
				// passed along, so its type and stack trace stop here, and the text combines the
				// database error with the full SQL statement.
				string strExceptionMsg=String.Empty;
				strExceptionMsg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(strExceptionMsg);
			}
			return iResult;
		}
		/// <summary>
		/// 增加一个列表
		/// </summary>
		public int Insert(List<Shop.Model.ProductSize> entityList)
		{
		    // Counts statements that completed, not rows the database reports: three entities that
		    // all run give 3. An empty list returns 0, and a null list throws
		    // NullReferenceException from the foreach outside any try.
		    int iResult = 0;
		    foreach (Shop.Model.ProductSize entity in entityList)
            {
                // The statement text and a new parameter array are built for every entity, so no
                // SqlParameter object is reused between executions.
                StringBuilder strSql=new StringBuilder();
			    strSql.Append("insert into shop_productSize(");
			    strSql.Append("sizeName,valueName,sizeValue,orderIndex");		
			    strSql.Append(")");
			    strSql.Append(" values (");
			    strSql.Append("@sizeName,@valueName,@sizeValue,@orderIndex)");
			    SqlParameter[] parameters = {
					    new SqlParameter("@sizeName",SqlDbType.NVarChar),
                        new SqlParameter("@valueName",SqlDbType.NVarChar),
					    new SqlParameter("@sizeValue",SqlDbType.NVarChar),
					    new SqlParameter("@orderIndex",SqlDbType.Int)
					    };
			    parameters[0].Value = entity.SizeName;
			    parameters[1].Value = entity.ValueName;
			    parameters[2].Value = entity.SizeValue;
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
				    // The count returned by the call is discarded; each call that does not throw
				    // adds one.
				    SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
                    iResult++;
			    }
			    catch(System.Exception e)
			    {
				    string strExceptionMsg=String.Empty;
				    strExceptionMsg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
				    // Throwing stops the loop. Entities before the failing one have already been
				    // executed and this method does not undo them, and entities after it are never
				    // sent.
				    throw new DALException(strExceptionMsg);
			    }
            }
			return iResult;
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Insert(TransactionManager p_trans,Shop.Model.ProductSize entity)
		{
			// Same statement and parameter handling as the standalone Insert; only the execution
			// call differs.
			int iResult=0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into shop_productSize(");
			strSql.Append("sizeName,valueName,sizeValue,orderIndex");		
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@sizeName,@valueName,@sizeValue,@orderIndex)");
			SqlParameter[] parameters = {
					new SqlParameter("@sizeName",SqlDbType.NVarChar),
                    new SqlParameter("@valueName",SqlDbType.NVarChar),
					new SqlParameter("@sizeValue",SqlDbType.NVarChar),
					new SqlParameter("@orderIndex",SqlDbType.Int)
					};
			parameters[0].Value = entity.SizeName;
			parameters[1].Value = entity.ValueName;
			parameters[2].Value = entity.SizeValue;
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
				// p_trans.Trans is read inside the try, so a null p_trans surfaces as a
				// DALException. The statement runs in the caller's transaction, and this method
				// neither commits nor rolls back.
				iResult=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
			}
			catch(System.Exception e)
			{
				string strExceptionMsg=String.Empty;
				strExceptionMsg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(strExceptionMsg);
			}
			return iResult;
		}
		/// <summary>
		/// 增加一个列表
		/// </summary>
		public int Insert(TransactionManager p_trans,List<Shop.Model.ProductSize> entityList)
		{
		    // Every entity runs on the same p_trans. If one fails and the caller rolls that
		    // transaction back, the inserts of the earlier entities are rolled back with it.
		    int iResult = 0;
		    foreach (Shop.Model.ProductSize entity in entityList)
            {
                StringBuilder strSql=new StringBuilder();
			    strSql.Append("insert into shop_productSize(");
			    strSql.Append("sizeName,valueName,sizeValue,orderIndex");		
			    strSql.Append(")");
			    strSql.Append(" values (");
			    strSql.Append("@sizeName,@valueName,@sizeValue,@orderIndex)");
			    SqlParameter[] parameters = {
					    new SqlParameter("@sizeName",SqlDbType.NVarChar),
                        new SqlParameter("@valueName",SqlDbType.NVarChar),
					    new SqlParameter("@sizeValue",SqlDbType.NVarChar),
					    new SqlParameter("@orderIndex",SqlDbType.Int)
					    };
			    parameters[0].Value = entity.SizeName;
			    parameters[1].Value = entity.ValueName;
			    parameters[2].Value = entity.SizeValue;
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
				    // The returned row count is dropped; the result counts calls that completed,
				    // as in the standalone list overload.
				    SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
                    iResult++;
			    }
			    catch(System.Exception e)
			    {
				    string strExceptionMsg=String.Empty;
				    strExceptionMsg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
				    throw new DALException(strExceptionMsg);
			    }
            }
			return iResult;
		}
		#endregion
		
		#region 更新
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Shop.Model.ProductSize entity)
		{
			// Returns the count SqlHelper reports for the single update; a GUIDCode matching no
			// row is not an error at this level.
			int iResult=0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update  shop_productSize set ");
			strSql.Append("sizeName=@sizeName,");
			strSql.Append("valueName=@valueName,");
			strSql.Append("sizeValue=@sizeValue,");
			strSql.Append("orderIndex=@orderIndex");
			// The row is chosen by GUIDCode alone. All four other columns are overwritten with the
			// entity's values, and null values become SQL NULL rather than being skipped.
			strSql.Append(" where GUIDCode=@GUIDCode ");
			// @GUIDCode is declared Decimal, the same type both FillEntity methods read from
			// column 0 with GetDecimal.
			SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode",SqlDbType.Decimal),
					new SqlParameter("@sizeName",SqlDbType.NVarChar),
                    new SqlParameter("@valueName",SqlDbType.NVarChar),
					new SqlParameter("@sizeValue",SqlDbType.NVarChar),
					new SqlParameter("@orderIndex",SqlDbType.Int)
					};
            // The key comes first in this array, so the indexes here are shifted by one compared
            // with Insert; adding a column means updating both the array and these assignments.
            parameters[0].Value = entity.GUIDCode;
			parameters[1].Value = entity.SizeName;
			parameters[2].Value = entity.ValueName;
			parameters[3].Value = entity.SizeValue;
			parameters[4].Value = entity.OrderIndex;
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			try
			{
				iResult=SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
			}
			catch(System.Exception e)
			{
				string strExceptionMsg=String.Empty;
				strExceptionMsg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(strExceptionMsg);
			}
			return iResult;
		}
		/// <summary>
		/// 更新一个列表
		/// </summary>
		public int Update(List<Shop.Model.ProductSize> entityList)
		{
		    // Counts completed calls, not rows changed: a list of two entities where one GUIDCode
		    // matches nothing still returns 2.
		    int iResult = 0;
		    foreach (Shop.Model.ProductSize entity in entityList)
            {
                StringBuilder strSql=new StringBuilder();
			    strSql.Append("update  shop_productSize set ");
			    strSql.Append("sizeName=@sizeName,");
			    strSql.Append("valueName=@valueName,");
			    strSql.Append("sizeValue=@sizeValue,");
			    strSql.Append("orderIndex=@orderIndex");
			    strSql.Append(" where GUIDCode=@GUIDCode ");
			    SqlParameter[] parameters = {
					    new SqlParameter("@GUIDCode",SqlDbType.Decimal),
					    new SqlParameter("@sizeName",SqlDbType.NVarChar),
                        new SqlParameter("@valueName",SqlDbType.NVarChar),
					    new SqlParameter("@sizeValue",SqlDbType.NVarChar),
					    new SqlParameter("@orderIndex",SqlDbType.Int)
					    };
			    parameters[0].Value = entity.GUIDCode;
			    parameters[1].Value = entity.SizeName;
			    parameters[2].Value = entity.ValueName;
			    parameters[3].Value = entity.SizeValue;
			    parameters[4].Value = entity.OrderIndex;
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
			    try
			    {
				    SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
                    // Incremented even when the update touched no row, because the count from
                    // SqlHelper is ignored.
                    iResult++;
			    }
			    catch(System.Exception e)
			    {
				    string strExceptionMsg=String.Empty;
				    strExceptionMsg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
				    // A failure ends the loop with earlier updates already executed; without a
				    // transaction this method cannot undo them.
				    throw new DALException(strExceptionMsg);
			    }
            }
			return iResult;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(TransactionManager p_trans,Shop.Model.ProductSize entity)
		{
			// Same update as the standalone overload, run on p_trans.Trans so it can be rolled
			// back together with the caller's other work.
			int iResult=0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update  shop_productSize set ");
			strSql.Append("sizeName=@sizeName,");
			strSql.Append("valueName=@valueName,");
			strSql.Append("sizeValue=@sizeValue,");
			strSql.Append("orderIndex=@orderIndex");
			strSql.Append(" where GUIDCode=@GUIDCode ");
			SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode",SqlDbType.Decimal),
					new SqlParameter("@sizeName",SqlDbType.NVarChar),
                    new SqlParameter("@valueName",SqlDbType.NVarChar),
					new SqlParameter("@sizeValue",SqlDbType.NVarChar),
					new SqlParameter("@orderIndex",SqlDbType.Int)
					};
            parameters[0].Value = entity.GUIDCode;
			parameters[1].Value = entity.SizeName;
			parameters[2].Value = entity.ValueName;
			parameters[3].Value = entity.SizeValue;
			parameters[4].Value = entity.OrderIndex;
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			try
			{
				iResult=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
			}
			catch(System.Exception e)
			{
				string strExceptionMsg=String.Empty;
				strExceptionMsg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(strExceptionMsg);
			}
			return iResult;
		}
		/// <summary>
		/// 更新一个列表
		/// </summary>
		public int Update(TransactionManager p_trans,List<Shop.Model.ProductSize> entityList)
		{
		    // All updates in the list share p_trans, so a caller rolling back after a DALException
		    // also reverts the entities updated before the failure.
		    int iResult = 0;
		    foreach (Shop.Model.ProductSize entity in entityList)
            {
                StringBuilder strSql=new StringBuilder();
			    strSql.Append("update  shop_productSize set ");
			    strSql.Append("sizeName=@sizeName,");
			    strSql.Append("valueName=@valueName,");
			    strSql.Append("sizeValue=@sizeValue,");
			    strSql.Append("orderIndex=@orderIndex");
			    strSql.Append(" where GUIDCode=@GUIDCode ");
			    SqlParameter[] parameters = {
					    new SqlParameter("@GUIDCode",SqlDbType.Decimal),
					    new SqlParameter("@sizeName",SqlDbType.NVarChar),
                        new SqlParameter("@valueName",SqlDbType.NVarChar),
					    new SqlParameter("@sizeValue",SqlDbType.NVarChar),
					    new SqlParameter("@orderIndex",SqlDbType.Int)
					    };
			    parameters[0].Value = entity.GUIDCode;
			    parameters[1].Value = entity.SizeName;
			    parameters[2].Value = entity.ValueName;
			    parameters[3].Value = entity.SizeValue;
			    parameters[4].Value = entity.OrderIndex;
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
			    try
			    {
				    SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
                    iResult++;
			    }
			    catch(System.Exception e)
			    {
				    string strExceptionMsg=String.Empty;
				    strExceptionMsg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
				    throw new DALException(strExceptionMsg);
			    }
            }
			return iResult;
		}
		#endregion
        
		#region 删除

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(Shop.Model.ProductSize entity)
		{
			int iResult=0;
			StringBuilder strSql=new StringBuilder();
			// T-SQL accepts delete without FROM, so this removes the rows of shop_productSize
			// whose GUIDCode equals the parameter.
			strSql.Append("delete  shop_productSize ");
			strSql.Append(" where GUIDCode= @GUIDCode ");
			// This constructor infers the SQL type from the value's .NET type, so the key is sent
			// with the type of entity.GUIDCode, while Delete(string) sends the key as NVarChar.
			SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode",entity.GUIDCode )};
            // The loop only matters when the key value is null; it is then sent as SQL NULL, and
            // "GUIDCode = NULL" matches no row under the default ANSI_NULLS setting.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			try
			{
				iResult=SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
			}
			catch(System.Exception e)
			{
				string strExceptionMsg=String.Empty;
				strExceptionMsg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(strExceptionMsg);
			}
			return iResult;
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(string p_strKey)
		{
			int iResult=0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_productSize ");
			strSql.Append(" where GUIDCode= @GUIDCode ");
			// p_strKey is bound as a string. SQL Server converts it when comparing with the
			// GUIDCode column, and text that cannot convert makes the statement fail, which
			// arrives as DALException.
			SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode",p_strKey)};
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			try
			{
				iResult=SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
			}
			catch(System.Exception e)
			{
				string strExceptionMsg=String.Empty;
				strExceptionMsg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(strExceptionMsg);
			}
			return iResult;
		}
		/// <summary>
		/// 删除一条或多条数据
		/// </summary>
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
		{
			// Can remove many rows in one statement; the result is the single count SqlHelper
			// reports, not a per-row tally.
			int iResult=0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_productSize ");
			// p_strWhere is appended verbatim after " where ", so it must be a non-empty
			// condition, and every @name it uses needs an entry in parameters. An empty condition
			// leaves a bare "where" and the statement fails.
			strSql.Append(" where " + p_strWhere);
            // A params array can still be null when a caller passes null explicitly, hence the
            // check. Null values are replaced on the caller's own SqlParameter objects, which stay
            // changed afterwards.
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
				iResult=SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
			}
			catch(System.Exception e)
			{
				string strExceptionMsg=String.Empty;
				strExceptionMsg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(strExceptionMsg);
			}
			return iResult;
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(TransactionManager p_trans,Shop.Model.ProductSize entity)
		{
			int iResult=0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_productSize ");
			strSql.Append(" where GUIDCode= @GUIDCode ");
			SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode",entity.GUIDCode )};
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			try
			{
				iResult=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
			}
			catch(System.Exception e)
			{
				string strExceptionMsg=String.Empty;
				strExceptionMsg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(strExceptionMsg);
			}
			return iResult;
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(TransactionManager p_trans,string p_strKey)
		{
			int iResult=0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_productSize ");
			strSql.Append(" where GUIDCode= @GUIDCode ");
			SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode",p_strKey)};
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			try
			{
				iResult=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
			}
			catch(System.Exception e)
			{
				string strExceptionMsg=String.Empty;
				strExceptionMsg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(strExceptionMsg);
			}
			return iResult;
		}
		/// <summary>
		/// 删除一条或多条数据
		/// </summary>
        public int Delete(TransactionManager p_trans,string p_strWhere, params SqlParameter[] parameters)
		{
			// Same free-form delete as above, run on p_trans.Trans so the caller decides whether
			// the removed rows stay removed.
			int iResult=0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_productSize ");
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
				iResult=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
			}
			catch(System.Exception e)
			{
				string strExceptionMsg=String.Empty;
				strExceptionMsg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(strExceptionMsg);
			}
			return iResult;
		}
		/// <summary>
		/// 删除一个列表
		/// </summary>
		public int Delete(List<Shop.Model.ProductSize> entityList)
		{
            // Counts completed calls, so a list whose GUIDCodes are already gone still returns its
            // full length.
            int iResult = 0;
		    foreach (Shop.Model.ProductSize entity in entityList)
		    {
			    StringBuilder strSql=new StringBuilder();
			    strSql.Append("delete  shop_productSize ");
			    strSql.Append(" where GUIDCode= @GUIDCode ");
			    SqlParameter[] parameters = {
					    new SqlParameter("@GUIDCode",entity.GUIDCode )};
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
			    try
			    {
				    SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
				    iResult++;
			    }
			    catch(System.Exception e)
			    {
				    // As with the list inserts, a failure leaves the earlier deletions in place
				    // and skips the rest of the list.
				    string strExceptionMsg=String.Empty;
				    strExceptionMsg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
				    throw new DALException(strExceptionMsg);
			    }
		    }
			return iResult;
		}
		/// <summary>
		/// 删除一个列表
		/// </summary>
		public int Delete(TransactionManager p_trans,List<Shop.Model.ProductSize> entityList)
		{
            // Uses one transaction for the whole list, so a rollback by the caller restores every
            // row this loop deleted.
            int iResult = 0;
		    foreach (Shop.Model.ProductSize entity in entityList)
		    {
			    StringBuilder strSql=new StringBuilder();
			    strSql.Append("delete  shop_productSize ");
			    strSql.Append(" where GUIDCode= @GUIDCode ");
			    SqlParameter[] parameters = {
					    new SqlParameter("@GUIDCode",entity.GUIDCode )};
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
			    try
			    {
				    SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
				    iResult++;
			    }
			    catch(System.Exception e)
			    {
				    string strExceptionMsg=String.Empty;
				    strExceptionMsg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
				    throw new DALException(strExceptionMsg);
			    }
		    }
			return iResult;
		}
		/// <summary>
		/// 删除表中所有数据
		/// </summary>
		public int Clear()
		{
			int iResult=0;
			StringBuilder strSql=new StringBuilder();
			// There is no where clause, so every row of shop_productSize is removed; the result is
			// the count SqlHelper reports.
			strSql.Append("delete shop_productSize ");
			try
			{
                // The cast gives the null a definite type, so overload resolution picks the
                // SqlParameter[] form of ExecuteNonQuery.
                iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(),(SqlParameter[])null);
			}
			catch(System.Exception e)
			{
				string strExceptionMsg=String.Empty;
				strExceptionMsg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(strExceptionMsg);
			}
			return iResult;
		}
		/// <summary>
		/// 删除表中所有数据
		/// </summary>
		public int Clear(TransactionManager p_trans)
		{
			int iResult=0;
			StringBuilder strSql=new StringBuilder();
			// Inside p_trans the whole-table deletion can still be rolled back by the caller.
			strSql.Append("delete shop_productSize ");
			try
			{
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,strSql.ToString(),(SqlParameter[])null);
			}
			catch(System.Exception e)
			{
				string strExceptionMsg=String.Empty;
				strExceptionMsg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(strExceptionMsg);
			}
			return iResult;
		}
		#endregion
		
		#region 查询
		/// <summary>
		/// 从DataReader中读取数据为实体
		/// </summary>
		public void FillEntity(Shop.Model.ProductSize entity, SqlDataReader rd)
		{
            // Read is called once and its result is not checked, so a row must already be known to
            // exist; Find ensures this through HasRows. Only the first row is copied, and further
            // rows are ignored.
            rd.Read();
			// Columns are read by ordinal: 0 GUIDCode, 1 sizeName, 2 valueName, 3 sizeValue, 4
			// orderIndex. NULL maps to 0 or an empty string, and strings are trimmed, so "  M " is
			// stored as "M".
			entity.GUIDCode = rd[0] == DBNull.Value ? new decimal(0) : rd.GetDecimal(0);
			entity.SizeName = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
			entity.ValueName = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
			entity.SizeValue = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
			entity.OrderIndex = rd[4] == DBNull.Value ? 0 : rd.GetInt32(4);
		}
		/// <summary>
		/// 从DataReader中读取数据为列表
		/// </summary>
        public void FillEntity(List<Shop.Model.ProductSize> entityList, SqlDataReader rd)
		{
            // Appends to the list it is given without clearing it, so repeated calls accumulate
            // entries; a reader with no rows leaves the list unchanged.
            while (rd.Read())
            {
				// Each row gets a new entity, so the list never holds the same object twice.
				Shop.Model.ProductSize entity = new Shop.Model.ProductSize();
				entity.GUIDCode = rd[0] == DBNull.Value ? new decimal(0) : rd.GetDecimal(0);
				entity.SizeName = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
				entity.ValueName = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
				entity.SizeValue = rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim();
				entity.OrderIndex = rd[4] == DBNull.Value ? 0 : rd.GetInt32(4);
				entityList.Add(entity);
            }
		}
		/// <summary>
		/// 根据条件返回实体
		/// </summary>
		public void Find(Shop.Model.ProductSize entity, string p_strWhere, params SqlParameter[] parameters)
		{
			SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select GUIDCode,sizeName,valueName,sizeValue,orderIndex"); 
			strSql.Append(" from shop_productSize");
			// Only the empty string drops the clause; other text is appended as-is and may refer
			// to @names supplied in parameters.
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
                // HasRows reports whether rows came back without moving the reader, so the Read
                // inside FillEntity still lands on the first row.
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                if (null == rd || !rd.HasRows)
                {
                    // This clears only the local copy of the reference. The caller's object is
                    // untouched and keeps its earlier values, so "no row" looks like an unfilled
                    // entity, not null.
                    entity = null;
                }
                else
                {
                    FillEntity(entity, rd);
                }
			}
			catch(System.Exception e)
			{
                entity = null;
				string strExceptionMsg=String.Empty;
				strExceptionMsg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(strExceptionMsg);
			}
            finally
            {
                // The reader is closed on every path, including when HasRows or FillEntity throws.
                if (rd != null)
                {
                    rd.Close();
                }
            }
		}
		/// <summary>
		/// 根据条件返回实体列表
		/// </summary>
		public void Find(List<Shop.Model.ProductSize> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
			strSql.Append("select GUIDCode,sizeName,valueName,sizeValue,orderIndex"); 
			strSql.Append(" from shop_productSize");
			if (p_strWhere != "")
			{
				strSql.Append(" where " + p_strWhere);
			}
			// p_strOrderBy is appended verbatim, e.g. "orderIndex asc" gives "... order by
			// orderIndex asc"; an empty string omits ordering.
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
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                if (null == rd || !rd.HasRows)
                {
                    // Again only the local reference becomes null; the caller's list simply
                    // receives no new items.
                    entityList = null;
                }
                else
                {
                    // Matching rows are appended in the order the reader returns them, which
                    // follows p_strOrderBy when one is given.
                    FillEntity(entityList, rd);
                }
			}
			catch(System.Exception e)
			{
				string strExceptionMsg=String.Empty;
				strExceptionMsg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(strExceptionMsg);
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
		/// 根据条件返回实体
		/// </summary>
		public void Find(TransactionManager p_trans,Shop.Model.ProductSize entity, string p_strWhere, params SqlParameter[] parameters)
		{
			SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select GUIDCode,sizeName,valueName,sizeValue,orderIndex"); 
			strSql.Append(" from shop_productSize");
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
                // The reader runs on p_trans.Trans, so it sees rows this transaction has written
                // but not yet committed.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (null == rd || !rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    FillEntity(entity, rd);
                }
			}
			catch(System.Exception e)
			{
				string strExceptionMsg=String.Empty;
				strExceptionMsg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(strExceptionMsg);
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
		/// 根据条件返回实体列表
		/// </summary>
        public void Find(TransactionManager p_trans, List<Shop.Model.ProductSize> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
			strSql.Append("select GUIDCode,sizeName,valueName,sizeValue,orderIndex"); 
			strSql.Append(" from shop_productSize");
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
                // Same reader and fill steps as the standalone list Find, with the command run on
                // p_trans.Trans.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (null == rd || !rd.HasRows)
                {
                    entityList = null;
                }
                else
                {
                    FillEntity(entityList, rd);
                }
			}
			catch(System.Exception e)
			{
				string strExceptionMsg=String.Empty;
				strExceptionMsg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(strExceptionMsg);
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
        /// 获取结果集
        /// </summary>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            string strSql = string.Empty;
            strSql = "select GUIDCode,sizeName,valueName,sizeValue,orderIndex from shop_productSize";
            // Unlike Find, both null and empty strings drop the where and order by clauses here.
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
                        parameter.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // Rows go into the caller's p_dt. This method creates no table of its own and
                // returns nothing.
                SqlHelper.FillDataTable(strSql, p_dt, parameters);
            }
            catch (System.Exception e)
            {
                string strExceptionMsg = string.Empty;
                strExceptionMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExceptionMsg);
            }
        }
        #endregion

        #region 分页索引
        /// <summary>
        /// Passes every argument unchanged to SqlHelper.FillPageDataTable, so the table, columns,
        /// key, filter and page come from the caller and nothing here ties the query to
        /// shop_productSize.
        /// </summary>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            try
            {
                SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
            }
            catch (System.Exception e)
            {
                // The out count is set to 0 before rethrowing. The message carries only the error
                // text, because no SQL string is built in this method.
                p_iTotalRows = 0;
                string strExceptionMsg = string.Empty;
                strExceptionMsg = "异常信息：" + e.Message;
                throw new DALException(strExceptionMsg);
            }
        }
        #endregion

        #region 执行SQL语句
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            string strSql = string.Empty;
            string strCountSql = string.Empty;
            int iStartIndex = 0;
            DataTable dt = new DataTable();

            // Pages are numbered from 1: page 3 with size 20 gives (3-1)*20 = 40, the number of
            // rows before the first one returned. Page 0 would give -20.
            iStartIndex = (p_iCurPage - 1) * p_iPageSize;
            strSql = "select GUIDCode,sizeName,valueName,sizeValue,orderIndex";
            strSql += " from shop_productSize";

            // The count query shares the where clause but not the order by, which a plain count
            // does not need.
            strCountSql = "select count(1) ";
            strCountSql += " from shop_productSize ";

            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql += " where " + p_strWhere;
                strCountSql += " where " + p_strWhere;
            }
            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql += " order by " + p_strOrder;
            }

            // No parameters are bound, so p_strWhere must carry its values as literal text; an
            // @name in it would have nothing to bind to.
            SqlParameter[] sqlParams = null;

            try
            {
                // SqlHelper takes the slice of strSql starting at iStartIndex with p_iPageSize
                // rows; how the slice is taken is decided there.
                dt = SqlHelper.FillPageDataTable(strSql, iStartIndex, p_iPageSize, sqlParams);
            }
            catch (System.Exception e)
            {
                dt = null;
                string strExceptionMsg = string.Empty;
                strExceptionMsg = "异常信息:" + e.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strExceptionMsg);
            }

            // Runs after the page fetch and outside the try, so a failing count is not wrapped in
            // DALException. count(1) returns an int, which the cast unboxes, and the ?? 0 covers a
            // null result.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strCountSql) ?? 0);

            return dt;
        }
        /// <summary>
		/// 填充一个数据表
		/// </summary>
		public DataTable FillDataTable(string p_strSql,params SqlParameter[] parameters)
		{
			// Runs whatever statement the caller passes, not only against shop_productSize, and
			// always returns a new table filled by SqlHelper.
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
				SqlHelper.FillDataTable(p_strSql,dt,parameters);
			}
			catch(System.Exception e) 
			{
				string strExceptionMsg=String.Empty;
				strExceptionMsg="异常信息:"+e.Message+";SQL语句:"+p_strSql.ToString();
				throw new DALException(strExceptionMsg);
			}
            return dt;
		}
		/// <summary>
		/// 填充一个数据表
		/// </summary>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
		{
			// Same as the standalone FillDataTable, with the query run on p_trans.Trans so it
			// reads through the caller's transaction.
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
				SqlHelper.FillDataTable(p_trans.Trans,CommandType.Text,p_strSql,dt,parameters);
			}
			catch(System.Exception e) 
			{
				string strExceptionMsg=String.Empty;
				strExceptionMsg="异常信息:"+e.Message+";SQL语句:"+p_strSql.ToString();
				throw new DALException(strExceptionMsg);
			}
            return dt;
		}

        /// <summary>
        /// 执行指定SQL语句
        /// </summary>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // Sends cmdText unchanged and returns SqlHelper's count. Null parameter values are
            // replaced in place on the caller's objects before execution.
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
                iResult = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (System.Exception e)
            {
                string strExceptionMsg = String.Empty;
                strExceptionMsg = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(strExceptionMsg);
            }
            return iResult;
        }
        /// <summary>
        /// 执行指定SQL语句
        /// </summary>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Transaction form of ExecuteNonQuery; the statement's effect lasts only if the caller
            // commits p_trans.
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
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (System.Exception e)
            {
                string strExceptionMsg = String.Empty;
                strExceptionMsg = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(strExceptionMsg);
            }
            return iResult;
        }
        /// <summary>
        /// 执行指定SQL语句
        /// </summary>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // The scalar is returned as an uncast object, so callers handle null and DBNull
            // themselves.
            object oResult = null;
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
                oResult = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (System.Exception e)
            {
                string strExceptionMsg = String.Empty;
                strExceptionMsg = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(strExceptionMsg);
            }
            return oResult;
        }
        /// <summary>
        /// 执行指定SQL语句
        /// </summary>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Transaction form of ExecuteScalar, returning the uncast scalar from p_trans.Trans.
            object oResult = null;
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
                oResult = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (System.Exception e)
            {
                string strExceptionMsg = String.Empty;
                strExceptionMsg = "异常信息:" + e.Message + ";SQL语句:" + cmdText;
                throw new DALException(strExceptionMsg);
            }
            return oResult;
        }
		#endregion
		
		#region 判断
		/// <summary>
		/// 判断是否已存在数据
		/// </summary>
		public bool IsExist(string strWhere,params SqlParameter[] parameters)
		{
			bool bResult=false;
			int iTotalNum=0;
			StringBuilder strSql=new StringBuilder();
			// Counts matching rows rather than fetching them; with a null or empty strWhere it
			// counts the whole table, so an empty table gives false and any row gives true.
			strSql.Append("select count(1) from shop_productSize");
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
                // The (int) cast unboxes the count(1) result; a cast failure also lands in the
                // catch and is rethrown as DALException.
                iTotalNum = (int)SqlHelper.ExecuteScalar(strSql.ToString(),parameters);
				// Any count above zero means true: 2 matching rows give true, 0 gives false.
				if(iTotalNum > 0)
				{
					bResult = true;
				}
				else
				{
					bResult = false;
				}
			}
			catch(System.Exception e)
			{
				string strExceptionMsg=String.Empty;
				strExceptionMsg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(strExceptionMsg);
			}
			return bResult;
		}
		/// <summary>
		/// 判断是否已存在数据
		/// </summary>
		public bool IsExist(TransactionManager p_trans,string strWhere,params SqlParameter[] parameters)
		{
			bool bResult=false;
			int iTotalNum=0;
			StringBuilder strSql=new StringBuilder();
			// TABLOCKX takes an exclusive lock on the whole table, not just the matching rows.
			// Inside p_trans it is held until the transaction ends, so other sessions needing
			// locks on shop_productSize wait, and a check followed by an insert in p_trans cannot
			// be interleaved by them.
			strSql.Append("select count(1) from shop_productSize WITH (TABLOCKX)");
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
                // Runs on p_trans.Trans, so the count includes rows this transaction has already
                // inserted or removed.
                iTotalNum = (int)SqlHelper.ExecuteScalar(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
				if(iTotalNum > 0)
				{
					bResult = true;
				}
				else
				{
					bResult = false;
				}
			}
			catch(System.Exception e)
			{
				string strExceptionMsg=String.Empty;
				strExceptionMsg="异常信息:"+e.Message+";SQL语句:"+strSql.ToString();
				throw new DALException(strExceptionMsg);
			}
			return bResult;
		}
		#endregion
		#endregion
	}
}
