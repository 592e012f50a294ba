/*
 * Forwards every AdminLog data operation to one IAdminLog object from
 * DataAccess.CreateAdminLogDAL() and returns what that object returns. Each public method makes a
 * single call. Some add fixed empty strings for condition or ordering, or a null parameter array.
 * Find and GetAll return nothing and fill a list or entity that the caller owns. Most operations
 * have a form without and a form with a TransactionManager, and no method here opens, commits or
 * rolls back a transaction. The dal field is the only state, shared by all calls on one instance.
 */
using System.Data;
using System.Collections.Generic;
using System;
using Shop.IDAL;
using Shop.Model;
using Shop.DALFactory;
using System.Data.SqlClient;
using Common.Utility;

namespace Shop.BLL
{
	/// <summary>
	/// Adds no checks, logging or exception handling around the DAL calls, so results and errors
	/// come straight from the IAdminLog object.
	/// </summary>
	public class AdminLogBLL
    {
        /// <summary>
        /// Set by the field initializer before the empty constructor body runs, and readonly, so
        /// every method on one instance uses the same IAdminLog object; its concrete class depends
        /// only on the factory.
        /// </summary>
        private readonly IAdminLog dal = DataAccess.CreateAdminLogDAL();
        /// <summary>
        /// Has nothing to set up, because the dal field initializer does all the work.
        /// </summary>
        public AdminLogBLL()
		{
		}

