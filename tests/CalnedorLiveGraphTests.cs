using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace CALNEDOR.Tests
{
    [Collection(CalnedorLiveForms.COLLECTION)]
    public class CalnedorLiveGraphTests
    {
        /// <summary>
        /// Live graph (monitor/logging): FormMainFrame builds one CGraphForm1 per graph, each tick
        /// shows the current values in the numeric area and plots the newest record.
        /// </summary>
        [Fact]
        public void LiveGraphShowsAndPlotsTheNewestRecord()
        {
            using (FormMainFrame main = new FormMainFrame())
            {
                CGraphForm1 graph = StartLiveGraph(main);
                DateTime time = new DateTime(2024, 1, 1, 12, 0, 0);
                SetRecord(main.Logger, time, "25.5");
                main.UpdateLiveGraph();
                main.PlotLiveGraph();

                Assert.Equal("Graph No. 0", graph.Text);
                Assert.Equal("25.5", CalnedorLiveForms.Get<Label[]>(graph, "ValueLabel")[0].Text);
                Chart chart = CalnedorLiveForms.Get<Chart>(graph, "chart1");
                Assert.Equal(1, PointCount(chart.Series[0]));
                // The X window starts at the first record.
                Assert.Equal(time.ToOADate(), chart.ChartAreas[0].AxisX.Minimum, 9);
                Assert.Equal((time + graph.TimeWidth).ToOADate(), chart.ChartAreas[0].AxisX.Maximum, 9);
            }
        }

        /// <summary>
        /// Past the configured X range the window scrolls with the newest record at its right
        /// edge; a blank value (communication error) adds no point.
        /// </summary>
        [Fact]
        public void LiveGraphScrollsAndSkipsBlankValues()
        {
            using (FormMainFrame main = new FormMainFrame())
            {
                CGraphForm1 graph = StartLiveGraph(main);
                DateTime time = new DateTime(2024, 1, 1, 12, 0, 0);
                SetRecord(main.Logger, time, "25.5");
                main.PlotLiveGraph();
                DateTime later = time + graph.TimeWidth + new TimeSpan(0, 0, 10);
                SetRecord(main.Logger, later, "");
                main.PlotLiveGraph();

                Chart chart = CalnedorLiveForms.Get<Chart>(graph, "chart1");
                Assert.Equal(1, PointCount(chart.Series[0]));
                Assert.Equal(later.ToOADate(), chart.ChartAreas[0].AxisX.Maximum, 9);
                Assert.Equal((later - graph.TimeWidth).ToOADate(), chart.ChartAreas[0].AxisX.Minimum, 9);
            }
        }

        /// <summary>Monitoring state and the live graphs, as DoStartMonitor leaves them.</summary>
        private static CGraphForm1 StartLiveGraph(FormMainFrame main)
        {
            main.Logger.Status = CLogger2.ENUM_ACQUIRE_STATUS.MONITORING;
            typeof(FormMainFrame).GetMethod("SetupLiveGraph", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, null);
            CGraphForm1 graph = main.ViewLiveGraph[0];
            Assert.True(0 < graph.PenCount);
            return graph;
        }

        /// <summary>The record that CLogData.AppendRecordFromCom fills on each cycle.</summary>
        private static void SetRecord(CLogger2 logger, DateTime time, string value)
        {
            logger.LogData.Record.Time = time;
            for (int pen = 0; pen < logger.Cfg.PenCfg.PenCount; pen++)
            {
                logger.LogData.Record.Data[pen] = value;
            }
        }

        /// <summary>Points of a series: Count on the framework's chart, the point list on the stand-in.</summary>
        private static int PointCount(Series series)
        {
            object points = series.Points;
            PropertyInfo count = points.GetType().GetProperty("Count");
            if (count != null)
            {
                return (int)count.GetValue(points);
            }
            return ((ICollection)CalnedorLiveForms.Get<object>(points, "List")).Count;
        }
    }
}
