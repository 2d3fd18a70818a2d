/*
 * Main MDI window of the NWS monitoring tool. At construction it loads the project, operation,
 * report, .p03 controller and reference-line files and builds the logger and the Modbus link.
 * After that, a four-state view state of start, monitoring, logging and viewing decides which menu
 * items and buttons are enabled. Monitoring and logging connect through the logger, build live
 * graph child windows and let a timer repaint the device status boxes from the logger's latest NWS
 * values. Opening a CSV file or replotting builds on-demand graphs from the logger's file buffer.
 * Logger.Status is the shared state most handlers branch on. Graph windows are listed in the
 * Window menu after its two fixed entries, so the setup, plot and click code must all use the same
 * index and caption format.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;
using N01Report;
using N02NwsSetting;

namespace CALNEDOR
{
    /// <summary>
    /// The CALNEDOR topform
    /// </summary>
    public partial class FormMainFrame : Form
    {
        #region Members - Constant
        /// <summary>
        /// Menu状況設定.
        /// Menu 状況設定 で、変更が必要な Menu の数
        /// </summary>
        private const int MENU_COUNT = 11;

        /// <summary>
        /// NWSのログ最大レコード数
        /// </summary>
        public const int NWS_LOGGING_RECORD_COUNT_MAX = 600;
        #endregion

        #region Properties - Live Graph 
        /// <summary>
        /// Viewとしてのグラフフォームへの参照
        /// </summary>
        public CGraphForm1[] ViewLiveGraph { get; set; } = null;

        /// <summary>
        /// プロット数
        /// </summary>
        public int PlotCounter { get; set; } = 0;
        #endregion


        #region Method - 
        /// <summary>
        /// LogFrameのセットアップ
        /// </summary>
        private bool SetupLiveGraph()
        {
            //---------------------
            // Check
            //---------------------
            if (Logger == null) { return false; }

            //---------------------
            // Setup
            //---------------------

            // 関数
            // Live Graphの表示の準備
            //   リストコントロールの作成
            //   mdiParentの設定
            //   Showのコール
            CloseOnDemandGraph();

            // The view and log setup must run before the graphs are built, because the graph
            // enables and count read below come from that configuration.
            Logger.ViewSetup();
            Logger.LogSetup();

            // Disposes any live graph forms left from an earlier monitoring or logging run and
            // nulls the array; when none exist it just returns false.
            CloseLiveGraph();
            ViewLiveGraph = null;    // forceに破棄する
            // The array always has GRAPH_COUNT_LIM slots, indexed by graph number. Disabled graphs
            // are created and then disposed further down, so after setup no slot is null, but some
            // may hold disposed forms.
            ViewLiveGraph = new CGraphForm1[CLogger2.GRAPH_COUNT_LIM];

            //---------------------
            // Menu::Window::CGraphForm1　の初期化
            //---------------------

            // Windowに表示されているCGraphForm1をクリアする
            for (int i = windowWToolStripMenuItem.DropDownItems.Count; i > 2; i--)
            {
                // Items 0 and 1 are the fixed Layout entry and its separator from the designer, so
                // removing index 2 repeatedly drops every graph entry added by an earlier setup.
                // For example, with a count of 5 the loop runs for i = 5, 4 and 3, removes three
                // entries and leaves two.
                windowWToolStripMenuItem.DropDownItems.Remove(windowWToolStripMenuItem.DropDownItems[2]);
            }
            // j counts the enabled graphs so far, so menu entry 2 + j belongs to the j-th enabled
            // graph rather than to graph number i. With only graphs 0 and 2 enabled, their entries
            // sit at indexes 2 and 3 with captions ending in "(&0)" and "(&2)".
            int j = 0;  // 表示グラフカウンタ

            // 全てのグラフの作成　十分な性能を確保するため全てを作成しておく。
            for (int i = 0; i < CLogger2.GRAPH_COUNT_LIM; i++)
            {
                //---- ロガー2サーバー作成 ----
                ViewLiveGraph[i] = new CGraphForm1(Logger, i);      // ビュー描画対象も渡しておく。
                ViewLiveGraph[i].MdiParent = this;                  // 親ウィンドウを明示しておくこと( ActiveMDiChild を使うため)
                ViewLiveGraph[i].ParentFormMenuCount = MENU_COUNT;

                // EnableのLogFrameの表示の場合
                if (Logger.Cfg.ViewCfg.Graph[i].IsEnable)
                {

                    // Only enabled graphs are set up; disabled ones skip Setup and are disposed in
                    // the show loop below.
                    ViewLiveGraph[i].Setup();

                    // ウィンドウメニューへの表示
                    windowWToolStripMenuItem.DropDownItems.Add(ViewLiveGraph[i].Text + "(&" + i.ToString() + ")");
                    // The handler goes on the item just added at index 2 + j. CLogFrameForm1_Click
                    // later parses the graph number back out of the "(&i)" suffix of this caption,
                    // so the caption format and that parser must change together.
                    windowWToolStripMenuItem.DropDownItems[2 + j].Click += new EventHandler(CLogFrameForm1_Click);  // event の追加
                    j++; // 表示グラフカウンタ  
                }

                // With exactly one configured graph each form opens maximized, the record count
                // and progress bar are shown, and the Layout submenu is disabled. With more graphs
                // the count and bar are hidden and Layout is enabled.
                if (Logger.Cfg.PenCfg.GraphCount == 1)
                {
                    ViewLiveGraph[i].WindowState = FormWindowState.Maximized;
                    toolStripStatusLabelCount.Visible = true;
                    toolStripProgressBar1.Visible = true;
                    layoutLToolStripMenuItem.Enabled = false;
                }
                else
                {
                    toolStripStatusLabelCount.Visible = false;
                    toolStripProgressBar1.Visible = false;
                    layoutLToolStripMenuItem.Enabled = true;
                }
            }

            //---------------------
            // 表示・非表示の設定.
            //---------------------

            // 全てのグラフの表示　十分な性能を確保するため全てを作成しておく。
            // indexの小さい側が一番奥になるように表示する
            for (int i = (CLogger2.GRAPH_COUNT_LIM - 1); i >= 0; i--)
            {

                // EnableのLogFrameの表示
                if (Logger.Cfg.ViewCfg.Graph[i].IsEnable)
                {
                    // Show is called from the highest graph number down to 0, so the order of the
                    // MDI windows follows this loop direction.
                    ViewLiveGraph[i].Show();
                }
                else
                {
                    // Disabled forms are disposed rather than hidden, so their slot keeps a form
                    // whose IsDisposed is true. PlotLiveGraph and PlotOnDemandGraph test that flag
                    // to skip them when they index the Window menu.
                    ViewLiveGraph[i].Dispose();
                }
            }

            // The Window menu is usable only with more than one graph. For example, GraphCount 1
            // disables it, which matches the single maximized graph above.
            if (1 < Logger.Cfg.PenCfg.GraphCount)
            {
                windowWToolStripMenuItem.Enabled = true;
            }
            else
            {
                windowWToolStripMenuItem.Enabled = false;
            }

            // Returns true whenever a logger exists; DoStartLogging passes this result on through
            // SetupGraph.
            return true;
        }

        /// <summary>
        /// ライブグラフの閉じる処理
        /// </summary>
        /// <returns></returns>
        private bool CloseLiveGraph()
        {
            //---------------------
            // Check
            //---------------------
            if (ViewLiveGraph == null) { return false; }

            // Every non-null slot is disposed, whether it holds a shown graph or one already
            // disposed during setup.
            for (int i = 0; i < ViewLiveGraph.Length; i++)
            {
                //---------------------
                // ライブグラフの終了　
                //---------------------
                if (ViewLiveGraph[i] != null)
                {
                    ViewLiveGraph[i].Dispose();
                }
            }

            // A null array is what UpdateLiveGraph checks to tell that no live graphs exist.
            ViewLiveGraph = null;    // forceに破棄する

            // Returns false only when there was no array to close; the setup methods ignore the
            // result.
            return true;
        }

        /// <summary>
        /// Logビューを表示する
        /// </summary>
        public bool UpdateLiveGraph()
        {
            //---------------------
            // Check
            //---------------------
            if (ViewLiveGraph == null) { return false; }

            //---------------------
            // レイアウトの更新
            //---------------------
            for (int i = 0; i < ViewLiveGraph.Length; i++)
            {
                // Each graph refreshes its layout first. The status-bar text below is then chosen
                // by priority: a nonzero record status, then a COM timeout, then a wireless
                // timeout, and last the plain run state.
                ViewLiveGraph[i].UpdateView();
            }
            // A nonzero status on the latest record wins over both timeouts, and its text comes
            // from Vc.GetResultMessage.
            if (Logger.LogData.Record.Status != 0)
            {
                toolStripStatusLabelStatus.Text = Logger.Vc.GetResultMessage(Logger.LogData.Record.Status);
                // Control.Update repaints the invalidated areas at once, so the new status text
                // shows even while the UI thread keeps working.
                Update();
            }
            else
            {
                if (Logger.IsComTimeout)
                {   // 通信タイムアウトステータス表示
                    // The default label shares the English branch, so any locale code other than
                    // the Japanese one gets English text.
                    switch (OperationSetting.LocaleCode)
                    {
                        case CXmlOperationSettingProp.LOCALE_CODE_EN_US:
                        default:
                            toolStripStatusLabelStatus.Text = DateTime.Now.ToString() + " No reception from NWS-COM over " + BasicOperation.ComTimeoutSetting.ToString() + " second.";
                            break;
                        case CXmlOperationSettingProp.LOCALE_CODE_JA_JP:
                            // The Japanese text reports the larger of the configured COM timeout
                            // and the serial timeout times (1 + retry count). For example,
                            // ComTimeoutSetting 5, TimeoutTime 2 and RetryCount 3 give max(5, 2 ×
                            // 4) = 8, printed as seconds. The English text prints
                            // ComTimeoutSetting alone.
                            int timeoutTime = Math.Max(BasicOperation.ComTimeoutSetting, Logger.Vc.Com.Set.TimeoutTime * (1 + Logger.Vc.Com.Set.RetryCount));
                            toolStripStatusLabelStatus.Text = DateTime.Now.ToString() + " " + timeoutTime.ToString() + " 秒間以上 NWS-COM から応答がありません。";
                            break;
                    }
                    this.Update();
                }
                else
                {
                    // The wireless timeout is checked only when there is no COM timeout, so the
                    // COM message takes precedence.
                    if (Logger.IsWirelessTimeout)
                    {   // 通信タイムアウトステータス表示
                        switch (OperationSetting.LocaleCode)
                        {
                            case CXmlOperationSettingProp.LOCALE_CODE_EN_US:
                            default:
                                toolStripStatusLabelStatus.Text = DateTime.Now.ToString() + " No reception from wireless over " + BasicOperation.WirelessTimeoutSetting.ToString() + " second.";
                                break;
                            case CXmlOperationSettingProp.LOCALE_CODE_JA_JP:
                                toolStripStatusLabelStatus.Text = DateTime.Now.ToString() + " " + BasicOperation.WirelessTimeoutSetting.ToString() + " 秒間以上無線受信がありません。";
                                break;
                        }
                        this.Update();
                    }
                    else
                    {   // 実行中ステータス表示
                        switch (OperationSetting.LocaleCode)
                        {
                            case CXmlOperationSettingProp.LOCALE_CODE_EN_US:
                            default:
                                // In states other than monitoring and logging, the label shows
                                // only the current time followed by a space.
                                switch (Logger.Status)
                                {
                                    case CLogger2.ENUM_ACQUIRE_STATUS.MONITORING: toolStripStatusLabelStatus.Text = DateTime.Now.ToString() + " " + "Monitoring"; break;
                                    case CLogger2.ENUM_ACQUIRE_STATUS.LOGGING: toolStripStatusLabelStatus.Text = DateTime.Now.ToString() + " " + "Logging"; break;
                                    default: toolStripStatusLabelStatus.Text = DateTime.Now.ToString() + " " + ""; break;
                                }
                                break;
                            case CXmlOperationSettingProp.LOCALE_CODE_JA_JP:
                                switch (Logger.Status)
                                {
                                    case CLogger2.ENUM_ACQUIRE_STATUS.MONITORING: toolStripStatusLabelStatus.Text = DateTime.Now.ToString() + " " + "モニタ中"; break;
                                    case CLogger2.ENUM_ACQUIRE_STATUS.LOGGING: toolStripStatusLabelStatus.Text = DateTime.Now.ToString() + " " + "ロギング中"; break;
                                    default: toolStripStatusLabelStatus.Text = DateTime.Now.ToString() + " " + ""; break;
                                }
                                break;
                        }
                        this.Update();
                    }
                }
            }
            // Returns false only when no live graphs have been set up.
            return true;
        }

        /// <summary>
        /// Plotする
        /// </summary>
        public void PlotLiveGraph()
        {
            // Plot
            int j = 0;  // 表示グラフカウンタ
            // Precondition: SetupLiveGraph must have filled the array, because this loop uses it
            // without the null check that UpdateLiveGraph makes.
            for (int i = 0; i < ViewLiveGraph.Length; i++)
            {
                // The menu holds entries for the enabled graphs only (the disposed forms have
                // none), so the menu index counts those.
                ViewLiveGraph[i].Plot();

                if (!ViewLiveGraph[i].IsDisposed)
                {
                    // The caption is rebuilt from the form's current Text with the same "(&i)"
                    // suffix, so CLogFrameForm1_Click can still parse the graph number after a
                    // title change.
                    windowWToolStripMenuItem.DropDownItems[2 + j++].Text = ViewLiveGraph[i].Text + "(&" + i.ToString() + ")"; // ウィンドウメニューの名称を更新
                }
            }

            // プロットに制限を加える(メモリ消費量を抑制
            if (PlotCounter < 32767)
            {
                // The counter goes up by one per plot until 32767 and the next plot resets it to
                // 0, so it never overflows. Its value feeds the count label and the progress bar
                // below.
                PlotCounter++;
            }
            else
            {
                PlotCounter = 0;
            }

            // Only monitoring and logging update the count label; in any other state the label
            // keeps its last text.
            switch (Logger.Status)
            {
                case CLogger2.ENUM_ACQUIRE_STATUS.MONITORING:
                    toolStripStatusLabelCount.Text = PlotCounter.ToString();
                    break;
                case CLogger2.ENUM_ACQUIRE_STATUS.LOGGING:
                    // Once the device reports NWS_LOGGING_RECORD_COUNT_MAX (600) or more logged
                    // records, logging ends itself without the confirmation that
                    // RequestStopLogging asks for.
                    if (NWS_LOGGING_RECORD_COUNT_MAX <= Logger.NwsCom.MRA0084_LoggingDataCount)
                    {
                        StopLogging();
                        UpdateViewStatus(ENUM_VIEW_STATUS.STATUS4_VIEWING);
                    }
                    // While logging the label reads, for example, "120/600"; monitoring shows the
                    // bare count.
                    toolStripStatusLabelCount.Text = PlotCounter.ToString() + "/" + NWS_LOGGING_RECORD_COUNT_MAX.ToString();
                    break;
            }
            // The bar's Maximum is set to 600 in InitialFrame. Larger counts are not assigned, so
            // the bar stays where it was; after the counter wraps to 0 the bar starts again from
            // 0.
            if (PlotCounter <= toolStripProgressBar1.Maximum)
            {
                toolStripProgressBar1.Value = PlotCounter;
            }
        }
        #endregion



        #region Properties - OnDemand Graph
        /// <summary>
        /// Viewとしてのグラフフォームへの参照
        /// </summary>
        public FormOnDemandGraph[] ViewOnDemandGraph { get; set; } = null;
        #endregion


        #region Method - OnDemandGraph
        /// <summary>
        /// Logビュー関連のセットアップ
        /// </summary>
        private bool SetupOnDemandGraph()
        {
            //---------------------
            // Check
            //---------------------
            if (Logger == null) { return false; }

            // Live graphs are closed first, so live and on-demand graph windows are never MDI
            // children at the same time.
            CloseLiveGraph();

            //---------------------
            // Setup
            //---------------------
            Logger.ViewSetup();
            Logger.LogSetup();

            // Every on-demand setup disposes the previous forms and builds new ones, so each
            // replot through PlotOnDemandGraph starts from fresh forms.
            CloseOnDemandGraph();
            ViewOnDemandGraph = null;    // forceに破棄する
            // The array layout is the same as for live graphs: one slot per graph number up to
            // GRAPH_COUNT_LIM, with disabled slots disposed further down.
            ViewOnDemandGraph = new FormOnDemandGraph[CLogger2.GRAPH_COUNT_LIM];

            // Windowに表示されているFormOnDemandGraphをクリアする
            for (int i = windowWToolStripMenuItem.DropDownItems.Count; i > 2; i--)
            {
                // Same Window-menu reset as in SetupLiveGraph: everything after the two fixed
                // items is removed.
                windowWToolStripMenuItem.DropDownItems.Remove(windowWToolStripMenuItem.DropDownItems[2]);
            }
            int j = 0;  // 表示グラフカウンタ

            // 全てのグラフの作成　十分な性能を確保するため全てを作成しておく。
            for (int i = 0; i < CLogger2.GRAPH_COUNT_LIM; i++)
            {
                //---- ロガー2サーバー作成 ----
                ViewOnDemandGraph[i] = new FormOnDemandGraph(this, i);         // ビュー描画対象も渡しておく。
                ViewOnDemandGraph[i].MdiParent = this;              // 親ウィンドウを明示しておくこと( ActiveMDiChild を使うため)
                ViewOnDemandGraph[i].ParentFormMenuCount = MENU_COUNT;

                // EnableのLogFrameの表示の場合
                if (Logger.Cfg.ViewCfg.Graph[i].IsEnable)
                {
                    // Only enabled graphs are set up; the rest are disposed in the show loop
                    // below.
                    ViewOnDemandGraph[i].Setup();

                    // ウィンドウメニューへの表示
                    windowWToolStripMenuItem.DropDownItems.Add(ViewOnDemandGraph[j].Text + "(&" + i.ToString() + ")");
                    // The click handler parses the "(&i)" suffix to pick the form from
                    // ViewOnDemandGraph when the logger is not monitoring or logging.
                    windowWToolStripMenuItem.DropDownItems[2 + j].Click += new EventHandler(CLogFrameForm1_Click);  // event の追加
                    j++; // 表示グラフカウンタ  
                }

                // The single-graph case maximizes the forms and shows the count and progress bar,
                // as in SetupLiveGraph.
                if (Logger.Cfg.PenCfg.GraphCount == 1)
                {
                    ViewOnDemandGraph[i].WindowState = FormWindowState.Maximized;
                    toolStripStatusLabelCount.Visible = true;
                    toolStripProgressBar1.Visible = true;
                    layoutLToolStripMenuItem.Enabled = false;
                }
                else
                {
                    toolStripStatusLabelCount.Visible = false;
                    toolStripProgressBar1.Visible = false;
                    layoutLToolStripMenuItem.Enabled = true;
                }
            }

            //---------------------
            // 表示・非表示の設定.
            //---------------------

            // 全てのグラフの表示　十分な性能を確保するため全てを作成しておく。
            // indexの小さい側が一番奥になるように表示する
            for (int i = (CLogger2.GRAPH_COUNT_LIM - 1); i >= 0; i--)
            {

                // EnableのLogFrameの表示
                if (Logger.Cfg.ViewCfg.Graph[i].IsEnable)
                {
                    // Forms are shown from the highest graph number down, in the same order as for
                    // live graphs.
                    ViewOnDemandGraph[i].Show();
                }
                else
                {
                    // A disposed slot is later recognized by IsDisposed in PlotOnDemandGraph and
                    // skipped.
                    ViewOnDemandGraph[i].Dispose();
                }
            }

            // The Window menu is enabled only when more than one graph is configured.
            if (1 < Logger.Cfg.PenCfg.GraphCount)
            {
                windowWToolStripMenuItem.Enabled = true;
            }
            else
            {
                windowWToolStripMenuItem.Enabled = false;
            }
            return true;
        }

        /// <summary>
        /// OnDemandGraphを閉じる
        /// </summary>
        private void CloseOnDemandGraph()
        {
            // The null check makes repeat calls harmless. After this the array stays null until
            // SetupOnDemandGraph builds a new one.
            if (ViewOnDemandGraph != null)
            {


                for (int i = 0; i < ViewOnDemandGraph.Length; i++)
                {
                    //---------------------
                    // ライブグラフの終了　
                    //---------------------
                    if (ViewOnDemandGraph[i] != null)
                    {
                        ViewOnDemandGraph[i].Dispose();
                    }
                }

                ViewOnDemandGraph = null;    // forceに破棄する
            }
        }

        /// <summary>
        /// OnDemandGraphをプロットする
        /// </summary>
        public bool PlotOnDemandGraph()
        {
            //---------------------
            // Check
            //---------------------
            if (Logger.LogFile.LogFilePathAndName == "") { return false; }

            // Reached only when a log file path is set. Each call rebuilds every on-demand form
            // before plotting, so anything held in the old forms is lost.
            SetupOnDemandGraph();

            //---------------------
            // Get chart data
            //---------------------
            List<double> dataCh1 = new List<double>();
            // The x list holds each record's time as DateTime ticks stored in a double. The y list
            // holds one inner list per record, with every field of that record parsed to a double.
            List<List<double>> dataY1 = new List<List<double>>();
            // Plots whatever is currently in Logger.FileBuffer; nothing here reads the file
            // itself.
            foreach (CRecord record in Logger.FileBuffer)
            {
                dataCh1.Add(record.Time.Ticks);
                List<double> n = new List<double>();
                foreach (string s in record.Data)
                {
                    double dData;
                    // When parsing fails, TryParse sets the out value to 0, so a blank or
                    // non-numeric field is plotted as 0 instead of raising an error.
                    double.TryParse(s, out dData);
                    n.Add(dData);
                }
                dataY1.Add(n);
            }

            //---------------------
            // Plot
            //---------------------
            // 四角グラフを表示する
            int j = 0;  // 表示グラフカウンタ
            // Every enabled graph receives the same time list and the same per-record value lists.
            for (int i = 0; i < ViewOnDemandGraph.Length; i++)
            {
                // Disabled graphs were disposed at setup and have no Window menu entry.
                if (ViewOnDemandGraph[i].IsDisposed) { continue; }
                // テキストボックスにデータを表示する
                ViewOnDemandGraph[i].SetChartDataY1(dataCh1.Count, dataCh1, dataY1);
                // グラフを表示する処理
                ViewOnDemandGraph[i].PlotGraph();

                // The caption is rewritten from the form's Text with the graph-number suffix that
                // CLogFrameForm1_Click parses.
                windowWToolStripMenuItem.DropDownItems[2 + j++].Text = ViewOnDemandGraph[i].Text + "(&" + i.ToString() + ")"; // ウィンドウメニューの名称を更新
            }

            // On-demand plotting draws all records at once, so the label reads, for example,
            // "350/350".
            PlotCounter = dataCh1.Count;
            toolStripStatusLabelCount.Text = PlotCounter.ToString() + "/" + PlotCounter.ToString();
            // The bar is set full regardless of the record count, including when FileBuffer was
            // empty.
            toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;

            return true;
        }

        /// <summary>
        /// OnDemandGraphをリセットする
        /// </summary>
        public void ResetOnDemandGraph()
        {
            // Resets only the first GraphCount forms and stops at the array length. For example, a
            // GraphCount of 3 with a two-slot array resets indexes 0 and 1.
            if (ViewOnDemandGraph != null)
            {
                for (int i = 0; i < Logger.Cfg.PenCfg.GraphCount; i++)
                {
                    if (ViewOnDemandGraph.Length <= i) { break; }
                    //---------------------
                    // リセット
                    //---------------------
                    if (ViewOnDemandGraph[i] != null)
                    {
                        ViewOnDemandGraph[i].Reset();
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// The project folder is fixed as Project\CALNEDOR under the startup path, and the other
        /// setting files are found through its FolderPath.
        /// </summary>
        public CProject Project { get; set; } = null;
        /// <summary>
        /// Filled from the .p03 file in DoInitialize. A null value makes the controller read
        /// methods return false, and FormClose checks it before disconnecting.
        /// </summary>
        public CVCFile VCFile { get; set; } = null;
        /// <summary>
        /// Central shared state: its Status drives most handlers, its Vc holds the serial link that
        /// ComConnect opens, and its NwsCom holds the latest device values.
        /// </summary>
        public CLogger2 Logger { get; set; } = null;
        /// <summary>
        /// Holds the locale, the window placement and BasicOperation. It is saved when the report
        /// path, the data folder or the window placement changes.
        /// </summary>
        public COperationSetting OperationSetting { get; set; } = null;
        /// <summary>
        /// Assigned from OperationSetting.BasicOperation in DoInitialize, before
        /// OperationSetting.Load runs.
        /// </summary>
        public CBasicOperation BasicOperation { get; set; } = null;
        public CNwsSetting NwsSetting { get; set; } = null;
        /// <summary>
        /// Built with the locale, report mode and direction. Whenever its report project path
        /// differs from BasicOperation, the path is copied back and the settings are saved.
        /// </summary>
        public CNwsReport NwsReport { get; set; } = null;
        /// <summary>
        /// Status window created on demand and recreated once disposed. UpdateStatusOverview uses
        /// it being non-null to decide whether to show the communicating label outside a run.
        /// </summary>
        public FormCStatus ViewCStatus { get; set; } = null;
        /// <summary>
        /// Manual window, kept and reactivated like the status window.
        /// </summary>
        public FormManual ViewManual { get; set; } = null;
        /// <summary>
        /// Holds the reference-line dialog only while it is open modally, and null otherwise.
        /// </summary>
        public FormReferenceLine ViewReferenceLine { get; set; } = null;
        /// <summary>
        /// NWSモジュールへのアクセスを行うクラス
        /// </summary>
        public CComOneModbus ComOneModbus { get; set; } = null;

        /// <summary>
        /// 通信ログ
        /// </summary>
        public CComOneModbusLog ComOneModbusLog { get; set; } = null;

        /// <summary>
        /// 基準線
        /// </summary>
        public CReferenceLine ReferenceLine { get; set; } = null;

        /// <summary>
        /// 判定
        /// </summary>
        public CJudgement Judgement { get; set; } = null;

        /// <summary>
        /// Last state passed to UpdateViewStatus; the operation settings handler reapplies it so
        /// changed enable flags take effect.
        /// </summary>
        private ENUM_VIEW_STATUS ViewStatus { get; set; } = ENUM_VIEW_STATUS.STATUS1_START;
        private CText1 Text1 { get; set; } = null;

        /// <summary>
        /// MainFormコンストラクタ
        /// </summary>
        public FormMainFrame()
        {
            // Must come first, because every later step writes to designer controls.
            InitializeComponent();
            // Graph forms set this form as their MdiParent, so this form must be an MDI container
            // before any graph setup runs.
            IsMdiContainer = true;

            //---------------------
            // 各変数の初期化
            //---------------------
            PlotCounter = 0;    // プロット数
            ViewCStatus = null;
            ViewManual = null;
            ViewReferenceLine = null;
            // Created before DoInitialize, which sets its file paths and loads its line file.
            ReferenceLine = new CReferenceLine();
            Text1 = new CText1();

            //---------------------
            // initialize
            //---------------------
            DoInitialize(); // don't change order
            // Runs after DoInitialize, so any file error message shown during DoInitialize uses
            // the CText1 texts as they stand before this load.
            Text1.Load(Application.StartupPath);

            //---------------------
            // Frame Initialize
            //---------------------
            InitialFrame();

            //---------------------
            // 表示の更新.
            //---------------------     
            UpdateViewStatus(ENUM_VIEW_STATUS.STATUS1_START);

            //---------------------
            // ステータス表示、初期.
            //---------------------   
            label41.Visible = false;
            // The label starts hidden; UpdateStatusOverview toggles its visibility on each timer
            // tick.
            label41.Text = CText1.TextMessage.Communicating;

            // The four status boxes start disabled. UpdateStatusOverview(false) enables them on
            // the first timer tick, and UpdateStatusOverview(true) disables them again when a run
            // stops.
            this.textBox41Sensor.Enabled =
            this.textBox42Battery.Enabled =
            this.textBox43Wireless.Enabled =
            this.textBox44ErrorCode.Enabled = false;
        }

        /// <summary>
        /// Initialize
        /// </summary>
        private bool DoInitialize()
        {
            //---------------------
            // プロジェクト(Projectファイル)
            //---------------------
            Project = new CProject();
            // プロジェクト情報の読み込み
            Project.FolderName = "CALNEDOR";
            // The project folder is fixed to Project\CALNEDOR under the program's startup folder.
            Project.FolderPath = Application.StartupPath + "\\Project\\" + Project.FolderName;
            // A failed load only shows a message; initialization goes on with whatever the Project
            // object holds.
            bool isOk = Project.Load(Project.FolderPath + "\\" + Project.FolderName + ".ptj");
            if (!isOk)
            {
                MessageBox.Show(CText1.TextMessage.FileReadError + " : " + Project.FolderName + ".ptj", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            //---------------------
            // Operation(OperationSettingファイル)
            //---------------------
            OperationSetting = new COperationSetting();
            BasicOperation = OperationSetting.BasicOperation;
            // Load receives the folder path joined with the project name and no extension.
            isOk = OperationSetting.Load(Project.FolderPath + "\\" + Project.FolderName);
            if (!isOk)
            {
                MessageBox.Show(CText1.TextMessage.FileReadError + " : OperationSetting.xml", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            //---------------------
            // NWS Setting(NwsSettingファイル)
            //---------------------
            NwsSetting = new CNwsSetting();

            //---------------------
            // Report(Reportファイル)
            //---------------------
            NwsReport = new CNwsReport(OperationSetting.LocaleCode, OperationSetting.BasicOperation.ReportMode, OperationSetting.BasicOperation.IsDirectionRight);
            // The report may end up with a different project file path than the one stored. The
            // block below stores the path it ended with, so the next start uses that path.
            NwsReport.LoadReportProjectFile(BasicOperation.ReportProjectFilePathAndName);
            if (OperationSetting.BasicOperation.ReportProjectFilePathAndName != NwsReport.ReportProjectFilePathAndName)
            {
                OperationSetting.BasicOperation.ReportProjectFilePathAndName = NwsReport.ReportProjectFilePathAndName;
                // Saved only when the path differs.
                OperationSetting.Save();
            }

            //---------------------
            // VC-File(P03Vcファイル)
            //---------------------
            // メモリにロードして画面生成
            VCFile = new CVCFile();
            // The .p03 controller file is read from the project folder; a failure shows a message
            // and initialization goes on.
            isOk = VCFile.Load(Project.FolderPath + "\\" + Project.FolderName + ".p03"); // 初期化をセット
            if (isOk == false)
            {
                MessageBox.Show(CText1.TextMessage.FileReadError + ":" + Project.FolderName + ".p03");
            }
            // The operation locale is copied into the VC config before Setup builds the drawing
            // frames.
            VCFile.InpVcFileIo.VcConfig.Locate = OperationSetting.LocaleCode;
            VCFile.Setup(this);               // 描画LogFrameの作成

            //---------------------
            // Logger
            //---------------------
            Logger = new CLogger2(this);
            //CALNEDOR の場合はp03ファイル保存時のから、記憶
            BasicOperation.DataFolderPath = Logger.Cfg.LogCfg.DataFolderPath;
            // The data folder and file name come from the logger's LogCfg, which exists only after
            // the logger is built.
            BasicOperation.DataFileName = Logger.Cfg.LogCfg.DataFileName;
            Logger.IsEnablePlot = true;

            //---------------------
            // ComOneModbus
            //---------------------
            // 通信ログの準備
            ComOneModbusLog = new CComOneModbusLog();
            // Communication logging starts here with the maintenance-mode flag; FormClose stops it
            // only when closing actually proceeds.
            ComOneModbusLog.StartLogging(BasicOperation.IsMaintenanceMode);
            // 通信モジュールの初期化。
            ComOneModbus = new CComOneModbus(Logger.Vc.Com, ComOneModbusLog);
            // ComConnect reads this flag to decide whether to swap in the simulated order list.
            ComOneModbus.IsNwsLessSimulation = BasicOperation.IsNwsLessSimulation;

            //---------------------
            // Reference line setting(基準線設定ファイル)
            //---------------------
            ReferenceLine.SettingFilePathAndName = Project.FolderPath + "\\" + BasicOperation.ReferenceSettingFileName;
            ReferenceLine.CreateLineFilePathAndName();
            isOk = ReferenceLine.LoadLineFile();
            if (!isOk)
            {
                MessageBox.Show(CText1.TextMessage.FileReadError + " : " + Path.GetFileName(ReferenceLine.LineFilePathAndName), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // If the line file cannot be read, the rest is skipped. Judgement stays null, so
                // DoJudgement returns false, and the channel names are not copied from the report.
                return false;
            }
            Judgement = new CJudgement(this);

            // Pen display flags are recomputed from the operation settings; the operation and pen
            // dialogs trigger the same step.
            OperationSetting.UpdateIsDisplayEnable(Logger.Cfg.PenCfg.Pen);

            // Copies the report's channel names into the display channels of unit 0.
            UpdateChannelName(Logger, NwsReport);

            // The constructor ignores this result.
            return isOk;
        }

        /// <summary>
        /// Frame Initialize
        /// </summary>
        private void InitialFrame()
        {
            if (BasicOperation.IsNwsLessSimulation)
            {
                // In simulation mode the first information line announces the simulation.
                // Otherwise it states the logging limit of NWS_LOGGING_RECORD_COUNT_MAX (600) as
                // seconds.
                UpdateInformation("シミュレーションモード実行中");
            }
            else
            {
                UpdateInformation("ロギング最大時間は " + NWS_LOGGING_RECORD_COUNT_MAX.ToString() + " 秒");
            }

            // Group titles and status-box captions are replaced with the loaded CText1 texts.
            groupBox1OperationPanel.Text = CText1.TextGroupBoxTitle.OperationPanel;
            groupBox2Print.Text = CText1.TextGroupBoxTitle.Print;
            groupBox3Report.Text = CText1.TextGroupBoxTitle.Report;
            groupBox4Judgement.Text = CText1.TextGroupBoxTitle.Judgement;
            groupBox5Status.Text = CText1.TextGroupBoxTitle.DeviceStatus;
            textBox41Sensor.Text = CText1.TextDeviceStatus.Sensor;
            textBox42Battery.Text = CText1.TextDeviceStatus.Battery;
            textBox43Wireless.Text = CText1.TextDeviceStatus.Wireless;
            textBox44ErrorCode.Text = CText1.TextDeviceStatus.ErrorCode;
            groupBox6Information.Text = CText1.TextGroupBoxTitle.Information;

            // Each caption is the CText1 text plus an "(&X)" access key. Buttons that mirror a
            // menu item get the same string in one assignment.
            fileFToolStripMenuItem.Text = CText1.TextMainFrame.Menu.File.File + "(&F)";
            openOToolStripMenuItem.Text = CText1.TextMainFrame.Menu.File.Open + "(&O)";
            exitXToolStripMenuItem.Text = button13Exit.Text = CText1.TextMainFrame.Menu.File.Exit + "(&X)";

            operationOToolStripMenuItem.Text = CText1.TextMainFrame.Menu.Operation.Operation + "(&O)";
            startMonitorMToolStripMenuItem.Text = button11StartMonitor.Text = CText1.TextMainFrame.Menu.Operation.RunMonitor + "(&M)";
            startLoggingLToolStripMenuItem.Text = button12StartLogging.Text = CText1.TextMainFrame.Menu.Operation.StartLogging + "(&L)";
            viewReportVToolStripMenuItem.Text = button31ViewReport.Text = CText1.TextMainFrame.Menu.Operation.ViewReport + "(&V)";
            printReportRToolStripMenuItem.Text = button21PrintReport.Text = CText1.TextMainFrame.Menu.Operation.PrintReport + "(&R)";
            printGraphGToolStripMenuItem.Text = button22PrintGraph.Text = CText1.TextMainFrame.Menu.Operation.PrintGraph + "(&G)";

            settingSToolStripMenuItem.Text = CText1.TextMainFrame.Menu.Setting.Setting + "(&S)";
            settingOperationOToolStripMenuItem.Text = CText1.TextMainFrame.Menu.Setting.Operation + "(&O)";
            cOMPortPToolStripMenuItem.Text = CText1.TextMainFrame.Menu.Setting.COMport + "(&P)";
            reportRToolStripMenuItem.Text = CText1.TextMainFrame.Menu.Setting.ReportFile + "(&I)";
            reportDataDToolStripMenuItem.Text = CText1.TextMainFrame.Menu.Setting.ReportData + "(&D)";
            expandOptionEToolStripMenuItem.Text = CText1.TextMainFrame.Menu.Setting.ExpandedOption + "(&E)";
            loggingToolStripMenuItem.Text = CText1.TextMainFrame.Menu.Setting.LoggingSetting + "(&L)";
            penSettingPToolStripMenuItem.Text = CText1.TextMainFrame.Menu.Setting.PenSetting + "(&P)";
            basicGraphBToolStripMenuItem.Text = CText1.TextMainFrame.Menu.Setting.ReferenceLineGraph + "(&B)";

            nWSsetNToolStripMenuItem.Text = CText1.TextMainFrame.Menu.NwsSetting.NwsSetting + "(&N)";

            enquiryEToolStripMenuItem.Text = CText1.TextMainFrame.Menu.Enquiry.Enquiry + "(&E)";
            statusSToolStripMenuItem.Text = button41.Text = CText1.TextMainFrame.Menu.Enquiry.Status + "(&T)";
            lineMonitorLToolStripMenuItem.Text = CText1.TextMainFrame.Menu.Enquiry.LineMonitor + "(&L)";
            dataDToolStripMenuItem.Text = CText1.TextMainFrame.Menu.Enquiry.Data + "(&D)";
            statisticMonitorMToolStripMenuItem.Text = CText1.TextMainFrame.Menu.Enquiry.StatisticMonitor + "(&M)";
            statisticResultRToolStripMenuItem.Text = CText1.TextMainFrame.Menu.Enquiry.StatisticResult + "(&R)";
            loggingDataLToolStripMenuItem.Text = CText1.TextMainFrame.Menu.Enquiry.LoggingData + "(&L)";

            windowWToolStripMenuItem.Text = CText1.TextMainFrame.Menu.Window.Window + "(&W)";
            layoutLToolStripMenuItem.Text = CText1.TextMainFrame.Menu.Window.Layout + "(&L)";
            cascadeCToolStripMenuItem.Text = CText1.TextMainFrame.Menu.Window.Cascade + "(&C)";
            horizontalTileHToolStripMenuItem.Text = CText1.TextMainFrame.Menu.Window.HorizontalTile + "(&H)";
            verticalTileVToolStripMenuItem.Text = CText1.TextMainFrame.Menu.Window.VerticalTile + "(&V)";
            fullFToolStripMenuItem.Text = CText1.TextMainFrame.Menu.Window.Full + "(&F)";

            helpHToolStripMenuItem.Text = CText1.TextMainFrame.Menu.Help.Help + "(&H)";
            aboutAToolStripMenuItem.Text = CText1.TextMainFrame.Menu.Help.About + "(&A)";
            manualMToolStripMenuItem.Text = CText1.TextMainFrame.Menu.Help.Manual + "(&M)";

            // The bar's maximum equals the logging record limit, so a full bar matches the
            // automatic stop in PlotLiveGraph.
            toolStripProgressBar1.Maximum = NWS_LOGGING_RECORD_COUNT_MAX;
            // Clears the designer's placeholder status text.
            toolStripStatusLabelStatus.Text = "";


            // Setting value 0 gives focus to Start monitor, and any other value to Start logging.
            switch (BasicOperation.OperationPanelDefaultButton)
            {
                case 0:
                    button11StartMonitor.Select();
                    break;
                default:
                    button12StartLogging.Select();
                    break;
            }

        }

        /// <summary>
        /// コンフィグレーションファイルの読み込みです。
        /// </summary>
        private bool ReadControllerConfigration()
        {
            // Nothing can be read without a loaded .p03 file.
            if (VCFile == null) { return false; } //処理できません。

            // The wait cursor is shown during the blocking reads, and the previous cursor is
            // restored at the end.
            Cursor tmpCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            //-----------------
            // 通信に失敗して中止の可能性あり
            // 通信.Connect
            //-----------------
            bool isOk = true;
            // Connect, read configuration and read status run as a chain: once a step fails, the
            // later steps are skipped.
            if (isOk)
            {
                isOk = ComConnect();
            }

            //-----------------
            // コンフィグレーションデータを入手
            //-----------------
            if (isOk)
            {
                isOk = Logger.NwsCom.ReadControllerConfigration(ComOneModbus, BasicOperation.DeviceAddress);
            }
            //-----------------
            // ステータス情報を入手
            //-----------------
            if (isOk)
            {
                isOk = Logger.NwsCom.ReadControllerStatusAll(ComOneModbus, BasicOperation.DeviceAddress);
            }
            // Disconnects whether or not the steps succeeded, so DoStartMonitor and DoStartLogging
            // start from a closed link and connect again.
            Logger.Vc.Disconnect();

            Cursor.Current = tmpCursor;

            // A failure writes a timestamped message to the status bar; success clears it.
            ShowCommunicationErrorMessage(isOk);

            // The start monitor and start logging handlers go on only when this returns true.
            return isOk;
        }

        /// <summary>
        /// NWSの状態を更新を行います。
        /// </summary>
        public bool ReadControllerStatusAll()
        {
            if (VCFile == null) { return false; } //処理できません。

            Cursor tmpCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            bool isOk = true;
            // During monitoring or logging the read is skipped and isOk stays true, so the status
            // bar is cleared and the caller gets true.
            if ((Logger.Status != CLogger2.ENUM_ACQUIRE_STATUS.MONITORING) && (Logger.Status != CLogger2.ENUM_ACQUIRE_STATUS.LOGGING))
            {
                //-----------------
                // 通信に失敗して中止の可能性あり
                // 通信.Connect
                //-----------------
                ComConnect();


                //-----------
                // 通信失敗判定
                //-----------
                isOk = Logger.Vc.IsActCom;
                // Success is judged by Vc.IsActCom rather than by the value ComConnect returns.
                if (isOk)
                {
                    //-----------------
                    // ステータス情報を入手
                    //-----------------
                    isOk = Logger.NwsCom.ReadControllerStatusAll(ComOneModbus, BasicOperation.DeviceAddress);
                    // The link is closed again after the read. ReadControllerStatus, by contrast,
                    // leaves it open.
                    Logger.Vc.Disconnect();
                }
            }
            Cursor.Current = tmpCursor;

            ShowCommunicationErrorMessage(isOk);

            return isOk;
        }

        /// <summary>
        /// NWSの状態を更新を行います。
        /// </summary>
        public bool ReadControllerStatus()
        {
            if (VCFile == null) { return false; } //処理できません。

            Cursor tmpCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            bool isOk = true;
            // Same guard as ReadControllerStatusAll: no device access during monitoring or
            // logging.
            if ((Logger.Status != CLogger2.ENUM_ACQUIRE_STATUS.MONITORING) && (Logger.Status != CLogger2.ENUM_ACQUIRE_STATUS.LOGGING))
            {
                //-----------------
                // 通信に失敗して中止の可能性あり
                // 通信.Connect
                //-----------------
                if (!Logger.Vc.IsActCom)
                {
                    // Connects only when no link is active and never disconnects, so repeated
                    // calls reuse one open link.
                    ComConnect();
                }

                //-----------
                // 通信失敗判定
                //-----------
                isOk = Logger.Vc.IsActCom;
                if (isOk)
                {
                    //-----------------
                    // ステータス情報を入手
                    //-----------------
                    isOk = Logger.NwsCom.ReadControllerStatusAll(ComOneModbus, BasicOperation.DeviceAddress);
                }
            }
            Cursor.Current = tmpCursor;

            ShowCommunicationErrorMessage(isOk);

            return isOk;
        }

        /// <summary>
        /// 通信エラーメッセージを出します。
        /// </summary>
        /// <param name="isOk"></param>
        private void ShowCommunicationErrorMessage(bool isOk)
        {
            if (!isOk)
            {
                // The current time is placed in front of the failure text. Success clears any
                // earlier message, including one written by UpdateLiveGraph.
                toolStripStatusLabelStatus.Text = DateTime.Now.ToString() + CText1.TextMessage.CommunicationFailed;
            }
            else
            {
                toolStripStatusLabelStatus.Text = "";
            }
        }

        /// <summary>
        /// モニターの開始
        /// </summary>
        private bool DoStartMonitor()
        {
            // With no pens configured, nothing happens and true is returned.
            if (0 < Logger.Cfg.PenCfg.PenCount)
            {
                // Cyclic polling and any link left from an earlier operation are stopped before
                // the new connection.
                Logger.ComStopCyclic();
                Logger.Vc.Disconnect();

                // Status is set before SetupGraph below, which picks live graphs from it.
                Logger.Status = CLogger2.ENUM_ACQUIRE_STATUS.MONITORING;
                // The existing comment: received data is cleared so the new run starts from an
                // empty record set.
                Logger.LogData.Reset();  // 受信データをクリアする

                //-----------------
                // 通信に失敗して中止の可能性あり
                // 通信.Connect
                //-----------------
                ComConnect();

                //-----------
                // 通信失敗判定
                //-----------
                if (!Logger.Vc.IsActCom)
                {
                    // A failed connection closes the link and returns before any graph, timer or
                    // view change.
                    Logger.Vc.Disconnect();
                    return false;
                }

                //
                // モニタリングを開始する。
                //
                PlotCounter = 0;

                // Cyclic polling starts before the NWS monitor start; DoStopMonitor stops them in
                // the reverse order.
                Logger.ComStartCyclic();
                Logger.StartMonitorUseNwsCom();

                // With Status MONITORING, SetupGraph builds the live graphs.
                SetupGraph();

                // The same menu item and button now read "stop".
                // startMonitorMToolStripMenuItem_Click tells start from stop by Logger.Status.
                startMonitorMToolStripMenuItem.Text = button11StartMonitor.Text = CText1.TextMainFrame.Menu.Operation.StopMonitor + "(&M)";
                UpdateViewStatus(ENUM_VIEW_STATUS.STATUS2_MONITORING);
                UpdateInformation(CText1.TextMainFrame.Menu.Operation.RunMonitor + ":" + DateTime.Now.ToString());
                // During monitoring the timer refreshes the status boxes every 250 ms; logging
                // uses 1000 ms.
                timer1.Interval = 250;
                timer1.Start();
            }
            return true;
        }

        /// <summary>
        /// モニターの停止
        /// </summary>
        private bool DoStopMonitor()
        {
            //
            // モニタリング(ロギング)を終了する。
            //
            timer1.Stop();
            // Blocks the UI thread for one timer interval (250 ms after monitoring) before
            // clearing the status boxes.
            System.Threading.Thread.Sleep(timer1.Interval);
            // true resets all four status boxes to the neutral color, disables them and hides the
            // communicating label.
            UpdateStatusOverview(true);

            // Status returns to INITIAL before the NWS monitor is stopped.
            Logger.Status = CLogger2.ENUM_ACQUIRE_STATUS.INITIAL;
            Cursor tmpCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;


            // Stops in the reverse of the start order: NWS monitor, then cyclic polling, then the
            // link.
            Logger.StopMonitorUseNwsCom();
            Logger.ComStopCyclic();
            Logger.Vc.Disconnect();

            startMonitorMToolStripMenuItem.Text = button11StartMonitor.Text = CText1.TextMainFrame.Menu.Operation.RunMonitor + "(&M)";
            // Only the controls are reset; the live graph windows stay open.
            UpdateViewStatus(ENUM_VIEW_STATUS.STATUS1_START);
            UpdateInformation(CText1.TextMainFrame.Menu.Operation.StopMonitor + ":" + DateTime.Now.ToString());
            toolStripStatusLabelStatus.Text = "";

            Cursor.Current = tmpCursor;

            // Always true, which FormClose takes as permission to exit.
            return true;
        }

        /// <summary>
        /// データロギングを開始する。
        /// </summary>
        private bool DoStartLogging()
        {

            // Unlike DoStartMonitor, having no pens makes this return false.
            if (0 < Logger.Cfg.PenCfg.PenCount)
            {
                Logger.ComStopCyclic();
                Logger.Vc.Disconnect();

                // Status becomes LOGGING before connecting. When this method returns false, the
                // start logging handler puts back the status it saved.
                Logger.Status = CLogger2.ENUM_ACQUIRE_STATUS.LOGGING;
                Logger.LogData.Reset();  // 受信データをクリアする

                //-----------------
                // 通信に失敗して中止の可能性あり
                // 通信.Connect
                //-----------------
                ComConnect();

                //-----------
                // 通信失敗判定
                //-----------
                if (!Logger.Vc.IsActCom)
                {
                    // A failed connection closes the link and returns false without touching the
                    // view.
                    Logger.Vc.Disconnect();
                    return false;
                }

                PlotCounter = 0;

                Logger.ComStartCyclic();
                // LogStart decides success. On success, live graphs are built and the view
                // switches to logging; the status line shows the log file's creation time.
                if (Logger.LogStart())
                {
                    bool isOk = SetupGraph();
                    toolStripStatusLabelStatus.Text = Logger.LogFile.CreateDateTime.ToString() + " " + CText1.TextMessage.StartSomething;

                    // The logging button now ends logging, and RequestStopLogging is reached
                    // through the same handler.
                    startLoggingLToolStripMenuItem.Text = button12StartLogging.Text = CText1.TextMainFrame.Menu.Operation.EndLogging + "(&L)";
                    UpdateViewStatus(ENUM_VIEW_STATUS.STATUS3_LOGGING);

                    UpdateInformation(CText1.TextMainFrame.Menu.Operation.StartLogging + ":" + Logger.LogFile.CreateDateTime.ToString());
                    // The count and bar start from 0 of the 600-record limit.
                    toolStripStatusLabelCount.Text = "0";
                    toolStripProgressBar1.Value = 0;
                    // During logging the timer refreshes the status boxes once per second.
                    timer1.Interval = 1000;
                    timer1.Start();

                    // Returns the SetupGraph result, which is true whenever a logger exists.
                    return isOk;
                }
                else
                {
                    // A timestamped failure message; the false returned below makes the caller
                    // restore its earlier status.
                    toolStripStatusLabelStatus.Text = DateTime.Now.ToString() + CText1.TextMessage.StartLoggingFaild;
                }
            }
            return false;
        }

        /// <summary>
        /// データロギングを停止をリクエストする
        /// </summary>
        private bool RequestStopLogging()
        {
            // Asks for confirmation only while logging. Cancel returns false, which makes
            // FormClose cancel the close; outside logging the method returns true at once.
            if (Logger.Status == CLogger2.ENUM_ACQUIRE_STATUS.LOGGING)
            {
                if (MessageBox.Show(CText1.TextMessage.StopLogging, this.Text, MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    StopLogging();

                    return true;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// データロギングを停止する。
        /// </summary>
        private void StopLogging()
        {
            // The time is taken on entry, so the information line shows when the stop began and
            // not when saving finished.
            DateTime dateTime = DateTime.Now;
            //
            // モニタリングを終了する
            //
            timer1.Stop();
            // Blocks the UI thread for one timer interval, 1000 ms after logging, before the
            // status boxes are reset.
            System.Threading.Thread.Sleep(timer1.Interval);
            UpdateStatusOverview(true);

            Cursor tmpCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // SAVING covers the file close, and the state then becomes VIEWING.
            Logger.Status = CLogger2.ENUM_ACQUIRE_STATUS.SAVING;
            Logger.ComStopCyclic();
            Logger.LogStop();   // ファイルのクローズ
            Logger.Vc.Disconnect();
            Logger.Status = CLogger2.ENUM_ACQUIRE_STATUS.VIEWING;


            //描画
            if (0 < PlotCounter)
            {
                // When no record was plotted (PlotCounter 0), the file is not read back and no
                // on-demand plot is made.
                Logger.PlotFileData();
            }
            // Both captions are reset, since logging may have started from a monitoring run.
            startMonitorMToolStripMenuItem.Text = button11StartMonitor.Text = CText1.TextMainFrame.Menu.Operation.RunMonitor + "(&M)";
            startLoggingLToolStripMenuItem.Text = button12StartLogging.Text = CText1.TextMainFrame.Menu.Operation.StartLogging + "(&L)";
            // Viewing enables the report, print and judgement controls according to the settings.
            UpdateViewStatus(ENUM_VIEW_STATUS.STATUS4_VIEWING);
            UpdateInformation(CText1.TextMainFrame.Menu.Operation.EndLogging + ":" + dateTime.ToString());
            toolStripStatusLabelStatus.Text = "";
            Cursor.Current = tmpCursor;
        }

        /// <summary>
        /// 通信を開始して、NWSにアクセスする
        /// </summary>
        private bool ComConnect()
        {
            // The link polls the device address of the operation setting, as the NWS reads after it do.
            for (int ch = 0; ch <= Logger.Vc.DispChNumMax[0]; ch++) { Logger.Vc.DispCh[0, ch].ControllerAddress = BasicOperation.DeviceAddress; }

            // In simulation, channel 0's initial order list is swapped for the simulated one only
            // for the Connect call and then restored.
            if (!ComOneModbus.IsNwsLessSimulation)
            {
                // NWSへの接続必要
                CNwsCom.Connect(Logger.Vc);
                // The real connection result is Vc.IsActCom after Connect.
                return Logger.Vc.IsActCom;
            }
            else
            {
                // ダミーの設定を使う必要
                // 通信テーブルを入れ替える
                P03VC1.CCType ch0 = Logger.Vc.CType[0];
                ch0.InitialOrderList = ComOneModbus.NwsLessSimulation.ReplaceVcToSimulation(ch0.InitialOrderList);

                // 通信
                CNwsCom.Connect(Logger.Vc);

                // 通信テーブルを戻す
                ch0.InitialOrderList = ComOneModbus.NwsLessSimulation.ReplaceVcToOriginal();

                // Always true in simulation. DoStartMonitor and DoStartLogging ignore this value
                // and test Vc.IsActCom themselves.
                return true;
            }
        }

        /// <summary>
        /// 判定
        /// </summary>
        /// <param name="graphNumber">グラフ番号</param>
        /// <returns>true: OK, false: No Good</returns>
        public bool DoJudgement(int graphNumber)
        {
            // Without a Judgement object (when the line file failed to load), the result is false
            // and the OK/NG box is left as it was.
            if (Judgement == null) { return false; }

            // A failed judgement shows "NG" in tomato; a passing one shows "OK" in blue.
            bool result = Judgement.Judgement(graphNumber);
            if (!result)
            {
                textBox31.Text = "NG";
                textBox31.ForeColor = Color.Tomato;
            }
            else
            {
                textBox31.Text = "OK";
                textBox31.ForeColor = Color.Blue;
            }

            // Reportの情報更新
            if (NwsReport != null)
            {
                // After every judgement, the report is refreshed with statistics from a new
                // CStatisticResult and the current log file path.
                CStatisticResult statisticResult = new CStatisticResult(this);
                NwsReport.UpdateReport(Logger.LogFile.LogFilePathAndName, statisticResult.ResultData.DataBody);
            }
            return result;
        }

        /// <summary>
        /// 操作可能な項目の表示を更新する
        /// </summary>
        /// <param name="viewStatus"></param>
        private void UpdateViewStatus(ENUM_VIEW_STATUS viewStatus)
        {
            // Stored so the operation settings handler can reapply the same state later.
            ViewStatus = viewStatus;

            switch (ViewStatus)
            {
                // Start state: Open, Settings and NWS are enabled; the start buttons follow the
                // monitor and logging enable flags; report, print and statistic result are off.
                case ENUM_VIEW_STATUS.STATUS1_START: //--|Openのみ
                    //-------------
                    // Menu disable
                    //-------------
                    openOToolStripMenuItem.Enabled = true;
                    startMonitorMToolStripMenuItem.Enabled = button11StartMonitor.Enabled = BasicOperation.IsEnableMonitor;
                    // The logging-data menu item is tied to the logging enable flag, just like the
                    // start logging controls.
                    startLoggingLToolStripMenuItem.Enabled = button12StartLogging.Enabled = loggingDataLToolStripMenuItem.Enabled = BasicOperation.IsEnableLogging;
                    viewReportVToolStripMenuItem.Enabled = button31ViewReport.Enabled = false;
                    printReportRToolStripMenuItem.Enabled = button21PrintReport.Enabled = false;
                    printGraphGToolStripMenuItem.Enabled = button22PrintGraph.Enabled = false;
                    settingSToolStripMenuItem.Enabled = true;
                    nWSNToolStripMenuItem.Enabled =
                    nWSsetNToolStripMenuItem.Enabled = true;
                    statisticResultRToolStripMenuItem.Enabled = false;
                    //-------------
                    // Group enable
                    //-------------
                    groupBox2Print.Enabled = false;
                    // The judgement box is visible when judgement is enabled, but stays disabled
                    // with its text cleared until viewing.
                    groupBox4Judgement.Visible = BasicOperation.IsEnableReferenceLineJudgement;
                    groupBox4Judgement.Enabled = false;
                    //-------------
                    // Judge
                    //-------------
                    textBox31.Text = "";
                    //-------------
                    // Tool Strip
                    //-------------
                    toolStripProgressBar1.Visible = false;
                    break;

                // During monitoring, logging may start only when logging is enabled and allowed
                // while monitoring runs. The start logging handler then stops monitoring first.
                case ENUM_VIEW_STATUS.STATUS2_MONITORING: //--|モニター状態　グレイアウト
                    //-------------
                    // Menu disable
                    //-------------
                    openOToolStripMenuItem.Enabled = false;
                    startMonitorMToolStripMenuItem.Enabled = button11StartMonitor.Enabled = BasicOperation.IsEnableMonitor;
                    startLoggingLToolStripMenuItem.Enabled = button12StartLogging.Enabled = loggingDataLToolStripMenuItem.Enabled = (BasicOperation.IsEnableLogging && BasicOperation.IsEnableLoggingStartWhileMonitorRunning);
                    viewReportVToolStripMenuItem.Enabled = button31ViewReport.Enabled = false;
                    printReportRToolStripMenuItem.Enabled = button21PrintReport.Enabled = false;
                    printGraphGToolStripMenuItem.Enabled = button22PrintGraph.Enabled = false;
                    // Settings and NWS setup are locked for the whole run.
                    settingSToolStripMenuItem.Enabled = false;
                    nWSNToolStripMenuItem.Enabled =
                    nWSsetNToolStripMenuItem.Enabled = false;
                    statisticResultRToolStripMenuItem.Enabled = false;
                    //-------------
                    // Group enable
                    //-------------
                    groupBox2Print.Enabled = false;
                    groupBox4Judgement.Visible = BasicOperation.IsEnableReferenceLineJudgement;
                    groupBox4Judgement.Enabled = false;
                    //-------------
                    // Judge
                    //-------------
                    textBox31.Text = "";
                    //-------------
                    // Tool Strip
                    //-------------
                    toolStripProgressBar1.Visible = false;
                    break;

                // During logging the monitor button is disabled, while the logging button stays
                // enabled and acts as end logging.
                case ENUM_VIEW_STATUS.STATUS3_LOGGING: //--|ロギング状態　グレイアウト
                    //-------------
                    // Menu disable
                    //-------------
                    openOToolStripMenuItem.Enabled = false;
                    startMonitorMToolStripMenuItem.Enabled = button11StartMonitor.Enabled = false;
                    startLoggingLToolStripMenuItem.Enabled = button12StartLogging.Enabled = loggingDataLToolStripMenuItem.Enabled = BasicOperation.IsEnableLogging;
                    viewReportVToolStripMenuItem.Enabled = button31ViewReport.Enabled = false;
                    printReportRToolStripMenuItem.Enabled = button21PrintReport.Enabled = false;
                    printGraphGToolStripMenuItem.Enabled = button22PrintGraph.Enabled = false;
                    settingSToolStripMenuItem.Enabled = false;
                    nWSNToolStripMenuItem.Enabled =
                    nWSsetNToolStripMenuItem.Enabled = false;
                    statisticResultRToolStripMenuItem.Enabled = false;
                    //-------------
                    // Group enable
                    //-------------
                    groupBox2Print.Enabled = false;
                    groupBox4Judgement.Visible = BasicOperation.IsEnableReferenceLineJudgement;
                    groupBox4Judgement.Enabled = false;
                    //-------------
                    // Judge
                    //-------------
                    textBox31.Text = "";
                    //-------------
                    // Tool Strip
                    //-------------
                    toolStripProgressBar1.Visible = true;
                    break;

                // In viewing, View report is always enabled and each print item follows its own
                // flag. The print group is enabled when either print flag is set.
                case ENUM_VIEW_STATUS.STATUS4_VIEWING: //--|データ表示状態、操作可能
                    //-------------
                    // Menu disable
                    //-------------
                    openOToolStripMenuItem.Enabled = true;
                    startMonitorMToolStripMenuItem.Enabled = button11StartMonitor.Enabled = BasicOperation.IsEnableMonitor;
                    startLoggingLToolStripMenuItem.Enabled = button12StartLogging.Enabled = loggingDataLToolStripMenuItem.Enabled = BasicOperation.IsEnableLogging;
                    viewReportVToolStripMenuItem.Enabled = button31ViewReport.Enabled = true;
                    printReportRToolStripMenuItem.Enabled = button21PrintReport.Enabled = BasicOperation.IsEnablePrintReport;
                    printGraphGToolStripMenuItem.Enabled = button22PrintGraph.Enabled = BasicOperation.IsEnablePrintGraph;
                    settingSToolStripMenuItem.Enabled = true;
                    nWSNToolStripMenuItem.Enabled =
                    nWSsetNToolStripMenuItem.Enabled = true;
                    statisticResultRToolStripMenuItem.Enabled = true;
                    //-------------
                    // Group enable
                    //-------------
                    if (BasicOperation.IsEnablePrintGraph || BasicOperation.IsEnablePrintReport)
                    {
                        groupBox2Print.Enabled = true;
                    }
                    else
                    {
                        groupBox2Print.Enabled = false;
                    }
                    groupBox4Judgement.Visible = BasicOperation.IsEnableReferenceLineJudgement;
                    // Only viewing enables the judgement box, and its text is not cleared here, so
                    // the last OK/NG stays visible.
                    groupBox4Judgement.Enabled = BasicOperation.IsEnableReferenceLineJudgement;
                    //-------------
                    // Tool Strip
                    //-------------
                    toolStripProgressBar1.Visible = true;

                    break;
            }
        }

        /// <summary>
        /// 終了
        /// </summary>
        private void DoExit()
        {
            // Close raises FormClosing, where the confirmation and the run shutdown take place.
            this.Close();
        }


        #region Event
        /// <summary>
        /// FormMainFrame_Load
        /// </summary>
        private void FormMainFrame_Load(object sender, EventArgs e)
        {
            // Matches the stored state against the FormWindowState names that FormClose saves with
            // ToString; an unknown value keeps the designer placement.
            switch (OperationSetting.WindowProperty.Status)
            {
                case "Minimized":
                    WindowState = FormWindowState.Minimized;
                    break;
                case "Normal":
                    // Only the Normal state restores the saved location and size.
                    Location = new Point(OperationSetting.WindowProperty.LocationX, OperationSetting.WindowProperty.LocationY);
                    Size = new Size(OperationSetting.WindowProperty.SizeX, OperationSetting.WindowProperty.SizeY);
                    WindowState = FormWindowState.Normal;
                    break;
                case "Maximized":
                    WindowState = FormWindowState.Maximized;
                    break;
            }
        }

        /// <summary>
        /// FormMainFrame_FormClosing
        /// </summary>
        private void FormMainFrame_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt is the assembly name followed by the end message. OK runs FormClose and
            // uses its result as Cancel; Cancel keeps the form open.
            if (MessageBox.Show(Assembly.GetExecutingAssembly().GetName().Name + CText1.TextMessage.EndSomething, this.Text, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                e.Cancel = FormClose(e.Cancel);
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// FormClose
        /// </summary>
        /// <param name="isCancel"></param>
        /// <returns></returns>
        private bool FormClose(bool isCancel)
        {
            //---------------------
            // 動作中の操作を終了する
            //---------------------
            bool isExit;
            // Monitoring stops without asking, logging asks for confirmation, and any other state
            // exits at once.
            switch (Logger.Status)
            {
                case CLogger2.ENUM_ACQUIRE_STATUS.MONITORING:
                    isExit = DoStopMonitor();
                    break;
                case CLogger2.ENUM_ACQUIRE_STATUS.LOGGING:
                    isExit = RequestStopLogging();
                    break;
                default:
                    isExit = true;
                    break;
            }

            // When exit is allowed, an active link is closed and the logger's setting and data
            // windows are disposed.
            if (isExit)
            {
                //-------
                // Close
                //-------
                if (VCFile != null)
                {
                    if (Logger.Vc != null)
                    {
                        if (Logger.Vc.IsActCom)
                        {
                            Logger.Vc.Disconnect();
                        }
                    }
                }
                // These dispose calls run only when the run was stopped.
                Logger.Cfg.DisposeLogCfgForm();
                Logger.Cfg.DisposePenCfgForm();
                Logger.LogData.DisposeStatisticsForm();
                Logger.LogData.DisposeLogDataForm();
            }
            else
            {
                // A refused logging stop cancels the close.
                isCancel = true;    // 終了キャンセル
            }

            //---------------------
            // 操作中止
            //---------------------
            if (!isCancel)
            {
                // 終了設定
                if (ComOneModbusLog != null)
                {
                    // Communication logging stops only when closing really proceeds.
                    ComOneModbusLog.StopLogging();
                }

                // 設定保存
                if (OperationSetting != null)
                {
                    bool isSave = false;

                    // The window state is saved by its enum name, which FormMainFrame_Load reads
                    // back.
                    if (OperationSetting.WindowProperty.Status != WindowState.ToString())
                    {
                        OperationSetting.WindowProperty.Status = WindowState.ToString();
                        isSave = true;
                    }
                    // Size and location are recorded only in the Normal state, so closing while
                    // maximized keeps the last normal placement.
                    if (WindowState == FormWindowState.Normal)
                    {
                        if (OperationSetting.WindowProperty.SizeX != Size.Width)
                        {
                            // Sizes below CFormSize (1024 × 768) are not saved. For example,
                            // closing at 900 × 800 keeps the stored width and saves the height
                            // 800.
                            if (CFormSize.WIDTH <= Size.Width)
                            {
                                OperationSetting.WindowProperty.SizeX = Size.Width;
                                isSave = true;
                            }
                        }
                        if (OperationSetting.WindowProperty.SizeY != Size.Height)
                        {
                            if (CFormSize.HEIGHT <= Size.Height)
                            {
                                OperationSetting.WindowProperty.SizeY = Size.Height;
                                isSave = true;
                            }
                        }
                        if (OperationSetting.WindowProperty.LocationX != Location.X)
                        {
                            OperationSetting.WindowProperty.LocationX = Location.X;
                            isSave = true;
                        }
                        if (OperationSetting.WindowProperty.LocationY != Location.Y)
                        {
                            OperationSetting.WindowProperty.LocationY = Location.Y;
                            isSave = true;
                        }
                    }
                    // The settings file is written only when something changed.
                    if (isSave)
                    {
                        OperationSetting.Save();
                    }
                }
            }
            return isCancel;
        }

        // Open File
        private void openOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // フォルダの作成を行う
            Logger.CheckDataFolder();

            //---------------------
            // オープンダイアログの生成と表示
            //---------------------
            bool isOk;
            // The dialog starts in the logger's data folder, which CheckDataFolder has just
            // prepared.
            OpenFileDialog fd = new OpenFileDialog();
            fd.Filter = "CSV (.csv)|*.csv|All Files (*.*)|*.*";
            fd.InitialDirectory = Logger.Cfg.LogCfg.DataFolderPath;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                // A file that no longer exists counts as a failed open and leads to the message.
                if (File.Exists(fd.FileName))
                {
                    // Status and view switch to viewing before plotting, so even a failed load
                    // leaves the viewing controls enabled.
                    Logger.Status = CLogger2.ENUM_ACQUIRE_STATUS.VIEWING;
                    // LogFileName gets only the file name; the folder is handled below.
                    Logger.LogFile.LogFileName = Path.GetFileName(fd.FileName);
                    UpdateViewStatus(ENUM_VIEW_STATUS.STATUS4_VIEWING);
                    UpdateInformation(CText1.TextMainFrame.Menu.File.File + ":" + Logger.LogFile.LogFileName);
                    try
                    {
                        // Reads and plots the chosen file; the catch turns any exception into a
                        // failed open.
                        isOk = Logger.PlotFileData(fd.FileName);
                    }
                    catch
                    {
                        // An empty file or rows that are not records make the reader throw:
                        // such a file fails to open, with the message below.
                        isOk = false;
                    }
                    bool isSave = false;
                    // The data folder follows the folder of the opened file. Opening a file from
                    // folder B while A is stored sets both LogCfg and BasicOperation to B and
                    // saves both settings files.
                    if (Logger.Cfg.LogCfg.DataFolderPath != Path.GetDirectoryName(fd.FileName))
                    {
                        Logger.Cfg.LogCfg.DataFolderPath =
                        BasicOperation.DataFolderPath = Path.GetDirectoryName(fd.FileName);
                        isSave = true;
                    }
                    if (isSave)
                    {
                        Logger.Cfg.LogCfg.Save();  // logCfgファイルの保存
                        OperationSetting.Save();
                    }
                }
                else
                {
                    isOk = false;
                }
                if (!isOk)
                {
                    // The message text comes from the logger's property file.
                    MessageBox.Show(Logger.Prop.GetMessageText(CXmlLogProp.MESSAGE.FAIL_TO_OPEN), this.Text); //開くことに失敗しました。
                }
            }
        }

        // Exit
        private void exitXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Exit button uses this handler too, and both reach the confirmation in
            // FormMainFrame_FormClosing.
            DoExit();
        }

        // Start monitor
        private void startMonitorMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The same control toggles: while monitoring it stops, otherwise it reads the
            // configuration and starts.
            if (Logger.Status == CLogger2.ENUM_ACQUIRE_STATUS.MONITORING)
            {
                DoStopMonitor();
            }
            else
            {
                // The configuration read must succeed first. Its link is closed again before
                // DoStartMonitor connects anew.
                if (ReadControllerConfigration())
                {
                    DoStartMonitor();

                    // The sampling time read from the NWS goes to the report even when
                    // DoStartMonitor returned false.
                    NwsReport.UpdateNwsSamplingTime(Logger.NwsCom.SamplingSecond);
                }
            }
        }

        // Start logging
        private void startLoggingLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            switch (Logger.Status)
            {
                case CLogger2.ENUM_ACQUIRE_STATUS.MONITORING:
                    // From monitoring: stop monitoring, re-read the configuration, then start
                    // logging. If logging fails, monitoring is restarted.
                    DoStopMonitor();

                    if (ReadControllerConfigration())
                    {
                        if (!DoStartLogging())
                        {
                            Logger.Status = CLogger2.ENUM_ACQUIRE_STATUS.MONITORING;
                            DoStartMonitor();
                        }

                        NwsReport.UpdateNwsSamplingTime(Logger.NwsCom.SamplingSecond);
                    }
                    break;
                case CLogger2.ENUM_ACQUIRE_STATUS.LOGGING:
                    // While logging, the same control ends logging after confirmation.
                    RequestStopLogging();
                    break;
                default:
                    // The previous status is saved so a failed start can restore it, for example
                    // VIEWING after a file was opened.
                    int statusTemp = Logger.Status;
                    if (ReadControllerConfigration())
                    {
                        if (!DoStartLogging())
                        {
                            Logger.Status = statusTemp;
                        }

                        NwsReport.UpdateNwsSamplingTime(Logger.NwsCom.SamplingSecond);
                    }
                    break;
            }
        }

        // View report
        private void viewReportVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The statistics are recomputed from the current data each time, and the report is
            // updated with the log file path before the dialog opens.
            CStatisticResult statisticResult = new CStatisticResult(this);
            NwsReport.UpdateReport(Logger.LogFile.LogFilePathAndName, statisticResult.ResultData.DataBody);
            NwsReport.OpenDialogReport();
        }

        // Print graph
        private void printGraphGToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Graph printing needs an active MDI child and a state outside monitoring and logging.
            // The child is cast to the on-demand graph form.
            if (ActiveMdiChild != null)
            {
                switch (Logger.Status)
                {
                    case CLogger2.ENUM_ACQUIRE_STATUS.STOP:
                    case CLogger2.ENUM_ACQUIRE_STATUS.INITIAL:
                    case CLogger2.ENUM_ACQUIRE_STATUS.SAVING:
                    case CLogger2.ENUM_ACQUIRE_STATUS.VIEWING:
                        ((FormOnDemandGraph)ActiveMdiChild).Print();
                        break;
                }
            }
        }

        // Print report
        private void printReportRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The report is refreshed on every call; the graph image is produced only when viewing
            // with an active child.
            CStatisticResult statisticResult = new CStatisticResult(this);
            NwsReport.UpdateReport(Logger.LogFile.LogFilePathAndName, statisticResult.ResultData.DataBody);

            if (ActiveMdiChild != null)
            {
                if (Logger.Status == CLogger2.ENUM_ACQUIRE_STATUS.VIEWING)
                {
                    // A fixed temporary file name in the report folder, overwritten on each print.
                    string drawGraphImageFilePath = NwsReport.ReportFolderPath + "\\NWSMMtemp002.jpg";
                    FormOnDemandGraph viewOnDemandGraph = (FormOnDemandGraph)ActiveMdiChild;
                    // The chart is resized for print (true) before it is captured and restored
                    // (false) afterwards; the judgement flag is passed along.
                    viewOnDemandGraph.UpdateChartSize(true, BasicOperation.IsEnableReferenceLineJudgement);
                    // The bitmap matches the chart size, so DrawToBitmap captures the whole chart.
                    Bitmap bitmap = new Bitmap(viewOnDemandGraph.ChartOnDemand.Width, viewOnDemandGraph.ChartOnDemand.Height);
                    viewOnDemandGraph.ChartOnDemand.DrawToBitmap(bitmap, new Rectangle(0, 0, viewOnDemandGraph.ChartOnDemand.Width, viewOnDemandGraph.ChartOnDemand.Height));
                    // Through a stream: Bitmap.Save(path) hands the path to libgdiplus under Mono,
                    // which MONO_IOMAP does not map, so the backslashes would stay in the file name.
                    using (FileStream stream = File.Create(drawGraphImageFilePath))
                    {
                        bitmap.Save(stream, ImageFormat.Jpeg);
                    }
                    // The stream is closed by the using block; the bitmap is disposed after it has
                    // been written.
                    bitmap.Dispose();
                    viewOnDemandGraph.UpdateChartSize(false, BasicOperation.IsEnableReferenceLineJudgement);
                    // The print dialog receives the path of the JPEG just written.
                    NwsReport.OpenDialogPrint(drawGraphImageFilePath);
                }
            }
        }

        // Operation
        private void operationOToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The old reference setting name is kept to detect a change after the dialog.
            string refSettingFileName = BasicOperation.ReferenceSettingFileName;

            //-----------------
            //　通信設定確認ダイアログの表示
            //-----------------
            FormOperationSetting formOperationSetting = new FormOperationSetting(this);
            // Everything below runs only when the dialog returns OK.
            if (formOperationSetting.ShowDialog() == DialogResult.OK)
            {
                UpdateChannelName(Logger, NwsReport);

                // The reference setting file is reloaded only when its name changed, and the
                // graphs are replotted if a file is being viewed.
                if (refSettingFileName != BasicOperation.ReferenceSettingFileName)
                {
                    ReferenceLine.SettingFilePathAndName = Project.FolderPath + "\\" + BasicOperation.ReferenceSettingFileName;
                    ReferenceLine.LoadSettingFile();
                    if (Logger.Status == CLogger2.ENUM_ACQUIRE_STATUS.VIEWING)
                    {
                        PlotOnDemandGraph();
                    }
                }

                // オペレーション設定した場合、操作状態したがって表示状態を更新する必要がある。                
                NwsReport.LocaleCode = OperationSetting.LocaleCode;
                // Locale, report mode and direction are copied into the report from the new
                // settings.
                NwsReport.UpdateReportMode(OperationSetting.BasicOperation.ReportMode);
                NwsReport.IsDirectionRight = OperationSetting.BasicOperation.IsDirectionRight;

                // Reapplies the current view state so changed enable flags take effect at once.
                UpdateViewStatus(ViewStatus);   // 自分自身を再設定

                //LogFrame の要素の表示・非表示、　色の変更　など
                OperationSetting.UpdateIsDisplayEnable(Logger.Cfg.PenCfg.Pen);

                //------------------
                // 表示準備
                //------------------
                Logger.ViewSetup();
                // When viewing a file, its data is replotted with the new display flags.
                if (Logger.Status == CLogger2.ENUM_ACQUIRE_STATUS.VIEWING)
                {
                    if (Logger.LogFile.LogFileName != "")
                    {
                        Logger.PlotFileData();
                    }
                }
            }
        }

        // COM Port
        private void cOMPortPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The COM dialog is shown with this form's title and icon.
            VCFile.ComSetDialog(this.Text, this.Icon);
        }

        // NWS -> Report Item smode
        private void reportItemIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // When the item dialog returns true, the channel names are copied again and the graphs
            // replotted; PlotOnDemandGraph returns false when no log file is set.
            if (NwsReport.OpenDialogItem())
            {
                UpdateChannelName(Logger, NwsReport);
                PlotOnDemandGraph();
            }
            // The report project path is synced back to the settings whatever the dialog result.
            if (OperationSetting.BasicOperation.ReportProjectFilePathAndName != NwsReport.ReportProjectFilePathAndName)
            {
                OperationSetting.BasicOperation.ReportProjectFilePathAndName = NwsReport.ReportProjectFilePathAndName;
                OperationSetting.Save();
            }
        }

        /// <summary>
        /// Like the item dialog: the channel names are edited here, so they are updated too.
        /// </summary>
        private void reportDataDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same flow as the item dialog: true re-copies the channel names and replots.
            if (NwsReport.OpenDialogData())
            {
                UpdateChannelName(Logger, NwsReport);
                PlotOnDemandGraph();
            }
            // The path is synced and saved only when the report now uses a different project file.
            if (OperationSetting.BasicOperation.ReportProjectFilePathAndName != NwsReport.ReportProjectFilePathAndName)
            {
                OperationSetting.BasicOperation.ReportProjectFilePathAndName = NwsReport.ReportProjectFilePathAndName;
                OperationSetting.Save();
            }
        }

        // Log setting
        private void loggingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logger.Cfg.ShowLogCfgForm(this.Text);
        }

        // Pen Setting
        private void penSettingPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //----------
            // Cursor
            //----------
            Cursor tmpCursor = Cursor.Current;
            // The wait cursor covers the pen dialog and the display-flag update after it.
            Cursor.Current = Cursors.WaitCursor;

            Logger.Cfg.ShowPenCfgForm(this.Text);
            // The pen display flags are recomputed after the pen settings may have changed.
            OperationSetting.UpdateIsDisplayEnable(Logger.Cfg.PenCfg.Pen);

            Cursor.Current = tmpCursor;
        }

        // Graph
        private void basicGraphBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The status is saved and set to SETTING for the duration of the modal dialog, then
            // restored.
            int statusTemp = Logger.Status;
            Logger.Status = CLogger2.ENUM_ACQUIRE_STATUS.SETTING;

            // ViewReferenceLine is set only while the dialog is open and nulled after it is
            // disposed.
            ViewReferenceLine = new FormReferenceLine(this);
            ViewReferenceLine.ShowDialog();
            ViewReferenceLine.Dispose();
            ViewReferenceLine = null;

            Logger.Status = statusTemp;

            // After the dialog, a viewed file is replotted so changed reference lines appear.
            if (Logger.Status == CLogger2.ENUM_ACQUIRE_STATUS.VIEWING)
            {
                PlotOnDemandGraph();
            }

        }

        // NWS Setting
        private void nWSNToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The NWS setting dialog is unavailable while monitoring or logging.
            if ((Logger.Status != CLogger2.ENUM_ACQUIRE_STATUS.MONITORING) && (Logger.Status != CLogger2.ENUM_ACQUIRE_STATUS.LOGGING))
            {
                // Fetches the sampling time for the current report mode so the dialog starts from
                // it.
                NwsReport.GetNwsSamplingTime(NwsReport.ReportMode);
                NwsSetting.OpenDialogNwsSetting(Logger.Vc, BasicOperation.IsNwsLessSimulation, NwsReport.NwsSamplingTime);
                // The report's sampling time is updated only when the dialog changed it.
                if (NwsReport.NwsSamplingTime != NwsSetting.NwsSamplingTime)
                {
                    NwsReport.UpdateNwsSamplingTime(NwsSetting.NwsSamplingTime);
                }
            }
        }

        // Status
        private void statusSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 表示の為、通信を利用する
            if ((Logger.Status != CLogger2.ENUM_ACQUIRE_STATUS.MONITORING) && (Logger.Status != CLogger2.ENUM_ACQUIRE_STATUS.LOGGING))
            {
                // Outside a run, fresh status is read through a connect, read and disconnect;
                // during a run the window shows the values already polled.
                ReadControllerStatusAll();
            }


            // One status window is reused and is recreated only after it has been closed.
            if ((ViewCStatus == null) || (ViewCStatus.IsDisposed))
            {
                ViewCStatus = new FormCStatus(this);
            }
            else
            {
                // A minimized window is restored before activation.
                if (ViewCStatus.WindowState == FormWindowState.Minimized)
                {
                    ViewCStatus.WindowState = FormWindowState.Normal;
                }
                ViewCStatus.Activate();
            }
        }

        // Line monitor
        private void lineMonitorLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logger.Vc.ComMonOpenDialog();
        }

        // statistic monitor
        private void statisticMonitorMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logger.LogData.ShowStatisticsForm(this.Text);
        }

        private void statisticResultRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The result form is modal and is created anew on each click.
            FormResult formResult = new FormResult(this);
            formResult.ShowDialog();
        }

        // Logging data
        private void loggingDataLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logger.LogData.ShowLogDataForm(this.Text);
        }

        // Layout cascade
        private void cascadeCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.Cascade);
        }

        // Layout horizontal tile
        private void horizontalTileHToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }

        // Layout vertical tile
        private void verticalTileVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        // Layout Full
        private void fullFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Maximizes the active graph; with a single graph the Layout submenu is already
            // disabled.
            ActiveMdiChild.WindowState = FormWindowState.Maximized;
        }

        // Window menu
        private void CLogFrameForm1_Click(object sender, EventArgs e)
        {
            // Parses the graph number from the caption. For "Graph A(&2)", the text after '&' is
            // "2)", cutting at ')' leaves "2", and graphNumber becomes 2. A failed parse leaves 0.
            ToolStripItem toolStripItem = (ToolStripItem)sender;
            string textBuff = toolStripItem.Text.Remove(0, toolStripItem.Text.IndexOf('&') + 1);
            int graphNumber;
            int.TryParse(textBuff.Remove(textBuff.IndexOf(')')), out graphNumber);
            // Uses the live array during monitoring and logging, and the on-demand array
            // otherwise.
            switch (Logger.Status)
            {
                case CLogger2.ENUM_ACQUIRE_STATUS.MONITORING:
                case CLogger2.ENUM_ACQUIRE_STATUS.LOGGING:
                    // Activates the form only when it is not already the active child.
                    if (ViewLiveGraph[graphNumber] != ActiveMdiChild)
                    {
                        ViewLiveGraph[graphNumber].Activate();
                    }
                    break;
                default:
                    if (ViewOnDemandGraph[graphNumber] != ActiveMdiChild)
                    {
                        ViewOnDemandGraph[graphNumber].Activate();
                    }
                    break;
            }
        }



        // About
        private void aboutAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //-----------------
            // アセンブリ情報の取得
            //-----------------
            FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(Application.StartupPath + "\\" + Assembly.GetExecutingAssembly().GetName().Name + ".exe");
            FileInfo fi = new FileInfo(Application.ExecutablePath);

            //-----------------
            // バージョン情報の表示
            //-----------------
            MessageBox.Show(
                fvi.ProductName + ".exe " + "Version " + fvi.ProductVersion + "\n"
                + fvi.LegalCopyright + "\n"
                + "Date " + fi.CreationTime.ToString() + "\n"
                , this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        // Manual
        private void manualMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Creates the manual with the current locale when none exists or it was closed;
            // otherwise restores and activates the existing one.
            switch (ViewManual == null || ViewManual.IsDisposed)
            {
                case true:
                    ViewManual = new FormManual(OperationSetting.LocaleCode);
                    break;
                case false:
                    if (ViewManual.WindowState == FormWindowState.Minimized)
                    {
                        ViewManual.WindowState = FormWindowState.Normal;
                    }
                    ViewManual.Activate();
                    break;
            }
        }

        /// <summary>
        /// タイマーイベント
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick repaints the status boxes from the latest NwsCom values and does no device
            // access itself.
            UpdateStatusOverview(false);
        }
        #endregion


        #region 補助メソッド
        /// <summary>
        /// ライブグラフをセットアップする
        /// </summary>
        private bool SetupGraph()
        {
            // Logger.Status must be set before this call: monitoring and logging build live
            // graphs, and any other state builds on-demand graphs.
            switch (Logger.Status)
            {
                case CLogger2.ENUM_ACQUIRE_STATUS.MONITORING:
                case CLogger2.ENUM_ACQUIRE_STATUS.LOGGING:
                    return SetupLiveGraph();
                default:
                    return SetupOnDemandGraph();
            }
        }

        /// <summary>
        /// stsatus表示項目の更新
        /// </summary>
        /// <param name="isInitial">true:初期化表示</param>
        public void UpdateStatusOverview(bool isInitial)
        {
            if (!isInitial)
            {
                // The sensor box turns tomato when any sensor word has a bit of the 0x001f mask
                // set. For example, 0x0020 alone stays neutral, while 0x0001 turns it tomato.
                bool isSensor = false;
                // センサーのステータスを確認する
                foreach (ushort sensorError in Logger.NwsCom.MRA0008_SensorError)
                {
                    if ((sensorError & 0x001f) != 0)
                    {
                        isSensor = true;
                        break;
                    }
                }
                if (!isSensor)
                {
                    textBox41Sensor.BackColor = SystemColors.Control;
                }
                else
                {
                    textBox41Sensor.BackColor = Color.Tomato;
                }
                // バッテリーのステータスを確認する
                switch (Logger.NwsCom.MRA0010_Battery)
                {
                    // Battery value 0 shows tomato, 1 yellow, and any other value neutral; the
                    // wireless box below uses the same mapping.
                    case 0: textBox42Battery.BackColor = Color.Tomato; break;
                    case 1: textBox42Battery.BackColor = Color.Yellow; break;
                    default: textBox42Battery.BackColor = SystemColors.Control; break;
                }
                // 無線通信機のステータスを確認する
                switch (Logger.NwsCom.MRA0018_Wireless)
                {
                    case 0: textBox43Wireless.BackColor = Color.Tomato; break;
                    case 1: textBox43Wireless.BackColor = Color.Yellow; break;
                    default: textBox43Wireless.BackColor = SystemColors.Control; break;
                }
                // 通信待ちの更新    
                switch (Logger.Status)
                {
                    case CLogger2.ENUM_ACQUIRE_STATUS.MONITORING:
                    case CLogger2.ENUM_ACQUIRE_STATUS.LOGGING:
                        // During a run the communicating label shows whenever the wireless value
                        // is nonzero. Outside a run it is updated only once the status window has
                        // been created.
                        if (Logger.NwsCom.MRA0018_Wireless == 0)
                        {
                            label41.Visible = false;
                        }
                        else
                        {
                            label41.Visible = true;
                        }
                        break;
                    default:
                        if (ViewCStatus != null)
                        {
                            if (Logger.NwsCom.MRA0018_Wireless == 0)
                            {
                                label41.Visible = false;
                            }
                            else
                            {
                                label41.Visible = true;
                            }
                        }
                        break;
                }
                // エラーコードファイル
                if ((Logger.NwsCom.MRA0020_ErrorCode & 0x0007) == 0)
                {
                    // The error box turns tomato when any bit of the 0x0007 mask is set. For
                    // example, 0x0008 stays neutral, while 0x0003 turns it tomato.
                    textBox44ErrorCode.BackColor = SystemColors.Control;
                }
                else
                {
                    textBox44ErrorCode.BackColor = Color.Tomato;
                }

                //アクティブ表示
                this.textBox41Sensor.Enabled =
                this.textBox42Battery.Enabled =
                this.textBox43Wireless.Enabled =
                this.textBox44ErrorCode.Enabled = true;
            }
            else
            {
                //初期化の表示
                textBox41Sensor.BackColor = textBox42Battery.BackColor =
                textBox43Wireless.BackColor = textBox44ErrorCode.BackColor = SystemColors.Control;

                //各デバイス無効表示
                this.textBox41Sensor.Enabled =
                this.textBox42Battery.Enabled =
                this.textBox43Wireless.Enabled =
                this.textBox44ErrorCode.Enabled = false;

                // Initial display: all four boxes neutral and disabled, and the label hidden.
                label41.Visible = false;
            }
        }

        /// <summary>
        /// 情報を更新を行います
        /// </summary>
        /// <param name="text">追記テキスト</param>
        private void UpdateInformation(string text)
        {
            // Appends one line per event; nothing in this form clears the box.
            textBox51.AppendText(text + "\r\n");
        }

        /// <summary>
        /// チャンネル名の更新を行います
        /// </summary>
        /// <param name="logger2"></param>
        /// <param name="nwsReport"></param>
        /// <returns></returns>
        private void UpdateChannelName(CLogger2 logger2, CNwsReport nwsReport)
        {
            // Copies the report's names for channels 0 to NWS_CH_MAX − 1 into unit 0 of the
            // display channels; called at startup and after the operation and report dialogs.
            for (int gc = 0; gc < CNwsReport.NWS_CH_MAX; gc++)
            {
                int unitNumber = 0; // CH1-0固定配列

                logger2.Vc.DispCh[unitNumber, gc].DispChName = nwsReport.GetChennelText(gc);
            }
        }
        #endregion


        /// <summary>
        /// グラフフォームのサイズ
        /// </summary>
        public class CFormSize
        {
            /// <summary>
            /// FormMainFrameの WIDTH
            /// </summary>
            public const int WIDTH = 1024;

            /// <summary>
            /// FormMainFrameの HEIGHT
            /// </summary>
            public const int HEIGHT = 768;

            /// <summary>
            /// FormMainFrameの WIDTH
            /// </summary>
            public const int WIDTH_DEFAULT = 1280;

            /// <summary>
            /// FormMainFrameの HEIGHT
            /// </summary>
            public const int HEIGHT_DEFAULT = 800;
        }

        /// <summary>
        /// 画面の表示状態
        /// </summary>
        private enum ENUM_VIEW_STATUS
        {
            /// <summary>
            /// 1.開始
            /// </summary>
            STATUS1_START = 1,
            /// <summary>
            /// 2.モニター中
            /// </summary>
            STATUS2_MONITORING = 2,
            /// <summary>
            /// 3.ロギング中
            /// </summary>
            STATUS3_LOGGING = 3,
            /// <summary>
            /// 4.ビュー表示
            /// </summary>
            STATUS4_VIEWING = 4,
        }
    }
}
