/*
 * Passes every Payment operation straight to a data-access object obtained from a factory:
 * inserts, updates and deletes for one entity or a list, clearing, finding into an entity or list,
 * DataTable and paged queries, and raw SQL execution. The readonly dal field is the only shared
 * state, and each new instance makes one factory call to get it. Methods add only fixed defaults,
 * such as empty condition or order strings or null parameter arrays, then return dal's result
 * unchanged. Most operations also take an optional leading TransactionManager, which goes to dal
 * as the first argument. Nothing is caught, so errors from dal propagate to callers.
 */
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using Common.Utility;

namespace Shop.BLL
{
    /// <summary>
    /// PaymentBLL 业务逻辑类
    /// </summary>
    public class PaymentBLL
    {
        // 数据操作接口实例化
        private readonly Shop.IDAL.IPayment dal = Shop.DALFactory.DataAccess.CreatePaymentDAL();

        /// <summary>
        /// 插入Payment
        /// </summary>
        public int Insert(Shop.Model.Payment entity)
        {
            // The 0 never reaches the caller on success, because dal.Insert's count replaces it.
            // If dal throws, the exception passes straight through this method.
            int result = 0;
            result = dal.Insert(entity);
            return result;
        }

        /// <summary>
        /// 插入Payment列表
        /// </summary>
        public int Insert(List<Shop.Model.Payment> entityList)
        {
            int result = 0;
            // The list is forwarded in one call, and the returned int is whatever dal reports for
            // the batch. Handling of an empty or null list is left to dal.
            result = dal.Insert(entityList);
            return result;
        }

        /// <summary>
        /// 插入Payment
        /// </summary>
        public int Insert(TransactionManager trans,Shop.Model.Payment entity)
        {
            int result = 0;
            // Identical to the plain insert except that the caller's TransactionManager goes to
            // dal first. This class never opens, commits or disposes a transaction.
            result = dal.Insert(trans,entity);
            return result;
        }

        /// <summary>
        /// 插入Payment列表
        /// </summary>
        public int Insert(TransactionManager trans,List<Shop.Model.Payment> entityList)
        {
            int result = 0;
            result = dal.Insert(trans,entityList);
            return result;
        }




        /// <summary>
        /// 更新Payment
        /// </summary>
        public int Update(Shop.Model.Payment entity)
        {
            int result = 0;
            // The entity is handed over without any check or comparison in this layer, and dal's
            // int comes back as it is.
            result = dal.Update(entity);
            return result;
        }

        /// <summary>
        /// 更新Payment列表
        /// </summary>
        public int Update(List<Shop.Model.Payment> entityList)
        {
            int result = 0;
            result = dal.Update(entityList);
            return result;
        }

        /// <summary>
        /// 更新Payment
        /// </summary>
        public int Update(TransactionManager trans,Shop.Model.Payment entity)
        {
            int result = 0;
            result = dal.Update(trans,entity);
            return result;
        }

        /// <summary>
        /// 更新Payment列表
        /// </summary>
        public int Update(TransactionManager trans,List<Shop.Model.Payment> entityList)
        {
            int result = 0;
            result = dal.Update(trans,entityList);
            return result;
        }




        /// <summary>
        /// 删除Payment
        /// </summary>
        public int Delete(Shop.Model.Payment entity)
        {
            int result = 0;
        	result = dal.Delete(entity);
            return result;          
        }

        /// <summary>
        /// 删除Payment
        /// </summary>
        public int Delete(string p_strKey)
        {
            int result = 0;
        	// Delete("...") with a lone string binds here rather than to the condition overload
        	// below, since C# favours the form needing no params expansion. A bare condition
        	// therefore reaches dal's single-string Delete. Add an empty SqlParameter array to
        	// force the condition overload.
        	result = dal.Delete(p_strKey);
            return result;     
        }

        /// <summary>
        /// 删除Payment
        /// </summary>
        public int Delete(string p_strWhere,params SqlParameter[] paras)
        {
            int result = 0;
        	// Only calls that pass something after p_strWhere, an empty array included, arrive
        	// here. The condition and paras go to dal together.
        	result = dal.Delete(p_strWhere,paras);
            return result;     
        }

        /// <summary>
        /// 删除Payment
        /// </summary>
        public int Delete(TransactionManager trans,Shop.Model.Payment entity)
        {
            int result = 0;
        	result = dal.Delete(trans,entity);
            return result;          
        }

