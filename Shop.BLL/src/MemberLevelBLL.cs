/*
 * Forwards every MemberLevel operation to a data-access object: single and batch insert, update
 * and delete, clearing the table, finding into an entity or a list, DataTable queries, paged
 * queries, and raw SQL through FillDataTable, ExecuteNonQuery, ExecuteScalar and IsExist. The
 * readonly dal field is the only state the methods share, and it is taken from a factory as each
 * instance is built. Each method adds nothing beyond fixed defaults, such as an empty condition or
 * order string or a null parameter array, and returns what dal returns. Most operations exist with
 * and without a leading TransactionManager, which is handed to dal untouched. No exceptions are
 * caught here, so data-layer failures reach the caller.
 */
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using Common.Utility;

namespace Shop.BLL
{
    /// <summary>
    /// MemberLevelBLL 业务逻辑类
    /// </summary>
    public class MemberLevelBLL
    {
        // 数据操作接口实例化
        private readonly Shop.IDAL.IMemberLevel dal = Shop.DALFactory.DataAccess.CreateMemberLevelDAL();

        /// <summary>
        /// 插入MemberLevel
        /// </summary>
        public int Insert(Shop.Model.MemberLevel entity)
        {
            // The 0 is only a placeholder, because dal.Insert overwrites it on the next line. With
            // no try/catch here, a failing insert throws to the caller rather than returning 0.
            int result = 0;
            result = dal.Insert(entity);
            return result;
        }

        /// <summary>
        /// 插入MemberLevel列表
        /// </summary>
        public int Insert(List<Shop.Model.MemberLevel> entityList)
        {
            int result = 0;
            // The whole list goes to dal in a single call. The number returned, and what happens
            // for an empty or null list, are decided by dal and passed back unchanged.
            result = dal.Insert(entityList);
            return result;
        }

        /// <summary>
        /// 插入MemberLevel
        /// </summary>
        public int Insert(TransactionManager trans,Shop.Model.MemberLevel entity)
        {
            int result = 0;
            // This overload differs only by handing the caller's TransactionManager to dal. The
            // class never creates, commits or disposes one, so starting and ending the transaction
            // stays with the caller.
            result = dal.Insert(trans,entity);
            return result;
        }

        /// <summary>
        /// 插入MemberLevel列表
        /// </summary>
        public int Insert(TransactionManager trans,List<Shop.Model.MemberLevel> entityList)
        {
            int result = 0;
            result = dal.Insert(trans,entityList);
            return result;
        }




        /// <summary>
        /// 更新MemberLevel
        /// </summary>
        public int Update(Shop.Model.MemberLevel entity)
        {
            int result = 0;
            // No validation or change check happens before the update; the entity is sent to dal
            // as it is and dal's int result is returned.
            result = dal.Update(entity);
            return result;
        }

        /// <summary>
        /// 更新MemberLevel列表
        /// </summary>
        public int Update(List<Shop.Model.MemberLevel> entityList)
        {
            int result = 0;
            result = dal.Update(entityList);
            return result;
        }

        /// <summary>
        /// 更新MemberLevel
        /// </summary>
        public int Update(TransactionManager trans,Shop.Model.MemberLevel entity)
        {
            int result = 0;
            result = dal.Update(trans,entity);
            return result;
        }

        /// <summary>
        /// 更新MemberLevel列表
        /// </summary>
        public int Update(TransactionManager trans,List<Shop.Model.MemberLevel> entityList)
        {
            int result = 0;
            result = dal.Update(trans,entityList);
            return result;
        }




        /// <summary>
        /// 删除MemberLevel
        /// </summary>
        public int Delete(Shop.Model.MemberLevel entity)
        {
            int result = 0;
        	result = dal.Delete(entity);
            return result;          
        }

        /// <summary>
        /// 删除MemberLevel
        /// </summary>
        public int Delete(string p_strKey)
        {
            int result = 0;
        	// A call with one string, such as Delete("Level = 1"), binds here and not to the
        	// condition overload below, because C# prefers a match that needs no params expansion.
        	// The text then goes to dal's single-string Delete. To delete by condition without
        	// parameters, pass an explicit empty SqlParameter array.
        	result = dal.Delete(p_strKey);
            return result;     
        }

        /// <summary>
        /// 删除MemberLevel
        /// </summary>
        public int Delete(string p_strWhere,params SqlParameter[] paras)
        {
            int result = 0;
        	// Reached only when at least one argument follows p_strWhere, even an empty array.
        	// paras travel with the condition text for dal to bind.
        	result = dal.Delete(p_strWhere,paras);
            return result;     
        }

        /// <summary>
        /// 删除MemberLevel
        /// </summary>
        public int Delete(TransactionManager trans,Shop.Model.MemberLevel entity)
        {
            int result = 0;
        	result = dal.Delete(trans,entity);
            return result;          
        }

