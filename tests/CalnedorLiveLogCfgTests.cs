/*
 * Tests the logging settings window on a full FormMainFrame in the shared collection. The first
 * test fills the window's controls and clicks OK. It then rebuilds a CLogCfg and checks both the
 * values it holds and the logger's live CLogCfg. The settings file's bytes are copied first and
 * written back at the end, so later tests see the shipped file. The second test puts the logger
 * into LOGGING before opening the window and checks that it stays locked until LogStop.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CALNEDOR.Tests
{
    [Collection(CalnedorLiveForms.COLLECTION)]
    public class CalnedorLiveLogCfgTests
    {
        /// <summary>
        /// Logging settings window (Setting menu "Logging setting"): OK saves P09LogCfg.p09 with the
        /// edited values; a cycle typed below the 50 ms that CLogCfg allows is held at 50.
        /// </summary>
        [Fact]
        public void LoggingSettingsWindowSavesTheEditedValues()
        {
            using (FormMainFrame main = new FormMainFrame())
            {
                CLogger2 logger = main.Logger;
                string path = logger.CfgFolderPath + CLogCfg.FILE_NAME;
                // Kept so that the finally block can restore the file even when an assertion
                // fails.
                byte[] original = File.ReadAllBytes(path);
                try
                {
                    // The window is created here, and LogCfgForm is read only after this call.
                    logger.Cfg.ShowLogCfgForm(main.Text);
                    CLogCfgForm1 form = logger.Cfg.LogCfgForm;
                    CalnedorLiveForms.Get<ComboBox>(form, "comboBox1").SelectedIndex = CLogCfg.CYCLE_TIME_UNIT_0_MSEC;
                    // Twenty in milliseconds is under the 50 ms floor, so the saved and live cycle
                    // are both expected to be 50, not 20.
                    CalnedorLiveForms.Get<NumericUpDown>(form, "numericUpDown1").Text = "20";
                    CalnedorLiveForms.Get<TextBox>(form, "textBox1").Text = "Oven";
                    CalnedorLiveForms.Get<TextBox>(form, "textBox3").Text = "Reflow run";
                    // This radio button selects splitting by time, which is checked below as
                    // FILE_DIV_MODE_1_TIME together with the one-day split time.
                    CalnedorLiveForms.Get<RadioButton>(form, "radioButton2").Checked = true;
                    CalnedorLiveForms.Get<ComboBox>(form, "comboBox2").SelectedIndex = CLogCfg.FILE_DIV_TIME_1_DAY;
                    // button1 both saves and closes, so the window is expected to be disposed
                    // right after the click.
                    CalnedorLiveForms.Get<Button>(form, "button1").PerformClick();

                    Assert.True(form.IsDisposed);
                    // A new CLogCfg built from logger.Cfg is what the test reads as the stored
                    // values.
                    CLogCfg saved = new CLogCfg(logger.Cfg);
                    Assert.Equal(CLogCfg.CYCLE_TIME_UNIT_0_MSEC, saved.CycleTimeUnit);
                    Assert.Equal(50, saved.CycleTime);
                    Assert.Equal("Oven", saved.DataFileName);
                    Assert.Equal("Reflow run", saved.DataTitle);
                    Assert.Equal(CLogCfg.FILE_DIV_MODE_1_TIME, saved.FileSplitMode);
                    Assert.Equal(CLogCfg.FILE_DIV_TIME_1_DAY, saved.FileSplitTime);
                    // The live setting must carry the same clamped value as the saved one.
                    Assert.Equal(50, logger.Cfg.LogCfg.CycleTime);
                }
                finally
                {
                    File.WriteAllBytes(path, original);
                }
            }
        }

        /// <summary>
        /// Opened while logging runs, the window cannot be edited or saved; LogStop, which
        /// CLogger2.LogStop calls when logging ends, makes it editable again.
        /// </summary>
        [Fact]
        public void LoggingSettingsWindowIsLockedWhileLogging()
        {
            using (FormMainFrame main = new FormMainFrame())
            {
                CLogger2 logger = main.Logger;
                // The status is set before the window is opened, because the lock is checked right
                // after opening with no other call in between.
                logger.Status = CLogger2.ENUM_ACQUIRE_STATUS.LOGGING;
                logger.Cfg.ShowLogCfgForm(main.Text);
                CLogCfgForm1 form = logger.Cfg.LogCfgForm;
                Assert.False(CalnedorLiveForms.Get<GroupBox>(form, "groupBox1").Enabled);
                Assert.False(CalnedorLiveForms.Get<Button>(form, "button1").Enabled);

                // This is called directly, as CLogger2.LogStop would call it when logging ends.
                form.LogStop();
                Assert.True(CalnedorLiveForms.Get<GroupBox>(form, "groupBox1").Enabled);
                Assert.True(CalnedorLiveForms.Get<Button>(form, "button1").Enabled);
                // The logger is set back to INITIAL before the window and the main frame are
                // disposed.
                logger.Status = CLogger2.ENUM_ACQUIRE_STATUS.INITIAL;
                form.Dispose();
            }
        }
    }
}
