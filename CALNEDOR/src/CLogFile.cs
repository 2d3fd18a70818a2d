/*
 * Writes and reads the CSV logging files. CreateFile builds a numbered file name, opens the file
 * for appending with an encoding chosen from m_Logger.Vc.DispLocate, and writes six header lines.
 * AppendFileRecord formats LogData.Record as one line and, when the split rule is met, closes the
 * file and creates the next one before writing. ReadFileInitial opens an existing file and skips
 * its header by format version, then each GetFileRecord parses one line back into LogData.Record.
 * m_FileBuffer holds the line being written or read, and most of these lines are also echoed to
 * the logging form through LogData.
 */
using System;
using System.IO;
using System.Windows.Forms;
using N02NwsSetting;
using P03VC1;

namespace CALNEDOR
{
    /// <summary>
    /// ロギングファイルクラス
    /// 
    /// - CreateFileでロギングファイルの作成
    /// - ロギング終了時にファイルクローズ
    ///   ファイルの分割条件に達したら、ファイルクローズして新しいファイルを作る。
    /// - AppendFileRecordでCSVの内容を記録
    /// </summary>
    public class CLogFile
    {
        public const int FILE_FORMAT_VERSION = 2;
        /// <summary>
        /// Three comma-separated fields: date, time, then "ff", which is hundredths of a second.
        /// </summary>
        public const string DATETIME_FORM_MSEC = "yyyy/MM/dd,HH:mm:ss,ff";
        /// <summary>
        /// Same field layout, with a literal 00 in place of the hundredths when logging in whole
        /// seconds.
        /// </summary>
        public const string DATETIME_FORM_SEC = "yyyy/MM/dd,HH:mm:ss,00";

        CLogger2 m_Logger;      // 親ロガーへの参照

        StreamWriter m_Writer;  // ロギングファイルへの書込みストリーム
        /// <summary>
        /// Opened by ReadFileInitial and used by ReadLine; CloseFile closes it along with the
        /// writer.
        /// </summary>
        StreamReader m_Reader;  // ロギングファイルからの読込みストリーム

        public DateTime CreateDateTime { get; set; }// ロギングファイル作成時刻
        public string LogFilePathAndName { get; set; } // ロギングファイルのフルパスネーム

        /// <summary>
        /// Shared by writing and reading: ReadFileInitial overwrites it with the version read from
        /// a file, and CreateFile writes whatever value it holds.
        /// </summary>
        int m_FormatVersion;        // ロギングファイルのバージョン
        /// <summary>
        /// Lines written to or read from the current file after the header; CreateFile and
        /// ReadFileInitial set it back to 0.
        /// </summary>
        int m_FileRecordCount;      // ロギングファイルの行数
        int m_FileNameNum;          // ファイルが一杯になったときの新しいファイルの通し番号
        string m_LogFileName;       // ファイルが一杯になったときの新しいファイルの名前
        string m_FileBuffer;        // ファイルの内容を記録するバッファ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CLogFile(CLogger2 logger)
        {
            CreateDateTime = DateTime.Now;
            LogFilePathAndName = "";

            m_Logger = logger;      // 親ロガーへの参照

            m_Writer = null;
            m_Reader = null;

            m_FormatVersion = FILE_FORMAT_VERSION;  // 書込みで使われるバージョン
            m_FileRecordCount = 0;                  // ロギングファイルの行数
            m_FileNameNum = 1;                      // ファイルが一杯になったときの新しいファイルの通し番号
            m_LogFileName = "";                     // ファイルが一杯になったときの新しいファイルの名前
            m_FileBuffer = "";                      // ファイルの内容を記録するバッファ
        }

        /// <summary>
        /// ロギングファイルバージョンプロパティ
        /// </summary>
        public int FormatVersion
        {
            get
            {
                return m_FormatVersion;
            }
            set
            {
                m_FormatVersion = value;
            }
        }

        /// <summary>
        /// ファイルレコード数プロパティ
        /// </summary>
        public int FileRecordCount
        {
            get
            {
                return m_FileRecordCount;
            }
            private set
            {
                m_FileRecordCount = value;
            }
        }

        /// <summary>
        /// ロギングファイルがいっぱいになったときのファイル名の通し番号プロパティ
        /// </summary>
        public int FileNameNum
        {
            get
            {
                return m_FileNameNum;
            }
            set
            {
                m_FileNameNum = value;
            }
        }

