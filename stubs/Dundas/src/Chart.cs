// Stand-in for the chart control of Dundas.Charting.WebControl (assembly DundasWebChart), which no
// package registry serves. A chart is a renderer: this one keeps the members the three sales report
// pages set (series with their bound points, titles, chart areas, the style enums) and renders the
// bound points as a plain HTML table, one per enabled series, instead of drawing an image.
// In the markup the chart declares its series, titles and chart areas by name:
//   <Series><dcwc:Series Name="Series_Months" /></Series>
//   <Titles><dcwc:Title Name="repTitle" /></Titles>
//   <ChartAreas><dcwc:ChartArea Name="Default" /></ChartAreas>
using System;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Dundas.Charting.WebControl
{
    [ParseChildren(true)]
    [PersistChildren(false)]
    public class Chart : System.Web.UI.WebControls.WebControl
    {
        private readonly SeriesCollection series = new SeriesCollection();
        private readonly TitleCollection titles = new TitleCollection();
        private readonly ChartAreaCollection chartAreas = new ChartAreaCollection();

        public Chart() : base(HtmlTextWriterTag.Div)
        {
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public SeriesCollection Series
        {
            get { return series; }
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public TitleCollection Titles
        {
            get { return titles; }
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ChartAreaCollection ChartAreas
        {
            get { return chartAreas; }
        }

        /// <summary>
        /// Zooming by script; a table has nothing to zoom, so it is only kept.
        /// </summary>
        public bool AJAXZoomEnabled { get; set; }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            foreach (Title title in titles)
            {
                if (!string.IsNullOrEmpty(title.ToolTip))
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Title, title.ToolTip);
                }
                writer.AddStyleAttribute(HtmlTextWriterStyle.TextAlign, TextAlign(title.Alignment));
                if (title.Font != null)
                {
                    writer.AddStyleAttribute(HtmlTextWriterStyle.FontFamily, title.Font.OriginalFontName ?? title.Font.Name);
                    writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, title.Font.SizeInPoints.ToString(CultureInfo.InvariantCulture) + "pt");
                    if (title.Font.Bold)
                    {
                        writer.AddStyleAttribute(HtmlTextWriterStyle.FontWeight, "bold");
                    }
                }
                writer.RenderBeginTag(HtmlTextWriterTag.Div);
                writer.Write(HttpUtility.HtmlEncode(title.Text));
                writer.RenderEndTag();
            }
            foreach (Series s in series)
            {
                if (s.Enabled)
                {
                    RenderSeries(writer, s);
                }
            }
        }

        private static void RenderSeries(HtmlTextWriter writer, Series s)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Id, s.Name);
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "chartSeries");
            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            writer.RenderBeginTag(HtmlTextWriterTag.Caption);
            writer.Write(HttpUtility.HtmlEncode(string.IsNullOrEmpty(s.LegendText) ? s.Name : s.LegendText));
            writer.RenderEndTag();
            foreach (DataPoint p in s.Points)
            {
                string x = p.AxisLabel;
                string y = p.YValues.Length > 0 ? p.YValues[0].ToString(CultureInfo.InvariantCulture) : string.Empty;
                if (!string.IsNullOrEmpty(s.ToolTip))
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Title, Keywords(s.ToolTip, x, y));
                }
                writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                if (!string.IsNullOrEmpty(s.Href))
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Href, Keywords(s.Href, x, y));
                    writer.RenderBeginTag(HtmlTextWriterTag.A);
                    writer.Write(HttpUtility.HtmlEncode(x));
                    writer.RenderEndTag();
                }
                else
                {
                    writer.Write(HttpUtility.HtmlEncode(x));
                }
                writer.RenderEndTag();
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                writer.Write(HttpUtility.HtmlEncode(y));
                writer.RenderEndTag();
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }

        /// <summary>
        /// Replaces the point keywords: #VALX is the X label, #VAL the first Y value.
        /// </summary>
        private static string Keywords(string text, string x, string y)
        {
            return text.Replace("#VALX", x).Replace("#VAL", y);
        }

        private static string TextAlign(System.Drawing.ContentAlignment alignment)
        {
            switch (alignment)
            {
                case System.Drawing.ContentAlignment.TopLeft:
                case System.Drawing.ContentAlignment.MiddleLeft:
                case System.Drawing.ContentAlignment.BottomLeft:
                    return "left";
                case System.Drawing.ContentAlignment.TopRight:
                case System.Drawing.ContentAlignment.MiddleRight:
                case System.Drawing.ContentAlignment.BottomRight:
                    return "right";
                default:
                    return "center";
            }
        }
    }
}
