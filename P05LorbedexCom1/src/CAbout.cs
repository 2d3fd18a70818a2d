namespace P05LorbedexCom1
{
    /// <summary>
    /// P05LorbedexCom1プログラムのバージョン情報
    /// </summary>
    public static class CAbout
    {
        /// <summary>
        /// ヴァージョン
        /// </summary>
        public const string VERSION = "0.0";
    }
}
