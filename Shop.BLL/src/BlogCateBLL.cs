/*
 * Gives callers access to blog category data by forwarding each call to an IBlogCate data-access
 * object, which DataAccess.CreateBlogCateDAL supplies when the instance is built. Every method
 * makes exactly one DAL call and passes back whatever that call yields. No method adds validation,
 * caching or exception handling, so a DAL exception reaches the caller. Most operations also come
 * in a form that takes a TransactionManager as the first argument and hands it to the DAL, so
 * several calls can run on one transaction. Reads either fill an entity or list the caller
 * supplies, or return a DataTable, a count, a scalar or an existence flag.
 */
using System.Data;
using System.Data.SqlClient;
using Common.Utility;
using Shop.IDAL;
using Shop.DALFactory;
using System.Collections.Generic;
namespace Shop.BLL
{	
   public class BlogCateBLL
	{
       /// <summary>
       /// Set once, when the BLL is constructed, from the factory call. Because it is readonly,
       /// every method of this instance works through that same data-access object.
       /// </summary>
       private readonly IBlogCate dal = DataAccess.CreateBlogCateDAL();
   
   		#region BasicMethod

   		#region InsertMetod
   		
   		/// <summary>
		/// 插入全部列
		/// </summary>
		public  int Insert(Shop.Model.BlogCate entity)
		{
		    int ret=0;
			 // The result is the DAL's return value, passed back unchanged. Nothing here catches
			 // exceptions, so anything the DAL throws goes straight to the caller.
			 ret= dal.Insert(entity);
			 return ret;
		}
		
		/// <summary>
		/// 批量插入全部列（不支持identity）
		/// </summary>
		public int Insert(List<Shop.Model.BlogCate> entityList)
		{
		    int ret=0;
			 // The whole list goes to the DAL in one call. What an empty or null list does is
			 // decided there, not here.
			 ret= dal.Insert(entityList);
			 return ret;
		}
		
		/// <summary>
		/// 插入全部列
		/// </summary>
		public  int Insert(TransactionManager trans, Shop.Model.BlogCate entity)
		{
		    int ret=0;
			 // The caller's TransactionManager is passed on so the insert runs with it. This
			 // method neither commits nor rolls back, so finishing the transaction is left to
			 // whoever owns trans.
			 ret= dal.Insert(trans, entity);
			 return ret;
		}
		
		/// <summary>
		/// 批量插入全部列（不支持identity）
		/// </summary>
		public int Insert(TransactionManager trans, List<Shop.Model.BlogCate> entityList)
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
		public  int Update(Shop.Model.BlogCate entity)
		{
		    int ret=0;
			 // A zero count is returned as it is, not treated as an error. Callers that need to
			 // know whether anything changed must check the value themselves.
			 ret= dal.Update(entity);
			 return ret;
		}
		
   		/// <summary>
		/// update records
		/// </summary>
		public int Update(List<Shop.Model.BlogCate> entityList)
		{
		    int ret=0;
			 ret= dal.Update(entityList);
			 return ret;
		}
		
		/// <summary>
		///update a row
		/// </summary>
		public  int Update(TransactionManager trans, Shop.Model.BlogCate entity)
		{
		    int ret=0;
			 ret= dal.Update(trans, entity);
			 return ret;
		}
		
   		/// <summary>
		/// update records
		/// </summary>
		public int Update(TransactionManager trans, List<Shop.Model.BlogCate> entityList)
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
		public  int Delete(Shop.Model.BlogCate entity)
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
			 // A call with a single string, such as Delete("Id=1"), binds to this key overload and
			 // not to the where-clause overload below. C# prefers a method that applies without
			 // expanding a params array. To reach the where-clause path, pass SqlParameter
			 // arguments or an explicit array.
			 ret= dal.Delete(p_strKey);
			 return ret;
		}
		
		/// <summary>
		/// 根据指定Where条件删除记录
		/// </summary>
		public int Delete(string p_strWhere, params SqlParameter[] paras)
		{
		    int ret=0;
			// This overload is reached only when something follows the where text, whether
			// SqlParameter values or an array. The text and the parameters go to the DAL together.
			ret= dal.Delete(p_strWhere, paras);
			return ret;
		}

