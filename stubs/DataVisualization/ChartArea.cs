// Stand-in for the .NET Framework's Chart control (System.Windows.Forms.DataVisualization.Charting):
// Mono's copy is an unimplemented shell, so this assembly takes its place and draws with ZedGraph.
// The chart area with its axes, grids, tick marks, labels and user cursors. Chart.Apply copies these
// settings into the ZedGraph GraphPane; only the first chart area of a chart is drawn.

using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class ChartArea : ChartNamedElement
    {
        private Color backColor = Color.Empty;

        public ChartArea()
        {
            this.AxisX = new Axis(this, Axis.Kind.X);
            this.AxisY = new Axis(this, Axis.Kind.Y);
            this.AxisY2 = new Axis(this, Axis.Kind.Y2);
            this.CursorX = new Cursor(this.Changed, Axis.Kind.X);
            this.CursorY = new Cursor(this.Changed, Axis.Kind.Y);
        }

        /// <summary> Fill of the plot rectangle; Empty leaves the chart background showing. </summary>
        public Color BackColor { get { return this.backColor; } set { this.backColor = value; this.Changed(); } }

        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }
        public Axis AxisY2 { get; private set; }
        public Cursor CursorX { get; private set; }
        public Cursor CursorY { get; private set; }

        /// <summary> Rescales the axes now from the limits and intervals set so far. </summary>
        public void RecalculateAxesScale()
        {
            if (this.Chart != null)
            {
                this.Chart.Apply();
            }
        }
    }

    public class Axis
    {
        internal enum Kind { X, Y, Y2 }

        private readonly ChartArea area;
        private AxisEnabled enabled = AxisEnabled.Auto;
        private Color lineColor = Color.Black;
        private double minimum = double.NaN;
        private double maximum = double.NaN;
        private IntervalAutoMode intervalAutoMode = IntervalAutoMode.VariableCount;

        internal Axis(ChartArea area, Kind kind)
        {
            this.area = area;
            this.AxisKind = kind;
            this.LabelStyle = new LabelStyle(area.Changed);
            this.MajorGrid = new Grid(area.Changed);
            this.MajorTickMark = new TickMark(area.Changed);
        }

        internal Kind AxisKind { get; private set; }

        public AxisEnabled Enabled { get { return this.enabled; } set { this.enabled = value; this.area.Changed(); } }

        /// <summary> Colour of the axis line and its tick marks. </summary>
        public Color LineColor { get { return this.lineColor; } set { this.lineColor = value; this.area.Changed(); } }

        /// <summary> Lower limit of the scale; NaN scales it from the data. </summary>
        public double Minimum { get { return this.minimum; } set { this.minimum = value; this.area.Changed(); } }

        /// <summary> Upper limit of the scale; NaN scales it from the data. </summary>
        public double Maximum { get { return this.maximum; } set { this.maximum = value; this.area.Changed(); } }

        public IntervalAutoMode IntervalAutoMode { get { return this.intervalAutoMode; } set { this.intervalAutoMode = value; this.area.Changed(); } }

        public LabelStyle LabelStyle { get; private set; }
        public Grid MajorGrid { get; private set; }
        public TickMark MajorTickMark { get; private set; }

        /// <summary> The axis value at a pixel position of the chart control, as last drawn. </summary>
        public double PixelPositionToValue(double position)
        {
            if (this.area.Chart == null)
            {
                return double.NaN;
            }
            return this.area.Chart.PixelPositionToValue(this.AxisKind, position);
        }

        /// <summary> The step between labels, tick marks and grid lines (ZedGraph uses one step for all three); NaN is automatic. </summary>
        internal double Step
        {
            get
            {
                if (!double.IsNaN(this.LabelStyle.Interval) && this.LabelStyle.Interval > 0) { return this.LabelStyle.Interval; }
                if (!double.IsNaN(this.MajorTickMark.Interval) && this.MajorTickMark.Interval > 0) { return this.MajorTickMark.Interval; }
                if (!double.IsNaN(this.MajorGrid.Interval) && this.MajorGrid.Interval > 0) { return this.MajorGrid.Interval; }
                return double.NaN;
            }
        }
    }

    public class LabelStyle
    {
        private readonly Action changed;
        private string format = "";
        private double interval = double.NaN;

        internal LabelStyle(Action changed) { this.changed = changed; }

        /// <summary> .NET format string of the labels ("HH:mm:ss" for dates, "0.0" for numbers); empty is automatic. </summary>
        public string Format { get { return this.format; } set { this.format = value ?? ""; this.changed(); } }

        public double Interval { get { return this.interval; } set { this.interval = value; this.changed(); } }
    }

    public class Grid
    {
        private readonly Action changed;
        private bool enabled = true;
        private Color lineColor = Color.Black;
        private ChartDashStyle lineDashStyle = ChartDashStyle.Solid;
        private double interval = double.NaN;

        internal Grid(Action changed) { this.changed = changed; }

        public bool Enabled { get { return this.enabled; } set { this.enabled = value; this.changed(); } }
        public Color LineColor { get { return this.lineColor; } set { this.lineColor = value; this.changed(); } }
        public ChartDashStyle LineDashStyle { get { return this.lineDashStyle; } set { this.lineDashStyle = value; this.changed(); } }
        public double Interval { get { return this.interval; } set { this.interval = value; this.changed(); } }
    }

    public class TickMark
    {
        private readonly Action changed;
        private double interval = double.NaN;

        internal TickMark(Action changed) { this.changed = changed; }

        public double Interval { get { return this.interval; } set { this.interval = value; this.changed(); } }
    }

    /// <summary>
    /// User cursor of one axis: with IsUserEnabled a click puts a red line at the clicked value,
    /// snapped to IntervalType; with IsUserSelectionEnabled dragging zooms that axis (the context
    /// menu's Un-Zoom entries go back).
    /// </summary>
    public class Cursor
    {
        private readonly Action changed;
        private bool isUserEnabled;
        private bool isUserSelectionEnabled;
        private DateTimeIntervalType intervalType = DateTimeIntervalType.Auto;

        internal Cursor(Action changed, Axis.Kind kind)
        {
            this.changed = changed;
            this.AxisKind = kind;
            this.Position = double.NaN;
        }

        public bool IsUserEnabled { get { return this.isUserEnabled; } set { this.isUserEnabled = value; this.changed(); } }
        public bool IsUserSelectionEnabled { get { return this.isUserSelectionEnabled; } set { this.isUserSelectionEnabled = value; this.changed(); } }
        public DateTimeIntervalType IntervalType { get { return this.intervalType; } set { this.intervalType = value; this.changed(); } }

        internal Axis.Kind AxisKind { get; private set; }

        /// <summary> Value where the user last clicked; NaN until then. </summary>
        internal double Position { get; set; }

        /// <summary> Rounds a clicked value to the cursor interval of 1 in IntervalType units. </summary>
        internal double Snap(double value)
        {
            switch (this.intervalType)
            {
                case DateTimeIntervalType.Seconds:
                    // X values are OLE automation dates in days.
                    return Math.Round(value * 86400.0) / 86400.0;
                case DateTimeIntervalType.Number:
                    return Math.Round(value);
                default:
                    return value;
            }
        }
    }
}
