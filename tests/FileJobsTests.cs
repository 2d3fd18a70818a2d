using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using N01Report.Tests;
using Xunit;
using static CALNEDOR.Tests.CalnedorLiveForms;

namespace CALNEDOR.Tests
{
    /// <summary>
    /// The file jobs of the main window, each through its menu handler, on a log that the test
    /// writes as the program does (N01ReportTestSupport.WriteLog): open with the judgement, the
    /// reference-line controls of the graph, statistics, print graph, the reference line editor,
    /// window layout, about and exit; then the files that are not logs.
    /// </summary>
    [Collection(CalnedorLiveForms.COLLECTION)]
    public class FileJobsTests
    {
        /// <summary>
        /// File menu "Open": the log shows as the on-demand graph with the reference band on the
        /// two reference pens, and the judgement box says OK; a log whose CH6 leaves the band says NG.
        /// </summary>
        [Fact]
        public void OpenShowsTheGraphWithTheBandAndTheJudgement()
        {
            using (new StartFiles())
            using (FormMainFrame main = Start())
            {
                Assert.Empty(Open(main, WriteLog(0, -1)));

                FormOnDemandGraph graph = main.ViewOnDemandGraph[0];
                Assert.Equal(CLogger2.ENUM_ACQUIRE_STATUS.VIEWING, main.Logger.Status);
                Assert.Equal(300, graph.ChartDataY1.DataList.Count);
                int start = main.BasicOperation.TargetStartNumber;
                Assert.Equal(main.ReferenceLine.DataRangeLine.LowHigh[0][60], graph.ChartDataY1.DataList[start + 60].DataY[6]);
                Assert.Equal(main.ReferenceLine.DataRangeLine.LowHigh[1][60], graph.ChartDataY1.DataList[start + 60].DataY[7]);
                Assert.Equal("OK", Judgement(main));

                Assert.Empty(Open(main, WriteLog(0, 5)));
                Assert.Equal("NG", Judgement(main));
            }
        }

        /// <summary>
        /// The placement controls of the graph on a log that starts rising after 30 s: automatic
        /// placement finds the start; a start moved by hand (spin box, right arrow) decides OK or
        /// NG; the rise condition (ratio / time) places the start where the rise is found.
        /// </summary>
        [Fact]
        public void ReferenceLineControlsOfTheGraphChangeTheJudgement()
        {
            using (new StartFiles())
            using (FormMainFrame main = Start())
            {
                Open(main, WriteLog(30, -1));
                FormOnDemandGraph graph = main.ViewOnDemandGraph[0];
                Assert.Equal(20, main.BasicOperation.TargetStartNumber);
                Assert.Equal("OK", Judgement(main));

                Get<RadioButton>(graph, "radioButton2").Checked = true;
                Get<NumericUpDown>(graph, "numericUpDown21").Value = 0;
                Assert.Equal("NG", Judgement(main));
                Get<NumericUpDown>(graph, "numericUpDown21").Value = 19;
                Invoke(graph, "buttonRightAllow_Click");
                Assert.Equal(20, main.BasicOperation.TargetStartNumber);
                Assert.Equal("OK", Judgement(main));

                // 5 degrees within 1 sample: the jump from 25 to the curve at sample 29.
                Get<RadioButton>(graph, "radioButton1").Checked = true;
                Get<NumericUpDown>(graph, "numericUpDown11").Value = 5;
                Assert.Equal(29, main.BasicOperation.TargetStartNumber);
                Assert.Equal("OK", Judgement(main));
                Get<NumericUpDown>(graph, "numericUpDown12").Value = 60;
                Assert.Equal(0, main.BasicOperation.TargetStartNumber);
                Assert.Equal("NG", Judgement(main));
                // 8 degrees within 2 samples: CH6 gains 7.5 over samples 28..30 and 8.5 over 29..31.
                Get<NumericUpDown>(graph, "numericUpDown11").Value = 8;
                Get<NumericUpDown>(graph, "numericUpDown12").Value = 2;
                Assert.Equal(29, main.BasicOperation.TargetStartNumber);
            }
        }

