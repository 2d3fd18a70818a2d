using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;
using P03VC1;
using P04Com1;
using P06Modbus1;
using Xunit;

namespace CALNEDOR.Tests
{
	/// <summary>
	/// CVC1 as the program runs it: Setup from a .p03, Connect (which sends the initial reads),
	/// then communication tasks on the comm thread, against the device stand-in.
	/// The tests of this class share the test catalog they write, so they run one after another.
	/// </summary>
	public class VcComTests
	{
		// Locale of the test catalog P0702N1Catalog1.xml; the shipped catalogs are 1041 and 1033
		private const int TEST_LOCATE = 1;
		private const int TYPEID_RKC = 200;
		private const int TYPEID_NOPAGE = 300;

		// Rows of the shipped .p03: PV is row 0, the logging read number (0x02FE) row 14
		private const int ROW_PV = 0;
		private const int ROW_02FE = 14;

		private static string ControllerFolder
		{
			get { return Path.Combine(Path.GetDirectoryName(typeof(CVC1).Assembly.Location), "config", "Controller"); }
		}

		// The shipped .p03 with its port set to the stand-in's pty (and its serial retries to retry)
		private static string WriteShippedP03(DeviceFixture device, int retry = 1)
		{
			string p03 = Path.Combine(device.RunFolder, "CALNEDOR.p03");
			File.WriteAllText(p03, File.ReadAllText(VcFileTests.ShippedP03).Replace("/tmp/calnedor/vcom0", device.Link)
				.Replace("TimeOut=\"1\" Retry=\"1\" MonBufferSize=\"10000\"", "TimeOut=\"1\" Retry=\"" + retry + "\" MonBufferSize=\"10000\""));
			return p03;
		}

		// A .p03 with one six-channel model whose first page holds the given item ids
		private static string WriteP03(string folder, int locate, int protocolId, string port, int tcpPort, int typeId, params string[] ids)
		{
			StringBuilder items = new StringBuilder();
			foreach (string id in ids)
			{
				items.Append("<Item Name=\"" + id + "\" Id=\"" + id + "\" IsEnable=\"true\"><ItemAtr ReadOnlyLevel=\"0\" RecipeTarget=\"false\" LoggerTarget=\"true\" DecimalPoint=\",,,,,\" IsOnline=\"true\" /></Item>");
			}
			string p03 = Path.Combine(folder, "TEST.p03");
			File.WriteAllText(p03, "<?xml version=\"1.0\" encoding=\"utf-8\"?><VirtualControllerProfile><ConfigRoot VcName=\"TEST\">"
				+ "<FormatVersion>10</FormatVersion><FileVersion>test</FileVersion>"
				+ "<ConfigAtr1 Locate=\"" + locate + "\" ProtocolId=\"" + protocolId + "\" VcVersion=\"0\" />"
				+ "<ConfigAtr2 Port=\"" + port + "\" BaudRate=\"9600\" DataBit=\"8\" Parity=\"None\" StopBit=\"One\" />"
				+ "<ConfigAtr3 SendInterval=\"5\" TimeOut=\"1\" Retry=\"0\" MonBufferSize=\"10000\" />"
				+ "<ConfigAtr4 IP=\"127.0.0.1\" TCP=\"" + tcpPort + "\" TimeOut=\"1\" Retry=\"0\" MonBufferSize=\"15000\" />"
				+ "</ConfigRoot><ModelRoot><Model TypeName=\"TEST\" TypeId=\"" + typeId + "\"><DeviceDefine><Device Address=\"1\" ChannelCount=\"6\" OrderNo=\"0\">"
				+ "<Channel Name=\"CH1\" /><Channel Name=\"CH2\" /><Channel Name=\"CH3\" /><Channel Name=\"CH4\" /><Channel Name=\"CH5\" /><Channel Name=\"CH6\" />"
				+ "</Device></DeviceDefine><TabChDefine><TabCh Name=\"Page 1\" StartCh=\"1\" EndCh=\"6\" /></TabChDefine>"
				+ "<PageDefine><ItemPage Name=\"Page 1\">" + items + "</ItemPage></PageDefine></Model></ModelRoot><SelectRoot /></VirtualControllerProfile>");
			return p03;
		}

