using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static CALNEDOR.Tests.CalnedorLiveForms;

namespace CALNEDOR.Tests
{
    /// <summary>
    /// The device jobs of the main window, each started through its menu handler as the menu item
    /// or button calls it, against the NWS device stand-in (stubs/NwsDevice) on a pty, once in the
    /// NWS-less simulation, and without an answer from the module.
    /// </summary>
    [Collection(CalnedorLiveForms.COLLECTION)]
    public class DeviceJobsTests
    {
        private const int DEVICE_ADDRESS = 1;

        /// <summary>Runs the message loop (the program's timers) until done or timeout.</summary>
        private static bool RunUntil(Func<bool> done, int timeoutMilliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && (watch.ElapsedMilliseconds < timeoutMilliseconds))
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        /// <summary>
        /// Answers the next message box with answer, from a timer that ticks inside its modal loop
        /// (Mono's MessageBoxForm ignores Close). After 10 s it is cancelled so that the test fails
        /// instead of hanging. Returns a function that tells whether a box was answered.
        /// </summary>
        private static Func<bool> AnswerMessageBox(DialogResult answer, Action onShown = null)
        {
            bool isAnswered = false;
            Stopwatch watch = Stopwatch.StartNew();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += (sender, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.GetType().Name == "MessageBoxForm" && form.Visible);
                if (box != null || 10000 < watch.ElapsedMilliseconds)
                {
                    timer.Dispose();
                    onShown?.Invoke();
                    isAnswered = (box != null);
                    if (box != null)
                    {
                        box.DialogResult = answer;
                    }
                }
            };
            timer.Start();
            return () => isAnswered;
        }

        /// <summary>The main window on the stand-in's pty, with the module's sampling period set.</summary>
        private static FormMainFrame StartOn(DeviceFixture device, ushort samplingTime = 1, ushort samplingTimeUnit = 1)
        {
            FormMainFrame main = new FormMainFrame();
            main.Show();
            main.Logger.Vc.Com.Set.Name = device.Link;
            Assert.False(main.ComOneModbus.IsNwsLessSimulation);
            Assert.True(CNwsCom.Connect(main.Logger.Vc));
            main.ComOneModbus.WriteCom(CNwsCom.REGISTER0118_SAMPLING_TIME, samplingTime, DEVICE_ADDRESS);
            main.ComOneModbus.WriteCom(CNwsCom.REGISTER0153_SAMPLING_TIME_UNIT, samplingTimeUnit, DEVICE_ADDRESS);
            main.Logger.Vc.Disconnect();
            return main;
        }

        /// <summary>Stops a cyclic link a failed test left running, so that no timer outlives the test.</summary>
        private static void Release(FormMainFrame main)
        {
            main.Logger.ComStopCyclic();
            main.Logger.Vc.Disconnect();
            main.Dispose();
        }

        /// <summary>The data rows of the log file (after its six header lines).</summary>
        private static string[] ReadRecords(FormMainFrame main, out string[] header)
        {
            string[] lines = File.ReadAllLines(main.Logger.LogFile.LogFilePathAndName);
            header = lines.Take(6).ToArray();
            return lines.Skip(6).ToArray();
        }

        /// <summary>
        /// Start monitor: the live graph gets the six PV values of the module once a second, the
        /// status boxes follow the module (battery 2 plain, then 1 yellow), and Stop monitor
        /// releases the port.
        /// </summary>
        [Fact]
        public void MonitorShowsTheModulesPvAndStopReleasesThePort()
        {
            using (DeviceFixture device = DeviceFixture.StartSerial())
            {
                FormMainFrame main = StartOn(device);
                try
                {
                    Click(main, "startMonitorMToolStripMenuItem_Click");
                    Assert.Equal(CLogger2.ENUM_ACQUIRE_STATUS.MONITORING, main.Logger.Status);
                    Assert.True(RunUntil(() => 2 <= main.PlotCounter, 4000));

                    Assert.True(main.ViewLiveGraph[0].Visible);
                    for (int ch = 0; ch < CNwsCom.NWS_CH_MAX; ch++)
                    {
                        // the stand-in's channel ch drifts 25.0 + 0.1 ch +/- 0.5
                        double pv = double.Parse(main.Logger.LogData.Record.Data[ch], CultureInfo.InvariantCulture);
                        Assert.InRange(pv, 24.45 + 0.1 * ch, 25.55 + 0.1 * ch);
                    }
                    TextBox battery = Get<TextBox>(main, "textBox42Battery");
                    Assert.True(RunUntil(() => battery.Enabled, 1000));
                    Assert.Equal(SystemColors.Control, battery.BackColor);
                    main.ComOneModbus.WriteCom(CNwsCom.REGISTER0010_BATTERY, 1, DEVICE_ADDRESS);
                    Assert.True(RunUntil(() => battery.BackColor == Color.Yellow, 3000));

                    Click(main, "startMonitorMToolStripMenuItem_Click");
                    Assert.Equal(CLogger2.ENUM_ACQUIRE_STATUS.INITIAL, main.Logger.Status);
                    Assert.False(main.Logger.Vc.IsActCom);
                    Assert.False(battery.Enabled);
                }
                finally
                {
                    Release(main);
                }
            }
        }

