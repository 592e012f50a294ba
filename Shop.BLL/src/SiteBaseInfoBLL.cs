using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Shop.Model;
using Shop.IDAL;
using Shop.DALFactory;
using Common.Utility;

namespace Shop.BLL
{
	/// <summary>
	/// SiteBaseInfoBLL: 业务逻辑层 
	/// </summary>
	public class SiteBaseInfoBLL
	{
	    /// <summary>
	    /// Each instance gets its own data access object from DataAccess.CreateSiteBaseInfoDAL;
	    /// every method below forwards to it.
	    /// </summary>
	    private readonly ISiteBaseInfo dal = DataAccess.CreateSiteBaseInfoDAL();  //实例化对象数据库访问类

		/// <summary>
		/// Nothing is set up beyond the field initializer, so an instance is usable at once and
		/// holds no connection of its own.
		/// </summary>
		public SiteBaseInfoBLL(){}
		#region 执行SQL语句
		/// <summary>
		/// 表记录插入操作
		/// </summary>
		/// <param name="entity">实体类对象</param>
		/// <returns>成功操作行数</returns>
		public int Insert(SiteBaseInfo entity)
		{
			int rows = 0;
			// The zero is always overwritten by the data layer's count; a failure comes back as an
			// exception, not as zero.
			rows = dal.Insert(entity);
			return rows;
		} 
		
		/// <summary>
		/// 表记录插入操作
		/// </summary>
		/// <param name="entityList">实体类对象列表</param>
		/// <returns>成功操作行数</returns>
		public int Insert(List<SiteBaseInfo> entityList)
		{
			int rows = 0;
			// The list goes to the data layer unchanged; null or empty lists are not checked here.
			rows = dal.Insert(entityList);
			return rows;
		} 
		
		/// <summary>
		/// 表记录插入操作
		/// </summary>
		/// <param name="trans">带事务处理的DBHelper</param>  
		/// <param name="entity">实体类对象</param>
		/// <returns>成功操作行数</returns>
		/// <remarks>调用该方法是由调用程序负责启动、终止和提交、回滚事务</remarks>
		public int Insert(TransactionManager trans,SiteBaseInfo entity)
		{
			int rows = 0;
			// The transaction is passed through; the caller alone begins, commits or rolls it
			// back.
			rows = dal.Insert(trans,entity);
			return rows;
		} 
		
		/// <summary>
		/// 表记录插入操作
		/// </summary>
		/// <param name="trans">带事务处理的DBHelper</param>   
		/// <param name="entityList">实体类对象列表</param>
		/// <returns>成功操作行数</returns>
		/// <remarks>调用该方法是由调用程序负责启动、终止和提交、回滚事务</remarks>
		public int Insert(TransactionManager trans,List<SiteBaseInfo> entityList)
		{
			int rows = 0;
			// All rows in the list are written in the caller's transaction and are undone together
			// by its rollback.
			rows = dal.Insert(trans,entityList);
			return rows;
		} 
		
		/// <summary>
		/// 表记录更新操作
		/// </summary> 
		/// <param name="entity">实体类对象</param>
		/// <returns>成功操作行数</returns>
		public int Update(SiteBaseInfo entity)
		{
			int rows = 0;
			// A zero count can mean no row matched, as the count comes straight from the data
			// layer.
			rows = dal.Update(entity);
			return rows;
		}     

		/// <summary>
		/// 表记录更新操作
		/// </summary>
		/// <param name="entityList">实体类对象列表</param>
		/// <returns>成功操作行数</returns>
		public int Update(List<SiteBaseInfo> entityList)
		{
			int rows = 0;
			rows = dal.Update(entityList);
			return rows;
		}
		