		/// <summary>
		/// 根据Entity对象直接删除记录，Entity中必须把主键组合的值赋值
		/// </summary>
		public  int Delete(TransactionManager trans, Shop.Model.BlogCate entity)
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
			 // The same binding rule applies here: Delete(trans, text) lands on this key overload,
			 // and the where-clause form needs parameters.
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
		public int Delete(List<Shop.Model.BlogCate> entityList)
		{
		    int ret=0;
			 ret= dal.Delete(entityList);
			 return ret;
		}
		
		/// <summary>
		/// 根据Entity对象直接删除记录，Entity中必须把主键组合的值赋值
		/// </summary>
		public int Delete(TransactionManager trans, List<Shop.Model.BlogCate> entityList)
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
			 // The call takes nothing that could narrow the delete, so any check against emptying
			 // the data has to be done by the caller.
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
		public void GetAll(List<Shop.Model.BlogCate> entityList)
		{
			// This reuses the filtered Find, passing empty where and order text and a null
			// parameter array. The method returns nothing, so the rows are only available in the
			// caller's list.
			this.dal.Find(entityList, "", "", null);
		}	
		
		/// <summary>
		/// 返回当前主体所有记录
		/// </summary>
		public void GetAll(List<Shop.Model.BlogCate> entityList, string orderBy)
		{			
			this.dal.Find(entityList, "", orderBy, null);
		}	
		
		/// <summary>
		/// 返回当前主体所有记录
		/// </summary>
		public void GetAll(TransactionManager trans, List<Shop.Model.BlogCate> entityList)
		{
			this.dal.Find(trans, entityList, "", "", null);
		}	
		
		/// <summary>
		/// 返回当前主体所有记录
		/// </summary>
		public void GetAll(TransactionManager trans, List<Shop.Model.BlogCate> entityList, string orderBy)
		{			
			this.dal.Find(trans, entityList, "", orderBy, null);
		}	
		
		/// <summary>
		/// 根据指定Where条件(不含Where关键字）返回记录
		/// </summary>
		public void Find(Shop.Model.BlogCate entity, string p_strWhere)
		{
			// Results are written into the entity the caller passes in, and nothing is returned,
			// so read that same object afterwards. A call with only where text binds here, which
			// means the DAL receives null parameters.
			this.dal.Find(entity, p_strWhere, null);
		}	
			
		/// <summary>
		/// 根据指定Where条件(不含Where关键字）返回记录
		/// </summary>
		public void Find(Shop.Model.BlogCate entity, string p_strWhere, params SqlParameter[] paras)
		{
			this.dal.Find(entity, p_strWhere, paras);
		}
		/// <summary>
		/// 根据指定Where条件(不含Where关键字）返回集合
		/// </summary>
		public void Find(List<Shop.Model.BlogCate> entityList, string p_strWhere)
		{
			// The list overloads differ only in which of order text and parameters they forward.
			// Whatever a given overload does not take is sent as empty text or null.
			this.dal.Find(entityList, p_strWhere, "", null);
		}
		
		/// <summary>
		/// 根据指定Where条件(不含Where关键字）返回集合
		/// </summary>
		public void Find(List<Shop.Model.BlogCate> entityList, string p_strWhere, string orderBy)
		{
			this.dal.Find(entityList, p_strWhere, orderBy, null);
		}
		
		/// <summary>
		/// 根据指定Where条件(不含Where关键字）返回集合
		/// </summary>
		public void Find(List<Shop.Model.BlogCate> entityList, string p_strWhere, params SqlParameter[] paras)
		{
			// A call whose third argument is a string binds to the orderBy overload above, because
			// a string cannot convert to SqlParameter. This overload is reached only with
			// SqlParameter arguments or an array.
			this.dal.Find(entityList, p_strWhere, "", paras);
		}
		
