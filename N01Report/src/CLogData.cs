/*
 * Loads a comma-separated log file into memory: a fixed six-line header, then one data record per
 * line. LoadData picks the stream encoding from the owning report's locale code. It passes each of
 * the six header lines, in a set order, to one CHeader update method, then turns every later line
 * into a CRecord appended to RecordList. Header and RecordList are rebuilt only once the file has
 * opened, so a failed open leaves the previous load's results in place.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace N01Report
{
    /// <summary>
    /// Holds the parsed header and records of one log file; the CNwsReport given to the constructor
    /// is consulted at load time for its locale code.
    /// </summary>
    public class CLogData
    {
        /// <summary>
        /// Parsed form of the six header lines; every array holds 8 slots, one per item or channel
        /// column.
        /// </summary>
        public class CHeader
        {
            public const int FILE_FORMAT_VERSION = 2;
            public const string DATETIME_FORM_MSEC = "yyyy/MM/dd,HH:mm:ss,ff";
            public const string DATETIME_FORM_SEC = "yyyy/MM/dd,HH:mm:ss,00";

            public int FileFormatVersion { get; set; } = 0;
            public string Title { get; set; } = "";
            public string[] ItemNumberArray { get; set; } = null;
            public int[] ChannelNumberArray { get; set; } = null;
            public string[] ItemTextArray { get; set; } = null;
            public string[] ChannelTextArray { get; set; } = null;

            /// <summary>
            /// Labels of the six header lines, in the order LoadData reads them.
            /// </summary>
            public string[] TITLE = new string[]
            {
                "ALRIVIA Logging Tool File Format Version.", "Title:", "Item No.:", "Ch No.:", "Item Name:", "Ch Name:"
            };
            /// <summary>
            /// Arrays are pre-sized to 8 so callers can index them before any file is loaded; the
            /// version starts at FILE_FORMAT_VERSION until a file overrides it.
            /// </summary>
            public CHeader()
            {
                FileFormatVersion = FILE_FORMAT_VERSION;
                Title = "";
                ItemNumberArray = new string[8];
                ChannelNumberArray = new int[8];
                ItemTextArray = new string[8];
                ChannelTextArray = new string[8];
            }
            /// <summary>
            /// Reads the second field; a non-integer gives 0 through TryParse, while a one-field
            /// line throws on line[1], which LoadData catches and reports as failure.
            /// </summary>
            public void UpdateFileFormatVersion(string[] line)
            {
                int.TryParse(line[1], out int fileFormatVersion);
                FileFormatVersion = fileFormatVersion;
            }
            /// <summary>
            /// Only the second field is kept, so a title containing commas is cut at its first
            /// comma.
            /// </summary>
            public void UpdateTitle(string[] line)
            {
                Title = line[1];
            }
            /// <summary>
            /// Values start at the fourth field (index 3), skipping the first three cells; a line
            /// of 5 fields fills slots 0 and 1 and leaves 2 to 7 null, and fields past index 10 are
            /// ignored.
            /// </summary>
            public void UpdateItemNumber(string[] line)
            {
                ItemNumberArray = new string[8];
                for (int i = 0; i < 8; i++)
                {
                    if ((3 + i) >= line.Length)
                    {
                        break;
                    }
                    ItemNumberArray[i] = line[3 + i];
                }
            }
            /// <summary>
            /// Same layout as UpdateItemNumber; a missing or non-numeric field both leave 0 in its
            /// slot, so the two cases cannot be told apart.
            /// </summary>
            public void UpdateChannelNumber(string[] line)
            {
                ChannelNumberArray = new int[8];
                for (int i = 0, channelNumber; i < 8;i++)
                {
                    if ((3 + i) >= line.Length)
                    {
                        break;
                    }
                    int.TryParse(line[3 + i], out channelNumber);
                    ChannelNumberArray[i] = channelNumber;
                }
            }
            /// <summary>
            /// Same index-3 layout and 8-slot rebuild as UpdateItemNumber.
            /// </summary>
            public void UpdateItemText(string[] line)
            {
                ItemTextArray = new string[8];
                for (int i = 0; i < 8; i++)
                {
                    if ((3 + i) >= line.Length)
                    {
                        break;
                    }
                    ItemTextArray[i] = line[3 + i];
                }
            }
            public void UpdateChannelText(string[] line)
            {
                ChannelTextArray = new string[8];
                for (int i = 0; i < 8; i++)
                {
                    if ((3 + i) >= line.Length)
                    {
                        break;
                    }
                    ChannelTextArray[i] = line[3 + i];
                }
            }
        }

        /// <summary>
        /// One data line: fields 0 and 1 are date and time, 2 the millisecond value, 3 to 8 the six
        /// channel values, 9 Low and 10 High.
        /// </summary>
        public class CRecord
        {
            public const int TIME_COUNT = 3;
            public const int CHANNEL_COUNT = 6;
            public const int REFERENCE_COUNT = 2;
            public const int ITEM_COUNT = 8;
            public const int RECORD_COUNT = 11;

            public DateTime Time { get; set; }
            public int Millisecond { get; set; }
            public double[] DataArray { get; set; } = null;
            public double Low { get; set; }
            public double High { get; set; }

            /// <summary>
            /// A line needs more than TIME_COUNT fields (at least 4) to be parsed; shorter lines,
            /// including a blank line that splits into one empty field, become a placeholder record
            /// stamped with the current time.
            /// </summary>
            public CRecord(string[] line)
            {
                if (TIME_COUNT < line.Length)
                {
                    // Date and time fields are joined with a space; if parsing fails, TryParse
                    // yields DateTime.MinValue rather than throwing.
                    DateTime.TryParse(line[0] + " " + line[1], out DateTime time);
                    Time = time;
                    int.TryParse(line[2], out int millisecond);
                    Millisecond = millisecond;
                    DataArray = new double[CHANNEL_COUNT];
                    // Stops at the last field present: a 6-field line parses channels 0 to 2 and
                    // leaves 3 to 5 at 0.
                    for (int i = 0; i < CHANNEL_COUNT; i++)
                    {
                        if ((TIME_COUNT + i) >= line.Length)
                        {
                            break;
                        }
                        double.TryParse(line[TIME_COUNT + i], out double data);
                        DataArray[i] = data;
                    }
                    // Low and High are read only when present; otherwise they stay 0, unlike the
                    // placeholder branch, which sets High to 1000.
                    if ((TIME_COUNT + CHANNEL_COUNT + 0) < line.Length)
                    {
                        double.TryParse(line[TIME_COUNT + CHANNEL_COUNT + 0], out double low);
                        Low = low;
                    }
                    if ((TIME_COUNT + CHANNEL_COUNT + 1) < line.Length)
                    {
                        double.TryParse(line[TIME_COUNT + CHANNEL_COUNT + 1], out double high);
                        High = high;
                    }
                }
                else
                {
                    Time = DateTime.Now;
                    Millisecond = 0;
                    DataArray = new double[CHANNEL_COUNT];
                    Low = 0.0;
                    High = 1000.0;
                }
            }
        }

        CNwsReport NwsReport { get; set; }
        public CLogData.CHeader Header { get; set; } = null;
        public List<CRecord> RecordList { get; set; } = null;

        public CLogData(CNwsReport nwsReport)
        {
            NwsReport = nwsReport;
            Header = new CLogData.CHeader();
            RecordList = new List<CRecord>();
        }

        public bool LoadData(string logFilePath)
        {
            bool rc = true;
            string str;
            StreamReader sr = null;

            // CSVファイルを開く
            try
            {
                // Encoding is chosen by locale code: 1033 reads as ASCII, 1041 as Shift_JIS, and
                // 1028 and every other code as UTF-8.
                switch(NwsReport.LocaleCode)
                {
                    case 1033:
                        sr = new StreamReader(logFilePath, Encoding.GetEncoding("us-ascii"));
                        break;
                    case 1041:
                        sr = new StreamReader(logFilePath, Encoding.GetEncoding("shift_jis"));
                        break;
                    case 1028:
                    default:
                        sr = new StreamReader(logFilePath, Encoding.GetEncoding("utf-8"));
                        break;
                }
            }
            catch
            {
                // An open failure (missing file, unavailable encoding) leaves sr null, so both
                // read phases are skipped and false is returned.
                if (sr != null)
                {
                    sr.Close();
                }
                sr = null;
                rc = false;
            }

            if (sr != null)
            {
                Header = new CLogData.CHeader();
                // ヘッダレコードの取得
                try
                {
                    // Runs once as a breakable block: each missing line exits early with rc false,
                    // and the break after the sixth line ends it normally.
                    while (rc == true)
                    {
                        // fileFormatVersionの取得
                        str = sr.ReadLine();
                        if (str == null)
                        {
                            rc = false;
                            break;
                        }
                        // Plain Split(',') has no quoting, so a field that contains a comma
                        // becomes two fields.
                        Header.UpdateFileFormatVersion(str.Split(','));

                        // titleの取得
                        str = sr.ReadLine();
                        if (str == null)
                        {
                            rc = false;
                            break;
                        }
                        Header.UpdateTitle(str.Split(','));

                        // itemNumberの取得
                        str = sr.ReadLine();
                        if (str == null)
                        {
                            rc = false;
                            break;
                        }
                        Header.UpdateItemNumber(str.Split(','));

                        // channelNumberの取得
                        str = sr.ReadLine();
                        if (str == null)
                        {
                            rc = false;
                            break;
                        }
                        Header.UpdateChannelNumber(str.Split(','));

                        // itemTextの取得
                        str = sr.ReadLine();
                        if (str == null)
                        {
                            rc = false;
                            break;
                        }
                        Header.UpdateItemText(str.Split(','));

                        // channelTextの取得
                        str = sr.ReadLine();
                        if (str == null)
                        {
                            rc = false;
                            break;
                        }
                        Header.UpdateChannelText(str.Split(','));

                        break;
                    }
                }
                catch
                {
                    rc = false;
                }
            }

            if (sr != null)
            {
                RecordList = new List<CRecord>();

                // データレコードの取得
                do
                {
                    // Each read sits in its own try; an exception sets rc false, which ends the
                    // do-while, and records already added stay in RecordList.
                    try
                    {
                        str = sr.ReadLine();
                        if (str != null)
                        {
                            RecordList.Add(new CRecord(str.Split(',')));
                        }
                        else
                        {
                            break;
                        }
                    }
                    catch
                    {
                        rc = false;
                    }
                } while (rc);
            }

            // Closing follows both phases, so the stream is released whether the header or data
            // phase stopped early.
            if (sr != null)
            {
                sr.Close();
            }

            // True only when the file opened, all six header lines were present and no read threw.
            return rc;
        }
    }
}
