// Stand-in for the .NET Framework's Chart control (System.Windows.Forms.DataVisualization.Charting):
// Mono's copy is an unimplemented shell, so this assembly takes its place and draws with ZedGraph.
// What Chart.HitTest found at a pixel position.

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class HitTestResult
    {
        internal HitTestResult(ChartElementType chartElementType, ChartArea chartArea)
        {
            this.ChartElementType = chartElementType;
            this.ChartArea = chartArea;
        }

        /// <summary> DataPoint when a drawn line of a series passes under the position, otherwise Nothing. </summary>
        public ChartElementType ChartElementType { get; private set; }

        /// <summary> The chart area of the element found; null for Nothing. </summary>
        public ChartArea ChartArea { get; private set; }
    }
}
