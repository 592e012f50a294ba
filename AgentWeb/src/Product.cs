/*
 * Data access for the Product and Category tables. It reads one product with its category, lists
 * the products with intCategory 20, deletes a product, and builds category and product lists for
 * display. Readers returned to callers are opened with CommandBehavior.CloseConnection, so closing
 * them releases the connection. GetCategory and GetProductInfo instead copy rows into DataTables
 * and close everything themselves. GetProductInfo turns each product into HTML fragments for grid
 * binding, encoding names, categories and image paths.
 */
using System;
using System.Data;
using System.Web;
using System.Data.OleDb;
using System.Web.UI.WebControls;

namespace AgentWeb 
{
	/// <summary>
	/// product_getInfo 的摘要描述。
	/// </summary>
	public class Product : dbGlobal
	{
		/// <summary>
		/// Sets TableName and keyword, then passes the same table name to ColumnInit.
		/// </summary>
		public Product() 
		{
            TableName = "Product";
            keyword = "ProductID";
            ColumnInit("Product");
		}
  
        /// <summary>
        /// 获取域名的类别资料
        /// </summary>
        /// <returns>数据集</returns>
        public OleDbDataReader bindHostList()
        {
            // Returns the reader from GetDomainInfo unchanged; the caller must close it.
            return GetDomainInfo();
		}

