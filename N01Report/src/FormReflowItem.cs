/*
 * A settings window for the items of a reflow history report, editing the CReflowXml held by the
 * CNwsReport passed to the constructor. The constructor localizes every caption and minimizes the
 * window. It then calls UpdateFrame to title the tabs and group boxes, UpdateTitleText for the
 * caption bar, and UpdateView to fill the grids through CItemTool. The Shown event (or the timer
 * after a reset) runs AutoResizeCell, which sizes the columns and restores the earlier window
 * state. UpdateSettingData copies the control and grid contents back into the XML data and reports
 * whether anything differed, and the Save and Save As handlers then write the project file through
 * NwsReport.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace N01Report
{
    /// <summary>
    /// リフロー履歴レポートの各要素設定画面
    /// </summary>
    public partial class FormReflowItem : Form
    {
        //++++++++++++++++++++++++++++++++++++++++++++++++++
        // 変数定数
        //--------------------------------------------------
        /// <summary> ネットワーク印刷 </summary>
        private CNwsReport NwsReport
        {
            // The constructor sets this once; every load, save and reset goes through it.
            get;
            set;
        }

        /// <summary> リフロー設定XMLデータ </summary>
        private CReflowXml ReflowFileXml
        {
            // Cached from NwsReport.ReflowFileXml in the constructor; UpdateFrame reads
            // NwsReport.ReflowFileXml directly, while UpdateView, UpdateSettingData and the grid
            // handlers use this cached reference.
            get;
            set;
        }

        /// <summary> タブページ5個 </summary>
        private List<DataGridView> TabPageDataGridViewList
        {
            // Holds dataGridView311 to dataGridView315 in the order of the tabControl31 pages, so
            // index 0 is Page1; CItemTool receives the whole list for table titles in both
            // directions.
            get;
            set;
        }

        /// <summary> ウィンドウ最小化前のウィンドウ状態 </summary>
        private FormWindowState LastWindowState
        {
            // Saved just before each forced minimize and written back by AutoResizeCell, so the
            // window returns to the state it had before being hidden.
            get;
            set;
        }

        //++++++++++++++++++++++++++++++++++++++++++++++++++
        // 関数
        //--------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormReflowItem(CNwsReport nwsReport)
        {
            // Must run first, because every following line sets captions on controls that
            // InitializeComponent creates.
            InitializeComponent();

            // フィールド初期化
            NwsReport = nwsReport;

            // Fileメニュー
            fileFToolStripMenuItem.Text = CText2.TextResource.MenuFile;

            // ネットワーク印刷設定
            ReflowFileXml = NwsReport.ReflowFileXml;

            // 1レポートフォーマット
            groupBox1.Text = "1:" + CText2.TextReportSettingItem.BaseSetting.ReportFormat;
            // The combo box items are replaced in place, keeping the mapping index 0 = standard
            // report, 1 = custom report that UpdateView and UpdateSettingData depend on.
            label11.Text = CText2.TextReportSettingItem.BaseSetting.ReportFormat;
            comboBox11.Items[0] = CText2.TextReportSettingItem.BaseSetting.StandardReport;
            comboBox11.Items[1] = CText2.TextReportSettingItem.BaseSetting.CustomReport;
            textBox11.Text = CText2.TextReportSettingItem.BaseSetting.ReportGuide;
            checkBox11.Text = CText2.TextReportSettingItem.BaseSetting.EnableFormatFile;
            button11.Text = CText2.TextReportSettingItem.BaseSetting.SelectFile;

            // 2ページタイトル
            groupBox2.Text = "2:" + CText2.TextReportSettingItem.BaseSetting.PageTitle;

            // 3テーブルタイトル
            groupBox3.Text = "3:" + CText2.TextReportSettingItem.BaseSetting.TableTitle;
            // Order matters: position n in this list must be the grid on page n+1 of tabControl31.
            TabPageDataGridViewList = new List<DataGridView>();
            TabPageDataGridViewList.Add(dataGridView311);
            TabPageDataGridViewList.Add(dataGridView312);
            TabPageDataGridViewList.Add(dataGridView313);
            TabPageDataGridViewList.Add(dataGridView314);
            TabPageDataGridViewList.Add(dataGridView315);
            // The bound of 5 matches the five pages and the five grids in the list. For example,
            // page 0 gets PageName + "1" and page 4 gets PageName + "5".
            for (int page = 0; page < 5; page++)
            {
                tabControl31.TabPages[page].Text = CText2.TextReportSettingItem.BaseSetting.PageName + (1 + page);
            }

            // ボタン
            buttonLoadAs.Text = loadLToolStripMenuItem.Text = CText2.TextResource.ButtonLoad;
            // The button and the menu item share one caption and, in the designer wiring, one
            // click handler.
            buttonSaveAs.Text = saveAsAToolStripMenuItem.Text = CText2.TextResource.ButtonSaveAs;
            // Captioned as save-and-close because saveSToolStripMenuItem_Click calls Close after
            // saving.
            buttonSave.Text = saveSToolStripMenuItem.Text = CText2.TextResource.ButtonSaveAndClose;
            resetToolStripMenuItem.Text = CText2.TextResource.ResetReportSetting;
            buttonClose.Text = closeCToolStripMenuItem.Text = CText2.TextResource.ButtonClose;

            // ステータスバー
            toolStripStatusLabel1.Text = CText2.TextStatus.ItemSetting;

            // ウインドウの更新処理を隠蔽するため最小化する
            LastWindowState = WindowState;
            // The window stays minimized while the grids are filled. The Shown handler's
            // AutoResizeCell restores LastWindowState afterwards.
            WindowState = FormWindowState.Minimized;

            // The frame titles come from the item group titles, the caption needs the project path
            // and name, and the view fills the grids. All three run again after a reset.
            UpdateFrame();
            UpdateTitleText();
            UpdateView();
        }

        /// <summary>
        /// ウィンドウフレームの更新
        /// </summary>
        private void UpdateFrame()
        {
            // Aタブ初期化
            tabControl11.TabPages[0].Text = CText2.TextReportSettingItem.TabControl.ReportInformation;
            tabControl11.TabPages[1].Text = "A. " + CText2.TextReportSettingItem.TabControl.MeasureInformation;
            // Each title is read from a fixed position in its item group list. The lists must hold
            // at least the entries indexed here, for example three for Judge1ResultRE.
            groupBoxRA.Text = "1:" + NwsReport.ReflowFileXml.ItemGroupList.MeasureInformationRA[0].Title;

            // Bタブ初期化
            tabControl11.TabPages[2].Text = "B. " + CText2.TextReportSettingItem.TabControl.EquipmentInformation;
            groupBoxRB1.Text = "1:" + NwsReport.ReflowFileXml.ItemGroupList.EquipmentInformationRB[0].Title;
            groupBoxRB2.Text = "2:" + NwsReport.ReflowFileXml.ItemGroupList.EquipmentInformationRB[1].Title;

            // Cタブ初期化
            tabControl11.TabPages[3].Text = "C. " + CText2.TextReportSettingItem.TabControl.SetPoint;
            groupBoxRC1.Text = "1:" + NwsReport.ReflowFileXml.ItemGroupList.SetPointRC[0].Title;
            groupBoxRC2.Text = "2:" + NwsReport.ReflowFileXml.ItemGroupList.SetPointRC[1].Title;

            // Dタブ初期化
            tabControl11.TabPages[4].Text = "D. " + CText2.TextReportSettingItem.TabControl.BoardInformation;
            groupBoxRD.Text = "1:" + NwsReport.ReflowFileXml.ItemGroupList.BoardInformationRD[0].Title;

            // Eタブ初期化
            tabControl11.TabPages[5].Text = "E. " + CText2.TextReportSettingItem.TabControl.Judge1Result;
            groupBoxRE1.Text = "1:" + NwsReport.ReflowFileXml.ItemGroupList.Judge1ResultRE[0].Title;
            groupBoxRE2.Text = "2:" + NwsReport.ReflowFileXml.ItemGroupList.Judge1ResultRE[1].Title;
            groupBoxRE3.Text = "3:" + NwsReport.ReflowFileXml.ItemGroupList.Judge1ResultRE[2].Title;

            // Fタブ初期化
            tabControl11.TabPages[6].Text = "F. " + CText2.TextReportSettingItem.TabControl.Judge1Condition + "(1,4)";
            // Tabs F and G share the Judge1Condition caption and differ only by the "(1,4)" and
            // "(2,3)" suffixes appended above.
            groupBoxRF1.Text = "1:" + NwsReport.ReflowFileXml.ItemGroupList.Judge1ConditionRF[0].Title;
            groupBoxRF2.Text = "2:" + NwsReport.ReflowFileXml.ItemGroupList.Judge1ConditionRF[1].Title;

            // Gタブ初期化
            tabControl11.TabPages[7].Text = "G. " + CText2.TextReportSettingItem.TabControl.Judge1Condition + "(2,3)";
            groupBoxRG1.Text = "1:" + NwsReport.ReflowFileXml.ItemGroupList.Judge1ConditionRG[0].Title;
            groupBoxRG2.Text = "2:" + NwsReport.ReflowFileXml.ItemGroupList.Judge1ConditionRG[1].Title;

            // Hタブ初期化
            tabControl11.TabPages[8].Text = "H. " + CText2.TextReportSettingItem.TabControl.Judge2Result;
            groupBoxRH.Text = "1:" + NwsReport.ReflowFileXml.ItemGroupList.Judge2ResultRH[0].Title;

            // Iタブ初期化
            tabControl11.TabPages[9].Text = "I. " + CText2.TextReportSettingItem.TabControl.Judge2Condition;
            groupBoxRI.Text = "1:" + NwsReport.ReflowFileXml.ItemGroupList.Judge2ConditionRI[0].Title;
        }

        /// <summary>
        /// タイトルバーのテキストを更新する
        /// </summary>
        private void UpdateTitleText()
        {
            // Path.GetFileName keeps only the file part. For example, a project path ending in
            // Report\Project\a.xml shows as "[a.xml]" followed by the project name from
            // BaseSetting.
            this.Text = CText2.TextReportSettingItem.BaseSetting.ReflowMode + " " + CText2.TextReportSettingItem.BaseSetting.ReportFile + " [" + Path.GetFileName(NwsReport.ReportProjectFilePathAndName) + "] " + ReflowFileXml.BaseSetting.ReportProjectName;
        }

        /// <summary>
        /// 画面表示の更新
        /// </summary>
        private void UpdateView()
        {
            // 1レポートフォーマット
            if (ReflowFileXml.BaseSetting.IsStandardReport == true)
            {
                // Index 0 corresponds to the standard report item set up in the constructor.
                comboBox11.SelectedIndex = 0;
            }
            else
            {
                comboBox11.SelectedIndex = 1;
            }
            // The format-file check box and the path box show the stored values directly.
            // UpdateSettingData compares against these same fields.
            checkBox11.Checked = ReflowFileXml.BaseSetting.IsEnableReportFileFormat;
            textBox12.Text = ReflowFileXml.BaseSetting.ReportFileFormatPathAndName;

            // 2ページタイトル、3テーブルタイトル
            CItemTool.UpdatePageTitleList(dataGridView21, ReflowFileXml.BaseSetting.PageTitleList);
            // The five page grids are filled together from BaseSetting, in the page order fixed by
            // TabPageDataGridViewList.
            CItemTool.UpdateTableTitleList(TabPageDataGridViewList, ReflowFileXml.BaseSetting);

            // A タブページ
            CItemTool.UpdateData(dataGridViewRA, ReflowFileXml.ItemGroupList.MeasureInformationRA[0]);
            // B タブページ
            CItemTool.UpdateData(dataGridViewRB1, ReflowFileXml.ItemGroupList.EquipmentInformationRB[0]);
            // Each grid is paired with a fixed list entry. The same pairings appear in UpdateFrame
            // and UpdateSettingData, so moving a grid to another entry means changing all three
            // places.
            CItemTool.UpdateData(dataGridViewRB2, ReflowFileXml.ItemGroupList.EquipmentInformationRB[1]);
            // C タブページ
            CItemTool.UpdateData(dataGridViewRC1, ReflowFileXml.ItemGroupList.SetPointRC[0]);
            CItemTool.UpdateData(dataGridViewRC2, ReflowFileXml.ItemGroupList.SetPointRC[1]);
            // D タブページ
            CItemTool.UpdateData(dataGridViewRD, ReflowFileXml.ItemGroupList.BoardInformationRD[0]);
            // E タブページ
            CItemTool.UpdateData(dataGridViewRE1, ReflowFileXml.ItemGroupList.Judge1ResultRE[0]);
            CItemTool.UpdateData(dataGridViewRE2, ReflowFileXml.ItemGroupList.Judge1ResultRE[1]);
            CItemTool.UpdateData(dataGridViewRE3, ReflowFileXml.ItemGroupList.Judge1ResultRE[2]);
            // F タブページ
            CItemTool.UpdateData(dataGridViewRF1, ReflowFileXml.ItemGroupList.Judge1ConditionRF[0]);
            CItemTool.UpdateData(dataGridViewRF2, ReflowFileXml.ItemGroupList.Judge1ConditionRF[1]);
            // G タブページ
            CItemTool.UpdateData(dataGridViewRG1, ReflowFileXml.ItemGroupList.Judge1ConditionRG[0]);
            CItemTool.UpdateData(dataGridViewRG2, ReflowFileXml.ItemGroupList.Judge1ConditionRG[1]);
            // H タブページ
            CItemTool.UpdateData(dataGridViewRH, ReflowFileXml.ItemGroupList.Judge2ResultRH[0]);
            // I タブページ
            CItemTool.UpdateData(dataGridViewRI, ReflowFileXml.ItemGroupList.Judge2ConditionRI[0]);

        }

        /// <summary>
        /// 書式ファイル選択
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            // ダイアログの生成
            OpenFileDialog dialog = new OpenFileDialog();
            // Filter order makes .xlsx the default choice, with CSV and all files as alternatives.
            dialog.Filter = "Excel (.xlsx)|*.xlsx|CSV (.csv)|*.csv|All Files (*.*)|*.*";
            // The dialog starts in the Report\Form folder under the application's startup path.
            dialog.InitialDirectory = Application.StartupPath + "\\Report\\Form";
            // Only the file name of the current format path is preselected, so the dialog opens in
            // InitialDirectory rather than in the file's own folder.
            dialog.FileName = Path.GetFileName(textBox12.Text);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The path box changes only for a file that exists. Otherwise it keeps its earlier
                // text, and UpdateSettingData sees no change.
                if (File.Exists(dialog.FileName) == true)
                {
                    textBox12.Text = dialog.FileName;
                }
            }
        }

        /// <summary>
        /// データのコピー＆ペースト
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // One handler serves every item grid; sender identifies the grid. The whole list of
            // item groups is passed so CReportTool can work out which group that grid belongs to.
            CReportTool.KeyDown(sender, e, ReflowFileXml.ItemGroupListList);
        }

        /// <summary>
        /// セルの値が変更され、入力フォーカスがセルを離れたとき
        /// </summary>
        private void dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // リミットオーバーした場合、リミット範囲内の値に丸め込まれる
            if (CItemTool.CellEndEdit((DataGridView)sender, ReflowFileXml.ItemGroupListList) == true)
            {
                // The message only tells the user about the adjustment. CItemTool.CellEndEdit has
                // already handled the cell value before this point.
                MessageBox.Show(CText2.TextMessage.RangeError);
            }
        }

        /// <summary>
        /// 読込
        /// </summary>
        private void loadLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ダイアログの生成
            OpenFileDialog dialog = new OpenFileDialog();
            // Accepts both lower- and upper-case .xml extensions.
            dialog.Filter = "XML files (*.xml;*.XML)|*.xml;*.XML";
            dialog.InitialDirectory = Application.StartupPath + "\\Report\\Project";
            // Preselects the current project's file name so reloading it takes one click.
            dialog.FileName = Path.GetFileName(NwsReport.ReportProjectFilePathAndName);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                if (NwsReport.LoadReportProjectFile(dialog.FileName) == true)
                {
                    // The stored path moves to the new file only when the load succeeds. A failed
                    // load leaves the previous path in place for later saves.
                    NwsReport.ReportProjectFilePathAndName = dialog.FileName;
                }
                // The title and grids are refreshed whether or not the load succeeded. UpdateFrame
                // is not called here, so the group box titles keep their earlier text.
                UpdateTitleText();
                UpdateView();
            }
        }

        /// <summary>
        /// 上書き保存し、閉じる
        /// </summary>
        private void saveSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The && short-circuits: the file is written only when UpdateSettingData reports a
            // difference. IsChangedInChildwindow is set only when both steps return true, and the
            // window closes in every case.
            if ((UpdateSettingData() == true) && (NwsReport.SaveReportProjectFile() == true))
            {
                NwsReport.IsChangedInChildwindow = true;
            }
            Close();
        }

        /// <summary>
        /// 別名保存
        /// </summary>
        private void saveAsAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ダイアログの生成
            SaveFileDialog dialog = new SaveFileDialog();
            // No file name is preset here, unlike the load dialog.
            dialog.InitialDirectory = Application.StartupPath + "\\Report\\Project";
            dialog.Filter = "XML files (*.xml;*.XML)|*.xml;*.XML";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The return value is ignored, so Save As writes the file even when nothing was
                // edited.
                UpdateSettingData();
                if (NwsReport.SaveReportProjectFile(dialog.FileName) == true)
                {
                    // The new path becomes the current project only when the save succeeds. Later
                    // saves then target it, and the title below shows it.
                    NwsReport.ReportProjectFilePathAndName = dialog.FileName;
                }
                UpdateTitleText();
            }
        }

        /// <summary>
        /// ウィンドウからクラスに設定データを渡します。
        /// </summary>
        private bool UpdateSettingData()
        {
            // Every step below runs unconditionally and only ever raises this flag, so all
            // controls are written back even after the first difference is found.
            bool isChanged = false;

            // 各要素一覧の取り出し
            CReflowXml.CItemGroupList itemGroupList = ReflowFileXml.ItemGroupList;

            // 1レポートフォーマット
            if (ReflowFileXml.BaseSetting.IsStandardReport == true)
            {
                // The stored flag changes only on a real toggle. For example, with the stored
                // value true and index 1 selected, the flag becomes false and a change is
                // reported. With index 0 selected, nothing happens.
                if (comboBox11.SelectedIndex != 0)
                {
                    ReflowFileXml.BaseSetting.IsStandardReport = false;
                    isChanged = true;
                }
            }
            else
            {
                if (comboBox11.SelectedIndex == 0)
                {
                    ReflowFileXml.BaseSetting.IsStandardReport = true;
                    isChanged = true;
                }
            }
            // The check box and path are compared with the stored values before assignment, so an
            // untouched form returns false.
            if (ReflowFileXml.BaseSetting.IsEnableReportFileFormat != checkBox11.Checked)
            {
                ReflowFileXml.BaseSetting.IsEnableReportFileFormat = checkBox11.Checked;
                isChanged = true;
            }
            // An ordinary string comparison, so the same path with different letter case counts as
            // a change.
            if (ReflowFileXml.BaseSetting.ReportFileFormatPathAndName != textBox12.Text)
            {
                ReflowFileXml.BaseSetting.ReportFileFormatPathAndName = textBox12.Text;
                isChanged = true;
            }

            // 2ページタイトル
            if (CItemTool.GetPageTitleList(dataGridView21, ReflowFileXml.BaseSetting.PageTitleList) == true)
            {
                // CItemTool writes the grid rows into PageTitleList and returns true when any
                // value differed.
                isChanged = true;
            }

            // 3テーブルタイトル
            if (CItemTool.GetTableTitleList(TabPageDataGridViewList, ReflowFileXml.BaseSetting.TableTitleListList) == true)
            {
                // The five page grids are compared against TableTitleListList as one unit.
                isChanged = true;
            }

            // A タブページ
            if (CItemTool.GetSetting(dataGridViewRA, 0, itemGroupList.MeasureInformationRA[0].ItemArray) == true) isChanged = true;
            // B タブページ
            if (CItemTool.GetSetting(dataGridViewRB1, 0, itemGroupList.EquipmentInformationRB[0].ItemArray) == true) isChanged = true;
            // The argument 0 is passed the same way for every grid. Each call writes into the
            // ItemArray of the entry that UpdateView showed in that grid.
            if (CItemTool.GetSetting(dataGridViewRB2, 0, itemGroupList.EquipmentInformationRB[1].ItemArray) == true) isChanged = true;
            // C タブページ
            if (CItemTool.GetSetting(dataGridViewRC1, 0, itemGroupList.SetPointRC[0].ItemArray) == true) isChanged = true;
            if (CItemTool.GetSetting(dataGridViewRC2, 0, itemGroupList.SetPointRC[1].ItemArray) == true) isChanged = true;
            // D タブページ
            if (CItemTool.GetSetting(dataGridViewRD, 0, itemGroupList.BoardInformationRD[0].ItemArray) == true) isChanged = true;
            // E タブページ
            if (CItemTool.GetSetting(dataGridViewRE1, 0, itemGroupList.Judge1ResultRE[0].ItemArray) == true) isChanged = true;
            if (CItemTool.GetSetting(dataGridViewRE2, 0, itemGroupList.Judge1ResultRE[1].ItemArray) == true) isChanged = true;
            if (CItemTool.GetSetting(dataGridViewRE3, 0, itemGroupList.Judge1ResultRE[2].ItemArray) == true) isChanged = true;
            // F タブページ
            if (CItemTool.GetSetting(dataGridViewRF1, 0, itemGroupList.Judge1ConditionRF[0].ItemArray) == true) isChanged = true;
            if (CItemTool.GetSetting(dataGridViewRF2, 0, itemGroupList.Judge1ConditionRF[1].ItemArray) == true) isChanged = true;
            // G タブページ
            if (CItemTool.GetSetting(dataGridViewRG1, 0, itemGroupList.Judge1ConditionRG[0].ItemArray) == true) isChanged = true;
            if (CItemTool.GetSetting(dataGridViewRG2, 0, itemGroupList.Judge1ConditionRG[1].ItemArray) == true) isChanged = true;
            // H タブページ
            if (CItemTool.GetSetting(dataGridViewRH, 0, itemGroupList.Judge2ResultRH[0].ItemArray) == true) isChanged = true;
            // I タブページ
            if (CItemTool.GetSetting(dataGridViewRI, 0, itemGroupList.Judge2ConditionRI[0].ItemArray) == true) isChanged = true;

            // The save-and-close handler relies on this value to decide whether to write the file
            // at all.
            return isChanged;
        }

        /// <summary>
        /// 設定初期化
        /// </summary>
        private void resetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing is reset unless the user answers Yes. The project is reset and saved at
            // once, before the form is redrawn.
            if (MessageBox.Show(CText2.TextMessage.ConfirmResetReportSetting, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // 設定初期化
                NwsReport.ResetAndSaveReportProject();

                // ウインドウの更新処理を隠蔽するため最小化する
                LastWindowState = WindowState;
                // The same hide-while-filling step as in the constructor. Shown does not fire
                // again, so the timer below triggers the column resize and the window restore.
                WindowState = FormWindowState.Minimized;

                UpdateFrame();
                UpdateTitleText();
                UpdateView();
                // 表示サイズ調整
                timer1.Interval = 100; // ms
                // After 100 ms, timer1_Tick runs AutoResizeCell once.
                timer1.Start();
            }
        }

        /// <summary>
        /// この画面を終了させます。
        /// </summary>
        private void closeCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// ウィンドウ表示完了
        /// </summary>
        private void FormReflowItem_Shown(object sender, EventArgs e)
        {
            AutoResizeCell();
        }

        /// <summary>
        /// 開始直後から遅延して次の処理を実行する
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopped first so the resize runs once per Start call rather than every 100 ms.
            timer1.Stop();
            AutoResizeCell();
        }

        /// <summary>
        /// セルサイズ自動設定
        /// </summary>
        private void AutoResizeCell()
        {
            // デザイン画面で確認できるようにするため戻しておく
            int lastTabPageIndex = tabControl11.SelectedIndex;

            // セルの幅の自動調整（DataGridViewは非表示状態ではサイズ最小化するため、表示状態とする）
            tabControl11.SelectedIndex = 9;
            dataGridViewRI.AutoResizeColumns();
            tabControl11.SelectedIndex = 8;
            dataGridViewRH.AutoResizeColumns();
            tabControl11.SelectedIndex = 7;
            dataGridViewRG2.AutoResizeColumns();
            dataGridViewRG1.AutoResizeColumns();
            tabControl11.SelectedIndex = 6;
            dataGridViewRF2.AutoResizeColumns();
            dataGridViewRF1.AutoResizeColumns();
            tabControl11.SelectedIndex = 5;
            dataGridViewRE3.AutoResizeColumns();
            dataGridViewRE2.AutoResizeColumns();
            dataGridViewRE1.AutoResizeColumns();
            tabControl11.SelectedIndex = 4;
            dataGridViewRD.AutoResizeColumns();
            tabControl11.SelectedIndex = 3;
            dataGridViewRC2.AutoResizeColumns();
            dataGridViewRC1.AutoResizeColumns();
            tabControl11.SelectedIndex = 2;
            dataGridViewRB2.AutoResizeColumns();
            dataGridViewRB1.AutoResizeColumns();
            tabControl11.SelectedIndex = 1;
            dataGridViewRA.AutoResizeColumns();
            // The basic page must be selected before tabControl31's grids are resized, because
            // that inner tab control sits on this page.
            tabControl11.SelectedIndex = 0;
            dataGridView21.AutoResizeColumns();
            // The inner pages are walked from 5 down to 1 for the same reason, leaving Page1
            // selected.
            tabControl31.SelectedIndex = 4;
            dataGridView315.AutoResizeColumns();
            tabControl31.SelectedIndex = 3;
            dataGridView314.AutoResizeColumns();
            tabControl31.SelectedIndex = 2;
            dataGridView313.AutoResizeColumns();
            tabControl31.SelectedIndex = 1;
            dataGridView312.AutoResizeColumns();
            tabControl31.SelectedIndex = 0;
            dataGridView311.AutoResizeColumns();

            // デザイン画面で確認できるようにするため戻しておく
            tabControl11.SelectedIndex = lastTabPageIndex;

            // 最小化前のウィンドウ状態に戻す
            WindowState = LastWindowState;
            // Switching TopMost on and then off brings the restored window to the front without
            // leaving it always on top.
            TopMost = true;
            TopMost = false;
        }

    }
}
