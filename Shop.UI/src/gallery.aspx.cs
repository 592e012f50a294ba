/*
 * Renders a paged product list whose contents are chosen by the first query-string value. That
 * value is a dash-separated code, and its leading token selects a tag, subject, layout-module,
 * category, brand, search or price filter. Page_Load builds the sort drop-down and runs
 * displayProduct only on first load, while initPage adds the left-column modules on every request.
 * Each show method reads the sort key and display mode from ViewState, builds a SQL filter,
 * fetches 20 rows at the pager's current index, and binds the repeater and pager. It then sets the
 * title, meta tags and crumb. The sort and pager events rerun displayProduct, so the same query
 * string is reapplied with the new sort or page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Shop.BLL;
using Shop.Model;
using System.Data;
using Common.Utility;
using Wuqi.Webdiyer;
namespace Shop.UI
{
    public partial class gallery : basePage
    {
        /// <summary>
        /// Message shown by showSubject and showMore when there is no filter or no rows. It is
        /// assigned in Page_Load on every request.
        /// </summary>
        string strNullTip = string.Empty; 
        string strTemplate = string.Empty;
        string strSearch = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {

            strNullTip = "Sorry, no matches were found in Products!";
            strSearch = "Search";

            // Read on every request, postbacks included, because initPage needs the template name
            // each time to rebuild the modules. A missing application value throws here.
            strTemplate = Application["template"].ToString();
            if (!IsPostBack)
            {
                // Must run before displayProduct so that ViewState already holds the sort key
                // taken from the query string when the first list is rendered.
                initDllOrder();
                displayProduct();

            }

            // Controls added at run time are not kept across postbacks, so the left modules are
            // re-created on every load.
            initPage();
        }
        /// <summary>
        /// 装载皮肤上模块
        /// </summary>
        private void initPage()
        {
            WebLayoutBLL bll = new WebLayoutBLL();
            string strWhere = string.Empty;
            string strOrder = string.Empty;
            DataTable dtb = new DataTable();
            string moudle = string.Empty;
            strOrder = " orderIndex asc ";
            // Selects the layout rows for this template in the left position of the gallery page
            // that are both displayed and published, ordered by orderIndex.
            strWhere = " templateName='" + strTemplate + "' and webName='gallery' and modulePosition='L' and isDisplay=1 and isPublish=1";
            dtb = bll.GetDataTable(strWhere, strOrder);
            foreach (DataRow dr in dtb.Rows)
            {
                moudle = dr["moduleName"].ToString().Trim();
                // Each row's module name is turned into a control by the template factory and
                // appended in row order.
                phlLeft.Controls.Add(templateFactory.createTemplate.CreateControl (strTemplate, moudle));
            }
        }
        /// <summary>
        /// 瀑布流方式显示商品
        /// </summary>
        private void displayProduct()
        {

            string qs = string.Empty;
            string type = string.Empty;
            // With no query string the page acts as a search with an empty term: "4-" splits into
            // "4" and "", and showProducts then lists every product on sale.
            if (Request.QueryString.Count == 0)
            {
                qs = "4-";
            }
            else
            {
                // Only the first query-string value is used, whatever its key. For example
                // "?c=1-0105" gives "1-0105", whose type is "1".
                qs = Request.QueryString[0];
            }
            // The token before the first dash picks the handler. Any value other than 3, 7 or 8
            // goes to showProducts, which dispatches codes 1 to 5 itself.
            type = qs.Split('-')[0].Trim();
            switch (type)
            {
                case "3": showProductsFromTag(qs); break;

                case "7": showSubject(qs); break;

                case "8": showMore(qs); break;

                default: showProducts(qs); break;
            }
        }
        /// <summary>
        /// 设置SEO
        /// </summary>
        /// <param name="strTitle"></param>
        /// <param name="strKeyWord"></param>
        /// <param name="strDescript"></param>
        private void setSEO(string strTitle, string strKeyWord, string strDescript)
        {
            // The site name from application state is appended to every title, e.g. "Shoes"
            // becomes "Shoes " followed by the site name.
            Title = strTitle + " " + Application["siteName"];

            HtmlMeta keyword = new HtmlMeta();
            HtmlMeta descript = new HtmlMeta();
            keyword.Name = "Keywords";
            keyword.Content = strKeyWord;
            descript.Name = "description";
            descript.Content = strDescript;
            // Both meta elements are appended to the page head, which must be a server-side head
            // for Header to exist.
            this.Header.Controls.Add(keyword);
            this.Header.Controls.Add(descript);
        }
        /// <summary>
        /// 处理来自商品标签的链接 
        /// </summary>
        /// <param name="queryString"></param>
        private void showProductsFromTag(string queryString)
        {
            string strTitle = string.Empty;
            string strKeyWord = string.Empty;
            string strDescript = string.Empty;

            string strSql = string.Empty;
            string[] strQuery;
            string displayType = string.Empty;
            string strOrderType = string.Empty;
            int currPage = 0;
            int recordCount = 0;
            string where = string.Empty;

            // The pager's current index is the page requested. netPager_PageChanged relies on it
            // already holding the new page.
            currPage = netPager.CurrentPageIndex;

            // Sort codes "0" to "4" are the drop-down values set in initDllOrder. With no stored
            // value the default "0" is used.
            if (this.ViewState["orderType"] != null)
            {
                strOrderType = this.ViewState["orderType"].ToString();
            }
            else
            {
                strOrderType = "0";
            }

            if (this.ViewState["displayType"] != null)
            {
                displayType = this.ViewState["displayType"].ToString();
            }
            else
            {
                displayType = "grid";
            }

            DataTable dtbPage = new DataTable();
            ProductInTagBLL ProductBLL = new ProductInTagBLL();

            // Maps the sort code to an ORDER BY fragment. Unknown codes get the same orderIndex
            // descending order as "0".
            switch (strOrderType)
            {
                case "0": strOrderType = " orderIndex desc"; break;
                case "1": strOrderType = " salePrice desc"; break;
                case "2": strOrderType = " salePrice asc"; break;
                case "3": strOrderType = " uploadDate asc"; break;
                case "4": strOrderType = " uploadDate desc"; break;
                default: strOrderType = " orderIndex desc"; break;
            }



            // Expects "3-tagID". With fewer than two parts the user is sent to the message page,
            // and Response.Redirect ends the request before strQuery[1] is read.
            strQuery = queryString.Split('-');
            if (strQuery.Length < 2)
            { Response.Redirect("sysmessage.aspx?" + infoOption.paraErr); }
            where = " isTemplate=0 and isOnSale=1 and isTrash=0" + " and tagID='" + strQuery[1].Trim().Replace("'", "''") + "' ";

            // Looks up the tag name, which becomes the title, keywords, description and crumb.
            // isnull turns a null name into an empty string.
            strSql = "SELECT isnull(tagName,'') as tn FROM shop_selfTag WHERE (tagID = '" + strQuery[1].Trim().Replace("'", "''") + "') ";

            // Fetches one page of 20 rows. recordCount receives the total number of matches so the
            // pager can work out its pages, e.g. 45 matches give 3 pages.
            dtbPage = ProductBLL.GetPageDataTable2(where, 20, currPage, out recordCount, strOrderType);
            repGrid.DataSource = dtbPage;
            repGrid.DataBind();
            if (dtbPage == null || dtbPage.Rows.Count == 0)
            {
                // For no results this view takes the empty text from application state, while
                // showSubject and showMore use strNullTip.
                litNull.Text = Application["NullText"].ToString().Trim();
            }

            netPager.PageSize = 20;
            netPager.RecordCount = recordCount;

            initBtn(displayType);
            try
            {
                // Any failure of the lookup leaves the title empty instead of failing the page.
                // This includes no matching row, where ToString on a null result throws.
                strTitle = ProductBLL.ExecuteScalar(strSql).ToString().Trim();
            }
            catch
            {
                strTitle = "";
            }
            strKeyWord = strTitle;
            strDescript = strTitle;

            setSEO(strTitle, strKeyWord, strDescript);

            litCrumb.Text = strTitle;
           
        }
        /// <summary>
        /// 瀑布流显示商品
        /// </summary>
        private void showProducts(string queryString)
        {
            string strTitle = string.Empty;
            string strKeyWord = string.Empty;
            string strDescript = string.Empty;

            string strSql = string.Empty;
            string[] strQuery;
            string displayType = string.Empty;
            string strOrderType = string.Empty;
            int currPage = 0;
            int recordCount = 0;
            string where = string.Empty;

            currPage = netPager.CurrentPageIndex;

            if (this.ViewState["orderType"] != null)
            {
                strOrderType = this.ViewState["orderType"].ToString();
            }
            else
            {
                strOrderType = "0";
            }

            if (this.ViewState["displayType"] != null)
            {
                displayType = this.ViewState["displayType"].ToString();
            }
            else
            {
                displayType = "grid";
            }

            DataTable dtbPage = new DataTable();
            ProductsBLL ProductBLL = new ProductsBLL();

            where = " isTemplate=0 and isOnSale=1 and isTrash=0 ";

            strQuery = queryString.Split('-');
            if (strQuery.Length < 2)
            { Response.Redirect("sysmessage.aspx?" + infoOption.paraErr); }
            // Code "1" is a category, "2" a brand, "3" a tag, "4" a search and "5" a price range.
            // Any other code keeps only the base on-sale filter.
            switch (strQuery[0].Trim())
            {
                //1分类ID，2品牌ID
                case "1":
                    {
                        where += " and categoryID like '" + strQuery[1].Trim().Replace("'", "''") + "%'";
                        // The category filter is a prefix match, so IDs that start with the given
                        // ID are included, e.g. "01" also matches "0105". The name lookup uses the
                        // exact ID.
                        strSql = "select isnull(categoryName,'') from shop_productCate where  categoryID='" + strQuery[1].Trim().Replace("'", "''") + "'";
                    } break;

                case "2":
                    {
                        where += " and brandID like '" + strQuery[1].Trim().Replace("'", "''") + "%'";
                        // Same prefix rule for brands: the list matches by prefix, and the title
                        // comes from the exact brand ID.
                        strSql = "select isnull(brandName,'') from shop_brand where  brandID='" + strQuery[1].Trim().Replace("'", "''") + "'";
                    } break;

                case "3":
                    {
                        // A tag code is forwarded whole. The return skips this method's own
                        // binding, so the page is bound only once.
                        showProductsFromTag(queryString);

                        return;
                    }

                case "4":
                    {
                        // An empty term adds no filter and lists everything on sale. Otherwise a
                        // product matches when its name or its ID contains the term.
                        if (strQuery[1].Trim() != "")
                        {
                            where += " and ( productName like '%" + strQuery[1].Trim().Replace("'", "''") + "%' or productID like '%" + strQuery[1].Trim().Replace("'", "''") + "%')";
                        }
                        // The search title is the fixed label set in Page_Load. strSql stays
                        // empty, so no lookup replaces this title later.
                        strTitle = strSearch;
                    } break;

                case "5":
                    {
                        // The range is written as low 't' high. For example "5-10t50" gives p1 10
                        // and p2 50, the filter saleprice between 10.00 and 50.00 inclusive, and
                        // the title "price between 10-50".
                        string[] strPrice = strQuery[1].Trim().Split('t');
                        decimal p1 = 0;
                        decimal p2 = 0;
                        if (strPrice.Length >= 2)
                        {
                            p1 = strPrice[0].ToDecimal();
                            p2 = strPrice[1].ToDecimal();
                        }
                        else
                        {
                            // Without a 't' separator the price filter is skipped. The break only
                            // leaves the case, so the query below still runs with the base filter
                            // and overwrites this null.
                            dtbPage = null;
                            break;
                        }

                        where += " and (saleprice >= " + p1.ToString("0.00") + " AND saleprice <= " + p2.ToString("0.00") + " )";

                        strTitle = "price between " + p1.ToString("0") + "-" + p2.ToString("0");

                    } break;

            }

            switch (strOrderType)
            {
                case "0": strOrderType = " orderIndex desc"; break;
                case "1": strOrderType = " salePrice desc"; break;
                case "2": strOrderType = " salePrice asc"; break;
                case "3": strOrderType = " uploadDate asc"; break;
                case "4": strOrderType = " uploadDate desc"; break;
                default: strOrderType = " orderIndex desc"; break;
            }

            // Paging works as in the tag view, but rows come through ProductsBLL.GetPageDataTable.
            dtbPage = ProductBLL.GetPageDataTable(where, 20, currPage, out recordCount, strOrderType);
            repGrid.DataSource = dtbPage;
            repGrid.DataBind();
            if (dtbPage == null || dtbPage.Rows.Count == 0)
            {
                litNull.Text = Application["NullText"].ToString().Trim();
            }

            netPager.PageSize = 20;
            netPager.RecordCount = recordCount;

            initBtn(displayType);
            // Only the category and brand cases set strSql, so the search and price titles built
            // above are kept.
            if (strSql != "")
            {
                try
                {
                    strTitle = ProductBLL.ExecuteScalar(strSql).ToString().Trim();
                }
                catch
                {
                   strTitle = "";
                }
            }
            strKeyWord = strTitle;
            strDescript = strTitle;

            setSEO(strTitle, strKeyWord, strDescript);

            litCrumb.Text = strTitle;
         

        }
        /// <summary>
        /// 推荐商品
        /// </summary>
        private void showSubject(string strQruery)
        {
            string strTitle = string.Empty;
            string strKeyWord = string.Empty;
            string strDescript = string.Empty;

            string GUIDCode = string.Empty;
            string displayType = string.Empty;
            string strOrderType = string.Empty;
            int currPage = 0;
            int recordCount = 0;
            string where = string.Empty;

            currPage = netPager.CurrentPageIndex;

            if (this.ViewState["orderType"] != null)
            {
                strOrderType = this.ViewState["orderType"].ToString();
            }
            else
            {
                strOrderType = "0";
            }

            if (this.ViewState["displayType"] != null)
            {
                displayType = this.ViewState["displayType"].ToString();
            }
            else
            {
                displayType = "grid";
            }

            DataTable dtbPage = new DataTable();
            ProductInTagBLL ProductBLL = new ProductInTagBLL();

            where = " (isTemplate=0 and isOnSale=1 and isTrash=0)";

            // Removes every "7-" in the string, not only the prefix, to get the subject ID.
            GUIDCode = strQruery.Replace("7-", "");

            SiteSubjectBLL bll = new SiteSubjectBLL();
            SiteSubject model = new SiteSubject();
            // Find fills the model in place. Its title, key and description then drive the SEO
            // values.
            bll.Find(model, "siteSubjID='" + GUIDCode.Replace("'", "''") + "'");
            strTitle = model.SiteSubTitle;
            strKeyWord = model.SiteSubKey + ","+ Application["siteName"].ToString();
            strDescript = model.SiteSubDescript + ","+ Application["siteName"].ToString();

            // SEO is set before the filter check, so a subject without a filter still gets its
            // title and meta tags.
            setSEO(strTitle, strKeyWord, strDescript);

            // The subject's stored condition is inserted as SQL into the filter. If it is empty,
            // only the empty message is shown and the repeater and pager are not bound.
            if (!model.SiteWhere.IsNullOrEmpty())
            {
                where += " and (" + model.SiteWhere + ")";
            }
            else
            {
                litNull.Text = strNullTip;
                return;
            }

            switch (strOrderType)
            {
                case "0": strOrderType = " orderIndex desc"; break;
                case "1": strOrderType = " salePrice desc"; break;
                case "2": strOrderType = " salePrice asc"; break;
                case "3": strOrderType = " uploadDate asc"; break;
                case "4": strOrderType = " uploadDate desc"; break;
                default: strOrderType = " orderIndex desc"; break;
            }

            // Uses the same paged query as the tag view, with the subject's condition added.
            dtbPage = ProductBLL.GetPageDataTable2(where, 20, currPage, out recordCount, strOrderType);
            repGrid.DataSource = dtbPage;
            repGrid.DataBind();
            if (dtbPage == null || dtbPage.Rows.Count == 0)
            {
                litNull.Text = strNullTip;
            }

            netPager.PageSize = 20;
            netPager.RecordCount = recordCount;

            initBtn(displayType);

            litCrumb.Text = strTitle;
        }
        /// <summary>
        /// 更多商品
        /// </summary>
        private void showMore(string strQruery)
        {
            string strTitle = string.Empty;
            string strKeyWord = string.Empty;
            string strDescript = string.Empty;

            string GUIDCode = string.Empty;
            string displayType = string.Empty;
            string strOrderType = string.Empty;
            int currPage = 0;
            int recordCount = 0;
            string where = string.Empty;

            currPage = netPager.CurrentPageIndex;

            if (this.ViewState["orderType"] != null)
            {
                strOrderType = this.ViewState["orderType"].ToString();
            }
            else
            {
                strOrderType = "0";
            }

            if (this.ViewState["displayType"] != null)
            {
                displayType = this.ViewState["displayType"].ToString();
            }
            else
            {
                displayType = "grid";
            }

            DataTable dtbPage = new DataTable();
            ProductInTagBLL ProductBLL = new ProductInTagBLL();

            where = " (isTemplate=0 and isOnSale=1 and isTrash=0)";

            // Removes every "8-" in the string to get the layout module's GUID code.
            GUIDCode = strQruery.Replace("8-", "");

            WebLayoutBLL bll = new WebLayoutBLL();
            WebLayout model = new WebLayout();
            // The layout module found here supplies its content as a raw SQL condition for the
            // product list.
            bll.Find(model, "GUIDCode='" + GUIDCode.Replace("'", "''") + "'");
            if (!model.ModuleContent.IsNullOrEmpty())
            {
                where += " and (" + model.ModuleContent + ")";
            }
            else
            {
                litNull.Text = strNullTip;
                return;
            }

            // The title and meta values are built after the content check, so a module without
            // content sets no title.
            strTitle = model.ModuleTitle;
            strKeyWord = model.ModuleTitle + "," + Application["siteName"].ToString();
            strDescript = model.ModuleTitle + "," + Application["siteName"].ToString();

            switch (strOrderType)
            {
                case "0": strOrderType = " orderIndex desc"; break;
                case "1": strOrderType = " salePrice desc"; break;
                case "2": strOrderType = " salePrice asc"; break;
                case "3": strOrderType = " uploadDate asc"; break;
                case "4": strOrderType = " uploadDate desc"; break;
                default: strOrderType = " orderIndex desc"; break;
            }

            dtbPage = ProductBLL.GetPageDataTable2(where, 20, currPage, out recordCount, strOrderType);
            repGrid.DataSource = dtbPage;
            repGrid.DataBind();
            if (dtbPage == null || dtbPage.Rows.Count == 0)
            {
                litNull.Text = strNullTip;
            }

            netPager.PageSize = 20;
            netPager.RecordCount = recordCount;

            initBtn(displayType);

            setSEO(strTitle, strKeyWord, strDescript);
            litCrumb.Text = strTitle;

        }
        /// <summary>
        /// 选中按钮
        /// </summary>
        /// <param name="displayType"></param>
        private void initBtn(string displayType)
        {

        }

        private void initDllOrder()
        {
            string strOrder = string.Empty;
            // The "order" query value preselects the sort, falling back to "0".
            strOrder = Request.QueryString["order"] ?? "0";
            ddlOrder.Items.Add(new ListItem("Default", "0"));
            ddlOrder.Items.Add(new ListItem("Price Hight to Low", "1"));
            ddlOrder.Items.Add(new ListItem("Price Low to Hight", "2"));
            ddlOrder.Items.Add(new ListItem("Date-Added Old to New", "3"));
            ddlOrder.Items.Add(new ListItem("Date-Added New to Old", "4"));
            // The value must be one of "0" to "4". Once the list has items, any other value makes
            // the DropDownList throw ArgumentOutOfRangeException.
            ddlOrder.SelectedValue = strOrder;
            // Stores the trimmed value so the show methods read the sort on this request and on
            // later postbacks.
            this.ViewState["orderType"] = ddlOrder.SelectedValue.Trim();
        }
        /// <summary>
        /// 选择了排序方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ddlOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the new sort and then redraws. The pager index is not reset, so the current
            // page number is kept.
            this.ViewState["orderType"] = ddlOrder.SelectedValue.Trim();
            displayProduct();
        }
        /// <summary>
        /// 换页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void netPager_PageChanged(object sender, EventArgs e)
        {
            // By the time this event fires, the pager's CurrentPageIndex already holds the new
            // page, which the show methods read.
            displayProduct();
        }
        protected void repGrid_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            PlaceHolder wholeSale = e.Item.FindControl("phWholeSale") as PlaceHolder;
            bool isWholesalers = false;
            if (Session["IsWholesalers"] !=null)
            {
                // The wholesale block shows only when the session flag is true. A missing flag
                // hides it.
                isWholesalers = (bool)Session["IsWholesalers"];
            }


            wholeSale.Visible = isWholesalers;
        }
    }
}
