/*
 * Builds MODBUS/TCP request frames in the send buffer of a shared CTcpIp1 object, sends them, and
 * checks the reply byte by byte against the request. ReadData uses function 0x03 and turns each
 * returned register into a float in Val. WriteData uses function 0x06 for one register or 0x10 for
 * several, taking the values from Val. Each exchange runs in the same order: build the frame,
 * flush, send, sleep, read a 9-byte head, check it, then read the rest. The outcome is left in
 * Result as one of the RESULT constants, which GetComResultMessage turns into text for a locale
 * number.
 */
using System;
using System.Threading;

namespace P12ModbusTcp1
{
    /// <summary>
    /// d/^
    /// d/^ クラス化したMODBUS/TCP通信プロトコルクラス
    /// d/^ 
    /// d/^ ※ 通信データ数：読込み単体レジスタ最大数＝125個、書込み単体レジスタ最大数 =123個
    /// d/^
    /// d/^ ～使用法～
    /// d/^   １．コンストラクタの引数のCTcpIp1クラスのフィールドを正しく初期化する
    /// d/^
    /// d/^   ２．読込みは「ReadData」メソッド、書込みは「WriteData」メソッドを使用する
    /// d/^
    /// </summary>
    /// <seealso cref="P13TcpIp1.CTcpIp1"/>
    public class CModbusTcp1
    {
        public const string NAME = "MODBUS/TCP";

        /// <summary>
        /// Per-locale names looked up by GetProtocolName; all four hold the same text as NAME.
        /// </summary>
        public  const string NAME1041 = "MODBUS/TCP";
        public  const string NAME1033 = "MODBUS/TCP";
        public  const string NAME2052 = "MODBUS/TCP";
        public  const string NAME1028 = "MODBUS/TCP";

        /// <summary>
        /// d/^
        /// d/^ モジュールに登録した通信で使用するメッセージ
        /// d/^  「result」(通信で発生した理由) ・・・ 値の意味は以下の定数定義を参照のこと
        /// d/^
        /// </summary>
        public static string[] ComResultMessage1033 = {  "",
                                                    	    "",
                                                    	    "",
                                                    	    "",
                                                        	"",
                                                        	"Abnormal message received",
                                                        	"Transmission timeout",
                                                        	"Reception timeout",
                                                        	"",
                                                        	"Received exception code 1",
                                                        	"Received exception code 2",
                                                        	"Received exception code 3",
                                                        	"Received exception code 4",
                                                        	"Received other exception code (over code 4)"
                                                      	 };

        /// <summary>
        /// Japanese counterpart of ComResultMessage1033, with the same 14 entries in the same
        /// order, so one Result value indexes either table; GetComResultMessage picks this one only
        /// for locale 1041.
        /// </summary>
        public static string[] ComResultMessage1041 = {  "",
                                                        	"",
                                                        	"",
                                                        	"",
                                                        	"",
                                                        	"受信電文異常",
                                                        	"送信タイムアウト",
                                                        	"受信タイムアウト",
                                                        	"",
                                                        	"例外コード1受信",
                                                        	"例外コード2受信",
                                                        	"例外コード3受信",
                                                        	"例外コード4受信",
                                                        	"その他の例外コード受信 (コード5以上)"
                                                         };

        /// <summary>
        /// MODBUS/TCPで読込み一度に取りだせるデータ数の最大値
        /// </summary>
        private const int MAX_READDATA_NUM = 125;   

        /// <summary>
        /// MODBUS/TCPで書込み一度に取りだせるデータ数の最大値
        /// </summary>
        private const int MAX_WRITDATA_NUM = 123;       

        /// <summary>
        /// データバッファ数
        /// </summary>
        private const int MAX_DATA_NUM = 125;       

        /// <summary>
        /// クラスのバージョン
        /// </summary>
        public const int VERSION = 1;


        /// <summary>
        /// 初期状態を意味
        /// </summary>
        private const int STATUS0_IDLE = 0;     

        /// <summary>
        /// 通信結果の「初期状態」
        /// </summary>
        public const int RESULT0_IDLE = 0;  

        /// <summary>
        /// 通信結果の「送受信を完了」
        /// </summary>
        public const int RESULT1_RECEND = 1;    


        /// <summary>
        /// 通信結果の「想定外パターン受信」
        /// </summary>
        public const int RESULT5_TEXTERR = 5;   