		/// <summary>
		/// 表记录更新操作
		/// </summary>
		/// <param name="trans">带事务处理的DBHelper</param>  
		/// <param name="entity">实体类对象</param>
		/// <returns>成功操作行数</returns>
		/// <remarks>调用该方法是由调用程序负责启动、终止和提交、回滚事务</remarks>
		public int Update(TransactionManager trans,SiteBaseInfo entity)
		{
			int rows = 0;
			// The update joins the caller's transaction and lasts only if the caller commits.
			rows = dal.Update(trans,entity);
			return rows;
		}     

		/// <summary>
		/// 表记录更新操作
		/// </summary>
		/// <param name="trans">带事务处理的DBHelper</param>  
		/// <param name="entityList">实体类对象列表</param>
		/// <returns>成功操作行数</returns>
		/// <remarks>调用该方法是由调用程序负责启动、终止和提交、回滚事务</remarks>
		public int Update(TransactionManager trans,List<SiteBaseInfo> entityList)
		{
			int rows = 0;
			rows = dal.Update(trans ,entityList);
			return rows;
		}

        /// <summary>
        /// 表记录删除操作，按实体类删除
        /// </summary>
        /// <param name="entity">实体对象类</param>
        /// <returns>成功删除行数</returns>
        public int Delete(SiteBaseInfo entity)
        {
            int rows = 0;
            rows = dal.Delete(entity);
            return rows;
        } 
		
        /// <summary>
        /// 表记录删除操作，根据键值删除
        /// </summary>
        /// <param name="p_strKey">键名</param>
        /// <returns>成功删除行数</returns>
        public int Delete(string p_strKey)
        {
            int rows = 0;
            // The key string is forwarded without checks for null or empty.
            rows = dal.Delete(p_strKey);
            return rows;
        }
		
        /// <summary>
        /// 表记录删除操作，根据指定条件来删除
        /// </summary>
        /// <param name="p_strWhere">删除条件(不带where关键字)</param>
        /// <param name="paras">参数数组</param>
        /// <returns>成功删除行数</returns>
		/// <remarks>
		/// 调用方法  
		/// Delete("(UserName like 'AAA%' or UserName like 'BBB%') and age = @Age", new SqlParameter("@Age", 20))
		/// </remarks>
        public int Delete(string p_strWhere, params SqlParameter[] paras)
        {
            int rows = 0;
            // The condition has no WHERE keyword; values should go in paras as SqlParameter
            // objects.
            rows = dal.Delete(p_strWhere,paras);            
            return rows;
        }			
		
		
		/// <summary>
		/// 表记录删除操作，按实体类删除
		/// </summary>
		/// <param name="trans">带事务处理的DBHelper</param>  
		/// <param name="entity">实体对象类</param>
		/// <returns>成功删除行数</returns>
		/// <remarks>调用该方法是由调用程序负责启动、终止和提交、回滚事务</remarks>
		public int Delete(TransactionManager trans,SiteBaseInfo entity)
		{
			int rows = 0;
			rows = dal.Delete(trans,entity);
			return rows;
		}	
		
		/// <summary>
		/// 表记录删除操作，根据键值删除
		/// </summary>
		/// <param name="trans">带事务处理的DBHelper</param>  
		/// <param name="p_strKey">键名</param>
		/// <returns>成功删除行数</returns>
		/// <remarks>调用该方法是由调用程序负责启动、终止和提交、回滚事务</remarks>
		public int Delete(TransactionManager trans,string p_strKey)
		{
			int rows = 0;
			rows = dal.Delete(trans, p_strKey);
			return rows;
		}
		
