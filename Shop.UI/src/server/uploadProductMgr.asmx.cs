using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Services;
using Shop.BLL;
using Shop.Model;
using Shop.UI.shopAdmin;
using System.IO;
using System.Data.SqlClient;
using Common.Utility;

namespace Shop.UI.server
{
    /// <summary>
    /// uploadProductMgr 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class uploadProductMgr : System.Web.Services.WebService
    {

        /// <summary>
        ///检查商品编号
        /// </summary>
        /// <param name="strUserID"></param>
        /// <param name="strPwd"></param>
        /// <param name="strProductID">商品编号</param>
        /// <returns></returns>
        [WebMethod]
        public string CheckProductID(string strUserID, string strPwd, string strProductID)
        {
            // Every branch below assigns result, so the caller always gets back either a message
            // or "ok".
            string result = string.Empty;
            try
            {
                // The checks run in a fixed order: empty ID, then length, then credentials. A
                // 51-character ID sent with a wrong password therefore gets the too-long message,
                // not the permission message.
                if (strProductID.IsNullOrEmpty())
                {
                    result = "商品编号为空";
                }
                else if (strProductID.Length > 50)
                {
                    result = "商品编号超长了";
                }
                else if (!CheckUser.IsPermissions(strUserID, strPwd))
                {
                    result = "您没有权限访问";
                }
                else
                {
                    // The database is only queried once the ID is well-formed and the user is
                    // allowed.
                    ProductsBLL productsBLL = new ProductsBLL();
                    // The ID goes in as a SQL parameter rather than being joined into the filter
                    // text. "ok" means no row with this productID exists yet.
                    if (productsBLL.IsExist("productID=@productID",
                        new SqlParameter("@productID", strProductID)))
                    {
                        result = "商品编号已存在";
                    }
                    else
                    {
                        result = "ok";
                    }
                }
            }
            catch (Exception e)
            {
                // This method hands the exception text back to the caller, whereas the upload
                // methods below return only "no".
                result = e.Message;
            }
            return result;
        }

        /// <summary>
        /// 上传商品信息
        /// </summary>
        /// <param name="strUserID"></param>
        /// <param name="strPwd"></param>
        /// <param name="strProductID">商品编号</param>
        /// <param name="strOuterID">外部商品编号</param>
        /// <param name="strProductName">商品名称</param>
        /// <param name="deSalePrice">单价</param>
        /// <param name="deStockQty">数量</param>
        /// <param name="strProductDetails">商品详细</param>
        /// <param name="strProductCateID">商品类目</param>
        /// <param name="strManuID">生产商</param>
        /// <param name="data">图片</param>
        /// <param name="strFilename">文件名</param>
        /// <returns></returns>
        [WebMethod]
        public string UpProduct(string strUserID, string strPwd, string strProductID, string strOuterID, string strProductName, decimal deSalePrice, double deStockQty, string strProductDetails, string strProductCateID, string strManuID, byte[] data, string strFilename)
        {
            // The validation order is the same as in CheckProductID, except that the picture name
            // is also checked and there is no length limit on the ID.
            string result = string.Empty;
            try
            {
                // GetFileName drops any directory part the client sent, so "C:\pics\a.jpg" is
                // stored as "a.jpg" inside the day folder.
                strFilename = Path.GetFileName(strFilename);
                if (strProductID.IsNullOrEmpty())
                {
                    result = "商品编号为空";
                }
                else if (data.Length > 0 && !strFilename.IsNullOrEmpty() && !commonFunction.checkImgFile(strFilename))
                {
                    // This is reached only when bytes were sent, a name was given and checkImgFile
                    // rejects that name. An empty data array skips the check entirely, so a
                    // product can be saved without a picture.
                    result = "图片格式不正确";
                }
                else if (!CheckUser.IsPermissions(strUserID, strPwd))
                {
                    result = "您没有权限访问";
                }
                else
                {
                    ProductsImgBLL productsImgBLL = new ProductsImgBLL();
                    //插入商品图片
                    ProductsImg cpimg = new ProductsImg();
                    // products starts empty and is filled by Find below. Whether its ProductID is
                    // still null afterwards decides between insert and update.
                    Products products = new Products();
                    ProductsBLL productsBLL = new ProductsBLL();
                    // Without picture bytes, cpimg stays empty and the product keeps its pictures.
                    if (data.Length > 0)
                    {
                        //保存文件
                        string path = Server.MapPath("~/upload/");

                        //每天创建新文件夹
                        DateTime now = DateTime.Now;
                        // The folder name is the eight-digit year, month and day, so all uploads
                        // from one day share a folder in each of the four size trees.
                        string foldername = now.ToString("yyyyMMdd");

                        // All four trees get today's folder here because insertImg writes the
                        // small, middle and big copies into them and does not create folders
                        // itself.
                        if (!Directory.Exists(path + "raw/" + foldername))
                        {
                            Directory.CreateDirectory(path + "raw/" + foldername);
                        }
                        if (!Directory.Exists(path + "small/" + foldername))
                        {
                            Directory.CreateDirectory(path + "small/" + foldername);
                        }
                        if (!Directory.Exists(path + "middle/" + foldername))
                        {
                            Directory.CreateDirectory(path + "middle/" + foldername);
                        }
                        if (!Directory.Exists(path + "big/" + foldername))
                        {
                            Directory.CreateDirectory(path + "big/" + foldername);
                        }

                        //上传原始文件
                        using (FileStream fs = File.Create(path + "raw/" + foldername + "/" + strFilename))
                        {
                            // File.Create replaces any file already stored under this name in
                            // today's raw folder.
                            fs.Write(data, 0, data.Length);
                            fs.Flush();
                            // Closing the stream before insertImg runs means the complete raw file
                            // is on disk and released when insertImg reads it back by path.
                            fs.Close();
                            cpimg.ProductID = strProductID;
                            insertImg(cpimg, foldername + "/" + strFilename);
                        }
                    }
                    // The code treats a ProductID that is still null after Find as meaning no
                    // stored product has this ID.
                    productsBLL.Find(products, "productID=@productID",
                        new SqlParameter("@productID", strProductID));
                    if (data.Length > 0)
                    {
                        // The product's picture columns change only when a picture came with the
                        // call; otherwise the values loaded by Find (or the defaults of a new
                        // object) stay.
                        products.ImageBig = cpimg.ImageBig;
                        products.ImageMiddle = cpimg.ImageMiddle;
                        products.ImageSmall = cpimg.ImageSmall;
                    }
                    if (products.ProductID == null)
                    {
                        // For a new product every column gets a value. Anything the call does not
                        // supply gets an empty string, zero or false.
                        products.OutProductID = strOuterID;
                        products.CategoryID = strProductCateID;
                        products.ManuID = strManuID;
                        products.BrandID = "";
                        // HtmlID is one above the current largest htmlID; see getHtmlID.
                        products.HtmlID = getHtmlID();
                        products.ProductName = strProductName;
                        products.StockQty = deStockQty;
                        products.LowLimit = 0;
                        products.UpperLimit = 0;
                        products.PriceUnit = "";
                        // All four price columns take the single deSalePrice, because this method
                        // accepts only one price.
                        products.QuotePrice = deSalePrice;
                        products.SalePrice = deSalePrice;
                        products.WholeSalePrice = deSalePrice;
                        products.CostPrice = deSalePrice;
                        products.Integral = 0;
                        products.ProductSize = "";
                        products.ProductColor = "";
                        products.ProductWeight = 0;
                        products.ProductBrief = "";
                        products.ProductDetails = strProductDetails;
                        products.IsOnSale = true;
                        products.ViewTimes = 0;
                        products.WebTitle = "";
                        products.WebKeyWord = "";
                        products.WebDescript = "";
                        products.TemplateName = "";
                        products.MiniWholesale = 0;
                        products.MaxWholesale = 0;
                        products.IsGift = false;
                        products.ChangeIntegral = 0;
                        // The upload date is the server's local time at insert.
                        products.UploadDate = DateTime.Now;
                        products.IsTrash = false;
                        // The order index comes from commonFun.getOrderIndex for the products
                        // table, not from the private getOrderIndex below.
                        products.OrderIndex = commonFun.getOrderIndex("shop_products");
                        products.ImgAlt = "";
                        products.ImgTitle = "";
                    }
                    else
                    {
                        // For an existing product only the fields this call carries are
                        // overwritten. Brand, limits, web texts, flags and order index keep their
                        // stored values.
                        products.OutProductID = strOuterID;
                        products.CategoryID = strProductCateID;
                        products.ManuID = strManuID;
                        // HtmlID is also reassigned on update, so an updated product gets a new
                        // number one above the current maximum.
                        products.HtmlID = getHtmlID();
                        products.ProductName = strProductName;
                        products.StockQty = deStockQty;
                        products.QuotePrice = deSalePrice;
                        products.SalePrice = deSalePrice;
                        products.WholeSalePrice = deSalePrice;
                        products.CostPrice = deSalePrice;
                        products.ProductDetails = strProductDetails;
                    }
                    // The ID is set only now, because the null test above and this one both rely
                    // on it being null for a new product.
                    if (products.ProductID == null)
                    {
                        products.ProductID = strProductID;
                        productsBLL.Insert(products);
                    }
                    else
                    {
                        // On an update that sends a picture, every existing image row of the
                        // product is read, its four files are removed, and then the rows are
                        // deleted. An update without a picture keeps them.
                        productsBLL.Update(products);

                        // Old image rows are read before they are deleted, because their file
                        // paths are needed to remove the files.
                        if (data.Length > 0)
                        {
                            string sql = "delete from shop_productsImg where productID=@productID";
                            // Every image row of the product is read, not just the main one, so
                            // every extra picture added through UpProductImg is removed as well.
                            DataTable dt = productsImgBLL.FillDataTable("select * from shop_productsImg where productID=@productID",
                                new SqlParameter("@productID", products.ProductID));

                            foreach (DataRow dr in dt.Rows)
                            {
                                // A picture sent again under the same name the same day has just
                                // overwritten these files.
                                if (dr["rawImg"].ToString() == cpimg.RawImg)
                                    continue;
                                // Stored paths start with "./" as insertImg writes them. Replace
                                // removes that prefix so delImg can resolve the path from the site
                                // root.
                                string delPath = dr["imageSmall"].ToString().Replace("./", "");
                                delImg(delPath);
                                delPath = dr["imageMiddle"].ToString().Replace("./", "");
                                delImg(delPath);
                                delPath = dr["imageBig"].ToString().Replace("./", "");
                                delImg(delPath);
                                delPath = dr["rawImg"].ToString().Replace("./", "");
                                delImg(delPath);
                            }
                            // The delete removes every image row of the product, including one
                            // whose files were skipped above, so only the row inserted next
                            // remains.
                            productsImgBLL.ExecuteNonQuery(sql,
                                new SqlParameter("@productID", products.ProductID));
                        }
                    }
                    if (data.Length > 0)
                    {
                        // The new image row is inserted after the delete, so it survives;
                        // reversing the two steps would remove it again.
                        productsImgBLL.Insert(cpimg);
                    }
                    // "ok" covers both a new insert and an update.
                    result = "ok";
                }
            }
            catch (Exception)
            {
                // Any failure, whether file, image processing or database, reaches the caller only
                // as "no", with no detail.
                result = "no";
            }
            return result;
        }

        /// <summary>
        /// 编辑商品
        /// </summary>
        /// <param name="strUserID"></param>
        /// <param name="strPwd"></param>
        /// <param name="strProductID">商品编号</param>
        /// <param name="strOutProductID">外部商品编号</param>
        /// <param name="strCategoryID">分类编号</param>
        /// <param name="strBrandID"></param>
        /// <param name="strManuID"></param>
        /// <param name="strProductName"></param>
        /// <param name="stockQty"></param>
        /// <param name="lowLimit"></param>
        /// <param name="upperLimit"></param>
        /// <param name="strPriceUnit"></param>
        /// <param name="soldQty"></param>
        /// <param name="quotePrice"></param>
        /// <param name="salePrice"></param>
        /// <param name="wholeSalePrice"></param>
        /// <param name="costPrice"></param>
        /// <param name="integral"></param>
        /// <param name="strProductSize"></param>
        /// <param name="strProductColor"></param>
        /// <param name="iProductWeight"></param>
        /// <param name="strProductBrief"></param>
        /// <param name="strProductDetails"></param>
        /// <param name="bIsOnSale"></param>
        /// <param name="strWebTitle"></param>
        /// <param name="strWebKeyWord"></param>
        /// <param name="strWebDescript"></param>
        /// <param name="strTemplateName"></param>
        /// <param name="bIsTemplate"></param>
        /// <param name="uploadDate"></param>
        /// <param name="miniWholesale"></param>
        /// <param name="maxWholesale"></param>
        /// <param name="bIsTrash"></param>
        /// <param name="bIsGift"></param>
        /// <param name="changeIntegral"></param>
        /// <param name="strImgTitle"></param>
        /// <param name="strImgAlt"></param>
        /// <param name="data"></param>
        /// <param name="strFilename"></param>
        /// <returns></returns>
        [WebMethod]
        public string UpProduct2(string strUserID, string strPwd, string strProductID,
            string strOutProductID, string strCategoryID, string strBrandID, string strManuID,
            string strProductName, double stockQty, double lowLimit, double upperLimit, string strPriceUnit,
            double soldQty, decimal quotePrice, decimal salePrice, decimal wholeSalePrice, decimal costPrice,
            int integral, string strProductSize, string strProductColor, int iProductWeight,
            string strProductBrief, string strProductDetails, bool bIsOnSale, string strWebTitle,
            string strWebKeyWord, string strWebDescript, string strTemplateName, bool bIsTemplate,
            DateTime uploadDate, double miniWholesale, double maxWholesale, bool bIsTrash, bool bIsGift,
            int changeIntegral, string strImgTitle, string strImgAlt, byte[] data, string strFilename)
        {
            string result = string.Empty;
            try
            {
                // Validation matches UpProduct: empty ID, then the picture name when bytes were
                // sent, then credentials.
                strFilename = Path.GetFileName(strFilename);
                if (strProductID.IsNullOrEmpty())
                {
                    result = "商品编号为空";
                }
                else if (data.Length > 0 && !strFilename.IsNullOrEmpty() && !commonFunction.checkImgFile(strFilename))
                {
                    // As in UpProduct, an empty data array skips the format check, so a call
                    // without a picture passes.
                    result = "图片格式不正确";
                }
                else if (!CheckUser.IsPermissions(strUserID, strPwd))
                {
                    result = "您没有权限访问";
                }
                else
                {

                    ProductsImgBLL productsImgBLL = new ProductsImgBLL();
                    //插入商品图片
                    ProductsImg cpimg = new ProductsImg();
                    Products products = new Products();
                    ProductsBLL productsBLL = new ProductsBLL();

                    // The file and folder handling is the same as in UpProduct: today's four
                    // folders, the raw file, then insertImg.
                    if (data.Length > 0)
                    {
                        //保存文件
                        string path = Server.MapPath("~/upload/");

                        //每天创建新文件夹
                        DateTime now = DateTime.Now;
                        string foldername = now.ToString("yyyyMMdd");

                        if (!Directory.Exists(path + "raw/" + foldername))
                        {
                            Directory.CreateDirectory(path + "raw/" + foldername);
                        }
                        if (!Directory.Exists(path + "small/" + foldername))
                        {
                            Directory.CreateDirectory(path + "small/" + foldername);
                        }
                        if (!Directory.Exists(path + "middle/" + foldername))
                        {
                            Directory.CreateDirectory(path + "middle/" + foldername);
                        }
                        if (!Directory.Exists(path + "big/" + foldername))
                        {
                            Directory.CreateDirectory(path + "big/" + foldername);
                        }

                        //上传原始文件
                        using (FileStream fs = File.Create(path + "raw/" + foldername + "/" + strFilename))
                        {
                            fs.Write(data, 0, data.Length);
                            fs.Flush();
                            fs.Close();
                            cpimg.ProductID = strProductID;
                            insertImg(cpimg, foldername + "/" + strFilename);
                        }
                    }
                    // A null ProductID after Find is again read as meaning the product is not
                    // stored yet.
                    productsBLL.Find(products, "productID=@productID",
                        new SqlParameter("@productID", strProductID));

                    // Unlike UpProduct, every column the call supplies overwrites the loaded value
                    // for both insert and update, so a caller editing one field must send all the
                    // others unchanged.
                    products.BrandID = strBrandID;
                    products.CategoryID = strCategoryID;
                    products.ChangeIntegral = changeIntegral;
                    products.CostPrice = costPrice;
                    products.ImgAlt = strImgAlt;
                    products.ImgTitle = strImgTitle;
                    products.Integral = integral;
                    products.IsGift = bIsGift;
                    products.IsOnSale = bIsOnSale;
                    products.IsTemplate = bIsTemplate;
                    products.IsTrash = bIsTrash;
                    products.LowLimit = lowLimit;
                    products.ManuID = strManuID;
                    products.MaxWholesale = maxWholesale;
                    products.MiniWholesale = miniWholesale;
                    products.OutProductID = strOutProductID;
                    products.PriceUnit = strPriceUnit;
                    products.ProductBrief = strProductBrief;
                    products.ProductColor = strProductColor;
                    products.ProductDetails = strProductDetails;
                    products.ProductName = strProductName;
                    products.ProductSize = strProductSize;
                    products.ProductWeight = iProductWeight;
                    products.QuotePrice = quotePrice;
                    products.SalePrice = salePrice;
                    // Sold quantity, upload date and the template flag come from the caller here,
                    // while UpProduct never sets them.
                    products.SoldQty = soldQty;
                    products.StockQty = stockQty;
                    products.TemplateName = strTemplateName;
                    products.UploadDate = uploadDate;
                    products.UpperLimit = upperLimit;
                    // The view counter is set to zero on every call, updates included.
                    products.ViewTimes = 0;
                    products.WebDescript = strWebDescript;
                    products.WebKeyWord = strWebKeyWord;
                    products.WebTitle = strWebTitle;
                    products.WholeSalePrice = wholeSalePrice;
                    // Without picture bytes, the product keeps its pictures, just as in UpProduct.
                    if (data.Length > 0)
                    {
                        // Without picture bytes the loaded image paths stay, as stated above.
                        products.ImageBig = cpimg.ImageBig;
                        products.ImageMiddle = cpimg.ImageMiddle;
                        products.ImageSmall = cpimg.ImageSmall;
                    }
                    // HtmlID and OrderIndex are assigned only for a new product, so an update
                    // keeps its stored values, unlike in UpProduct.
                    if (products.ProductID == null)
                    {
                        products.ProductID = strProductID;
                        products.HtmlID = getHtmlID();
                        // commonFun.getOrderIndex supplies the order index for the products table,
                        // as in UpProduct.
                        products.OrderIndex = commonFun.getOrderIndex("shop_products");
                        productsBLL.Insert(products);
                    }
                    else
                    {
                        // The row is updated before the old image files are removed, and the new
                        // image row is inserted last.
                        productsBLL.Update(products);
                        // On an update that sends a picture, all earlier images and their files
                        // are removed before the new image row is inserted.
                        if (data.Length > 0)
                        {
                            // Same steps as in UpProduct: read the rows, delete their files except
                            // those just overwritten, then delete all rows for the product.
                            string sql = "delete from shop_productsImg where productID=@productID";
                            DataTable dt = productsImgBLL.FillDataTable("select * from shop_productsImg where productID=@productID",
                                new SqlParameter("@productID", products.ProductID));

                            foreach (DataRow dr in dt.Rows)
                            {
                                // A picture sent again under the same name the same day has just
                                // overwritten these files.
                                if (dr["rawImg"].ToString() == cpimg.RawImg)
                                    continue;
                                string delPath = dr["imageSmall"].ToString().Replace("./", "");
                                delImg(delPath);
                                delPath = dr["imageMiddle"].ToString().Replace("./", "");
                                delImg(delPath);
                                delPath = dr["imageBig"].ToString().Replace("./", "");
                                delImg(delPath);
                                delPath = dr["rawImg"].ToString().Replace("./", "");
                                delImg(delPath);
                            }
                            // Every image row for this product goes, and the new one is inserted
                            // right after.
                            productsImgBLL.ExecuteNonQuery(sql,
                                new SqlParameter("@productID", products.ProductID));
                        }
                    }
                    // The image row is written only when a picture was sent; by then cpimg holds
                    // the paths set by insertImg.
                    if (data.Length > 0)
                    {
                        productsImgBLL.Insert(cpimg);
                    }
                    result = "ok";
                }
            }
            catch (Exception)
            {
                // Failures return only "no", as in UpProduct.
                result = "no";
            }
            return result;
        }

        /// <summary>
        /// Deletes one file given its site-relative path. An empty path is skipped, and every
        /// exception is swallowed, so one missing or locked file does not stop the caller's loop
        /// over the other three sizes.
        /// </summary>
        private void delImg(string strDelPath)
        {
            try
            {
                // Image rows may hold an empty path for a size, which is skipped here.
                if (!strDelPath.IsNullOrEmpty())
                {
                    // The path is site-relative, for example "upload/small/<day>/a.jpg".
                    strDelPath = Server.MapPath("~/" + strDelPath);
                    // A file that no longer exists is not an error; the method simply does
                    // nothing.
                    if (File.Exists(strDelPath))
                    {
                        File.Delete(strDelPath);
                    }
                }
            }
            catch { }
        }



        /// <summary>
        /// Adds one more picture to a product. It writes the raw file, makes the three sizes and
        /// inserts an image row, without touching the Products row or any existing image. It does
        /// not check that the product exists.
        /// </summary>
        [WebMethod]
        public string UpProductImg(string strUserID, string strPwd, string strProductID, byte[] data, string strFilename)
        {
            string result = string.Empty;
            try
            {
                // The directory part of the client's file name is dropped, as in the other upload
                // methods.
                strFilename = Path.GetFileName(strFilename);
                if (strProductID.IsNullOrEmpty())
                {
                    result = "商品编号为空";
                }
                else if (!commonFunction.checkImgFile(strFilename) || data.Length <= 0)
                {
                    // Here a picture is required: an empty data array or a rejected name both give
                    // the format message.
                    result = "图片格式不正确";
                }
                else if (!CheckUser.IsPermissions(strUserID, strPwd))
                {
                    result = "您没有权限访问";
                }
                else
                {
                    // Today's four folders are prepared as in UpProduct, since insertImg writes
                    // into small, middle and big.
                    string path = Server.MapPath("~/upload/");

                    //每天创建新文件夹
                    DateTime now = DateTime.Now;
                    string foldername = now.ToString("yyyyMMdd");

                    if (!Directory.Exists(path + "raw/" + foldername))
                    {
                        Directory.CreateDirectory(path + "raw/" + foldername);
                    }
                    if (!Directory.Exists(path + "small/" + foldername))
                    {
                        Directory.CreateDirectory(path + "small/" + foldername);
                    }
                    if (!Directory.Exists(path + "middle/" + foldername))
                    {
                        Directory.CreateDirectory(path + "middle/" + foldername);
                    }
                    if (!Directory.Exists(path + "big/" + foldername))
                    {
                        Directory.CreateDirectory(path + "big/" + foldername);
                    }

                    //上传原始文件
                    using (FileStream fs = File.Create(Server.MapPath("~/upload/raw/" + foldername + "/") + strFilename))
                    {
                        // The raw file path is the same as path + "raw/" + foldername + "/" + name
                        // used elsewhere, only built through MapPath directly.
                        fs.Write(data, 0, data.Length);
                        fs.Flush();
                        fs.Close();

                        // The image row and its BLL are made only after the raw file has been
                        // written and closed.
                        ProductsImg cpimg = new ProductsImg();
                        ProductsImgBLL productsimgs = new ProductsImgBLL();
                        cpimg.ProductID = strProductID;
                        // insertImg needs the raw file on disk, which is why it comes after Close.
                        insertImg(cpimg, foldername + "/" + strFilename);
                        // The row holds the four "./upload/..." paths set by insertImg.
                        productsimgs.Insert(cpimg);

                        // result is set inside the using block, so a failure while writing or
                        // inserting leaves it for the catch to set to "no".
                        result = "ok";
                    }
                }
            }
            catch
            {
                // Every failure, including a bad file name reaching File.Create, returns "no".
                result = "no";
            }
            return result;
        }

        /// <summary>
        ///上传图片
        /// </summary>
        /// <param name="strUserID"></param>
        /// <param name="strPwd"></param>
        /// <param name="data"></param>
        /// <param name="strFilename"></param>
        /// <returns></returns>
        [WebMethod]
        public string UpImg(string strUserID, string strPwd, byte[] data, string strFilename)
        {
            // Stores a bare picture with no product link: only the raw file is written, no sizes
            // are made and no row is stored.
            string result = string.Empty;
            try
            {
                strFilename = Path.GetFileName(strFilename);
                // A picture is required and the name must pass checkImgFile; the format message
                // comes before the credential check.
                if (!commonFunction.checkImgFile(strFilename) || data.Length <= 0)
                {
                    result = "图片格式不正确";
                }
                else if (!CheckUser.IsPermissions(strUserID, strPwd))
                {
                    result = "您没有权限访问";
                }
                else
                {
                    // All four day folders are created even though only the raw one is written to,
                    // so the layout matches the other methods.
                    string path = Server.MapPath("~/upload/");

                    //每天创建新文件夹
                    DateTime now = DateTime.Now;
                    string foldername = now.ToString("yyyyMMdd");

                    if (!Directory.Exists(path + "raw/" + foldername))
                    {
                        Directory.CreateDirectory(path + "raw/" + foldername);
                    }
                    if (!Directory.Exists(path + "small/" + foldername))
                    {
                        Directory.CreateDirectory(path + "small/" + foldername);
                    }
                    if (!Directory.Exists(path + "middle/" + foldername))
                    {
                        Directory.CreateDirectory(path + "middle/" + foldername);
                    }
                    if (!Directory.Exists(path + "big/" + foldername))
                    {
                        Directory.CreateDirectory(path + "big/" + foldername);
                    }

                    //上传原始文件
                    using (FileStream fs = File.Create(Server.MapPath("~/upload/raw/" + foldername + "/") + strFilename))
                    {
                        // Any existing file with this name in today's raw folder is replaced.
                        fs.Write(data, 0, data.Length);
                        fs.Flush();
                        fs.Close();
                        // The reply is "ok:" followed by a path relative to a page one level below
                        // the site root, for example "ok:../upload/raw/<day>/a.jpg"; a caller
                        // removes the first three characters to get the path.
                        result = "ok:../upload/raw/" + foldername + "/" + strFilename;
                    }
                }
            }
            catch
            {
                // Failures return "no", so a caller tells success from failure by the "ok:"
                // prefix.
                result = "no";
            }
            return result;
        }

        /// <summary>
        /// 通过URL上传图挂
        /// </summary>
        /// <param name="strUserID"></param>
        /// <param name="strPwd"></param>
        /// <param name="strUrl"></param>
        /// <returns></returns>
        [WebMethod]
        public string UpByUrl(string strUserID, string strPwd, string strUrl)
        {
            // The credentials and URL are passed straight to productsMgr2.UpByUrl, and its reply
            // is returned unchanged.
            return new productsMgr2().UpByUrl(strUserID, strPwd, strUrl);
        }

        /// <summary>
        /// Copies a stream's remaining bytes into a new array. It carries no WebMethod attribute,
        /// so ASMX does not expose it as an operation.
        /// </summary>
        public byte[] ConvertStreamToByteBuffer(System.IO.Stream s)
        {
            // The MemoryStream grows as bytes are added, so the total length need not be known in
            // advance.
            System.IO.MemoryStream newStream = new System.IO.MemoryStream();
            int b;
            // ReadByte returns -1 at the end of the stream, and any other value is one byte from 0
            // to 255. A three-byte stream gives three passes and then stops.
            while ((b = s.ReadByte()) != -1)
            {
                newStream.WriteByte((byte)b);
            }
            // The source stream is closed here, so the caller cannot use it after this call.
            s.Flush();
            s.Close();
            return newStream.ToArray();
        }

        private void insertImg(ProductsImg img, string scName)
        {
            // These paths are relative with a "./" prefix; they are what is stored in the
            // database, and callers strip the prefix before mapping.
            string smallPath = @"./upload/small/" + scName;
            string middlePath = @"./upload/middle/" + scName;
            string bigPath = @"./upload/big/" + scName;
            string rawPath = @"./upload/raw/" + scName;
            // Each size gets its own FileUpLoadCommon, so that watermark settings made for one
            // size do not carry over to the others.
            FileUpLoadCommon fop = new FileUpLoadCommon();
            FileUpLoadCommon fEn = new FileUpLoadCommon();
            FileUpLoadCommon fbig = new FileUpLoadCommon();
            SiteImageSet image = new SiteImageSet();
            SiteImageSetBLL imageBLL = new SiteImageSetBLL();
            // The filter "1=1" matches every row, so the settings come from whichever single row
            // Find loads.
            imageBLL.Find(image, "1=1");
            // 0 means no watermark, 1 a text watermark and 2 a picture watermark, as the case
            // comments state. With any other value no case matches, so no copies are written, but
            // the paths below are still recorded.
            switch (image.Watermark)
            {
                // A size uses the stored width and height only when both are non-zero. With width
                // 200 and height 0, the small copy falls back to 160 by 160.
                case 0:
                    //生成缩略图  小图
                    if (image.MiniatureWidth != 0 && image.MiniatureHeight != 0)
                    {
                        fop.SaveImage(rawPath, smallPath, image.MiniatureWidth, image.MiniatureHeight, "HW");
                    }
                    else
                    {
                        // The default small size is 160 by 160, and the middle size below defaults
                        // to 300 by 300.
                        fop.SaveImage(rawPath, smallPath, 160, 160, "HW");
                    }
                    //生成高清晰图  中图
                    if (image.ParticularWidth != 0 && image.ParticularHeight != 0)
                    {
                        fEn.SaveImage(rawPath, middlePath, image.ParticularWidth, image.ParticularHeight, "HW");
                    }
                    else
                    {
                        fEn.SaveImage(rawPath, middlePath, 300, 300, "HW");
                    }
                    //原图  大图
                    if (image.AlbumWidth != 0 && image.AlbumHeight != 0)
                    {
                        fbig.SaveImage(rawPath, bigPath, image.AlbumWidth, image.AlbumHeight, "HW");
                    }
                    else
                    {
                        // With no album size set, the big copy is made by SaveFile from the raw
                        // file instead of being resized.
                        fbig.SaveFile(rawPath, bigPath, true);
                    }                    
                    break;
                //文字水印
                case 1:
                    //小图
                    fop.isWatermarkT = false;
                    // The text settings are filled in for all three sizes, but the text flag is
                    // false for the small copy and true only for middle and big.
                    fop.xPoint = 20;
                    fop.yPoint = 20;
                    fop.fontSize = image.MarkTextSize;
                    fop.color = image.MarkTextColor;
                    fop.addText = image.MarkText;

                    //中图
                    fEn.isWatermarkT = true;
                    // The middle copy gets the text from the stored settings at offset 20, 20.
                    fEn.xPoint = 20;
                    fEn.yPoint = 20;
                    fEn.fontSize = image.MarkTextSize;
                    fEn.color = image.MarkTextColor;
                    fEn.addText = image.MarkText;

                    //大图
                    fbig.isWatermarkT = true;
                    // The big copy uses the same text settings; when no album size is stored it
                    // too goes through SaveFile.
                    fbig.xPoint = 20;
                    fbig.yPoint = 20;
                    fbig.fontSize = image.MarkTextSize;
                    fbig.color = image.MarkTextColor;
                    fbig.addText = image.MarkText;

                    // The size choices and fallbacks match the no-watermark case; only the
                    // watermark fields set above differ.
                    if (image.MiniatureWidth != 0 && image.MiniatureHeight != 0)
                    {
                        fop.SaveImage(rawPath, smallPath, image.MiniatureWidth, image.MiniatureHeight, "HW");
                    }
                    else
                    {
                        fop.SaveImage(rawPath, smallPath, 160, 160, "HW");
                    }
                    if (image.ParticularWidth != 0 && image.ParticularHeight != 0)
                    {
                        fEn.SaveImage(rawPath, middlePath, image.ParticularWidth, image.ParticularHeight, "HW");
                    }
                    else
                    {
                        fEn.SaveImage(rawPath, middlePath, 300, 300, "HW");
                    }
                    if (image.AlbumWidth != 0 && image.AlbumHeight != 0)
                    {
                        fbig.SaveImage(rawPath, bigPath, image.AlbumWidth, image.AlbumHeight, "HW");
                    }
                    else
                    {
                        fbig.SaveFile(rawPath, bigPath, true);
                    }
                    break;
                //图片水印
                case 2:
                    // As with text, the picture flag is false for the small copy, while the mark
                    // picture path is still assigned.
                    fop.isWatermarkP = false;
                    fop.xPoint = 20;
                    fop.yPoint = 20;
                    fop.addPicture = image.MarkImg;

                    // Middle and big copies get the stored mark picture at offset 20, 20.
                    fEn.isWatermarkP = true;
                    fEn.xPoint = 20;
                    fEn.yPoint = 20;
                    fEn.addPicture = image.MarkImg;

                    fbig.isWatermarkP = true;
                    fbig.xPoint = 20;
                    fbig.yPoint = 20;
                    fbig.addPicture = image.MarkImg;

                    // Sizes and fallbacks again match case 0.
                    if (image.MiniatureWidth != 0 && image.MiniatureHeight != 0)
                    {
                        fop.SaveImage(rawPath, smallPath, image.MiniatureWidth, image.MiniatureHeight, "HW");
                    }
                    else
                    {
                        fop.SaveImage(rawPath, smallPath, 160, 160, "HW");
                    }
                    if (image.ParticularWidth != 0 && image.ParticularHeight != 0)
                    {
                        fEn.SaveImage(rawPath, middlePath, image.ParticularWidth, image.ParticularHeight, "HW");
                    }
                    else
                    {
                        fEn.SaveImage(rawPath, middlePath, 300, 300, "HW");
                    }
                    if (image.AlbumWidth != 0 && image.AlbumHeight != 0)
                    {
                        fbig.SaveImage(rawPath, bigPath, image.AlbumWidth, image.AlbumHeight, "HW");
                    }
                    else
                    {
                        fbig.SaveFile(rawPath, bigPath, true);
                    }
                    break;

            }
            // The paths are written whether or not any copy was produced, so an image row can
            // point to files that were never made.
            img.ImageSmall = smallPath;
            img.ImageMiddle = middlePath;
            img.ImageBig = bigPath;
            img.RawImg = rawPath;
        }

        /// <summary>
        /// Returns one above the largest orderIndex in the products table. On an empty table isnull
        /// gives 0, so the result is 1; with a maximum of 7 it is 8.
        /// </summary>
        private int getOrderIndex()
        {
            int orderindex = 0;
            string sql = string.Empty;
            sql = "select isnull(max(orderIndex),0) from shop_products";
            ProductsBLL productBLL = new ProductsBLL();
            orderindex = productBLL.ExecuteScalar(sql).ToString().ToInt();
            // The increment is applied to the parsed scalar, so the first product gets 1, not 0.
            orderindex = orderindex + 1;
            return orderindex;
        }

        /// <summary>
        /// Returns the next htmlID as eight digits with leading zeros: a stored maximum of 41 gives
        /// "00000042", and an empty table gives "00000001".
        /// </summary>
        private string getHtmlID()
        {
            ProductsBLL productBLL = new Shop.BLL.ProductsBLL();
            string sql = string.Empty;
            int iRet;
            // max over htmlID, with isnull turning an empty table into 0 before the increment.
            sql = "select isnull(max(htmlID),0) from shop_products";
            iRet = productBLL.ExecuteScalar(sql).ToString().ToInt();
            iRet = iRet + 1;
            // The "00000000" format pads to eight digits, and a value with more digits is written
            // in full.
            return iRet.ToString("00000000");
        }

        /// <summary>
        /// 生成商品HTML
        /// </summary>
        /// <param name="strUserID"></param>
        /// <param name="strPwd"></param>
        /// <param name="strProductID"></param>
        /// <returns></returns>
        [WebMethod]
        public string createProductHTML(string strUserID, string strPwd, string strProductID)
        {
            string result = string.Empty;
            try
            {
                // Only credentials are checked here; the product ID goes to the page generator
                // without any checks.
                if (!CheckUser.IsPermissions(strUserID, strPwd))
                {
                    result = "您没有权限访问";
                }
                else
                {
                    // createHTML.createProductHTML builds the product's page; "ok" follows only if
                    // it does not throw.
                    createHTML.createProductHTML(strProductID);
                    result = "ok";
                }
            }
            catch (Exception e)
            {
                // Exception text is returned as the result, as in CheckProductID.
                result = e.Message;
            }
            return result;
        }

        /// <summary>
        /// 获取商品列表
        /// </summary>
        /// <param name="UserName"></param>
        /// <param name="PassWord"></param>
        /// <param name="iCurPage">当前页</param>
        /// <param name="iPageSize">每页显示的条数</param>
        /// <returns></returns>
        [WebMethod]
        public string getProductList(string UserName, string PassWord, int iCurPage, int iPageSize)
        {
            // Returns one page of all products as an XML string with one product element per row,
            // each with its image list, or "" when the page is empty.
            string result = string.Empty;
            try
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                // Credentials are checked before any query, and the denial is returned as plain
                // text rather than XML.
                if (!CheckUser.IsPermissions(UserName, PassWord))
                {
                    result = "您没有权限访问";
                }
                else
                {
                    DataTable dt = new DataTable();
                    ProductsBLL productsBLL = new ProductsBLL();
                    int recordCount = 0;
                    // "1=1" selects every product, ordered by orderIndex ascending; iCurPage and
                    // iPageSize are passed through, and recordCount is filled but not used here.
                    dt = productsBLL.GetPageDataTable("1=1", iPageSize, iCurPage, out recordCount, "orderIndex asc");
                    // An empty page yields an empty string rather than an empty products element,
                    // so a caller must handle "" separately from XML and from "no".
                    if (dt.Rows.Count == 0)
                    {
                        sb.Append("");
                    }
                    else
                    {
                        // The XML is built by concatenation, so every text column is escaped by
                        // hand below, while IDs and numbers are written as they are.
                        sb.AppendLine("<products>");
                        foreach (DataRow dr in dt.Rows)
                        {
                            sb.AppendLine("<product>");
                            // productID is kept in a variable because it is also the parameter of
                            // the image query for this row.
                            string productID = dr["productID"].ToString();
                            sb.AppendLine("<productID>" + productID + "</productID>");
                            sb.AppendLine("<outProductID>" + dr["outProductID"] + "</outProductID>");
                            sb.AppendLine("<categoryID>" + dr["categoryID"] + "</categoryID>");
                            sb.AppendLine("<brandID>" + dr["brandID"] + "</brandID>");
                            sb.AppendLine("<manuID>" + dr["manuID"] + "</manuID>");
                            // Surrounding double quotes are trimmed first. Then "&" is replaced
                            // before the other characters, so that the entities added afterwards
                            // are not escaped a second time. For example, a<b&"c" becomes
                            // a&lt;b&amp;&quot;c&quot;.
                            sb.AppendLine("<productName>" + dr["productName"].ToString().Trim('"').Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;").Replace("\"", "&quot;") + "</productName>");
                            // Numeric and flag columns are written with their default string form,
                            // so decimals and booleans follow the server culture.
                            sb.AppendLine("<stockQty>" + dr["stockQty"] + "</stockQty>");
                            sb.AppendLine("<lowLimit>" + dr["lowLimit"] + "</lowLimit>");
                            sb.AppendLine("<upperLimit>" + dr["upperLimit"] + "</upperLimit>");
                            // priceUnit, productSize and productColor are escaped without first
                            // trimming surrounding quotes, unlike productName and the web texts.
                            sb.AppendLine("<priceUnit>" + dr["priceUnit"].ToString().Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;").Replace("\"", "&quot;") + "</priceUnit>");
                            sb.AppendLine("<soldQty>" + dr["soldQty"] + "</soldQty>");
                            sb.AppendLine("<quotePrice>" + dr["quotePrice"] + "</quotePrice>");
                            sb.AppendLine("<salePrice>" + dr["salePrice"] + "</salePrice>");
                            sb.AppendLine("<wholeSalePrice>" + dr["wholeSalePrice"] + "</wholeSalePrice>");
                            sb.AppendLine("<costPrice>" + dr["costPrice"] + "</costPrice>");
                            sb.AppendLine("<integral>" + dr["integral"] + "</integral>");
                            sb.AppendLine("<productSize>" + dr["productSize"].ToString().Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;").Replace("\"", "&quot;") + "</productSize>");
                            sb.AppendLine("<productColor>" + dr["productColor"].ToString().Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;").Replace("\"", "&quot;") + "</productColor>");
                            sb.AppendLine("<productWeight>" + dr["productWeight"] + "</productWeight>");
                            sb.AppendLine("<productBrief>" + dr["productBrief"].ToString().Trim('"').Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;").Replace("\"", "&quot;") + "</productBrief>");
                            sb.AppendLine("<productDetails>" + dr["productDetails"].ToString().Trim('"').Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;").Replace("\"", "&quot;") + "</productDetails>");
                            sb.AppendLine("<isOnSale>" + dr["isOnSale"] + "</isOnSale>");
                            sb.AppendLine("<webTitle>" + dr["webTitle"].ToString().Trim('"').Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;").Replace("\"", "&quot;") + "</webTitle>");
                            sb.AppendLine("<webKeyWord>" + dr["webKeyWord"].ToString().Trim('"').Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;").Replace("\"", "&quot;") + "</webKeyWord>");
                            sb.AppendLine("<webDescript>" + dr["webDescript"].ToString().Trim('"').Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;").Replace("\"", "&quot;") + "</webDescript>");
                            sb.AppendLine("<templateName>" + dr["templateName"].ToString().Trim('"').Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;").Replace("\"", "&quot;") + "</templateName>");
                            sb.AppendLine("<isTemplate>" + dr["isTemplate"] + "</isTemplate>");
                            // The upload date is written with its default string form, so its
                            // layout depends on the server culture.
                            sb.AppendLine("<uploadDate>" + dr["uploadDate"] + "</uploadDate>");
                            sb.AppendLine("<miniWholesale>" + dr["miniWholesale"] + "</miniWholesale>");
                            sb.AppendLine("<maxWholesale>" + dr["maxWholesale"] + "</maxWholesale>");
                            sb.AppendLine("<isTrash>" + dr["isTrash"] + "</isTrash>");
                            sb.AppendLine("<isGift>" + dr["isGift"] + "</isGift>");
                            sb.AppendLine("<changeIntegral>" + dr["changeIntegral"] + "</changeIntegral>");
                            sb.AppendLine("<imgTitle>" + dr["imgTitle"].ToString().Trim('"').Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;").Replace("\"", "&quot;") + "</imgTitle>");
                            sb.AppendLine("<imgAlt>" + dr["imgAlt"].ToString().Trim('"').Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;").Replace("\"", "&quot;") + "</imgAlt>");
                            //获取图片地址
                            sb.AppendLine("<productImgs>");
                            // Only rawImg is read, so the client receives the original files'
                            // paths and not the resized ones.
                            string sqlimg = "select rawImg from shop_productsImg where productID=@productID";
                            // This runs one extra query per product on the page; a page of 20
                            // products means 21 queries in all.
                            DataTable dtimg = productsBLL.FillDataTable(sqlimg, new SqlParameter("@productID", productID));
                            foreach (DataRow dr2 in dtimg.Rows)
                            {
                                // The stored paths start with "./upload/raw/" as written by
                                // insertImg, and are escaped like the other text values.
                                sb.AppendLine("<productImg>" + dr2["rawImg"].ToString().Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;").Replace("\"", "&quot;") + "</productImg>");
                            }
                            sb.AppendLine("</productImgs>");

                            sb.AppendLine("</product>");
                        }
                        // Append rather than AppendLine leaves no trailing newline after the
                        // closing element.
                        sb.Append("</products>");
                    }
                    // The XML has no declaration or root attributes; it is returned as a plain
                    // string result.
                    result = sb.ToString();
                }
            }
            catch (Exception)
            {
                // Any failure, for example a column missing from the page table, returns "no"
                // instead of partial XML.
                result = "no";
            }
            return result;
        }
    }
}