        /// <summary>
        /// 通信結果の「送信タイムアウト」
        /// </summary>
        public const int RESULT6_SENDERR = 6;   
        
        /// <summary>
        /// 通信結果の「受信タイムアウト」
        /// </summary>
        public const int RESULT7_RECERR  = 7;   


        /// <summary>
        /// 通信結果の 例外コード1受信
        /// </summary>
        public const int RESULT9_EXCEPTION_CODE1 = 9;

        /// <summary>
        /// 通信結果の 例外コード2受信
        /// </summary>
        public const int RESULT10_EXCEPTION_CODE2 = 10;

        /// <summary>
        /// 通信結果の 例外コード3受信
        /// </summary>
        public const int RESULT11_EXCEPTION_CODE3 = 11;

        /// <summary>
        /// 通信結果の 例外コード4受信
        /// </summary>
        public const int RESULT12_EXCEPTION_CODE4 = 12;

        /// <summary>
        /// 通信結果の その他の例外コード(>=5)受信
        /// </summary>
        public const int RESULT13_EXCEPTION_CODE_OTHER = 13;

        // CComThread が使う名前(上の結果コードの別名、WRITE_RANGE_ERR はこのクラスでは発生しない)
        public const int RESULT_CH_NUM_ERR = RESULT5_TEXTERR, RESULT_EOT_DATA = RESULT6_SENDERR, RESULT_TIME_OUT = RESULT7_RECERR,
            RESULT_SYSTEM_LOAD_ERR = RESULT9_EXCEPTION_CODE1, RESULT_ITEM_NUM_ERR = RESULT10_EXCEPTION_CODE2,
            RESULT_PARAMETER_ERR = RESULT11_EXCEPTION_CODE3, RESULT_DEVICE_ERR = RESULT12_EXCEPTION_CODE4, RESULT_WRITE_RANGE_ERR = 20;

        /// <summary>
        /// Guards every property below; each get or set takes it on its own, so the lock covers
        /// single field accesses, not a whole send-and-receive exchange.
        /// </summary>
        private Object m_Lock;

        /// <summary>
        /// P13TcpIp1.CTcpIp1クラスのフィールド
        /// </summary>
        private P13TcpIp1.CTcpIp1 m_TcpIp;

        /// <summary>
        /// 通信結果
        /// </summary>
        private int m_Result;

        /// <summary>
        /// 通信結果(拡張)
        /// </summary>
        private int m_ExtResult;

        /// <summary>
        /// 通信相手のアドレス
        /// </summary>
        private int m_Address;

        /// <summary>
        /// 状態
        /// </summary>
        private int m_Status;

        /// <summary>
        /// アドレス番号
        /// </summary>
        private ushort m_ValId;

        /// <summary>
        /// 値の配列
        /// </summary>
        private float[] m_Val;

        /// <summary>
        /// 読込み・書込みの数
        /// </summary>
        private int m_DataLen;

        /// <summary>
        /// 受信した例外コード
        /// </summary>
        private byte m_RecExceptionCode;

        /// <summary>
        /// トランザクション識別子
        /// </summary>
        private ushort m_TransferId;
        /// <summary>
        /// Connection that owns SendBuffer, RecBuffer and SendLength. Every exchange reads and
        /// writes these buffers directly, so it must be non-null with Stat.IsActCom true or
        /// ReadData and the writes return without sending.
        /// </summary>
        public P13TcpIp1.CTcpIp1 TcpIp
        {
            get { lock (m_Lock) { return m_TcpIp; } }
            set { lock (m_Lock) { m_TcpIp = value; } }
        }

        /// <summary>
        /// Outcome of the last exchange as a RESULT constant; it is not touched when an exchange
        /// returns early for lack of an active connection.
        /// </summary>
        public int Result
        {
            get { lock (m_Lock) { return m_Result; } }
            internal set {lock (m_Lock) { m_Result = value; } }
        }

        /// <summary>
        /// Only the constructor writes this in the code here, setting it to the idle value.
        /// </summary>
        public int ExtResult
        {
            get { lock (m_Lock) { return m_ExtResult; } }
            internal set { lock (m_Lock) { m_ExtResult = value; } }
        }

        /// <summary>
        /// Unit number placed in byte 6 of each request and compared with byte 6 of the reply.
        /// </summary>
        public int Address
        {
            get { lock (m_Lock) { return m_Address; } }
            set
            {

                // 自動補正
                if (value < 0) { value = 1; }
                else if (255 < value) { value = 255; }

                // By here value is in 0..255: for example -5 became 1 and 300 became 255, while 0
                // is kept because only negatives are raised.
                lock (m_Lock) { m_Address = value; }

            }
        }

