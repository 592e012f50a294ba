/*
 * Forwards product-category data operations to one IProductCate data-access object, which the DAL
 * factory supplies when a ProductCateBLL is built. No method adds logic of its own. Inserts,
 * updates, deletes and clears return the dal's integer. Reads fill an entity or list the caller
 * passes in, and table methods return a DataTable the dal filled or produced. Most operations come
 * in pairs: one form takes a TransactionManager and hands it straight to the dal, and the other
 * does not. Many overloads that take no SqlParameter values pass a null SqlParameter[] in that
 * position instead.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.Common;
using Common.Utility;
using System.Data.SqlClient;
namespace Shop.BLL
{
/// <summary>
/// ProductCate BLL
/// </summary>
    public class ProductCateBLL
    { 
        /// <summary>
        /// Built once per BLL instance by the factory and shared by every method below. Being
        /// readonly, it cannot be replaced after construction, so each new ProductCateBLL makes its
        /// own factory call.
        /// </summary>
        private readonly Shop.IDAL.IProductCate dal=Shop.DALFactory.DataAccess.CreateProductCateDAL();

        #region Insert Update Delete 1.0
        /// <summary>
        /// 插入一行 
        /// </summary>
        public int Insert(Shop.Model.ProductCate entity)
        {
            int result = 0;
            // Returns the dal's integer unchanged. This layer neither checks nor translates it,
            // and an exception from the dal reaches the caller as thrown.
            result = dal.Insert(entity);
            return result;
        }

        /// <summary>
        /// 插入一表
        /// </summary>
        public int Insert(List<Shop.Model.ProductCate> entityList)
        {
            int result = 0;
            // The whole list goes to the dal in a single call, and the one integer it returns is
            // what the caller sees.
            result = dal.Insert(entityList);
            return result;
        }

        /// <summary>
        /// 插入表中一行
        /// </summary>
        public int Insert(TransactionManager trans, Shop.Model.ProductCate entity)
        {
            int result = 0;
            // The caller's TransactionManager is passed through untouched. Nothing here commits or
            // rolls back, so that stays with whoever owns the transaction.
            result = dal.Insert(trans, entity);
            return result;
        }

        /// <summary>
        /// 插入表
        /// </summary>
        public int Insert(TransactionManager trans, List<Shop.Model.ProductCate> entityList)
        {
            int result = 0;
            // This is the list form of the transactional insert above; both the list and the
            // transaction go to the dal as given.
            result = dal.Insert(trans, entityList);
            return result;
        }

        /// <summary>
        /// 更新表中一行
        /// </summary>
        public int Update(Shop.Model.ProductCate entity)
        {
            int result = 0;
            // Like the inserts, this update returns the dal's integer directly with no checks
            // added at this layer.
            result = dal.Update(entity);
            return result;
        }

        /// <summary>
        /// 更新一表
        /// </summary>
        public int Update(List<Shop.Model.ProductCate> entityList)
        {
            int result = 0;
            result = dal.Update(entityList);
            return result;
        }

        /// <summary>
        /// 更新表中一行
        /// </summary>
        public int Update(TransactionManager trans, Shop.Model.ProductCate entity)
        {
            int result = 0;
            // The TransactionManager is passed through, so this update runs under the caller's
            // transaction rather than a separate one.
            result = dal.Update(trans, entity);
            return result;
        }

        /// <summary>
        /// 更新一表
        /// </summary>
        public int Update(TransactionManager trans, List<Shop.Model.ProductCate> entityList)
        {
            int result = 0;
            result = dal.Update(trans, entityList);
            return result;
        }

        /// <summary>
        /// 删除一行记录
        /// </summary>
        public int Delete(Shop.Model.ProductCate entity)
        {
            int result = 0;
            // The entity itself is handed over, so the dal decides which of its values identify
            // the row to delete.
            result = dal.Delete(entity);
            return result;
        }

        /// <summary>
        /// 删除一行记录
        /// </summary>
        public int Delete(String p_strKey)
        {
            int result = 0;
            // A call with just one string, such as Delete("5"), binds here and not to the where
            // overload below. C# prefers a method that fits in normal form over a params method in
            // expanded form. To run a where clause without parameters, pass an explicit empty
            // SqlParameter array.
            result = dal.Delete(p_strKey);
            return result;
        }

        /// <summary>
        /// 删除满足条件的记录
        /// </summary>
        public int Delete(String p_strWhere, params SqlParameter[] paras)
        {
            int result = 0;
            // The where text and the parameter array travel to the dal together and unchanged;
            // this layer neither builds nor inspects either one.
            result = dal.Delete(p_strWhere, paras);
            return result;
        }

        /// <summary>
        /// 删除一行记录
        /// </summary>
        public int Delete(TransactionManager trans, Shop.Model.ProductCate entity)
        {
            int result = 0;
            result = dal.Delete(trans, entity);
            return result;
        }

        /// <summary>
        /// 删除一行记录
        /// </summary>
        public int Delete(TransactionManager trans, String p_strKey)
        {
            int result = 0;
            // The same binding rule holds with a transaction: Delete(trans, "5") lands here as a
            // key, not in the where overload that follows.
            result = dal.Delete(trans, p_strKey);
            return result;
        }

        /// <summary>
        /// 删除满足条件的记录
        /// </summary>
        public int Delete(TransactionManager trans, String p_strWhere, params SqlParameter[] paras)
        {
            int result = 0;
            result = dal.Delete(trans, p_strWhere, paras);
            return result;
        }

        /// <summary>
        /// 删除多行记录
        /// </summary>
        public int Delete(List<Shop.Model.ProductCate> entityList)
        {
            int result = 0;
            // The list goes to the dal as one call, and the single count it returns is passed
            // back.
            result = dal.Delete(entityList);
            return result;
        }

        /// <summary>
        /// 删除多行记录
        /// </summary>
        public int Delete(TransactionManager trans, List<Shop.Model.ProductCate> entityList)
        {
            int result = 0;
            result = dal.Delete(trans, entityList);
            return result;
        }

        /// <summary>
        /// 清空表
        /// </summary>
        public int Clear()
        {
            int result = 0;
            // Forwards with no condition of any kind; the count returned is whatever the dal
            // reports.
            result = dal.Clear();
            return result;
        }

        /// <summary>
        /// 清空表
        /// </summary>
        public int Clear(TransactionManager trans)
        {
            int result = 0;
            // Same as Clear() but under the caller's transaction, so the caller decides whether
            // the clear is kept.
            result = dal.Clear(trans);
            return result;
        }
        #endregion

        #region GetAll Find 1.1
        /// <summary>
        /// 读出一个实体列表
        /// </summary>
        public  void GetAll(List<Shop.Model.ProductCate> entityList)
        {
        // Calls the dal's list Find with an empty where and an empty order, so GetAll is Find with
        // no filter. The caller supplies the list; this method neither creates nor clears it.
        dal.Find(entityList,"","",(SqlParameter[])null);
        }

        /// <summary>
        /// 读出一个实体列表
        /// </summary>
        public void GetAll(List<Shop.Model.ProductCate> entityList, string orderBy)
        {
        // Only ordering is given, and the where stays empty, so all rows are requested in the
        // order the caller names.
        dal.Find(entityList,"",orderBy,(SqlParameter[])null);
        }

        /// <summary>
        /// 读出一个实体列表
        /// </summary>
        public void GetAll(TransactionManager trans, List<Shop.Model.ProductCate> entityList)
        {
        // Same unfiltered read as the first GetAll, but run under the caller's TransactionManager.
        dal.Find(trans, entityList,"","",(SqlParameter[])null);
        }

        /// <summary>
        /// 读出一个实体列表
        /// </summary>
        public void GetAll(TransactionManager trans, List<Shop.Model.ProductCate> entityList, string orderBy)
        {
        dal.Find(trans, entityList,"",orderBy,(SqlParameter[])null);
        }


        /// <summary>
        /// 读出所有满足条件的行的一行
        /// </summary>
        public void Find(Shop.Model.ProductCate entity, string p_strWhere)
        {
            // Fills the given entity from a matching row. The cast types the null as
            // SqlParameter[], so it is passed as a null array to the dal's parameter-array
            // overload.
            dal.Find(entity,p_strWhere,(SqlParameter[])null);
        }

        /// <summary>
        /// 读出所有满足条件的行的一行
        /// </summary>
        public void Find(Shop.Model.ProductCate entity, string p_strWhere, params SqlParameter[] paras)
        {
            // A call with only entity and where binds to the overload above instead, which
            // forwards the same way with a null array.
            dal.Find(entity,p_strWhere,paras);
        }


        /// <summary>
        /// 读出所有满足条件的行
        /// </summary>
        public void Find(List<Shop.Model.ProductCate> entityList,string p_strWhere)
        {
            // Ordering is passed as an empty string, so only the where text shapes the result.
            dal.Find(entityList,p_strWhere,"",(SqlParameter[])null);
        }

        /// <summary>
        /// 读出所有满足条件的行
        /// </summary>
        public void Find(List<Shop.Model.ProductCate> entityList, string p_strWhere, string orderBy)
        {
            // A call such as Find(list, where, "Name"), with a string third argument, lands here
            // as orderBy. A SqlParameter third argument goes to the next overload instead.
            dal.Find(entityList,p_strWhere,orderBy,(SqlParameter[])null);
        }

        /// <summary>
        /// 读出所有满足条件的行
        /// </summary>
        public void Find(List<Shop.Model.ProductCate> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // Ordering is left empty here. To both filter with parameters and sort, use the
            // four-argument overload that follows.
            dal.Find(entityList,p_strWhere,"",paras);
        }

        /// <summary>
        /// 读出所有满足条件的行
        /// </summary>
        public void Find(List<Shop.Model.ProductCate> entityList,string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            // All four inputs go to the dal unchanged; every shorter list overload reaches this
            // same dal method with empty or null values filled in.
            dal.Find(entityList,p_strWhere,orderBy,paras);
        }

        /// <summary>
        /// 读出所有满足条件的行的一行
        /// </summary>
        public void Find(TransactionManager trans, Shop.Model.ProductCate entity, string p_strWhere)
        {
            // Single-entity read under a transaction. The null is cast for the same reason as in
            // the non-transactional form.
            dal.Find(trans, entity, p_strWhere, (SqlParameter[])null);
        }

        /// <summary>
        /// 读出所有满足条件的行的一行
        /// </summary>
        public void Find(TransactionManager trans, Shop.Model.ProductCate entity, string p_strWhere, params SqlParameter[] paras)
        {
            dal.Find(trans, entity, p_strWhere, paras);
        }


        /// <summary>
        /// 读出所有满足条件的行
        /// </summary>
        public void Find(TransactionManager trans, List<Shop.Model.ProductCate> entityList, string p_strWhere)
        {
            // Transactional list read with neither ordering nor parameters: both are filled in as
            // an empty string and a null array.
            dal.Find(trans,entityList, p_strWhere,"", (SqlParameter[])null);
        }

        /// <summary>
        /// 读出所有满足条件的行
        /// </summary>
        public void Find(TransactionManager trans, List<Shop.Model.ProductCate> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(trans,entityList,p_strWhere,orderBy,(SqlParameter[])null);
        }

        /// <summary>
        /// 读出所有满足条件的行
        /// </summary>
        public void Find(TransactionManager trans, List<Shop.Model.ProductCate> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // As in the non-transactional set, a SqlParameter third argument after trans and list
            // binds here, while a string binds to the orderBy overload above.
            dal.Find(trans, entityList, p_strWhere,"", paras);
        }

        /// <summary>
        /// 读出所有满足条件的行
        /// </summary>
        public void Find(TransactionManager trans, List<Shop.Model.ProductCate> entityList, string p_strWhere, string orderBy, params SqlParameter[] paras)
        {
            dal.Find(trans,entityList,p_strWhere,orderBy,paras);
        }

        #endregion

        #region GetDataTable and Paging 1.2
        /// <summary>
        /// Get DataTable
        /// </summary>
        public  DataTable GetDataTable(String p_strWhere)
        {
            DataTable dt = new DataTable();
            // The dal receives this new table and the same object is returned, so whatever the dal
            // places in it is what the caller gets, with a fresh table on each call.
            dal.GetDataTable(dt,p_strWhere,"",(SqlParameter[])null);
            return dt;
        }

        /// <summary>
        /// GetDataTable
        /// </summary>
        public DataTable GetDataTable(String p_strWhere, String p_strOrderBy)
        {
            DataTable dt = new DataTable();
            // GetDataTable("a", "b") with two strings binds here, taking "b" as ordering, not to
            // the params overload below.
            dal.GetDataTable(dt,p_strWhere,p_strOrderBy,(SqlParameter[])null);
            return dt;
        }

        /// <summary>
        /// GetDataTable
        /// </summary>
        public DataTable GetDataTable(String p_strWhere, params SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            dal.GetDataTable(dt,p_strWhere,"",paras);
            return dt;
        }

        /// <summary>
        /// GetDataTable
        /// </summary>
        public DataTable GetDataTable(DataTable p_dt,String p_strWhere, String p_strOrderBy, params SqlParameter[] paras)
        {
            // The table that is returned is the caller's table, or one created on this line when none is given.
            DataTable dt = p_dt ?? new DataTable();
            // Ordering and parameters are forwarded exactly as the caller gave them.
            dal.GetDataTable(dt, p_strWhere, p_strOrderBy, paras);
            return dt;
        }

        /// <summary>
        /// GetDataTable
        /// </summary>
        public DataTable GetDataTable()
        {
            DataTable dt = new DataTable();
            // Empty where and empty order ask the dal for the table with no filter.
            dal.GetDataTable(dt, "", "", (SqlParameter[])null);
            return dt;
        }

        /// <summary>
        /// GetPageDataTable
        /// </summary>
        public void GetPageDataTable(String p_strTableName, String p_strFields, String p_strKey, String p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            // Rows land in the caller's p_dt, and the count comes back through p_iTotalRows. This
            // overload takes the current page before the page size, the reverse of the overload
            // below, so positional arguments must follow each signature's own order.
            dal.GetPageDataTable(p_strTableName,p_strFields,p_strKey,p_strWhere,p_iCurrentPage,p_iPageSize,p_dt,out  p_iTotalRows);
        }

        /// <summary>
        /// 返回分页显示数据表
        /// </summary>
        public DataTable GetPageDataTable(string p_strWhere, Int32 p_iPageSize, Int32 p_iCurPage, out Int32 p_iTotalRows, string p_strOrder)
        {
            DataTable dt = new DataTable();
            // The caller receives whichever table the dal returns, and p_iTotalRows is set by the
            // dal. Here page size precedes current page: (where, 20, 3, out total, order) asks for
            // page 3 with 20 rows per page.
            dt = dal.GetPageDataTable(p_strWhere,p_iPageSize,p_iCurPage,out p_iTotalRows,p_strOrder); 
            return dt;
        }
        #endregion

        #region FillDataTable
        /// <summary>
        /// FillDataTable
        /// </summary>
        public DataTable FillDataTable( String p_strSql)
        {
            DataTable dt = new DataTable();
            // Takes a complete SQL statement, not a where fragment, and returns the table the dal
            // produces for it.
            dt = dal.FillDataTable(p_strSql, (SqlParameter[])null); 
            return dt;
        }

        /// <summary>
        /// FillDataTable
        /// </summary>
        public DataTable FillDataTable(TransactionManager trans, String p_strSql)
        {
            DataTable dt = new DataTable();
            // Same statement-based fill, but run under the caller's transaction.
            dt = dal.FillDataTable(trans,p_strSql, (SqlParameter[])null); 
            return dt;
        }
        
        /// <summary>
        /// FillDataTable
        /// </summary>
        public DataTable FillDataTable(String p_strSql, params SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            dt = dal.FillDataTable(p_strSql, paras); 
            return dt;
        }

        /// <summary>
        /// FillDataTable
        /// </summary>
        public DataTable FillDataTable(TransactionManager trans, String p_strSql, params SqlParameter[] paras)
        {
            DataTable dt = new DataTable();
            // Transaction, statement text and parameters all go to the dal unchanged.
            dt = dal.FillDataTable(trans, p_strSql, paras); 
            return dt;
        }
        #endregion

        #region Other Func
        #region ExecuteNonQuery 返回影响行数
        /// <summary>
        /// 返回影响行数
        /// </summary>
        public int ExecuteNonQuery(String cmdText)
        {
            int result = 0;
            // Runs arbitrary command text through the dal and returns its affected-row count as
            // given.
            result = dal.ExecuteNonQuery( cmdText, (SqlParameter[])null);
            return result;
        }

        /// <summary>
        /// 返回影响行数
        /// </summary>
        public int ExecuteNonQuery(String cmdText, params SqlParameter[] paras)
        {
            int result = 0;
            result = dal.ExecuteNonQuery( cmdText,paras);
            return result;
        }

        /// <summary>
        /// 返回影响行数
        /// </summary>
        public int ExecuteNonQuery(TransactionManager trans, String cmdText)
        {
            int result = 0;
            // Runs under the caller's transaction, so whether the change is kept depends on what
            // the owner of trans does later.
            result = dal.ExecuteNonQuery(trans, cmdText, (SqlParameter[])null);
            return result;
        }

        /// <summary>
        /// 返回影响行数
        /// </summary>
        public int ExecuteNonQuery(TransactionManager trans, String cmdText, params SqlParameter[] paras)
        {
            int result = 0;
            result = dal.ExecuteNonQuery(trans, cmdText,paras);
            return result;
        }
        #endregion

        #region ExecuteScalar 返回第一行第一列
        /// <summary>
        /// 返回第一行第一列
        /// </summary>
        public object ExecuteScalar(String cmdText)
        {
            object result = null;
            // The value comes back as a plain object; callers cast or convert it themselves.
            result = dal.ExecuteScalar( cmdText, (SqlParameter[])null);
            return result;
        }

        /// <summary>
        /// 返回第一行第一列
        /// </summary>
        public object ExecuteScalar(String cmdText, params SqlParameter[] paras)
        {
            object result = null;
            result = dal.ExecuteScalar( cmdText,paras);
            return result;
        }

       /// <summary>
        /// 返回第一行第一列
       /// </summary>
        public object ExecuteScalar(TransactionManager trans, String cmdText)
        {
            object result = null;
            // Transactional scalar read: the object the dal returns is passed back without
            // conversion.
            result = dal.ExecuteScalar( trans,cmdText, (SqlParameter[])null);
            return result;
        }

        /// <summary>
        /// 返回第一行第一列
        /// </summary>
        public object ExecuteScalar(TransactionManager trans, String cmdText, params SqlParameter[] paras)
        {
            object result = null;
            result = dal.ExecuteScalar( trans,cmdText,paras);
            return result;
        }
        #endregion

        #region IsExist 判断是否存在
        /// <summary>
        /// 判断是否存在
        /// </summary>
        public bool IsExist(String strWhere)
        {
            bool result = false;
            // Takes a where fragment, not a full statement. The bool is exactly what the dal
            // reports.
            result = dal.IsExist(strWhere, (SqlParameter[])null);
            return result;
        }

        /// <summary>
        /// 判断是否存在
        /// </summary>
        public bool IsExist(String strWhere, params SqlParameter[] paras)
        {
            bool result = false;
            result = dal.IsExist(strWhere,paras);
            return result;
        }

        /// <summary>
        /// 判断是否存在
        /// </summary>
        public bool IsExist(TransactionManager trans, String strWhere)
        {
            bool result = false;
            // Same existence check, run under the caller's transaction.
            result = dal.IsExist( trans,strWhere, (SqlParameter[])null);
            return result;
        }

        /// <summary>
        /// 判断是否存在
        /// </summary>
        public bool IsExist(TransactionManager trans, String strWhere, params SqlParameter[] paras)
        {
            bool result = false;
            // Where text, parameters and transaction all reach the dal unchanged.
            result = dal.IsExist( trans,strWhere,paras);
            return result;
        }
        #endregion
        #endregion
    }
}
