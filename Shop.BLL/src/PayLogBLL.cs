/*
 * Exposes pay-log records to callers by relaying each call to a data-access object built by
 * DataAccess.CreatePayLogDAL. The methods do no work of their own. They either forward their
 * arguments unchanged or substitute fixed defaults (empty condition, empty order, null parameter
 * array) before calling the dal. Transactional overloads pass the caller's TransactionManager
 * through without opening, committing or disposing it. Query methods fill an object handed in by
 * the caller or return a DataTable, and command methods return the dal's result directly.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Shop.IDAL;
using Shop.DALFactory;
using Shop.Model;
using Common.Utility;

namespace Shop.BLL
{
    public class PayLogBLL
    {
        /// <summary>
        /// Each PayLogBLL instance calls the factory once, at construction. Because the field is
        /// readonly, that dal is never swapped afterwards.
        /// </summary>
        private readonly IPayLog dal = DataAccess.CreatePayLogDAL();
		public PayLogBLL()
		{}
		
		#region Insert
		
		public int Insert(Shop.Model.PayLog entity)
		{
		    int returnInt = 0;
		    // Whatever integer the dal produces is returned as is; the entity is not inspected or
		    // validated here.
		    returnInt = dal.Insert(entity );
			return returnInt;
		}
		
		/// <summary>
		/// 新增实体
		/// </summary>
		public int Insert( List<Shop.Model.PayLog> entityList )
		{
		    int returnInt = 0;
		    // The list is passed whole to the dal, which alone handles an empty or null list.
		    returnInt = dal.Insert(entityList);
			return returnInt; 
		}
		
		public int Insert(TransactionManager trans,Shop.Model.PayLog entity)
		{
		    int returnInt = 0;
		    // The caller's transaction object is relayed as received. Committing or rolling it
		    // back happens outside this class.
		    returnInt = dal.Insert(trans,entity );
			return returnInt;
		}
		
		/// <summary>
		/// 新增实体
		/// </summary>
		public int Insert(TransactionManager trans,List<Shop.Model.PayLog> entityList )
		{
		    int returnInt = 0;
		    returnInt = dal.Insert(trans,entityList);
			return returnInt;
		}
		#endregion
				
		#region Update
		
		public int Update(Shop.Model.PayLog entity)
		{
		    int returnInt = 0;
		    // No fields are checked or changed here before the dal performs the update.
		    returnInt = dal.Update(entity );
			return returnInt;
		}
		
		/// <summary>
		/// 修改实体
		/// </summary>
		public int Update( List<Shop.Model.PayLog> entityList )
		{
		    int returnInt = 0;
		    returnInt= dal.Update(entityList);
			return returnInt;
		}	
		
		public int Update(TransactionManager trans, Shop.Model.PayLog entity)
		{
		    int returnInt = 0;
		    // Transactional single update; trans reaches the dal exactly as supplied.
		    returnInt = dal.Update(trans,entity );
			return returnInt;
		}
		
		/// <summary>
		/// 修改实体
		/// </summary>
		public int Update(TransactionManager trans, List<Shop.Model.PayLog> entityList )
		{
		    int returnInt = 0;
		    returnInt= dal.Update(trans,entityList);
			return returnInt;
		}		
		#endregion
				
		#region Delete
		public int Delete(Shop.Model.PayLog entity)
		{
		    int returnInt = 0;
		    // The dal receives the full entity, not just a key.
		    returnInt = dal.Delete(entity );
			return returnInt;
		}	
					
		/// <summary>
		/// 根据主键删除一条数据
		/// </summary>
		public int Delete( string p_strKey )
		{
		    int returnInt = 0;
		    // Delete("x") with one string always lands here rather than on the where-clause
		    // overload. A method usable in normal form beats one that needs its params array
		    // expanded.
		    returnInt= dal.Delete(p_strKey);
			return returnInt;
		}
		
		/// <summary>
		/// 删除数据
		/// </summary>
		public int Delete(string p_strWhere,params SqlParameter[] paras)
		{
		    int returnInt = 0;
		    // Only calls with at least one SqlParameter, or an explicit array, after the string
		    // resolve to this condition-based delete.
		    returnInt = dal.Delete(p_strWhere ,paras);
			return returnInt;
		}
		
		public int Delete(TransactionManager trans,Shop.Model.PayLog entity)
		{
		    int returnInt = 0;
		    returnInt = dal.Delete(trans,entity );
			return returnInt;
		}			
		public int Delete(TransactionManager trans, string p_strKey )
		{
		    int returnInt = 0;
		    // With a transaction, the rule is unchanged: Delete(trans, "x") picks this key
		    // overload.
		    returnInt= dal.Delete(trans,p_strKey);
			return returnInt;
		}
		
		/// <summary>
		/// 删除数据
		/// </summary>
		public int Delete(TransactionManager trans, string p_strWhere,params SqlParameter[] paras)
		{
		    int returnInt = 0;
		    // Picked once parameters follow the condition, e.g. Delete(trans, where, p1, p2).
		    returnInt = dal.Delete(trans,p_strWhere ,paras);
			return returnInt;
		}
		/// <summary>
		/// 删除实体
		/// </summary>
		public int Delete( List<Shop.Model.PayLog> entityList )
		{
		    int returnInt = 0;
		    // Removes the listed entities in one dal call and returns its integer result
		    // unchanged.
		    returnInt= dal.Delete(entityList);
			return returnInt;
		}
			
		
		/// <summary>
		/// 删除实体
		/// </summary>
		public int Delete(TransactionManager trans, List<Shop.Model.PayLog> entityList )
		{
		    int returnInt = 0;
		    returnInt= dal.Delete(trans,entityList);
			return returnInt;
		}
		
			

		
		/// <summary>
		/// 删除表内全部数据
		/// </summary>
		public int Clear()
		{
		    int returnInt = 0;
		    // Nothing here limits or confirms the removal; the dal receives the call with no
		    // arguments.
		    returnInt = dal.Clear();
			return returnInt;
		}	
		
		/// <summary>
		/// 删除表内全部数据
		/// </summary>
		public int Clear(TransactionManager trans)
		{
		    int returnInt = 0;
		    // Transactional form of Clear, relaying trans unchanged.
		    returnInt = dal.Clear(trans);
			return returnInt;
		}	


						


		#endregion
		
		    
					
		#region Select
		/// <summary>
		/// 查询表内所有数据
		/// </summary>
		public void GetAll( List<Shop.Model.PayLog> entityList)
		{
		    // The caller's list receives the rows. An empty condition and order plus a null
		    // parameter array are what the dal is given.
		    dal.Find(entityList,"","",null);
		}	
		
		/// <summary>
		/// 查询表内所有数据
		/// </summary>
		public void GetAll( List<Shop.Model.PayLog> entityList,string  orderBy)
		{
		    // The order string goes through untouched, while the condition stays empty.
		    dal.Find(entityList,"",orderBy,null);
		}	
		
		/// <summary>
		/// 查询表内所有数据
		/// </summary>
		public void GetAll(TransactionManager trans,List<Shop.Model.PayLog> entityList)
		{
		    dal.Find(trans,entityList,"","",null);
		}	
		
		/// <summary>
		/// 查询表内所有数据
		/// </summary>
		public void GetAll(TransactionManager trans,List<Shop.Model.PayLog> entityList,string  orderBy)
		{
		    dal.Find(trans,entityList,"",orderBy,null);
		}	
		
		/// <summary>
		/// 按条件查询数据
		/// </summary>
		public void Find(Shop.Model.PayLog entity, string p_strWhere)
		{
		    // Nothing is returned, so loaded data is visible only through the entity instance the
		    // caller passed.
		    dal.Find(entity,p_strWhere,null);
		}	
		
		/// <summary>
		/// 按条件查询数据
		/// </summary>
		public void Find(Shop.Model.PayLog entity, string p_strWhere,params SqlParameter[] paras)
		{
		    dal.Find(entity,p_strWhere,paras);
		}	
		
		/// <summary>
		/// 按条件查询数据
		/// </summary>
		public void Find(List<Shop.Model.PayLog> entityList, string p_strWhere)
		{
		    // This two-argument call uses an empty order and a null parameter array.
		    dal.Find(entityList,p_strWhere,"",null);
		}	
		
		/// <summary>
		/// 按条件查询数据
		/// </summary>
		public void Find(List<Shop.Model.PayLog> entityList, string p_strWhere,string orderBy)
		{
		    // A string in the third position selects this orderBy overload over the params one
		    // below.
		    dal.Find(entityList,p_strWhere,orderBy,null);
		}
		
		/// <summary>
		/// 按条件查询数据
		/// </summary>
		public void Find(List<Shop.Model.PayLog> entityList, string p_strWhere,params SqlParameter[] paras)
		{
		    // A SqlParameter in the third position selects this overload, and the order is sent as
		    // an empty string.
		    dal.Find(entityList,p_strWhere,"",paras);
		}	
		
		/// <summary>
		/// 按条件查询数据
		/// </summary>
		public void Find(List<Shop.Model.PayLog> entityList, string p_strWhere,string orderBy,params SqlParameter[] paras)
		{
		    dal.Find(entityList,p_strWhere,orderBy,paras);
		}
		/// <summary>
		/// 按条件查询数据
		/// </summary>
		public void Find(TransactionManager trans, Shop.Model.PayLog entity, string p_strWhere)
		{
		    dal.Find(trans,entity,p_strWhere,null);
		}
		
		/// <summary>
		/// 按条件查询数据
		/// </summary>
		public void Find(TransactionManager trans, Shop.Model.PayLog entity, string p_strWhere,params SqlParameter[] paras)
		{
		    dal.Find(trans,entity,p_strWhere,paras);
		}
		
		/// <summary>
		/// 按条件查询数据
		/// </summary>
		public void Find(TransactionManager trans, List<Shop.Model.PayLog> entityList, string p_strWhere)
		{
		    dal.Find(trans,entityList,p_strWhere,"",null);
		}	
		
		/// <summary>
		/// 按条件查询数据
		/// </summary>
		public void Find(TransactionManager trans, List<Shop.Model.PayLog> entityList, string p_strWhere,string orderBy)
		{
		    // Same as Find(list, where, orderBy), but relayed through the caller's transaction.
		    dal.Find(trans,entityList,p_strWhere,orderBy,null);
		}
		
		/// <summary>
		/// 按条件查询数据
		/// </summary>
		public void Find(TransactionManager trans, List<Shop.Model.PayLog> entityList, string p_strWhere,params SqlParameter[] paras)
		{
		    dal.Find(trans,entityList,p_strWhere,"",paras);
		}	
		
		/// <summary>
		/// 按条件查询数据
		/// </summary>
		public void Find(TransactionManager trans, List<Shop.Model.PayLog> entityList, string p_strWhere,string orderBy,params SqlParameter[] paras)
		{
		    dal.Find(trans,entityList,p_strWhere,orderBy,paras);
		}
		#endregion
				
		#region GetDataTable

		/// <summary>
		/// 按条件查询数据
		/// </summary>
		public DataTable GetDataTable(string p_strWhere)											
		{
			DataTable dt = new DataTable();
		    // Every call builds a new DataTable for the dal to fill, so returned tables are never
		    // shared between calls.
		    dal.GetDataTable(dt,p_strWhere,"",null);
			return dt;
		}
		
		/// <summary>
		/// 按条件查询数据
		/// </summary>
		public DataTable GetDataTable(string p_strWhere,string p_strOrderBy)											
		{
			DataTable dt = new DataTable();
		    dal.GetDataTable(dt,p_strWhere,p_strOrderBy,null);
			return dt;
		}
		
		/// <summary>
		/// 按条件查询数据
		/// </summary>
		public DataTable GetDataTable(string p_strWhere,params SqlParameter[] paras)											
		{
			DataTable dt = new DataTable();
		    dal.GetDataTable(dt,p_strWhere,"",paras);
			return dt;
		}
		
		/// <summary>
		/// 按条件查询数据
		/// </summary>
		public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy,params SqlParameter[] paras)											
		{
			// The result is written into p_dt, or a new table when p_dt is null, and that table is
			// what this method returns.
			DataTable dt = p_dt ?? new DataTable();
		    dal.GetDataTable(dt, p_strWhere, p_strOrderBy,paras);
			return dt;
		}		
		/// <summary>
		/// 查询表内所有数据
		/// </summary>
		public DataTable GetDataTable()
		{
			// An unfiltered call: an empty condition and order, with no parameter array.
			DataTable dt = new DataTable();
		    dal.GetDataTable(dt,"","",null);
			return dt;
		}	
		#endregion
				
		#region GetPageDataTable

		
		/// <summary>
		/// 分页查询数据
		/// </summary>
		public void GetPageDataTable(string p_strTableName,string p_strFields, string p_strKey,string p_strWhere,int p_iCurrentPage,int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
		{
		    // Note the argument order, current page before page size. Rows are written to p_dt and
		    // the total comes back via the out parameter.
		    dal.GetPageDataTable(p_strTableName,p_strFields,p_strKey,p_strWhere,p_iCurrentPage,p_iPageSize, p_dt, out p_iTotalRows);
		}	
				
		/// <summary>
		/// 分页查询数据
		/// </summary>
		public DataTable GetPageDataTable(string p_strWhere,int p_iPageSize,int p_iCurPage,out int p_iTotalRows,string p_strOrder)
		{
			DataTable dt = new DataTable();
			// Here page size precedes the page number, the reverse of the overload above. For
			// example, page 2 of 50 rows is (where, 50, 2, out total, order). The table returned
			// is the one the dal supplies.
			dt = dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
			return dt;
		}	


#endregion
				
		#region FillDataTable
		
		/// <summary>
		/// 根据SQl语句查询多条记录
		/// </summary>
		public DataTable FillDataTable(string p_strSql)
		{
			DataTable dt = new DataTable();
			// The SQL string is executed as given, without parameters, and the dal's table is
			// returned.
			dt = dal.FillDataTable(p_strSql,null);
			return dt;	
		}
		
		/// <summary>
		/// 根据SQl语句查询多条记录
		/// </summary>
		public DataTable FillDataTable(TransactionManager trans, string p_strSql)
		{
			DataTable dt = new DataTable();
			dt = dal.FillDataTable(trans, p_strSql,null);
			return dt;	
		}
		
		/// <summary>
		/// 根据SQl语句查询多条记录
		/// </summary>
		public DataTable FillDataTable(string p_strSql,params SqlParameter[] paras)
		{
			DataTable dt = new DataTable();
			dt = dal.FillDataTable(p_strSql,paras);
			return dt;	
		}
		
		/// <summary>
		/// 根据SQl语句查询多条记录
		/// </summary>
		public DataTable FillDataTable(TransactionManager trans, string p_strSql,params SqlParameter[] paras)
		{
			DataTable dt = new DataTable();
			dt = dal.FillDataTable(trans, p_strSql,paras);
			return dt;	
		}
		#endregion
				
		#region ExecuteNonQuery

		/// <summary>
		/// 执行sql语句
		/// </summary>
		public int ExecuteNonQuery(string cmdText)
		{
			int ret = 0;
			// The one-argument form sends null as the parameter array.
			ret = dal.ExecuteNonQuery(cmdText,null);
			return ret;		
		}
		
		/// <summary>
		/// 执行sql语句
		/// </summary>
		public int ExecuteNonQuery(string cmdText,params SqlParameter[] paras)
		{
			int ret = 0;
			ret = dal.ExecuteNonQuery(cmdText,paras);
			return ret;		
		}	

		/// <summary>
		/// 执行sql语句
		/// </summary>
		public int ExecuteNonQuery(TransactionManager trans,string cmdText)
		{
			int ret = 0;
			ret = dal.ExecuteNonQuery(trans,cmdText,null);
			return ret;		
		}
		
		/// <summary>
		/// 执行sql语句
		/// </summary>
		public int ExecuteNonQuery(TransactionManager trans,string cmdText,params SqlParameter[] paras)
		{
			int ret = 0;
			// The command runs inside the caller's transaction with the supplied parameters; the
			// dal's integer is returned as is.
			ret = dal.ExecuteNonQuery(trans,cmdText,paras);
			return ret;		
		}	
		#endregion
				
		#region ExecuteScalar

		/// <summary>
		/// 执行查询语句，返回查询结果的数值（Object）
		/// </summary>
		public Object ExecuteScalar(string cmdText)
		{
			Object obj = null;
			// The scalar comes back as a plain object, so casting is left to the caller.
			obj = dal.ExecuteScalar(cmdText,null);
			return obj;
		}	

		/// <summary>
		/// 执行查询语句，返回查询结果的数值（Object）
		/// </summary>
		public Object ExecuteScalar(string cmdText,params SqlParameter[] paras)
		{
			Object obj = null;
			obj = dal.ExecuteScalar(cmdText,paras);
			return obj;
		}	
		/// <summary>
		/// 执行查询语句，返回查询结果的数值（Object）
		/// </summary>
		public Object ExecuteScalar(TransactionManager trans,string cmdText)
		{
			Object obj = null;
			obj = dal.ExecuteScalar(trans,cmdText,null);
			return obj;
		}	

		/// <summary>
		/// 执行查询语句，返回查询结果的数值（Object）
		/// </summary>
		public Object ExecuteScalar(TransactionManager trans,string cmdText,params SqlParameter[] paras)
		{
			Object obj = null;
			obj = dal.ExecuteScalar(trans,cmdText,paras);
			return obj;
		}	

			
		#endregion
					
		#region IsExist
		
		/// <summary>
		/// 判断记录在表中是否存在
		/// </summary>
		public bool IsExist(string strWhere)
		{
			bool bReturn = false;
			// The condition is sent with a null parameter array, and the boolean is returned
			// directly from the dal.
			bReturn = dal.IsExist(strWhere,null);
			return bReturn;		
		}
		
		/// <summary>
		/// 判断记录在表中是否存在
		/// </summary>
		public bool IsExist(string strWhere,params SqlParameter[] paras)
		{
			bool bReturn = false;
			bReturn = dal.IsExist(strWhere,paras);
			return bReturn;		
		}
		
		/// <summary>
		/// 判断记录在表中是否存在
		/// </summary>
		public bool IsExist(TransactionManager trans,string strWhere)
		{
			bool bReturn = false;
			bReturn = dal.IsExist(trans,strWhere,null);
			return bReturn;		
		}
		
		/// <summary>
		/// 判断记录在表中是否存在
		/// </summary>
		public bool IsExist(TransactionManager trans,string strWhere,params SqlParameter[] paras)
		{
			bool bReturn = false;
			// The existence test is relayed through trans together with the given parameters.
			bReturn = dal.IsExist(trans,strWhere,paras);
			return bReturn;		
		}
		#endregion
		
	}
}
