/*
 * Gives callers access to blog tag data by forwarding each call to an IBlogTag data-access object,
 * which DataAccess.CreateBlogTagDAL supplies when the instance is built. Each method makes exactly
 * one DAL call and passes back whatever that call yields. Nothing is validated, cached or caught
 * here, so DAL exceptions reach the caller. Most operations also have a form that takes a
 * TransactionManager as the first argument and passes it on, so several calls can share one
 * transaction. Reads fill an entity or list the caller supplies, or return a DataTable, a count, a
 * scalar or an existence flag.
 */
using System.Data;
using System.Data.SqlClient;
using Common.Utility;
using Shop.IDAL;
using Shop.DALFactory;
using System.Collections.Generic;
namespace Shop.BLL
{	
   public class BlogTagBLL
	{
       /// <summary>
       /// Obtained from the factory once per BLL instance. As a readonly field, it is the single
       /// data-access object that every method here uses.
       /// </summary>
       private readonly IBlogTag dal = DataAccess.CreateBlogTagDAL();
   
   		#region BasicMethod

   		#region InsertMetod
   		
   		/// <summary>
		/// 插入全部列
		/// </summary>
		public  int Insert(Shop.Model.BlogTag entity)
		{
		    int ret=0;
			 // The DAL's return value is handed back untouched. No exception handling happens
			 // here, so a DAL failure surfaces at the caller.
			 ret= dal.Insert(entity);
			 return ret;
		}
		
		/// <summary>
		/// 批量插入全部列（不支持identity）
		/// </summary>
		public int Insert(List<Shop.Model.BlogTag> entityList)
		{
		    int ret=0;
			 // The list is sent to the DAL in one call. How an empty or null list is treated is up
			 // to the DAL.
			 ret= dal.Insert(entityList);
			 return ret;
		}
		
		/// <summary>
		/// 插入全部列
		/// </summary>
		public  int Insert(TransactionManager trans, Shop.Model.BlogTag entity)
		{
		    int ret=0;
			 // The insert runs with the caller's trans. This method does not commit or roll back,
			 // so ending the transaction remains the caller's job.
			 ret= dal.Insert(trans, entity);
			 return ret;
		}
		
		/// <summary>
		/// 批量插入全部列（不支持identity）
		/// </summary>
		public int Insert(TransactionManager trans, List<Shop.Model.BlogTag> entityList)
		{
		    int ret=0;
			 ret= dal.Insert(trans, entityList);
			 return ret;
		}
		
   		#endregion 

   		#region UpdateMetod
   		
   		/// <summary>
		///update a row
		/// </summary>
		public  int Update(Shop.Model.BlogTag entity)
		{
		    int ret=0;
			 // A zero result is passed back like any other count. Any check on it belongs to the
			 // caller.
			 ret= dal.Update(entity);
			 return ret;
		}
		
   		/// <summary>
		/// update records
		/// </summary>
		public int Update(List<Shop.Model.BlogTag> entityList)
		{
		    int ret=0;
			 ret= dal.Update(entityList);
			 return ret;
		}
		
		/// <summary>
		///update a row
		/// </summary>
		public  int Update(TransactionManager trans, Shop.Model.BlogTag entity)
		{
		    int ret=0;
			 ret= dal.Update(trans, entity);
			 return ret;
		}
		
   		/// <summary>
		/// update records
		/// </summary>
		public int Update(TransactionManager trans, List<Shop.Model.BlogTag> entityList)
		{
		    int ret=0;
			 ret= dal.Update(trans, entityList);
			 return ret;
		}
		
		#endregion 
		
   		#region DeleteMethod

        /// <summary>
		/// 根据Entity对象直接删除记录，Entity中必须把主键组合的值赋值
		/// </summary>
		public  int Delete(Shop.Model.BlogTag entity)
		{
		    int ret=0;
			 ret= dal.Delete(entity);
			 return ret;
		}
		
