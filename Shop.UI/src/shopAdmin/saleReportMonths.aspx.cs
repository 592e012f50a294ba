/*
 * Draws a chart of one year's sales per month for the admin area. On first load, weekSaleReport
 * fills the year list from the distinct order years and reads year, type and chk from the query
 * string. It then calls ChartData, which sums (sentQty - returnQty) × buyPrice per month and binds
 * twelve points to a main series and an overlay line series. ChartDataHref then links every
 * main-series point to a detail page. Each button, checkbox and dropdown handler only redirects
 * back here with new query values, so all drawing happens on the non-postback path.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Shop.BLL;
using System.Collections.Generic;

namespace Shop.UI.shopAdmin
{
    /// <summary>
    /// 销售报表
    /// </summary>
    public class saleReportMonths : adminPageBase
    {
        protected HtmlForm form1;
        protected DropDownList ddlYear;
        protected ImageButton imgBtnZhu;
        protected ImageButton imgBtnZhe;
        protected ImageButton imgBtnBing;
        protected CheckBox chkShowLine;
        protected Dundas.Charting.WebControl.Chart ReportMonths;

        /// <summary>
        /// Charting runs only on the first request; postbacks come from the handlers below, which
        /// each redirect, so the next request is again a non-postback load.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                weekSaleReport();
                ChartDataHref();
            }
        }

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            // Assigned after base.OnPreInit has run, so the base pre-init step executes before
            // this value is set.
            adminPowerID = "p7";
        }

        /// <summary>
        /// 统计报表
        /// </summary>
        private void weekSaleReport()
        {
            OrderBLL oMgr = new OrderBLL();
            DataTable dt = new DataTable();
            string sqlTxt = "select distinct year(orderDate) as orderYear " +
                                "from shop_order " +
                                "order by year(orderDate)";
            dt = oMgr.FillDataTable(sqlTxt);

            // A missing year falls back to the current calendar year; the value is used as text
            // for the dropdown and title, and parsed only inside ChartData.
            string currYear = Request["year"];
            if (currYear == null)
            {
                currYear = System.DateTime.Now.Year.ToString();
            }
            string yearStr = currYear;
            // With no orders at all, the list holds just this one year, so the SelectedValue
            // assignment further down finds it.
            if (dt.Rows.Count == 0)
            {
                //无记录添加当前年份 
                ddlYear.Items.Add(yearStr);
            }
            else
            {
                ddlYear.DataSource = dt;
                ddlYear.DataTextField = "orderYear";
                ddlYear.DataValueField = "orderYear";
                ddlYear.DataBind();
                //设置年份默认为当前年份 
                ddlYear.SelectedValue = yearStr;
            }

            // Types 2 and 3 uncheck and hide the overlay checkbox, and ChartData then disables the
            // overlay series, because chkShowLine.Checked feeds Series_MonthsLine.Enabled.
            if (Request["type"] != "1" && Request["type"] != null)
            {
                chkShowLine.Checked = false;
                chkShowLine.Visible = false;
            }

            if (Request["chk"] != null)
            {
                // Reads back the "True"/"False" text that chkShowLine_CheckedChanged puts in the
                // URL; any other text makes bool.Parse throw a FormatException.
                chkShowLine.Checked = bool.Parse(Request["chk"]);
            }

            if (Request["type"] != "3")
            {
                ReportMonths.Series["Series_Months"].LegendText = "销售金额";
            }
            //设置年份默认为当前年份 
            ddlYear.SelectedValue = yearStr;
            //绑定已统计的年份记录 
            string type = Request["type"] ?? "1";
            // Type defaults to 1 (column) when the query has none.
            ChartData(yearStr, type.ToInt());
        }
        /// <summary>
        /// 销售报表度量
        /// </summary>
        /// <param name="strYear">报表年份</param>
        /// <param name="type">统计图样式:1柱状;2折线;3饼状</param>
        public void ChartData(string strYear, int type)
        {
            ReportMonths.AJAXZoomEnabled = true;
            //图标title样式和对齐方式 
            ReportMonths.Titles[0].Font = new System.Drawing.Font("Times New Roman", 12, System.Drawing.FontStyle.Bold);
            ReportMonths.Titles[0].Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            ReportMonths.Titles[0].ToolTip = "Title";
            ReportMonths.ChartAreas[0].AxisX.Interval = 1;
            //设置图表标题 
            ReportMonths.Titles["repTitle"].Text = ddlYear.SelectedValue + "的销售报表";
            //从数据库读取已统计的记录年份报表资料记录集 
            DataTable dt = new DataTable();
            OrderBLL oMgr = new OrderBLL();
            string sqlTxt = string.Empty;

            int year;
            // A year that does not parse leaves year at 0, so the query below matches no orders
            // and all twelve months plot as zero.
            int.TryParse(strYear, out year);

            // Groups by month number (1 to 12), aliased as orderDate. The sum is net of returns,
            // e.g. buyPrice 10 with sentQty 5 and returnQty 1 adds 40.
            sqlTxt = @"SELECT SUM(product.buyPrice * (product.sentQty-returnQty)) AS saleSum,
                     month(orderDate) as orderDate FROM shop_order od INNER JOIN shop_orderProducts product 
                     ON od.orderID = product.orderID ";
            sqlTxt += "where Year(orderDate)='" + year + "'";
            sqlTxt += "group by  month(orderDate)";
            dt = oMgr.FillDataTable(sqlTxt);
            //构造1到12月横坐标的数据集 
            Dictionary<string, string> dicMonth = new Dictionary<string, string>();
            string[] monthArray = { "1月", "2月", "3月", "4月", "5月", "6月", "7月", "8月", "9月", "10月", "11月", "12月" };
            for (int i = 1; i <= 12; i++)
            {
                // Pre-fills keys "1".."12" with "0.0" so that months without sales still get a
                // zero point rather than a gap.
                dicMonth.Add(i.ToString(), "0.0");
            }
            //循环记录集 
            foreach (DataRow row in dt.Rows)
            {
                // The month number's text matches a pre-filled key, e.g. a row for March with
                // saleSum 1200.50 sets dicMonth["3"] = "1200.50"; keys are only overwritten, never
                // added or removed.
                dicMonth[row["orderDate"].ToString()] = row["saleSum"].ToString();
            }
            // Labels and values are paired by position, so the twelve monthArray labels line up
            // with the twelve dictionary values as filled above in 1..12 order. Both series get
            // the same data.
            ReportMonths.Series["Series_Months"].Points.DataBindXY(monthArray, dicMonth.Values);
            ReportMonths.Series["Series_MonthsLine"].Points.DataBindXY(monthArray, dicMonth.Values);
            //圆柱样式设置 
            ReportMonths.ChartAreas["Default"].Area3DStyle.Enable3D = false;
            ReportMonths.Series["Series_Months"].MarkerStyle = Dundas.Charting.WebControl.MarkerStyle.None;
            // #VALX and #VAL are chart keywords, replaced per point by its X label and its value.
            ReportMonths.Series["Series_Months"].ToolTip = "#VALX;￥#VAL元";
            ReportMonths.Series["Series_Months"].CustomAttributes = "LabelStyle=Top";
            ReportMonths.Series["Series_Months"].ShowLabelAsValue = true;
            ReportMonths.Series["Series_Months"]["DrawingStyle"] = "Cylinder";
            ReportMonths.Series["Series_MonthsLine"]["DrawingStyle"] = "Cylinder";
            ReportMonths.Series["Series_MonthsLine"].MarkerStyle = Dundas.Charting.WebControl.MarkerStyle.None;
            // Only the main series changes shape here; a type other than 1, 2 or 3 leaves its
            // chart type as already configured on the control.
            switch (type)
            {
                case 1://柱状突显
                    ReportMonths.Series["Series_Months"].Palette = Dundas.Charting.WebControl.ChartColorPalette.SemiTransparent;
                    ReportMonths.Series["Series_Months"]["PixelPointWidth"] = "25";
                    ReportMonths.Series["Series_Months"].Type = Dundas.Charting.WebControl.SeriesChartType.Column;
                    break;
                case 2://折线突显
                    ReportMonths.Series["Series_Months"].MarkerStyle = Dundas.Charting.WebControl.MarkerStyle.Circle;
                    ReportMonths.Series["Series_Months"].MarkerSize = 5;
                    ReportMonths.Series["Series_Months"].MarkerBorderColor = System.Drawing.Color.Black;
                    ReportMonths.Series["Series_Months"].MarkerColor = System.Drawing.Color.White;
                    ReportMonths.Series["Series_Months"].Type = Dundas.Charting.WebControl.SeriesChartType.Line;
                    break;
                case 3://饼状
                    ReportMonths.Series["Series_Months"].Palette = Dundas.Charting.WebControl.ChartColorPalette.SemiTransparent;
                    ReportMonths.Series["Series_Months"].Type = Dundas.Charting.WebControl.SeriesChartType.Pie;
                    break;
            }
            // The overlay is always a spline, whatever the main series shows.
            ReportMonths.Series["Series_MonthsLine"].Type = Dundas.Charting.WebControl.SeriesChartType.Spline;
            //折线暗显 
            foreach (Dundas.Charting.WebControl.DataPoint point in ReportMonths.Series["Series_MonthsLine"].Points)
            {
                point.Color = System.Drawing.Color.FromArgb(60, 133, 238);
            }
            ReportMonths.Series["Series_MonthsLine"].ShowLabelAsValue = false;
            // The overlay shows only when the checkbox is ticked, and the checkbox is forced off
            // for types 2 and 3.
            ReportMonths.Series["Series_MonthsLine"].Enabled = chkShowLine.Checked;
        }
        /// <summary>
        /// 载入类型统计Href元素
        /// </summary>
        public void ChartDataHref()
        {
            // #VALX becomes each point's X label (e.g. "3月"), so clicking a point opens the detail
            // sheet for that month of the selected year.
            ReportMonths.Series["Series_Months"].Href = "saleSheet.aspx?type=1&year=" + ddlYear.SelectedValue + "&month=#VALX";
        }

        /// <summary>
        /// 是否显示折线
        /// </summary>
        protected void chkShowLine_CheckedChanged(object sender, EventArgs e)
        {
            string url = string.Empty;
            // Always switches back to column view (type=1). Checked becomes "True" or "False" in
            // the URL, which bool.Parse in weekSaleReport reads back.
            url = "saleReportMonths.aspx?type=1&year=" + ddlYear.SelectedValue.Trim() + "&chk=" + chkShowLine.Checked;
            Response.Redirect(url);
        }

        /// <summary>
        /// 柱状图
        /// </summary>
        protected void imgBtnZhu_Click(object sender, ImageClickEventArgs e)
        {
            string url = string.Empty;
            // type=1 means column view; the selected year is carried over.
            url = "saleReportMonths.aspx?type=1&year=" + ddlYear.SelectedValue.Trim();
            Response.Redirect(url);
        }
        /// <summary>
        /// 折线图
        /// </summary>
        protected void imgBtnZhe_Click(object sender, ImageClickEventArgs e)
        {
            string url = string.Empty;
            // type=2 means line view, which also hides the overlay checkbox on reload.
            url = "saleReportMonths.aspx?type=2&year=" + ddlYear.SelectedValue.Trim();
            Response.Redirect(url);
        }
        /// <summary>
        /// 饼状图
        /// </summary>
        protected void imgBtnBing_Click(object sender, ImageClickEventArgs e)
        {
            string url = string.Empty;
            // type=3 means pie view, and the legend keeps the text set on the control because
            // weekSaleReport skips the legend change.
            url = "saleReportMonths.aspx?type=3&year=" + ddlYear.SelectedValue.Trim();
            Response.Redirect(url);
        }

        /// <summary>
        /// 更改年份
        /// </summary>
        protected void ddlYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            string url = string.Empty;
            // Keeps the current chart type while changing the year; chk is dropped, so the overlay
            // state resets to its markup default.
            string type = Request.QueryString["type"] ?? "1";
            url = "saleReportMonths.aspx?type=" + type;
            url += "&year=" + ddlYear.SelectedValue.Trim();
            Response.Redirect(url);
        }
    }
}