        private int Status
        {
            get { lock (m_Lock) { return m_Status; } }
            set
            {
                lock (m_Lock) { m_Status = value; }
            }
        }

        /// <summary>
        /// First register address, sent high byte first in bytes 8 and 9 of every request.
        /// </summary>
        public ushort ValId
        {
            get { lock (m_Lock) { return m_ValId; } }
            set { lock (m_Lock) { m_ValId = value; } }

        }

        /// <summary>
        /// Register values: ReadData fills entries 0..DataLen-1 and the writes send the same range,
        /// so a replacement array must hold at least DataLen entries.
        /// </summary>
        public float[] Val
        {
            get { lock (m_Lock) { return m_Val; } }
            set { lock (m_Lock) { m_Val = value; } }
        }

        /// <summary>
        /// Register count per exchange, clamped to 1..125 on set: 0 becomes 1 and 200 becomes 125.
        /// A value of 124 or 125 is accepted here, but WriteData10h refuses it.
        /// </summary>
        public int DataLen
        {
            get { lock (m_Lock) { return m_DataLen; } }
            set
            {
                if (value < 1) { value = 1; }
                else if (MAX_DATA_NUM < value)
                {
                    value = MAX_DATA_NUM;
                }
                lock (m_Lock) { m_DataLen = value; }

            }
        }

        /// <summary>
        /// Modbus exception code taken from byte 8 of the last exception reply; reset to 0 when a
        /// reply passes every check.
        /// </summary>
        public byte RecExceptionCode
        {
            get { lock (m_Lock) { return m_RecExceptionCode; } }
            private set { lock (m_Lock) { m_RecExceptionCode = value; } }
        }

        /// <summary>
        /// Transaction identifier. Each request builder increments it before use, so the first
        /// frame carries 1, and after 65535 the ushort cast wraps it to 0.
        /// </summary>
        public ushort TransferId
        {
            get { lock (m_Lock) { return m_TransferId; } }
            set { lock (m_Lock) { m_TransferId = value; } }
        }
        /// <summary>
        /// d/^
        /// d/^ クラスの初期化（通信の条件）（パラメータ有り）
        /// d/^
        /// </summary>
        public CModbusTcp1(P13TcpIp1.CTcpIp1 tcpIp)
        {

            // The lock is created before anything else. The remaining fields are assigned directly
            // rather than through the properties, so Address and DataLen start at 1 without going
            // through clamping.
            this.m_Lock = new object();

            this.m_TcpIp = tcpIp;
            this.m_Result = RESULT0_IDLE;
            this.m_ExtResult = RESULT0_IDLE;

            this.m_Address = 1;
            this.m_Status = STATUS0_IDLE;

            this.m_ValId = 0;

            // Sized to the 125-register read limit, so any clamped DataLen fits.
            this.m_Val = new float[MAX_DATA_NUM];

            this.m_DataLen = 1;

            this.m_RecExceptionCode = 0;
            this.m_TransferId = 0;
        }


