using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Shop.Model;
using Common.Utility;
namespace Shop.BLL
{
	/// <summary>
	/// Business Logic Layer--SmsQueue
	/// </summary>
	public class SmsQueueBLL
	{
		//Get Data Access Layer's Interface
		private readonly Shop.IDAL.ISmsQueue dal = Shop.DALFactory.DataAccess.CreateSmsQueueDAL();
		#region insert 
		/// <summary>
		/// insert entity
		/// </summary>
		public int Insert(SmsQueue entity)
		{
			// The data layer's return value is passed back unchanged. This layer adds no checks or
			// rules of its own.
			int returnValue = 0;
			returnValue = dal.Insert(entity);
			return returnValue; 
		}
		/// <summary>
		/// insert entity
		/// </summary>
		public int Insert(List<SmsQueue> entityList)
		{
			// The whole list goes to the data layer in one call. The count returned comes from it,
			// and an empty list is handled there.
			int returnValue = 0;
			returnValue = dal.Insert(entityList);
			return returnValue; 	
		}
		/// <summary>
		/// insert entity
		/// </summary>
		public int Insert(TransactionManager trans, SmsQueue  entity)
		{
			// Runs on the caller's transaction. Commit or rollback stays with whoever owns the
			// TransactionManager.
			int returnValue = 0;
			returnValue = dal.Insert(trans,entity);
			return returnValue; 
		}
		/// <summary>
		/// insert entity
		/// </summary>
		public int Insert(TransactionManager trans, List<SmsQueue> entityList)
		{
			// The list is inserted under the caller's transaction, so a failure can be rolled back
			// together with the caller's other work.
			int returnValue = 0;
			returnValue = dal.Insert(trans,entityList);
			return returnValue; 	
		}
		#endregion
		
		#region update
		/// <summary>
		/// update entity
		/// </summary>
		public int Update(SmsQueue entity)
		{
			// The result is whatever count the data layer reports. A caller cannot tell "no row
			// matched" from any other zero without checking it.
			int returnValue = 0;
			returnValue = dal.Update(entity);
			return returnValue; 
		}
		/// <summary>
		/// update entity
		/// </summary>
		public int Update(List<SmsQueue> entityList)
		{
			// The list goes to the data layer in one call.
			int returnValue = 0;
			returnValue = dal.Update(entityList);
			return returnValue; 	
		}
		/// <summary>
		/// update entity
		/// </summary>
		public int Update(TransactionManager trans, SmsQueue entity)
		{
			// The update joins the caller's transaction and is not committed here.
			int returnValue = 0;
			returnValue = dal.Update(trans, entity);
			return returnValue; 
		}
		/// <summary>
		/// update entity
		/// </summary>
		public int Update(TransactionManager trans, List<SmsQueue> entityList)
		{
			// Updates the list under the caller's transaction. Committing is left to the owner of
			// the transaction.
			int returnValue = 0;
			returnValue = dal.Update(trans,entityList);
			return returnValue; 
		}
		#endregion
		
		#region delete
		/// <summary>
		/// delete entity
		/// </summary>
		public int Delete(SmsQueue entity)
		{
			// Deletes the row identified by this entity. Which fields pick the row is decided by
			// the data layer.
			int returnValue = 0;
			returnValue = dal.Delete(entity);
			return returnValue; 
		}
		/// <summary>
		/// delete entity
		/// </summary>
		public int Delete(string p_strKey)
		{
			// Deletes by key value, passed to the data layer as a string.
			int returnValue = 0;
			returnValue = dal.Delete(p_strKey);
			return returnValue; 
		}
		/// <summary>
		/// delete entity
		/// </summary>
		public int Delete(string p_strWhere, params SqlParameter[] paras)
		{
			// The where clause goes to the data layer as text. Values should travel in paras
			// rather than be written into the string.
			int returnValue = 0;
			returnValue = dal.Delete(p_strWhere,paras);
			return returnValue; 
		}
		/// <summary>
		/// delete entity
		/// </summary>
		public int Delete(TransactionManager trans, SmsQueue  entity)
		{
			// The delete joins the caller's transaction.
			int returnValue = 0;
			returnValue = dal.Delete(trans,entity);
			return returnValue; 
		}
		/// <summary>
		/// delete entity
		/// </summary>
		public int Delete(TransactionManager trans, string p_strKey)
		{
			// Deletes by key inside the caller's transaction.
			int returnValue = 0;
			returnValue = dal.Delete(trans,p_strKey);
			return returnValue; 
		}
		/// <summary>
		/// delete entity
		/// </summary>
		public int Delete(TransactionManager trans, string p_strWhere, params SqlParameter[] paras)
		{
			// A filtered delete inside the caller's transaction. The where text and paras are
			// passed on unchanged.
			int returnValue = 0;
			returnValue = dal.Delete(trans,p_strWhere,paras);
			return returnValue; 
		}
		/// <summary>
		/// delete entity
		/// </summary>
		public int Delete(List<SmsQueue> entityList)
		{
			// The list goes to the data layer in one call.
			int returnValue = 0;
			returnValue = dal.Delete(entityList);
			return returnValue; 	
		}
		/// <summary>
		/// delete entity
		/// </summary>
		public int Delete(TransactionManager trans, List<SmsQueue> entityList)
		{
			// The list is deleted under the caller's transaction.
			int returnValue = 0;
			returnValue = dal.Delete(trans,entityList);
			return returnValue; 	
		}		
		#endregion
		