        #region Insert
        /// <summary>
        /// 插入(如果主键为自增则为插入后的自增值，否则插入成功则返回1)
        /// </summary>
        /// <param name="entity">实体层</param>
        /// <returns>插入记录</returns>
        public int Insert(AdminLog entity)
        {
            int result = 0;
            // No validation happens before the call, so a null or incomplete AdminLog reaches the
            // DAL unchanged, and the returned int is passed back as is.
            result = dal.Insert(entity);
            return result;
        }
        /// <summary>
        /// 插入集合
        /// </summary>
        /// <param name="entityList"></param>
        /// <returns>插入记录条数</returns>
        public int Insert(List<AdminLog> entityList)
        {
            int result = 0;
            // The list is handed over in one DAL call; what an empty or null list returns is
            // decided there.
            result = dal.Insert(entityList);
            return result;
        }
        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entity"></param>
        /// <returns>插入记录条数</returns>
        public int Insert(TransactionManager trans, AdminLog entity)
        {
            int result = 0;
            // The transaction is forwarded untouched, and committing or rolling it back remains
            // the caller's job.
            result = dal.Insert(trans, entity);
            return result;
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList"></param>
        /// <returns>插入记录条数</returns>
        public int Insert(TransactionManager trans, List<AdminLog> entityList)
        {
            int result = 0;
            // List insert under the caller's transaction, forwarded as the DAL's first argument.
            result = dal.Insert(trans, entityList);
            return result;
        }
        
        #endregion

        #region Update
        /// <summary>
        /// 更新记录(如果实体层的Key赋值则为按照这个Key更新,否则按Wherelist更新)
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>更新记录数</returns>
        public int Update(AdminLog entity)
        {
            int result = 0;
            // The DAL's count is returned unchanged, so 0 reaches the caller when nothing matched;
            // this method raises nothing for that case.
            result = dal.Update(entity);
            return result;
        }
        /// <summary>
        /// 更新集合
        /// </summary>
        /// <param name="entityList"></param>
        /// <returns>更新记录条数</returns>
        public int Update(List<AdminLog> entityList)
        {
            int result = 0;
            // One DAL call covers the whole list, and the result is the DAL's count.
            result = dal.Update(entityList);
            return result;
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entity"></param>
        /// <returns>更新记录条数</returns>
        public int Update(TransactionManager trans, AdminLog entity)
        {
            int result = 0;
            // Passes trans first so the update can join work already started under the same
            // TransactionManager.
            result = dal.Update(trans, entity);
            return result;
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList"></param>
        /// <returns>更新记录条数</returns>
        public int Update(TransactionManager trans, List<AdminLog> entityList)
        {
            int result = 0;
            // Transactional list update; the caller still decides when the transaction ends.
            result = dal.Update(trans, entityList);
            return result;
        }
        
        #endregion

        #region Delete

        /// <summary>
        /// 删除(如果Entity.Key 不为空即按Key删除，否则按实体层的WhereList删除)
        /// </summary>
        /// <param name="entity">实体层,Key为要删除的主键值</param>
        /// <returns>删除记录数</returns>
        public int Delete(AdminLog entity)
        {
            int result = 0;
            // Key versus condition matching is decided inside the DAL; this method only forwards
            // the entity.
            result = dal.Delete(entity);
            return result;
        }

        /// <summary>
        /// 按KEY删除记录
        /// </summary>
        /// <param name="p_strKey">主键</param>
        /// <returns>删除记录数</returns>
        public int Delete(string p_strKey)
        {
            int result = 0;
            // A call with a single string argument binds to this key overload rather than the
            // condition overload below, because C# prefers a method applicable without expanding
            // params; Delete("5") deletes by key.
            result = dal.Delete(p_strKey);
            return result;
        }

        /// <summary>
        /// 按条件删除
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        /// <param name="paras">SQL参数</param>
        /// <returns>删除记录数</returns>
        public int Delete(string p_strWhere, params SqlParameter[] paras)
        {
            int result = 0;
            // Reached only when something follows the condition, for example Delete("WHERE
            // Id=@id", p) or Delete(where, new SqlParameter[0]); condition and parameters are
            // forwarded unchanged.
            result = dal.Delete(p_strWhere, paras);
            return result;
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entity"></param>
        /// <returns>删除记录条数</returns>
        public int Delete(TransactionManager trans, AdminLog entity)
        {
            int result = 0;
            result = dal.Delete(trans, entity);
            return result;
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="p_strKey"></param>
        /// <returns>删除记录条数</returns>
        public int Delete(TransactionManager trans, string p_strKey)
        {
            int result = 0;
            // The same binding rule holds with a transaction: Delete(trans, "5") lands here as a
            // key delete.
            result = dal.Delete(trans, p_strKey);
            return result;
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="p_strWhere"></param>
        /// <param name="paras"></param>
        /// <returns>删除记录条数</returns>
        public int Delete(TransactionManager trans, string p_strWhere, params SqlParameter[] paras)
        {
            int result = 0;
            // Transactional delete by condition, chosen only when a parameter or an array follows
            // the condition string.
            result = dal.Delete(trans, p_strWhere, paras);
            return result;
        }
        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="entityList"></param>
        /// <returns>删除记录条数</returns>
        public int Delete(List<AdminLog> entityList)
        {
            int result = 0;
            // Bulk delete in one DAL call; the returned count is the DAL's.
            result = dal.Delete(entityList);
            return result;
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="entityList"></param>
        /// <returns>删除记录条数</returns>
        public int Delete(TransactionManager trans, List<AdminLog> entityList)
        {
            int result = 0;
            // Transactional bulk delete within the caller's transaction object.
            result = dal.Delete(trans, entityList);
            return result;
        }
        
        /// <summary>
        /// 批量删除数据
        /// </summary>
        /// <returns>删除记录条数</returns>
        public int Clear()
        {
            int result = 0;
            // Passes no key or condition, so nothing here limits which rows the DAL removes, and
            // no guard precedes the call.
            result = dal.Clear();
            return result;
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <returns>删除记录条数</returns>
        public int Clear(TransactionManager trans)
        {
            int result = 0;
            // Transactional Clear; whether the deletion can be undone depends on the caller
            // rolling back the transaction.
            result = dal.Clear(trans);
            return result;
        }
        #endregion

        #region GetAll
        public void GetAll(List<AdminLog> entityList)
        {
            // GetAll is Find with an empty condition, an empty ordering and null parameters; rows
            // are added to the caller's list, which is neither created nor cleared here.
            dal.Find(entityList, "", "", null);
        }
        public void GetAll(List<AdminLog> entityList, string orderBy)
        {
            // Only the ordering differs from the plain GetAll; orderBy is forwarded exactly as
            // given.
            dal.Find(entityList, "", orderBy, null);
        }
        public void GetAll(TransactionManager trans, List<AdminLog> entityList)
        {
            // Same empty condition and ordering as GetAll, passed with the caller's transaction.
            dal.Find(trans, entityList, "", "", null);
        }
        public void GetAll(TransactionManager trans, List<AdminLog> entityList, string orderBy)
        {
            // Transactional GetAll with a caller-chosen ordering.
            dal.Find(trans, entityList, "", orderBy, null);
        }
        #endregion

        #region Find
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="p_strWhere">p_strWhere 包年内容可以为 WHERE 或者不包含 WHERE ;</param>
        public void Find(AdminLog entity, string p_strWhere)
        {
            // The DAL fills the given entity in place; null parameters are forwarded, so this form
            // fits a condition without placeholders.
            dal.Find(entity, p_strWhere, null);
        }
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="p_strWhere">p_strWhere 包年内容可以为 WHERE 或者不包含 WHERE ;</param>
        /// <param name="paras"></param>
        public void Find(AdminLog entity, string p_strWhere, params SqlParameter[] paras)
        {
            // Find(entity, where) with nothing more binds to the overload above, so this one runs
            // only when a parameter or an explicit array is supplied.
            dal.Find(entity, p_strWhere, paras);
        }
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="entityList"></param>
        /// <param name="p_strWhere">p_strWhere 包年内容可以为 WHERE 或者不包含 WHERE ;</param>
        public void Find(List<AdminLog> entityList, string p_strWhere)
        {
            // Forwards an empty ordering string, the same value GetAll uses.
            dal.Find(entityList, p_strWhere, "",null);
        }
        public void Find(List<AdminLog> entityList, string p_strWhere, string orderBy)
        {
            // A third string argument binds here as the ordering, since a string cannot convert to
            // SqlParameter; for example Find(list, where, "Id DESC").
            dal.Find(entityList, p_strWhere, orderBy, null);
        }
        public void Find(List<AdminLog> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // Placeholder values travel in paras and the ordering is left empty.
            dal.Find(entityList, p_strWhere, "", paras);
        }
        public void Find(List<AdminLog> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            // The fullest list form; each other list Find overload calls the same DAL method with
            // some of these arguments set to "" or null.
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }
        /// <summary>
        /// The transactional Find overloads below mirror those above one for one, putting trans
        /// first in the DAL call and keeping the same "" and null defaults.
        /// </summary>
        public void Find(TransactionManager trans, AdminLog entity, string p_strWhere)
        {
            dal.Find(trans, entity, p_strWhere, null);
        }
        public void Find(TransactionManager trans, AdminLog entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entity, p_strWhere, paras);
        }
        public void Find(TransactionManager trans, List<AdminLog> entityList, string p_strWhere)
        {
            dal.Find(trans, entityList, p_strWhere, "", null);
        }
        public void Find(TransactionManager trans, List<AdminLog> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy, null);
        }
        public void Find(TransactionManager trans, List<AdminLog> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, "", paras);
        }
        public void Find(TransactionManager trans, List<AdminLog> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy, paras);
        }
        /// <summary>
        /// 根据条件返回DataTable
        /// </summary>
        /// <param name="p_strWhere">包含 WHERE </param>
        /// <returns>DataTable</returns>
        public DataTable GetDataTable(string p_strWhere)
        {
            DataTable dt = new DataTable();
            // A new DataTable is created on each call, so calls never share a table; the DAL fills
            // it and that same object is returned.
            dal.GetDataTable(dt, p_strWhere, "", null);
            return dt;
        }

        /// <summary>
        /// 根据条件返回DataTable
        /// </summary>
        /// <param name="p_strWhere">包含 WHERE </param>
        /// <param name="p_strOrderBy">包含 ORDER BY</param>
        /// <returns>DataTable</returns>
        public DataTable GetDataTable(string p_strWhere, string p_strOrderBy)
        {
            DataTable dt = new DataTable();
            // The ordering text goes to the DAL unchanged, with null parameters.
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy, null);
            return dt;
        }

        /// <summary>
        /// 根据条件返回DataTable
        /// </summary>
        /// <param name="p_strWhere">包含 WHERE </param>
        /// <param name="paras">SQL参数</param>
        /// <returns>DataTable</returns>
        public DataTable GetDataTable(string p_strWhere, params SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            // Condition with parameters and an empty ordering.
            dal.GetDataTable(dt, p_strWhere, "", paras);
            return dt;
        }

        /// <summary>
        /// 根据条件返回DataTable
        /// </summary>
        /// <param name="p_strWhere">包含 WHERE </param>
        /// <param name="p_strOrderBy">包含 ORDER BY</param>
        /// <param name="paras">SQL参数</param>
        /// <returns>DataTable</returns>
        public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] paras)
        {
            // The only GetDataTable overload that accepts a caller's table, so one table object
            // can be reused across calls.
            DataTable dt = p_dt ?? new DataTable();
            // The table returned is p_dt, or one created here when p_dt is null.
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy, paras);
            return dt;
        }