		/// <summary>
		/// 表记录删除操作，根据指定条件来删除
		/// </summary>
		/// <param name="trans">带事务处理的DBHelper</param>  
		/// <param name="p_strWhere">删除条件(不带where关键字)</param>
		/// <param name="paras">参数数组</param>
		/// <returns>成功删除行数</returns>
		/// <remarks>调用该方法是由调用程序负责启动、终止和提交、回滚事务，
		/// 调用方法  
		/// Delete("(UserName like 'AAA%' or UserName like 'BBB%') and age = @Age", new SqlParameter("@Age", 20))
		/// </remarks>
		public int Delete(TransactionManager trans,string p_strWhere, params SqlParameter[] paras)
		{
			int rows = 0;
			// A conditional delete in the caller's transaction can be undone by rollback before
			// commit.
			rows = dal.Delete(trans, p_strWhere, paras);
			return rows;
		}			
		
		
		/// <summary>
		/// 表记录删除操作，按实体类对象列表删除
		/// </summary>
		/// <param name="entityList">实体对象列表</param>
		/// <returns>成功删除行数</returns>
		public int Delete(List<SiteBaseInfo> entityList)
		{
			int rows = 0;
			rows = dal.Delete(entityList);
			return rows;
		}
		
		/// <summary>
		/// 表记录删除操作，按实体类对象列表删除
		/// </summary>
		/// <param name="trans">带事务处理的DBHelper</param>  
		/// <param name="entityList">实体对象列表</param>
		/// <returns>成功删除行数</returns>
		/// <remarks>调用该方法是由调用程序负责启动、终止和提交、回滚事务</remarks>
		public int Delete(TransactionManager trans,List<SiteBaseInfo> entityList)
		{
			int rows = 0;
			rows = dal.Delete(trans,entityList);
			return rows;
		}
		
		/// <summary>
		/// 清除全部记录
		/// </summary>
		/// <returns>成功删除行数</returns>
		/// <remarks>此方法会删除此表的全部记录</remarks>
		public int Clear()
		{
			int rows = 0;
			// Clear is forwarded with no further check; calling it removes every row as the
			// remarks say.
			rows = dal.Clear();
			return rows;
		}
		
		/// <summary>
		/// 清除全部记录
		/// </summary>
		/// <returns>成功删除行数</returns>
		/// <remarks>此方法会删除此表的全部记录</remarks>
		public int Clear(TransactionManager trans)
		{
			int rows = 0;
			// Inside the caller's transaction the clear can still be rolled back until commit.
			rows = dal.Clear(trans);
			return rows;
		}
		
		/// <summary>
		/// 读取全部
		/// </summary>
		/// <param name="entityList">填充实体类对象列表</param> 
		public void GetAll(List<SiteBaseInfo> entityList)
		{
			// Empty condition and order with null parameters read every row into the caller's
			// list.
			dal.Find(entityList,"", "", null);
		}
		
		/// <summary>
		/// 读取全部并排序
		/// </summary>
		/// <param name="entityList">填充实体类对象列表</param>
		/// <param name="orderBy">排序条件</param>
		public void GetAll(List<SiteBaseInfo> entityList, string orderBy)
		{
			dal.Find(entityList, "", orderBy, null);
		}
		 		
		/// <summary>
		/// 读取全部
		/// </summary>
		/// <param name="trans">带事务处理的DBHelper</param>  
		/// <param name="entityList">填充实体类对象列表</param>
		/// <remarks>调用该方法是由调用程序负责启动、终止和提交、回滚事务</remarks>
		public void GetAll(TransactionManager trans,List<SiteBaseInfo> entityList)
		{
			// Reads all rows through the caller's transaction, including its uncommitted changes.
			dal.Find(trans,entityList,"", "", null);
		}
		
		/// <summary>
		/// 读取全部
		/// </summary>
		/// <param name="trans">带事务处理的DBHelper</param>  
		/// <param name="entityList">填充实体类对象列表</param>
		/// <remarks>调用该方法是由调用程序负责启动、终止和提交、回滚事务</remarks>
		public void GetAll(TransactionManager trans,List<SiteBaseInfo> entityList, string orderBy)
		{
			dal.Find(trans,entityList,"",orderBy, null);
		}
        /// <summary>
        /// 按实体类条件查找数据列表, 若无条件, 则将条件设为 new SiteBaseInfo()
        /// </summary>
        /// <param name="entity">填充实体类</param>
        /// <param name="p_strWhere">查询条件(不带where关键字)</param>
        public void Find(SiteBaseInfo entity, string p_strWhere)
        {
            // Fills the entity passed in, so the caller must create it before the call.
            dal.Find(entity,p_strWhere,null);
        } 
		
