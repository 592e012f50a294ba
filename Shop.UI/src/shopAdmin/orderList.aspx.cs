/*
 * Runs the admin order list page: on a first GET it reads filters and paging from the query
 * string, builds a SQL condition, loads one page of orders and renders each row as a pre-built
 * HTML string whose cells follow the visible shop_listShow rows for 'orderList'. Searching posts
 * back and then redirects to a new query string, so filters always reach initOrderList through the
 * URL. Other postback handlers act on ids carried in checkbox or button CssClass values: they
 * trash orders, export every match, reorder or hide columns, delete tags and send orders through
 * commonFunction.addOrder. Several handlers end by redirecting to the current URL, so the page is
 * rebuilt from its query string.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.Text.RegularExpressions;

using Shop.Model;
using Shop.BLL;
using System.Data.SqlClient;
using System.Collections.Generic;

using Common.Utility;

namespace Shop.UI.shopAdmin
{
    public partial class orderList : adminPageBase
    {
        /// <summary>
        /// URL-encoded raw URL of the current request, set on every load and used as the rtn value
        /// of each edit link.
        /// </summary>
        private string strRawUrl = string.Empty;
        public int trNum;
        /// <summary>
        /// Count of visible list columns plus one, set at the end of initOrderList; it stays 0 on
        /// postbacks because initOrderList only runs on a first GET.
        /// </summary>
        public int ColCount;

        #region 页面初始化
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Encoding lets the whole URL sit inside another URL's query string without its own &
            // and = splitting it.
            strRawUrl = Server.UrlEncode(Request.RawUrl);
            // initPage must run before initOrderList, because initOrderList sets
            // ddlKind.SelectedValue and initPage is what adds the three items it selects from.
            if (!IsPostBack)
            {
                initPage();
                initSubNav();
                initOrderList();
            }
            // The base page's showMessageBox runs on postbacks as well as GETs, outside the
            // IsPostBack check.
            showMessageBox();
        }
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            // base.OnPreInit has already run when the value is set, so the base page sees "p1"
            // only in code that runs later in the page life cycle.
            adminPowerID = "p1";//如此页有权限控制时，请为每个页面指定唯一的权限值，代码：adminPowerID = "p1";
        }
        /// <summary>
        /// 初始化子导航
        /// </summary>
        private void initSubNav()
        {
            int tabIndex;
            // A missing status becomes "0", and text that is not an integer also ends as 0, so
            // only a number reaches the script; status=3 emits switchTab(3), status=abc emits
            // switchTab(0).
            if (!int.TryParse((Request.QueryString["status"] ?? "0").Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out tabIndex))
            {
                tabIndex = 0;
            }
            string temp = tabIndex.ToString(CultureInfo.InvariantCulture);
            // The script is written through the literal, so the client-side switchTab call runs
            // when the browser parses it.
            litScript.Text = "<script  type=\"text/javascript\">switchTab(" + temp + ");</script>";
        }
        /// <summary>
        /// 初始化页面显示
        /// </summary>
        private void initPage()
        {
            // The values "0", "1" and "2" must match the kind cases in initOrderList and
            // lbtnExport_Click, which pick orderID, MemberID or Receiptor.
            ddlKind.Items.Add(new ListItem("订单号", "0"));
            ddlKind.Items.Add(new ListItem("会员名", "1"));
            ddlKind.Items.Add(new ListItem("收货人", "2"));
            // The readonly attribute stops typing in the browser; initOrderList puts placeholder
            // text in these boxes and lbtnSearch_Click compares against the same text to strip it
            // again.
            tbDateStar.Attributes.Add("readonly", "readonly");
            tdDateEnd.Attributes.Add("readonly", "readonly");

            OrderTagBLL tagbll = new OrderTagBLL();
            DataTable tagtable = new DataTable();
            // The same tag table feeds both the repeater and the clickable spans built below.
            tagtable = tagbll.GetDataTable();
            repOrderTag.DataSource = tagtable;
            repOrderTag.DataBind();
            foreach (DataRow row in tagtable.Rows)
            {
                // Each tag name is appended as it is, and each span calls the client-side clickTag
                // when clicked.
                divtags.InnerHtml += "<span onclick='clickTag(this)'>" + row["tagName"] + "</span>";
            }


            binddiv();

        }
        /// <summary>
        /// 绑定repCol
        /// </summary>
        private void binddiv()
        {
            // Unlike getListItem, this loads every listShow row for the order list, shown or
            // hidden, sorted by orderIndex; repCol items carry the chkItem checkboxes that
            // linkAddItem_Click reads, and the up and down handlers call this again to show the
            // new order.
            string sqlWhere = string.Empty;
            string sqlOrderBy = string.Empty;
            ListShowBLL listshowbll = new ListShowBLL();

            sqlWhere = "tableName='orderList'";
            sqlOrderBy = "orderIndex asc";

            repCol.DataSource = listshowbll.GetDataTable(sqlWhere, sqlOrderBy);
            repCol.DataBind();
        }
        /// <summary>
        /// 订单列表
        /// </summary>
        private void initOrderList()
        {
            // Works in stages: a WHERE clause from the query string, one page of rows from the
            // view, tag HTML, projection onto the visible columns, and then one HTML string of
            // cells per order in reDatatable.
            OrderPayDelViewBLL createBLL = new OrderPayDelViewBLL();
            DataTable productdataTable = new DataTable();//显示要用的datatable
            string sqlWhere = string.Empty;
            string tempitem = string.Empty;
            string tempitem2 = string.Empty;
            int totalCount; int pageSize = 0; int pageIndex = 1; string minPageSizeStr = string.Empty; string sqlOrderBy = string.Empty;




            // A missing query value becomes an empty string and a missing status becomes "0", so
            // later checks never meet null.
            string kind = (Request.QueryString["kind"] ?? "").Trim();
            string key = (Request.QueryString["key"] ?? "").Trim();
            string startDate = (Request.QueryString["startDate"] ?? "").Trim();
            string endDate = (Request.QueryString["endDate"] ?? "").Trim();
            string status = (Request.QueryString["status"] ?? "0").Trim();

            ddlKind.SelectedValue = kind.Trim();
            tbKey.Text = key.Trim();
            // An empty date shows placeholder text; lbtnSearch_Click matches these exact strings,
            // so they must change together.
            tbDateStar.Text = startDate == "" ? "开始时间" : startDate;
            tdDateEnd.Text = endDate == "" ? "结束时间" : endDate;

            // Doubling single quotes keeps the value inside the quoted SQL literal it is placed
            // in; for example O'Neil becomes O''Neil.
            string sqlKey = key.Replace("'", "''");
            string sqlStartDate = startDate.Replace("'", "''");

            // Every query starts from isTrash=0, so orders trashed by lbtnDel_Click never show
            // here.
            sqlWhere += " isTrash=0 ";
            if (key != "")
            {
                // A key only applies when kind is 0, 1 or 2; any other kind adds no condition, so
                // the key is ignored.
                switch (kind)
                {
                    case "0":
                        // LIKE with % on both sides matches a substring, so key 123 matches any
                        // order id that contains 123.
                        sqlWhere += " and orderID like '%" + sqlKey + "%'";
                        break;
                    case "1":
                        sqlWhere += " and  MemberID like '%" + sqlKey + "%'";
                        break;
                    case "2":
                        sqlWhere += " and Receiptor like '%" + sqlKey + "%'";
                        break;
                }
            }

            if (startDate != "")
            {
                // The start date is an inclusive lower bound.
                sqlWhere += " and OrderDate >='" + sqlStartDate + "'";
            }
            if (endDate != "")
            {
                // The end day is made inclusive by moving the bound to midnight of the next day:
                // end day D gives OrderDate < D+1, so an order late on D still matches.
                // Convert.ToDateTime parses the text with the current culture.
                sqlWhere += " and OrderDate <'" + Convert.ToDateTime(endDate).AddDays(1).ToString("yyyy-MM-dd") + "'";
            }

            // Tabs 1 to 4 also leave out cancelled orders, tabs 5 and 6 pick cancelled or finished
            // orders, and 0 or any other value adds nothing, which shows all non-trashed orders.
            // The enum members are cast to their integer values for the SQL.
            switch (status)
            {
                case "1":
                    sqlWhere += " and ( PayStatus = " + (int)payStatus.partialPaid + " or  PayStatus = " + (int)payStatus.paid
                         + ") and OrderStatus <>" + (int)orderStatus.cancel;
                    break;
                case "2":
                    sqlWhere += " and  PayStatus = " + (int)payStatus.unpaid + " and OrderStatus <>" + (int)orderStatus.cancel;
                    break;
                case "3":
                    sqlWhere += " and ( ShippingStatus =" + (int)shippingStatus.partialDelivered + " or ShippingStatus =" + (int)shippingStatus.Delivered
                        + ") and OrderStatus <>" + (int)orderStatus.cancel;
                    break;
                case "4":
                    sqlWhere += " and ShippingStatus =" + (int)shippingStatus.Undelivered + " and OrderStatus <>" + (int)orderStatus.cancel;
                    break;
                case "5":
                    sqlWhere += " and OrderStatus = " + (int)orderStatus.cancel;
                    break;
                case "6":
                    sqlWhere += " and OrderStatus =" + (int)orderStatus.finished;
                    break;
            }


            try
            {
                // int.Parse throws FormatException on non-numeric text, and the catch falls back
                // to 30; zero or negative numbers are passed on unchanged.
                pageSize = int.Parse(Request.QueryString["pagesize"] ?? "30");
            }
            catch
            {
                pageSize = 30;
            }

            try
            {
                // As with pagesize: a missing value gives 1, and text that fails to parse also
                // gives 1.
                pageIndex = int.Parse(Request.QueryString["page"] ?? "1");
            }
            catch
            {
                pageIndex = 1;
            }
            sqlOrderBy = " OrderDate desc ";


            DataTable temptable = new DataTable();//显示要用的datatable
            // Columns are created from the fieldName of each visible listShow row in orderIndex
            // order, which fixes both which cells appear and their left-to-right order;
            // repItemTitle binds to the same query below, so headers line up with cells.
            foreach (DataRow row in getListItem().Rows)
            {
                temptable.Columns.Add(row["fieldName"].ToString());
            }




            // Only the requested page comes back; totalCount carries the number of matches across
            // all pages, for the pager.
            productdataTable = createBLL.GetPageDataTable(sqlWhere, pageSize, pageIndex, out totalCount, sqlOrderBy);


            //订单标签
            string orderTags = string.Empty;
            string[] tagarr = null;
            string aa = string.Empty;
            for (int i = 0; i < productdataTable.Rows.Count; i++)
            {

                aa = "";
                orderTags = productdataTable.Rows[i]["orderTags"].ToString();
                // Tags are stored joined by the literal text {}, so vip{}gift splits into vip and
                // gift; the empty pieces left by a leading or trailing separator are skipped
                // below.
                tagarr = Regex.Split(orderTags, "{}");
                foreach (string item in tagarr)
                {
                    if (item != "")
                    {
                        aa += "<span class='tagSpan'>" + item + "</span>";
                    }

                }
                // The tag value is replaced with a clickable div that passes the orderID to the
                // client-side showTag; it is shown only if orderTags is a visible column.
                productdataTable.Rows[i]["orderTags"] = "<div class='orderTags' onclick=\"showTag(this,'" + productdataTable.Rows[i]["orderID"].ToString() + "')\">" + aa + "</div>";


            }

            // Holds one row per order: its id and the finished cell HTML, which repProduct binds
            // to.
            DataTable reDatatable = new DataTable();

            reDatatable.Columns.Add("orderID");
            reDatatable.Columns.Add("itemvalue");

            foreach (DataRow productrow in productdataTable.Rows)
            {
                DataRow row = temptable.NewRow();
                foreach (DataColumn dc in productdataTable.Columns)
                {
                    // DataColumnCollection.Contains and the row indexer ignore case, so a
                    // fieldName of payStatus still picks up a PayStatus column from the view.
                    if (temptable.Columns.Contains(dc.ColumnName))
                    {
                        row[dc.ColumnName] = productrow[dc];
                    }

                }
                // These two column names are link columns rather than data columns; they get the
                // orderID so the matching cells below can build their links.
                if (temptable.Columns.Contains("orderEditor.aspx"))
                {
                    row["orderEditor.aspx"] = productrow["orderID"];
                }
                if (temptable.Columns.Contains("printOrder.aspx"))
                {
                    row["printOrder.aspx"] = productrow["orderID"];
                }
                temptable.Rows.Add(row);


            }


            // row["orderID"] is looked up by name here and below, so orderID must be among the
            // visible fields for the grid to build.
            foreach (DataRow row in temptable.Rows)
            {
                tempitem = string.Empty;
                foreach (DataColumn dc in temptable.Columns)
                {
                    // This switch matches the fieldName text exactly and is case-sensitive, unlike
                    // the column lookups above, so special rendering only happens when listShow
                    // spells the name as written here.
                    switch (dc.ColumnName)
                    {
                        case "orderEditor.aspx":
                            // The rtn value is the encoded URL of this list, filters included.
                            tempitem = tempitem + "<td><a href='orderEditor.aspx?id=" + row["orderID"] + "&rtn=" + strRawUrl + "'>编辑</a></td>";
                            break;
                        case "printOrder.aspx":
                            tempitem = tempitem + "<td><a href='printOrder.aspx?id=" + row["orderID"]
                                + "' target='_blank'>商品</a>&nbsp;&nbsp;<a href='printExpress.aspx?id=" + row["orderID"] + "'"
                                + "target='_blank'>快递</a></td>"; ;
                            break;
                        case "payStatus":
                            // A pay status of 2 is shown in red; each status cell shows the enum
                            // member's name, or the number if no member matches.
                            if (row[dc].ToString().ToInt() == 2)
                            {
                                tempitem = tempitem + "<td style='color:red;'>" + ((payStatus)row[dc].ToString().ToInt()).ToString() + "</td>";
                            }
                            else
                            {
                                tempitem = tempitem + "<td>" + ((payStatus)row[dc].ToString().ToInt()).ToString() + "</td>";
                            }
                            break;
                        case "shippingStatus":
                            tempitem = tempitem + "<td>" + ((shippingStatus)row[dc].ToString().ToInt()).ToString() + "</td>";
                            break;
                        case "firstName":
                            // Only firstName is HTML-encoded; the default branch writes other
                            // values into the cell as they are.
                            tempitem = tempitem + "<td>" + HttpUtility.HtmlEncode(row[dc].ToString()) + "</td>";
                            break;
                        case "productsSum":
                        case "grossAmount":
                        case "carriageSum":
                            // "C" formats with the current thread culture's currency symbol and
                            // decimal rules.
                            tempitem = tempitem + "<td>" + (row[dc].ToString().ToDecimal()).ToString("C") + "</td>";
                            break;
                        default:
                            // A DBNull value concatenates as an empty string, giving an empty
                            // cell.
                            tempitem = tempitem + "<td>" + row[dc] + "</td>";
                            break;
                    }
                }
                DataRow r = reDatatable.NewRow();
                r["orderID"] = row["orderID"];
                r["itemvalue"] = tempitem;
                reDatatable.Rows.Add(r);
            }

            netPager.RecordCount = totalCount;
            netPager.PageSize = pageSize;
            // These totals cover only the rows on the current page, not every match of the filter.
            decimal productsSum = 0;
            decimal carriageSum = 0;
            foreach (DataRow dr in productdataTable.Rows)
            {
                productsSum += dr["productsSum"].ToString().ToDecimal();
                carriageSum += dr["carriageSum"].ToString().ToDecimal();

            }

            litOrderTotal.Text = productsSum.ToString("C");
            litCarrTotal.Text = carriageSum.ToString("C");
            repItemTitle.DataSource = getListItem();
            repItemTitle.DataBind();

            ColCount = temptable.Columns.Count + 1;//加1是因为前面加了一个vlType列
            repProduct.DataSource = reDatatable;
            repProduct.DataBind();
        }
        private DataTable getListItem()
        {
            ListShowBLL listshowbll = new ListShowBLL();

            // The order by clause is passed inside the single condition string; only isShow=1 rows
            // are returned, so hidden columns drop out of both the cells and the headers.
            return listshowbll.GetDataTable("tableName='orderList' and isShow=1 order by orderIndex asc");
        }


        #endregion



        protected void lbtnSearch_Click(object sender, EventArgs e)
        {
            string startDate = string.Empty;
            string endDate = string.Empty;
            string urlStr;
            // The current status tab is carried into the new URL; page and pagesize are not, so a
            // new search opens with the default paging.
            string startIndex = (Request.QueryString["status"] ?? "0").Trim();
            string key = this.tbKey.Text.Trim();
            string kind = this.ddlKind.SelectedValue;
            // Placeholder text counts as no date, so it never reaches the SQL as a date value.
            startDate = tbDateStar.Text.Trim() == "开始时间" ? "" : tbDateStar.Text.Trim();
            endDate = tdDateEnd.Text.Trim() == "结束时间" ? "" : tdDateEnd.Text.Trim();
            urlStr = "orderList.aspx?status=" + startIndex + "&kind=" + kind + "&key=" + key + "&startDate=" + startDate
                       + "&endDate=" + endDate;

            // The redirect turns the search into a GET, and initOrderList then rebuilds the list
            // from the new query string.
            Response.Redirect(urlStr);
        }
        protected void lbtnExport_Click(object sender, EventArgs e)
        {

            OrderPayDelViewBLL createBLL = new OrderPayDelViewBLL();
            DataTable productTable = new DataTable();
            string sqlWhere = string.Empty;
            string temp = string.Empty;
            OutputToExecl outputBLL = new OutputToExecl();
            string idkey = string.Empty;
            string sqlOrderBy = string.Empty;



            // Filters come from the query string rather than from the controls, so the export
            // matches the last search sent, not unsubmitted edits in the text boxes.
            string kind = (Request.QueryString["kind"] ?? "").Trim();
            string key = (Request.QueryString["key"] ?? "").Trim();
            string startDate = (Request.QueryString["startDate"] ?? "").Trim();
            string endDate = (Request.QueryString["endDate"] ?? "").Trim();
            string status = (Request.QueryString["status"] ?? "0").Trim();

            string sqlKey = key.Replace("'", "''");

            sqlWhere += " isTrash=0 ";
            if (key != "")
            {

                switch (kind)
                {
                    case "0":
                        sqlWhere += " and orderID like '%" + sqlKey + "%'";
                        break;
                    case "1":
                        sqlWhere += " and  MemberID like '%" + sqlKey + "%'";
                        break;
                    case "2":
                        sqlWhere += " and Receiptor like '%" + sqlKey + "%'";
                        break;
                }
            }
            if (startDate != "")
            {
                sqlWhere += " and OrderDate >='" + startDate.Replace("'", "''") + "'";
            }
            if (endDate != "")
            {

                sqlWhere += " and OrderDate <'" + Convert.ToDateTime(endDate).AddDays(1).ToString("yyyy-MM-dd") + "'";
            }

            // Unlike the list, tabs 1 to 4 here do not leave out cancelled orders, so an export
            // can contain rows the matching tab does not show.
            if (status != "0")
            {
                switch (status)
                {
                    case "1":
                        sqlWhere += " and ( PayStatus = " + (int)payStatus.partialPaid + " or  PayStatus = " + (int)payStatus.paid + ")";
                        break;
                    case "2":
                        sqlWhere += " and  PayStatus = " + (int)payStatus.unpaid;
                        break;
                    case "3":
                        sqlWhere += " and ( ShippingStatus =" + (int)shippingStatus.partialDelivered + " or ShippingStatus =" + (int)shippingStatus.Delivered + ")";
                        break;
                    case "4":
                        sqlWhere += " and ShippingStatus =" + (int)shippingStatus.Undelivered;
                        break;
                    case "5":
                        sqlWhere += " and OrderStatus = " + (int)orderStatus.cancel;
                        break;
                    case "6":
                        sqlWhere += " and OrderStatus =" + (int)orderStatus.finished;
                        break;
                }
            }
            sqlOrderBy = " OrderDate desc ";
            // There is no paging here, so every matching order is exported in one table.
            productTable = createBLL.GetDataTable(sqlWhere, sqlOrderBy);
            productTable.Columns.Add("receiptor");
            string ff = string.Empty;
            for (int m = 0; m < productTable.Rows.Count; m++)
            {
                // The receiptor text joins the names with dots and skips a blank middle name: Ann,
                // Lee gives Ann.Lee, while Ann, B, Lee gives Ann.B.Lee.
                ff = productTable.Rows[m]["firstName"].ToString();
                if (!(productTable.Rows[m]["middleName"].ToString().Trim().IsNullOrEmpty()))
                {
                    ff += "." + productTable.Rows[m]["middleName"].ToString();
                }
                ff += "." + productTable.Rows[m]["lastName"].ToString();
                productTable.Rows[m]["receiptor"] = ff;
            }


            decimal productsSum = 0;
            decimal carriageSum = 0;
            decimal grossAmount = 0;
            foreach (DataRow dr in productTable.Rows)
            {
                // Convert.ToDecimal throws InvalidCastException on a DBNull amount, whereas the
                // list page's ToDecimal goes through ToString first.
                productsSum += Convert.ToDecimal(dr["productsSum"]);
                carriageSum += Convert.ToDecimal(dr["carriageSum"]);
                grossAmount += Convert.ToDecimal(dr["grossAmount"]);

            }
            // The totals row is added after the loop so that it is not summed into itself; all
            // columns except orderID and the three amounts stay null.
            DataRow rowone = productTable.NewRow();
            rowone["orderID"] = "本页合计：";
            rowone["productsSum"] = productsSum;
            rowone["carriageSum"] = carriageSum;
            rowone["grossAmount"] = grossAmount;
            productTable.Rows.Add(rowone);


            string headtext = "订单编号|下单日期|会员名|商品金额|运费|合计金额|付款状态|发货状态|收货人";
            // The header and field arrays match by position, nine entries each; a new export
            // column needs an entry at the same index in both.
            string[] headstr = headtext.Split('|');

            string fieldstr = "orderID|orderDate|memberID|productsSum|carriageSum|grossAmount|payStatus|shippingStatus|receiptor";
            string[] fieldarrstr = fieldstr.Split('|');

            outputBLL.ExportToTable(this.Page, productTable, headstr, fieldarrstr, "订单列表");


        }

        protected void lbtnDel_Click1(object sender, EventArgs e)
        {
            string intids = string.Empty;
            // Each row's checkbox carries its order id in CssClass; the id is URL-decoded,
            // quote-doubled and quoted to build the IN list, for example 'A1','B2'.
            foreach (RepeaterItem item in repProduct.Items)
            {
                CheckBox chk2 = item.FindControl("chk") as CheckBox;
                if (chk2.Checked)
                {
                    intids += "'" + Server.UrlDecode(chk2.CssClass.Trim()).Replace("'", "''") + "',";
                }
            }
            intids = intids.Trim(',');
            OrderBLL proBLL = new OrderBLL();
            List<Order> proList = new List<Order>();
            // This is a soft delete: rows stay in shop_order with isTrash=1, which the list and
            // the export both filter out. With nothing checked the IN list is empty, the statement
            // fails and the catch reports failure.
            string sqlWhere = "update shop_order set isTrash=1 where  orderID in( " + intids + ")";
            try
            {
                proBLL.ExecuteNonQuery(sqlWhere);
                writeMessage("删除成功");
                writeLog("删除订单[" + intids + "]成功");

            }
            catch
            {
                writeMessage("删除失败");
                writeLog("删除订单[" + intids + "]失败");
            }

            // Redirecting to the same URL rebuilds the list with the same filters and page.
            Response.Redirect(Request.RawUrl);

        }


        protected void ibtnDown_Click(object sender, ImageClickEventArgs e)
        {
            string guidcode = ((ImageButton)sender).CommandArgument.Trim();
            // The button's CssClass carries the column's current orderIndex and its
            // CommandArgument carries the GUIDCode; Convert.ToInt32 throws if CssClass is not an
            // integer.
            int oIndex = Convert.ToInt32(((ImageButton)sender).CssClass.Trim());


            string strWhere = string.Empty;
            ListShowBLL listShowbll = new ListShowBLL();
            DataTable listShowTable = new DataTable();
            // Finds the row with the next higher orderIndex; with none, this is the last column
            // and nothing changes.
            strWhere = "select top 1 GUIDCode,orderIndex from shop_listShow where orderIndex >" + oIndex + " order by orderIndex asc";
            listShowTable = listShowbll.FillDataTable(strWhere);
            if (listShowTable.Rows.Count > 0)
            {
                TransactionManager transM = new TransactionManager();
                transM.BeginTransaction();
                try
                {
                    // The two rows swap orderIndex values inside one transaction: with indexes 3
                    // and 5, the clicked row gets 5 and the neighbour gets 3, and a failure in
                    // either update rolls both back.
                    listShowbll.ExecuteNonQuery(transM, "update shop_listShow set orderIndex = " + listShowTable.Rows[0]["orderIndex"] + " where GUIDCode='" + guidcode.Replace("'", "''") + "'");
                    listShowbll.ExecuteNonQuery(transM, "update shop_listShow set orderIndex = " + oIndex + " where GUIDCode='" + listShowTable.Rows[0]["GUIDCode"] + "'");
                    transM.Commit();
                    // Only repCol is rebound; the order grid keeps its state from the postback, so
                    // the new column order shows up on the next full load.
                    binddiv();
                }
                catch
                {
                    transM.Rollback();
                }
            }

        }
        protected void ibtnUP_Click(object sender, ImageClickEventArgs e)
        {
            string guidcode = ((ImageButton)sender).CommandArgument.Trim();
            int oIndex = Convert.ToInt32(((ImageButton)sender).CssClass.Trim());


            string strWhere = string.Empty;
            ListShowBLL listShowbll = new ListShowBLL();
            DataTable listShowTable = new DataTable();
            // Mirror of ibtnDown_Click: this picks the row with the next lower orderIndex,
            // searched in descending order, and swaps with it.
            strWhere = "select top 1 GUIDCode,orderIndex from shop_listShow where orderIndex <" + oIndex + " order by orderIndex desc";
            listShowTable = listShowbll.FillDataTable(strWhere);
            if (listShowTable.Rows.Count > 0)
            {
                TransactionManager transM = new TransactionManager();
                transM.BeginTransaction();
                try
                {
                    listShowbll.ExecuteNonQuery(transM, "update shop_listShow set orderIndex = " + listShowTable.Rows[0]["orderIndex"] + " where GUIDCode='" + guidcode.Replace("'", "''") + "'");
                    listShowbll.ExecuteNonQuery(transM, "update shop_listShow set orderIndex = " + oIndex + " where GUIDCode='" + listShowTable.Rows[0]["GUIDCode"] + "'");
                    transM.Commit();
                    binddiv();
                }
                catch
                {
                    transM.Rollback();
                }
            }
        }
        protected void linkAddItem_Click(object sender, EventArgs e)
        {
            ListShowBLL listShowbll = new ListShowBLL();
            List<ListShow> listList = new List<ListShow>();
            foreach (RepeaterItem item in repCol.Items)
            {
                // Each repCol item's checkbox carries the listShow GUIDCode in CssClass, parsed as
                // a decimal.
                CheckBox chk = item.FindControl("chkItem") as CheckBox;
                ListShow list = new ListShow();
                list.GUIDCode = chk.CssClass.ToDecimal();
                // Find is given the GUIDCode condition to fill the object before IsShow is
                // replaced with the checkbox state.
                listShowbll.Find(list, "GUIDCode='" + list.GUIDCode + "'");

                list.IsShow = chk.Checked;
                listList.Add(list);

            }
            try
            {
                // All rows are updated in one Update call. Response.Redirect ends the request by
                // raising ThreadAbortException, which the runtime raises again after the empty
                // catch, so the redirect still takes place; other errors leave the page on its
                // postback.
                listShowbll.Update(listList);
                Response.Redirect(Request.RawUrl);
            }
            catch
            {
            }
        }

        protected void lbtnSaveTag_Click(object sender, EventArgs e)
        {
            // The hidden field holds comma-separated tag GUIDCodes; the outer commas are trimmed
            // before splitting.
            string strIDs = hidDelTag.Value;
            strIDs = strIDs.Trim(',');

            List<string> idList = new List<string>();
            foreach (string id in strIDs.Split(','))
            {
                decimal guid;
                // Only pieces that parse as invariant decimals are kept, so " 12, x,7," becomes
                // "12,7" and only numbers reach the IN list.
                if (decimal.TryParse(id.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out guid))
                {
                    idList.Add(guid.ToString(CultureInfo.InvariantCulture));
                }
            }
            strIDs = string.Join(",", idList.ToArray());


            // With no valid id the handler returns before any SQL runs and without redirecting.
            if (strIDs.IsNullOrEmpty())
            {
                return;
            }

            OrderTagBLL orderTagBLL = new OrderTagBLL();
            string strWhere = string.Empty;
            strWhere = "delete shop_orderTag where GUIDCode in(" + strIDs + ")";

            try
            {
                // A failed delete is swallowed, and the redirect below runs either way.
                orderTagBLL.ExecuteNonQuery(strWhere);
            }
            catch
            {
            }
            Response.Redirect(Request.RawUrl);





        }


        protected void linkAdd_Click(object sender, EventArgs e)
        {
            //同步或udi修改内容到进销存
            int sucess = 0;
            int fail = 0;
            OrderPayDelViewBLL orderpaydelviewbll = new OrderPayDelViewBLL();
            OrderProductsBLL orderproductbll = new OrderProductsBLL();
            TransactionManager transactionManager = new TransactionManager();
            string strinItIds = string.Empty;

            // Each checked order is sent in its own transaction on the shared TransactionManager,
            // started at the top of each pass, so one order's failure rolls back only that order's
            // reads.
            foreach (RepeaterItem item in repProduct.Items)
            {
                CheckBox chk2 = item.FindControl("chk") as CheckBox;
                string orderIdstr = chk2.CssClass.Trim();
                if (chk2.Checked)
                {
                    //使用事物


                    bool isSync = false;
                    try
                    {
                        transactionManager.BeginTransaction();
                        OrderPayDelView ordermodel = new OrderPayDelView();
                        List<OrderProducts> orderProductsList = new List<OrderProducts>();
                        // The order and its product lines are read inside the transaction using a
                        // parameter rather than text joined into the SQL.
                        orderpaydelviewbll.Find(transactionManager, ordermodel, "orderID=@orderID", new SqlParameter("@orderID", orderIdstr));
                        orderproductbll.Find(transactionManager, orderProductsList, "orderID=@orderID", new SqlParameter("@orderID", orderIdstr));

                        // Text fields are URL-encoded before being handed to addOrder; the amounts
                        // and flags are passed as they are.
                        string memberId = Server.UrlEncode(ordermodel.MemberID);
                        int orderType = 2;
                        string paymentId = Server.UrlEncode(ordermodel.PaymentID);
                        string country = Server.UrlEncode(ordermodel.Country);
                        string state = Server.UrlEncode(ordermodel.State);
                        string city = Server.UrlEncode(ordermodel.City);
                        string stateOrProvince = Server.UrlEncode(ordermodel.City);
                        string address = Server.UrlEncode(ordermodel.Address);
                        string zip = Server.UrlEncode(ordermodel.Zip);

                        // The full name uses the same dot-joined form as the export's receiptor
                        // column.
                        string tempfullname = ordermodel.FirstName;
                        if (!ordermodel.MiddleName.IsNullOrEmpty())
                        {
                            tempfullname = tempfullname + "." + ordermodel.MiddleName;
                        }
                        tempfullname = tempfullname + "." + ordermodel.LastName;
                        string name = Server.UrlEncode(tempfullname);
                        string telephone = Server.UrlEncode(ordermodel.Phone);
                        string mail = Server.UrlEncode(ordermodel.EMail);
                        string invoice = "";
                        string additional1 = "";
                        string additional2 = "";
                        string deliveryType = Server.UrlEncode(ordermodel.DeliveryID);
                        decimal addTax = ordermodel.CarriageSum;
                        decimal subtractTax = ordermodel.CouponSum;
                        string remark = Server.UrlEncode(ordermodel.Remark);
                        string magentoIncrementID = "";
                        int isMail = 0;
                        string trackHost = Request.Url.Authority;
                        decimal receiptPayment = 0;

                        //已收金额及收款状态
                        string sqlString = "select sum(receiptAmount) from shop_receiptBill where orderID=@orderID";
                        // Sums every receipt recorded for this order, read inside the same
                        // transaction.
                        receiptPayment = new ReceiptBillBLL().ExecuteScalar(transactionManager, sqlString, new SqlParameter("@orderID", orderIdstr)).ToString().ToDecimal();
                        // Status 3 needs the received sum to equal GrossAmount exactly, 2 means
                        // some but not equal, and 1 means none: with gross 100, receipts of 100
                        // give 3, 40 give 2 and 0 give 1, and 120 also give 2.
                        int receiptStatus = 1;
                        if (receiptPayment == ordermodel.GrossAmount)
                        {
                            receiptStatus = 3;
                        }
                        else if (receiptPayment > 0)
                        {
                            receiptStatus = 2;
                        }
                        bool ISC = false;


                        string getReString = commonFunction.addOrder(orderIdstr, memberId, orderType, paymentId,
                                                                     country,
                                                                     state,
                                                                     city,
                                                                     stateOrProvince, address, zip, name, telephone,
                                                                     mail, invoice,
                                                                     additional1, additional2, deliveryType, addTax,
                                                                     subtractTax,
                                                                     remark, magentoIncrementID, isMail, trackHost,
                                                                     receiptPayment, receiptStatus, ISC,
                                                                     orderProductsList);
                        // Two exact result strings stop the whole loop: strinItIds gets a fixed
                        // message in place of an id list, and break leaves the remaining checked
                        // orders unsent. Any other result string counts as success and commits.
                        if (getReString == "The remote server returned an error: (404) Not Found.")
                        {
                            strinItIds = "\u8FDB\u9500\u5B58\u63A5\u53E3\u5730\u5740\u9519\u8BEF";
                            break;
                        }
                        else if (getReString == "access denied")
                        {
                            strinItIds = "\u60A8\u6CA1\u6709\u6743\u9650\u5BFC\u81F3\u8FDB\u9500\u5B58";
                            break;
                        }
                        else
                        {
                            transactionManager.Commit();
                            sucess++;
                        }



                    }
                    catch (Exception exception)
                    {
                        // Any exception from the reads or from addOrder adds the order id, rolls
                        // this order back and moves on to the next checked row.
                        strinItIds = strinItIds + orderIdstr + ",";
                        transactionManager.Rollback();
                        fail++;
                    }


                }
            }


            // An empty strinItIds means no order failed and the loop was not stopped; otherwise
            // the message reports both counts and appends strinItIds, which holds either failed
            // ids or one of the fixed messages set above.
            if (strinItIds.IsNullOrEmpty())
            {
                writeMessage("\u6210\u529F\u5BFC\u5165\u8FDB\u9500\u5B58" + sucess + "\u6761\u8BB0\u5F55");
            }
            else
            {
                strinItIds = strinItIds.Trim(',');
                writeMessage("\u5BFC\u5165\u8FDB\u9500\u5B58\u5931\u8D25" + fail + "\u6761\u8BB0\u5F55\u3001\u6210\u529F" +
                    sucess + "\u6761\u8BB0\u5F55\uFF0C\u9519\u8BEF\u4FE1\u606F\uFF1A" + strinItIds);
            }

            Response.Redirect(Request.RawUrl);






        }







    }
}
