/*
 * Drives the Modbus RTU client against a simulated serial device started by DeviceFixture, over
 * the CCom1 link that the fixture's Link names. Open connects the link, sets TermLen to 256 and
 * addresses slave 1, and Read sets ValId and DataLen before each ReadData call. Every test opens,
 * transfers, disconnects, and only then asserts on Result and Val.
 */
using System.Globalization;
using P04Com1;
using P06Modbus1;
using Xunit;

namespace CALNEDOR.Tests
{
	/// <summary>
	/// CModbus1 over CCom1 against the device stand-in on a pty, set up as CComThread does it
	/// (TermLen 256, ReadData/WriteData with its receive sleep).
	/// </summary>
	public class CommModbusRtuTests
	{
		/// <summary>
		/// The receive sleep passed to every ReadData, WriteData and LoopBackTest call.
		/// </summary>
		private const int REC_WAIT_SLEEP_MSEC = 5;

		private static CModbus1 Open(DeviceFixture device, CCom1 com)
		{
			com.Set.Name = device.Link;
			com.Set.TimeoutTime = 1;
			com.Connect();
			// Failing here keeps a link that did not open from showing up later as a timeout.
			Assert.True(com.Stat.IsActCom, "the pty did not open");
			com.TermLen = 256;
			CModbus1 modbus = new CModbus1(com);
			modbus.Address = 1;
			return modbus;
		}

		private static void Read(CModbus1 modbus, ushort valId, int len)
		{
			modbus.ValId = valId;
			modbus.DataLen = len;
			modbus.ReadData(REC_WAIT_SLEEP_MSEC);
		}

		[Fact]
		public void ReadsHoldingRegisters()
		{
			using (DeviceFixture device = DeviceFixture.StartSerial())
			{
				CCom1 com = new CCom1();
				CModbus1 modbus = Open(device, com);
				Read(modbus, 0x0000, 6);
				com.Disconnect();

				Assert.Equal(CModbus1.RESULT_SUCCESS, modbus.Result);
				// The read started at 0x0000 with a length of 6, so Val holds one value per
				// channel.
				for (int ch = 0; ch < 6; ch++)
				{
					// PV around 25.0 degC with one decimal place: raw 244..262
					Assert.InRange(modbus.Val[ch], 244, 262);
				}
			}
		}

		[Fact]
		public void WritesOneAndSeveralRegisters()
		{
			using (DeviceFixture device = DeviceFixture.StartSerial())
			{
				CCom1 com = new CCom1();
				CModbus1 modbus = Open(device, com);

				// one register (FC06)
				modbus.IsFunc10hEnable = false;
				modbus.ValId = 0x02FE;
				modbus.DataLen = 1;
				modbus.Val[0] = 7;
				modbus.WriteData(REC_WAIT_SLEEP_MSEC);
				Assert.Equal(CModbus1.RESULT_SUCCESS, modbus.Result);

				// several registers (FC10): the six decimal points
				modbus.IsFunc10hEnable = true;
				modbus.ValId = 0x0022;
				modbus.DataLen = 6;
				for (int ch = 0; ch < 6; ch++)
				{
					// ch % 3 gives 0, 1, 2, 0, 1, 2, the values checked on the read-back below.
					modbus.Val[ch] = ch % 3;
				}
				modbus.WriteData(REC_WAIT_SLEEP_MSEC);
				Assert.Equal(CModbus1.RESULT_SUCCESS, modbus.Result);

				// several registers one by one (FC06): 0021h (sensor ready) is read-only, 0022h is
				// writable, so the first frame fails and the write is not reported as done
				modbus.IsFunc10hEnable = false;
				modbus.ValId = 0x0021;
				modbus.DataLen = 2;
				modbus.WriteData(REC_WAIT_SLEEP_MSEC);
				Assert.Equal(CModbus1.RESULT_ITEM_NUM_ERR, modbus.Result);

				// Both reads run before the disconnect. 0x0022 must still read 0 from the FC10
				// write, although Val[1] held 1 during the failed FC06 attempt, so the second
				// frame was never sent.
				Read(modbus, 0x02FE, 1);
				Assert.Equal(7f, modbus.Val[0]);
				Read(modbus, 0x0022, 6);
				com.Disconnect();
				Assert.Equal(new float[] { 0, 1, 2, 0, 1, 2 }, new float[] { modbus.Val[0], modbus.Val[1], modbus.Val[2], modbus.Val[3], modbus.Val[4], modbus.Val[5] });
			}
		}

		[Fact]
		public void LoopBackTestEchoesEveryWord()
		{
			using (DeviceFixture device = DeviceFixture.StartSerial())
			{
				CCom1 com = new CCom1();
				CModbus1 modbus = Open(device, com);
				modbus.ValId = 0x0000;
				modbus.DataLen = 2;
				modbus.Val[0] = 0x1234;
				modbus.Val[1] = 0xABCD;
				// The echoed words come back into Val, overwriting 0x1234 and 0xABCD with what the
				// device returned.
				modbus.LoopBackTest(REC_WAIT_SLEEP_MSEC);
				com.Disconnect();

				Assert.Equal(CModbus1.RESULT_SUCCESS, modbus.Result);
				Assert.Equal(new float[] { 0x1234, 0xABCD }, new float[] { modbus.Val[0], modbus.Val[1] });
			}
		}

		/// <summary>
		/// Each fault argument makes the device misbehave in one way, and the test checks both the
		/// Result code and its English text.
		/// </summary>
		[Theory]
		[InlineData("silent", CModbus1.RESULT_TIME_OUT, "Reception timeout")]
		[InlineData("exception:2", CModbus1.RESULT_ITEM_NUM_ERR, "Received exception code 2")]
		[InlineData("badcrc", CModbus1.RESULT_CHECK_ERR, "CRC error")]
		public void ReportsAFaultyReply(string fault, int result, string message)
		{
			using (DeviceFixture device = DeviceFixture.StartSerial("--fault", fault))
			{
				CCom1 com = new CCom1();
				CModbus1 modbus = Open(device, com);
				Read(modbus, 0x0000, 6);
				com.Disconnect();

				Assert.Equal(result, modbus.Result);
				// 1033 picks the English message, the same locale code that the Manual test maps
				// to Manual1033.txt.
				Assert.Equal(message, CModbus1.GetComResultMessage(1033, modbus.Result, modbus.ExtResult));
			}
		}
	}
}
