using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Common.Utility;
using Shop.Model;
using Shop.DALFactory;

namespace Shop.BLL
{
    /// <summary>
    /// Business layer for the links between products and tags. It forwards every call to the
    /// IProductInTag data access object with no validation or exception handling of its own. Its
    /// members match the voucher layer, plus GetPageDataTable2.
    /// </summary>
    public class ProductInTagBLL
    {   
        /// <summary>
        /// One data access object from the factory per ProductInTagBLL instance, shared by every
        /// method of that instance.
        /// </summary>
        private readonly Shop.IDAL.IProductInTag dal = Shop.DALFactory.DataAccess.CreateProductInTagDAL();
        #region Insert  
	        /// <summary> 
		/// Insert a ProductInTag into the database.
		/// </summary> 		
        /// <param name="entity">The ProductInTag entity</param> 
		/// <returns>A count of the number of rows affected</returns>
		public int Insert( Shop.Model.ProductInTag entity )
        {
			
			// The row count returned is exactly what the data layer reports. The starting 0 never
			// reaches the caller.
			int result = 0;
            result = dal.Insert(entity);
            return result;
        }
/// <summary> 
		/// Insert a List of ProductInTag into the database.
		/// </summary> 		
        /// <param name="entityList">A List of ProductInTag entity to insert</param> 
		/// <returns>A count of the number of rows affected</returns>
		public int Insert( List<Shop.Model.ProductInTag> entityList)
        {
			
			// The whole list goes to the data layer in one call. An empty or null list is not
			// checked here.
			int result = 0;
            result = dal.Insert(entityList);
            return result;
        }
		
	    /// <summary> 
		/// Insert a ProductInTag into the database.
		/// </summary> 
		/// <param name="TransactionManager">a TransactionManager object</param>
        /// <param name="entity">The ProductInTag entity</param> 
		/// <returns>A count of the number of rows affected</returns>
		
		
		public int Insert(TransactionManager trans, Shop.Model.ProductInTag entity )
        {
			// The caller's transaction is passed through. This class never commits or rolls it
			// back.
			int result = 0;
            result = dal.Insert(trans, entity);
            return result;
        }
		
		/// <summary> 
		/// Insert a List ProductInTag into the database.
		/// </summary> 
		/// <param name="TransactionManager">a TransactionManager object</param>
        /// <param name="entityList">The List ProductInTag entity</param> 
		/// <returns>A count of the number of rows affected</returns>
		public int Insert(TransactionManager trans, List<Shop.Model.ProductInTag> entityList )
        {
			// All links in the list are inserted through the caller's transaction. Whether the
			// earlier rows are undone after a failure depends on how the caller ends that
			// transaction.
			int result=0;
            result =dal.Insert(trans, entityList);
            return result;
        }
		#endregion
		
		#region Update
		/// <summary> 
		/// Update a ProductInTag into the database.
		/// </summary> 		
        /// <param name="entity">The ProductInTag entity</param> 
		/// <returns>A count of the number of rows affected</returns>
		public int Update( Shop.Model.ProductInTag entity )
        {
			
			// The data layer decides from the entity's fields which link row to update.
			int result = 0;
            result = dal.Update(entity);
            return result;
        }
/// <summary> 
		/// Update a List of ProductInTag into the database.
		/// </summary> 		
        /// <param name="List<Shop.Model.ProductInTag>">A List of ProductInTag entity to insert</param> 
		/// <returns>A count of the number of rows affected</returns>
		public int Update( List<Shop.Model.ProductInTag> entityList)
        {
			
			int result = 0;
            result = dal.Update(entityList);
            return result;
        }
		
	    /// <summary> 
		/// Update a ProductInTag into the database.
		/// </summary> 
		/// <param name="TransactionManager">a TransactionManager object</param>
        /// <param name="entity">The ProductInTag entity</param> 
		/// <returns>A count of the number of rows affected</returns>
		
		public int Update(TransactionManager trans, Shop.Model.ProductInTag entity )
        {
			// The update becomes final only when the caller commits the transaction.
			int result = 0;
            result = dal.Update(trans, entity);
            return result;
        }
		