        /// <summary>
        /// d/^
        /// d/^ データを読み込む
        /// d/^
        /// </summary>
        public void ReadData(int sleepTime)
        {

            // 通信できる状態でなければ待機
            if ((this.m_TcpIp == null) || (this.m_TcpIp.Stat.IsActCom == false))
            {
                // Returning here sends nothing and leaves Result and Val as they were.
                return;
            }

            // Fills SendBuffer and SendLength; it must run before SendMessage, which sends what
            // the buffer holds.
            this.MakeReadDataMes();

            // 送信
            TcpIp.Flush();
            TcpIp.SendMessage();

            // IsCompleted is checked after each SendMessage and RecMessage call; a false value
            // after sending gives the send timeout code, and a false value after receiving gives
            // the receive timeout code.
            if (TcpIp.Stat.IsCompleted == false)
            {
                this.Result = RESULT6_SENDERR;
                return;
            }

            // 次の電文までの通信の間隔
            Thread.Sleep(sleepTime);

            // 受信
            TcpIp.RecMessage(9);
            // The first read takes 9 bytes: the 7-byte MBAP header, the function code, and one
            // more byte. That byte is the byte count in a normal reply or the exception code in an
            // error reply.
            if (TcpIp.Stat.IsCompleted == false)
            {
                this.Result = RESULT7_RECERR;
                return;
            }

            // 送信と同じトランザクション識別Noかを確認
            if (TcpIp.RecBuffer[0] != TcpIp.SendBuffer[0]) { this.Result = RESULT5_TEXTERR; return; }
            // Bytes 0-1 must equal the transaction id just sent, so a reply to any other frame is
            // rejected as a text error.
            if (TcpIp.RecBuffer[1] != TcpIp.SendBuffer[1]) { this.Result = RESULT5_TEXTERR; return; }

            // プロトコル識別子確認
            if (TcpIp.RecBuffer[2] != TcpIp.SendBuffer[2]) { this.Result = RESULT5_TEXTERR; return; }
            // Bytes 2-3 must echo the zero protocol id written by MakeReadDataMes.
            if (TcpIp.RecBuffer[3] != TcpIp.SendBuffer[3]) { this.Result = RESULT5_TEXTERR; return; }

            // ユニhットNoの確認
            if (TcpIp.RecBuffer[6] != TcpIp.SendBuffer[6]) { this.Result = RESULT5_TEXTERR; return; }


            // functionがおかしくないかを確認（例外コードかも含んだ返答）
            if ((TcpIp.RecBuffer[7] & 0x80) != 0)
            {
                // A set high bit on the function code (0x83 for a read) marks a Modbus exception
                // reply; byte 8 then holds the exception code, and no further bytes are read.
                this.RecExceptionCode = TcpIp.RecBuffer[8];
                // GetExceptionCode maps byte 8 no matter what Result held: code 2 gives 10, and
                // code 7 gives 13.
                this.Result = GetExceptionCode(this.Result);
                return;
            }

            // functionがおかしくないかを確認(整合性がおかしい)
            if (TcpIp.RecBuffer[7] != TcpIp.SendBuffer[7]) { this.Result = RESULT5_TEXTERR; return; }


            // 受信フレーム長が0 がおかしくないかを確認
            if ((TcpIp.RecBuffer[4] != 0) || (TcpIp.RecBuffer[5] != (TcpIp.RecBuffer[8] + 3)) || (TcpIp.RecBuffer[8] != (this.DataLen * 2))) { this.Result = RESULT5_TEXTERR; return; }


            // 例外エラーコードは「0」（エラーなし）を代入し、データを読み込む
            this.RecExceptionCode = 0;

            // 読込み値を取得
            TcpIp.RecMessage(TcpIp.RecBuffer[8]);
            // The length check above requires header length = byte count + 3 (unit, function and
            // count bytes) and byte count = 2 × DataLen; for DataLen 2 that is count 4 and length
            // 7. The second read then takes exactly byte count bytes.
            if (TcpIp.Stat.IsCompleted == false)
            {
                this.Result = RESULT7_RECERR;
                return;
            }
            // GetReadData reads from index 0 of RecBuffer, where the register bytes of the second
            // read are taken to be, not the 9-byte head.
            GetReadData();


            // 通信完了
            this.Result = CModbusTcp1.RESULT1_RECEND;

        }

        /// <summary>
        /// d/^
        /// d/^ 読込み電文を作成
        /// d/^
        /// d/^ (size調整と送信バイト数の入力も済み)
        /// </summary>
        private void MakeReadDataMes()
        {
            // Incremented through the locked property, then split high byte first into bytes 0-1.
            this.TransferId = (ushort)(this.TransferId + 1);
            TcpIp.SendBuffer[0] = (byte)((this.TransferId >> 8) & 0x00ff);
            TcpIp.SendBuffer[1] = (byte)((this.TransferId >> 0) & 0x00ff);

            // プロトコール識別子
            TcpIp.SendBuffer[2] = 0;
            TcpIp.SendBuffer[3] = 0;

            // 受信フレームの長さ(2byteのみなので６になる)
            TcpIp.SendBuffer[4] = 0;
            // Length counts the bytes after byte 5: unit, function, two address bytes and two
            // count bytes, giving 6.
            TcpIp.SendBuffer[5] = 6;

            // ユニットNo
            TcpIp.SendBuffer[6] = (byte)(this.Address);

            // ファンクションコード
            TcpIp.SendBuffer[7] = 0x03;


            // 先頭のアドレス番号
            TcpIp.SendBuffer[8] = (byte)((this.ValId >> 8) & 0x00ff);
            TcpIp.SendBuffer[9] = (byte)((this.ValId >> 0) & 0x00ff);

            // レジスタ数
            TcpIp.SendBuffer[CModbusTcp1.RESULT10_EXCEPTION_CODE2] = (byte)((this.DataLen >> 8) & 0x00ff);
            // RESULT10_EXCEPTION_CODE2 and RESULT11_EXCEPTION_CODE3 equal 10 and 11, so these
            // lines write bytes 10 and 11; changing those result constants would move fields
            // within the frame.
            TcpIp.SendBuffer[CModbusTcp1.RESULT11_EXCEPTION_CODE3] = (byte)((this.DataLen >> 0) & 0x00ff);

            // RESULT12_EXCEPTION_CODE4 is 12, the total frame size: 7 header bytes plus the
            // function, two address bytes and two count bytes.
            TcpIp.SendLength = CModbusTcp1.RESULT12_EXCEPTION_CODE4;
        }