		/// <summary>
		/// 根据指定Where条件(不含Where关键字）返回集合
		/// </summary>
		public void Find(List<Shop.Model.BlogCate> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
		{
			this.dal.Find(entityList, p_strWhere, orderBy, paras);
		}
		
		/// <summary>
		/// 根据指定Where条件(不含Where关键字）返回记录
		/// </summary>
		public void Find(TransactionManager trans, Shop.Model.BlogCate entity, string p_strWhere)
		{
			this.dal.Find(trans, entity, p_strWhere, null);
		}	
			
		/// <summary>
		/// 根据指定Where条件(不含Where关键字）返回记录
		/// </summary>
		public void Find(TransactionManager trans, Shop.Model.BlogCate entity, string p_strWhere, params SqlParameter[] paras)
		{
			this.dal.Find(trans, entity, p_strWhere, paras);
		}
		/// <summary>
		/// 根据指定Where条件(不含Where关键字）返回集合
		/// </summary>
		public void Find(TransactionManager trans, List<Shop.Model.BlogCate> entityList, string p_strWhere)
		{
			this.dal.Find(trans, entityList, p_strWhere, "", null);
		}
		
		/// <summary>
		/// 根据指定Where条件(不含Where关键字）返回集合
		/// </summary>
		public void Find(TransactionManager trans, List<Shop.Model.BlogCate> entityList, string p_strWhere, string orderBy)
		{
			this.dal.Find(trans, entityList, p_strWhere, orderBy, null);
		}
		
		/// <summary>
		/// 根据指定Where条件(不含Where关键字）返回集合
		/// </summary>
		public void Find(TransactionManager trans, List<Shop.Model.BlogCate> entityList, string p_strWhere, params SqlParameter[] paras)
		{
			this.dal.Find(trans, entityList, p_strWhere, "", paras);
		}
		
		/// <summary>
		/// 根据指定Where条件(不含Where关键字）返回集合
		/// </summary>
		public void Find(TransactionManager trans, List<Shop.Model.BlogCate> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
		{
			this.dal.Find(trans, entityList, p_strWhere, orderBy, paras);
		}
		
		
		
		
		
		/// <summary>
		/// 返回DataTable
        /// </summary>
		public DataTable GetDataTable(string p_strWhere)
		{
		    DataTable dt = new DataTable();
			// The DAL receives a new, empty table, and this method returns that same reference.
			// The result therefore holds whatever the DAL writes into the table it was given.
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
			// The returned table is the caller's table, or a fresh one when none is passed.
			this.dal.GetDataTable(dt, p_strWhere, p_strOrderBy, paras);
			// The caller's table is not cleared here, so any rows or columns it already holds are
			// left for the DAL to deal with.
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
			// The caller's p_dt is filled and the total is reported through p_iTotalRows. Note the
			// argument order: current page comes before page size.
			this.dal.GetPageDataTable( p_strTableName,  p_strFields, p_strKey,  p_strWhere,  p_iCurrentPage,  p_iPageSize,  p_dt, out p_iTotalRows);
		}
		
		/// <summary>
		/// 分页查询
		/// </summary>
		public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
		{
		    DataTable p_dt = new DataTable();

			// Argument order differs from the overload above: page size comes before current page,
			// and the order text comes last, after the out count. For example, (where, 20, 3, out
			// total, order) sends 20 as p_iPageSize and 3 as p_iCurPage. The table returned is the
			// one the DAL call hands back.
			p_dt = this.dal.GetPageDataTable( p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
			return p_dt;
		}
		
		
		/// <summary>
		/// 查询语句返回DataTable，适合用EntityList不方便的情况。
        /// </summary>
		public DataTable FillDataTable(string p_strSql)
		{
		    DataTable p_dt = new DataTable();

			// The SQL text is forwarded as given, with null parameters. The result is the table
			// the DAL returns. Use the params overload to send values separately from the text.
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
			 // The text is forwarded with null parameters, and the DAL's count is returned
			 // unchanged.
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
			 // The value comes back as object, so callers must cast or type-check it themselves.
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
			 // IsExist(text) binds here rather than to the params overload, so the DAL receives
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
			 // The bool is the DAL's answer for the transactional, parameterised check, returned
			 // unchanged.
			 ret= dal.IsExist(trans, strWhere, paras);
			 return ret;
        }
		#endregion
		
		#endregion
   }
}
