/*
 * Builds a read-only statistics table for the graph window that is currently active in the main
 * form. Each channel gets its margin to the upper and lower reference lines, and the table also
 * holds out-of-range counts and an all-channel summary column. The constructor creates the
 * controls, picks label strings from the main form's locale setting, and fills the grid once
 * through UpdateView. UpdateView takes the chart's judgement details, drops the channels used as
 * reference-line pens, and rebuilds every column and row on each call. It then asks UpdateColor to
 * highlight cells, which it does by parsing the text already written into the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CALNEDOR
{
    /// <summary>	
    /// 再生表示のウィンドウクラスです。
    /// </summary>
    /// <remarks>
    /// 再生表示のウィンドウです。
    /// </remarks>
    /// <since>1.0.0</since>
    public class FormResult : Form
    {
        #region 定数
        /// <summary>列位置</summary>
        private const int COLUMN0_TITLE1 = 0;
        /// <summary>
        /// Columns 0 and 1 hold a two-level row label, column 2 holds the all-channel summary, and
        /// per-channel columns start at column 3.
        /// </summary>
        private const int COLUMN1_TITLE2 = 1;
        private const int COLUMN2_ALL_CHANNEL = 2;
        private const int COLUMN3_ITEM_TOP = 3;

        /// <summary>行位置</summary>
        private const int ROW0_TITLE = 0;
        /// <summary>
        /// The upper-margin block runs minimum, average, maximum in rows 3 to 5, and the
        /// lower-margin block runs the other way, maximum, average, minimum, in rows 6 to 8.
        /// UpdateColor treats rows 1, 2 and 9 as counts and every other row from 1 upward as a
        /// margin.
        /// </summary>
        private const int ROW1_ERROR_TOTAL = 1;
        private const int ROW2_UPPERERROR_TOTAL = 2;
        private const int ROW3_MINIMUM_MARGIN_TO_UPPER = 3;
        private const int ROW4_AVERAGE_MARGIN_TO_UPPER = 4;
        private const int ROW5_MAXIMUM_MARGIN_TO_UPPER = 5;
        private const int ROW6_MAXIMUM_MARGIN_TO_LOWER = 6;
        private const int ROW7_AVERAGE_MARGIN_TO_LOWER = 7;
        private const int ROW8_MINIMUM_MARGIN_TO_LOWER = 8;
        private const int ROW9_LOWERERROR_TOTAL = 9;

        #endregion

        #region フィールド
        /// <summary>必要なデザイナ変数です。</summary>
        private System.ComponentModel.IContainer components;
        /// <summary>結果表示グリッド</summary>
        private System.Windows.Forms.DataGridView dataGridView1;
        /// <summary>OKボタン</summary>
        private System.Windows.Forms.Button buttonOK;
        #endregion

        #region プロパティ
        /// <summary>全CH文字列</summary>
        private string TitleAllChannel { get; set; }
        /// <summary>最小文字列</summary>
        private string TitleMinimum { get; set; }
        /// <summary>最大文字列</summary>
        private string TitleMaximum { get; set; }
        /// <summary>平均文字列</summary>
        private string TitleAverage { get; set; }
        /// <summary>下限との差文字列</summary>
        private string TitleMarginToLower { get; set; }
        /// <summary>上限との差文字列</summary>
        private string TitleMarginToUpper { get; set; }
        /// <summary>範囲外文字列</summary>
        private string TitleError { get; set; }
        /// <summary>総数文字列</summary>
        private string TitleErrorTotal { get; set; }
        /// <summary>メインフォーム</summary>
        private FormMainFrame ViewMainFrame { get; set; }
        #endregion

        #region メイン関数
        /// <summary>コンストラクタです。</summary>
        /// <param name="viewMainFrame">メインフォーム</param>
        public FormResult(FormMainFrame viewMainFrame)
        {
            // The grid must exist before anything writes to it, so InitializeComponent comes
            // first.
            InitializeComponent();
            // ViewMainFrame has to be set before DrawFrame, which reads its OperationSetting, and
            // before UpdateView, which reads its active child and logger.
            this.ViewMainFrame = viewMainFrame;
            // The title strings are set here and written into grid cells by UpdateView, so this
            // call must come first.
            DrawFrame();
            // The return value is ignored, so if the preconditions fail the form opens with an
            // empty grid.
            UpdateView();
        }
        #endregion

        #region パブリック関数
        #endregion

        #region イベント
        /// <summary>OKボタンでウィンドウを閉じます。</summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Closes the window; the computed table is not kept anywhere.
            Close();
        }
        #endregion

        #region プライベート関数
        /// <summary>枠線を設定します。</summary>
        private void DrawFrame()
        {
            // en-US and any unrecognised locale code share the English labels. Only the Japanese
            // case changes the window caption; otherwise the designer's "Result" stays.
            switch (this.ViewMainFrame.OperationSetting.LocaleCode)
            {
                case CXmlOperationSettingProp.LOCALE_CODE_EN_US: // English.
                default: // 既定
                    TitleMarginToLower = "Lower to margin";
                    TitleMarginToUpper = "Upper to margin";
                    TitleAllChannel = "All ch.";
                    TitleMinimum = "Minimum";
                    TitleMaximum = "Maximum";
                    TitleAverage = "Average";
                    TitleError = "Error";
                    TitleErrorTotal = "Total";
                    break;
                case CXmlOperationSettingProp.LOCALE_CODE_JA_JP: // Japanese
                    this.Text = "統計結果";
                    this.TitleMarginToLower = "下限との差";
                    this.TitleMarginToUpper = "上限との差";
                    this.TitleAllChannel = "全チャネル";
                    this.TitleMinimum = "最小";
                    this.TitleMaximum = "最大";
                    this.TitleAverage = "平均";
                    this.TitleError = "範囲外";
                    this.TitleErrorTotal = "総数";
                    break;
            }
        }

        /// <summary>表示を更新します。</summary>
        public bool UpdateView()
        {
            // This returns before the grid is cleared. A failed call therefore leaves whatever the
            // grid showed before.
            if ((this.ViewMainFrame.ActiveMdiChild == null) || (this.ViewMainFrame.Logger.Status != CLogger2.ENUM_ACQUIRE_STATUS.VIEWING))
            {
                return false;
            }
            // The active MDI child is expected to be a FormOnDemandGraph; any other child type
            // makes this cast throw InvalidCastException.
            FormOnDemandGraph viewChart = (FormOnDemandGraph)(this.ViewMainFrame.ActiveMdiChild);
            // Both judgement lists are indexed by channel number further down, so an empty list
            // stops the update here.
            if ((0 == viewChart.ChartDataY1.JudgementDetailHigh.Count) ||
                (0 == viewChart.ChartDataY1.JudgementDetailLow.Count))
            {
                return false;
            }
            // The channel count is taken from the DataY list of the first DataList entry. It is
            // used both to size the columns and as the index range into the judgement lists.
            Int32 numChannel = viewChart.ChartDataY1.DataList[0].DataY.Count;
            // These two pen numbers are the reference-line channels; they are left out of the
            // table and out of every summary.
            Int32 iPenNumberLow = this.ViewMainFrame.Logger.GetPenNumberReferenceLineLow(viewChart.GraphNum);
            Int32 iPenNumberHigh = this.ViewMainFrame.Logger.GetPenNumberReferenceLineHigh(viewChart.GraphNum);
            Int32 allUpperErrorToral = 0;
            Int32 total = 0;
            // The minimums and maximums start at the opposite extreme, so the first valid channel
            // value always replaces them.
            decimal maxUpperDistance = decimal.MinValue;
            decimal minUpperDistance = decimal.MaxValue;
            decimal averageDistanceU = 0;
            Int32 numAverageU = 0;
            decimal maxLowerDistance = decimal.MinValue;
            decimal minLowerDistance = decimal.MaxValue;
            decimal averageDistanceL = 0;
            Int32 numAverageL = 0;
            Int32 allLowerErrorToral = 0;

            // Columns are removed as well as rows, so each call rebuilds the whole layout and any
            // old cell colours go with the old cells.
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            // 列作成
            dataGridView1.Columns.Add("Title1", "");
            dataGridView1.Columns.Add("Title2", "");
            dataGridView1.Columns.Add("All ch.", "");
            // チャネルから基準線の番号を飛ばしたリストを作る
            List<Int32> channelBuf = new List<Int32>();
            // Example: with 5 channels, low pen 3 and high pen 4, channelBuf becomes {0,1,2} and
            // the columns are named ch1 to ch3. The displayed number is the position in channelBuf
            // plus one, not the raw channel index.
            for (Int32 iChannelNumber = 0; iChannelNumber < numChannel; iChannelNumber++)
            {
                if ((iChannelNumber == iPenNumberLow) || (iChannelNumber == iPenNumberHigh))
                {
                    continue;
                }
                channelBuf.Add(iChannelNumber);
                this.dataGridView1.Columns.Add("ch" + (channelBuf.Count).ToString(), "ch" + (channelBuf.Count).ToString());
            }
            // 行作成
            for (Int32 iTarget = 0; iTarget < 10; iTarget++)
            {
                // Exactly ten rows are needed, matching ROW0_TITLE through ROW9_LOWERERROR_TOTAL.
                dataGridView1.Rows.Add();
            }
            // 列
            dataGridView1[COLUMN2_ALL_CHANNEL, ROW0_TITLE].Value = TitleAllChannel;
            for (Int32 iColumn = 0; iColumn < channelBuf.Count; iColumn++)
            {
                // Column headers are hidden in the designer, so row 0 repeats the column names as
                // visible text.
                dataGridView1[COLUMN3_ITEM_TOP + iColumn, ROW0_TITLE].Value = "ch" + (iColumn + 1).ToString();
            }
            // 先頭部
            dataGridView1[COLUMN0_TITLE1, ROW1_ERROR_TOTAL].Value = TitleError;
            dataGridView1[COLUMN1_TITLE2, ROW1_ERROR_TOTAL].Value = TitleErrorTotal;
            dataGridView1[COLUMN0_TITLE1, ROW2_UPPERERROR_TOTAL].Value = TitleMarginToUpper;
            dataGridView1[COLUMN1_TITLE2, ROW2_UPPERERROR_TOTAL].Value = TitleError;
            dataGridView1[COLUMN0_TITLE1, ROW3_MINIMUM_MARGIN_TO_UPPER].Value = "";
            dataGridView1[COLUMN1_TITLE2, ROW3_MINIMUM_MARGIN_TO_UPPER].Value = TitleMinimum;
            dataGridView1[COLUMN0_TITLE1, ROW4_AVERAGE_MARGIN_TO_UPPER].Value = "";
            dataGridView1[COLUMN1_TITLE2, ROW4_AVERAGE_MARGIN_TO_UPPER].Value = TitleAverage;
            dataGridView1[COLUMN0_TITLE1, ROW5_MAXIMUM_MARGIN_TO_UPPER].Value = "";
            dataGridView1[COLUMN1_TITLE2, ROW5_MAXIMUM_MARGIN_TO_UPPER].Value = TitleMaximum;
            dataGridView1[COLUMN0_TITLE1, ROW6_MAXIMUM_MARGIN_TO_LOWER].Value = TitleMarginToLower;
            dataGridView1[COLUMN1_TITLE2, ROW6_MAXIMUM_MARGIN_TO_LOWER].Value = TitleMaximum;
            dataGridView1[COLUMN0_TITLE1, ROW7_AVERAGE_MARGIN_TO_LOWER].Value = "";
            dataGridView1[COLUMN1_TITLE2, ROW7_AVERAGE_MARGIN_TO_LOWER].Value = TitleAverage;
            dataGridView1[COLUMN0_TITLE1, ROW8_MINIMUM_MARGIN_TO_LOWER].Value = "";
            dataGridView1[COLUMN1_TITLE2, ROW8_MINIMUM_MARGIN_TO_LOWER].Value = TitleMinimum;
            dataGridView1[COLUMN0_TITLE1, ROW9_LOWERERROR_TOTAL].Value = "";
            dataGridView1[COLUMN1_TITLE2, ROW9_LOWERERROR_TOTAL].Value = TitleError;

            CJudgement.CChartData.CJudgementDetail oJudgementDetailH;
            CJudgement.CChartData.CJudgementDetail oJudgementDetailL;
            // 中身
            for (Int32 iColumn = 0; iColumn < channelBuf.Count; iColumn++)
            {
                // Channels past CNwsCom.NWS_CH_MAX keep their columns but get no values. Their
                // cells are empty, so UpdateColor parses them as 0 and leaves them uncoloured.
                if (CNwsCom.NWS_CH_MAX <= iColumn)
                {
                    break;
                }
                Int32 column = COLUMN3_ITEM_TOP + iColumn;
                // channelBuf turns a display column back into the real channel index, so the
                // skipped reference pens do not shift the lookup.
                oJudgementDetailH = viewChart.ChartDataY1.JudgementDetailHigh[channelBuf[iColumn]];
                oJudgementDetailL = viewChart.ChartDataY1.JudgementDetailLow[channelBuf[iColumn]];
                // 上限のマージン
                // 最小
                dataGridView1[column, ROW3_MINIMUM_MARGIN_TO_UPPER].Value = GetStringData(oJudgementDetailH.MinimumDifference);
                // The cell shows the channel's own value, or "-" for a sentinel. The summary takes
                // only values that pass HasValue, and the && short-circuit keeps a sentinel from
                // reaching the decimal cast, which would overflow.
                if (HasValue(oJudgementDetailH.MinimumDifference) && ((decimal)oJudgementDetailH.MinimumDifference < minUpperDistance))
                {
                    minUpperDistance = (decimal)oJudgementDetailH.MinimumDifference;
                }
                // 平均
                dataGridView1[column, ROW4_AVERAGE_MARGIN_TO_UPPER].Value = GetStringData(oJudgementDetailH.AverageDfference);
                if (HasValue(oJudgementDetailH.AverageDfference))
                {
                    // The summary average is the plain mean of the per-channel averages, not
                    // weighted by sample count; for example, 1.00 and 3.00 give 2.00.
                    averageDistanceU = decimal.Add(averageDistanceU, (decimal)oJudgementDetailH.AverageDfference);
                    numAverageU++;
                }
                // 最大
                dataGridView1[column, ROW5_MAXIMUM_MARGIN_TO_UPPER].Value = GetStringData(oJudgementDetailH.MaximumDifference);
                if (HasValue(oJudgementDetailH.MaximumDifference) && (maxUpperDistance < (decimal)oJudgementDetailH.MaximumDifference))
                {
                    maxUpperDistance = (decimal)oJudgementDetailH.MaximumDifference;
                }
                // 下限のマージン
                // 最大
                dataGridView1[column, ROW6_MAXIMUM_MARGIN_TO_LOWER].Value = GetStringData(oJudgementDetailL.MaximumDifference);
                if (HasValue(oJudgementDetailL.MaximumDifference) && (maxLowerDistance < (decimal)oJudgementDetailL.MaximumDifference))
                {
                    maxLowerDistance = (decimal)oJudgementDetailL.MaximumDifference;
                }
                // 平均
                dataGridView1[column, ROW7_AVERAGE_MARGIN_TO_LOWER].Value = GetStringData(oJudgementDetailL.AverageDfference);
                if (HasValue(oJudgementDetailL.AverageDfference))
                {
                    // The summary divides this sum by Math.Max(1, numAverageL), so when no channel
                    // has a valid average the result is 0.00 rather than a division by zero.
                    averageDistanceL = decimal.Add(averageDistanceL, (decimal)oJudgementDetailL.AverageDfference);
                    numAverageL++;
                }
                // 最小
                dataGridView1[column, ROW8_MINIMUM_MARGIN_TO_LOWER].Value = GetStringData(oJudgementDetailL.MinimumDifference);
                if (HasValue(oJudgementDetailL.MinimumDifference) && ((decimal)oJudgementDetailL.MinimumDifference < minLowerDistance))
                {
                    minLowerDistance = (decimal)oJudgementDetailL.MinimumDifference;
                }
                // エラー数
                dataGridView1[column, ROW2_UPPERERROR_TOTAL].Value = oJudgementDetailH.OutOfRangeCount;
                allUpperErrorToral += oJudgementDetailH.OutOfRangeCount;
                dataGridView1[column, ROW9_LOWERERROR_TOTAL].Value = oJudgementDetailL.OutOfRangeCount;
                allLowerErrorToral += oJudgementDetailL.OutOfRangeCount;
                dataGridView1[column, ROW1_ERROR_TOTAL].Value = oJudgementDetailH.OutOfRangeCount + oJudgementDetailL.OutOfRangeCount;
                total += oJudgementDetailH.OutOfRangeCount + oJudgementDetailL.OutOfRangeCount;
            }
            // 一番右端
            // 上下限との距離
            // 最小
            dataGridView1[COLUMN2_ALL_CHANNEL, ROW3_MINIMUM_MARGIN_TO_UPPER].Value = minUpperDistance.ToString("f2");
            // 平均
            dataGridView1[COLUMN2_ALL_CHANNEL, ROW4_AVERAGE_MARGIN_TO_UPPER].Value = (averageDistanceU / (decimal)Math.Max(1, numAverageU)).ToString("f2");
            // 最大
            dataGridView1[COLUMN2_ALL_CHANNEL, ROW5_MAXIMUM_MARGIN_TO_UPPER].Value = maxUpperDistance.ToString("f2");
            // 最大
            dataGridView1[COLUMN2_ALL_CHANNEL, ROW6_MAXIMUM_MARGIN_TO_LOWER].Value = maxLowerDistance.ToString("f2");
            // 平均
            dataGridView1[COLUMN2_ALL_CHANNEL, ROW7_AVERAGE_MARGIN_TO_LOWER].Value = (averageDistanceL / (decimal)Math.Max(1, numAverageL)).ToString("f2");
            // 最小
            dataGridView1[COLUMN2_ALL_CHANNEL, ROW8_MINIMUM_MARGIN_TO_LOWER].Value = minLowerDistance.ToString("f2");
            // エラー個数
            dataGridView1[COLUMN2_ALL_CHANNEL, ROW2_UPPERERROR_TOTAL].Value = allUpperErrorToral;
            // Counts are stored as integers rather than strings; UpdateColor still reads them
            // through Convert.ToString.
            dataGridView1[COLUMN2_ALL_CHANNEL, ROW9_LOWERERROR_TOTAL].Value = allLowerErrorToral;
            dataGridView1[COLUMN2_ALL_CHANNEL, ROW1_ERROR_TOTAL].Value = total;

            // UpdateColor must run after every value has been written, because it decides colours
            // only from the cell contents.
            UpdateColor();

            return true;
        }

        /// <summary>数値を表示用の文字列に変換します。</summary>
        /// <param name="data">double</param>
        /// <returns>文字列</returns>
        private string GetStringData(double data)
        {
            string strBuf;
            // A difference with no value is shown as "-" instead of a huge number.
            if (HasValue(data))
            {
                // "f2" rounds to two decimals using the current culture, for example 1.234 becomes
                // "1.23".
                strBuf = data.ToString("f2");
            }
            else
            {
                // This "-" later fails to parse in UpdateColor, so cells without a value are never
                // highlighted.
                strBuf = "-";
            }
            return strBuf;
        }

        /// <summary>値の有無を判定します。</summary>
        /// <param name="data">double</param>
        /// <returns>値があれば true</returns>
        private bool HasValue(double data)
        {
            // MaxValue and MinValue mark a difference with no value. Exact equality works here
            // because the sentinel is compared against itself, not against a computed value.
            return (data != double.MaxValue) && (data != double.MinValue);
        }

        /// <summary>背景色を更新します。</summary>
        private void UpdateColor()
        {
            // Starting at column 2 and row 1 skips the label columns and the title row, leaving
            // only summary and channel values.
            for (Int32 iColumn = COLUMN2_ALL_CHANNEL; iColumn < dataGridView1.ColumnCount; iColumn++)
            {
                for (Int32 iRow = ROW1_ERROR_TOTAL; iRow < dataGridView1.RowCount; iRow++)
                {
                    double cellValue;
                    // When parsing fails, for a "-" or an empty cell, TryParse sets cellValue to
                    // 0, which never triggers a highlight.
                    double.TryParse(Convert.ToString(dataGridView1.Rows[iRow].Cells[iColumn].Value), out cellValue);
                    switch (iRow)
                    {
                        // A count row turns yellow for any count above zero. A margin row turns
                        // yellow only when the margin is negative, for example "-0.50".
                        case ROW1_ERROR_TOTAL:
                        case ROW2_UPPERERROR_TOTAL:
                        case ROW9_LOWERERROR_TOTAL:
                            if (0 < cellValue)
                            {
                                this.dataGridView1.Rows[iRow].Cells[iColumn].Style.BackColor = Color.Yellow;
                            }
                            break;
                        default:
                            if (cellValue < 0)
                            {
                                this.dataGridView1.Rows[iRow].Cells[iColumn].Style.BackColor = Color.Yellow;
                            }
                            break;
                    }
                }
            }
        }
        #endregion

        #region オーバーライド関数
        /// <summary>使用中のリソースをすべてクリーンアップします。</summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components; it is disposed only on an explicit
            // dispose, not from the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form disposes the grid, the button and the window handle.
            base.Dispose(disposing);
        }
        #endregion

        #region Windows フォーム デザイナによって生成されたコード

        /// <summary>デザイナ サポートに必要なメソッドです。</summary>
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormResult));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.buttonOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView1.ColumnHeadersVisible = false;
            this.dataGridView1.Location = new System.Drawing.Point(12, 13);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.Size = new System.Drawing.Size(680, 226);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.TabStop = false;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(617, 246);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK(&O)";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // FormResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 281);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.dataGridView1);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FormResult";
            this.Text = "Result";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
