using System.IO;
using System.Windows.Forms;
using N01Report;
using N01Report.Tests;
using Xunit;

namespace CALNEDOR.Tests
{
    [Collection(CalnedorLiveForms.COLLECTION)]
    public class CalnedorStartTests
    {
        /// <summary>
        /// The program starts from the shipped start files: the main window is built and shown
        /// with the controller, its six channels and the reference line, and no message box.
        /// </summary>
        [Fact]
        public void MainWindowStartsFromTheShippedFilesWithoutAMessage()
        {
            using (DialogWatcher watcher = new DialogWatcher())
            using (FormMainFrame main = new FormMainFrame())
            {
                main.Show();
                Application.DoEvents();

                Assert.Empty(watcher.MessageTexts);
                Assert.Equal(6, main.Logger.Vc.DispChNumMax[0] + 1);
                Assert.Equal(8, main.Logger.Cfg.PenCfg.PenCount);
                Assert.NotNull(main.Judgement);
                Assert.Equal(CLogger2.ENUM_ACQUIRE_STATUS.INITIAL, main.Logger.Status);
            }
        }

        /// <summary>
        /// OperationSetting.xml values outside their ranges are clamped by COperationSetting's reader,
        /// and an unknown report mode becomes the reflow report.
        /// </summary>
        [Fact]
        public void OperationSettingClampsValuesOutOfRange()
        {
            string folder = Path.Combine(Path.GetTempPath(), "CalnedorStartTests");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, CBasicOperation.FILENAME_OPERATION_SETTING),
                "<CALNEDOR_OperationSetting><FileFormatVersion>3</FileFormatVersion>" +
                "<Window Status=\"Normal\" SizeX=\"100\" SizeY=\"100\" LocationX=\"-5000\" LocationY=\"0\" />" +
                "<BasicOperation><DeviceAddress>17</DeviceAddress><ComTimeoutSetting>0</ComTimeoutSetting>" +
                "<WirelessTimeoutSetting>61</WirelessTimeoutSetting><ReportMode>7</ReportMode></BasicOperation>" +
                "</CALNEDOR_OperationSetting>");

            COperationSetting setting = new COperationSetting();
            Assert.True(setting.Load(folder));

            Assert.Equal(16, setting.BasicOperation.DeviceAddress);
            Assert.Equal(1, setting.BasicOperation.ComTimeoutSetting);
            Assert.Equal(60, setting.BasicOperation.WirelessTimeoutSetting);
            Assert.Equal(CNwsReport.ENUM_REPORT_MODE.MODE1_REFLOW, setting.BasicOperation.ReportMode);
            Assert.Equal(1024, setting.WindowProperty.SizeX);
            Assert.Equal(-1024, setting.WindowProperty.LocationX);
        }
    }
}
