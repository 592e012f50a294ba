/*
 * Reads and writes rows of the shop_products table for the Products entity by sending
 * parameterized SQL to SqlHelper. Most operations come in two forms: one runs each statement on
 * its own, and the other takes a TransactionManager and runs on its Trans, so the caller decides
 * when to commit. The insert and update paths bind the same 41 columns by name. Column lists,
 * parameter arrays, index assignments and FillEntity's ordinal reads all follow one column order.
 * Methods that bind SqlParameters first turn null values into DBNull.Value. Database errors inside
 * their try blocks are rethrown as DALException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using Common.Utility;
using Shop.IDAL;
using Shop.Model;


namespace Shop.DAL
{
	/// <summary>
    ///Products数据访问层
    /// </summary>
	public class ProductsDAL : IProducts
	{		
		#region IProducts成员
		/// <summary>
        /// 插入一条记录
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns></returns>
		public  int Insert(Products entity)
		{
		    // Receives the affected-row count reported by SqlHelper.ExecuteNonQuery. A failed
		    // insert never reaches the return, because the catch block throws instead.
		    int nResult = 0;
		    StringBuilder strSql= new StringBuilder();
			// The column list and the values list below name the same 41 columns in the same
			// order. A new column must be added to both lists, to the parameter array, to the
			// index assignments, to every select list in this class and to the ordinal reads in
			// FillEntity. If one place is missed, the statement fails or values land in the wrong
			// column.
			strSql.Append("insert into shop_products(");			
			strSql.Append("productID,outProductID,categoryID,brandID,manuID,productName,stockQty,lowLimit,upperLimit,priceUnit,soldQty,quotePrice,salePrice,wholeSalePrice,costPrice,integral,productSize,productColor,productWeight,productBrief,productDetails,isOnSale,viewTimes,webTitle,webKeyWord,webDescript,imgTitle,imgAlt,templateName,isTemplate,orderIndex,uploadDate,miniWholesale,maxWholesale,isTrash,isGift,changeIntegral,htmlID,imageSmall,imageMiddle,imageBig");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@productID,@outProductID,@categoryID,@brandID,@manuID,@productName,@stockQty,@lowLimit,@upperLimit,@priceUnit,@soldQty,@quotePrice,@salePrice,@wholeSalePrice,@costPrice,@integral,@productSize,@productColor,@productWeight,@productBrief,@productDetails,@isOnSale,@viewTimes,@webTitle,@webKeyWord,@webDescript,@imgTitle,@imgAlt,@templateName,@isTemplate,@orderIndex,@uploadDate,@miniWholesale,@maxWholesale,@isTrash,@isGift,@changeIntegral,@htmlID,@imageSmall,@imageMiddle,@imageBig)");		            
            
			// Parameters are matched to the SQL by name, so the server does not care about their
			// order here. The index assignments below do rely on it: index 0 is @productID and
			// index 40 is @imageBig. No sizes are set, so ADO.NET sizes the string parameters from
			// the values assigned to them.
			SqlParameter[] parameters ={
				new SqlParameter("@productID", SqlDbType.VarChar),
				new SqlParameter("@outProductID", SqlDbType.VarChar),
				new SqlParameter("@categoryID", SqlDbType.VarChar),
				new SqlParameter("@brandID", SqlDbType.VarChar),
				new SqlParameter("@manuID", SqlDbType.VarChar),
				new SqlParameter("@productName", SqlDbType.NVarChar),
				new SqlParameter("@stockQty", SqlDbType.Float),
				new SqlParameter("@lowLimit", SqlDbType.Float),
				new SqlParameter("@upperLimit", SqlDbType.Float),
				new SqlParameter("@priceUnit", SqlDbType.NVarChar),
				new SqlParameter("@soldQty", SqlDbType.Float),
				new SqlParameter("@quotePrice", SqlDbType.Money),
				new SqlParameter("@salePrice", SqlDbType.Money),
				new SqlParameter("@wholeSalePrice", SqlDbType.Money),
				new SqlParameter("@costPrice", SqlDbType.Money),
				new SqlParameter("@integral", SqlDbType.Int),
				new SqlParameter("@productSize", SqlDbType.NVarChar),
				new SqlParameter("@productColor", SqlDbType.NVarChar),
				new SqlParameter("@productWeight", SqlDbType.Int),
				new SqlParameter("@productBrief", SqlDbType.NVarChar),
				new SqlParameter("@productDetails", SqlDbType.NText),
				new SqlParameter("@isOnSale", SqlDbType.Bit),
				new SqlParameter("@viewTimes", SqlDbType.Int),
				new SqlParameter("@webTitle", SqlDbType.NVarChar),
				new SqlParameter("@webKeyWord", SqlDbType.NVarChar),
				new SqlParameter("@webDescript", SqlDbType.NVarChar),
				new SqlParameter("@imgTitle", SqlDbType.NVarChar),
				new SqlParameter("@imgAlt", SqlDbType.NVarChar),
				new SqlParameter("@templateName", SqlDbType.NVarChar),
				new SqlParameter("@isTemplate", SqlDbType.Bit),
				new SqlParameter("@orderIndex", SqlDbType.Int),
				new SqlParameter("@uploadDate", SqlDbType.DateTime),
				new SqlParameter("@miniWholesale", SqlDbType.Float),
				new SqlParameter("@maxWholesale", SqlDbType.Float),
				new SqlParameter("@isTrash", SqlDbType.Bit),
				new SqlParameter("@isGift", SqlDbType.Bit),
				new SqlParameter("@changeIntegral", SqlDbType.Int),
				new SqlParameter("@htmlID", SqlDbType.VarChar),
				new SqlParameter("@imageSmall", SqlDbType.VarChar),
				new SqlParameter("@imageMiddle", SqlDbType.VarChar),
				new SqlParameter("@imageBig", SqlDbType.VarChar)};
			// Each index is filled from the property of the same name. A shifted index would still
			// bind without error, for example BrandID going into @categoryID, because both are
			// VarChar and nothing checks the pairing.
			parameters[0].Value = entity.ProductID;
			parameters[1].Value = entity.OutProductID;
			parameters[2].Value = entity.CategoryID;
			parameters[3].Value = entity.BrandID;
			parameters[4].Value = entity.ManuID;
			parameters[5].Value = entity.ProductName;
			// StockQty, LowLimit, UpperLimit and SoldQty are sent as SQL float. FillEntity reads
			// the same columns back with GetDouble, so the two sides must keep the same type.
			parameters[6].Value = entity.StockQty;
			parameters[7].Value = entity.LowLimit;
			parameters[8].Value = entity.UpperLimit;
			parameters[9].Value = entity.PriceUnit;
			parameters[10].Value = entity.SoldQty;
			// QuotePrice, SalePrice, WholeSalePrice and CostPrice are sent as SQL money.
			// FillEntity reads these four columns back with GetDecimal.
			parameters[11].Value = entity.QuotePrice;
			parameters[12].Value = entity.SalePrice;
			parameters[13].Value = entity.WholeSalePrice;
			parameters[14].Value = entity.CostPrice;
			parameters[15].Value = entity.Integral;
			parameters[16].Value = entity.ProductSize;
			parameters[17].Value = entity.ProductColor;
			parameters[18].Value = entity.ProductWeight;
			parameters[19].Value = entity.ProductBrief;
			parameters[20].Value = entity.ProductDetails;
			parameters[21].Value = entity.IsOnSale;
			parameters[22].Value = entity.ViewTimes;
			parameters[23].Value = entity.WebTitle;
			parameters[24].Value = entity.WebKeyWord;
			parameters[25].Value = entity.WebDescript;
			parameters[26].Value = entity.ImgTitle;
			parameters[27].Value = entity.ImgAlt;
			parameters[28].Value = entity.TemplateName;
			parameters[29].Value = entity.IsTemplate;
			parameters[30].Value = entity.OrderIndex;
			// UploadDate is bound as SQL datetime, whose range starts far later than
			// DateTime.MinValue. If UploadDate holds DateTime.MinValue, the insert fails on the
			// server and the error surfaces as DALException.
			parameters[31].Value = entity.UploadDate;
			parameters[32].Value = entity.MiniWholesale;
			parameters[33].Value = entity.MaxWholesale;
			parameters[34].Value = entity.IsTrash;
			parameters[35].Value = entity.IsGift;
			parameters[36].Value = entity.ChangeIntegral;
			parameters[37].Value = entity.HtmlID;
			parameters[38].Value = entity.ImageSmall;
			parameters[39].Value = entity.ImageMiddle;
			parameters[40].Value = entity.ImageBig;

            // ADO.NET treats a parameter whose Value is null as not supplied, and the command then
            // fails. Each null, such as an unset ProductBrief string, is therefore replaced with
            // DBNull.Value so that SQL NULL is stored instead.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			try
			{
                // Runs the statement outside any transaction. This overload takes only the text
                // and the parameters, so SqlHelper decides which connection to use.
                nResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch(Exception ex)
			{
                string error = string.Empty;
                // The message joins the database error text with the full SQL string. Parameter
                // values are not included, and the new DALException is built from this string
                // alone.
                error = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(error);
			}
			// For one inserted row SQL Server reports 1, unless a trigger or a NOCOUNT setting
			// changes the reported count.
			return nResult;
		}

        /// <summary>
        /// 插入多条记录
        /// </summary>
        /// <param name="entityList">实体类列表</param>
        /// <returns></returns>
        public int Insert(List<Products> entityList)
        {
            // Counts statements that completed, not rows reported by the server. Each successful
            // ExecuteNonQuery adds exactly one, whatever it returns.
            int nResult = 0;
            // An empty list returns 0 without touching the database. A null list throws
            // NullReferenceException here, outside the try block, so it is not wrapped as
            // DALException. Each entity runs its own statement, in list order.
            foreach (var entity in entityList)
            {
                // The SQL text matches the single-row Insert. Both the text and the parameter
                // array are rebuilt for every entity, so each statement gets its own SqlParameter
                // objects.
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_products(");
                strSql.Append("productID,outProductID,categoryID,brandID,manuID,productName,stockQty,lowLimit,upperLimit,priceUnit,soldQty,quotePrice,salePrice,wholeSalePrice,costPrice,integral,productSize,productColor,productWeight,productBrief,productDetails,isOnSale,viewTimes,webTitle,webKeyWord,webDescript,imgTitle,imgAlt,templateName,isTemplate,orderIndex,uploadDate,miniWholesale,maxWholesale,isTrash,isGift,changeIntegral,htmlID,imageSmall,imageMiddle,imageBig");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@productID,@outProductID,@categoryID,@brandID,@manuID,@productName,@stockQty,@lowLimit,@upperLimit,@priceUnit,@soldQty,@quotePrice,@salePrice,@wholeSalePrice,@costPrice,@integral,@productSize,@productColor,@productWeight,@productBrief,@productDetails,@isOnSale,@viewTimes,@webTitle,@webKeyWord,@webDescript,@imgTitle,@imgAlt,@templateName,@isTemplate,@orderIndex,@uploadDate,@miniWholesale,@maxWholesale,@isTrash,@isGift,@changeIntegral,@htmlID,@imageSmall,@imageMiddle,@imageBig)");

                // Uses the same 41 parameters and types as the single-row Insert, so both copies
                // must be changed together.
                SqlParameter[] parameters ={
				    new SqlParameter("@productID", SqlDbType.VarChar),
				    new SqlParameter("@outProductID", SqlDbType.VarChar),
				    new SqlParameter("@categoryID", SqlDbType.VarChar),
				    new SqlParameter("@brandID", SqlDbType.VarChar),
				    new SqlParameter("@manuID", SqlDbType.VarChar),
				    new SqlParameter("@productName", SqlDbType.NVarChar),
				    new SqlParameter("@stockQty", SqlDbType.Float),
				    new SqlParameter("@lowLimit", SqlDbType.Float),
				    new SqlParameter("@upperLimit", SqlDbType.Float),
				    new SqlParameter("@priceUnit", SqlDbType.NVarChar),
				    new SqlParameter("@soldQty", SqlDbType.Float),
				    new SqlParameter("@quotePrice", SqlDbType.Money),
				    new SqlParameter("@salePrice", SqlDbType.Money),
				    new SqlParameter("@wholeSalePrice", SqlDbType.Money),
				    new SqlParameter("@costPrice", SqlDbType.Money),
				    new SqlParameter("@integral", SqlDbType.Int),
				    new SqlParameter("@productSize", SqlDbType.NVarChar),
				    new SqlParameter("@productColor", SqlDbType.NVarChar),
				    new SqlParameter("@productWeight", SqlDbType.Int),
				    new SqlParameter("@productBrief", SqlDbType.NVarChar),
				    new SqlParameter("@productDetails", SqlDbType.NText),
				    new SqlParameter("@isOnSale", SqlDbType.Bit),
				    new SqlParameter("@viewTimes", SqlDbType.Int),
				    new SqlParameter("@webTitle", SqlDbType.NVarChar),
				    new SqlParameter("@webKeyWord", SqlDbType.NVarChar),
				    new SqlParameter("@webDescript", SqlDbType.NVarChar),
				    new SqlParameter("@imgTitle", SqlDbType.NVarChar),
				    new SqlParameter("@imgAlt", SqlDbType.NVarChar),
				    new SqlParameter("@templateName", SqlDbType.NVarChar),
				    new SqlParameter("@isTemplate", SqlDbType.Bit),
				    new SqlParameter("@orderIndex", SqlDbType.Int),
				    new SqlParameter("@uploadDate", SqlDbType.DateTime),
				    new SqlParameter("@miniWholesale", SqlDbType.Float),
				    new SqlParameter("@maxWholesale", SqlDbType.Float),
				    new SqlParameter("@isTrash", SqlDbType.Bit),
				    new SqlParameter("@isGift", SqlDbType.Bit),
				    new SqlParameter("@changeIntegral", SqlDbType.Int),
				    new SqlParameter("@htmlID", SqlDbType.VarChar),
				    new SqlParameter("@imageSmall", SqlDbType.VarChar),
				    new SqlParameter("@imageMiddle", SqlDbType.VarChar),
				    new SqlParameter("@imageBig", SqlDbType.VarChar)};
                // A null entity in the list throws NullReferenceException here, before the try
                // block. It escapes unwrapped, after the earlier entities have already been
                // inserted.
                parameters[0].Value = entity.ProductID;
                parameters[1].Value = entity.OutProductID;
                parameters[2].Value = entity.CategoryID;
                parameters[3].Value = entity.BrandID;
                parameters[4].Value = entity.ManuID;
                parameters[5].Value = entity.ProductName;
                parameters[6].Value = entity.StockQty;
                parameters[7].Value = entity.LowLimit;
                parameters[8].Value = entity.UpperLimit;
                parameters[9].Value = entity.PriceUnit;
                parameters[10].Value = entity.SoldQty;
                parameters[11].Value = entity.QuotePrice;
                parameters[12].Value = entity.SalePrice;
                parameters[13].Value = entity.WholeSalePrice;
                parameters[14].Value = entity.CostPrice;
                parameters[15].Value = entity.Integral;
                parameters[16].Value = entity.ProductSize;
                parameters[17].Value = entity.ProductColor;
                parameters[18].Value = entity.ProductWeight;
                parameters[19].Value = entity.ProductBrief;
                parameters[20].Value = entity.ProductDetails;
                parameters[21].Value = entity.IsOnSale;
                parameters[22].Value = entity.ViewTimes;
                parameters[23].Value = entity.WebTitle;
                parameters[24].Value = entity.WebKeyWord;
                parameters[25].Value = entity.WebDescript;
                parameters[26].Value = entity.ImgTitle;
                parameters[27].Value = entity.ImgAlt;
                parameters[28].Value = entity.TemplateName;
                parameters[29].Value = entity.IsTemplate;
                parameters[30].Value = entity.OrderIndex;
                parameters[31].Value = entity.UploadDate;
                parameters[32].Value = entity.MiniWholesale;
                parameters[33].Value = entity.MaxWholesale;
                parameters[34].Value = entity.IsTrash;
                parameters[35].Value = entity.IsGift;
                parameters[36].Value = entity.ChangeIntegral;
                parameters[37].Value = entity.HtmlID;
                parameters[38].Value = entity.ImageSmall;
                parameters[39].Value = entity.ImageMiddle;
                parameters[40].Value = entity.ImageBig;

                // Null values become DBNull.Value for this entity only. The step is repeated on
                // each pass because the parameter array is new each time.
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                try
                {
                    // Without a transaction, each insert stands on its own. If the third of five
                    // entities fails, the first two stay in the table, the loop stops, and the
                    // last two are never tried.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    nResult++;
                }
                catch (Exception ex)
                {
                    string error = string.Empty;
                    error = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    // Throwing here discards nResult, so the caller gets no count of the rows
                    // written before the failure.
                    throw new DALException(error);
                }
            }
            // Equals entityList.Count when every insert succeeds, because any failure throws
            // instead of returning.
            return nResult;
        }

		/// <summary>
        /// 事务处理：插入一条记录
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns></returns>
		public int Insert(TransactionManager p_trans, Products entity)
		{
		    // Builds the same insert as the non-transaction overload; only the execution call
		    // differs.
		    int nResult = 0;
		    StringBuilder strSql= new StringBuilder();
			strSql.Append("insert into shop_products(");			
			strSql.Append("productID,outProductID,categoryID,brandID,manuID,productName,stockQty,lowLimit,upperLimit,priceUnit,soldQty,quotePrice,salePrice,wholeSalePrice,costPrice,integral,productSize,productColor,productWeight,productBrief,productDetails,isOnSale,viewTimes,webTitle,webKeyWord,webDescript,imgTitle,imgAlt,templateName,isTemplate,orderIndex,uploadDate,miniWholesale,maxWholesale,isTrash,isGift,changeIntegral,htmlID,imageSmall,imageMiddle,imageBig");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@productID,@outProductID,@categoryID,@brandID,@manuID,@productName,@stockQty,@lowLimit,@upperLimit,@priceUnit,@soldQty,@quotePrice,@salePrice,@wholeSalePrice,@costPrice,@integral,@productSize,@productColor,@productWeight,@productBrief,@productDetails,@isOnSale,@viewTimes,@webTitle,@webKeyWord,@webDescript,@imgTitle,@imgAlt,@templateName,@isTemplate,@orderIndex,@uploadDate,@miniWholesale,@maxWholesale,@isTrash,@isGift,@changeIntegral,@htmlID,@imageSmall,@imageMiddle,@imageBig)");		            
            
			// Uses the same parameter layout as the other Insert overloads, with indexes 0 through
			// 40 following the column list order.
			SqlParameter[] parameters ={
				new SqlParameter("@productID", SqlDbType.VarChar),
				new SqlParameter("@outProductID", SqlDbType.VarChar),
				new SqlParameter("@categoryID", SqlDbType.VarChar),
				new SqlParameter("@brandID", SqlDbType.VarChar),
				new SqlParameter("@manuID", SqlDbType.VarChar),
				new SqlParameter("@productName", SqlDbType.NVarChar),
				new SqlParameter("@stockQty", SqlDbType.Float),
				new SqlParameter("@lowLimit", SqlDbType.Float),
				new SqlParameter("@upperLimit", SqlDbType.Float),
				new SqlParameter("@priceUnit", SqlDbType.NVarChar),
				new SqlParameter("@soldQty", SqlDbType.Float),
				new SqlParameter("@quotePrice", SqlDbType.Money),
				new SqlParameter("@salePrice", SqlDbType.Money),
				new SqlParameter("@wholeSalePrice", SqlDbType.Money),
				new SqlParameter("@costPrice", SqlDbType.Money),
				new SqlParameter("@integral", SqlDbType.Int),
				new SqlParameter("@productSize", SqlDbType.NVarChar),
				new SqlParameter("@productColor", SqlDbType.NVarChar),
				new SqlParameter("@productWeight", SqlDbType.Int),
				new SqlParameter("@productBrief", SqlDbType.NVarChar),
				new SqlParameter("@productDetails", SqlDbType.NText),
				new SqlParameter("@isOnSale", SqlDbType.Bit),
				new SqlParameter("@viewTimes", SqlDbType.Int),
				new SqlParameter("@webTitle", SqlDbType.NVarChar),
				new SqlParameter("@webKeyWord", SqlDbType.NVarChar),
				new SqlParameter("@webDescript", SqlDbType.NVarChar),
				new SqlParameter("@imgTitle", SqlDbType.NVarChar),
				new SqlParameter("@imgAlt", SqlDbType.NVarChar),
				new SqlParameter("@templateName", SqlDbType.NVarChar),
				new SqlParameter("@isTemplate", SqlDbType.Bit),
				new SqlParameter("@orderIndex", SqlDbType.Int),
				new SqlParameter("@uploadDate", SqlDbType.DateTime),
				new SqlParameter("@miniWholesale", SqlDbType.Float),
				new SqlParameter("@maxWholesale", SqlDbType.Float),
				new SqlParameter("@isTrash", SqlDbType.Bit),
				new SqlParameter("@isGift", SqlDbType.Bit),
				new SqlParameter("@changeIntegral", SqlDbType.Int),
				new SqlParameter("@htmlID", SqlDbType.VarChar),
				new SqlParameter("@imageSmall", SqlDbType.VarChar),
				new SqlParameter("@imageMiddle", SqlDbType.VarChar),
				new SqlParameter("@imageBig", SqlDbType.VarChar)};
			parameters[0].Value = entity.ProductID;
			parameters[1].Value = entity.OutProductID;
			parameters[2].Value = entity.CategoryID;
			parameters[3].Value = entity.BrandID;
			parameters[4].Value = entity.ManuID;
			parameters[5].Value = entity.ProductName;
			parameters[6].Value = entity.StockQty;
			parameters[7].Value = entity.LowLimit;
			parameters[8].Value = entity.UpperLimit;
			parameters[9].Value = entity.PriceUnit;
			parameters[10].Value = entity.SoldQty;
			parameters[11].Value = entity.QuotePrice;
			parameters[12].Value = entity.SalePrice;
			parameters[13].Value = entity.WholeSalePrice;
			parameters[14].Value = entity.CostPrice;
			parameters[15].Value = entity.Integral;
			parameters[16].Value = entity.ProductSize;
			parameters[17].Value = entity.ProductColor;
			parameters[18].Value = entity.ProductWeight;
			parameters[19].Value = entity.ProductBrief;
			parameters[20].Value = entity.ProductDetails;
			parameters[21].Value = entity.IsOnSale;
			parameters[22].Value = entity.ViewTimes;
			parameters[23].Value = entity.WebTitle;
			parameters[24].Value = entity.WebKeyWord;
			parameters[25].Value = entity.WebDescript;
			parameters[26].Value = entity.ImgTitle;
			parameters[27].Value = entity.ImgAlt;
			parameters[28].Value = entity.TemplateName;
			parameters[29].Value = entity.IsTemplate;
			parameters[30].Value = entity.OrderIndex;
			parameters[31].Value = entity.UploadDate;
			parameters[32].Value = entity.MiniWholesale;
			parameters[33].Value = entity.MaxWholesale;
			parameters[34].Value = entity.IsTrash;
			parameters[35].Value = entity.IsGift;
			parameters[36].Value = entity.ChangeIntegral;
			parameters[37].Value = entity.HtmlID;
			parameters[38].Value = entity.ImageSmall;
			parameters[39].Value = entity.ImageMiddle;
			parameters[40].Value = entity.ImageBig;

            // Same null-to-DBNull step as the other overloads. It must finish before execution,
            // because the values are read when the command is sent.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			try
			{
                // Passes p_trans.Trans so the insert runs on the caller's transaction. Nothing
                // here commits or rolls back, so the row becomes permanent only when the owner of
                // p_trans commits. A null p_trans throws NullReferenceException inside the try and
                // reaches the caller as DALException.
                nResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch(Exception ex)
			{
                string error = string.Empty;
                error = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(error);
			}
			// Holds the row count the server reported inside the transaction. A later rollback by
			// the caller still removes the row.
			return nResult;
		}

        /// <summary>
        /// 事务处理：插入多条记录
        /// </summary>
        /// <param name="entityList">实体类列表</param>
        /// <returns></returns>
		public int Insert(TransactionManager p_trans, List<Products> entityList)
		{
		    // Counts completed statements, as the non-transaction list insert does.
		    int nResult = 0;
            // All inserts share p_trans.Trans. If one fails partway, earlier rows stay pending in
            // that transaction: rolling back removes them and committing keeps them. Either way
            // the exception stops the loop.
            foreach (var entity in entityList)
			{
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into shop_products(");
                strSql.Append("productID,outProductID,categoryID,brandID,manuID,productName,stockQty,lowLimit,upperLimit,priceUnit,soldQty,quotePrice,salePrice,wholeSalePrice,costPrice,integral,productSize,productColor,productWeight,productBrief,productDetails,isOnSale,viewTimes,webTitle,webKeyWord,webDescript,imgTitle,imgAlt,templateName,isTemplate,orderIndex,uploadDate,miniWholesale,maxWholesale,isTrash,isGift,changeIntegral,htmlID,imageSmall,imageMiddle,imageBig");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@productID,@outProductID,@categoryID,@brandID,@manuID,@productName,@stockQty,@lowLimit,@upperLimit,@priceUnit,@soldQty,@quotePrice,@salePrice,@wholeSalePrice,@costPrice,@integral,@productSize,@productColor,@productWeight,@productBrief,@productDetails,@isOnSale,@viewTimes,@webTitle,@webKeyWord,@webDescript,@imgTitle,@imgAlt,@templateName,@isTemplate,@orderIndex,@uploadDate,@miniWholesale,@maxWholesale,@isTrash,@isGift,@changeIntegral,@htmlID,@imageSmall,@imageMiddle,@imageBig)");

                SqlParameter[] parameters ={
				    new SqlParameter("@productID", SqlDbType.VarChar),
				    new SqlParameter("@outProductID", SqlDbType.VarChar),
				    new SqlParameter("@categoryID", SqlDbType.VarChar),
				    new SqlParameter("@brandID", SqlDbType.VarChar),
				    new SqlParameter("@manuID", SqlDbType.VarChar),
				    new SqlParameter("@productName", SqlDbType.NVarChar),
				    new SqlParameter("@stockQty", SqlDbType.Float),
				    new SqlParameter("@lowLimit", SqlDbType.Float),
				    new SqlParameter("@upperLimit", SqlDbType.Float),
				    new SqlParameter("@priceUnit", SqlDbType.NVarChar),
				    new SqlParameter("@soldQty", SqlDbType.Float),
				    new SqlParameter("@quotePrice", SqlDbType.Money),
				    new SqlParameter("@salePrice", SqlDbType.Money),
				    new SqlParameter("@wholeSalePrice", SqlDbType.Money),
				    new SqlParameter("@costPrice", SqlDbType.Money),
				    new SqlParameter("@integral", SqlDbType.Int),
				    new SqlParameter("@productSize", SqlDbType.NVarChar),
				    new SqlParameter("@productColor", SqlDbType.NVarChar),
				    new SqlParameter("@productWeight", SqlDbType.Int),
				    new SqlParameter("@productBrief", SqlDbType.NVarChar),
				    new SqlParameter("@productDetails", SqlDbType.NText),
				    new SqlParameter("@isOnSale", SqlDbType.Bit),
				    new SqlParameter("@viewTimes", SqlDbType.Int),
				    new SqlParameter("@webTitle", SqlDbType.NVarChar),
				    new SqlParameter("@webKeyWord", SqlDbType.NVarChar),
				    new SqlParameter("@webDescript", SqlDbType.NVarChar),
				    new SqlParameter("@imgTitle", SqlDbType.NVarChar),
				    new SqlParameter("@imgAlt", SqlDbType.NVarChar),
				    new SqlParameter("@templateName", SqlDbType.NVarChar),
				    new SqlParameter("@isTemplate", SqlDbType.Bit),
				    new SqlParameter("@orderIndex", SqlDbType.Int),
				    new SqlParameter("@uploadDate", SqlDbType.DateTime),
				    new SqlParameter("@miniWholesale", SqlDbType.Float),
				    new SqlParameter("@maxWholesale", SqlDbType.Float),
				    new SqlParameter("@isTrash", SqlDbType.Bit),
				    new SqlParameter("@isGift", SqlDbType.Bit),
				    new SqlParameter("@changeIntegral", SqlDbType.Int),
				    new SqlParameter("@htmlID", SqlDbType.VarChar),
				    new SqlParameter("@imageSmall", SqlDbType.VarChar),
				    new SqlParameter("@imageMiddle", SqlDbType.VarChar),
				    new SqlParameter("@imageBig", SqlDbType.VarChar)};
                // A null entity in the list throws here, outside the try block, so it escapes as
                // NullReferenceException rather than DALException.
                parameters[0].Value = entity.ProductID;
                parameters[1].Value = entity.OutProductID;
                parameters[2].Value = entity.CategoryID;
                parameters[3].Value = entity.BrandID;
                parameters[4].Value = entity.ManuID;
                parameters[5].Value = entity.ProductName;
                parameters[6].Value = entity.StockQty;
                parameters[7].Value = entity.LowLimit;
                parameters[8].Value = entity.UpperLimit;
                parameters[9].Value = entity.PriceUnit;
                parameters[10].Value = entity.SoldQty;
                parameters[11].Value = entity.QuotePrice;
                parameters[12].Value = entity.SalePrice;
                parameters[13].Value = entity.WholeSalePrice;
                parameters[14].Value = entity.CostPrice;
                parameters[15].Value = entity.Integral;
                parameters[16].Value = entity.ProductSize;
                parameters[17].Value = entity.ProductColor;
                parameters[18].Value = entity.ProductWeight;
                parameters[19].Value = entity.ProductBrief;
                parameters[20].Value = entity.ProductDetails;
                parameters[21].Value = entity.IsOnSale;
                parameters[22].Value = entity.ViewTimes;
                parameters[23].Value = entity.WebTitle;
                parameters[24].Value = entity.WebKeyWord;
                parameters[25].Value = entity.WebDescript;
                parameters[26].Value = entity.ImgTitle;
                parameters[27].Value = entity.ImgAlt;
                parameters[28].Value = entity.TemplateName;
                parameters[29].Value = entity.IsTemplate;
                parameters[30].Value = entity.OrderIndex;
                parameters[31].Value = entity.UploadDate;
                parameters[32].Value = entity.MiniWholesale;
                parameters[33].Value = entity.MaxWholesale;
                parameters[34].Value = entity.IsTrash;
                parameters[35].Value = entity.IsGift;
                parameters[36].Value = entity.ChangeIntegral;
                parameters[37].Value = entity.HtmlID;
                parameters[38].Value = entity.ImageSmall;
                parameters[39].Value = entity.ImageMiddle;
                parameters[40].Value = entity.ImageBig;

                // Converts nulls for this entity's fresh parameter array before it is sent on the
                // shared transaction.
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                try
                {
                    // nResult grows only after the statement returns without error. When the loop
                    // finishes, it therefore equals the list length.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    nResult++;
                }
                catch (Exception ex)
                {
                    string error = string.Empty;
                    error = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(error);
                }
            }
            // Returns the number of inserts issued on p_trans. None of them is final until the
            // caller commits.
            return nResult;
		}
        
		/// <summary>
        /// 更新一条记录
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns></returns>
		public int Update(Products entity)
		{
		    // Receives the count of rows the update touched. A result of 0 means no row had the
		    // entity's productID, and this is not treated as an error.
		    int nResult = 0;
		    StringBuilder strSql=new StringBuilder();
			// The SET list covers the 40 non-key columns and leaves productID out. This statement
			// therefore cannot change a product's key; it only uses the key to find the row.
			strSql.Append("update  shop_products set ");
				strSql.Append("outProductID=@outProductID,");
				strSql.Append("categoryID=@categoryID,");
				strSql.Append("brandID=@brandID,");
				strSql.Append("manuID=@manuID,");
				strSql.Append("productName=@productName,");
				strSql.Append("stockQty=@stockQty,");
				strSql.Append("lowLimit=@lowLimit,");
				strSql.Append("upperLimit=@upperLimit,");
				strSql.Append("priceUnit=@priceUnit,");
				strSql.Append("soldQty=@soldQty,");
				strSql.Append("quotePrice=@quotePrice,");
				strSql.Append("salePrice=@salePrice,");
				strSql.Append("wholeSalePrice=@wholeSalePrice,");
				strSql.Append("costPrice=@costPrice,");
				strSql.Append("integral=@integral,");
				strSql.Append("productSize=@productSize,");
				strSql.Append("productColor=@productColor,");
				strSql.Append("productWeight=@productWeight,");
				strSql.Append("productBrief=@productBrief,");
				strSql.Append("productDetails=@productDetails,");
				strSql.Append("isOnSale=@isOnSale,");
				strSql.Append("viewTimes=@viewTimes,");
				strSql.Append("webTitle=@webTitle,");
				strSql.Append("webKeyWord=@webKeyWord,");
				strSql.Append("webDescript=@webDescript,");
				strSql.Append("imgTitle=@imgTitle,");
				strSql.Append("imgAlt=@imgAlt,");
				strSql.Append("templateName=@templateName,");
				strSql.Append("isTemplate=@isTemplate,");
				strSql.Append("orderIndex=@orderIndex,");
				strSql.Append("uploadDate=@uploadDate,");
				strSql.Append("miniWholesale=@miniWholesale,");
				strSql.Append("maxWholesale=@maxWholesale,");
				strSql.Append("isTrash=@isTrash,");
				strSql.Append("isGift=@isGift,");
				strSql.Append("changeIntegral=@changeIntegral,");
				strSql.Append("htmlID=@htmlID,");
				strSql.Append("imageSmall=@imageSmall,");
				strSql.Append("imageMiddle=@imageMiddle,");
				strSql.Append("imageBig=@imageBig");
			// The WHERE clause limits the update to rows whose productID equals the entity's
			// ProductID. The trailing space is harmless.
			strSql.Append(" where productID=@productID ");

			// The array still holds all 41 parameters. @productID at index 0 is used only by the
			// WHERE clause.
			SqlParameter[] parameters ={
				new SqlParameter("@productID", SqlDbType.VarChar),
				new SqlParameter("@outProductID", SqlDbType.VarChar),
				new SqlParameter("@categoryID", SqlDbType.VarChar),
				new SqlParameter("@brandID", SqlDbType.VarChar),
				new SqlParameter("@manuID", SqlDbType.VarChar),
				new SqlParameter("@productName", SqlDbType.NVarChar),
				new SqlParameter("@stockQty", SqlDbType.Float),
				new SqlParameter("@lowLimit", SqlDbType.Float),
				new SqlParameter("@upperLimit", SqlDbType.Float),
				new SqlParameter("@priceUnit", SqlDbType.NVarChar),
				new SqlParameter("@soldQty", SqlDbType.Float),
				new SqlParameter("@quotePrice", SqlDbType.Money),
				new SqlParameter("@salePrice", SqlDbType.Money),
				new SqlParameter("@wholeSalePrice", SqlDbType.Money),
				new SqlParameter("@costPrice", SqlDbType.Money),
				new SqlParameter("@integral", SqlDbType.Int),
				new SqlParameter("@productSize", SqlDbType.NVarChar),
				new SqlParameter("@productColor", SqlDbType.NVarChar),
				new SqlParameter("@productWeight", SqlDbType.Int),
				new SqlParameter("@productBrief", SqlDbType.NVarChar),
				new SqlParameter("@productDetails", SqlDbType.NText),
				new SqlParameter("@isOnSale", SqlDbType.Bit),
				new SqlParameter("@viewTimes", SqlDbType.Int),
				new SqlParameter("@webTitle", SqlDbType.NVarChar),
				new SqlParameter("@webKeyWord", SqlDbType.NVarChar),
				new SqlParameter("@webDescript", SqlDbType.NVarChar),
				new SqlParameter("@imgTitle", SqlDbType.NVarChar),
				new SqlParameter("@imgAlt", SqlDbType.NVarChar),
				new SqlParameter("@templateName", SqlDbType.NVarChar),
				new SqlParameter("@isTemplate", SqlDbType.Bit),
				new SqlParameter("@orderIndex", SqlDbType.Int),
				new SqlParameter("@uploadDate", SqlDbType.DateTime),
				new SqlParameter("@miniWholesale", SqlDbType.Float),
				new SqlParameter("@maxWholesale", SqlDbType.Float),
				new SqlParameter("@isTrash", SqlDbType.Bit),
				new SqlParameter("@isGift", SqlDbType.Bit),
				new SqlParameter("@changeIntegral", SqlDbType.Int),
				new SqlParameter("@htmlID", SqlDbType.VarChar),
				new SqlParameter("@imageSmall", SqlDbType.VarChar),
				new SqlParameter("@imageMiddle", SqlDbType.VarChar),
				new SqlParameter("@imageBig", SqlDbType.VarChar)};
			// Every non-key column is overwritten from the entity. An entity with only ProductID
			// and ProductName set writes NULL into the other string columns and defaults such as 0
			// or false into the rest.
			parameters[0].Value = entity.ProductID;
			parameters[1].Value = entity.OutProductID;
			parameters[2].Value = entity.CategoryID;
			parameters[3].Value = entity.BrandID;
			parameters[4].Value = entity.ManuID;
			parameters[5].Value = entity.ProductName;
			parameters[6].Value = entity.StockQty;
			parameters[7].Value = entity.LowLimit;
			parameters[8].Value = entity.UpperLimit;
			parameters[9].Value = entity.PriceUnit;
			parameters[10].Value = entity.SoldQty;
			parameters[11].Value = entity.QuotePrice;
			parameters[12].Value = entity.SalePrice;
			parameters[13].Value = entity.WholeSalePrice;
			parameters[14].Value = entity.CostPrice;
			parameters[15].Value = entity.Integral;
			parameters[16].Value = entity.ProductSize;
			parameters[17].Value = entity.ProductColor;
			parameters[18].Value = entity.ProductWeight;
			parameters[19].Value = entity.ProductBrief;
			parameters[20].Value = entity.ProductDetails;
			parameters[21].Value = entity.IsOnSale;
			parameters[22].Value = entity.ViewTimes;
			parameters[23].Value = entity.WebTitle;
			parameters[24].Value = entity.WebKeyWord;
			parameters[25].Value = entity.WebDescript;
			parameters[26].Value = entity.ImgTitle;
			parameters[27].Value = entity.ImgAlt;
			parameters[28].Value = entity.TemplateName;
			parameters[29].Value = entity.IsTemplate;
			parameters[30].Value = entity.OrderIndex;
			parameters[31].Value = entity.UploadDate;
			parameters[32].Value = entity.MiniWholesale;
			parameters[33].Value = entity.MaxWholesale;
			parameters[34].Value = entity.IsTrash;
			parameters[35].Value = entity.IsGift;
			parameters[36].Value = entity.ChangeIntegral;
			parameters[37].Value = entity.HtmlID;
			parameters[38].Value = entity.ImageSmall;
			parameters[39].Value = entity.ImageMiddle;
			parameters[40].Value = entity.ImageBig;

            // Same null-to-DBNull step. A null ProductID gives WHERE productID = NULL, which
            // matches no row under SQL Server's default ANSI_NULLS setting.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			try
			{
                // Runs without a transaction. A missing product returns 0 rather than throwing.
                nResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
			catch(Exception ex)
			{
                string error = string.Empty;
                error = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(error);
			}
			// Usually 1 for an existing product and 0 for an unknown one.
			return nResult;
		}

        /// <summary>
        /// 更新多条记录
        /// </summary>
        /// <param name="entityList">实体类列表</param>
        /// <returns></returns>
        public int Update(List<Products> entityList)
        {
            // Counts statements run, not rows matched. Updating three entities when only two of
            // their productIDs exist still returns 3, because each statement's own row count is
            // discarded.
            int nResult = 0;
            // An empty list returns 0. A null list throws NullReferenceException outside the try
            // block.
            foreach (var entity in entityList)
            {
                // Rebuilds the same SET list and WHERE clause as the single-entity Update for each
                // entity.
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_products set ");
                strSql.Append("outProductID=@outProductID,");
                strSql.Append("categoryID=@categoryID,");
                strSql.Append("brandID=@brandID,");
                strSql.Append("manuID=@manuID,");
                strSql.Append("productName=@productName,");
                strSql.Append("stockQty=@stockQty,");
                strSql.Append("lowLimit=@lowLimit,");
                strSql.Append("upperLimit=@upperLimit,");
                strSql.Append("priceUnit=@priceUnit,");
                strSql.Append("soldQty=@soldQty,");
                strSql.Append("quotePrice=@quotePrice,");
                strSql.Append("salePrice=@salePrice,");
                strSql.Append("wholeSalePrice=@wholeSalePrice,");
                strSql.Append("costPrice=@costPrice,");
                strSql.Append("integral=@integral,");
                strSql.Append("productSize=@productSize,");
                strSql.Append("productColor=@productColor,");
                strSql.Append("productWeight=@productWeight,");
                strSql.Append("productBrief=@productBrief,");
                strSql.Append("productDetails=@productDetails,");
                strSql.Append("isOnSale=@isOnSale,");
                strSql.Append("viewTimes=@viewTimes,");
                strSql.Append("webTitle=@webTitle,");
                strSql.Append("webKeyWord=@webKeyWord,");
                strSql.Append("webDescript=@webDescript,");
                strSql.Append("imgTitle=@imgTitle,");
                strSql.Append("imgAlt=@imgAlt,");
                strSql.Append("templateName=@templateName,");
                strSql.Append("isTemplate=@isTemplate,");
                strSql.Append("orderIndex=@orderIndex,");
                strSql.Append("uploadDate=@uploadDate,");
                strSql.Append("miniWholesale=@miniWholesale,");
                strSql.Append("maxWholesale=@maxWholesale,");
                strSql.Append("isTrash=@isTrash,");
                strSql.Append("isGift=@isGift,");
                strSql.Append("changeIntegral=@changeIntegral,");
                strSql.Append("htmlID=@htmlID,");
                strSql.Append("imageSmall=@imageSmall,");
                strSql.Append("imageMiddle=@imageMiddle,");
                strSql.Append("imageBig=@imageBig");
                strSql.Append(" where productID=@productID ");

                // Same 41-parameter layout, with @productID at index 0 feeding only the WHERE
                // clause.
                SqlParameter[] parameters ={
				    new SqlParameter("@productID", SqlDbType.VarChar),
				    new SqlParameter("@outProductID", SqlDbType.VarChar),
				    new SqlParameter("@categoryID", SqlDbType.VarChar),
				    new SqlParameter("@brandID", SqlDbType.VarChar),
				    new SqlParameter("@manuID", SqlDbType.VarChar),
				    new SqlParameter("@productName", SqlDbType.NVarChar),
				    new SqlParameter("@stockQty", SqlDbType.Float),
				    new SqlParameter("@lowLimit", SqlDbType.Float),
				    new SqlParameter("@upperLimit", SqlDbType.Float),
				    new SqlParameter("@priceUnit", SqlDbType.NVarChar),
				    new SqlParameter("@soldQty", SqlDbType.Float),
				    new SqlParameter("@quotePrice", SqlDbType.Money),
				    new SqlParameter("@salePrice", SqlDbType.Money),
				    new SqlParameter("@wholeSalePrice", SqlDbType.Money),
				    new SqlParameter("@costPrice", SqlDbType.Money),
				    new SqlParameter("@integral", SqlDbType.Int),
				    new SqlParameter("@productSize", SqlDbType.NVarChar),
				    new SqlParameter("@productColor", SqlDbType.NVarChar),
				    new SqlParameter("@productWeight", SqlDbType.Int),
				    new SqlParameter("@productBrief", SqlDbType.NVarChar),
				    new SqlParameter("@productDetails", SqlDbType.NText),
				    new SqlParameter("@isOnSale", SqlDbType.Bit),
				    new SqlParameter("@viewTimes", SqlDbType.Int),
				    new SqlParameter("@webTitle", SqlDbType.NVarChar),
				    new SqlParameter("@webKeyWord", SqlDbType.NVarChar),
				    new SqlParameter("@webDescript", SqlDbType.NVarChar),
				    new SqlParameter("@imgTitle", SqlDbType.NVarChar),
				    new SqlParameter("@imgAlt", SqlDbType.NVarChar),
				    new SqlParameter("@templateName", SqlDbType.NVarChar),
				    new SqlParameter("@isTemplate", SqlDbType.Bit),
				    new SqlParameter("@orderIndex", SqlDbType.Int),
				    new SqlParameter("@uploadDate", SqlDbType.DateTime),
				    new SqlParameter("@miniWholesale", SqlDbType.Float),
				    new SqlParameter("@maxWholesale", SqlDbType.Float),
				    new SqlParameter("@isTrash", SqlDbType.Bit),
				    new SqlParameter("@isGift", SqlDbType.Bit),
				    new SqlParameter("@changeIntegral", SqlDbType.Int),
				    new SqlParameter("@htmlID", SqlDbType.VarChar),
				    new SqlParameter("@imageSmall", SqlDbType.VarChar),
				    new SqlParameter("@imageMiddle", SqlDbType.VarChar),
				    new SqlParameter("@imageBig", SqlDbType.VarChar)};
                // A null entity throws here, outside the try block, after the earlier entities
                // have already been updated.
                parameters[0].Value = entity.ProductID;
                parameters[1].Value = entity.OutProductID;
                parameters[2].Value = entity.CategoryID;
                parameters[3].Value = entity.BrandID;
                parameters[4].Value = entity.ManuID;
                parameters[5].Value = entity.ProductName;
                parameters[6].Value = entity.StockQty;
                parameters[7].Value = entity.LowLimit;
                parameters[8].Value = entity.UpperLimit;
                parameters[9].Value = entity.PriceUnit;
                parameters[10].Value = entity.SoldQty;
                parameters[11].Value = entity.QuotePrice;
                parameters[12].Value = entity.SalePrice;
                parameters[13].Value = entity.WholeSalePrice;
                parameters[14].Value = entity.CostPrice;
                parameters[15].Value = entity.Integral;
                parameters[16].Value = entity.ProductSize;
                parameters[17].Value = entity.ProductColor;
                parameters[18].Value = entity.ProductWeight;
                parameters[19].Value = entity.ProductBrief;
                parameters[20].Value = entity.ProductDetails;
                parameters[21].Value = entity.IsOnSale;
                parameters[22].Value = entity.ViewTimes;
                parameters[23].Value = entity.WebTitle;
                parameters[24].Value = entity.WebKeyWord;
                parameters[25].Value = entity.WebDescript;
                parameters[26].Value = entity.ImgTitle;
                parameters[27].Value = entity.ImgAlt;
                parameters[28].Value = entity.TemplateName;
                parameters[29].Value = entity.IsTemplate;
                parameters[30].Value = entity.OrderIndex;
                parameters[31].Value = entity.UploadDate;
                parameters[32].Value = entity.MiniWholesale;
                parameters[33].Value = entity.MaxWholesale;
                parameters[34].Value = entity.IsTrash;
                parameters[35].Value = entity.IsGift;
                parameters[36].Value = entity.ChangeIntegral;
                parameters[37].Value = entity.HtmlID;
                parameters[38].Value = entity.ImageSmall;
                parameters[39].Value = entity.ImageMiddle;
                parameters[40].Value = entity.ImageBig;

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                try
                {
                    // Each update takes effect on its own. A failure on one entity leaves the
                    // earlier updates in place and skips the rest.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    nResult++;
                }
                catch (Exception ex)
                {
                    string error = string.Empty;
                    error = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    // The message holds the SQL text, which is identical for every entity, so it
                    // does not show which entity failed.
                    throw new DALException(error);
                }
            }
            // Equals the list length whenever no exception was thrown.
            return nResult;
        }

		/// <summary>
        /// 事务处理：更新一条记录
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns></returns>
		public int Update(TransactionManager p_trans, Products entity)
		{
		    // Receives the rows matched inside the caller's transaction; 0 means no row with that
		    // productID exists there.
		    int nResult = 0;
		    StringBuilder strSql=new StringBuilder();
			// The SET list and WHERE clause are the same as in the non-transaction Update.
			// productID is used to find the row and is never written.
			strSql.Append("update  shop_products set ");
				strSql.Append("outProductID=@outProductID,");
				strSql.Append("categoryID=@categoryID,");
				strSql.Append("brandID=@brandID,");
				strSql.Append("manuID=@manuID,");
				strSql.Append("productName=@productName,");
				strSql.Append("stockQty=@stockQty,");
				strSql.Append("lowLimit=@lowLimit,");
				strSql.Append("upperLimit=@upperLimit,");
				strSql.Append("priceUnit=@priceUnit,");
				strSql.Append("soldQty=@soldQty,");
				strSql.Append("quotePrice=@quotePrice,");
				strSql.Append("salePrice=@salePrice,");
				strSql.Append("wholeSalePrice=@wholeSalePrice,");
				strSql.Append("costPrice=@costPrice,");
				strSql.Append("integral=@integral,");
				strSql.Append("productSize=@productSize,");
				strSql.Append("productColor=@productColor,");
				strSql.Append("productWeight=@productWeight,");
				strSql.Append("productBrief=@productBrief,");
				strSql.Append("productDetails=@productDetails,");
				strSql.Append("isOnSale=@isOnSale,");
				strSql.Append("viewTimes=@viewTimes,");
				strSql.Append("webTitle=@webTitle,");
				strSql.Append("webKeyWord=@webKeyWord,");
				strSql.Append("webDescript=@webDescript,");
				strSql.Append("imgTitle=@imgTitle,");
				strSql.Append("imgAlt=@imgAlt,");
				strSql.Append("templateName=@templateName,");
				strSql.Append("isTemplate=@isTemplate,");
				strSql.Append("orderIndex=@orderIndex,");
				strSql.Append("uploadDate=@uploadDate,");
				strSql.Append("miniWholesale=@miniWholesale,");
				strSql.Append("maxWholesale=@maxWholesale,");
				strSql.Append("isTrash=@isTrash,");
				strSql.Append("isGift=@isGift,");
				strSql.Append("changeIntegral=@changeIntegral,");
				strSql.Append("htmlID=@htmlID,");
				strSql.Append("imageSmall=@imageSmall,");
				strSql.Append("imageMiddle=@imageMiddle,");
				strSql.Append("imageBig=@imageBig");
			strSql.Append(" where productID=@productID ");

			SqlParameter[] parameters ={
				new SqlParameter("@productID", SqlDbType.VarChar),
				new SqlParameter("@outProductID", SqlDbType.VarChar),
				new SqlParameter("@categoryID", SqlDbType.VarChar),
				new SqlParameter("@brandID", SqlDbType.VarChar),
				new SqlParameter("@manuID", SqlDbType.VarChar),
				new SqlParameter("@productName", SqlDbType.NVarChar),
				new SqlParameter("@stockQty", SqlDbType.Float),
				new SqlParameter("@lowLimit", SqlDbType.Float),
				new SqlParameter("@upperLimit", SqlDbType.Float),
				new SqlParameter("@priceUnit", SqlDbType.NVarChar),
				new SqlParameter("@soldQty", SqlDbType.Float),
				new SqlParameter("@quotePrice", SqlDbType.Money),
				new SqlParameter("@salePrice", SqlDbType.Money),
				new SqlParameter("@wholeSalePrice", SqlDbType.Money),
				new SqlParameter("@costPrice", SqlDbType.Money),
				new SqlParameter("@integral", SqlDbType.Int),
				new SqlParameter("@productSize", SqlDbType.NVarChar),
				new SqlParameter("@productColor", SqlDbType.NVarChar),
				new SqlParameter("@productWeight", SqlDbType.Int),
				new SqlParameter("@productBrief", SqlDbType.NVarChar),
				new SqlParameter("@productDetails", SqlDbType.NText),
				new SqlParameter("@isOnSale", SqlDbType.Bit),
				new SqlParameter("@viewTimes", SqlDbType.Int),
				new SqlParameter("@webTitle", SqlDbType.NVarChar),
				new SqlParameter("@webKeyWord", SqlDbType.NVarChar),
				new SqlParameter("@webDescript", SqlDbType.NVarChar),
				new SqlParameter("@imgTitle", SqlDbType.NVarChar),
				new SqlParameter("@imgAlt", SqlDbType.NVarChar),
				new SqlParameter("@templateName", SqlDbType.NVarChar),
				new SqlParameter("@isTemplate", SqlDbType.Bit),
				new SqlParameter("@orderIndex", SqlDbType.Int),
				new SqlParameter("@uploadDate", SqlDbType.DateTime),
				new SqlParameter("@miniWholesale", SqlDbType.Float),
				new SqlParameter("@maxWholesale", SqlDbType.Float),
				new SqlParameter("@isTrash", SqlDbType.Bit),
				new SqlParameter("@isGift", SqlDbType.Bit),
				new SqlParameter("@changeIntegral", SqlDbType.Int),
				new SqlParameter("@htmlID", SqlDbType.VarChar),
				new SqlParameter("@imageSmall", SqlDbType.VarChar),
				new SqlParameter("@imageMiddle", SqlDbType.VarChar),
				new SqlParameter("@imageBig", SqlDbType.VarChar)};
			// All columns except the key are overwritten from the entity. Unset properties write
			// NULL or defaults, exactly as in the non-transaction Update.
			parameters[0].Value = entity.ProductID;
			parameters[1].Value = entity.OutProductID;
			parameters[2].Value = entity.CategoryID;
			parameters[3].Value = entity.BrandID;
			parameters[4].Value = entity.ManuID;
			parameters[5].Value = entity.ProductName;
			parameters[6].Value = entity.StockQty;
			parameters[7].Value = entity.LowLimit;
			parameters[8].Value = entity.UpperLimit;
			parameters[9].Value = entity.PriceUnit;
			parameters[10].Value = entity.SoldQty;
			parameters[11].Value = entity.QuotePrice;
			parameters[12].Value = entity.SalePrice;
			parameters[13].Value = entity.WholeSalePrice;
			parameters[14].Value = entity.CostPrice;
			parameters[15].Value = entity.Integral;
			parameters[16].Value = entity.ProductSize;
			parameters[17].Value = entity.ProductColor;
			parameters[18].Value = entity.ProductWeight;
			parameters[19].Value = entity.ProductBrief;
			parameters[20].Value = entity.ProductDetails;
			parameters[21].Value = entity.IsOnSale;
			parameters[22].Value = entity.ViewTimes;
			parameters[23].Value = entity.WebTitle;
			parameters[24].Value = entity.WebKeyWord;
			parameters[25].Value = entity.WebDescript;
			parameters[26].Value = entity.ImgTitle;
			parameters[27].Value = entity.ImgAlt;
			parameters[28].Value = entity.TemplateName;
			parameters[29].Value = entity.IsTemplate;
			parameters[30].Value = entity.OrderIndex;
			parameters[31].Value = entity.UploadDate;
			parameters[32].Value = entity.MiniWholesale;
			parameters[33].Value = entity.MaxWholesale;
			parameters[34].Value = entity.IsTrash;
			parameters[35].Value = entity.IsGift;
			parameters[36].Value = entity.ChangeIntegral;
			parameters[37].Value = entity.HtmlID;
			parameters[38].Value = entity.ImageSmall;
			parameters[39].Value = entity.ImageMiddle;
			parameters[40].Value = entity.ImageBig;

            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			try
			{
                // Runs on p_trans.Trans, so the change is visible to later statements in the same
                // transaction and becomes final only when the caller commits. A null p_trans
                // surfaces as DALException.
                nResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
			catch(Exception ex)
			{
                string error = string.Empty;
                error = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(error);
			}
			// The count reflects the state inside the transaction at the time the update ran.
			return nResult;
		}

        /// <summary>
        /// 事务处理：更新多条记录
        /// </summary>
        /// <param name="entityList">实体类列表</param>
        /// <returns></returns>
		public int Update(TransactionManager p_trans, List<Products> entityList)
		{
		    // Counts statements issued on the transaction, one per entity, not rows matched.
		    int nResult = 0;
            // Every update shares p_trans.Trans. After a failure, the earlier updates remain
            // pending in that transaction until the caller commits or rolls back.
            foreach (var entity in entityList)
			{
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update  shop_products set ");
                strSql.Append("outProductID=@outProductID,");
                strSql.Append("categoryID=@categoryID,");
                strSql.Append("brandID=@brandID,");
                strSql.Append("manuID=@manuID,");
                strSql.Append("productName=@productName,");
                strSql.Append("stockQty=@stockQty,");
                strSql.Append("lowLimit=@lowLimit,");
                strSql.Append("upperLimit=@upperLimit,");
                strSql.Append("priceUnit=@priceUnit,");
                strSql.Append("soldQty=@soldQty,");
                strSql.Append("quotePrice=@quotePrice,");
                strSql.Append("salePrice=@salePrice,");
                strSql.Append("wholeSalePrice=@wholeSalePrice,");
                strSql.Append("costPrice=@costPrice,");
                strSql.Append("integral=@integral,");
                strSql.Append("productSize=@productSize,");
                strSql.Append("productColor=@productColor,");
                strSql.Append("productWeight=@productWeight,");
                strSql.Append("productBrief=@productBrief,");
                strSql.Append("productDetails=@productDetails,");
                strSql.Append("isOnSale=@isOnSale,");
                strSql.Append("viewTimes=@viewTimes,");
                strSql.Append("webTitle=@webTitle,");
                strSql.Append("webKeyWord=@webKeyWord,");
                strSql.Append("webDescript=@webDescript,");
                strSql.Append("imgTitle=@imgTitle,");
                strSql.Append("imgAlt=@imgAlt,");
                strSql.Append("templateName=@templateName,");
                strSql.Append("isTemplate=@isTemplate,");
                strSql.Append("orderIndex=@orderIndex,");
                strSql.Append("uploadDate=@uploadDate,");
                strSql.Append("miniWholesale=@miniWholesale,");
                strSql.Append("maxWholesale=@maxWholesale,");
                strSql.Append("isTrash=@isTrash,");
                strSql.Append("isGift=@isGift,");
                strSql.Append("changeIntegral=@changeIntegral,");
                strSql.Append("htmlID=@htmlID,");
                strSql.Append("imageSmall=@imageSmall,");
                strSql.Append("imageMiddle=@imageMiddle,");
                strSql.Append("imageBig=@imageBig");
                strSql.Append(" where productID=@productID ");

                SqlParameter[] parameters ={
				    new SqlParameter("@productID", SqlDbType.VarChar),
				    new SqlParameter("@outProductID", SqlDbType.VarChar),
				    new SqlParameter("@categoryID", SqlDbType.VarChar),
				    new SqlParameter("@brandID", SqlDbType.VarChar),
				    new SqlParameter("@manuID", SqlDbType.VarChar),
				    new SqlParameter("@productName", SqlDbType.NVarChar),
				    new SqlParameter("@stockQty", SqlDbType.Float),
				    new SqlParameter("@lowLimit", SqlDbType.Float),
				    new SqlParameter("@upperLimit", SqlDbType.Float),
				    new SqlParameter("@priceUnit", SqlDbType.NVarChar),
				    new SqlParameter("@soldQty", SqlDbType.Float),
				    new SqlParameter("@quotePrice", SqlDbType.Money),
				    new SqlParameter("@salePrice", SqlDbType.Money),
				    new SqlParameter("@wholeSalePrice", SqlDbType.Money),
				    new SqlParameter("@costPrice", SqlDbType.Money),
				    new SqlParameter("@integral", SqlDbType.Int),
				    new SqlParameter("@productSize", SqlDbType.NVarChar),
				    new SqlParameter("@productColor", SqlDbType.NVarChar),
				    new SqlParameter("@productWeight", SqlDbType.Int),
				    new SqlParameter("@productBrief", SqlDbType.NVarChar),
				    new SqlParameter("@productDetails", SqlDbType.NText),
				    new SqlParameter("@isOnSale", SqlDbType.Bit),
				    new SqlParameter("@viewTimes", SqlDbType.Int),
				    new SqlParameter("@webTitle", SqlDbType.NVarChar),
				    new SqlParameter("@webKeyWord", SqlDbType.NVarChar),
				    new SqlParameter("@webDescript", SqlDbType.NVarChar),
				    new SqlParameter("@imgTitle", SqlDbType.NVarChar),
				    new SqlParameter("@imgAlt", SqlDbType.NVarChar),
				    new SqlParameter("@templateName", SqlDbType.NVarChar),
				    new SqlParameter("@isTemplate", SqlDbType.Bit),
				    new SqlParameter("@orderIndex", SqlDbType.Int),
				    new SqlParameter("@uploadDate", SqlDbType.DateTime),
				    new SqlParameter("@miniWholesale", SqlDbType.Float),
				    new SqlParameter("@maxWholesale", SqlDbType.Float),
				    new SqlParameter("@isTrash", SqlDbType.Bit),
				    new SqlParameter("@isGift", SqlDbType.Bit),
				    new SqlParameter("@changeIntegral", SqlDbType.Int),
				    new SqlParameter("@htmlID", SqlDbType.VarChar),
				    new SqlParameter("@imageSmall", SqlDbType.VarChar),
				    new SqlParameter("@imageMiddle", SqlDbType.VarChar),
				    new SqlParameter("@imageBig", SqlDbType.VarChar)};
                // A null entity throws here, outside the try block, as an unwrapped
                // NullReferenceException.
                parameters[0].Value = entity.ProductID;
                parameters[1].Value = entity.OutProductID;
                parameters[2].Value = entity.CategoryID;
                parameters[3].Value = entity.BrandID;
                parameters[4].Value = entity.ManuID;
                parameters[5].Value = entity.ProductName;
                parameters[6].Value = entity.StockQty;
                parameters[7].Value = entity.LowLimit;
                parameters[8].Value = entity.UpperLimit;
                parameters[9].Value = entity.PriceUnit;
                parameters[10].Value = entity.SoldQty;
                parameters[11].Value = entity.QuotePrice;
                parameters[12].Value = entity.SalePrice;
                parameters[13].Value = entity.WholeSalePrice;
                parameters[14].Value = entity.CostPrice;
                parameters[15].Value = entity.Integral;
                parameters[16].Value = entity.ProductSize;
                parameters[17].Value = entity.ProductColor;
                parameters[18].Value = entity.ProductWeight;
                parameters[19].Value = entity.ProductBrief;
                parameters[20].Value = entity.ProductDetails;
                parameters[21].Value = entity.IsOnSale;
                parameters[22].Value = entity.ViewTimes;
                parameters[23].Value = entity.WebTitle;
                parameters[24].Value = entity.WebKeyWord;
                parameters[25].Value = entity.WebDescript;
                parameters[26].Value = entity.ImgTitle;
                parameters[27].Value = entity.ImgAlt;
                parameters[28].Value = entity.TemplateName;
                parameters[29].Value = entity.IsTemplate;
                parameters[30].Value = entity.OrderIndex;
                parameters[31].Value = entity.UploadDate;
                parameters[32].Value = entity.MiniWholesale;
                parameters[33].Value = entity.MaxWholesale;
                parameters[34].Value = entity.IsTrash;
                parameters[35].Value = entity.IsGift;
                parameters[36].Value = entity.ChangeIntegral;
                parameters[37].Value = entity.HtmlID;
                parameters[38].Value = entity.ImageSmall;
                parameters[39].Value = entity.ImageMiddle;
                parameters[40].Value = entity.ImageBig;

                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                try
                {
                    // The per-statement row count is ignored, so an entity whose productID matches
                    // nothing still adds one.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    nResult++;
                }
                catch (Exception ex)
                {
                    string error = string.Empty;
                    error = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(error);
                }
            }
            // Equals entityList.Count whenever the loop completes.
            return nResult;
		}

		/// <summary>
        /// 删除数据库表内的一条记录
        /// 在数据库里删除实体类中对应的记录
        /// </summary>
        /// <param name="entity">实体类，通过key属性或键值查找后，将得到的记录在数据库删除</param>
        /// <returns>返回更新数据库的记录数</returns>
		public int Delete(Products entity)
		{
		    // Receives the number of rows deleted: 1 for an existing product and 0 when none
		    // matches.
		    int nResult = 0;
		    StringBuilder strSql=new StringBuilder();
			// T-SQL allows FROM to be left out of DELETE, so this statement deletes from
			// shop_products.
			strSql.Append("delete  shop_products ");
			strSql.Append(" where productID= @productID ");

			// This constructor infers the parameter type from the value. A string ProductID is
			// therefore sent as NVarChar, not the VarChar that Insert and Update use.
			SqlParameter[] parameters ={
					new SqlParameter("@productID", entity.ProductID)		};
            // A null ProductID becomes DBNull.Value. The condition productID = NULL is then
            // unknown under SQL Server's default ANSI_NULLS, so no row is deleted and the result
            // is 0.
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			try
			{
                // Runs outside any transaction, so the delete takes effect as soon as it succeeds.
                nResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
            catch (Exception ex)
            {
                string error = string.Empty;
                error = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(error);
            }
			// Returns 0 without error when the product does not exist.
			return nResult;
		}

        /// <summary>
        /// 删除数据库表内的一条记录
        /// </summary>
        /// <param name="p_strKey">键值，通过key属性或键值查找后，将得到的记录在数据库删除</param>
        /// <returns>返回更新数据库的记录数</returns>
        public int Delete(string p_strKey)
		{
		    // Performs the same delete as Delete(Products), keyed by the string directly, so the
		    // caller needs only the key.
		    int nResult = 0;
		    StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_products ");
			strSql.Append(" where productID= @productID ");

			// The type is inferred from the string, as in Delete(Products). A null key becomes
			// DBNull.Value below and deletes nothing.
			SqlParameter[] parameters ={
					new SqlParameter("@productID",p_strKey)		};
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			try
			{
                // Deletes every row whose productID equals p_strKey. The count is 0 when no such
                // row exists.
                nResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
			}
            catch (Exception ex)
            {
                string error = string.Empty;
                error = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(error);
            }
			return nResult;
		}

        /// <summary>
        /// 根据条件删除数据
        /// </summary>
        /// <param name="p_strWhere">条件语句</param>
        /// <param name="parameters">参数集合</param>
        /// <returns>返回更新数据库的记录数</returns>
        public int Delete(string p_strWhere, params SqlParameter[] parameters)
        {
            // Receives how many rows matched the caller's condition and were deleted.
            int nResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_products ");
            // p_strWhere is inserted as SQL text, not as a parameter. It must be a complete,
            // non-empty condition such as productID = @id, with @id supplied in parameters. An
            // empty string leaves a bare where and the statement fails. Use Clear to remove every
            // row.
            strSql.Append(" where "+p_strWhere);

            // When no parameters are passed, C# supplies an empty array rather than null. Null
            // arrives only when a caller passes null explicitly, and then the loop is skipped.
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
                // The result can be greater than 1. For example, categoryID = @c removes every
                // product in that category in one statement.
                nResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string error = string.Empty;
                error = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(error);
            }
            return nResult;
        }

		/// <summary>
        /// 事务处理：删除数据库表内的一条记录
        /// 在数据库里删除实体类中对应的记录
        /// </summary>
        /// <param name="entity">实体类，通过key属性或键值查找后，将得到的记录在数据库删除</param>
        /// <returns>返回更新数据库的记录数</returns>
		public int Delete(TransactionManager p_trans, Products entity)
		{
		    // Receives the rows deleted inside the caller's transaction.
		    int nResult = 0;
		    StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_products ");
			strSql.Append(" where productID= @productID ");

			// The type is inferred from ProductID, giving NVarChar for a string. A null ProductID
			// becomes DBNull.Value and matches no row.
			SqlParameter[] parameters ={
					new SqlParameter("@productID", entity.ProductID)		};
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			try
			{
                // Runs on p_trans.Trans. The row is gone for later statements in the same
                // transaction but comes back if the caller rolls back.
                nResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
            catch (Exception ex)
            {
                string error = string.Empty;
                error = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(error);
            }
			return nResult;
		}

        /// <summary>
        /// 事务处理：删除数据库表内的一条记录
        /// </summary>
        /// <param name="p_strKey">键值，通过key属性或键值查找后，将得到的记录在数据库删除</param>
        /// <returns>返回更新数据库的记录数</returns>
        public int Delete(TransactionManager p_trans, string p_strKey)
		{
		    // Performs the transactional delete by key, with the same statement as Delete(string).
		    int nResult = 0;
		    StringBuilder strSql=new StringBuilder();
			strSql.Append("delete  shop_products ");
			strSql.Append(" where productID= @productID ");

			SqlParameter[] parameters ={
					new SqlParameter("@productID",p_strKey)		};
            foreach (SqlParameter parameter in parameters)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
			try
			{
                // A null p_trans throws NullReferenceException inside the try and reaches the
                // caller as DALException.
                nResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
			}
            catch (Exception ex)
            {
                string error = string.Empty;
                error = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(error);
            }
			return nResult;
		}

        /// <summary>
        /// 根据条件删除数据
        /// </summary>
        /// <param name="p_strWhere">条件语句</param>
        /// <param name="parameters">参数集合</param>
        /// <returns>返回更新数据库的记录数</returns>
        public int Delete(TransactionManager p_trans, string p_strWhere, params SqlParameter[] parameters)
        {
            // Performs the transactional delete by condition. The rules for p_strWhere and
            // parameters are the same as in the non-transaction overload.
            int nResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete  shop_products ");
            // p_strWhere is raw SQL text and must not be empty. Its placeholders must match the
            // names in parameters.
            strSql.Append(" where "+ p_strWhere);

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
                // Every row matching the condition is deleted within p_trans. The deletion is
                // undone if the caller rolls back.
                nResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
            }
            catch (Exception ex)
            {
                string error = string.Empty;
                error = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(error);
            }
            return nResult;
        }

        /// <summary>
        /// 根据列表删除数据
        /// </summary>
        /// <param name="entityList">数据列表</param>
        /// <returns>返回更新数据库的记录数</returns>
        public int Delete(List<Products> entityList)
        {
            // Counts delete statements that completed, one per entity, whether or not a row
            // matched.
            int nResult = 0;
            // An empty list returns 0. A null list or a null entity throws NullReferenceException
            // outside the try block.
            foreach (var entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_products ");
                strSql.Append(" where productID= @productID ");

                // The key parameter's type is inferred from each entity's ProductID, as in
                // Delete(Products).
                SqlParameter[] parameters ={
				    new SqlParameter("@productID", entity.ProductID)	};
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                try
                {
                    // Each delete takes effect on its own. If the fourth entity fails, the first
                    // three rows are already gone and the rest are not tried.
                    SqlHelper.ExecuteNonQuery(strSql.ToString(), parameters);
                    nResult++;
                }
                catch (Exception ex)
                {
                    string error = string.Empty;
                    error = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(error);
                }
            }

            // Equals entityList.Count when no exception occurred, even if some productIDs matched
            // nothing.
            return nResult;
        }

        /// <summary>
        /// 事务处理：根据列表删除数据
        /// </summary>
        /// <param name="entityList">数据列表</param>
        /// <returns>返回更新数据库的记录数</returns>
        public int Delete(TransactionManager p_trans, List<Products> entityList)
        {
            // Counts delete statements issued on p_trans, one per entity.
            int nResult = 0;
            // All deletes share p_trans.Trans. After a failure partway, the earlier deletes stay
            // pending in that transaction until the caller decides.
            foreach (var entity in entityList)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete  shop_products ");
                strSql.Append(" where productID= @productID ");

                SqlParameter[] parameters ={
				    new SqlParameter("@productID", entity.ProductID)	};
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                }
                try
                {
                    // The row count from each statement is discarded, so nResult counts calls, not
                    // removed rows.
                    SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                    nResult++;
                }
                catch (Exception ex)
                {
                    string error = string.Empty;
                    error = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                    throw new DALException(error);
                }
            }
            // Equals entityList.Count whenever the loop completes.
            return nResult;
        }

        /// <summary>
        /// 清除数据
        /// </summary>
        /// <returns>返回更新数据库的记录数</returns>
        public int Clear()
        {
            // Receives the number of rows removed from the whole table.
            int nResult = 0;
            StringBuilder strSql = new StringBuilder();
            // There is no where clause, so every row in shop_products is deleted.
            strSql.Append("delete shop_products ");

            try
            {
                // The cast gives the null a type, so the call binds to the overload that takes a
                // SqlParameter array. No parameters are needed for this statement.
                nResult = SqlHelper.ExecuteNonQuery(strSql.ToString(), (SqlParameter[])null);
            }
            catch (Exception ex)
            {
                string error = string.Empty;
                error = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(error);
            }
            return nResult;
        }

        /// <summary>
        /// 清除数据
        /// </summary>
        /// <param name="p_trans">事务处理</param>
        /// <returns>返回更新数据库的记录数</returns>
        public int Clear(TransactionManager p_trans)
        {
            // Clears the whole table inside the caller's transaction.
            int nResult = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete shop_products ");

            try
            {
                // Runs on p_trans.Trans, so the emptied table is final only when the caller
                // commits.
                nResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, strSql.ToString(), (SqlParameter[])null);
            }
            catch (Exception ex)
            {
                string error = string.Empty;
                error = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(error);
            }
            return nResult;
        }

        /// <summary>
        /// 根据SqlDataReader，填充指定实体
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <param name="rd">SqlDataReader</param>
        public void FillEntity(Products entity, SqlDataReader rd)
        {
            // Reads only the current row. The single Read call moves to the first row and its
            // return value is not checked. The caller must already know the reader has a row, as
            // Find does with HasRows. Any further rows are ignored.
            rd.Read();
            	// Columns are read by position, 0 through 40, so the reader's select list must
            	// follow the exact order used by the Find methods. Null strings become empty
            	// strings and text is trimmed, so a stored 'A01  ' comes back as 'A01'.
            	entity.ProductID=rd[0]==DBNull.Value?"":rd.GetString(0).Trim();
				entity.OutProductID=rd[1]==DBNull.Value?"":rd.GetString(1).Trim();
				entity.CategoryID=rd[2]==DBNull.Value?"":rd.GetString(2).Trim();
				entity.BrandID=rd[3]==DBNull.Value?"":rd.GetString(3).Trim();
				entity.ManuID=rd[4]==DBNull.Value?"":rd.GetString(4).Trim();
				entity.ProductName=rd[5]==DBNull.Value?"":rd.GetString(5).Trim();
				// GetDouble expects a SQL float column. A NULL quantity reads back as 0, so NULL
				// and a real zero look the same on the entity.
				entity.StockQty=rd[6]==DBNull.Value?0:rd.GetDouble(6);
				entity.LowLimit=rd[7]==DBNull.Value?0:rd.GetDouble(7);
				entity.UpperLimit=rd[8]==DBNull.Value?0:rd.GetDouble(8);
				entity.PriceUnit=rd[9]==DBNull.Value?"":rd.GetString(9).Trim();
				entity.SoldQty=rd[10]==DBNull.Value?0:rd.GetDouble(10);
				// Money columns are read with GetDecimal, and NULL prices become 0.
				entity.QuotePrice=rd[11]==DBNull.Value?0:rd.GetDecimal(11);
				entity.SalePrice=rd[12]==DBNull.Value?0:rd.GetDecimal(12);
				entity.WholeSalePrice=rd[13]==DBNull.Value?0:rd.GetDecimal(13);
				entity.CostPrice=rd[14]==DBNull.Value?0:rd.GetDecimal(14);
				// Int columns use GetInt32, with NULL giving 0.
				entity.Integral=rd[15]==DBNull.Value?0:rd.GetInt32(15);
				entity.ProductSize=rd[16]==DBNull.Value?"":rd.GetString(16).Trim();
				entity.ProductColor=rd[17]==DBNull.Value?"":rd.GetString(17).Trim();
				entity.ProductWeight=rd[18]==DBNull.Value?0:rd.GetInt32(18);
				entity.ProductBrief=rd[19]==DBNull.Value?"":rd.GetString(19).Trim();
				entity.ProductDetails=rd[20]==DBNull.Value?"":rd.GetString(20).Trim();
				// The && short-circuits, so GetBoolean runs only on non-NULL values and a NULL
				// flag reads as false.
				entity.IsOnSale=rd[21]!=DBNull.Value&&rd.GetBoolean(21);
				entity.ViewTimes=rd[22]==DBNull.Value?0:rd.GetInt32(22);
				entity.WebTitle=rd[23]==DBNull.Value?"":rd.GetString(23).Trim();
				entity.WebKeyWord=rd[24]==DBNull.Value?"":rd.GetString(24).Trim();
				entity.WebDescript=rd[25]==DBNull.Value?"":rd.GetString(25).Trim();
				entity.ImgTitle=rd[26]==DBNull.Value?"":rd.GetString(26).Trim();
				entity.ImgAlt=rd[27]==DBNull.Value?"":rd.GetString(27).Trim();
				entity.TemplateName=rd[28]==DBNull.Value?"":rd.GetString(28).Trim();
				entity.IsTemplate=rd[29]!=DBNull.Value&&rd.GetBoolean(29);
				entity.OrderIndex=rd[30]==DBNull.Value?0:rd.GetInt32(30);
				// A NULL upload date becomes a fixed date parsed from the literal, so UploadDate
				// always ends up holding a value.
				entity.UploadDate=rd[31]==DBNull.Value?DateTime.Parse("1901-01-01"):rd.GetDateTime(31);
				entity.MiniWholesale=rd[32]==DBNull.Value?0:rd.GetDouble(32);
				entity.MaxWholesale=rd[33]==DBNull.Value?0:rd.GetDouble(33);
				entity.IsTrash=rd[34]!=DBNull.Value&&rd.GetBoolean(34);
				entity.IsGift=rd[35]!=DBNull.Value&&rd.GetBoolean(35);
				entity.ChangeIntegral=rd[36]==DBNull.Value?0:rd.GetInt32(36);
				entity.HtmlID=rd[37]==DBNull.Value?"":rd.GetString(37).Trim();
				entity.ImageSmall=rd[38]==DBNull.Value?"":rd.GetString(38).Trim();
				entity.ImageMiddle=rd[39]==DBNull.Value?"":rd.GetString(39).Trim();
				entity.ImageBig=rd[40]==DBNull.Value?"":rd.GetString(40).Trim();
        }

        /// <summary>
        /// 根据SqlDataReader,填充指定实体
        /// </summary>
        /// <param name="entityList">实体类列表</param>
        /// <param name="rd">SqlDataReader</param>
        public void FillEntity(List<Products> entityList, SqlDataReader rd)
        {
            // Loops until Read returns false, consuming every remaining row; an empty reader adds
            // nothing. Entities are appended to the caller's list without clearing it first.
            while (rd.Read())
            {
                // Creates a new Products object for each row, so list entries never share an
                // object.
                Products entity = new Products();
                	// Uses the same positional mapping and NULL defaults as the single-row
                	// FillEntity, so both copies must change together.
                	entity.ProductID=rd[0]==DBNull.Value?"":rd.GetString(0).Trim();
				entity.OutProductID=rd[1]==DBNull.Value?"":rd.GetString(1).Trim();
				entity.CategoryID=rd[2]==DBNull.Value?"":rd.GetString(2).Trim();
				entity.BrandID=rd[3]==DBNull.Value?"":rd.GetString(3).Trim();
				entity.ManuID=rd[4]==DBNull.Value?"":rd.GetString(4).Trim();
				entity.ProductName=rd[5]==DBNull.Value?"":rd.GetString(5).Trim();
				entity.StockQty=rd[6]==DBNull.Value?0:rd.GetDouble(6);
				entity.LowLimit=rd[7]==DBNull.Value?0:rd.GetDouble(7);
				entity.UpperLimit=rd[8]==DBNull.Value?0:rd.GetDouble(8);
				entity.PriceUnit=rd[9]==DBNull.Value?"":rd.GetString(9).Trim();
				entity.SoldQty=rd[10]==DBNull.Value?0:rd.GetDouble(10);
				entity.QuotePrice=rd[11]==DBNull.Value?0:rd.GetDecimal(11);
				entity.SalePrice=rd[12]==DBNull.Value?0:rd.GetDecimal(12);
				entity.WholeSalePrice=rd[13]==DBNull.Value?0:rd.GetDecimal(13);
				entity.CostPrice=rd[14]==DBNull.Value?0:rd.GetDecimal(14);
				entity.Integral=rd[15]==DBNull.Value?0:rd.GetInt32(15);
				entity.ProductSize=rd[16]==DBNull.Value?"":rd.GetString(16).Trim();
				entity.ProductColor=rd[17]==DBNull.Value?"":rd.GetString(17).Trim();
				entity.ProductWeight=rd[18]==DBNull.Value?0:rd.GetInt32(18);
				entity.ProductBrief=rd[19]==DBNull.Value?"":rd.GetString(19).Trim();
				entity.ProductDetails=rd[20]==DBNull.Value?"":rd.GetString(20).Trim();
				entity.IsOnSale=rd[21]!=DBNull.Value&&rd.GetBoolean(21);
				entity.ViewTimes=rd[22]==DBNull.Value?0:rd.GetInt32(22);
				entity.WebTitle=rd[23]==DBNull.Value?"":rd.GetString(23).Trim();
				entity.WebKeyWord=rd[24]==DBNull.Value?"":rd.GetString(24).Trim();
				entity.WebDescript=rd[25]==DBNull.Value?"":rd.GetString(25).Trim();
				entity.ImgTitle=rd[26]==DBNull.Value?"":rd.GetString(26).Trim();
				entity.ImgAlt=rd[27]==DBNull.Value?"":rd.GetString(27).Trim();
				entity.TemplateName=rd[28]==DBNull.Value?"":rd.GetString(28).Trim();
				entity.IsTemplate=rd[29]!=DBNull.Value&&rd.GetBoolean(29);
				entity.OrderIndex=rd[30]==DBNull.Value?0:rd.GetInt32(30);
				entity.UploadDate=rd[31]==DBNull.Value?DateTime.Parse("1901-01-01"):rd.GetDateTime(31);
				entity.MiniWholesale=rd[32]==DBNull.Value?0:rd.GetDouble(32);
				entity.MaxWholesale=rd[33]==DBNull.Value?0:rd.GetDouble(33);
				entity.IsTrash=rd[34]!=DBNull.Value&&rd.GetBoolean(34);
				entity.IsGift=rd[35]!=DBNull.Value&&rd.GetBoolean(35);
				entity.ChangeIntegral=rd[36]==DBNull.Value?0:rd.GetInt32(36);
				entity.HtmlID=rd[37]==DBNull.Value?"":rd.GetString(37).Trim();
				entity.ImageSmall=rd[38]==DBNull.Value?"":rd.GetString(38).Trim();
				entity.ImageMiddle=rd[39]==DBNull.Value?"":rd.GetString(39).Trim();
				entity.ImageBig=rd[40]==DBNull.Value?"":rd.GetString(40).Trim();

                // Adds each entity in reader order, which follows the query's order by clause when
                // one was given.
                entityList.Add(entity);
            }
        }

        /// <summary>
        /// 根据条件查询,返回实体类
        /// 查找指定条件的记录，在数据库查到的记录赋给对应实体类，返回实体类
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <param name="p_strWhere">条件语句</param>
        /// <param name="parameters">参数集合</param>
        public void Find(Products entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // rd stays null until ExecuteReader returns, which lets the finally block skip Close
            // when the query never ran.
            SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
			// The select list has the 41 columns in the order FillEntity reads them by position.
			strSql.Append("select productID,outProductID,categoryID,brandID,manuID,productName,stockQty,lowLimit,upperLimit,priceUnit,soldQty,quotePrice,salePrice,wholeSalePrice,costPrice,integral,productSize,productColor,productWeight,productBrief,productDetails,isOnSale,viewTimes,webTitle,webKeyWord,webDescript,imgTitle,imgAlt,templateName,isTemplate,orderIndex,uploadDate,miniWholesale,maxWholesale,isTrash,isGift,changeIntegral,htmlID,imageSmall,imageMiddle,imageBig");
			strSql.Append(" from shop_products");
			// Only an empty string leaves the where clause out. p_strWhere is SQL text, and its
			// placeholders must match the names in parameters, for example productID = @id with a
			// parameter named @id.
			if (p_strWhere !="")
			{
				strSql.Append(" where "+p_strWhere);
			}
            // Null values in the caller's parameters are replaced in place, so the caller's
            // SqlParameter objects keep DBNull.Value afterwards.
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
                // Runs outside any transaction. The reader must stay open while FillEntity reads
                // it, which is why it is closed in finally rather than here.
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
		        // HasRows shows whether anything matched before FillEntity calls Read. With no
		        // match, FillEntity is not called and the object the caller passed in is not
		        // filled.
		        if(rd== null || !rd.HasRows)
		        {
			        entity =null;
		        }
		        else
		        {
			        // When several rows match, only the first row read is used. Without an order
			        // by clause, the server decides which row that is.
			        FillEntity(entity, rd);
		        }
			}
			catch(Exception ex)
			{
                entity = null;
                string error = string.Empty;
                error = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(error);
			}
			finally
			{
                // Closing the reader here covers both the normal path and the path where the catch
                // block throws.
                if (rd != null)
                {
                    rd.Close();
                }
			}
        }
        
        /// <summary>
        /// 根据条件查询及排序条件查询,返回实体类列表
        /// 查找指定条件的记录，在数据库查到的记录赋给实体类列表，返回实体类列表
        /// </summary>
        /// <param name="entityList">实体类列表</param>
        /// <param name="p_strWhere">条件语句</param>
        /// <param name="p_strOrderBy">排序条件,如要按照 “productID” 排序,可输入 “ productID desc ”</param>
        /// <param name="parameters">参数集合</param>
        public void Find(List<Products> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            // Fills a caller-supplied list instead of one entity. The query is built the same way
            // as in Find(Products, ...), plus an optional order by.
            SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select productID,outProductID,categoryID,brandID,manuID,productName,stockQty,lowLimit,upperLimit,priceUnit,soldQty,quotePrice,salePrice,wholeSalePrice,costPrice,integral,productSize,productColor,productWeight,productBrief,productDetails,isOnSale,viewTimes,webTitle,webKeyWord,webDescript,imgTitle,imgAlt,templateName,isTemplate,orderIndex,uploadDate,miniWholesale,maxWholesale,isTrash,isGift,changeIntegral,htmlID,imageSmall,imageMiddle,imageBig");
			strSql.Append(" from shop_products");
			if (p_strWhere !="")
			{
				strSql.Append(" where "+p_strWhere);
			}
			// p_strOrderBy is appended as raw SQL, for example productID desc. An empty string
			// leaves the row order to the server.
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
                        parameter.Value = DBNull.Value;
                    }
                }
            }
			try
			{
                // The reader stays open for FillEntity's full loop and is closed in finally.
                rd = SqlHelper.ExecuteReader(strSql.ToString(), parameters);
		        if(rd== null || !rd.HasRows)
		        {
			        entityList =null;
		        }
		        else
		        {
			        // Rows are appended to the caller's list, which is not cleared first. A list
			        // holding 2 products and a query matching 3 ends with 5.
			        FillEntity(entityList, rd);
		        }
			}
			catch(Exception ex)
			{
                string error = string.Empty;
                error = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(error);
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
        /// 事务处理：根据条件查询,返回实体类
        /// 查找指定条件的记录，在数据库查到的记录赋给对应实体类，返回实体类
        /// </summary>
        /// <param name="p_trans">事务处理</param>
        /// <param name="entity">实体类</param>
        /// <param name="p_strWhere">条件语句</param>
        /// <param name="parameters">参数集合</param>
        public void Find(TransactionManager p_trans, Products entity, string p_strWhere, params SqlParameter[] parameters)
        {
            // Builds the same single-entity query as the non-transaction Find and runs it on the
            // caller's transaction.
            SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select productID,outProductID,categoryID,brandID,manuID,productName,stockQty,lowLimit,upperLimit,priceUnit,soldQty,quotePrice,salePrice,wholeSalePrice,costPrice,integral,productSize,productColor,productWeight,productBrief,productDetails,isOnSale,viewTimes,webTitle,webKeyWord,webDescript,imgTitle,imgAlt,templateName,isTemplate,orderIndex,uploadDate,miniWholesale,maxWholesale,isTrash,isGift,changeIntegral,htmlID,imageSmall,imageMiddle,imageBig");
			strSql.Append(" from shop_products");
			if (p_strWhere !="")
			{
				strSql.Append(" where "+p_strWhere);
			}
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
                // Runs on p_trans.Trans, so it sees rows written earlier in the same transaction
                // that are not yet committed. While the reader is open, its connection cannot run
                // another command unless multiple active result sets are enabled. Closing it in
                // finally therefore matters before the caller's next statement on p_trans.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
		        if(rd== null || !rd.HasRows)
		        {
			        entity =null;
		        }
		        else
		        {
			        // Fills only from the first matching row, with the same positional mapping as
			        // elsewhere.
			        FillEntity(entity, rd);
		        }
			}
			catch(Exception ex)
			{
                string error = string.Empty;
                error = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(error);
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
        /// 事务处理：根据条件查询及排序条件查询,返回实体类列表
        /// 查找指定条件的记录，在数据库查到的记录赋给实体类列表，返回实体类列表
        /// </summary>
        /// <param name="entityList">实体类列表</param>
        /// <param name="p_strWhere">条件语句</param>
        /// <param name="p_strOrderBy">排序条件,如要按照 “productID” 排序,可输入 “ productID desc ”</param>
        /// <param name="parameters">参数集合</param>
        public void Find(TransactionManager p_trans, List<Products> entityList, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {  
            // Runs the list query inside the caller's transaction, with optional where and order
            // by text.
            SqlDataReader rd = null;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select productID,outProductID,categoryID,brandID,manuID,productName,stockQty,lowLimit,upperLimit,priceUnit,soldQty,quotePrice,salePrice,wholeSalePrice,costPrice,integral,productSize,productColor,productWeight,productBrief,productDetails,isOnSale,viewTimes,webTitle,webKeyWord,webDescript,imgTitle,imgAlt,templateName,isTemplate,orderIndex,uploadDate,miniWholesale,maxWholesale,isTrash,isGift,changeIntegral,htmlID,imageSmall,imageMiddle,imageBig");
			strSql.Append(" from shop_products");
			if (p_strWhere !="")
			{
				strSql.Append(" where "+p_strWhere);
			}
            // p_strOrderBy decides the order in which entities are appended to the list.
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
                        parameter.Value = DBNull.Value;
                    }
                }
            }
			try
			{
                // Sees uncommitted changes made earlier on p_trans. The reader must be closed
                // before the next command on that transaction's connection.
                rd = SqlHelper.ExecuteReader(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
		        if(rd== null || !rd.HasRows)
		        {
			        entityList =null;
		        }
		        else
		        {
			        // Appends every matching row to the caller's list without clearing it.
			        FillEntity(entityList, rd);
		        }
			}
			catch(Exception ex)
			{
                string error = string.Empty;
                error = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(error);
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
        /// 根据SQL，查询数据，结果填充至数据表
        /// </summary>
        /// <param name="p_dt">数据表</param>
        /// <param name="p_strWhere">条件语句</param>
        /// <param name="p_strOrderBy">排序条件,如要按照 “productID” 排序,可输入 “ productID desc ”</param>
        /// <param name="parameters">参数集合</param>
		public void GetDataTable( DataTable p_dt,string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
		{
			// Built with plain string concatenation. The select list is the same 41-column list
			// the Find methods use.
			string strSql=string.Empty;
			strSql="select productID,outProductID,categoryID,brandID,manuID,productName,stockQty,lowLimit,upperLimit,priceUnit,soldQty,quotePrice,salePrice,wholeSalePrice,costPrice,integral,productSize,productColor,productWeight,productBrief,productDetails,isOnSale,viewTimes,webTitle,webKeyWord,webDescript,imgTitle,imgAlt,templateName,isTemplate,orderIndex,uploadDate,miniWholesale,maxWholesale,isTrash,isGift,changeIntegral,htmlID,imageSmall,imageMiddle,imageBig from shop_products";
		    // Unlike in the Find methods, both null and empty skip the clause here, so null means
		    // no filter.
		    if(p_strWhere!=null&&p_strWhere!="")
			{
				strSql+=" where "+ p_strWhere;
			}
		    if(p_strOrderBy!=null&&p_strOrderBy!="")
			{
				strSql+=" order by " + p_strOrderBy;
			}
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
                // strSql is already a string, so ToString returns it unchanged. Rows go into the
                // caller's DataTable p_dt rather than a new one.
                SqlHelper.FillDataTable(strSql.ToString(), p_dt, parameters);
			}
			catch(Exception ex)
			{
                string error = string.Empty;
                error = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(error);
			}
		}		

		/// <summary>
		/// 分页显示数据
		/// </summary>
        /// <param name="p_dt">数据表</param>
		/// <param name="p_strTableName">表名称</param>
		/// <param name="p_strFields">释出字段</param>
		/// <param name="p_strKey">关键字</param>
		/// <param name="p_strWhere">分页条件</param>
		/// <param name="p_iPageSize">页面大小</param>
		/// <param name="p_iCurrentPage">当前第几页</param>
		/// <param name="p_iTotalRows">总记录数(out)</param>
		public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey,string p_strWhere, int p_iCurrentPage,int p_iPageSize,DataTable p_dt,out int p_iTotalRows)
		{
            try
            {
                // Passes every argument straight through and builds no SQL here. The table name
                // comes from p_strTableName, not from this class.
                SqlHelper.FillPageDataTable(p_strTableName,p_strFields,p_strKey,p_strWhere,p_iCurrentPage, p_iPageSize,p_dt,out p_iTotalRows);
            }
            catch (Exception ex)
            {
                // The total is reset to 0 before rethrowing. The message carries only the database
                // error, because the SQL is not built in this method.
                p_iTotalRows = 0;
                string err = string.Empty;
                err = "异常信息：" + ex.Message;
                throw new DALException(err);
            }
        }

        /// <summary>
        /// 返回分页数据
        /// </summary>
        /// <param name="p_strWhere">分页条件</param>
        /// <param name="p_iPageSize">页面大小</param>
        /// <param name="p_iCurPage">当前第几页</param>
        /// <param name="p_iTotalRows">总记录数(out)</param>
        /// <param name="p_strOrder">排序条件</param>
        /// <returns></returns>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            // Two statements are built: strSql fetches the page, and strSql2 counts all matching
            // rows for p_iTotalRows.
            string strSql = string.Empty;
            string strSql2 = string.Empty;
            int nTopRecords = 0;
            DataTable dt = new DataTable();
            // nTopRecords is the number of rows on the pages before the requested one. Page 3 at
            // 20 rows per page gives (3 - 1) * 20 = 40, and page 1 gives 0. Pages are numbered
            // from 1; page 0 would give -20.
            nTopRecords = (p_iCurPage - 1) * p_iPageSize;

            strSql = "select productID,outProductID,categoryID,brandID,manuID,productName,stockQty,lowLimit,upperLimit,priceUnit,soldQty,quotePrice,salePrice,wholeSalePrice,costPrice,integral,productSize,productColor,productWeight,productBrief,productDetails,isOnSale,viewTimes,webTitle,webKeyWord,webDescript,imgTitle,imgAlt,templateName,isTemplate,orderIndex,uploadDate,miniWholesale,maxWholesale,isTrash,isGift,changeIntegral,htmlID,imageSmall,imageMiddle,imageBig";
            strSql +=  " from shop_products";

            // count(1) counts rows the same way count(*) does. The count query gets the same where
            // clause but no order by, since a count does not need one.
            strSql2 = "select count(1) ";
            strSql2 += " from shop_products ";

            // p_strWhere goes into both queries, so the page and the total describe the same set
            // of rows.
            if (p_strWhere != "" && p_strWhere != null)
            {
                strSql += " where " + p_strWhere;
                strSql2 += " where " + p_strWhere;
            }
            // p_strOrder decides which rows fall on which page. Without it, page contents depend
            // on the order the server happens to return.
            if (p_strOrder != "" && p_strOrder != null)
            {
                strSql += " order by " + p_strOrder;
            }
            // No parameters are bound, so p_strWhere must be self-contained SQL with literal
            // values. An @ placeholder in it would have no value.
            SqlParameter[] parameters = null;
            try
            {
                // The ordered select, the number of earlier rows and the page size go to
                // SqlHelper.FillPageDataTable, whose returned table becomes the result.
                dt = SqlHelper.FillPageDataTable(strSql, nTopRecords, p_iPageSize, parameters);
            }
            catch (Exception ex)
            {
                dt = null;
                string error = string.Empty;
                error = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(error);
            }
            // The count runs after the page is fetched and outside the try, so its errors arrive
            // unwrapped. The ?? turns a null result into a boxed 0, so the int cast cannot fail on
            // null. count(1) itself returns an int, which unboxes directly.
            p_iTotalRows = (int)(SqlHelper.ExecuteScalar(strSql2) ?? 0);
            // Example: 45 matching rows at 20 per page, page 3 returns the table for the last 5
            // rows with p_iTotalRows set to 45.
            return dt;
        }

        /// <summary>
        /// 根据SQL查询语句，填充数据表
        /// </summary>
        /// <param name="p_strSql">SQL查询语句</param>
        /// <param name="parameters">SQL参数</param>
        /// <returns>数据表</returns>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            // A new table is created on each call, so results never mix with those of earlier
            // calls.
            DataTable p_dt = new DataTable();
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
                // p_strSql is run as given and need not touch shop_products. Any placeholders in
                // it must match the names in parameters.
                SqlHelper.FillDataTable(p_strSql, p_dt, parameters);
            }
            catch (Exception ex)
            {
                string error = string.Empty;
                error = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(error);
            }
            // Returned even when the query matched nothing, in which case it has no rows.
            return p_dt;
        }

        /// <summary>
        /// 事务处理：根据SQL查询语句，填充数据表
        /// </summary>
        /// <param name="p_trans">事务处理</param>
        /// <param name="p_strSql">SQL查询语句</param>
        /// <param name="parameters">SQL参数</param>
        /// <returns>数据表</returns>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            // Creates a new result table per call, as the non-transaction overload does.
            DataTable p_dt = new DataTable();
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
                // Runs on p_trans.Trans, so the query sees uncommitted changes made earlier in the
                // same transaction.
                SqlHelper.FillDataTable(p_trans.Trans, CommandType.Text, p_strSql, p_dt, parameters);
            }
            catch (Exception ex)
            {
                string error = string.Empty;
                error = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException(error);
            }
            return p_dt;
        }

        /// <summary>
        /// 根据传入的SQL语句,执行数据库操作
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="parameters">参数</param>
        /// <returns>受影响的行数</returns>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            // Receives the affected-row count of whatever statement cmdText holds.
            int nResult = 0;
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
                // cmdText can be any statement, not only one on shop_products. It runs outside any
                // transaction.
                nResult = SqlHelper.ExecuteNonQuery(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string error = string.Empty;
                error = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                // The fully qualified name refers to the same DALException type used elsewhere in
                // this class through Common.Utility.
                throw new Common.Utility.DALException(error);
            }
            return nResult;
        }

        /// <summary>
        /// 事务处理：根据传入的SQL语句,执行数据库操作
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="parameters">参数</param>
        /// <returns>受影响的行数</returns>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Runs an arbitrary statement in the caller's transaction and returns its affected-row
            // count.
            int nResult = 0;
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
                // A null p_trans throws inside the try and reaches the caller as DALException.
                nResult = SqlHelper.ExecuteNonQuery(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string error = string.Empty;
                error = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new Common.Utility.DALException(error);
            }
            return nResult;
        }

        /// <summary>
        /// 根据传入的SQL语句,执行数据库操作,返回首行首列的值
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="parameters">参数</param>
        /// <returns>首行首列值</returns>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            // Holds whatever SqlHelper.ExecuteScalar returns, without any conversion.
            object otResult = null;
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
                // The value comes from the first column of the first row. Callers cast it
                // themselves, as IsExist and GetPageDataTable do with counts.
                otResult = SqlHelper.ExecuteScalar(cmdText, parameters);
            }
            catch (Exception ex)
            {
                string error = string.Empty;
                error = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new Common.Utility.DALException(error);
            }
            // Returned as an untyped object, so a caller expecting a number must check for null
            // before casting.
            return otResult;
        }

        /// <summary>
        /// 事务处理：根据传入的SQL语句,执行数据库操作,返回首行首列的值
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="parameters">参数</param>
        /// <returns>首行首列值</returns>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            // Runs a scalar query in the caller's transaction, with the same null handling as the
            // other overloads.
            object otResult = null;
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
                // The value reflects uncommitted changes made earlier on p_trans.
                otResult = SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, cmdText, parameters);
            }
            catch (Exception ex)
            {
                string error = string.Empty;
                error = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new Common.Utility.DALException(error);
            }
            return otResult;
        }

        /// <summary>
        /// 判断是否存在某条记录
        /// </summary>
        /// <param name="strWhere">条件语句</param>
        /// <param name="parameters">参数集合</param>
        /// <returns></returns>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            // True when at least one row matches the condition, false otherwise.
            bool bResult = false;
            int nRecordCount = 0;
            StringBuilder strSql = new StringBuilder();
            // count(1) over the matching rows; any count above 0 means a match exists. Checking
            // whether a productID is taken costs one round trip.
            strSql.Append("select count(1) from shop_products");
            // Null and empty both mean no filter, so IsExist without a condition asks whether the
            // table has any row at all.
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
                        parameter.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // count returns an int, so the unboxing cast matches. Two matching rows give 2,
                // which is above 0, so the result is true.
                nRecordCount = (int)SqlHelper.ExecuteScalar(strSql.ToString(), parameters);
                if (nRecordCount > 0) { bResult = true; } else { bResult = false; }
            }
            catch (Exception ex)
            {
                string error = string.Empty;
                error = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new Common.Utility.DALException(error);
            }
            return bResult;
        }

        /// <summary>
        /// 事务处理：判断是否存在某条记录
        /// </summary>
        /// <param name="strWhere">条件语句</param>
        /// <param name="parameters">参数集合</param>
        /// <returns></returns>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            // Performs the same existence check as the non-transaction IsExist, run on the
            // caller's transaction with a table lock.
            bool bResult = false;
            int nRecordCount = 0;
            StringBuilder strSql = new StringBuilder();
            // TABLOCKX takes an exclusive lock on the whole table, and the lock is held until the
            // transaction commits or rolls back. Other sessions reading or writing shop_products
            // wait until then, so none of them can insert between this check and the transaction's
            // end. The non-transaction IsExist takes no such lock.
            strSql.Append("select count(1) from shop_products WITH (TABLOCKX)");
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
                        parameter.Value = DBNull.Value;
                    }
                }
            }
            try
            {
                // Runs on p_trans.Trans, so the exclusive lock belongs to the caller's transaction
                // and is released only when that transaction ends.
                nRecordCount = (int)SqlHelper.ExecuteScalar(p_trans.Trans, CommandType.Text, strSql.ToString(), parameters);
                if (nRecordCount > 0) { bResult = true; } else { bResult = false; }
            }
            catch (Exception ex)
            {
                string error = string.Empty;
                error = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new Common.Utility.DALException(error);
            }
            return bResult;
        }
		#endregion IProducts成员
	}
}
