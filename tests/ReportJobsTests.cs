using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using N01Report;
using N01Report.Tests;
using Xunit;
using static CALNEDOR.Tests.CalnedorLiveForms;
using static N01Report.Tests.N01ReportTestSupport;

namespace CALNEDOR.Tests
{
    /// <summary>
    /// The report and settings jobs of the main window, each through its menu handler on a log
    /// that the test writes and opens as File > Open leaves it (VIEWING, the graphs plotted).
    /// The modal windows are handled by a DialogWatcher; the files a job writes are put back.
    /// </summary>
    [Collection(CalnedorLiveForms.COLLECTION)]
    public class ReportJobsTests
    {
        private static readonly double[] PEAKS = { 245, 260, 230, 245, 245, 245 };

        /// <summary>
        /// Writes the log into the data folder and opens it as openOToolStripMenuItem_Click does
        /// once the file is chosen.
        /// </summary>
        private static string OpenLog(FormMainFrame main)
        {
            main.Logger.CheckDataFolder();
            string path = WriteLog(main.Logger.Cfg.LogCfg.DataFolderPath, Profile(PEAKS));
            main.Logger.Status = CLogger2.ENUM_ACQUIRE_STATUS.VIEWING;
            main.Logger.LogFile.LogFileName = Path.GetFileName(path);
            MethodInfo updateViewStatus = typeof(FormMainFrame).GetMethod("UpdateViewStatus", BindingFlags.Instance | BindingFlags.NonPublic);
            updateViewStatus.Invoke(main, new[] { Enum.Parse(updateViewStatus.GetParameters()[0].ParameterType, "STATUS4_VIEWING") });
            Assert.True(main.Logger.PlotFileData(path));
            return path;
        }

        /// <summary>Puts the files back as they were when it is disposed.</summary>
        private sealed class KeptFiles : IDisposable
        {
            private readonly Dictionary<string, byte[]> m_files;

            public KeptFiles(params string[] paths)
            {
                m_files = paths.ToDictionary(path => path, path => File.Exists(path) ? File.ReadAllBytes(path) : null);
            }

            public void Dispose()
            {
                foreach (KeyValuePair<string, byte[]> file in m_files)
                {
                    if (file.Value == null)
                    {
                        File.Delete(file.Key);
                    }
                    else
                    {
                        File.WriteAllBytes(file.Key, file.Value);
                    }
                }
            }
        }

        /// <summary>Runs the handler; the first shown window of the type goes to handle.</summary>
        private static DialogWatcher Run(FormMainFrame main, string handler, string formTypeName, Action<Form> handle)
        {
            bool isHandled = false;
            DialogWatcher watcher = new DialogWatcher(form =>
            {
                if (!isHandled && (form.GetType().Name == formTypeName) && form.Visible && (form.WindowState != FormWindowState.Minimized))
                {
                    isHandled = true;
                    handle(form);
                }
            });
            using (watcher)
            {
                Click(main, handler);
            }
            Assert.Empty(watcher.Errors);
            Assert.False(watcher.IsTimedOut);
            Assert.True(isHandled);
            return watcher;
        }

        /// <summary>The cell texts of every grid of a report window.</summary>
        private static List<string[]> ReportCells(Form form)
        {
            return Descendants<DataGridView>(form).SelectMany(Cells).ToList();
        }

        private static CNwsReport LoadProject(FormMainFrame main)
        {
            CNwsReport saved = new CNwsReport(LOCALE_JA_JP, main.NwsReport.ReportMode, true);
            Assert.True(saved.LoadReportProjectFile(main.NwsReport.ReportProjectFilePathAndName));
            return saved;
        }

