using System;
using System.Linq;
using System.Windows.Forms;
using P03VC1;
using Xunit;

namespace CALNEDOR.Tests
{
	/// <summary>
	/// The windows CVC1 opens, driven as a user would: a value dialog answered through its controls,
	/// and the line monitor showing the frames of a running link.
	/// </summary>
	public class VcDialogTests
	{
		// Row of the logging read number (0x02FE) in the shipped .p03, a writable decimal item
		private const int ROW_02FE = 14;

		private static CVC1 Setup()
		{
			CVC1 vc = new CVC1();
			vc.VcFilePath = VcFileTests.ShippedP03;
			Assert.True(vc.Setup());
			return vc;
		}

		// Shows the modal dialog for the cell and answers it with answer(dialog) once it is up
		private static string ShowDialog(CVC1 vc, int dispInfo2, Action<Form> answer)
		{
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += (sender, e) =>
			{
				Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Modal);
				if (dialog != null)
				{
					timer.Stop();
					answer(dialog);
				}
			};
			timer.Start();
			string result = vc.DialogBoxShow(dispInfo2, ROW_02FE, 0, true, "title");
			timer.Dispose();
			return result;
		}

		private static T Find<T>(Form dialog, string name) where T : Control
		{
			return (T)dialog.Controls.Find(name, true)[0];
		}

		[Fact]
		public void EntersAValueInEachKindOfDialog()
		{
			CVC1 vc = Setup();
			vc.Data[ROW_02FE, 0].Str = "1";

			// 0: free text (CDialogBoxNo)
			Assert.Equal("12", ShowDialog(vc, 0, dialog =>
			{
				Find<TextBox>(dialog, "textBox1").Text = "12";
				Find<Button>(dialog, "button1").PerformClick();
			}));
			// 1..22: a choice from a list (CDialogBoxCombo, list 2 "0:なし", "1:あり")
			Assert.Equal("0", ShowDialog(vc, 2, dialog =>
			{
				Assert.True(Find<RadioButton>(dialog, "radioButton2").Checked);
				Find<RadioButton>(dialog, "radioButton1").Checked = true;
				Find<Button>(dialog, "button1").PerformClick();
			}));
			// 101..106: a number (CDialogBoxNo1..6)
			Assert.Equal("300", ShowDialog(vc, 104, dialog =>
			{
				Find<NumericUpDown>(dialog, "numericUpDown1").Value = 300;
				Find<Button>(dialog, "button1").PerformClick();
			}));
			// Cancel returns nothing
			Assert.Null(ShowDialog(vc, 101, dialog => Find<Button>(dialog, "button2").PerformClick()));
		}

		[Fact]
		public void MonitorShowsTheModbusFramesInHex()
		{
			using (DeviceFixture device = DeviceFixture.StartSerial())
			{
				CVC1 vc = new CVC1();
				vc.VcFilePath = System.IO.Path.Combine(device.RunFolder, "CALNEDOR.p03");
				System.IO.File.WriteAllText(vc.VcFilePath, System.IO.File.ReadAllText(VcFileTests.ShippedP03).Replace("/tmp/calnedor/vcom0", device.Link));
				Assert.True(vc.Setup());
				vc.ComMonOpenDialog();
				vc.Connect();
				// the initial read of the six decimal points, then the monitor's refresh
				DateTime until = DateTime.Now.AddSeconds(3);
				ListBox list = Find<ListBox>((Form)vc.Com.ComMonForm, "listBox1");
				while (list.Items.Count < 2 && DateTime.Now < until)
				{
					Application.DoEvents();
					System.Threading.Thread.Sleep(50);
				}
				vc.Disconnect();
				vc.ComMonCloseDialog();

				Assert.EndsWith("SEND 01 03 00 22 00 06 65 C2 ", (string)list.Items[0]);
				Assert.Contains("REC  01 03 0C 00 01", (string)list.Items[1]);
				Assert.Null(vc.Com.ComMonForm);
			}
		}
	}
}
