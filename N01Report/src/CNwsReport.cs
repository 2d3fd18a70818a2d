/*
 * Holds the shared state of the report module and routes work to the general or reflow half
 * according to ReportMode. It owns the report builders, the XML setting holders for both modes,
 * the loaded log data and the sampling time; builders and holders receive this object and reach
 * each other through its properties. A project XML file keeps both modes' settings. Loading reads
 * that file or falls back to the default file under the startup folder, saving writes both
 * sections, and after either the sampling time is reread from the active mode's section. Nested
 * CItem and CItemGroup describe single report entries and groups of them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static N01Report.CItemTool;

namespace N01Report
{
    public class CNwsReport
    {
        //変更禁止
        public class CReportFilePath
        {
            /// <summary>
            /// The folder constants begin with a backslash because they are appended directly to
            /// Application.StartupPath.
            /// </summary>
            public const string FOLDER = @"\Report";
            public const string FORM_FOLDER = @"\Report\Form";
            public const string FORM_NAME = @"ReportFormat1.xlsx";
            public const string PROJECT_FOLDER = @"\Report\Project";
            public const string PROJECT_NAME = @"ReportProject.xml";
        }

        //変更禁止
        public class CZoneCount
        {
            public const int MIN = 1;
            public const int MAX = 20;
            /// <summary>
            /// CGeneralReport uses ENABLE as an inclusive upper zone index, so it writes nine zone
            /// items.
            /// </summary>
            public const int ENABLE = 8;
        }

        //変更禁止
        public class CRecipeCount
        {
            public const int MIN = 1;
            public const int MAX = 10;
        }

        //変更禁止
        public class CReportPageCount
        {
            public const int MIN = 0;
            public const int MAX = 5;
            public const int TABLE_MIN = 0;
            public const int TABLE_MAX = 10;
        }

        /// <summary>
        /// Channel count: per-channel loops and DataList indexes in the report builders run from 0
        /// to this value minus one.
        /// </summary>
        public const int NWS_CH_MAX = 6;
        public const int ONLY_ONE = 1;

        public enum ENUM_REPORT_MODE
        {
            MODE0_GENERAL,
            MODE1_REFLOW,
        }

        public enum JUDGEMENT
        {
            NONE,
            OK,
            NG,
        }

        //変更禁止
        public class CNwsSamplingTime
        {
            /// <summary>
            /// UpdateNwsSamplingTime accepts values in this range, with both ends included.
            /// </summary>
            public const double MIN = 1;
            public const double MAX = 60;
        }

        private CReportImage m_reportImage;
        private CText2 m_text2;

        private CGeneralReport m_uiGeneralReport;
        private CGeneralXml m_uiGeneralFileXml;

        private CReflowReport m_uiReflowReport;
        private CReflowXml m_uiReflowFileXml;

        private int m_localeCode;
        private ENUM_REPORT_MODE m_eReportMode;
        private bool m_isDirectionRight;
        /// <summary>
        /// Time step used as the divisor in slope calculations. It starts at 1.0 and is reread from
        /// the active mode's XML whenever a project is loaded or saved or the mode changes.
        /// </summary>
        private double m_nwsSamplingTime;

        private CReportTool m_uiReportTool;
        private CLogData m_logData;

        private string m_reportFolderPath; //レポートフォルダパス
        private string m_reportFilePathAndName; //レポートファイルフルパス
        private string m_reportProjectFilePathAndName; //プロジェクトファイルフルパス

        /// <summary>
        /// Cleared by OpenDialogItem and OpenDialogData before their form opens, and returned after
        /// the form closes.
        /// </summary>
        private bool m_isChangedInChildwindow;

        public CReportImage ReportImage { get => m_reportImage; set => m_reportImage = value; }
        public CText2 Text2 { get => m_text2; set => m_text2 = value; }
        public CGeneralReport GeneralReport { get => m_uiGeneralReport; set => m_uiGeneralReport = value; }
        public CGeneralXml GeneralFileXml { get => m_uiGeneralFileXml; set => m_uiGeneralFileXml = value; }
        public CReflowReport ReflowReport { get => m_uiReflowReport; set => m_uiReflowReport = value; }
        public CReflowXml ReflowFileXml { get => m_uiReflowFileXml; set => m_uiReflowFileXml = value; }
        public int LocaleCode { get => m_localeCode; set => m_localeCode = value; }
        public ENUM_REPORT_MODE ReportMode { get => m_eReportMode; set => m_eReportMode = value; }
        public bool IsDirectionRight { get => m_isDirectionRight; set => m_isDirectionRight = value; }
        public double NwsSamplingTime { get => m_nwsSamplingTime; set => m_nwsSamplingTime = value; }
        public CReportTool ReportTool { get => m_uiReportTool; set => m_uiReportTool = value; }
        public CLogData LogData { get => m_logData; set => m_logData = value; }
        public string ReportFolderPath { get => m_reportFolderPath; set => m_reportFolderPath = value; }
        public string ReportFilePathAndName { get => m_reportFilePathAndName; set => m_reportFilePathAndName = value; }
        public string ReportProjectFilePathAndName { get => m_reportProjectFilePathAndName; set => m_reportProjectFilePathAndName = value; }
        public bool IsChangedInChildwindow { get => m_isChangedInChildwindow; set => m_isChangedInChildwindow = value; }

        public CNwsReport(int localeCode, ENUM_REPORT_MODE reportMode, bool isDirectionRight)
        {
            this.LocaleCode = localeCode;

            this.ReportMode = reportMode;
            this.IsDirectionRight = isDirectionRight;

            this.ReportImage = new CReportImage();

            // These paths sit under the executable's folder. ReportFilePathAndName is only the
            // folder prefix with a trailing backslash until a file name is appended.
            this.ReportFolderPath = Application.StartupPath + CReportFilePath.FOLDER;
            this.ReportFilePathAndName = this.ReportFolderPath + @"\";
            // Empty until a project file is loaded or saved.
            this.ReportProjectFilePathAndName = "";

            this.IsChangedInChildwindow = false;

            this.Text2 = new CText2();
            this.Text2.Load(Application.StartupPath);

            // CGeneralReport only keeps this reference and reaches GeneralFileXml and LogData when
            // UpdateData runs.
            this.GeneralReport = new CGeneralReport(this);
            this.ReflowReport = new CReflowReport(this);

            this.GeneralFileXml = new CGeneralXml(this);
            this.ReflowFileXml = new CReflowXml(this);

            // Default value until GetNwsSamplingTime copies the value from the settings.
            this.NwsSamplingTime = 1.0;

            this.LogData = new CLogData(this);
        }

        public ENUM_REPORT_MODE UpdateReportMode(ENUM_REPORT_MODE reportMode)
        {
            // The sampling time is reread only when the mode actually changes; the return value is
            // the mode now in effect.
            if (this.ReportMode != reportMode)
            {
                this.ReportMode = reportMode;

                this.GetNwsSamplingTime(this.ReportMode);
            }
            return this.ReportMode;
        }

        /// <summary>
        /// Replaces the log data with a fresh load before the report is built. The measured time is
        /// taken from the last record, or is the present time when there is none. The return value
        /// reflects only the log load, not the report update.
        /// </summary>
        public bool UpdateReport(string logFilePath, List<List<double>> resultDataListList)
        {
            // A new CLogData replaces the old one, so records from a previous file are dropped
            // before loading.
            this.LogData = new CLogData(this);
            bool isResult = this.LogData.LoadData(logFilePath);

            DateTime measuredDateTime;
            if (0 < this.LogData.RecordList.Count)
            {
                measuredDateTime = this.LogData.RecordList[this.LogData.RecordList.Count - 1].Time;
            }
            else
            {
                measuredDateTime = DateTime.Now;
            }

            // Only the general builder takes the caller's zone results; reflow mode ignores
            // resultDataListList. In both cases the measured time reaches the mode's XML before
            // its builder runs.
            switch (this.ReportMode)
            {
                case ENUM_REPORT_MODE.MODE0_GENERAL:
                    this.GeneralFileXml.UpdateMeasuredDateTime(measuredDateTime);
                    this.GeneralReport.UpdateData(resultDataListList);
                    break;
                case ENUM_REPORT_MODE.MODE1_REFLOW:
                    this.ReflowFileXml.UpdateMeasuredDateTime(measuredDateTime);
                    this.ReflowReport.UpdateData();
                    break;
            }

            return isResult;
        }

        public bool SaveReportProjectFile()
        {
            // Writes to the path last loaded or saved; before either has happened this is the
            // empty string set in the constructor.
            return (this.SaveReportProjectFile(this.ReportProjectFilePathAndName));
        }

        public bool SaveReportProjectFile(string filePathAndName)
        {
            // A fresh document is needed each time, because WriteXmlDoc adds the declaration and
            // the single root element.
            System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();

            this.WriteXmlDoc(xmlDocument);

            try
            {
                xmlDocument.Save(filePathAndName);
            }
            catch
            {
                // Any exception from Save is reported together with the target path; the stored
                // path and sampling time then stay unchanged.
                System.Windows.Forms.MessageBox.Show(CText2.TextMessage.FileWriteError + ":" + filePathAndName);

                return false;
            }

            // Only a successful save makes this the current project path and rereads the sampling
            // time.
            this.ReportProjectFilePathAndName = filePathAndName;

            this.GetNwsSamplingTime(this.ReportMode);

            return true;
        }

        /// <summary>
        /// Must receive an empty document, because an XmlDocument accepts only one root element and
        /// appending a second one throws.
        /// </summary>
        public void WriteXmlDoc(System.Xml.XmlDocument xmlDocument)
        {
            System.Xml.XmlDeclaration xmlDeclaration;
            xmlDeclaration = xmlDocument.CreateXmlDeclaration("1.0", "UTF-8", null);
            xmlDocument.AppendChild(xmlDeclaration);

            System.Xml.XmlElement xmlElement;
            xmlElement = xmlDocument.CreateElement("ReportFile");
            xmlDocument.AppendChild(xmlElement);

            // General settings are written before reflow settings under the ReportFile root, and
            // ReadXmlDoc reads them in the same order.
            this.GeneralFileXml.WriteXmlDoc(xmlDocument, xmlElement);
            this.ReflowFileXml.WriteXmlDoc(xmlDocument, xmlElement);
        }

        public bool LoadReportProjectFile(string filePathAndName)
        {
            // Falls back to the default project under the startup folder when the given file does
            // not exist. If that file is missing too, a new default file is written from the
            // current in-memory settings.
            bool isResult = System.IO.File.Exists(filePathAndName);
            //ファイルを読み込めなかった場合
            if (isResult == false)
            {
                //初期ファイルを読み込む
                filePathAndName = Application.StartupPath + CReportFilePath.PROJECT_FOLDER + @"\" + CReportFilePath.PROJECT_NAME;
                isResult = System.IO.File.Exists(filePathAndName);
            }

            if (isResult == true)
            {
                System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
                // With XmlResolver set to null, Load does not resolve external resources such as
                // DTDs referenced by the file.
                xmlDocument.XmlResolver = null;

                try
                {
                    xmlDocument.Load(filePathAndName);

                    // Parse errors from Load and exceptions from ReadXmlDoc are caught below and
                    // reported in the same way as a false result.
                    isResult = ReadXmlDoc(xmlDocument);
                }
                catch
                {
                    isResult = false;
                }

                if (isResult == false)
                {
                    MessageBox.Show(CText2.TextMessage.FileReadError + ":" + filePathAndName);
                }
            }
            else
            {
                //新規でファイルを登録して読み込む
                isResult = SaveReportProjectFile(filePathAndName);
            }

            // The path is stored even after a failed read, so a later parameterless
            // SaveReportProjectFile writes to it.
            this.ReportProjectFilePathAndName = filePathAndName;

            // The sampling time is reread whatever the outcome, from whatever the XML holders now
            // contain.
            this.GetNwsSamplingTime(this.ReportMode);

            return isResult;
        }


        private bool ReadXmlDoc(System.Xml.XmlDocument xmlDocument)
        {
            System.Xml.XmlNodeList xmlNodeListElement;
            // SelectNodes with "ReportFile" on the document matches the root element. Item(0) is
            // that root, or null when the root has another name.
            xmlNodeListElement = xmlDocument.SelectNodes("ReportFile");

            // Stops at the first section that fails, so a failure in the general section leaves
            // the reflow settings unread.
            if (this.GeneralFileXml.ReadXmlDoc(xmlNodeListElement.Item(0)) == false)
            {
                return false;
            }

            if (this.ReflowFileXml.ReadXmlDoc(xmlNodeListElement.Item(0)) == false)
            {
                return false;
            }

            return true;
        }

        public void ResetAndSaveReportProject()
        {
            // Both sections return to their defaults, and the default project file under the
            // startup folder is overwritten with them. That path also becomes the current project
            // path before saving.
            this.GeneralFileXml.Reset();
            this.ReflowFileXml.Reset();

            this.ReportProjectFilePathAndName = Application.StartupPath + CReportFilePath.PROJECT_FOLDER + @"\" + CReportFilePath.PROJECT_NAME;
            this.SaveReportProjectFile();
        }

        public void OpenDialogReport()
        {
            switch(this.ReportMode)
            {
                case ENUM_REPORT_MODE.MODE0_GENERAL:
                    // The form shown depends on both the active mode and that mode's
                    // IsStandardReport setting; each form is shown modally.
                    if (this.GeneralFileXml.BaseSetting.IsStandardReport)
                    {
                        FormGeneralReportStandard generalReportStandard = new FormGeneralReportStandard(this);
                        generalReportStandard.ShowDialog();
                    }
                    else
                    {
                        FormGeneralReportCustom generalReportCustom = new FormGeneralReportCustom(this);
                        generalReportCustom.ShowDialog();
                    }
                    break;
                case ENUM_REPORT_MODE.MODE1_REFLOW:
                    if (this.ReflowFileXml.BaseSetting.IsStandardReport)
                    {
                        FormReflowReportStandard reflowReportStandard = new FormReflowReportStandard(this);
                        reflowReportStandard.ShowDialog();
                    }
                    else
                    {
                        FormReflowReportCustom reflowReportCustom = new FormReflowReportCustom(this);
                        reflowReportCustom.ShowDialog();
                    }
                    break;
            }
        }

        public void OpenDialogPrint(string tempBitmapFilePathAndName)
        {
            switch (this.ReportMode)
            {
                case ENUM_REPORT_MODE.MODE0_GENERAL:
                    // The temporary bitmap path is handed to the print form unchanged.
                    FormGeneralPrint generalPrint = new FormGeneralPrint(this, tempBitmapFilePathAndName);
                    generalPrint.ShowDialog();
                    break;
                case ENUM_REPORT_MODE.MODE1_REFLOW:
                    FormReflowPrint reflowPrint = new FormReflowPrint(this, tempBitmapFilePathAndName);
                    reflowPrint.ShowDialog();
                    break;
            }
        }

        public bool OpenDialogItem()
        {
            // Cleared first so a value left over from an earlier dialog is not returned; the
            // result is whatever the flag holds when the modal form closes.
            this.IsChangedInChildwindow = false;

            switch (this.ReportMode)
            {
                case ENUM_REPORT_MODE.MODE0_GENERAL:
                    FormGeneralItem generalItem = new FormGeneralItem(this);
                    generalItem.ShowDialog();
                    break;
                case ENUM_REPORT_MODE.MODE1_REFLOW:
                    FormReflowItem reflowItem = new FormReflowItem(this);
                    reflowItem.ShowDialog();
                    break;
            }

            return this.IsChangedInChildwindow;
        }

        public bool OpenDialogData()
        {
            // Same clearing as in OpenDialogItem, applied to the data forms.
            this.IsChangedInChildwindow = false;

            switch (this.ReportMode)
            {
                case ENUM_REPORT_MODE.MODE0_GENERAL:
                    FormGeneralData generalData = new FormGeneralData(this);
                    generalData.ShowDialog();
                    break;
                case ENUM_REPORT_MODE.MODE1_REFLOW:
                    FormReflowData reflowData = new FormReflowData(this);
                    reflowData.ShowDialog();
                    break;
            }

            return this.IsChangedInChildwindow;
        }

        /// <summary>
        /// Stores the value read from the given mode's XML section into NwsSamplingTime rather than
        /// returning it; any mode other than general reads the reflow section.
        /// </summary>
        public void GetNwsSamplingTime(ENUM_REPORT_MODE reportMode)
        {
            switch(reportMode)
            {
                case ENUM_REPORT_MODE.MODE0_GENERAL:
                    this.NwsSamplingTime = this.GeneralFileXml.GetNwsSamplingTime();
                    break;
                case ENUM_REPORT_MODE.MODE1_REFLOW:
                default:
                    this.NwsSamplingTime = this.ReflowFileXml.GetNwsSamplingTime();
                    break;
            }
        }

        public bool UpdateNwsSamplingTime(double nwsSamplingTime)
        {
            // Out-of-range values are rejected with no change: 0.5 or 61 return false, while 1 and
            // 60 pass.
            if ((nwsSamplingTime < CNwsSamplingTime.MIN) || (CNwsSamplingTime.MAX < nwsSamplingTime))
            {
                return false;
            }

            bool isResult = true;

            // An unchanged value returns true without any prompt.
            if (this.NwsSamplingTime != nwsSamplingTime)
            {
                // The new value is kept in memory before the question is asked. Answering No
                // therefore still changes the sampling time used for slopes, but leaves both XML
                // sections as they were.
                this.NwsSamplingTime = nwsSamplingTime;

                if (MessageBox.Show(CText2.TextMessage.UpdateNwsSamplingTime, "", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    // Both sections are updated even when the first one fails, and either failure
                    // gives false.
                    if (this.GeneralFileXml.UpdateNwsSamplingTime(this.NwsSamplingTime) == false)
                    {
                        isResult = false;
                    }

                    if (this.ReflowFileXml.UpdateNwsSamplingTime(this.NwsSamplingTime) == false)
                    {
                        isResult = false;
                    }
                }
            }

            return isResult;
        }

        public string GetChennelText(int indexChannel)
        {
            switch (this.ReportMode)
            {
                case ENUM_REPORT_MODE.MODE0_GENERAL:
                    // indexChannel goes straight to the list indexer, so a value outside the list
                    // throws ArgumentOutOfRangeException.
                    return this.GeneralFileXml.BaseSetting.ChannelTextList[indexChannel];
                case ENUM_REPORT_MODE.MODE1_REFLOW:
                default:
                    return this.ReflowFileXml.BaseSetting.ChannelTextList[indexChannel];
            }
        }

        public CIndicateMark GetIndicateMark()
        {
            // As in the other mode switches, reflow is the fallback for any mode other than
            // general.
            switch (this.ReportMode)
            {
                case ENUM_REPORT_MODE.MODE0_GENERAL:
                    return this.GeneralFileXml.BaseSetting.IndicateMark;
                case ENUM_REPORT_MODE.MODE1_REFLOW:
                default:
                    return this.ReflowFileXml.BaseSetting.IndicateMark;
            }
        }

        //共通クラス
        public class CItem
        {
            public string Id { get; private set; }               //ID
            public bool IsEnable { get; set; }                   //表示/非表示
            public int Page { get; set; }                        //ページ
            public int Table { get; set; }                       //テーブル
            public CExcelBase.CSheetPosition PositionText { get; set; }  //表示位置(タイトル)
            public CExcelBase.CSheetPosition PositionData { get; set; }  //表示位置(データ)
            public int Step { get; set; }                        //表示間隔
            public bool IsVertical { get; set; }                 //縦方向/横方向
            public int EnableCount { get; set; }                 //表示数
            public int MaxCount { get; set; }                    //最大数
            public string Name { get; private set; }             //名称
            public string Text { get; set; }                     //テキスト
            public bool IsSetting { get; private set; }          //設定状態
            /// <summary>
            /// Set only in the constructors, according to which overload built the item.
            /// </summary>
            public bool IsString { get; private set; }           //文字/数値
            /// <summary>
            /// Holds strings or boxed doubles depending on the constructor. CGeneralReport
            /// overwrites entries with strings by channel index, so it needs at least NWS_CH_MAX
            /// entries.
            /// </summary>
            public List<object> DataList { get; set; }           //データ
            /// <summary>
            /// Parallel to DataList: each constructor fills both lists with maxCount entries, and
            /// every judgement starts at NONE.
            /// </summary>
            public List<JUDGEMENT> JudgementList { get; set; }   //判定

            //コンストラクタ:文字列
            public CItem(string id, int page, int table, int enableCount, int maxCount, string name, bool isSetting, string stringData)
            {
                this.Id = id;
                this.IsEnable = true;
                this.Page = page;
                this.Table = table;
                this.PositionText = new CExcelBase.CSheetPosition(0, 0);
                this.PositionData = new CExcelBase.CSheetPosition(0, 0);
                this.Step = 1;
                this.IsVertical = false;
                this.EnableCount = enableCount;
                this.MaxCount = maxCount;
                this.Name = name;
                // Text starts as the fixed Name and can later be changed on its own.
                this.Text = name;
                this.IsSetting = isSetting;
                this.IsString = true;
                this.DataList = new List<object>();
                this.JudgementList = new List<JUDGEMENT>();

                // Adds maxCount copies of the initial value; a zero or negative count leaves both
                // lists empty.
                for (int i = 0; i < maxCount; i++)
                {
                    this.DataList.Add(stringData);
                    this.JudgementList.Add(JUDGEMENT.NONE);
                }
            }

            //コンストラクタ:数値
            public CItem(string id, int page, int table, int enableCount, int maxCount, string name, bool isSetting, double doubleData)
            {
                this.Id = id;
                this.IsEnable = true;
                this.Page = page;
                this.Table = table;
                this.PositionText = new CExcelBase.CSheetPosition(0, 0);
                this.PositionData = new CExcelBase.CSheetPosition(0, 0);
                this.Step = 1;
                this.IsVertical = false;
                this.EnableCount = enableCount;
                this.MaxCount = maxCount;
                this.Name = name;
                this.Text = name;
                this.IsSetting = isSetting;
                this.IsString = false;
                this.DataList = new List<object>();
                this.JudgementList = new List<JUDGEMENT>();

                for (int i = 0; i < maxCount; i++)
                {
                    this.DataList.Add(doubleData);
                    this.JudgementList.Add(JUDGEMENT.NONE);
                }
            }

            //コンストラクタ:文字列
            public CItem(string id, int page, int table, int columnText, int rowText, int columnData, int rowData, int step, int enableCount, int maxCount, string name, bool isSetting, string stringData)
            {
                this.Id = id;
                this.IsEnable = true;
                this.Page = page;
                this.Table = table;
                // CSheetPosition receives the row first and the column second, the reverse of this
                // constructor's parameter order.
                this.PositionText = new CExcelBase.CSheetPosition(rowText, columnText);
                this.PositionData = new CExcelBase.CSheetPosition(rowData, columnData);
                this.Step = step;
                this.IsVertical = false;
                this.EnableCount = enableCount;
                this.MaxCount = maxCount;
                this.Name = name;
                this.Text = name;
                this.IsSetting = isSetting;
                this.IsString = true;
                this.DataList = new List<object>();
                this.JudgementList = new List<JUDGEMENT>();

                for (int i = 0; i < maxCount; i++)
                {
                    this.DataList.Add(stringData);
                    this.JudgementList.Add(JUDGEMENT.NONE);
                }
            }

            //コンストラクタ:数値
            public CItem(string id, int page, int table, int columnText, int rowText, int columnData, int rowData, int step, int enableCount, int maxCount, string name, bool isSetting, double doubleData)
            {
                this.Id = id;
                this.IsEnable = true;
                this.Page = page;
                this.Table = table;
                // Same row-first order as in the string overload.
                this.PositionText = new CExcelBase.CSheetPosition(rowText, columnText);
                this.PositionData = new CExcelBase.CSheetPosition(rowData, columnData);
                this.Step = step;
                this.IsVertical = false;
                this.EnableCount = enableCount;
                this.MaxCount = maxCount;
                this.Name = name;
                this.Text = name;
                this.IsSetting = isSetting;
                this.IsString = false;
                this.DataList = new List<object>();
                this.JudgementList = new List<JUDGEMENT>();

                for (int i = 0; i < maxCount; i++)
                {
                    this.DataList.Add(doubleData);
                    this.JudgementList.Add(JUDGEMENT.NONE);
                }
            }
        }

        //共通クラス
        public class CItemGroup
        {
            public string Title { get; set; }                //タイトル
            public List<string> DataNumberTextList { get; set; }           //データ項目リスト
            public bool IsEnableStandard { get; set; }           //判定有無
            public int PageStandard { get; set; }                //判定管理ページ
            public int TableStandard { get; set; }               //判定管理テーブル
            public CItem[] ItemArray { get; set; }

            //コンストラクタ:項目
            public CItemGroup(string title, List<string> dataNumberTextList, bool isEnableStandard, int pageStandard, int tableStandard, int itemArrayCount)
            {
                this.Title = title;
                // The list is stored as given, so later changes to the caller's list show through
                // here.
                this.DataNumberTextList = dataNumberTextList;
                this.IsEnableStandard = isEnableStandard;
                this.PageStandard = pageStandard;
                this.TableStandard = tableStandard;

                // Slots start as null and must be filled before use; CGeneralReport indexes six
                // items of MeasureResultGE and nine of StatisticResultGD.
                this.ItemArray = new CItem[itemArrayCount];
            }
        }
    }
}