        /// <summary>
        /// Report > View report: the report of the open log in the shipped mode (reflow,
        /// standard layout), with its last record as the measured time; the window's Save writes
        /// it as CSV and as Excel.
        /// </summary>
        [Fact]
        public void ViewReportShowsTheOpenLogAndSavesItAsCsvAndExcel()
        {
            using (FormMainFrame main = new FormMainFrame())
            {
                string log = OpenLog(main);
                List<string[]> cells = null;
                DialogWatcher watcher = Run(main, "viewReportVToolStripMenuItem_Click", "FormReflowReportStandard", form =>
                {
                    cells = ReportCells(form);
                    form.Close();
                });
                File.Delete(log);

                Assert.Empty(watcher.MessageTexts);
                Assert.Contains(cells, row => row.Skip(1).Take(6).SequenceEqual(new[] { "245", "260", "230", "245", "245", "245" }));
                Assert.Contains(cells, row => row.SequenceEqual(new[] { "測定時刻", "10:00:20" }));

                string folder = NewFolder();
                CReflowXml reflowXml = main.NwsReport.ReflowFileXml;
                Assert.True(CReportView.Save(main.NwsReport, Path.Combine(folder, "report.csv"), reflowXml.ItemGroupListList, reflowXml.BaseSetting, true));
                Assert.True(CReportView.Save(main.NwsReport, Path.Combine(folder, "report.xlsx"), reflowXml.ItemGroupListList, reflowXml.BaseSetting, true));
                Assert.Contains("Temp Max Total [C],260", File.ReadAllText(Path.Combine(folder, "report.csv"), Encoding.GetEncoding("shift_jis")));
                Assert.Equal("PK", Encoding.ASCII.GetString(File.ReadAllBytes(Path.Combine(folder, "report.xlsx")), 0, 2));
            }
        }

        /// <summary>
        /// Report > Print report: the graph is saved as a JPEG in the report folder (through a
        /// stream, so the mapped path is used), the print window shows it above the report, and
        /// its File > Print opens the print preview.
        /// </summary>
        [Fact]
        public void PrintReportShowsTheGraphPictureAndThePreview()
        {
            using (FormMainFrame main = new FormMainFrame())
            {
                main.Show();
                string log = OpenLog(main);
                string picturePath = main.NwsReport.ReportFolderPath + "\\NWSMMtemp002.jpg";
                File.Delete(picturePath);
                System.Drawing.Size pictureSize = System.Drawing.Size.Empty;
                bool isPreviewShown = false;
                using (DialogWatcher preview = new DialogWatcher(form =>
                {
                    if ((form is PrintPreviewDialog) && form.Visible)
                    {
                        isPreviewShown = true;
                        form.Close();
                    }
                }))
                {
                    Run(main, "printReportRToolStripMenuItem_Click", "FormReflowPrint", form =>
                    {
                        pictureSize = Descendants<PictureBox>(form).Single().Image.Size;
                        ToolStripMenuItem printMenu = form.MainMenuStrip.Items.Cast<ToolStripMenuItem>()
                            .SelectMany(item => item.DropDownItems.OfType<ToolStripMenuItem>())
                            .Single(item => item.Text == CText2.TextResource.MenuPrint);
                        form.BeginInvoke((Action)(() =>
                        {
                            printMenu.PerformClick();
                            form.Close();
                        }));
                    });
                }
                File.Delete(log);

                Assert.True(File.Exists(picturePath));
                Assert.True(0 < pictureSize.Width);
                Assert.True(isPreviewShown);
            }
        }

        /// <summary>
        /// Setting > Report file setting (reflow): the custom layout chosen in the item window is
        /// saved to the report project and the next View report shows the custom report.
        /// </summary>
        [Fact]
        public void ReportItemSavesTheLayoutAndTheNextReportUsesIt()
        {
            using (FormMainFrame main = new FormMainFrame())
            using (new KeptFiles(main.NwsReport.ReportProjectFilePathAndName))
            {
                string log = OpenLog(main);
                Run(main, "reportItemIToolStripMenuItem_Click", "FormReflowItem", form =>
                {
                    Get<ComboBox>(form, "comboBox11").SelectedIndex = 1;
                    Get<Button>(form, "buttonSave").PerformClick();
                });
                bool isCustomShown = false;
                Run(main, "viewReportVToolStripMenuItem_Click", "FormReflowReportCustom", form =>
                {
                    isCustomShown = true;
                    form.Close();
                });
                File.Delete(log);

                Assert.False(LoadProject(main).ReflowFileXml.BaseSetting.IsStandardReport);
                Assert.True(isCustomShown);
            }
        }