        /// <summary>
        /// 按实体类条件查找数据列表, 若无条件, 则将条件设为 new SiteBaseInfo()
        /// </summary>
        /// <param name="entity">填充实体类</param>
        /// <param name="p_strWhere">查询条件(不带where关键字)</param>
        /// <param name="paras">参数数组, @引导</param>
        public void Find(SiteBaseInfo entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(entity,p_strWhere,paras);
        }		public void Find(List<SiteBaseInfo> entityList, string p_strWhere)
		{
			// An empty order string leaves sorting to the data layer.
			dal.Find(entityList,p_strWhere,"",null);
		}
		
		/// <summary>
		/// 按实体类条件查找数据列表, 若无条件, 则将条件设为 new SiteBaseInfo()且orderBy为""
		/// </summary>
		/// <param name="entityList">填充实体类</param>
		/// <param name="p_strWhere">查询条件(不带where关键字)</param>
		/// <param name="orderBy">排序条件(不带order by关键字)</param>
		public void Find(List<SiteBaseInfo> entityList, string p_strWhere, string orderBy)
		{
			dal.Find(entityList, p_strWhere, orderBy,null);
		}		
		
        /// <summary>
        /// 按实体类条件查找数据列表, 若无条件, 则将条件设为 new SiteBaseInfo()
        /// </summary>
        /// <param name="entityList">填充实体类</param>
        /// <param name="p_strWhere">查询条件(不带where关键字)</param>
        /// <param name="paras">参数数组, @引导</param>
		public void Find(List<SiteBaseInfo> entityList, string p_strWhere, params SqlParameter[] paras)
		{
			// This overload forwards an empty order, so results are not sorted; use the orderBy
			// overload for that.
			dal.Find(entityList,p_strWhere,"",paras);
		}
		
        /// <summary>
        /// 按实体类条件查找数据列表, 若无条件, 则将条件设为 new SiteBaseInfo()
        /// </summary>
        /// <param name="entityList">填充实体类</param>
        /// <param name="p_strWhere">查询条件(不带where关键字)</param>
        /// <param name="orderBy">排序条件(不带order by关键字)</param>
        /// <param name="paras">参数数组, @引导</param>
		public void Find(List<SiteBaseInfo> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
		{
			dal.Find(entityList,p_strWhere, orderBy, paras);
		}		
		
        /// <summary>
        /// 按实体类条件查找数据列表, 若无条件, 则将条件设为 new SiteBaseInfo()
        /// </summary>
        /// <param name="trans">带事务处理的DBHelper</param>  
        /// <param name="entity">填充实体类</param>
        /// <param name="p_strWhere">查询条件(不带where关键字)</param>
		/// <remarks>调用该方法是由调用程序负责启动、终止和提交、回滚事务</remarks>
        public void Find(TransactionManager trans, SiteBaseInfo entity, string p_strWhere)
        {
            dal.Find(trans, entity, p_strWhere, null);
        } 
		
        /// <summary>
        /// 按实体类条件查找数据列表, 若无条件, 则将条件设为 new SiteBaseInfo()
        /// </summary>
        /// <param name="trans">带事务处理的DBHelper</param> 
        /// <param name="entity">填充实体类</param>
        /// <param name="p_strWhere">查询条件(不带where关键字)</param>
        /// <param name="paras">参数数组, @引导</param>
		/// <remarks>调用该方法是由调用程序负责启动、终止和提交、回滚事务</remarks>
        public void Find(TransactionManager trans, SiteBaseInfo entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entity, p_strWhere, paras);
        } 
		