		/// <summary> 
		/// Update a List ProductInTag into the database.
		/// </summary> 
		/// <param name="TransactionManager">a TransactionManager object</param>
        /// <param name="List<Shop.Model.ProductInTag>">The List ProductInTag entity</param> 
		/// <returns>A count of the number of rows affected</returns>
		public int Update(TransactionManager trans, List<Shop.Model.ProductInTag> entityList )
        {
			int result=0;
            result =dal.Update(trans, entityList);
            return result;
        }
		#endregion
		
		#region Delete
		/// <summary> 
		/// Delete a ProductInTag into the database.
		/// </summary> 		
        /// <param name="entity">The ProductInTag entity</param> 
		/// <returns>A count of the number of rows affected</returns>
		public int Delete( Shop.Model.ProductInTag entity )
        {		
			// A result of 0 means the data layer removed no link row.
			int result = 0;
            result = dal.Delete(entity);
            return result;
        }
		
		/// <summary> 
		/// Delete a ProductInTag into the database by primary key
		/// </summary> 		
        /// <param name="p_strKey">The ProductInTag's primary key</param> 
		/// <returns>A count of the number of rows affected</returns>
		public int Delete( string p_strKey )
        {		
			// The key string is forwarded as is. Any conversion happens in the data layer.
			int result = 0;
			result = dal.Delete(p_strKey);
		   return result;
        }
		
		 /// <summary> 
		/// Delete a ProductInTag into the database
		/// </summary> 
		/// <param name="p_strWhere">The New where string</param>
        /// <param name="cmdParms">The paramaters</param> 
		/// <returns>A count of the number of rows affected</returns>
		public int Delete( string p_strWhere ,params SqlParameter[] paras)
        {		
			// The where text is passed on unchanged. A call with only a where string binds here
			// with an empty parameter array.
			int result = 0;
            result = dal.Delete(p_strWhere,paras);
            return result;
        }	
		
		/// <summary> 
		/// Delete a ProductInTag into the database.
		/// </summary> 
		/// <param name="TransactionManager">a TransactionManager object</param>
        /// <param name="entity">The ProductInTag entity</param> 
		/// <returns>A count of the number of rows affected</returns>
		
		public int Delete(TransactionManager trans, Shop.Model.ProductInTag entity )
        {
			// Deletes the entity's row inside the caller's transaction.
			int result = 0;
            result = dal.Delete(trans, entity);
            return result;
        }
		/// <summary> 
		/// Delete a ProductInTag into the database.
		/// </summary> 
		/// <param name="TransactionManager">a TransactionManager object</param>
        /// <param name="entity">The ProductInTag entity</param> 
		/// <returns>A count of the number of rows affected</returns>		
		public int Delete(TransactionManager trans,string p_strKey)
        {		
			// Deletes by key inside the caller's transaction.
			int result = 0;
            result = dal.Delete(trans,p_strKey);
		   return result;
        }		
		 /// <summary> 
		/// Delete a ProductInTag into the database
		/// </summary> 
		/// <param name="TransactionManager">a TransactionManager object</param>
		/// <param name="p_strWhere">The New where string</param>
        /// <param name="cmdParms">The paramaters</param> 
		/// <returns>A count of the number of rows affected</returns>
		public int Delete(TransactionManager trans, string p_strWhere ,params SqlParameter[] paras)
        {		
			// Deletes by condition inside the caller's transaction.
			int result = 0;
            result = dal.Delete(trans, p_strWhere,paras);
            return result;
        }		
		/// <summary> 
		/// Delete List of ProductInTag into the database.
		/// </summary> 
        /// <param name="entity">The List ProductInTag entity</param> 
		/// <returns>A count of the number of rows affected</returns>
		public int Delete(List<Shop.Model.ProductInTag> entityList )
        {
			// All links in the list are removed in one data layer call. The count returned is the
			// total.
			int result = 0;
            result = dal.Delete(entityList);
            return result;
        }
		