        /// <summary>
        /// Setting > Report data setting, in either mode: a channel name edited in the data
        /// window is saved to the report project and becomes the graphs' channel name.
        /// </summary>
        [Theory]
        [InlineData(CNwsReport.ENUM_REPORT_MODE.MODE0_GENERAL, "FormGeneralData")]
        [InlineData(CNwsReport.ENUM_REPORT_MODE.MODE1_REFLOW, "FormReflowData")]
        public void ReportDataRenamesTheChannelInTheProjectAndTheGraphs(CNwsReport.ENUM_REPORT_MODE mode, string formTypeName)
        {
            using (FormMainFrame main = new FormMainFrame())
            using (new KeptFiles(main.NwsReport.ReportProjectFilePathAndName))
            {
                main.NwsReport.UpdateReportMode(mode);
                Run(main, "reportDataDToolStripMenuItem_Click", formTypeName, form =>
                {
                    Get<DataGridView>(form, "dataGridView11")[1, 0].Value = "Oven top";
                    Get<Button>(form, "buttonSave").PerformClick();
                });

                Assert.Equal("Oven top", main.Logger.Vc.DispCh[0, 0].DispChName);
                Assert.Equal("Oven top", LoadProject(main).GetChennelText(0));
            }
        }

        /// <summary>
        /// The data window's Equipment (reflow): zone 1's upper temperature set in the oven
        /// picture is saved to the current recipe and shows in the next report.
        /// </summary>
        [Fact]
        public void EquipmentSetsTheZoneTemperatureOfTheNextReport()
        {
            using (FormMainFrame main = new FormMainFrame())
            using (new KeptFiles(main.NwsReport.ReportProjectFilePathAndName))
            {
                string log = OpenLog(main);
                bool isEquipmentSaved = false;
                using (new DialogWatcher(form =>
                {
                    if ((form.GetType().Name == "FormEquipment") && form.Visible && !isEquipmentSaved)
                    {
                        isEquipmentSaved = true;
                        object zone1 = Get<System.Collections.IList>(form, "ZoneHeatingList")[0];
                        Get<TextBox>(zone1, "TextBoxUpperHeating").Text = "250";
                        Get<Button>(form, "buttonOK").PerformClick();
                    }
                }))
                {
                    Run(main, "reportDataDToolStripMenuItem_Click", "FormReflowData", form =>
                    {
                        form.BeginInvoke((Action)(() =>
                        {
                            Get<Button>(form, "buttonMachine").PerformClick();
                            Get<Button>(form, "buttonClose").PerformClick();
                        }));
                    });
                }
                List<string[]> cells = null;
                Run(main, "viewReportVToolStripMenuItem_Click", "FormReflowReportStandard", form =>
                {
                    cells = ReportCells(form);
                    form.Close();
                });
                File.Delete(log);

                Assert.True(isEquipmentSaved);
                Assert.Equal("250", cells.Single(row => row[0] == "上面温度設定[℃]")[1]);
            }
        }

