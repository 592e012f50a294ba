using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using Common.Utility;

namespace Shop.BLL
{
	///<summary>
	/// Shop.BLL 中blogsBLL processName: bll
	/// description:业务管理
	///</summary>
	public class BlogsBLL 
	{
		/// <summary>
		/// One data-layer object is created per BLL instance by the factory, and every method below
		/// sends its call through it. This class adds no checks of its own, so validation, SQL
		/// building and error handling all happen in that object.
		/// </summary>
		private readonly Shop.IDAL.IBlogs dal = Shop.DALFactory.DataAccess.CreateBlogsDAL();
	    
	    #region Insert
		///<summary>
		///插入实体
		///</summary>
		///<param name="entity">实体类</param>		
		public int Insert(Shop.Model.Blogs entity)
		{
            // The starting 0 is always overwritten by the data layer's result, so callers get that
            // value unchanged.
            int intReturn = 0;
            intReturn  = dal.Insert(entity);
            return intReturn;
		}
		
		///<summary>
		///批量插入
		///</summary>
		///<param name="entityList">实体类List集合</param>		
		public int Insert(List<Shop.Model.Blogs> entityList)
		{
            // The whole list goes to the data layer in one call. How an empty list or a partly
            // failing batch is counted is decided there, not here.
            int intReturn = 0;
            intReturn = dal.Insert(entityList);
            return intReturn;
		}
		
		///<summary>
		///带事务插入
		///</summary>
		///<param name="trans">TransactionManager</param>
		///<param name="entity">实体类</param>		
		public int Insert(TransactionManager trans,Shop.Model.Blogs entity)
		{
            // The caller owns the TransactionManager. This class never commits or rolls back, so
            // the insert only becomes final when the caller finishes the transaction.
            int intReturn = 0;
            intReturn = dal.Insert(trans,entity);
            return intReturn;
		}
		
		///<summary>
		///带事务批量插入
		///</summary>
		///<param name="trans">TransactionManager</param>
		///<param name="entityList">实体类集合</param>		
		public int Insert(TransactionManager trans,List<Shop.Model.Blogs> entityList)
		{
            // This is the batch form of the transactional insert. All rows join the caller's
            // transaction, so a later rollback by the caller covers the whole list.
            int intReturn = 0;
            intReturn = dal.Insert(trans,entityList);
            return intReturn;
		}

        #endregion
	   
        #region Update
		///<summary>
		///修改实体
		///</summary>
		///<param name="entity">实体类</param>		
		public int Update(Shop.Model.Blogs entity)
		{
            // Which row is changed depends on how the data layer matches the entity. The returned
            // count is passed through as is.
            int intReturn = 0;
            intReturn = dal.Update(entity);
            return intReturn;
		}
		///<summary>
		///批量修改
		///</summary>
		///<param name="entityList">实体类集合</param>		
		public int Update(List<Shop.Model.Blogs> entityList)
		{
            // The list is handed over whole, and the return value is whatever count the data layer
            // reports for the batch.
            int intReturn = 0;
            intReturn = dal.Update(entityList);
            return intReturn;
		}
		///<summary>
		///带事务修改
		///</summary>
		///<param name="trans">TransactionManager</param>
		///<param name="entity">实体类</param>		
		public int Update(TransactionManager trans,Shop.Model.Blogs entity)
		{
            // This update joins the caller's transaction. Committing or rolling back stays with
            // the caller.
            int intReturn = 0;
            intReturn = dal.Update(trans,entity);
            return intReturn;
		}
		///<summary>
		///带事务批量修改
		///</summary>
		///<param name="trans">TransactionManager</param>
		///<param name="entityList">实体类集合</param>		
		public int Update(TransactionManager trans,List<Shop.Model.Blogs> entityList)
		{
            // Every entity in the list is updated inside the caller's transaction. Nothing here
            // commits, even when all rows succeed.
            int intReturn = 0;
            intReturn = dal.Update(trans,entityList);
            return intReturn;
		}
        #endregion
		