        /// <summary>
        /// Turns each big-endian byte pair into an unsigned value 0..65535 stored as float; bytes
        /// 0x01 0x2C give 300. Values are not sign-extended.
        /// </summary>
        private void GetReadData()
        {

            for (int i = 0; i < this.DataLen; i++)
            {
                this.Val[i] = (TcpIp.RecBuffer[i * 2 + 0] * 256 + TcpIp.RecBuffer[i * 2 + 1]);
            }

        }


        /// <summary>
        /// Chooses the function by DataLen alone: 1 uses 0x06 and sends only Val[0], and 2 or more
        /// use 0x10.
        /// </summary>
        public void WriteData(int sleepTime)
        {
            // 1つの場合は６番ファンクションコードにする
            if (this.DataLen == 1)
            {
                this.WriteData06h(sleepTime);
            }

            // 2つ以上は１０番ファンクションコードにする
            else
            {
                this.WriteData10h(sleepTime);
            }

        }
        /// <summary>
        /// Writes Val[0] to register ValId with function 0x06 and expects the device to echo the
        /// request.
        /// </summary>
        public void WriteData06h(int sleepTime)
        {

            // 通信できる状態でなければ待機
            if ((this.m_TcpIp == null) || (this.m_TcpIp.Stat.IsActCom == false))
            {
                return;
            }

            // Builds the fixed 12-byte request; DataLen is not placed in it.
            this.MakeWriteDataMes06h();

            // 送信
            TcpIp.Flush();

            TcpIp.SendMessage();

            if (TcpIp.Stat.IsCompleted == false)
            {
                this.Result = RESULT6_SENDERR;
                return;
            }

            // 次の電文までの通信の間隔
            Thread.Sleep(sleepTime);

            // 受信
            TcpIp.RecMessage(9);


            // As with reads, the first 9 bytes cover the header, the function code and the first
            // echoed byte, which is the address high byte.
            if (TcpIp.Stat.IsCompleted == false)
            {
                this.Result = RESULT7_RECERR;
                return;
            }


            // 送信と同じトランザクション識別NoかMODBUSかを確認
            if (TcpIp.RecBuffer[0] != TcpIp.SendBuffer[0]) { this.Result = RESULT5_TEXTERR; return; }
            if (TcpIp.RecBuffer[1] != TcpIp.SendBuffer[1]) { this.Result = RESULT5_TEXTERR; return; }

            // プロトコル識別子は必ず0x0000
            if (TcpIp.RecBuffer[2] != TcpIp.SendBuffer[2]) { this.Result = RESULT5_TEXTERR; return; }
            if (TcpIp.RecBuffer[3] != TcpIp.SendBuffer[3]) { this.Result = RESULT5_TEXTERR; return; }

            // ユニhットNoの確認
            if (TcpIp.RecBuffer[6] != TcpIp.SendBuffer[6]) { this.Result = RESULT5_TEXTERR; return; }

            // functionがおかしくないかを確認（例外コードかも含んだ返答）
            if ((TcpIp.RecBuffer[7] & 0x80) != 0)
            {
                // Same exception handling as ReadData; for this function the error function code
                // is 0x86.
                this.RecExceptionCode = TcpIp.RecBuffer[8];
                this.Result = GetExceptionCode(this.Result);
                return;
            }

            // functionがおかしくないかを確認(整合性がおかしい)
            if (TcpIp.RecBuffer[7] != TcpIp.SendBuffer[7]) { this.Result = RESULT5_TEXTERR; return; }

            // 受信フレーム長が0 がおかしくないかを確認
            if ((TcpIp.RecBuffer[4] != 0) || (TcpIp.RecBuffer[5] != 6) || (TcpIp.RecBuffer[8] != TcpIp.SendBuffer[8])) { this.Result = RESULT5_TEXTERR; return; }

            // Reads the remaining three echoed bytes into the start of RecBuffer. They are
            // compared with send bytes 9, 10 and 11: the address low byte and the two value bytes.
            TcpIp.RecMessage(3);

            // 送信したデータと同じ値が帰ってきているかを確認(引き戻したレジスタ番号2byteと、設定値2byteのみなので、4byte分のデータを比較)
            if (TcpIp.RecBuffer[0] != TcpIp.SendBuffer[9]) { this.Result = RESULT5_TEXTERR; return; }
            if (TcpIp.RecBuffer[1] != TcpIp.SendBuffer[RESULT10_EXCEPTION_CODE2]) { this.Result = RESULT5_TEXTERR; return; }
            if (TcpIp.RecBuffer[2] != TcpIp.SendBuffer[RESULT11_EXCEPTION_CODE3]) { this.Result = RESULT5_TEXTERR; return; }


            // 例外エラーコードは「0」（エラーなし）を代入し、データを読み込む
            this.RecExceptionCode = 0;


            // 通信完了
            this.Result = CModbusTcp1.RESULT1_RECEND;

        }