        /// <summary>
        /// Setting > Extended options > Pen setting: the help shows the pen setting text; a graph
        /// number typed into the grid is saved to P09PenCfg.p09 on OK, and the open log is
        /// plotted again on the new second graph.
        /// </summary>
        [Fact]
        public void PenSettingSavesTheEditedPenAndTheGraphsFollow()
        {
            using (FormMainFrame main = new FormMainFrame())
            using (new KeptFiles(main.Logger.CfgFolderPath + CPenCfg.FILE_NAME))
            {
                string log = OpenLog(main);
                Click(main, "penSettingPToolStripMenuItem_Click");
                CPenCfgForm1 penForm = Get<CPenCfgForm1>(main.Logger.Cfg, "m_PenCfgForm");
                string helpText = null;
                using (new DialogWatcher(form =>
                {
                    if ((form is CHelpForm1) && form.Visible)
                    {
                        helpText = Get<TextBox>(form, "textBox1").Text;
                        form.Close();
                    }
                }))
                {
                    Get<ToolStripMenuItem>(penForm, "helpHToolStripMenuItem").PerformClick();
                }
                // Pen 5 (CH6) moves to graph 1, typed into its graph number cell.
                DataGridView grid = Get<DataGridView>(penForm, "dataGridView1");
                grid.CurrentCell = grid[5, 5];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "1";
                grid.EndEdit();
                Get<Button>(penForm, "button1").PerformClick();
                File.Delete(log);

                Assert.StartsWith("ペン設定", helpText);
                Assert.True(penForm.IsDisposed);
                CPenCfg saved = new CPenCfg(main.Logger.Cfg);
                Assert.True(saved.Load());
                Assert.Equal(1, saved.Pen[5].GraphNum);
                Assert.Equal(2, main.Logger.Cfg.PenCfg.GraphCount);
                Assert.Contains(main.MdiChildren, child => child.Text.EndsWith("Graph No. 1"));
            }
        }

        /// <summary>
        /// Setting > Extended options > Logging setting: OK creates the new data folder and saves
        /// it; File > Open then starts there.
        /// </summary>
        [Fact]
        public void LoggingSettingCreatesAndSavesTheDataFolder()
        {
            using (FormMainFrame main = new FormMainFrame())
            using (new KeptFiles(main.Logger.CfgFolderPath + CLogCfg.FILE_NAME))
            {
                string folder = Path.Combine(NewFolder(), "Log2");
                Click(main, "loggingToolStripMenuItem_Click");
                CLogCfgForm1 form = main.Logger.Cfg.LogCfgForm;
                Get<TextBox>(form, "textBox2").Text = folder;
                Get<Button>(form, "button1").PerformClick();

                Assert.True(form.IsDisposed);
                Assert.True(Directory.Exists(folder));
                Assert.Equal(folder, new CLogCfg(main.Logger.Cfg).DataFolderPath);
                Assert.Equal(folder, main.Logger.Cfg.LogCfg.DataFolderPath);
            }
        }

        /// <summary>
        /// Setting > Operation while a log is viewed: the report mode switch re-reads the new
        /// mode's sampling period (reflow 2 s against general 1 s here), and Print report follows
        /// its enable flag.
        /// </summary>
        [Fact]
        public void OperationSettingSwitchesTheReportModeAndTheMainWindowFollows()
        {
            using (FormMainFrame main = new FormMainFrame())
            using (new KeptFiles(main.OperationSetting.FilePath + "\\" + CBasicOperation.FILENAME_OPERATION_SETTING, main.NwsReport.ReportProjectFilePathAndName))
            {
                string log = OpenLog(main);
                main.NwsReport.UpdateReportMode(CNwsReport.ENUM_REPORT_MODE.MODE0_GENERAL);
                main.BasicOperation.ReportMode = CNwsReport.ENUM_REPORT_MODE.MODE0_GENERAL;
                main.NwsReport.ReflowFileXml.UpdateNwsSamplingTime(2);
                Run(main, "operationOToolStripMenuItem1_Click", "FormOperationSetting", form =>
                {
                    Get<ComboBox>(form, "comboBoxReportMode").SelectedIndex = (int)CNwsReport.ENUM_REPORT_MODE.MODE1_REFLOW;
                    Get<CheckBox>(form, "checkBoxEnablePrintReport").Checked = false;
                    Get<Button>(form, "buttonOK").PerformClick();
                });
                File.Delete(log);

                Assert.Equal(CNwsReport.ENUM_REPORT_MODE.MODE1_REFLOW, main.NwsReport.ReportMode);
                Assert.Equal(2.0, main.NwsReport.NwsSamplingTime, 6);
                Assert.False(Get<Button>(main, "button21PrintReport").Enabled);
            }
        }

