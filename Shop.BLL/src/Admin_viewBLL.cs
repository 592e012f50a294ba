using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using Common.Utility;

namespace Shop.BLL
{
	///<summary>
	/// Shop.BLL 中admin_viewBLL processName: bll
	/// description:业务管理
	///</summary>
	public class Admin_viewBLL 
	{
		/// <summary>
		/// One read-side data object is created per instance. This class only reads and runs raw
		/// SQL and has no insert, update or delete methods.
		/// </summary>
		private readonly Shop.IDAL.IAdmin_view dal = Shop.DALFactory.DataAccess.CreateAdmin_viewDAL();
        #region Find
		///<summary>
		///返回全部
		///</summary>
		///<param name="entityList">查询返回类</param>		
		public void GetAll(List<Shop.Model.Admin_view> entityList)
		{
             // Empty where and order text and null parameters are passed, and the caller's list
             // receives the rows.
             dal.Find(entityList, "", "", null);
             return;
		}
		///<summary>
		///返回全部
		///</summary>
		///<param name="entityList">查询返回类</param>
		///<param name="orderBy">排序</param>		
		public void GetAll(List<Shop.Model.Admin_view> entityList, string orderBy)
		{
            // Only the order is given, with an empty where text.
            dal.Find(entityList, "", orderBy, null);
            return;
		}
		///<summary>
		///带事务返回全部
		///</summary>
		///<param name="trans">TransactionManager</param>
		///<param name="entityList">查询返回类</param>		
		public void GetAll(TransactionManager trans,List<Shop.Model.Admin_view> entityList)
		{
            // This empty-filter lookup runs in the caller's transaction.
            dal.Find(trans,entityList, "", "", null);
            return;
		}
		///<summary>
		///带事务返回全部
		///</summary>
		///<param name="trans">TransactionManager</param>
		///<param name="entityList">查询返回类</param>
		///<param name="orderBy">排序</param>		
		public void GetAll(TransactionManager trans,List<Shop.Model.Admin_view> entityList, string orderBy)
		{
            // This transactional lookup passes an order and an empty where text.
            dal.Find(trans,entityList, "", orderBy, null);
            return;
		}
		///<summary>
		///返回单个实体结果
		///</summary>
		///<param name="entity">查询返回类</param>
		///<param name="p_strWhere">where</param>		
		public void Find(Shop.Model.Admin_view entity,string p_strWhere)
		{
            // The caller's entity is filled in place, with null sent for the parameters.
            dal.Find(entity, p_strWhere, null);
            return;
		}
		///<summary>
		///返回单个实体结果
		///</summary>
		///<param name="entity">查询返回类</param>
		///<param name="p_strWhere">where</param>
		///<param name="paras">参数集合</param>		
		public void Find(Shop.Model.Admin_view entity,string p_strWhere, params SqlParameter[] paras)
		{
            // Parameters travel with the where text. Values used in the text must be supplied in
            // paras.
            dal.Find(entity, p_strWhere, paras);
            return;
		}
		///<summary>
		///返回实体集合
		///</summary>
		///<param name="entityList">查询返回类</param>
		///<param name="p_strWhere">where</param>		
		public void Find(List<Shop.Model.Admin_view> entityList,string p_strWhere)
		{
            // This passes an empty order and null parameters, filling the caller's list.
            dal.Find(entityList, p_strWhere, "", null);
            return;
		}
		///<summary>
		///返回实体集合
		///</summary>
		///<param name="entityList">查询返回类</param>
		///<param name="p_strWhere">where</param>
		///<param name="orderBy">排序</param>		
		public void Find(List<Shop.Model.Admin_view> entityList,string p_strWhere, string orderBy)
		{
            // The where and order text are passed, but no parameters.
            dal.Find(entityList, p_strWhere, orderBy, null);
            return;
		}
		///<summary>
		///返回实体集合
		///</summary>
		///<param name="entityList">查询返回类</param>
		///<param name="p_strWhere">where</param>
		///<param name="paras">参数集合</param>		
		public void Find(List<Shop.Model.Admin_view> entityList,string p_strWhere, params SqlParameter[] paras)
		{
            // Parameters are passed with an empty order.
            dal.Find(entityList, p_strWhere, "", paras);
            return;
		}
		///<summary>
		///返回实体集合
		///</summary>
		///<param name="entityList">查询返回类</param>
		///<param name="p_strWhere">where</param>
		///<param name="orderBy">排序</param>
		///<param name="paras">参数集合</param>		
		public void Find(List<Shop.Model.Admin_view> entityList,string p_strWhere, string orderBy, params SqlParameter[] paras)
		{
            // Every argument is passed through unchanged.
            dal.Find(entityList, p_strWhere, orderBy, paras);
            return;
		}
		///<summary>
		///带事务返回实体
		///</summary>
		///<param name="trans">TransactionManager</param>
		///<param name="entity">查询返回类</param>
		///<param name="p_strWhere">where</param>		
		public void Find(TransactionManager trans, Shop.Model.Admin_view entity,string p_strWhere)
		{
            // This single-entity lookup runs in the caller's transaction.
            dal.Find(trans, entity, p_strWhere, null);
            return;
		}
		///<summary>
		///带事务返回实体
		///</summary>
		///<param name="trans">TransactionManager</param>
		///<param name="entity">查询返回类</param>
		///<param name="p_strWhere">where</param>
		///<param name="paras">参数集合</param>		
		public void Find(TransactionManager trans, Shop.Model.Admin_view entity,string p_strWhere, params SqlParameter[] paras)
		{
            // This transactional single-entity lookup passes its parameters through.
            dal.Find(trans, entity, p_strWhere, paras);
            return;
		}
		///<summary>
		///带事务返回实体集
		///</summary>
		///<param name="trans">TransactionManager</param>
		///<param name="entityList">查询返回类</param>
		///<param name="p_strWhere">where</param>		
		public void Find(TransactionManager trans,List<Shop.Model.Admin_view> entityList,string p_strWhere)
		{
            // This transactional list lookup uses an empty order and null parameters.
            dal.Find(trans,entityList, p_strWhere, "", null);
            return;
		}
		///<summary>
		///带事务返回实体集
		///</summary>
		///<param name="trans">TransactionManager</param>
		///<param name="entityList">查询返回类</param>
		///<param name="p_strWhere">where</param>		
		///<param name="orderBy">排序</param>		
		public void Find(TransactionManager trans,List<Shop.Model.Admin_view> entityList,string p_strWhere, string orderBy)
		{
            // This transactional list lookup passes an order but no parameters.
            dal.Find(trans,entityList, p_strWhere, orderBy, null);
            return;
		}
		///<summary>
		///带事务返回实体集
		///</summary>
		///<param name="trans">TransactionManager</param>
		///<param name="entityList">查询返回类</param>
		///<param name="p_strWhere">where</param>
		///<param name="paras">参数集合</param>		
		public void Find(TransactionManager trans,List<Shop.Model.Admin_view> entityList,string p_strWhere, params SqlParameter[] paras)
		{
            // This transactional list lookup passes parameters with an empty order.
            dal.Find(trans,entityList, p_strWhere, "", paras);
            return;
		}
		///<summary>
		///带事务返回实体集
		///</summary>
		///<param name="trans">TransactionManager</param>
		///<param name="entityList">查询返回类</param>
		///<param name="p_strWhere">where</param>
		///<param name="orderBy">排序</param>
		///<param name="paras">参数集合</param>		
		public void Find(TransactionManager trans,List<Shop.Model.Admin_view> entityList,string p_strWhere, string orderBy, params SqlParameter[] paras)
		{
            // All arguments go through inside the caller's transaction.
            dal.Find(trans,entityList, p_strWhere, orderBy, paras);
            return;
		}
		#endregion
		
