/*
 * Holds the version string of this control module as a constant.
 */
namespace P06Modbus1
{
	public static class CAbout
	{
		//----------------------
		//制御のモジュールバージョンの表示
		//----------------------
		// 文字列のバージョン
		public const string VERSION = "0.0";
	}
}