        /// <summary>
        /// ロギングファイルがいっぱいになったときのファイル名プロパティ
        /// </summary>
        public string LogFileName
        {
            get
            {
                return m_LogFileName;
            }
            set
            {
                m_LogFileName = value;
            }
        }

        /// <summary>
        /// ロギング開始時に、ロギングファイルを新規作成する。
        /// </summary>
        public bool CreateFile(bool isUpdateFileNameNum)
        {
            bool ret;

            if (isUpdateFileNameNum)
            {
                // The sequence number wraps from 99999 back to 0, so the "00000" format always
                // gives five digits, e.g. 7 becomes 00007.
                if (FileNameNum < 99999)
                {
                    FileNameNum++;
                }
                else
                {
                    FileNameNum = 0;
                }
                // The timestamp in the name is taken again only for a new file; with false, the
                // name reuses the previous time and number.
                CreateDateTime = DateTime.Now;
            }
            // The name is built as the configured base name, then _yyyyMMdd_HHmmss_, the
            // five-digit number and .csv.
            LogFileName = m_Logger.Cfg.LogCfg.DataFileName + CreateDateTime.ToString("_yyyyMMdd_HHmmss_") + FileNameNum.ToString("00000") + ".csv";
            LogFilePathAndName = m_Logger.Cfg.LogCfg.DataFolderPath + "\\" + LogFileName;

            try
            {               
                switch (m_Logger.Vc.DispLocate)
                {
                    case 1028:
                        // 中国（台湾）・繁体字
                        m_Writer = new StreamWriter(LogFilePathAndName, true, System.Text.Encoding.GetEncoding("utf-8"));
                        break;
                    case 1033:
                        // 英語
                        m_Writer = new StreamWriter(LogFilePathAndName, true, System.Text.Encoding.GetEncoding("us-ascii"));
                        break;
                    case 1041:
                        // 日本語
                        m_Writer = new StreamWriter(LogFilePathAndName, true, System.Text.Encoding.GetEncoding("shift_jis"));
                        break;
                    default:
                        // その他
                        m_Writer = new StreamWriter(LogFilePathAndName, true, System.Text.Encoding.GetEncoding("utf-8"));
                        break;
                }              
            }
            catch
            {
                // Any failure to open the file, such as a missing folder, makes CreateFile return
                // false before any header is written.
                return false;
            }            

            m_FileBuffer = "PROTEM Logging Tool File Format Version.," + FormatVersion.ToString();
            ret = WriteLine(m_FileBuffer);
            if (!ret)
            {
                return ret;
            }
            m_Logger.LogData.AppendTitleLogDataForm(m_FileBuffer);

            m_FileBuffer = "Title:," + m_Logger.Cfg.LogCfg.DataTitle;
            ret = WriteLine(m_FileBuffer);
            if (!ret)
            {
                return ret;
            }
            m_Logger.LogData.AppendTitleLogDataForm(m_FileBuffer);

            // The three empty leading fields line up with the date, time and hundredths columns of
            // the record lines.
            m_FileBuffer = "Item No.:,,,";
            if (0 < m_Logger.Cfg.PenCfg.PenCount)
            {
                m_FileBuffer += m_Logger.Cfg.PenCfg.Pen[0].ItemNum.ToString();
            }
            for (int ch = 1; ch < m_Logger.Cfg.PenCfg.PenCount; ch++)
            {
                m_FileBuffer += "," + m_Logger.Cfg.PenCfg.Pen[ch].ItemNum.ToString();
            }
            // The Item No. and Ch No. lines are written to the file but are not echoed to the
            // title text.
            ret = WriteLine(m_FileBuffer);
            if (!ret)
            {
                return ret;
            }

            m_FileBuffer = "Ch No.:,,,";
            if (0 < m_Logger.Cfg.PenCfg.PenCount)
            {
                // Channel numbers are written one higher than the stored ChNum.
                m_FileBuffer += (m_Logger.Cfg.PenCfg.Pen[0].ChNum + 1).ToString();
            }
            for (int ch = 1; ch < m_Logger.Cfg.PenCfg.PenCount; ch++)
            {
                m_FileBuffer += "," + (m_Logger.Cfg.PenCfg.Pen[ch].ChNum + 1).ToString();
            }
            ret = WriteLine(m_FileBuffer);
            if (!ret)
            {
                return ret;
            }

            m_FileBuffer = "Item Name:,,,";
            if (0 < m_Logger.Cfg.PenCfg.PenCount)
            {
                m_FileBuffer += m_Logger.Vc.ItemName[m_Logger.Cfg.PenCfg.Pen[0].ItemNum];
            }
            for (int ch = 1; ch < m_Logger.Cfg.PenCfg.PenCount; ch++)
            {
                m_FileBuffer += "," + m_Logger.Vc.ItemName[m_Logger.Cfg.PenCfg.Pen[ch].ItemNum];
            }
            ret = WriteLine(m_FileBuffer);
            if (!ret)
            {
                return ret;
            }
            m_Logger.LogData.AppendTitleLogDataForm(m_FileBuffer);

            m_FileBuffer = "Ch Name:,,,";
            if (0 < m_Logger.Cfg.PenCfg.PenCount)
            {
                // A channel's display name depends on the model of its item, so the model number
                // is looked up first.
                int modelNo = m_Logger.Vc.ModelNo[m_Logger.Cfg.PenCfg.Pen[0].ItemNum];
                m_FileBuffer += m_Logger.Vc.DispCh[modelNo, m_Logger.Cfg.PenCfg.Pen[0].ChNum].DispChName;
            }
            for (int ch = 1; ch < m_Logger.Cfg.PenCfg.PenCount; ch++)
            {
                int modelNo = m_Logger.Vc.ModelNo[m_Logger.Cfg.PenCfg.Pen[ch].ItemNum];
                m_FileBuffer += "," + m_Logger.Vc.DispCh[modelNo, m_Logger.Cfg.PenCfg.Pen[ch].ChNum].DispChName;
            }
            ret = WriteLine(m_FileBuffer);
            if (!ret)
            {
                return ret;
            }
            m_Logger.LogData.AppendTitleLogDataForm(m_FileBuffer);

            // Counting starts after the header, so the split length in AppendFileRecord counts
            // record lines only.
            FileRecordCount = 0;

            return ret;
        }

