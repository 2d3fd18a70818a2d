/*
 * Holds logging settings (cycle, data folder, file name, title, file splitting and error mode) and
 * keeps them in an XML file in the configuration folder of m_Cfg.Logger. The constructor applies
 * defaults with Initial and then calls Load, which overwrites them from the file and clamps each
 * numeric value into its allowed range. If the file is missing, unreadable or older than
 * FILE_FORMAT_VERSION, Load reapplies the defaults and writes them back with Save. DeepCopy moves
 * the setting values from one instance to another.
 */
using System.IO;
using System.Xml;

namespace CALNEDOR
{
    public class CLogCfg
    {
        /// <summary>
        /// Appended directly to the configuration folder path by both Save and Load, with no
        /// separator inserted.
        /// </summary>
        public const string FILE_NAME = "P09LogCfg.p09";
        /// <summary>
        /// Load treats a file whose version element is below this number as outdated and replaces
        /// it with defaults; an equal or higher version is read.
        /// </summary>
        public const int FILE_FORMAT_VERSION = 2;
        /// <summary>
        /// Unit codes for CycleTime: with unit 0, Load clamps the time to 50..1000, and with unit 1
        /// to 1..3600.
        /// </summary>
        public const int CYCLE_TIME_UNIT_0_MSEC = 0;
        public const int CYCLE_TIME_UNIT_1_SEC = 1;
        /// <summary>
        /// FileSplitMode codes; an out-of-range mode read from the file falls back to mode 0.
        /// </summary>
        public const int FILE_DIV_MODE_0_SIZE = 0;
        public const int FILE_DIV_MODE_1_TIME = 1; 
        /// <summary>
        /// FileSplitTime codes; an out-of-range value read from the file falls back to code 0.
        /// </summary>
        public const int FILE_DIV_TIME_0_HOUR = 0;
        public const int FILE_DIV_TIME_1_DAY = 1;
        /// <summary>
        /// ErrorMode codes; an out-of-range value read from the file falls back to code 1.
        /// </summary>
        public const int COMERR_MODE_0_BLANK = 0;
        public const int COMERR_MODE_1_VALUE = 1;

        /// <summary>
        /// Owning configuration; only its Logger.CfgFolderPath is used here, both to place the
        /// settings file and to build the default data folder.
        /// </summary>
        private CCfg m_Cfg;
                
        private int m_VcNum;
        private int m_CycleTimeUnit;
        private int m_CycleTime;
        private string m_DataFolderPath;
        private string m_DataFileName;
        private string m_DataTitle;
        private int m_FileSplitMode;
        private int m_FileSplitLength;
        private int m_FileSplitTime;
        private int m_ErrorMode;

        public CLogCfg(CCfg cfg)
        {
            m_Cfg = cfg;
            Initial();
            Load();
        }

