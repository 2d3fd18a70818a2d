// Stand-in for the .NET Framework's Chart control (System.Windows.Forms.DataVisualization.Charting):
// Mono's copy is an unimplemented shell, so this assembly takes its place and draws with ZedGraph.
// The legend and its position. Only the first legend of a chart is drawn (ZedGraph's pane legend).

using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Legend : ChartNamedElement
    {
        private bool enabled = true;
        private Color borderColor = Color.Empty;

        public Legend()
        {
            this.Position = new ElementPosition(this);
        }

        public bool Enabled { get { return this.enabled; } set { this.enabled = value; this.Changed(); } }

        /// <summary> Colour of the frame; Empty draws none. </summary>
        public Color BorderColor { get { return this.borderColor; } set { this.borderColor = value; this.Changed(); } }

        /// <summary> Where the legend is, in percent of the chart; Auto docks it at the right, outside the plot. </summary>
        public ElementPosition Position { get; private set; }
    }

    /// <summary>
    /// Position of an element in percent of the chart's size. Setting X or Y fixes the element
    /// there (Auto becomes false); the size is always the one it was last drawn with, and while
    /// Auto is true X and Y are also read from the last drawing.
    /// </summary>
    public class ElementPosition
    {
        private readonly Legend legend;
        private bool auto = true;
        private float x;
        private float y;
        private float width;

        internal ElementPosition(Legend legend)
        {
            this.legend = legend;
        }

        public bool Auto { get { return this.auto; } set { this.auto = value; this.legend.Changed(); } }

        public float X
        {
            get { this.Layout(); return this.x; }
            set { this.x = value; this.auto = false; this.legend.Changed(); }
        }

        public float Y
        {
            get { this.Layout(); return this.y; }
            set { this.y = value; this.auto = false; this.legend.Changed(); }
        }

        public float Width
        {
            get { this.Layout(); return this.width; }
        }

        private void Layout()
        {
            if (this.legend.Chart != null)
            {
                this.legend.Chart.EnsureLayout();
            }
        }

        /// <summary> X and Y as set, without drawing first. </summary>
        internal float SetX { get { return this.x; } }
        internal float SetY { get { return this.y; } }

        /// <summary> Takes the rectangle the legend was drawn in, as percentages of the chart. </summary>
        internal void Measured(float xPercent, float yPercent, float widthPercent)
        {
            if (this.auto)
            {
                this.x = xPercent;
                this.y = yPercent;
            }
            this.width = widthPercent;
        }
    }
}