        /// <summary>
        /// 删除Payment
        /// </summary>
        public int Delete(TransactionManager trans,string p_strKey)
        {
            int result = 0;
        	// The same overload choice holds with a transaction, so Delete(trans, text) alone
        	// arrives here instead of at the condition form below.
        	result = dal.Delete(trans,p_strKey);
            return result;     
        }

        /// <summary>
        /// 删除Payment
        /// </summary>
        public int Delete(TransactionManager trans,string p_strWhere,params SqlParameter[] paras)
        {
            int result = 0;
        	result = dal.Delete(trans,p_strWhere,paras);
            return result;     
        }

        /// <summary>
        /// 删除Payment列表
        /// /// </summary>
        public int Delete(List<Shop.Model.Payment> entityList)
        {
            int result = 0;
        	// Deletes by the listed entities, and the one int dal returns for the batch is passed
        	// back.
        	result = dal.Delete(entityList);
            return result;          
        }

        /// <summary>
        /// 删除Payment列表
        /// </summary>
        public int Delete(TransactionManager trans,List<Shop.Model.Payment> entityList)
        {
            int result = 0;
        	result = dal.Delete(trans,entityList);
            return result;          
        }


        /// <summary>
        /// 删除所有Payment
        /// </summary>
        public int Clear()
        {
            int result = 0;
        	// Clear takes no condition, so this layer places no limit on which Payment rows
        	// dal.Clear affects, and its count is returned unchanged.
        	result = dal.Clear();
            return result;     
        }

        /// <summary>
        /// 删除所有Payment
        /// </summary>
        public int Clear(TransactionManager trans)
        {
            int result = 0;
        	result = dal.Clear(trans);
            return result;     
        }


        /// <summary>
        /// 获取所有Payment
        /// </summary>
        public void GetAll(List<Shop.Model.Payment> entityList)
        {
            // Shares dal's list-find call with Find, leaving condition and order as empty strings
            // and parameters null; which rows result is up to dal. Results come back only in the
            // caller's entityList.
            dal.Find(entityList,"","",null);
        }

        /// <summary>
        /// 获取所有Payment
        /// </summary>
        public void GetAll(List<Shop.Model.Payment> entityList, string orderBy)
        {
            dal.Find(entityList,"",orderBy,null);
        }

        /// <summary>
        /// 获取所有Payment
        /// </summary>
        public void GetAll(TransactionManager trans,List<Shop.Model.Payment> entityList)
        {
            // The transaction versions of GetAll differ only by putting trans first in the dal
            // call.
            dal.Find(trans,entityList,"","", null);
        }

        /// <summary>
        /// 获取所有Payment
        /// </summary>
        public void GetAll(TransactionManager trans,List<Shop.Model.Payment> entityList, string orderBy)
        {
            dal.Find(trans,entityList,"",orderBy,null);
        }



		/// <summary>
        /// 根据条件查询Payment
        /// </summary>
		public void Find(Shop.Model.Payment entity,string p_strWhere)
        {
            // Two-argument calls bind to this overload, so dal gets null parameters. The params
            // overload below, called with no extra values, would give dal an empty array instead.
            // With a void return, the passed entity is where dal must put any result.
            dal.Find(entity,p_strWhere,null);
        }

        /// <summary>
        /// 根据条件查询Payment
        /// </summary>
		public void Find(Shop.Model.Payment entity,string p_strWhere,params SqlParameter[] paras)
        {
            dal.Find(entity,p_strWhere,paras);
        }

        /// <summary>
        /// 根据条件查询Payment列表
        /// </summary>
        public void Find(List<Shop.Model.Payment> entityList, string p_strWhere)
        {
            // No return value, so matches can reach the caller only through entityList. Whether
            // dal empties the list first is not settled here.
            dal.Find(entityList,p_strWhere,"",null);
        }

        /// <summary>
        /// 根据条件查询Payment列表
        /// </summary>
        public void Find(List<Shop.Model.Payment> entityList, string p_strWhere,string orderBy)
        {
            dal.Find(entityList,p_strWhere,orderBy,null);
        }

        /// <summary>
        /// 根据条件查询Payment列表
        /// </summary>
        public void Find(List<Shop.Model.Payment> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // The order string is left empty here. The four-argument overload below takes both an
            // order and parameters.
            dal.Find(entityList,p_strWhere,"",paras);
        }

        /// <summary>
        /// 根据条件查询Payment列表
        /// </summary>
        public void Find(List<Shop.Model.Payment> entityList, string p_strWhere,string orderBy, params SqlParameter[] paras)
        {
            dal.Find(entityList,p_strWhere,orderBy,paras);
        }