		/// <summary>
		/// 根据主键删除对象
		/// </summary>
		public  int Delete(string p_strKey)
		{
		    int ret=0;
			 // Delete("Id=1") with a single string binds here, the key overload, rather than to
			 // the where-clause overload below. C# prefers a method that fits without expanding a
			 // params array. To delete by where text, supply SqlParameter arguments or an explicit
			 // array.
			 ret= dal.Delete(p_strKey);
			 return ret;
		}
		
		/// <summary>
		/// 根据指定Where条件删除记录
		/// </summary>
		public int Delete(string p_strWhere, params SqlParameter[] paras)
		{
		    int ret=0;
			// This overload is chosen only when something follows the where text. The text and the
			// parameters are sent to the DAL together.
			ret= dal.Delete(p_strWhere, paras);
			return ret;
		}

		/// <summary>
		/// 根据Entity对象直接删除记录，Entity中必须把主键组合的值赋值
		/// </summary>
		public  int Delete(TransactionManager trans, Shop.Model.BlogTag entity)
		{
		    int ret=0;
			 ret= dal.Delete(trans, entity);
			 return ret;
		}
		
		/// <summary>
		/// 根据主键删除对象
		/// </summary>
		public  int Delete(TransactionManager trans, string p_strKey)
		{
		    int ret=0;
			 // As without a transaction, Delete(trans, text) binds to this key overload, so the
			 // where-clause form needs parameters to be reached.
			 ret= dal.Delete(trans, p_strKey);
			 return ret;
		}

		/// <summary>
		/// 根据指定Where条件删除记录
		/// </summary>
		public int Delete(TransactionManager trans, string p_strWhere, params SqlParameter[] paras)
		{
		    int ret=0;
			ret= dal.Delete(trans, p_strWhere, paras);
			return ret;
		}

		/// <summary>
		/// 根据Entity对象直接删除记录，Entity中必须把主键组合的值赋值
		/// </summary>
		public int Delete(List<Shop.Model.BlogTag> entityList)
		{
		    int ret=0;
			 ret= dal.Delete(entityList);
			 return ret;
		}
		
		/// <summary>
		/// 根据Entity对象直接删除记录，Entity中必须把主键组合的值赋值
		/// </summary>
		public int Delete(TransactionManager trans, List<Shop.Model.BlogTag> entityList)
		{
		    int ret=0;
			 ret= dal.Delete(trans, entityList);
			 return ret;
		}		
		#endregion 
		
		/// <summary>
		/// 清空当前主体所有记录
		/// </summary>
		public int Clear()
		{
            int ret=0;
			 // Nothing is passed that could limit the delete, so any check before emptying the
			 // data must happen in the caller.
			 ret= dal.Clear();
			 return ret;
		}
		
		/// <summary>
		/// 清空当前主体所有记录
		/// </summary>
		public int Clear(TransactionManager trans)
		{
            int ret=0;
			 ret= dal.Clear(trans);
			 return ret;
		}


		#region SelectMethod
		/// <summary>
		/// 返回当前主体所有记录
		/// </summary>
		public void GetAll(List<Shop.Model.BlogTag> entityList)
		{
			// Delegates to the same Find the filtered overloads use, with empty where and order
			// text and null parameters. The method returns nothing, so the rows appear only in the
			// caller's list.
			this.dal.Find(entityList, "", "", null);
		}	
		
		/// <summary>
		/// 返回当前主体所有记录
		/// </summary>
		public void GetAll(List<Shop.Model.BlogTag> entityList, string orderBy)
		{			
			this.dal.Find(entityList, "", orderBy, null);
		}	
		
		/// <summary>
		/// 返回当前主体所有记录
		/// </summary>
		public void GetAll(TransactionManager trans, List<Shop.Model.BlogTag> entityList)
		{
			this.dal.Find(trans, entityList, "", "", null);
		}	
		