		#region DataTable
        ///<summary>
        ///返回DataTable
        ///</summary>
		///<param name="p_strWhere">Where语句</param>		
		public DataTable GetDataTable(string p_strWhere)
		{
            // Each call gets a new table filled by the data layer.
            DataTable dt=new DataTable();
            dal.GetDataTable(dt, p_strWhere, "", null);
            return dt;
		}
        ///<summary>
        ///返回DataTable
        ///</summary>
		///<param name="p_strWhere">Where语句</param>
		///<param name="p_strOrderBy">排序</param>		
		public DataTable GetDataTable(string p_strWhere, string p_strOrderBy)
		{
            DataTable dt=new DataTable();
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy, null);
            return dt;
		}
        ///<summary>
        ///返回DataTable
        ///</summary>
		///<param name="p_strWhere">Where语句</param>
		///<param name="paras">SqlParameters集合</param>		
		public DataTable GetDataTable(string p_strWhere, params SqlParameter[] paras)
		{
            DataTable dt=new DataTable();
            dal.GetDataTable(dt, p_strWhere, "", paras);
            return dt;
		}
        ///<summary>
        ///返回DataTable
        ///</summary>
        ///<param name="p_dt">DataTable</param>
		///<param name="p_strWhere">Where语句</param>
		///<param name="p_strOrderBy">排序</param>
		///<param name="paras">SqlParameters集合</param>		
		public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] paras)
		{
            DataTable dt=p_dt ?? new DataTable();
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy,paras);
            return dt;
		}
        ///<summary>
        ///返回DataTable
        ///</summary>		
		public  DataTable GetDataTable()
		{
            // Empty where and order text are passed, so the result depends on how the data layer
            // reads them.
            DataTable Dtable=new DataTable();
            dal.GetDataTable(Dtable, "", "", null);
            return Dtable;
		}
        ///<summary>
        ///返回分页后的DataTable
        ///</summary>
        ///<param name="p_strTableName">表名或视图名</param>
        ///<param name="p_strFields">需要返回的列</param>
        ///<param name="p_strKey">唯一键</param>
        ///<param name="p_strWhere">Where语句</param>
        ///<param name="p_iCurrentPage">当前页</param>
        ///<param name="p_iPageSize">每页行数</param>
        ///<param name="p_dt">返回的DataTable</param>
        ///<param name="p_iTotalRows">返回总行数</param>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // The caller's table is filled in place, and the total row count comes back through
            // the out parameter. The current page comes before the page size.
            dal.GetPageDataTable(p_strTableName ,p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
        }

        /// <summary>
        /// The page size comes before the current page here, the reverse of the overload above.
        /// </summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            DataTable Dtable=new DataTable();
            // The table returned by the data layer replaces the one created just above.
            Dtable = dal.GetPageDataTable(p_strWhere,p_iPageSize,p_iCurPage,out p_iTotalRows,p_strOrder);
            return Dtable;
        }
        #endregion
		
		#region 自定义
        ///<summary>
        ///返回DataTable
        ///</summary>
		///<param name="p_strSql">Sql语句</param>		
		public DataTable FillDataTable(string p_strSql)
		{
            DataTable Dtable=new DataTable();
            // The raw SQL runs as given, and the data layer's table is returned.
            Dtable = dal.FillDataTable(p_strSql, null);
            return Dtable;
		}
        ///<summary>
        ///返回DataTable
        ///</summary>
        ///<param name="trans">TransactionManager</param>
		///<param name="p_strSql">Sql语句</param>		
		public DataTable FillDataTable(TransactionManager trans, string p_strSql)
		{
            DataTable Dtable=new DataTable();
            Dtable = dal.FillDataTable(trans, p_strSql, null);
            return Dtable;
		}
        ///<summary>
        ///返回DataTable
        ///</summary>
		///<param name="p_strSql">Sql语句</param>
		///<param name="paras">SqlParameters集合</param>		
		public DataTable FillDataTable(string p_strSql, params SqlParameter[] paras)
		{
            DataTable Dtable=new DataTable();
            Dtable = dal.FillDataTable(p_strSql,paras);
            return Dtable;
		}
        ///<summary>
        ///返回DataTable
        ///</summary>
        ///<param name="trans">TransactionManager</param>
		///<param name="p_strSql">Sql语句</param>
		///<param name="paras">SqlParameters集合</param>		
		public DataTable FillDataTable(TransactionManager trans, string p_strSql, params SqlParameter[] paras)
		{
            DataTable Dtable=new DataTable();
            Dtable = dal.FillDataTable(trans, p_strSql,paras);
            return Dtable;
		}
        ///<summary>
        ///执行Sql语句
        ///</summary>
		///<param name="cmdText">Sql语句</param>
		public int ExecuteNonQuery(string cmdText)
		{
            int intReturn = 0;
            // This runs any SQL text, even though this class is otherwise read-only, and returns
            // the data layer's count.
            intReturn = dal.ExecuteNonQuery(cmdText, null);
            return intReturn;
		}
        ///<summary>
        ///执行Sql语句
        ///</summary>
		///<param name="cmdText">Sql语句</param>
		///<param name="paras">SqlParameters集合</param>
		public int ExecuteNonQuery(string cmdText,params SqlParameter[] paras)
		{
            int intReturn = 0;
            intReturn = dal.ExecuteNonQuery(cmdText,paras);
            return intReturn;
		}
        ///<summary>
        ///执行Sql语句
        ///</summary>
        ///<param name="trans">TransactionManager</param>
		///<param name="cmdText">Sql语句</param>
		public int ExecuteNonQuery(TransactionManager trans,string cmdText)
		{
            int intReturn = 0;
            // The statement only lasts if the caller commits its transaction.
            intReturn = dal.ExecuteNonQuery(trans,cmdText, null);
            return intReturn;
		}
        ///<summary>
        ///执行Sql语句
        ///</summary>
        ///<param name="trans">TransactionManager</param>
		///<param name="cmdText">Sql语句</param>
		///<param name="paras">SqlParameters集合</param>
		public int ExecuteNonQuery(TransactionManager trans, string cmdText, params SqlParameter[] paras)
		{
            int intReturn = 0;
            intReturn = dal.ExecuteNonQuery(trans,cmdText,paras);
            return intReturn;
		}
        ///<summary>
        ///返回一个值
        ///</summary>
        ///<param name="cmdText">Sql语句</param>
		public object ExecuteScalar(string cmdText)
		{
            object obj=null;
            // The result is returned as an untyped object, which the caller has to cast.
            obj = dal.ExecuteScalar(cmdText, null);
            return obj;
		}
        ///<summary>
        ///返回一个值
        ///</summary>
		///<param name="cmdText">Sql语句</param>
		///<param name="paras">SqlParameters集合</param>
		public object ExecuteScalar(string cmdText,params SqlParameter[] paras)
		{
            object obj=null;
            obj =dal.ExecuteScalar(cmdText,paras);
            return obj;
		}
        ///<summary>
        ///返回一个值
        ///</summary>
        ///<param name="trans">TransactionManager</param>
		///<param name="cmdText">Sql语句</param>
		public object ExecuteScalar(TransactionManager trans, string cmdText)
		{
            object obj = null;
            obj = dal.ExecuteScalar(trans,cmdText, null);
            return obj;
		}
        ///<summary>
        ///返回一个值
        ///</summary>
        ///<param name="trans">TransactionManager</param>
		///<param name="cmdText">Sql语句</param>
		///<param name="paras">SqlParameters集合</param>
		public object ExecuteScalar(TransactionManager trans, string cmdText, params SqlParameter[] paras)
		{
            object obj=null;
            obj=dal.ExecuteScalar(trans,cmdText,paras);
            return obj;
		}
        ///<summary>
        ///判断是否存在
        ///</summary>
        ///<param name="strWhere">where 语句</param>
		public bool IsExist(string strWhere)
		{
            bool blnReturn = false;
            // The data layer's answer replaces the false default.
            blnReturn = dal.IsExist(strWhere, null);
            return blnReturn;
		}
        ///<summary>
        ///判断是否存在
        ///</summary>
        ///<param name="strWhere">语句</param>
        ///<param name="paras">SqlParameters集合</param>
		public bool IsExist(string strWhere, params SqlParameter[] paras)
		{
            bool blnReturn = false;
            blnReturn = dal.IsExist(strWhere, paras);
            return blnReturn;
		}
        ///<summary>
        ///判断是否存在
        ///</summary>
        ///<param name="trans">TransactionManager</param>
        ///<param name="strWhere">语句</param>
		public bool IsExist(TransactionManager trans, string strWhere)
		{
            bool blnReturn = false;
            // The existence check runs in the caller's transaction.
            blnReturn = dal.IsExist(trans, strWhere, null);
            return blnReturn;
		}
        ///<summary>
        ///判断是否存在
        ///</summary>
        ///<param name="trans">TransactionManager</param>
        ///<param name="strWhere">语句</param>
        ///<param name="paras">SqlParameters集合</param>
		public bool IsExist(TransactionManager trans, string strWhere, params SqlParameter[] paras)
		{
            bool blnReturn = false;
            blnReturn = dal.IsExist(trans, strWhere, paras);
            return blnReturn;
		}
        #endregion
    }
}
