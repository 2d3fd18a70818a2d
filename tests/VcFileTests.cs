using System;
using System.IO;
using System.IO.Ports;
using P03VC1;
using P20VcFileIo1;
using Xunit;

namespace CALNEDOR.Tests
{
	/// <summary>
	/// The controller files the program ships (CALNEDOR/config/Controller and
	/// Project/CALNEDOR/CALNEDOR.p03, copied beside the assembly) as CVcFileIo and CVC1.Setup read them.
	/// </summary>
	public class VcFileTests
	{
		public static string ShippedP03
		{
			get { return Path.Combine(Path.GetDirectoryName(typeof(CVC1).Assembly.Location), "Project", "CALNEDOR", "CALNEDOR.p03"); }
		}

		[Fact]
		public void LoadsTheShippedProfileAndCatalog()
		{
			CVcFileIo vcFileIo = new CVcFileIo(ShippedP03);

			Assert.Equal(1, vcFileIo.ProtocolId);
			Assert.Equal(Parity.None, vcFileIo.VcConfig.Parity);
			Assert.Equal(1, vcFileIo.VcConfig.TimeOut);
			Assert.Equal("/tmp/calnedor/vcom0", vcFileIo.VcPort);
			Assert.Single(vcFileIo.ListVcModel);
			Assert.Equal("NWS-COM", vcFileIo.ListVcModel[0].ModelName);
			Assert.Equal(6, vcFileIo.ListVcModel[0].ModelChCount);
		}

		[Fact]
		public void SetsUpRowsForTheNwsItemsAndTheReferenceLinePens()
		{
			CVC1 vc = new CVC1();
			vc.VcFilePath = ShippedP03;
			Assert.True(vc.Setup());

			// The NWS registers sit on the pages, each row tied to its controller item
			string[] ids = { "0000", "0008", "0010", "0018", "0022", "0090" };
			for (int row = 0; row < ids.Length; row++)
			{
				Assert.Equal(Convert.ToUInt16(ids[row], 16), vc.CType[0].ValId[vc.Data[row, 0].ControllerItemNum]);
			}
			Assert.Equal(5, vc.DispChNumMax[0]);
			// The decimal points are read first (InitialReceive: item 4, 0x0022)
			Assert.Equal(new int[] { 4 }, vc.CType[0].InitialOrderList);
			// Rows 34 and 35 (the reference-line pens, CVCFile.cs) exist for all six channels
			for (int ch = 0; ch < 6; ch++)
			{
				Assert.NotNull(vc.Data[34, ch]);
				Assert.NotNull(vc.Data[35, ch]);
			}
			Assert.Equal("Reference line low", vc.ItemName[34]);
			Assert.Equal("Reference line high", vc.ItemName[35]);
		}

		[Fact]
		public void HasACatalogForEachLocale()
		{
			foreach (int locate in new int[] { 1041, 1033 })
			{
				string folder = DeviceFixture.NewRunFolder();
				string p03 = Path.Combine(folder, "CALNEDOR.p03");
				File.WriteAllText(p03, File.ReadAllText(ShippedP03).Replace("Locate=\"1041\"", "Locate=\"" + locate + "\""));

				CVcFileIo vcFileIo = new CVcFileIo(p03);
				Directory.Delete(folder, true);

				Assert.Equal(locate, vcFileIo.VcConfig.Locate);
				Assert.Equal("NWS_COM.xml", vcFileIo.DicCntFileName[100]);
			}
		}
	}
}
