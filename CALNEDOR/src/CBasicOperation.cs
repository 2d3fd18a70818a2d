using System.Windows.Forms;

using N01Report;

namespace CALNEDOR
{
    /// <summary>
    /// operation setting basic class
    /// </summary>
    public class CBasicOperation
    {
        /// <summary>
        /// reference line setting file name
        /// </summary>
        public const string FILENAME_REFERENCE_LINE_SETTING = "sample_PreHeat1.csv";

        /// <summary>
        /// operation setting file name
        /// </summary>
        public const string FILENAME_OPERATION_SETTING = "OperationSetting.xml";

        #region ButtonNumber

        /// <summary>
        /// BUTTON0_START_MONITOR
        /// </summary>
        public const int BUTTON0_START_MONITOR = 0;

        /// <summary>
        /// BUTTON1_START_LOGGING
        /// </summary>
        public const int BUTTON1_START_LOGGING = 1;

        #endregion

        /// <summary>
        /// REFERENCE_POSITION_MODE1_RISING_CONDITION
        /// </summary>
        public const int REFERENCE_POSITION_MODE1_RISING_CONDITION = 0;

        /// <summary>
        /// REFERENCE_POSITION_MODE2_MOVE_POSITION
        /// </summary>
        public const int REFERENCE_POSITION_MODE2_MOVE_POSITION = 1;

        /// <summary>
        /// REFERENCE_POSITION_MODE3_AUTO
        /// </summary>
        public const int REFERENCE_POSITION_MODE3_AUTO = 2;

        /// <summary>
        /// ReferencePositionModeType (REFERENCE_POSITION_MODE*)
        /// </summary>
        public enum ReferencePositionModeType { RISING_CONDITION_MODE = REFERENCE_POSITION_MODE1_RISING_CONDITION, MOVE_POSITION_MODE = REFERENCE_POSITION_MODE2_MOVE_POSITION, AUTO_MODE = REFERENCE_POSITION_MODE3_AUTO }

        /// <summary>
        /// IsNwsLessSimulation (Simulationのときnws未設定でもよい)
        /// </summary>
        public bool IsNwsLessSimulation { get; set; }

        /// <summary>
        /// OperationPanelDefaultButton
        /// </summary>
        public int OperationPanelDefaultButton { get; set; }

        /// <summary>
        /// IsEnablePrintGraph
        /// </summary>
        public bool IsEnablePrintGraph { get; set; }

        /// <summary>
        /// IsPrintReport
        /// </summary>
        public bool IsEnablePrintReport { get; set; }

        /// <summary>
        /// IsReferenceLineJudgement
        /// </summary>
        public bool IsEnableReferenceLineJudgement { get; set; }

        /// <summary>
        /// 参照値カーブ設定ファイルファイル名を取得または設定
        /// </summary>
        public string ReferenceSettingFileName { get; set; }

        /// <summary>
        /// DeviceAddress
        /// </summary>
        public int DeviceAddress { get; set; }

        /// <summary>
        /// comタイムアウト
        /// </summary>
        public int ComTimeoutSetting { get; set; }

        /// <summary>
        /// 無線タイムアウト
        /// </summary>
        public int WirelessTimeoutSetting { get; set; }

        /// <summary>
        /// ReferencePositionMode
        /// </summary>
        public int ReferencePositionMode { get; set; }

        /// <summary>
        /// JudgeRatio
        /// </summary>
        public double JudgeRatio { get; set; }

        /// <summary>
        /// JudgeTime
        /// </summary>
        public int JudgeTime { get; set; }

        /// <summary>
        /// TargetStartNumber
        /// </summary>
        public int TargetStartNumber { get; set; }

        /// <summary>
        /// DataFolderPath
        /// </summary>
        public string DataFolderPath { get; set; }

        /// <summary>
        /// DataFileName
        /// </summary>
        public string DataFileName { get; set; }

        /// <summary>
        /// MaitenanceMode
        /// </summary>
        public bool IsMaintenanceMode { get; set; }

        /// <summary>
        /// ReportMode
        /// </summary>
        public CNwsReport.ENUM_REPORT_MODE ReportMode { get; set; }

