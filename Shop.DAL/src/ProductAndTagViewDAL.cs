/*
 * Reads rows of the productAndTagView view into ProductAndTagView objects, entity lists or
 * DataTables, and passes free-form SQL through to SqlHelper. Most methods come in two forms: one
 * that runs on its own, and one that runs inside the transaction held by a TransactionManager. The
 * Find methods build a fixed 42-column select, append the caller's where and order-by text, open a
 * reader through SqlHelper and pass it to the matching FillEntity, which copies values by column
 * position. Most calls first replace null parameter values with DBNull.Value. Failures are
 * rethrown as a DALException whose message carries the driver text and, for most methods, the SQL.
 * No state is kept between calls.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Common.Utility;
using Shop.IDAL;
using Shop.Model;
using System.Collections.Generic;

namespace Shop.DAL
{
	/// <summary>
	/// 数据访问接口的实现：ProductAndTagView。
	/// </summary>
	public class ProductAndTagViewDAL : IProductAndTagView
	{
		#region IProductAndTagView 成员
		#region FillEntity(填充实体)
		/// <summary>
		/// 将SqlDataReader数据表当前行数据填充到实体类，不移动记录指针。
		/// <param name="entity">指定的实体类</param>
		/// <param name="rd">SqlDataReader对象</param>
		/// <date>2008-03-15 13:23:21</date>
		/// </summary>
		public void FillEntity(ProductAndTagView entity, SqlDataReader rd)
		{
	  	
			// Moves the reader onto the row that is copied below. Each single-entity Find calls
			// this only after HasRows has reported at least one row, so only the first matching
			// row is used.
			rd.Read();
            // Columns are read by position, not by name, so positions 0 to 41 must match the
            // select lists built in Find. Reordering a column in either place would put values in
            // the wrong properties or throw a cast error. Each text column becomes "" when it is
            // NULL and is trimmed otherwise.
            entity.TagID=(rd[0] == DBNull.Value ? "" : rd.GetString(0).Trim());
			entity.ProductID=(rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim());
			entity.CategoryID=(rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim());
			entity.BrandID=(rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim());
			entity.ManuID=(rd[4] == DBNull.Value ? "" : rd.GetString(4).Trim());
			entity.ProductName=(rd[5] == DBNull.Value ? "" : rd.GetString(5).Trim());
			// The quantity columns are read with GetDouble, so the view must expose them as float.
			// A column of another SQL type makes GetDouble throw InvalidCastException instead of
			// converting the value.
			entity.StockQty=(rd[6] == DBNull.Value ? 0 : rd.GetDouble(6));
			entity.LowLimit=(rd[7] == DBNull.Value ? 0 : rd.GetDouble(7));
			entity.UpperLimit=(rd[8] == DBNull.Value ? 0 : rd.GetDouble(8));
			entity.SoldQty=(rd[9] == DBNull.Value ? 0 : rd.GetDouble(9));
			// The price columns are read with GetDecimal and fall back to 0 when NULL. This means
			// a NULL price and a real zero price look the same to callers.
			entity.QuotePrice=(rd[10] == DBNull.Value ? 0 : rd.GetDecimal(10));
			entity.SalePrice=(rd[11] == DBNull.Value ? 0 : rd.GetDecimal(11));
			entity.WholeSalePrice=(rd[12] == DBNull.Value ? 0 : rd.GetDecimal(12));
			entity.CostPrice=(rd[13] == DBNull.Value ? 0 : rd.GetDecimal(13));
			// Integer columns such as integral and productWeight must be SQL int, because GetInt32
			// does not widen or narrow other numeric types.
			entity.Integral=(rd[14] == DBNull.Value ? 0 : rd.GetInt32(14));
			entity.ProductSize=(rd[15] == DBNull.Value ? "" : rd.GetString(15).Trim());
			entity.ProductColor=(rd[16] == DBNull.Value ? "" : rd.GetString(16).Trim());
			entity.ProductWeight=(rd[17] == DBNull.Value ? 0 : rd.GetInt32(17));
			entity.ProductBrief=(rd[18] == DBNull.Value ? "" : rd.GetString(18).Trim());
			entity.ProductDetails=(rd[19] == DBNull.Value ? "" : rd.GetString(19).Trim());
			// The short-circuit && makes a NULL flag read as false. GetBoolean is only reached
			// when a value is present, for example a bit value of 1 becomes true.
			entity.IsOnSale=(rd[20] != DBNull.Value && rd.GetBoolean(20));
			entity.ViewTimes=(rd[21] == DBNull.Value ? 0 : rd.GetInt32(21));
			entity.WebTitle=(rd[22] == DBNull.Value ? "" : rd.GetString(22).Trim());
			entity.WebKeyWord=(rd[23] == DBNull.Value ? "" : rd.GetString(23).Trim());
			entity.WebDescript=(rd[24] == DBNull.Value ? "" : rd.GetString(24).Trim());
			entity.TemplateName=(rd[25] == DBNull.Value ? "" : rd.GetString(25).Trim());
			entity.IsTemplate=(rd[26] != DBNull.Value && rd.GetBoolean(26));
			entity.OrderIndex=(rd[27] == DBNull.Value ? 0 : rd.GetInt32(27));
			// A NULL upload date is replaced by a fixed parsed sentinel date, not
			// DateTime.MinValue. Code that tests for a missing date must compare against that same
			// parsed value.
			entity.UploadDate=(rd[28] == DBNull.Value? DateTime.Parse("1901-01-01") : rd.GetDateTime(28));
			entity.MiniWholesale=(rd[29] == DBNull.Value ? 0 : rd.GetDouble(29));
			entity.MaxWholesale=(rd[30] == DBNull.Value ? 0 : rd.GetDouble(30));
			entity.IsTrash=(rd[31] != DBNull.Value && rd.GetBoolean(31));
			entity.IsGift=(rd[32] != DBNull.Value && rd.GetBoolean(32));	
			entity.ChangeIntegral=(rd[33] == DBNull.Value ? 0 : rd.GetInt32(33));
			entity.HtmlID=(rd[34] == DBNull.Value ? "" : rd.GetString(34).Trim());
			entity.PriceUnit=(rd[35] == DBNull.Value ? "" : rd.GetString(35).Trim());
			entity.OutProductID=(rd[36] == DBNull.Value ? "" : rd.GetString(36).Trim());
			entity.ImageSmall=(rd[37] == DBNull.Value ? "" : rd.GetString(37).Trim());
			entity.ImageMiddle=(rd[38] == DBNull.Value ? "" : rd.GetString(38).Trim());
			entity.ImageBig=(rd[39] == DBNull.Value ? "" : rd.GetString(39).Trim());
			entity.ImgTitle=(rd[40] == DBNull.Value ? "" : rd.GetString(40).Trim());
			entity.ImgAlt=(rd[41] == DBNull.Value ? "" : rd.GetString(41).Trim());
		}
		
		
		/// <summary>
		/// 将SqlDataReader数据表当前全部数据并填充到实体类，不移动记录指针。
		/// <param name="entityList">指定的实体类</param>
		/// <param name="rd">SqlDataReader对象</param>
		/// <date>2008-03-15 13:23:21</date>
		/// </summary>
		public void FillEntity(List<ProductAndTagView> entityList, SqlDataReader rd)
		{
			// Reads until the reader is exhausted, so every remaining row of the result becomes
			// one entity. The column mapping repeats the single-entity overload exactly, and any
			// change to one must be copied to the other.
			while(rd.Read())
			{
				// A new object is created for each row. If one instance were reused, every list
				// entry would point to the last row's values.
				ProductAndTagView entity=new ProductAndTagView();
				entity.TagID=(rd[0] == DBNull.Value ? "" : rd.GetString(0).Trim());
				entity.ProductID=(rd[1] == DBNull.Value ? "" : rd.GetString(1).Trim());
				entity.CategoryID=(rd[2] == DBNull.Value ? "" : rd.GetString(2).Trim());
				entity.BrandID=(rd[3] == DBNull.Value ? "" : rd.GetString(3).Trim());
				entity.ManuID=(rd[4] == DBNull.Value ? "" : rd.GetString(4).Trim());
				entity.ProductName=(rd[5] == DBNull.Value ? "" : rd.GetString(5).Trim());
				entity.StockQty=(rd[6] == DBNull.Value ? 0 : rd.GetDouble(6));
				entity.LowLimit=(rd[7] == DBNull.Value ? 0 : rd.GetDouble(7));
				entity.UpperLimit=(rd[8] == DBNull.Value ? 0 : rd.GetDouble(8));
				entity.SoldQty=(rd[9] == DBNull.Value ? 0 : rd.GetDouble(9));
				entity.QuotePrice=(rd[10] == DBNull.Value ? 0 : rd.GetDecimal(10));
				entity.SalePrice=(rd[11] == DBNull.Value ? 0 : rd.GetDecimal(11));
				entity.WholeSalePrice=(rd[12] == DBNull.Value ? 0 : rd.GetDecimal(12));
				entity.CostPrice=(rd[13] == DBNull.Value ? 0 : rd.GetDecimal(13));
				entity.Integral=(rd[14] == DBNull.Value ? 0 : rd.GetInt32(14));
				entity.ProductSize=(rd[15] == DBNull.Value ? "" : rd.GetString(15).Trim());
				entity.ProductColor=(rd[16] == DBNull.Value ? "" : rd.GetString(16).Trim());
				entity.ProductWeight=(rd[17] == DBNull.Value ? 0 : rd.GetInt32(17));
				entity.ProductBrief=(rd[18] == DBNull.Value ? "" : rd.GetString(18).Trim());
				entity.ProductDetails=(rd[19] == DBNull.Value ? "" : rd.GetString(19).Trim());
				entity.IsOnSale=(rd[20] != DBNull.Value && rd.GetBoolean(20));
				entity.ViewTimes=(rd[21] == DBNull.Value ? 0 : rd.GetInt32(21));
				entity.WebTitle=(rd[22] == DBNull.Value ? "" : rd.GetString(22).Trim());
				entity.WebKeyWord=(rd[23] == DBNull.Value ? "" : rd.GetString(23).Trim());
				entity.WebDescript=(rd[24] == DBNull.Value ? "" : rd.GetString(24).Trim());
				entity.TemplateName=(rd[25] == DBNull.Value ? "" : rd.GetString(25).Trim());
				entity.IsTemplate=(rd[26] != DBNull.Value && rd.GetBoolean(26));
				entity.OrderIndex=(rd[27] == DBNull.Value ? 0 : rd.GetInt32(27));
				entity.UploadDate=(rd[28] == DBNull.Value? DateTime.Parse("1901-01-01") : rd.GetDateTime(28));
				entity.MiniWholesale=(rd[29] == DBNull.Value ? 0 : rd.GetDouble(29));
				entity.MaxWholesale=(rd[30] == DBNull.Value ? 0 : rd.GetDouble(30));
				entity.IsTrash=(rd[31] != DBNull.Value && rd.GetBoolean(31));
				entity.IsGift=(rd[32] != DBNull.Value && rd.GetBoolean(32));	
				entity.ChangeIntegral=(rd[33] == DBNull.Value ? 0 : rd.GetInt32(33));
				entity.HtmlID=(rd[34] == DBNull.Value ? "" : rd.GetString(34).Trim());
				entity.PriceUnit=(rd[35] == DBNull.Value ? "" : rd.GetString(35).Trim());
				entity.OutProductID=(rd[36] == DBNull.Value ? "" : rd.GetString(36).Trim());
				entity.ImageSmall=(rd[37] == DBNull.Value ? "" : rd.GetString(37).Trim());
				entity.ImageMiddle=(rd[38] == DBNull.Value ? "" : rd.GetString(38).Trim());
				entity.ImageBig=(rd[39] == DBNull.Value ? "" : rd.GetString(39).Trim());
				entity.ImgTitle=(rd[40] == DBNull.Value ? "" : rd.GetString(40).Trim());
				entity.ImgAlt=(rd[41] == DBNull.Value ? "" : rd.GetString(41).Trim());
				// Rows are appended to whatever the list already holds. The list is never cleared,
				// so a reused list keeps its earlier items alongside the new ones.
				entityList.Add(entity);
			}
		}
		
		#endregion
		
		#region Find(FillEntity)
		
		/// <summary>
        /// 根据指定条件把记录填充到实体类
		/// <param name="entity">指定的实体类</param>
		/// <param name="p_strWhere">检索条件</param>
		/// <param name="parameters">SQL参数集</param>
		/// <date>2008-03-15 13:23:21</date>
		/// </summary>
		public void Find(ProductAndTagView entity, string p_strWhere,params SqlParameter[] parameters)
		{
			SqlDataReader rd=null;
			StringBuilder strSql=new StringBuilder();
			// The column order in this select list defines the positions that FillEntity reads.
			// This order must stay in step with FillEntity and with the other select lists in this
			// class.
			strSql.Append("select tagID,productID,categoryID,brandID,manuID,productName,stockQty,lowLimit,upperLimit,soldQty,quotePrice,salePrice,wholeSalePrice,costPrice,integral,productSize,productColor,productWeight,productBrief,productDetails,isOnSale,viewTimes,webTitle,webKeyWord,webDescript,templateName,isTemplate,orderIndex,uploadDate,miniWholesale,maxWholesale,isTrash,isGift,changeIntegral,htmlID,priceUnit,outProductID,imageSmall,imageMiddle,imageBig,imgTitle,imgAlt");
			strSql.Append(" from productAndTagView");
            // An empty string means no filter. Any other text is appended verbatim after " where
            // ", so it must be a complete SQL condition. Values should be referenced as @names
            // that match the supplied parameters.
            if (p_strWhere != "")
            {
				strSql.Append(" where "+p_strWhere);
			}	  
			// ADO.NET treats a parameter whose Value is null as not supplied, and the command then
			// fails. DBNull.Value sends SQL NULL instead. This loop changes the caller's own
			// SqlParameter objects in place.
			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value=System.DBNull.Value;
					}
				}
			}
            string strTmp = string.Empty;
			try
			{
				// Runs on a connection managed by SqlHelper, outside any transaction, using the
				// parameters prepared above.
				rd=SqlHelper.ExecuteReader(strSql.ToString(),parameters);
				// When the reader is null or returns no rows, FillEntity is skipped and the passed
				// entity keeps its existing property values.
				if(rd==null || !rd.HasRows)
				{
					entity=null;
				}
				else
				{
					// The caller's entity object is filled in place. Only the first row is read,
					// however many rows the filter matches.
					FillEntity(entity,rd);
				}
			}
			catch(Exception ex)
			{
				entity=null;
                strTmp = string.Empty;
                // The message joins the driver error with the full generated SQL, so a failure
                // inside FillEntity (for example a cast error) also shows the statement that
                // produced the row.
                strTmp = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strTmp);
			}
			finally
			{
				// Closes the reader on success and on failure. An open reader would otherwise keep
				// its connection busy.
				if(rd!=null)
				{
					rd.Close();
				}
			}
		}
		
		
		/// <summary>
        /// 根据指定条件把记录填充到实体类
		/// <param name="entityList">指定的实体类</param>
		/// <param name="p_strWhere">检索条件</param>
		/// <param name="p_strOrderBy">排序表达式</param>
		/// <date>2008-03-15 13:23:21</date>
		/// </summary>
		public void Find(List<ProductAndTagView> entityList,string p_strWhere,string p_strOrderBy,params SqlParameter[] parameters)
		{
			SqlDataReader rd=null;
			StringBuilder strSql=new StringBuilder();
			// This select list is identical to the one in the single-entity Find, because the list
			// overload of FillEntity reads the same column positions.
			strSql.Append("select tagID,productID,categoryID,brandID,manuID,productName,stockQty,lowLimit,upperLimit,soldQty,quotePrice,salePrice,wholeSalePrice,costPrice,integral,productSize,productColor,productWeight,productBrief,productDetails,isOnSale,viewTimes,webTitle,webKeyWord,webDescript,templateName,isTemplate,orderIndex,uploadDate,miniWholesale,maxWholesale,isTrash,isGift,changeIntegral,htmlID,priceUnit,outProductID,imageSmall,imageMiddle,imageBig,imgTitle,imgAlt");
			strSql.Append(" from productAndTagView");
            if (p_strWhere != "")
            {
				strSql.Append(" where "+p_strWhere);
			}
			// The order-by text is appended after any where clause, for example "salePrice desc".
			// An empty string leaves the row order to SQL Server.
			if(p_strOrderBy !="")
			{
				strSql.Append(" order by "+p_strOrderBy);
			}
			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value=System.DBNull.Value;
					}
				}
			}
            string strTmp = string.Empty;
			try
			{
				rd=SqlHelper.ExecuteReader(strSql.ToString(),parameters);
				// When there are no rows, nothing is added to the list the caller passed in.
				if(rd==null || !rd.HasRows)
				{
					entityList=null;
				}
				else
				{
					// Appends one entity per returned row, in the order set by p_strOrderBy.
					FillEntity(entityList,rd);
				}
			}
			catch(Exception ex)
			{
				strTmp = string.Empty;
                strTmp = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                // Unlike the single-entity overload, this catch block does not touch the entity
                // argument. Only the wrapped exception reaches the caller.
                throw new DALException(strTmp);
			}
			finally
			{
				if(rd!=null)
				{
					rd.Close();
				}
			}
		}
		
		
		/// <summary>
        /// 根据指定条件把记录填充到实体类
		/// <param name="entity">指定的实体类</param>
		/// <param name="p_strWhere">检索条件</param>
		/// <param name="p_trans">事务管理器</param>
		/// <date>2008-03-15 13:23:21</date>
		/// </summary>
		public void Find(TransactionManager p_trans,ProductAndTagView entity, string p_strWhere,params SqlParameter[] parameters)
		{
			SqlDataReader rd=null;
			StringBuilder strSql=new StringBuilder();
			// This select list is shared with the non-transactional overload. It must be kept
			// identical to the others because FillEntity reads by position.
			strSql.Append("select tagID,productID,categoryID,brandID,manuID,productName,stockQty,lowLimit,upperLimit,soldQty,quotePrice,salePrice,wholeSalePrice,costPrice,integral,productSize,productColor,productWeight,productBrief,productDetails,isOnSale,viewTimes,webTitle,webKeyWord,webDescript,templateName,isTemplate,orderIndex,uploadDate,miniWholesale,maxWholesale,isTrash,isGift,changeIntegral,htmlID,priceUnit,outProductID,imageSmall,imageMiddle,imageBig,imgTitle,imgAlt");
			strSql.Append(" from productAndTagView");
            if (p_strWhere != "")
            {
				strSql.Append(" where "+p_strWhere);
			}	  
			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value=System.DBNull.Value;
					}
				}
			}
            string strTmp = string.Empty;
			try
			{
				// Runs the select on the connection and transaction held by p_trans.Trans. The
				// read therefore sees rows changed earlier in that transaction, and it takes part
				// in that transaction's locking.
				rd=SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
				if(rd==null || !rd.HasRows)
				{
					entity=null;
				}
				else
				{
					// As in the non-transactional overload, only the first row is copied into the
					// caller's entity.
					FillEntity(entity,rd);
				}
			}
			catch(Exception ex)
			{
				strTmp = string.Empty;
                strTmp = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strTmp);
			}
			finally
			{
				if(rd!=null)
				{
					// The reader is closed before control returns. The transaction's connection
					// cannot run the caller's next command while a reader is still open on it.
					rd.Close();
				}
			}
		}
		
		
		/// <summary>
        /// 根据指定条件把记录填充到实体类
		/// <param name="entityList">指定的实体类</param>
		/// <param name="p_strWhere">检索条件</param>
		/// <param name="p_strOrderBy">排序表达式</param>
		/// <param name="p_trans">事务管理器</param>
		/// <date>2008-03-15 13:23:21</date>
		/// </summary>
		public void Find(TransactionManager p_trans,List<ProductAndTagView> entityList,string p_strWhere,string p_strOrderBy,params SqlParameter[] parameters)
		{
			SqlDataReader rd=null;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select tagID,productID,categoryID,brandID,manuID,productName,stockQty,lowLimit,upperLimit,soldQty,quotePrice,salePrice,wholeSalePrice,costPrice,integral,productSize,productColor,productWeight,productBrief,productDetails,isOnSale,viewTimes,webTitle,webKeyWord,webDescript,templateName,isTemplate,orderIndex,uploadDate,miniWholesale,maxWholesale,isTrash,isGift,changeIntegral,htmlID,priceUnit,outProductID,imageSmall,imageMiddle,imageBig,imgTitle,imgAlt");
			strSql.Append(" from productAndTagView");
            if (p_strWhere != "")
            {
				strSql.Append(" where "+p_strWhere);
			}
			if(p_strOrderBy !="")
			{
				strSql.Append(" order by "+p_strOrderBy);
			}
			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value=System.DBNull.Value;
					}
				}
			}
            string strTmp = string.Empty;
			try
			{
				// Runs inside p_trans.Trans and reads the whole result into the caller's list
				// before the finally block closes the reader.
				rd=SqlHelper.ExecuteReader(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
				if(rd==null || !rd.HasRows)
				{
					entityList=null;
				}
				else
				{
					FillEntity(entityList,rd);
				}
			}
			catch(Exception ex)
			{
				strTmp = string.Empty;
                strTmp = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strTmp);
			}
			finally
			{
				if(rd!=null)
				{
					rd.Close();
				}
			}
		}
		
		#endregion
		
		#region GetDataTable/GetPageDataTable/FillDataTable
		
		/// <summary>
        /// 根据指定条件返回一个数据集
		/// <param name="p_dt">返回的数据集</param>
		/// <param name="p_strWhere">检索字段</param>
		/// <param name="p_strOrderBy">排序表达式</param>
		/// <date>2008-03-15 13:23:21</date>
		/// </summary>
		public void GetDataTable(DataTable p_dt,string p_strWhere,string p_strOrderBy,params SqlParameter[] parameters)
		{
			string strSql=string.Empty;
			strSql="select tagID,productID,categoryID,brandID,manuID,productName,stockQty,lowLimit,upperLimit,soldQty,quotePrice,salePrice,wholeSalePrice,costPrice,integral,productSize,productColor,productWeight,productBrief,productDetails,isOnSale,viewTimes,webTitle,webKeyWord,webDescript,templateName,isTemplate,orderIndex,uploadDate,miniWholesale,maxWholesale,isTrash,isGift,changeIntegral,htmlID,priceUnit,outProductID,imageSmall,imageMiddle,imageBig,imgTitle,imgAlt from productAndTagView";
			// Unlike Find, this method checks for both null and empty, so either value leaves out
			// the where or order-by clause.
			if(p_strWhere != null && p_strWhere != "")
			{
				strSql = strSql + " where " + p_strWhere;
			}
			if(p_strOrderBy != null && p_strOrderBy !="")
			{
				strSql = strSql + " order by " + p_strOrderBy;
			}
			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value=System.DBNull.Value;
					}
				}
			}
			try
			{
				// SqlHelper fills the caller-supplied DataTable p_dt in place. Nothing is
				// returned, and the caller reads the rows from that table.
				SqlHelper.FillDataTable(strSql,p_dt,parameters);
			}
			catch(Exception ex)
			{
                string strTmp = string.Empty;
                strTmp = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strTmp);
			}
		}
		
		/// <summary>
        /// 根据指定条件返回一个分页数据集
		/// <param name="p_strTableName">表名</param>
		/// <param name="p_strFields">指定返回列</param>
		/// <param name="p_strKey">主键</param>
		/// <param name="p_strWhere">检索条件</param>
		/// <param name="p_iCurrentPage">当前页</param>
		/// <param name="p_iPageSize">每页显示记录数</param>
		/// <param name="p_dt">返回的数据集</param>
		/// <param name="p_iTotalRows">检索的总行数</param>
		/// <date>2008-03-15 13:23:21</date>
		/// </summary>
		public void GetPageDataTable(string p_strTableName,string p_strFields,string p_strKey,string p_strWhere,
			int p_iCurrentPage, int p_iPageSize,DataTable p_dt,out int p_iTotalRows)
		{
			try
			{
				// Table, field list, key and filter are all passed unchanged to SqlHelper, which
				// both fills p_dt and reports the total row count. Nothing in this method is tied
				// to productAndTagView.
				SqlHelper.FillPageDataTable(p_strTableName,p_strFields,p_strKey,p_strWhere,p_iCurrentPage,
									p_iPageSize,p_dt,out p_iTotalRows);
			}
			catch(Exception exp)
			{
				// The out count is set to 0 before rethrowing. Unlike the other catch blocks, the
				// message carries no SQL text, because no statement is built here.
				p_iTotalRows=0;
				string strTmp=string.Empty;
				strTmp=string.Concat("异常信息：",exp.Message);
				throw new DALException(strTmp);
			}
		}

		/// <summary>
        /// 根据指定条件返回一个分页数据集
		/// </summary>
		/// <param name="p_strWhere">检索条件</param>
		/// <param name="p_iPageSize">每页显示记录数</param>
		/// <param name="p_iCurPage">当前页</param>
		/// <param name="p_iTotalRows">检索的总行数</param>
		/// <param name="p_strOrder">排序条件</param>
		/// <date>2008-03-15 13:23:21</date>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
		{
			string strSql=string.Empty;
			string strCount=string.Empty;
			int startIndex=0;
			DataTable dataTable=new DataTable();
			// Converts a one-based page number into the number of rows to skip. For example, page
			// 3 with 20 rows per page gives (3-1)*20 = 40, and page 1 gives 0.
			startIndex=(p_iCurPage-1)*p_iPageSize;
			
			strSql="select tagID,productID,categoryID,brandID,manuID,productName,stockQty,lowLimit,upperLimit,soldQty,quotePrice,salePrice,wholeSalePrice,costPrice,integral,productSize,productColor,productWeight,productBrief,productDetails,isOnSale,viewTimes,webTitle,webKeyWord,webDescript,templateName,isTemplate,orderIndex,uploadDate,miniWholesale,maxWholesale,isTrash,isGift,changeIntegral,htmlID,priceUnit,outProductID,imageSmall,imageMiddle,imageBig,imgTitle,imgAlt";
			strSql+=" from productAndTagView";
			
			// The count query shares the where clause but has no order by, so it counts every row
			// that matches the filter, not just the current page.
			strCount="select count(1) ";
			strCount+=" from productAndTagView ";
			
			if(p_strWhere!="" && p_strWhere!=null)
			{
				strSql=strSql+" where "+p_strWhere;
				// The same filter text is added to both statements. The total row count and the
				// page rows therefore come from the same set of rows.
				strCount=strCount+" where "+p_strWhere;
			}
			if(p_strOrder!="" && p_strOrder!=null)
			{
			    strSql=strSql+" order by " + p_strOrder;
			}
			
			// No parameters are passed to either query. This means p_strWhere must be complete
			// literal SQL with no @name placeholders.
			SqlParameter[] parameters=null;
			try
			{
				// SqlHelper receives the full ordered statement plus the skip count and page size,
				// and returns a new DataTable holding just that page.
				dataTable=SqlHelper.FillPageDataTable(strSql,startIndex,p_iPageSize,parameters);
			}
			catch(Exception ex)
			{
				dataTable=null;
                string strTmp = string.Empty;
                strTmp = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strTmp);
			}
			// The count runs after the page has been fetched and outside the try block. A failure
			// here therefore reaches the caller as the original exception, not as a DALException.
			// A null scalar is turned into 0 before the cast to int.
			p_iTotalRows=(int)(SqlHelper.ExecuteScalar(strCount) ?? 0);
			return dataTable;
		}

		/// <summary>
		/// 执行检索语句
		/// <param name="p_strSql">检索语句</param>
		/// <param name="parameters">SQL参数集</param>
		/// <date>2008-03-15 13:23:21</date>
		/// </summary>
		public DataTable FillDataTable(string p_strSql,params SqlParameter[] parameters)
		{
			// A new table is created on every call, so the caller always gets only the rows of
			// this query.
			DataTable dt=new DataTable();
			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value=System.DBNull.Value;
					}
				}
			}
			try
			{
				// The caller's SQL text is run unchanged. It is not limited to productAndTagView.
				SqlHelper.FillDataTable(p_strSql,dt,parameters);
			}
			catch(Exception ex)
			{
                string strTmp = string.Empty;
                strTmp = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString(); 
                throw new DALException(strTmp);
			}
			return dt;
		}

		
		/// <summary>
		/// 执行检索语句
		/// <param name="p_trans">事务管理器</param>
		/// <param name="p_strSql">检索语句</param>
		/// <param name="parameters">SQL参数集</param>
		/// <date>2008-03-15 13:23:21</date>
		/// </summary>
		public DataTable FillDataTable(TransactionManager p_trans,string p_strSql,params SqlParameter[] parameters)
		{
			DataTable dt=new DataTable();
			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value=System.DBNull.Value;
					}
				}
			}
			try
			{
				// Runs inside p_trans.Trans, so uncommitted changes made earlier in the same
				// transaction are visible to this query.
				SqlHelper.FillDataTable(p_trans.Trans,CommandType.Text,p_strSql,dt,parameters);
			}
			catch(Exception ex)
			{
                string strTmp = string.Empty;
                strTmp = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString(); 
                throw new DALException(strTmp);
			}
			return dt;
		}
		#endregion
		#region ExecuteNonQuery/ExecuteScalar/IsExist
		
		/// <summary>
        /// 执行SQL语句，返回影响的记录数
		/// <param name="cmdText">SQL语句</param>
		/// <param name="parameters">SQL参数集</param>
		/// <date>2008-03-15 13:23:21</date>
		/// </summary>
		public int ExecuteNonQuery(string cmdText,params SqlParameter[] parameters)
		{
			int count=0;
			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value=System.DBNull.Value;
					}
				}
			}
			try
			{
				// Returns whatever count SqlHelper reports. The count stays 0 only if the call
				// fails, and in that case the method throws instead of returning.
				count=SqlHelper.ExecuteNonQuery(cmdText,parameters);
			}
			catch(Exception ex)
			{
                string strTmp = string.Empty;
                strTmp = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strTmp);
			}
			return count;
		}
		
		
		/// <summary>
        /// 执行SQL语句，返回影响的记录数
		/// <param name="p_trans">事务管理器</param>
		/// <param name="cmdText">SQL语句</param>
		/// <param name="parameters">SQL参数集</param>
		/// <date>2008-03-15 13:23:21</date>
		/// </summary>
		public int ExecuteNonQuery(TransactionManager p_trans,string cmdText,params SqlParameter[] parameters)
		{
			int count=0;
			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value=System.DBNull.Value;
					}
				}
			}
			try
			{
				// The statement joins the caller's transaction, so its effect is kept or undone
				// with that transaction's commit or rollback.
				count=SqlHelper.ExecuteNonQuery(p_trans.Trans,CommandType.Text,cmdText,parameters);
			}
			catch(Exception ex)
			{
                string strTmp = string.Empty;
                strTmp = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strTmp);
			}
			return count;
		}

		
		/// <summary>
        /// 执行SQL语句，返回查询到的第一行第一列的值
		/// <param name="cmdText">SQL语句</param>
		/// <param name="parameters">SQL参数集</param>
		/// <date>2008-03-15 13:23:21</date>
		/// </summary>
		public object ExecuteScalar(string cmdText,params SqlParameter[] parameters)
		{
			object obj=null;
			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value=System.DBNull.Value;
					}
				}
			}
			try
			{
				// The scalar is returned as an untyped object. The caller must cast it to the type
				// of the query's first column.
				obj=SqlHelper.ExecuteScalar(cmdText,parameters);
			}
			catch(Exception ex)
			{
                string strTmp = string.Empty;
                strTmp = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strTmp);
			}
			return obj;
		}
		
		
		/// <summary>
        /// 执行SQL语句，返回查询到的第一行第一列的值
		/// <param name="p_trans">事务管理器</param>
		/// <param name="cmdText">SQL语句</param>
		/// <param name="parameters">SQL参数集</param>
		/// <date>2008-03-15 13:23:21</date>
		/// </summary>
		public object ExecuteScalar(TransactionManager p_trans,string cmdText,params SqlParameter[] parameters)
		{
			object obj=null;
			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value=System.DBNull.Value;
					}
				}
			}
			try
			{
				// Runs inside p_trans.Trans, so the value reflects changes already made in that
				// transaction.
				obj=SqlHelper.ExecuteScalar(p_trans.Trans,CommandType.Text,cmdText,parameters);
			}
			catch(Exception ex)
			{
                string strTmp = string.Empty;
                strTmp = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException(strTmp);
			}
			return obj;
		}
		
		
		/// <summary>
        /// 根据指定条件判断是否存在满足条件的记录
		/// <param name="strWhere">检索条件</param>
		/// <param name="parameters">SQL参数集</param>
		/// <date>2008-03-15 13:23:21</date>
		/// </summary>
		public bool IsExist(string strWhere,params SqlParameter[] parameters)
		{
			bool blnReturn=false;
			int count=0;
			StringBuilder strSql=new StringBuilder();
			// count(1) always returns exactly one int row, even when nothing matches. The cast to
			// int below therefore always has a value to unbox.
			strSql.Append("select count(1) from productAndTagView");
            if (strWhere != null && strWhere != "")
            {
				strSql.Append(" where "+strWhere);
			}
			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value=System.DBNull.Value;
					}
				}
			}
			try
			{
				// Any count of 1 or more returns true. For example, three matching rows give count
				// 3 and the method returns true, while zero rows give false.
				count=(int)SqlHelper.ExecuteScalar(strSql.ToString(),parameters);
				if(count>0)
				{
					blnReturn=true;
				}
				else
				{
					blnReturn=false;
				}
			}
			catch(Exception ex)
			{
                string strTmp = string.Empty;
                strTmp = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strTmp);
			}
			return blnReturn;
		}
		
		
		/// <summary>
        /// 根据指定条件判断是否存在满足条件的记录
		/// <param name="p_trans">事务管理器</param>
		/// <param name="strWhere">检索条件</param>
		/// <param name="parameters">SQL参数集</param>
		/// <date>2008-03-15 13:23:21</date>
		/// </summary>
		public bool IsExist(TransactionManager p_trans,string strWhere,params SqlParameter[] parameters)
		{
			bool blnReturn=false;
			int count=0;
			StringBuilder strSql=new StringBuilder();
			// The TABLOCKX hint asks SQL Server for an exclusive table lock, which is held until
			// the surrounding transaction ends. Other sessions touching the locked data wait until
			// then.
			strSql.Append("select count(1) from productAndTagView WITH (TABLOCKX)");
            if (strWhere != null && strWhere != "")
            {
				strSql.Append(" where "+strWhere);
			}
			if(parameters!=null)
			{
				foreach(SqlParameter parameter in parameters)
				{
					if(parameter.Value==null)
					{
						parameter.Value=System.DBNull.Value;
					}
				}
			}
			try
			{
				// Runs inside p_trans.Trans, so the lock taken by the hint above belongs to that
				// transaction.
				count=(int)SqlHelper.ExecuteScalar(p_trans.Trans,CommandType.Text,strSql.ToString(),parameters);
				if(count>0)
				{
					blnReturn=true;
				}
				else
				{
					blnReturn=false;
				}
			}
			catch(Exception ex)
			{
                string strTmp = string.Empty;
                strTmp = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException(strTmp);
			}
			return blnReturn;
		}
		#endregion
		
		#endregion
	}
}