        /// <summary>
        /// 根据条件查询Payment
        /// </summary>
		public void Find(TransactionManager trans,Shop.Model.Payment entity, string p_strWhere)
        {
            // Each transactional Find mirrors one of the overloads above, with trans added as
            // dal's first argument.
            dal.Find(trans,entity,p_strWhere,null);
        }

        /// <summary>
        /// 根据条件查询Payment
        /// </summary>
		public void Find(TransactionManager trans,Shop.Model.Payment entity, string p_strWhere,params SqlParameter[] paras)
        {
            dal.Find(trans,entity,p_strWhere,paras);
        }

        /// <summary>
        /// 根据条件查询Payment列表
        /// </summary>
        public void Find(TransactionManager trans,List<Shop.Model.Payment> entityList, string p_strWhere)
        {
            dal.Find(trans,entityList,p_strWhere,"",null);
        }

        /// <summary>
        /// 根据条件查询Payment列表
        /// </summary>
        public void Find(TransactionManager trans,List<Shop.Model.Payment> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(trans,entityList,p_strWhere,orderBy,null);
        }

        /// <summary>
        /// 根据条件查询Payment列表
        /// </summary>
        public void Find(TransactionManager trans,List<Shop.Model.Payment> entityList, string p_strWhere,params SqlParameter[] paras)
        {
            dal.Find(trans,entityList,p_strWhere,"",paras);
        }

        /// <summary>
        /// 根据条件查询Payment列表
        /// </summary>
        public void Find(TransactionManager trans,List<Shop.Model.Payment> entityList, string p_strWhere,string orderBy,params SqlParameter[] paras)
        {
            // The most general list search; each other list form is this call with some arguments
            // fixed.
            dal.Find(trans,entityList,p_strWhere,orderBy,paras);
        }



        /// <summary>
        /// 获取查询所有DataTable
        /// </summary>
        public DataTable GetDataTable(string p_strWhere)
        {
            DataTable result = new DataTable();
            // Each call builds its own DataTable for dal to fill, so results are never shared
            // between calls.
            dal.GetDataTable(result,p_strWhere,"",null);
            return result;
        }

       /// <summary>
        /// 获取查询所有DataTable
        /// </summary>
        public DataTable GetDataTable(string p_strWhere,string p_strOrderBy)
        {
            DataTable result = new DataTable();
            dal.GetDataTable(result, p_strWhere, p_strOrderBy, null);
            return result;
        }

        /// <summary>
        /// 获取查询所有DataTable
        /// </summary>
        public DataTable GetDataTable(string p_strWhere, params SqlParameter[] paras)
        {
            DataTable result = new DataTable();
            dal.GetDataTable(result, p_strWhere, "", paras);
            return result;
        }

        /// <summary>
        /// 获取查询所有DataTable
        /// </summary>
        public DataTable GetDataTable(DataTable p_dt,string p_strWhere, string p_strOrderBy, params SqlParameter[] paras)
        {
            DataTable result = p_dt ?? new DataTable();
            // Results are filled into p_dt, or a table created here when p_dt is null, and returned.
            dal.GetDataTable(result, p_strWhere, p_strOrderBy, paras);
            return result;
        }


        /// <summary>
        ///  查询所有DataTable
        /// </summary>
        public DataTable GetDataTable()
        {
            DataTable result = new DataTable();
            // Uses the same empty condition, empty order and null parameters that GetAll gives
            // Find.
            dal.GetDataTable(result,"","",null);
            return result;
        }

        /// <summary>
        /// 获取分页查询所有DataTable
        /// </summary>
        public void GetPageDataTable(string p_strTableName,string p_strFields,string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize,DataTable p_dt, out int p_iTotalRows)
        {
            // Current page comes before page size in this overload, while the one below expects
            // page size first. Positional calls moved between the two will swap the values without
            // a compile error. Rows go into the caller's p_dt, and the total row count goes into
            // p_iTotalRows.
            dal.GetPageDataTable(p_strTableName,p_strFields,p_strKey,p_strWhere,p_iCurrentPage,p_iPageSize,p_dt,out p_iTotalRows);
        }

        /// <summary>
        /// 获取分页查询所有DataTable
        /// </summary>
        public System.Data.DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows,string p_strOrder) 
        {
            DataTable result = new DataTable();
            // The new table is overwritten by dal's return value, so the caller receives dal's
            // table rather than the one created here.
            result = dal.GetPageDataTable(p_strWhere,p_iPageSize,p_iCurPage,out p_iTotalRows,p_strOrder);
            return result;
        }




