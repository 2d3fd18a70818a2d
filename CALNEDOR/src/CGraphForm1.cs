using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace CALNEDOR
{
    /// <summary>
    /// ライブグラフ（モニタ中・ロギング中に表示する MDI 子フォーム）
    /// グラフ番号 GraphNum のペンを、右側の数値表示エリアと共に表示する。
    /// </summary>
    public partial class CGraphForm1 : Form
    {
        public CGraphForm1(CLogger2 logger, int graphNumber)
        {
            InitializeComponent();

            this.Logger = logger;
            this.GraphCfg = this.Logger.Cfg;
            this.GraphNum = graphNumber;
            this.PenCount = 0;
            this.PenNum = new int[0];
            this.ValueLabel = new Label[0];
            // The X window is 600 seconds until Setup reads it from the graph configuration.
            this.TimeWidth = new TimeSpan(0, 0, 600);
            this.IsPlotStarted = false;
            this.ParentFormMenuCount = 1;

            this.chart1.ChartAreas[0].AxisX.LabelStyle.Format = "HH:mm:ss";
            this.UpdateTitle();
        }

        /// <summary>
        /// グラフのセットアップ
        /// </summary>
        public void Setup()
        {
            /// 該当するグラフだけのペンにする
            this.PenCount = 0;
            int[] penNum = new int[this.GraphCfg.PenCfg.PenCount];
            for (int num = 0; num < this.GraphCfg.PenCfg.PenCount; num++)
            {
                if (this.GraphCfg.PenCfg.Pen[num].IsGraphEnable && this.GraphCfg.PenCfg.Pen[num].GraphNum == this.GraphNum)
                {
                    penNum[this.PenCount] = num;
                    this.PenCount++;
                    if (CGraph.PEN_COUNT_LIM <= this.PenCount)
                    {
                        break;
                    }
                }
            }
            this.PenNum = new int[this.PenCount];
            Array.Copy(penNum, this.PenNum, this.PenCount);

            this.SetSeries();
            this.ChangeAxis();
            this.SetNumericArea();
            this.UpdateTitle();
        }

        /// <summary>
        /// 数値表示の更新（タイマ周期毎）
        /// </summary>
        public void UpdateView()
        {
            // The values are those of the record just taken. On a timeout the logger blanks them,
            // so the numeric area shows empty values.
            CRecord record = this.Logger.LogData.Record;
            for (int i = 0; i < this.PenCount; i++)
            {
                this.ValueLabel[i].Text = record.Data[this.PenNum[i]];
            }
        }

        /// <summary>
        /// 最新レコードのプロット
        /// </summary>
        public void Plot()
        {
            this.UpdateTitle();
            if (this.PenCount == 0)
            {
                return;
            }

            CRecord record = this.Logger.LogData.Record;
            for (int i = 0; i < this.PenCount; i++)
            {
                double value;
                // A value that does not parse (a blank on a communication error) adds no point.
                if (double.TryParse(record.Data[this.PenNum[i]], out value))
                {
                    this.chart1.Series[i].Points.AddXY(record.Time, value);
                }
            }

            // X軸のスクロール: the window starts at the first plotted record and, once it is full,
            // moves so that the newest record stays at the right edge.
            if (!this.IsPlotStarted)
            {
                this.StartTime = record.Time;
                this.IsPlotStarted = true;
            }
            DateTime maxTime = this.StartTime + this.TimeWidth;
            if (maxTime < record.Time)
            {
                maxTime = record.Time;
            }
            this.chart1.ChartAreas[0].AxisX.Minimum = (maxTime - this.TimeWidth).ToOADate();
            this.chart1.ChartAreas[0].AxisX.Maximum = maxTime.ToOADate();
            this.chart1.Invalidate();
        }

        /// <summary>
        /// キャプションの更新。ロギング中はロギングファイル名を付ける（ファイル分割で変わる）。
        /// </summary>
        private void UpdateTitle()
        {
            string text = "Graph No. " + this.GraphNum.ToString();
            if (this.Logger.Status == CLogger2.ENUM_ACQUIRE_STATUS.LOGGING)
            {
                text = this.Logger.LogFile.LogFileName + " " + text;
            }
            this.Text = text;
            this.chart1.Titles[0].Text = text;
        }

        /// <summary> グラフのシリーズ生成と色付け </summary>
        private void SetSeries()
        {
            this.chart1.Series.Clear();
            bool isAxis2 = false;
            for (int i = 0; i < this.PenCount; i++)
            {
                CPen pen = this.GraphCfg.PenCfg.Pen[this.PenNum[i]];
                Series series = new Series(i.ToString());
                series.ChartType = SeriesChartType.Line;
                series.Legend = "";
                series.XValueType = ChartValueType.DateTime;
                series.BorderWidth = pen.LineWidth;
                series.Name = this.GetPenName(i);
                if (pen.AxisNum == CPen.AXIS_NUM_2)
                {
                    series.YAxisType = AxisType.Secondary;
                    series.Name = series.Name + " (" + "Y2" + ")";
                    isAxis2 = true;
                }
                else
                {
                    series.YAxisType = AxisType.Primary;
                }
                this.chart1.Series.Add(series);
                // Hidden pens keep their series, so the series index stays the pen position.
                series.ChartArea = pen.IsDisplayEnable ? "ChartArea1" : "";
            }
            this.chart1.ChartAreas[0].AxisY2.Enabled = isAxis2 ? AxisEnabled.True : AxisEnabled.False;

            // Pen colours as FormOnDemandGraph: mode 1 gives every pen the palette colour, mode 2
            // only the pens set to automatic colour.
            this.chart1.ApplyPaletteColors();
            for (int i = 0; i < this.PenCount; i++)
            {
                CPen pen = this.GraphCfg.PenCfg.Pen[this.PenNum[i]];
                if (this.GraphCfg.ViewCfg.Graph[this.GraphNum].PenColorMode != 2 || pen.IsAutoColor)
                {
                    pen.PlotColor = this.chart1.Series[i].Color;
                }
                else
                {
                    this.chart1.Series[i].Color = pen.PlotColor;
                }
            }
            this.GraphCfg.PenCfg.Save();
        }

        /// <summary> ペン名（項目名 + チャンネル番号またはチャンネル名） </summary>
        private string GetPenName(int i)
        {
            CPen pen = this.GraphCfg.PenCfg.Pen[this.PenNum[i]];
            string name = this.Logger.Vc.ItemName[pen.ItemNum];
            // Reference-line pens show only the item name.
            if (!this.Logger.IsReferenceLinePen(this.GraphNum, this.PenNum[i]))
            {
                name = name + " " + this.GetChannelName(i);
            }
            return name;
        }

        /// <summary> チャンネル番号（1～）またはチャンネル名 </summary>
        private string GetChannelName(int i)
        {
            CPen pen = this.GraphCfg.PenCfg.Pen[this.PenNum[i]];
            if (!this.GraphCfg.ViewCfg.IsChNameEnable)
            {
                return "ch:" + (pen.ChNum + 1).ToString();
            }
            return this.Logger.Vc.DispCh[this.Logger.Vc.ModelNo[pen.ItemNum], pen.ChNum].DispChName;
        }

        /// <summary> グラフの範囲・色・目盛線を設定する </summary>
        private void ChangeAxis()
        {
            CGraph graph = this.GraphCfg.ViewCfg.Graph[this.GraphNum];
            switch (graph.XRangeUnit)
            {
                case CGraph.X_RANGE_UNIT_0_SEC:
                    this.TimeWidth = new TimeSpan(0, 0, graph.XRange);
                    break;
                case CGraph.X_RANGE_UNIT_1_MINUTE:
                default:
                    this.TimeWidth = new TimeSpan(0, graph.XRange, 0);
                    break;
                case CGraph.X_RANGE_UNIT_2_HOUR:
                    this.TimeWidth = new TimeSpan(graph.XRange, 0, 0);
                    break;
                case CGraph.X_RANGE_UNIT_3_DAY:
                    this.TimeWidth = new TimeSpan(graph.XRange * 24, 0, 0);
                    break;
            }

            ChartArea area = this.chart1.ChartAreas[0];
            area.AxisX.LineColor = area.AxisY.LineColor = area.AxisY2.LineColor = graph.AxisColor;
            area.AxisX.MajorGrid.LineColor = area.AxisY.MajorGrid.LineColor = area.AxisY2.MajorGrid.LineColor = graph.AxisColor;
            area.BackColor = graph.BackColor;

            this.SetAxisRange(area.AxisY, graph.YRangeMode, graph.YRangeLow, graph.YRangeHigh, graph.YRangeDP);
            this.SetAxisRange(area.AxisY2, graph.Y2RangeMode, graph.Y2RangeLow, graph.Y2RangeHigh, graph.Y2RangeDP);
            this.SetAxisGrid(area.AxisY, graph.YRangeMajorGridMode, graph.YRangeMajorGridInterval, graph.YRangeMajorGridLineType);
            this.SetAxisGrid(area.AxisY2, graph.Y2RangeMajorGridMode, graph.Y2RangeMajorGridInterval, graph.Y2RangeMajorGridLineType);

            area.RecalculateAxesScale();
        }

        /// <summary> Y軸の範囲（固定の時は小数点桁数の書式も） </summary>
        private void SetAxisRange(Axis axis, int mode, double low, double high, int dp)
        {
            if (mode == CGraph.MODE_2_FIX)
            {
                axis.Minimum = low;
                axis.Maximum = high;
                axis.LabelStyle.Format = (0 < dp) ? "0." + new string('0', Math.Min(dp, 4)) : "";
            }
            else
            {
                // NaN lets the chart scale the axis by itself.
                axis.Minimum = double.NaN;
                axis.Maximum = double.NaN;
                axis.LabelStyle.Format = "";
            }
        }

        /// <summary> Y軸の目盛線 </summary>
        private void SetAxisGrid(Axis axis, int mode, double interval, int lineType)
        {
            switch (mode)
            {
                case CGraph.MODE_0_NONE:
                default:
                    axis.MajorGrid.Enabled = false;
                    axis.MajorTickMark.Interval = double.NaN;
                    axis.LabelStyle.Interval = double.NaN;
                    break;
                case CGraph.MODE_1_AUTO:
                    axis.MajorGrid.Enabled = true;
                    axis.IntervalAutoMode = IntervalAutoMode.FixedCount;
                    axis.MajorGrid.Interval = double.NaN;
                    axis.MajorTickMark.Interval = double.NaN;
                    axis.LabelStyle.Interval = double.NaN;
                    break;
                case CGraph.MODE_2_FIX:
                    axis.MajorGrid.Enabled = true;
                    axis.IntervalAutoMode = IntervalAutoMode.FixedCount;
                    axis.MajorGrid.Interval = interval;
                    axis.MajorTickMark.Interval = interval;
                    axis.LabelStyle.Interval = interval;
                    break;
            }
            switch (lineType)
            {
                case CGraph.LINE_TYPE_0_SOLID:
                default:
                    axis.MajorGrid.LineDashStyle = ChartDashStyle.Solid;
                    break;
                case CGraph.LINE_TYPE_1_DOT:
                    axis.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
                    break;
                case CGraph.LINE_TYPE_2_DASH:
                    axis.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
                    break;
            }
        }

        /// <summary>
        /// 数値表示エリアの作成: ペン毎に項目名（ItemNameFont）、チャンネル（ChNameFont）、現在値。
        /// </summary>
        private void SetNumericArea()
        {
            CGraph graph = this.GraphCfg.ViewCfg.Graph[this.GraphNum];
            Font itemNameFont = this.GraphCfg.ViewCfg.ItemNameFont;
            this.flowLayoutPanel1.Visible = graph.IsNumericEnable;
            this.flowLayoutPanel1.Width = graph.NumericAreaSize;
            this.flowLayoutPanel1.BackColor = graph.BackColor;
            this.flowLayoutPanel1.Controls.Clear();

            this.ValueLabel = new Label[this.PenCount];
            for (int i = 0; i < this.PenCount; i++)
            {
                CPen pen = this.GraphCfg.PenCfg.Pen[this.PenNum[i]];

                Label labelItem = new Label();
                labelItem.AutoSize = true;
                labelItem.Font = itemNameFont;
                labelItem.ForeColor = graph.AxisColor;
                labelItem.Text = this.Logger.Vc.ItemName[pen.ItemNum];

                Label labelCh = new Label();
                labelCh.AutoSize = true;
                labelCh.Font = this.GraphCfg.ViewCfg.ChNameFont;
                labelCh.ForeColor = graph.AxisColor;
                labelCh.Text = this.Logger.IsReferenceLinePen(this.GraphNum, this.PenNum[i]) ? "" : this.GetChannelName(i);

                this.ValueLabel[i] = new Label();
                this.ValueLabel[i].AutoSize = true;
                this.ValueLabel[i].Font = new Font(itemNameFont.FontFamily, itemNameFont.Size * 2, FontStyle.Bold);
                this.ValueLabel[i].ForeColor = pen.PlotColor;
                this.ValueLabel[i].Margin = new Padding(3, 0, 3, 12);

                // Hidden pens are not drawn, so their values are not shown either.
                labelItem.Visible = labelCh.Visible = this.ValueLabel[i].Visible = pen.IsDisplayEnable;
                this.flowLayoutPanel1.Controls.Add(labelItem);
                this.flowLayoutPanel1.Controls.Add(labelCh);
                this.flowLayoutPanel1.Controls.Add(this.ValueLabel[i]);
            }
            this.UpdateView();
        }

        /// <summary>
        /// 親フォームの項目を削除する（FormOnDemandGraph と同じ）
        /// </summary>
        protected override void WndProc(ref Message message)
        {
            base.WndProc(ref message);

            // 2つ目が表示されるとき、Aeroを使用していないとき
            if (message.Msg == 0x0d || message.Msg == 0x0222)
            {
                // A maximized MDI child merges an extra entry into the parent's menu strip; it is
                // removed while the strip holds exactly ParentFormMenuCount items.
                if (this.MdiParent.MainMenuStrip != null && this.MdiParent.MainMenuStrip.Items.Count == this.ParentFormMenuCount)
                {
                    this.MdiParent.MainMenuStrip.Items.RemoveAt(0);
                }
            }
        }

        /// <summary>
        /// 画面を閉じるイベント
        /// </summary>
        private void CGraphForm1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // FormMainFrame updates every live graph on each tick without a disposed check, so the
            // user may not close one; the forms go with the main window or with CloseLiveGraph.
            if (e.CloseReason != CloseReason.MdiFormClosing)
            {
                e.Cancel = true;
            }
        }

        #region プロパティ
        public int GraphNum { get; set; }
        public int PenCount { get; set; }
        /// <summary>
        /// PenNum maps each series index to a configured pen number.
        /// </summary>
        public int[] PenNum { get; set; }
        public TimeSpan TimeWidth { get; set; }

        // 親フォーム削除用
        public int ParentFormMenuCount { get; set; }

        private CLogger2 Logger { get; set; }
        private CCfg GraphCfg { get; set; }

        // 数値表示エリアの現在値ラベル（シリーズと同じ順）
        private Label[] ValueLabel { get; set; }

        // 最初にプロットしたレコードの時刻（X軸の左端）
        private DateTime StartTime { get; set; }
        private bool IsPlotStarted { get; set; }
        #endregion プロパティ
    }
}