        /// <summary>
        /// ロギング終了時にファイルをクローズする
        /// Writerがnullだったら現在記録していない。
        /// </summary>
        public void CloseFile()
        {
            // Close leaves BaseStream null, so this check makes a second CloseFile skip a writer
            // that is already closed.
            if (m_Writer != null && m_Writer.BaseStream != null)
            {
                m_Writer.Flush();
                m_Writer.Close();
            }

            if (m_Reader != null && m_Reader.BaseStream != null)
            {
                m_Reader.Close();
            }
        }

        /// <summary>
        /// ロギングファイルレコードを追加する。
        /// </summary>
        /// <returns></returns>
        public bool AppendFileRecord()
        {
            // The incoming m_FileBuffer is not used by GetStringFromDateTime, so the line starts
            // fresh with the formatted time.
            m_FileBuffer = GetStringFromDateTime(m_FileBuffer, m_Logger.LogData.Record.Time, m_Logger.Cfg.LogCfg.CycleTimeUnit) + ",";
            if (0 < m_Logger.Cfg.PenCfg.PenCount)
            {
                m_FileBuffer += m_Logger.LogData.Record.Data[0];
            }
            for (int ch = 1; ch < m_Logger.Cfg.PenCfg.PenCount; ch++)
            {
                m_FileBuffer += "," + m_Logger.LogData.Record.Data[ch];
            }

            bool ret = false;
            switch (m_Logger.Cfg.LogCfg.FileSplitMode)
            {
                case 1:
                    // 「時刻で分割」指定
                    if (0 < FileRecordCount)
                    {
                        // The buffer entry at WriteIndex - 2 is used as the preceding record for
                        // the hour or day comparison.
                        CRecord preRecord = m_Logger.LogData.RecordBuffer.Read(m_Logger.LogData.RecordBuffer.WriteIndex - 2);
                        if (preRecord != null)
                        {
                            switch (m_Logger.Cfg.LogCfg.FileSplitTime)
                            {
                                case 1:
                                    // 「1日の切り替わりごと」指定
                                    if (m_Logger.LogData.Record.Time.Day != preRecord.Time.Day)
                                    {
                                        ret = true;
                                    }
                                    break;
                                case 0:
                                default:
                                    // 「1時間の切り替わりごと」指定
                                    if (m_Logger.LogData.Record.Time.Hour != preRecord.Time.Hour)
                                    {
                                        ret = true;
                                    }
                                    break;
                            }
                        }
                    }
                    break;
                case 0:
                default:
                    // 「行数で分割」指定
                    if (m_Logger.Cfg.LogCfg.FileSplitLength <= FileRecordCount)
                    {
                        ret = true;
                    }
                    break;
            }
            if (ret)
            {
                // A copy is kept because CreateFile reuses m_FileBuffer for the header lines.
                String bak = String.Copy(m_FileBuffer);
                CloseFile();
                // The result of CreateFile is not checked; if it fails, WriteLine below reports
                // the error and returns false.
                CreateFile(true);
                m_FileBuffer = String.Copy(bak);
            }
            ret = WriteLine(m_FileBuffer);
            // The line is counted and shown in the form only if the write succeeded.
            if (ret)
            {
                FileRecordCount++;
                m_Logger.LogData.AppendRecordLogDataForm(m_FileBuffer);
            }
            return ret;
        }