		// The test catalog: an RKC controller (M1 measured values) and a Modbus controller whose
		// decimal point item is read first but is on no page
		private static void WriteTestControllers()
		{
			File.WriteAllText(Path.Combine(ControllerFolder, "P0702N1Catalog" + TEST_LOCATE + ".xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><ControllerProfileCatalog>"
				+ "<Controller TypeId=\"" + TYPEID_RKC + "\" ProfileName=\"TEST_RKC.xml\" />"
				+ "<Controller TypeId=\"" + TYPEID_NOPAGE + "\" ProfileName=\"TEST_NOPAGE.xml\" /></ControllerProfileCatalog>");
			File.WriteAllText(Path.Combine(ControllerFolder, "TEST_RKC.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><ControllerProfile>"
				+ "<TypeRoot><FormatVersion>10</FormatVersion><TypeId>" + TYPEID_RKC + "</TypeId><TypeName>TEST-RKC</TypeName><ChLen>2</ChLen><IncludeChNumMax>6</IncludeChNumMax></TypeRoot>"
				+ "<PageRoot><ProtocolLorbedex><ItemPage Name=\"Page 1\"><Item Name=\"M1\" StrId=\"M1\" /></ItemPage></ProtocolLorbedex></PageRoot>"
				+ "<SpecialProcessRoot />"
				+ "<ItemRoot><Item Name=\"M1\" StrId=\"M1\"><ItemAtr1 IsChData=\"true\" ChDataLen=\"6\" /><ItemAtr2 IsEnable=\"true\" /><ItemAtr4 DecimalPoint=\"1\" /></Item></ItemRoot></ControllerProfile>");
			File.WriteAllText(Path.Combine(ControllerFolder, "TEST_NOPAGE.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><ControllerProfile>"
				+ "<TypeRoot><FormatVersion>10</FormatVersion><TypeId>" + TYPEID_NOPAGE + "</TypeId><TypeName>TEST-NOPAGE</TypeName><IncludeChNumMax>6</IncludeChNumMax></TypeRoot>"
				+ "<PageRoot><ProtocolModbus><ItemPage Name=\"Page 1\"><Item Name=\"PV\" ValId=\"0000\" /></ItemPage></ProtocolModbus></PageRoot>"
				+ "<SpecialProcessRoot><InitialReceive><Item Name=\"Decimal point\" ValId=\"0022\" /></InitialReceive></SpecialProcessRoot>"
				+ "<ItemRoot><Item Name=\"PV\" ValId=\"0000\"><ItemAtr1 IsChData=\"true\" ChDataLen=\"6\" /><ItemAtr2 IsEnable=\"true\" /><ItemAtr4 DecimalPoint=\"0022\" /></Item>"
				+ "<Item Name=\"Decimal point\" ValId=\"0022\"><ItemAtr1 IsChData=\"true\" ChDataLen=\"6\" /><ItemAtr2 IsEnable=\"true\" /><ItemAtr4 DecimalPoint=\"0\" /></Item></ItemRoot></ControllerProfile>");
		}

		private static CVC1 Connect(string p03)
		{
			CVC1 vc = new CVC1();
			vc.VcFilePath = p03;
			Assert.True(vc.Setup());
			vc.Connect();
			Assert.True(vc.IsActCom, "the link did not open");
			return vc;
		}

		// Runs one cycle of a task over the first chLen channels of a row; false if it did not finish in time
		private static bool RunTask(CVC1 vc, int row, int chLen, bool isWrite)
		{
			using (ManualResetEvent done = new ManualResetEvent(false))
			{
				CComTask task = new CComTask();
				task.Level = 4;
				task.ItemNumTop = row;
				task.ItemNumLen = 1;
				task.ChNumTop = 0;
				task.ChNumLen = chLen;
				task.CycleTime = 0;
				task.IsWrite = isWrite;
				task.IsLoop = !isWrite;
				task.ProcAttribMask = 0;
				task.EventHandle = t => done.Set();
				ushort taskId = vc.ComStart(task);
				bool isDone = done.WaitOne(10000);
				vc.ComStop(taskId);
				return isDone;
			}
		}

		// The six values of a row, checked to be temperatures around 25 degC with that many decimal places
		private static void AssertPv(CVC1 vc, int row, int decimals)
		{
			for (int ch = 0; ch < 6; ch++)
			{
				string str = vc.Data[row, ch].Str;
				Assert.Equal(CData.RESULT0_NOERR, vc.Data[row, ch].Result);
				Assert.Matches(@"^\d+\.\d{" + decimals + "}$", str);
				Assert.InRange(double.Parse(str, CultureInfo.InvariantCulture), 24.4, 26.2);
			}
		}

		[Fact]
		public void ReadsTheSixPvValuesOverModbusRtu()
		{
			using (DeviceFixture device = DeviceFixture.StartSerial())
			{
				CVC1 vc = Connect(WriteShippedP03(device));
				bool isDone = RunTask(vc, ROW_PV, 6, false);
				vc.Disconnect();

				Assert.True(isDone);
				// The device's decimal points are 1: raw 253 is shown as 25.3
				AssertPv(vc, ROW_PV, 1);
			}
		}

		[Fact]
		public void SavesTheCommStateFile()
		{
			using (DeviceFixture device = DeviceFixture.StartSerial())
			{
				CVC1 vc = Connect(WriteShippedP03(device));
				CComTask task = new CComTask();
				task.Level = 4;
				task.ItemNumTop = ROW_PV;
				task.ItemNumLen = 1;
				task.ChNumTop = 0;
				task.ChNumLen = 6;
				task.CycleTime = 1;
				task.IsLoop = true;
				vc.ComStart(task);
				// as CLogCom.Save gives it: the folder with a trailing backslash
				bool isSaved = vc.Save(device.RunFolder + "\\", "P09ComState.xml");
				vc.Disconnect();

				Assert.True(isSaved);
				XmlDocument doc = new XmlDocument();
				doc.Load(Path.Combine(device.RunFolder, "P09ComState.xml"));
				Assert.Equal(device.Link, doc.SelectSingleNode("/ComState/ComSet/@Port").Value);
				Assert.Equal("1", doc.SelectSingleNode("/ComState/ControllerStates/Controller/@Address").Value);
				Assert.Equal("True", doc.SelectSingleNode("/ComState/ComTasks/ComTask[@Level='4']/@IsLoop").Value);
			}
		}

		[Fact]
		public void ReadsTheSixPvValuesOverModbusTcp()
		{
			using (DeviceFixture device = DeviceFixture.StartTcp())
			{
				CVC1 vc = Connect(WriteP03(device.RunFolder, 1041, CVC1.PROTOCOL_ID_2_MODBUSTCP, "COM1", device.Port, 100, "0000", "0022"));
				bool isDone = RunTask(vc, 0, 6, false);
				vc.Disconnect();

				Assert.True(isDone);
				AssertPv(vc, 0, 1);
			}
		}

		[Fact]
		public void ReadsTheSixPvValuesOverRkc()
		{
			WriteTestControllers();
			using (DeviceFixture device = DeviceFixture.StartRkc())
			{
				CVC1 vc = Connect(WriteP03(device.RunFolder, TEST_LOCATE, CVC1.PROTOCOL_ID_0_RKCCOM, device.Link, 0, TYPEID_RKC, "M1"));
				bool isDone = RunTask(vc, 0, 6, false);
				vc.Disconnect();

				Assert.True(isDone);
				AssertPv(vc, 0, 1);
			}
		}

		[Fact]
		public void WritesAValueToTheDevice()
		{
			using (DeviceFixture device = DeviceFixture.StartSerial())
			{
				CVC1 vc = Connect(WriteShippedP03(device));
				vc.Data[ROW_02FE, 0].Str = "7";
				vc.Data[ROW_02FE, 0].IsActWriteData = true;
				bool isDone = RunTask(vc, ROW_02FE, 1, true);
				vc.Disconnect();
				Assert.True(isDone);
				Assert.Equal(CData.RESULT0_NOERR, vc.Data[ROW_02FE, 0].Result);

				// read the register back past the VC
				CCom1 com = new CCom1();
				com.Set.Name = device.Link;
				com.Connect();
				CModbus1 modbus = new CModbus1(com);
				modbus.Address = 1;
				modbus.ValId = 0x02FE;
				modbus.DataLen = 1;
				modbus.ReadData(5);
				com.Disconnect();
				Assert.Equal(7f, modbus.Val[0]);
			}
		}

		[Theory]
		[InlineData("silent", CData.RESULT4_REC_TIMEOUT, "受信タイムアウト")]
		[InlineData("exception:2", CData.RESULT3_TEXTERR, "例外コード2受信")]
		public void ReportsAControllerThatFails(string fault, int result, string message)
		{
			using (DeviceFixture device = DeviceFixture.StartSerial("--fault", fault))
			{
				// one channel without retries: a silent device costs one timeout (1 s) per request
				CVC1 vc = Connect(WriteShippedP03(device, 0));
				bool isDone = RunTask(vc, ROW_PV, 1, false);
				vc.Disconnect();

				Assert.True(isDone);
				Assert.Equal(result, vc.Data[ROW_PV, 0].Result);
				Assert.Equal(CData.GetResultMessage(1041, result), vc.GetResultMessage(vc.Data[ROW_PV, 0].Result));
				// the controller's status and its error history file name the fault
				Assert.Equal(message, vc.CStat[0].ResultMessage);
				Assert.Contains(message, File.ReadAllText(Path.Combine(device.RunFolder, "CALNEDOR_CStat01.log")));
			}
		}

		[Fact]
		public void DoesNotPollAnInitialItemThatIsOnNoPage()
		{
			WriteTestControllers();
			using (DeviceFixture device = DeviceFixture.StartSerial())
			{
				CVC1 vc = Connect(WriteP03(device.RunFolder, TEST_LOCATE, CVC1.PROTOCOL_ID_1_MODBUS, device.Link, 0, TYPEID_NOPAGE, "0000"));
				Thread.Sleep(1000);
				int sent = vc.Mon.RecordList.Count;
				bool isDone = RunTask(vc, 0, 6, false);
				vc.Disconnect();

				// The decimal point item 0x0022 has no row, so nothing is sent for it, and the PVs
				// are shown unscaled
				Assert.Equal(0, sent);
				Assert.True(isDone);
				Assert.InRange(int.Parse(vc.Data[0, 0].Str, CultureInfo.InvariantCulture), 244, 262);
			}
		}
	}
}