        /// <summary>
        /// Window > Data > Logging data while a log is viewed: the window shows the newest
        /// records of the open file.
        /// </summary>
        [Fact]
        public void LoggingDataShowsTheRecordsOfTheOpenLog()
        {
            using (FormMainFrame main = new FormMainFrame())
            {
                string log = OpenLog(main);
                Click(main, "loggingDataLToolStripMenuItem_Click");
                CLogDataForm1 form = Get<CLogDataForm1>(main.Logger.LogData, "m_LogDataForm");
                string[] records = Get<TextBox>(form, "textBox2").Text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                form.Dispose();
                File.Delete(log);

                Assert.Equal(21, records.Length);
                Assert.StartsWith("2026/01/05,10:00:20,00,25,25,25,25,25,25", records.Last());
            }
        }

        /// <summary>
        /// Harmless mistakes in the settings windows give their message and change no file: a
        /// data folder that cannot be created (logging setting), a channel past the module's six
        /// (pen setting: the cell turns yellow and the status line says so), a sampling period
        /// over 60 s (report data: the stored period comes back).
        /// </summary>
        [Fact]
        public void SettingsWindowsRefuseValuesOutOfRange()
        {
            using (FormMainFrame main = new FormMainFrame())
            {
                string logCfgPath = main.Logger.CfgFolderPath + CLogCfg.FILE_NAME;
                string penCfgPath = main.Logger.CfgFolderPath + CPenCfg.FILE_NAME;
                string projectPath = main.NwsReport.ReportProjectFilePathAndName;
                byte[][] original = new[] { logCfgPath, penCfgPath, projectPath }.Select(File.ReadAllBytes).ToArray();

                List<string> messages;
                Click(main, "loggingToolStripMenuItem_Click");
                CLogCfgForm1 logForm = main.Logger.Cfg.LogCfgForm;
                using (DialogWatcher watcher = new DialogWatcher())
                {
                    Get<TextBox>(logForm, "textBox2").Text = "/proc/CALNEDOR/Log";
                    Get<Button>(logForm, "button1").PerformClick();
                    messages = watcher.MessageTexts;
                }
                Assert.False(logForm.IsDisposed);
                logForm.Dispose();

                Click(main, "penSettingPToolStripMenuItem_Click");
                CPenCfgForm1 penForm = Get<CPenCfgForm1>(main.Logger.Cfg, "m_PenCfgForm");
                DataGridView grid = Get<DataGridView>(penForm, "dataGridView1");
                // A drop of one more pen of the module's item, as the multi-pen drop adds it: the
                // channel after CH6.
                CPenCfg pens = Get<CPenCfg>(penForm, "m_PenCfgLocal");
                pens.AppendPen(pens.Pen[0].ItemNum);
                penForm.UpdatePenView();
                Get<Button>(penForm, "button1").PerformClick();
                Assert.False(penForm.IsDisposed);
                Assert.Equal(System.Drawing.Color.Yellow, grid[3, pens.PenCount - 1].Style.BackColor);
                Assert.Equal("There is error. See yellow cell.", Get<StatusStrip>(penForm, "statusStrip1").Items[0].Text);
                penForm.Dispose();

                string period = null;
                DialogWatcher dataWatcher = Run(main, "reportDataDToolStripMenuItem_Click", "FormReflowData", form =>
                {
                    form.BeginInvoke((Action)(() =>
                    {
                        DataGridView measure = Get<DataGridView>(form, "dataGridViewRA");
                        measure.CurrentCell = measure[4, 6];
                        measure.BeginEdit(true);
                        measure.EditingControl.Text = "61";
                        measure.EndEdit();
                        period = measure[4, 6].Value.ToString();
                        Get<Button>(form, "buttonClose").PerformClick();
                    }));
                });

                Assert.Equal(new[] { "Failed to create the data folder." }, messages);
                Assert.Equal(new[] { CText2.TextMessage.RangeError + "\n1~60" }, dataWatcher.MessageTexts);
                Assert.Equal("1", period);
                Assert.Equal(original, new[] { logCfgPath, penCfgPath, projectPath }.Select(File.ReadAllBytes).ToArray());
            }
        }
    }
}
