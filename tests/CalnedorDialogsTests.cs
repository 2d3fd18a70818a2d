using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using N01Report;
using N02NwsSetting;
using Xunit;
using static CALNEDOR.Tests.CalnedorLiveForms;

namespace CALNEDOR.Tests
{
    /// <summary>
    /// The small dialogs of the main window, each opened through its menu handler: operation
    /// setting, manual, multi-drop of the pen setting and NWS setting.
    /// </summary>
    [Collection(CalnedorLiveForms.COLLECTION)]
    public class CalnedorDialogsTests
    {
        /// <summary>
        /// Runs action on the first shown form of that type (a dialog or Mono's MessageBoxForm),
        /// from a timer that ticks inside the modal loop. When none shows within 10 s, every modal
        /// form is ended (Cancel) so that the test fails instead of hanging. A message box is
        /// answered through its DialogResult: Mono's MessageBoxForm ignores Close.
        /// </summary>
        private static void WhenShown(string typeName, Action<Form> action)
        {
            Stopwatch watch = Stopwatch.StartNew();
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (sender, e) =>
            {
                Form[] forms = new Form[Application.OpenForms.Count];
                ((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
                foreach (Form form in forms)
                {
                    if ((form.GetType().Name == typeName) && form.Visible)
                    {
                        timer.Dispose();
                        action(form);
                        return;
                    }
                }
                if (10000 < watch.ElapsedMilliseconds)
                {
                    timer.Dispose();
                    foreach (Form form in forms)
                    {
                        if (form.Modal)
                        {
                            form.DialogResult = DialogResult.Cancel;
                        }
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Setting menu "Operation": OK saves OperationSetting.xml with the edited values (the
        /// range ends are accepted) and the caller hands the locale and report mode to the report.
        /// </summary>
        [Fact]
        public void OperationSettingOkSavesTheEditedValues()
        {
            using (FormMainFrame main = new FormMainFrame())
            {
                string path = main.OperationSetting.FilePath + "\\" + CBasicOperation.FILENAME_OPERATION_SETTING;
                byte[] original = File.ReadAllBytes(path);
                try
                {
                    WhenShown("FormOperationSetting", form =>
                    {
                        Get<ComboBox>(form, "comboBoxLocale").SelectedIndex = 1;
                        Get<ComboBox>(form, "comboBoxReportMode").SelectedIndex = (int)CNwsReport.ENUM_REPORT_MODE.MODE0_GENERAL;
                        Get<TextBox>(form, "textBoxDeviceAddress").Text = "16";
                        Get<TextBox>(form, "textBoxWirelessTimeout").Text = "2";
                        Get<CheckBox>(form, "checkBoxEnablePrintGraph").Checked = false;
                        Get<Button>(form, "buttonOK").PerformClick();
                    });
                    Click(main, "operationOToolStripMenuItem1_Click");

                    COperationSetting saved = new COperationSetting();
                    Assert.True(saved.Load(main.OperationSetting.FilePath));
                    Assert.Equal(CXmlOperationSettingProp.LOCALE_CODE_EN_US, saved.LocaleCode);
                    Assert.Equal(CNwsReport.ENUM_REPORT_MODE.MODE0_GENERAL, saved.BasicOperation.ReportMode);
                    Assert.Equal(16, saved.BasicOperation.DeviceAddress);
                    Assert.Equal(2, saved.BasicOperation.WirelessTimeoutSetting);
                    Assert.False(saved.BasicOperation.IsEnablePrintGraph);
                    Assert.Equal(CXmlOperationSettingProp.LOCALE_CODE_EN_US, main.NwsReport.LocaleCode);
                    Assert.Equal(CNwsReport.ENUM_REPORT_MODE.MODE0_GENERAL, main.NwsReport.ReportMode);
                }
                finally
                {
                    File.WriteAllBytes(path, original);
                }
            }
        }

        /// <summary>
        /// A value outside the range that COperationSetting reads back is refused with a message;
        /// the dialog stays open and, cancelled, changes neither the settings nor the file.
        /// </summary>
        [Fact]
        public void OperationSettingRefusesAValueOutOfRange()
        {
            using (FormMainFrame main = new FormMainFrame())
            {
                string path = main.OperationSetting.FilePath + "\\" + CBasicOperation.FILENAME_OPERATION_SETTING;
                byte[] original = File.ReadAllBytes(path);
                int comTimeout = main.BasicOperation.ComTimeoutSetting;
                bool isRefused = false;
                bool isStillOpen = false;
                WhenShown("FormOperationSetting", form =>
                {
                    Get<TextBox>(form, "textBoxComTimeout").Text = "11";
                    WhenShown("MessageBoxForm", box =>
                    {
                        isRefused = true;
                        box.DialogResult = DialogResult.OK;
                    });
                    Get<Button>(form, "buttonOK").PerformClick();
                    isStillOpen = form.Visible;
                    Get<Button>(form, "buttonCancel").PerformClick();
                });
                Click(main, "operationOToolStripMenuItem1_Click");

                Assert.True(isRefused);
                Assert.True(isStillOpen);
                Assert.Equal(comTimeout, main.BasicOperation.ComTimeoutSetting);
                Assert.Equal(original, File.ReadAllBytes(path));
            }
        }

        /// <summary>
        /// Help menu "Manual": the window shows itself with Manual\Manual1041.txt for Japanese and
        /// Manual\Manual1033.txt for any other locale.
        /// </summary>
        [Fact]
        public void ManualShowsTheTextOfTheLocale()
        {
            using (FormMainFrame main = new FormMainFrame())
            {
                main.OperationSetting.LocaleCode = CXmlOperationSettingProp.LOCALE_CODE_JA_JP;
                Click(main, "manualMToolStripMenuItem_Click");
                FormManual japanese = main.ViewManual;
                Assert.True(japanese.Visible);
                Assert.StartsWith("NWS-Multi Monitor (CALNEDOR) 操作説明", Get<TextBox>(japanese, "textBoxManual").Text);
                japanese.Dispose();

                main.OperationSetting.LocaleCode = 0;
                Click(main, "manualMToolStripMenuItem_Click");
                FormManual english = main.ViewManual;
                Assert.True(english.Visible);
                Assert.StartsWith("NWS-Multi Monitor (CALNEDOR) Manual", Get<TextBox>(english, "textBoxManual").Text);
                english.Dispose();
            }
        }

        /// <summary>
        /// Pen setting: an item dropped with the right button asks for a number of pens (at most
        /// the model's channel count) and adds that many.
        /// </summary>
        [Fact]
        public void MultiDropAddsTheChosenNumberOfPens()
        {
            using (FormMainFrame main = new FormMainFrame())
            {
                main.Logger.Cfg.ShowPenCfgForm(main.Text);
                CPenCfgForm1 penForm = Get<CPenCfgForm1>(main.Logger.Cfg, "m_PenCfgForm");
                try
                {
                    CPenCfg pens = Get<CPenCfg>(penForm, "m_PenCfgLocal");
                    int penCount = pens.PenCount;
                    TreeView tree = Get<TreeView>(penForm, "treeView1");
                    tree.SelectedNode = FindItemNode(tree.Nodes);
                    Assert.NotNull(tree.SelectedNode);
                    typeof(CPenCfgForm1).GetField("m_MouseButtonAtDrag", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(penForm, MouseButtons.Right);
                    DataGridView grid = Get<DataGridView>(penForm, "dataGridView1");
                    Rectangle cell = grid.GetCellDisplayRectangle(1, penCount, false);
                    Point point = grid.PointToScreen(new Point(cell.X + 2, cell.Y + 2));

                    int countMax = 0;
                    WhenShown("CMultiDropForm1", form =>
                    {
                        countMax = ((CMultiDropForm1)form).CountMax;
                        Get<NumericUpDown>(form, "numericUpDown1").Value = 3;
                        Get<Button>(form, "button1").PerformClick();
                    });
                    typeof(CPenCfgForm1).GetMethod("dataGridView1_DragDrop", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(penForm, new object[] { grid, new DragEventArgs(null, 0, point.X, point.Y, DragDropEffects.Copy, DragDropEffects.Copy) });

                    Assert.Equal(main.Logger.Vc.DispChNumMax[0] + 1, countMax);
                    Assert.Equal(penCount + 3, pens.PenCount);
                }
                finally
                {
                    penForm.Dispose();
                }
            }
        }

        /// <summary>The first leaf of the item tree that names an item ("0005: Logging data").</summary>
        private static TreeNode FindItemNode(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if ((5 < node.Text.Length) && char.IsDigit(node.Text[0]) && (node.Text[4] == ':'))
                {
                    return node;
                }
                TreeNode found = FindItemNode(node.Nodes);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// NWS menu "NWS setting" against the device stand-in: the dialog shows the module's period;
        /// a period over 60 s is refused and cancel writes nothing; a written period (20 x 0.1 s)
        /// lands in registers 0x0118/0x0153 and NwsSamplingTime follows into the report.
        /// </summary>
        [Fact]
        public void NwsSettingWritesTheSamplingPeriodToTheModule()
        {
            using (DeviceFixture device = DeviceFixture.StartSerial())
            using (FormMainFrame main = new FormMainFrame())
            {
                main.Logger.Vc.Com.Set.Name = device.Link;
                main.BasicOperation.IsNwsLessSimulation = false;
                double reportSamplingTime = main.NwsReport.NwsSamplingTime;

                string current = null;
                bool isRefused = false;
                WhenShown("FormNwsSetting", form =>
                {
                    current = Get<TextBox>(form, "textBoxCurrent").Text;
                    Get<TextBox>(form, "textBoxSamplingTime").Text = "61";
                    WhenShown("MessageBoxForm", box =>
                    {
                        isRefused = true;
                        box.DialogResult = DialogResult.OK;
                    });
                    Get<Button>(form, "buttonWrite").PerformClick();
                    Get<Button>(form, "buttonCancel").PerformClick();
                });
                Click(main, "nWSNToolStripMenuItem_Click");
                Assert.Equal("1 × 1秒 = 1 秒", current);
                Assert.True(isRefused);
                Assert.Equal(reportSamplingTime, main.NwsSetting.NwsSamplingTime);
                AssertModulePeriod(main, 1, CNwsSetting.SAMPLING_TIME_UNIT1_SECOND);

                bool isAsked = false;
                WhenShown("FormNwsSetting", form =>
                {
                    Get<TextBox>(form, "textBoxSamplingTime").Text = "20";
                    Get<ComboBox>(form, "comboBoxUnit").SelectedIndex = CNwsSetting.SAMPLING_TIME_UNIT0_100MSEC;
                    // the report asks whether to save the changed period in its settings: No
                    WhenShown("MessageBoxForm", box =>
                    {
                        isAsked = true;
                        box.DialogResult = DialogResult.No;
                    });
                    Get<Button>(form, "buttonWrite").PerformClick();
                });
                Click(main, "nWSNToolStripMenuItem_Click");
                Assert.True(isAsked);
                Assert.Equal(2.0, main.NwsSetting.NwsSamplingTime, 6);
                Assert.Equal(2.0, main.NwsReport.NwsSamplingTime, 6);
                AssertModulePeriod(main, 20, CNwsSetting.SAMPLING_TIME_UNIT0_100MSEC);
            }
        }

        /// <summary>
        /// In the NWS-less simulation the dialog reads and writes CNwsLessSimulation: the written
        /// period goes to NwsSamplingTime, and the module on the port keeps its own.
        /// </summary>
        [Fact]
        public void NwsSettingInSimulationLeavesTheModuleAlone()
        {
            using (DeviceFixture device = DeviceFixture.StartSerial())
            using (FormMainFrame main = new FormMainFrame())
            {
                main.Logger.Vc.Com.Set.Name = device.Link;
                main.BasicOperation.IsNwsLessSimulation = true;

                bool isSimulationShown = false;
                bool isAsked = false;
                WhenShown("FormNwsSetting", form =>
                {
                    isSimulationShown = Get<Label>(form, "labelSimulation").Visible;
                    Get<TextBox>(form, "textBoxSamplingTime").Text = "5";
                    Get<ComboBox>(form, "comboBoxUnit").SelectedIndex = CNwsSetting.SAMPLING_TIME_UNIT1_SECOND;
                    WhenShown("MessageBoxForm", box =>
                    {
                        isAsked = true;
                        box.DialogResult = DialogResult.No;
                    });
                    Get<Button>(form, "buttonWrite").PerformClick();
                });
                Click(main, "nWSNToolStripMenuItem_Click");

                Assert.True(isSimulationShown);
                Assert.True(isAsked);
                Assert.Equal(5.0, main.NwsSetting.NwsSamplingTime, 6);
                Assert.Equal(5.0, main.NwsReport.NwsSamplingTime, 6);
                AssertModulePeriod(main, 1, CNwsSetting.SAMPLING_TIME_UNIT1_SECOND);
            }
        }

        /// <summary>The module's period as the program reads it when monitoring starts.</summary>
        private static void AssertModulePeriod(FormMainFrame main, ushort samplingTime, ushort samplingTimeUnit)
        {
            Assert.False(main.ComOneModbus.IsNwsLessSimulation);
            Assert.True(CNwsCom.Connect(main.Logger.Vc));
            bool isRead = main.Logger.NwsCom.ReadControllerConfigration(main.ComOneModbus, main.BasicOperation.DeviceAddress);
            main.Logger.Vc.Disconnect();
            Assert.True(isRead);
            Assert.Equal(samplingTime, main.Logger.NwsCom.MRA0118_SamplingTime);
            Assert.Equal(samplingTimeUnit, main.Logger.NwsCom.MRA0153_SamplingTimeUnit);
        }
    }
}