        /// <summary>
        /// 刪除一筆域名設定資訊
        /// </summary>
        /// <param name="id">流水號ID</param>
        public void DelProduct(string id)
        {
            try
            {
                string queryStr;
                OleDbConnection queryConn = db_Base.setConnect();
                // This is the Jet SQL form of DELETE, with id bound as the single positional
                // parameter.
                queryStr = "delete * from product where ProductID=?";
                OleDbCommand queryCmd = new OleDbCommand(queryStr, queryConn);
                queryCmd.Parameters.AddWithValue("?", id);
                queryConn.Open();
                queryCmd.ExecuteNonQuery();
                queryConn.Close();
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// 獲取產品資料
        /// </summary>
        /// <param name="IDstr">产品流水碼</param>
        /// <returns></returns>
        public OleDbDataReader getProductInfo(string IDstr)
        {
            OleDbDataReader rds;
            // The join is written in the WHERE clause, so a product whose intCategory has no
            // Category row is not returned. The caller must close the reader, which also closes
            // the connection.
            string queryStr = "Select ProductID,RemoteID,Discount,intDBQuota,Status,intNums,chrScript,EmailTXT,chrProduct,Category.chrCategory,chrPic,chrDesc,Price,RemotePrice,chrSpace,Product.dtCreate,Category.CategoryID from Product,Category where Category.CategoryID=Product.intCategory and ProductID=?";

            OleDbConnection queryConn = db_Base.setConnect();
            OleDbCommand queryCmd = new OleDbCommand(queryStr, queryConn);
            queryCmd.Parameters.AddWithValue("?", IDstr);
            try
            {
                queryConn.Open();
                rds = queryCmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
                } 
            return rds;
        }

        /// <summary>
        /// 获取域名的类别资料
        /// </summary>
        /// <returns>数据集</returns>
		private OleDbDataReader GetDomainInfo()
		{
            try
            {
                string queryStr;
                OleDbDataReader rds;
                OleDbConnection queryConn = db_Base.setConnect();
                // Selects only products with intCategory 20. The returned reader stays open with
                // CloseConnection and must be closed by the caller.
                queryStr = "select * from product where intCategory=20";
                OleDbCommand queryCmd = new OleDbCommand(queryStr, queryConn);
                queryConn.Open();
                rds = queryCmd.ExecuteReader(CommandBehavior.CloseConnection);
                return rds;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
                } 
        }

        /// <summary>
        /// 获取产品的类别信息
        /// </summary>
        /// <returns></returns>
		public DataTable GetCategory() 
		{
			// Reads the first three columns of select * by position as Int32, string and DateTime,
			// so it depends on Category's column order and types. A DBNull in any of them makes
			// the getter throw.
			string strsql = "Select * from Category order by CategoryID";
			OleDbConnection queryConn = db_Base.setConnect();
			// The connection and reader are opened before the try, so a failure here propagates
			// without reaching the finally.
			queryConn.Open();
			OleDbDataReader rds;
			OleDbCommand queryCmd = new OleDbCommand(strsql, queryConn);
			rds = queryCmd.ExecuteReader();
           
			try 
			{
				DataTable myTable = new DataTable(); 
				myTable.Columns.Add(new DataColumn("编号", typeof(string))); 
				myTable.Columns.Add(new DataColumn("类型", typeof(string))); 
				myTable.Columns.Add(new DataColumn("日期", typeof(string))); 			
		
				DataRow myRow; 

				while(rds.Read())
				{
					myRow = myTable.NewRow(); 
					myRow[0]=rds.GetInt32(0);
					myRow[1]=rds.GetString(1);
					// ToShortDateString uses the current culture, so the date text depends on the
					// server's settings.
					myRow[2]=rds.GetDateTime(2).ToShortDateString ();
					myTable.Rows.Add(myRow); 
                }
				return myTable;
			} 
			catch (Exception e) 
			{
				throw new Exception(e.Message); 
			} 
				finally 
				{
					rds.Close();
					queryCmd.Dispose();
					queryConn.Close();
					queryConn.Dispose();
				}
		}

        /// <summary>
        /// 获取产品的类别信息
        /// </summary>
        /// <returns></returns>
		public DataSet getCategoryInfo() 
		{
			OleDbConnection queryConn = db_Base.setConnect();
			DataSet ddset=new DataSet();
			// Fill opens the closed connection itself and closes it afterwards. The result is one
			// table holding every Category column, ordered by CategoryID.
			OleDbDataAdapter queryAA = new OleDbDataAdapter("select * from Category  order by CategoryID" , queryConn);
            
			try 
			{
				queryAA.Fill(ddset);
				return ddset;				
			} 
			catch (Exception e) 
			{
				throw new Exception(e.Message); 
				} 
			finally 
			{
					queryAA.Dispose();
					queryConn.Close();
					queryConn.Dispose();
			}
		}

        /// <summary>
        /// 获取产品信息
        /// </summary>
        /// <param name="cate">产品类型</param>
        /// <returns></returns>
		public DataTable GetProductInfo(string cate)
		{
			// With cate null, every product is listed. Otherwise only products whose category name
			// equals cate are listed, with cate bound as the single positional parameter added
			// below.
			string strsql = "Select ProductID,chrProduct,Category.chrCategory,chrPic,chrDesc,Price,RemotePrice,Product.dtCreate,RemoteID from Product,Category where Category.CategoryID=Product.intCategory order by ProductID";
            if (cate != null)
                strsql = "Select ProductID,chrProduct,Category.chrCategory,chrPic,chrDesc,Price,RemotePrice,Product.dtCreate,RemoteID from Product,Category where Category.CategoryID=Product.intCategory and Category.chrCategory=? order by ProductID";
			OleDbConnection queryConn = db_Base.setConnect();
			queryConn.Open();
			OleDbDataReader rds;
			OleDbCommand queryCmd = new OleDbCommand(strsql, queryConn);
			if (cate != null)
				queryCmd.Parameters.AddWithValue("?", cate);
			rds = queryCmd.ExecuteReader();
			try 
			{
				DataTable myTable = new DataTable(); 
				myTable.Columns.Add(new DataColumn("产品名称", typeof(string))); 
				myTable.Columns.Add(new DataColumn("产品类型", typeof(string))); 
				myTable.Columns.Add(new DataColumn("图片", typeof(string)));
                myTable.Columns.Add(new DataColumn("远程ID", typeof(string)));
                myTable.Columns.Add(new DataColumn("价格", typeof(string)));
				myTable.Columns.Add(new DataColumn("代理价格", typeof(string))); 
				myTable.Columns.Add(new DataColumn("加入时间", typeof(string))); 
				myTable.Columns.Add(new DataColumn("ID", typeof(string))); 
				DataRow myRow;  

				while(rds.Read())
				{
					myRow = myTable.NewRow(); 
					// Reader indexes follow the SELECT list: 0 ProductID, 1 chrProduct, 2
					// chrCategory, 3 chrPic, 5 Price, 6 RemotePrice, 7 dtCreate, 8 RemoteID.
					// Example: ProductID 7 named "A&B" yields <a
					// href=product_add.aspx?action=view&id=7 target=_blank>A&amp;B</a>.
					myRow[0]="<a href=product_add.aspx?action=view&id="+rds.GetInt32(0)+" target=_blank>"+HttpUtility.HtmlEncode(rds.GetString(1))+"</a>";
					// The category name is URL-encoded for the query string and HTML-encoded for
					// the link text. For example, a category "X Y" links to cate=X+Y.
					myRow[1]="<a href=product_manger.aspx?cate="+HttpUtility.UrlEncode(rds.GetString(2))+">"+HttpUtility.HtmlEncode(rds.GetString(2))+"</a>";
					myRow[2]="<img src=\""+HttpUtility.HtmlAttributeEncode(rds.GetString(3))+"\" Height=40 Width=100>";
					// GetInt32 requires RemoteID, Price and RemotePrice to be Int32 columns. The
					// numbers land in string-typed table columns as text.
					myRow[3]=rds.GetInt32(8);
					myRow[4]=rds.GetInt32(5);
                    myRow[5]=rds.GetInt32(6);
					myRow[6]=rds.GetDateTime(7).ToShortDateString();
					myRow[7]=rds.GetInt32(0);
					myTable.Rows.Add(myRow); 
				}
				return myTable; 
			} 
			catch (Exception e) 
			{
				throw new Exception(e.Message); 
			} 
				finally 
				{
					rds.Close();
					queryCmd.Dispose();
					queryConn.Close();
					queryConn.Dispose();
				}
		}
  
 	}
}
