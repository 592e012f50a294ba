/*
 * Routes every read and write on OnlineServer records through one data-access object, with each
 * public method handing its arguments to that object and returning its result unchanged. The
 * object comes from the DataAccess factory when an instance is constructed, and all calls on that
 * instance share it. Each operation has a plain form and a form that takes a TransactionManager,
 * which is always passed to the data layer as the first argument. Reads either fill a list or
 * entity that the caller supplies or return a DataTable. Overloads that take no SqlParameter array
 * send null in its place.
 */
using System.Data;
using System.Collections.Generic;
using Shop.IDAL;
using Shop.DALFactory;
using Shop.Model;
using System.Data.SqlClient;
using Common.Utility;
namespace Shop.BLL
{
    /// <summary>
    /// 业务逻辑类OnlineServerBLL
    /// </summary>
    public class OnlineServerBLL
    {
        /// <summary>
        /// Created by the DataAccess factory during field initialization, so each OnlineServerBLL
        /// instance holds its own IOnlineServer object. Being readonly, it stays the same object
        /// for every call made through this instance.
        /// </summary>
        private readonly IOnlineServer dal = DataAccess.CreateOnlineServerDAL();

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(OnlineServer entity)
        {
            int ret = 0;
            // The data layer's int is returned as it is; this layer does not check or reinterpret
            // it.
            ret = dal.Insert(entity);
            return ret;
        }

        /// <summary>
        /// 批量增加数据
        /// </summary>
        public int Insert(List<OnlineServer> entityList)
        {
            int ret = 0;
            // The whole list goes to the data layer in one call, so an empty list or a failure
            // partway through is handled there, not here.
            ret = dal.Insert(entityList);
            return ret;
        }

        /// <summary>
        /// 增加一条数据,执行分布式事务
        /// </summary>
        public int Insert(TransactionManager trans, OnlineServer entity)
        {
            int ret = 0;
            // trans is placed before the entity, the same order every transactional overload in
            // this class uses when calling the data layer.
            ret = dal.Insert(trans,entity);
            return ret;
        }

