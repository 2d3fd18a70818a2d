/*
 * Tests the logging data window by writing a real log file through CLogFile, then reading the
 * window's two text boxes. Each of the 40 records carries its number in every pen. That is more
 * than RECORD_BUFFER_SIZE, so only the newest ones stay in the window. The file is closed and
 * deleted in a finally block before the window is checked. Reset is then expected to empty both
 * boxes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CALNEDOR.Tests
{
    [Collection(CalnedorLiveForms.COLLECTION)]
    public class CalnedorLiveLogDataTests
    {
        /// <summary>
        /// Logging data window (Window menu "Logging data"): the log file's header lines and the
        /// newest 32 records, as CLogFile writes them while logging; Reset empties it.
        /// </summary>
        [Fact]
        public void LoggingDataWindowShowsTheHeaderAndTheLast32Records()
        {
            using (FormMainFrame main = new FormMainFrame())
            {
                CLogger2 logger = main.Logger;
                logger.LogData.ShowLogDataForm(main.Text);
                CLogDataForm1 form = CalnedorLiveForms.Get<CLogDataForm1>(logger.LogData, "m_LogDataForm");

                logger.LogFile.FileNameNum = 0;
                // CreateFile writes the header lines that the title box is later expected to hold.
                Assert.True(logger.LogFile.CreateFile(true));
                try
                {
                    DateTime time = new DateTime(2024, 1, 1, 12, 0, 0);
                    for (int n = 1; n <= 40; n++)
                    {
                        // Records are one second apart, starting at n = 1.
                        logger.LogData.Record.Time = time.AddSeconds(n);
                        for (int pen = 0; pen < logger.Cfg.PenCfg.PenCount; pen++)
                        {
                            // Every pen gets n, so field 3 of each shown line tells which record
                            // it came from.
                            logger.LogData.Record.Data[pen] = n.ToString();
                        }
                        Assert.True(logger.LogFile.AppendFileRecord());
                    }
                }
                finally
                {
                    // The file is closed before it is deleted, and both steps run even when an
                    // append fails.
                    logger.LogFile.CloseFile();
                    File.Delete(logger.LogFile.LogFilePathAndName);
                }

                string title = CalnedorLiveForms.Get<TextBox>(form, "textBox1").Text;
                Assert.Contains("Title:," + logger.Cfg.LogCfg.DataTitle, title);
                // Empty entries are dropped so that a trailing line break is not counted as a
                // record.
                string[] records = CalnedorLiveForms.Get<TextBox>(form, "textBox2").Text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal(CLogData.RECORD_BUFFER_SIZE, records.Length);
                // Fields 0-2 are date, time and hundredths; field 3 is the first pen's value.
                Assert.Equal("9", records[0].Split(',')[3]);
                // With 40 records and a 32-record buffer, the oldest one kept is 40 - 32 + 1 = 9
                // and the newest is 40.
                Assert.Equal("40", records[CLogData.RECORD_BUFFER_SIZE - 1].Split(',')[3]);

                logger.LogData.Reset();
                Assert.Equal("", CalnedorLiveForms.Get<TextBox>(form, "textBox1").Text);
                Assert.Equal("", CalnedorLiveForms.Get<TextBox>(form, "textBox2").Text);
                form.Dispose();
            }
        }
    }
}