		/// <summary>
		/// 返回当前主体所有记录
		/// </summary>
		public void GetAll(TransactionManager trans, List<Shop.Model.BlogTag> entityList, string orderBy)
		{			
			this.dal.Find(trans, entityList, "", orderBy, null);
		}	
		
		/// <summary>
		/// 根据指定Where条件(不含Where关键字）返回记录
		/// </summary>
		public void Find(Shop.Model.BlogTag entity, string p_strWhere)
		{
			// The result lands in the entity passed in, and nothing is returned, so read that
			// object afterwards. With only where text, the call binds here and the DAL receives
			// null parameters.
			this.dal.Find(entity, p_strWhere, null);
		}	
			
		/// <summary>
		/// 根据指定Where条件(不含Where关键字）返回记录
		/// </summary>
		public void Find(Shop.Model.BlogTag entity, string p_strWhere, params SqlParameter[] paras)
		{
			this.dal.Find(entity, p_strWhere, paras);
		}
		/// <summary>
		/// 根据指定Where条件(不含Where关键字）返回集合
		/// </summary>
		public void Find(List<Shop.Model.BlogTag> entityList, string p_strWhere)
		{
			// The list overloads differ only in whether order text and parameters are forwarded.
			// Anything an overload omits goes to the DAL as empty text or null.
			this.dal.Find(entityList, p_strWhere, "", null);
		}
		
		/// <summary>
		/// 根据指定Where条件(不含Where关键字）返回集合
		/// </summary>
		public void Find(List<Shop.Model.BlogTag> entityList, string p_strWhere, string orderBy)
		{
			this.dal.Find(entityList, p_strWhere, orderBy, null);
		}
		
		/// <summary>
		/// 根据指定Where条件(不含Where关键字）返回集合
		/// </summary>
		public void Find(List<Shop.Model.BlogTag> entityList, string p_strWhere, params SqlParameter[] paras)
		{
			// A string third argument cannot convert to SqlParameter, so such calls bind to the
			// orderBy overload above. This overload is used only with SqlParameter values or an
			// array.
			this.dal.Find(entityList, p_strWhere, "", paras);
		}
		