        /// <summary>
        /// 删除MemberLevel
        /// </summary>
        public int Delete(TransactionManager trans,string p_strKey)
        {
            int result = 0;
        	// The same binding rule applies with a transaction: Delete(trans, text) with nothing
        	// after it lands here, not in the condition overload that follows.
        	result = dal.Delete(trans,p_strKey);
            return result;     
        }

        /// <summary>
        /// 删除MemberLevel
        /// </summary>
        public int Delete(TransactionManager trans,string p_strWhere,params SqlParameter[] paras)
        {
            int result = 0;
        	result = dal.Delete(trans,p_strWhere,paras);
            return result;     
        }

        /// <summary>
        /// 删除MemberLevel列表
        /// /// </summary>
        public int Delete(List<Shop.Model.MemberLevel> entityList)
        {
            int result = 0;
        	// Removes by entities rather than by key or condition, and passes back the single
        	// count dal reports for the whole list.
        	result = dal.Delete(entityList);
            return result;          
        }

        /// <summary>
        /// 删除MemberLevel列表
        /// </summary>
        public int Delete(TransactionManager trans,List<Shop.Model.MemberLevel> entityList)
        {
            int result = 0;
        	result = dal.Delete(trans,entityList);
            return result;          
        }


        /// <summary>
        /// 删除所有MemberLevel
        /// </summary>
        public int Clear()
        {
            int result = 0;
        	// Takes no condition at all, so nothing in this layer limits which rows dal.Clear
        	// affects. Its count is returned unchanged.
        	result = dal.Clear();
            return result;     
        }

        /// <summary>
        /// 删除所有MemberLevel
        /// </summary>
        public int Clear(TransactionManager trans)
        {
            int result = 0;
        	result = dal.Clear(trans);
            return result;     
        }


        /// <summary>
        /// 获取所有MemberLevel
        /// </summary>
        public void GetAll(List<Shop.Model.MemberLevel> entityList)
        {
            // Makes the same dal call that Find uses for lists, with empty condition and order
            // strings and no parameters; which rows that selects is left to dal. The caller
            // supplies the list, so results come back only through it.
            dal.Find(entityList,"","",null);
        }

        /// <summary>
        /// 获取所有MemberLevel
        /// </summary>
        public void GetAll(List<Shop.Model.MemberLevel> entityList, string orderBy)
        {
            dal.Find(entityList,"",orderBy,null);
        }

        /// <summary>
        /// 获取所有MemberLevel
        /// </summary>
        public void GetAll(TransactionManager trans,List<Shop.Model.MemberLevel> entityList)
        {
            // The transaction-aware GetAll versions keep the same shape and add trans as dal's
            // first argument.
            dal.Find(trans,entityList,"","", null);
        }

        /// <summary>
        /// 获取所有MemberLevel
        /// </summary>
        public void GetAll(TransactionManager trans,List<Shop.Model.MemberLevel> entityList, string orderBy)
        {
            dal.Find(trans,entityList,"",orderBy,null);
        }



		/// <summary>
        /// 根据条件查询MemberLevel
        /// </summary>
		public void Find(Shop.Model.MemberLevel entity,string p_strWhere)
        {
            // When called with only an entity and a condition, C# picks this overload over the
            // params one below, so dal gets null for the parameters. The params overload called
            // with no extra values would pass an empty array instead. Since nothing is returned,
            // the entity argument is dal's only way to hand back a result.
            dal.Find(entity,p_strWhere,null);
        }

        /// <summary>
        /// 根据条件查询MemberLevel
        /// </summary>
		public void Find(Shop.Model.MemberLevel entity,string p_strWhere,params SqlParameter[] paras)
        {
            dal.Find(entity,p_strWhere,paras);
        }

        /// <summary>
        /// 根据条件查询MemberLevel列表
        /// </summary>
        public void Find(List<Shop.Model.MemberLevel> entityList, string p_strWhere)
        {
            // Nothing is returned, so matches reach the caller only through entityList. Whether
            // dal clears the list before adding to it is not decided here.
            dal.Find(entityList,p_strWhere,"",null);
        }

        /// <summary>
        /// 根据条件查询MemberLevel列表
        /// </summary>
        public void Find(List<Shop.Model.MemberLevel> entityList, string p_strWhere,string orderBy)
        {
            dal.Find(entityList,p_strWhere,orderBy,null);
        }

        /// <summary>
        /// 根据条件查询MemberLevel列表
        /// </summary>
        public void Find(List<Shop.Model.MemberLevel> entityList, string p_strWhere, params SqlParameter[] paras)
        {
            // Order is passed as an empty string when only parameters are given. Use the
            // four-argument overload to sort and bind parameters together.
            dal.Find(entityList,p_strWhere,"",paras);
        }

