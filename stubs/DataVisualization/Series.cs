// Stand-in for the .NET Framework's Chart control (System.Windows.Forms.DataVisualization.Charting):
// Mono's copy is an unimplemented shell, so this assembly takes its place and draws with ZedGraph.
// A series and its points. The points are kept in a ZedGraph PointPairList that the drawn LineItem
// shares, so adding points copies nothing.

using System.Drawing;
using ZedGraph;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Series : ChartNamedElement
    {
        private string chartArea = "";
        private string legend = "";
        private SeriesChartType chartType = SeriesChartType.Line;
        private ChartValueType xValueType = ChartValueType.Auto;
        private AxisType yAxisType = AxisType.Primary;
        private int borderWidth = 1;
        private Color color = Color.Empty;

        public Series()
        {
            this.Points = new DataPointCollection(this);
        }

        public Series(string name) : this()
        {
            this.Name = name;
        }

        /// <summary> Name of the chart area the series is drawn in; a series whose name matches no chart area (as "") is not drawn. </summary>
        public string ChartArea { get { return this.chartArea; } set { this.chartArea = value ?? ""; this.Changed(); } }

        /// <summary> Name of the legend that lists the series; "" lists it in the chart's first legend. </summary>
        public string Legend { get { return this.legend; } set { this.legend = value ?? ""; this.Changed(); } }

        public SeriesChartType ChartType { get { return this.chartType; } set { this.chartType = value; this.Changed(); } }

        /// <summary> DateTime makes the X axis a date axis (values are OLE automation dates). </summary>
        public ChartValueType XValueType { get { return this.xValueType; } set { this.xValueType = value; this.Changed(); } }

        public AxisType YAxisType { get { return this.yAxisType; } set { this.yAxisType = value; this.Changed(); } }

        /// <summary> Line width in pixels. </summary>
        public int BorderWidth { get { return this.borderWidth; } set { this.borderWidth = value; this.Changed(); } }

        /// <summary> Line colour; Empty until set or filled in by Chart.ApplyPaletteColors. </summary>
        public Color Color { get { return this.color; } set { this.color = value; this.Changed(); } }

        public DataPointCollection Points { get; private set; }
    }

    public class DataPointCollection
    {
        private readonly Series series;

        internal DataPointCollection(Series series)
        {
            this.series = series;
            this.List = new PointPairList();
        }

        internal PointPairList List { get; private set; }

        /// <summary>
        /// Adds a point. A DateTime X is stored as an OLE automation date and makes the series'
        /// X values DateTime if they were Auto; other values are converted to double.
        /// Returns the index of the new point.
        /// </summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            double x;
            if (xValue is DateTime)
            {
                x = ((DateTime)xValue).ToOADate();
                if (this.series.XValueType == ChartValueType.Auto)
                {
                    this.series.XValueType = ChartValueType.DateTime;
                }
            }
            else
            {
                x = Convert.ToDouble(xValue);
            }
            double y = (yValue != null && 0 < yValue.Length) ? Convert.ToDouble(yValue[0]) : double.NaN;
            this.List.Add(x, y);
            this.series.Changed();
            return this.List.Count - 1;
        }

        public void Clear()
        {
            this.List.Clear();
            this.series.Changed();
        }
    }
}
