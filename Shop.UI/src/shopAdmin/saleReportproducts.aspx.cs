/*
 * Draws a chart of products ranked by sales amount over a date range, with an optional spline
 * overlay, and links each column to a per-product sheet. All view state travels in the query
 * string: type picks column, line or pie; statrtime and endtime give the range; top sets the row
 * limit; and chk controls the overlay. Every control event builds a new URL and redirects, so the
 * chart is only built on a GET. On that GET, Page_Load fills the controls, weekSaleReport reads
 * the query and calls ChartData, and ChartDataHref sets the link from the date boxes.
 */
namespace Shop.UI.shopAdmin
{
    using Shop.BLL;
    using Common.Utility;
    using Dundas.Charting.WebControl;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public partial class saleReportProducts : adminPageBase
    {

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            this.adminPowerID = "p7";
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The query key is spelled statrtime here and in every redirect below. The default
                // range runs from seven days ago to today.
                this.tbStarTime.Text = Request["statrtime"] ?? DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd");
                this.tbEndTime.Text = Request["endtime"] ?? DateTime.Now.ToString("yyyy-MM-dd");
                ddlDisplayCount.Items.Add(new ListItem("前10名", "10"));
                ddlDisplayCount.Items.Add(new ListItem("前15名", "15"));
                ddlDisplayCount.Items.Add(new ListItem("前20名", "20"));
                ddlDisplayCount.Items.Add(new ListItem("前25名", "25"));
                ddlDisplayCount.Items.Add(new ListItem("前30名", "30"));
                // Items are added before selecting, and the selection is made before
                // weekSaleReport because ChartData reads SelectedValue for its TOP clause. The top
                // value must be one of the five values added above.
                ddlDisplayCount.SelectedValue = Request["top"] ?? "10";
                this.weekSaleReport();
                ChartDataHref();
            }