        #region Delete
		///<summary>
		///删除实体
		///</summary>
		///<param name="entity">实体类</param>		
		public int Delete(Shop.Model.Blogs entity)
		{
            // The data layer decides how to identify the row from the entity. The result is passed
            // back unchanged.
            int intReturn = 0;
            intReturn = dal.Delete(entity);
            return intReturn;
		}
		
		///<summary>
		///根据主键、索引、唯一值删除
		///</summary>
		///<param name="p_strKey">主键、索引、唯一值</param>		
		public int Delete(string p_strKey)
		{
            // The key is passed as a string whatever the key column's type is, so any conversion
            // or matching happens in the data layer.
            int intReturn = 0;
            intReturn = dal.Delete(p_strKey);
            return intReturn;
		}
		
		///<summary>
		///根据条件删除
		///</summary>
		///<param name="p_strWhere">Where语句</param>
		///<param name="paras">SqlParameters集合</param>		
		public int Delete(string p_strWhere, params SqlParameter[] paras)
		{
            // The where text and the parameters go to the data layer together and unchanged.
            // Values named in the text must be supplied in paras, because this method adds
            // nothing.
            int intReturn = 0;
            intReturn = dal.Delete(p_strWhere,paras);
            return intReturn;
		}
		
		///<summary>
		///带事务删除实体
		///</summary>
		///<param name="trans">TransactionManager</param>
		///<param name="entity">实体类</param>		
		public int Delete(TransactionManager trans,Shop.Model.Blogs entity)
		{
            // This delete runs in the caller's transaction and only becomes final when the caller
            // commits.
            int intReturn = 0;
            intReturn = dal.Delete(trans,entity);
            return intReturn;
		}
		
		///<summary>
		///带事务强制根据主键、索引、唯一值删除
		///</summary>
		///<param name="trans">TransactionManager</param>
		///<param name="p_strKey">主键、索引、唯一值</param>		
		public int Delete(TransactionManager trans,string p_strKey)
		{
            // This is the transactional delete by key string. The caller's transaction decides
            // whether the delete is kept.
            int intReturn = 0;
            intReturn = dal.Delete(trans,p_strKey);
            return intReturn;
		}
		
		///<summary>
		///带事务强制根据条件删除
		///</summary>
		///<param name="trans">TransactionManager</param>
		///<param name="p_strWhere">Where语句</param>
		///<param name="paras">SqlParameters集合</param>		
		public int Delete(TransactionManager trans,string p_strWhere, params SqlParameter[] paras)
		{
            // The condition and its parameters go through unchanged inside the caller's
            // transaction. The returned count reflects only what the data layer reports.
            int intReturn = 0;
            intReturn = dal.Delete(trans,p_strWhere,paras);
            return intReturn;
		}
		
		///<summary>
		///根据实体集合删除
		///</summary>
		///<param name="entityList">实体类集合</param>		
		public int Delete(List<Shop.Model.Blogs> entityList)
		{
            // The whole list is removed in one data-layer call. Its return value is given back
            // without change.
            int intReturn = 0;
            intReturn = dal.Delete(entityList);
            return intReturn;
		}
		
		///<summary>
		///带事务删除实体集合
		///</summary>
		///<param name="trans">TransactionManager</param>
		///<param name="entityList">实体类集合</param>		
		public int Delete(TransactionManager trans,List<Shop.Model.Blogs> entityList)
		{
            // All entities in the list are deleted under the caller's transaction, so one rollback
            // by the caller undoes the whole batch.
            int intReturn = 0;
            intReturn = dal.Delete(trans,entityList);
            return intReturn;
		}
		
		///<summary>
		///清空
		///</summary>		
		public int Clear()
		{
            // Clear takes no condition at all. Whatever rows it removes and the count it returns
            // come entirely from the data layer.
            int intReturn = 0;
            intReturn = dal.Clear();
            return intReturn;
		}
		
		///<summary>
		///带事务清空
		///</summary>
		///<param name="trans">TransactionManager</param>		
		public int Clear(TransactionManager trans)
		{
            // This is the transactional clear. Because it runs in the caller's transaction, a
            // rollback by the caller can undo it.
            int intReturn = 0;
            intReturn = dal.Clear(trans);
            return intReturn;
		}
        #endregion