		#region clear
		/// <summary>
		/// clear table
		/// </summary>
		public int Clear()
		{
			// Clears the whole SmsQueue table. No filter is applied at this layer.
			int returnValue = 0;
			returnValue = dal.Clear();
			return returnValue; 
		}
		/// <summary>
		/// clear table
		/// </summary>
		public int Clear(TransactionManager trans)
		{
			// Clears the table inside the caller's transaction, so the clear can still be rolled
			// back.
			int returnValue = 0;
			returnValue = dal.Clear(trans);
			return returnValue; 
		}		
		#endregion

		#region Get All
		/// <summary>
		///  get All data
		/// </summary>
		public void GetAll( List<SmsQueue> entityList)
		{
			// An empty where and an empty order ask the data layer for every row in its default
			// order. The caller's list is filled in place, so the caller must pass a list, not
			// null.
			dal.Find(entityList,"","");
		}
		/// <summary>
		///  get All data with orderBy
		/// </summary>
		public void GetAll( List<SmsQueue> entityList, string orderBy)
		{
			// All rows, sorted by the orderBy text passed to the data layer.
			dal.Find(entityList,"",orderBy);
		}
		/// <summary>
		///  get All data
		/// </summary>
		public void GetAll(TransactionManager trans, List<SmsQueue> entityList)
		{
			// Reads all rows through the caller's transaction, so rows written earlier in it are
			// visible.
			dal.Find(trans,entityList,"","");
		}
		/// <summary>
		///  get All data with orderBy
		/// </summary>
		public void GetAll(TransactionManager trans, List<SmsQueue> entityList, string orderBy)
		{
			// All rows, sorted, read through the caller's transaction.
			dal.Find(trans,entityList,"",orderBy);
		}		
		#endregion

