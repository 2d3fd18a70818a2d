/*
 * Draws one numbered graph of logged data in an MDI child window and lets the user place a
 * reference line, a band of low and high values, over it in one of three modes. Data enters
 * through SetChartDataY1, which builds a CChartData with per-pen statistics and then writes the
 * reference line into the low and high reference-pen slots from a chosen start record. PlotGraph
 * copies those records into chart series and then starts the judgement in the main frame. Setup
 * builds the pen list and series, so it and SetChartDataY1 must come before PlotGraph. Every
 * control change goes through UpdateGraphWithReferenceLine, which copies the controls into
 * BasicOperation, places the line again and replots, with IsProcessingAnotherControll blocking
 * nested updates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using P03VC1;
using static CALNEDOR.CJudgement;

namespace CALNEDOR
{
    public partial class FormOnDemandGraph : Form
    {
        /// <summary>
        /// Builds the form around the main frame's logger, configuration and settings for graph
        /// number num. It localizes the captions, lists the reference line files in the project
        /// folder and shows or hides the judgement controls. The chart is then moved and resized to
        /// match that visibility.
        /// </summary>
        public FormOnDemandGraph(FormMainFrame viewMainFrame, int num)
        {
            InitializeComponent();

            this.ViewMainFrame = viewMainFrame;
            // Logger and GraphCfg are the main frame's own objects, so pen colors written by
            // SetSeriesAutoColor go straight into the shared configuration.
            this.Logger = this.ViewMainFrame.Logger;
            this.GraphCfg = this.Logger.Cfg;
            this.IsProcessingAnotherControll = false;
            this.IsEnableReferenceLineJudgement = this.ViewMainFrame.BasicOperation.IsEnableReferenceLineJudgement;
            this.PositinOnGraph = null;
            this.ToolTipOnGraph = new ToolTip();
            this.GraphNum = num;
            this.PenCount = 0;
            this.PenNum = null;
            // Defaults of 600 samples and 600 seconds hold only until ChangeAxis recomputes both
            // from the graph and log cycle settings.
            this.PlotWidth = 600;
            this.TimeWidth = new TimeSpan(0, 0, this.PlotWidth);
            this.ChartDataY1 = null;
            this.ChartDataY2 = null;
            // WndProc compares the parent's menu item count with this value, so 1 means a parent
            // menu with exactly one item loses that item.
            this.ParentFormMenuCount = 1;
            this.IsEnableReference = false;
            this.ChartOnDemand = this.chart1;

            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);

            // X values are DateTime points, so labels show only the time of day, even when the
            // range spans several days.
            this.chart1.ChartAreas[0].AxisX.LabelStyle.Format = "HH:mm:ss";

           // English and any unknown locale keep the designer captions and change only the window
           // title.
           switch(this.ViewMainFrame.OperationSetting.LocaleCode)
            {
                case (int)ENUM_LANGUAGE.JAPANEASE:
                    this.Text = "デマンドグラフ";
                    this.groupBox1.Text = "判定基準線配置モード選択 :";
                    // Chained assignment gives the radio button and its matching group box the
                    // same caption.
                    this.radioButton1.Text = this.groupBox2.Text = "1. 測定値の変化点を指定";
                    this.radioButton2.Text = this.groupBox3.Text = "2. 判定基準線を移動して設定";
                    this.radioButton3.Text = this.groupBox4.Text = "3. 判定基準線を自動配置";
                    this.groupBox5.Text = "4.判定基準線選択";
                    // The Japanese label keeps the same ranges as numericUpDown11 (-100.0 to
                    // 100.0) and numericUpDown12 (1 to 60).
                    this.label11.Text = "変化率 [℃/sample] (-100.0~100.0" + " / " + "1~60) :";
                    break;

                case (int)ENUM_LANGUAGE.ENGLISH:
                default:
                    this.Text = "On Demand Graph";
                    break;
            }

            // 他のアプリケーションで使用されている可能性のある判定基準線を一覧表示する
            this.comboBox51.Items.Clear();
            // SetCurrentDirectory changes the working directory of the whole process, not just
            // this form, so every relative path used afterwards resolves against the project
            // folder.
            Directory.SetCurrentDirectory(this.ViewMainFrame.Project.FolderPath);              //カレントディレクトリ
            // "." now refers to the project folder set just above. GetFiles lists only its top
            // level, without subfolders.
            DirectoryInfo directoryInfo = new DirectoryInfo(@"."); // フォルダ名（指定フォルダ以下のフォルダ、ファイルの取得）

            foreach (FileInfo file in directoryInfo.GetFiles())
            {
                // Upper-casing makes the match case-insensitive. "_LINE.CSV" may occur anywhere in
                // the name, so a name such as "A_LINE.CSV.BAK" is listed too.
                string targetFileName = file.Name.ToUpper();

                if (0 <= targetFileName.IndexOf("_LINE.CSV"))
                {
                    this.comboBox51.Items.Add(file.Name);
                    // Setting SelectedIndex raises comboBox51_SelectedIndexChanged. Because the
                    // selected name equals the current line file name, that handler does not
                    // reload anything.
                    if (targetFileName == Path.GetFileName(this.ViewMainFrame.ReferenceLine.LineFilePathAndName).ToUpper())
                    {
                        // The item just added is the last one, so Count - 1 is its index.
                        this.comboBox51.SelectedIndex = this.comboBox51.Items.Count - 1;
                    }
                }
            }
            // Group boxes appear only when reference line judgement is enabled. MoveChartPosition
            // then shifts the chart up into the freed space when they are hidden.
            this.groupBox1.Visible = this.groupBox2.Visible = this.groupBox3.Visible = this.groupBox4.Visible = this.groupBox5.Visible = this.IsEnableReferenceLineJudgement;
            this.MoveChartPosition(this.IsEnableReferenceLineJudgement);
        }

        /// <summary> 1本目グラフのデータにデータを代入する </summary>
        /// <param name="count"        > データ個数            </param>
        /// <param name="dataListX"    > 時間データ            </param>
        /// <param name="dataListListY"> CSVファイルのデータ3次元配列         </param>
        public CChartData SetChartDataY1(int count, List<double> dataListX, List<List<double>> dataListListY)
        {
            // The result is kept because PlotGraph and UpdateGraphWithReferenceLine both read
            // ChartDataY1 later.
            this.ChartDataY1 = this.SetChartData(count, dataListX, dataListListY);
            return this.ChartDataY1;
        }

        /// <summary> グラフのデータにデータを代入する </summary>
        /// <param name="count"        > データ個数         </param>
        /// <param name="dataX"        > 時間データ         </param>
        /// <param name="dataListListY"> CSVファイルのデータ3次元配列      </param>
        private CChartData SetChartData(int count, List<double> dataX, List<List<double>> dataListListY)
        {
            // Copies the first count samples into records, one DataY value per column of
            // dataListListY, where row 0 sets the column count. It then keeps each column's
            // minimum, maximum and average. Empty dataX returns an empty object with no reference
            // placement. A count larger than dataX.Count leaves DataList empty, but placement
            // still runs.
            CChartData chartData = new CChartData();
            if (0 < dataX.Count)
            {
                if (count <= dataX.Count)
                {
                    for (int iCount = 0; iCount < count; iCount++)
                    {
                        CChartData.CDataRecord record = new CChartData.CDataRecord();
                        record.DataX = dataX[iCount];
                        // The number of columns per row is taken from row 0 only, so every row is
                        // expected to have at least that many values.
                        for (int iPenNumber = 0; iPenNumber < dataListListY[0].Count; iPenNumber++)
                        {
                            record.DataY.Add(dataListListY[iCount][iPenNumber]);
                        }
                        chartData.DataList.Add(record);
                    }

                    // Statistics are computed before CreateReferenceLinePlotData overwrites the
                    // reference pen slots, so those pens report the logged values, not the line.
                    for (int iPenNumber = 0; iPenNumber < dataListListY[0].Count; iPenNumber++)
                    {
                        chartData.Detail.Add(new CChartData.CDetail());

                        double sum = 0.0;
                        for (int iCount = 0; iCount < count; iCount++)
                        {
                            double data = chartData.DataList[iCount].DataY[iPenNumber];

                            // Minimum and maximum move only when a sample lies beyond the current
                            // value, so the starting values set by CDetail act as the initial
                            // bounds.
                            if (data < chartData.Detail[iPenNumber].MinimumData) { chartData.Detail[iPenNumber].MinimumData = data; }
                            if (chartData.Detail[iPenNumber].MaximumData < data) { chartData.Detail[iPenNumber].MaximumData = data; }
                            sum += data;
                        }
                        // Example: values 1, 2 and 6 with count 3 give 9 / 3 = 3.0. A count of 0
                        // divides 0.0 by 0 and yields NaN.
                        chartData.Detail[iPenNumber].AverageData = sum / count;
                    }
                }
                // Runs whenever dataX is non-empty, even if no records were built.
                this.CreateReferenceLinePlotData(chartData);
            }
            return chartData;
        }

        /// <summary>
        /// 基準線ペンの位置を作成する
        /// </summary>
        /// <param name="chartData"></param>
        private void CreateReferenceLinePlotData(CChartData chartData)
        {
            // The wait cursor is shown only for the placement and is then put back to whatever
            // cursor was active before.
            System.Windows.Forms.Cursor currentCursor = System.Windows.Forms.Cursor.Current;
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            // Any mode value not listed falls to move-position mode with the stored
            // TargetStartNumber.
            switch (this.ViewMainFrame.BasicOperation.ReferencePositionMode)
            {
                case (int)CBasicOperation.ReferencePositionModeType.RISING_CONDITION_MODE:
                    this.CreateReferenceLinePlotDataByRisingConditionMode(chartData);
                    break;

                case (int)CBasicOperation.ReferencePositionModeType.MOVE_POSITION_MODE:
                default:
                    this.CreateReferenceLinePlotDataByMovePositionMode(chartData, this.ViewMainFrame.BasicOperation.TargetStartNumber);
                    break;

                case (int)CBasicOperation.ReferencePositionModeType.AUTO_MODE:
                    this.CreateReferenceLinePlotDataByAutoMode(chartData);
                    break;
            }
            System.Windows.Forms.Cursor.Current = currentCursor;
        }

        /// <summary>
        /// 基準線ペンの位置を「判定する軸の条件指定」で作成する
        /// </summary>
        /// <param name="chartData"></param>
        private void CreateReferenceLinePlotDataByRisingConditionMode(CChartData chartData)
        {
            // -1 means no start record has been found yet. It is replaced by 0 if the search fails
            // or is skipped because the ratio is 0.
            int minimumTargetStartNumber = -1;

            if (this.ViewMainFrame.BasicOperation.JudgeRatio != 0.0)
            {
                // These pen indexes are excluded from the slope test, because their slots hold the
                // reference line itself, not measurements.
                int penNumberLow = this.ViewMainFrame.Logger.GetPenNumberReferenceLineLow(this.GraphNum);
                int penNumberHigh = this.ViewMainFrame.Logger.GetPenNumberReferenceLineHigh(this.GraphNum);

                /// [℃/sample]に変換
                double judgeRatio = this.ViewMainFrame.BasicOperation.JudgeRatio / this.ViewMainFrame.BasicOperation.JudgeTime;

                // 変化率が最初に上回る(下回る)場所を算出
                for (int targetStartNumber = 0; targetStartNumber < chartData.DataList.Count - this.ViewMainFrame.BasicOperation.JudgeTime; targetStartNumber++)
                {
                    // Each start record is compared with the record JudgeTime samples later. The
                    // loop bound keeps that later index inside DataList, and data no longer than
                    // JudgeTime samples gives no iterations.
                    List<double> dataListYLow = chartData.DataList[targetStartNumber].DataY;

                    for (int penNumber = 0; penNumber < dataListYLow.Count; penNumber++)
                    {
                        // 判定基準線ペンは計算しない
                        if (penNumber == penNumberLow || penNumber == penNumberHigh)
                        {
                            continue;
                        }

                        // Example: JudgeRatio 1.0 and JudgeTime 10 give a threshold of 0.1 per
                        // sample. A pen going from 20.0 to 21.5 over 10 samples gives 0.15, which
                        // exceeds 0.1, so this start is taken.
                        double judgeDataYHigh = chartData.DataList[targetStartNumber + this.ViewMainFrame.BasicOperation.JudgeTime].DataY[penNumber];

                        // A negative threshold looks for the first fall steeper than it, and a
                        // positive one for the first rise steeper than it. Equal slopes do not
                        // match because both comparisons are strict.
                        if(judgeRatio < 0.0)
                        {
                            if ((judgeDataYHigh - dataListYLow[penNumber]) / this.ViewMainFrame.BasicOperation.JudgeTime < judgeRatio)
                            {
                                minimumTargetStartNumber = targetStartNumber;
                                break;
                            }
                        }
                        else
                        {
                            if (judgeRatio < (judgeDataYHigh - dataListYLow[penNumber]) / this.ViewMainFrame.BasicOperation.JudgeTime)
                            {
                                minimumTargetStartNumber = targetStartNumber;
                                break;
                            }
                        }
        	        }
                    // The first qualifying start on any pen ends the whole search, so the earliest
                    // record wins.
                    if (0 <= minimumTargetStartNumber) { break; }
                }
            }

            // 判定基準線を初期状態に戻す
            if (minimumTargetStartNumber < 0)
            {
                minimumTargetStartNumber = 0;
            }
            // The found start is stored and mirrored in numericUpDown21. A changed value there
            // raises numericUpDown21_ValueChanged, which updates again unless
            // IsProcessingAnotherControll is already set.
            this.ViewMainFrame.BasicOperation.TargetStartNumber = minimumTargetStartNumber;
            this.numericUpDown21.Value = this.ViewMainFrame.BasicOperation.TargetStartNumber;

            // Placement itself is shared with move-position mode and differs only in where the
            // start record comes from.
            this.CreateReferenceLinePlotDataByMovePositionMode(chartData, minimumTargetStartNumber);
        }

        /// <summary>
        /// 基準線ペンの位置を「判定基準線を移動して設定」で作成する
        /// </summary>
        /// <param name="chartData"></param>
        private void CreateReferenceLinePlotDataByMovePositionMode(CChartData chartData, int startNumber)
        {
            // Writes LowHigh[0] into the low reference pen and LowHigh[1] into the high reference
            // pen, one value per record from startNumber onward. Records outside that window keep
            // whatever their slots held before.
            int penNumberLow = this.Logger.GetPenNumberReferenceLineLow(this.GraphNum);
            int penNumberHigh = this.Logger.GetPenNumberReferenceLineHigh(this.GraphNum);

            if (0 <= penNumberLow && 0 <= penNumberHigh)
            {
                int targetStartNumber = startNumber;
                foreach (double low in this.ViewMainFrame.ReferenceLine.DataRangeLine.LowHigh[0])
                {
                    // Writing stops at the end of the data. Example: a 5-point line starting at
                    // 598 in 600 records fills only records 598 and 599.
                    if (chartData.DataList.Count <= targetStartNumber)
                    {
                        break;
                    }
                    chartData.DataList[targetStartNumber].DataY[penNumberLow] = low;
                    targetStartNumber++;
                }

                // The high line is written from the same start record, so both bands stay aligned
                // record for record.
                targetStartNumber = startNumber;
                foreach (double high in this.ViewMainFrame.ReferenceLine.DataRangeLine.LowHigh[1])
                {
                    if (chartData.DataList.Count <= targetStartNumber)
                    {
                        break;
                    }
                    chartData.DataList[targetStartNumber].DataY[penNumberHigh] = high;
                    targetStartNumber++;
                }
            }
            else
            {
                // 判定基準線選択を行う機器が対象のため,編集機能を操作不可にする
                this.groupBox1.Enabled = this.groupBox2.Enabled = groupBox3.Enabled = this.groupBox4.Enabled = this.groupBox5.Enabled = false;
            }
        }

        /// <summary>
        /// 基準線ペンの位置を「判定基準線を自動配置」で作成する
        /// </summary>
        /// <param name="chartData"></param>
        private void CreateReferenceLinePlotDataByAutoMode(CChartData chartData)
        {
            int minimumCountOutOfReferenceNumber;
            // Picks the start with the fewest out-of-band records. The out parameter returns that
            // count for the success message below.
            int minimumTargetStartNumber = this.GetCountOutOfRange(chartData, out minimumCountOutOfReferenceNumber);

            this.ViewMainFrame.BasicOperation.TargetStartNumber = minimumTargetStartNumber;
            this.numericUpDown21.Value = this.ViewMainFrame.BasicOperation.TargetStartNumber;

            this.CreateReferenceLinePlotDataByMovePositionMode(chartData, minimumTargetStartNumber);

            switch (this.ViewMainFrame.OperationSetting.LocaleCode)
            {
                case (int)ENUM_LANGUAGE.JAPANEASE:
                    // Placement counts as successful only when no record in the window falls
                    // outside the band.
                    if (minimumCountOutOfReferenceNumber == 0)
                    {
                        this.label31.Text = "自動配置成功";
                    }
                    else
                    {
                        this.label31.Text = "自動配置失敗";
                    }
                    break;

                case (int)ENUM_LANGUAGE.ENGLISH:
                default:
                    if (minimumCountOutOfReferenceNumber == 0)
                    {
                        this.label31.Text = "Successful placement.";
                    }
                    else
                    {
                        this.label31.Text = "Placement failure.";
                    }
                    break;
            }
        }

        /// <summary>
        /// 範囲外となる数が最小になる判定基準線の配置開始番号を求める
        /// </summary>
        /// <param name="chartData"></param>
        private int GetCountOutOfRange(CChartData chartData, out int minimumCountOutOfReferenceNumber)
        {
            // 求める値
            int minimumTargetStartNumber = 0;

            int penNumberLow = this.ViewMainFrame.Logger.GetPenNumberReferenceLineLow(this.GraphNum);
            int penNumberHigh = this.ViewMainFrame.Logger.GetPenNumberReferenceLineHigh(this.GraphNum);

            // 各判定基準線
            CReferenceLine.CDataRange dataRangeLine = this.ViewMainFrame.ReferenceLine.DataRangeLine;

            # region /// 判定基準線情報の確認

            // 最小配置番号
            minimumCountOutOfReferenceNumber = chartData.DataList.Count;

            // 判定の高さ分の繰り返し処理
            for (int targetStartNumber = 0; targetStartNumber <= chartData.DataList.Count - dataRangeLine.Count; targetStartNumber++)
            {
                // 配置していない処理数
                int countOutOfReferenceNumber = 0;

                // i walks the records under the window while iRange walks the line. Example: a
                // start of 2 with a 3-point line checks records 2, 3 and 4 against line points 0,
                // 1 and 2.
                int i = targetStartNumber;

                // 判定数分ごと判定
                for (int iRange = 0; iRange < dataRangeLine.Count; iRange++)
                {
                    // 判定1点目
                    double dataRangeLow = dataRangeLine.LowHigh[0][iRange];

                    // 判定2点目
                    double dataRangeHigh = dataRangeLine.LowHigh[1][iRange];

                    List<double> dataListY = chartData.DataList[i].DataY;
                    for (int penNumber = 0; penNumber < dataListY.Count; penNumber++)
                    {
                        // 判定基準線ペンは計算しない
                        if (penNumber == penNumberLow || penNumber == penNumberHigh)
                        {
                            continue;
                        }

                        if (dataListY[penNumber] < dataRangeLow || dataRangeHigh < dataListY[penNumber])
                        {
                            // A record is counted once no matter how many pens are out of band,
                            // because the break leaves the pen loop at the first miss.
                            countOutOfReferenceNumber++;
                            break;	//  範囲外のデータ数をチェックしたので次へ
                        }
                    }
                    i++;
                }

                // The strict comparison keeps the earliest start when two windows have the same
                // count.
                if (countOutOfReferenceNumber < minimumCountOutOfReferenceNumber)
                {
                    minimumCountOutOfReferenceNumber = countOutOfReferenceNumber;
                    minimumTargetStartNumber = targetStartNumber;
                }

                //範囲内に入ったのでそこで処理を終了する
                if (minimumCountOutOfReferenceNumber == 0)
                {
                    break;
                }
            }

            #endregion
            return minimumTargetStartNumber;
        }

        /// <summary>
        /// 画面を閉じるイベント
        /// </summary>
        private void FormOnDemandGraph_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 各値を保持
            if (this.radioButton1.Checked)
            {
                // Whichever radio button is checked decides the mode that is saved. If none is
                // checked, the stored mode is left unchanged.
                this.ViewMainFrame.BasicOperation.ReferencePositionMode = (int)CBasicOperation.ReferencePositionModeType.RISING_CONDITION_MODE;
            }
            else if (this.radioButton2.Checked)
            {
                this.ViewMainFrame.BasicOperation.ReferencePositionMode = (int)CBasicOperation.ReferencePositionModeType.MOVE_POSITION_MODE;
            }
            else if (this.radioButton3.Checked)
            {
                this.ViewMainFrame.BasicOperation.ReferencePositionMode = (int)CBasicOperation.ReferencePositionModeType.AUTO_MODE;
            }
            // The three numeric controls are saved exactly as shown, including any value set by
            // automatic placement.
            this.ViewMainFrame.BasicOperation.JudgeRatio = (double)this.numericUpDown11.Value;
            this.ViewMainFrame.BasicOperation.JudgeTime = (int)this.numericUpDown12.Value;
            this.ViewMainFrame.BasicOperation.TargetStartNumber = (int)this.numericUpDown21.Value;

            // 保存する
            this.ViewMainFrame.OperationSetting.Save();

            // ×または[Alt]+[F4]が押されたら
            if (e.CloseReason != CloseReason.MdiFormClosing)
            {
                // 表示するように変更
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Collects the pens enabled for this graph number, up to CGraph.PEN_COUNT_LIM, builds
        /// their series and axes, and then loads the stored mode and values into the controls.
        /// Setting those controls can raise their change handlers, which update the graph only once
        /// ChartDataY1 exists.
        /// </summary>
        public void Setup()
        {
            /// 該当するグラフだけのペンにする
            this.PenCount = 0;
            // The scratch array is sized for every configured pen. Only the first PenCount entries
            // are copied into PenNum below.
            int[] penNum = new int[this.GraphCfg.PenCfg.PenCount];
            for (int num = 0; num < this.GraphCfg.PenCfg.PenCount; num++)
            {
                if (this.GraphCfg.PenCfg.Pen[num].IsGraphEnable && this.GraphCfg.PenCfg.Pen[num].GraphNum == this.GraphNum)
                {
                    penNum[this.PenCount] = num;
                    this.PenCount++;
                    // Pens beyond the limit are dropped, in configuration order.
                    if (CGraph.PEN_COUNT_LIM <= this.PenCount)
                    {
                        break;
                    }
                }
            }
            // With no matching pen, the earlier PenNum and series are left as they were, and axis
            // setup is skipped.
            if (0 < this.PenCount)
            {
                this.PenNum = null;
                // PenNum maps series index to pen configuration index, so series i always draws
                // pen PenNum[i].
                this.PenNum = new int[this.PenCount];
                for (int i = 0; i < this.PenCount; i++)
                {
                    this.PenNum[i] = penNum[i];
                }
                this.GraphSetup();
                this.ChangeAxis();
            }

            // 設定モードを変更
            switch (this.ViewMainFrame.BasicOperation.ReferencePositionMode)
            {
                case (int)CBasicOperation.ReferencePositionModeType.RISING_CONDITION_MODE:
                    // Checking a radio button raises its CheckedChanged handler, which enables the
                    // matching group box and updates the graph.
                    this.radioButton1.Checked = true;
                    break;
                case (int)CBasicOperation.ReferencePositionModeType.MOVE_POSITION_MODE:
                    this.radioButton2.Checked = true;
                    break;
                case (int)CBasicOperation.ReferencePositionModeType.AUTO_MODE:
                // Any unknown stored mode selects automatic placement.
                default:
                    this.radioButton3.Checked = true;
                    break;
            }

            // 設定値を変更
            this.numericUpDown11.Value = (decimal)this.ViewMainFrame.BasicOperation.JudgeRatio;
            // JudgeTime must lie between 1 and 60 and TargetStartNumber between 0 and 599, the
            // ranges the designer gives these controls.
            this.numericUpDown12.Value = this.ViewMainFrame.BasicOperation.JudgeTime;
            this.numericUpDown21.Value = this.ViewMainFrame.BasicOperation.TargetStartNumber;
        }

        /// <summary>
        /// グラフ表示内容のカスタマイズ
        /// </summary>
        private void GraphSetup()
        {
            // Series are rebuilt first, because the axis and width settings below index
            // chart1.Series by the same position as PenNum.
            SetSeriesAutoColor();

            bool Axis2 = false;
            for (int iCount = 0; iCount < this.PenCount; iCount++)
            {
                switch (this.GraphCfg.PenCfg.Pen[this.PenNum[iCount]].AxisNum)
                {
                    case CPen.AXIS_NUM_1:
                    default:
                        this.chart1.Series[iCount].YAxisType = AxisType.Primary;
                        break;
                    case CPen.AXIS_NUM_2:
                        this.chart1.Series[iCount].YAxisType = AxisType.Secondary;
                        // The secondary Y axis is turned on only when at least one pen is assigned
                        // to it.
                        Axis2 = true;
                        break;
                }
                this.chart1.Series[iCount].BorderWidth = this.GraphCfg.PenCfg.Pen[this.PenNum[iCount]].LineWidth;
            }

            if (Axis2)
            {
                this.chart1.ChartAreas[0].AxisY2.Enabled = AxisEnabled.True;
            }
            else
            {
                this.chart1.ChartAreas[0].AxisY2.Enabled = AxisEnabled.False;
            }

            // Uses the form caption, which PlotGraph later replaces with the log file name and
            // graph number.
            this.chart1.Titles[0].Text = this.Text;
        }

        /// <summary> グラフの範囲を設定する </summary>
        private void ChangeAxis()
        {
            // Converts the configured X range to TimeWidth and to a count of seconds, and then to
            // a count of samples in PlotWidth. It then applies the axis colors, Y ranges, label
            // formats and grid settings for this graph number.
            float xRange = this.GraphCfg.ViewCfg.Graph[this.GraphNum].XRange;
            int unit = this.GraphCfg.ViewCfg.Graph[this.GraphNum].XRangeUnit;
            switch (unit)
            {
                case CGraph.X_RANGE_UNIT_0_SEC:
                    // Example: an XRange of 1.5 minutes gives a TimeWidth of 1 minute, because the
                    // cast truncates, but xRange becomes 90 seconds.
                    this.TimeWidth = new TimeSpan(0, 0, (int)xRange);
                    break;
                case CGraph.X_RANGE_UNIT_1_MINUTE:
                default:
                    this.TimeWidth = new TimeSpan(0, (int)xRange, 0);
                    xRange *= 60;
                    break;
                case CGraph.X_RANGE_UNIT_2_HOUR:
                    this.TimeWidth = new TimeSpan((int)xRange, 0, 0);
                    xRange *= 3600;
                    break;
                case CGraph.X_RANGE_UNIT_3_DAY:
                    // Days are expressed in hours, so 2 days become a 48-hour span, and xRange
                    // becomes 172800 seconds.
                    this.TimeWidth = new TimeSpan((int)(xRange * 24), 0, 0);
                    xRange *= 86400;
                    break;
            }

            unit = this.GraphCfg.LogCfg.CycleTimeUnit;
            switch (unit)
            {
                case 0: //ms
                    // Example: 600 seconds with a cycle time of 500 ms gives 600 * 1000 / 500 =
                    // 1200 samples. With any other unit, a cycle time of 2 gives 300.
                    xRange = xRange * 1000 / this.GraphCfg.LogCfg.CycleTime;
                    break;
                default:
                    xRange /= this.GraphCfg.LogCfg.CycleTime;
                    break;
            }
            this.PlotWidth = (int)xRange;

            Axis axisX = this.chart1.ChartAreas[0].AxisX;
            Axis axisY1 = this.chart1.ChartAreas[0].AxisY;
            Axis axisY2 = this.chart1.ChartAreas[0].AxisY2;
            Grid gridX1 = this.chart1.ChartAreas[0].AxisX.MajorGrid;
            // One configured color is shared by the X and Y axis lines and all major grids.
            axisX.LineColor = axisY1.LineColor = axisY2.LineColor = axisY1.MajorGrid.LineColor = axisY2.MajorGrid.LineColor = gridX1.LineColor = this.GraphCfg.ViewCfg.Graph[this.GraphNum].AxisColor;
            this.chart1.ChartAreas[0].BackColor = this.GraphCfg.ViewCfg.Graph[this.GraphNum].BackColor;
            switch (this.GraphCfg.ViewCfg.Graph[this.GraphNum].YRangeMode)
            {
                case CGraph.MODE_0_NONE: //auto
                case CGraph.MODE_1_AUTO:
                default:
                    // NaN lets the chart choose the Y limits from the data.
                    this.chart1.ChartAreas[0].AxisY.Minimum = double.NaN;
                    this.chart1.ChartAreas[0].AxisY.Maximum = double.NaN;
                    this.chart1.ChartAreas[0].AxisY.LabelStyle.Format = "";
                    break;

                case CGraph.MODE_2_FIX: //manual
                    this.chart1.ChartAreas[0].AxisY.Minimum = this.GraphCfg.ViewCfg.Graph[this.GraphNum].YRangeLow;
                    this.chart1.ChartAreas[0].AxisY.Maximum = this.GraphCfg.ViewCfg.Graph[this.GraphNum].YRangeHigh;
                    // The decimal place count 1 to 4 picks a matching number format. 0 and any
                    // other value keep the default format.
                    switch (this.GraphCfg.ViewCfg.Graph[this.GraphNum].YRangeDP)
                    {
                        case 0:
                        default:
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


            switch (this.GraphCfg.ViewCfg.Graph[this.GraphNum].Y2RangeMode)
            {
                case CGraph.MODE_0_NONE: //auto
                case CGraph.MODE_1_AUTO:
                default:
                    this.chart1.ChartAreas[0].AxisY2.Minimum = double.NaN;
                    this.chart1.ChartAreas[0].AxisY2.Maximum = double.NaN;
                    this.chart1.ChartAreas[0].AxisY2.LabelStyle.Format = "";
                    break;

                case CGraph.MODE_2_FIX: //manual
                    this.chart1.ChartAreas[0].AxisY2.Minimum = this.GraphCfg.ViewCfg.Graph[this.GraphNum].Y2RangeLow;
                    this.chart1.ChartAreas[0].AxisY2.Maximum = this.GraphCfg.ViewCfg.Graph[this.GraphNum].Y2RangeHigh;
                    switch (this.GraphCfg.ViewCfg.Graph[this.GraphNum].Y2RangeDP)
                    {
                        case 0:
                        default:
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

            // 目盛線の設定
            switch (this.GraphCfg.ViewCfg.Graph[this.GraphNum].YRangeMajorGridMode)
            {
                // Mode 0 and unknown modes hide the grid and return tick and label spacing to
                // automatic.
                case CGraph.MODE_0_NONE:
                default:
                    this.chart1.ChartAreas[0].AxisY.MajorGrid.Enabled = false;
                    this.chart1.ChartAreas[0].AxisY.MajorTickMark.Interval = double.NaN;
                    this.chart1.ChartAreas[0].AxisY.LabelStyle.Interval = double.NaN;
                    break;

                case CGraph.MODE_1_AUTO:
                    this.chart1.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
                    this.chart1.ChartAreas[0].AxisY.IntervalAutoMode = IntervalAutoMode.FixedCount;
                    this.chart1.ChartAreas[0].AxisY.MajorGrid.Interval = double.NaN;
                    this.chart1.ChartAreas[0].AxisY.MajorTickMark.Interval = double.NaN;
                    this.chart1.ChartAreas[0].AxisY.LabelStyle.Interval = double.NaN;
                    break;

                case CGraph.MODE_2_FIX:
                    this.chart1.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
                    this.chart1.ChartAreas[0].AxisY.IntervalAutoMode = IntervalAutoMode.FixedCount;
                    // In fixed mode, the grid, tick marks and labels all share the configured
                    // interval.
                    this.chart1.ChartAreas[0].AxisY.MajorGrid.Interval = this.GraphCfg.ViewCfg.Graph[this.GraphNum].YRangeMajorGridInterval;
                    this.chart1.ChartAreas[0].AxisY.MajorTickMark.Interval = this.GraphCfg.ViewCfg.Graph[this.GraphNum].YRangeMajorGridInterval;
                    this.chart1.ChartAreas[0].AxisY.LabelStyle.Interval = this.GraphCfg.ViewCfg.Graph[this.GraphNum].YRangeMajorGridInterval;
                    break;
            }
            switch (this.GraphCfg.ViewCfg.Graph[this.GraphNum].YRangeMajorGridLineType)
            {
                case CGraph.LINE_TYPE_0_SOLID:
                default:
                    this.chart1.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Solid;
                    break;
                case CGraph.LINE_TYPE_1_DOT:
                    this.chart1.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
                    break;

                case CGraph.LINE_TYPE_2_DASH:
                    this.chart1.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
                    break;
            }

            switch (this.GraphCfg.ViewCfg.Graph[this.GraphNum].Y2RangeMajorGridMode)
            {
                case CGraph.MODE_0_NONE:
                default:
                    this.chart1.ChartAreas[0].AxisY2.MajorGrid.Enabled = false;
                    this.chart1.ChartAreas[0].AxisY2.MajorTickMark.Interval = double.NaN;
                    this.chart1.ChartAreas[0].AxisY2.LabelStyle.Interval = double.NaN;
                    break;

                case CGraph.MODE_1_AUTO:
                    this.chart1.ChartAreas[0].AxisY2.MajorGrid.Enabled = true;
                    this.chart1.ChartAreas[0].AxisY2.IntervalAutoMode = IntervalAutoMode.FixedCount;
                    this.chart1.ChartAreas[0].AxisY2.MajorGrid.Interval = double.NaN;
                    this.chart1.ChartAreas[0].AxisY2.MajorTickMark.Interval = double.NaN;
                    this.chart1.ChartAreas[0].AxisY2.LabelStyle.Interval = double.NaN;
                    break;

                case CGraph.MODE_2_FIX:
                    this.chart1.ChartAreas[0].AxisY2.MajorGrid.Enabled = true;
                    this.chart1.ChartAreas[0].AxisY2.IntervalAutoMode = IntervalAutoMode.FixedCount;
                    this.chart1.ChartAreas[0].AxisY2.MajorGrid.Interval = this.GraphCfg.ViewCfg.Graph[this.GraphNum].Y2RangeMajorGridInterval;
                    this.chart1.ChartAreas[0].AxisY2.MajorTickMark.Interval = this.GraphCfg.ViewCfg.Graph[this.GraphNum].Y2RangeMajorGridInterval;
                    this.chart1.ChartAreas[0].AxisY2.LabelStyle.Interval = this.GraphCfg.ViewCfg.Graph[this.GraphNum].Y2RangeMajorGridInterval;
                    break;
            }
            switch (this.GraphCfg.ViewCfg.Graph[this.GraphNum].Y2RangeMajorGridLineType)
            {
                case CGraph.LINE_TYPE_0_SOLID:
                default:
                    this.chart1.ChartAreas[0].AxisY2.MajorGrid.LineDashStyle = ChartDashStyle.Solid;
                    break;
                case CGraph.LINE_TYPE_1_DOT:
                    this.chart1.ChartAreas[0].AxisY2.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
                    break;
                case CGraph.LINE_TYPE_2_DASH:
                    this.chart1.ChartAreas[0].AxisY2.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
                    break;
            }

            // Applies the new limits and intervals now rather than at the next paint.
            this.chart1.ChartAreas[0].RecalculateAxesScale();

            // Enables cursor and range selection by mouse. X snaps to whole seconds.
            this.chart1.ChartAreas[0].CursorX.IsUserEnabled = true;
            this.chart1.ChartAreas[0].CursorX.IsUserSelectionEnabled = true;
            this.chart1.ChartAreas[0].CursorX.IntervalType = DateTimeIntervalType.Seconds;
            this.chart1.ChartAreas[0].CursorY.IsUserEnabled = true;
            this.chart1.ChartAreas[0].CursorY.IsUserSelectionEnabled = true;
            this.chart1.ChartAreas[0].CursorY.IntervalType = DateTimeIntervalType.Number;
        }

        /// <summary> 表示中のデータをすべてリセットする </summary>
        public void Reset()
        {
            // Only the first PenCount series are cleared, the same series that PlotGraph fills.
            for (int i = 0; i < this.PenCount; i++)
            {
                if (this.chart1.Series[i] != null)
                {
                    this.chart1.Series[i].Points.Clear();
                }
            }
        }

        /// <summary>
        /// Returns false, drawing nothing, when there is no chart or the logger buffer is empty.
        /// Otherwise it clears the series, sets the title and X range, and adds one point per
        /// record and pen. Reference pens get points only inside the placed window. Judgement runs
        /// after drawing.
        /// </summary>
        public bool PlotGraph()
        {
            if (this.chart1 == null)
            {
                return false;
            }

            if (this.Logger.FileBuffer.Count < 1)
            {
                return false;
            }

            this.Reset();

            // The graph number is shown exactly as stored, without adding 1.
            this.Text = this.Logger.LogFile.LogFileName + " Graph No. " + (this.GraphNum).ToString();
            this.chart1.Titles[0].Text = this.Text;

            // The empty-buffer check above keeps both indexes valid. The X range comes from the
            // logger buffer, while the points come from ChartDataY1.
            DateTime beginTime = this.Logger.FileBuffer[0].Time;
            DateTime endTime = this.Logger.FileBuffer[this.Logger.FileBuffer.Count - 1].Time;

            // DateTime X values are held by the chart as OLE Automation dates, so the limits are
            // converted the same way.
            this.chart1.ChartAreas[0].AxisX.Minimum = beginTime.ToOADate();
            this.chart1.ChartAreas[0].AxisX.Maximum = endTime.ToOADate();

            int recordIndex = 0;

            int penNumberLow = this.ViewMainFrame.Logger.GetPenNumberReferenceLineLow(this.GraphNum);
            int penNumberHigh = this.ViewMainFrame.Logger.GetPenNumberReferenceLineHigh(this.GraphNum);

            // Visibility is applied again before every plot, so the layout always matches the
            // judgement setting.
            this.groupBox1.Visible = this.groupBox2.Visible = this.groupBox3.Visible = this.groupBox4.Visible = this.groupBox5.Visible = this.IsEnableReferenceLineJudgement;
            this.MoveChartPosition(this.IsEnableReferenceLineJudgement);

            // 描画オーダー開始
            foreach (CChartData.CDataRecord dataRecord in this.ChartDataY1.DataList)
            {
                // DataX holds DateTime ticks stored as a double. Casting it back to long rebuilds
                // the timestamp.
                DateTime time = new DateTime((long)dataRecord.DataX);

                for (int iPen = 0; iPen < this.PenCount; iPen++)
                {
                    // DataY is indexed by pen configuration index, not by series index.
                    int num = PenNum[iPen];

                    // 判定基準線をチェック && 判定基準線配置範囲内確認 && 判定基準線の表示をチェック
                    if ((num != penNumberLow && num != penNumberHigh) ||
                        (this.ViewMainFrame.BasicOperation.TargetStartNumber <= recordIndex &&
                        recordIndex < this.ViewMainFrame.BasicOperation.TargetStartNumber + this.ViewMainFrame.ReferenceLine.DataRangeLine.Count &&
                        this.IsEnableReferenceLineJudgement == true))
                    {
                        // Ordinary pens always get a point. Reference pens get one only for
                        // records from TargetStartNumber up to, but not including,
                        // TargetStartNumber plus the line length, and only while judgement is
                        // enabled. Example: a start of 100 and a 50-point line draw records 100 to
                        // 149.
                        this.chart1.Series[iPen].Points.AddXY(time, dataRecord.DataY[num]);
                    }
                }
                recordIndex++;
            }

            // 再描画
            this.chart1.Invalidate();

            // Judgement runs after the points are in place, only when it is enabled, and only on a
            // graph that holds the reference-line pens: another graph would overwrite its result.
            if (this.IsEnableReferenceLineJudgement == true && 0 <= penNumberLow && 0 <= penNumberHigh)
            {
                // 判定基準線判定開始
                this.ViewMainFrame.DoJudgement(this.GraphNum);
            }

            return true;
        }

        /// <summary>
        /// Recomputes and redraws after any control change. It returns early until settings and
        /// chart data exist, such as while Setup loads the controls before the first
        /// SetChartDataY1.
        /// </summary>
        private void UpdateGraphWithReferenceLine()
        {
            if (this.ViewMainFrame.OperationSetting == null || this.ChartDataY1 == null)
            {
                return;
            }

            // The mode is taken from the radio button that is actually checked. This matters
            // because CheckedChanged also fires on the button being unchecked, and that handler
            // has already written its own mode.
            if (this.radioButton1.Checked)
            {
                this.ViewMainFrame.BasicOperation.ReferencePositionMode = (int)CBasicOperation.ReferencePositionModeType.RISING_CONDITION_MODE;
            }
            else if (this.radioButton2.Checked)
            {
                this.ViewMainFrame.BasicOperation.ReferencePositionMode = (int)CBasicOperation.ReferencePositionModeType.MOVE_POSITION_MODE;
            }
            else if (this.radioButton3.Checked)
            {
                this.ViewMainFrame.BasicOperation.ReferencePositionMode = (int)CBasicOperation.ReferencePositionModeType.AUTO_MODE;
            }
            this.ViewMainFrame.BasicOperation.JudgeRatio = (double)this.numericUpDown11.Value;
            this.ViewMainFrame.BasicOperation.JudgeTime = (int)this.numericUpDown12.Value;
            this.ViewMainFrame.BasicOperation.TargetStartNumber = (int)this.numericUpDown21.Value;

            // Placement writes into ChartDataY1 in place. Values from an earlier window stay in
            // the reference slots, but PlotGraph draws reference pens only inside the current
            // window.
            this.CreateReferenceLinePlotData(this.ChartDataY1);
            this.PlotGraph();
        }

        /// <summary>
        /// 印刷処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // bitmapを作る
            Bitmap printmap = new Bitmap(this.chart1.Width, this.chart1.Height);
            // bitmapにグラフ描画
            this.chart1.DrawToBitmap(printmap, new System.Drawing.Rectangle(0, 0, this.chart1.Width, this.chart1.Height));
            // 印字エリアにbitmap図形を描画
            e.Graphics.DrawImage(printmap, e.MarginBounds);
            // The whole chart is scaled into the page margins, so there is always exactly one
            // page.
            e.HasMorePages = false;
            // Releases the bitmap's GDI resources as soon as the page has been drawn.
            printmap.Dispose();
        }

        /// <summary>
        /// グラフの大きさのアップデート
        /// </summary>
        /// <param name="isPrint">印刷用かどうか</param>
        /// <param name="isEnableJudgement">判定有効かどうか</param>
        public void UpdateChartSize(bool isPrint, bool isEnableJudgement)
        {
            // On screen, the chart fills the form minus fixed margins. Example: a 1024 by 680 form
            // with judgement enabled gives 982 by 508. Printing uses a fixed 982 by 600.
            Size size = new Size();
            if (!isPrint)
            {
                size.Width = this.Width - CChartArea.WIDTH_MARGIN;
                if (isEnableJudgement)
                {
                    size.Height = this.Height - CChartArea.HEIGHT_MARGIN_ENABLE_JUDGEMENT;
                }
                else
                {
                    size.Height = this.Height - CChartArea.HEIGHT_MARGIN_DISABLE_JUDGEMENT;
                }
            }
            else
            {
                size.Width = CChartArea.WIDTH_PRINT;
                size.Height = CChartArea.HEIGHT_PRINT;

            }
            this.chart1.Size = size;
        }
        public void Print()
        {
            if (this.printDialog1.ShowDialog() == DialogResult.OK)
            {
                // Mono's PrintDialog leaves its printing controller on the document, which Mono's
                // preview keeps: the page went to the printer and the preview stayed blank.
                this.printDocument1.PrintController = new StandardPrintController();
                // The preview shares printDocument1, so it renders its pages through
                // printDocument1_PrintPage.
                this.printPreviewDialog1.ShowDialog();
            }
        }

        /// <summary> 自動色付けを行う場合、シリーズの色を設定する </summary>
        private void SetSeriesAutoColor()
        {
            // ApplyPaletteColors fills Series.Color with palette colors, so the loops below can
            // copy them into the pen configuration.
            this.SetSeries();
            this.chart1.ApplyPaletteColors();
            switch (this.GraphCfg.ViewCfg.Graph[this.GraphNum].PenColorMode)
            {
                // Mode 1 and unknown modes overwrite every pen's stored color with the palette
                // color.
                case 1:
                default:
                    //全体自動色付け
                    for (int iCount = 0; iCount < this.PenCount; iCount++)
                    {
                        this.GraphCfg.PenCfg.Pen[this.PenNum[iCount]].PlotColor = this.chart1.Series[iCount].Color;
                    }
                    break;

                case 2:
                    //ペン毎の自動色付け対応
                    for (int iCount = 0; iCount < this.PenCount; iCount++)
                    {
                        // In mode 2, auto-colored pens take the palette color, and the others push
                        // their stored color onto the series.
                        if (this.GraphCfg.PenCfg.Pen[this.PenNum[iCount]].IsAutoColor)
                        {
                            this.GraphCfg.PenCfg.Pen[this.PenNum[iCount]].PlotColor = this.chart1.Series[iCount].Color;
                        }
                        else
                        {
                            this.chart1.Series[iCount].Color = this.GraphCfg.PenCfg.Pen[this.PenNum[iCount]].PlotColor;
                        }
                    }
                    break;
            }
            // The pen configuration is saved on every call, even when no color changed.
            this.GraphCfg.PenCfg.Save();
        }

        /// <summary> グラフのシリーズ生成 </summary>
        private void SetSeries()
        {
            // Makes one series per entry of PenNum, in the same order, so series index i matches
            // PenNum[i].
            this.chart1.Series.Clear();
            for (int i = 0; i < this.PenCount; i++)
            {
                Series series = new Series(i.ToString());

                series.ChartArea = "";
                series.ChartType = SeriesChartType.Line;
                series.Legend = "";
                series.Name = i.ToString();
                series.XValueType = ChartValueType.DateTime;

                // The item index picks the measurement name from the logger's item name list.
                int itemNum = this.Logger.Cfg.PenCfg.Pen[this.PenNum[i]].ItemNum;
                string itemName = this.Logger.Vc.ItemName[itemNum];

                int iCh = this.Logger.Cfg.PenCfg.Pen[this.PenNum[i]].ChNum;

                switch (this.GraphCfg.PenCfg.Pen[this.PenNum[i]].AxisNum)
                {
                    case CPen.AXIS_NUM_1:
                    default:
                        series.YAxisType = AxisType.Primary;
                        series.Name = itemName;

                        // Reference line pens keep just the item name, and measurement pens add
                        // their channel.
                        if (!this.Logger.IsReferenceLinePen(this.GraphNum, this.PenNum[i]))
                        {
                            if (!this.Logger.Cfg.ViewCfg.IsChNameEnable)
                            {
                                // The channel number is shown 1-based, so ChNum 0 appears as "
                                // ch:1".
                                series.Name = series.Name + " ch:" + (iCh + 1).ToString();
                            }
                            else
                            {
                                series.Name = series.Name + " " + this.Logger.Vc.DispCh[0, iCh].DispChName;
                            }
                        }
                        break;

                    case CPen.AXIS_NUM_2:
                        series.YAxisType = AxisType.Secondary;
                        series.Name = itemName;

                        if (!this.Logger.IsReferenceLinePen(this.GraphNum, this.PenNum[i]))
                        {
                            if (!this.Logger.Cfg.ViewCfg.IsChNameEnable)
                            {
                                // Pens on the secondary axis get a "(Y2)" suffix so the legend
                                // shows which scale they use.
                                series.Name = series.Name + " ch:" + (iCh + 1).ToString() + " (" + "Y2" + ")";
                            }
                            else
                            {
                                series.Name = series.Name + " " + this.Logger.Vc.DispCh[0, iCh].DispChName + " (" + "Y2" + ")";
                            }
                        }
                        break;
                }
                chart1.Series.Add(series);

                if (this.GraphCfg.PenCfg.Pen[this.PenNum[i]].IsDisplayEnable)
                {
                    // A series with an empty chart area is not drawn. Hidden pens still get a
                    // series, so indexes stay aligned with PenNum.
                    series.ChartArea = "ChartArea1";
                }
                else
                {
                    series.ChartArea = "";
                }
            }
        }

        /// <summary>
        /// 親フォームの項目を削除する
        /// </summary>
        /// <param name="message"></param>
        protected override void WndProc(ref Message message)
        {
            // The base handling runs first, and the menu check follows for the two message codes
            // tested below.
            base.WndProc(ref message);

            // 2つ目が表示されるとき、Aeroを使用していないとき
            if (message.Msg == 0x0d || message.Msg == 0x0222)
            {
                // Only a main menu with exactly ParentFormMenuCount items loses its first item, so
                // a menu that has already been trimmed is left alone.
                if (this.MdiParent.MainMenuStrip != null && this.MdiParent.MainMenuStrip.Items.Count == this.ParentFormMenuCount)
                {
                    this.MdiParent.MainMenuStrip.Items.RemoveAt(0);
                }
            }
        }

        /// <summary>
        /// 現在値を変化率にするか固定値にするか
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // 編集できるのは変化率群だけ
            this.ViewMainFrame.BasicOperation.ReferencePositionMode = (int)CBasicOperation.ReferencePositionModeType.RISING_CONDITION_MODE;
            // The group box is enabled and shown only when judgement is enabled, while the other
            // two mode boxes are disabled.
            this.groupBox2.Enabled = this.groupBox2.Visible = this.IsEnableReferenceLineJudgement;
            this.groupBox3.Enabled = this.groupBox4.Enabled = false;
            // The auto-mode result text is cleared, because it does not apply outside auto mode.
            this.label31.Text = "";
            this.UpdateGraphWithReferenceLine();
        }

        /// <summary>
        /// リボンにある現在値を変化率にするか固定値にするか
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            // 編集できるのは位置指定群だけ
            this.ViewMainFrame.BasicOperation.ReferencePositionMode = (int)CBasicOperation.ReferencePositionModeType.MOVE_POSITION_MODE;
            this.groupBox3.Enabled = this.groupBox3.Visible = this.IsEnableReferenceLineJudgement;
            this.groupBox2.Enabled = this.groupBox4.Enabled = false;
            this.label31.Text = "";
            this.UpdateGraphWithReferenceLine();
        }

        /// <summary>
        /// 基準線を自動配置するか判断
        /// </summary>
        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            // 編集できるのは位置指定群だけ
            this.ViewMainFrame.BasicOperation.ReferencePositionMode = (int)CBasicOperation.ReferencePositionModeType.AUTO_MODE;
            // The result text is kept here, because auto placement writes it during the update.
            this.groupBox4.Enabled = this.groupBox4.Visible = this.IsEnableReferenceLineJudgement;
            this.groupBox2.Enabled = this.groupBox3.Enabled = false;
            this.UpdateGraphWithReferenceLine();
        }

        /// <summary>
        /// 判定基準線を左展開する
        /// </summary>
        private void buttonLeftAllow_Click(object sender, EventArgs e)
        {
            // The flag blocks numericUpDown21_ValueChanged from starting a second update while
            // MoveReferenceLine changes the value and updates itself.
            if (this.IsProcessingAnotherControll == false)
            {
                this.IsProcessingAnotherControll = true;
                this.MoveReferenceLine(-1);
                this.IsProcessingAnotherControll = false;
            }
        }

        /// <summary>
        /// 判定基準線を右展開する
        /// </summary>
        private void buttonRightAllow_Click(object sender, EventArgs e)
        {
            if (this.IsProcessingAnotherControll == false)
            {
                this.IsProcessingAnotherControll = true;
                this.MoveReferenceLine(1);
                this.IsProcessingAnotherControll = false;
            }
        }

        /// <summary>
        /// 判定基準線を移動する
        /// </summary>
        /// <param name="count">移動クリック数</param>
        private void MoveReferenceLine(int count)
        {
            // Moves are ignored outside the control's range. Example: 599 + 1 = 600 is above the
            // maximum, so nothing changes.
            int value = (int)this.numericUpDown21.Value + count;
            if (this.numericUpDown21.Minimum <= value && value <= this.numericUpDown21.Maximum)
            {
                this.numericUpDown21.Value = value;
                this.ViewMainFrame.BasicOperation.TargetStartNumber = (int)this.numericUpDown21.Value;
                this.UpdateGraphWithReferenceLine();
            }
        }

        /// <summary>
        /// 判定基準線の配置数または配置開始番号が変更されたら判定基準線情報を取得
        /// </summary>
        private void numericUpDown11_ValueChanged(object sender, EventArgs e)
        {
            // The flag stops re-entry, because rising and auto modes set numericUpDown21.Value
            // during the update, which raises another ValueChanged.
            if (this.IsProcessingAnotherControll == false)
            {
                this.IsProcessingAnotherControll = true;
                this.UpdateGraphWithReferenceLine();
                this.IsProcessingAnotherControll = false;
            }
        }
        /// <summary>
        /// 判定基準線の配置数または配置開始番号が変更されたら判定基準線情報を取得
        /// </summary>
        private void numericUpDown12_ValueChanged(object sender, EventArgs e)
        {
            if (this.IsProcessingAnotherControll == false)
            {
                this.IsProcessingAnotherControll = true;
                this.UpdateGraphWithReferenceLine();
                this.IsProcessingAnotherControll = false;
            }
        }
        
        /// <summary>
        /// 判定基準線の配置数または配置開始番号が変更されたら判定基準線情報を取得
        /// </summary>
        private void numericUpDown21_ValueChanged(object sender, EventArgs e)
        {
            if (this.IsProcessingAnotherControll == false)
            {
                this.IsProcessingAnotherControll = true;
                this.UpdateGraphWithReferenceLine();
                this.IsProcessingAnotherControll = false;
            }
        }

        /// <summary>
        /// グラフ上にマウスが移動したとき
        /// </summary>
        private void chart1_MouseMove(object sender, MouseEventArgs e)
        {
            // Work is done only when the pointer has moved since the last event. PositinOnGraph is
            // null until the first move.
            Point now = e.Location;
            if (this.PositinOnGraph == null || now != (Point)this.PositinOnGraph)
            {
                this.ToolTipOnGraph.RemoveAll();
                this.PositinOnGraph = now;
                // Only data points are hit-tested, so the tooltip appears only over a plotted
                // line.
                HitTestResult[] hits = this.chart1.HitTest(now.X, now.Y, false, ChartElementType.DataPoint);
                foreach (HitTestResult hit in hits)
                {
                    if (hit.ChartElementType == ChartElementType.DataPoint)
                    {
                        // マウスの位置を取得
                        double y = hit.ChartArea.AxisY.PixelPositionToValue(now.Y);
                        // X axis values are in days, so the offset from the axis minimum times
                        // 86400 gives seconds. Example: 0.0005 days gives 43.2, which truncates to
                        // 43.
                        int x = (int)((hit.ChartArea.AxisX.PixelPositionToValue(now.X) - hit.ChartArea.AxisX.Minimum) * 86400.0);
                        string toolTip = y.ToString("f1") + "[C]@" + x.ToString() + "[sec]";
                        // The tooltip is placed 15 pixels above the pointer.
                        this.ToolTipOnGraph.Show(toolTip, this.chart1, now.X, (now.Y - 15));
                    }
                }
            }
        }

        /// <summary>
        /// チャートの座標を移動する
        /// </summary>
        /// <param name="isEnableReferenceLineJudgement"></param>
        private void MoveChartPosition(bool isEnableReferenceLineJudgement)
        {
            // Places the chart below the control group boxes when judgement is enabled, or near
            // the top of the form when they are hidden. It then resizes the chart to fit.
            Point point;
            if (!isEnableReferenceLineJudgement)
            {
                point = new Point(this.chart1.Location.X, CChartArea.Y_DISABLE_JUDGEMENT);
            }
            else
            {
                point = new Point(this.chart1.Location.X, CChartArea.Y_ENABLE_JUDGEMENT);
            }
            this.chart1.Location = point;
            this.UpdateChartSize(false, isEnableReferenceLineJudgement);
        }

        private void comboBox51_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads only when the chosen file differs, ignoring case, from the current line
            // file. This is why the selection made in the constructor does not reload anything.
            if (Path.GetFileName(this.ViewMainFrame.ReferenceLine.LineFilePathAndName).ToUpper() != this.comboBox51.SelectedItem.ToString().ToUpper())
            {
                // 別のラインを選択している場合は更新する
                this.ViewMainFrame.ReferenceLine.LineFilePathAndName = Path.Combine(this.ViewMainFrame.Project.FolderPath, this.comboBox51.SelectedItem.ToString());
                            // The new file is loaded before the main frame replots, so the
                            // on-demand graph is redrawn with the new line.
                            this.ViewMainFrame.ReferenceLine.LoadLineFile();
                this.ViewMainFrame.PlotOnDemandGraph();
            }
        }

        /// <summary>
        /// Forces a paint and then applies the legend style and position from the settings.
        /// Positions not listed leave the legend as it is.
        /// </summary>
        private void FormOnDemandGraph_Shown(object sender, EventArgs e)
        {
            //明示的にUpdateを実行
            this.Update();

            //凡例の外枠の色を灰色に変更
            this.chart1.Legends[0].BorderColor = Color.Gray;

            //凡例の表示
            switch(this.ViewMainFrame.OperationSetting.BasicOperation.LegendPosition)
            {
                case CBasicOperation.ENUM_LEGEND_POSITION.POSITION0_NONE:
                    this.chart1.Legends[0].Enabled = false;
                    break;
                case CBasicOperation.ENUM_LEGEND_POSITION.POSITION1_INSIDE_LEFT:
                    this.chart1.Legends[0].Enabled = true;
                    // Legend positions are percentages of the chart, so X 10 and Y 0 put it near
                    // the top left inside the plot.
                    this.chart1.Legends[0].Position.X = 10;
                    this.chart1.Legends[0].Position.Y = 0;
                    break;
                case CBasicOperation.ENUM_LEGEND_POSITION.POSITION2_INSIDE_RIGHT:
                    this.chart1.Legends[0].Enabled = true;
                    // Subtracting the legend width from 100 aligns its right edge with the chart's
                    // right edge.
                    this.chart1.Legends[0].Position.X = 100 - this.chart1.Legends[0].Position.Width;
                    this.chart1.Legends[0].Position.Y = 0;
                    break;
                case CBasicOperation.ENUM_LEGEND_POSITION.POSITION3_OUTSIDE_RIGHT:
                    this.chart1.Legends[0].Enabled = true;
                    this.chart1.Legends[0].Position.Auto = true;
                    break;
            }
        }

        #region プロパティ

        /// <summary>
        /// Holds the records placed by SetChartDataY1. Placement and PlotGraph read and change this
        /// same object.
        /// </summary>
        public CChartData ChartDataY1 { get; set; }
        public CChartData ChartDataY2 { get; set; }
        /// <summary>
        /// Selects this graph's view settings and filters which pens belong to it.
        /// </summary>
        public int GraphNum { get; set; }
        /// <summary>
        /// Number of entries in PenNum, which is also the number of series built by SetSeries.
        /// </summary>
        public int PenCount { get; set; }
        /// <summary>
        /// Maps series position to pen configuration index.
        /// </summary>
        public int[] PenNum { get; set; }
        /// <summary>
        /// Number of samples in the configured X range, computed by ChangeAxis.
        /// </summary>
        public int PlotWidth { get; set; }
        public TimeSpan TimeWidth { get; set; }

        // 親フォーム削除用
        public int ParentFormMenuCount { get; set; }

        // オンデマンドグラフで使用
        public bool IsEnableReference { get; set; }
        /// <summary>
        /// Gives other code access to the same chart1 control.
        /// </summary>
        public Chart ChartOnDemand { get; set; }

        // 表示メインフレーム情報
        private FormMainFrame ViewMainFrame { get; set; }
        /// <summary>
        /// Supplies the file buffer, the log file name, the reference pen indexes and the item
        /// names.
        /// </summary>
        private CLogger2 Logger { get; set; }

        // グラフを組む直前に参照XMLファイル
        private CCfg GraphCfg { get; set; }

        // 判定基準線移動等ほかの項目が非同期なら使用不可
        private bool IsProcessingAnotherControll { get; set; }
        /// <summary>
        /// Copied once in the constructor, so later changes in BasicOperation are not seen by this
        /// form.
        /// </summary>
        private bool IsEnableReferenceLineJudgement { get; set; }


        // グラフ上にマウスが移動したときの一時記憶
        private Point? PositinOnGraph { get; set; }
        /// <summary>
        /// One shared ToolTip. Its tips are cleared each time the pointer moves.
        /// </summary>
        private ToolTip ToolTipOnGraph { get; set; }
        #endregion プロパティ
        #region グラフの大きさを管理
        /// <summary>
        /// Layout constants for the chart, in pixels.
        /// </summary>
        private class CChartArea
        {
            #region 座標
            /// <summary>
            /// 120 puts the chart just below the group boxes, which end at 113, and matches the
            /// designer location. 12 is used when they are hidden.
            /// </summary>
            public const int Y_ENABLE_JUDGEMENT = 120;
            public const int Y_DISABLE_JUDGEMENT = 12;
            #endregion 座標
            #region 大きさ
            /// <summary>
            /// The print width equals the designer chart width of 982.
            /// </summary>
            public const int WIDTH_PRINT = 982;
            public const int HEIGHT_PRINT = 600;

            public const int WIDTH_MARGIN = 42;
            /// <summary>
            /// The height margin covers the chart's top offset plus the form border, so it is
            /// larger when the group boxes are shown.
            /// </summary>
            public const int HEIGHT_MARGIN_ENABLE_JUDGEMENT = 172;
            public const int HEIGHT_MARGIN_DISABLE_JUDGEMENT = 64;
            #endregion 大きさ
        }
        #endregion

    }
}