        /// <summary>
        /// Device address: with the module at address 3 and Setting > Operation at 3, Start monitor
        /// connects at that address and shows the module's values.
        /// </summary>
        [Fact]
        public void MonitorUsesTheDeviceAddressOfTheOperationSetting()
        {
            using (DeviceFixture device = DeviceFixture.StartSerial("--unit", "3"))
            {
                FormMainFrame main = new FormMainFrame();
                try
                {
                    main.Show();
                    main.Logger.Vc.Com.Set.Name = device.Link;
                    main.BasicOperation.DeviceAddress = 3;
                    Click(main, "startMonitorMToolStripMenuItem_Click");
                    Assert.Equal(CLogger2.ENUM_ACQUIRE_STATUS.MONITORING, main.Logger.Status);
                    Assert.True(RunUntil(() => 1 <= main.PlotCounter, 4000));
                }
                finally
                {
                    Release(main);
                }
            }
        }

        /// <summary>
        /// Pens on graphs 0 and 2 (none on 1): the live view shows graph 0 and graph 2, each with
        /// its pens, and the Window menu lists those two, also after a plot.
        /// </summary>
        [Fact]
        public void LiveGraphsFollowTheGraphNumbersOfThePens()
        {
            // CGraphForm1.Setup saves the pen colours, and with them these graph numbers
            string path = Path.Combine(Application.StartupPath, "Project", "CALNEDOR", "CALNEDOR", "P09PenCfg.p09");
            byte[] original = File.ReadAllBytes(path);
            using (FormMainFrame main = new FormMainFrame())
            {
                try
                {
                    main.Show();
                    for (int pen = 3; pen < 6; pen++)
                    {
                        main.Logger.Cfg.PenCfg.Pen[pen].GraphNum = 2;
                    }
                    main.Logger.Cfg.PenCfg.GraphCount = 2;
                    main.Logger.Status = CLogger2.ENUM_ACQUIRE_STATUS.MONITORING;
                    typeof(FormMainFrame).GetMethod("SetupLiveGraph", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, null);
                    main.Logger.LogData.Record.Time = DateTime.Now;
                    main.PlotLiveGraph();

                    Assert.True(main.ViewLiveGraph[0].Visible);
                    Assert.True(main.ViewLiveGraph[1].IsDisposed);
                    Assert.True(main.ViewLiveGraph[2].Visible);
                    Assert.Equal(new[] { 3, 4, 5 }, main.ViewLiveGraph[2].PenNum);
                    ToolStripItemCollection menu = Get<ToolStripMenuItem>(main, "windowWToolStripMenuItem").DropDownItems;
                    Assert.Equal(new[] { "Graph No. 0(&0)", "Graph No. 2(&2)" }, menu.Cast<ToolStripItem>().Skip(2).Select(item => item.Text));
                }
                finally
                {
                    main.Logger.Status = CLogger2.ENUM_ACQUIRE_STATUS.INITIAL;
                    File.WriteAllBytes(path, original);
                }
            }
        }