        public int VcNum
        {
            get
            {
                return m_VcNum;
            }
            set
            {
                m_VcNum = value;
            }
        }
        public int CycleTimeUnit
        {
            get
            {
                return m_CycleTimeUnit;
            }
            set
            {
                m_CycleTimeUnit = value;
            }
        }
        /// <summary>
        /// The setter accepts any value; only Load clamps it, and it chooses the range from
        /// CycleTimeUnit.
        /// </summary>
        public int CycleTime
        {
            get
            {
                return m_CycleTime;
            }
            set
            {
                m_CycleTime = value;
            }
        }
        public string DataFolderPath
        {
            get
            {
                return m_DataFolderPath;
            }
            set
            {
                m_DataFolderPath = value;
            }
        }
        public string DataFileName
        {
            get
            {
                return m_DataFileName;
            }
            set
            {
                m_DataFileName = value;
            }
        }
        public string DataTitle
        {
            get
            {
                return m_DataTitle;
            }
            set
            {
                m_DataTitle = value;
            }
        }
        public int FileSplitMode
        {
            get
            {
                return m_FileSplitMode;
            }
            set
            {
                m_FileSplitMode = value;
            }
        }
        public int FileSplitLength
        {
            get
            {
                return m_FileSplitLength;
            }
            set
            {
                m_FileSplitLength = value;
            }
        }
        public int FileSplitTime
        {
            get
            {
                return m_FileSplitTime;
            }
            set
            {
                m_FileSplitTime = value;
            }
        }
        public int ErrorMode
        {
            get
            {
                return m_ErrorMode;
            }
            set
            {
                m_ErrorMode = value;
            }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Initial()
        {
            // Defaults: unit 1 with time 1, split mode 0 with length 60000, split time 0 and error
            // mode 1. The data folder is the configuration folder path with Log appended directly
            // to it.
            m_VcNum = 0;
            m_CycleTimeUnit = 1;
            m_CycleTime = 1;
            m_DataFolderPath = m_Cfg.Logger.CfgFolderPath + @"Log";
            m_DataFileName = @"Log";
            m_DataTitle = @"Test Log";
            m_FileSplitMode = FILE_DIV_MODE_0_SIZE;
            m_FileSplitLength = 60000;
            m_FileSplitTime = FILE_DIV_TIME_0_HOUR;
            m_ErrorMode = COMERR_MODE_1_VALUE;
        }

        /// <summary>
        /// 保存
        /// </summary>
        public bool Save()
        {
            // The document is built outside the try, and only the disk write is guarded, so a
            // write failure makes Save return false instead of throwing.
            XmlDocument xDoc = new XmlDocument();
            XmlDeclaration xDec = xDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            xDoc.AppendChild(xDec);

            XmlElement xRoot = xDoc.CreateElement("P09LoggerLogCfg");
            xDoc.AppendChild(xRoot);

            // The version goes first, so Load meets it before any setting and can stop there.
            XmlElement xElement1 = xDoc.CreateElement("LogCfgFormatVer");
            xElement1.InnerText = FILE_FORMAT_VERSION.ToString();
            xRoot.AppendChild(xElement1);

            xElement1 = xDoc.CreateElement("VcNum");
            xElement1.InnerText = VcNum.ToString();
            xRoot.AppendChild(xElement1);

            xElement1 = xDoc.CreateElement("Cycle");
            xElement1.SetAttribute("Unit", CycleTimeUnit.ToString());
            xElement1.SetAttribute("Time", CycleTime.ToString());
            xRoot.AppendChild(xElement1);

            xElement1 = xDoc.CreateElement("DataFolderPath");
            xElement1.InnerText = DataFolderPath;
            xRoot.AppendChild(xElement1);

            xElement1 = xDoc.CreateElement("DataFileName");
            xElement1.InnerText = DataFileName;
            xRoot.AppendChild(xElement1);

            xElement1 = xDoc.CreateElement("DataTitle");
            xElement1.InnerText = DataTitle;
            xRoot.AppendChild(xElement1);

            xElement1 = xDoc.CreateElement("FileSplit");
            xElement1.SetAttribute("Mode", FileSplitMode.ToString());
            xElement1.SetAttribute("Length", FileSplitLength.ToString());
            xElement1.SetAttribute("Time", FileSplitTime.ToString());
            xRoot.AppendChild(xElement1);

            xElement1 = xDoc.CreateElement("ErrorMode");
            xElement1.InnerText = ErrorMode.ToString();
            xRoot.AppendChild(xElement1);

            try
            {
                xDoc.Save(m_Cfg.Logger.CfgFolderPath + FILE_NAME);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 読込み
        /// </summary>
        public bool Load()
        {
            bool resultStatus = true;
            XmlDocument xDoc = new XmlDocument();
            try
            {
                // A missing or malformed file throws here; the outer catch handles it, and the
                // defaults are then saved.
                xDoc.Load(m_Cfg.Logger.CfgFolderPath + FILE_NAME);
                try
                {
                    // Children of the root are read in document order, and unknown names are
                    // ignored. If the root element is missing, Item(0) is null, and the resulting
                    // exception is caught below.
                    for (XmlNode n = xDoc.SelectNodes("P09LoggerLogCfg").Item(0).FirstChild; n != null; n = n.NextSibling)
                    {
                        int wkInt;
                        if (n.Name == "LogCfgFormatVer")
                        {
                            // A version that fails to parse becomes 0 and so counts as outdated.
                            // Breaking leaves the later elements unread, and the defaults are
                            // reapplied below.
                            int.TryParse(n.InnerText, out wkInt);
                            if (wkInt < FILE_FORMAT_VERSION)
                            {
                                resultStatus = false;
                                break;
                            }
                        }
                        else if (n.Name == "VcNum")
                        {
                            // VcNum is stored without a range check; a parse failure stores 0.
                            int.TryParse(n.InnerText, out wkInt);
                            VcNum = wkInt;
                        }
                        else if (n.Name == "Cycle")
                        {
                            int.TryParse(((XmlElement)n).GetAttribute("Unit"), out wkInt);
                            // The uint cast turns negatives into huge values, so a single
                            // comparison rejects anything outside 0..1. For example, -1 becomes
                            // 4294967295 and is replaced by 1.
                            if ((uint)wkInt > 1)
                            {
                                wkInt = 1;
                            }
                            CycleTimeUnit = wkInt;

                            if (CycleTimeUnit == 0)
                            {
                                int.TryParse(((XmlElement)n).GetAttribute("Time"), out wkInt);
                                // Unit 0 clamps the time to 50..1000, so a missing or unparsable
                                // Time, which parses as 0, becomes 50.
                                if (wkInt < 50)
                                {
                                    wkInt = 50;
                                }
                                else if (1000 < wkInt)
                                {
                                    wkInt = 1000;
                                }
                            }
                            else  // CycleTimeUnit==1
                            {
                                // Unit 1 clamps the time to 1..3600, so a missing Time becomes 1.
                                int.TryParse(((XmlElement)n).GetAttribute("Time"), out wkInt);
                                if (wkInt < 1)
                                {
                                    wkInt = 1;
                                }
                                else if (3600 < wkInt)
                                {
                                    wkInt = 3600;
                                }
                            }
                            CycleTime = wkInt;
                        }
                        else if (n.Name == "DataFolderPath")
                        {
                            DataFolderPath = n.InnerText;
                        }
                        else if (n.Name == "DataFileName")
                        {
                            // Only the file-name part is kept, so a stored value such as sub\Log
                            // becomes Log.
                            DataFileName = Path.GetFileName(n.InnerText);
                        }
                        else if (n.Name == "DataTitle")
                        {
                            DataTitle = n.InnerText;
                        }
                        else if (n.Name == "FileDivision" || n.Name == "FileSplit")
                        {
                            // Both element names are accepted here; Save writes FileSplit.
                            int.TryParse(((XmlElement)n).GetAttribute("Mode"), out wkInt);
                            if ((uint)wkInt > FILE_DIV_MODE_1_TIME)
                            {
                                wkInt = FILE_DIV_MODE_0_SIZE;
                            }
                            FileSplitMode = wkInt;

                            int.TryParse(((XmlElement)n).GetAttribute("Length"), out wkInt);
                            // Length is clamped to 10..100000; for example, 250000 is stored as
                            // 100000.
                            if (wkInt < 10)
                            {
                                wkInt = 10;
                            }
                            else if (100000 < wkInt)
                            {
                                wkInt = 100000;
                            }
                            FileSplitLength = wkInt;

                            int.TryParse(((XmlElement)n).GetAttribute("Time"), out wkInt);
                            // The same unsigned check applies: anything outside 0..1 becomes code
                            // 0.
                            if ((uint)wkInt > FILE_DIV_TIME_1_DAY)
                            {
                                wkInt = FILE_DIV_TIME_0_HOUR;
                            }
                            FileSplitTime = wkInt;
                        }
                        else if (n.Name == "ErrorMode")
                        {
                            int.TryParse(n.InnerText, out wkInt);
                            // Negative or larger values fall back to code 1, which is also the
                            // default.
                            if ((uint)wkInt > COMERR_MODE_1_VALUE)
                            {
                                wkInt = COMERR_MODE_1_VALUE;
                            }
                            ErrorMode = wkInt;
                        }
                    }
                }
                catch
                {
                    resultStatus = false;
                }
            }
            catch
            {
                resultStatus = false;
            }

            // Any failure, including an outdated version, discards partly read values by
            // reapplying the defaults and rewrites the file. The return value then reports only
            // whether that save succeeded.
            if (resultStatus == false)
            {
                Initial();
                resultStatus = Save();
            }

            return resultStatus;
        }

        /// <summary>
        /// Copies all ten setting values but not the owning CCfg, so dst keeps its own folder for
        /// Save and Load. The strings are assigned by reference.
        /// </summary>
        public static void DeepCopy(CLogCfg dst, CLogCfg src)
        {
            dst.VcNum = src.VcNum;
            dst.CycleTimeUnit = src.CycleTimeUnit;
            dst.CycleTime = src.CycleTime;
            dst.DataFolderPath = src.DataFolderPath;
            dst.DataFileName = src.DataFileName;
            dst.DataTitle = src.DataTitle;
            dst.FileSplitMode = src.FileSplitMode;
            dst.FileSplitLength = src.FileSplitLength;
            dst.FileSplitTime = src.FileSplitTime;
            dst.ErrorMode = src.ErrorMode;
        }
    }
}