        /// <summary>
        /// 按实体类条件查找数据列表, 若无条件, 则将条件设为 new SiteBaseInfo()
        /// </summary>
        /// <param name="trans">带事务处理的DBHelper</param> 
        /// <param name="entityList">填充实体类</param>
        /// <param name="p_strWhere">查询条件(不带where关键字)</param>
		/// <remarks>调用该方法是由调用程序负责启动、终止和提交、回滚事务</remarks>
        public void Find(TransactionManager trans, List<SiteBaseInfo> entityList, string p_strWhere)
        {
            dal.Find(trans, entityList, p_strWhere,"", null);
        } 
		
		/// <summary>
		/// 按实体类条件查找数据列表, 若无条件, 则将条件设为 new SiteBaseInfo()
		/// </summary>
		/// <param name="trans">带事务处理的DBHelper</param> 
		/// <param name="entityList">填充实体类</param>
		/// <param name="p_strWhere">查询条件(不带where关键字)</param>
		/// <param name="orderBy">排序条件(不带order by关键字)</param>
		/// <remarks>调用该方法是由调用程序负责启动、终止和提交、回滚事务</remarks>
		public void Find(TransactionManager trans, List<SiteBaseInfo> entityList, string p_strWhere, string orderBy)
		{
			dal.Find(trans, entityList, p_strWhere, orderBy, null);
		} 
		