        /// <summary>
        /// ロギングファイルをロギング設定で指定したファイル名かつ指定したフォルダから開く
        /// </summary>
        /// <returns></returns>
        public bool ReadFileInitial()
        {
            // Rebuilds the path from the configured folder and the name last built by CreateFile
            // or set through LogFileName.
            return ReadFileInitial(m_Logger.Cfg.LogCfg.DataFolderPath + "\\" + LogFileName);
        }

        /// <summary>
        /// ロギングファイルを指定したパス、ファイル名から開く
        /// </summary>
        /// <returns></returns>
        public bool ReadFileInitial(String filePathAndName)
        {
            bool ret = true;
            LogFilePathAndName = filePathAndName;

            if (File.Exists(LogFilePathAndName) == false)
            {
                return false;
            }
            try
            {               
                switch (m_Logger.Vc.DispLocate)
                {
                    case 1028:
                        // 中国（台湾）・繁体字
                        m_Reader = new System.IO.StreamReader(LogFilePathAndName);
                        break;            
                    case 1033:
                        // 英語
                        m_Reader = new System.IO.StreamReader(LogFilePathAndName);
                        break;
                    case 1041:
                        // 日本語
                        m_Reader = new System.IO.StreamReader(LogFilePathAndName, System.Text.Encoding.GetEncoding("shift_jis"));
                        break;
                    default:
                        // その他
                        m_Reader = new System.IO.StreamReader(LogFilePathAndName);
                        break;
                }               
            }
            catch
            {
                FileRecordCount = 0;
                return false;
            }

            ReadLine(out m_FileBuffer);
            // The version is the text after the first comma. If the text does not parse, TryParse
            // sets it to 0; if there is no comma, the previous value stays.
            int offset = m_FileBuffer.IndexOf(',');
            if (0 <= offset)
            {
                int.TryParse(m_FileBuffer.Substring(offset + 1, m_FileBuffer.Length - (offset + 1)), out m_FormatVersion);
            }

            ReadLine(out m_FileBuffer);
            // Version 1 files have no Item No. and Ch No. lines. The header is 4 lines for version
            // 1 and 6 lines otherwise, matching what CreateFile writes.
            if (m_FormatVersion != 1)
            {
                ReadLine(out m_FileBuffer);
                ReadLine(out m_FileBuffer);
            }

            ReadLine(out m_FileBuffer);
            ReadLine(out m_FileBuffer);
            FileRecordCount = 0;

            return ret;
        }