		#region Find
		///<summary>
		///返回全部
		///</summary>
		///<param name="entityList">查询返回类</param>		
		public void GetAll(List<Shop.Model.Blogs> entityList)
		{
             // An empty where text, an empty order and null parameters are passed. How these empty
             // values are read is up to the data layer. Results are written into the list the
             // caller supplies, and nothing is returned.
             dal.Find(entityList, "", "", null);
             return;
		}
		///<summary>
		///返回全部
		///</summary>
		///<param name="entityList">查询返回类</param>
		///<param name="orderBy">排序</param>		
		public void GetAll(List<Shop.Model.Blogs> entityList, string orderBy)
		{
            // Only the order text is supplied, while the where text stays empty. The orderBy
            // string is passed through unchanged.
            dal.Find(entityList, "", orderBy, null);
            return;
		}
		///<summary>
		///带事务返回全部
		///</summary>
		///<param name="trans">TransactionManager</param>
		///<param name="entityList">查询返回类</param>		
		public void GetAll(TransactionManager trans,List<Shop.Model.Blogs> entityList)
		{
            // This is the same empty-filter lookup, run inside the caller's transaction. The
            // results still go into the caller's list.
            dal.Find(trans,entityList, "", "", null);
            return;
		}
		///<summary>
		///带事务返回全部
		///</summary>
		///<param name="trans">TransactionManager</param>
		///<param name="entityList">查询返回类</param>
		///<param name="orderBy">排序</param>		
		public void GetAll(TransactionManager trans,List<Shop.Model.Blogs> entityList, string orderBy)
		{
            // This transactional form of GetAll passes the order text and an empty where text.
            dal.Find(trans,entityList, "", orderBy, null);
            return;
		}
		///<summary>
		///返回单个实体结果
		///</summary>
		///<param name="entity">查询返回类</param>
		///<param name="p_strWhere">where</param>		
		public void Find(Shop.Model.Blogs entity,string p_strWhere)
		{
            // Results are written into the entity object the caller passes in, not into a new one.
            // Null is sent for the parameters.
            dal.Find(entity, p_strWhere, null);
            return;
		}
		///<summary>
		///返回单个实体结果
		///</summary>
		///<param name="entity">查询返回类</param>
		///<param name="p_strWhere">where</param>
		///<param name="paras">参数集合</param>		
		public void Find(Shop.Model.Blogs entity,string p_strWhere, params SqlParameter[] paras)
		{
            // The where text and paras go through together. Values used in the text must be
            // present in paras.
            dal.Find(entity, p_strWhere, paras);
            return;
		}
		///<summary>
		///返回实体集合
		///</summary>
		///<param name="entityList">查询返回类</param>
		///<param name="p_strWhere">where</param>		
		public void Find(List<Shop.Model.Blogs> entityList,string p_strWhere)
		{
            // An empty order text and null parameters are passed. The list supplied by the caller
            // receives the rows.
            dal.Find(entityList, p_strWhere, "", null);
            return;
		}
		///<summary>
		///返回实体集合
		///</summary>
		///<param name="entityList">查询返回类</param>
		///<param name="p_strWhere">where</param>
		///<param name="orderBy">排序</param>		
		public void Find(List<Shop.Model.Blogs> entityList,string p_strWhere, string orderBy)
		{
            // Both the where and order text are passed with no parameters, so any value used in
            // them must already be written into the text.
            dal.Find(entityList, p_strWhere, orderBy, null);
            return;
		}
		///<summary>
		///返回实体集合
		///</summary>
		///<param name="entityList">查询返回类</param>
		///<param name="p_strWhere">where</param>
		///<param name="paras">参数集合</param>		
		public void Find(List<Shop.Model.Blogs> entityList,string p_strWhere, params SqlParameter[] paras)
		{
            // Here only the order is left empty. The parameters go with the where text.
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
		public void Find(List<Shop.Model.Blogs> entityList,string p_strWhere, string orderBy, params SqlParameter[] paras)
		{
            // This is the fullest form of the list lookup. Every argument reaches the data layer
            // unchanged.
            dal.Find(entityList, p_strWhere, orderBy, paras);
            return;
		}
		///<summary>
		///带事务返回实体
		///</summary>
		///<param name="trans">TransactionManager</param>
		///<param name="entity">查询返回类</param>
		///<param name="p_strWhere">where</param>		
		public void Find(TransactionManager trans, Shop.Model.Blogs entity,string p_strWhere)
		{
            // This single-entity lookup runs inside the caller's transaction, with null sent for
            // the parameters.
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
		public void Find(TransactionManager trans, Shop.Model.Blogs entity,string p_strWhere, params SqlParameter[] paras)
		{
            // This transactional single-entity lookup passes its parameters through. The entity
            // passed in receives the result.
            dal.Find(trans, entity, p_strWhere, paras);
            return;
		}
		///<summary>
		///带事务返回实体集
		///</summary>
		///<param name="trans">TransactionManager</param>
		///<param name="entityList">查询返回类</param>
		///<param name="p_strWhere">where</param>		
		public void Find(TransactionManager trans,List<Shop.Model.Blogs> entityList,string p_strWhere)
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
		public void Find(TransactionManager trans,List<Shop.Model.Blogs> entityList,string p_strWhere, string orderBy)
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
		public void Find(TransactionManager trans,List<Shop.Model.Blogs> entityList,string p_strWhere, params SqlParameter[] paras)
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
		public void Find(TransactionManager trans,List<Shop.Model.Blogs> entityList,string p_strWhere, string orderBy, params SqlParameter[] paras)
		{
            // All arguments go through unchanged inside the caller's transaction.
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
            // A new table is created on each call and filled by the data layer, so callers never
            // share a table between calls.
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
            // A fresh table is filled using both the where text and the order text, with null sent
            // for the parameters.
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
            // A fresh table is filled using the where text and its parameters, with an empty
            // order.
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
            // Empty where and order text are passed, so the rows returned depend only on how the
            // data layer treats empty strings.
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
            // The caller's table is filled in place and the total row count comes back through the
            // out parameter. Here the current page comes before the page size.
            dal.GetPageDataTable(p_strTableName ,p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
        }

        /// <summary>
        /// This overload takes the page size before the current page, the reverse of the overload
        /// above, so swapping them by mistake still compiles.
        /// </summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            DataTable Dtable=new DataTable();
            // The table built on the line above is replaced by the one the data layer returns, so
            // the caller receives the data layer's object.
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
            // The SQL text is run as given, with null sent for the parameters. The returned table
            // replaces the one created just above.
            DataTable Dtable=new DataTable();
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
            // This runs the raw SQL in the caller's transaction and returns the data layer's
            // table.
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
            // The raw SQL and its parameters reach the data layer unchanged.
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
            // This is the transactional, parameterised form of the raw query. It returns the data
            // layer's table.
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
            // This runs any SQL text given, with null sent for the parameters, and returns the
            // data layer's count unchanged.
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
            // The command text and parameters are passed through together.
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
            // The statement runs in the caller's transaction, so its effects last only if the
            // caller commits.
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
            // This is the transactional, parameterised form. The count is passed back as is.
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
            // The result is returned as an object, so the caller must cast it. Whether a missing
            // row gives null or a database null is decided by the data layer.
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
            // This passes parameters along with the scalar query and returns the raw object.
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
            // This runs the scalar query inside the caller's transaction.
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
            // This is the transactional, parameterised scalar query. The object is returned
            // unchanged.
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
            // The false default is always replaced by the data layer's answer.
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
            // The where text and parameters go through unchanged, and the data layer's answer is
            // returned.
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
            // The existence check runs in the caller's transaction, so it can see rows the caller
            // has not yet committed in that transaction.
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
            // This is the transactional existence check with parameters, returned as the data
            // layer reports it.
            blnReturn = dal.IsExist(trans, strWhere, paras);
            return blnReturn;
		}
        #endregion
    }
}
