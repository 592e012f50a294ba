/*
 * Maps rows of the shop_shippingProduct table to ShippingProduct objects and back. Each insert,
 * update, delete and select statement is built as text here and run through SqlHelper. Most
 * operations come in two forms: one runs without a transaction, and the other takes a
 * TransactionManager and runs on its Trans, so the caller can commit or roll back several calls
 * together. List overloads issue one statement per entity and stop at the first failure. Reads
 * fill objects through FillEntity, which depends on the fixed column order of the select list, or
 * fill DataTables directly; failures inside the try blocks are rethrown as DALException with the
 * message and, where built here, the SQL text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using Shop.IDAL;
using Shop.Model;
using Common.Utility;
namespace Shop.DAL
{
    /// <summary>
	/// ShippingProduct数据访问层
	/// </summary>
	public class ShippingProductDAL:IShippingProduct
	{
        #region 增加一条数据的记录
        /// <summary>
		/// 增加一条数据
		/// </summary>
		public int Insert(ShippingProduct entity)
		{
            // Receives the affected-row count from SqlHelper; a failed insert throws instead of
            // returning, so 0 comes back only if SqlHelper itself reports 0.
            int p_i = 0;
			
			// GUIDCode is not in the column list, so its value is left to the database; only the
			// six data columns are written.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into shop_shippingProduct(");
			strSql.Append("shippBillID,productID,productColor,productSize,buyPrice,shippingQty");
			strSql.Append(")");
			strSql.Append(" values (");
            strSql.Append("@shippBillID,@productID,@productColor,@productSize,@buyPrice,@shippingQty)");
			// The declared types decide how values are sent: the two ids as VarChar, color and
			// size as NVarChar, the price as Money and the quantity as Float.
			SqlParameter[] parameters = {
					new SqlParameter("@shippBillID", SqlDbType.VarChar),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@productColor", SqlDbType.NVarChar),
					new SqlParameter("@productSize", SqlDbType.NVarChar),
					new SqlParameter("@buyPrice", SqlDbType.Money),
					new SqlParameter("@shippingQty", SqlDbType.Float)};
                    // Values are assigned by array index, so indexes 0 to 5 must keep the order of
                    // the array above; swapping entries on one side only would send a value under
                    // the wrong parameter name.
                    parameters[0].Value = entity.ShippBillID;
                    parameters[1].Value = entity.ProductID;
                    parameters[2].Value = entity.ProductColor;
                    parameters[3].Value = entity.ProductSize;
                    parameters[4].Value = entity.BuyPrice;
                    parameters[5].Value = entity.ShippingQty;
            // ADO.NET treats a parameter whose Value is null as not supplied, and the statement
            // then fails. Swapping null for DBNull.Value writes SQL NULL instead, for example when
            // ProductColor was never set.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null) parameter.Value = DBNull.Value;
            }
			try
			{
				// A single VALUES insert adds one row, so the count returned is normally 1.
				p_i = SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);

			}
			catch(Exception ex)
			{
				// Only a string reaches DALException, so the original exception object and its
				// stack trace are not attached. The message carries the driver text and the SQL
				// with @names, not the parameter values.
				string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}
			return p_i;
		}

        /// <summary>
        /// 增加多条数据
        /// </summary>
        /// <param name="entityList">ShippingProduct对象集合</param>
        public int Insert(List<ShippingProduct> entityList)
        {
            // p_i counts entities whose insert ran without error, not rows reported by SqlHelper.
            // With three entities and a failure on the second, the method throws after the first
            // row is stored and never returns a count.
            int p_i = 0;
            // An empty list runs no statement and returns 0; a null list makes the foreach throw
            // NullReferenceException before any database work and outside the try, so it is not
            // wrapped.
            foreach (ShippingProduct entity in entityList)
            {
                // Statement text and parameters are rebuilt on every pass, so each entity runs as
                // its own command with its own values.
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_shippingProduct(");
                strSql.Append("shippBillID,productID,productColor,productSize,buyPrice,shippingQty");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@shippBillID,@productID,@productColor,@productSize,@buyPrice,@shippingQty)");
                SqlParameter[] parameters = {
					new SqlParameter("@shippBillID", SqlDbType.VarChar),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@productColor", SqlDbType.NVarChar),
					new SqlParameter("@productSize", SqlDbType.NVarChar),
					new SqlParameter("@buyPrice", SqlDbType.Money),
					new SqlParameter("@shippingQty", SqlDbType.Float)};
                        parameters[0].Value = entity.ShippBillID;
                        parameters[1].Value = entity.ProductID;
                        parameters[2].Value = entity.ProductColor;
                        parameters[3].Value = entity.ProductSize;
                        parameters[4].Value = entity.BuyPrice;
                        parameters[5].Value = entity.ShippingQty;
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }
                try
                {
                    // No transaction is passed here, so nothing in this method undoes rows
                    // inserted before a later failure.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    p_i++;
                }
                catch (Exception ex)
                {
                    string strErr = string.Empty;
                    strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strErr);
                }
            }
            return p_i;
        }

		/// <summary>
		/// 增加一条数据
		/// </summary>
		/// <param name="p_trans">一个TransactionManager对象</param>
		public int Insert(TransactionManager p_trans,ShippingProduct entity)
		{
			int p_i = 0;			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into shop_shippingProduct(");
			strSql.Append("shippBillID,productID,productColor,productSize,buyPrice,shippingQty");
			strSql.Append(")");
			strSql.Append(" values (");
            strSql.Append("@shippBillID,@productID,@productColor,@productSize,@buyPrice,@shippingQty)");
			SqlParameter[] parameters = {
					new SqlParameter("@shippBillID", SqlDbType.VarChar),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@productColor", SqlDbType.NVarChar),
					new SqlParameter("@productSize", SqlDbType.NVarChar),
					new SqlParameter("@buyPrice", SqlDbType.Money),
					new SqlParameter("@shippingQty", SqlDbType.Float)};
            parameters[0].Value = entity.ShippBillID;
            parameters[1].Value = entity.ProductID;
            parameters[2].Value = entity.ProductColor;
            parameters[3].Value = entity.ProductSize;
            parameters[4].Value = entity.BuyPrice;
            parameters[5].Value = entity.ShippingQty;
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null) parameter.Value = DBNull.Value;
            }
			try
			{
                // Same statement as the plain Insert, but it runs on p_trans.Trans so it joins the
                // caller's transaction; committing or rolling back stays with whoever owns
                // p_trans. A null p_trans fails inside the try and is reported as a DALException.
                p_i = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch(Exception ex)
			{
				string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}
			return p_i;
		}

        /// <summary>
        /// 增加数据
        /// </summary>
        /// <param name="entityList">相应的ShippingProduct对象的集合</param>
        public int Insert(TransactionManager p_trans, List<ShippingProduct> entityList)
        {
            // A failure still throws at the first bad entity. Whether the earlier inserts survive
            // depends on whether the caller then commits or rolls back p_trans.
            int p_i = 0;
            foreach (ShippingProduct entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_shippingProduct(");
                strSql.Append("shippBillID,productID,productColor,productSize,buyPrice,shippingQty");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@shippBillID,@productID,@productColor,@productSize,@buyPrice,@shippingQty)");
                SqlParameter[] parameters = {
					new SqlParameter("@shippBillID", SqlDbType.VarChar),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@productColor", SqlDbType.NVarChar),
					new SqlParameter("@productSize", SqlDbType.NVarChar),
					new SqlParameter("@buyPrice", SqlDbType.Money),
					new SqlParameter("@shippingQty", SqlDbType.Float)};
                        parameters[0].Value = entity.ShippBillID;
                        parameters[1].Value = entity.ProductID;
                        parameters[2].Value = entity.ProductColor;
                        parameters[3].Value = entity.ProductSize;
                        parameters[4].Value = entity.BuyPrice;
                        parameters[5].Value = entity.ShippingQty;
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }
                try
                {
                    // Every pass uses the same p_trans.Trans, so the transaction must stay open
                    // for the whole loop.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    p_i++;
                }
                catch (Exception ex)
                {
                    string strErr = string.Empty;
                    strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strErr);
                }
            }
            return p_i;
        }
        #endregion
		#region 更新一条数据的记录
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(ShippingProduct entity)
		{
			int p_i = 0;			
			StringBuilder strSql=new StringBuilder();
			// Every data column is overwritten, with no partial update: a property left null on
			// the entity becomes SQL NULL in the row.
			strSql.Append("update  shop_shippingProduct set ");
			strSql.Append("shippBillID=@shippBillID,");
			strSql.Append("productID=@productID,");
			strSql.Append("productColor=@productColor,");
			strSql.Append("productSize=@productSize,");
			strSql.Append("buyPrice=@buyPrice,");
			strSql.Append("shippingQty=@shippingQty");
			// GUIDCode is the only filter. If no row matches, the statement still succeeds and p_i
			// ends as 0 rather than throwing.
			strSql.Append(" where GUIDCode=@GUIDCode ");
			// This array has seven entries with @GUIDCode first, so each data value sits one index
			// higher than in the insert arrays; GUIDCode is sent as Decimal.
			SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@shippBillID", SqlDbType.VarChar),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@productColor", SqlDbType.NVarChar),
					new SqlParameter("@productSize", SqlDbType.NVarChar),
					new SqlParameter("@buyPrice", SqlDbType.Money),
					new SqlParameter("@shippingQty", SqlDbType.Float)};
            parameters[0].Value = entity.GUIDCode;
            parameters[1].Value = entity.ShippBillID;
            parameters[2].Value = entity.ProductID;
            parameters[3].Value = entity.ProductColor;
            parameters[4].Value = entity.ProductSize;
            parameters[5].Value = entity.BuyPrice;
            parameters[6].Value = entity.ShippingQty;
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null) parameter.Value = DBNull.Value;
            }
			try
			{
				p_i = SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
			}
			catch(Exception ex)
			{
				string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}
			return p_i;
		}
        /// <summary>
        /// 更新多条数据
        /// </summary>
        /// <param name="entityList">ShippingProduct对象集合</param>
        public int Update(List<ShippingProduct> entityList)
        {
            // As in the batch inserts, p_i counts statements that ran, not rows changed. Updating
            // three entities where one GUIDCode matches nothing still returns 3.
            int p_i = 0;
            foreach (ShippingProduct entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_shippingProduct set ");
                strSql.Append("shippBillID=@shippBillID,");
                strSql.Append("productID=@productID,");
                strSql.Append("productColor=@productColor,");
                strSql.Append("productSize=@productSize,");
                strSql.Append("buyPrice=@buyPrice,");
                strSql.Append("shippingQty=@shippingQty");
                strSql.Append(" where GUIDCode=@GUIDCode ");
                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@shippBillID", SqlDbType.VarChar),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@productColor", SqlDbType.NVarChar),
					new SqlParameter("@productSize", SqlDbType.NVarChar),
					new SqlParameter("@buyPrice", SqlDbType.Money),
					new SqlParameter("@shippingQty", SqlDbType.Float)};
                        parameters[0].Value = entity.GUIDCode;
                        parameters[1].Value = entity.ShippBillID;
                        parameters[2].Value = entity.ProductID;
                        parameters[3].Value = entity.ProductColor;
                        parameters[4].Value = entity.ProductSize;
                        parameters[5].Value = entity.BuyPrice;
                        parameters[6].Value = entity.ShippingQty;
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }
                try
                {
                    // The affected-row count from SqlHelper is discarded here; only success or
                    // failure of each update is counted.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    p_i++;
                }
                catch (Exception ex)
                {
                    string strErr = string.Empty;
                    strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strErr);
                }
            }
            return p_i;
        }

		/// <summary>
		/// 更新一条数据
		/// </summary>
		/// <param name="p_trans">一个TransactionManager对象</param>
		public int Update(TransactionManager p_trans,ShippingProduct entity)
		{
			int p_i = 0;			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update  shop_shippingProduct set ");
			strSql.Append("shippBillID=@shippBillID,");
			strSql.Append("productID=@productID,");
			strSql.Append("productColor=@productColor,");
			strSql.Append("productSize=@productSize,");
			strSql.Append("buyPrice=@buyPrice,");
			strSql.Append("shippingQty=@shippingQty");
			strSql.Append(" where GUIDCode=@GUIDCode ");
			SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@shippBillID", SqlDbType.VarChar),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@productColor", SqlDbType.NVarChar),
					new SqlParameter("@productSize", SqlDbType.NVarChar),
					new SqlParameter("@buyPrice", SqlDbType.Money),
					new SqlParameter("@shippingQty", SqlDbType.Float)};
            parameters[0].Value = entity.GUIDCode;
            parameters[1].Value = entity.ShippBillID;
            parameters[2].Value = entity.ProductID;
            parameters[3].Value = entity.ProductColor;
            parameters[4].Value = entity.ProductSize;
            parameters[5].Value = entity.BuyPrice;
            parameters[6].Value = entity.ShippingQty;
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null) parameter.Value = DBNull.Value;
            }
			try
			{
                // The return value here is SqlHelper's affected-row figure, 0 or 1 for a GUIDCode
                // match, unlike the list overloads, which count statements.
                p_i = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch(Exception ex)
			{
				string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}
			return p_i;
		}

        /// <summary>
        /// 更新多条数据
        /// </summary>
        /// <param name="entityList">ShippingProduct对象集合</param>
        public int Update(TransactionManager p_trans, List<ShippingProduct> entityList)
        {
            // Entities are updated in list order inside p_trans. A failure leaves the transaction
            // open, and the fate of the earlier updates is decided by the caller.
            int p_i = 0;
            foreach (ShippingProduct entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_shippingProduct set ");
                strSql.Append("shippBillID=@shippBillID,");
                strSql.Append("productID=@productID,");
                strSql.Append("productColor=@productColor,");
                strSql.Append("productSize=@productSize,");
                strSql.Append("buyPrice=@buyPrice,");
                strSql.Append("shippingQty=@shippingQty");
                strSql.Append(" where GUIDCode=@GUIDCode ");
                SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", SqlDbType.Decimal),
					new SqlParameter("@shippBillID", SqlDbType.VarChar),
					new SqlParameter("@productID", SqlDbType.VarChar),
					new SqlParameter("@productColor", SqlDbType.NVarChar),
					new SqlParameter("@productSize", SqlDbType.NVarChar),
					new SqlParameter("@buyPrice", SqlDbType.Money),
					new SqlParameter("@shippingQty", SqlDbType.Float)};
                        parameters[0].Value = entity.GUIDCode;
                        parameters[1].Value = entity.ShippBillID;
                        parameters[2].Value = entity.ProductID;
                        parameters[3].Value = entity.ProductColor;
                        parameters[4].Value = entity.ProductSize;
                        parameters[5].Value = entity.BuyPrice;
                        parameters[6].Value = entity.ShippingQty;
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }
                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    p_i++;
                }
                catch (Exception ex)
                {
                    string strErr = string.Empty;
                    strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strErr);
                }
            }
            return p_i;
        }
		#endregion	
		#region 删除一条数据的记录 
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(ShippingProduct entity)
		{
			int p_i=0;			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_shippingProduct ");
			strSql.Append(" where GUIDCode= @GUIDCode ");
			// The two-argument SqlParameter constructor infers the type from the value, here from
			// the entity's decimal GUIDCode.
			SqlParameter[] parameters = {
				new SqlParameter("@GUIDCode", entity.GUIDCode)};
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null) parameter.Value = DBNull.Value;
            }
			try
			{
				p_i = SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
			}
			catch(Exception ex)
			{
				string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}
			return p_i;
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(string p_strKey)
		{
			int p_i=0;			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_shippingProduct ");
			strSql.Append(" where GUIDCode= @GUIDCode ");
			// The key arrives as a string, so the parameter is inferred as a string type and SQL
			// Server converts it when comparing with GUIDCode. A value that cannot convert makes
			// the statement fail, and the failure surfaces as a DALException.
			SqlParameter[] parameters = {
				new SqlParameter("@GUIDCode", p_strKey)};
            // A null key becomes DBNull, and GUIDCode = NULL matches no row, so the method returns
            // 0.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null) parameter.Value = DBNull.Value;
            }
			try
			{
				p_i = SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
			}
			catch(Exception ex)
			{
				string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}
			return p_i;
		}
		/// <summary>
		/// 删除多条数据
		/// </summary>
		public int Delete(string p_strWhere, params SqlParameter[] parameters)
		{
			int p_i=0;			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_shippingProduct ");
			// p_strWhere is appended after " where " without any check, so callers must always
			// supply a full condition and put any @names into parameters. Clear is the method that
			// removes every row.
			strSql.Append(" where " + p_strWhere);
            // With params, a call that passes no parameters gets an empty array. The null check
            // covers a caller that passes null explicitly.
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }
            }
			try
			{
				// Returns how many rows the condition removed, which may be 0 or any larger
				// number.
				p_i = SqlHelper.ExecuteNonQuery(strSql.ToString(),parameters);
			}
			catch(Exception ex)
			{
				string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}
			return p_i;
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		/// <param name="p_trans">一个TransactionManager对象</param>
		public int Delete(TransactionManager p_trans,ShippingProduct entity)
		{
			int p_i=0;			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_shippingProduct ");
			strSql.Append(" where GUIDCode= @GUIDCode ");
			SqlParameter[] parameters = {
				new SqlParameter("@GUIDCode", entity.GUIDCode)};
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null) parameter.Value = DBNull.Value;
            }
			try
			{
                // Runs on p_trans.Trans, so a rollback of p_trans restores the deleted row.
                p_i = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch(Exception ex)
			{
				string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}
			return p_i;
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		/// <param name="p_trans">一个TransactionManager对象</param>
		public int Delete(TransactionManager p_trans,string p_strKey)
		{
			int p_i=0;			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_shippingProduct ");
			strSql.Append(" where GUIDCode= @GUIDCode ");
			SqlParameter[] parameters = {
					new SqlParameter("@GUIDCode", p_strKey)};
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null) parameter.Value = DBNull.Value;
            }
			try
			{
                // Same string-key conversion and null handling as the plain Delete by key, but run
                // on the caller's transaction.
                p_i = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch(Exception ex)
			{
				string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}
			return p_i;
		}
		/// <summary>
		/// 删除多条数据
		/// </summary>
		/// <param name="p_trans">一个TransactionManager对象</param>
		public int Delete(TransactionManager p_trans,string p_strWhere, params SqlParameter[] parameters)
		{
			int p_i=0;			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_shippingProduct ");
			strSql.Append(" where " + p_strWhere);
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }
            }
			try
			{
                // The condition is joined to the statement exactly as in the plain Delete with a
                // where clause; only the connection differs, being p_trans.Trans.
                p_i = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch(Exception ex)
			{
				string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}
			return p_i;
		}

        /// <summary>
        /// 删除多条数据
        /// </summary>
        /// <param name="entityList">ShippingProduct对象集合</param>
        public int Delete(List<ShippingProduct> entityList)
        {
            // Deletes by GUIDCode one entity at a time. An entity whose row is already gone still
            // adds to p_i, since the count reflects executed statements.
            int p_i = 0;
            foreach (ShippingProduct entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_shippingProduct ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                SqlParameter[] parameters = {
				new SqlParameter("@GUIDCode", entity.GUIDCode)};
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }
                try
                {
                    // Each delete commits independently of the others here, so a failure partway
                    // leaves the earlier rows already removed.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    p_i++;
                }
                catch (Exception ex)
                {
                    string strErr = string.Empty;
                    strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strErr);
                }
            }
            return p_i;
        }

		/// <summary>
		/// 删除多条数据
		/// </summary>
		/// <param name="p_trans">一个TransactionManager对象</param>
        public int Delete(TransactionManager p_trans, List<ShippingProduct> entityList)
        {
            // The transactional batch delete. The count and first-failure behaviour match the
            // plain list delete, but the deletes become permanent only when the caller commits
            // p_trans.
            int p_i = 0;
            foreach (ShippingProduct entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_shippingProduct ");
                strSql.Append(" where GUIDCode= @GUIDCode ");
                SqlParameter[] parameters = {
				new SqlParameter("@GUIDCode", entity.GUIDCode)};
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }
                try
                {
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    p_i++;
                }
                catch (Exception ex)
                {
                    string strErr = string.Empty;
                    strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(strErr);
                }
            }
            return p_i;
        }

		/// <summary>
		/// 清空表
		/// </summary>
		public int Clear()
		{
			// Removes every row with a plain DELETE, not TRUNCATE, so rows are logged one by one
			// and the return value is the number removed.
			int p_i=0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete shop_shippingProduct ");
			try
			{
				// null is passed as the parameter array because the statement has no placeholders.
				p_i = SqlHelper.ExecuteNonQuery(strSql.ToString(),null);
			}
			catch(Exception ex)
			{
				string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}
			return p_i;
		}
		/// <summary>
		/// 清空表
		/// </summary>
		/// <param name="p_trans">一个TransactionManager对象</param>
		public int Clear(TransactionManager p_trans)
		{
			int p_i = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete shop_shippingProduct ");
			try
			{
                // Running inside p_trans means the emptied table can still be restored by rolling
                // back the transaction.
                p_i = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), null);
			}
			catch(Exception ex)
			{
				string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}
			return p_i;
		}
		#endregion	
		#region 查询一条数据的记录	
		/// <summary>
		/// 给属性赋值
		/// </summary>
		public void FillEntity(ShippingProduct entity, SqlDataReader rd)
		{
			// Reads only the first row; the return value of Read is not checked. The Find methods
			// call this only after HasRows was true, so a row is present there, and any further
			// rows are ignored.
			rd.Read();
            // Columns are read by position 0 to 6, matching the select list in the Find methods. A
            // query with another column order would assign the wrong fields or make GetDecimal or
            // GetString throw InvalidCastException.
            entity.GUIDCode = (rd[0] == DBNull.Value) ? Convert.ToDecimal(0) : rd.GetDecimal(0);
            // A NULL string becomes an empty string and values are trimmed, so padded char data
            // loses trailing spaces; to a caller, a stored NULL and an empty string look the same.
            entity.ShippBillID = (rd[1] == DBNull.Value) ? "" : rd.GetString(1).Trim();
            entity.ProductID = (rd[2] == DBNull.Value) ? "" : rd.GetString(2).Trim();
            entity.ProductColor = (rd[3] == DBNull.Value) ? "" : rd.GetString(3).Trim();
            entity.ProductSize = (rd[4] == DBNull.Value) ? "" : rd.GetString(4).Trim();
            // A NULL price reads as 0, so NULL and a zero price are indistinguishable after
            // loading.
            entity.BuyPrice = (rd[5] == DBNull.Value) ? Convert.ToDecimal(0) : rd.GetDecimal(5);
            // GetDouble needs a SQL float column, which matches the Float type used when writing
            // ShippingQty.
            entity.ShippingQty = (rd[6] == DBNull.Value) ? 0 : rd.GetDouble(6);
		}
        /// <summary>
        /// 给集合属性赋值
        /// </summary>
        public void FillEntity(List<ShippingProduct> entityList, SqlDataReader rd)
        {
            // Appends one new entity per row to the caller's list without clearing it, so items
            // already in the list stay in front; a reader with no rows adds nothing.
            while (rd.Read())
            {
                ShippingProduct entity = new ShippingProduct();
                entity.GUIDCode = (rd[0] == DBNull.Value) ? Convert.ToDecimal(0) : rd.GetDecimal(0);
                entity.ShippBillID = (rd[1] == DBNull.Value) ? "" : rd.GetString(1).Trim();
                entity.ProductID = (rd[2] == DBNull.Value) ? "" : rd.GetString(2).Trim();
                entity.ProductColor = (rd[3] == DBNull.Value) ? "" : rd.GetString(3).Trim();
                entity.ProductSize = (rd[4] == DBNull.Value) ? "" : rd.GetString(4).Trim();
                entity.BuyPrice = (rd[5] == DBNull.Value) ? Convert.ToDecimal(0) : rd.GetDecimal(5);
                entity.ShippingQty = (rd[6] == DBNull.Value) ? 0 : rd.GetDouble(6);
                entityList.Add(entity);
            }
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public void Find(ShippingProduct entity, string p_strWhere, params SqlParameter[] parameters)
		{
			// Fills the entity the caller passes in, rather than returning one. No order by is
			// applied, so when several rows match, which one fills the entity is up to the server.
			SqlDataReader rd=null;			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select GUIDCode,shippBillID,productID,productColor,productSize,buyPrice,shippingQty");
			strSql.Append(" from shop_shippingProduct");
			// Only an empty string skips the where clause, so an empty p_strWhere selects from the
			// whole table.
			if (p_strWhere != "")
			{
				strSql.Append(" where " + p_strWhere);
			}
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }
            }
			try
			{
				// The null and HasRows checks make sure FillEntity is reached only when a row
				// exists, because FillEntity does not check its own Read.
				rd = SqlHelper.ExecuteReader(strSql.ToString(),parameters);
                if (rd == null || !rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    FillEntity(entity, rd);
                }
			}
			catch(Exception ex)
			{
				entity = null;
				string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}
			finally
			{
				// Closing in finally releases the reader whether filling succeeded or threw.
				if (rd != null) rd.Close();
			}
		}
        
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public void Find(List<ShippingProduct> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            // Column order in this select must match the positions FillEntity reads, 0 for
            // GUIDCode through 6 for shippingQty.
            strSql.Append("select GUIDCode,shippBillID,productID,productColor,productSize,buyPrice,shippingQty");
            strSql.Append(" from shop_shippingProduct");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            // The where clause has to be appended before order by, as SQL requires. For example,
            // "productID desc" gives "... from shop_shippingProduct where ... order by productID
            // desc".
            if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }
            }
            try
            {
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
                if (rd == null || !rd.HasRows)
                {
                    entityList = null;
                }
                else
                {
                    // Every returned row is added as a new entity to the list object the caller
                    // passed in.
                    FillEntity(entityList, rd);
                }
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            finally
            {
                if (rd != null) rd.Close();
            }
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public void Find(TransactionManager p_trans,ShippingProduct entity, string p_strWhere, params SqlParameter[] parameters)
		{
			SqlDataReader rd=null;			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select GUIDCode,shippBillID,productID,productColor,productSize,buyPrice,shippingQty");
			strSql.Append(" from shop_shippingProduct");
			if (p_strWhere != "")
			{
				strSql.Append(" where " + p_strWhere);
			}
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }
            }
			try
			{
				// Reading through p_trans.Trans lets the query see rows written earlier in the
				// same uncommitted transaction.
				rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (rd == null || !rd.HasRows)
                {
                    entity = null;
                }
                else
                {
                    FillEntity(entity, rd);
                }
			}
			catch(Exception ex)
			{
				string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}
			finally
			{
				// The reader must be closed before returning: unless MARS is enabled, a connection
				// allows only one open reader, and the next command on p_trans would fail while
				// this one stays open.
				if (rd != null) rd.Close();
			}
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public void Find(TransactionManager p_trans, List<ShippingProduct> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select GUIDCode,shippBillID,productID,productColor,productSize,buyPrice,shippingQty");
            strSql.Append(" from shop_shippingProduct");
            if (p_strWhere != "")
            {
                strSql.Append(" where " + p_strWhere);
            }
            if (p_strOrderBy != "")
            {
                strSql.Append(" order by " + p_strOrderBy);
            }
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }
            }
            try
            {
                // Same query as the list Find, but run on the caller's transaction, so uncommitted
                // changes made through p_trans are included.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (rd == null || !rd.HasRows)
                {
                    entityList = null;
                }
                else
                {
                    FillEntity(entityList, rd);
                }
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strErr);
            }
            finally
            {
                if (rd != null) rd.Close();
            }
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public void GetDataTable(DataTable p_dt,string p_strWhere,string p_strOrderBy, params SqlParameter[] parameters)
		{
			string p_strSql = string.Empty;
			p_strSql="select GUIDCode,shippBillID,productID,productColor,productSize,buyPrice,shippingQty from shop_shippingProduct";
			// Unlike Find, these checks test for null as well as empty, so either p_strWhere or
			// p_strOrderBy may be null to skip its clause.
			if ((p_strWhere != null) && (p_strWhere != ""))
			{
				p_strSql = p_strSql + " where " + p_strWhere;
			}
			if ((p_strOrderBy != null) && (p_strOrderBy != ""))
			{
				p_strSql = p_strSql + " order by " + p_strOrderBy;
			}
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }
            }
			try
			{
				// The caller's DataTable instance is filled in place and nothing is returned.
				SqlHelper.FillDataTable(p_strSql,p_dt,parameters);
			}
			catch(Exception ex)
			{
				string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
				throw new DALException(strErr);
			}
		}

		/// <summary>
		/// 取得分页数据列表
		/// </summary>
		public void GetPageDataTable(string p_strTableName,string p_strFields,string p_strKey,string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
		{
			try
			{
				// Table name, field list, key column, filter and page numbers go straight to
				// SqlHelper.FillPageDataTable, which builds the paging SQL itself; that is why the
				// error message below carries no SQL text.
				SqlHelper.FillPageDataTable(p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows);
			}
			catch(Exception ex)
			{
				// The out count is set to 0 before the DALException is thrown.
				p_iTotalRows = 0;
				string strErr=string.Empty;
				strErr = "异常信息：" + ex.Message;
				throw new DALException(strErr);
			}
		}

		/// <summary>
		/// 取得分页数据
		/// </summary>
		/// <param name="p_strWhere">where子句(不需要where关键字)</param>
		/// <param name="p_iPageSize">每页大小</param>
		/// <param name="p_iCurPage">当前页号</param>
		/// <param name="p_iTotalRows">返回记录总数</param>
		/// <param name="p_strOrder">排序字段(不需要order by关键字)</param>
		/// <returns>返回DataTable包含选定的字段数据</returns>
		public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage,out int p_iTotalRows,string p_strOrder)
		{
			string p_strSql = string.Empty;
			string p_strCountSql = string.Empty;
			int p_iStartID = 0;
			DataTable p_dt = new DataTable();

			// Converts the 1-based page number to the row offset passed to SqlHelper. Page 3 with
			// 20 rows per page gives (3 - 1) * 20 = 40, and page 1 gives 0.
			p_iStartID = (p_iCurPage - 1) * p_iPageSize;
			//构建查询SQL
			p_strSql = "select GUIDCode,shippBillID,productID,productColor,productSize,buyPrice,shippingQty";
			p_strSql += " from shop_shippingProduct";
			//构建查询记录总数的SQL
			p_strCountSql = "select count(1) ";
			p_strCountSql += " from shop_shippingProduct ";

			// Applying the same filter to both statements keeps p_iTotalRows consistent with the
			// rows being paged.
			if ((p_strWhere != "") && (p_strWhere != null))
			{
				p_strSql = p_strSql + " where " + p_strWhere;
				p_strCountSql = p_strCountSql + " where " + p_strWhere;
			}
			if ((p_strOrder != "") && (p_strOrder != null))
			{
				p_strSql = p_strSql + " order by " + p_strOrder;
			}
            // Neither query gets SqlParameter values: the page query receives null and the count
            // an empty array. p_strWhere must therefore be complete SQL with no @placeholders.
            SqlParameter[] parameters = null;
			try
			{
				p_dt = SqlHelper.FillPageDataTable(p_strSql, p_iStartID, p_iPageSize,parameters);
			}
			catch(Exception ex)
			{
				p_dt = null;
				string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
				throw new DALException(strErr);
			}
            // The total is read after the page is filled and outside the try, so an error here
            // reaches the caller as the original exception, not a DALException. The ?? 0 turns a
            // null scalar into 0, and count(1) yields int, so the unboxing cast holds.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(p_strCountSql, new SqlParameter[] { }) ?? 0);
			return p_dt;
        }
        
		#endregion
		#region SqlHelper外壳
		/*-----------------SqlHelper外壳-------------------*/
		/// <summary>
		/// 用指定的SQL语句填充 DataTable对象
		/// </summary>
		/// <returns>填充后的DataTable</returns>
		public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
		{
			// A new DataTable is created per call and returned filled. The caller supplies the
			// whole SQL statement, so it is not limited to shop_shippingProduct.
			DataTable p_dt = new DataTable();
			if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }
            }
			try
			{
				SqlHelper.FillDataTable(p_strSql, p_dt, parameters);
				return p_dt;
			}
			catch(Exception ex)
			{
				string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
				throw new DALException(strErr);
			}
		}

		/// <summary>
		/// 在指定的 TransactionManager 对象的事务中填充 DataTable对象
		/// </summary>
		/// <returns>填充后的DataTable</returns>
		public DataTable FillDataTable(TransactionManager p_trans,string p_strSql, params SqlParameter[] parameters)
		{
			DataTable p_dt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }
            }
			try
			{
				// Same as the plain FillDataTable, but the query runs on p_trans.Trans and sees
				// the transaction's uncommitted work.
				SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text,p_strSql, p_dt, parameters);
				return p_dt;
			}
			catch(Exception ex)
			{
				string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
				throw new DALException(strErr);
			}
		}

        /// <summary>
        /// 执行不返回任何结果集的SQL语句（非常有用，当执行批量更新和在SqlParameter参数中采用输出参数时）
        /// </summary>
        /// <param name="cmdText">所要执行的SQL语句</param>
        /// <param name="parameters">所要参数值</param>
        /// <returns>受影响的行数</returns>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            int iResult = 0;
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }
            }
            try
            {
                // cmdText is passed through unchanged, letting callers run statements this class
                // does not build. The result is SqlHelper's affected-row count.
                iResult = SqlHelper.ExecuteNonQuery(cmdText, parameters);
                return iResult;
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErr);
            }
        }
        /// <summary>
        /// 执行不返回任何结果集的SQL语句（非常有用，当执行批量更新和在SqlParameter参数中采用输出参数时）
        /// </summary>
        /// <param name="p_trans">事务管理</param>
        /// <param name="cmdText">所要执行的SQL语句</param>
        /// <param name="parameters">所要参数值</param>
        /// <returns>受影响的行数</returns>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            int iResult = 0;
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }
            }
            try
            {
                // Runs the caller's statement on p_trans.Trans so it commits or rolls back
                // together with the other calls made through that transaction.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
                return iResult;
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErr);
            }
        }
        #endregion
        /// <summary>
        /// Returns the first column of the first row as an object, exactly as SqlHelper gives it;
        /// callers cast it themselves, as IsExist does with (int).
        /// </summary>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            object objValue = null;
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }
            }
            try
            {
                objValue = SqlHelper.ExecuteScalar(cmdText, parameters);
                return objValue;
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErr);
            }
        }

        /// <summary>
        /// Same as the plain ExecuteScalar but on the caller's transaction, so the value can
        /// reflect uncommitted changes made through p_trans.
        /// </summary>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            object objValue = null;
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }
            }
            try
            {
                objValue = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
                return objValue;
            }
            catch (Exception ex)
            {
                string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strErr);
            }
        }
        #region 判断数据库中是否存在数据的记录
        /// <summary>
        /// 判断数据库中是否存在数据
        /// </summary>
        public bool IsExist(string strWhere,params SqlParameter[] parameters)
        {
			// Counts matching rows rather than fetching them. Any count above 0 gives true: 0
			// matches give false and 5 matches give true.
			bool p_b = false;
			int p_i = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from shop_shippingProduct");
            // A null or empty strWhere makes the check ask whether the table holds any row at all.
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }
            }
			try
			{
                // count(1) yields an int, which is why the object returned can be unboxed directly
                // with (int).
                p_i = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);

				if (p_i > 0)
				{
					p_b = true;
				}
				else
				{
					p_b = false;
				}
			}
			catch(Exception ex)
			{
				string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}
			return p_b;
        }

        /// <summary>
        /// 判断数据库中是否存在数据
        /// </summary>
        public bool IsExist(TransactionManager p_trans,string strWhere, params SqlParameter[] parameters)
        {
			bool p_b = false;
			int p_i = 0;
			StringBuilder strSql=new StringBuilder();
			// WITH (TABLOCKX) takes an exclusive lock on the whole table, held until p_trans ends.
			// Until the caller commits or rolls back, other sessions can neither read nor write
			// shop_shippingProduct, so none can add a matching row between this check and later
			// work in the same transaction.
			strSql.Append("select count(1) from shop_shippingProduct WITH (TABLOCKX)");
			if (strWhere != null && strWhere != "")
			{
				strSql.Append(" where " + strWhere);
			}
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                }
            }
			try
			{
                // The count runs on p_trans.Trans, so rows inserted earlier in the same
                // transaction are counted too.
                p_i = (int)SqlHelper.ExecuteScalar(p_trans.Trans,CommandType.Text,strSql.ToString(), parameters);
				if (p_i > 0)
				{
					p_b = true;
				}
				else
				{
					p_b = false;
				}
			}
			catch(Exception ex)
			{
				string strErr = string.Empty;
                strErr = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(strErr);
			}
			return p_b;
        }
		#endregion
	}
}
