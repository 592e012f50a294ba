/*
 * Reads rows of the proBraCatManView view into ProBraCatManView objects, lists or DataTables, and
 * passes caller-written SQL through to SqlHelper. Each query method builds a select over the same
 * fixed list of 35 columns and appends the caller's where and order by text. It then replaces null
 * parameter values with DBNull. After that it either maps reader rows by column position through
 * one of the two FillEntity methods or lets SqlHelper fill a DataTable. Most operations come in
 * pairs: one calls SqlHelper directly, the other takes a TransactionManager and hands its Trans to
 * SqlHelper. Errors from the wrapped SqlHelper calls are rethrown as DALException carrying the
 * original message and, where the SQL is known here, the statement text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Shop.IDAL;
using Shop.Model;
using Common.Utility;
using System.Collections.Generic;
namespace Shop.DAL
{
	/// <summary>
	/// Data access class for the proBraCatManView view; it keeps no fields, so every call builds
	/// its own SQL and reader and shares no state with other calls.
	/// </summary>
	public class ProBraCatManViewDAL:IProBraCatManView
	{
		#region Basic method
        /// <summary>
        /// Maps a single row onto an entity the caller already created. It calls rd.Read() once
        /// itself, so the reader must be positioned before the first row; the Find overloads
        /// guarantee at least one row by checking HasRows first. Any further rows in the reader are
        /// ignored.
        /// </summary>
        public void FillEntity(ProBraCatManView entity, SqlDataReader rd)
        {
            rd.Read();
            // Columns are read by ordinal, so positions 0 to 34 must match the order of the select
            // list in the Find methods exactly; reordering either side silently shifts values into
            // the wrong properties or throws a cast error.
            entity.ProductID = ( rd[ 0 ] == System.DBNull.Value ? "" : rd.GetString( 0 ).Trim() );
            entity.CategoryID = ( rd[ 1 ] == System.DBNull.Value ? "" : rd.GetString( 1 ).Trim() );
            entity.BrandID = ( rd[ 2 ] == System.DBNull.Value ? "" : rd.GetString( 2 ).Trim() );
            entity.ManuID = ( rd[ 3 ] == System.DBNull.Value ? "" : rd.GetString( 3 ).Trim() );
            entity.ProductName = ( rd[ 4 ] == System.DBNull.Value ? "" : rd.GetString( 4 ).Trim() );
            // The typed getters do no conversion, so the view's column types must fit them:
            // GetDouble needs a float column, GetDecimal a decimal or money column, GetInt32 an
            // int and GetBoolean a bit, or the read throws InvalidCastException.
            entity.StockQty = ( rd[ 5 ] == System.DBNull.Value ? 0 : rd.GetDouble( 5 ) );
            entity.LowLimit = ( rd[ 6 ] == System.DBNull.Value ? 0 : rd.GetDouble( 6 ) );
            entity.UpperLimit = ( rd[ 7 ] == System.DBNull.Value ? 0 : rd.GetDouble( 7 ) );
            entity.SoldQty = ( rd[ 8 ] == System.DBNull.Value ? 0 : rd.GetDouble( 8 ) );
            entity.QuotePrice = ( rd[ 9 ] == System.DBNull.Value ? 0 : rd.GetDecimal( 9 ) );
            entity.SalePrice = ( rd[ 10 ] == System.DBNull.Value ? 0 : rd.GetDecimal( 10 ) );
            entity.WholeSalePrice = ( rd[ 11 ] == System.DBNull.Value ? 0 : rd.GetDecimal( 11 ) );
            entity.CostPrice = ( rd[ 12 ] == System.DBNull.Value ? 0 : rd.GetDecimal( 12 ) );
            entity.Integral = ( rd[ 13 ] == System.DBNull.Value ? 0 : rd.GetInt32( 13 ) );
            entity.ProductSize = ( rd[ 14 ] == System.DBNull.Value ? "" : rd.GetString( 14 ).Trim() );
            entity.ProductColor = ( rd[ 15 ] == System.DBNull.Value ? "" : rd.GetString( 15 ).Trim() );
            entity.ProductWeight = ( rd[ 16 ] == System.DBNull.Value ? 0 : rd.GetInt32( 16 ) );
            entity.ProductBrief = ( rd[ 17 ] == System.DBNull.Value ? "" : rd.GetString( 17 ).Trim() );
            entity.ProductDetails = ( rd[ 18 ] == System.DBNull.Value ? "" : rd.GetString( 18 ).Trim() );
            entity.IsOnSale = ( rd[ 19 ] == System.DBNull.Value ? false : rd.GetBoolean( 19 ) );
            entity.TemplateName = ( rd[ 20 ] == System.DBNull.Value ? "" : rd.GetString( 20 ).Trim() );
            entity.IsTemplate = ( rd[ 21 ] == System.DBNull.Value ? false : rd.GetBoolean( 21 ) );
            entity.OrderIndex = ( rd[ 22 ] == System.DBNull.Value ? 0 : rd.GetInt32( 22 ) );
            // A NULL upload date becomes 1901-01-01 rather than DateTime.MinValue, so code that
            // tests for a missing date must compare against that value.
            entity.UploadDate = ( rd[ 23 ] == System.DBNull.Value ? System.DateTime.Parse( "1901-01-01" ) : rd.GetDateTime( 23 ) );
            entity.MiniWholesale = ( rd[ 24 ] == System.DBNull.Value ? 0 : rd.GetDouble( 24 ) );
            entity.MaxWholesale = ( rd[ 25 ] == System.DBNull.Value ? 0 : rd.GetDouble( 25 ) );
            entity.IsTrash = ( rd[ 26 ] == System.DBNull.Value ? false : rd.GetBoolean( 26 ) );
            entity.IsGift = ( rd[ 27 ] == System.DBNull.Value ? false : rd.GetBoolean( 27 ) );
            entity.ChangeIntegral = ( rd[ 28 ] == System.DBNull.Value ? 0 : rd.GetInt32( 28 ) );
            entity.BrandName = ( rd[ 29 ] == System.DBNull.Value ? "" : rd.GetString( 29 ).Trim() );
            entity.ManuName = ( rd[ 30 ] == System.DBNull.Value ? "" : rd.GetString( 30 ).Trim() );
            entity.CategoryName = ( rd[ 31 ] == System.DBNull.Value ? "" : rd.GetString( 31 ).Trim() );
            entity.HtmlID = ( rd[ 32 ] == System.DBNull.Value ? "" : rd.GetString( 32 ).Trim() );
            entity.OutProductID = ( rd[ 33 ] == System.DBNull.Value ? "" : rd.GetString( 33 ).Trim() );
            entity.PriceUnit = ( rd[ 34 ] == System.DBNull.Value ? "" : rd.GetString( 34 ).Trim() );

        }

        /// <summary>
        /// Adds one new entity per remaining row to the caller's list, mapping the same 35 columns
        /// in the same order as the single-row overload. Items already in the list are kept, and an
        /// empty reader adds nothing.
        /// </summary>
        public void FillEntity(List<ProBraCatManView> entityList, SqlDataReader rd)
        {
            // Unlike the single-row overload, this loop does its own Read calls, so it must
            // receive a reader that has not been advanced yet.
            while( rd.Read() )
            {
                ProBraCatManView entity = new ProBraCatManView();
                entity.ProductID = ( rd[ 0 ] == System.DBNull.Value ? "" : rd.GetString( 0 ).Trim() );
                entity.CategoryID = ( rd[ 1 ] == System.DBNull.Value ? "" : rd.GetString( 1 ).Trim() );
                entity.BrandID = ( rd[ 2 ] == System.DBNull.Value ? "" : rd.GetString( 2 ).Trim() );
                entity.ManuID = ( rd[ 3 ] == System.DBNull.Value ? "" : rd.GetString( 3 ).Trim() );
                entity.ProductName = ( rd[ 4 ] == System.DBNull.Value ? "" : rd.GetString( 4 ).Trim() );
                entity.StockQty = ( rd[ 5 ] == System.DBNull.Value ? 0 : rd.GetDouble( 5 ) );
                entity.LowLimit = ( rd[ 6 ] == System.DBNull.Value ? 0 : rd.GetDouble( 6 ) );
                entity.UpperLimit = ( rd[ 7 ] == System.DBNull.Value ? 0 : rd.GetDouble( 7 ) );
                entity.SoldQty = ( rd[ 8 ] == System.DBNull.Value ? 0 : rd.GetDouble( 8 ) );
                entity.QuotePrice = ( rd[ 9 ] == System.DBNull.Value ? 0 : rd.GetDecimal( 9 ) );
                entity.SalePrice = ( rd[ 10 ] == System.DBNull.Value ? 0 : rd.GetDecimal( 10 ) );
                entity.WholeSalePrice = ( rd[ 11 ] == System.DBNull.Value ? 0 : rd.GetDecimal( 11 ) );
                entity.CostPrice = ( rd[ 12 ] == System.DBNull.Value ? 0 : rd.GetDecimal( 12 ) );
                entity.Integral = ( rd[ 13 ] == System.DBNull.Value ? 0 : rd.GetInt32( 13 ) );
                entity.ProductSize = ( rd[ 14 ] == System.DBNull.Value ? "" : rd.GetString( 14 ).Trim() );
                entity.ProductColor = ( rd[ 15 ] == System.DBNull.Value ? "" : rd.GetString( 15 ).Trim() );
                entity.ProductWeight = ( rd[ 16 ] == System.DBNull.Value ? 0 : rd.GetInt32( 16 ) );
                entity.ProductBrief = ( rd[ 17 ] == System.DBNull.Value ? "" : rd.GetString( 17 ).Trim() );
                entity.ProductDetails = ( rd[ 18 ] == System.DBNull.Value ? "" : rd.GetString( 18 ).Trim() );
                entity.IsOnSale = ( rd[ 19 ] == System.DBNull.Value ? false : rd.GetBoolean( 19 ) );
                entity.TemplateName = ( rd[ 20 ] == System.DBNull.Value ? "" : rd.GetString( 20 ).Trim() );
                entity.IsTemplate = ( rd[ 21 ] == System.DBNull.Value ? false : rd.GetBoolean( 21 ) );
                entity.OrderIndex = ( rd[ 22 ] == System.DBNull.Value ? 0 : rd.GetInt32( 22 ) );
                entity.UploadDate = ( rd[ 23 ] == System.DBNull.Value ? System.DateTime.Parse( "1901-01-01" ) : rd.GetDateTime( 23 ) );
                entity.MiniWholesale = ( rd[ 24 ] == System.DBNull.Value ? 0 : rd.GetDouble( 24 ) );
                entity.MaxWholesale = ( rd[ 25 ] == System.DBNull.Value ? 0 : rd.GetDouble( 25 ) );
                entity.IsTrash = ( rd[ 26 ] == System.DBNull.Value ? false : rd.GetBoolean( 26 ) );
                entity.IsGift = ( rd[ 27 ] == System.DBNull.Value ? false : rd.GetBoolean( 27 ) );
                entity.ChangeIntegral = ( rd[ 28 ] == System.DBNull.Value ? 0 : rd.GetInt32( 28 ) );
                entity.BrandName = ( rd[ 29 ] == System.DBNull.Value ? "" : rd.GetString( 29 ).Trim() );
                entity.ManuName = ( rd[ 30 ] == System.DBNull.Value ? "" : rd.GetString( 30 ).Trim() );
                entity.CategoryName = ( rd[ 31 ] == System.DBNull.Value ? "" : rd.GetString( 31 ).Trim() );
                entity.HtmlID = ( rd[ 32 ] == System.DBNull.Value ? "" : rd.GetString( 32 ).Trim() );
                entity.OutProductID = ( rd[ 33 ] == System.DBNull.Value ? "" : rd.GetString( 33 ).Trim() );
                entity.PriceUnit = ( rd[ 34 ] == System.DBNull.Value ? "" : rd.GetString( 34 ).Trim() );
                
                // A fresh entity is created on each pass, so every list item is a separate object
                // rather than one instance reused for all rows.
                entityList.Add( entity );
            }

        }


        #region 自定义或重写的方法
        /// <summary>
        /// Fills the given entity from the first row matching p_strWhere. An empty p_strWhere
        /// selects the whole view, and then only the first row returned is mapped, because
        /// FillEntity reads just one row.
        /// </summary>
        public void Find(ProBraCatManView entity, string p_strWhere, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append( "select productID,categoryID,brandID,manuID,productName,stockQty,lowLimit,upperLimit,soldQty,quotePrice,salePrice,wholeSalePrice,costPrice,integral,productSize,productColor,productWeight,productBrief,productDetails,isOnSale,templateName,isTemplate,orderIndex,uploadDate,miniWholesale,maxWholesale,isTrash,isGift,changeIntegral,brandName,manuName,categoryName,htmlID,outProductID,priceUnit" );
            strSql.Append( " from proBraCatManView" );
            // The condition is appended to the SQL text as given, so any placeholders in it, such
            // as @id, must match the names of the SqlParameter objects passed in.
            if( p_strWhere != "" )
            {
                strSql.Append( " where " + p_strWhere );
            }
            if( parameters != null )
            {
                // A SqlParameter whose Value is null is treated by ADO.NET as not supplied,
                // whereas DBNull.Value sends an SQL NULL. The change is made on the caller's own
                // parameter objects, so they keep DBNull after the call.
                foreach( SqlParameter para in parameters )
                {
                    if( para.Value == null ) para.Value = System.DBNull.Value;
                }
            }
            string errorMessage = string.Empty;
            try
            {
                // The HasRows check that follows is what lets FillEntity call Read
                // unconditionally. With no matching row, FillEntity is never reached and the
                // caller's entity keeps whatever values it had before.
                rd = SqlHelper.ExecuteReader( strSql.ToString(), parameters );
                if( rd == null || rd.HasRows == false )
                {
                    entity = null;
                }
                else
                {
                    this.FillEntity( entity, rd );
                }
            }
            catch( Exception ex )
            {
                entity = null;
                errorMessage = string.Empty;
                // The message joins the original error text with the full SQL statement, so a
                // failing where clause can be read straight from the DALException.
                errorMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException( errorMessage );
            }
            finally
            {
                // Closing in finally releases the reader whether mapping succeeded or threw,
                // including after a cast error partway through the columns.
                if( rd != null ) rd.Close();
            }
        }

        /// <summary>
        /// List form of Find: appends one entity per matching row to the caller's list, in the
        /// order given by p_strOrderBy. Both p_strWhere and p_strOrderBy are optional through an
        /// empty string; for example, a where of "isTrash=0" and an order by of "orderIndex" yields
        /// "... from proBraCatManView where isTrash=0 order by orderIndex".
        /// </summary>
        public void Find(List<ProBraCatManView> entityList,string p_strWhere,string p_strOrderBy,params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append ( "select productID,categoryID,brandID,manuID,productName,stockQty,lowLimit,upperLimit,soldQty,quotePrice,salePrice,wholeSalePrice,costPrice,integral,productSize,productColor,productWeight,productBrief,productDetails,isOnSale,templateName,isTemplate,orderIndex,uploadDate,miniWholesale,maxWholesale,isTrash,isGift,changeIntegral,brandName,manuName,categoryName,htmlID,outProductID,priceUnit" );
            strSql.Append( " from proBraCatManView" );
            if( p_strWhere != "" )
            {
                strSql.Append( " where " + p_strWhere );
            }
            // The order by text is appended after the where clause, which is the position SQL
            // requires; it is also pasted in raw and may name several columns, such as "uploadDate
            // desc, productID".
            if( p_strOrderBy != "" )
            {
                strSql.Append( " order by " + p_strOrderBy );
            }
            if( parameters != null )
            {
                foreach( SqlParameter para in parameters )
                {
                    if( para.Value == null ) para.Value = System.DBNull.Value;
                }
            }
            string errorMessage = string.Empty;
            try
            {
                rd = SqlHelper.ExecuteReader( strSql.ToString(),parameters );
                if( rd == null || rd.HasRows == false )
                {
                    entityList = null;
                }
                else
                {
                    // FillEntity's list overload drives the reader itself, so all rows are
                    // consumed before the finally block closes the reader.
                    this.FillEntity( entityList,rd );
                }
            }
            catch( Exception ex )
            {
                errorMessage = string.Empty;
                errorMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException( errorMessage );
            }
            finally
            {
                if( rd != null ) rd.Close();
            }
        }


        /// <summary>
        /// Same single-row lookup as the overload without p_trans, but the select runs through
        /// p_trans.Trans via SqlHelper's overload that also takes CommandType.Text. The command
        /// therefore belongs to that transaction and can see rows it has written but not yet
        /// committed.
        /// </summary>
        public void Find(TransactionManager p_trans, ProBraCatManView entity, string p_strWhere, params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append( "select productID,categoryID,brandID,manuID,productName,stockQty,lowLimit,upperLimit,soldQty,quotePrice,salePrice,wholeSalePrice,costPrice,integral,productSize,productColor,productWeight,productBrief,productDetails,isOnSale,templateName,isTemplate,orderIndex,uploadDate,miniWholesale,maxWholesale,isTrash,isGift,changeIntegral,brandName,manuName,categoryName,htmlID,outProductID,priceUnit" );
            strSql.Append( " from proBraCatManView" );
            if( p_strWhere != "" )
            {
                strSql.Append( " where " + p_strWhere );
            }
            if( parameters != null )
            {
                foreach( SqlParameter para in parameters )
                {
                    if( para.Value == null ) para.Value = System.DBNull.Value;
                }
            }
            string errorMessage = string.Empty;
            try
            {
                rd = SqlHelper.ExecuteReader( p_trans.Trans, CommandType.Text, strSql.ToString(), parameters );
                if( rd == null || rd.HasRows == false )
                {
                    entity = null;
                }
                else
                {
                    // As in the plain overload, only the first matching row is mapped, and the
                    // entity is left untouched when nothing matches.
                    this.FillEntity( entity, rd );
                }

            }
            catch( Exception ex )
            {
                errorMessage = string.Empty;
                errorMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException( errorMessage );
            }
            finally
            {
                if( rd != null ) rd.Close();
            }
        }
        /// <summary>
        /// Transactional version of the list lookup: it builds the same where and order by text and
        /// appends every matching row to entityList, running the reader under p_trans.Trans.
        /// </summary>
        public void Find(TransactionManager p_trans,List<ProBraCatManView> entityList, string p_strWhere, string p_strOrderBy,params SqlParameter[] parameters)
        {
            SqlDataReader rd = null;
            StringBuilder strSql = new StringBuilder();
            strSql.Append ( "select productID,categoryID,brandID,manuID,productName,stockQty,lowLimit,upperLimit,soldQty,quotePrice,salePrice,wholeSalePrice,costPrice,integral,productSize,productColor,productWeight,productBrief,productDetails,isOnSale,templateName,isTemplate,orderIndex,uploadDate,miniWholesale,maxWholesale,isTrash,isGift,changeIntegral,brandName,manuName,categoryName,htmlID,outProductID,priceUnit" );
            strSql.Append( " from proBraCatManView" );
            if( p_strWhere != "" )
            {
                strSql.Append( " where " + p_strWhere );
            }
            if( p_strOrderBy != "" )
            {
                strSql.Append( " order by " + p_strOrderBy );
            }
            if( parameters != null )
            {
                foreach( SqlParameter para in parameters )
                {
                    if( para.Value == null ) para.Value = System.DBNull.Value;
                }
            }
            string errorMessage = string.Empty;
            try
            {
                // The reader is closed in finally, which is needed here in particular because a
                // reader still open on the transaction's connection would block further commands
                // on it.
                rd = SqlHelper.ExecuteReader( p_trans.Trans, CommandType.Text, strSql.ToString(), parameters );
                if( rd == null || rd.HasRows == false )
                {
                    entityList = null;
                }
                else
                {
                    this.FillEntity( entityList, rd );
                }

            }
            catch( Exception ex )
            {
                errorMessage = string.Empty;
                errorMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException( errorMessage );
            }
            finally
            {
                if( rd != null ) rd.Close();
            }
        }

        /// <summary>
        /// Fills the caller's DataTable instead of entity objects. It uses the same column list,
        /// but the text is built with plain strings, and both the where and the order by text are
        /// skipped when null or empty. SqlHelper.FillDataTable decides how rows are added to p_dt,
        /// so the caller should pass a table in the state it expects.
        /// </summary>
        public void GetDataTable(DataTable p_dt, string p_strWhere, string p_strOrderBy, params SqlParameter[] parameters)
        {
            string strSql = string.Empty;
            strSql = "select productID,categoryID,brandID,manuID,productName,stockQty,lowLimit,upperLimit,soldQty,quotePrice,salePrice,wholeSalePrice,costPrice,integral,productSize,productColor,productWeight,productBrief,productDetails,isOnSale,templateName,isTemplate,orderIndex,uploadDate,miniWholesale,maxWholesale,isTrash,isGift,changeIntegral,brandName,manuName,categoryName,htmlID,outProductID,priceUnit from proBraCatManView";
            // Here null and empty conditions are treated alike, so passing null for p_strWhere
            // simply selects the whole view.
            if( p_strWhere != null && p_strWhere != "" )
            {
                strSql += " where " + p_strWhere;
            }
            if( p_strOrderBy != null && p_strOrderBy != "" )
            {
                strSql = strSql + " order by " + p_strOrderBy;
            }
            if( parameters != null )
            {
                foreach( SqlParameter para in parameters )
                {
                    if( para.Value == null ) para.Value = System.DBNull.Value;
                }
            }
            string errorMessage = string.Empty;
            try
            {
                SqlHelper.FillDataTable( strSql,p_dt,parameters );
            }
            catch( Exception ex )
            {
                errorMessage = string.Empty;
                errorMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException( errorMessage );
            }
        }


        /// <summary>
        /// Paging done entirely by SqlHelper from the table name, field list, key column,
        /// condition, page number and page size the caller supplies. This method adds no SQL of its
        /// own, and it reads nothing from proBraCatManView unless the caller names it. p_iTotalRows
        /// is set by SqlHelper on success.
        /// </summary>
        public void GetPageDataTable(string p_strTableName, string p_strFields, string p_strKey, string p_strWhere, int p_iCurrentPage, int p_iPageSize, DataTable p_dt, out int p_iTotalRows)
        {
            try 
            {
                SqlHelper.FillPageDataTable( p_strTableName, p_strFields, p_strKey, p_strWhere, p_iCurrentPage, p_iPageSize, p_dt, out p_iTotalRows );
            }
            catch( Exception ex )
            {
                // On failure the row count is reset to 0 before rethrowing. The message carries
                // only the error text, since no SQL was built in this method.
                p_iTotalRows = 0;
                string errorMessage = string.Empty;
                errorMessage = "异常信息：" + ex.Message;
                throw new Common.Utility.DALException( errorMessage );
            }
        }


        #endregion

        #endregion

        #region  Extensional method



        /// <summary>
        /// Returns one page of the view plus the total number of matching rows. It builds two
        /// statements from the same condition: a paged select that SqlHelper limits by offset and
        /// page size, and a count(1) that gives the total. p_iCurPage counts from 1.
        /// </summary>
        public DataTable GetPageDataTable(string p_strWhere, int p_iPageSize, int p_iCurPage, out int p_iTotalRows, string p_strOrder)
        {
            string strSql = string.Empty; //返回当前页数据的查询语句
            string whereCount = string.Empty;  //返回总行数的查询语句
            int offset = 0;
            DataTable dt = new DataTable();
            // The offset is the number of rows skipped before the page starts. For example, page 3
            // with a page size of 20 gives (3 - 1) * 20 = 40, so rows 41 to 60 are returned. Page
            // 1 gives offset 0, and a page number of 0 or less gives a negative offset.
            offset = ( p_iCurPage - 1 ) * p_iPageSize;      //计算位置
            //组合查询语句:计算返回当前页数据的查询语句
            strSql = "select productID,categoryID,brandID,manuID,productName,stockQty,lowLimit,upperLimit,soldQty,quotePrice,salePrice,wholeSalePrice,costPrice,integral,productSize,productColor,productWeight,productBrief,productDetails,isOnSale,templateName,isTemplate,orderIndex,uploadDate,miniWholesale,maxWholesale,isTrash,isGift,changeIntegral,brandName,manuName,categoryName,htmlID,outProductID,priceUnit";
            strSql += " from proBraCatManView";
            //组合查询语句:计算返回总行数的查询语句
            whereCount = "select count(1) ";
            whereCount += " from proBraCatManView ";
            //判断查询条件是否为空
            if( p_strWhere != "" && p_strWhere != null )
            {
                strSql = strSql + " where " + p_strWhere ;
                // The count query gets the same condition as the data query, so the total
                // describes the filtered set rather than the whole view. It gets no order by,
                // since ordering does not change a count.
                whereCount = whereCount + " where " + p_strWhere;
            }
            //判断order by语句是否为空
            if( p_strOrder != "" && p_strOrder != null )
            {
                // A stable order matters here, because offset-based paging only yields consistent
                // pages when the sort is deterministic across calls.
                strSql = strSql + " order by " + p_strOrder;
            }
            // No parameters are passed to either query, so p_strWhere must contain its values
            // literally rather than as @-placeholders.
            SqlParameter[] parameters = null;
            try
            {
                // If the page query throws, the method leaves through the DALException below, and
                // the count query is never run.
                dt = SqlHelper.FillPageDataTable( strSql, offset, p_iPageSize, parameters );
            }
            catch( Exception ex )
            {
                dt = null;
                string errorMessage = string.Empty;
                errorMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new Common.Utility.DALException( errorMessage );
            }

            //返回数据表的总行数
            p_iTotalRows = (int) ( SqlHelper.ExecuteScalar( whereCount, new SqlParameter[ 0 ] ) ?? 0 );
            return dt;

        }

        /// <summary>
        /// Runs arbitrary caller-written SQL and returns the rows in a new DataTable. The statement
        /// does not have to touch proBraCatManView. A query with no rows yields an empty table, not
        /// null.
        /// </summary>
        public DataTable FillDataTable(string p_strSql, params SqlParameter[] parameters)
        {
            DataTable dt = new DataTable();
            if( parameters != null )
            {
                foreach( SqlParameter para in parameters )
                {
                    if( para.Value == null ) para.Value = DBNull.Value;
                }
            }
            string errorMessage = string.Empty;
            try
            {
                SqlHelper.FillDataTable( p_strSql, dt, parameters );
            }
            catch( Exception ex )
            {
                errorMessage = string.Empty;
                // The caller's SQL is echoed in the error message so the failing statement can be
                // identified.
                errorMessage = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException( errorMessage );
            }

            return dt;

        }

        /// <summary>
        /// Transactional version of FillDataTable: the caller's SQL runs through p_trans.Trans with
        /// CommandType.Text, so the rows read reflect that transaction's uncommitted changes.
        /// </summary>
        public DataTable FillDataTable(TransactionManager p_trans, string p_strSql, params SqlParameter[] parameters)
        {
            DataTable dt = new DataTable();
            if( parameters != null )
            {
                foreach( SqlParameter para in parameters )
                {
                    if( para.Value == null ) para.Value = DBNull.Value;
                }
            }
            string errorMessage = string.Empty;
            try
            {
                SqlHelper.FillDataTable( p_trans.Trans, CommandType.Text, p_strSql, dt, parameters );
            }
            catch( Exception ex )
            {
                errorMessage = string.Empty;
                errorMessage = "异常信息:" + ex.Message + ";SQL语句:" + p_strSql.ToString();
                throw new DALException( errorMessage );
            }

            return dt;

        }

        /// <summary>
        /// Executes any non-query SQL supplied by the caller and returns the count reported by
        /// SqlHelper.ExecuteNonQuery. The usual ADO.NET result is the number of rows affected, with
        /// -1 for statements that do not count rows.
        /// </summary>
        public int ExecuteNonQuery(string cmdText, params SqlParameter[] parameters)
        {
            int iRowsEffected = 0;
            if( parameters != null )
            {
                foreach( SqlParameter para in parameters )
                {
                    if( para.Value == null ) para.Value = DBNull.Value;
                }
            }
            string errorMessage = string.Empty;
            try
            {
                // Parameters were already switched from null to DBNull above, so a null property
                // value is written as SQL NULL instead of causing a missing-parameter error.
                iRowsEffected = SqlHelper.ExecuteNonQuery( cmdText, parameters );
            }
            catch( Exception ex )
            {
                errorMessage = string.Empty;
                errorMessage = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException( errorMessage );
            }

            return iRowsEffected;

        }

        /// <summary>
        /// Same as the plain ExecuteNonQuery, but the statement joins p_trans.Trans. Its effects
        /// stay subject to that transaction's eventual commit or rollback, which the caller
        /// controls outside this class.
        /// </summary>
        public int ExecuteNonQuery(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            int iRowsEffected = 0;
            if( parameters != null )
            {
                foreach( SqlParameter para in parameters )
                {
                    if( para.Value == null ) para.Value = DBNull.Value;
                }
            }
            string errorMessage = string.Empty;
            try
            {
                iRowsEffected = SqlHelper.ExecuteNonQuery( p_trans.Trans, CommandType.Text, cmdText, parameters );
            }
            catch( Exception ex )
            {
                errorMessage = string.Empty;
                errorMessage = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException( errorMessage );
            }
            return iRowsEffected;
        }

        /// <summary>
        /// Runs caller-written SQL and returns the first column of the first row exactly as
        /// SqlHelper hands it back. The object is not converted, so callers must cast it and handle
        /// null or DBNull themselves.
        /// </summary>
        public object ExecuteScalar(string cmdText, params SqlParameter[] parameters)
        {
            object obj = null;
            if( parameters != null )
            {
                foreach( SqlParameter para in parameters )
                {
                    if( para.Value == null ) para.Value = DBNull.Value;
                }
            }
            string errorMessage = string.Empty;
            try
            {
                obj = SqlHelper.ExecuteScalar( cmdText, parameters );
            }
            catch( Exception ex )
            {
                errorMessage = string.Empty;
                errorMessage = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException( errorMessage );
            }
            return obj;

        }

        /// <summary>
        /// Transactional version of ExecuteScalar; the result is returned uncast, as in the plain
        /// overload.
        /// </summary>
        public object ExecuteScalar(TransactionManager p_trans, string cmdText, params SqlParameter[] parameters)
        {
            object obj = null;
            if( parameters != null )
            {
                foreach( SqlParameter para in parameters )
                {
                    if( para.Value == null ) para.Value = DBNull.Value;
                }
            }
            string errorMessage = string.Empty;
            try
            {
                obj = SqlHelper.ExecuteScalar( p_trans.Trans, CommandType.Text, cmdText, parameters );
            }
            catch( Exception ex )
            {
                errorMessage = string.Empty;
                errorMessage = "异常信息:" + ex.Message + ";SQL语句:" + cmdText;
                throw new DALException( errorMessage );
            }
            return obj;

        }

        /// <summary>
        /// 判断是否存在
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <param name="parameters">可变的参数</param>
        /// <returns></returns>
        public bool IsExist(string strWhere, params SqlParameter[] parameters)
        {
            // The flag defaults to false, and it is only ever set inside the try block, so the
            // method either returns a definite answer or throws.
            bool flag = false;
            int iCount = 0;
            StringBuilder strSql = new StringBuilder();
            // count(1) counts matching rows without reading any columns; the answer is true for
            // any count above zero. For example, 3 matches gives true and 0 gives false.
            strSql.Append( "select count(1) from proBraCatManView" );
            if( strWhere != null && strWhere != "" )
            {
                strSql.Append( " where " + strWhere );
            }
            if( parameters != null )
            {
                foreach( SqlParameter para in parameters )
                {
                    if( para.Value == null ) para.Value = DBNull.Value;
                }
            }
            string errorMessage = string.Empty;
            try
            {
                // The unboxing cast works because count(1) returns an SQL int; the cast sits
                // inside the try, so a failure here is reported as DALException too.
                iCount = (int) SqlHelper.ExecuteScalar( strSql.ToString(), parameters );
                if( iCount > 0 )
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            catch( Exception ex )
            {
                errorMessage = string.Empty;
                errorMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException( errorMessage );
            }
            return flag;
        }

        /// <summary>
        /// 根据事务信息判断是否存在
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <param name="parameters">可变参数</param>
        /// <returns></returns>
        public bool IsExist(TransactionManager p_trans, string strWhere, params SqlParameter[] parameters)
        {
            // Existence test under a transaction, with the same count logic as the plain IsExist
            // but run through p_trans.Trans.
            bool flag = false;
            int iCount = 0;
            StringBuilder strSql = new StringBuilder();
            // TABLOCKX asks SQL Server for an exclusive lock on the tables behind the view. Inside
            // a transaction that lock is held until commit or rollback, so other sessions touching
            // those tables wait until then, and the answer stays valid for the rest of the
            // transaction.
            strSql.Append( "select count(1) from proBraCatManView WITH (TABLOCKX)" );
            if( strWhere != null && strWhere != "" )
            {
                strSql.Append( " where " + strWhere );
            }
            if( parameters != null )
            {
                foreach( SqlParameter para in parameters )
                {
                    if( para.Value == null ) para.Value = DBNull.Value;
                }
            }
            string errorMessage = string.Empty;
            try
            {
                // Keeping this count on p_trans.Trans places the lock inside the caller's
                // transaction; run outside it, the lock would be released as soon as the statement
                // ended.
                iCount = (int) SqlHelper.ExecuteScalar( p_trans.Trans, CommandType.Text, strSql.ToString(), parameters );
                if( iCount > 0 )
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            catch( Exception ex )
            {
                errorMessage = string.Empty;
                errorMessage = "异常信息:" + ex.Message + ";SQL语句:" + strSql.ToString();
                throw new DALException( errorMessage );
            }
            return flag;
        }
        #endregion  ExtensionMethod
	}
}
