/*
 * Maps rows of the shop_orderProducts table to OrderProducts objects and back, running every
 * statement through the SqlHelper class. Each write or query builds its SQL text, fills
 * SqlParameter values from the entity or from the caller, and turns null parameter values into
 * DBNull. Overloads that take a TransactionManager run the same statement on p_trans.Trans, so the
 * caller's commit or rollback decides the outcome. Reads go through Find, which selects the nine
 * columns in a fixed order that FillEntity then reads by position. Any failure is rethrown as a
 * DALException whose message carries the original error text and, in most methods, the SQL that
 * failed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;
using Shop.Model;
using Common.Utility;
namespace Shop.DAL
{
	/// <summary>
	/// 数据访问类:OrderProducts
	/// </summary>
	public class OrderProductsDAL:Shop.IDAL.IOrderProducts
	{	
		/// <summary>
		/// 添加新记录
		/// </summary>
		public int Insert(OrderProducts entity)
		{
			// Holds the rows-affected count that SqlHelper.ExecuteNonQuery reports; stays 0 only
			// if the call returns 0.
			int iResult = 0; //数据库返回值
            StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into shop_orderProducts(");
			// GUIDCode is left out of the column list, so the key value for the new row comes from
			// the table, not from the entity.
			strSql.Append("orderID,productID,buyPrice,buyQty,sentQty,returnQty,productSize,productColor");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@orderID,@productID,@buyPrice,@buyQty,@sentQty,@returnQty,@productSize,@productColor)");
			// The parameter order here must match the index assignments below: index 0 is orderID
			// through index 7 is productColor. Money carries the decimal price, and Float carries
			// the double quantities.
			SqlParameter[] parameters = {
				new SqlParameter("@orderID", SqlDbType.VarChar),
				new SqlParameter("@productID", SqlDbType.VarChar),
				new SqlParameter("@buyPrice", SqlDbType.Money),
				new SqlParameter("@buyQty", SqlDbType.Float),
				new SqlParameter("@sentQty", SqlDbType.Float),
				new SqlParameter("@returnQty", SqlDbType.Float),
				new SqlParameter("@productSize", SqlDbType.NVarChar),
				new SqlParameter("@productColor", SqlDbType.NVarChar)};
			// Values are copied straight from the entity; nothing here checks ranges, so negative
			// or zero quantities are written as given.
			parameters[0].Value = entity.OrderID;
			parameters[1].Value = entity.ProductID;
			parameters[2].Value = entity.BuyPrice;
			parameters[3].Value = entity.BuyQty;
			parameters[4].Value = entity.SentQty;
			parameters[5].Value = entity.ReturnQty;
			parameters[6].Value = entity.ProductSize;
			parameters[7].Value = entity.ProductColor;
			
			// ADO.NET treats a parameter whose Value is null as not supplied and fails the
			// command, so null properties (for example an unset ProductSize string) are sent as
			// DBNull and stored as SQL NULL.
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value =  DBNull.Value;
				}
			}
			try
			{
				// Runs outside any caller transaction, so the insert stands by itself as soon as
				// the statement finishes.
				iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch(Exception ex)
			{
				string sMessage = String.Empty;
				sMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				// The wrapped message keeps the driver's error text and the SQL with its @
				// placeholders, but not the parameter values.
				throw new DALException(sMessage);
			}
			// For a single-row insert this is normally 1.
			return iResult;
		}
        /// <summary>
        /// 批量入库
        /// </summary>
        public int Insert(List<OrderProducts> entityList)
        {
            // Counts statements that ran without error, one per entity.
            int ret = 0;
            StringBuilder strSql;
            SqlParameter[] parameters;
            // An empty list runs no SQL and returns 0; a null list throws NullReferenceException
            // here, outside the try, so it is not wrapped in DALException.
            foreach (OrderProducts entity in entityList)
            {
                // A new builder and a new parameter array are made per entity, so each statement
                // carries only the values of the current entity.
                strSql = new StringBuilder();
			    strSql.Append("insert into shop_orderProducts(");
			    strSql.Append("orderID,productID,buyPrice,buyQty,sentQty,returnQty,productSize,productColor");
			    strSql.Append(")");
			    strSql.Append(" values (");
			    strSql.Append("@orderID,@productID,@buyPrice,@buyQty,@sentQty,@returnQty,@productSize,@productColor)");
			    parameters = new SqlParameter[] {
				    new SqlParameter("@orderID", SqlDbType.VarChar),
				    new SqlParameter("@productID", SqlDbType.VarChar),
				    new SqlParameter("@buyPrice", SqlDbType.Money),
				    new SqlParameter("@buyQty", SqlDbType.Float),
				    new SqlParameter("@sentQty", SqlDbType.Float),
				    new SqlParameter("@returnQty", SqlDbType.Float),
				    new SqlParameter("@productSize", SqlDbType.NVarChar),
				    new SqlParameter("@productColor", SqlDbType.NVarChar)};
			    parameters[0].Value = entity.OrderID;
			    parameters[1].Value = entity.ProductID;
			    parameters[2].Value = entity.BuyPrice;
			    parameters[3].Value = entity.BuyQty;
			    parameters[4].Value = entity.SentQty;
			    parameters[5].Value = entity.ReturnQty;
			    parameters[6].Value = entity.ProductSize;
			    parameters[7].Value = entity.ProductColor;

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                try
                {
                    // The rows-affected result is discarded; ret++ below counts the statement, not
                    // the rows it touched.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    ret++;
                }
                catch (Exception ex)
                {
                    string sMessage = String.Empty;
                    sMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    // The first failing entity stops the loop; entities inserted by earlier
                    // iterations are not removed here, and the count reached so far is lost
                    // because the method throws instead of returning.
                    throw new DALException(sMessage);
                }
            }
            return ret;
        }
        /// <summary>
        /// 添加新记录
        /// </summary>
        public int Insert(TransactionManager p_trans, OrderProducts entity)
        {
            // Same statement and parameters as the non-transaction single insert; only the
            // execution path differs.
            int iResult = 0; //数据库返回值
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into shop_orderProducts(");
			strSql.Append("orderID,productID,buyPrice,buyQty,sentQty,returnQty,productSize,productColor");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@orderID,@productID,@buyPrice,@buyQty,@sentQty,@returnQty,@productSize,@productColor)");
			SqlParameter[] parameters = {
				new SqlParameter("@orderID", SqlDbType.VarChar),
				new SqlParameter("@productID", SqlDbType.VarChar),
				new SqlParameter("@buyPrice", SqlDbType.Money),
				new SqlParameter("@buyQty", SqlDbType.Float),
				new SqlParameter("@sentQty", SqlDbType.Float),
				new SqlParameter("@returnQty", SqlDbType.Float),
				new SqlParameter("@productSize", SqlDbType.NVarChar),
				new SqlParameter("@productColor", SqlDbType.NVarChar)};
			parameters[0].Value = entity.OrderID;
			parameters[1].Value = entity.ProductID;
			parameters[2].Value = entity.BuyPrice;
			parameters[3].Value = entity.BuyQty;
			parameters[4].Value = entity.SentQty;
			parameters[5].Value = entity.ReturnQty;
			parameters[6].Value = entity.ProductSize;
			parameters[7].Value = entity.ProductColor;
			
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value =  DBNull.Value;
				}
			}
            try
            {
				// Executing on p_trans.Trans enlists the insert in the caller's transaction, so
				// the row only becomes permanent when the caller commits, and a rollback removes
				// it.
				iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch(Exception ex)
			{
				string sMessage = String.Empty;
				sMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(sMessage);
			}
			return iResult;
		}
        /// <summary>
        /// 批量入
        /// </summary>
        public int Insert(TransactionManager p_trans, List<OrderProducts> entityList)
        {
            int ret = 0;
			StringBuilder strSql;
			SqlParameter[] parameters;
			// All entities go through the same transaction, so a caller that rolls back after a
			// DALException undoes the earlier inserts of this batch as well.
			foreach (OrderProducts entity in entityList)
			{
				strSql = new StringBuilder();
				strSql.Append("insert into shop_orderProducts(");
				strSql.Append("orderID,productID,buyPrice,buyQty,sentQty,returnQty,productSize,productColor");
				strSql.Append(")");
				strSql.Append(" values (");
				strSql.Append("@orderID,@productID,@buyPrice,@buyQty,@sentQty,@returnQty,@productSize,@productColor)");
				parameters = new SqlParameter[] {
				    new SqlParameter("@orderID", SqlDbType.VarChar),
				    new SqlParameter("@productID", SqlDbType.VarChar),
				    new SqlParameter("@buyPrice", SqlDbType.Money),
				    new SqlParameter("@buyQty", SqlDbType.Float),
				    new SqlParameter("@sentQty", SqlDbType.Float),
				    new SqlParameter("@returnQty", SqlDbType.Float),
				    new SqlParameter("@productSize", SqlDbType.NVarChar),
				    new SqlParameter("@productColor", SqlDbType.NVarChar)};
				parameters[0].Value = entity.OrderID;
				parameters[1].Value = entity.ProductID;
				parameters[2].Value = entity.BuyPrice;
				parameters[3].Value = entity.BuyQty;
				parameters[4].Value = entity.SentQty;
				parameters[5].Value = entity.ReturnQty;
				parameters[6].Value = entity.ProductSize;
				parameters[7].Value = entity.ProductColor;

				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}
				try
				{
					// With three entities and no error, ret ends at 3 whether or not each insert
					// was also counted by the server.
					SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
					ret++;
				}
				catch(Exception ex)
				{
					string sMessage = String.Empty;
					sMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(sMessage);
				}
			}
			return ret;
		}

		/// <summary>
		/// 更新记录
		/// </summary>
		public int Update(OrderProducts entity)
		{
			int iResult = 0; //数据库返回值
			StringBuilder strSql = new StringBuilder();
			// Overwrites all eight data columns of the row whose GUIDCode matches; a null property
			// becomes NULL in the table rather than leaving the old value.
			strSql.Append("update  shop_orderProducts set ");
			strSql.Append("orderID=@orderID,");
			strSql.Append("productID=@productID,");
			strSql.Append("buyPrice=@buyPrice,");
			strSql.Append("buyQty=@buyQty,");
			strSql.Append("sentQty=@sentQty,");
			strSql.Append("returnQty=@returnQty,");
			strSql.Append("productSize=@productSize,");
			strSql.Append("productColor=@productColor");
			strSql.Append(" where GUIDCode=@GUIDCode ");
			// Unlike Insert, index 0 here is @GUIDCode, so every data parameter sits one position
			// later (orderID at 1, productColor at 8); adding a column means updating both lists
			// and both index runs.
			SqlParameter[] parameters = {
				new SqlParameter("@GUIDCode", SqlDbType.Decimal),
				new SqlParameter("@orderID", SqlDbType.VarChar),
				new SqlParameter("@productID", SqlDbType.VarChar),
				new SqlParameter("@buyPrice", SqlDbType.Money),
				new SqlParameter("@buyQty", SqlDbType.Float),
				new SqlParameter("@sentQty", SqlDbType.Float),
				new SqlParameter("@returnQty", SqlDbType.Float),
				new SqlParameter("@productSize", SqlDbType.NVarChar),
				new SqlParameter("@productColor", SqlDbType.NVarChar)};
			// GUIDCode is sent as Decimal, matching the decimal value FillEntity reads from column
			// 0.
			parameters[0].Value = entity.GUIDCode;
			parameters[1].Value = entity.OrderID;
			parameters[2].Value = entity.ProductID;
			parameters[3].Value = entity.BuyPrice;
			parameters[4].Value = entity.BuyQty;
			parameters[5].Value = entity.SentQty;
			parameters[6].Value = entity.ReturnQty;
			parameters[7].Value = entity.ProductSize;
			parameters[8].Value = entity.ProductColor;
			
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value =  DBNull.Value;
				}
			}
			try
			{
				iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch(Exception ex)
			{
				string sMessage = String.Empty;
				sMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(sMessage);
			}
			// A key that matches no row is not an error: the statement succeeds and this returns
			// 0.
			return iResult;
		}
		
        /// <summary>
        /// Updates each entity in turn by its GUIDCode, with the same statement as the
        /// single-entity Update, and stops at the first failure.
        /// </summary>
        public int Update(List<OrderProducts> entityList)
        {
            int ret = 0;
			StringBuilder strSql;
			SqlParameter[] parameters;
			foreach (OrderProducts entity in entityList)
			{
				strSql = new StringBuilder();
				strSql.Append("update  shop_orderProducts set ");
				strSql.Append("orderID=@orderID,");
				strSql.Append("productID=@productID,");
				strSql.Append("buyPrice=@buyPrice,");
				strSql.Append("buyQty=@buyQty,");
				strSql.Append("sentQty=@sentQty,");
				strSql.Append("returnQty=@returnQty,");
				strSql.Append("productSize=@productSize,");
				strSql.Append("productColor=@productColor");
				strSql.Append(" where GUIDCode=@GUIDCode ");
				parameters = new SqlParameter[] {
				    new SqlParameter("@GUIDCode", SqlDbType.Decimal),
				    new SqlParameter("@orderID", SqlDbType.VarChar),
				    new SqlParameter("@productID", SqlDbType.VarChar),
				    new SqlParameter("@buyPrice", SqlDbType.Money),
				    new SqlParameter("@buyQty", SqlDbType.Float),
				    new SqlParameter("@sentQty", SqlDbType.Float),
				    new SqlParameter("@returnQty", SqlDbType.Float),
				    new SqlParameter("@productSize", SqlDbType.NVarChar),
				    new SqlParameter("@productColor", SqlDbType.NVarChar)};
				parameters[0].Value = entity.GUIDCode;
				parameters[1].Value = entity.OrderID;
				parameters[2].Value = entity.ProductID;
				parameters[3].Value = entity.BuyPrice;
				parameters[4].Value = entity.BuyQty;
				parameters[5].Value = entity.SentQty;
				parameters[6].Value = entity.ReturnQty;
				parameters[7].Value = entity.ProductSize;
				parameters[8].Value = entity.ProductColor;

				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}
				try
				{
					SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
					// Counts executed statements, so three entities whose keys match nothing still
					// return 3, while the single-entity overload would return 0 for each.
					ret++;
				}
				catch(Exception ex)
				{
					string sMessage = String.Empty;
					sMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(sMessage);
				}
			}
			return ret;
		}

        /// <summary>
        /// 更新记录
        /// </summary>
        public int Update(TransactionManager p_trans, OrderProducts entity)
        {
            // Same statement as the non-transaction Update; the result is the rows affected inside
            // the caller's transaction.
            int iResult = 0; //数据库返回值
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  shop_orderProducts set ");
			strSql.Append("orderID=@orderID,");
			strSql.Append("productID=@productID,");
			strSql.Append("buyPrice=@buyPrice,");
			strSql.Append("buyQty=@buyQty,");
			strSql.Append("sentQty=@sentQty,");
			strSql.Append("returnQty=@returnQty,");
			strSql.Append("productSize=@productSize,");
			strSql.Append("productColor=@productColor");
			strSql.Append(" where GUIDCode=@GUIDCode ");
			SqlParameter[] parameters = {
				new SqlParameter("@GUIDCode", SqlDbType.Decimal),
				new SqlParameter("@orderID", SqlDbType.VarChar),
				new SqlParameter("@productID", SqlDbType.VarChar),
				new SqlParameter("@buyPrice", SqlDbType.Money),
				new SqlParameter("@buyQty", SqlDbType.Float),
				new SqlParameter("@sentQty", SqlDbType.Float),
				new SqlParameter("@returnQty", SqlDbType.Float),
				new SqlParameter("@productSize", SqlDbType.NVarChar),
				new SqlParameter("@productColor", SqlDbType.NVarChar)};
			parameters[0].Value = entity.GUIDCode;
			parameters[1].Value = entity.OrderID;
			parameters[2].Value = entity.ProductID;
			parameters[3].Value = entity.BuyPrice;
			parameters[4].Value = entity.BuyQty;
			parameters[5].Value = entity.SentQty;
			parameters[6].Value = entity.ReturnQty;
			parameters[7].Value = entity.ProductSize;
			parameters[8].Value = entity.ProductColor;
			
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value =  DBNull.Value;
				}
			}
			try
			{
				// The updated row stays locked by the caller's transaction until it commits or
				// rolls back, as SQL Server does for modified rows.
				iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch(Exception ex)
			{
				string sMessage = String.Empty;
				sMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(sMessage);
			}
			return iResult;
		}
        /// <summary>
        /// 更新记录
        /// </summary>
        public int Update(TransactionManager p_trans, List<OrderProducts> entityList)
        {
            int ret = 0;
			StringBuilder strSql;
			SqlParameter[] parameters;
			// Every update joins p_trans; on a DALException the caller decides whether the updates
			// already run in this loop are kept or rolled back.
			foreach (OrderProducts entity in entityList)
			{
				strSql = new StringBuilder();
				strSql.Append("update  shop_orderProducts set ");
				strSql.Append("orderID=@orderID,");
				strSql.Append("productID=@productID,");
				strSql.Append("buyPrice=@buyPrice,");
				strSql.Append("buyQty=@buyQty,");
				strSql.Append("sentQty=@sentQty,");
				strSql.Append("returnQty=@returnQty,");
				strSql.Append("productSize=@productSize,");
				strSql.Append("productColor=@productColor");
				strSql.Append(" where GUIDCode=@GUIDCode ");
				parameters = new SqlParameter[] {
				    new SqlParameter("@GUIDCode", SqlDbType.Decimal),
				    new SqlParameter("@orderID", SqlDbType.VarChar),
				    new SqlParameter("@productID", SqlDbType.VarChar),
				    new SqlParameter("@buyPrice", SqlDbType.Money),
				    new SqlParameter("@buyQty", SqlDbType.Float),
				    new SqlParameter("@sentQty", SqlDbType.Float),
				    new SqlParameter("@returnQty", SqlDbType.Float),
				    new SqlParameter("@productSize", SqlDbType.NVarChar),
				    new SqlParameter("@productColor", SqlDbType.NVarChar)};
				parameters[0].Value = entity.GUIDCode;
				parameters[1].Value = entity.OrderID;
				parameters[2].Value = entity.ProductID;
				parameters[3].Value = entity.BuyPrice;
				parameters[4].Value = entity.BuyQty;
				parameters[5].Value = entity.SentQty;
				parameters[6].Value = entity.ReturnQty;
				parameters[7].Value = entity.ProductSize;
				parameters[8].Value = entity.ProductColor;

				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}
				try
				{
					SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
					// The row count from the server is ignored here too; ret is the number of
					// entities processed without error.
					ret++;
				}
				catch(Exception ex)
				{
					string sMessage = String.Empty;
					sMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(sMessage);
				}
			}
			return ret;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(OrderProducts entity)
		{
			int iResult = 0; //数据库返回值
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_orderProducts ");
			strSql.Append(" where GUIDCode= @GUIDCode ");
			// This constructor infers the SQL type from the value, so the entity's decimal
			// GUIDCode is sent as a decimal parameter.
			SqlParameter[] parameters ={new SqlParameter("@GUIDCode",entity.GUIDCode)};
			
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value =  DBNull.Value;
				}
			}
			try
			{
				// Returns 0 when no row has that GUIDCode; only failures throw.
				iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch(Exception ex)
			{
				string sMessage = String.Empty;
				sMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(sMessage);
			}
			return iResult;
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(string p_strKey)
		{
			int iResult = 0; //数据库返回值
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_orderProducts ");
			strSql.Append(" where GUIDCode= @GUIDCode ");
			// The key arrives as a string, so the parameter is typed as a string and SQL Server
			// converts it to the GUIDCode column type; text that cannot convert fails there and
			// surfaces as DALException.
			SqlParameter[] parameters ={new SqlParameter("@GUIDCode",p_strKey)};
			
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value =  DBNull.Value;
				}
			}
			try
			{
				iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch(Exception ex)
			{
			    string sMessage = String.Empty;
				sMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(sMessage);
			}
			return iResult;
		}
	
		/// <summary>
		/// 根据条件删除记录
		/// </summary>
		/// <param name="p_strWhere">查询条件</param>
		public int Delete(string p_strWhere, params SqlParameter[] parameters)
		{
            int iResult = 0; //数据库返回值
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_orderProducts ");
			// The condition text is placed into the SQL verbatim; any @names it mentions must be
			// supplied in parameters, for example p_strWhere "orderID=@orderID" with one parameter
			// named @orderID deletes every line of that order.
			strSql.Append(" where " + p_strWhere);

			// A params argument can still be null when the caller passes null explicitly, so the
			// loop is guarded; SqlHelper then receives the null array.
			if (parameters != null)
			{
				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}
			}
            try
            {
				iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch(Exception ex)
			{
				string sMessage = String.Empty;
				sMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(sMessage);
			}
			return iResult;
		}
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(TransactionManager p_trans, OrderProducts entity)
        {
            int iResult = 0; //数据库返回值
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_orderProducts ");
			strSql.Append(" where GUIDCode= @GUIDCode ");
			SqlParameter[] parameters ={new SqlParameter("@GUIDCode",entity.GUIDCode)};
			
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value =  DBNull.Value;
				}
			}
            try
            {
				// Joins the caller's transaction; the deleted row can be restored by rolling back
				// p_trans.
				iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch(Exception ex)
			{
				string sMessage = String.Empty;
				sMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(sMessage);
			}
			return iResult;
		}

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(TransactionManager p_trans, string p_strKey)
        {
             int iResult = 0; //数据库返回值
            StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_orderProducts ");
			strSql.Append(" where GUIDCode= @GUIDCode ");
			// Same string-key conversion as the non-transaction key delete, executed inside
			// p_trans.
			SqlParameter[] parameters ={new SqlParameter("@GUIDCode",p_strKey)};
			
			foreach (SqlParameter parameter in parameters)
			{
				if (parameter.Value == null)
				{
					parameter.Value =  DBNull.Value;
				}
			}
            try
            {
				iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch(Exception ex)
			{
				string sMessage = String.Empty;
				sMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(sMessage);
			}
			return iResult;
		}
	
		/// <summary>
		/// 根据条件删除记录
		/// </summary>
		/// <param name="p_strWhere">查询条件</param>
		public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
		{
            int iResult = 0; //数据库返回值
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete  shop_orderProducts ");
			// Condition handling matches the non-transaction overload: the text is appended as is
			// and may match many rows, all removed within p_trans.
			strSql.Append(" where " + p_strWhere);

			if (parameters != null)
			{
				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value =  DBNull.Value;
					}
				}
			}
            try
            {
				// The returned count covers every row the condition matched, which may be zero or
				// many.
				iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch(Exception ex)
			{
				string sMessage = String.Empty;
				sMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(sMessage);
			}
			return iResult;
		}
        /// <summary>
        /// 删除一批数据
        /// </summary>
        public int Delete(List<OrderProducts> entityList)
        {
            int ret = 0;
			StringBuilder strSql;
			SqlParameter[] parameters;
			// One delete statement per entity, each keyed by that entity's GUIDCode; duplicate
			// entities in the list each run, and the second simply affects no row.
			foreach (OrderProducts entity in entityList)
			{
				strSql = new StringBuilder();
				strSql.Append("delete  shop_orderProducts ");
				strSql.Append(" where GUIDCode= @GUIDCode ");
				parameters = new SqlParameter[] { 
				    new SqlParameter("@GUIDCode", entity.GUIDCode)};

				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}
				try
				{
					SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
					// ret counts statements, so a list of two entities with the same key returns 2
					// even though one row was removed.
					ret++;
				}
				catch(Exception ex)
				{
					string sMessage = String.Empty;
					sMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(sMessage);
				}
			}
			return ret;
		}

        /// <summary>
        /// 删除一批数据
        /// </summary>
        public int Delete(TransactionManager p_trans, List<OrderProducts> entityList)
        {
            int ret = 0;
			StringBuilder strSql;
			SqlParameter[] parameters;
			foreach (OrderProducts entity in entityList)
			{
				strSql = new StringBuilder();
				strSql.Append("delete  shop_orderProducts ");
				strSql.Append(" where GUIDCode= @GUIDCode ");
				parameters = new SqlParameter[] { 
				    new SqlParameter("@GUIDCode", entity.GUIDCode)};

				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value = DBNull.Value;
					}
				}
				try
				{
					// All deletes share p_trans; on failure the loop stops and the caller's
					// rollback decides the fate of the earlier deletes.
					SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
					ret++;
				}
				catch(Exception ex)
				{
					string sMessage = String.Empty;
					sMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
					throw new DALException(sMessage);
				}
			}
			return ret;
		}
		
		/// <summary>
		/// Deletes every row of shop_orderProducts with no condition and returns how many rows were
		/// removed.
		/// </summary>
		public int Clear()
		{
			int iResult = 0; //数据库返回值
            StringBuilder strSql=new StringBuilder();
			strSql.Append("delete shop_orderProducts ");
			try
			{
				// The cast selects the SqlParameter[] overload with a null array, since a bare
				// null would leave the overload choice ambiguous.
				iResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), (SqlParameter[])null);
			}
			catch(Exception ex)
			{
				string sMessage = String.Empty;
				sMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(sMessage);
			}
			return iResult;
		}
		/// <summary>
		/// Same unconditional delete as Clear, but inside the caller's transaction, so it can be
		/// undone by rolling back p_trans.
		/// </summary>
		public int Clear(TransactionManager p_trans)
        {
            int iResult = 0; //数据库返回值
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete shop_orderProducts ");
			try
			{
				iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), (SqlParameter[])null);
			}
			catch(Exception ex)
			{
				string sMessage = String.Empty;
				sMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
				throw new DALException(sMessage);
			}
			return iResult;
		}
		/// <summary>
		/// 绑定实体
		/// </summary>
		/// <param name="entity">实体</param>
		/// <param name="rd">数据阅读器</param>
		public void FillEntity(OrderProducts entity, SqlDataReader rd)
        {
            // Advances to the first row only; the caller must already know a row exists, because
            // reading columns after Read returns false throws InvalidOperationException.
            rd.Read();
			// Columns are read by position, so this order must match the select list in Find: 0
			// GUIDCode, 1 orderID, 2 productID, 3 buyPrice, 4 buyQty, 5 sentQty, 6 returnQty, 7
			// productSize, 8 productColor. NULL becomes 0.
			entity.GUIDCode = rd[0]==DBNull.Value?0:rd.GetDecimal(0);
			// NULL strings become "" and padded values are trimmed, so a stored "A01   " comes
			// back as "A01".
			entity.OrderID = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
			entity.ProductID = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
			// buyPrice is read with GetDecimal, matching the Money type used when writing it.
			entity.BuyPrice = rd[3]==DBNull.Value?0:rd.GetDecimal(3);
			// The float quantity columns are read as double, the .NET counterpart of SQL float.
			entity.BuyQty = rd[4]==DBNull.Value?0:rd.GetDouble(4);
			entity.SentQty = rd[5]==DBNull.Value?0:rd.GetDouble(5);
			entity.ReturnQty = rd[6]==DBNull.Value?0:rd.GetDouble(6);
			entity.ProductSize = rd[7] == DBNull.Value ? "" : rd.GetString(7).Trim();
			entity.ProductColor = rd[8] == DBNull.Value ? "" : rd.GetString(8).Trim();
		}
        /// <summary>
        /// 用SqlDataReader批量绑定实体
        /// </summary>
        /// <param name="rd">SqlDataReader</param>
        public void FillEntity(List<OrderProducts> entityList, SqlDataReader rd)
		{
            // Consumes the reader to its end; a reader with no rows adds nothing.
            while (rd.Read())
            {
            	// A fresh object per row, so list entries never share state.
            	OrderProducts entity = new OrderProducts();
				entity.GUIDCode = rd[0]==DBNull.Value?0:rd.GetDecimal(0);
				entity.OrderID = rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim();
				entity.ProductID = rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim();
				entity.BuyPrice = rd[3]==DBNull.Value?0:rd.GetDecimal(3);
				entity.BuyQty = rd[4]==DBNull.Value?0:rd.GetDouble(4);
				entity.SentQty = rd[5]==DBNull.Value?0:rd.GetDouble(5);
				entity.ReturnQty = rd[6]==DBNull.Value?0:rd.GetDouble(6);
				entity.ProductSize = rd[7] == DBNull.Value ? "" : rd.GetString(7).Trim();
				entity.ProductColor = rd[8] == DBNull.Value ? "" : rd.GetString(8).Trim();
				// Rows are appended to whatever the list already holds; nothing clears it first.
				entityList.Add(entity); 
			}
        }
        /// <summary>
		/// 根据条件获得一条数据
		/// </summary>
        public void Find(OrderProducts entity, string p_strWhere, params SqlParameter[] parameters)
        {     
            // Declared outside the try so the finally block can close it on every path.
            SqlDataReader rd=null;

            //定义查询的 Field
            StringBuilder strSql = new StringBuilder();
			// This column order is the contract FillEntity reads by position; changing it requires
			// changing both FillEntity methods.
			strSql.Append("select GUIDCode,orderID,productID,buyPrice,buyQty,sentQty,returnQty,productSize,productColor");
			strSql.Append(" from shop_orderProducts");
			
			// An empty condition selects the whole table, and FillEntity then copies only the
			// first row it returns.
			if (p_strWhere != "")
			{
                strSql.Append(" where " + p_strWhere);
			}
			if (parameters != null)
			{
				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value =  DBNull.Value;
					}
				}
			}
            try
            {
                // Without an order by, which row comes first among several matches is up to SQL
                // Server.
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);

                // HasRows lets the method skip FillEntity when nothing matched, avoiding the read
                // past the end.
                if (rd == null || !rd.HasRows)
                {
                    // Setting the parameter to null only changes the local reference; the caller's
                    // object keeps the values it had before the call.
                    entity = null; 
                }
                else
                {
                    // Fills the caller's object in place, so the caller sees the first matching
                    // row through the reference it passed.
                    this.FillEntity(entity, rd);
                }
            }
            catch(Exception ex)
            {
                // As above, this affects only the local parameter; the DALException thrown next is
                // what the caller observes.
                entity = null; 
                string sMessage = String.Empty;
                sMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sMessage);
            }
            finally
            {
                if (rd != null)
                {
                    // Closing here frees the reader and whatever connection SqlHelper tied to it,
                    // whether the query succeeded, found nothing or threw.
                    rd.Close();
                }
            }
		}
		/// <summary>
		/// 根据条件获得一批数据
		/// </summary>
        public void Find(List<OrderProducts> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // The reader is closed in the finally block below regardless of outcome.
            SqlDataReader rd = null;

            //定义查询的 Field
            StringBuilder strSql = new StringBuilder();
			 strSql.Append("select GUIDCode,orderID,productID,buyPrice,buyQty,sentQty,returnQty,productSize,productColor");
			strSql.Append(" from shop_orderProducts");

			
			if (p_strWhere != "")
			{
                strSql.Append(" where " + p_strWhere);
			}
			//定义排序方式
			if (p_strOrderBy != "")
			{
				// The order text is appended verbatim, for example "buyPrice desc", and decides
				// the order in which rows are added to the list.
				strSql.Append(" order by " + p_strOrderBy);
			}
			if (parameters != null)
			{
				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value =  DBNull.Value;
					}
				}
			}
            try
            {
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);

                //查询结果是否为空
				if (rd == null || !rd.HasRows)
                {
                    // Only the local reference is cleared; the caller's list is left as it was
                    // passed, so an empty list stays empty when nothing matches.
                    entityList = null;
                }
                else
                {
                    // Appends every matching row to the caller's list.
                    this.FillEntity(entityList, rd);
                }
            }
            catch(Exception ex)
            {
                string sMessage = String.Empty;
                sMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sMessage);
            }
            finally
            {
                if (rd != null)
                {
                    rd.Close();
                }
            }
		}
        /// <summary>
		/// 根据条件获得一条数据
		/// </summary>
        public void Find(TransactionManager p_trans, OrderProducts entity, string p_strWhere, params SqlParameter[] parameters)
        {     
            // Same query shape as the non-transaction single Find, executed within p_trans.
            SqlDataReader rd=null;

            //定义查询的 Field
            StringBuilder strSql = new StringBuilder();
			strSql.Append("select GUIDCode,orderID,productID,buyPrice,buyQty,sentQty,returnQty,productSize,productColor");
			strSql.Append(" from shop_orderProducts");
			
			if (p_strWhere != "")
			{
                strSql.Append(" where " + p_strWhere);
			}
			if (parameters != null)
			{
				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value =  DBNull.Value;
					}
				}
			}
            try
            {
                // Running on p_trans.Trans lets the query see rows the same transaction has
                // written but not yet committed.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);

                if (rd == null || !rd.HasRows)
                {
                    entity = null; 
                }
                else
                {
                    // Copies the first matching row into the caller's object, as in the
                    // non-transaction overload.
                    this.FillEntity(entity, rd);
                }
            }
            catch(Exception ex)
            {
                string sMessage = String.Empty;
                sMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sMessage);
            }
            finally
            {
                if (rd != null)
                {
                    rd.Close();
                }
            }
		}
        /// <summary>
		/// 根据条件获得一批数据
		/// </summary>
        public void Find(TransactionManager p_trans, List<OrderProducts> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Same query shape as the non-transaction list Find, with condition and ordering
            // applied in the same order.
            SqlDataReader rd = null;

            //定义查询的 Field
            StringBuilder strSql = new StringBuilder();
			 strSql.Append("select GUIDCode,orderID,productID,buyPrice,buyQty,sentQty,returnQty,productSize,productColor");
			strSql.Append(" from shop_orderProducts");
			
			if (p_strWhere != "")
			{
                strSql.Append(" where " + p_strWhere);
			}
			//定义排序方式
			if (p_strOrderBy != "")
			{
				strSql.Append(" order by " + p_strOrderBy);
			}
			if (parameters != null)
			{
				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value =  DBNull.Value;
					}
				}
			}
            try
            {
                // Reads inside the caller's transaction, so its uncommitted inserts and updates
                // appear in the list.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);

                //查询结果是否为空
				if (rd == null || !rd.HasRows)
                {
                    entityList = null;
                }
                else
                {
                    // Rows are appended to the caller's list without clearing it first.
                    this.FillEntity(entityList, rd);
                }
            }
            catch(Exception ex)
            {
                string sMessage = String.Empty;
                sMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sMessage);
            }
            finally
            {
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }
        /// <summary>
		/// 获取单表DataTable
		/// </summary>
		/// <param name="p_dt">将结果集填充进指定的dt</param>
		/// <param name="p_strWhere">查询条件</param>
		/// <param name="p_strOrderBy">排序方式</param>
		public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			// Unlike Find, this method checks both null and empty before adding the where and
			// order by clauses.
			string strSQL = string.Empty;
            
            //定义查询的 Field
			 strSQL = "select GUIDCode,orderID,productID,buyPrice,buyQty,sentQty,returnQty,productSize,productColor from shop_orderProducts";

			//定义查询条件
			if( p_strWhere!=null&&p_strWhere!="")
			{
				// With p_strWhere "orderID=@orderID", a matching parameter must be passed in
				// parameters.
				strSQL = strSQL + " where " + p_strWhere;
			}
			
			//定义排序方式　
			if( p_strOrderBy!=null&&p_strOrderBy!="")
			{
				// Ordering applies only to the query; it is added after the where clause, as SQL
				// requires.
				strSQL = strSQL + " order by " + p_strOrderBy;
			}
			if (parameters != null)
			{
				foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value =  DBNull.Value;
					}
				}
			}
			try
			{
				// Rows go into the caller's p_dt rather than a new table, so the caller chooses
				// whether the table starts empty.
				SqlHelper.FillDataTable(strSQL, p_dt, parameters);
			}
			catch(Exception ex)
			{
				string sMessage = String.Empty;
				sMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSQL.ToString();
				throw new DALException(sMessage);
			}
		}
		/// <summary>
		/// 获取单表分页DataTable
		/// </summary>
		/// <param name="p_strTableName">表名</param>
		/// <param name="p_strFields">查询列名称</param>
		/// <param name="p_strKey">主键列名称</param>
		/// <param name="p_strWhere">查询条件</param>
		/// <param name="p_iCurrentPage">当前页</param>
		/// <param name="p_iPageSize">每页大小</param>
		/// <param name="p_dt">将结果集填充进指定的dt</param>
		/// <param name="p_iTotalRows">总记录数</param>
		public void GetPageDataTable(
            string p_strTableName,
            string p_strFields,
            string p_strKey,
            string p_strWhere,
            int p_iCurrentPage,
            int p_iPageSize,
            DataTable p_dt,
            out int p_iTotalRows
            )
		{
			// An out parameter must be assigned on every path, so it starts at 0 before SqlHelper
			// sets it.
			p_iTotalRows = 0;
			try
			{
				// Table, field list, key column and condition are passed through unchanged;
				// SqlHelper builds and runs the paging SQL and reports the total count through
				// p_iTotalRows.
				SqlHelper.FillPageDataTable(
                    p_strTableName,
                    p_strFields,
                    p_strKey,
                    p_strWhere,
                    p_iCurrentPage,
                    p_iPageSize,
                    p_dt,
                    out p_iTotalRows
                    );
			}
			catch(Exception ex)
			{
				p_iTotalRows = 0;
				string sMessage = String.Empty;
				// The SQL is built inside SqlHelper, so this message carries only the error text.
				sMessage = "异常信息：" + ex.Message;
				throw new DALException(sMessage);
			}
		}
        /// <summary>
        /// 获取单表分页DataTable
        /// </summary>
        public DataTable GetPageDataTable(
            string p_strWhere,
            int p_iPageSize,
            int p_iCurPage,
            out int p_iTotalRows,
            string p_strOrder
            )
        {
            string strSql = string.Empty;
            string strCountSql = string.Empty;
            int iFirstIndex = 0;
            // Replaced by the table SqlHelper returns when the page query succeeds.
            DataTable dt = new DataTable();

            // Converts a 1-based page number to a zero-based row offset: page 3 with 20 rows per
            // page gives (3 - 1) * 20 = 40, so rows 0 to 39 are skipped; page 1 gives 0.
            iFirstIndex = (p_iCurPage - 1) * p_iPageSize;

            //定义查询的 Field
            strSql = "select GUIDCode,orderID,productID,buyPrice,buyQty,sentQty,returnQty,productSize,productColor";
            strSql = strSql + " from shop_orderProducts";

            // A second query counts every matching row so the caller can work out the number of
            // pages.
            strCountSql = "select count(1) ";
            strCountSql = strCountSql + " from shop_orderProducts ";

            //定义查询条件
            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql = strSql + " where " + p_strWhere;
                // Both queries share the same condition, so the total matches the set being paged.
                strCountSql = strCountSql + " where " + p_strWhere;
            }

            if (p_strOrder != "" && p_strOrder != null)
            {
                // Ordering is added only to the page query; the count does not depend on row
                // order.
                strSql = strSql + " order by " + p_strOrder;
            }

            // No parameters are sent, so p_strWhere must be complete SQL with no @ placeholders.
            SqlParameter[] parameters = null;
            try
            {
                // SqlHelper receives the full ordered query plus the offset and page size and
                // returns only that slice of rows.
                dt = SqlHelper.FillPageDataTable(
                    strSql,
                    iFirstIndex,
                    p_iPageSize,
                    parameters);
            }
            catch (Exception ex)
            {
                dt = null;
                string sMessage = String.Empty;
                sMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sMessage);
            }
            // The count runs only after the page query succeeded, and outside the try; a null
            // scalar becomes 0 before the cast, and count(1) yields an int, so the cast holds.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strCountSql) ?? 0);
            return dt;
        }

        /// <summary>
        /// 自定义SQL语句并填充一个DataTable
        /// </summary>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // A new table per call; it is returned even when the query yields no rows.
            DataTable dt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // p_strSql is run as given, so its columns, not the entity layout, shape the
                // returned table.
                SqlHelper.FillDataTable(p_strSql, dt, parameters);
            }
            catch (Exception ex)
            {
                string sMessage = String.Empty;
                sMessage = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(sMessage);
            }
            return dt;
        }
        /// <summary>
        /// 自定义SQL语句并填充一个DataTable
        /// </summary>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            // Same as the other FillDataTable, but the query sees the uncommitted work of p_trans.
            DataTable dt = new DataTable();
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // CommandType.Text marks p_strSql as a SQL batch rather than a stored procedure
                // name.
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, dt, parameters);
            }
            catch (Exception ex)
            {
                string sMessage = String.Empty;
                sMessage = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(sMessage);
            }
            return dt;
        }

        /// <summary>
        /// 执行增删改SQL语句返回成功条数
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="parameters">SQL参数</param>
        /// <returns>成功执行SQL语句的条数</returns>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // Runs any insert, update or delete text the caller supplies and returns the
            // rows-affected count SqlHelper reports.
            int iResult = 0;
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // The message on failure includes cmdText exactly as given, since no SQL is built
                // here.
                iResult = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string sMessage = String.Empty;
                sMessage = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(sMessage);
            }
            return iResult;
        }

        /// <summary>
        /// 执行增删改SQL语句
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="parameters">SQL参数</param>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Same as the other ExecuteNonQuery, but inside the caller's transaction so the change
            // can still be rolled back.
            int iResult = 0;
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // The count is the rows affected as reported through SqlHelper for the statement
                // run within p_trans.
                iResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string sMessage = String.Empty;
                sMessage = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(sMessage);
            }
            return iResult;
        }

        /// <summary>
        /// 执行一条SQL语句获取结果集的首行首列
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="parameters">SQL参数</param>
        /// <returns>object</returns>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // Stays null unless SqlHelper returns a value; the first column of the first row comes
            // back as an object for the caller to cast.
            object result = null;
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // A query that returns no rows gives a null result here, so callers should check
                // before casting.
                result = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string sMessage = String.Empty;
                sMessage = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(sMessage);
            }
            return result;
        }

        /// <summary>
        /// 执行一条SQL语句获取结果集的首行首列
        /// </summary>
        /// <param name="p_trans">事务</param>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="parameters">SQL参数</param>
        /// <returns>object</returns>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Transaction counterpart of ExecuteScalar; the value reflects uncommitted work in
            // p_trans.
            object result = null;
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // The object is returned unconverted; the caller chooses the cast.
                result = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string sMessage = String.Empty;
                sMessage = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(sMessage);
            }
            return result;
        }

        /// <summary>
		/// 查询存在几条数据
		/// </summary>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
         {
            bool isExist = false;
            int iRows = 0;    
            StringBuilder strSql = new StringBuilder();
            // count(1) yields one row with one int column, even when no rows match, so the scalar
            // is present.
            strSql.Append("select count(1) from shop_orderProducts");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value =  DBNull.Value;
					}
				}
            }
			try
			{
				// The cast works because count(1) returns an int; any count of 1 or more means the
				// condition matched.
				iRows = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
				// Duplicates do not matter: two matching rows still yield true.
				if(iRows>0)
				   {
				      isExist = true;
				   }
				   else
				   {
				      isExist = false;
				   }
            }
            catch(Exception ex)
            {
                string sMessage = String.Empty;
                sMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sMessage);
            }
            return isExist;
        }
         /// <summary>
        /// 查询存在几条数据
        /// </summary>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
         {
            bool isExist = false;
            int iRows = 0;    
            StringBuilder strSql = new StringBuilder();
            // TABLOCKX takes an exclusive lock on the whole table within p_trans; SQL Server holds
            // exclusive locks until the transaction ends, so other sessions that need the table
            // wait until the caller commits or rolls back.
            strSql.Append("select count(1) from shop_orderProducts WITH (TABLOCKX)");
            if (strWhere != null && strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
				{
					if (parameter.Value == null)
					{
						parameter.Value =  DBNull.Value;
					}
				}
            }
			try
			{
				// Runs on the caller's transaction, so the lock from this count stays in place for
				// whatever else p_trans does next.
				iRows = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
				// The same rule as the non-transaction IsExist: a count above 0 gives true, and 0
				// gives false.
				if(iRows>0)
				   {
				      isExist = true;
				   }
				   else
				   {
				      isExist = false;
				   }
            }
            catch(Exception ex)
            {
                string sMessage = String.Empty;
                sMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(sMessage);
            }
            return isExist;
        }
}
}