        /// <summary>
        /// 批量增加数据,执行分布式事务
        /// </summary>
        public int Insert(TransactionManager trans, List<OnlineServer> entityList)
        {
            int ret = 0;
            ret = dal.Insert(trans,entityList);
            return ret;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(OnlineServer entity)
        {
            int ret = 0;
            // The entity is passed whole, and the data layer decides which of its values pick the
            // row and which get written.
            ret = dal.Update(entity);
            return ret;
        }

        /// <summary>
        /// 批量更新数据
        /// </summary>
        public int Update(List<OnlineServer> entityList)
        {
            int ret = 0;
            ret = dal.Update(entityList);
            return ret;
        }

        /// <summary>
        /// 更新一条数据,执行分布式事务
        /// </summary>
        public int Update(TransactionManager trans, OnlineServer entity)
        {
            int ret = 0;
            ret = dal.Update(trans,entity);
            return ret;
        }

        /// <summary>
        /// 批量更新数据,执行分布式事务
        /// </summary>
        public int Update(TransactionManager trans, List<OnlineServer> entityList)
        {
            int ret = 0;
            // This is the batch update under trans, with the list forwarded in a single call.
            ret = dal.Update(trans,entityList);
            return ret;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(OnlineServer entity)
        {
            int ret = 0;
            // The data layer decides which rows to remove from the entity's values.
            ret = dal.Delete(entity);
            return ret;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string p_strKey)
        {
            int ret = 0;
            // The key string is forwarded verbatim, without trimming or validation.
            ret = dal.Delete(p_strKey);
            return ret;
        }
        
        /// <summary>
        /// 删除数据，参数：where 条件
        /// </summary>
        public int Delete(string p_strWhere, params SqlParameter[] paras)
        {
            int ret = 0;
            // This overload is reached only when parameters or an explicit array are supplied. A
            // call with the where string alone binds to Delete(string p_strKey), because C#
            // prefers an overload that needs no expanded params form. For a parameterless where
            // clause, pass new SqlParameter[0] to reach this method.
            ret = dal.Delete(p_strWhere, paras);
            return ret;
        }
        
        /// <summary>
        /// 删除一条数据,执行分布式事务
        /// </summary>
        public int Delete(TransactionManager trans, OnlineServer entity)
        {
            int ret = 0;
            ret = dal.Delete(trans,entity);
            return ret;
        }

        /// <summary>
        /// 删除一条数据,执行分布式事务
        /// </summary>
        public int Delete(TransactionManager trans, string p_strKey)
        {
            int ret = 0;
            ret = dal.Delete(trans,p_strKey);
            return ret;
        }
        
        /// <summary>
        /// 删除数据，参数：where 条件,执行分布式事务
        /// </summary>
        public int Delete(TransactionManager trans, string p_strWhere, params SqlParameter[] paras)
        {
            int ret = 0;
            // The same binding rule applies here: Delete(trans, "text") with no further argument
            // goes to the key overload above, not to this one.
            ret = dal.Delete(trans,p_strWhere, paras);
            return ret;
        }
        
        
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public int Delete(List<OnlineServer> entityList)
        {
            int ret = 0;
            // Only the list is passed, with no where text or parameters.
            ret = dal.Delete(entityList);
            return ret;
        }

        /// <summary>
        /// 批量删除数据,执行分布式事务
        /// </summary>
        public int Delete(TransactionManager trans, List<OnlineServer> entityList)
        {
            int ret = 0;
            ret = dal.Delete(trans,entityList);
            return ret;
        }

        /// <summary>
        /// 删除表的全部数据
        /// </summary>
        public int Clear()
        {
            int ret = 0;
            // No filter is sent; the data layer's Clear decides the scope and the returned count.
            ret = dal.Clear();
            return ret;
        }

        /// <summary>
        /// 删除表的全部数据,执行分布式事务
        /// </summary>
        public int Clear(TransactionManager trans)
        {
            int ret = 0;
            ret = dal.Clear(trans);
            return ret;
        }

        /// <summary>
        /// 得到列表
        /// </summary>
        public void GetAll(List<OnlineServer> entityList)
        {
            // GetAll is Find with an empty where string, an empty order string and a null
            // parameter array. Rows land in the caller's entityList rather than being returned, so
            // the caller supplies the list that receives them.
            dal.Find(entityList, "", "", null);
        }

        /// <summary>
        /// 得到列表
        /// </summary>
        public void GetAll(List<OnlineServer> entityList, string orderBy)
        {
            // Only the order text differs from the unordered GetAll; the where text stays empty.
            dal.Find(entityList, "", orderBy, null);
        }

        /// <summary>
        /// 得到列表,执行分布式事务
        /// </summary>
        public void GetAll(TransactionManager trans, List<OnlineServer> entityList)
        {
            dal.Find(trans,entityList, "", "", null);
        }

        /// <summary>
        /// 得到列表,执行分布式事务
        /// </summary>
        public void GetAll(TransactionManager trans, List<OnlineServer> entityList, string orderBy)
        {
            dal.Find(trans,entityList, "", orderBy, null);
        }

        /// <summary>
        /// 按条件取实体
        /// </summary>
        public void Find(OnlineServer entity, string p_strWhere)
        {
            // Null is sent for parameters, so any values in p_strWhere are written into the text
            // itself. Find(entity, "text") with one string binds here.
            dal.Find(entity, p_strWhere, null);
        }
        
        /// <summary>
        /// 按条件取实体
        /// </summary>
        public void Find(OnlineServer entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(entity, p_strWhere, paras);
        }
        
        /// <summary>
        /// 根据条件返回列表
        /// </summary>
        public void Find(List<OnlineServer> entityList, string p_strWhere)
        {
            dal.Find(entityList, p_strWhere, "", null);
        }
        
        /// <summary>
        /// 根据条件返回排序列表
        /// </summary>
        public void Find(List<OnlineServer> entityList, string p_strWhere, string orderBy)
        {
            // A second string argument binds to this overload, not the params one, because a
            // string does not convert to SqlParameter. For example, Find(list, "a", "b") treats
            // "b" as the order text.
            dal.Find(entityList, p_strWhere, orderBy, null);
        }
        
        /// <summary>
        /// 根据条件返回列表(使用参数化查询)
        /// </summary>
        public void Find(List<OnlineServer> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // The order text is empty, so rows come back in whatever order the data layer produces
            // for an empty order string.
            dal.Find(entityList, p_strWhere, "", paras);
        }

        /// <summary>
        /// 根据条件返回排序列表(使用参数化查询)
        /// </summary>
        public void Find(List<OnlineServer> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            // Every non-transactional list read in this class ends in this same four-argument
            // dal.Find call, with the missing pieces filled by "" or null.
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        /// 按条件取实体,执行分布式事务
        /// </summary>
        public void Find(TransactionManager trans, OnlineServer entity, string p_strWhere)
        {
            dal.Find(trans,entity, p_strWhere, null);
        }
        
        /// <summary>
        /// 按条件取实体,执行分布式事务
        /// </summary>
        public void Find(TransactionManager trans, OnlineServer entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans,entity, p_strWhere, paras);
        }
        
        /// <summary>
        /// 根据条件返回列表,执行分布式事务
        /// </summary>
        public void Find(TransactionManager trans, List<OnlineServer> entityList, string p_strWhere)
        {
            // This is the transactional list read with no ordering and no parameters.
            dal.Find(trans,entityList, p_strWhere, "", null);
        }
        
        /// <summary>
        /// 根据条件返回排序列表,执行分布式事务
        /// </summary>
        public void Find(TransactionManager trans, List<OnlineServer> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(trans,entityList, p_strWhere, orderBy, null);
        }
        
        /// <summary>
        /// 根据条件返回列表(使用参数化查询),执行分布式事务
        /// </summary>
        public void Find(TransactionManager trans, List<OnlineServer> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans,entityList, p_strWhere, "", paras);
        }

        /// <summary>
        /// 根据条件返回排序列表(使用参数化查询),执行分布式事务
        /// </summary>
        public void Find(TransactionManager trans, List<OnlineServer> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            dal.Find(trans,entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        /// 按查询条件得到DataTable
        /// </summary>
        public DataTable GetDataTable(string p_strWhere)
        {
            DataTable dt = new DataTable();
            // A new DataTable is created on each call and filled in place, so separate calls never
            // return the same table object.
            dal.GetDataTable(dt,p_strWhere,"",null);
            return dt;
        }

        /// <summary>
        /// 按查询条件得到DataTable
        /// </summary>
        public DataTable GetDataTable(string p_strWhere, string p_strOrderBy)
        {
            DataTable dt = new DataTable();
            dal.GetDataTable(dt,p_strWhere,p_strOrderBy,null);
            return dt;
        }
        
        /// <summary>
        /// 按查询条件得到DataTable
        /// </summary>
        public DataTable GetDataTable(string p_strWhere, params SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            // The order text is empty here. To combine parameters with ordering, use the overload
            // that also takes a DataTable.
            dal.GetDataTable(dt,p_strWhere,"",paras);
            return dt;
        }
        
        /// <summary>
        /// 按查询条件得到DataTable
        /// </summary>
        public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] paras)
        {
            // A non-null p_dt is filled and returned as the same object, so rows go into the
            // caller's existing table. A fresh table is created only when p_dt is null.
            DataTable dt = p_dt ?? new DataTable();
            dal.GetDataTable(dt,p_strWhere,p_strOrderBy,paras);
            return dt;
        }

        /// <summary>
        /// 得到全部DataTable
        /// </summary>
        public DataTable GetDataTable()
        {
            DataTable dt = new DataTable();
            // Empty where and order strings with null parameters mean no filter or ordering text
            // comes from this layer.
            dal.GetDataTable(dt,"","",null);
            return dt;
        }

        /// <summary>
        /// 取得自定义分页DataTable
        /// </summary>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // The caller's p_dt is filled directly, and the total row count comes back through the
            // out parameter. Note the argument order here: current page comes before page size.
            dal.GetPageDataTable(p_strTableName,p_strFields,p_strKey,p_strWhere,p_iCurrentPage,p_iPageSize,p_dt,out p_iTotalRows);
        }