        /// <summary>
        /// Start logging with a module that samples every 0.1 s, faster than the program polls:
        /// the log file `Log_yyyyMMdd_HHmmss_00001.csv` gets its header and the samples read live;
        /// Stop logging asks first, then fills the samples the live reads missed (with the progress
        /// window), so the closed file holds one record per logged sample, and replots it.
        /// </summary>
        [Fact]
        public void LoggingWritesTheLogAndStopFillsTheMissedSamples()
        {
            using (DeviceFixture device = DeviceFixture.StartSerial())
            {
                FormMainFrame main = StartOn(device, 1, 0);
                try
                {
                    Click(main, "startLoggingLToolStripMenuItem_Click");
                    Assert.Equal(CLogger2.ENUM_ACQUIRE_STATUS.LOGGING, main.Logger.Status);
                    Assert.Matches(@"^Log_\d{8}_\d{6}_00001\.csv$", main.Logger.LogFile.LogFileName);
                    Assert.True(RunUntil(() => 5 <= main.PlotCounter, 4000));

                    int missed = 0;
                    Func<bool> isAsked = AnswerMessageBox(DialogResult.OK,
                        () => missed = main.Logger.NwsCom.MRA0090_LoggingData.Skip(1).Count(data => !data.IsValid));
                    bool isProgressShown = false;
                    Thread watch = new Thread(() =>
                    {
                        while (!isProgressShown && main.Logger.Status != CLogger2.ENUM_ACQUIRE_STATUS.VIEWING)
                        {
                            try { isProgressShown = Application.OpenForms.OfType<FormProgressBar1>().Any(); } catch (InvalidOperationException) { }
                            Thread.Sleep(10);
                        }
                    });
                    watch.Start();
                    Click(main, "startLoggingLToolStripMenuItem_Click");
                    watch.Join(1000);

                    Assert.True(isAsked());
                    Assert.True(1 < missed);
                    Assert.True(isProgressShown);
                    Assert.Equal(CLogger2.ENUM_ACQUIRE_STATUS.VIEWING, main.Logger.Status);
                    Assert.False(main.Logger.Vc.IsActCom);
                    Assert.All(main.Logger.NwsCom.MRA0090_LoggingData.Skip(1), data => Assert.True(data.IsValid));
                    string[] header;
                    string[] records = ReadRecords(main, out header);
                    Assert.Equal("Item No.:,,,5,5,5,5,5,5,34,35", header[2]);
                    Assert.Equal(main.Logger.NwsCom.MRA0090_LoggingData.Count - 1, records.Length);
                    Assert.All(records, record => Assert.InRange(double.Parse(record.Split(',')[3], CultureInfo.InvariantCulture), 24.5, 25.5));
                    // the rewritten rows keep the reference band at their own logging number (1, 2, ...)
                    for (int number = 1; number <= records.Length; number++)
                    {
                        string[] fields = records[number - 1].Split(',');
                        int index = number - main.BasicOperation.TargetStartNumber;
                        Assert.Equal(main.ReferenceLine.DataRangeLine.LowHigh[0][index].ToString(), fields[9]);
                        Assert.Equal(main.ReferenceLine.DataRangeLine.LowHigh[1][index].ToString(), fields[10]);
                    }
                    Assert.NotNull(main.ViewOnDemandGraph);
                }
                finally
                {
                    Release(main);
                }
            }
        }

        /// <summary>
        /// While logging, the reference-line pens take the reference band at the sample's number;
        /// logging stops by itself, without asking, once the module reports 600 logged samples
        /// (the count is set here, so that the run stays short).
        /// </summary>
        [Fact]
        public void LoggingFollowsTheBandAndStopsByItselfAt600Samples()
        {
            using (DeviceFixture device = DeviceFixture.StartSerial())
            {
                FormMainFrame main = StartOn(device);
                try
                {
                    Click(main, "startLoggingLToolStripMenuItem_Click");
                    Assert.True(RunUntil(() => 1 <= main.PlotCounter, 4000));
                    // the reference-line pens (items 34/35) take the band at the sample's number
                    int index = main.Logger.NwsCom.MRA008A_LoggingCurrentNumber - main.BasicOperation.TargetStartNumber;
                    Assert.Equal(main.ReferenceLine.DataRangeLine.LowHigh[0][index].ToString(), main.Logger.LogData.Record.Data[6]);
                    Assert.Equal(main.ReferenceLine.DataRangeLine.LowHigh[1][index].ToString(), main.Logger.LogData.Record.Data[7]);

                    typeof(CNwsCom).GetProperty("MRA0084_LoggingDataCount").SetValue(main.Logger.NwsCom, (ushort)FormMainFrame.NWS_LOGGING_RECORD_COUNT_MAX);
                    main.PlotLiveGraph();

                    Assert.Equal(CLogger2.ENUM_ACQUIRE_STATUS.VIEWING, main.Logger.Status);
                    Assert.False(main.Logger.Vc.IsActCom);
                    string[] header;
                    Assert.NotEmpty(ReadRecords(main, out header));
                    Assert.Equal(CText1.TextMainFrame.Menu.Operation.StartLogging + "(&L)", Get<ToolStripMenuItem>(main, "startLoggingLToolStripMenuItem").Text);
                }
                finally
                {
                    Release(main);
                }
            }
        }