        /// <summary>
        /// IsDirectionRight
        /// </summary>
        public bool IsDirectionRight { get; set; }

        /// <summary>
        /// ReportProjectFilePathAndName
        /// </summary>
        public string ReportProjectFilePathAndName { get; set; }

        /// <summary>
        /// IsEnableMonitor
        /// </summary>
        public bool IsEnableMonitor { get; set; }

        /// <summary>
        /// IsEnableLogging
        /// </summary>
        public bool IsEnableLogging { get; set; }

        /// <summary>
        /// IsEnableLoggingStartWhileMonitorRunning
        /// </summary>
        public bool IsEnableLoggingStartWhileMonitorRunning { get; set; }

        /// <summary>
        /// IsDeleteReportHtml
        /// </summary>
        public bool IsDeleteReportHtml { get; set; }

        /// <summary>
        /// LegendPosition
        /// </summary>
        public ENUM_LEGEND_POSITION LegendPosition { get; set; }

        /// <summary>
        /// legend_position
        /// </summary>
        public enum ENUM_LEGEND_POSITION : int
        {
            /// <summary>
            /// POSITION0_NONE
            /// </summary>
            POSITION0_NONE = 0,

            /// <summary>
            /// POSITION1_INSIDE_LEFT
            /// </summary>
            POSITION1_INSIDE_LEFT = 1,

            /// <summary>
            /// POSITION2_INSIDE_RIGHT
            /// </summary>
            POSITION2_INSIDE_RIGHT = 2,

            /// <summary>
            /// POSITION3_OUTSIDE_RIGHT
            /// </summary>
            POSITION3_OUTSIDE_RIGHT = 3,
        }

        /// <summary>
        /// constructor
        /// </summary>
        public CBasicOperation()
        {
            // Defaults used when no operation setting file overrides them; each property below
            // starts from a usable value so a fresh install can run without a settings file.
            this.IsNwsLessSimulation = false;
            // Logging is the default button, so the operation panel focuses on starting a log
            // rather than monitoring only.
            this.OperationPanelDefaultButton = BUTTON1_START_LOGGING;
            this.IsEnablePrintGraph = true;
            this.IsEnablePrintReport = true;
            this.IsEnableReferenceLineJudgement = true;
            // The reference line file name is relative here; it is resolved by the code that reads
            // it, not by this class.
            this.ReferenceSettingFileName = FILENAME_REFERENCE_LINE_SETTING;
            this.DeviceAddress = 1;
            // The com and wireless timeouts are plain integers with no unit stated in this class;
            // keep them in whatever unit their readers expect.
            this.ComTimeoutSetting = 3;
            this.WirelessTimeoutSetting = 10;
            // Holds one of the REFERENCE_POSITION_MODE constants (0 to 2); no range check is done
            // here, so other values pass through unchanged.
            this.ReferencePositionMode = REFERENCE_POSITION_MODE3_AUTO;
            // JudgeRatio and JudgeTime are only stored here; how they are applied is decided by
            // the judgement code that reads them.
            this.JudgeRatio = 10;
            this.JudgeTime = 1;
            this.TargetStartNumber = 0;
            // The data folder and report project path follow the executable's folder, so moving
            // the program moves its default output with it.
            this.DataFolderPath = Application.StartupPath;
            this.DataFileName = "Log";
            this.IsMaintenanceMode = false;
            this.ReportMode = CNwsReport.ENUM_REPORT_MODE.MODE1_REFLOW;
            this.IsDirectionRight = true;
            // Built by string concatenation with a backslash, so this default path is
            // Windows-style.
            this.ReportProjectFilePathAndName = System.Windows.Forms.Application.StartupPath + "\\Report\\Project\\ReportProject.xml";
            this.IsEnableMonitor = true;
            this.IsEnableLogging = true;
            this.IsEnableLoggingStartWhileMonitorRunning = true;
            this.IsDeleteReportHtml = true;
            // Legend starts inside left; POSITION0_NONE hides it.
            this.LegendPosition = ENUM_LEGEND_POSITION.POSITION1_INSIDE_LEFT;
        }
    }// public class CBasicOperation
}
