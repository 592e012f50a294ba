/*
 * Gives callers access to member-integral records by forwarding every request to a data-access
 * object from DataAccess.CreateMemberIntegralDAL. Each public method is a thin pass-through. It
 * adds no checks, caching or conversion, and only fills in defaults before calling the matching
 * dal overload: an empty condition or order string, and a null parameter array. Overloads that
 * take a TransactionManager hand it on unchanged, so grouping calls into one transaction is left
 * to the caller. Queries either fill a list, entity or DataTable supplied by the caller, or return
 * a table. Commands return the dal's integer, object or boolean result as is.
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
    public class MemberIntegralBLL
    {
        /// <summary>
        /// Backs every method in the class. The factory runs once per BLL instance when this
        /// initializer executes, and readonly keeps that same object for the instance's whole
        /// lifetime.
        /// </summary>
        private readonly IMemberIntegral dal = DataAccess.CreateMemberIntegralDAL();
		/// <summary>
		/// Nothing to set up here, because dal is already assigned by its field initializer before
		/// this body runs.
		/// </summary>
		public MemberIntegralBLL()
		{}
		
		#region Insert
		
		public int Insert(Shop.Model.MemberIntegral entity)
		{
		    int returnInt = 0;
		    // The dal's integer comes back untouched. No validation happens at this layer, so a
		    // null entity reaches the dal as null.
		    returnInt = dal.Insert(entity );
			return returnInt;
		}
		
		/// <summary>
		/// 新增实体
		/// </summary>
		public int Insert( List<Shop.Model.MemberIntegral> entityList )
		{
		    int returnInt = 0;
		    // The whole list goes to the dal in a single call; whether an empty list is accepted
		    // is decided there, not here.
		    returnInt = dal.Insert(entityList);
			return returnInt; 
		}
		
		public int Insert(TransactionManager trans,Shop.Model.MemberIntegral entity)
		{
		    int returnInt = 0;
		    // The insert runs through the caller's TransactionManager. This class never commits,
		    // rolls back or disposes it, so ending the transaction stays the caller's job.
		    returnInt = dal.Insert(trans,entity );
			return returnInt;
		}
		
		/// <summary>
		/// 新增实体
		/// </summary>
		public int Insert(TransactionManager trans,List<Shop.Model.MemberIntegral> entityList )
		{
		    int returnInt = 0;
		    returnInt = dal.Insert(trans,entityList);
			return returnInt;
		}
		#endregion
				
		#region Update
		
		public int Update(Shop.Model.MemberIntegral entity)
		{
		    int returnInt = 0;
		    // The entity is forwarded as given; how it is matched to a stored row is left entirely
		    // to the dal.
		    returnInt = dal.Update(entity );
			return returnInt;
		}
		
		/// <summary>
		/// 修改实体
		/// </summary>
		public int Update( List<Shop.Model.MemberIntegral> entityList )
		{
		    int returnInt = 0;
		    returnInt= dal.Update(entityList);
			return returnInt;
		}	
		
		public int Update(TransactionManager trans, Shop.Model.MemberIntegral entity)
		{
		    int returnInt = 0;
		    // This is the transactional variant of the single update, and trans is handed on
		    // exactly as received, null included.
		    returnInt = dal.Update(trans,entity );
			return returnInt;
		}
		
		/// <summary>
		/// 修改实体
		/// </summary>
		public int Update(TransactionManager trans, List<Shop.Model.MemberIntegral> entityList )
		{
		    int returnInt = 0;
		    returnInt= dal.Update(trans,entityList);
			return returnInt;
		}		
		#endregion
				
		#region Delete
		public int Delete(Shop.Model.MemberIntegral entity)
		{
		    int returnInt = 0;
		    // The whole object is passed to the dal; no key is extracted from the entity at this
		    // layer.
		    returnInt = dal.Delete(entity );
			return returnInt;
		}	
					
		/// <summary>
		/// 根据主键删除一条数据
		/// </summary>
		public int Delete( string p_strKey )
		{
		    // A call such as Delete("42") binds to this key overload rather than the where-clause
		    // one below. C# prefers an overload that applies in normal form over one that needs
		    // its params array expanded, so a lone string is always treated as a key.
		    int returnInt = 0;
		    returnInt= dal.Delete(p_strKey);
			return returnInt;
		}
		
		/// <summary>
		/// 删除数据
		/// </summary>
		public int Delete(string p_strWhere,params SqlParameter[] paras)
		{
		    int returnInt = 0;
		    // This overload is chosen only when a SqlParameter or an explicit array follows the
		    // condition, e.g. Delete(where, p1). The condition text and paras both go to the dal
		    // unchanged.
		    returnInt = dal.Delete(p_strWhere ,paras);
			return returnInt;
		}
		
		public int Delete(TransactionManager trans,Shop.Model.MemberIntegral entity)
		{
		    int returnInt = 0;
		    returnInt = dal.Delete(trans,entity );
			return returnInt;
		}			
		public int Delete(TransactionManager trans, string p_strKey )
		{
		    int returnInt = 0;
		    // The same resolution rule holds here: Delete(trans, "42") resolves to this key
		    // version, not to the where-clause overload that follows.
		    returnInt= dal.Delete(trans,p_strKey);
			return returnInt;
		}
		
		/// <summary>
		/// 删除数据
		/// </summary>
		public int Delete(TransactionManager trans, string p_strWhere,params SqlParameter[] paras)
		{
		    int returnInt = 0;
		    // This overload is reached once at least one SqlParameter, or an explicit array (even
		    // an empty one), follows the condition.
		    returnInt = dal.Delete(trans,p_strWhere ,paras);
			return returnInt;
		}
		/// <summary>
		/// 删除实体
		/// </summary>
		public int Delete( List<Shop.Model.MemberIntegral> entityList )
		{
		    int returnInt = 0;
		    returnInt= dal.Delete(entityList);
			return returnInt;
		}
			
		
		/// <summary>
		/// 删除实体
		/// </summary>
		public int Delete(TransactionManager trans, List<Shop.Model.MemberIntegral> entityList )
		{
		    int returnInt = 0;
		    // The list delete runs inside the caller's transaction, and the dal's integer is
		    // returned unchanged.
		    returnInt= dal.Delete(trans,entityList);
			return returnInt;
		}
		
			

		
		/// <summary>
		/// 删除表内全部数据
		/// </summary>
		public int Clear()
		{
		    int returnInt = 0;
		    // The table is emptied through the dal with no condition or confirmation step at this
		    // layer. The returned integer is whatever the dal reports.
		    returnInt = dal.Clear();
			return returnInt;
		}	
		
		/// <summary>
		/// 删除表内全部数据
		/// </summary>
		public int Clear(TransactionManager trans)
		{
		    int returnInt = 0;
		    // Works like Clear(), except that the call is enlisted in the caller's transaction.
		    returnInt = dal.Clear(trans);
			return returnInt;
		}	


						


		#endregion
		
		    
					
		#region Select
		/// <summary>
		/// 查询表内所有数据
		/// </summary>
		public void GetAll( List<Shop.Model.MemberIntegral> entityList)
		{
		    // Results are written into the caller's list rather than returned. The dal receives an
		    // empty condition, an empty order and a null parameter array.
		    dal.Find(entityList,"","",null);
		}	
		
		/// <summary>
		/// 查询表内所有数据
		/// </summary>
		public void GetAll( List<Shop.Model.MemberIntegral> entityList,string  orderBy)
		{
		    // orderBy is forwarded verbatim, so a null value reaches the dal as null rather than
		    // as an empty string.
		    dal.Find(entityList,"",orderBy,null);
		}	
		
		/// <summary>
		/// 查询表内所有数据
		/// </summary>
		public void GetAll(TransactionManager trans,List<Shop.Model.MemberIntegral> entityList)
		{
		    dal.Find(trans,entityList,"","",null);
		}	
		
		/// <summary>
		/// 查询表内所有数据
		/// </summary>
		public void GetAll(TransactionManager trans,List<Shop.Model.MemberIntegral> entityList,string  orderBy)
		{
		    dal.Find(trans,entityList,"",orderBy,null);
		}	
		
		/// <summary>
		/// 按条件查询数据
		/// </summary>
		public void Find(Shop.Model.MemberIntegral entity, string p_strWhere)
		{
		    // Since nothing is returned, any loaded values reach the caller only through the
		    // entity object passed in.
		    dal.Find(entity,p_strWhere,null);
		}	
		
		/// <summary>
		/// 按条件查询数据
		/// </summary>
		public void Find(Shop.Model.MemberIntegral entity, string p_strWhere,params SqlParameter[] paras)
		{
		    dal.Find(entity,p_strWhere,paras);
		}	
		
		/// <summary>
		/// 按条件查询数据
		/// </summary>
		public void Find(List<Shop.Model.MemberIntegral> entityList, string p_strWhere)
		{
		    // With a string third argument, Find(list, where, order) binds to the orderBy
		    // overload. With a SqlParameter third argument it binds to the params overload
		    // instead.
		    dal.Find(entityList,p_strWhere,"",null);
		}	
		
		/// <summary>
		/// 按条件查询数据
		/// </summary>
		public void Find(List<Shop.Model.MemberIntegral> entityList, string p_strWhere,string orderBy)
		{
		    dal.Find(entityList,p_strWhere,orderBy,null);
		}
		
		/// <summary>
		/// 按条件查询数据
		/// </summary>
		public void Find(List<Shop.Model.MemberIntegral> entityList, string p_strWhere,params SqlParameter[] paras)
		{
		    dal.Find(entityList,p_strWhere,"",paras);
		}	
		
		/// <summary>
		/// 按条件查询数据
		/// </summary>
		public void Find(List<Shop.Model.MemberIntegral> entityList, string p_strWhere,string orderBy,params SqlParameter[] paras)
		{
		    dal.Find(entityList,p_strWhere,orderBy,paras);
		}
		/// <summary>
		/// 按条件查询数据
		/// </summary>
		public void Find(TransactionManager trans, Shop.Model.MemberIntegral entity, string p_strWhere)
		{
		    dal.Find(trans,entity,p_strWhere,null);
		}
		
		/// <summary>
		/// 按条件查询数据
		/// </summary>
		public void Find(TransactionManager trans, Shop.Model.MemberIntegral entity, string p_strWhere,params SqlParameter[] paras)
		{
		    dal.Find(trans,entity,p_strWhere,paras);
		}
		
		/// <summary>
		/// 按条件查询数据
		/// </summary>
		public void Find(TransactionManager trans, List<Shop.Model.MemberIntegral> entityList, string p_strWhere)
		{
		    // This is the transactional twin of Find(list, where): the order is empty, the
		    // parameter array is null, and trans is passed first.
		    dal.Find(trans,entityList,p_strWhere,"",null);
		}	
		
		/// <summary>
		/// 按条件查询数据
		/// </summary>
		public void Find(TransactionManager trans, List<Shop.Model.MemberIntegral> entityList, string p_strWhere,string orderBy)
		{
		    dal.Find(trans,entityList,p_strWhere,orderBy,null);
		}
		
		/// <summary>
		/// 按条件查询数据
		/// </summary>
		public void Find(TransactionManager trans, List<Shop.Model.MemberIntegral> entityList, string p_strWhere,params SqlParameter[] paras)
		{
		    dal.Find(trans,entityList,p_strWhere,"",paras);
		}	
		
		/// <summary>
		/// 按条件查询数据
		/// </summary>
		public void Find(TransactionManager trans, List<Shop.Model.MemberIntegral> entityList, string p_strWhere,string orderBy,params SqlParameter[] paras)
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
			// A fresh table is created on every call, so two queries never share one DataTable.
			// The dal fills it in place before it is returned.
			DataTable dt = new DataTable();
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
			// Fills p_dt, or a table created here when p_dt is null, and returns that table.
			DataTable dt = p_dt ?? new DataTable();
		    dal.GetDataTable(dt, p_strWhere, p_strOrderBy,paras);
			return dt;
		}		
		/// <summary>
		/// 查询表内所有数据
		/// </summary>
		public DataTable GetDataTable()
		{
			// The dal gets an empty condition, an empty order and a null parameter array, which is
			// the same call GetDataTable("") would make.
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
		    // Here the page number precedes the page size. Rows land in p_dt, and the total count
		    // comes back through p_iTotalRows.
		    dal.GetPageDataTable(p_strTableName,p_strFields,p_strKey,p_strWhere,p_iCurrentPage,p_iPageSize, p_dt, out p_iTotalRows);
		}	
				
		/// <summary>
		/// 分页查询数据
		/// </summary>
		public DataTable GetPageDataTable(string p_strWhere,int p_iPageSize,int p_iCurPage,out int p_iTotalRows,string p_strOrder)
		{
			DataTable dt = new DataTable();
			// The argument order is reversed from the overload above: page 3 of 20-row pages is
			// (where, 20, 3, out total, order) here, but (..., where, 3, 20, dt, out total) there.
			// The result table is the dal's return value.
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
			// The SQL text is run as written, and the caller receives the table the dal returns.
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
			// Matches the params overload with no parameters, except that the dal receives null
			// for the array.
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
			// The dal's object comes back uncast, so converting it to the expected type is up to
			// the caller.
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
			// Only the where condition decides the outcome, and the boolean comes straight from
			// the dal.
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
			// Same existence check, but run through the caller's transaction with the given
			// parameters.
			bReturn = dal.IsExist(trans,strWhere,paras);
			return bReturn;		
		}
		#endregion
		
	}
}