        /// <summary>
        /// 返回所有数据
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetDataTable()
        {
            DataTable dt = new DataTable();
            // Passes an empty condition, an empty ordering and null parameters, matching what
            // GetAll passes to Find.
            dal.GetDataTable(dt, "", "", null);
            return dt;
        }
        
        #endregion

        #region GetPageDataTable

        /// <summary>
        /// 查询多表获取分页数据
        /// </summary>
        /// <param name="p_strTableName">表名</param>
        /// <param name="p_strFields">字段名</param>
        /// <param name="p_strKey">主键,String.Empty时主键为stuId</param>
        /// <param name="p_strWhere">条件String.Empty时条件为1=1</param>
        /// <param name="p_iCurrentPage">当前页</param>
        /// <param name="p_iPageSize">每页数量</param>
        /// <param name="p_dt">DataTable</param>
        /// <param name="p_iTotalRows">总行数</param>		
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // Current page precedes page size here but follows it in the single-table overload
            // below, so page 3 of 20-row pages is (…, 3, 20, …) here and (…, 20, 3, …) there; the
            // DAL fills the caller's p_dt and sets p_iTotalRows.
            dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
        }


        /// <summary>
        /// 单表分页
        /// </summary>
        /// <param name="p_strWhere">查询条件(包含where)</param>
        /// <param name="p_iPageSize">每页显示条目</param>
        /// <param name="p_iCurPage">当前页数</param>
        /// <param name="p_iTotalRows">总记录数</param>
        /// <returns>DataTable</returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            DataTable dt = new DataTable();
            // The caller receives the table returned by the DAL call, and p_iTotalRows holds
            // whatever the DAL assigned to its out argument.
            dt = dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
            return dt;

        }
        #endregion

        #region 自定义SQL生成DataTable

        /// <summary>
        /// 使用自定义的SQL语句返回DataTable
        /// </summary>
        /// <param name="p_strSql">自定义SQL语句</param>
        /// <returns></returns>
        public DataTable FillDataTable(string p_strSql)
        {
            DataTable dt = new DataTable();
            // The SQL text goes to the DAL as written, and a call with only the SQL binds here,
            // forwarding null as the parameter array.
            dt = dal.FillDataTable(p_strSql, null);
            return dt;
        }

        /// <summary>
        /// 使用自定义的SQL语句返回DataTable
        /// </summary>
        /// <param name="trans">事务管理器</param>
        /// <param name="p_strSql"></param>
        /// <returns></returns>
        public DataTable FillDataTable(TransactionManager trans, string p_strSql)
        {
            DataTable dt = new DataTable();
            // Same as above, run through the caller's transaction.
            dt = dal.FillDataTable(trans, p_strSql, null);
            return dt;
        }

        /// <summary>
        /// 使用自定义的SQL语句返回DataTable
        /// </summary>
        /// <param name="p_strSql">自定义SQL语句</param>
        /// <param name="paras">SQL参数</param>
        /// <returns></returns>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            // Values for placeholders in p_strSql are passed in paras, separate from the SQL text.
            dt = dal.FillDataTable(p_strSql, paras);
            return dt;
        }

        /// <summary>
        /// 使用自定义的SQL语句返回DataTable
        /// </summary>
        /// <param name="p_strSql">自定义SQL语句</param>
        /// <param name="paras">SQL参数</param>
        /// <returns></returns>
        public DataTable FillDataTable(TransactionManager trans, string p_strSql, params SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            // Custom SQL with parameters inside the caller's transaction; the DAL's table is
            // returned as is.
            dt = dal.FillDataTable(trans, p_strSql, paras);
            return dt;
        }

        #endregion

        #region ExecuteNonQuery
        public int ExecuteNonQuery(string cmdText)
        {
            int result = 0;
            // A call with only command text binds here and forwards null as the parameter array
            // rather than an empty array.
            result = dal.ExecuteNonQuery(cmdText, null);
            return result;
        }

        public int ExecuteNonQuery(string cmdText, params SqlParameter[] paras)
        {
            int result = 0;
            // The int from the DAL is returned without interpretation.
            result = dal.ExecuteNonQuery(cmdText, paras);
            return result;
        }
        public int ExecuteNonQuery(TransactionManager trans, string cmdText)
        {
            int result = 0;
            // Null parameters are forwarded together with the caller's transaction.
            result = dal.ExecuteNonQuery(trans, cmdText, null);
            return result;
        }
        public int ExecuteNonQuery(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            int result = 0;
            // Fullest ExecuteNonQuery form: transaction, text and parameters go to the DAL
            // unchanged.
            result = dal.ExecuteNonQuery(trans, cmdText, paras);
            return result;
        }

        #endregion

        #region ExecuteScalar
        public object ExecuteScalar(string cmdText)
        {
            object result = null;
            // The DAL's object is returned without conversion; the caller casts it, and a null
            // from the DAL arrives as is.
            result = dal.ExecuteScalar(cmdText, null);
            return result;
        }

        public object ExecuteScalar(string cmdText, params SqlParameter[] paras)
        {
            object result = null;
            // Parameterised scalar query; the result is still an uncast object.
            result = dal.ExecuteScalar(cmdText, paras);
            return result;
        }
        public object ExecuteScalar(TransactionManager trans, string cmdText)
        {
            object result = null;
            // Scalar query inside the caller's transaction, with null parameters.
            result = dal.ExecuteScalar(trans, cmdText, null);
            return result;
        }
        public object ExecuteScalar(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            object result = null;
            // Transaction, text and parameters are forwarded in one call, and the DAL's object is
            // returned.
            result = dal.ExecuteScalar(trans, cmdText, paras);
            return result;
        }

        #endregion
        
        #region 判断是否存在
        /// <summary>
        /// 根据条件判断是否存在记录
        /// </summary>
        /// <param name="strWhere">条件（包含WHERE），若条件为空则返回false</param>
        /// <returns>true or false</returns>
        public bool IsExist(string strWhere)
        {
            bool result = false;
            // Nothing here inspects strWhere, so the answer for an empty condition comes entirely
            // from the DAL.
            result = dal.IsExist(strWhere, null);
            return result;
        }
        public bool IsExist(string strWhere, params SqlParameter[] paras)
        {
            bool result = false;
            // Chosen only when parameters follow the condition; otherwise the null-forwarding
            // overload above runs.
            result = dal.IsExist(strWhere, paras);
            return result;
        }

        /// <summary>
        /// 根据条件判断是否存在记录
        /// </summary>
        /// <param name="strWhere">条件（包含WHERE），若条件为空则返回false</param>
        /// <returns>true or false</returns>
        public bool IsExist(TransactionManager trans, string strWhere)
        {
            bool result = false;
            // The existence check runs inside the caller's transaction, with null parameters.
            result = dal.IsExist(trans, strWhere, null);
            return result;
        }
        public bool IsExist(TransactionManager trans, string strWhere, params SqlParameter[] paras)
        {
            bool result = false;
            // Transactional existence check with parameters, forwarded in a single DAL call.
            result = dal.IsExist(trans, strWhere, paras);
            return result;
        }
        #endregion
    }
}