        private void MakeWriteDataMes06h()
        {
            this.TransferId = (ushort)(this.TransferId + 1);
            TcpIp.SendBuffer[0] = (byte)((this.TransferId >> 8) & 0x00ff);
            TcpIp.SendBuffer[1] = (byte)((this.TransferId >> 0) & 0x00ff);

            // プロトコール識別子
            TcpIp.SendBuffer[2] = 0;
            TcpIp.SendBuffer[3] = 0;

            // 受信フレームの長さ
            TcpIp.SendBuffer[4] = 0;
            // Same fixed length 6 as a read: unit, function, two address bytes and one 2-byte
            // value.
            TcpIp.SendBuffer[5] = 6;

            // ユニットNo
            TcpIp.SendBuffer[6] = (byte)(this.Address);

            // ファンクションコード
            TcpIp.SendBuffer[7] = 0x06;

            // 先頭のアドレス番号
            TcpIp.SendBuffer[8] = (byte)((this.ValId >> 8) & 0x00ff);
            TcpIp.SendBuffer[9] = (byte)((this.ValId >> 0) & 0x00ff);


            // 値
            TcpIp.SendBuffer[CModbusTcp1.RESULT10_EXCEPTION_CODE2] = (byte)(((ushort)this.Val[0] >> 8) & 0x00ff);
            // The float is cast to ushort first, dropping any fraction, so 12.7 is sent as 12,
            // high byte before low byte.
            TcpIp.SendBuffer[CModbusTcp1.RESULT11_EXCEPTION_CODE3] = (byte)(((ushort)this.Val[0] >> 0) & 0x00ff);


            // 12 again, the fixed size of a single-register frame.
            TcpIp.SendLength = CModbusTcp1.RESULT12_EXCEPTION_CODE4;
        }


