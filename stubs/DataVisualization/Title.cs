// Stand-in for the .NET Framework's Chart control (System.Windows.Forms.DataVisualization.Charting):
// Mono's copy is an unimplemented shell, so this assembly takes its place and draws with ZedGraph.
// A chart title; the first one is drawn as the ZedGraph pane title.

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Title : ChartNamedElement
    {
        private string text = "";

        public string Text { get { return this.text; } set { this.text = value ?? ""; this.Changed(); } }
    }
}
