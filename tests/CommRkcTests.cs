using System.Globalization;
using P04Com1;
using P05LorbedexCom1;
using Xunit;

namespace CALNEDOR.Tests
{
	/// <summary>
	/// CLorbedexCom1 over CCom1 against the device stand-in speaking the RKC protocol on a pty,
	/// set up as CComThread does it (TermLen 128, channel items with ChLen 2).
	/// </summary>
	public class CommRkcTests
	{
		private const int REC_WAIT_SLEEP_MSEC = 5;

		private static CLorbedexCom1 Open(DeviceFixture device, CCom1 com)
		{
			com.Set.Name = device.Link;
			com.Set.TimeoutTime = 1;
			com.Connect();
			Assert.True(com.Stat.IsActCom, "the pty did not open");
			com.TermLen = 128;
			CLorbedexCom1 lorbedexCom = new CLorbedexCom1(com);
			lorbedexCom.Address = 1;
			lorbedexCom.RecId = CLorbedexCom1.RECID_BASICREAD;
			return lorbedexCom;
		}

		private static void Poll(CLorbedexCom1 lorbedexCom, string strId)
		{
			lorbedexCom.StrId = strId;
			lorbedexCom.LenCh = 2;
			lorbedexCom.DataLen = 6;
			lorbedexCom.ReadData(REC_WAIT_SLEEP_MSEC);
		}

		[Fact]
		public void PollsAnItemAndSelectsAValue()
		{
			using (DeviceFixture device = DeviceFixture.StartRkc())
			{
				CCom1 com = new CCom1();
				CLorbedexCom1 lorbedexCom = Open(device, com);

				Poll(lorbedexCom, "M1");
				Assert.Equal(CLorbedexCom1.RESULT_SUCCESS, lorbedexCom.Result);
				Assert.Equal(6, lorbedexCom.DataLen);
				for (int ch = 0; ch < 6; ch++)
				{
					// Covers every channel's drift band: 25.0 + 0.1 ch ± 0.5 gives 24.5 at channel
					// 0 up to 26.0 at channel 5.
					Assert.InRange(double.Parse(lorbedexCom.Str[ch], CultureInfo.InvariantCulture), 24.4, 26.2);
				}

				// select channel 3 of S1
				lorbedexCom.StrId = "S1";
				lorbedexCom.IsWriteCh = true;
				lorbedexCom.LenCh = 2;
				lorbedexCom.DataLen = 1;
				lorbedexCom.WriteCh[0] = "03";
				lorbedexCom.Str[0] = "12.5";
				lorbedexCom.WriteData(REC_WAIT_SLEEP_MSEC);
				Assert.Equal(CLorbedexCom1.RESULT_SUCCESS, lorbedexCom.Result);

				// Poll sets DataLen back to 6 after the one-item write.
				Poll(lorbedexCom, "S1");
				com.Disconnect();
				// Str is zero-based, so channel "03" comes back in Str[2]. Disconnect runs before
				// this assertion, so the port is closed even if it fails.
				Assert.Equal(12.5, double.Parse(lorbedexCom.Str[2], CultureInfo.InvariantCulture));
			}
		}

		[Theory]
		[InlineData("silent", CLorbedexCom1.RESULT_TIME_OUT)]
		[InlineData("exception:2", CLorbedexCom1.RESULT_NO_RESPONSE)]
		[InlineData("badcrc", CLorbedexCom1.RESULT_CHECK_ERR)]
		public void ReportsAFaultyReply(string fault, int result)
		{
			using (DeviceFixture device = DeviceFixture.StartRkc("--fault", fault))
			{
				CCom1 com = new CCom1();
				CLorbedexCom1 lorbedexCom = Open(device, com);
				Poll(lorbedexCom, "M1");
				com.Disconnect();

				Assert.Equal(result, lorbedexCom.Result);
			}
		}
	}
}