        /// <summary>
        /// Status: the device status window reads the module (battery, wireless), keeps polling it
        /// (a changed battery shows), and closing it releases the port.
        /// </summary>
        [Fact]
        public void StatusWindowPollsTheModuleAndClosingReleasesThePort()
        {
            using (DeviceFixture device = DeviceFixture.StartSerial())
            {
                FormMainFrame main = StartOn(device);
                try
                {
                    Click(main, "statusSToolStripMenuItem_Click");
                    FormCStatus status = main.ViewCStatus;
                    Assert.True(status.Visible);
                    Assert.Equal("2:電池残量に余裕あり", Get<TextBox>(status, "textBox21").Text);
                    Assert.Equal("2:無線通信正常,電波強度強", Get<TextBox>(status, "textBox31").Text);

                    Assert.True(RunUntil(() => main.Logger.Vc.IsActCom, 1000));
                    main.ComOneModbus.WriteCom(CNwsCom.REGISTER0010_BATTERY, 0, DEVICE_ADDRESS);
                    Assert.True(RunUntil(() => Get<TextBox>(status, "textBox21").Text == "0:電池交換時期", 3000));

                    Get<Button>(status, "buttonOK").PerformClick();
                    Assert.True(status.IsDisposed);
                    Assert.False(main.Logger.Vc.IsActCom);
                }
                finally
                {
                    Release(main);
                }
            }
        }

