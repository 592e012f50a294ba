/*
 * A SOAP web service that lets a remote client sync products into the shop database and upload
 * images to the site folders. Most web methods check the caller with CheckUser.IsPermissions
 * before any work and report the outcome as a string: "ok", "no", a Chinese status message or an
 * exception message. UpProduct and UpProduct2 can write an uploaded file under upload/raw/<day>.
 * createImg then derives small, middle and big copies from that raw file and stores the four paths
 * on an image model. Next the product row is inserted or updated, and finally the product's old
 * image rows and files are replaced by the new one. UpTag, UpFitting and UpRela each replace one
 * kind of product link row inside a transaction, while getProductList and getProductCount read
 * back products that are neither trash nor templates. The methods share no instance state: each
 * call creates its own BLL and model objects, so calls depend on each other only through the
 * database and the upload folders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Text;
using System.IO;
using System.Data;
using Shop.UI.shopAdmin;

namespace Shop.UI.server
{
    /// <summary>
    /// productsMgr2 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class productsMgr2 : System.Web.Services.WebService
    {
        /// <summary>
        /// Reports whether a product ID is free for a new product. The checks run in a fixed order
        /// (empty, longer than 50 characters, credentials, then existence in the database), so the
        /// first failing check picks the message. The database is only queried for an ID that is
        /// non-empty, short enough and sent by an authorised caller. The method returns "ok" only
        /// when no row has that productID.
        /// </summary>
        [WebMethod]
        public string CheckProductID(string strUserID, string strPwd, string strProductID)
        {
            string strRet = string.Empty;
            try
            {
                if (strProductID.IsNullOrEmpty())
                {
                    strRet = "商品编号为空";
                }
                else if (strProductID.Length > 50)
                {
                    strRet = "商品编号超长了";
                }
                else if (!CheckUser.IsPermissions(strUserID, strPwd))
                {
                    strRet = "您没有权限访问";
                }
                else
                {
                    Shop.BLL.ProductsBLL bll = new Shop.BLL.ProductsBLL();
                    // The ID goes in as a SqlParameter bound to @productID, so the where text
                    // stays constant whatever the caller sends.
                    if (bll.IsExist("productID=@productID", new System.Data.SqlClient.SqlParameter("@productID", strProductID)))
                    {
                        strRet = "商品编号已存在";
                    }
                    else
                    {
                        strRet = "ok";
                    }
                }
            }
            catch (Exception e)
            {
                // Unlike the upload methods, which collapse failures to "no", this method returns
                // the exception text itself. Callers must therefore treat any result other than
                // "ok" as a refusal.
                strRet = e.Message;
            }
            return strRet;
        }
        /// <summary>
        /// Creates or updates a product from a small set of fields, with an optional image. The
        /// single price argument is copied into quote, sale, wholesale and cost price. Whether the
        /// product exists is decided by Find leaving ProductID null. A non-empty data array
        /// triggers the file writes and the image-row replacement. A null data array makes
        /// data.Length throw, and the catch turns that into "no", so a call without an image passes
        /// an empty array.
        /// </summary>
        [WebMethod]
        public string UpProduct(string strUserID,string strPwd, string strProductID, string strOuterID, string strProductName, decimal deSalePrice, double deStockQty, string strProductDetails, string strProductCateID, string strManuID,byte[] data,string strFilename)
        {
            string strRet = string.Empty;
            try
            {
                if (strProductID.IsNullOrEmpty())
                {
                    strRet = "商品编号为空";
                }
                else if (data.Length > 0 && !strFilename.IsNullOrEmpty() && !commonFunction.checkImgFile(strFilename))
                {
                    strRet = "图片格式不正确";
                }
                else if (!CheckUser.IsPermissions(strUserID, strPwd))
                {
                    strRet = "您没有权限访问";
                }
                else
                {
                    // pimgModel is filled by createImg before the product is saved, but it is
                    // inserted only at the very end, after the old image rows for the product have
                    // been deleted.
                    Shop.BLL.ProductsImgBLL pimgBLL = new Shop.BLL.ProductsImgBLL();
                    Shop.Model.ProductsImg pimgModel = new Shop.Model.ProductsImg();
                    Shop.Model.Products psModel = new Shop.Model.Products();
                    Shop.BLL.ProductsBLL psBLL = new Shop.BLL.ProductsBLL();
                    //处理图片图库

                    if (data.Length > 0)
                    {
                        // Root of the upload tree. The four per-day folders raw, small, middle and
                        // big must exist before the raw file is written and before createImg
                        // writes the resized copies into the sibling folders.
                        string picDir = Server.MapPath("~/upload/"); ;
                        string strToday = DateTime.Now.ToString("yyyyMMdd");
                        if (!Directory.Exists(picDir + "raw/" + strToday))
                        {
                            Directory.CreateDirectory(picDir + "raw/" + strToday);
                        }
                        if (!Directory.Exists(picDir + "small/" + strToday))
                        {
                            Directory.CreateDirectory(picDir + "small/" + strToday);
                        }
                        if (!Directory.Exists(picDir + "middle/" + strToday))
                        {
                            Directory.CreateDirectory(picDir + "middle/" + strToday);
                        }
                        if (!Directory.Exists(picDir + "big/" + strToday))
                        {
                            Directory.CreateDirectory(picDir + "big/" + strToday);
                        }
                        // The stored name is the current tick count plus the client's extension,
                        // so "photo.JPG" becomes something like "638000000000000000.JPG" and the
                        // client's base name is dropped. Path.GetExtension returns "" for a name
                        // without a dot, and the saved file then has no extension.
                        strFilename =DateTime.Now.Ticks  + Path.GetExtension(strFilename);
                        FileStream fs = File.Create(picDir + "raw/" + strToday + "/" + strFilename);
                        // The stream is flushed and closed before createImg runs, so the raw file
                        // is complete on disk when it is read back for resizing.
                        using (fs)
                        {
                            fs.Write(data, 0, data.Length);
                            fs.Flush();
                            fs.Close();
                            pimgModel.ProductID = strProductID;
                            // Passes "<yyyyMMdd>/<ticks><ext>", a path relative to each size
                            // folder. createImg prefixes "./upload/<size>/" to it and stores all
                            // four resulting paths on pimgModel.
                            createImg(pimgModel, strToday + "/" + strFilename);
                        }
                    }

                    // Find fills psModel from the row whose productID matches. When no row
                    // matches, psModel.ProductID stays null, and the two branches below treat that
                    // as the "new product" signal.
                    psBLL.Find(psModel, "productID=@productID", new System.Data.SqlClient.SqlParameter("@productID", strProductID));
                    //把图片的路径传过来，这样的话商品处理的代码一样不用去改
                    if (data.Length > 0)
                    {
                        // The product's own image columns point at the same files as the new
                        // gallery row, so both refer to one set of files on disk.
                        psModel.ImageBig = pimgModel.ImageBig;
                        psModel.ImageMiddle = pimgModel.ImageMiddle;
                        psModel.ImageSmall = pimgModel.ImageSmall;
                    }
                    //两种同步接口方式兼容（先调用UpProduct先处理商品本身信息)
                    if (psModel.ProductID == null)
                    {
                        psModel.OutProductID = strOuterID;
                        psModel.CategoryID = strProductCateID;
                        psModel.ManuID = strManuID;
                        psModel.BrandID = "";
                        // HtmlID is a 19-digit timestamp made of 4 year, 2 month, 2 day, 2 hour, 2
                        // minute, 2 second and 5 fraction digits. The else branch below
                        // regenerates it on every update as well.
                        psModel.HtmlID = DateTime.Now.ToString("yyyyMMddHHmmssfffff");
                        psModel.ProductName = strProductName;
                        psModel.StockQty = deStockQty;
                        psModel.LowLimit = 0;
                        psModel.UpperLimit = 0;
                        psModel.PriceUnit = "";
                        psModel.QuotePrice = deSalePrice;
                        psModel.SalePrice = deSalePrice;
                        psModel.WholeSalePrice = deSalePrice;
                        psModel.CostPrice = deSalePrice;
                        psModel.Integral = 0;
                        psModel.ProductSize = "";
                        psModel.ProductColor = "";
                        psModel.ProductWeight = 0;
                        psModel.ProductBrief = "";
                        psModel.ProductDetails = strProductDetails;
                        psModel.IsOnSale = true;
                        psModel.ViewTimes = 0;
                        psModel.WebTitle = "";
                        psModel.WebKeyWord = "";
                        psModel.WebDescript = "";
                        psModel.TemplateName = "";
                        psModel.MiniWholesale = 0;
                        psModel.MaxWholesale = 0;
                        psModel.IsGift = false;
                        psModel.ChangeIntegral = 0;
                        psModel.UploadDate = DateTime.Now;
                        psModel.IsTrash =false ;
                        // The order index is only assigned to new products, so an update never
                        // moves an existing product in the listing order.
                        psModel.OrderIndex = commonFun.getOrderIndex("shop_products");
                        psModel.ImgAlt = "";
                        psModel.ImgTitle = "";
                    }
                    else
                    {
                        // Existing product: only the fields this method accepts are written back,
                        // and the rest of psModel keeps what Find loaded.
                        psModel.OutProductID = strOuterID;
                        psModel.CategoryID = strProductCateID;
                        psModel.ManuID = strManuID;
                        psModel.HtmlID = DateTime.Now.ToString("yyyyMMddHHmmssfffff");
                        psModel.ProductName = strProductName;
                        psModel.StockQty = deStockQty;
                        psModel.QuotePrice = deSalePrice;
                        psModel.SalePrice = deSalePrice;
                        psModel.WholeSalePrice = deSalePrice;
                        psModel.CostPrice = deSalePrice;
                        psModel.ProductDetails = strProductDetails;
                    }
                    //判断是否已经插入
                    if (psModel.ProductID == null)
                    {
                        // ProductID is assigned only here, just before Insert, because its null
                        // value was the marker used by both branches above.
                        psModel.ProductID = strProductID;
                        psBLL.Insert(psModel);
                    }
                    else
                    {
                        psBLL.Update(psModel);
                        //删除
                        if (data.Length > 0)
                        {
                            // Old image rows and their files are removed only when an existing
                            // product receives a new image. A new product has no rows yet, and an
                            // update without an image keeps its gallery untouched.
                            string delProductsImgSql = "delete from shop_productsImg where productID=@productID";
                            DataTable dtDelImg = pimgBLL.FillDataTable("select * from shop_productsImg where productID=@productID", new System.Data.SqlClient.SqlParameter("@productID", psModel.ProductID));
                            foreach (DataRow dr in dtDelImg.Rows)
                            {
                                string delImgPath = dr["imageSmall"].ToString().Replace("./", "");
                                delImg(delImgPath);
                                delImgPath = dr["imageMiddle"].ToString().Replace("./", "");
                                delImg(delImgPath);
                                delImgPath = dr["imageBig"].ToString().Replace("./", "");
                                delImg(delImgPath);
                                delImgPath = dr["rawImg"].ToString().Replace("./", "");
                                delImg(delImgPath);
                            }
                            // Files are deleted first while dtDelImg still holds their paths, then
                            // all image rows for the product are removed with one parameterised
                            // delete.
                            pimgBLL.ExecuteNonQuery(delProductsImgSql, new System.Data.SqlClient.SqlParameter("@productID", psModel.ProductID));
                        }
                    }

                    //处理完商品再插入图片(因为有可能原来的商品图片没有被删除)
                    if (data.Length > 0)
                    {
                        // The new image row is inserted after the delete above, so that delete
                        // cannot remove it.
                        pimgBLL.Insert(pimgModel);
                    }
                    strRet = "ok";
                }
            }
            catch (Exception e)
            {
                // Every failure (file IO, database, null data) becomes "no" without its message.
                // Steps already done before the failure, such as files already written or the
                // product row already saved, stay in place.
                strRet = "no";
            }
            return strRet;
        }
        /// <summary>
        /// Full-field version of UpProduct, with the same image handling and gallery replacement.
        /// Every product field comes from the arguments on both insert and update, except four.
        /// Integral is forced to 0 and ViewTimes is reset to 0 on every call. SoldQty and
        /// OrderIndex are set only when inserting. HtmlID is taken from the caller instead of being
        /// generated.
        /// </summary>
        [WebMethod]
        public string UpProduct2(string strUserID, string strPwd, string strProductID, string strOutProductID, string strCategoryID, string strBrandID, string strManuID, string strProductName, double stockQty, double lowLimit, double upperLimit, string strPriceUnit, double soldQty, decimal quotePrice, decimal salePrice, decimal wholeSalePrice, decimal costPrice, string strProductSize, string strProductColor, int iProductWeight, string strProductBrief, string strProductDetails, bool bIsOnSale, string strWebTitle, string strWebKeyWord, string strWebDescript, string strTemplateName, bool bIsTemplate, DateTime uploadDate, double miniWholesale, double maxWholesale, bool bIsTrash, bool bIsGift, int changeIntegral, string strImgTitle, string strImgAlt, string strHtmlID, byte[] data, string strFilename)
        {
            string strRet = string.Empty;
            try
            {
                // Same precondition order as UpProduct: ID, then image format when bytes and a
                // name are sent, then credentials.
                if (strProductID.IsNullOrEmpty())
                {
                    strRet = "商品编号为空";
                }
                else if (data.Length > 0 && !strFilename.IsNullOrEmpty() && !commonFunction.checkImgFile(strFilename))
                {
                    strRet = "图片格式不正确";
                }
                else if (!CheckUser.IsPermissions(strUserID, strPwd))
                {
                    strRet = "您没有权限访问";
                }
                else
                {
                    Shop.BLL.ProductsImgBLL pimgBLL = new Shop.BLL.ProductsImgBLL();
                    Shop.Model.ProductsImg pimgModel = new Shop.Model.ProductsImg();
                    Shop.Model.Products psModel = new Shop.Model.Products();
                    Shop.BLL.ProductsBLL psBLL = new Shop.BLL.ProductsBLL();
                    //处理图片图库
                    if (data.Length > 0)
                    {
                        // Same per-day folder layout as UpProduct, so createImg finds the small,
                        // middle and big folders already present.
                        string picDir = Server.MapPath("~/upload/"); ;
                        string strToday = DateTime.Now.ToString("yyyyMMdd");
                        if (!Directory.Exists(picDir + "raw/" + strToday))
                        {
                            Directory.CreateDirectory(picDir + "raw/" + strToday);
                        }
                        if (!Directory.Exists(picDir + "small/" + strToday))
                        {
                            Directory.CreateDirectory(picDir + "small/" + strToday);
                        }
                        if (!Directory.Exists(picDir + "middle/" + strToday))
                        {
                            Directory.CreateDirectory(picDir + "middle/" + strToday);
                        }
                        if (!Directory.Exists(picDir + "big/" + strToday))
                        {
                            Directory.CreateDirectory(picDir + "big/" + strToday);
                        }
                        // Same tick-count naming as UpProduct: the client's base name is dropped
                        // and only its extension is kept.
                        strFilename = DateTime.Now.Ticks + Path.GetExtension(strFilename);
                        FileStream fs = File.Create(picDir + "raw/" + strToday + "/" + strFilename);
                        using (fs)
                        {
                            fs.Write(data, 0, data.Length);
                            fs.Flush();
                            fs.Close();
                            pimgModel.ProductID = strProductID;
                            createImg(pimgModel, strToday + "/" + strFilename);
                        }
                    }
                    // As in UpProduct, ProductID remains null after Find when no row matches,
                    // which selects the insert branch below.
                    psBLL.Find(psModel, "productID=@productID", new System.Data.SqlClient.SqlParameter("@productID", strProductID));
                    psModel.BrandID = strBrandID;
                    psModel.CategoryID = strCategoryID;
                    psModel.ChangeIntegral = changeIntegral;
                    psModel.CostPrice = costPrice;
                    psModel.ImgAlt = strImgAlt;
                    psModel.ImgTitle = strImgTitle;
                    //先忽略
                    psModel.Integral = 0;
                    psModel.IsGift = bIsGift;
                    psModel.IsOnSale = bIsOnSale;
                    psModel.IsTemplate = bIsTemplate;
                    psModel.IsTrash = bIsTrash;
                    psModel.LowLimit = lowLimit;
                    psModel.ManuID = strManuID;
                    psModel.MaxWholesale = maxWholesale;
                    psModel.MiniWholesale = miniWholesale;
                    psModel.OutProductID = strOutProductID;
                    psModel.PriceUnit = strPriceUnit;
                    psModel.ProductBrief = strProductBrief;
                    psModel.ProductColor = strProductColor;
                    psModel.ProductDetails = strProductDetails;
                    psModel.ProductName = strProductName;
                    psModel.ProductSize = strProductSize;
                    psModel.ProductWeight = iProductWeight;
                    psModel.QuotePrice = quotePrice;
                    psModel.SalePrice = salePrice;
                    psModel.StockQty = stockQty;
                    psModel.TemplateName = strTemplateName;
                    psModel.UploadDate = uploadDate;
                    psModel.UpperLimit = upperLimit;
                    // ViewTimes is reset to 0 on every call, including updates of products that
                    // already have views.
                    psModel.ViewTimes =0 ;
                    psModel.WebDescript = strWebDescript;
                    psModel.WebKeyWord = strWebKeyWord;
                    psModel.WebTitle = strWebTitle;
                    psModel.WholeSalePrice = wholeSalePrice;
                    // The product's image columns are only replaced when a new image was sent.
                    // Otherwise the values loaded by Find are kept on update, and a new product
                    // gets whatever defaults the model holds.
                    if (data.Length > 0)
                    {
                        psModel.ImageBig = pimgModel.ImageBig;
                        psModel.ImageMiddle = pimgModel.ImageMiddle;
                        psModel.ImageSmall = pimgModel.ImageSmall;
                    }
                    // Unlike UpProduct, HtmlID is stored exactly as the caller sends it, with no
                    // timestamp generated here.
                    psModel.HtmlID = strHtmlID;
                    //判断是否已经插入
                    if (psModel.ProductID == null)
                    {
                        // Sold quantity and order index are written only for new products. An
                        // update keeps the stored sold count and listing position.
                        psModel.SoldQty = soldQty;
                        psModel.ProductID = strProductID;
                        psModel.OrderIndex = commonFun.getOrderIndex("shop_products");
                        psBLL.Insert(psModel);
                    }
                    else
                    {
                        psBLL.Update(psModel);
                        //删除
                        if (data.Length > 0)
                        {
                            string delProductsImgSql = "delete from shop_productsImg where productID=@productID";
                            // Same gallery replacement as UpProduct: every file and row for the
                            // product is removed before the new image row is added below.
                            DataTable dtDelImg = pimgBLL.FillDataTable("select * from shop_productsImg where productID=@productID", new System.Data.SqlClient.SqlParameter("@productID", psModel.ProductID));
                            foreach (DataRow dr in dtDelImg.Rows)
                            {
                                string delImgPath = dr["imageSmall"].ToString().Replace("./", "");
                                delImg(delImgPath);
                                delImgPath = dr["imageMiddle"].ToString().Replace("./", "");
                                delImg(delImgPath);
                                delImgPath = dr["imageBig"].ToString().Replace("./", "");
                                delImg(delImgPath);
                                delImgPath = dr["rawImg"].ToString().Replace("./", "");
                                delImg(delImgPath);
                            }
                            pimgBLL.ExecuteNonQuery(delProductsImgSql, new System.Data.SqlClient.SqlParameter("@productID", psModel.ProductID));
                        }
                    }

                    //处理完商品再插入图片(因为有可能原来的商品图片没有被删除)
                    if (data.Length > 0)
                    {
                        // Inserted after the delete so the new image row survives.
                        pimgBLL.Insert(pimgModel);
                    }
                    strRet = "ok";
                }
            }
            catch (Exception e)
            {
                // Failures collapse to "no". Files or rows written before the failure are left as
                // they are.
                strRet = "no";
            }
            return strRet;
        }
        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="strDelPath"></param>
        private void delImg(string strDelPath)
        {
            // Deletes one file given a path relative to the application root. An empty path is
            // ignored and a missing file is skipped. Any exception is swallowed, so one bad path
            // in the delete loops does not stop the remaining deletions or fail the surrounding
            // product update.
            try
            {
                if (!strDelPath.IsNullOrEmpty())
                {
                    // The "~/" prefix makes MapPath resolve from the application root rather than
                    // from this service's own folder.
                    strDelPath = Server.MapPath("~/" + strDelPath);
                    if (File.Exists(strDelPath))
                    {
                        File.Delete(strDelPath);
                    }
                }
            }
            catch
            {
                //ignore
            }
        }
        /// <summary>
        /// Adds one gallery image to a product without touching the product row or the product's
        /// other images. Here the image is mandatory: a bad extension or empty data gives the
        /// format message. The product ID is only checked for emptiness, not looked up.
        /// </summary>
        [WebMethod]
        public string UpProductImg(string strUserID, string strPwd, string strProductID, byte[] data, string strFilename)
        {
            string strRet = string.Empty;
            try
            {
                if (strProductID.IsNullOrEmpty())
                {
                    strRet = "商品编号为空";
                }
                else if (!commonFunction.checkImgFile(strFilename) || data.Length <= 0)
                {
                    strRet = "图片格式不正确";
                }
                else if (!CheckUser.IsPermissions(strUserID, strPwd))
                {
                    strRet = "您没有权限访问";
                }
                else {
                    // Same per-day raw, small, middle and big folders as the product upserts,
                    // created on demand.
                    string picDir = Server.MapPath("~/upload/"); ;
                    string strToday = DateTime.Now.ToString("yyyyMMdd");
                    if (!Directory.Exists(picDir + "raw/" + strToday))
                    {
                        Directory.CreateDirectory(picDir + "raw/" + strToday);
                    }
                    if (!Directory.Exists(picDir + "small/" + strToday))
                    {
                        Directory.CreateDirectory(picDir + "small/" + strToday);
                    }
                    if (!Directory.Exists(picDir + "middle/" + strToday))
                    {
                        Directory.CreateDirectory(picDir + "middle/" + strToday);
                    }
                    if (!Directory.Exists(picDir + "big/" + strToday))
                    {
                        Directory.CreateDirectory(picDir + "big/" + strToday);
                    }
                    // Tick count plus the client's extension, as in the other upload methods.
                    strFilename = DateTime.Now.Ticks + Path.GetExtension(strFilename);
                    FileStream fs = File.Create(picDir + "raw/" + strToday + "/" + strFilename);
                    using (fs)
                    {
                        fs.Write(data, 0, data.Length);
                        fs.Flush();
                        fs.Close();
                        Shop.Model.ProductsImg pimgModel = new Shop.Model.ProductsImg();
                        Shop.BLL.ProductsImgBLL pimgBLL = new Shop.BLL.ProductsImgBLL();
                        pimgModel.ProductID = strProductID;
                        // createImg reads the raw file that was just written and closed, and fills
                        // the four path fields of pimgModel.
                        createImg(pimgModel, strToday + "/" + strFilename);
                        // Appends a row. Existing rows are untouched, so repeated calls grow the
                        // product's gallery by one image each.
                        pimgBLL.Insert(pimgModel);
                        strRet = "ok";
                    }
                }
            }
            catch
            {
                strRet = "no";
            }
            return strRet;
        }
        /// <summary>
        /// Replaces the whole tag set of a product. strTagIDs holds tag IDs joined by the separator
        /// pattern given to Regex.Split. Empty pieces are dropped, such as those from leading,
        /// trailing or doubled separators. An input with no IDs therefore removes every tag of the
        /// product.
        /// </summary>
        [WebMethod]
        public string UpTag(string strUserID, string strPwd, string strProdutID, string strTagIDs)
        {
            string strRet = string.Empty;
            // The transaction manager is created outside the try so that the catch block can roll
            // it back.
            Common.Utility.TransactionManager tmc = new Common.Utility.TransactionManager();
            try
            {
                if (!CheckUser.IsPermissions(strUserID, strPwd))
                {
                    strRet = "您没有权限访问";
                }
                else
                {
                    Shop.BLL.ProductInTagBLL pintagBLL = new Shop.BLL.ProductInTagBLL();
                    List<Shop.Model.ProductInTag> pintagModelList = new List<Shop.Model.ProductInTag>();
                    string delProductInTag = "delete shop_productInTag where productID=@productID";
                    string[] temStr = System.Text.RegularExpressions.Regex.Split(strTagIDs, "{Jaltara}", System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace);
                    foreach (string str in temStr)
                    {
                        // Only non-empty pieces become rows. Duplicate IDs are not filtered and
                        // would be inserted twice.
                        if (!str.IsNullOrEmpty())
                        {
                            Shop.Model.ProductInTag pintagModel = new Shop.Model.ProductInTag();
                            pintagModel.TagID = str;
                            pintagModel.ProductID = strProdutID;
                            pintagModelList.Add(pintagModel);
                        }
                    }
                    // The delete and the insert share one transaction, so a failing insert rolls
                    // back the delete and the old tags remain.
                    tmc.BeginTransaction();
                    pintagBLL.ExecuteNonQuery(tmc, delProductInTag, new System.Data.SqlClient.SqlParameter("@productID", strProdutID));
                    pintagBLL.Insert(tmc, pintagModelList);
                    tmc.Commit();
                    strRet = "ok";
                }
            }
            catch
            {
                // Any exception rolls back whatever ran inside the transaction and reports "no".
                tmc.Rollback();
                strRet = "no";
            }
            return strRet;
        }
        /// <summary>
        /// Replaces the fittings of a product in shop_relaFittings. Each non-empty piece of
        /// strFittingIDs becomes a row whose RelaProductID is that piece. Parsing and the
        /// transaction work exactly as in UpTag.
        /// </summary>
        [WebMethod]
        public string UpFitting(string strUserID, string strPwd, string strProdutID, string strFittingIDs)
        {
            string strRet = string.Empty;
            Common.Utility.TransactionManager tmc = new Common.Utility.TransactionManager();
            try
            {
                if (!CheckUser.IsPermissions(strUserID, strPwd))
                {
                    strRet = "您没有权限访问";
                }
                else
                {
                    Shop.BLL.RelaFittingsBLL relaFittingBLL = new Shop.BLL.RelaFittingsBLL();
                    List<Shop.Model.RelaFittings> relaFittingModelList = new List<Shop.Model.RelaFittings>();
                    // Despite the variable name, this statement deletes from shop_relaFittings.
                    string delProductInTag = "delete shop_relaFittings where productID=@productID";
                    string[] temStr = System.Text.RegularExpressions.Regex.Split(strFittingIDs, "{Jaltara}", System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace);
                    foreach (string str in temStr)
                    {
                        if (!str.IsNullOrEmpty())
                        {
                            Shop.Model.RelaFittings relaFittingModel = new Shop.Model.RelaFittings();
                            relaFittingModel.RelaProductID = str;
                            relaFittingModel.ProductID = strProdutID;
                            relaFittingModelList.Add(relaFittingModel);
                        }
                    }
                    // Delete and insert commit together or not at all.
                    tmc.BeginTransaction();
                    relaFittingBLL.ExecuteNonQuery(tmc, delProductInTag, new System.Data.SqlClient.SqlParameter("@productID", strProdutID));
                    relaFittingBLL.Insert(tmc, relaFittingModelList);
                    tmc.Commit();
                    strRet = "ok";
                }
            }
            catch
            {
                // Rollback on any exception, then "no".
                tmc.Rollback();
                strRet = "no";
            }
            return strRet;
        }
        /// <summary>
        /// Replaces the related products of a product in shop_relaProducts. It uses the same split,
        /// empty-piece filter and single transaction as UpTag and UpFitting.
        /// </summary>
        [WebMethod]
        public string UpRela(string strUserID, string strPwd, string strProdutID, string strRelIDs)
        {
            string strRet = string.Empty;
            Common.Utility.TransactionManager tmc = new Common.Utility.TransactionManager();
            try
            {
                if (!CheckUser.IsPermissions(strUserID, strPwd))
                {
                    strRet = "您没有权限访问";
                }
                else
                {
                    Shop.BLL.RelaProductsBLL relaPBLL = new Shop.BLL.RelaProductsBLL();
                    List<Shop.Model.RelaProducts> relaPModelList = new List<Shop.Model.RelaProducts>();
                    string delRelaProducts = "delete shop_relaProducts where productID=@productID";
                    // Split on the same separator pattern as the tag and fitting methods.
                    string[] temStr = System.Text.RegularExpressions.Regex.Split(strRelIDs, "{Jaltara}", System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace);
                    foreach (string str in temStr)
                    {
                        if (!str.IsNullOrEmpty())
                        {
                            Shop.Model.RelaProducts relaPModel = new Shop.Model.RelaProducts();
                            relaPModel.RelaProductID = str;
                            relaPModel.ProductID = strProdutID;
                            relaPModelList.Add(relaPModel);
                        }
                    }
                    // The old links are deleted and the new ones inserted in one transaction.
                    tmc.BeginTransaction();
                    relaPBLL.ExecuteNonQuery(tmc, delRelaProducts, new System.Data.SqlClient.SqlParameter("@productID", strProdutID));
                    relaPBLL.Insert(tmc, relaPModelList);
                    tmc.Commit();
                    strRet = "ok";
                }
            }
            catch
            {
                // A failure restores the previous link set and returns "no".
                tmc.Rollback();
                strRet = "no";
            }
            return strRet;
        }
        /// <summary>
        /// Stores a free-standing image for editor content and returns its URL. No database row is
        /// written and no resized copies are made. On success the result is "ok:" followed by the
        /// site-rooted path, for example
        /// "ok:/upload/FCKEditor/image/&lt;yyyyMMdd&gt;/&lt;ticks&gt;.png".
        /// </summary>
        [WebMethod]
        public string UpImg(string strUserID, string strPwd, byte[] data, string strFilename)
        {
            string strRet = string.Empty;
            try
            {
                if ( ! commonFunction.checkImgFile(strFilename) || data.Length <= 0)
                {
                    strRet = "图片格式不正确";
                }
                else if (!CheckUser.IsPermissions(strUserID, strPwd))
                {
                    strRet = "您没有权限访问";
                }
                else
                {
                    // The name is built before the folder exists, from the tick count and the
                    // client's extension.
                    strFilename = DateTime.Now.Ticks  + Path.GetExtension(strFilename);
                    string picDir = Server.MapPath("~/upload/FCKEditor/image/");
                    string strToday = DateTime.Now.ToString("yyyyMMdd");
                    // There is only a single per-day folder here, with no size variants.
                    if (!Directory.Exists(picDir + strToday))
                    {
                        Directory.CreateDirectory(picDir + strToday);
                    }
                    FileStream fs = File.Create(picDir + strToday + "/" + strFilename);
                    using (fs)
                    {
                        fs.Write(data, 0, data.Length);
                        fs.Flush();
                        fs.Close();
                        // The returned path uses the same strToday and strFilename as the file
                        // just written, so it matches the file on disk.
                        strRet = "ok:/upload/FCKEditor/image/"+strToday+"/" + strFilename;
                    }
                }
            }
            catch
            {
                strRet = "no";
            }
            return strRet;
        }
        /// <summary>
        /// Downloads an image from a URL and saves it under a "File" folder. The extension check
        /// uses the last segment of the URL.
        /// </summary>
        [WebMethod]
        public string UpByUrl(string strUserID, string strPwd, string strUrl)
        {
            string strRet = string.Empty;
            try
            {
                // This name is used both for the extension check and for the extension of the
                // saved file.
                string filename = Path.GetFileName(strUrl);
                if (!commonFunction.checkImgFile(filename) )
                {
                    strRet = "图片格式不正确";
                }
                else if (!CheckUser.IsPermissions(strUserID, strPwd))
                {
                    strRet = "您没有权限访问";
                }
                else
                {
                    System.Net.WebRequest wReq = System.Net.WebRequest.Create(strUrl);
                    // Only responses of type HttpWebResponse pass this cast. A URL whose scheme
                    // produces another response type throws, and the exception message becomes the
                    // result.
                    System.Net.HttpWebResponse wResp = (System.Net.HttpWebResponse)wReq.GetResponse();
                    Stream st = wResp.GetResponseStream();
                    // The whole response body is read into memory before any file is created.
                    byte[] BufferByttes = ConvertStreamToByteBuffer(st);
                    filename = DateTime.Now.Ticks + Path.GetExtension(filename);
                    // MapPath("File/") has no "~/", so it resolves against the folder of the
                    // requested service file rather than the application root. The saved name is
                    // not returned, since the result is just "ok".
                    FileStream fs = File.Create(Server.MapPath("File/") + filename);
                    using (fs)
                    {
                        fs.Write(BufferByttes, 0, BufferByttes.Length);
                        fs.Flush();
                        strRet = "ok";
                    }
                }
            }
            catch(Exception ex)
            {
                // Exception messages are returned as-is, as in CheckProductID.
                strRet = ex.Message;
            }
            return strRet;
        }
        /// <summary>  
        /// Return the byte buffer of a specified stream.  
        /// </summary>  
        /// <param name="s">Stream</param>  
        /// <returns>Byte Buffer</returns>  
        public byte[] ConvertStreamToByteBuffer(System.IO.Stream s)
        {
            // Copies the stream byte by byte until ReadByte returns -1 at the end, then closes the
            // source stream, so the caller must not use it afterwards. An empty stream yields a
            // zero-length array.
            System.IO.MemoryStream outStream = new System.IO.MemoryStream();
            int b;
            while ((b = s.ReadByte()) != -1)
            {
                outStream.WriteByte((byte)b);
            }
            s.Flush();
            s.Close();
            return outStream.ToArray();
        }
        private void createImg(Shop.Model.ProductsImg img, string scName)
        {
            // Paths are kept with a leading "./". delImg strips that prefix before mapping a path
            // to disk.
            string utfSmPath = "./upload/small/" + scName;
            string utfMiddlePath = "./upload/middle/" + scName;
            string utfBigPath = "./upload/big/" + scName;
            string utfRawPath = "./upload/raw/" + scName;

            // One FileUpLoadCommon per size keeps watermark flags and settings from carrying over
            // between the three outputs.
            Common.Utility.FileUpLoadCommon sfupload = new Common.Utility.FileUpLoadCommon();
            Common.Utility.FileUpLoadCommon mfupload = new Common.Utility.FileUpLoadCommon();
            Common.Utility.FileUpLoadCommon bfupload = new Common.Utility.FileUpLoadCommon();
            //组装水印信息
            Shop.Model.SiteImageSet sisModel = new Shop.Model.SiteImageSet();
            Shop.BLL.SiteImageSetBLL sisBLL = new Shop.BLL.SiteImageSetBLL();
            // The "1=1" condition applies no filter; Find loads the site-wide image settings into
            // sisModel.
            sisBLL.Find(sisModel, "1=1");
            switch (sisModel.Watermark)
            {
                case 0://无水印,原大尺寸
                    {
                        //小尺寸
                        if (sisModel.MiniatureWidth != 0 && sisModel.MiniatureHeight != 0)
                        {
                            // A configured size is only used when both width and height are
                            // non-zero. Otherwise the small image falls back to 160 by 160.
                            sfupload.SaveImage(utfRawPath, utfSmPath, sisModel.MiniatureWidth, sisModel.MiniatureHeight, "HW");
                        }
                        else
                        {
                            sfupload.SaveImage(utfRawPath, utfSmPath, 160, 160, "HW");
                        }
                        //中尺寸
                        if (sisModel.ParticularWidth != 0 && sisModel.ParticularHeight != 0)
                        {
                            mfupload.SaveImage(utfRawPath, utfMiddlePath, sisModel.ParticularWidth, sisModel.ParticularHeight, "HW");
                        }
                        else
                        {
                            // The middle image defaults to 300 by 300 when either configured
                            // dimension is zero.
                            mfupload.SaveImage(utfRawPath, utfMiddlePath, 300, 300, "HW");
                        }
                        //大尺寸
                        if (sisModel.AlbumWidth != 0 && sisModel.AlbumHeight != 0)
                        {
                            bfupload.SaveImage(utfRawPath, utfBigPath, sisModel.AlbumWidth, sisModel.AlbumHeight, "HW");
                        }
                        else
                        {
                            // Without a configured album size, the big image is produced with
                            // SaveFile from the raw file instead of a resize.
                            bfupload.SaveFile(utfRawPath, utfBigPath, true);
                        }
                        break;
                    }
                case 1://文字水印
                    {
                        // In text mode the small thumbnail has the text flag false. Only middle
                        // and big set it true, at offset 20,20 with the configured text, size and
                        // colour.
                        sfupload.isWatermarkT = false;
                        sfupload.xPoint = 20;
                        sfupload.yPoint = 20;
                        sfupload.fontSize = sisModel.MarkTextSize;
                        sfupload.color = sisModel.MarkTextColor;
                        sfupload.addText = sisModel.MarkText;

                        mfupload.isWatermarkT = true;
                        mfupload.xPoint = 20;
                        mfupload.yPoint = 20;
                        mfupload.fontSize = sisModel.MarkTextSize;
                        mfupload.color = sisModel.MarkTextColor;
                        mfupload.addText = sisModel.MarkText;

                        bfupload.isWatermarkT = true;
                        bfupload.xPoint = 20;
                        bfupload.yPoint = 20;
                        bfupload.fontSize = sisModel.MarkTextSize;
                        bfupload.color = sisModel.MarkTextColor;
                        bfupload.addText = sisModel.MarkText;

                        //小尺寸
                        if (sisModel.MiniatureWidth != 0 && sisModel.MiniatureHeight != 0)
                        {
                            // Size fallbacks are the same as in the no-watermark case: 160 by 160,
                            // 300 by 300, and SaveFile for big.
                            sfupload.SaveImage(utfRawPath, utfSmPath, sisModel.MiniatureWidth, sisModel.MiniatureHeight, "HW");
                        }
                        else
                        {
                            sfupload.SaveImage(utfRawPath, utfSmPath, 160, 160, "HW");
                        }
                        //中尺寸
                        if (sisModel.ParticularWidth != 0 && sisModel.ParticularHeight != 0)
                        {
                            mfupload.SaveImage(utfRawPath, utfMiddlePath, sisModel.ParticularWidth, sisModel.ParticularHeight, "HW");
                        }
                        else
                        {
                            mfupload.SaveImage(utfRawPath, utfMiddlePath, 300, 300, "HW");
                        }
                        //大尺寸
                        if (sisModel.AlbumWidth != 0 && sisModel.AlbumHeight != 0)
                        {
                            bfupload.SaveImage(utfRawPath, utfBigPath, sisModel.AlbumWidth, sisModel.AlbumHeight, "HW");
                        }
                        else
                        {
                            bfupload.SaveFile(utfRawPath, utfBigPath, true);
                        }
                        break;
                    }
                case 2://图片水印
                    {
                        // In picture mode the small thumbnail again leaves its flag false. Only
                        // middle and big get the MarkImg overlay at offset 20,20.
                        sfupload.isWatermarkP = false;
                        sfupload.xPoint = 20;
                        sfupload.yPoint = 20;
                        sfupload.addPicture = sisModel.MarkImg;

                        mfupload.isWatermarkP = true;
                        mfupload.xPoint = 20;
                        mfupload.yPoint = 20;
                        mfupload.addPicture = sisModel.MarkImg;

                        bfupload.isWatermarkP = true;
                        bfupload.xPoint = 20;
                        bfupload.yPoint = 20;
                        bfupload.addPicture = sisModel.MarkImg;

                        //小尺寸
                        if (sisModel.MiniatureWidth != 0 && sisModel.MiniatureHeight != 0)
                        {
                            sfupload.SaveImage(utfRawPath, utfSmPath, sisModel.MiniatureWidth, sisModel.MiniatureHeight, "HW");
                        }
                        else
                        {
                            sfupload.SaveImage(utfRawPath, utfSmPath, 160, 160, "HW");
                        }
                        //中尺寸
                        if (sisModel.ParticularWidth != 0 && sisModel.ParticularHeight != 0)
                        {
                            mfupload.SaveImage(utfRawPath, utfMiddlePath, sisModel.ParticularWidth, sisModel.ParticularHeight, "HW");
                        }
                        else
                        {
                            mfupload.SaveImage(utfRawPath, utfMiddlePath, 300, 300, "HW");
                        }
                        //大尺寸
                        if (sisModel.AlbumWidth != 0 && sisModel.AlbumHeight != 0)
                        {
                            bfupload.SaveImage(utfRawPath, utfBigPath, sisModel.AlbumWidth, sisModel.AlbumHeight, "HW");
                        }
                        else
                        {
                            bfupload.SaveFile(utfRawPath, utfBigPath, true);
                        }
                        break;
                    }
            }
            // These assignments run after the switch whichever case matched, so the caller always
            // receives the four paths.
            img.ImageSmall = utfSmPath;
            img.ImageMiddle = utfMiddlePath;
            img.ImageBig = utfBigPath;
            img.RawImg = utfRawPath;
        }
        /// <summary>
        /// 得到产品的排序号
        /// </summary>
        /// <returns>产品的排序号</returns>
        private int getOrderIndex()
        {
            //声明产品的排序号
            int orderIndex = 0;
            string strSql = string.Empty;

            //得到最大的排序号
            strSql = "select isnull(max(orderIndex),0) from shop_products";
            Shop.BLL.ProductsBLL tempBLL = new Shop.BLL.ProductsBLL();
            // The next order index is the current maximum plus one. isnull turns an empty table
            // into 0, so the first product gets 1, and a maximum of 41 gives 42.
            orderIndex = tempBLL.ExecuteScalar(strSql).ToString().ToInt();

            //排序号增加
            orderIndex++;

            //返回排序号
            return orderIndex;
        }
        /// <summary>
        /// After the credential check, delegates generation of the product's page to
        /// createHTML.createProductHTML. Failures return the exception message rather than "no".
        /// </summary>
        [WebMethod]
        public string createProductHTML(string strUserID, string strPwd, string strProductID)
        {
            string strRet = string.Empty;
            try
            {
                if (!CheckUser.IsPermissions(strUserID, strPwd))
                {
                    strRet = "您没有权限访问";
                }
                else
                {
                    createHTML.createProductHTML(strProductID);
                    strRet = "ok";
                }
            }
            catch (Exception e)
            {
                strRet = e.Message;
            }
            return strRet;
        }
        /// <summary>
        /// 得到商品
        /// </summary>
        /// <param name="UserName"></param>
        /// <param name="PassWord"></param>
        /// <param name="iCurPage">当前第几页</param>
        /// <param name="iPageSize">每页条数</param>
        /// <returns></returns>
        [WebMethod]
        public string getProductList(string UserName, string PassWord, int iCurPage, int iPageSize)
        {
            // Returns one page of products as XML built by string concatenation, ordered by
            // orderIndex and excluding trash and template rows. The result is not always XML. An
            // empty page gives "", unauthorised callers get the Chinese message, and exceptions
            // return their message.
            string strRet = string.Empty;
            try
            {
                StringBuilder strBuilder = new StringBuilder();
                if (!CheckUser.IsPermissions(UserName, PassWord))
                {
                    strRet = "您没有权限访问";
                }
                else
                {
                    DataTable dt = new DataTable();
                    Shop.BLL.ProductsBLL psBLL = new Shop.BLL.ProductsBLL();
                    int iRecordCount = 0;
                    // This is the same filter that getProductCount uses, so the count and the
                    // pages cover the same rows.
                    string strWhere = "isTrash=0 and isTemplate=0";
                    // Arguments are filter, page size and current page. iRecordCount receives a
                    // total count, but only the rows of this page are written out.
                    dt = psBLL.GetPageDataTable(strWhere, iPageSize, iCurPage, out iRecordCount, "orderIndex asc");
                    if (dt.Rows.Count == 0)
                    {
                        // An empty page returns an empty string rather than an empty <products>
                        // element, so a caller can stop paging when it receives "".
                        strBuilder.Append("");
                    }
                    else
                    {
                        strBuilder.AppendLine("<products>");
                        foreach (DataRow dr in dt.Rows)
                        {
                            strBuilder.AppendLine("<product>");
                            string strTemProductID = dr["productID"].ToString();
                            strBuilder.AppendLine("<productID>" + strTemProductID + "</productID>");
                            strBuilder.AppendLine("<outProductID>" + dr["outProductID"] + "</outProductID>");
                            strBuilder.AppendLine("<categoryID>" + dr["categoryID"] + "</categoryID>");
                            strBuilder.AppendLine("<brandID>" + dr["brandID"] + "</brandID>");
                            strBuilder.AppendLine("<manuID>" + dr["manuID"] + "</manuID>");
                            // Text columns are escaped with "&" replaced first, so the ampersands
                            // added by the later entities are not escaped again. Some columns
                            // first lose surrounding double quotes: "Tom & Jerry" in quotes
                            // becomes Tom &amp; Jerry. Numeric, boolean, date and ID columns are
                            // written with their default ToString and are not escaped.
                            strBuilder.AppendLine("<productName>" + dr["productName"].ToString().Trim('"').Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;").Replace("\"", "&quot;") + "</productName>");
                            strBuilder.AppendLine("<stockQty>" + dr["stockQty"] + "</stockQty>");
                            strBuilder.AppendLine("<lowLimit>" + dr["lowLimit"] + "</lowLimit>");
                            strBuilder.AppendLine("<upperLimit>" + dr["upperLimit"] + "</upperLimit>");
                            strBuilder.AppendLine("<priceUnit>" + dr["priceUnit"].ToString().Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;").Replace("\"", "&quot;") + "</priceUnit>");
                            strBuilder.AppendLine("<soldQty>" + dr["soldQty"] + "</soldQty>");
                            strBuilder.AppendLine("<quotePrice>" + dr["quotePrice"] + "</quotePrice>");
                            strBuilder.AppendLine("<salePrice>" + dr["salePrice"] + "</salePrice>");
                            strBuilder.AppendLine("<wholeSalePrice>" + dr["wholeSalePrice"] + "</wholeSalePrice>");
                            strBuilder.AppendLine("<costPrice>" + dr["costPrice"] + "</costPrice>");
                            strBuilder.AppendLine("<productSize>" + dr["productSize"].ToString().Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;").Replace("\"", "&quot;") + "</productSize>");
                            strBuilder.AppendLine("<productColor>" + dr["productColor"].ToString().Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;").Replace("\"", "&quot;") + "</productColor>");
                            strBuilder.AppendLine("<productWeight>" + dr["productWeight"] + "</productWeight>");
                            strBuilder.AppendLine("<productBrief>" + dr["productBrief"].ToString().Trim('"').Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;").Replace("\"", "&quot;") + "</productBrief>");
                            strBuilder.AppendLine("<productDetails>" + dr["productDetails"].ToString().Trim('"').Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;").Replace("\"", "&quot;") + "</productDetails>");
                            strBuilder.AppendLine("<isOnSale>" + dr["isOnSale"] + "</isOnSale>");
                            strBuilder.AppendLine("<webTitle>" + dr["webTitle"].ToString().Trim('"').Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;").Replace("\"", "&quot;") + "</webTitle>");
                            strBuilder.AppendLine("<webKeyWord>" + dr["webKeyWord"].ToString().Trim('"').Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;").Replace("\"", "&quot;") + "</webKeyWord>");
                            strBuilder.AppendLine("<webDescript>" + dr["webDescript"].ToString().Trim('"').Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;").Replace("\"", "&quot;") + "</webDescript>");
                            strBuilder.AppendLine("<templateName>" + dr["templateName"].ToString().Trim('"').Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;").Replace("\"", "&quot;") + "</templateName>");
                            strBuilder.AppendLine("<isTemplate>" + dr["isTemplate"] + "</isTemplate>");
                            // The date is written with the server's current culture formatting, so
                            // its text form depends on that culture.
                            strBuilder.AppendLine("<uploadDate>" + dr["uploadDate"] + "</uploadDate>");
                            strBuilder.AppendLine("<miniWholesale>" + dr["miniWholesale"] + "</miniWholesale>");
                            strBuilder.AppendLine("<maxWholesale>" + dr["maxWholesale"] + "</maxWholesale>");
                            strBuilder.AppendLine("<isTrash>" + dr["isTrash"] + "</isTrash>");
                            strBuilder.AppendLine("<isGift>" + dr["isGift"] + "</isGift>");
                            strBuilder.AppendLine("<changeIntegral>" + dr["changeIntegral"] + "</changeIntegral>");
                            strBuilder.AppendLine("<imgTitle>" + dr["imgTitle"].ToString().Trim('"').Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;").Replace("\"", "&quot;") + "</imgTitle>");
                            strBuilder.AppendLine("<imgAlt>" + dr["imgAlt"].ToString().Trim('"').Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;").Replace("\"", "&quot;") + "</imgAlt>");
                            strBuilder.AppendLine("<htmlID>" + dr["htmlID"] + "</htmlID>");
                            //商品图库
                            strBuilder.AppendLine("<productImgs>");
                            // Each product costs four more queries (images, tags, fittings and
                            // related products), so the response time grows with the page size.
                            string productImgsSql = "select rawImg from shop_productsImg where productID=@productID";
                            DataTable dtProductImgs = psBLL.FillDataTable(productImgsSql, new System.Data.SqlClient.SqlParameter("@productID", strTemProductID));
                            foreach (DataRow temDr in dtProductImgs.Rows)
                            {
                                strBuilder.AppendLine("<productImg>" + temDr["rawImg"].ToString().Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;").Replace("\"", "&quot;") + "</productImg>");
                            }
                            strBuilder.AppendLine("</productImgs>");
                            dtProductImgs.Dispose();
                            //商品标签
                            productImgsSql = "SELECT shop_productInTag.tagID, shop_productTag.tagName FROM shop_productInTag INNER JOIN ";
                            productImgsSql += " shop_productTag ON shop_productInTag.tagID = shop_productTag.tagID WHERE (shop_productInTag.productID =@productID)";
                            dtProductImgs = psBLL.FillDataTable(productImgsSql, new System.Data.SqlClient.SqlParameter("@productID", strTemProductID));
                            strBuilder.AppendLine("<productTags>");
                            foreach (DataRow temDr in dtProductImgs.Rows)
                            {
                                strBuilder.AppendLine("<productTag>");
                                strBuilder.AppendLine("<tagID>" + temDr["tagID"].ToString().Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;").Replace("\"", "&quot;") + "</tagID>");
                                strBuilder.AppendLine("<tagName>" + temDr["tagName"].ToString().Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;").Replace("\"", "&quot;") + "</tagName>");
                                strBuilder.AppendLine("</productTag>");
                            }
                            // The closing tags of the link lists use Append rather than
                            // AppendLine, so the next element starts on the same line. Whitespace
                            // between elements does not change the XML content.
                            strBuilder.Append("</productTags>");
                            dtProductImgs.Dispose();
                            //商品配件
                            productImgsSql = "SELECT relaProductID FROM shop_relaFittings WHERE (productID = @productID)";
                            dtProductImgs = psBLL.FillDataTable(productImgsSql, new System.Data.SqlClient.SqlParameter("@productID", strTemProductID));
                            strBuilder.AppendLine("<Fittings>");
                            foreach (DataRow temDr in dtProductImgs.Rows)
                            {
                                strBuilder.AppendLine("<Fitting>");
                                // Fitting and related-product IDs are written without escaping,
                                // like the other ID columns.
                                strBuilder.AppendLine("<relaProductID>" + temDr["relaProductID"].ToString() + "</relaProductID>");
                                strBuilder.AppendLine("</Fitting>");
                            }
                            strBuilder.Append("</Fittings>");
                            dtProductImgs.Dispose();
                            //商品关联性
                            productImgsSql = "SELECT relaProductID FROM shop_relaProducts WHERE (productID = @productID)";
                            dtProductImgs = psBLL.FillDataTable(productImgsSql, new System.Data.SqlClient.SqlParameter("@productID", strTemProductID));
                            strBuilder.AppendLine("<RelaProducts>");
                            foreach (DataRow temDr in dtProductImgs.Rows)
                            {
                                strBuilder.AppendLine("<RelaProduct>");
                                strBuilder.AppendLine("<relaProductID>" + temDr["relaProductID"].ToString() + "</relaProductID>");
                                strBuilder.AppendLine("</RelaProduct>");
                            }
                            strBuilder.Append("</RelaProducts>");
                            dtProductImgs.Dispose();
                            // Each product element holds its fields, then productImgs,
                            // productTags, Fittings and RelaProducts, in that order.
                            strBuilder.AppendLine("</product>");
                        }
                        // The root element is closed only in the non-empty branch, matching the
                        // opening tag written there.
                        strBuilder.Append("</products>");
                    }
                    strRet = strBuilder.ToString();
                }
            }
            catch (Exception e)
            {
                strRet = e.Message;
            }
            return strRet;
        }
        /// <summary>
        /// Counts products under the same filter as getProductList, so a caller can work out the
        /// number of pages: 45 products with a page size of 20 give 3 pages.
        /// </summary>
        [WebMethod]
        public int getProductCount(string UserName, string PassWord)
        {
            int ret = 0;
            Shop.BLL.ProductsBLL psBLL = new Shop.BLL.ProductsBLL();
            string productsCountSql = "select isnull(count(1),0) from shop_products where isTrash=0 and isTemplate=0";
            // The scalar is converted through its string form with ToInt.
            ret = psBLL.ExecuteScalar(productsCountSql).ToString().ToInt();
            return ret;
        }
    }
}
