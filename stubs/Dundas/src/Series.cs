// Part of the Dundas.Charting.WebControl stand-in (see Chart.cs): a named series of data points
// and the style settings the report pages give it.
using System.Collections.Generic;
using System.Drawing;

namespace Dundas.Charting.WebControl
{
    public class Series : INamedItem
    {
        private readonly DataPointCollection points = new DataPointCollection();
        private readonly Dictionary<string, string> attributes = new Dictionary<string, string>();

        public Series()
        {
            Enabled = true;
            Type = SeriesChartType.Column;
        }

        public string Name { get; set; }

        public DataPointCollection Points
        {
            get { return points; }
        }

        /// <summary>
        /// Custom attribute by name, e.g. "DrawingStyle" or "PixelPointWidth".
        /// </summary>
        public string this[string name]
        {
            get { string value; return attributes.TryGetValue(name, out value) ? value : null; }
            set { attributes[name] = value; }
        }

        public string LegendText { get; set; }
        public SeriesChartType Type { get; set; }
        public ChartColorPalette Palette { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
        public int MarkerSize { get; set; }
        public Color MarkerColor { get; set; }
        public Color MarkerBorderColor { get; set; }
        public bool ShowLabelAsValue { get; set; }
        public string CustomAttributes { get; set; }
        public bool Enabled { get; set; }

        /// <summary>
        /// Tooltip of each point; #VALX and #VAL are replaced by the point's values.
        /// </summary>
        public string ToolTip { get; set; }

        /// <summary>
        /// Link of each point; #VALX and #VAL are replaced by the point's values.
        /// </summary>
        public string Href { get; set; }
    }

    public class DataPoint
    {
        internal DataPoint(string axisLabel, double[] yValues)
        {
            AxisLabel = axisLabel;
            YValues = yValues;
        }

        internal string AxisLabel { get; private set; }
        internal double[] YValues { get; private set; }

        public Color Color { get; set; }
    }

    public enum SeriesChartType
    {
        Column,
        Line,
        Pie,
        Spline
    }

    public enum ChartColorPalette
    {
        Pastel,
        Excel,
        SemiTransparent
    }

    public enum MarkerStyle
    {
        None,
        Circle
    }
}
