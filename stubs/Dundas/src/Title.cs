// Part of the Dundas.Charting.WebControl stand-in (see Chart.cs): chart titles and chart areas.
using System.Drawing;

namespace Dundas.Charting.WebControl
{
    public class Title : INamedItem
    {
        public Title()
        {
            Alignment = ContentAlignment.MiddleCenter;
        }

        public string Name { get; set; }
        public string Text { get; set; }
        public Font Font { get; set; }
        public ContentAlignment Alignment { get; set; }
        public string ToolTip { get; set; }
    }

    public class ChartArea : INamedItem
    {
        private readonly Axis axisX = new Axis();
        private readonly ChartArea3DStyle area3DStyle = new ChartArea3DStyle();

        public string Name { get; set; }

        public Axis AxisX
        {
            get { return axisX; }
        }

        public ChartArea3DStyle Area3DStyle
        {
            get { return area3DStyle; }
        }
    }

    public class Axis
    {
        /// <summary>
        /// Distance between axis labels; 0 means automatic.
        /// </summary>
        public double Interval { get; set; }
    }

    public class ChartArea3DStyle
    {
        public bool Enable3D { get; set; }
    }
}
