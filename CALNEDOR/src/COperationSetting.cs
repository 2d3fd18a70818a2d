/*
 * Keeps the application's operation settings (locale code, main window geometry and a
 * CBasicOperation block) and persists them as OperationSetting.xml inside the folder held in
 * FilePath. Saving rebuilds the shared XmlDoc through WriteXmlDoc and its helpers and then writes
 * it to disk. Loading parses the file into XmlDoc, and ReadXmlDoc copies the values back into the
 * properties. In both directions the format version decides whether the settings body is handled:
 * a file newer than FILE_FORMAT_VERSION is refused, and the body is written or read only when the
 * version is at least FILE_FORMAT_VERSION. On read, window sizes, positions, the device address
 * and the timeouts are clamped, and unknown enum numbers are mapped to fixed defaults.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;   // MessageBox

using N02NwsSetting;
using N01Report;
using P06Modbus1;


namespace CALNEDOR
{
    public class COperationSetting
    {
        /// <summary>
        /// Highest format version this code reads, and the version a new instance writes.
        /// ReadXmlDoc rejects files whose version is above it, and both WriteXmlDoc and ReadXmlDoc
        /// compare against it to decide whether the locale, window and BasicOperation elements are
        /// handled.
        /// </summary>
        public const int FILE_FORMAT_VERSION = 3;

        /// <summary>
        /// Save(string) and Load overwrite this with their argument even when they then fail.
        /// OperationSetting.xml is appended after a backslash, so the value must not already name
        /// the file.
        /// </summary>
        public string FilePath { get; set; }       // 設定ファイル読み書きフォルダパス

        /// <summary>
        /// Loaded from the file. A value below FILE_FORMAT_VERSION makes WriteXmlDoc emit only this
        /// number and no settings body.
        /// </summary>
        public int FileFormatVersion { get; set; }       // ファイルフォーマットのバージョン

        /// <summary>
        /// Stored as a plain integer and starts as CXmlOperationSettingProp.LOCALE_CODE_JA_JP. On
        /// load, a non-numeric LocaleCode element gives 0, and a missing element leaves the value
        /// unchanged.
        /// </summary>
        public int LocaleCode { get; set; }       //言語選択


        /// <summary>
        /// Main window state kept between runs. WriteXmlWindow stores every field as an attribute
        /// of one Window element, and ReadXmlWindow restores them with lower limits applied.
        /// </summary>
        public class CWindowProperty
        {
            public string Status { get; set; }
            public int LocationX { get; set; }
            public int LocationY { get; set; }
            public int SizeX { get; set; }
            public int SizeY { get; set; }

            /// <summary>
            /// Defaults used when there is no file or no Window element: a normal state, origin at
            /// 0,0 and a 1280 x 800 size, which already meets the 1024 x 768 minimum enforced on
            /// load.
            /// </summary>
            public CWindowProperty()
            {
                Status = "Normal";
                LocationX = 0;
                LocationY = 0;
                SizeX = 1280;
                SizeY = 800;
            }

            /// <summary>
            /// Copies into an existing destination. string.Copy throws ArgumentNullException if
            /// source.Status is null; values read from XML are never null, because GetAttribute
            /// returns an empty string for a missing attribute.
            /// </summary>
            public static void DeepCopy(CWindowProperty destination, CWindowProperty source)
            {
                destination.Status = string.Copy(source.Status);
                destination.LocationX = source.LocationX;
                destination.LocationY = source.LocationY;
                destination.SizeX = source.SizeX;
                destination.SizeY = source.SizeY;
            }
        }
        public CWindowProperty WindowProperty { get; set; }

        /// <summary>
        /// Created once in the constructor and then filled field by field on load, so fields whose
        /// element is absent from the file keep the values CBasicOperation was constructed with.
        /// </summary>
        public CBasicOperation BasicOperation { get; set; }


        // XML document
        XmlDocument XmlDoc { get; set; }

        /// <summary>
        /// FilePath starts empty, so the parameterless Save refuses to write until Save(string) or
        /// Load has supplied a folder.
        /// </summary>
        public COperationSetting()
        {
            FilePath = "";
            BasicOperation = new CBasicOperation();
            FileFormatVersion = FILE_FORMAT_VERSION;
            WindowProperty = new CWindowProperty();

            LocaleCode = CXmlOperationSettingProp.LOCALE_CODE_JA_JP;
        }


        /// <summary>
        /// Sets the visibility of pens whose ItemNum equals the area low or area high constant to
        /// IsEnableReferenceLineJudgement; every other pen keeps its own IsDisplayEnable. An empty
        /// array changes nothing, and a null array or null element throws.
        /// </summary>
        public void UpdateIsDisplayEnable(CPen[] penArray)
        {
            foreach (CPen pen in penArray)
            {
                if ((pen.ItemNum == CVCFile.CPROFILE_ITEM_NUM_AREA_LOW) ||
                    (pen.ItemNum == CVCFile.CPROFILE_ITEM_NUM_AREA_HIGH))
                {
                    pen.IsDisplayEnable = BasicOperation.IsEnableReferenceLineJudgement;
                }
            }
        }



        // XMLファイルに書き込む
        public bool Save()
        {
            // An empty folder means there is no target yet: this returns false without the error
            // message box that Save(string) shows.
            if (FilePath == "") return false;

            return Save(FilePath);
        }

        // XMLファイルに書き込む：引数はファイルのパス
        public bool Save(string filePath)
        {
            // Set before writing, so later parameterless saves target this folder even if this
            // save fails.
            FilePath = filePath;
            bool ans;
            // The folder and file name are joined with a literal backslash, not Path.Combine.
            string filePathName = FilePath + "\\" + "OperationSetting.xml";
            try
            {
                // The whole document is built before the file is touched, so an exception while
                // building means XmlDoc.Save never runs; exceptions from either step land in the
                // catch below.
                ans = WriteXmlDoc();
                if (ans) { XmlDoc.Save(filePathName); }
            }
            catch (Exception)
            {
                ans = false;
            }
            // One message covers both a false result and an exception. It is the CText1
            // write-error text suffixed with the file name.
            if (!ans)
            {
                MessageBox.Show(CText1.TextMessage.FileWriteError + " : OperationSetting.xml");
            }
            return ans;
        }

        /// <summary>
        /// Replaces XmlDoc with a new document holding the XML declaration, the
        /// CALNEDOR_OperationSetting root and a FileFormatVersion element, then appends the
        /// settings body when the version allows it. It always returns true, and any error surfaces
        /// as an exception to the caller. The write helpers below all append to XmlDoc, so this
        /// method must run before any of them.
        /// </summary>
        public bool WriteXmlDoc()
        {
            bool ans = true;
            XmlDoc = null;
            XmlDoc = new XmlDocument();
            XmlDeclaration xmldecl = XmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            XmlDoc.AppendChild(xmldecl);
            XmlElement rootNode = XmlDoc.CreateElement("CALNEDOR_OperationSetting");
            XmlDoc.AppendChild(rootNode);

            // ファイルフォーマットのバージョン
            XmlElement node = XmlDoc.CreateElement("FileFormatVersion");
            node.InnerText = FileFormatVersion.ToString();
            rootNode.AppendChild(node);

            // A FileFormatVersion taken from an older file, for example 2, fails this test, so
            // only the version element is written.
            if (FILE_FORMAT_VERSION <= FileFormatVersion)
            {
                WriteXmlDocVer3(rootNode);
            }

            return ans;
        }

        /// <summary>
        /// Writes LocaleCode, then Window, then BasicOperation. The reader matches elements by
        /// name, so loading does not depend on this order.
        /// </summary>
        private void WriteXmlDocVer3(XmlElement rootNode)
        {

            /* 言語選択*/
            XmlElement node = XmlDoc.CreateElement("LocaleCode");
            node.InnerText = LocaleCode.ToString();
            rootNode.AppendChild(node);


            WriteXmlWindow(rootNode);
            WriteXmlBasicOperation(rootNode);
        }

        /// <summary>
        /// Integers are written with int.ToString and read back with int.TryParse, both in the
        /// current culture.
        /// </summary>
        private void WriteXmlWindow(XmlElement rootNode)
        {
            XmlElement node = XmlDoc.CreateElement("Window");
            node.SetAttribute("Status", WindowProperty.Status);
            node.SetAttribute("LocationX", WindowProperty.LocationX.ToString());
            node.SetAttribute("LocationY", WindowProperty.LocationY.ToString());
            node.SetAttribute("SizeX", WindowProperty.SizeX.ToString());
            node.SetAttribute("SizeY", WindowProperty.SizeY.ToString());
            rootNode.AppendChild(node);

        }

        /// <summary>
        /// Each BasicOperation field becomes a child element of one BasicOperation node. Booleans
        /// are written as True or False, which Convert.ToBoolean accepts on load. The two enums are
        /// written as integers so that ReadXmlReportMode and ReadXmlLegendPosition can check them
        /// against the known members.
        /// </summary>
        private void WriteXmlBasicOperation(XmlElement rootNode)
        {
            XmlElement node = XmlDoc.CreateElement("BasicOperation");

            XmlElement node2 = XmlDoc.CreateElement("IsNwsLessSimulation");
            node2.InnerText = BasicOperation.IsNwsLessSimulation.ToString();
            node.AppendChild(node2);

            node2 = XmlDoc.CreateElement("OperationPanelDefaultButton");
            node2.InnerText = BasicOperation.OperationPanelDefaultButton.ToString();
            node.AppendChild(node2);

            node2 = XmlDoc.CreateElement("IsEnablePrintGraph");
            node2.InnerText = BasicOperation.IsEnablePrintGraph.ToString();
            node.AppendChild(node2);

            node2 = XmlDoc.CreateElement("IsEnablePrintReport");
            node2.InnerText = BasicOperation.IsEnablePrintReport.ToString();
            node.AppendChild(node2);

            node2 = XmlDoc.CreateElement("IsEnableReferenceLineJudgement");
            node2.InnerText = BasicOperation.IsEnableReferenceLineJudgement.ToString();
            node.AppendChild(node2);

            node2 = XmlDoc.CreateElement("ReferenceSettingFileName");
            node2.InnerText = BasicOperation.ReferenceSettingFileName;
            node.AppendChild(node2);

            node2 = XmlDoc.CreateElement("DeviceAddress");
            node2.InnerText = BasicOperation.DeviceAddress.ToString();
            node.AppendChild(node2);

            node2 = XmlDoc.CreateElement("ComTimeoutSetting");
            node2.InnerText = BasicOperation.ComTimeoutSetting.ToString();
            node.AppendChild(node2);

            node2 = XmlDoc.CreateElement("WirelessTimeoutSetting");
            node2.InnerText = BasicOperation.WirelessTimeoutSetting.ToString();
            node.AppendChild(node2);

            node2 = XmlDoc.CreateElement("ReferencePositionMode");
            node2.InnerText = BasicOperation.ReferencePositionMode.ToString();
            node.AppendChild(node2);

            node2 = XmlDoc.CreateElement("JudgeRatio");
            // JudgeRatio is a double formatted with the current culture's decimal separator;
            // double.TryParse on load uses the same culture.
            node2.InnerText = BasicOperation.JudgeRatio.ToString();
            node.AppendChild(node2);

            node2 = XmlDoc.CreateElement("JudgeTime");
            node2.InnerText = BasicOperation.JudgeTime.ToString();
            node.AppendChild(node2);

            node2 = XmlDoc.CreateElement("TargetStartNumber");
            node2.InnerText = BasicOperation.TargetStartNumber.ToString();
            node.AppendChild(node2);

            node2 = XmlDoc.CreateElement("DataFolderPath");
            node2.InnerText = BasicOperation.DataFolderPath;
            node.AppendChild(node2);

            node2 = XmlDoc.CreateElement("DataFileName");
            node2.InnerText = BasicOperation.DataFileName;
            node.AppendChild(node2);

            node2 = XmlDoc.CreateElement("IsMaintenanceMode");
            node2.InnerText = BasicOperation.IsMaintenanceMode.ToString();
            node.AppendChild(node2);

            node2 = XmlDoc.CreateElement("ReportMode");
            node2.InnerText = ((int)BasicOperation.ReportMode).ToString();
            node.AppendChild(node2);

            node2 = XmlDoc.CreateElement("IsDirectionRight");
            node2.InnerText = BasicOperation.IsDirectionRight.ToString();
            node.AppendChild(node2);

            node2 = XmlDoc.CreateElement("ReportProjectFilePathAndName");
            node2.InnerText = BasicOperation.ReportProjectFilePathAndName;
            node.AppendChild(node2);

            node2 = XmlDoc.CreateElement("IsEnableMonitor");
            node2.InnerText = BasicOperation.IsEnableMonitor.ToString();
            node.AppendChild(node2);

            node2 = XmlDoc.CreateElement("IsEnableLogging");
            node2.InnerText = BasicOperation.IsEnableLogging.ToString();
            node.AppendChild(node2);

            node2 = XmlDoc.CreateElement("IsEnableLoggingStartWhileMonitorRunning");
            node2.InnerText = BasicOperation.IsEnableLoggingStartWhileMonitorRunning.ToString();
            node.AppendChild(node2);

            node2 = XmlDoc.CreateElement("IsDeleteReportHtml");
            node2.InnerText = BasicOperation.IsDeleteReportHtml.ToString();
            node.AppendChild(node2);

            node2 = XmlDoc.CreateElement("LegendPosition");
            node2.InnerText = ((int)BasicOperation.LegendPosition).ToString();
            node.AppendChild(node2);

            rootNode.AppendChild(node);
        }

        // XMLファイルを読み出す　：引数はファイルのパス
        public bool Load(string filePath)
        {
            // Set first, so a later parameterless Save writes back to this same folder.
            FilePath = filePath;
            bool ans;
            string filePathName = filePath + "\\" + "OperationSetting.xml";
            // A missing file is not treated as an error: the current in-memory values (defaults on
            // a fresh instance) are saved to create the file. That save's result, including any
            // error message box, becomes the result of Load.
            if (!File.Exists(filePathName)) { return (Save(filePath)); }
            XmlDoc = null;
            // A new document for every load, so no nodes from an earlier load or save carry over.
            XmlDoc = new XmlDocument();
            try
            {
                // XmlDoc.Load throws on malformed XML, and ReadXmlDoc can throw through
                // Convert.ToBoolean; both cases become false. Properties assigned before the
                // exception keep their new values.
                XmlDoc.Load(filePathName);
                ans = ReadXmlDoc();
            }
            catch (Exception)
            {
                ans = false;
            }
            if (!ans)
            {
                // Only the document is dropped on failure; the in-memory properties are not rolled
                // back.
                XmlDoc = null;
            }
            return ans;
        }

        /// <summary>
        /// Finds the CALNEDOR_OperationSetting root and, for each FileFormatVersion child, checks
        /// the version and then reads the whole body. A root with no FileFormatVersion element
        /// reads nothing and still returns true.
        /// </summary>
        private bool ReadXmlDoc()
        {

            bool ans = true;
            int tempInt;
            // SelectNodes on the document matches only a top-level element with this name, so a
            // file with any other root element returns false.
            XmlNodeList nodeList = XmlDoc.SelectNodes("CALNEDOR_OperationSetting");
            if (nodeList.Count < 1)
            {
                return false;
            }
            XmlNode rootNode = nodeList.Item(0);

            foreach (XmlNode node1 in rootNode.ChildNodes)
            {
                if (node1.Name == "FileFormatVersion")
                {
                    // A non-numeric version parses to 0. For example, 4 is refused, 3 reads the
                    // body, and 2 or 0 pass the check but read nothing else.
                    int.TryParse(node1.InnerText, out tempInt);
                    if (FILE_FORMAT_VERSION < tempInt) { return false; }   // 未登場のフォーマットのファイルなら失敗を返す
                    FileFormatVersion = tempInt;
                    if (FILE_FORMAT_VERSION <= FileFormatVersion)
                    {
                        // The body reader scans every child of the root again, so settings placed
                        // before or after FileFormatVersion are both found.
                        ReadXmlDocVer3(rootNode);
                    }
                }
            }

            return ans;
        }


        /// <summary>
        /// Dispatches the three top-level setting elements by name. Unknown names are ignored, and
        /// a repeated element is applied again, so the last one wins.
        /// </summary>
        private void ReadXmlDocVer3(XmlNode rootNode)
        {

            int tempInt;
            foreach (XmlNode node1 in rootNode.ChildNodes)
            {
                switch (node1.Name)
                {

                    case "LocaleCode":
                        int.TryParse(node1.InnerText, out tempInt);
                        LocaleCode = tempInt;
                        break;
                    case "Window":
                        ReadXmlWindow(node1);
                        break;
                    case "BasicOperation":
                        ReadXmlBasicOperation(node1);
                        break;
                }
            }
        }



        /// <summary>
        /// Sizes are read before locations because each location limit depends on the
        /// already-clamped size. Width is raised to at least 1024 and height to at least 768, with
        /// no upper limit. Each location is raised to no less than minus the size; for example,
        /// with width 1280 a LocationX of -2000 becomes -1280. A missing or non-numeric attribute
        /// parses to 0, giving the minimum size and location 0.
        /// </summary>
        private void ReadXmlWindow(XmlNode node1)
        {
            // The cast holds because only element nodes named Window reach this method. A missing
            // Status attribute gives an empty string.
            WindowProperty.Status = ((XmlElement)node1).GetAttribute("Status");
            int.TryParse(((XmlElement)node1).GetAttribute("SizeX"), out int tempInt);
            if (tempInt < 1024) { tempInt = 1024; }
            WindowProperty.SizeX = tempInt;
            int.TryParse(((XmlElement)node1).GetAttribute("SizeY"), out tempInt);
            if (tempInt < 768) { tempInt = 768; }
            WindowProperty.SizeY = tempInt;
            int.TryParse(((XmlElement)node1).GetAttribute("LocationX"), out tempInt);
            if (tempInt < -1 * WindowProperty.SizeX) { tempInt = -1 * WindowProperty.SizeX; }
            WindowProperty.LocationX = tempInt;
            int.TryParse(((XmlElement)node1).GetAttribute("LocationY"), out tempInt);
            if (tempInt < -1 * WindowProperty.SizeY) { tempInt = -1 * WindowProperty.SizeY; }
            WindowProperty.LocationY = tempInt;
        }

        /// <summary>
        /// Each known child element overwrites one BasicOperation field, and fields without an
        /// element keep their current value. Numeric fields use TryParse and fall back to 0.
        /// Booleans go through Convert.ToBoolean, which throws FormatException on any text other
        /// than True or False (in any case); the exception makes the whole load fail.
        /// </summary>
        private void ReadXmlBasicOperation(XmlNode node1)
        {
            int tempInt;
            double tempDbl;
            foreach (XmlNode node2 in node1.ChildNodes)
            {
                switch (node2.Name)
                {
                    case "IsNwsLessSimulation":
                        BasicOperation.IsNwsLessSimulation = Convert.ToBoolean(node2.InnerText);
                        break;
                    case "OperationPanelDefaultButton":
                        int.TryParse(node2.InnerText, out tempInt);
                        BasicOperation.OperationPanelDefaultButton = tempInt;
                        break;
                    case "IsEnablePrintGraph":
                        BasicOperation.IsEnablePrintGraph = Convert.ToBoolean(node2.InnerText);
                        break;
                    case "IsEnablePrintReport":
                        BasicOperation.IsEnablePrintReport = Convert.ToBoolean(node2.InnerText);
                        break;
                    case "IsEnableReferenceLineJudgement":
                        BasicOperation.IsEnableReferenceLineJudgement = Convert.ToBoolean(node2.InnerText);
                        break;
                    case "ReferenceSettingFileName":
                        BasicOperation.ReferenceSettingFileName = node2.InnerText;
                        break;
                    case "DeviceAddress":
                        ReadXmlDeviceAddress(node2);
                        break;
                    case "ComTimeoutSetting":
                        ReadXmlComTimeoutSetting(node2);
                        break;
                    case "WirelessTimeoutSetting":
                        ReadXmlWirelessTimeoutSetting(node2);
                        break;
                    case "ReferencePositionMode":
                        int.TryParse(node2.InnerText, out tempInt);
                        BasicOperation.ReferencePositionMode = tempInt;
                        break;
                    case "JudgeRatio":
                        double.TryParse(node2.InnerText, out tempDbl);
                        BasicOperation.JudgeRatio = tempDbl;
                        break;
                    case "JudgeTime":
                        int.TryParse(node2.InnerText, out tempInt);
                        BasicOperation.JudgeTime = tempInt;
                        break;
                    case "TargetStartNumber":
                        int.TryParse(node2.InnerText, out tempInt);
                        BasicOperation.TargetStartNumber = tempInt;
                        break;
                    case "DataFolderPath":
                        BasicOperation.DataFolderPath = node2.InnerText;
                        break;
                    case "DataFileName":
                        BasicOperation.DataFileName = node2.InnerText;
                        break;
                    case "IsMaintenanceMode":
                        BasicOperation.IsMaintenanceMode = Convert.ToBoolean(node2.InnerText);
                        break;
                    case "ReportMode":
                        ReadXmlReportMode(node2);
                        break;
                    case "IsDirectionRight":
                        BasicOperation.IsDirectionRight = Convert.ToBoolean(node2.InnerText);
                        break;
                    case "ReportProjectFilePathAndName":
                        BasicOperation.ReportProjectFilePathAndName = node2.InnerText;
                        break;
                    case "IsEnableMonitor":
                        BasicOperation.IsEnableMonitor = Convert.ToBoolean(node2.InnerText);
                        break;
                    case "IsEnableLogging":
                        BasicOperation.IsEnableLogging = Convert.ToBoolean(node2.InnerText);
                        break;
                    case "IsEnableLoggingStartWhileMonitorRunning":
                        BasicOperation.IsEnableLoggingStartWhileMonitorRunning = Convert.ToBoolean(node2.InnerText);
                        break;
                    case "IsDeleteReportHtml":
                        BasicOperation.IsDeleteReportHtml = Convert.ToBoolean(node2.InnerText);
                        break;
                    case "LegendPosition":
                        ReadXmlLegendPosition(node2);
                        break;
                }
            }
        }

        private void ReadXmlDeviceAddress(XmlNode node2)
        {
            // Clamped to 1..16. A missing or non-numeric value parses to 0 and becomes 1; 20
            // becomes 16.
            int.TryParse(node2.InnerText, out int tempInt);
            if (tempInt < 1) { tempInt = 1; }
            else if (16 < tempInt) { tempInt = 16; }
            BasicOperation.DeviceAddress = tempInt;
        }

        private void ReadXmlComTimeoutSetting(XmlNode node2)
        {
            // Clamped to 1..10, so non-numeric text, which parses to 0, reads as 1.
            int.TryParse(node2.InnerText, out int tempInt);
            if (tempInt < 1) { tempInt = 1; }
            else if (10 < tempInt) { tempInt = 10; }
            BasicOperation.ComTimeoutSetting = tempInt;

        }

        private void ReadXmlWirelessTimeoutSetting(XmlNode node2)
        {
            // Clamped to 2..60. For example, 0 or non-numeric text becomes 2, and 90 becomes 60.
            int.TryParse(node2.InnerText, out int tempInt);
            if (tempInt < 2) { tempInt = 2; }
            else if (60 < tempInt) { tempInt = 60; }
            BasicOperation.WirelessTimeoutSetting = tempInt;

        }

        /// <summary>
        /// Compares the parsed number with the integer values of the report modes, the same form
        /// WriteXmlBasicOperation writes.
        /// </summary>
        private void ReadXmlReportMode(XmlNode node2)
        {
            int.TryParse(node2.InnerText, out int tempInt);
            // Unknown numbers fall back to MODE1_REFLOW, so a bad value never reaches the enum.
            switch (tempInt)
            {
                case (int)CNwsReport.ENUM_REPORT_MODE.MODE0_GENERAL:
                    BasicOperation.ReportMode = CNwsReport.ENUM_REPORT_MODE.MODE0_GENERAL;
                    break;
                case (int)CNwsReport.ENUM_REPORT_MODE.MODE1_REFLOW:
                    BasicOperation.ReportMode = CNwsReport.ENUM_REPORT_MODE.MODE1_REFLOW;
                    break;
                default:
                    BasicOperation.ReportMode = CNwsReport.ENUM_REPORT_MODE.MODE1_REFLOW;
                    break;
            }
        }

        /// <summary>
        /// Accepts only the four listed legend positions by integer value; any other number becomes
        /// POSITION0_NONE.
        /// </summary>
        private void ReadXmlLegendPosition(XmlNode node2)
        {
            int.TryParse(node2.InnerText, out int tempInt);
            switch (tempInt)
            {
                case (int)CBasicOperation.ENUM_LEGEND_POSITION.POSITION0_NONE:
                    BasicOperation.LegendPosition = CBasicOperation.ENUM_LEGEND_POSITION.POSITION0_NONE;
                    break;
                case (int)CBasicOperation.ENUM_LEGEND_POSITION.POSITION1_INSIDE_LEFT:
                    BasicOperation.LegendPosition = CBasicOperation.ENUM_LEGEND_POSITION.POSITION1_INSIDE_LEFT;
                    break;
                case (int)CBasicOperation.ENUM_LEGEND_POSITION.POSITION2_INSIDE_RIGHT:
                    BasicOperation.LegendPosition = CBasicOperation.ENUM_LEGEND_POSITION.POSITION2_INSIDE_RIGHT;
                    break;
                case (int)CBasicOperation.ENUM_LEGEND_POSITION.POSITION3_OUTSIDE_RIGHT:
                    BasicOperation.LegendPosition = CBasicOperation.ENUM_LEGEND_POSITION.POSITION3_OUTSIDE_RIGHT;
                    break;
                default:
                    BasicOperation.LegendPosition = CBasicOperation.ENUM_LEGEND_POSITION.POSITION0_NONE;
                    break;

            }
        }
    }
}