        /// <summary>
        /// ロギングファイルからレコードデータを読み込む
        /// </summary>
        /// <returns></returns>
        public bool GetFileRecord()
        {
            bool ret = ReadLine(out m_FileBuffer);
            // At the end of the file ReadLine returns true but gives null, so this check is what
            // detects the end.
            if (m_FileBuffer == null)
            {
                ret = false;
            }
            if (ret)
            {
                FileRecordCount++;

                m_Logger.LogData.AppendRecordLogDataForm(m_FileBuffer);

                string[] par = m_FileBuffer.Split(',');
                // Fields 0 to 2 hold the date, time and hundredths written by
                // GetStringFromDateTime.
                m_Logger.LogData.Record.Time = GetDateTimeFromString(new DateTime(), par[0], par[1], par[2]);

                int offset = 3;
                for (int ch = 0; ch < m_Logger.Cfg.PenCfg.PenCount; ch++)
                {
                    m_Logger.LogData.Record.Data[ch] = par[offset];
                    offset++;
                    // Stops when the line has fewer values than pens; pens without a value keep
                    // their data from the previous record.
                    if (par.Length <= offset)
                    {
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 実際にロギングファイルに記録する処理
        /// </summary>
        /// <param name="buffer">記録するバッファ</param>
        /// <returns></returns>
        bool WriteLine(string buffer)
        {
            try
            {
                m_Writer.WriteLine(buffer);
                // Flushing after every line puts each record on disk at once.
                m_Writer.Flush();
            }
            catch (Exception ex)
            {
                // Write errors are shown to the user in a message box, and the caller gets false.
                MessageBox.Show(ex.ToString(), "PROTEM");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 実際にロギングファイルを再生する処理
        /// </summary>
        /// <param name="buffer">読み込んだバッファ</param>
        /// <returns></returns>
        bool ReadLine(out string buffer)
        {
            try
            {
                buffer = m_Reader.ReadLine();
            }
            catch (Exception ex)
            {
                buffer = "";
                MessageBox.Show(ex.ToString(), "PROTEM");
                return false;
            }
            return true;
        }


        /// <summary>
        /// 時刻を文字列に変換
        /// </summary>
        /// <param name="stringBuffer"></param>
        /// <param name="dateTime"></param>
        public static string GetStringFromDateTime(string stringBuffer, DateTime dateTime, int unit)
        {
            switch (unit)
            {
                case 0:
                    // InvariantCulture keeps '/' and ':' literal, so the output does not depend on
                    // the machine's regional settings.
                    stringBuffer = dateTime.ToString(DATETIME_FORM_MSEC, System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case 1:
                default:
                    stringBuffer = dateTime.ToString(DATETIME_FORM_SEC, System.Globalization.CultureInfo.InvariantCulture);
                    break;
            }
            return stringBuffer;
        }

        /// <summary>
        /// 文字列を時刻データに変換
        /// </summary>
        /// <param name="dateString"></param>
        /// <param name="timeString"></param>
        /// <param name="millisecondString"></param>
        public static DateTime GetDateTimeFromString(DateTime dateTime, string dateString, string timeString, string millisecondString)
        {
            string[] dat = dateString.Split('/');
            int.TryParse(dat[0], out int year);
            int.TryParse(dat[1], out int month);
            int.TryParse(dat[2], out int day);
            string[] tim = timeString.Split(':');
            int.TryParse(tim[0], out int hour);
            int.TryParse(tim[1], out int minute);
            int.TryParse(tim[2], out int second);
            int.TryParse(millisecondString, out int millisecond);

            // The stored field is hundredths of a second, so, for example, 37 becomes 370
            // milliseconds.
            millisecond = millisecond * 10;
            // The dateTime argument is replaced entirely. A field that fails to parse becomes 0,
            // and the constructor rejects a zero month or day.
            dateTime = new DateTime(year, month, day, hour, minute, second, millisecond);
            return dateTime;
        }

        /// <summary>
        /// 文字列を時刻データに変換
        /// </summary>
        /// <param name="stringBuffer"></param>
        public static DateTime GetDateTimeFromString(DateTime dateTime, string stringBuffer)
        {
            // Expects one string laid out as "date,HH:mm:ss,ff", the same layout that
            // GetStringFromDateTime produces.
            int offset = stringBuffer.IndexOf(',');

            string dateString = stringBuffer.Substring(0, offset);
            string[] dateParts = dateString.Split('/');
            int.TryParse(dateParts[0], out int year);
            int.TryParse(dateParts[1], out int month);
            int.TryParse(dateParts[2], out int day);

            // Removes the date and its comma, then splits the rest on ':'; the last part still
            // holds "ss,ff", which is split on the comma below.
            string[] timeParts = (stringBuffer.Remove(0, dateString.Length + 1)).Split(':');
            int.TryParse(timeParts[0], out int hour);
            int.TryParse(timeParts[1], out int minute);
            string[] secondParts = timeParts[2].Split(',');
            int.TryParse(secondParts[0], out int second);
            int.TryParse(secondParts[1], out int millisecond);
            millisecond = millisecond * 10;
            dateTime = new DateTime(year, month, day, hour, minute, second, millisecond);
            return dateTime;
        }
    }
}
