/*
 * Draws a chart of sales per day over a date range, by default the last seven days up to today.
 * Page_Load calls weekSaleReport, which reads type, statrtime, endtime and chk from the request
 * and passes them to ChartData. ChartData queries the daily totals, fills in every day of the
 * range, binds the result to a main series and a spline overlay, and styles the main series as a
 * column, line or pie chart. The image buttons and the checkbox only rebuild the query string and
 * redirect, so each change is drawn on a fresh GET.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web.UI;
using Shop.BLL;
using Shop.Model;
using Dundas.Charting.WebControl;
using System.Drawing;

namespace Shop.UI.shopAdmin
{
    public class saleReportDays : adminPageBase
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.TextBox tbStarTime;
        protected System.Web.UI.WebControls.TextBox tbEndTime;
        protected System.Web.UI.WebControls.ImageButton imgBtnZhu;
        protected System.Web.UI.WebControls.ImageButton imgBtnZhe;
        protected System.Web.UI.WebControls.ImageButton imgBtnBing;
        protected System.Web.UI.WebControls.CheckBox chkShowLine;
        /// <summary>
        /// ChartData looks up series, titles and the chart area by name, so Series_Months,
        /// Series_MonthsLine, repTitle and Default must exist on this control.
        /// </summary>
        protected Chart ReportMonths;

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            this.adminPowerID = "p7";
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Builds the chart first, then echoes the same start and end values, with the same
                // defaults, into the date boxes.
                weekSaleReport();
                tbStarTime.Text = Request["statrtime"] ?? DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd");
                tbEndTime.Text = Request["endtime"] ?? DateTime.Now.ToString("yyyy-MM-dd");
                // Makes each point of the main series a link to saleSheet.aspx for that point's
                // date.
                ChartDataHref();
            }
            // Rendered readonly on every request, so dates can't be typed in directly.
            tbStarTime.Attributes.Add("readonly", "readonly");
            tbEndTime.Attributes.Add("readonly", "readonly");
        }
    
        /// <summary>
        /// 查询指定日期范围的销售额
        /// </summary>
        private void weekSaleReport()
        {
            // For the line and pie views the overlay checkbox is cleared and hidden; a missing
            // type counts as the column view.
            if (Request["type"] != "1" && Request["type"] != null)//不是柱状图时，隐藏曲线选择框
            {
                chkShowLine.Checked = false;
                chkShowLine.Visible = false;
            }
            if (Request["chk"] != null)
            {
                // The redirects for types 2 and 3 send no chk, so in those views the overlay stays
                // off; bool.Parse expects True or False.
                chkShowLine.Checked = bool.Parse(Request["chk"]);
            }
            if (Request["type"] != "3")
            {
                // The pie view skips this legend text.
                ReportMonths.Series["Series_Months"].LegendText = "销售金额";
            }

           
            string type =Request["type"]??"1";
            string startTime = Request["statrtime"] ?? DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd");
            string endTime = Request["endtime"] ?? DateTime.Now.ToString("yyyy-MM-dd");
            
            // DateTime.Parse throws FormatException on a date it can't read; type.ToInt gives the
            // view number that the switch in ChartData handles.
            ChartData(type.ToInt(), DateTime.Parse(startTime), DateTime.Parse(endTime));//调用统计图表方法,显示销售统计图表

           
        }
        /// <summary>
        /// 统计图表方法
        /// </summary>
        /// <param name="type"></param>
        /// <param name="startWeek"></param>
        /// <param name="endWeek"></param>
        public void ChartData(int type, DateTime startWeek, DateTime endWeek)
        {
            // The range covers whole days, from midnight of the start day to the last second of
            // the end day.
            string start = startWeek.ToString("yyyy-MM-dd 00:00:00");
            string end = endWeek.ToString("yyyy-MM-dd 23:59:59");
            this.ReportMonths.AJAXZoomEnabled = true; //是否支持ajax缩放 
            //设置标题样式
            this.ReportMonths.Titles[0].Font = new Font("宋体", 12, FontStyle.Bold);
            this.ReportMonths.Titles[0].Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.ReportMonths.Titles[0].ToolTip = "Title";

            this.ReportMonths.ChartAreas[0].AxisX.Interval = 1; //为明确显示每个X轴信息
           
              
            TimeSpan ts = endWeek.Subtract(startWeek);//得到两个天数差
            // Both ends count, e.g. seven days back to today gives ts.Days = 7 and num = 8, the
            // number shown in the title. An end before the start makes num zero or less, and no
            // days are added below.
            int num = ts.Days + 1;

            this.ReportMonths.Titles["repTitle"].Text = "最近" + num + "天的销售表(" + startWeek.ToString("yyyy年MM月dd日") + "-" + endWeek.ToString("yyyy年MM月dd日") + ")";
 
            DataTable dt = new DataTable();

            OrderBLL orderBll = new OrderBLL();
            string strSql = string.Empty;
            // Each sold line counts buyPrice times sentQty minus returnQty; CONVERT style 23
            // yields yyyy-mm-dd, the same text as the dictionary keys, so each row lands on its
            // own day.
            strSql = @"SELECT SUM(product.buyPrice * (product.sentQty-returnQty)) AS saleSum,
                     CONVERT(varchar(10), od.orderDate, 23) as orderDate FROM shop_order od INNER JOIN shop_orderProducts product 
                     ON od.orderID = product.orderID where ";
            strSql += "od.orderDate >= '" + start + "' and od.orderDate <= '" + end + "' ";
            strSql += "group by  CONVERT(varchar(10), od.orderDate, 23)";
            dt = orderBll.FillDataTable(strSql);
            //创建日期范围内每一天的集合
            Dictionary<string, string> dicDate = new Dictionary<string, string>();
            for (int i = 0; i < num; i++)
            {
                // Every day starts at 0.0, so days without orders still appear on the axis as zero
                // points.
                dicDate.Add(startWeek.AddDays(i).ToString("yyyy-MM-dd"), "0.0");
            }

            foreach (DataRow drow in dt.Rows)
            {
                // Overwrites the placeholder with that day's total; a date not already present
                // would be added as a new key.
                dicDate[drow["orderDate"].ToString()] = drow["saleSum"].ToString();
            }

            // Both series get the same points; the overlay is restyled further down.
            this.ReportMonths.Series["Series_Months"].Points.DataBindXY(dicDate.Keys, dicDate.Values); //绑定数据
            this.ReportMonths.Series["Series_MonthsLine"].Points.DataBindXY(dicDate.Keys, dicDate.Values); //绑定数据
            this.ReportMonths.ChartAreas["Default"].Area3DStyle.Enable3D = false;

            this.ReportMonths.Series["Series_Months"].MarkerStyle = Dundas.Charting.WebControl.MarkerStyle.None;
            // #VALX and #VAL are chart keywords, replaced by each point's date and value.
            this.ReportMonths.Series["Series_Months"].ToolTip = "#VALX;￥#VAL元";
            //设置文本位置
            this.ReportMonths.Series["Series_Months"].CustomAttributes = "LabelStyle=Top";
            //设置显示文本
            this.ReportMonths.Series["Series_Months"].ShowLabelAsValue = true;
            //将图形设成圆柱样式
            this.ReportMonths.Series["Series_Months"]["DrawingStyle"] = "Cylinder";

            //将曲线数据样式设成圆柱样式
            this.ReportMonths.Series["Series_MonthsLine"]["DrawingStyle"] ="Cylinder";
            this.ReportMonths.Series["Series_MonthsLine"].MarkerStyle = Dundas.Charting.WebControl.MarkerStyle.None;
            // 1 gives columns, 2 a line with white circle markers, 3 a pie; any other type leaves
            // the series type as defined on the control.
            switch (type)
            {
                case 1:
                    this.ReportMonths.Series["Series_Months"].Palette = ChartColorPalette.Excel;
                    //data point column width(柱宽）
                    this.ReportMonths.Series["Series_Months"]["PixelPointWidth"] = "25";
                    this.ReportMonths.Series["Series_Months"].Type = SeriesChartType.Column;
                    break;
                case 2:
                    this.ReportMonths.Series["Series_Months"].MarkerStyle = MarkerStyle.Circle;
                    this.ReportMonths.Series["Series_Months"].MarkerSize = 5;//顶点大小
                    this.ReportMonths.Series["Series_Months"].MarkerBorderColor = Color.Black;
                    this.ReportMonths.Series["Series_Months"].MarkerColor = Color.White;//顶点中间白色
                    this.ReportMonths.Series["Series_Months"].Type = SeriesChartType.Line;//折线表
                    break;
                case 3:
                    this.ReportMonths.Series["Series_Months"].Palette = ChartColorPalette.Excel;
                    this.ReportMonths.Series["Series_Months"].Type = SeriesChartType.Pie;//圆形饼图
                    break;
                default:
                    break;
            }
            // The overlay is a spline in every view but is drawn only when chkShowLine is checked,
            // which weekSaleReport clears for types other than 1.
            this.ReportMonths.Series["Series_MonthsLine"].Type = SeriesChartType.Spline;//曲线
            foreach (DataPoint p in this.ReportMonths.Series["Series_MonthsLine"].Points)
            {
                p.Color = Color.FromArgb(60, 133, 238);
            }
            this.ReportMonths.Series["Series_MonthsLine"].ShowLabelAsValue = false;
            this.ReportMonths.Series["Series_MonthsLine"].Enabled = this.chkShowLine.Checked;
        }
        /// <summary>
        /// 跳转到指定日期的销售报表
        /// </summary>
        public void ChartDataHref()
        {
            // #VALX becomes the clicked point's date, so each column links with timeday set to its
            // own day.
            ReportMonths.Series["Series_Months"].Href = "saleSheet.aspx?type=2&timeday=#VALX";
        }

        protected void chkShowLine_CheckedChanged(object sender, EventArgs e)
        {
            string url = string.Empty;
            // Empty boxes fall back to the same seven-day default used on load.
            string statrtime = tbStarTime.Text.Trim() == "" ? DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd") : tbStarTime.Text.Trim();
            string endtime = tbEndTime.Text.Trim() == "" ? DateTime.Now.ToString("yyyy-MM-dd") : tbEndTime.Text.Trim();

            // Always sends type=1, so toggling the overlay also switches to the column view; chk
            // carries Checked as True or False.
            url = "saleReportDays.aspx?type=1&statrtime=" + statrtime + "&endtime=" + endtime + "&chk=" + chkShowLine.Checked;
            Response.Redirect(url);
        }
        //转化 柱状图
        protected void imgBtnZhu_Click(object sender, ImageClickEventArgs e)
        {
            string url = string.Empty;
            string statrtime = tbStarTime.Text.Trim() == "" ? DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd") : tbStarTime.Text.Trim();
            string endtime = tbEndTime.Text.Trim() == "" ? DateTime.Now.ToString("yyyy-MM-dd") : tbEndTime.Text.Trim();

            // Redirects with type=1 and the current range; chk is not carried over.
            url = "saleReportDays.aspx?type=1&statrtime=" + statrtime + "&endtime=" + endtime;
            Response.Redirect(url);
        }
        //转化 折线图
        protected void imgBtnZhe_Click(object sender, ImageClickEventArgs e)
        {
            string url = string.Empty;
            string statrtime = tbStarTime.Text.Trim() == "" ? DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd") : tbStarTime.Text.Trim();
            string endtime = tbEndTime.Text.Trim() == "" ? DateTime.Now.ToString("yyyy-MM-dd") : tbEndTime.Text.Trim();

            // type=2 hides and clears the overlay checkbox on the next load.
            url = "saleReportDays.aspx?type=2&statrtime=" + statrtime + "&endtime=" + endtime;
            Response.Redirect(url);
        }
        //转化 圆形饼图
        protected void imgBtnBing_Click(object sender, ImageClickEventArgs e)
        {
            string url = string.Empty;
            string statrtime = tbStarTime.Text.Trim() == "" ? DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd") : tbStarTime.Text.Trim();
            string endtime = tbEndTime.Text.Trim() == "" ? DateTime.Now.ToString("yyyy-MM-dd") : tbEndTime.Text.Trim();

            // type=3 gives the pie view, which also drops the legend text and the overlay.
            url = "saleReportDays.aspx?type=3&statrtime=" + statrtime + "&endtime=" + endtime;
            Response.Redirect(url);
        }
    }
}