		#region Find		
		///<summary>
		/// find include where
		///</summary>
		public void Find(SmsQueue entity, string p_strWhere)
		{
 			// Fills the passed entity in place instead of returning a new one.
 			dal.Find(entity,p_strWhere);
		}
		///<summary>
		/// find include where and paras
		///</summary>
		public void Find(SmsQueue entity, string p_strWhere, params SqlParameter[] paras)
		{
 			dal.Find(entity,p_strWhere,paras);
		}		
		///<summary>
		/// find include where
		///</summary>
		public void Find(List<SmsQueue> entityList, string p_strWhere)
		{
 			// An empty order string leaves the row order to the data layer.
 			dal.Find(entityList,p_strWhere,"");
		}
		///<summary>
		/// find include where and orderBy
		///</summary>
		public void Find(List<SmsQueue> entityList, string p_strWhere, string orderBy)
		{
 			dal.Find(entityList,p_strWhere,orderBy);
		}
		///<summary>
		/// find include where and paras
		///</summary>
		public void Find(List<SmsQueue> entityList, string p_strWhere, params SqlParameter[] paras)
		{
 			// No order is given; only the where text and its parameters are passed on.
 			dal.Find(entityList,p_strWhere,"",paras);
		}
		///<summary>
		/// find include where,orderBy and paras
		///</summary>
		public void Find(List<SmsQueue> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
		{
 			dal.Find(entityList,p_strWhere,orderBy,paras);
		}
		///<summary>
		/// find include where
		///</summary>
		public void Find(TransactionManager trans, SmsQueue entity, string p_strWhere)
		{
 			dal.Find(trans,entity,p_strWhere);
		}
		///<summary>
		/// find include where and paras
		///</summary>
		public void Find(TransactionManager trans, SmsQueue entity, string p_strWhere, params SqlParameter[] paras)
		{
 			dal.Find(trans,entity,p_strWhere,paras);
		}		
		///<summary>
		/// find include where
		///</summary>
		public void Find(TransactionManager trans, List<SmsQueue> entityList, string p_strWhere)
		{
 			// Filtered read inside the caller's transaction, with no ordering.
 			dal.Find(trans,entityList,p_strWhere,"");
		}
		///<summary>
		/// find include where and orderBy
		///</summary>
		public void Find(TransactionManager trans, List<SmsQueue> entityList, string p_strWhere, string orderBy)
		{
 			dal.Find(trans,entityList,p_strWhere,orderBy);
		}
		///<summary>
		/// find include where and paras
		///</summary>
		public void Find(TransactionManager trans, List<SmsQueue> entityList, string p_strWhere, params SqlParameter[] paras)
		{
 			// Parameterised filtered read inside the caller's transaction, with no ordering.
 			dal.Find(trans,entityList,p_strWhere,"",paras);
		}
		///<summary>
		/// find include where,orderBy and paras
		///</summary>
		public void Find(TransactionManager trans, List<SmsQueue> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
		{
 			dal.Find(trans,entityList,p_strWhere,orderBy,paras);
		}		
		#endregion

		#region Get Data Table
		/// <summary>
		///  get data table
		/// </summary>
		public DataTable GetDataTable(string p_strWhere)
		{
			// A new table is made for each call, so results from earlier calls are never mixed in.
			DataTable dt = new DataTable();
			dal.GetDataTable(dt,p_strWhere,"");
			return dt;
		}
		/// <summary>
		/// get data table with orderBy
		/// </summary>
		public DataTable GetDataTable(string p_strWhere, string p_strOrderBy)
		{
			DataTable dt = new DataTable();
			dal.GetDataTable(dt,p_strWhere,p_strOrderBy);
			return dt;
		}
		/// <summary>
		/// get data table with paras
		/// </summary>
		public DataTable GetDataTable(string p_strWhere, params SqlParameter[] paras)
		{
			DataTable dt = new DataTable();
			dal.GetDataTable(dt,p_strWhere,"",paras);
			return dt;
		}
		/// <summary>
		/// get data table with orderBy and paras
		/// </summary>
		public DataTable GetDataTable(System.Data.DataTable p_dt,string p_strWhere, string p_strOrderBy, params SqlParameter[] paras)
		{
			// The data layer fills p_dt, or a new table when p_dt is null; this is the table returned.
			DataTable dt = p_dt ?? new DataTable();
			dal.GetDataTable(dt,p_strWhere,p_strOrderBy,paras);
			return dt;
		}		
		/// <summary>
		/// get data table
		/// </summary>
		public DataTable GetDataTable()
		{
			// An empty where and order mean the whole table.
			DataTable dt = new DataTable();
			dal.GetDataTable(dt,"","");
			return dt;
		}		
		#endregion
		
		#region Get Page DataTable
		/// <summary>
		/// query by page return datatable
		/// </summary>
		public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize,DataTable p_dt , out int p_iTotalRows)
		{
			// Table, fields, key and where are passed on as given. The total row count before
			// paging comes back through p_iTotalRows, and p_dt is filled in place.
			dal.GetPageDataTable(p_strTableName,p_strFields,p_strKey,p_strWhere,p_iCurrentPage,p_iPageSize,p_dt,out p_iTotalRows);
		}

		/// <summary>
		/// get page datatable
		/// </summary>
		public DataTable GetPageDataTable( string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder )
		{
			// The returned table is the one the data layer gives back; the local table made here
			// is replaced.
			DataTable DT = new DataTable();
			DT = dal.GetPageDataTable(p_strWhere,p_iPageSize,p_iCurPage,out p_iTotalRows,p_strOrder);
			return DT;
		}
		#endregion
		
		#region Fill DataTable
		/// <summary>
		/// Runs the given SQL text as is. The result is not limited to the SmsQueue table.
		/// </summary>
		public DataTable FillDataTable(string p_strSql)
		{
			DataTable DT = new DataTable();
			DT = dal.FillDataTable(p_strSql);
			return DT;
		}
		/// <summary>
		/// Free SQL inside the caller's transaction.
		/// </summary>
		public DataTable FillDataTable(TransactionManager trans,string p_strSql)
		{
			DataTable DT = new DataTable();
			DT = dal.FillDataTable(trans,p_strSql);
			return DT;
		}
		/// <summary>
		/// Free SQL with parameters, whose values go in paras.
		/// </summary>
		public DataTable FillDataTable(string p_strSql,params SqlParameter[] paras)
		{
			DataTable DT = new DataTable();
			DT = dal.FillDataTable(p_strSql,paras);
			return DT;
		}
		public DataTable FillDataTable(TransactionManager trans,string p_strSql,params SqlParameter[] paras)
		{
			DataTable DT = new DataTable();
			DT = dal.FillDataTable(trans,p_strSql,paras);
			return DT;
		}		
		#endregion 

		#region ExecuteNonQuery
		///<summary>
		///ExecuteNonQuery
		///</summary>
		public int ExecuteNonQuery(string cmdText)
		{
			// The count comes from the data layer, following ADO.NET ExecuteNonQuery rules.
			int returnValue = 0;
			returnValue = dal.ExecuteNonQuery(cmdText);
			return returnValue;			
		}
		///<summary>
		///ExecuteNonQuery with paras
		///</summary>
		public int ExecuteNonQuery(string cmdText,params SqlParameter[] paras)
		{
			int returnValue = 0;
			returnValue = dal.ExecuteNonQuery(cmdText,paras);
			return returnValue;			
		}
		///<summary>
		///ExecuteNonQuery
		///</summary>
		public int ExecuteNonQuery(TransactionManager trans, string cmdText)
		{
			// The command runs under the caller's transaction, not committed here.
			int returnValue = 0;
			returnValue = dal.ExecuteNonQuery(trans,cmdText);
			return returnValue;			
		}
		///<summary>
		///ExecuteNonQuery with paras
		///</summary>
		public int ExecuteNonQuery(TransactionManager trans, string cmdText,params SqlParameter[] paras)
		{
			int returnValue = 0;
			returnValue = dal.ExecuteNonQuery(trans,cmdText,paras);
			return returnValue;			
		}		
		#endregion

		#region ExecuteScalar
		///<summary>
		///执行一个查询并返回查询所返回的结果集中第一行的第一列，所有其它的列和行都将被忽略。
		///ExecuteScalar
		///</summary>
		public Object ExecuteScalar(string cmdText)
		{
			// Following ADO.NET ExecuteScalar, the result is the first column of the first row.
			// The caller must cast it and handle null or DBNull.
			Object returnValue = null;
			returnValue = dal.ExecuteScalar(cmdText);
			return returnValue;			
		}
		///<summary>
		///执行一个查询并返回查询所返回的结果集中第一行的第一列，所有其它的列和行都将被忽略。 with paras
		///ExecuteScalar with paras
		///</summary>
		public Object ExecuteScalar(string cmdText,params SqlParameter[] paras)
		{
			Object returnValue = null;
			returnValue = dal.ExecuteScalar(cmdText,paras);
			return returnValue;			
		}
		///<summary>
		///执行一个查询并返回查询所返回的结果集中第一行的第一列，所有其它的列和行都将被忽略。
		///ExecuteScalar
		///</summary>
		public Object ExecuteScalar(TransactionManager trans, string cmdText)
		{
			// The scalar query runs under the caller's transaction.
			Object returnValue = null;
			returnValue = dal.ExecuteScalar(trans,cmdText);
			return returnValue;			
		}
		///<summary>
		///执行一个查询并返回查询所返回的结果集中第一行的第一列，所有其它的列和行都将被忽略。 with paras
		///ExecuteScalar with paras
		///</summary>
		public Object ExecuteScalar(TransactionManager trans, string cmdText,params SqlParameter[] paras)
		{
			Object returnValue = null;
			returnValue = dal.ExecuteScalar(trans,cmdText,paras);
			return returnValue;			
		}	
		#endregion
		
		#region IsExist
		/// <summary>
		/// 判断该条记录是否已经存在
		/// </summary>
		/// <param name="strWhere"></param>
		/// <returns></returns>
		public bool IsExist(string strWhere)
		{
			// The answer comes only from the data layer's check with the given where text.
			bool returnValue = false;
			returnValue = dal.IsExist(strWhere);
			return returnValue;
		}		
		/// <summary>
		/// 判断该条记录是否已经存在
		/// </summary>
		/// <param name="strWhere"></param>
		/// <param name="paras"></param>
		/// <returns></returns>
		public bool IsExist(string strWhere,params SqlParameter[] paras)
		{
			bool returnValue = false;
			returnValue = dal.IsExist(strWhere,paras);
			return returnValue;
		}
		/// <summary>
		/// 判断该条记录是否已经存在
		/// </summary>
		/// <param name="trans"></param>
		/// <param name="strWhere"></param>
		/// <returns></returns>
		public bool IsExist(TransactionManager trans,string strWhere)
		{
			// The existence check reads through the caller's transaction, so it sees that
			// transaction's uncommitted changes.
			bool returnValue = false;
			returnValue = dal.IsExist(trans, strWhere);
			return returnValue;
		}
		/// <summary>
		/// 判断该条记录是否已经存在
		/// </summary>
		/// <param name="trans"></param>
		/// <param name="strWhere"></param>
		/// <param name="paras"></param>
		/// <returns></returns>
		public bool IsExist(TransactionManager trans,string strWhere,params SqlParameter[] paras)
		{
			bool returnValue = false;
			returnValue = dal.IsExist(trans,strWhere,paras);
			return returnValue;
		}
		#endregion	
	}
}