		/// <summary> 
		/// Delete List of ProductInTag into the database.
		/// </summary> 
		/// <param name="TransactionManager">a TransactionManager object</param>
        /// <param name="entity">The List ProductInTag entity</param> 
		/// <returns>A count of the number of rows affected</returns>
		public int Delete(TransactionManager trans,List<Shop.Model.ProductInTag> entityList)
        {
			int result = 0;
            result = dal.Delete(trans, entityList);
            return result;
        }
		#endregion
		#region Clear
		/// <summary> 
		/// Clear a ProductInTag
		/// </summary> 
		/// <returns>A count of the number of rows affected</returns>
		public int Clear()
		{
			// Forwards to the data layer's Clear with no condition. The returned count is whatever
			// the data layer reports.
			int result = 0;
			result = dal.Clear();
			return result;
		}
		/// <summary> 
		/// Clear a ProductInTag
		/// </summary>
		/// <param name="TransactionManager">a TransactionManager object</param>
		/// <returns>A count of the number of rows affected</returns>
		public int Clear(TransactionManager trans)
		{
			// Clear inside the caller's transaction, so it can be undone together with the
			// caller's other work.
			int result = 0;
			result = dal.Clear(trans);
			return result;
		}
		#endregion
		
		#region GetAll
		  /// <summary> 
	    /// Returns a List<ProductInTag> collection with all items
	    ///</summary>
	    public void GetAll(List<Shop.Model.ProductInTag> entityList)
        {            
			// An empty where and an empty order by mean all rows in no set order, with null
			// parameters. The rows are added to the caller's list, which is not cleared here
			// first.
			dal.Find( entityList,"", "",null);         
        }
		  /// <summary> 
	    /// Returns a List<ProductInTag> collection with all items
	    ///</summary>
	    public void GetAll(List<Shop.Model.ProductInTag> entityList,string orderBy)
        {            
			// Reads all rows, with orderBy passed on as raw SQL text.
			dal.Find( entityList,"", orderBy,null);         
        }
	    /// <summary> 
	    /// Returns a List<ProductInTag> collection with all items
	    ///</summary>	  
	    public void GetAll(TransactionManager trans,List<Shop.Model.ProductInTag> entityList)
        {
			// Reads all rows through the caller's transaction.
			dal.Find(trans, entityList,"", "",null);           
        }
		  /// <summary> 
	    /// Returns a List<ProductInTag> collection with all items
	    ///</summary>	  
	    public void GetAll(TransactionManager trans,List<Shop.Model.ProductInTag> entityList,string orderBy)
        {
			dal.Find(trans, entityList,"", orderBy,null);           
        }
		#endregion
		#region Find
		  /// <summary> 
	    /// get data from database is according to where condition
	    ///</summary>
	    public void Find(Shop.Model.ProductInTag entity,string p_strWhere)
        {
            // An entity and a string alone bind to this overload, so the data layer gets null
            // parameters rather than an empty array.
            dal.Find(entity,p_strWhere,null);
        }
		  /// <summary> 
	    /// get data from database is according to where condition
	    ///</summary>
		/// <param name="cmdParms">The paramaters</param> 
	    public void Find(Shop.Model.ProductInTag entity,string p_strWhere ,params SqlParameter[] paras)
        {
            // The given entity is filled from the matching row. There is no return value to show
            // whether a row was found.
            dal.Find(entity,p_strWhere ,paras);
        }
		  /// <summary> 
	    /// get data from database is according to where condition
	    ///</summary>
	    public void Find(List<Shop.Model.ProductInTag> entityList,string p_strWhere)
        {
            // No ordering is requested, so the row order is not fixed.
            dal.Find(entityList,p_strWhere,"",null);
        }
		  /// <summary> 
	    /// get data from database is according to where condition
	    ///</summary>
	    public void Find(List<Shop.Model.ProductInTag> entityList,string p_strWhere,string orderBy)
        {
            dal.Find(entityList,p_strWhere,orderBy,null);
        }
		  /// <summary> 
	    /// get data from database is according to where condition
	    ///</summary>
		/// <param name="cmdParms">The paramaters</param> 
	    public void Find(List<Shop.Model.ProductInTag> entityList,string p_strWhere ,params SqlParameter[] paras)
        {
            // An empty order by is passed alongside the parameters.
            dal.Find(entityList,p_strWhere ,"",paras);
        }
		/// <summary> 
	    /// get data from database is according to where condition
	    ///</summary>
		/// <param name="cmdParms">The paramaters</param> 
	    public void Find(List<Shop.Model.ProductInTag> entityList,string p_strWhere ,string orderBy,params SqlParameter[] paras)
        {
            // The full list form that the other overloads build on.
            dal.Find(entityList,p_strWhere ,orderBy,paras);
        }
	
