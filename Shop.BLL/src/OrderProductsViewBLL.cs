using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Shop.Model;
using Common.Utility;
namespace Shop.BLL
{
	/// <summary>
	/// Business Logic Layer--OrderProductsView
	/// </summary>
	public class OrderProductsViewBLL
	{
		//Get Data Access Layer's Interface
		private readonly Shop.IDAL.IOrderProductsView dal = Shop.DALFactory.DataAccess.CreateOrderProductsViewDAL();

		#region Get All
		/// <summary>
		///  get All data
		/// </summary>
		public void GetAll( List<OrderProductsView> entityList)
		{
			// An empty where and an empty order mean every row of the view. This class offers no
			// insert, update or delete, only reads and free SQL.
			dal.Find(entityList,"","");
		}
		/// <summary>
		///  get All data with orderBy
		/// </summary>
		public void GetAll( List<OrderProductsView> entityList, string orderBy)
		{
			// All rows of the view, sorted by orderBy.
			dal.Find(entityList,"",orderBy);
		}
		/// <summary>
		///  get All data
		/// </summary>
		public void GetAll(TransactionManager trans, List<OrderProductsView> entityList)
		{
			// Reads the view through the caller's transaction.
			dal.Find(trans,entityList,"","");
		}
		/// <summary>
		///  get All data with orderBy
		/// </summary>
		public void GetAll(TransactionManager trans, List<OrderProductsView> entityList, string orderBy)
		{
			dal.Find(trans,entityList,"",orderBy);
		}		
		#endregion

		#region Find		
		///<summary>
		/// find include where
		///</summary>
		public void Find(OrderProductsView entity, string p_strWhere)
		{
 			// Fills the passed entity in place.
 			dal.Find(entity,p_strWhere);
		}
		///<summary>
		/// find include where and paras
		///</summary>
		public void Find(OrderProductsView entity, string p_strWhere, params SqlParameter[] paras)
		{
 			dal.Find(entity,p_strWhere,paras);
		}		
		///<summary>
		/// find include where
		///</summary>
		public void Find(List<OrderProductsView> entityList, string p_strWhere)
		{
 			// An empty order string leaves row order to the data layer.
 			dal.Find(entityList,p_strWhere,"");
		}
		///<summary>
		/// find include where and orderBy
		///</summary>
		public void Find(List<OrderProductsView> entityList, string p_strWhere, string orderBy)
		{
 			dal.Find(entityList,p_strWhere,orderBy);
		}
		///<summary>
		/// find include where and paras
		///</summary>
		public void Find(List<OrderProductsView> entityList, string p_strWhere, params SqlParameter[] paras)
		{
 			// Parameterised filter with no ordering.
 			dal.Find(entityList,p_strWhere,"",paras);
		}
		///<summary>
		/// find include where,orderBy and paras
		///</summary>
		public void Find(List<OrderProductsView> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
		{
 			dal.Find(entityList,p_strWhere,orderBy,paras);
		}
		///<summary>
		/// find include where
		///</summary>
		public void Find(TransactionManager trans, OrderProductsView entity, string p_strWhere)
		{
 			dal.Find(trans,entity,p_strWhere);
		}
		///<summary>
		/// find include where and paras
		///</summary>
		public void Find(TransactionManager trans, OrderProductsView entity, string p_strWhere, params SqlParameter[] paras)
		{
 			dal.Find(trans,entity,p_strWhere,paras);
		}		
		///<summary>
		/// find include where
		///</summary>
		public void Find(TransactionManager trans, List<OrderProductsView> entityList, string p_strWhere)
		{
 			// Filtered read inside the caller's transaction, with no ordering.
 			dal.Find(trans,entityList,p_strWhere,"");
		}
		///<summary>
		/// find include where and orderBy
		///</summary>
		public void Find(TransactionManager trans, List<OrderProductsView> entityList, string p_strWhere, string orderBy)
		{
 			dal.Find(trans,entityList,p_strWhere,orderBy);
		}
		///<summary>
		/// find include where and paras
		///</summary>
		public void Find(TransactionManager trans, List<OrderProductsView> entityList, string p_strWhere, params SqlParameter[] paras)
		{
 			dal.Find(trans,entityList,p_strWhere,"",paras);
		}
		///<summary>
		/// find include where,orderBy and paras
		///</summary>
		public void Find(TransactionManager trans, List<OrderProductsView> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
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
			// A new table is made for each call, so earlier results are never mixed in.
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
			// An empty where and order mean the whole view.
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
			// The total row count comes back through p_iTotalRows, and p_dt is filled in place.
			dal.GetPageDataTable(p_strTableName,p_strFields,p_strKey,p_strWhere,p_iCurrentPage,p_iPageSize,p_dt,out p_iTotalRows);
		}

		/// <summary>
		/// get page datatable
		/// </summary>
		public DataTable GetPageDataTable( string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder )
		{
			// The returned table is the data layer's; the local table made here is replaced.
			DataTable DT = new DataTable();
			DT = dal.GetPageDataTable(p_strWhere,p_iPageSize,p_iCurPage,out p_iTotalRows,p_strOrder);
			return DT;
		}
		#endregion
		
		#region Fill DataTable
		/// <summary>
		/// Runs the given SQL text as is. It may touch more than the view.
		/// </summary>
		public DataTable FillDataTable(string p_strSql)
		{
			DataTable DT = new DataTable();
			DT = dal.FillDataTable(p_strSql);
			return DT;
		}
		public DataTable FillDataTable(TransactionManager trans,string p_strSql)
		{
			DataTable DT = new DataTable();
			DT = dal.FillDataTable(trans,p_strSql);
			return DT;
		}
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
			// Even on this read-only view class, any command text is passed straight through to be
			// executed.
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
			// Following ADO.NET, only the first column of the first row is returned, and it may be
			// null or DBNull.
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
			// The existence check reads through the caller's transaction.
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