		/// <summary>
		/// 根据指定Where条件(不含Where关键字）返回集合
		/// </summary>
		public void Find(List<Shop.Model.BlogTag> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
		{
			this.dal.Find(entityList, p_strWhere, orderBy, paras);
		}
		
		/// <summary>
		/// 根据指定Where条件(不含Where关键字）返回记录
		/// </summary>
		public void Find(TransactionManager trans, Shop.Model.BlogTag entity, string p_strWhere)
		{
			this.dal.Find(trans, entity, p_strWhere, null);
		}	
			
		/// <summary>
		/// 根据指定Where条件(不含Where关键字）返回记录
		/// </summary>
		public void Find(TransactionManager trans, Shop.Model.BlogTag entity, string p_strWhere, params SqlParameter[] paras)
		{
			this.dal.Find(trans, entity, p_strWhere, paras);
		}
		/// <summary>
		/// 根据指定Where条件(不含Where关键字）返回集合
		/// </summary>
		public void Find(TransactionManager trans, List<Shop.Model.BlogTag> entityList, string p_strWhere)
		{
			this.dal.Find(trans, entityList, p_strWhere, "", null);
		}
		
		/// <summary>
		/// 根据指定Where条件(不含Where关键字）返回集合
		/// </summary>
		public void Find(TransactionManager trans, List<Shop.Model.BlogTag> entityList, string p_strWhere, string orderBy)
		{
			this.dal.Find(trans, entityList, p_strWhere, orderBy, null);
		}
		
		/// <summary>
		/// 根据指定Where条件(不含Where关键字）返回集合
		/// </summary>
		public void Find(TransactionManager trans, List<Shop.Model.BlogTag> entityList, string p_strWhere, params SqlParameter[] paras)
		{
			this.dal.Find(trans, entityList, p_strWhere, "", paras);
		}
		
		/// <summary>
		/// 根据指定Where条件(不含Where关键字）返回集合
		/// </summary>
		public void Find(TransactionManager trans, List<Shop.Model.BlogTag> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
		{
			this.dal.Find(trans, entityList, p_strWhere, orderBy, paras);
		}
		
		
		
		
		
		/// <summary>
		/// 返回DataTable
        /// </summary>
		public DataTable GetDataTable(string p_strWhere)
		{
		    DataTable dt = new DataTable();
			// A fresh, empty table is given to the DAL, and that same reference is returned, so
			// the result contains what the DAL put into it.
			this.dal.GetDataTable(dt, p_strWhere, "", null);
			return dt;
		}
		
		/// <summary>
		/// 返回DataTable
        /// </summary>
		public DataTable GetDataTable(string p_strWhere, string p_strOrderBy)
		{
		    DataTable dt = new DataTable();
			this.dal.GetDataTable(dt, p_strWhere, p_strOrderBy, null);
			return dt;
		}
		
		/// <summary>
		/// 返回DataTable
        /// </summary>
		public DataTable GetDataTable(string p_strWhere, params SqlParameter[] paras)
		{
		    DataTable dt = new DataTable();
			this.dal.GetDataTable(dt, p_strWhere, "", paras);
			return dt;
		}
		
		/// <summary>
		/// 返回DataTable
        /// </summary>
		public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] paras)
		{
		    DataTable dt = p_dt ?? new DataTable();
			// The returned table is the caller's p_dt, or a new table when none is given.
			this.dal.GetDataTable(dt, p_strWhere, p_strOrderBy, paras);
			// This method does not clear the caller's table first, so any existing contents are
			// left for the DAL to handle.
			return dt;
		}
		
		
		/// <summary>
		/// 返回DataTable
        /// </summary>
		public DataTable GetDataTable()
		{
		    DataTable dt = new DataTable();
			this.dal.GetDataTable(dt, "", "", null);
			return dt;
		}
		
		
		
		
		/// <summary>
		/// 分页查询-表或自定义SQL语句
		/// </summary>
		public void GetPageDataTable(string p_strTableName, string p_strFields,string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
		{
			// The caller's p_dt is filled and the total comes back through p_iTotalRows. Here the
			// current page is passed before the page size.
			this.dal.GetPageDataTable( p_strTableName,  p_strFields, p_strKey,  p_strWhere,  p_iCurrentPage,  p_iPageSize,  p_dt, out p_iTotalRows);
		}
		
		/// <summary>
		/// 分页查询
		/// </summary>
		public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
		{
		    DataTable p_dt = new DataTable();

			// In this overload the page size comes before the current page, and the order text
			// follows the out count. For example, (where, 20, 3, out total, order) sends 20 as
			// p_iPageSize and 3 as p_iCurPage. The returned table is the one the DAL call
			// produces.
			p_dt = this.dal.GetPageDataTable( p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
			return p_dt;
		}
		
		
		/// <summary>
		/// 查询语句返回DataTable，适合用EntityList不方便的情况。
        /// </summary>
		public DataTable FillDataTable(string p_strSql)
		{
		    DataTable p_dt = new DataTable();

			// The SQL text goes to the DAL unchanged, with null parameters, and the table the DAL
			// returns is handed back. The params overload carries values separately from the text.
			p_dt = this.dal.FillDataTable(p_strSql, null);
			return p_dt;
		}
		
				
		/// <summary>
		/// 查询语句返回DataTable，适合用EntityList不方便的情况。
        /// </summary>
		public DataTable FillDataTable(TransactionManager trans, string p_strSql)
		{
		    DataTable p_dt = new DataTable();

			p_dt = this.dal.FillDataTable(trans, p_strSql, null);
			return p_dt;
		}
		
		/// <summary>
		/// 查询语句返回DataTable，适合用EntityList不方便的情况。
        /// </summary>
		public DataTable FillDataTable(string p_strSql, params SqlParameter[] paras)
		{
		    DataTable p_dt = new DataTable();

			p_dt = this.dal.FillDataTable(p_strSql, paras);
			return p_dt;
		}
		
				
		/// <summary>
		/// 查询语句返回DataTable，适合用EntityList不方便的情况。
        /// </summary>
		public DataTable FillDataTable(TransactionManager trans, string p_strSql, params SqlParameter[] paras)
		{
		    DataTable p_dt = new DataTable();

			p_dt = this.dal.FillDataTable(trans, p_strSql, paras);
			return p_dt;
		}
        
        
        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
         public int ExecuteNonQuery(string cmdText)
        {
            int ret=0;
			 // The command text is forwarded with null parameters, and the DAL's count is returned
			 // as it is.
			 ret= dal.ExecuteNonQuery(cmdText, null);
			 return ret;
        }

        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] paras)
        {
            int ret=0;
			 ret= dal.ExecuteNonQuery(cmdText, paras);
			 return ret;
        }

        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
         public int ExecuteNonQuery(TransactionManager trans, string cmdText)
        {
            int ret=0;
			 ret= dal.ExecuteNonQuery(trans, cmdText, null);
			 return ret;
        }

        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        public int ExecuteNonQuery(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            int ret=0;
			 ret= dal.ExecuteNonQuery(trans, cmdText, paras);
			 return ret;
        }
        