        /// <summary>
        /// 按实体类条件查找数据列表, 若无条件, 则将条件设为 new SiteBaseInfo()
        /// </summary>
        /// <param name="trans">带事务处理的DBHelper</param> 
        /// <param name="entityList">填充实体类</param>
        /// <param name="p_strWhere">查询条件(不带where关键字)</param>
        /// <param name="paras">参数数组, @引导</param>
		/// <remarks>调用该方法是由调用程序负责启动、终止和提交、回滚事务</remarks>
        public void Find(TransactionManager trans, List<SiteBaseInfo> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere,"", paras);
        } 
		
		
		/// <summary>
		/// 按实体类条件查找数据列表, 若无条件, 则将条件设为 new SiteBaseInfo()
		/// </summary>
		/// <param name="trans">带事务处理的DBHelper</param> 
		/// <param name="entityList">填充实体类</param>
		/// <param name="p_strWhere">查询条件(不带where关键字)</param>
		/// <param name="orderBy">排序条件(不带order by关键字)</param>
        /// <param name="paras">参数数组, @引导</param>
		/// <remarks>调用该方法是由调用程序负责启动、终止和提交、回滚事务</remarks>
		public void Find(TransactionManager trans, List<SiteBaseInfo> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
		{
			dal.Find(trans,entityList,p_strWhere, orderBy,paras);
		}			
		
		
		/// <summary>
		/// 获取符合条件的数据记录
		/// </summary>
		/// <param name="p_strWhere">查询的条件(不带where关键字)</param>
		/// <returns>DataTable数据表对象</returns>
		public DataTable GetDataTable(string p_strWhere)
		{
			DataTable dt = new DataTable();
			// A new table is made per call, so separate calls never share a result.
			dal.GetDataTable(dt,p_strWhere,"", null);
			return dt;
		}
		
		/// <summary>
		/// 获取符合条件的数据记录
		/// </summary>
		/// <param name="p_strWhere">查询的条件(不带where关键字)</param>
		/// <param name="p_strOrderBy">排序条件(不带order by关键字)</param>
		/// <returns>DataTable数据表对象</returns>
		public DataTable GetDataTable(string p_strWhere, string p_strOrderBy)
		{
			DataTable dt = new DataTable();
			dal.GetDataTable(dt, p_strWhere, p_strOrderBy, null);
			return dt;
		}
		
        /// <summary>
        /// 获取符合条件的数据记录
        /// </summary>
        /// <param name="p_strWhere">查询的条件(不带where关键字)</param>
        /// <param name="paras">参数数组, @引导</param>
        /// <returns>DataTable数据表对象</returns> 
        public DataTable GetDataTable(string p_strWhere, params SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            dal.GetDataTable(dt,p_strWhere,"",paras);
			return dt;
        }		
		
		/// <summary>
		/// 获取数据记录
		/// </summary>
		/// <param name="p_strWhere">查询的条件(不带where关键字)</param>
		/// <param name="p_strOrderBy">排序条件(不带order by关键字)</param>
		/// <returns>DataTable数据表对象</returns>
		public DataTable GetDataTable(DataTable p_dt,string p_strWhere, string p_strOrderBy, params SqlParameter[] paras)
		{
			// The p_dt argument is filled and returned; a new table is made here when it is null.
			DataTable dt = p_dt ?? new DataTable();
			dal.GetDataTable(dt,p_strWhere, p_strOrderBy,paras);
			return dt;
		}		
		
		
		/// <summary>
		/// 获取所有数据记录 
		/// </summary>
		/// <returns>DataTable数据表对象</returns>
		public DataTable GetDataTable()
		{
			DataTable dt = new DataTable();
			dal.GetDataTable(dt, "","", null);
			return dt;
		}	
		
		
		/// <summary>
		/// 获得数据列表(比DataSet效率高，推荐使用)
		/// </summary>
		/// <param name="p_strTableName">表名</param>
		/// <param name="p_strFields">需要返回的列, 【如果为空则返回全部有效的列】</param>
		/// <param name="p_strKey">主键</param>
		/// <param name="p_strWhere">查询条件(不含WHERE关键字) 【如果为空则返回无条件的数据集】</param>
		/// <param name="p_iCurrentPage">当前页码【如果为0,则返回全部数据】</param>
		/// <param name="p_iPageSize">每页记录数【如果为0,则返回全部数据】</param>
		/// <param name="p_dt">数据表对象</param>
		/// <param name="p_iTotalRows">输出参数, 返回总行数</param>
		/// <remarks>
		/// 新分页方法, 基于ROW_NUMBER OVER() 操作符, 当前页码、每页记录数 都大于0则返回分页数据，否则返回全部数据
		/// </remarks>
		public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
		{
			// p_iTotalRows is set by the data layer; a page number or size of 0 returns all rows.
			// Page 3 of size 20, for example, covers rows 41 to 60.
			dal.GetPageDataTable( p_strTableName, p_strFields, p_strKey, p_strWhere,  p_iCurrentPage,  p_iPageSize,  p_dt, out p_iTotalRows);
		}		
		
		
		/// <summary>
		/// 获取针对数据表SiteBaseInfo的分页查询结果集(DataTable对象)
		/// </summary>
		/// <param name="p_strWhere">查询语句(不带where关键字)</param>
		/// <param name="p_iPageSize">显示每页记录数</param>
		/// <param name="p_iCurPage">当前页数</param>
		/// <param name="p_iTotalRows">总记录数</param>
		/// <param name="p_strOrder">排序条件, 若为空, 则默认用Key排序</param>
		/// <returns>分页查询结果集</returns>
		public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
		{
			DataTable dt = new DataTable();
			// The table made above is replaced by the one the data layer returns.
			dt = dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
			return dt;
		}
		
		/// <summary>
		/// 查询方法(DataTable), 硬代码
		/// </summary>
		/// <param name="p_strSql">查询的SQL语句</param>
		/// <returns>DataTable数据表对象</returns> 
		public DataTable FillDataTable(string p_strSql)
		{
			DataTable dt = new DataTable();
			// The SQL runs as given with null parameters, so any value must already be in the
			// text.
			dt = dal.FillDataTable(p_strSql, null);
			return dt;
		}
		
		/// <summary>
		/// 查询方法(DataTable), 硬代码
		/// </summary>
		/// <param name="p_strSql">查询的SQL语句</param>
		/// <returns>DataTable数据表对象</returns> 
		public DataTable FillDataTable(TransactionManager trans,string p_strSql)
		{
			DataTable dt = new DataTable();
			// The raw query runs in the caller's transaction and its table is returned.
			dt = dal.FillDataTable(trans, p_strSql, null);
			return dt;
		}				
		
		/// <summary>
		/// 查询方法(DataTable), 硬代码
		/// </summary>
		/// <param name="p_strSql">查询的SQL语句</param>
		/// <param name="paras">参数, @引导</param>
		/// <returns>DataTable数据表对象</returns> 
		public DataTable FillDataTable(string p_strSql, params SqlParameter[] paras)
		{
			DataTable dt = new DataTable();
			dt = dal.FillDataTable(p_strSql, paras);
			return dt;
		}
		
		/// <summary>
		/// 查询方法(DataTable), 硬代码
		/// </summary>
		/// <param name="p_strSql">查询的SQL语句</param>
		/// <param name="paras">参数, @引导</param>
		/// <returns>DataTable数据表对象</returns> 
		public DataTable FillDataTable(TransactionManager trans, string p_strSql, params SqlParameter[] paras)
		{
			DataTable dt = new DataTable();
			dt = dal.FillDataTable(trans,p_strSql, paras);
			return dt;
		}
		
		/// <summary>
		/// 执行并返回所影响的行数(硬代码)
		/// </summary>
		/// <param name="cmdText">SQL命令语句</param>
		/// <returns>成功操作行数</returns>
		public int ExecuteNonQuery(string cmdText)
		{
			int rows = 0;
			// The command text is sent with no parameters and the data layer's count is returned.
			rows = dal.ExecuteNonQuery(cmdText, null);
			return rows;
		}
		
		/// <summary>
		/// 执行并返回所影响的行数(硬代码)
		/// </summary>
		/// <param name="cmdText">SQL命令语句</param>
		/// <param name="paras">参数, @引导</param>
		/// <returns>成功操作行数</returns>
		public int ExecuteNonQuery(string cmdText, params SqlParameter[] paras)
		{
			int rows = 0;
			rows = dal.ExecuteNonQuery(cmdText, paras);
			return rows;
		}
		
		/// <summary>
		/// 执行并返回所影响的行数(硬代码)
		/// </summary>
		/// <param name="trans">带事务的DBHelper</param>
		/// <param name="cmdText">SQL命令语句</param>
		/// <returns>成功操作行数</returns>
		/// <remarks>调用该方法是由调用程序负责启动、终止和提交、回滚事务</remarks>
		public int ExecuteNonQuery(TransactionManager trans, string cmdText)
		{
			int rows = 0;
			// The command runs inside the caller's transaction and is undone by its rollback.
			rows = dal.ExecuteNonQuery(trans,cmdText, null);
			return rows;
		}		
		
		/// <summary>
		/// 执行并返回所影响的行数(硬代码)
		/// </summary>
		/// <param name="trans">带事务的DBHelper</param>
		/// <param name="cmdText">SQL命令语句</param>
		/// <param name="paras">参数, @引导</param>
		/// <returns>成功操作行数</returns>
		/// <remarks>调用该方法是由调用程序负责启动、终止和提交、回滚事务</remarks>
		public int ExecuteNonQuery(TransactionManager trans, string cmdText, params SqlParameter[] paras)
		{
			int rows = 0;
			rows = dal.ExecuteNonQuery(trans,cmdText, paras);
			return rows;
		}		
		
		
		/// <summary>
		/// 执行返回首行首列的值(硬代码)
		/// </summary>
		/// <param name="cmdText">SQL命令语句</param>
		/// <returns>首行首列的值</returns>
		public object ExecuteScalar(string cmdText)
		{
			object obj = null;
			// The result can be null or DBNull, so callers should check before casting.
			obj = dal.ExecuteScalar(cmdText, null);
			return obj;
		}
		
		/// <summary>
		/// 执行返回首行首列的值(硬代码)
		/// </summary>
		/// <param name="cmdText">SQL命令语句</param>
		/// <param name="paras">参数, @引导</param>
		/// <returns>首行首列的值</returns>
		public object ExecuteScalar(string cmdText, params SqlParameter[] paras)
		{
			object obj = null;
			obj = dal.ExecuteScalar(cmdText, paras);
			return obj;
		}
		
		/// <summary>
		/// 执行返回首行首列的值(硬代码)
		/// </summary>
		/// <param name="trans">带事务的DBHelper</param>
		/// <param name="cmdText">SQL命令语句</param>
		/// <returns>首行首列的值</returns>
		/// <remarks>调用该方法是由调用程序负责启动、终止和提交、回滚事务</remarks>
		public object ExecuteScalar(TransactionManager trans, string cmdText)
		{
			object obj = null;
			obj = dal.ExecuteScalar(trans,cmdText, null);
			return obj;
		}
		
		/// <summary>
		/// 执行返回首行首列的值(硬代码)
		/// </summary>
		/// <param name="trans">带事务的DBHelper</param>
		/// <param name="cmdText">SQL命令语句</param>
		/// <param name="paras">参数, @引导</param>
		/// <returns>首行首列的值</returns>
		/// <remarks>调用该方法是由调用程序负责启动、终止和提交、回滚事务</remarks>
		public object ExecuteScalar(TransactionManager trans, string cmdText, params SqlParameter[] paras)
		{
			object obj = null;
			obj = dal.ExecuteScalar(trans, cmdText, paras);
			return obj;
		}
		
		/// <summary>
		/// 是否存在该记录, 根据条件判断
		/// </summary>
		/// <param name="strWhere">查询条件</param>
		/// <returns>是否存在</returns>
		public bool IsExist(string strWhere)
		{
			bool blnIsExist = false;
			// The false start value is always replaced by the data layer's answer; an exception is
			// not turned into false.
			blnIsExist = dal.IsExist(strWhere, null);
			return blnIsExist;
		}	
		
		/// <summary>
		/// 是否存在该记录, 根据条件判断
		/// </summary>
		/// <param name="strWhere">查询条件</param>
		/// <param name="paras">参数, @引导</param>
		/// <returns>是否存在</returns>
		public bool IsExist(string strWhere, params SqlParameter[] paras)
		{
			bool blnIsExist = false;
			blnIsExist = dal.IsExist(strWhere, paras);
			return blnIsExist;
		}
		
		/// <summary>
		/// 是否存在该记录, 根据条件判断
		/// </summary>
		/// <param name="trans">带事务的DBHelper</param>
		/// <param name="strWhere">查询条件</param>
		/// <returns>是否存在</returns>
		/// <remarks>调用该方法是由调用程序负责启动、终止和提交、回滚事务</remarks>
		public bool IsExist(TransactionManager trans, string strWhere)
		{
			bool blnIsExist = false;
			// The check runs in the caller's transaction and sees rows it has not yet committed.
			blnIsExist = dal.IsExist(trans,strWhere, null);
			return blnIsExist;
		}		
		
		/// <summary>
		/// 是否存在该记录, 根据条件判断
		/// </summary>
		/// <param name="trans">带事务的DBHelper</param>
		/// <param name="strWhere">查询条件</param>
		/// <param name="paras">参数, @引导</param>
		/// <returns>是否存在</returns>
		/// <remarks>调用该方法是由调用程序负责启动、终止和提交、回滚事务</remarks>
		public bool IsExist(TransactionManager trans, string strWhere, params SqlParameter[] paras)
		{
			bool blnIsExist = false;
			blnIsExist = dal.IsExist(trans,strWhere, paras);
			return blnIsExist;
		}

		#endregion
	}
}
