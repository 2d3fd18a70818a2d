/*
 * Holds the live logging data for every pen: a ring of recent records, running statistics for each
 * pen, the current record and the text shown in the logging form. Setup sizes all of these from
 * the configured pen count and must run before AppendRecordFromCom or ComStart touches them.
 * During communication, AppendRecordFromCom copies each pen's value from m_Logger.Vc.Data into
 * Record, feeds the statistics and appends the record to the buffer. CLogFile pushes title and
 * record lines through AppendTitleLogDataForm and AppendRecordLogDataForm, and the logging and
 * statistics forms are created on demand and refreshed only while they are open. The properties
 * take a shared lock, but the lock covers only fetching or replacing the reference.
 */
using System;
using N02NwsSetting;
using N01Report;
using P20VcFileIo1;

namespace CALNEDOR
{
    /// <summary>
    /// ロギングデータクラス
    /// </summary>
    public class CLogData
    {
        /// <summary>
        /// Capacity passed to CRecordBuffer, and also the number of record lines kept in the form
        /// text.
        /// </summary>
        public const int RECORD_BUFFER_SIZE = 32;

        CLogger2 m_Logger;
        /// <summary>
        /// Shared by all the locked properties so that reads and writes from the communication
        /// callback and the UI do not overlap.
        /// </summary>
        object m_Lock;

        CRecordBuffer m_RecordBuffer;   // レコードバッファ
        CStatistics[] m_Statistics;     // ペン毎の統計
        CLogDataForm1 m_LogDataForm;         // ロギングフォーム
        CStatisticsForm1 m_StatisticsForm;   // 統計フォーム
        CRecord m_Record;               // 1レコードデータ

        string m_LogDataFormTitleBuffer;    // ロギングフォーム用テキストボックスバッファ
        string m_LogDataFormRecordBuffer;   // ロギングフォーム用テキストボックスバッファ
        /// <summary>
        /// Lines now in m_LogDataFormRecordBuffer, capped at RECORD_BUFFER_SIZE by
        /// AppendRecordLogDataForm.
        /// </summary>
        int m_LogDataFormRecordBufferCount; // ロギングフォーム用テキストボックスの行数

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CLogData(CLogger2 logger)
        {
            m_Logger = logger;
            m_Lock = new object();
            m_RecordBuffer = null;
            m_Statistics = null;
            m_LogDataForm = null;
            m_StatisticsForm = null;
            m_Record = null;

            m_LogDataFormTitleBuffer = "";
            m_LogDataFormRecordBuffer = "";
            m_LogDataFormRecordBufferCount = 0;
        }

        /// <summary>
        /// ロガープロパティ
        /// </summary>
        public CLogger2 Logger
        {
            get
            {
                return m_Logger;
            }
        }

        /// <summary>
        /// レコードバッファへのアクセス前にロック
        /// </summary>
        public CRecordBuffer RecordBuffer
        {
            get
            {
                lock (m_Lock)
                {
                    return m_RecordBuffer;
                }
            }
            set
            {
                lock (m_Lock)
                {
                    m_RecordBuffer = value;
                }
            }
        }

        /// <summary>
        /// ペン毎の統計
        /// </summary>
        public CStatistics[] Statistics
        {
            get
            {
                lock (m_Lock)
                {
                    return m_Statistics;
                }
            }
            set
            {
                lock (m_Lock)
                {
                    m_Statistics = value;
                }
            }
        }

        /// <summary>
        /// 1レコードデータ（通信中記録周期毎）
        /// </summary>
        public CRecord Record
        {
            get
            {
                lock (m_Lock)
                {
                    return m_Record;
                }
            }
            set
            {
                lock (m_Lock)
                {
                    m_Record = value;
                }
            }
        }

        /// <summary>
        /// ロギングフォーム用テキストボックスバッファ
        /// </summary>
        public string LogDataFormTitleBuffer
        {
            get
            {
                lock (m_Lock)
                {
                    return m_LogDataFormTitleBuffer;
                }
            }
            set
            {
                lock (m_Lock)
                {
                    m_LogDataFormTitleBuffer = value;
                }
            }
        }

        /// <summary>
        /// ロギングフォーム用テキストボックスバッファ
        /// </summary>
        public string LogDataFormRecordBuffer
        {
            get
            {
                lock (m_Lock)
                {
                    return m_LogDataFormRecordBuffer;
                }
            }
            set
            {
                lock (m_Lock)
                {
                    m_LogDataFormRecordBuffer = value;
                }
            }
        }

        /// <summary>
        /// ロギングデータのセットアップ
        /// </summary>
        public void Setup()
        {
            // レコードバッファ
            m_RecordBuffer = null;
            // Writes the fields directly rather than through the locked properties, and replaces
            // any earlier buffer, statistics and record, so data collected before is dropped.
            m_RecordBuffer = new CRecordBuffer(m_Logger.Cfg.PenCfg.PenCount, RECORD_BUFFER_SIZE);

            // ペン毎の統計
            m_Statistics = null;
            m_Statistics = new CStatistics[m_Logger.Cfg.PenCfg.PenCount];
            for (int ch = 0; ch < m_Logger.Cfg.PenCfg.PenCount; ch++)
            {
                // Each statistics object gets this instance, so it can reach the logger and forms
                // through it.
                m_Statistics[ch] = new CStatistics(this);
            }

            // 1レコードデータ
            m_Record = new CRecord(m_Logger.Cfg.PenCfg.PenCount);
        }