        /// <summary>
        /// COM port: OK with no port keeps the settings dialog open with the other fields as typed;
        /// OK with a port rewrites the .p03, and the next connection (Start monitor) uses it.
        /// </summary>
        [Fact]
        public void ComPortDialogRewritesTheP03AndTheNextConnectionUsesIt()
        {
            using (DeviceFixture device = DeviceFixture.StartSerial())
            using (FormMainFrame main = new FormMainFrame())
            {
                string path = main.VCFile.FilePathAndName;
                byte[] original = File.ReadAllBytes(path);
                try
                {
                    Stopwatch watch = Stopwatch.StartNew();
                    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                    timer.Interval = 100;
                    bool isWrongEntryClicked = false;
                    bool isKept = false;
                    timer.Tick += (sender, e) =>
                    {
                        Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.GetType().Name == "CComSetForm1" && form.Visible);
                        if (dialog != null && !isWrongEntryClicked)
                        {
                            isWrongEntryClicked = true;
                            Get<NumericUpDown>(dialog, "numericUpDownRetry").Value = 3;
                            Get<TextBox>(dialog, "textBoxPort").Text = "";
                            Get<Button>(dialog, "buttonOk").PerformClick();
                        }
                        else if (dialog != null)
                        {
                            timer.Dispose();
                            isKept = (Get<NumericUpDown>(dialog, "numericUpDownRetry").Value == 3);
                            Get<TextBox>(dialog, "textBoxPort").Text = device.Link;
                            Get<Button>(dialog, "buttonOk").PerformClick();
                        }
                        else if (10000 < watch.ElapsedMilliseconds)
                        {
                            timer.Dispose();
                        }
                    };
                    timer.Start();
                    Click(main, "cOMPortPToolStripMenuItem_Click");
                    Assert.True(isKept);
                    Assert.Contains("Port=\"" + device.Link + "\"", File.ReadAllText(path));
                    Assert.Contains("Retry=\"3\"", File.ReadAllText(path));

                    Click(main, "startMonitorMToolStripMenuItem_Click");
                    Assert.Equal(CLogger2.ENUM_ACQUIRE_STATUS.MONITORING, main.Logger.Status);
                    Assert.True(main.Logger.Vc.IsActCom);
                    Click(main, "startMonitorMToolStripMenuItem_Click");
                }
                finally
                {
                    File.WriteAllBytes(path, original);
                    main.Logger.ComStopCyclic();
                    main.Logger.Vc.Disconnect();
                }
            }
        }

        /// <summary>
        /// Line monitor: the comm monitor window lists the Modbus frames of the NWS link in hex,
        /// here the PV read of monitoring and its answer.
        /// </summary>
        [Fact]
        public void LineMonitorListsTheFramesInHex()
        {
            using (DeviceFixture device = DeviceFixture.StartSerial())
            {
                FormMainFrame main = StartOn(device);
                try
                {
                    Click(main, "lineMonitorLToolStripMenuItem_Click");
                    ListBox list = Get<ListBox>(main.Logger.Vc.Com.ComMonForm, "listBox1");
                    Click(main, "startMonitorMToolStripMenuItem_Click");
                    Assert.True(RunUntil(() => list.Items.Cast<string>().Any(line => line.EndsWith("SEND 01 03 00 00 00 06 C5 C8 ")), 3000));
                    Click(main, "startMonitorMToolStripMenuItem_Click");

                    Assert.Contains(list.Items.Cast<string>(), line => line.Contains("REC  01 03 0C "));
                    main.Logger.Vc.ComMonCloseDialog();
                }
                finally
                {
                    Release(main);
                }
            }
        }

        /// <summary>
        /// Without the module: Start monitor against a module that never answers, and Start logging
        /// after the stand-in has stopped, each report the communication error, start nothing and
        /// leave the program where it was.
        /// </summary>
        [Fact]
        public void StartWithoutTheModuleReportsTheErrorAndStaysUsable()
        {
            DeviceFixture device = DeviceFixture.StartSerial("--fault", "silent");
            FormMainFrame main = new FormMainFrame();
            try
            {
                main.Logger.Vc.Com.Set.Name = device.Link;
                ToolStripStatusLabel status = Get<ToolStripStatusLabel>(main, "toolStripStatusLabelStatus");

                Click(main, "startMonitorMToolStripMenuItem_Click");
                Assert.EndsWith(CText1.TextMessage.CommunicationFailed, status.Text);
                Assert.Equal(CLogger2.ENUM_ACQUIRE_STATUS.INITIAL, main.Logger.Status);
                Assert.False(main.Logger.Vc.IsActCom);

                device.Dispose();
                status.Text = "";
                Click(main, "startLoggingLToolStripMenuItem_Click");
                Assert.EndsWith(CText1.TextMessage.CommunicationFailed, status.Text);
                Assert.Equal(CLogger2.ENUM_ACQUIRE_STATUS.INITIAL, main.Logger.Status);
                Assert.Equal("", main.Logger.LogFile.LogFilePathAndName);
                Assert.True(Get<ToolStripMenuItem>(main, "startMonitorMToolStripMenuItem").Enabled);
                Assert.True(Get<ToolStripMenuItem>(main, "startLoggingLToolStripMenuItem").Enabled);
            }
            finally
            {
                device.Dispose();
                Release(main);
            }
        }

        /// <summary>
        /// Simulation mode (OperationSetting.xml IsNwsLessSimulation): the information box says so;
        /// monitoring shows CNwsLessSimulation's values (PV 24.5-25.5, battery 1), and Start logging
        /// (which stops monitoring first) logs them until Stop logging closes the file.
        /// </summary>
        [Fact]
        public void SimulationMonitorsAndLogsTheComputedValues()
        {
            string path = Path.Combine(Application.StartupPath, "Project", "CALNEDOR", "CALNEDOR", CBasicOperation.FILENAME_OPERATION_SETTING);
            byte[] original = File.ReadAllBytes(path);
            File.WriteAllText(path, File.ReadAllText(path).Replace("<IsNwsLessSimulation>False<", "<IsNwsLessSimulation>True<"));
            using (DeviceFixture device = DeviceFixture.StartSerial())
            {
                FormMainFrame main = null;
                try
                {
                    main = new FormMainFrame();
                    main.Logger.Vc.Com.Set.Name = device.Link;
                    Assert.StartsWith("シミュレーションモード実行中", Get<TextBox>(main, "textBox51").Text);

                    Click(main, "startMonitorMToolStripMenuItem_Click");
                    Assert.True(RunUntil(() => 1 <= main.PlotCounter, 3000));
                    Assert.InRange(double.Parse(main.Logger.LogData.Record.Data[0], CultureInfo.InvariantCulture), 24.5, 25.5);
                    Assert.True(RunUntil(() => Get<TextBox>(main, "textBox42Battery").BackColor == Color.Yellow, 1000));

                    Click(main, "startLoggingLToolStripMenuItem_Click");
                    Assert.Equal(CLogger2.ENUM_ACQUIRE_STATUS.LOGGING, main.Logger.Status);
                    // the simulation holds its counter back at random, up to 10 s
                    Assert.True(RunUntil(() => 1 <= main.PlotCounter, 15000));
                    Func<bool> isAsked = AnswerMessageBox(DialogResult.OK);
                    Click(main, "startLoggingLToolStripMenuItem_Click");

                    Assert.True(isAsked());
                    Assert.Equal(CLogger2.ENUM_ACQUIRE_STATUS.VIEWING, main.Logger.Status);
                    string[] header;
                    string[] records = ReadRecords(main, out header);
                    Assert.NotEmpty(records);
                    Assert.All(records, record => Assert.InRange(double.Parse(record.Split(',')[3], CultureInfo.InvariantCulture), 24.5, 25.5));
                }
                finally
                {
                    File.WriteAllBytes(path, original);
                    if (main != null)
                    {
                        Release(main);
                    }
                }
            }
        }
    }
}