            // Added on every request, so the date boxes stay read-only in the browser after
            // postbacks too.
            tbStarTime.Attributes.Add("readonly", "readonly");
            tbEndTime.Attributes.Add("readonly", "readonly");
        }

        private void weekSaleReport()
        {
            // The overlay checkbox is hidden and cleared for any type other than 1; an absent type
            // counts as 1.
            if ((Request["type"] != "1") && (Request["type"] != null))
            {
                this.chkShowLine.Checked = false;
                this.chkShowLine.Visible = false;
            }
            if (Request["chk"] != null)
            {
                // Redirects write Checked as True or False, which bool.Parse accepts.
                this.chkShowLine.Checked = bool.Parse(Request["chk"]);
            }
            if (Request["type"] != "3")
            {
                this.ReportMonths.Series["Series_Months"].LegendText = "销售商品";
            }
            string type = Request["type"] ?? "1";
            // The range is taken from the query, not from the text boxes, with the same defaults
            // as Page_Load.
            string starTime = Request["statrtime"] ?? DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd");
            string endTime = Request["endtime"] ?? DateTime.Now.ToString("yyyy-MM-dd");

            ChartData(type.ToInt(), DateTime.Parse(starTime), DateTime.Parse(endTime));
        }
        public void ChartData(int type, DateTime startWeek, DateTime endWeek)
        {
            string stime = startWeek.ToString("yyyy-MM-dd 00:00:00");
            // The end bound is 23:59:59 of the last day, so orders placed during that day are
            // included.
            string etime = endWeek.ToString("yyyy-MM-dd 23:59:59");

            this.ReportMonths.Titles[0].Font = new Font("宋体", 12, FontStyle.Bold);
            this.ReportMonths.Titles[0].Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.ReportMonths.Titles[0].ToolTip = "Title";
            this.ReportMonths.ChartAreas[0].AxisX.Interval = 1;
            TimeSpan ts = endWeek.Subtract(startWeek);
            // The day count is inclusive: the default range, whose ends are seven days apart,
            // gives 8 in the title.
            int ts2 = ts.Days + 1;
            ReportMonths.Titles["repTitle"].Text = "最近" + ts2 + "天的销售商品表(" + startWeek.ToString("yyyy年MM月dd日") + "-" + endWeek.ToString("yyyy年MM月dd日") + ")";

            DataTable dt = new DataTable();
            OrderBLL orderBLL = new OrderBLL();
            string sql = string.Empty;
            // An empty selection drops the TOP clause and lists every product.
            if (ddlDisplayCount.SelectedValue != "")
            {
                sql = "SELECT top " + ddlDisplayCount.SelectedValue;
            }
            else
            {
                sql = "SELECT ";
            }
            // Each order line contributes buyPrice times shipped minus returned quantity; a price
            // of 10 with 3 sent and 1 returned adds 20. Sorting descending makes TOP keep the
            // highest sellers.
            sql += " SUM(product.buyPrice * (product.sentQty-returnQty)) AS saleSum,\r\n                     productID FROM shop_order od INNER JOIN shop_orderProducts product \r\n                     ON od.orderID = product.orderID where ";
            sql += "od.orderDate >= '" + stime + "' and od.orderDate <= '" + etime + "' ";
            sql += "group by  productID order by SaleSum desc";
            dt = orderBLL.FillDataTable(sql);
            Dictionary<string, string> data = new Dictionary<string, string>();
            foreach (DataRow dr in dt.Rows)
            {
                // GROUP BY productID makes every key unique, so Add never meets a duplicate.
                data.Add(dr["productID"].ToString(), dr["saleSum"].ToString());
            }
            // Both series get the same points; the second is drawn as a spline overlay.
            this.ReportMonths.Series["Series_Months"].Points.DataBindXY(data.Keys, data.Values);
            this.ReportMonths.Series["Series_MonthsLine"].Points.DataBindXY(data.Keys, data.Values);
            ReportMonths.ChartAreas["Default"].Area3DStyle.Enable3D = false;
            ReportMonths.Series["Series_Months"].MarkerStyle = MarkerStyle.None;
            // #VALX and #VAL are chart keywords replaced by each point's X value (the product ID)
            // and its Y value.
            ReportMonths.Series["Series_Months"].ToolTip = "#VALX;￥#VAL元";
            ReportMonths.Series["Series_Months"].CustomAttributes = "LabelStyle=Top";
            ReportMonths.Series["Series_Months"].ShowLabelAsValue = true;
            ReportMonths.Series["Series_Months"]["DrawingStyle"] = "Cylinder";
            ReportMonths.Series["Series_MonthsLine"]["DrawingStyle"] = "Cylinder";
            ReportMonths.Series["Series_MonthsLine"].MarkerStyle = MarkerStyle.None;

            // Type 1 is a column chart, 2 a line with circle markers, and 3 a pie. Any other
            // number leaves the series type as it was.
            switch (type)
            {
                case 1:
                    this.ReportMonths.Series["Series_Months"].Palette = ChartColorPalette.Pastel;
                    this.ReportMonths.Series["Series_Months"]["PixelPointWidth"] = "25";
                    this.ReportMonths.Series["Series_Months"].Type = SeriesChartType.Column;
                    break;

                case 2:
                    ReportMonths.Series["Series_Months"].MarkerStyle = MarkerStyle.Circle;
                    ReportMonths.Series["Series_Months"].MarkerSize = 5;
                    ReportMonths.Series["Series_Months"].MarkerBorderColor = Color.Black;
                    ReportMonths.Series["Series_Months"].MarkerColor = Color.White;
                    this.ReportMonths.Series["Series_Months"].Type = SeriesChartType.Line;
                    break;

                case 3:
                    this.ReportMonths.Series["Series_Months"].Palette = ChartColorPalette.Pastel;
                    this.ReportMonths.Series["Series_Months"].Type = SeriesChartType.Pie;
                    break;
            }
            this.ReportMonths.Series["Series_MonthsLine"].Type = SeriesChartType.Spline;
            // Points exist only after the binding above, so this recolouring must stay after
            // DataBindXY.
            foreach (DataPoint point in ReportMonths.Series["Series_MonthsLine"].Points)
            {
                point.Color = Color.FromArgb(60, 133, 238);
            }
            this.ReportMonths.Series["Series_MonthsLine"].ShowLabelAsValue = false;
            // The overlay is shown only when the checkbox is checked.
            this.ReportMonths.Series["Series_MonthsLine"].Enabled = this.chkShowLine.Checked;
        }
        /// <summary>
        /// Each column links to saleSheet.aspx with type=4, its product ID via #VALX, and the range
        /// from the date boxes. The boxes must already hold values, so Page_Load calls this after
        /// filling them.
        /// </summary>
        public void ChartDataHref()
        {
            string starTime = this.tbStarTime.Text.Trim() == "" ? DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd") : this.tbStarTime.Text.Trim();
            string endTime = this.tbEndTime.Text.Trim() == "" ? DateTime.Now.ToString("yyyy-MM-dd") : this.tbEndTime.Text.Trim();
            this.ReportMonths.Series["Series_Months"].Href = "saleSheet.aspx?type=4&pid=#VALX&stime=" + starTime + "&endtime=" + endTime;
        }



        /// <summary>
        /// 显示数据
        /// </summary>
        protected void chkShowLine_CheckedChanged(object sender, EventArgs e)
        {
            string url = string.Empty;
            string starTime = this.tbStarTime.Text.Trim() == "" ? DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd") : this.tbStarTime.Text.Trim();
            string endTime = this.tbEndTime.Text.Trim() == "" ? DateTime.Now.ToString("yyyy-MM-dd") : this.tbEndTime.Text.Trim();
            string top = ddlDisplayCount.SelectedValue;
            // Keeps the column chart and carries the new checkbox state as chk.
            url = "saleReportProducts.aspx?type=1&statrtime=" + starTime + "&endtime=" + endTime + "&chk=" + this.chkShowLine.Checked + "&top=" + top;
            Response.Redirect(url);
        }

        /// <summary>
        /// 显示数据
        /// </summary>
        protected void imgBtnZhu_Click(object sender, ImageClickEventArgs e)
        {
            string url = string.Empty;
            string starTime = this.tbStarTime.Text.Trim() == "" ? DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd") : this.tbStarTime.Text.Trim();
            string endTime = this.tbEndTime.Text.Trim() == "" ? DateTime.Now.ToString("yyyy-MM-dd") : this.tbEndTime.Text.Trim();
            string top = ddlDisplayCount.SelectedValue;
            // Switches to the column chart; chk is left out, so weekSaleReport does not set the
            // checkbox from the query.
            url = "saleReportProducts.aspx?type=1&statrtime=" + starTime + "&endtime=" + endTime + "&top=" + top;
            Response.Redirect(url);
        }
        /// <summary>
        /// 显示数据
        /// </summary>
        protected void imgBtnZhe_Click(object sender, ImageClickEventArgs e)
        {
            string url = string.Empty;
            string starTime = this.tbStarTime.Text.Trim() == "" ? DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd") : this.tbStarTime.Text.Trim();
            string endTime = this.tbEndTime.Text.Trim() == "" ? DateTime.Now.ToString("yyyy-MM-dd") : this.tbEndTime.Text.Trim();
            string top = ddlDisplayCount.SelectedValue;
            // Type 2 selects the line chart, and any type other than 1 also hides the overlay
            // checkbox.
            url = "saleReportProducts.aspx?type=2&statrtime=" + starTime + "&endtime=" + endTime + "&top=" + top;
            Response.Redirect(url);
        }
        /// <summary>
        /// 显示数据
        /// </summary>
        protected void imgBtnBing_Click(object sender, ImageClickEventArgs e)
        {
            string url = string.Empty;
            string starTime = this.tbStarTime.Text.Trim() == "" ? DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd") : this.tbStarTime.Text.Trim();
            string endTime = this.tbEndTime.Text.Trim() == "" ? DateTime.Now.ToString("yyyy-MM-dd") : this.tbEndTime.Text.Trim();
            string top = ddlDisplayCount.SelectedValue;
            // Type 3 selects the pie chart, for which the legend text is not replaced in
            // weekSaleReport.
            url = "saleReportProducts.aspx?type=3&statrtime=" + starTime + "&endtime=" + endTime + "&top=" + top;
            Response.Redirect(url);
        }
        protected void ddlDisplayCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            string url = string.Empty;
            string starTime = this.tbStarTime.Text.Trim() == "" ? DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd") : this.tbStarTime.Text.Trim();
            string endTime = this.tbEndTime.Text.Trim() == "" ? DateTime.Now.ToString("yyyy-MM-dd") : this.tbEndTime.Text.Trim();
            string top = ddlDisplayCount.SelectedValue;
            // Keeps the current chart type from the query and changes only the row limit.
            url = "saleReportProducts.aspx?type=" + Request["type"] + "&statrtime=" + starTime + "&endtime=" + endTime + "&top=" + top;
            Response.Redirect(url);
        }

    }
}