        /// <summary>
        /// ロギングデータのリセット
        /// ロギングを開始する前に、次の記録に備えて、準備をする。
        /// </summary>
        public void Reset()
        {
            // テキストボックスバッファ
            LogDataFormTitleBuffer = "";
            LogDataFormRecordBuffer = "";
            // Set to zero so the next record lines refill the window from empty.
            m_LogDataFormRecordBufferCount = 0;

            // ロギングデータフォーム
            if (m_LogDataForm != null && !m_LogDataForm.IsDisposed)
            {
                m_LogDataForm.Reset();
            }

            // 統計
            if (m_Statistics != null)
            {
                // Loops over the current pen count, so the Statistics array must be at least that
                // long, as Setup makes it.
                for (int ch = 0; ch < m_Logger.Cfg.PenCfg.PenCount; ch++)
                {
                    if (m_Statistics[ch] != null)
                    {
                        m_Statistics[ch].Reset();
                    }
                }
            }

            // 統計フォーム
            if (m_StatisticsForm != null && !m_StatisticsForm.IsDisposed)
            {
                m_StatisticsForm.Reset();
            }
        }

        /// <summary>
        /// ロギングデータの取り込み（通信中）
        /// </summary>
        public void AppendRecordFromCom(DateTime dateTime)
        {
            // The same Record object is filled on every call, then passed to the buffer.
            CPen[] pen = m_Logger.Cfg.PenCfg.Pen;
            Record.Time = dateTime;
            float value;
            int status = 0;

            for (int ch = 0; ch < m_Logger.Cfg.PenCfg.PenCount; ch++)
            {
                // The value is read from the interface's data table, indexed by the pen's item and
                // channel.
                Record.Data[ch] = m_Logger.Vc.Data[pen[ch].ItemNum, pen[ch].ChNum].Str;

                int result = m_Logger.Vc.Data[pen[ch].ItemNum, pen[ch].ChNum].Result;
                // Status keeps the last non-zero Result among the pens, e.g. results 0,3,0,5 give
                // status 5; if every Result is 0, status stays 0.
                if (result != 0)
                {
                    status = result;
                }

                // If the text does not parse, TryParse sets value to 0, so 0 goes into the
                // statistics for that pen.
                float.TryParse(Record.Data[ch], out value);
                Statistics[ch].Calculate(value, Record.Time);
            }

            Record.Status = status;

            RecordBuffer.Append(Record);
        }

        /// <summary>
        /// ロギングデータフォームの表示
        /// </summary>
        public void ShowLogDataForm(string text)
        {
            // A new form is made only when none exists or the old one was closed; the text
            // argument is applied only to a new form.
            if (m_LogDataForm == null || m_LogDataForm.IsDisposed)
            {
                m_LogDataForm = new CLogDataForm1(this);
                m_LogDataForm.Text = text;
                m_LogDataForm.Show();
            }
            else
            {
                try
                {
                    // Any exception from bringing an open form to the front is swallowed.
                    m_LogDataForm.Activate();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// ロギングデータフォームの表示を消す
        /// </summary>
        public void DisposeLogDataForm()
        {
            // The field is not set back to null; ShowLogDataForm later sees IsDisposed and creates
            // a new form.
            if (m_LogDataForm != null)
            {
                m_LogDataForm.Dispose();
            }
        }

        /// <summary>
        /// ロギングデータフォームにファイルタイトル情報を表示
        /// </summary>
        public void AppendTitleLogDataForm(string buffer)
        {
            // Title lines build up with no limit until Reset clears them.
            LogDataFormTitleBuffer += buffer + "\r\n";
            if (m_LogDataForm != null && !m_LogDataForm.IsDisposed)
            {
                m_LogDataForm.UpdateTitle();
            }
        }

        /// <summary>
        /// ロギングデータフォームにレコード情報を表示
        /// </summary>
        public void AppendRecordLogDataForm(string buffer)
        {
            // Keeps a sliding window of RECORD_BUFFER_SIZE lines: at 32 lines, the 33rd call cuts
            // the text up to and including the first line break, then appends, so the count stays
            // at 32.
            if (RECORD_BUFFER_SIZE <= m_LogDataFormRecordBufferCount)
            {
                LogDataFormRecordBuffer = LogDataFormRecordBuffer.Remove(0, LogDataFormRecordBuffer.IndexOf("\r\n") + 2);
                LogDataFormRecordBuffer += buffer + "\r\n";
            }
            else
            {
                m_LogDataFormRecordBufferCount++;
                LogDataFormRecordBuffer += buffer + "\r\n";
            }
            // The text buffers are updated even while the form is closed, so a form opened later
            // can show the recent lines.
            if (m_LogDataForm != null && !m_LogDataForm.IsDisposed)
            {
                m_LogDataForm.UpdateRecord();
            }
        }

        /// <summary>
        /// 統計データフォームの表示
        /// </summary>
        public void ShowStatisticsForm(string text)
        {
            if (m_StatisticsForm == null || m_StatisticsForm.IsDisposed)
            {
                m_StatisticsForm = new CStatisticsForm1(this);
                m_StatisticsForm.Text = text;
                m_StatisticsForm.Show();
            }
            else
            {
                try
                {
                    m_StatisticsForm.Activate();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 統計フォームの表示を消す
        /// </summary>
        public void DisposeStatisticsForm()
        {
            if (m_StatisticsForm != null)
            {
                m_StatisticsForm.Dispose();
            }
        }

        /// <summary>
        /// 統計フォームに統計データを表示
        /// </summary>
        public void UpdateStaisticsForm()
        {
            // Refreshes only while the statistics form is open; with no form, the call does
            // nothing.
            if (m_StatisticsForm != null && !m_StatisticsForm.IsDisposed)
            {
                m_StatisticsForm.UpdateView();
            }
        }
    }
}
