/*
 * Edits a reference line given as rows of time, low and high values, draws the line in one MDI
 * child graph form, and loads and saves it as CSV files. The constructor runs in a fixed order: it
 * sets texts, builds the graph form, loads the settings file, fills the grid from
 * ReferenceLine.DataRangeSetting, then plots. Grid edits, inserts and deletes rebuild
 * DataRangeSetting from the whole grid, set IsModified and replot, and PlotGraph builds
 * DataRangeLine from that setting before passing it to the graph form. Saving writes the setting
 * and line files and records the file name in the operation settings; closing checks both
 * IsModified and that name.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace CALNEDOR
{
    public partial class FormReferenceLine : Form
    {
        //親フォームのメニュー数
        private const int MENU_COUNT = 5;
        //基準線設定のテーブルのカラム位置
        private const int COL_NUM = 0;
        /// <summary>
        /// These indexes must match the order of the columns added to the grid: No., Time, Low,
        /// High.
        /// </summary>
        private const int COL_TIME = 1;
        private const int COL_LOW = 2;
        private const int COL_HIGH = 3;

        //設定系
        public FormReferenceGraph[] ViewReferenceGraph { get; set; }
        public int PlotCounter { get; set; }
        /// <summary>
        /// Set by cell edits and by confirmed row inserts or deletes; cleared only after a save in
        /// which every step succeeded; read when the form closes.
        /// </summary>
        public bool IsModified { get; private set; }

        //構造体、オブジェクト等
        private FormMainFrame ViewMainFrame { get; set; }
        /// <summary>
        /// Taken from the main frame in the constructor; all loading, saving and grid rebuilding in
        /// this form goes through it.
        /// </summary>
        private CReferenceLine ReferenceLine { get; set; }
        private CGraph Graph0 { get; set; }
        private string RowInsertMessage { get; set; }
        private string RowDeleteMessage { get; set; }
        private string MessageConfirmFileSave { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="viewManFrame">メインフレーム</param>
        public FormReferenceLine(FormMainFrame viewManFrame)
        {
            // Must run first, because InitialFrame writes the texts and column headers of the
            // controls it creates.
            InitializeComponent();

            ViewMainFrame = viewManFrame;
            // ViewMainFrame must be set before InitialFrame and GraphSetup, which both read its
            // Logger and settings.
            ReferenceLine = ViewMainFrame.ReferenceLine;

            //オブジェクト生成
            Graph0 = null;

            //変数宣言
            IsMdiContainer = true;
            PlotCounter = 0;
            IsModified = false;

            //フレーム関係の画面初期設定
            InitialFrame();
            //グラフ関係の画面初期設定
            GraphSetup();
            //画面設定を読み込み、画面に反映する
            ReferenceLine.LoadSettingFile();
            //画面の更新
            UpdateView();
            //グラフの描画
            PlotGraph();
        }

        /// <summary>
        /// フレーム関係の画面初期設定
        /// </summary>
        private void InitialFrame()
        {
            //ウインドウ初期化文字列
            this.Text = CText1.TextReferenceLine.WindowTitle;
            RowInsertMessage = CText1.TextReferenceLine.ConfirmInsert;
            RowDeleteMessage = CText1.TextReferenceLine.ConfirmDelete;
            MessageConfirmFileSave = CText1.TextReferenceLine.ConfirmSave;

            //メニュー初期化文字列
            fileFToolStripMenuItem.Text = CText1.TextReferenceLine.MenuFile;
            openOToolStripMenuItem.Text = CText1.TextReferenceLine.MenuOpen;
            saveSToolStripMenuItem.Text = CText1.TextReferenceLine.MenuSave;
            saveAsAToolStripMenuItem.Text = CText1.TextReferenceLine.MenuSaveAs;
            printPToolStripMenuItem.Text = CText1.TextReferenceLine.MenuPrint;
            exitXToolStripMenuItem.Text = CText1.TextReferenceLine.MenuExit;

            //基準線設定初期化文字列
            dataGridViewData.Columns[COL_TIME].HeaderText = CText1.TextReferenceLine.TableTitleTime;
            dataGridViewData.Columns[COL_LOW].HeaderText = CText1.TextReferenceLine.TableTitleLower;
            dataGridViewData.Columns[COL_HIGH].HeaderText = CText1.TextReferenceLine.TableTitleUpper;
            toolStripStatusLabelPlotCounterTitle.Text = CText1.TextReferenceLine.PlotCounter;
            groupBoxSetting.Text = CText1.TextReferenceLine.Setting;
            textBoxReferenceLineSetting.Text = CText1.TextReferenceLine.ReferenceLineSetting;

            //グラフ領域分を生成する
            Graph0 = new CGraph();
            // Fills the new Graph0 from the first graph entry of the main frame's view
            // configuration.
            CGraph.DeepCopy(Graph0, ViewMainFrame.Logger.Cfg.ViewCfg.Graph[0]);
        }

        /// <summary>
        /// グラフ関係の画面初期設定
        /// </summary>
        private bool GraphSetup()
        {
            //引数チェック
            if (ViewMainFrame.Logger == null)
            { return false; }

            //設定データの前処理
            ViewMainFrame.Logger.ViewSetup();
            // Both preparation calls run before any graph form is created below.
            ViewMainFrame.Logger.LogSetup();

            //初期化
            if (ViewReferenceGraph != null)
            {
                // Disposes graph forms left by an earlier call; on the first call from the
                // constructor the array is still null and this is skipped.
                for (int graphIdx = 0; graphIdx < ViewReferenceGraph.Length; graphIdx++)
                {
                    if (ViewReferenceGraph[graphIdx] != null)
                    { ViewReferenceGraph[graphIdx].Dispose(); }
                }
            }
            ViewReferenceGraph = null;

            //グラフフォームを生成
            ViewReferenceGraph = new FormReferenceGraph[1];
            // Exactly one graph form is created, and its index also selects the matching graph
            // entry in the view configuration.
            for (int formIdx = 0; formIdx < ViewReferenceGraph.Length; formIdx++)
            {
                ViewReferenceGraph[formIdx] = new FormReferenceGraph(ViewMainFrame, formIdx);
                // Making this form the MDI parent works only because the constructor sets
                // IsMdiContainer to true before GraphSetup runs.
                ViewReferenceGraph[formIdx].MdiParent = this;
                ViewReferenceGraph[formIdx].ParentFormMenuCount = MENU_COUNT;
                if (ViewMainFrame.Logger.Cfg.ViewCfg.Graph[formIdx].IsEnable)
                {
                    ViewReferenceGraph[formIdx].Setup();
                }
                // Maximized so the graph fills the MDI client area to the right of the settings
                // panel.
                ViewReferenceGraph[formIdx].WindowState = FormWindowState.Maximized;
            }

            //Zオーダーの上からグラフフォームを表示する
            for (int graphIdx = ViewReferenceGraph.Length - 1; 0 <= graphIdx; graphIdx--)
            {
                // Walks from the last index to the first, showing forms whose graph entry is
                // enabled and disposing the others.
                if (ViewMainFrame.Logger.Cfg.ViewCfg.Graph[graphIdx].IsEnable)
                {
                    ViewReferenceGraph[graphIdx].Show();
                }
                else
                {
                    ViewReferenceGraph[graphIdx].Dispose();
                }
            }

            //終了
            return true;
        }

        /// <summary>
        /// 画面の更新
        /// </summary>
        public void UpdateView()
        {
            //グラフの更新
            for (int graphIdx = 0; graphIdx < ViewReferenceGraph.Length; graphIdx++)
            { ViewReferenceGraph[graphIdx].UpdateView(); }

            //テーブルの更新
            dataGridViewData.Rows.Clear();
            CReferenceLine.CDataRange dataRangeLine = ReferenceLine.DataRangeSetting;
            for (int rowIdx = 0; rowIdx < dataRangeLine.Count; rowIdx++)
            {
                // Example: Count 2 with Time {0, 10}, Low {1, 2} and High {5, 6} gives the rows
                // [0, 0, 1, 5] and [1, 10, 2, 6]; the No. column is just the row index.
                dataGridViewData.Rows.Add(
                    new object[] {
                        rowIdx,
                        dataRangeLine.Time[rowIdx],
                        dataRangeLine.LowHigh[(int)CReferenceLine.DATA.LOW][rowIdx],
                        dataRangeLine.LowHigh[(int)CReferenceLine.DATA.HIGH][rowIdx]
                    }
                );
            }
        }

        /// <summary>
        /// グラフの描画
        /// </summary>
        public void PlotGraph()
        {
            // DataRangeLine is rebuilt from the current settings before each draw, so the graph
            // and the plot count reflect the latest grid edits.
            ReferenceLine.CreateDataRangeLine();
            CReferenceLine.CDataRange dataRangeLine = ReferenceLine.DataRangeLine;

            //描画
            for (int graphIdx = 0; graphIdx < ViewReferenceGraph.Length; graphIdx++)
            {
                ViewReferenceGraph[graphIdx].SetChartDataY1(dataRangeLine.Count,
                    dataRangeLine.Time, dataRangeLine.LowHigh);
                ViewReferenceGraph[graphIdx].PlotGraph();
            }

            //ステータスバー
            toolStripStatusLabelPlotCounterValue.Text = ReferenceLine.DataRangeLine.Count.ToString();
        }

        /// <summary>
        /// 「開く」メニューイベント
        /// </summary>
        private void openOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Starts true so that cancelling the dialog shows no error; it becomes false on a
            // missing file, a failed load or any exception.
            bool loadResult = true;

            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog
                {
                    Filter = "CSV (.csv)|*.csv|All Files (*.*)|*.*",
                    InitialDirectory = ViewMainFrame.Project.FolderPath,
                    FileName = ViewMainFrame.BasicOperation.ReferenceSettingFileName
                };
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    if (File.Exists(openFileDialog.FileName))
                    {
                        // The path is changed before loading, so after a failed load it still
                        // names the chosen file.
                        ReferenceLine.SettingFilePathAndName = openFileDialog.FileName;
                        loadResult = ReferenceLine.LoadSettingFile();
                        if (loadResult)
                        {
                            // The grid and the graph are refreshed only when the load succeeded.
                            UpdateView();
                            PlotGraph();
                        }
                    }
                    else
                    {
                        loadResult = false;
                    }
                }
            }
            catch
            {
                loadResult = false;
            }

            if (!loadResult)
            {
                MessageBox.Show(ViewMainFrame.Logger.Prop.GetMessageText(CXmlLogProp.MESSAGE.FAIL_TO_OPEN),
                    this.Text);
            }
        }

        /// <summary>
        /// 「上書き保存」メニューイベント
        /// </summary>
        private void saveSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveReferenceLineFile();
        }

        /// <summary>
        /// 「異なる名前で保存」メニューイベント
        /// </summary>
        private void saveAsAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog opens in the folder of the current setting file and offers its name.
            SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                Filter = "CSV (.csv)|*.csv|All Files (*.*)|*.*",
                InitialDirectory = Path.GetDirectoryName(ReferenceLine.SettingFilePathAndName),
                FileName = Path.GetFileName(ReferenceLine.SettingFilePathAndName)
            };

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The new path is stored before saving, so SaveReferenceLineFile writes there and
                // records the new name; it stays changed even if the save fails.
                ReferenceLine.SettingFilePathAndName = saveFileDialog.FileName;
                SaveReferenceLineFile();

                // The graph forms are refreshed after the save, whatever its result.
                for (int graphIdx = 0; graphIdx < ViewReferenceGraph.Length; graphIdx++)
                { ViewReferenceGraph[graphIdx].UpdateView(); }
            }
        }

        /// <summary>
        /// Each step runs only if the one before succeeded: the setting file, then the line file,
        /// then the operation settings if the name changed. IsModified is cleared only when every
        /// step succeeded; otherwise a write error is shown. Returns that combined result.
        /// </summary>
        private bool SaveReferenceLineFile()
        {
            bool saveResult = ReferenceLine.SaveSettingFile();
            if (saveResult)
            {
                saveResult = ReferenceLine.SaveLineFile();
            }
            if (saveResult)
            {
                // Only the file name, without its folder, is compared and stored; Open shows that
                // name in the project folder by default.
                string fileName = Path.GetFileName(ReferenceLine.SettingFilePathAndName);
                // 画面設定ファイルとして選択されていなければ設定
                if (fileName != ViewMainFrame.BasicOperation.ReferenceSettingFileName)
                {
                    ViewMainFrame.BasicOperation.ReferenceSettingFileName = fileName;
                    // A failure here makes the whole save count as failed, even though both files
                    // were already written.
                    saveResult = ViewMainFrame.OperationSetting.Save();
                }
            }
            if (saveResult)
            {
                IsModified = false;
            }
            else
            {
                MessageBox.Show(CText1.TextMessage.FileWriteError);
            }

            return saveResult;
        }

        /// <summary>
        /// 「印刷」メニューイベント
        /// </summary>
        private void printPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ((FormReferenceGraph)ActiveMdiChild).Print();
        }

        /// <summary>
        /// 「終了」メニューイベント
        /// </summary>
        private void exitXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        
        /// <summary>
        /// グラフにデータを入れるイベント
        /// </summary>
        private void dataGridViewData_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Any finished cell edit counts as a change and rebuilds the setting data from the
            // whole grid.
            IsModified = true;
            UpdateDataGridView();
        }

        /// <summary>
        /// DataGridView更新
        /// </summary>
        private void UpdateDataGridView()
        {
            int ctr = 0;
            double tmp;
            // The setting data is replaced by an empty range and refilled only from grid rows, so
            // rows that are skipped below are dropped from it.
            ReferenceLine.DataRangeSetting = new CReferenceLine.CDataRange();

            // A row is used only when Time, Low and High all hold a value; partly filled rows and
            // the blank new-entry row are skipped.
            for (int Row = 0; Row < dataGridViewData.Rows.Count; Row++)
            {
                //全てのセルにデータが入っている場合
                if (dataGridViewData.Rows[Row].Cells[COL_TIME].Value != null &&
                    dataGridViewData.Rows[Row].Cells[COL_LOW].Value != null &&
                    dataGridViewData.Rows[Row].Cells[COL_HIGH].Value != null)
                {
                    // TryParse sets tmp to 0 on failure, so text that is not a number is stored as
                    // 0 rather than rejected.
                    double.TryParse(dataGridViewData.Rows[Row].Cells[COL_TIME].Value.ToString(), out tmp);
                    ReferenceLine.DataRangeSetting.Time.Add(tmp);
                    double.TryParse(dataGridViewData.Rows[Row].Cells[COL_LOW].Value.ToString(), out tmp);
                    ReferenceLine.DataRangeSetting.LowHigh[(int)CReferenceLine.DATA.LOW].Add(tmp);
                    double.TryParse(dataGridViewData.Rows[Row].Cells[COL_HIGH].Value.ToString(), out tmp);
                    ReferenceLine.DataRangeSetting.LowHigh[(int)CReferenceLine.DATA.HIGH].Add(tmp);

                    // Numbers complete rows in order; the loop below then renumbers every row but
                    // the last by its plain row index.
                    dataGridViewData.Rows[Row].Cells[COL_NUM].Value = ctr;
                    ctr++;
                }
            }

            // Count equals the number of complete rows, which is also the length of each of the
            // three lists.
            ReferenceLine.DataRangeSetting.Count = ctr;

            //行数値の更新
            for (int Row = 0; Row < dataGridViewData.Rows.Count - 1; Row++)
            {
                // Example: with a complete, a partly filled and a complete row, the first loop
                // sets No. 0 and 1 on rows 0 and 2, and this loop then sets 0, 1 and 2.
                dataGridViewData.Rows[Row].Cells[COL_NUM].Value = Row;
            }
            PlotGraph();
        }

        /// <summary>
        /// グラフにデータを入れるイベント
        /// </summary>
        private void dataGridViewData_KeyUp(object sender, KeyEventArgs e)
        {
            bool processDone = false;
            switch (e.KeyCode)
            {
                // 行挿入
                case Keys.Insert:
                    if (MessageBox.Show(RowInsertMessage, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // A row is added and the values of each row below the cursor move down by
                        // one, leaving the current row empty. Example: cursor on row 1 and Count
                        // now 5: row 4 gets row 3, row 3 gets row 2, row 2 gets row 1, then row 1
                        // is cleared.
                        dataGridViewData.Rows.Add();
                        for (int Row = dataGridViewData.Rows.Count - 1; dataGridViewData.CurrentCell.RowIndex < Row; Row--)
                        {
                            // Rows[0].Cells.Count covers all four columns, No. included.
                            for (int Col = 0; Col < dataGridViewData.Rows[0].Cells.Count; Col++)
                            {
                                dataGridViewData.Rows[Row].Cells[Col].Value = dataGridViewData.Rows[Row - 1].Cells[Col].Value;
                            }
                        }
                        for (int Col = 0; Col < dataGridViewData.Rows[0].Cells.Count; Col++)
                        {
                            // The cleared row has null cells, so UpdateDataGridView skips it until
                            // all three values are entered.
                            dataGridViewData.Rows[dataGridViewData.CurrentCell.RowIndex].Cells[Col].Value = null;
                        }
                        processDone = true;
                    }
                    break;

                // 行削除
                case Keys.Delete:
                    if (MessageBox.Show(RowDeleteMessage, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // minRow starts at the row of the last selected cell and maxRow at 0; the
                        // scan then turns them into the lowest and highest selected rows.
                        int minRow = dataGridViewData.SelectedCells[dataGridViewData.SelectedCells.Count - 1].RowIndex;
                        int maxRow = 0;

                        for (int Selected = 0; Selected < dataGridViewData.SelectedCells.Count; Selected++)
                        {
                            int Row = dataGridViewData.SelectedCells[Selected].RowIndex;
                            if (Row < minRow)
                            { minRow = Row; }
                            if (maxRow < Row)
                            { maxRow = Row; }
                        }

                        // Each RemoveAt(minRow) moves the next row up into minRow, so maxRow -
                        // minRow + 1 removals delete the whole span, including unselected rows
                        // inside it; the check stops removal once minRow is the grid's last row.
                        for (int Row = minRow; Row <= maxRow; Row++)
                        {
                            //最終行以外の場合
                            if (minRow < dataGridViewData.Rows.Count - 1)
                            { dataGridViewData.Rows.RemoveAt(minRow); }
                        }
                        processDone = true;
                    }
                    break;

                // Enterキー入力
                case Keys.Return:
                    // Enter leaves the data unchanged here; a finished edit is already handled by
                    // CellEndEdit.
                    break;
            }

            // 動作済みの場合
            if (processDone)
            {
                // Only a confirmed insert or delete marks a change and rebuilds the data.
                IsModified = true;
                UpdateDataGridView();
            }
        }

        /// <summary>
        /// 終了時
        /// </summary>
        private void FormReferenceLine_FormClosing_1(object sender, FormClosingEventArgs e)
        {
            // Asks to save when there are unsaved edits or when the current file is not the one
            // recorded in the operation settings, for example after opening another file. The
            // close is never cancelled: Yes saves and ignores the result, and No reloads the
            // setting and line files from the current path, which discards the edits.
            string fileName = Path.GetFileName(ReferenceLine.SettingFilePathAndName);
            if (IsModified || fileName != ViewMainFrame.BasicOperation.ReferenceSettingFileName)
            {
                if (MessageBox.Show(MessageConfirmFileSave, this.Text,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    SaveReferenceLineFile();
                }
                else
                {
                    ReferenceLine.LoadSettingFile();
                    ReferenceLine.LoadLineFile();
                }
            }
        }
    }
}
