/*
 * Displays the lower and upper area reference values as a two-line chart in an MDI child form.
 * Callers pass raw samples to SetChartDataY1, which builds per-sample records plus a
 * min/max/average summary for each Y list. Setup picks the two pens, rebuilds the series, sets
 * their colours and applies the graph's axis settings through ChangeAxis. PlotGraph then refills
 * the series from ChartDataY1 on an elapsed-time X axis, so Setup and SetChartDataY1 must both run
 * before it. Mouse moves over data points show a value tooltip, and the form can only close when
 * its MDI parent closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;



namespace CALNEDOR
{
    public partial class FormReferenceGraph : Form
    {
        /// <summary>
        /// The record set that PlotGraph draws; it is null until SetChartDataY1 runs, and with it
        /// null PlotGraph draws nothing.
        /// </summary>
        public CJudgement.CChartData ChartDataY1 { get; set; }
        public CJudgement.CChartData ChartDataY2 { get; set; }
        /// <summary>
        /// Index into GraphCfg.ViewCfg.Graph that selects which graph's view settings ChangeAxis
        /// and SetSeriesAutoColor read.
        /// </summary>
        public int  GraphNum { get; set; }
        /// <summary>
        /// Number of chart series that Setup, PlotGraph and SetSeriesAutoColor loop over; Setup
        /// fixes it at 2, and PenNum[i] is the index in PenCfg.Pen of the pen for series i.
        /// </summary>
        public int PenCount { get; set; }
        public int[] PenNum { get; set; }
        /// <summary>
        /// After ChangeAxis this is the number of log samples that span the configured X range, not
        /// a count of seconds.
        /// </summary>
        public int PlotWidth { get; set; }
        public TimeSpan TimeWidth { get; set; }
        /// <summary>
        /// The MDI parent's menu item count at which WndProc removes the parent's first menu item.
        /// </summary>
        public int ParentFormMenuCount { get; set; }
        public bool IsEnableReference { get; set; }
        /// <summary>
        /// Source of the logger configuration, the item name table and the reference file path used
        /// by this form.
        /// </summary>
        private FormMainFrame ViewMainFrame { get; set; }
        private CCfg GraphCfg { get; set; }
        /// <summary>
        /// Last pixel position handled by chart1_MouseMove, kept so repeated events at the same
        /// point do no work; null until the first move.
        /// </summary>
        private Point? PositinOnGraph { get; set; }
        private ToolTip ToolTipOnGraph { get; set; }


        /// <summary>
        /// Only defaults are stored here; the chart's series are built later by Setup, so PlotGraph
        /// must not run first.
        /// </summary>
        public FormReferenceGraph(FormMainFrame viewMainFrame, int num)
        {
            InitializeComponent();

            this.ViewMainFrame = viewMainFrame;
            this.GraphCfg = ViewMainFrame.Logger.Cfg;
            this.PositinOnGraph = null;
            this.ToolTipOnGraph = new ToolTip();

            this.GraphNum = num;
            this.PenCount = 0;
            this.PenNum = null;
            this.PlotWidth = 600;       //デフォルト10分
            // ChangeAxis later replaces both TimeWidth and PlotWidth from the graph configuration.
            this.TimeWidth = new TimeSpan(0, 0, PlotWidth);

            this.ChartDataY1 = null;
            this.ChartDataY2 = null;

            this.chart1.Legends[0].Enabled = true;

            ParentFormMenuCount = 1;
            IsEnableReference = false;

            //印刷ドキュメントのイベント登録
            printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(printDocument1_PrintPage);
            // X values are DateTime offsets from a fixed midnight base in PlotGraph, so this
            // format reads as elapsed time, correct up to 24 hours.
            this.chart1.ChartAreas[0].AxisX.LabelStyle.Format = "HH:mm:ss";
        }

        /// <summary>
        /// Stores the built data so that PlotGraph draws it, and returns the same object.
        /// </summary>
        public CJudgement.CChartData SetChartDataY1(int count, List<double> dataListX, List<List<double>> dataListListY)
        {
            this.ChartDataY1 = SetChartData(count, dataListX, dataListListY);
            return this.ChartDataY1;
        }

        /// <summary>
        /// Builds one record per sample index: DataX comes from dataX and DataY gets the value at
        /// that index from each Y list in list order. Every Y list needs at least count entries, or
        /// the indexing throws ArgumentOutOfRangeException.
        /// </summary>
        public CJudgement.CChartData SetChartData(int count, List<double> dataX, List<List<double>> dataListListY)
        {
            CJudgement.CChartData retVal = new CJudgement.CChartData();

            // When count exceeds the number of X values, nothing is added and an empty CChartData
            // is returned.
            if (count <= dataX.Count)
            {
                //日時時分秒(DataX)
                for (int num = 0; num < count; num++)
                {
                    CJudgement.CChartData.CDataRecord rec = new CJudgement.CChartData.CDataRecord();

                    rec.DataX = dataX[num];
                    // The order of dataListListY becomes the DataY index, and PlotGraph draws
                    // DataY[i] on Series[i]; list 0 therefore lands on the lower-area series and
                    // list 1 on the upper-area series.
                    for (int axs = 0; axs < dataListListY.Count; axs++)
                    {
                        rec.DataY.Add(dataListListY[axs][num]);
                    }
                    retVal.DataList.Add(rec);
                }

                //最大値/最小値/平均
                for (int axs=0; axs<dataListListY.Count; axs++)
                {
                    double sum = 0;

                    // One CDetail per Y list, so Detail[axs] summarises the same list as
                    // DataY[axs].
                    retVal.Detail.Add(new CJudgement.CChartData.CDetail());
                    for (int num = 0; num < count; num++)
                    {
                        double data = retVal.DataList[num].DataY[axs];
                        if (data < retVal.Detail[axs].MinimumData) retVal.Detail[axs].MinimumData = data;
                        if (retVal.Detail[axs].MaximumData < data) retVal.Detail[axs].MaximumData = data;
                        sum += data;
                    }
                    // With count 0 this is 0.0 / 0.0, which gives NaN; for values 2, 4 and 9 it
                    // gives 15 / 3 = 5.
                    retVal.Detail[axs].AverageData = sum / (double)count;
                }
            }

            return retVal;
        }


        /// <summary>
        /// 波形の最小限の設定
        /// </summary>
        public void Setup()
        {
            // The order below matters: PenNum must be filled before SetSeriesAutoColor indexes
            // with it, and SetSeries must create the series before the loop indexes Series[0] and
            // Series[1].
            PenCount = 2;
            PenNum = new int[PenCount];
            // Each entry points at the pen definition used by its series, so the colour handling
            // in SetSeriesAutoColor reads and writes the matching pen definition.
            PenNum[0] = Array.IndexOf(ViewMainFrame.Logger.Cfg.PenCfg.Pen, GetPenAreaLow());      //エリア下限アイテム34
            // Both lookups return elements of the same Pen array, so IndexOf finds them; when
            // neither area pen exists, both fall back to Pen[0] and both entries are 0.
            PenNum[1] = Array.IndexOf(ViewMainFrame.Logger.Cfg.PenCfg.Pen, GetPenAreaHigh());      //エリア上限アイテム35

            SetSeries();
            SetSeriesAutoColor();

            // This puts every series on the primary Y axis, replacing the axis SetSeries chose per
            // pen, and the secondary axis is then hidden.
            for (int num = 0; num < PenCount; num++)
            {
                this.chart1.Series[num].YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Primary;
                this.chart1.Series[num].BorderWidth = 2;
            }

            this.chart1.ChartAreas[0].AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            this.chart1.Titles[0].Text = "";

            ChangeAxis();
        }


        /// <summary>
        /// 軸の設定を変更する
        /// </summary>
        private void ChangeAxis()
        {
            // The configured X range is turned into seconds by the unit switch and then into a
            // sample count by the logging cycle. Example: 10 minutes gives 600 seconds; with a 500
            // ms cycle that is 600 * 1000 / 500 = 1200 samples, and with a 2 second cycle it is
            // 300.
            float xRange = GraphCfg.ViewCfg.Graph[GraphNum].XRange;

            switch (GraphCfg.ViewCfg.Graph[GraphNum].XRangeUnit)
            {
                case CGraph.X_RANGE_UNIT_0_SEC: //Second
                    TimeWidth = new TimeSpan(0, 0, (int)xRange);
                    break;
                // Minutes and any unknown unit code land here; the seconds, minutes and hours
                // branches drop a fractional range, while the day branch multiplies by 24 first,
                // so 1.5 days gives 36 hours.
                default://Minute
                    TimeWidth = new TimeSpan(0, (int)xRange, 0);
                    xRange *= 60;
                    break;
                case CGraph.X_RANGE_UNIT_2_HOUR: //Hour
                    TimeWidth = new TimeSpan((int)xRange, 0, 0);
                    xRange *= (60 * 60);
                    break;
                case CGraph.X_RANGE_UNIT_3_DAY: //Day
                    TimeWidth = new TimeSpan((int)(xRange * 24), 0, 0);
                    xRange *= (60 * 60 * 24);
                    break;
            }

            // Unit code 0 means milliseconds; every other code is treated as seconds.
            switch (GraphCfg.LogCfg.CycleTimeUnit)
            {
                case 0: //mSec
                    xRange = (xRange * 1000) / GraphCfg.LogCfg.CycleTime;
                    break;
                case 1: //Sec
                default:
                    xRange = xRange / GraphCfg.LogCfg.CycleTime;
                    break;
            }

            PlotWidth = (int)xRange;

            // The chained assignment gives all three axis lines and all three major grids the one
            // configured axis colour.
            this.chart1.ChartAreas[0].AxisX.LineColor = this.chart1.ChartAreas[0].AxisY.LineColor = this.chart1.ChartAreas[0].AxisY2.LineColor
                = this.chart1.ChartAreas[0].AxisX.MajorGrid.LineColor = this.chart1.ChartAreas[0].AxisY.MajorGrid.LineColor
                = this.chart1.ChartAreas[0].AxisY2.MajorGrid.LineColor = GraphCfg.ViewCfg.Graph[GraphNum].AxisColor;
            this.chart1.ChartAreas[0].BackColor = GraphCfg.ViewCfg.Graph[GraphNum].BackColor;
            
            // Auto mode sets NaN limits so the chart scales to the data; fixed mode uses the
            // configured limits and the DP value picks 0 to 4 decimals, with any other value shown
            // in the default format. Unknown modes act as auto.
            switch (GraphCfg.ViewCfg.Graph[GraphNum].YRangeMode)
            {
                default:
                case CGraph.MODE_1_AUTO:
                    this.chart1.ChartAreas[0].AxisY.Minimum = Double.NaN;
                    this.chart1.ChartAreas[0].AxisY.Maximum = Double.NaN;
                    this.chart1.ChartAreas[0].AxisY.LabelStyle.Format = "";
                    break;
                case CGraph.MODE_2_FIX:
                    this.chart1.ChartAreas[0].AxisY.Minimum = GraphCfg.ViewCfg.Graph[GraphNum].YRangeLow;
                    this.chart1.ChartAreas[0].AxisY.Maximum = GraphCfg.ViewCfg.Graph[GraphNum].YRangeHigh;
                    switch (GraphCfg.ViewCfg.Graph[GraphNum].YRangeDP)
                    {
                        default:
                        case 0:
                            this.chart1.ChartAreas[0].AxisY.LabelStyle.Format = "";
                            break;
                        case 1:
                            this.chart1.ChartAreas[0].AxisY.LabelStyle.Format = "0.0";
                            break;
                        case 2:
                            this.chart1.ChartAreas[0].AxisY.LabelStyle.Format = "0.00";
                            break;
                        case 3:
                            this.chart1.ChartAreas[0].AxisY.LabelStyle.Format = "0.000";
                            break;
                        case 4:
                            this.chart1.ChartAreas[0].AxisY.LabelStyle.Format = "0.0000";
                            break;
                    }
                    break;
            }

            switch (GraphCfg.ViewCfg.Graph[GraphNum].Y2RangeMode)
            {
                default:
                case CGraph.MODE_1_AUTO:
                    this.chart1.ChartAreas[0].AxisY2.Minimum = Double.NaN;
                    this.chart1.ChartAreas[0].AxisY2.Maximum = Double.NaN;
                    this.chart1.ChartAreas[0].AxisY2.LabelStyle.Format = "";
                    break;
                case CGraph.MODE_2_FIX:
                    this.chart1.ChartAreas[0].AxisY2.Minimum = GraphCfg.ViewCfg.Graph[GraphNum].Y2RangeLow;
                    this.chart1.ChartAreas[0].AxisY2.Maximum = GraphCfg.ViewCfg.Graph[GraphNum].Y2RangeHigh;
                    switch (GraphCfg.ViewCfg.Graph[GraphNum].Y2RangeDP)
                    {
                        default:
                        case 0:
                            this.chart1.ChartAreas[0].AxisY2.LabelStyle.Format = "";
                            break;
                        case 1:
                            this.chart1.ChartAreas[0].AxisY2.LabelStyle.Format = "0.0";
                            break;
                        case 2:
                            this.chart1.ChartAreas[0].AxisY2.LabelStyle.Format = "0.00";
                            break;
                        case 3:
                            this.chart1.ChartAreas[0].AxisY2.LabelStyle.Format = "0.000";
                            break;
                        case 4:
                            this.chart1.ChartAreas[0].AxisY2.LabelStyle.Format = "0.0000";
                            break;
                    }
                    break;
            }

            // Auto leaves the intervals NaN for the chart to choose; fixed applies one configured
            // interval to grid, ticks and labels together so they line up; none and unknown values
            // hide the grid.
            switch (GraphCfg.ViewCfg.Graph[GraphNum].YRangeMajorGridMode)
            {
                case CGraph.MODE_1_AUTO:
                    this.chart1.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
                    this.chart1.ChartAreas[0].AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.FixedCount;
                    this.chart1.ChartAreas[0].AxisY.MajorGrid.Interval = Double.NaN;
                    this.chart1.ChartAreas[0].AxisY.MajorTickMark.Interval = Double.NaN;
                    this.chart1.ChartAreas[0].AxisY.LabelStyle.Interval = Double.NaN;
                    break;
                case CGraph.MODE_2_FIX:
                    this.chart1.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
                    this.chart1.ChartAreas[0].AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.FixedCount;
                    this.chart1.ChartAreas[0].AxisY.MajorGrid.Interval = GraphCfg.ViewCfg.Graph[GraphNum].YRangeMajorGridInterval;
                    this.chart1.ChartAreas[0].AxisY.MajorTickMark.Interval = GraphCfg.ViewCfg.Graph[GraphNum].YRangeMajorGridInterval;
                    this.chart1.ChartAreas[0].AxisY.LabelStyle.Interval = GraphCfg.ViewCfg.Graph[GraphNum].YRangeMajorGridInterval;
                    break;
                default:
                case CGraph.MODE_0_NONE:
                    this.chart1.ChartAreas[0].AxisY.MajorGrid.Enabled = false;
                    this.chart1.ChartAreas[0].AxisY.MajorTickMark.Interval = Double.NaN;
                    this.chart1.ChartAreas[0].AxisY.LabelStyle.Interval = Double.NaN;
                    break;
            }

            switch (GraphCfg.ViewCfg.Graph[GraphNum].YRangeMajorGridLineType)
            {
                default:
                case CGraph.LINE_TYPE_0_SOLID:
                    this.chart1.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
                    break;
                case CGraph.LINE_TYPE_1_DOT:
                    this.chart1.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
                    break;
                case CGraph.LINE_TYPE_2_DASH:
                    this.chart1.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
                    break;
            }

            switch (GraphCfg.ViewCfg.Graph[GraphNum].Y2RangeMajorGridMode)
            {
                case CGraph.MODE_1_AUTO:
                    this.chart1.ChartAreas[0].AxisY2.MajorGrid.Enabled = true;
                    this.chart1.ChartAreas[0].AxisY2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.FixedCount;
                    this.chart1.ChartAreas[0].AxisY2.MajorGrid.Interval = Double.NaN;
                    this.chart1.ChartAreas[0].AxisY2.MajorTickMark.Interval = Double.NaN;
                    this.chart1.ChartAreas[0].AxisY2.LabelStyle.Interval = Double.NaN;
                    break;
                case CGraph.MODE_2_FIX:
                    this.chart1.ChartAreas[0].AxisY2.MajorGrid.Enabled = true;
                    this.chart1.ChartAreas[0].AxisY2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.FixedCount;
                    this.chart1.ChartAreas[0].AxisY2.MajorGrid.Interval = GraphCfg.ViewCfg.Graph[GraphNum].Y2RangeMajorGridInterval;
                    this.chart1.ChartAreas[0].AxisY2.MajorTickMark.Interval = GraphCfg.ViewCfg.Graph[GraphNum].Y2RangeMajorGridInterval;
                    this.chart1.ChartAreas[0].AxisY2.LabelStyle.Interval = GraphCfg.ViewCfg.Graph[GraphNum].Y2RangeMajorGridInterval;
                    break;
                default:
                case CGraph.MODE_0_NONE:
                    this.chart1.ChartAreas[0].AxisY2.MajorGrid.Enabled = false;
                    this.chart1.ChartAreas[0].AxisY2.MajorTickMark.Interval = Double.NaN;
                    this.chart1.ChartAreas[0].AxisY2.LabelStyle.Interval = Double.NaN;
                    break;
            }

            switch (GraphCfg.ViewCfg.Graph[GraphNum].Y2RangeMajorGridLineType)
            {
                default:
                case CGraph.LINE_TYPE_0_SOLID:
                    this.chart1.ChartAreas[0].AxisY2.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
                    break;
                case CGraph.LINE_TYPE_1_DOT:
                    this.chart1.ChartAreas[0].AxisY2.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
                    break;
                case CGraph.LINE_TYPE_2_DASH:
                    this.chart1.ChartAreas[0].AxisY2.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
                    break;
            }
            // Applies the new limits and intervals now instead of at the next paint.
            this.chart1.ChartAreas[0].RecalculateAxesScale();

            // Lets the user place a cursor and drag a selection on both axes; the X cursor moves
            // in seconds.
            this.chart1.ChartAreas[0].CursorX.IsUserEnabled = true;
            this.chart1.ChartAreas[0].CursorX.IsUserSelectionEnabled = true;
            this.chart1.ChartAreas[0].CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;

            this.chart1.ChartAreas[0].CursorY.IsUserEnabled = true;
            this.chart1.ChartAreas[0].CursorY.IsUserSelectionEnabled = true;
            this.chart1.ChartAreas[0].CursorY.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
        }

        /// <summary>
        /// Returns false only when the chart is missing; any exception while plotting, such as a
        /// null ChartDataY1 or series not yet built by Setup, is swallowed and true is still
        /// returned.
        /// </summary>
        public bool PlotGraph()
        {
            if (this.chart1 == null) return false;

            try
            {
                // This base date is the zero of the elapsed-time axis; each record's DataX is read
                // as seconds after it.
                DateTime X0Time = new DateTime(2000, 1, 1);
                // The X span is the record count times CycleTime, truncated to whole seconds; e.g.
                // 600 records at a cycle time of 0.5 gives 300 seconds. A cycle time in
                // milliseconds is converted to seconds first, as in ChangeAxis.
                double cycleSec = (ViewMainFrame.Logger.Cfg.LogCfg.CycleTimeUnit == 0) ? ViewMainFrame.Logger.Cfg.LogCfg.CycleTime / 1000.0 : ViewMainFrame.Logger.Cfg.LogCfg.CycleTime;
                DateTime XMaxTime = X0Time + new TimeSpan(0, 0, (int)(ChartDataY1.DataList.Count * cycleSec));
                this.chart1.ChartAreas[0].AxisX.Minimum = X0Time.ToOADate();
                this.chart1.ChartAreas[0].AxisX.Maximum = XMaxTime.ToOADate();
                // Points are cleared first, so each call replaces the plot instead of adding to
                // it.
                for (int pen = 0; pen < PenCount; pen++)
                {
                    this.chart1.Series[pen].Points.Clear();
                }
                foreach (CJudgement.CChartData.CDataRecord dat in ChartDataY1.DataList)
                {
                    // DataX is cut to whole seconds, so 12.7 plots at 12 s; a record with fewer
                    // than PenCount Y values throws, and the catch leaves the series only partly
                    // filled.
                    DateTime Xdat = X0Time + new TimeSpan(0, 0, (int)dat.DataX);
                    for (int pen = 0; pen < PenCount; pen++)
                    {
                        this.chart1.Series[pen].Points.AddXY(Xdat, dat.DataY[pen]);
                    }
                }
                this.chart1.Invalidate();
                // The title shows the form caption, which UpdateView sets to the reference file
                // name, so UpdateView should run before this.
                this.chart1.Titles[0].Text = Text;
            }
            catch
            {
            }

            return true;
        }

        public void UpdateView()
        {
            // Only the file name is kept; the directory part is dropped.
            Text = Path.GetFileName(ViewMainFrame.ReferenceLine.SettingFilePathAndName);
        }

        /// <summary>
        /// グラフ印刷処理（PrintDocument.PrintPageイベントハンドラ）
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Renders the chart at its on-screen size to a bitmap and scales it into the page
            // margins as a single page.
            Bitmap bmp = new Bitmap(chart1.Width, chart1.Height);
            chart1.DrawToBitmap(bmp, new Rectangle(0, 0, chart1.Width, chart1.Height));
            e.Graphics.DrawImage(bmp, e.MarginBounds);
            e.HasMorePages = false;
            bmp.Dispose();
        }

        /// <summary>
        /// After OK in the print dialog the preview opens rather than printing; both dialogs share
        /// printDocument1, so the printer chosen applies when printing from the preview window.
        /// </summary>
        public void Print()
        {
            this.chart1.Legends[0].Enabled = true;
            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                printPreviewDialog1.ShowDialog();
            }
            this.chart1.Legends[0].Enabled = true;
        }

        /// <summary>
        /// ApplyPaletteColors first gives each series a concrete palette colour. Mode 1 and unknown
        /// modes copy those colours into the pen settings; mode 2 does so only for auto-colour pens
        /// and otherwise paints the series with the stored pen colour. The pen configuration is
        /// saved on every call.
        /// </summary>
        private void SetSeriesAutoColor()
        {
            chart1.ApplyPaletteColors();
            switch (GraphCfg.ViewCfg.Graph[GraphNum].PenColorMode)
            {
                default:
                case 1: //PenColorMode自動
                    for (int pen = 0; pen < PenCount; pen++)
                    {
                        GraphCfg.PenCfg.Pen[PenNum[pen]].PlotColor = chart1.Series[pen].Color;
                    }
                    break;
                case 2: //PenColorMode線
                    for (int pen = 0; pen < PenCount; pen++)
                    {
                        if (GraphCfg.PenCfg.Pen[PenNum[pen]].IsAutoColor == true)
                        {
                            GraphCfg.PenCfg.Pen[PenNum[pen]].PlotColor = chart1.Series[pen].Color;
                        }
                        else
                        {
                            chart1.Series[pen].Color = GraphCfg.PenCfg.Pen[PenNum[pen]].PlotColor;
                        }
                    }
                    break;
            }
            GraphCfg.PenCfg.Save();
        }

        /// <summary>
        /// Clearing removes the designer's Series1; the low series is added before the high one,
        /// which is the order PlotGraph's DataY indexing relies on. Each series is named after its
        /// pen's item name.
        /// </summary>
        private void SetSeries()
        {
            this.chart1.Series.Clear();

            CPen penLow = GetPenAreaLow();
            string serName1 = ViewMainFrame.Logger.Vc.ItemName[penLow.ItemNum];

            System.Windows.Forms.DataVisualization.Charting.Series ser1 = new System.Windows.Forms.DataVisualization.Charting.Series(serName1);
            // ChartArea and Legend start empty; the pen's display flag below decides whether the
            // series is attached to ChartArea1.
            ser1.ChartArea = "";
            ser1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            ser1.Legend = "";
            ser1.Name = serName1;
            ser1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            switch (penLow.AxisNum)
            {
                default:
                case CPen.AXIS_NUM_1: //Y1軸
                    ser1.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Primary;
                    break;
                case CPen.AXIS_NUM_2: //Y2軸
                    ser1.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
                    break;
            }
            if (penLow.IsDisplayEnable)
            {
                ser1.ChartArea = "ChartArea1";
            }
            else
            {
                ser1.ChartArea = "";
            }
            this.chart1.Series.Add(ser1);


            CPen penHigh = GetPenAreaHigh();
            string serName2 = ViewMainFrame.Logger.Vc.ItemName[penHigh.ItemNum];

            System.Windows.Forms.DataVisualization.Charting.Series ser2 = new System.Windows.Forms.DataVisualization.Charting.Series(serName2);
            ser2.ChartArea = "";
            ser2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            ser2.Legend = "";
            ser2.Name = serName2;
            ser2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            switch (penHigh.AxisNum)
            {
                default:
                case CPen.AXIS_NUM_1: //Y1軸
                    ser2.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Primary;
                    break;
                case CPen.AXIS_NUM_2: //Y2軸
                    ser2.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
                    break;
            }
            if (penHigh.IsDisplayEnable)
            {
                ser2.ChartArea = "ChartArea1";
            }
            else
            {
                ser2.ChartArea = "";
            }
            chart1.Series.Add(ser2);
        }
        /// <summary>
        /// ペン定義情報よりアイテム34:エリア下限リファレンスを求める
        /// </summary>
        /// <returns>ペン情報</returns>
        private CPen GetPenAreaLow()
        {
            // Returns the first pen whose item number matches; with no match it falls back to
            // Pen[0], so the Pen array must not be empty.
            foreach (CPen pen in ViewMainFrame.Logger.Cfg.PenCfg.Pen)
            {
                if (pen.ItemNum == CVCFile.CPROFILE_ITEM_NUM_AREA_LOW)
                {
                    return pen;
                }
            }
            return ViewMainFrame.Logger.Cfg.PenCfg.Pen[0];
        }
        /// <summary>
        /// ペン定義情報よりアイテム35:エリア上限リファレンスを求める
        /// </summary>
        /// <returns>ペン情報</returns>
        private CPen GetPenAreaHigh()
        {
            foreach (CPen pen in ViewMainFrame.Logger.Cfg.PenCfg.Pen)
            {
                if (pen.ItemNum == CVCFile.CPROFILE_ITEM_NUM_AREA_HIGH)
                {
                    return pen;
                }
            }
            return ViewMainFrame.Logger.Cfg.PenCfg.Pen[0];
        }

        /// <summary>
        /// Update paints the form at once, then the legend is pinned to the top right in chart
        /// percentages: a legend 20 wide gets X = 100 - 20 - 1 = 79.
        /// </summary>
        private void FormReferenceGraph_Shown(object sender, EventArgs e)
        {
            this.Update();

            this.chart1.Legends[0].Enabled = true;
            this.chart1.Legends[0].Position.X = 100.0f - this.chart1.Legends[0].Position.Width - 1.0f;
            this.chart1.Legends[0].Position.Y = 1.0f;
        }

        /// <summary>
        /// アクティベートする度に発生してしまうサブメニューの追加を抑止する
        /// </summary>
        /// <param name="message"></param>
        protected override void WndProc(ref Message message)
        {
            // The base handler runs first so the message is processed normally before the menu
            // check.
            base.WndProc(ref message);

            switch (message.Msg)
            {
                case 13:    //WM_GETTEXT
                case 546:   //WM_MDIACTIVATE
                    // MdiParent must be set, so this form is only usable as an MDI child; the
                    // first parent menu item is removed only when the count equals
                    // ParentFormMenuCount.
                    if (MdiParent.MainMenuStrip != null && MdiParent.MainMenuStrip.Items.Count == ParentFormMenuCount)
                    {
                        MdiParent.MainMenuStrip.Items.RemoveAt(0);
                    }
                    break;
            }
        }

        /// <summary>
        /// Closing by the user is cancelled, so the form stays open until the MDI parent itself
        /// closes.
        /// </summary>
        private void FormReferenceGraph_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.MdiFormClosing)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Returns early when the pointer has not moved; otherwise old tooltips are cleared and a
        /// tooltip is shown for each data point found under the pointer.
        /// </summary>
        private void chart1_MouseMove(object sender, MouseEventArgs e)
        {
            Point position = e.Location;
            if (this.PositinOnGraph.HasValue && position == this.PositinOnGraph.Value)
            {
                return;
            }

            ToolTipOnGraph.RemoveAll();
            PositinOnGraph = position;

            HitTestResult[] all = this.chart1.HitTest(position.X, position.Y, false, ChartElementType.DataPoint);
            foreach (HitTestResult result in all)
            {
                if ( result.ChartElementType == ChartElementType.DataPoint )
                {
                    // The value is read from the primary Y axis whatever axis the series uses.
                    double yValue = result.ChartArea.AxisY.PixelPositionToValue(position.Y);

                    // X axis values are OLE dates in days, so the offset from the axis minimum
                    // times 86400 gives seconds: 0.5 days becomes 43200.
                    int elapsedSeconds = (int)((result.ChartArea.AxisX.PixelPositionToValue(position.X) - result.ChartArea.AxisX.Minimum)*(3600*24));

                    // Gives the value to one decimal and the whole elapsed seconds, e.g.
                    // 23.4[C]@125[sec].
                    string toolTipText = String.Format("{0:f1}", yValue) + "[C]@" + elapsedSeconds.ToString() + "[sec]";

                    // The tooltip is drawn 15 pixels above the pointer.
                    ToolTipOnGraph.Show(toolTipText, this.chart1, position.X, position.Y - 15);
                }
            }
        }

    }
}