        /// <summary>
        /// 执行sql语句
        /// </summary>
        public DataTable FillDataTable(string p_strSql)
        {
            DataTable result = new DataTable();
            // p_strSql goes to dal untouched with null parameters; no SQL is built or examined
            // here. The table made above is replaced by dal's result.
            result = dal.FillDataTable(p_strSql,null);
            return result;

        }
        
        /// <summary>
        /// 执行sql语句
        /// </summary>
        public DataTable FillDataTable(TransactionManager trans,string p_strSql) 
        {
            DataTable result = new DataTable();
            result = dal.FillDataTable(trans,p_strSql,null);
            return result;

        }

        /// <summary>
        /// 执行sql语句
        /// </summary>
        public DataTable FillDataTable(string p_strSql,params SqlParameter[] paras) 
        {
            DataTable result = new DataTable();
            result = dal.FillDataTable(p_strSql,paras);
            return result;
        }

        /// <summary>
        /// 执行sql语句
        /// </summary>
        public DataTable FillDataTable(TransactionManager trans,string p_strSql,params SqlParameter[] paras) 
        {
            DataTable result = new DataTable();
            result = dal.FillDataTable(trans,p_strSql, paras);
            return result;

        }
 
        /// <summary>
        /// 执行sql语句
        /// </summary>
        public int ExecuteNonQuery(string cmdText)
        {
            int  result = 0;
            // dal's int for the command is returned as it is, and the single-argument form
            // supplies null for the parameters.
            result = dal.ExecuteNonQuery(cmdText,null);
            return result;
        }

        /// <summary>
        /// 执行sql语句
        /// </summary>
        public int ExecuteNonQuery(string cmdText,params SqlParameter[] paras)
        {
            int  result = 0;
            result = dal.ExecuteNonQuery(cmdText,paras);
            return result;
        }

        /// <summary>
        /// 执行sql语句
        /// </summary>
        public int ExecuteNonQuery(TransactionManager trans,string cmdText)
        {
            int  result = 0;
            // The caller's transaction goes to dal with cmdText, and null stands in for the
            // missing parameters.
            result = dal.ExecuteNonQuery(trans,cmdText,null);
            return result;
        }

        /// <summary>
        /// 执行sql语句
        /// </summary>
        public int ExecuteNonQuery(TransactionManager trans,string cmdText,params SqlParameter[] paras)
        {
            int  result = 0;
            result = dal.ExecuteNonQuery(trans,cmdText,paras);
            return result;
        }

         /// <summary>
        /// 执行sql语句
        /// </summary>
        public object ExecuteScalar(string cmdText)
        {
            object result = null;
            // Returns an untyped object that callers must cast. The initial null is a placeholder
            // replaced by dal's result.
            result = dal.ExecuteScalar(cmdText,null);
            return result;
        }


        /// <summary>
        /// 执行sql语句
        /// </summary>
        public object ExecuteScalar(string cmdText,params SqlParameter[] paras)
        {
            object result = null;
            result = dal.ExecuteScalar(cmdText,paras);
            return result;
        }

        /// <summary>
        /// 执行sql语句
        /// </summary>
        public object ExecuteScalar(TransactionManager trans,string cmdText)
        {
            object result = null;
            result = dal.ExecuteScalar(trans,cmdText,null);
            return result;
        }


        /// <summary>
        /// 执行sql语句
        /// </summary>
        public object ExecuteScalar(TransactionManager trans,string cmdText,params SqlParameter[] paras)
        {
            object result = null;
            result = dal.ExecuteScalar(trans,cmdText,paras);
            return result;
        }


        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool IsExist(string strWhere)
        {
            bool result = false;
            // strWhere and null parameters go to dal, and its bool is returned unchanged; false is
            // only the starting value.
            result = dal.IsExist(strWhere,null);
            return result;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool IsExist(string strWhere,params SqlParameter[] paras)
        {
            bool result = false;
            result = dal.IsExist(strWhere,paras);
            return result;
        }

         /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool IsExist(TransactionManager trans,string strWhere)
        {
            bool result = false;
            // Runs the same existence check through the caller's transaction object, passing null
            // parameters.
            result = dal.IsExist(trans,strWhere,null);
            return result;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool IsExist(TransactionManager trans,string strWhere,params SqlParameter[] paras)
        {
            bool result = false;
            result = dal.IsExist(trans,strWhere,paras);
            return result;
        }
    }
}