        /// <summary>
        /// 执行SQL语句，返回单个值
        /// </summary>
         public object ExecuteScalar(string cmdText)
        {
            object ret=null;
			 // The result is typed object, so the caller is responsible for casting or checking
			 // its type.
			 ret= dal.ExecuteScalar(cmdText, null);
			 return ret;
        }

        /// <summary>
        /// 执行SQL语句，返回单个值
        /// </summary>
        public object ExecuteScalar(string cmdText, params SqlParameter[] paras)
        {
            object ret=null;
			 ret= dal.ExecuteScalar(cmdText, paras);
			 return ret;
        }

        /// <summary>
        /// 执行SQL语句，返回单个值
        /// </summary>
         public object ExecuteScalar(TransactionManager trans, string cmdText)
        {
            object ret=null;
			 ret= dal.ExecuteScalar(trans, cmdText, null);
			 return ret;
        }

        /// <summary>
        /// 执行SQL语句，返回单个值
        /// </summary>
        public object ExecuteScalar(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            object ret=null;
			 ret= dal.ExecuteScalar(trans, cmdText, paras);
			 return ret;
        }
        
  /// <summary>
        /// 判断是否存在指定的Where的数据
        /// </summary>
        public  bool IsExist(string strWhere)
        {
            bool ret=false;
			 // A call with only where text binds here, not to the params overload, so the DAL gets
			 // null parameters.
			 ret= dal.IsExist(strWhere, null);
			 return ret;
        }

        /// <summary>
        /// 判断是否存在指定的Where的数据
        /// </summary>
        public bool IsExist(string strWhere, params SqlParameter[] paras)
        {
            bool ret=false;
			 ret= dal.IsExist(strWhere, paras);
			 return ret;
        }
        
        /// <summary>
        /// 判断是否存在指定的Where的数据
        /// </summary>
        public  bool IsExist(TransactionManager trans, string strWhere)
        {
            bool ret=false;
			 ret= dal.IsExist(trans, strWhere, null);
			 return ret;
        }

        /// <summary>
        /// 判断是否存在指定的Where的数据
        /// </summary>
        public bool IsExist(TransactionManager trans, string strWhere, params SqlParameter[] paras)
        {
            bool ret=false;
			 // The transactional, parameterised existence check returns the DAL's bool without
			 // change.
			 ret= dal.IsExist(trans, strWhere, paras);
			 return ret;
        }
		#endregion
		
		#endregion
   }
}