        /// <summary>
        /// Statistic monitor: opened after the file, it shows each pen's count, minimum, maximum
        /// and average of the file's records. Statistic result: the margin table of the open file
        /// counts the 11 samples of CH6 over the upper line.
        /// </summary>
        [Fact]
        public void StatisticMonitorAndResultShowTheOpenFile()
        {
            using (new StartFiles())
            using (FormMainFrame main = Start())
            {
                Open(main, WriteLog(0, 5));
                Click(main, "statisticMonitorMToolStripMenuItem_Click");
                DataGridView statistics = Get<DataGridView>(Get<CStatisticsForm1>(main.Logger.LogData, "m_StatisticsForm"), "dataGridView1");
                DataGridViewCellCollection ch1 = statistics.Rows[0].Cells;
                Assert.Equal("300", ch1[5].Value.ToString());
                Assert.Equal("22.5", ch1[6].Value.ToString());
                Assert.Equal("165", ch1[7].Value.ToString());
                Assert.Equal(Enumerable.Range(0, 300).Average(t => Math.Round(Middle(t) - 5, 1)), double.Parse(ch1[9].Value.ToString()), 3);
                Assert.Equal(Enumerable.Range(0, 300).Sum(t => (decimal)Math.Round(Middle(t) - 5, 1)).ToString("f4"), ch1[8].Value.ToString());

                List<string[]> rows = null;
                using (new DialogWatcher(form =>
                {
                    if ((form is FormResult) && form.Visible && (rows == null))
                    {
                        rows = N01ReportTestSupport.Cells(Get<DataGridView>(form, "dataGridView1"));
                        Get<Button>(form, "buttonOK").PerformClick();
                    }
                }))
                {
                    Click(main, "statisticResultRToolStripMenuItem_Click");
                }
                // Row 1: out of range in total, for all channels and ch1..ch6.
                Assert.Equal(new[] { "11", "0", "0", "0", "0", "0", "11" }, rows[1].Skip(2).ToArray());
                // Rows 4 and 7: the average margins, all channels being the mean of ch1..ch6.
                foreach (int row in new[] { 4, 7 })
                {
                    Assert.Equal(rows[row].Skip(3).Average(double.Parse), double.Parse(rows[row][2]), 0.01);
                }
            }
        }