        /// <summary>
        /// 取得系统默认分页DataTable
        /// </summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            DataTable dt = new DataTable();
            // The table created just above is replaced by the one the data layer returns. This
            // overload takes page size before current page, the reverse of the custom overload;
            // page 3 at 20 rows is (where, 20, 3, out total, order).
            dt = dal.GetPageDataTable(p_strWhere,p_iPageSize,p_iCurPage,out p_iTotalRows,p_strOrder);
            return dt;
        }

        /// <summary>
        /// DataTable填充
        /// </summary>
        public DataTable FillDataTable(string p_strSql)
        {
            DataTable dt = new DataTable();
            // p_strSql is run as given with a null parameter array, and the data layer's table
            // replaces the one allocated on the previous line.
            dt = dal.FillDataTable(p_strSql,null);
            return dt;
        }

        /// <summary>
        /// DataTable填充,执行分布式事务
        /// </summary>
        public DataTable FillDataTable(TransactionManager trans, string p_strSql)
        {
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(trans,p_strSql,null);
            return dt;
        }

        /// <summary>
        /// DataTable填充(使用参数化查询)
        /// </summary>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(p_strSql,paras);
            return dt;
        }

        /// <summary>
        /// DataTable填充(使用参数化查询),执行分布式事务
        /// </summary>
        public DataTable FillDataTable(TransactionManager trans, string p_strSql, params SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(trans,p_strSql,paras);
            return dt;
        }

        /// <summary>
        /// 执行SQL脚本
        /// </summary>
        public int ExecuteNonQuery(string cmdText)
        {
            int iResult = 0;
            // A call with a single string binds here and sends null for paras.
            iResult = dal.ExecuteNonQuery(cmdText, null);
            return iResult;
        }

        /// <summary>
        /// 执行SQL脚本(使用参数化查询)
        /// </summary>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] paras)
        {
            int iResult = 0;
            iResult = dal.ExecuteNonQuery(cmdText, paras);
            return iResult;
        }

        /// <summary>
        /// 执行SQL脚本,执行分布式事务
        /// </summary>
        public int ExecuteNonQuery(TransactionManager trans, string cmdText)
        {
            int iResult = 0;
            iResult = dal.ExecuteNonQuery(trans,cmdText, null);
            return iResult;
        }

        /// <summary>
        /// 执行SQL脚本(使用参数化查询),执行分布式事务
        /// </summary>
        public int ExecuteNonQuery(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            int iResult = 0;
            iResult = dal.ExecuteNonQuery(trans,cmdText, paras);
            return iResult;
        }

        /// <summary>
        /// 返回首行首列
        /// </summary>
        public object ExecuteScalar(string cmdText)
        {
            object objResult = null;
            // The result is returned as a plain object, so the caller casts it to the expected
            // type.
            objResult = dal.ExecuteScalar(cmdText,null);
            return objResult;
        }

        /// <summary>
        /// 返回首行首列(使用参数化查询)
        /// </summary>
        public object ExecuteScalar(string cmdText, params SqlParameter[] paras)
        {
            object objResult = null;
            objResult = dal.ExecuteScalar(cmdText,paras);
            return objResult;
        }

        /// <summary>
        /// 返回首行首列,执行分布式事务
        /// </summary>
        public object ExecuteScalar(TransactionManager trans, string cmdText)
        {
            object objResult = null;
            objResult = dal.ExecuteScalar(trans,cmdText,null);
            return objResult;
        }

        /// <summary>
        /// 返回首行首列(使用参数化查询),执行分布式事务
        /// </summary>
        public object ExecuteScalar(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            object objResult = null;
            objResult = dal.ExecuteScalar(trans,cmdText,paras);
            return objResult;
        }

        /// <summary>
        /// 数据是否存在
        /// </summary>
        public bool IsExist(string strWhere)
        {
            bool isExist = false;
            // Only a where clause is passed; no table name comes from this layer.
            isExist = dal.IsExist(strWhere, null);
            return isExist;
        }
        
        /// <summary>
        /// 数据是否存在(使用参数化查询)
        /// </summary>
        public bool IsExist(string strWhere, params SqlParameter[] paras)
        {
            bool isExist = false;
            isExist = dal.IsExist(strWhere, paras);
            return isExist;
        }
        
        /// <summary>
        /// 数据是否存在,执行分布式事务
        /// </summary>
        public bool IsExist(TransactionManager trans, string strWhere)
        {
            bool isExist = false;
            isExist = dal.IsExist(trans,strWhere, null);
            return isExist;
        }
        
        /// <summary>
        /// 数据是否存在(使用参数化查询),执行分布式事务
        /// </summary>
        public bool IsExist(TransactionManager trans, string strWhere, params SqlParameter[] paras)
        {
            bool isExist = false;
            isExist = dal.IsExist(trans,strWhere, paras);
            return isExist;
        }
   }
}
