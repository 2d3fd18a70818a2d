// Stand-in for the .NET Framework's Chart control (System.Windows.Forms.DataVisualization.Charting):
// Mono's copy is an unimplemented shell, so this assembly takes its place and draws with ZedGraph.
// The chart's element collections: adding, replacing, removing or clearing an element ties it to
// (or frees it from) the chart and redraws.

using System.Collections.ObjectModel;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class ChartAreaCollection : Collection<ChartArea>
    {
        private readonly Chart chart;

        internal ChartAreaCollection(Chart chart)
        {
            this.chart = chart;
        }

        protected override void InsertItem(int index, ChartArea item)
        {
            item.Chart = this.chart;
            base.InsertItem(index, item);
            this.chart.Changed();
        }

        protected override void SetItem(int index, ChartArea item)
        {
            this[index].Chart = null;
            item.Chart = this.chart;
            base.SetItem(index, item);
            this.chart.Changed();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Chart = null;
            base.RemoveItem(index);
            this.chart.Changed();
        }

        protected override void ClearItems()
        {
            foreach (ChartArea item in this)
            {
                item.Chart = null;
            }
            base.ClearItems();
            this.chart.Changed();
        }
    }

    public class LegendCollection : Collection<Legend>
    {
        private readonly Chart chart;

        internal LegendCollection(Chart chart)
        {
            this.chart = chart;
        }

        protected override void InsertItem(int index, Legend item)
        {
            item.Chart = this.chart;
            base.InsertItem(index, item);
            this.chart.Changed();
        }

        protected override void SetItem(int index, Legend item)
        {
            this[index].Chart = null;
            item.Chart = this.chart;
            base.SetItem(index, item);
            this.chart.Changed();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Chart = null;
            base.RemoveItem(index);
            this.chart.Changed();
        }

        protected override void ClearItems()
        {
            foreach (Legend item in this)
            {
                item.Chart = null;
            }
            base.ClearItems();
            this.chart.Changed();
        }
    }

    public class SeriesCollection : Collection<Series>
    {
        private readonly Chart chart;

        internal SeriesCollection(Chart chart)
        {
            this.chart = chart;
        }

        protected override void InsertItem(int index, Series item)
        {
            item.Chart = this.chart;
            base.InsertItem(index, item);
            this.chart.Changed();
        }

        protected override void SetItem(int index, Series item)
        {
            this[index].Chart = null;
            item.Chart = this.chart;
            base.SetItem(index, item);
            this.chart.Changed();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Chart = null;
            base.RemoveItem(index);
            this.chart.Changed();
        }

        protected override void ClearItems()
        {
            foreach (Series item in this)
            {
                item.Chart = null;
            }
            base.ClearItems();
            this.chart.Changed();
        }
    }

    public class TitleCollection : Collection<Title>
    {
        private readonly Chart chart;

        internal TitleCollection(Chart chart)
        {
            this.chart = chart;
        }

        protected override void InsertItem(int index, Title item)
        {
            item.Chart = this.chart;
            base.InsertItem(index, item);
            this.chart.Changed();
        }

        protected override void SetItem(int index, Title item)
        {
            this[index].Chart = null;
            item.Chart = this.chart;
            base.SetItem(index, item);
            this.chart.Changed();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Chart = null;
            base.RemoveItem(index);
            this.chart.Changed();
        }

        protected override void ClearItems()
        {
            foreach (Title item in this)
            {
                item.Chart = null;
            }
            base.ClearItems();
            this.chart.Changed();
        }
    }
}