        /// <summary>
        /// 一度に書込むレジスタ数が２以上の場合はFC:16を使用
        /// </summary>
        public void WriteData10h(int sleepTime)
        {

            // 通信できる状態でなければ待機
            if ((this.m_TcpIp == null) || (this.m_TcpIp.Stat.IsActCom == false))
            {
                return;
            }

            // Only DataLen 124 or 125 reaches this, since the setter clamps to 125. The request is
            // refused before anything is sent and is reported with the text-error code.
            if (MAX_WRITDATA_NUM < this.DataLen)
            {
                this.Result = RESULT5_TEXTERR;
                return;
            }

            this.MakeWriteDataMes10h();

            // 送信
            TcpIp.Flush();

            TcpIp.SendMessage();

            if (TcpIp.Stat.IsCompleted == false)
            {
                this.Result = RESULT6_SENDERR;
                return;
            }

            // 次の電文までの通信の間隔
            Thread.Sleep(sleepTime);

            // 受信
            TcpIp.RecMessage(9);


            if (TcpIp.Stat.IsCompleted == false)
            {
                this.Result = RESULT7_RECERR;
                return;
            }


            // 送信と同じトランザクション識別NoかMODBUSかを確認
            if (TcpIp.RecBuffer[0] != TcpIp.SendBuffer[0]) { this.Result = RESULT5_TEXTERR; return; }
            if (TcpIp.RecBuffer[1] != TcpIp.SendBuffer[1]) { this.Result = RESULT5_TEXTERR; return; }

            // プロトコル識別子は必ず0x0000
            if (TcpIp.RecBuffer[2] != TcpIp.SendBuffer[2]) { this.Result = RESULT5_TEXTERR; return; }
            if (TcpIp.RecBuffer[3] != TcpIp.SendBuffer[3]) { this.Result = RESULT5_TEXTERR; return; }

            // ユニhットNoの確認
            if (TcpIp.RecBuffer[6] != TcpIp.SendBuffer[6]) { this.Result = RESULT5_TEXTERR; return; }

            // functionがおかしくないかを確認（例外コードかも含んだ返答）
            if ((TcpIp.RecBuffer[7] & 0x80) != 0)
            {
                this.RecExceptionCode = TcpIp.RecBuffer[8];
                this.Result = GetExceptionCode(this.Result);
                return;
            }

            // functionがおかしくないかを確認(整合性がおかしい)
            if (TcpIp.RecBuffer[7] != TcpIp.SendBuffer[7]) { this.Result = RESULT5_TEXTERR; return; }

            // 受信フレーム長が0 がおかしくないかを確認
            if ((TcpIp.RecBuffer[4] != 0) || (TcpIp.RecBuffer[5] != 6) || (TcpIp.RecBuffer[8] != TcpIp.SendBuffer[8])) { this.Result = RESULT5_TEXTERR; return; }

            // For function 0x10 the reply echoes the start address and register count, which sit
            // at send bytes 8 to 11, so the same four-byte comparison as WriteData06h applies.
            TcpIp.RecMessage(3);

            // 送信したデータと同じ値が帰ってきているかを確認(引き戻したレジスタ番号2byteと、設定値2byteのみなので、4byte分のデータを比較)
            if (TcpIp.RecBuffer[0] != TcpIp.SendBuffer[9]) { this.Result = RESULT5_TEXTERR; return; }
            if (TcpIp.RecBuffer[1] != TcpIp.SendBuffer[RESULT10_EXCEPTION_CODE2]) { this.Result = RESULT5_TEXTERR; return; }
            if (TcpIp.RecBuffer[2] != TcpIp.SendBuffer[RESULT11_EXCEPTION_CODE3]) { this.Result = RESULT5_TEXTERR; return; }

            // 例外エラーコードは「0」（エラーなし）を代入し、データを読み込む
            this.RecExceptionCode = 0;

            // 通信完了
            this.Result = CModbusTcp1.RESULT1_RECEND;


        }

        /// <summary>
        /// The frame is 13 header bytes (7 MBAP, then the function, two address bytes, two count
        /// bytes and one byte count), followed by two bytes per register.
        /// </summary>
        private void MakeWriteDataMes10h()
        {
            this.TransferId = (ushort)(this.TransferId + 1);
            TcpIp.SendBuffer[0] = (byte)((this.TransferId >> 8) & 0x00ff);
            TcpIp.SendBuffer[1] = (byte)((this.TransferId >> 0) & 0x00ff);

            // プロトコール識別子
            TcpIp.SendBuffer[2] = 0;
            TcpIp.SendBuffer[3] = 0;

            // 受信フレームの長さ
            TcpIp.SendBuffer[4] = 0;
            // Counts from the unit byte through the last value: 7 fixed bytes plus 2 per register,
            // so 3 registers give 13. With at most 123 registers this reaches 253 and fits in one
            // byte.
            TcpIp.SendBuffer[5] = (byte)(7 + 2 * this.DataLen);

            // ユニットNo
            TcpIp.SendBuffer[6] = (byte)(this.Address);

            // ファンクションコード
            TcpIp.SendBuffer[7] = 0x10;

            // 先頭のアドレス番号
            TcpIp.SendBuffer[8] = (byte)((this.ValId >> 8) & 0x00ff);
            TcpIp.SendBuffer[9] = (byte)((this.ValId >> 0) & 0x00ff);

            // レジスタ数
            TcpIp.SendBuffer[CModbusTcp1.RESULT10_EXCEPTION_CODE2] = (byte)((this.DataLen >> 8) & 0x00ff);
            TcpIp.SendBuffer[CModbusTcp1.RESULT11_EXCEPTION_CODE3] = (byte)((this.DataLen >> 0) & 0x00ff);

            // バイト
            TcpIp.SendBuffer[CModbusTcp1.RESULT12_EXCEPTION_CODE4] = (byte)(2 * this.DataLen);


            // 値
            int i = CModbusTcp1.RESULT13_EXCEPTION_CODE_OTHER;
            // Values start at byte 13, the value of RESULT13_EXCEPTION_CODE_OTHER. Each value is
            // truncated to ushort and written high byte first, advancing i by two.
            for (int j = 0; j < this.DataLen; j++)
            {
                TcpIp.SendBuffer[i++] = (byte)(((ushort)this.Val[j] >> 8) & 0x00ff);
                TcpIp.SendBuffer[i++] = (byte)(((ushort)this.Val[j] >> 0) & 0x00ff);
            }

            // i ends at 13 + 2 × DataLen, for example 19 for three registers, and that becomes the
            // number of bytes sent.
            TcpIp.SendLength = i;
        }

