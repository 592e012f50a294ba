/*
 * Renders the public product detail page for the product whose ID comes from the query string.
 * Page_Load first fills the left column with the layout modules for the current template and binds
 * the fitting and related-product lists. It then loads the product row into productsObj, and
 * getProductsObj copies its trimmed fields into page fields. setProducts, setSEO and setCrumb
 * write those values into controls, header meta tags and the breadcrumb. setSpec runs last, only
 * on the first request, and turns the stored semicolon-separated color and size values into
 * clickable option markup.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;


namespace Shop.UI
{
    /// <summary>
    /// publishProductInfo 的摘要说明
    /// </summary>
    public class publishProductInfo : htmBasePage
    {
        /// <summary>
        /// Business-layer objects for the product lookup, the fitting and related-product queries,
        /// and the comments; productsBLL.Find fills productsObj in place in Page_Load.
        /// </summary>
        Shop.BLL.ProductsBLL productsBLL = new Shop.BLL.ProductsBLL();
        Shop.BLL.RelaFittingsBLL relaFittingsBLL = new Shop.BLL.RelaFittingsBLL();
        Shop.BLL.CommentBLL commentBLL = new Shop.BLL.CommentBLL();
        Shop.Model.Products productsObj = new Shop.Model.Products();

        /// <summary>
        /// Page-level copies of the product's fields, set by getProductsObj once a product row is
        /// found; they stay empty when no product is loaded, and setSpec then writes empty option
        /// markup.
        /// </summary>
        string strProductID = string.Empty;
        string strCategoryID = string.Empty;
        string strBrandID = string.Empty;
        string strManuID = string.Empty;
        string strBrandName = string.Empty;

        string strProductName = string.Empty;
        string strProductColor = string.Empty;
        string strProductSize = string.Empty;
        string strImageSmall = string.Empty;
        string strImageMiddle = string.Empty;
        string strImageBig = string.Empty;
        string strProductBrief = string.Empty;
        string strProductDetails = string.Empty;
        string strPromoteID = string.Empty;

        string strWebTitle = string.Empty;
        string strKeyWords = string.Empty;
        string strDescription = string.Empty;
        string strTemplateName = string.Empty;
        private decimal decProductPrice;
        private decimal decDiscountPrice;
        private decimal decWholeSalePrice;
        private int iIntegral;
        private bool bIsOnSale;
        private int iViewTimes;
        string strComment = string.Empty;

        /// <summary>
        /// Name of the active site template, read from application state at the start of each
        /// request.
        /// </summary>
        string strTemplate = string.Empty;
        #region 模块
        protected System.Web.UI.WebControls.PlaceHolder phlLeft;
        protected System.Web.UI.WebControls.Literal litCrumb;
        protected System.Web.UI.WebControls.Image ImageMiddle;
        protected System.Web.UI.WebControls.Literal litPicZoom;
        protected System.Web.UI.WebControls.Literal litAlbum;
        protected System.Web.UI.WebControls.Literal LbProductName1;
        protected System.Web.UI.WebControls.HiddenField HdProductName;
        protected System.Web.UI.WebControls.Literal LbProductID;
        protected System.Web.UI.WebControls.HiddenField HdProductID;
        protected System.Web.UI.WebControls.Literal LbProductName3;
        protected System.Web.UI.HtmlControls.HtmlGenericControl brand;
        protected System.Web.UI.WebControls.Literal LbBrandName;
        protected System.Web.UI.WebControls.Literal LbProductPrice;
        protected System.Web.UI.WebControls.Literal LbDiscountPrice;
        protected System.Web.UI.WebControls.HiddenField HdDiscountPrice;
        protected System.Web.UI.WebControls.Literal litSpec;
        protected System.Web.UI.WebControls.Literal litColor;
        protected System.Web.UI.WebControls.Literal litSize;
        protected System.Web.UI.WebControls.Literal litAddCart;
        protected System.Web.UI.WebControls.PlaceHolder phRela;
        protected System.Web.UI.WebControls.Repeater repRela;
        protected System.Web.UI.WebControls.PlaceHolder phFitting;
        protected System.Web.UI.WebControls.Repeater repFitting;
        protected System.Web.UI.WebControls.Literal LbProductDetails;
        protected System.Web.UI.WebControls.Repeater repComment;
        protected System.Web.UI.WebControls.TextBox TbCommentSubject;
        protected System.Web.UI.WebControls.TextBox TbContact;
        protected System.Web.UI.WebControls.TextBox TbContent;
        protected System.Web.UI.WebControls.Literal litAddcookie;
        protected System.Web.UI.WebControls.PlaceHolder phMagnify;
        #endregion

        #region 页面装载
        protected void Page_Load(object sender, EventArgs e)
        {
            // Application["template"] must be set, because calling ToString on a missing entry
            // throws before anything renders.
            strTemplate = Application["template"].ToString();
            #region 左侧模块
            //左侧启用模块
            Shop.BLL.WebLayoutBLL webLayoutBLL = new Shop.BLL.WebLayoutBLL();
            string strWhere = string.Empty;
            string strOrder = string.Empty;
            DataTable dtModule = new DataTable();
            string strModuleName = string.Empty;
            strOrder = " orderIndex asc ";
            // Selects the left-column modules of the 'products' page for this template that are
            // both displayed and published, in ascending orderIndex, so controls are added top to
            // bottom in that order.
            strWhere = " templateName='" + strTemplate + "' and webName='products' and modulePosition='L' and isDisplay=1 and isPublish=1";
            dtModule = webLayoutBLL.GetDataTable(strWhere, strOrder);
            foreach (DataRow dr in dtModule.Rows)
            {
                strModuleName = dr["moduleName"].ToString().Trim();
                // The template factory builds each module control from the template and module
                // name, and the control is appended to the left placeholder.
                phlLeft.Controls.Add(templateFactory.createTemplate.CreateControl(strTemplate, strModuleName));
            }
            #endregion

            strWhere = string.Empty;
            // This local variable hides the strProductID field; the field is set later by
            // getProductsObj from the loaded product.
            string strProductID = string.Empty;
            // Falls back to a fixed product ID when the query string has no id; the value is
            // escaped before it is placed into the SQL text below.
            strProductID = sqlEscape(Request.QueryString["id"] ?? "FOSL-289");
                // Fittings and related products are bound before the product is checked, so they
                // still show for an ID that has no matching product row.
                getFiting(strProductID);
                getRela(strProductID);
                if (strProductID != string.Empty)
                {
                    strWhere = " productID='" + strProductID + "'";
                    productsBLL.Find(productsObj, strWhere);
                    // Stops when Find leaves no product ID, which skips the details, SEO,
                    // breadcrumb, option markup and magnifier setting below.
                    if (productsObj == null || productsObj.ProductID == null || productsObj.ProductID == string.Empty)
                    {
                        return;
                    }
                    // Output file name for the base page, built from the product's HtmlID; for
                    // example, an HtmlID of 1234 gives ~/products/1234.htm.
                    htmlFileName = "~/products/" + productsObj.HtmlID + ".htm";
                    // Order matters here, because getProductsObj fills the page fields that
                    // setProducts reads.
                    getProductsObj();
                    setProducts();
                    setSEO();
                    setCrumb();
                }
            if (!IsPostBack)
            {
                // Must run after getProductsObj in the same request, because it reads
                // strProductColor and strProductSize.
                setSpec();
            }
            // Application["isMagnify"] must hold a boolean, because the unboxing cast throws if
            // the entry is missing or of another type.
            phMagnify.Visible = (bool)Application["isMagnify"];
        }
        #endregion
        #region 转义SQL字符串
        /// <summary>
        /// 转义SQL字符串中的特殊字符
        /// </summary>
        private static string sqlEscape(string argValue)
        {
            // Doubles backslashes and single quotes so the value can sit inside a quoted SQL
            // literal; for example, O'Neil becomes O''Neil and a\b becomes a\\b, and null becomes
            // an empty string.
            if (argValue == null) { return string.Empty; }
            return argValue.Replace("\\", "\\\\").Replace("'", "''");
        }
        #endregion
        #region 设置SEO
        /// <summary>
        /// 设置SEO
        /// </summary>
        private void setSEO()
        {
            // The title, keywords and description each get a hyphen and the site name from
            // application state appended; for example, a web title of Red Frames on a site named
            // Shop gives Red Frames-Shop.
            this.Title = productsObj.WebTitle + "-" + Application["siteName"];
            HtmlMeta meta = new HtmlMeta();
            HtmlMeta meta2 = new HtmlMeta();
            meta.Name = "Keywords";
            meta.Content = productsObj.WebKeyWord + "-" + Application["siteName"];
            meta2.Name = "description";
            meta2.Content = productsObj.WebDescript + "-" + Application["siteName"]; ;
            // Both meta tags are added to the page header control, which exists only when the page
            // has a head element marked runat=server.
            this.Header.Controls.Add(meta);
            this.Header.Controls.Add(meta2);

        }
        #endregion
        #region 设置面包屑
        /// <summary>
        /// 设置面包屑
        /// </summary>
        private void setCrumb()
        {
            Shop.BLL.ProductCateBLL cateBLL = new Shop.BLL.ProductCateBLL();
            Shop.Model.ProductCate cateObj = new Shop.Model.ProductCate();
            string strWhere = string.Empty;
            string strCategoryID = string.Empty;
            strCategoryID = productsObj.CategoryID;
            // The first three characters of the category ID select the top-level category, so
            // 001004 links to category 001; IDs shorter than three characters are used as they
            // are.
            if (strCategoryID.Length >= 3)
            {
                strCategoryID = strCategoryID.Substring(0, 3);
            }
            strWhere = "categoryID='" + strCategoryID + "'";
            cateBLL.Find(cateObj, strWhere);

            // The breadcrumb is written only when the lookup filled a category; otherwise litCrumb
            // keeps the text from its markup.
            if (cateObj.CategoryID != null)
            {
                // Produces a link to the gallery page for the top-level category, followed by the
                // product name, with >> between them.
                litCrumb.Text = "<a href='gallery.aspx?c=1-" + cateObj.CategoryID.Trim() + "'>" + cateObj.CategoryName.Trim() + "</a>>><span>" + productsObj.ProductName + "</span>";

            }
        }
        #endregion

        #region 设置产品规格符
        /// <summary>
        /// 设置产品规格符
        /// </summary>
        private void setSpec()
        {
            string strHtml = string.Empty;
            string colorTitle = "Size:";
            string sizeTitle = "Color:";
            string TitleOptions = "Your Options & Prescription:";
            // Color and size are both semicolon-separated lists. A single value is shown
            // pre-selected with the itemSelected class and echoed into the summary line. Several
            // values are each rendered as clickable spans, and the summary span is left empty for
            // the client-side setSpecColor or setSpecSize handlers to fill.
            if (strProductColor != "")
            {
                // For example, "Black;Brown" yields two clickable spans, and the summary holds an
                // empty specColor span.
                string[] color = strProductColor.Split(';');
                if (color.Length == 1)
                {
                    litColor.Text = "<div class=\"specItem\" id=\"specColorDIV\"> " + sizeTitle + "<span class=\"itemSelected\" onclick=\"setSpecColor(this);\">" + color[0].Trim() + "</span></div>";
                    strHtml = "<div>" + TitleOptions + "<span id=\"specColor\">" + color[0].Trim() + "</span>";
                }
                else
                {
                    string c = "<div class=\"specItem\" id=\"specColorDIV\"> " + sizeTitle;
                    foreach (string s in color)
                    {
                        c = c + "<span  onclick=\"setSpecColor(this);\">" + s + "</span>";
                    }
                    c = c + "</div>";
                    litColor.Text = c;
                    strHtml = "<div>" + TitleOptions + "<span id=\"specColor\"></span>";
                }
            }


            {
                string[] size;
                string s;
                if (strProductSize != "")
                {
                    size = strProductSize.Split(';');
                    if (size.Length == 1)
                    {
                        litSize.Text = "<div class=\"specItem\" id=\"specSizeDIV\">" + colorTitle + "<span class=\"itemSelected\" onclick=\"setSpecSize(this);\">" + size[0].Trim() + "</span></div>";
                        // The summary div is opened by whichever of color or size comes first;
                        // when color has already opened it, size is appended after two
                        // non-breaking spaces.
                        if ("" == strHtml)
                        {
                            strHtml = "<div>" + TitleOptions + "<span id=\"specSize\">" + size[0].Trim() + "</span>";
                        }
                        else
                        {
                            strHtml = strHtml + "&nbsp;&nbsp;<span id=\"specSize\">" + size[0].Trim() + "</span>";
                        }
                    }
                    else
                    {
                        s = "<div class=\"specItem\" id=\"specSizeDIV\">" + colorTitle;
                        foreach (string str in size)
                        {
                            s = s + "<span onclick=\"setSpecSize(this);\">" + str.Trim() + "</span>";
                        }
                        s = s + "</div>";
                        litSize.Text = s;
                        if (strHtml == "")
                        {
                            strHtml = "<div>" + TitleOptions + "<span id=\"specSize\"></span>";
                        }
                        else
                        {
                            strHtml = strHtml + "&nbsp;&nbsp;<span id=\"specSize\"></span>";
                        }
                    }
                }
                // Closes the summary div only if one was opened, so a product with neither color
                // nor size writes an empty litSpec.
                if (strHtml != "") { strHtml = strHtml + "</div>"; }
                litSpec.Text = strHtml;
            }

        }
        #endregion
        #region 获取产品对象
        /// <summary>
        /// 获取产品对象
        /// </summary>
        private void getProductsObj()
        {
            // Trimmed copies of the product row; setProducts and setSpec read these fields, while
            // setSEO and setCrumb read productsObj directly.
            strProductID = productsObj.ProductID.Trim();
            strCategoryID = productsObj.CategoryID.Trim();
            strBrandID = productsObj.BrandID.Trim();
            strManuID = productsObj.ManuID.Trim();
            strProductName = productsObj.ProductName.Trim();
            strProductColor = productsObj.ProductColor.Trim();
            decProductPrice = productsObj.QuotePrice;
            decDiscountPrice= productsObj.SalePrice;
            decWholeSalePrice = productsObj.WholeSalePrice;
                iIntegral = productsObj.Integral;
            strProductSize = productsObj.ProductSize.Trim();
            strProductColor = productsObj.ProductColor.Trim();
            strImageSmall = productsObj.ImageSmall.Trim();
            strImageMiddle = productsObj.ImageMiddle.Trim();
            strImageBig = productsObj.ImageBig.Trim();
            strProductBrief = productsObj.ProductBrief.Trim();
            strProductDetails = productsObj.ProductDetails.Trim();
            bIsOnSale = productsObj.IsOnSale;
            iViewTimes = productsObj.ViewTimes;
            strWebTitle = productsObj.WebTitle.Trim();
            strKeyWords = productsObj.WebKeyWord.Trim();
            strDescription = productsObj.WebDescript.Trim();
            strTemplateName = productsObj.TemplateName.Trim();
            Shop.Model.Brand brandObj = new Shop.Model.Brand();
            Shop.BLL.BrandBLL brandBLL = new Shop.BLL.BrandBLL();
            // A brand lookup that throws is caught and leaves the brand name empty, so setProducts
            // hides the brand element instead of stopping the page.
            try
            {
                brandBLL.Find(brandObj, "brandID='" + strBrandID + "'");
                strBrandName = brandObj.BrandName;
            }
            catch
            {
                strBrandName = "";
            }

        }
        #endregion
        #region 设置产品信息
        /// <summary>
        /// 设置产品信息
        /// </summary>
        private void setProducts()
        {
            HdProductName.Value = strProductName;
            LbProductName1.Text = strProductName;
            LbProductName3.Text = strProductName;
            LbProductID.Text = strProductID;
            HdProductID.Value = strProductID;
            // The brand element is hidden when no brand name was found, but LbBrandName is still
            // assigned.
            if (strBrandName.IsNullOrEmpty()) { brand.Visible = false; }
            LbBrandName.Text = strBrandName;
            // "C" uses the current culture's currency format, so the symbol and separators follow
            // the request culture; the hidden field keeps the plain decimal for page script.
            LbProductPrice.Text = decProductPrice.ToString("C");
            LbDiscountPrice.Text = decDiscountPrice.ToString("C");
            HdDiscountPrice.Value = decDiscountPrice.ToString();
            setImg(strProductID);

                // Products on sale get an add-to-cart button handled by addToCart() in page
                // script; all other products link to gnotify.aspx with the product ID.
                if (bIsOnSale)
                {
                    litAddCart.Text = "<span class=\"addCart\" id=\"addToCartBtn\" onclick =\"addToCart();\"></span>";
                }
                else
                {
                    litAddCart.Text = "<a href='gnotify.aspx?pid=" + strProductID + "' class=\"addOOS\"></a>";
                }

            // Product details are written into the literal as raw markup.
            LbProductDetails.Text = strProductDetails;


            // Approved comments are bound next, then the browsing-history script is written with
            // the product's HtmlID, name and small image joined by a fixed separator token.
            setComment(strProductID);

            //设置浏览历史
            litAddcookie.Text = "<script>setCookie('" + productsObj.HtmlID + "{pelrelinSplit2}" + productsObj.ProductName + "{pelrelinSplit2}" + productsObj.ImageSmall + "');</script>";
        }
        /// <summary>
        /// 获取主图像缩略图
        /// </summary>
        /// <param name="strProductID"></param>
        private void setImg(string strProductID)
        {
            string strHtml = string.Empty;
            string imageBig = string.Empty;
            Shop.BLL.ProductsImgBLL productsImgBLL = new Shop.BLL.ProductsImgBLL();
            string strWhere = string.Empty;
            DataTable dt = new DataTable();
            strWhere = "productID='" + strProductID + "'";
            // Loads every image row for the product; when there are none, both the thumbnail strip
            // and the main image are left untouched.
            dt = productsImgBLL.GetDataTable(strWhere);
            if (dt.Rows.Count == 0) { return; }
            strHtml = "<div class=\"litPicZoom\" id=\"litPicZoom\">";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                imageBig = dt.Rows[i]["imageBig"].ToString().Trim();
                // The first row becomes the current thumbnail and also sets the main image URL,
                // plus a jqimg attribute that carries the large image path.
                if (i == 0)
                {
                    // Each thumbnail calls setProductImg with its own large image path when
                    // clicked.
                    strHtml = strHtml + "<div class=\"currentPic\"><img src=\"" + dt.Rows[i]["imageMiddle"].ToString().Trim() + "\" alt=\"\" onclick=\"setProductImg(this,'" + imageBig + "');\"; /></div>";

                    ImageMiddle.ImageUrl = dt.Rows[i]["imageMiddle"].ToString().Trim();
                    ImageMiddle.Attributes.Add("jqimg", imageBig);
                }
                else
                {
                    strHtml = strHtml + "<div><img src=\"" + dt.Rows[i]["imageMiddle"].ToString().Trim() + "\" alt=\"\" onclick=\"setProductImg(this,'" + imageBig + "');\"; /></div>";
                }
            }
            strHtml = strHtml + "</div>";
            litPicZoom.Text = strHtml;
        }
        #endregion
        /// <summary>
        /// 获取配件
        /// </summary>
        /// <param name="argProductID"></param>
        private void getFiting(string argProductID)
        {
            string strSql = string.Empty;
            DataTable dt = new DataTable();
            // Joins shop_products to the fitting relation table to get the name, prices, small
            // image and HtmlID of each fitting linked to the product.
            strSql = "SELECT  rela.relaProductID,pro.productName,pro.quotePrice,pro.salePrice,pro.imageSmall,pro.htmlID ";
            strSql = strSql + " FROM shop_products  pro,shop_relaFittings rela ";
            strSql = strSql + "WHERE pro.productID = rela.relaProductID and rela.productID='" + argProductID + "'";
            dt = relaFittingsBLL.FillDataTable(strSql);
            // A null table or no rows hides the fitting placeholder; otherwise the rows feed
            // repFitting.
            if (dt == null || dt.Rows.Count == 0)
            {
                phFitting.Visible = false;
                return;
            }
            phFitting.Visible = true;
            repFitting.DataSource = dt;
            repFitting.DataBind();
        }
        private void getRela(string argProductID)
        {
            string strSql = string.Empty;
            DataTable dt = new DataTable();
            // Uses the same column list as getFiting but joins shop_relaProducts, and runs the SQL
            // text through relaFittingsBLL.
            strSql = "SELECT  rela.relaProductID,pro.productName,pro.quotePrice,pro.salePrice,pro.imageSmall,pro.htmlID ";
            strSql = strSql + " FROM shop_products  pro,shop_relaProducts rela ";
            strSql = strSql + "WHERE pro.productID = rela.relaProductID and rela.productID='" + argProductID + "'";
            dt = relaFittingsBLL.FillDataTable(strSql);
            // An empty result hides the related-products placeholder.
            if (dt == null||dt.Rows.Count==0)
            {
                phRela.Visible = false;
                return;
            }
            phRela.Visible = true;
            repRela.DataSource =dt;
            repRela.DataBind();
        }
        private void setComment(string argProductID)
        {
            string strSql = string.Empty;
            DataTable dt = new DataTable();
            strSql = "SELECT  com.*";
            strSql = strSql + " FROM shop_products  pro,shop_comment com ";
            // Lists only comments with isChecked = '1'; the inner join on shop_products drops any
            // comment whose product row no longer exists.
            strSql = strSql + "WHERE pro.productID = com.productID and com.productID='" + argProductID + "' and com.isChecked = '1'";
            dt = commentBLL.FillDataTable(strSql);
            // The repeater is bound even when the table is empty, so it renders with no items.
            repComment.DataSource = dt;
            repComment.DataBind();
        }
    }
}