		/// <summary> 
	    /// get data from database is according to where condition
	    ///</summary>
        /// <param name="TransactionManager">a TransactionManager object</param>
	    public void Find(TransactionManager trans, Shop.Model.ProductInTag entity,string p_strWhere)
        {
            // Fills the entity inside the caller's transaction, with null parameters.
            dal.Find(trans, entity,p_strWhere,null);
        }
		  /// <summary> 
	    /// get data from database is according to where condition
	    ///</summary>
        /// <param name="TransactionManager">a TransactionManager object</param>
		/// <param name="cmdParms">The paramaters</param> 
	    public void Find(TransactionManager trans, Shop.Model.ProductInTag entity,string p_strWhere ,params SqlParameter[] paras)
        {
            dal.Find(trans, entity,p_strWhere ,paras);
        }
		
		  /// <summary> 
	    /// get data from database is according to where condition
	    ///</summary>
        /// <param name="TransactionManager">a TransactionManager object</param>
	    public void Find(TransactionManager trans, List<Shop.Model.ProductInTag> entityList,string p_strWhere)
        {
            // Fills the list through the caller's transaction, with no ordering.
            dal.Find(trans, entityList,p_strWhere,"",null);
        }
		  /// <summary> 
	    /// get data from database is according to where condition
	    ///</summary>
        /// <param name="TransactionManager">a TransactionManager object</param>
	    public void Find(TransactionManager trans, List<Shop.Model.ProductInTag> entityList,string p_strWhere,string orderBy)
        {
            dal.Find(trans, entityList,p_strWhere ,orderBy,null);
        }
		  /// <summary> 
	    /// get data from database is according to where condition
	    ///</summary>
        /// <param name="TransactionManager">a TransactionManager object</param>
		/// <param name="cmdParms">The paramaters</param> 
	    public void Find(TransactionManager trans, List<Shop.Model.ProductInTag> entityList,string p_strWhere ,params SqlParameter[] paras)
        {
            dal.Find(trans, entityList,p_strWhere ,"",paras);
        }	
		/// <summary> 
	    /// get data from database is according to where condition
	    ///</summary>
        /// <param name="TransactionManager">a TransactionManager object</param>
		/// <param name="cmdParms">The paramaters</param> 
	    public void Find(TransactionManager trans, List<Shop.Model.ProductInTag> entityList,string p_strWhere ,string orderBy,params SqlParameter[] paras)
        {
            // The full transactional list form. Every argument is passed straight on.
            dal.Find(trans, entityList,p_strWhere,orderBy ,paras);
        }
		#endregion
		#region GetDataTable
		/// <summary> 
		/// get all data by where contition
		/// </summary> 		
        /// <param name="p_strWhere">The where contiton</param> 
		/// <returns>a datatable</returns>
	   public DataTable GetDataTable(string p_strWhere)
        {		
			// Each call gets its own new table, filled by the data layer. No order by and null
			// parameters are passed.
			DataTable dt = new  DataTable();
			dal.GetDataTable(dt, p_strWhere,"",null);
		   return dt;
        }
       /// <summary> 
		/// get all data by where contition
		/// </summary> 		
        /// <param name="p_strWhere">The where contiton</param> 
		/// <returns>a datatable</returns>
	   public DataTable GetDataTable(string p_strWhere ,string p_strOrderBy)
        {		
			// The order by text is passed on as given.
			DataTable dt = new  DataTable();
			dal.GetDataTable(dt, p_strWhere,p_strOrderBy ,null);
		   return dt;
        }
	   /// <summary> 
		/// get all data by where contition
		/// </summary> 	
		/// <param name="p_strWhere">The where contiton</param> 
        /// <param name="cmdParms">The paramaters</param> 
		/// <returns>a datatable</returns>
	  public DataTable GetDataTable( string p_strWhere ,params SqlParameter[] paras)
        {		
			// The where text can refer to the given parameters by name.
			DataTable dt = new  DataTable();
			dal.GetDataTable(dt, p_strWhere,"",paras);
		   return dt;
        }
	
