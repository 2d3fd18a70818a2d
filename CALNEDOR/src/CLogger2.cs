/*
 * Runs cyclic data capture for a logger that owns configuration, live data, communication and
 * log-file objects, and drives them from Windows Forms timers. There are two paths. On the generic
 * path, Timer1 fires at the configured cycle and copies values gathered by LogCom into LogData. On
 * the wireless path, Timer2 polls the device through NwsCom, tracks the communication and wireless
 * timeouts, and fills the pen values itself. Status chooses monitoring or logging behaviour on
 * both paths. ComStartCyclic and LogStart choose the path again each time, while ComStopCyclic and
 * LogStop reuse the last choice.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CALNEDOR {
	public class CLogger2 {
		public const int PEN_COUNT_LIM = 1024;

		public const int GRAPH_COUNT_LIM = 10;

		public P03VC1.CVC1 Vc { get; set; }

		public string CfgFolderPath { get; set; }

		public CXmlLogProp Prop { get; set; }

		public CCfg Cfg { get; set; }

		public CLogData LogData { get; set; }

		public CLogCom LogCom { get; set; }

		public CLogFile LogFile { get; set; }

		/// <summary>
		/// Holds one of the STATUS* values. The wireless path only acts differently for
		/// STATUS1_MONITOR and STATUS2_LOGGING.
		/// </summary>
		public int Status { get; set; }

		/// <summary>
		/// True between a cyclic start and stop. Timer2_Tick does nothing while it is false, and
		/// Timer1_Tick appends no data.
		/// </summary>
		private bool IsComActive { get; set; }

		/// <summary>
		/// Cycle length in milliseconds, set by LogSetup. It stays 0 until LogSetup runs.
		/// </summary>
		public int LogCycleTime { get; set; }

		public Cursor CurrentCursor { get; set; }

		public bool IsEnablePlot { get; set; }

		public const int TIMER1SET_MSEC = 10;

		public const int TIMER1SET_SEC = 100;

		public const int STATUS0_IDLE = 0;

		public const int STATUS1_MONITOR = 1;

		public const int STATUS2_LOGGING = 2;

		public const int STATUS3_CONTROLLER_STATUS = 3;

		public const int STATUS4_RECOVER = 4;

		public const int STATUS5_RESULT = 5;

		public const int STATUS6_REFERENCE_SETTING = 6;

		public static class ENUM_ACQUIRE_STATUS {
			/// <summary>
			/// STOP uses the same value, 3, as STATUS3_CONTROLLER_STATUS.
			/// </summary>
			public const int INITIAL = STATUS0_IDLE, MONITORING = STATUS1_MONITOR, LOGGING = STATUS2_LOGGING, STOP = 3;
			public const int SAVING = STATUS4_RECOVER, VIEWING = STATUS5_RESULT, SETTING = STATUS6_REFERENCE_SETTING;
		}

		private FormMainFrame ViewMainFrame;

		private System.Windows.Forms.Timer Timer1;

		/// <summary>
		/// Counts changes of the wall-clock second in second mode. A sample is due when it reaches
		/// Timer1CounterSet.
		/// </summary>
		private int Timer1Counter;

		private int Timer1CounterSet;

		private int LastSecond;

		private System.Diagnostics.Stopwatch Stopwatch;

		/// <summary>
		/// Set by LogStart so that the next Timer1 tick samples at once, whatever the cycle. It is
		/// cleared after the first record is written to the file.
		/// </summary>
		private bool IsLogStart;

		public bool IsUseNwsCom { get; set; }

		public CNwsCom NwsCom { get; set; }

		private const int TIMER2_INTERVAL_FOR_LOGGING = 180;

		private const int TIMER2_INTERVAL_FOR_MONITOR = 1000;

		/// <summary>
		/// Seconds added to the communication limit in Timer2CheckTimeout. The wireless bias below
		/// takes 2 seconds off its limit.
		/// </summary>
		private const int COM_TIMEOUT_COUNTER_BIAS = 1;

		private const int WIRELESS_TIMEOUT_COUNTER_BIAS = -2;

		private System.Windows.Forms.Timer Timer2;

		public List<CRecord> FileBuffer { get; set; }

		public bool IsComTimeout { get; set; }

		public bool IsWirelessTimeout { get; set; }

		/// <summary>
		/// Limits in seconds. Timer2CheckTimeout multiplies them by 1000 to compare with the
		/// stopwatches.
		/// </summary>
		private int ComTimeoutTime { get; set; }

		private int WirelessTimeoutTime { get; set; }

		private System.Diagnostics.Stopwatch ComTimeoutStopwatch { get; set; }

		private System.Diagnostics.Stopwatch WirelessTimeoutStopwatch { get; set; }

		public CLogger2(FormMainFrame viewMainFrame) {
			this.ViewMainFrame = viewMainFrame;
			this.Vc = this.ViewMainFrame.VCFile.TempVc;
			// Drops the last four characters of the file path, such as a dot and a three-letter
			// extension, and adds a backslash to make a folder path.
			this.CfgFolderPath = this.Vc.VcFilePath.Remove(this.Vc.VcFilePath.Length - 4, 4) + "\\";
			this.Prop = new CXmlLogProp(this.Vc.DispLocate);
			this.Cfg = new CCfg(this);
			// Has to follow the creation of Cfg, because the folder check reads and may save
			// Cfg.LogCfg.
			this.CheckDataFolder();
			this.LogData = new CLogData(this);
			this.LogCom = new CLogCom(this);
			this.LogFile = new CLogFile(this);
			this.Status = 0;
			this.IsComActive = false;
			this.LogCycleTime = 0;
			this.CurrentCursor = Cursor.Current;
			this.IsEnablePlot = true;
			this.IsUseNwsCom = true;
			this.NwsCom = new CNwsCom();
			this.FileBuffer = new List<CRecord>();
			this.Timer1 = new System.Windows.Forms.Timer();
			this.Timer1.Tick += Timer1_Tick;
			this.Timer1.Interval = 100;
			this.Timer1Counter = 0;
			this.Timer1CounterSet = 0;
			this.LastSecond = DateTime.Now.Second;
			this.Stopwatch = new System.Diagnostics.Stopwatch();
			this.IsLogStart = false;
			this.LogData.Setup();
			this.LogData.Reset();
			// Needs ViewMainFrame.BasicOperation, which supplies the initial timeout settings.
			this.InitialLogger2NwsCom();
		}

		private void Timer1_Tick(object sender, EventArgs e) {
			bool flag = false;
			switch (this.Cfg.LogCfg.CycleTimeUnit) {
				case 0: {
					long elapsedMilliseconds = this.Stopwatch.ElapsedMilliseconds;
					// Millisecond mode: a sample is due once the elapsed time passes the cycle
					// minus 5 ms. For example, with a 100 ms cycle and 10 ms ticks, the tick at
					// 100 ms elapsed (more than 95) samples and restarts the stopwatch.
					if ((long)(this.LogCycleTime - 5) < elapsedMilliseconds || this.IsLogStart) {
						this.Stopwatch.Restart();
						flag = true;
					}
					break;
				}
				default: {
					// Second mode: only a change of the wall-clock second advances the counter.
					// With CycleTime 5, every fifth change samples.
					int second = DateTime.Now.Second;
					if (this.LastSecond != second) {
						this.LastSecond = second;
						this.Timer1Counter++;
						if (this.Timer1CounterSet <= this.Timer1Counter || this.IsLogStart) {
							this.Timer1Counter = 0;
							flag = true;
						}
					}
					break;
				}
			}
			// Samples only once LogCom reports that all its work is finished. Clearing the flag
			// makes later ticks wait until it is set true again.
			if (flag && this.LogCom.IsFinishedAll) {
				this.LogCom.IsFinishedAll = false;
				if (this.IsComActive) {
					this.LogData.AppendRecordFromCom(DateTime.Now);
					this.ViewMainFrame.UpdateLiveGraph();
					this.LogData.UpdateStaisticsForm();
					// Records go to the file only while logging. Monitoring updates only the live
					// graph and the statistics.
					if (this.Status == STATUS2_LOGGING) {
						if (this.IsLogStart) {
							this.IsLogStart = false;
						}
						this.LogFile.AppendFileRecord();
						this.ViewMainFrame.PlotLiveGraph();
					}
				}
			}
		}

		public bool LogStart() {
			bool flag = true;
			// Chooses the path from the current pens. On the wireless path, the device must start
			// logging before a file is made.
			this.IsUseNwsCom = this.GetIsUseNwsCom();
			if (this.IsUseNwsCom) {
				flag = this.StartLoggingUseNwsCom();
			}
			// If Vc.IsActCom is false, no file is created and the result depends only on the
			// wireless step.
			if (flag && this.Vc.IsActCom) {
				this.LogFile.FileNameNum = 0;
				flag = this.LogFile.CreateFile(true);
				if (flag) {
					this.IsLogStart = true;
					if (this.Cfg.LogCfgForm != null) {
						this.Cfg.LogCfgForm.LogStart();
					}
				}
			}
			return flag;
		}

		public void LogStop() {
			if (this.IsUseNwsCom) {
				// PlotCounter tells StopLoggingUseNwsCom whether any points were already plotted.
				this.StopLoggingUseNwsCom(this.ViewMainFrame.PlotCounter);
			}
			this.LogFile.CloseFile();
			if (this.Cfg.LogCfgForm != null) {
				this.Cfg.LogCfgForm.LogStop();
			}
		}

		public void ComStartCyclic() {
			this.IsUseNwsCom = this.GetIsUseNwsCom();
			if (!this.IsUseNwsCom) {
				this.ComStartCyclicUseVc();
				return;
			}
			this.ComStartCyclicUseNwsCom();
		}

		private void ComStartCyclicUseVc() {
			if (this.Vc.IsActCom) {
				this.LogCom.ComStart();
				this.LogCom.Save();
				this.IsComActive = true;
				// Restarts the stopwatch so the first millisecond-mode sample is timed from this
				// start.
				this.Stopwatch.Restart();
				this.Timer1.Start();
			}
		}

		public void ComStopCyclic() {
			// Uses the path chosen by the last start and does not choose again, so the stop
			// matches the timer that was started.
			if (!this.IsUseNwsCom) {
				this.ComStopCyclicUseVc();
				return;
			}
			this.ComStopCyclicUseNwsCom();
		}

		private void ComStopCyclicUseVc() {
			if (this.IsComActive) {
				this.Timer1.Stop();
				this.LogCom.ComStop();
				this.IsComActive = false;
			}
		}

		/// <summary>
		/// The wireless protocol is used if any configured pen's item id in CType[0] is the logging data register (0x0090);
		/// with no pens, the generic link is used.
		/// </summary>
		private bool GetIsUseNwsCom() {
			bool flag = false;
			for (int i = 0; i < this.Cfg.PenCfg.PenCount; i++) {
				if (this.Vc.CType[0].ValId[this.Cfg.PenCfg.Pen[i].ItemNum] == CNwsCom.REGISTER0090_LOGGING_DATA) {
					flag = true;
					break;
				}
			}
			this.IsUseNwsCom = flag;
			return this.IsUseNwsCom;
		}

		public bool CheckDataFolder() {
			bool flag;
			// If the configured data folder is missing, it is reset to a Log folder under the
			// project folder, created, and saved. The method returns the save result, or false on
			// an exception.
			if (!Directory.Exists(this.Cfg.LogCfg.DataFolderPath)) {
				this.Cfg.LogCfg.DataFolderPath = this.ViewMainFrame.Project.FolderPath + "\\" + this.ViewMainFrame.Project.FolderName + "\\Log";
				try {
					Directory.CreateDirectory(this.Cfg.LogCfg.DataFolderPath);
					flag = this.Cfg.LogCfg.Save();
				}
				catch {
					flag = false;
				}
			}
			else {
				return true;
			}
			return flag;
		}

		public void ViewSetup() {
			bool[] flagArray = new bool[10];
			for (int i = 0; i < 10; i++) {
				flagArray[i] = false;
			}
			// Reads all 1024 pen slots, not just PenCount. A pen that logs enables its graph, so
			// GraphNum must be 0 to 9.
			for (int j = 0; j < 1024; j++) {
				if (this.Cfg.PenCfg.Pen[j].IsLogEnable) {
					flagArray[this.Cfg.PenCfg.Pen[j].GraphNum] = true;
				}
			}
			for (int k = 0; k < 10; k++) {
				this.Cfg.ViewCfg.Graph[k].IsEnable = flagArray[k];
			}
			if (this.LogData != null) {
				this.LogData.Setup();
			}
		}

		public void LogSetup() {
			if (this.IsComActive) {
				// Stops Timer1 if it is running. ComStartCyclic starts it again with the new
				// interval.
				this.Timer1.Stop();
			}
			switch (this.Cfg.LogCfg.CycleTimeUnit) {
				case 0: {
					this.LogCycleTime = this.Cfg.LogCfg.CycleTime;
					this.Timer1.Interval = TIMER1SET_MSEC;
					return;
				}
				default: {
					// Second mode: for example, CycleTime 5 gives LogCycleTime 5000 and a set of
					// 5, and Timer1 checks for a new second every 100 ms.
					this.LogCycleTime = this.Cfg.LogCfg.CycleTime * 1000;
					this.Timer1.Interval = TIMER1SET_SEC;
					this.Timer1CounterSet = this.LogCycleTime / 1000;
					return;
				}
			}
		}

		public bool PlotFileData() {
			return this.PlotFileData("");
		}

		public bool PlotFileData(string filePathAndName) {
			this.LogData.Reset();
			this.ViewMainFrame.ResetOnDemandGraph();
			// An empty name leaves the choice of file to LogFile.ReadFileInitial().
			if (filePathAndName == "") {
				if (!this.LogFile.ReadFileInitial()) {
					return false;
				}
			}
			else if (!this.LogFile.ReadFileInitial(filePathAndName)) {
				return false;
			}
			// A new buffer is made on each call, so it only holds the file just read.
			this.FileBuffer = new List<CRecord>();
			float num = 0f;
			bool fileRecord;
			// Reads every record: each one is deep-copied into FileBuffer, because LogData.Record
			// is reused for the next read.
			do {
				fileRecord = this.LogFile.GetFileRecord();
				if (!fileRecord) {
					continue;
				}
				CRecord record = new CRecord(this.LogData.Record.Data.Length);
				CRecord.DeepCopy(record, this.LogData.Record);
				this.FileBuffer.Add(record);
				this.LogData.RecordBuffer.Append(this.LogData.Record);
			}
			while (fileRecord);
			this.ViewMainFrame.PlotOnDemandGraph();
			// The graph setup rebuilds the statistics, so the records are fed to them after it. A
			// value that fails to parse counts as 0.
			foreach (CRecord record in this.FileBuffer) {
				for (int i = 0; i < this.Cfg.PenCfg.PenCount; i++) {
					float.TryParse(record.Data[i], out num);
					this.LogData.Statistics[i].Calculate(num, record.Time);
				}
			}
			this.LogData.UpdateStaisticsForm();
			this.LogFile.CloseFile();
			return true;
		}

		public static void CopyCfg(string src, string dst, string vcName) {
			try {
				FileInfo fileInfo = new FileInfo(vcName);
				// FileInfo.Extension includes the dot, so "unit.abc" becomes the folder name
				// "unit".
				vcName = vcName.Remove(vcName.Length - fileInfo.Extension.Length, fileInfo.Extension.Length);
				string srcFolder = src + "\\" + vcName;
				string dstFolder = dst + "\\" + vcName;
				if (Directory.Exists(srcFolder)) {
					Directory.CreateDirectory(dstFolder);
					string srcFile = srcFolder + "\\P09LogCfg.p09";
					string dstFile = dstFolder + "\\P09LogCfg.p09";
					if (File.Exists(srcFile)) {
						try {
							// File.Copy does not overwrite. If the target exists, the error is
							// swallowed and the existing file is kept, and each of the three files
							// is tried on its own.
							File.Copy(srcFile, dstFile);
						}
						catch {
						}
					}
					srcFile = srcFolder + "\\P09PenCfg.p09";
					dstFile = dstFolder + "\\P09PenCfg.p09";
					if (File.Exists(srcFile)) {
						try {
							File.Copy(srcFile, dstFile);
						}
						catch {
						}
					}
					srcFile = srcFolder + "\\P09ViewCfg.p09";
					dstFile = dstFolder + "\\P09ViewCfg.p09";
					if (File.Exists(srcFile)) {
						try {
							File.Copy(srcFile, dstFile);
						}
						catch {
						}
					}
				}
			}
			catch {
			}
		}

		private void InitialLogger2NwsCom() {
			this.IsComTimeout = false;
			this.IsWirelessTimeout = false;
			// This Timer2 has no Tick handler. ComStartCyclicUseNwsCom replaces it with one that
			// does.
			this.Timer2 = new System.Windows.Forms.Timer();
			this.ComTimeoutTime = this.ViewMainFrame.BasicOperation.ComTimeoutSetting;
			this.WirelessTimeoutTime = this.ViewMainFrame.BasicOperation.WirelessTimeoutSetting;
			this.ComTimeoutStopwatch = new System.Diagnostics.Stopwatch();
			this.WirelessTimeoutStopwatch = new System.Diagnostics.Stopwatch();
		}

		private void Timer2_Tick(object sender, EventArgs e) {
			if (this.IsComActive) {
				bool isGetData;
				// The value returned by Timer2CheckTimeout is not used. Timeouts reach the graph
				// update through IsComTimeout and IsWirelessTimeout.
				bool isComOk = this.Timer2DoCommunication(out isGetData);
				this.Timer2CheckTimeout(isComOk);
				if (isComOk) {
					if (isGetData) {
						this.Timer2UpdateGraph(true);
						return;
					}
				}
				this.Timer2UpdateGraph(false);
			}
		}

		private bool Timer2DoCommunication(out bool isGetData) {
			bool flag;
			switch (this.Status) {
				case STATUS1_MONITOR: {
					flag = this.MonitorUseNwsCom();
					isGetData = true;
					break;
				}
				case STATUS2_LOGGING: {
					// Until the device reports a logging command of 1, nothing is read and the
					// tick counts as a success. The limits grow by twice the sampling period: a
					// setting of 10 with SamplingSecond 3 gives 16.
					if (this.NwsCom.MRA02F8_LoggingCommand != 1) {
						this.ComTimeoutTime = this.ViewMainFrame.BasicOperation.ComTimeoutSetting + (int)(this.NwsCom.SamplingSecond * 2);
						this.WirelessTimeoutTime = this.ViewMainFrame.BasicOperation.WirelessTimeoutSetting + (int)(this.NwsCom.SamplingSecond * 2);
						isGetData = false;
						flag = true;
						break;
					}
					else {
						flag = this.LoggingUseNwsCom(out isGetData);
						break;
					}
				}
				// Other statuses do no communication and count as a success with no data.
				default: {
					isGetData = false;
					flag = true;
					break;
				}
			}
			return flag;
		}

		private bool Timer2CheckTimeout(bool isOk) {
			if (isOk) {
				this.IsComTimeout = false;
				// A nonzero wireless register resets the wireless timeout. When it is zero, the
				// timeout is declared once the time passes (limit − 2) seconds, for example 8000
				// ms for a limit of 10.
				if (this.NwsCom.MRA0018_Wireless != 0) {
					this.IsWirelessTimeout = false;
					this.WirelessTimeoutTime = this.ViewMainFrame.BasicOperation.WirelessTimeoutSetting;
					this.WirelessTimeoutStopwatch.Restart();
				}
				else {
					long wirelessTimeoutTime = (long)(this.WirelessTimeoutTime + WIRELESS_TIMEOUT_COUNTER_BIAS) * 1000;
					long elapsedMilliseconds = this.WirelessTimeoutStopwatch.ElapsedMilliseconds;
					if (wirelessTimeoutTime <= elapsedMilliseconds) {
						this.WirelessTimeoutTime = this.ViewMainFrame.BasicOperation.WirelessTimeoutSetting;
						this.WirelessTimeoutStopwatch.Restart();
						this.IsWirelessTimeout = true;
						isOk = false;
					}
				}
				this.ComTimeoutTime = this.ViewMainFrame.BasicOperation.ComTimeoutSetting;
				this.ComTimeoutStopwatch.Restart();
			}
			else {
				// After a failure, the communication timeout is declared at (limit + 1 −
				// TimeoutTime × (1 + RetryCount)) seconds. For example, 10, 1 and 2 give 8000 ms.
				// The flag stays set until the next success.
				long comTimeoutMilliseconds = (long)(this.ComTimeoutTime + COM_TIMEOUT_COUNTER_BIAS - this.Vc.Com.Set.TimeoutTime * (1 + this.Vc.Com.Set.RetryCount)) * 1000;
				long elapsedMilliseconds = this.ComTimeoutStopwatch.ElapsedMilliseconds;
				if (comTimeoutMilliseconds <= elapsedMilliseconds) {
					this.IsComTimeout = true;
					this.ComTimeoutTime = this.ViewMainFrame.BasicOperation.ComTimeoutSetting;
					this.ComTimeoutStopwatch.Restart();
					isOk = false;
				}
			}
			return isOk;
		}

		private void Timer2UpdateGraph(bool isOk) {
			bool isUpdateData;
			bool isUpdateLiveGraph;
			bool isPlotLiveGraph;
			// While a timeout is active, every pen value is set to an empty string before the live
			// graph update.
			if (this.CheckUpdate(isOk, out isUpdateData, out isUpdateLiveGraph, out isPlotLiveGraph)) {
				for (int i = 0; i < this.Cfg.PenCfg.PenCount; i++) {
					this.LogData.Record.Data[i] = "";
				}
			}
			if (isUpdateData) {
				this.LogData.UpdateStaisticsForm();
				this.LogFile.AppendFileRecord();
			}
			if (isUpdateLiveGraph) {
				this.ViewMainFrame.UpdateLiveGraph();
			}
			if (isPlotLiveGraph) {
				this.ViewMainFrame.PlotLiveGraph();
			}
		}

		private bool CheckUpdate(bool isOk, out bool isUpdateData, out bool isUpdateLiveGraph, out bool isPlotLiveGraph) {
			// A timeout writes nothing to the file and updates the live graph without plotting.
			// Otherwise, success drives both graph steps, and drives the file write only while
			// logging.
			if (this.IsComTimeout || this.IsWirelessTimeout) {
				isUpdateData = false;
				isUpdateLiveGraph = true;
				isPlotLiveGraph = false;
				return true;
			}
			switch (this.Status) {
				case STATUS2_LOGGING: {
					isUpdateData = isOk;
					break;
				}
				default: {
					isUpdateData = false;
					break;
				}
			}
			isUpdateLiveGraph = isPlotLiveGraph = isOk;
			return false;
		}

		private bool MonitorUseNwsCom() {
			CComOneModbus comOneModbus = this.ViewMainFrame.ComOneModbus;
			int deviceAddress = this.ViewMainFrame.BasicOperation.DeviceAddress;
			bool flag = this.NwsCom.ReadPv(comOneModbus, deviceAddress);
			if (flag) {
				this.ComTimeoutTime = this.ViewMainFrame.BasicOperation.ComTimeoutSetting;
				this.ComTimeoutStopwatch.Restart();
				DateTime now = DateTime.Now;
				for (int i = 0; i < this.Cfg.PenCfg.PenCount; i++) {
					CPen pen = this.Cfg.PenCfg.Pen[i];
					if (!this.IsReferenceLinePen(pen.GraphNum, i)) {
						string str = "d";
						// Values use an integer format ("d") unless the channel has decimal
						// places. For example, 1 decimal place gives "f1".
						if (0 < this.NwsCom.MRA0022_DecimalPoint[pen.ChNum].Data) {
							str = string.Concat("f", this.NwsCom.MRA0022_DecimalPoint[pen.ChNum].Data);
						}
						this.Vc.Data[pen.ItemNum, pen.ChNum].Str = this.NwsCom.MRA0000_Pv[pen.ChNum].ToString(str);
					}
				}
				// Monitor records are stamped with the PC clock, unlike logged records.
				this.LogData.AppendRecordFromCom(now);
			}
			return flag;
		}

		private bool LoggingUseNwsCom(out bool isGetData) {
			CComOneModbus comOneModbus = this.ViewMainFrame.ComOneModbus;
			int deviceAddress = this.ViewMainFrame.BasicOperation.DeviceAddress;
			bool flag = this.NwsCom.ReadLoggingData(comOneModbus, deviceAddress, out isGetData);
			if (flag && isGetData) {
				this.ComTimeoutTime = this.ViewMainFrame.BasicOperation.ComTimeoutSetting;
				this.ComTimeoutStopwatch.Restart();
				// Only new data is recorded, at the device's current logging number.
				this.AppendFileRecord((int)this.NwsCom.MRA008A_LoggingCurrentNumber);
			}
			return flag;
		}

		private void AppendFileRecord(int loggingNumber) {
			CNwsCom.CLoggingData loggingData = this.NwsCom.MRA0090_LoggingData[loggingNumber];
			for (int i = 0; i < this.Cfg.PenCfg.PenCount; i++) {
				CPen pen = this.Cfg.PenCfg.Pen[i];
				string str = "f0";
				int itemNum = pen.ItemNum;
				// Band pens get the reference band limits for this logging number. Other pens get
				// the logged channel value, with decimal places when the channel has them and "f0"
				// otherwise.
				if (itemNum == CVCFile.CPROFILE_ITEM_NUM_AREA_LOW) {
					this.Vc.Data[pen.ItemNum, pen.ChNum].Str = this.GetLow(pen, loggingNumber);
				}
				else if (itemNum != CVCFile.CPROFILE_ITEM_NUM_AREA_HIGH) {
					if (!this.IsReferenceLinePen(pen.GraphNum, i) && 0 < this.NwsCom.MRA0022_DecimalPoint[pen.ChNum].Data) {
						str = string.Concat("f", this.NwsCom.MRA0022_DecimalPoint[pen.ChNum].Data);
					}
					this.Vc.Data[pen.ItemNum, pen.ChNum].Str = loggingData.Data[pen.ChNum].ToString(str);
				}
				else {
					this.Vc.Data[pen.ItemNum, pen.ChNum].Str = this.GetHigh(pen, loggingNumber);
				}
			}
			// The record uses the timestamp logged by the device, not the PC clock.
			this.LogData.AppendRecordFromCom(loggingData.Time);
		}

		private string GetLow(CPen pen, int loggingNumber) {
			double y2RangeLow;
			int targetStartNumber = this.ViewMainFrame.BasicOperation.TargetStartNumber;
			// The reference band applies only while the record's logging number is inside
			// [TargetStartNumber, TargetStartNumber + Count). Outside that range, the graph's
			// secondary Y range is used instead.
			if (targetStartNumber > loggingNumber || loggingNumber >= targetStartNumber + this.ViewMainFrame.ReferenceLine.DataRangeLine.Count) {
				y2RangeLow = this.Cfg.ViewCfg.Graph[pen.GraphNum].Y2RangeLow;
			}
			else {
				y2RangeLow = this.ViewMainFrame.ReferenceLine.DataRangeLine.LowHigh[0][loggingNumber - targetStartNumber];
			}
			return y2RangeLow.ToString();
		}

		private string GetHigh(CPen pen, int loggingNumber) {
			double y2RangeHigh;
			int targetStartNumber = this.ViewMainFrame.BasicOperation.TargetStartNumber;
			// Same range test as GetLow, using row 1. With TargetStartNumber 5 and Count 10,
			// numbers 5 to 14 read LowHigh[1][n − 5], and 15 falls back to Y2RangeHigh.
			if (targetStartNumber > loggingNumber || loggingNumber >= targetStartNumber + this.ViewMainFrame.ReferenceLine.DataRangeLine.Count) {
				y2RangeHigh = this.Cfg.ViewCfg.Graph[pen.GraphNum].Y2RangeHigh;
			}
			else {
				y2RangeHigh = this.ViewMainFrame.ReferenceLine.DataRangeLine.LowHigh[1][loggingNumber - targetStartNumber];
			}
			return y2RangeHigh.ToString();
		}

		private void ComStartCyclicUseNwsCom() {
			this.LogCom.Save();
			this.IsComActive = true;
			// A new timer is made on every start. Status must already be set, because it fixes the
			// interval: 180 ms for logging and 1000 ms otherwise.
			this.Timer2 = new System.Windows.Forms.Timer();
			this.Timer2.Tick += Timer2_Tick;
			switch (this.Status) {
				case STATUS1_MONITOR: {
					this.Timer2.Interval = TIMER2_INTERVAL_FOR_MONITOR;
					break;
				}
				case STATUS2_LOGGING: {
					this.Timer2.Interval = TIMER2_INTERVAL_FOR_LOGGING;
					break;
				}
				default: {
					this.Timer2.Interval = TIMER2_INTERVAL_FOR_MONITOR;
					break;
				}
			}
			this.Timer2.Start();
		}

		private void ComStopCyclicUseNwsCom() {
			if (this.IsComActive) {
				this.IsComActive = false;
				this.Timer2.Stop();
				// Blocks the calling thread for one timer interval after the timer stops.
				System.Threading.Thread.Sleep(this.Timer2.Interval);
			}
		}

		public bool StartMonitorUseNwsCom() {
			this.IsComTimeout = false;
			this.IsWirelessTimeout = false;
			this.ComTimeoutTime = this.ViewMainFrame.BasicOperation.ComTimeoutSetting;
			this.ComTimeoutStopwatch.Restart();
			this.WirelessTimeoutTime = this.ViewMainFrame.BasicOperation.WirelessTimeoutSetting;
			this.WirelessTimeoutStopwatch.Restart();
			return true;
		}

		public void StopMonitorUseNwsCom() {
			// Only sets the status to idle. Timer2 keeps running until ComStopCyclic.
			this.Status = 0;
		}

		private bool StartLoggingUseNwsCom() {
			this.IsComTimeout = false;
			this.IsWirelessTimeout = false;
			this.ComTimeoutTime = this.ViewMainFrame.BasicOperation.ComTimeoutSetting;
			this.ComTimeoutStopwatch.Restart();
			this.WirelessTimeoutTime = this.ViewMainFrame.BasicOperation.WirelessTimeoutSetting;
			this.WirelessTimeoutStopwatch.Restart();
			CComOneModbus comOneModbus = this.ViewMainFrame.ComOneModbus;
			int deviceAddress = this.ViewMainFrame.BasicOperation.DeviceAddress;
			// StartLogging is sent only if InitializeLogging succeeded.
			bool flag = this.NwsCom.InitializeLogging(comOneModbus, deviceAddress);
			if (flag) {
				flag = this.NwsCom.StartLogging(comOneModbus, deviceAddress);
			}
			return flag;
		}

		private bool StopLoggingUseNwsCom(int plotCounter) {
			bool flag;
			CComOneModbus comOneModbus = this.ViewMainFrame.ComOneModbus;
			int deviceAddress = this.ViewMainFrame.BasicOperation.DeviceAddress;
			// With nothing plotted, a plain stop is sent. Otherwise the device is asked to fill in
			// gaps, and any filled entries mean the file is written again from the device buffer.
			if (0 >= plotCounter) {
				flag = this.NwsCom.StopLogging(comOneModbus, deviceAddress);
			}
			else {
				int num = 0;
				flag = this.NwsCom.StopLoggingWithComplement(comOneModbus, deviceAddress, out num);
				if (0 < num) {
					this.ResaveLogFile();
				}
			}
			return flag;
		}

		private bool ResaveLogFile() {
			bool flag;
			this.LogFile.CloseFile();
			try {
				// In maintenance mode the old file is kept as "<name>_old.csv". A File.Move onto
				// an existing file throws and makes the method return false.
				if (this.ViewMainFrame.BasicOperation.IsMaintenanceMode) {
					string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(this.LogFile.LogFileName);
					string oldPath = string.Concat(this.Cfg.LogCfg.DataFolderPath, "\\", fileNameWithoutExtension, "_old.csv");
					File.Move(string.Concat(this.Cfg.LogCfg.DataFolderPath, "\\", this.LogFile.LogFileName), oldPath);
				}
				else {
					File.Delete(string.Concat(this.Cfg.LogCfg.DataFolderPath, "\\", this.LogFile.LogFileName));
				}
				flag = this.LogFile.CreateFile(false);
				if (flag) {
					// Replays device entries from index 1 through the same record path used while
					// logging. The finally block closes the file on both success and failure.
					for (int i = 1; i < this.NwsCom.MRA0090_LoggingData.Count; i++) {
						this.AppendFileRecord(i);
						this.LogFile.AppendFileRecord();
					}
				}
			}
			catch {
				flag = false;
			}
			finally {
				this.LogFile.CloseFile();
			}
			return flag;
		}

		public bool IsReferenceLinePen(int graphNumber, int penNumber) {
			// Reads pens through ViewMainFrame.Logger rather than this instance. The result is
			// true only for an area low or high pen on the given graph.
			CPen pen = this.ViewMainFrame.Logger.Cfg.PenCfg.Pen[penNumber];
			if (pen.GraphNum == graphNumber) {
				if (pen.ItemNum == CVCFile.CPROFILE_ITEM_NUM_AREA_LOW || pen.ItemNum == CVCFile.CPROFILE_ITEM_NUM_AREA_HIGH) {
					return true;
				}
			}
			return false;
		}

		public int GetPenNumberReferenceLineLow(int graphNumber) {
			// Returns the first matching pen index, or −1 when the graph has no low band pen.
			// GetPenNumberReferenceLineHigh does the same for the high band.
			for (int i = 0; i < this.ViewMainFrame.Logger.Cfg.PenCfg.PenCount; i++) {
				CPen pen = this.ViewMainFrame.Logger.Cfg.PenCfg.Pen[i];
				if (pen.GraphNum == graphNumber && pen.ItemNum == CVCFile.CPROFILE_ITEM_NUM_AREA_LOW) {
					return i;
				}
			}
			return -1;
		}

		public int GetPenNumberReferenceLineHigh(int graphNumber) {
			for (int i = 0; i < this.ViewMainFrame.Logger.Cfg.PenCfg.PenCount; i++) {
				CPen pen = this.ViewMainFrame.Logger.Cfg.PenCfg.Pen[i];
				if (pen.GraphNum == graphNumber && pen.ItemNum == CVCFile.CPROFILE_ITEM_NUM_AREA_HIGH) {
					return i;
				}
			}
			return -1;
		}
	}
}
