// Stand-in for the .NET Framework's Chart control (System.Windows.Forms.DataVisualization.Charting):
// Mono's copy is an unimplemented shell, so this assembly takes its place and draws with ZedGraph.
// The chart's elements and their collections: adding an element ties it to the chart, clearing frees
// it, and either redraws.

using System.Collections.ObjectModel;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public abstract class ChartNamedElement
    {
        private string name = "";

        public string Name { get { return this.name; } set { this.name = value ?? ""; this.Changed(); } }

        internal Chart Chart { get; set; }

        internal void Changed()
        {
            if (this.Chart != null)
            {
                this.Chart.Changed();
            }
        }
    }

    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        private readonly Chart chart;

        internal ChartNamedElementCollection(Chart chart)
        {
            this.chart = chart;
        }

        protected override void InsertItem(int index, T item)
        {
            item.Chart = this.chart;
            base.InsertItem(index, item);
            this.chart.Changed();
        }

        protected override void ClearItems()
        {
            foreach (T item in this)
            {
                item.Chart = null;
            }
            base.ClearItems();
            this.chart.Changed();
        }
    }

    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea>
    {
        internal ChartAreaCollection(Chart chart) : base(chart) { }
    }

    public class LegendCollection : ChartNamedElementCollection<Legend>
    {
        internal LegendCollection(Chart chart) : base(chart) { }
    }

    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        internal SeriesCollection(Chart chart) : base(chart) { }
    }

    public class TitleCollection : ChartNamedElementCollection<Title>
    {
        internal TitleCollection(Chart chart) : base(chart) { }
    }
}