	  /// <summary> 
		/// order by with parameter
		/// </summary> 	
		/// <param name="p_strWhere">The where contiton</param> 
        /// <param name="cmdParms">The paramaters</param> 
		/// <returns>a datatable</returns>
	  public DataTable GetDataTable(DataTable p_dt, string p_strWhere ,string p_strOrderBy,params SqlParameter[] paras)
        {		
			// Rows are written to p_dt, or a table created here when p_dt is null, and it is returned.
			DataTable dt = p_dt ?? new  DataTable();
			dal.GetDataTable(dt, p_strWhere,p_strOrderBy,paras);
		   return dt;
        }
	
		/// <summary> 
		/// get all data by where contition
		/// </summary> 		
		/// <returns>a datatable</returns>
	   public DataTable GetDataTable()
        {		
			// An empty where and an empty order by return every link row.
			DataTable dt = new  DataTable();
			dal.GetDataTable(dt, "","",null);
		   return dt;
        }
		#endregion
		#region GetPageDataTable
	 	
		/// <summary> 
		/// Get a New DataTable 
		/// </summary>
		/// <param name="p_strTableName">The New table name</param>
		/// <param name="p_strFields">The New fields</param>
        /// <param name="p_strKey">The New Key</param> 
		/// <param name="p_strWhere">Thew new where condition</param>
		/// <param name="p_iCurrentPage">current page</param>
		/// <param name="p_iPageSize">The New size</param>
		/// <param name="p_dt">The New datatable</param>
		/// <param name="p_iTotalRows">The out </param>
		/// <returns>a datatable</returns>
	public void  GetPageDataTable( string p_strTableName
								  ,string p_strFields
								  ,string p_strKey
								  ,string p_strWhere
								  ,int p_iCurrentPage
								  ,int p_iPageSize
								  ,DataTable p_dt
								  ,out int p_iTotalRows)
		{
			// Fills the caller's p_dt with one page. The total row count comes back in
			// p_iTotalRows. The table, field and key names are raw SQL text.
			dal.GetPageDataTable(p_strTableName,p_strFields,p_strKey,p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
		}
		
		/// <summary> 
		/// Get a New DataTable 
		/// </summary>		
		/// <param name="p_strWhere">The New where contiton</param> 
        /// <param name="p_iPageSize">The New Size</param> 
  		/// <param name="p_iCurrentPage">The New current page</param> 
		/// <param name="p_iTotalRows">The Out Total rows</param> 
		/// <param name="p_strOrder">The New order by condition</param> 
		/// <returns>a datatable</returns>
	public DataTable GetPageDataTable(string p_strWhere
								,int p_iPageSize
								,int p_iCurPage
								,out int p_iTotalRows
								,string p_strOrder)
		{
			DataTable dt = new DataTable();
			// The returned table is the data layer's, which replaces the one made just before. The
			// data layer also sets p_iTotalRows.
			dt = dal.GetPageDataTable(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
		   return dt;
		}
		#endregion
		#region FillDataTable
		/// <summary> 
		/// Fill a new DataTable with a given SQL string
		/// </summary> 		
		/// <param name="p_strSql">The command's CommandText value is the text of SQL</param> 
		/// <returns>a DataTable value</returns>
	public DataTable FillDataTable(string p_strSql)
        {		
			DataTable dt = new DataTable();
			// Runs the raw SQL with null parameters and returns the data layer's table.
			dt = dal.FillDataTable(p_strSql, null);
            return dt;
        }
		
		/// <summary> 
		/// Fill a new DataTable with a given SQL string
		/// </summary> 
		/// <param name="TransactionManager">a TransactionManager object</param>
		/// <param name="p_strSql">The command's CommandText value is the text of SQL</param> 
		/// <returns>a DataTable value</returns>
		public DataTable FillDataTable(TransactionManager trans, string p_strSql)
        {		
			DataTable dt = new DataTable();
			// Runs the raw SQL through the caller's transaction.
			dt = dal.FillDataTable(trans, p_strSql, null);
            return dt;
        }
		/// <summary> 
		/// Fill a new DataTable with a given SQL string
		/// </summary> 		
		/// <param name="p_strSql">The command's CommandText value is the text of SQL</param> 
		/// <param name="cmdParms">The given parameter's array</param>
		/// <returns>a DataTable value</returns>
	public DataTable FillDataTable(string p_strSql,params SqlParameter[] paras)
        {		
			DataTable dt = new DataTable();
			// Chosen only when parameters are given. SQL text alone binds to the single-argument
			// overload.
			dt = dal.FillDataTable(p_strSql,paras);
            return dt;
        }
		
		/// <summary> 
		/// Fill a new DataTable with a given SQL string
		/// </summary> 
		/// <param name="TransactionManager">a TransactionManager object</param>
		/// <param name="p_strSql">The command's CommandText value is the text of SQL</param> 
		/// <param name="cmdParms">The given parameter's array</param>
		/// <returns>a DataTable value</returns>
		public DataTable FillDataTable(TransactionManager trans, string p_strSql,params SqlParameter[] paras)
        {		
			DataTable dt = new DataTable();
			dt = dal.FillDataTable(trans, p_strSql,paras);
            return dt;
        }
		#endregion
		#region ExecuteNonQuery
		/// <summary> 
		/// Execute a SQL string  
		/// </summary>         
		/// <param name="cmdText">The command's CommandText value is the text of SQL</param>
		/// <returns>a value</returns>
	public int ExecuteNonQuery(string cmdText)
        {		
			int result = 0;
			// Returns the data layer's count unchanged. Null is passed for the parameters.
			result = dal.ExecuteNonQuery(cmdText, null);
            return result;
        }		
		
		/// <summary> 
		/// Execute a SQL string  
		/// </summary>         
		/// <param name="cmdText">The command's CommandText value is the text of SQL</param> 
		/// <param name="cmdParms">The given parameter's array</param>
		/// <returns>a value</returns>
	public int ExecuteNonQuery(string cmdText, params SqlParameter[] paras)
        {		
			int result = 0;
			result = dal.ExecuteNonQuery(cmdText, paras);
            return result;
        }	
		
		/// <summary> 
		/// Execute a SQL string  
		/// </summary> 
		/// <param name="TransactionManager">a TransactionManager object</param>
		/// <param name="cmdText">The command's CommandText value is the text of SQL</param>
		/// <returns>a value</returns>
	public int ExecuteNonQuery(TransactionManager trans, string cmdText)
        {		
			int result = 0;
			// The command becomes final only when the caller commits the transaction.
			result = dal.ExecuteNonQuery(trans, cmdText, null);
            return result;
        }		
		
		/// <summary> 
		/// Execute a SQL string  
		/// </summary> 
		/// <param name="TransactionManager">a TransactionManager object</param>
		/// <param name="cmdText">The command's CommandText value is the text of SQL</param> 
		/// <param name="cmdParms">The given parameter's array</param>
		/// <returns>a value</returns>
	public int ExecuteNonQuery(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {		
			int result = 0;
			result = dal.ExecuteNonQuery(trans, cmdText, paras);
            return result;
        }
		#endregion	
		
		#region ExecuteScalar
	/// <summary> 
		/// Execute the command and return the first column of the first row in the resultset.
		/// </summary> 		
		/// <param name="cmdText">The command's CommandText value is the text of SQL</param>
		/// <returns>The first column of the first row in the resultset. </returns>
	public object ExecuteScalar(string cmdText)
        {		
			object result = null;
			// Returns object, so the caller has to cast the value it gets back.
			result = dal.ExecuteScalar(cmdText, null);
            return result;
        }
		/// <summary> 
		/// Execute the command and return the first column of the first row in the resultset.
		/// </summary> 		
		/// <param name="cmdText">The command's CommandText value is the text of SQL</param> 
		/// <param name="cmdParms">The given parameter's array</param>
		/// <returns>The first column of the first row in the resultset. </returns>
	public object ExecuteScalar(string cmdText, params SqlParameter[] paras)
        {		
			object result = null;
			result = dal.ExecuteScalar(cmdText, paras);
            return result;
        }
		
		/// <summary> 
		/// Execute the command and return the first column of the first row in the resultset.
		/// </summary> 
		/// <param name="TransactionManager">a TransactionManager object</param>
		/// <param name="cmdText">The command's CommandText value is the text of SQL</param>
		/// <returns>The first column of the first row in the resultset. </returns>
		public object ExecuteScalar(TransactionManager trans, string cmdText)
        {		
			object result = null;
			// Reads a single value inside the caller's transaction.
			result = dal.ExecuteScalar(trans, cmdText, null);
            return result;
        }
		/// <summary> 
		/// Execute the command and return the first column of the first row in the resultset.
		/// </summary> 
		/// <param name="TransactionManager">a TransactionManager object</param>
		/// <param name="cmdText">The command's CommandText value is the text of SQL</param> 
		/// <param name="cmdParms">The given parameter's array</param>
		/// <returns>The first column of the first row in the resultset. </returns>
		public object ExecuteScalar(TransactionManager trans, string cmdText, params SqlParameter[] paras)
        {		
			object result = null;
			result = dal.ExecuteScalar(trans, cmdText, paras);
            return result;
        }
		     #endregion
		#region IsExist
	   /// <summary> 
		/// Check if a ProductInTag info  is exists
		/// </summary> 		
		/// <param name="strWhere">The where condition</param>
		/// <returns>return true if exists, else return false</returns>
	 public bool IsExist(string strWhere)
        {
			bool result = false;
			// True or false comes straight from the data layer, with null parameters.
			result = dal.IsExist(strWhere, null);
		   return result;
	   }
		/// <summary> 
		/// Check if a ProductInTag info  is exists
		/// </summary> 		
		/// <param name="strWhere">The where condition</param>
		/// <param name="cmdParms">The parameter's array</param>
		/// <returns>return true if exists, else return false</returns> 	
		public bool IsExist(string strWhere,params SqlParameter[] paras)
        {
			bool result = false;
			result = dal.IsExist(strWhere,paras);
		   return result;
	   }
		       /// <summary> 
		/// Check if a ProductInTag info  is exists
		/// </summary> 
		/// <param name="TransactionManager">a TransactionManager object</param>
		/// <param name="strWhere">The where condition</param>
		/// <returns>return true if exists, else return false</returns>
	 public bool IsExist(TransactionManager trans,string strWhere)
        {
			bool result = false;
			// The check sees the uncommitted changes in the caller's transaction.
			result = dal.IsExist(trans,strWhere, null);
		   return result;
	   }
		/// <summary> 
		/// Check if a ProductInTag info  is exists
		/// </summary> 
		/// <param name="TransactionManager">a TransactionManager object</param>
		/// <param name="strWhere">The where condition</param>
		/// <param name="cmdParms">The parameter's array</param>
		/// <returns>return true if exists, else return false</returns> 	
		public bool IsExist(TransactionManager trans,string strWhere,params SqlParameter[] paras)
        {
			bool result = false;
			result = dal.IsExist(trans,strWhere,paras);
		   return result;
	   }
		#endregion
		#region GetPageDataTable2
		/// <summary> 
		/// Get a new datatable include channel name and province name
		/// </summary> 		
		/// <param name="p_strWhere">The new where contiton</param> 
        /// <param name="p_iPageSize">The new size</param> 
  		/// <param name="p_iCurrentPage">The new current page</param> 
		/// <param name="p_iTotalRows">The out total rows</param> 
		/// <param name="p_strOrder">The new order by condition</param> 
		/// <returns>a datatable</returns>
		public DataTable GetPageDataTable2(string p_strWhere
								,int p_iPageSize
								,int p_iCurPage
								,out int p_iTotalRows
								,string p_strOrder)
		{
			// Unlike GetPageDataTable, this calls the data layer's GetPageDataTable2. Only this
			// class has that member. The data layer's table replaces the one created here, and
			// p_iTotalRows is set by the data layer.
			DataTable dt = new DataTable();
			dt = dal.GetPageDataTable2(p_strWhere, p_iPageSize, p_iCurPage, out p_iTotalRows, p_strOrder);
		   return dt;
		}
		#endregion
	}
} 
