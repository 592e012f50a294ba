/*
 * Gives the rest of the program read and write access to Brand records by forwarding each call to
 * a data-access object obtained from a factory. Write methods (insert, update, delete, clear) come
 * in single-entity, list, key and where-clause forms, and each has a twin that takes a
 * TransactionManager. They return the data layer's integer result unchanged. Read methods fill any
 * missing where or order clause with an empty string and any missing parameter array with null
 * before forwarding. No validation, caching or error handling happens here, so input rules and
 * failures come entirely from the data layer.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Shop.IDAL;
using Shop.DALFactory;
using System.Collections.Generic;
using Shop.Model;
using Common.Utility;

namespace Shop.BLL
{
    /// <summary>
    /// Holds no state apart from the data-access field. To group several writes into one unit, the
    /// caller opens a TransactionManager elsewhere and passes the same instance to each trans
    /// overload in turn.
    /// </summary>
    public class BrandBLL
    {
        /// <summary>
        /// Filled by the factory when the field initializer runs. Every method in the class goes
        /// through this one object, so a BrandBLL instance and its data-access object share a
        /// lifetime.
        /// </summary>
        private readonly IBrand dal = DataAccess.CreateBrandDAL();
		/// <summary>
		/// The empty body runs after the field initializer, so dal is already set before any method
		/// can be called.
		/// </summary>
		public BrandBLL(){}

		#region  增删改
		/// <summary>
		/// 增加一条数据
		/// </summary>
        /// <param name="entity">数据实体</param>
		public  int Insert(Shop.Model.Brand entity)
		{
		    int iResult = 0;
            // Returns whatever integer the data layer's Insert reports. This layer does not
            // inspect it, so a caller that needs to detect failure must check the value itself.
            iResult = dal.Insert(entity);
            return iResult;
		}

        /// <summary>
        /// 增加数据集
        /// </summary>
        /// <param name="entityList">数据实体</param>
        public int Insert(List<Shop.Model.Brand> entityList)
        {
            int iResult = 0;
            // The whole list goes to the data layer in one call, and the integer returned is the
            // data layer's single figure for that list, not one result per entity.
            iResult = dal.Insert(entityList);
            return iResult;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="entity">数据实体</param>
        public int Insert(TransactionManager trans, Shop.Model.Brand entity)
        {
            int iResult = 0;
            // Passing the transaction lets this insert run within the same TransactionManager as
            // the caller's other calls.
            iResult = dal.Insert(trans, entity);
            return iResult;
        }

        /// <summary>
        /// 增加数据集
        /// </summary>
        /// <param name="entityList">数据实体</param>
        public int Insert(TransactionManager trans, List<Shop.Model.Brand> entityList)
        {
            int iResult = 0;
            // List insert within the caller's transaction. The list and the returned integer are
            // handled exactly as in the non-transactional list form.
            iResult = dal.Insert(trans, entityList);
            return iResult;
        }


        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="entity">数据实体</param>
        public int Update(Shop.Model.Brand entity)
        {
            int iResult = 0;
            // Forwards the entity as given; which columns are written and how the row is matched
            // is decided in the data layer.
            iResult = dal.Update(entity);
            return iResult;
        }

        /// <summary>
        /// 更新数据集
        /// </summary>
        /// <param name="entityList">数据实体</param>
        public int Update(List<Shop.Model.Brand> entityList)
        {
            int iResult = 0;
            // One call for the whole list; the result is the data layer's single integer for that
            // call.
            iResult = dal.Update(entityList);
            return iResult;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="entity">数据实体</param>
        public int Update(TransactionManager trans, Shop.Model.Brand entity)
        {
            int iResult = 0;
            // Transactional single-entity update, forwarded without change.
            iResult = dal.Update(trans, entity);
            return iResult;
        }

        /// <summary>
        /// 更新数据集
        /// </summary>
        /// <param name="entityList">数据实体</param>
        public int Update(TransactionManager trans, List<Shop.Model.Brand> entityList)
        {
            int iResult = 0;
            // Transactional list update; the same TransactionManager carries every entity in the
            // list.
            iResult = dal.Update(trans, entityList);
            return iResult;
        }

        /// <summary>
        /// 从数据库中删除一条数据
        /// </summary>
        /// <param name="entity">数据实体</param>
        public int Delete(Shop.Model.Brand entity)
        {
            int iResult = 0;
            // Deletes using the entity object itself; which of its values identify the row is
            // decided by the data layer.
            iResult = dal.Delete(entity);
            return iResult;
        }

        /// <summary>
        /// 从数据库中删除一条数据
        /// </summary>
        public int Delete(string p_strKey)
        {
            int iResult = 0;
            // A single-string call such as Delete("Name = 'x'") binds here, to the key form, even
            // though the where-clause overload below also accepts one string. This is because a
            // normal-form match beats a params expansion with zero arguments, so that string is
            // sent to the data layer as a key.
            iResult = dal.Delete(p_strKey);
            return iResult;
        }

        /// <summary>
		/// 按条件从数据库中删除一条或多条记录
		/// </summary>
		/// <param name="p_strWhere">条件</param>
        public int Delete(string p_strWhere, params SqlParameter[] paras)
        {
            int iResult = 0;
            // To reach this overload with no parameters, pass an explicit null or an empty
            // SqlParameter[] as the second argument; otherwise the call goes to the key overload
            // above. The doc comment says one or more records may be removed, so the returned
            // count can be above one.
            iResult = dal.Delete(p_strWhere, paras);            
            return iResult;
        }

        /// <summary>
        /// 从数据库中删除一条数据
        /// </summary>
        /// <param name="entity">数据实体</param>
        public int Delete(TransactionManager trans, Shop.Model.Brand entity)
        {
            int iResult = 0;
            // Entity delete under the caller's transaction.
            iResult = dal.Delete(trans, entity);            
            return iResult;
        }

        /// <summary>
        /// 从数据库中删除一条数据
        /// </summary>
        public int Delete(TransactionManager trans, string p_strKey)
        {
            int iResult = 0;
            // The same overload rule applies with a transaction: Delete(trans, someString) with no
            // further arguments lands here as a key, not as a where clause.
            iResult = dal.Delete(trans, p_strKey);            
            return iResult;
        }

        /// <summary>
		/// 按条件从数据库中删除一条或多条记录
		/// </summary>
		/// <param name="p_strWhere">条件</param>
        public int Delete(TransactionManager trans, string p_strWhere, params SqlParameter[] paras)
        {
            int iResult = 0;
            // Where-clause delete under a transaction. As with the non-transactional form, a
            // parameterless call needs an explicit null or empty array to bind here.
            iResult = dal.Delete(trans, p_strWhere, paras);            
            return iResult;
        }

        /// <summary>
        /// 从数据库中删除数据集
        /// </summary>
        /// <param name="entityList">数据实体</param>
        public int Delete(List<Shop.Model.Brand> entityList)
        {
            int iResult = 0;
            // Forwards the whole list in one call and returns the data layer's single integer for
            // it.
            iResult = dal.Delete(entityList);
            return iResult;
        }

        /// <summary>
        /// 从数据库中删除数据集
        /// </summary>
        /// <param name="entityList">数据实体</param>
        public int Delete(TransactionManager trans, List<Shop.Model.Brand> entityList)
        {
            int iResult = 0;
            // List delete under the caller's transaction.
            iResult = dal.Delete(trans, entityList);
            return iResult;
        }

        /// <summary>
        /// 清空对象表
        /// </summary>
        public int Clear()
        {
            int iResult = 0;
            // Forwards with no where clause or key, so nothing at this layer narrows what the data
            // layer clears.
            iResult = dal.Clear();
            return iResult;
        }

        /// <summary>
        /// 清空对象表
        /// </summary> 
        public int Clear(TransactionManager trans)
        {
            int iResult = 0;
            // Transactional clear; whether the clearing can be undone depends on how the caller
            // finishes that TransactionManager.
            iResult = dal.Clear(trans);
            return iResult;
        }

		#endregion

        #region  查询
        /// <summary>
        /// 得到全部记录
        /// </summary>
        public void GetAll(List<Shop.Model.Brand> entityList)
        {
            // Empty where and order strings and a null parameter array go to the data layer, which
            // fills the caller's list.
            dal.Find(entityList, "", "", null);            
        }

        /// <summary>
        /// 得到全部记录
        /// </summary>
        /// <param name="orderBy">排序条件</param>
        public void GetAll(List<Shop.Model.Brand> entityList, string orderBy)
        {
            dal.Find(entityList, "", orderBy, null);            
        }

        /// <summary>
        /// 得到全部记录
        /// </summary>
        /// <param name="trans">事务对象</param>
        public void GetAll(TransactionManager trans, List<Shop.Model.Brand> entityList)
        {
            // Same as the plain read-all form, with the TransactionManager forwarded first.
            dal.Find(trans, entityList, "", "", null);
        }

        /// <summary>
        /// 得到全部记录
        /// </summary>
        /// <param name="trans">事务对象</param>
        /// <param name="orderBy">排序条件</param>
        public void GetAll(TransactionManager trans, List<Shop.Model.Brand> entityList, string orderBy)
        {
            dal.Find(trans, entityList, "", orderBy, null);
        }

        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        public void Find(Shop.Model.Brand entity, string p_strWhere)
        {
            // Single-entity lookup: the data layer writes its result into the supplied entity
            // rather than returning a new one.
            dal.Find(entity, p_strWhere, null);
        }

        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        public void Find(Shop.Model.Brand entity, string p_strWhere, params SqlParameter[] paras)
        {
            // With no trailing arguments, a call to this overload is beaten by the two-argument
            // overload above, so paras reaches the data layer as null or as an array the caller
            // built.
            dal.Find(entity, p_strWhere, paras);
        }

        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        public void Find(List<Shop.Model.Brand> entityList, string p_strWhere)
        {
            dal.Find(entityList, p_strWhere, "", null);
        }

        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        public void Find(List<Shop.Model.Brand> entityList, string p_strWhere, string orderBy)
        {
            // A call such as Find(list, where, null) matches both this overload and the params
            // overload below, and will not compile; the third argument must be typed as string or
            // SqlParameter[].
            dal.Find(entityList, p_strWhere, orderBy, null);
        }

        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        public void Find(List<Shop.Model.Brand> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(entityList, p_strWhere, "", paras);
        }

        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        public void Find(List<Shop.Model.Brand> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            // Supplies every argument the data layer's list Find accepts; the other list overloads
            // fill the missing ones with an empty string or null.
            dal.Find(entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        public void Find(TransactionManager trans, Shop.Model.Brand entity, string p_strWhere)
        {
            // Transactional single-entity lookup with a null parameter array.
            dal.Find(trans, entity, p_strWhere, null);
        }

        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        public void Find(TransactionManager trans, Shop.Model.Brand entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entity, p_strWhere, paras);
        }

        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        public void Find(TransactionManager trans, List<Shop.Model.Brand> entityList, string p_strWhere)
        {
            // Transactional list query; the order clause becomes an empty string and the
            // parameters null.
            dal.Find(trans, entityList, p_strWhere, "", null);
        }

        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        public void Find(TransactionManager trans, List<Shop.Model.Brand> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(trans, entityList, p_strWhere, orderBy, null);
        }

        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        public void Find(TransactionManager trans, List<Shop.Model.Brand> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entityList, p_strWhere, "", paras);
        }

        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        public void Find(TransactionManager trans, List<Shop.Model.Brand> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            // Widest transactional list query, with all arguments supplied by the caller.
            dal.Find(trans, entityList, p_strWhere, orderBy, paras);
        }

        /// <summary>
        /// 得到数据集
        /// </summary>
        public DataTable GetDataTable(string p_strWhere)
        {
            // A new table on each call, filled by the data layer from the where clause alone.
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, p_strWhere, "", null);
            return dt;
        }

        /// <summary>
        /// 得到数据集
        /// </summary>
        public DataTable GetDataTable(string p_strWhere, string p_strOrderBy)
        {
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy, null);
            return dt;
        }

        /// <summary>
        /// 得到数据集
        /// </summary>
        public DataTable GetDataTable(string p_strWhere, params SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, p_strWhere, "", paras);
            return dt;
        }

        /// <summary>
        /// 得到数据集
        /// </summary>
        public DataTable GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] paras)
        {
            // A non-null p_dt is filled and returned as the same instance, so a caller can reuse
            // one table across calls. A null p_dt makes this behave like the overloads that create
            // their own table.
            DataTable dt = p_dt ?? new DataTable();
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy,paras);
            return dt;
        }

        /// <summary>
        /// 得到全部数据集
        /// </summary>
        public DataTable GetDataTable()
        {
            // No where or order text and a null parameter array; the data layer fills the new
            // table from that.
            DataTable dt = new DataTable();
            dal.GetDataTable(dt, "", "", null);
            return dt;
        }

        /// <summary>
        /// 分页存储过程
        /// </summary>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // Table name, fields, key and where text are passed as free strings, and results
            // arrive only through the caller's p_dt and the out total.
            dal.GetPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
        }

        /// <summary>
        /// 查询方法
        /// </summary>
        /// <param name="p_strWhere">条件</param>
        /// <param name="p_iPageSize">页面显示行数</param>
        /// <param name="p_iCurPage">当前页数</param>
        /// <param name="p_iTotalRows">总记录数</param>
        /// <returns>数据表</returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            DataTable dt = new DataTable();
            // The returned table is the one the data layer produces. Page size comes before
            // current page here, the reverse of the overload above.
            dt = dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
            return dt;
        }

        /// <summary>
        /// Executes caller-written SQL through the data layer with a null parameter array and
        /// returns the resulting table.
        /// </summary>
        public DataTable FillDataTable(string p_strSql)
        {
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(p_strSql, null);
            return dt;
        }
        public DataTable FillDataTable(TransactionManager trans, string p_strSql)
        {
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(trans, p_strSql, null);
            return dt;
        }
        /// <summary>
        /// Values are sent in paras rather than written into the SQL text.
        /// </summary>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(p_strSql, paras);
            return dt;
        }
        /// <summary>
        /// Raw SQL with parameters under the caller's transaction.
        /// </summary>
        public DataTable FillDataTable(TransactionManager trans, string p_strSql, params SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(trans, p_strSql, paras);
            return dt;
        }
        /// <summary>
        /// Execute non query information,return the count of affected row record
        /// </summary>
        /// <param name="cmdText">execute commond text</param>
        public int ExecuteNonQuery(string cmdText)
        {
            int iResult = 0;
            // A one-argument call binds here and forwards null as the parameter array. The
            // affected-row count is returned as the data layer gives it.
            iResult = dal.ExecuteNonQuery(cmdText, null);
            return iResult;
        }

        /// <summary>
        /// Execute non query information,return the count of affected row record
        /// </summary>
        /// <param name="cmdText">execute commond text</param>
        /// <param name="paras">ExecuteNonQuery parameter array</param>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] paras)
        {
            // Parameterised command; an empty params call yields an empty array, which is
            // different from the null sent by the overload above.
            int iResult = 0;           
            iResult = dal.ExecuteNonQuery(cmdText, paras);            
            return iResult;
        }

        /// <summary>
        /// Execute non query information,return the count of affected row record
        /// </summary>
        /// <param name="cmdText">execute commond text</param>
        public int ExecuteNonQuery(TransactionManager trans, string cmdText)
        {
            int iResult = 0;
            iResult = dal.ExecuteNonQuery(trans, cmdText, null);
            return iResult;
        }

        /// <summary>
        /// Execute non query information,return the count of affected row record
        /// </summary>
        /// <param name="cmdText">execute commond text</param>
        /// <param name="paras">ExecuteNonQuery parameter array</param>
        public int ExecuteNonQuery(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            int iResult = 0;            
            // Transactional command with parameters; the count comes from the data layer.
            iResult = dal.ExecuteNonQuery(trans, cmdText, paras);            
            return iResult;
        }

        public Object ExecuteScalar(string cmdText)
        {
            Object objResult = null;
            // The result is typed as object, so callers cast it to the type their query selects.
            objResult = dal.ExecuteScalar(cmdText, null);
            return objResult;
        }
        public Object ExecuteScalar(string cmdText, params SqlParameter[] paras)
        {
            Object objResult = null;
            objResult = dal.ExecuteScalar(cmdText, paras);            
            return objResult;
        }
        public Object ExecuteScalar(TransactionManager trans, string cmdText)
        {
            Object objResult = null;
            objResult = dal.ExecuteScalar(trans, cmdText, null);
            return objResult;
        }
        public Object ExecuteScalar(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {
            Object objResult = null;
            // Transactional scalar with parameters, returned uncast.
            objResult = dal.ExecuteScalar(trans, cmdText, paras);            
            return objResult;
        }

        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        public bool IsExist(string strWhere)
        {
            bool blnResult = false;
            // Where text is forwarded with a null parameter array; the boolean comes from the data
            // layer.
            blnResult = dal.IsExist(strWhere, null);
            return blnResult;
        }

        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        public bool IsExist(string strWhere, params SqlParameter[] paras)
        {
            bool blnResult = false;
            // Parameterised existence check; values travel in paras rather than inside strWhere.
            blnResult = dal.IsExist(strWhere, paras);
            return blnResult;
        }

        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        public bool IsExist(TransactionManager trans, string strWhere)
        {
            bool blnResult = false;
            // Existence check under a transaction, forwarded with a null parameter array.
            blnResult = dal.IsExist(trans, strWhere, null);
            return blnResult;
        }

        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        public bool IsExist(TransactionManager trans, string strWhere, params SqlParameter[] paras)
        {
            bool blnResult = false;
            // Transactional and parameterised existence check, so the answer can reflect rows
            // written earlier through the same TransactionManager.
            blnResult = dal.IsExist(trans, strWhere, paras);
            return blnResult;
        }
        #endregion
    }
}