        /// <summary>
        /// 根据条件查询MemberLevel列表
        /// </summary>
        public void Find(List<Shop.Model.MemberLevel> entityList, string p_strWhere,string orderBy, params SqlParameter[] paras)
        {
            dal.Find(entityList,p_strWhere,orderBy,paras);
        }



        /// <summary>
        /// 根据条件查询MemberLevel
        /// </summary>
		public void Find(TransactionManager trans,Shop.Model.MemberLevel entity, string p_strWhere)
        {
            // The transaction forms of Find map one to one onto the forms above, with trans placed
            // first in each dal call.
            dal.Find(trans,entity,p_strWhere,null);
        }

        /// <summary>
        /// 根据条件查询MemberLevel
        /// </summary>
		public void Find(TransactionManager trans,Shop.Model.MemberLevel entity, string p_strWhere,params SqlParameter[] paras)
        {
            dal.Find(trans,entity,p_strWhere,paras);
        }

        /// <summary>
        /// 根据条件查询MemberLevel列表
        /// </summary>
        public void Find(TransactionManager trans,List<Shop.Model.MemberLevel> entityList, string p_strWhere)
        {
            dal.Find(trans,entityList,p_strWhere,"",null);
        }

        /// <summary>
        /// 根据条件查询MemberLevel列表
        /// </summary>
        public void Find(TransactionManager trans,List<Shop.Model.MemberLevel> entityList, string p_strWhere, string orderBy)
        {
            dal.Find(trans,entityList,p_strWhere,orderBy,null);
        }

        /// <summary>
        /// 根据条件查询MemberLevel列表
        /// </summary>
        public void Find(TransactionManager trans,List<Shop.Model.MemberLevel> entityList, string p_strWhere,params SqlParameter[] paras)
        {
            dal.Find(trans,entityList,p_strWhere,"",paras);
        }

        /// <summary>
        /// 根据条件查询MemberLevel列表
        /// </summary>
        public void Find(TransactionManager trans,List<Shop.Model.MemberLevel> entityList, string p_strWhere,string orderBy,params SqlParameter[] paras)
        {
            // This is the fullest form of the list search; every other list overload is this call
            // with some arguments fixed to an empty string or null.
            dal.Find(trans,entityList,p_strWhere,orderBy,paras);
        }



        /// <summary>
        /// 获取查询所有DataTable
        /// </summary>
        public DataTable GetDataTable(string p_strWhere)
        {
            DataTable result = new DataTable();
            // A fresh DataTable is made on each call and filled by dal, so two queries never share
            // a table.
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
            // Passes empty condition and order strings with null parameters, the same defaults
            // GetAll passes to Find.
            dal.GetDataTable(result,"","",null);
            return result;
        }

        /// <summary>
        /// 获取分页查询所有DataTable
        /// </summary>
        public void GetPageDataTable(string p_strTableName,string p_strFields,string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize,DataTable p_dt, out int p_iTotalRows)
        {
            // Note the argument order: current page comes before page size here, but the overload
            // below takes page size first. Switching between them with positional arguments
            // silently swaps the two values. Rows land in the caller's p_dt and the total count in
            // p_iTotalRows.
            dal.GetPageDataTable(p_strTableName,p_strFields,p_strKey,p_strWhere,p_iCurrentPage,p_iPageSize,p_dt,out p_iTotalRows);
        }

        /// <summary>
        /// 获取分页查询所有DataTable
        /// </summary>
        public System.Data.DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows,string p_strOrder) 
        {
            // The table allocated here is replaced at once by the one dal returns, so the caller
            // gets dal's object, not this new one.
            DataTable result = new DataTable();
            result = dal.GetPageDataTable(p_strWhere,p_iPageSize,p_iCurPage,out p_iTotalRows,p_strOrder);
            return result;
        }




        /// <summary>
        /// 执行sql语句
        /// </summary>
        public DataTable FillDataTable(string p_strSql)
        {
            DataTable result = new DataTable();
            // p_strSql is sent to dal as written, with null parameters, and this layer neither
            // builds nor inspects the SQL. As with the paging call, the table created above is
            // overwritten by dal's result.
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
            // Returns dal's int for the command. The single-string form supplies null parameters,
            // like the other no-parameter overloads.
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
            // Runs cmdText with the caller's transaction handed to dal, and fills in null for the
            // absent parameters.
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
            // The result is untyped, so callers must cast it. null is only the starting value, and
            // dal's value replaces it.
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
            // The condition goes to dal with null parameters, and dal's answer comes back as it
            // is; false is only the starting value.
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
            // This is the same check under the caller's transaction, so a row inserted earlier in
            // that transaction is tested through the same trans object.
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
