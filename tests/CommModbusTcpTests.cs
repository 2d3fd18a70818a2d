/*
 * Drives CModbusTcp1 over a CTcpIp1 connection to the server that DeviceFixture.StartTcp runs on
 * the loopback address. Open sets the address, port and timeout before Connect, then wraps the
 * connection with unit address 1. Read sets the register id and count before ReadData; the outcome
 * comes back in Result and Val. The tests cover a write/read round trip, replies with faults
 * mapped to result codes, and connecting where nothing listens.
 */
using System.Net;
using P06Modbus1;
using P12ModbusTcp1;
using P13TcpIp1;
using Xunit;

namespace CALNEDOR.Tests
{
	/// <summary>
	/// CModbusTcp1 over CTcpIp1 against the device stand-in on 127.0.0.1, set up as CComThread does it.
	/// </summary>
	public class CommModbusTcpTests
	{
		/// <summary>
		/// Passed to every ReadData and WriteData call.
		/// </summary>
		private const int REC_WAIT_SLEEP_MSEC = 5;

		private static CModbusTcp1 Open(int port, CTcpIp1 tcpIp)
		{
			tcpIp.Set.IpAddress = IPAddress.Loopback;
			tcpIp.Set.TcpPort = port;
			// All three settings must be in place before Connect uses them.
			tcpIp.Set.TimeoutTime = 1;
			tcpIp.Connect();
			CModbusTcp1 modbusTcp = new CModbusTcp1(tcpIp);
			modbusTcp.Address = 1;
			return modbusTcp;
		}

		private static void Read(CModbusTcp1 modbusTcp, ushort valId, int len)
		{
			modbusTcp.ValId = valId;
			modbusTcp.DataLen = len;
			modbusTcp.ReadData(REC_WAIT_SLEEP_MSEC);
		}

		[Fact]
		public void ReadsAndWritesRegisters()
		{
			using (DeviceFixture device = DeviceFixture.StartTcp())
			{
				CTcpIp1 tcpIp = new CTcpIp1(1024);
				CModbusTcp1 modbusTcp = Open(device.Port, tcpIp);
				// IsActCom reports whether Connect succeeded.
				Assert.True(tcpIp.Stat.IsActCom);

				Read(modbusTcp, 0x0000, 6);
				Assert.Equal(CModbus1.RESULT_SUCCESS, modbusTcp.Result);
				for (int ch = 0; ch < 6; ch++)
				{
					// Each of the six values is only checked to lie within 244..262.
					Assert.InRange(modbusTcp.Val[ch], 244, 262);
				}

				// one register (FC06), then several (FC10)
				modbusTcp.ValId = 0x02FE;
				modbusTcp.DataLen = 1;
				modbusTcp.Val[0] = 9;
				modbusTcp.WriteData(REC_WAIT_SLEEP_MSEC);
				Assert.Equal(CModbus1.RESULT_SUCCESS, modbusTcp.Result);
				modbusTcp.ValId = 0x0022;
				modbusTcp.DataLen = 6;
				for (int ch = 0; ch < 6; ch++)
				{
					modbusTcp.Val[ch] = 2;
				}
				modbusTcp.WriteData(REC_WAIT_SLEEP_MSEC);
				Assert.Equal(CModbus1.RESULT_SUCCESS, modbusTcp.Result);

				// Reading back both written ranges shows that each write was stored; Val holds
				// floats, hence 9f and 2f.
				Read(modbusTcp, 0x02FE, 1);
				Assert.Equal(9f, modbusTcp.Val[0]);
				Read(modbusTcp, 0x0022, 6);
				Assert.Equal(2f, modbusTcp.Val[5]);
				tcpIp.Disconnect();
			}
		}

		[Theory]
		[InlineData("silent", CModbusTcp1.RESULT_TIME_OUT)]
		[InlineData("exception:2", CModbusTcp1.RESULT_ITEM_NUM_ERR)]
		[InlineData("badcrc", CModbusTcp1.RESULT_CH_NUM_ERR)]
		public void ReportsAFaultyReply(string fault, int result)
		{
			// Each fault name goes to the server on its command line, and the case expects a
			// matching Result: silence gives a time-out, exception 2 an item-number error, and a
			// bad CRC a channel-number error.
			using (DeviceFixture device = DeviceFixture.StartTcp("--fault", fault))
			{
				CTcpIp1 tcpIp = new CTcpIp1(1024);
				CModbusTcp1 modbusTcp = Open(device.Port, tcpIp);
				Read(modbusTcp, 0x0000, 6);
				// The connection is closed before the assertion, so it is released even when the
				// result differs.
				tcpIp.Disconnect();

				Assert.Equal(result, modbusTcp.Result);
			}
		}

		[Fact]
		public void DoesNotConnectWhereNothingListens()
		{
			CTcpIp1 tcpIp = new CTcpIp1(1024);
			// Connect fails on a free port, so IsActCom stays false; the returned CModbusTcp1 is
			// not used.
			Open(DeviceFixture.FreeTcpPort(), tcpIp);

			Assert.False(tcpIp.Stat.IsActCom);
		}
	}
}