        /// <summary>
        /// Print graph: after the print dialog the preview holds the graph's page (and the page is
        /// not sent to the printer).
        /// </summary>
        [Fact]
        public void PrintGraphPreviewsThePage()
        {
            using (new StartFiles())
            using (FormMainFrame main = Start())
            {
                Open(main, WriteLog(0, -1));
                int pageCount = -1;
                using (new DialogWatcher(form =>
                {
                    if ((form.GetType().Name == "DialogForm") && (form.Text == "Print"))
                    {
                        ((Button)form.AcceptButton).PerformClick();
                    }
                    else if ((form is PrintPreviewDialog preview) && preview.Visible)
                    {
                        // Mono's preview keeps the pages it drew in page_infos.
                        Array pages = (Array)typeof(PrintPreviewControl).GetField("page_infos", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(preview.PrintPreviewControl);
                        if (pages != null)
                        {
                            pageCount = pages.Length;
                            preview.Close();
                        }
                    }
                }))
                {
                    Click(main, "printGraphGToolStripMenuItem_Click");
                }
                Assert.Equal(1, pageCount);
            }
        }

        /// <summary>
        /// Setting menu "Basic graph": the editor opens the reference line file; a point edited in
        /// its table and saved goes to the setting and line files, and the reopened graph is judged
        /// against the new line (the upper line at 120 s lowered below the curve: NG).
        /// </summary>
        [Fact]
        public void ReferenceLineEditorSavesTheLineThatTheJudgementUses()
        {
            using (new StartFiles())
            using (FormMainFrame main = Start())
            {
                Open(main, WriteLog(0, -1));
                Assert.Equal("OK", Judgement(main));

                bool isEdited = false;
                using (new DialogWatcher(form =>
                {
                    if ((form is FormReferenceLine editor) && editor.Visible && !isEdited)
                    {
                        isEdited = true;
                        DataGridView grid = Get<DataGridView>(editor, "dataGridViewData");
                        Assert.Equal("120", grid.Rows[2].Cells[1].Value.ToString());
                        grid.Rows[2].Cells[3].Value = "130";
                        Invoke(editor, "dataGridViewData_CellEndEdit", grid, new DataGridViewCellEventArgs(3, 2));
                        Invoke(editor, "saveSToolStripMenuItem_Click");
                        Invoke(editor, "exitXToolStripMenuItem_Click");
                    }
                }))
                {
                    Click(main, "basicGraphBToolStripMenuItem_Click");
                }

                Assert.True(isEdited);
                Assert.Contains("2,120,110,130", File.ReadAllLines(main.ReferenceLine.SettingFilePathAndName));
                Assert.Contains("120,120,110,130", File.ReadAllLines(main.ReferenceLine.LineFilePathAndName));
                Assert.Equal(130, main.ReferenceLine.DataRangeLine.LowHigh[1][120]);
                Assert.Equal("NG", Judgement(main));
            }
        }

        /// <summary>
        /// Window menu with the graphs 0 and 2 (CH1-CH3 on graph 2, none on 1; the reference pens
        /// stay on graph 0): cascade, side by side, one above the other, graph 2 brought up by its
        /// menu entry and shown full. The judgement box keeps graph 0's NG.
        /// </summary>
        [Fact]
        public void WindowLayoutArrangesTheGraphs()
        {
            using (new StartFiles())
            using (FormMainFrame main = Start())
            {
                for (int pen = 0; pen < 3; pen++)
                {
                    main.Logger.Cfg.PenCfg.Pen[pen].GraphNum = 2;
                }
                main.Logger.Cfg.PenCfg.GraphCount = 2;
                Open(main, WriteLog(0, 5));
                FormOnDemandGraph[] graphs = new[] { main.ViewOnDemandGraph[0], main.ViewOnDemandGraph[2] };
                Assert.True(graphs.All(graph => graph.Visible) && main.ViewOnDemandGraph[1].IsDisposed);
                Assert.Equal(new[] { 0, 1, 2 }, graphs[1].PenNum);
                Assert.Equal("NG", Judgement(main));

                Click(main, "cascadeCToolStripMenuItem_Click");
                Assert.True(graphs[0].Left != graphs[1].Left && graphs[0].Top != graphs[1].Top);
                Click(main, "horizontalTileHToolStripMenuItem_Click");
                Assert.True(graphs[0].Top == graphs[1].Top && graphs[0].Left != graphs[1].Left);
                Click(main, "verticalTileVToolStripMenuItem_Click");
                Assert.True(graphs[0].Left == graphs[1].Left && graphs[0].Top != graphs[1].Top);

                ToolStripItem entry = Get<ToolStripMenuItem>(main, "windowWToolStripMenuItem").DropDownItems[3];
                Assert.EndsWith("Graph No. 2(&2)", entry.Text);
                Invoke(main, "CLogFrameForm1_Click", entry, EventArgs.Empty);
                Assert.Same(graphs[1], main.ActiveMdiChild);
                Click(main, "fullFToolStripMenuItem_Click");
                Assert.Equal(FormWindowState.Maximized, graphs[1].WindowState);
            }
        }

        /// <summary>Help menu "About": product name, version and the date of the program file.</summary>
        [Fact]
        public void AboutShowsNameVersionAndDate()
        {
            using (FormMainFrame main = Start())
            {
                // The handler reads the version of <start folder>\CALNEDOR.exe, the start folder
                // being the test host's here.
                File.Copy(typeof(FormMainFrame).Assembly.Location, Path.Combine(Application.StartupPath, "CALNEDOR.exe"), true);
                using (DialogWatcher watcher = new DialogWatcher())
                {
                    Click(main, "aboutAToolStripMenuItem_Click");
                    string text = watcher.MessageTexts.Single();
                    Assert.StartsWith("CALNEDOR.exe Version 1.0.0\n", text);
                    Assert.Contains("Date " + new FileInfo(Application.ExecutablePath).CreationTime.ToString(), text);
                }
            }
        }

        /// <summary>
        /// File menu "Exit": Cancel on the question keeps the program; OK closes it and the
        /// settings of the graph (here the judge time) are saved for the next start.
        /// </summary>
        [Fact]
        public void ExitAsksAndSavesTheSettings()
        {
            using (new StartFiles())
            {
                FormMainFrame main = Start();
                Open(main, WriteLog(0, -1));
                Get<NumericUpDown>(main.ViewOnDemandGraph[0], "numericUpDown12").Value = 60;

                Answer(DialogResult.Cancel);
                Click(main, "exitXToolStripMenuItem_Click");
                Assert.False(main.IsDisposed);

                Answer(DialogResult.OK);
                Click(main, "exitXToolStripMenuItem_Click");
                Assert.True(main.IsDisposed);
                COperationSetting saved = new COperationSetting();
                Assert.True(saved.Load(main.OperationSetting.FilePath));
                Assert.Equal(60, saved.BasicOperation.JudgeTime);
            }
        }

        /// <summary>
        /// A file that is not a log, empty or another CSV (the reference line file), fails to open
        /// with the program's message instead of stopping it.
        /// </summary>
        [Fact]
        public void OpenRefusesFilesThatAreNotLogs()
        {
            using (new StartFiles())
            using (FormMainFrame main = Start())
            {
                string message = main.Logger.Prop.GetMessageText(CXmlLogProp.MESSAGE.FAIL_TO_OPEN);
                string folder = N01ReportTestSupport.NewFolder();
                string empty = Path.Combine(folder, "empty.csv");
                File.WriteAllText(empty, "");
                string foreign = Path.Combine(folder, "foreign.csv");
                File.Copy(main.ReferenceLine.SettingFilePathAndName, foreign);

                Assert.Equal(new[] { message }, Open(main, empty));
                Assert.Equal(new[] { message }, Open(main, foreign));
                Assert.False(main.IsDisposed);
            }
        }

        /// <summary>The middle of the shipped reference band (sample_PreHeat1.csv) at second t.</summary>
        private static double Middle(double t)
        {
            double[] times = { 0, 60, 120, 180, 240 };
            double[] middles = { 27.5, 85, 135, 160, 170 };
            for (int i = 1; i < times.Length; i++)
            {
                if (t <= times[i])
                {
                    return middles[i - 1] + (middles[i] - middles[i - 1]) * (t - times[i - 1]) / 60;
                }
            }
            return middles[4];
        }

        /// <summary>
        /// 300 records, one a second: 25 degrees for lead seconds, then CH1..CH6 follow the
        /// middle of the band at -5, -3 ... +5 degrees; spikeChannel (0-based, -1 for none) is
        /// 60 degrees higher from 100 to 110 s.
        /// </summary>
        private static string WriteLog(int lead, int spikeChannel)
        {
            List<double[]> records = new List<double[]>();
            for (int second = 0; second < 300; second++)
            {
                int t = second - lead;
                records.Add(Enumerable.Range(0, 6).Select(ch =>
                    (t < 0) ? 25 : Math.Round(Middle(t) + (ch - 2.5) * 2 + (((ch == spikeChannel) && (100 <= t) && (t <= 110)) ? 60 : 0), 1)).ToArray());
            }
            return N01ReportTestSupport.WriteLog(N01ReportTestSupport.NewFolder(), records);
        }

        private static FormMainFrame Start()
        {
            FormMainFrame main = new FormMainFrame();
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>
        /// File menu "Open" with the path typed into the file dialog; returns the texts of the
        /// message boxes it showed.
        /// </summary>
        private static List<string> Open(FormMainFrame main, string path)
        {
            using (DialogWatcher watcher = new DialogWatcher(form =>
            {
                if ((form.GetType().Name == "DialogForm") && (form.Text == "Open") && form.Visible)
                {
                    form.ActiveControl.Text = path;
                    ((Button)form.AcceptButton).PerformClick();
                }
            }))
            {
                Click(main, "openOToolStripMenuItem_Click");
                Assert.False(watcher.IsTimedOut);
                return watcher.MessageTexts;
            }
        }

        private static string Judgement(FormMainFrame main)
        {
            return Get<TextBox>(main, "textBox31").Text;
        }

        /// <summary>A private method of a form (an event handler: sender and event arguments by default).</summary>
        private static void Invoke(object owner, string method, params object[] arguments)
        {
            if (arguments.Length == 0)
            {
                arguments = new object[] { owner, EventArgs.Empty };
            }
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, arguments);
        }

        /// <summary>
        /// Answers the next message box with result, from a timer inside its modal loop (Mono's
        /// MessageBoxForm takes its answer through DialogResult).
        /// </summary>
        private static void Answer(DialogResult result)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(form => (form.GetType().Name == "MessageBoxForm") && form.Visible);
                if (box != null)
                {
                    timer.Dispose();
                    box.DialogResult = result;
                }
            };
            timer.Start();
        }

        /// <summary>
        /// The files under the start folder's Project (settings, pens, reference line) that the
        /// jobs save, put back as they were.
        /// </summary>
        private sealed class StartFiles : IDisposable
        {
            private readonly Dictionary<string, byte[]> m_Files = Directory
                .GetFiles(Path.Combine(Application.StartupPath, "Project"), "*", SearchOption.AllDirectories)
                .ToDictionary(path => path, File.ReadAllBytes);

            public void Dispose()
            {
                foreach (KeyValuePair<string, byte[]> file in m_Files)
                {
                    File.WriteAllBytes(file.Key, file.Value);
                }
            }
        }
    }
}