        /// <summary>
        ///  例外コードの受信の場合の結果代入
        /// </summary>
        private int GetExceptionCode(int result)
        {
            // Decides from byte 8 of the reply only; the result argument is overwritten in every
            // branch.
            switch (this.m_TcpIp.RecBuffer[8])
            {
                case 1:
                    result = CModbusTcp1.RESULT9_EXCEPTION_CODE1;
                    break;
                case 2:
                    result = CModbusTcp1.RESULT10_EXCEPTION_CODE2;
                    break;
                case 3:
                    result = CModbusTcp1.RESULT11_EXCEPTION_CODE3;
                    break;
                case 4:
                    result = CModbusTcp1.RESULT12_EXCEPTION_CODE4;
                    break;
                // Exception code 0 and any code above 4 land here and give 13.
                default:
                    result = CModbusTcp1.RESULT13_EXCEPTION_CODE_OTHER;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Each named locale returns its own constant, and unknown locales fall back to the 1033
        /// name; all of them hold the same string.
        /// </summary>
        public static string GetProtocolName(int locate)
        {
            switch (locate)
            {
                case 1041: return CModbusTcp1.NAME1041;
                case 1033: return CModbusTcp1.NAME1033;
                case 2052: return CModbusTcp1.NAME2052;
                case 1028: return CModbusTcp1.NAME1028;
                default:   return CModbusTcp1.NAME1033;
            }
        }

        /// <summary>
        /// d/^
        /// d/^ この通信で出る通知メッセージを抽出
        /// d/^　引数：
        /// d/^       result ・・・ 通信で発生した理由  (定数に該当するものを記入しているか確認していください)
        /// d/^
        /// </summary>
        /// <param name="result">通信で発生した理由</param>
        /// <returns>結果を表す文字列</returns>
        public static string GetComResultMessage(int locate, int result)
        {
            // Only 1041 selects the Japanese table; every other locale, listed or not, uses the
            // English one. The result must be 0..13, because it indexes a 14-entry array, and
            // negative or larger values throw IndexOutOfRangeException.
            switch (locate)
            {
                case 1041: return CModbusTcp1.ComResultMessage1041[result];
                case 1033: return CModbusTcp1.ComResultMessage1033[result];
                case 2052: return CModbusTcp1.ComResultMessage1033[result];
                case 1028: return CModbusTcp1.ComResultMessage1033[result];
                default: return CModbusTcp1.ComResultMessage1033[result];
            }
        }

        /// <summary>
        /// Same lookup as the two-argument form; extResult does not change the returned text.
        /// </summary>
        public static string GetComResultMessage(int locate, int result, int extResult)
        {
            switch (locate)
            {
                case 1041: return CModbusTcp1.ComResultMessage1041[result];
                case 1033: return CModbusTcp1.ComResultMessage1033[result];
                case 2052: return CModbusTcp1.ComResultMessage1033[result];
                case 1028: return CModbusTcp1.ComResultMessage1033[result];
                default: return CModbusTcp1.ComResultMessage1033[result];
            }
        }
    }


    /// <summary>
    /// Version text kept apart from CModbusTcp1.VERSION, which is an int.
    /// </summary>
    public static class CAbout
    {
        public const string VERSION = "0.0";
    }
}
