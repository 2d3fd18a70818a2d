/*
 * Gathers the library's shared constants: settings-file format version numbers, a monitor buffer
 * size, relative folder paths, fixed item counts, a fatal error value and communication protocol
 * IDs. Nothing here is computed at run time.
 */
namespace P20VcFileIo1
{
    public static class CDefine
    {
        /// <summary>
        /// 設定ファイルのフォーマットバージョン。
        /// </summary>
        public const int FIT_FORMATVERSION = 10;
        public const int LOW_FORMATVERSION = 4;



        /// <summary>
        /// モニタ用バッファサイズ
        /// </summary>
        public const int MON_BUFFERSIZE_TCPIP = 50000;


        /// <summary>
        /// 相対パス
        /// </summary>
        public const string CNT_RELATIVE_PATH = @"\config\Controller";
        /// <summary>
        /// Both paths start with a backslash, so they form a nested path only when appended to a
        /// directory string without a trailing separator.
        /// </summary>
        public const string PROJECT_RELATIVE_PATH = @"\Project";


        public const string BACKUPWORKPROFILE = @"BWTempProfile";

        /// <summary>
        /// プロファイル配列Ｃhを決める。
        /// </summary>
        public const int SELECTITEM_COUNT = 100;
        public const int RECIPEITEM_COUNT = 100;
        public const int SPCITEM_COUNT = 600;

        public const int FATAL_ERR_VALUE = -1;

        /// <summary>
        /// 【通信】
        /// P20VcCnt1.にも同じものが定義されている。
        /// </summary>
        //System制御通信ドライバ
        public const int PROTOCOL_ID_0_RKCCOM = 0;
        // ModbusRTU
        public const int PROTOCOL_ID_1_MODBUS = 1;
        // ModbusTcpIp
        public const int PROTOCOL_ID_2_MODBUSTCP = 2;

        // シーケンスローダ
        public const int PROTOCOL_ID_3_LOADER = 3;
    }
}
