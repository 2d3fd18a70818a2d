/*
 * Runs the ANSI X3.28 polling (read) and selecting (write) exchanges with a device at a two-digit
 * address over the port held by CCom1. ReadData sends a poll and feeds each received byte to
 * GetRecBuff, which uses Status as a state machine (STX, then ETX or ETB, then BCC) through RecPol
 * and gathers the text in m_WorkBuffer. GetTextData and GetData then split that text into Str, and
 * the loop requests further ETB blocks with ACK until the reply ends. WriteData builds selecting
 * frames with MakeWriteText, splitting WriteCh/Str pairs into blocks under 128 bytes, and RecSel
 * turns the ACK or NAK reply into a result. ReadData and WriteData share m_IsBlock, Status and the
 * CCom1 buffers, so they must not run at the same time.
 */
using System;
using System.Text;
using P04Com1;
using System.Threading;

//
// RKC温調器 ANSI X3.28
//
namespace P05LorbedexCom1
{
    /// <summary>
    /// RKC温調器 ANSI X3.28
    /// </summary>
    public class CLorbedexCom1
    {
        /// <summary>
        /// GetProtocolName returns NAME1041 for locale 1041 and NAME1033 for every other locale.
        /// </summary>
        public const string NAME = "ANSI X3.28";
        public const string NAME1041 = "RKC通信";
        public const string NAME1033 = "ANSI X3.28";
        public const string NAME2052 = "ANSI X3.28";
        public const string NAME1028 = "ANSI X3.28";

        /// <summary>
        /// Sizes Str, WriteCh and Val, and is the upper clamp of DataLen.
        /// </summary>
        private const int MAX_DATA_NUM = 256;

        /// <summary>
        /// バージョン
        /// </summary>
        public const int VERSION = 2;

        /// <summary>
        /// 処理No
        /// </summary>
        /// <remarks>通信状態＝0</remarks>
        public const int STATUS0_IDLE = 0;
        /// <summary>
        /// 処理No
        /// </summary>
        /// <remarks>STX待ち</remarks>
        public const int STATUS1_WAITSTX = 1;
        /// <summary>
        /// 処理No
        /// </summary>
        /// <remarks>ETX待ち</remarks>
        public const int STATUS2_WAITETX = 2;
        /// <summary>
        /// 処理No
        /// </summary>
        /// <remarks>BCC待ち</remarks>
        public const int STATUS3_WAITBCC = 3;
        /// <summary>
        /// 処理No
        /// </summary>
        /// <remarks>ACK待ち</remarks>
        public const int STATUS4_WAITACK = 4;

        /// <summary>
        /// 通信結果No
        /// </summary>
        /// <remarks>Idle(処理中)</remarks>
        public const int RESULT0_IDLE = 0;
        /// <summary>
        /// 通信結果No
        /// </summary>
        /// <remarks>受信完了</remarks>
        public const int RESULT1_RECEND = 1;
        /// <summary>
        /// 通信結果No
        /// </summary>
        /// <remarks>NAK受信</remarks>
        public const int RESULT2_NAK = 2;
        /// <summary>
        /// 通信結果No
        /// </summary>
        /// <remarks>EOT受信</remarks>
        public const int RESULT3_EOT = 3;
        /// <summary>
        /// 通信結果No
        /// </summary>
        /// <remarks>BCCシーケンスエラー</remarks>
        public const int RESULT4_BCCERR = 4;
        /// <summary>
        /// 通信結果No
        /// </summary>
        /// <remarks>受信電文異常</remarks>
        public const int RESULT5_TEXTERR = 5;
        /// <summary>
        /// 通信結果No
        /// </summary>
        /// <remarks>送信タイムアウト、ポートが開放の場合</remarks>
        public const int RESULT6_SENDERR = 6;
        /// <summary>
        /// 通信結果No
        /// </summary>
        /// <remarks>受信(オーバーラン、フレーミング、パリテイ)エラー、受信タイムアウト、ポートの受信異常、
        /// ポートが開放(Exceptionコード有り。コレは開放による送信タイムアウトのみ)の場合
        /// </remarks>
        public const int RESULT7_RECERR1 = 7;
        /// <summary>
        /// 通信結果No
        /// </summary>
        /// <remarks>オーバーラン、フレーミング、パリテイエラーの場合</remarks>
        public const int RESULT8_RECERR2 = 8;
        // CComThread が使う名前(上の結果コードの別名、SENSOR_DATA はこのクラスでは発生しない)
        public const int RESULT_SUCCESS = RESULT1_RECEND, RESULT_ILLEGAL_CMD = RESULT2_NAK, RESULT_NO_RESPONSE = RESULT3_EOT,
            RESULT_CHECK_ERR = RESULT4_BCCERR, RESULT_CMD_ERR = RESULT5_TEXTERR, RESULT_EOT_DATA = RESULT6_SENDERR,
            RESULT_TIME_OUT = RESULT7_RECERR1, RESULT_SENSOR_DATA = 20;
        // RecId の値 BASICREAD:StrId 全体を照合する EXTPROTOCOL:StrId の下位2文字を照合する
        public const int RECID_BASICREAD = 0, RECID_EXTPROTOCOL = 2;

        /// <summary>
        /// Caps all reply text gathered over every ETB block of one ReadData; once it is full,
        /// AppendWorkBuffer fails and the reply ends with RESULT5_TEXTERR.
        /// </summary>
        private const int WORKBUFFER_SIZE = 4000;

        /// <summary>
        /// Each property getter and setter takes this lock on its own; no method holds it for a
        /// whole exchange.
        /// </summary>
        private object m_Lock = new object();
        private CCom1 m_Com;

        /// <summary>
        /// Result of the last exchange, one of the RESULT constants; ExtResult carries the port's
        /// exception or receive-error code for results 6 to 8.
        /// </summary>
        private int m_Result;
        private int m_ExtResult;
        private int m_Address;
        private int m_DataLen;

        /// <summary>
        /// Receive state: GetRecBuff dispatches on it and RecPol moves it from STX to ETX/ETB to
        /// BCC.
        /// </summary>
        private int m_Status;

        private string m_StrId;
        private string[] m_Str;
        /// <summary>
        /// Number of trailing StrId characters matched against the reply; 0 matches the whole
        /// StrId.
        /// </summary>
        private int m_RecId;
        private string[] m_WriteCh;
        /// <summary>
        /// Digit count of the channel number that precedes each reply item; 0 means the reply is
        /// one value for Str[0].
        /// </summary>
        private int m_LenCh;

        private bool m_IsWriteCh;
        /// <summary>
        /// True while a multi-block transfer goes on: on reads RecPol sets it when a block ends
        /// with ETB; on writes MakeWriteText sets it when the next pair would not fit the frame.
        /// </summary>
        private bool m_IsBlock;
        /// <summary>
        /// Next WriteCh/Str index to send; it keeps its value across the blocks of one WriteData so
        /// each block resumes where the last stopped.
        /// </summary>
        private int m_wCh;
        /// <summary>
        /// Set once the reply's leading ID has been matched, so later blocks of the same read skip
        /// the check.
        /// </summary>
        private bool m_IsCheckedId;
        /// <summary>
        /// Items parsed so far in the current ReadData, across all blocks.
        /// </summary>
        private int m_DataLenCount;

        private bool m_IsZeroSuppress;
        private UInt16 m_ValId;
        private float[] m_Val;
        private bool m_IsStrData;

        /// <summary>
        /// Reply text of one read: STX at index 0, then text, terminator and BCC appended per
        /// block; the write index is where the next byte goes, the read index is where GetTextData
        /// resumes parsing.
        /// </summary>
        private byte[] m_WorkBuffer;
        private int m_WorkBufferWriteIndex;
        private int m_WorkBufferReadIndex;

        /// <param name="com">CCom1型 接続ポート情報オブジェクト</param>
        public CLorbedexCom1(CCom1 com)
        {
            m_Com = com;
            // m_DataLen starts at 0, a value the DataLen setter can never store, so GetTextData
            // applies no item limit until DataLen is set.
            m_Result = RESULT0_IDLE;
            m_ExtResult = 0;
            m_Address = 0;
            m_DataLen = 0;

            m_Status = STATUS0_IDLE;

            // Default poll identifier; the setter never lets it become empty.
            m_StrId = "0";
            // Elements stay null until ReadData clears them to "".
            m_Str = new string[MAX_DATA_NUM];
            m_RecId = 0;
            m_WriteCh = new string[MAX_DATA_NUM];
            m_LenCh = 0;
            m_IsWriteCh = false;
            m_IsZeroSuppress = false;
            m_ValId = 0;
            m_Val = new float[MAX_DATA_NUM];
            m_IsStrData = false;

            // Work buffer indices are reset only at the start of ReadData, not per block.
            m_WorkBuffer = new byte[WORKBUFFER_SIZE];
            m_WorkBufferWriteIndex = 0;
            m_WorkBufferReadIndex = 0;
        }

        /// <summary>
        /// 通信結果取得
        /// </summary>
        public int Result
        {
            get { lock (m_Lock) return m_Result; }
            // Setters are internal: only this assembly changes the result.
            internal set { lock (m_Lock) m_Result = value; }
        }

        /// <summary>
        /// 通信エラー取得
        /// </summary>
        public int ExtResult
        {
            get { lock (m_Lock) return m_ExtResult; }
            internal set { lock (m_Lock) m_ExtResult = value; }
        }

        /// <summary>
        /// 局番
        /// </summary>
        public int Address
        {
            get { lock (m_Lock) return m_Address; }
            set
            {
                // Clamped to 0..99 because the address goes on the wire as two decimal digits,
                // e.g. 123 becomes 99.
                if (value < 0)
                {
                    value = 0;
                }
                else if (99 < value)
                {
                    value = 99;
                }
                lock (m_Lock) m_Address = value;
            }

        }

        /// <summary>
        /// 取扱いデータ個数
        /// </summary>
        public int DataLen
        {
            get { lock (m_Lock) return m_DataLen; }
            set
            {
                // Clamped to 1..MAX_DATA_NUM; ReadData overwrites it with the parsed item count,
                // so the next read stops after that many items.
                if (value < 1)
                {
                    value = 1;
                }
                else if (MAX_DATA_NUM < value)
                {
                    value = MAX_DATA_NUM;
                }
                lock (m_Lock) m_DataLen = value;
            }
        }

        /// <summary>
        /// 処理状態を得る。
        /// </summary>
        public int Status
        {
            get { lock (m_Lock) return m_Status; }
            internal set { lock (m_Lock) m_Status = value; }
        }

        //--- Read ---
        /// <summary>
        /// 先頭変数
        /// </summary>
        /// <remarks>"0":局番 1文字設定
        /// RecIdと合わせて下位文字から9文字まで使用できます。</remarks>
        public string StrId
        {
            get { lock (m_Lock) return m_StrId; }
            set
            {
                // An empty value is ignored and the previous identifier stays.
                if (value != "")
                {
                    lock (m_Lock) m_StrId = value;
                }
            }
        }

        /// <summary>
        /// Str配列
        /// </summary>
        public string[] Str
        {
            get { lock (m_Lock) return m_Str; }
            set { lock (m_Lock) m_Str = value; }
        }
        /// <summary>
        /// 先頭変数を簡易マッチング
        /// </summary>
        /// <remarks>変数の下位文字を何文字同じかチェックするか
        /// 0:StrIDとの比較を行わない 3:変数の下位3文字をチェックする。</remarks>
        public int RecId
        {
            get { lock (m_Lock) return m_RecId; }
            set
            {
                // Negative values become 0; no upper bound is applied, and GetTextData needs RecId
                // to be no longer than StrId.
                if (value < 0)
                {
                    value = 0;
                }

                lock (m_Lock) m_RecId = value;
            }
        }


        //--- Write ---
        /// <summary>
        /// WriteCh配列
        /// </summary>
        public string[] WriteCh
        {
            get { lock (m_Lock) return m_WriteCh; }
            set { lock (m_Lock) m_WriteCh = value; }
        }

        /// <summary>
        /// WriteCh配列の個数
        /// </summary>
        /// <remarks>ブロックデータ番号</remarks>
        public int LenCh
        {
            get { lock (m_Lock) return m_LenCh; }
            set
            {
                // Values outside 0..3 are ignored and the previous count stays.
                if (0 <= value && value <= 3)
                {
                    lock (m_Lock) m_LenCh = value;
                }
            }
        }

        /// <summary>
        /// Write時にWriteChとStr要素を出力する。
        /// Read電文にWriteCh要素は無いが、LorbedexStr.GetHeadData関数を実行する時に
        ///先頭が下位文字一致でチェック出来る。
        /// </summary>
        public bool IsWriteCh
        {
            get { lock (m_Lock) return m_IsWriteCh; }
            set { lock (m_Lock) m_IsWriteCh = value; }
        }

        /// <summary>
        /// WriteChをWRITEの場合、ゼロサプレスなし強制
        /// </summary>
        public bool IsZeroSuppress
        {
            get { lock (m_Lock) return m_IsZeroSuppress; }
            set { lock (m_Lock) m_IsZeroSuppress = value; }
        }

        /// <summary>
        /// 先頭の数値の変数を簡易マッチング
        /// </summary>
        /// <remarks>数値の変数値を何文字同じかチェックするか
        /// 0:Valとの比較を行わない 3:変数の下位3文字をチェックする。</remarks>
        public UInt16 ValId
        {
            get { lock (m_Lock) return m_ValId; }
            set { lock (m_Lock) m_ValId = value; }
        }

        /// <summary>
        /// float配列
        /// </summary>
        public float[] Val
        {
            get { lock (m_Lock) return m_Val; }
            set { lock (m_Lock) m_Val = value; }
        }

        public bool IsStrData
        {
            get { lock (m_Lock) return m_IsStrData; }
            set { lock (m_Lock) m_IsStrData = value; }
        }

        /// <summary>
        /// 初期情報
        /// </summary>
        /// <param name="sleepTime">処理の前に処理が１周する間隔時間を同じにする場合で、ミリ秒（ｍｓ）で遅延実行時間を指定</param>
        public void ReadData(int sleepTime)
        {
            // With the port closed no frame is sent; the exception code of the port status is
            // reported with RESULT6_SENDERR.
            if (!m_Com.Port.IsOpen)
            {
                Status = STATUS0_IDLE;
                Result = RESULT6_SENDERR;
                ExtResult = m_Com.Stat.Exception;
                return;
            }

            // Per-read state is reset here, not in the block loop, because later blocks append to
            // the same buffer and continue the same count.
            m_IsBlock = false;
            m_IsCheckedId = false;
            m_DataLenCount = 0;

            m_WorkBufferWriteIndex = 0;
            m_WorkBufferReadIndex = 0;
            // Clearing Str means indices the reply does not mention read as "" rather than keeping
            // values from an earlier read.
            for (int i = 0; i < Str.Length; i++)
            {
                Str[i] = "";
            }

            // One pass sends one frame and reads one block; the loop repeats only while the block
            // arrived intact and ended with ETB.
            do
            {
                // Each pass builds a fresh frame from index 0 of SendBuffer.
                m_Com.SendLength = 0;
                Status = STATUS1_WAITSTX;
                Result = RESULT0_IDLE;	//RESULT0を戻り値に入れることはない(往復トランザクション)ので、戻り値に入れる初期化
                m_ExtResult = 0;

                try
                {
                    m_Com.TermLen = m_Com.Port.BytesToRead;
                }
                catch
                {
                    Result = RESULT6_SENDERR;
                    ExtResult = m_Com.Stat.Exception;
                }
                m_Com.RecTextLen();
                // RecLength restarts for every frame; RecPol reads RecBuffer from index 1 up to
                // RecLength - 2 for the BCC, so the count must be fresh.
                m_Com.RecLength = 0;

                // After an ETB block the device is asked for the next block with a lone ACK, sent
                // after the configured send interval.
                if (m_IsBlock)
                {
                    m_Com.ThreadSleep(m_Com.Set.SendInterval);

                    m_Com.SendBuffer[m_Com.SendLength++] = 0x06;
                }
                else
                {
                    m_Com.SendBuffer[m_Com.SendLength++] = 0x04;
                    // Address digits are sent as ASCII: for address 7, 7 / 10 = 0 gives '0' (0x30)
                    // and 7 % 10 = 7 gives '7' (0x37).
                    m_Com.SendBuffer[m_Com.SendLength++] = (byte)((Address / 10) | 0x30);
                    m_Com.SendBuffer[m_Com.SendLength++] = (byte)((Address % 10) | 0x30);

                    // Poll frame is EOT, two address digits, StrId, ENQ; address 7 with StrId "M1"
                    // sends 04 '0' '7' 'M' '1' 05.
                    byte[] byStrHead = System.Text.Encoding.ASCII.GetBytes(StrId);
                    for (int i = 0; i < byStrHead.Length; i++)
                    {
                        m_Com.SendBuffer[m_Com.SendLength++] = byStrHead[i];
                    }
                    m_Com.SendBuffer[m_Com.SendLength++] = 0x05;
                }
                m_Com.SendText();
                // Stat.IsCompleted reports whether SendText finished; otherwise the send is
                // reported as failed with the port's exception code.
                if (m_Com.Stat.IsCompleted)
                {
                    // Optional fixed delay before reading, so a caller can keep the time of each
                    // cycle even.
                    if (0 < sleepTime)
                    {
                        Thread.Sleep(sleepTime);
                    }
                    // GetRecBuff never returns while the result is still idle, so after it only
                    // RESULT1_RECEND clears ExtResult.
                    Result = GetRecBuff(Result);
                    switch (Result)
                    {
                        case RESULT0_IDLE:
                        case RESULT1_RECEND:
                            ExtResult = 0;
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    Result = RESULT6_SENDERR;
                    ExtResult = m_Com.Stat.Exception;
                }
                Status = STATUS0_IDLE;
                // Only a fully received block with a correct BCC is parsed into Str.
                if (Result == RESULT1_RECEND)
                {
                    Result = GetTextData(Result);
                }

            } while ((Result == RESULT1_RECEND) && (m_IsBlock));

            // Through the setter the count is clamped to at least 1, so a read that parsed no item
            // leaves DataLen at 1.
            DataLen = m_DataLenCount;

        }

        /// <summary>
        /// 初期情報
        /// </summary>
        /// <param name="sleepTime">処理の前に処理が１周する間隔時間を同じにする場合で、ミリ秒（ｍｓ）で遅延実行時間を指定</param>
        public void WriteData(int sleepTime)
        {
            // Same closed-port early exit as ReadData.
            if (!m_Com.Port.IsOpen)
            {
                Status = STATUS0_IDLE;
                Result = RESULT6_SENDERR;
                ExtResult = m_Com.Stat.Exception;
                return;
            }

            m_IsBlock = false;
            // Selecting always starts from the first WriteCh/Str pair.
            m_wCh = 0;

            do
            {
                m_Com.SendLength = 0;
                // A selecting frame is answered by ACK or NAK, so GetRecBuff is put straight into
                // the ACK state.
                Status = STATUS4_WAITACK;
                Result = RESULT0_IDLE;	//RESULT0を戻り値に入れることはない(往復トランザクション)ので、戻り値に入れる初期化

                try
                {
                    m_Com.TermLen = m_Com.Port.BytesToRead;
                }
                catch
                {
                    Result = RESULT6_SENDERR;
                    ExtResult = m_Com.Stat.Exception;
                }
                m_Com.RecTextLen();
                m_Com.RecLength = 0;

                //--- 送信電文文字列作成 ---
                Result = MakeWriteText();
                // MakeWriteText returns a non-idle result only when there is nothing to send, and
                // then no frame goes out.
                if (Result == RESULT0_IDLE)
                {
                    m_Com.SendText();
                }
                else
                {

                    Status = STATUS0_IDLE;
                    return;
                }

                if (m_Com.Stat.IsCompleted)
                {
                    if (0 < sleepTime)
                    {
                        Thread.Sleep(sleepTime);
                    }
                    // An ACK gives RESULT1_RECEND, which continues the loop when MakeWriteText
                    // left m_IsBlock set for another block.
                    Result = GetRecBuff(Result);
                    switch (Result)
                    {
                        case RESULT0_IDLE:
                        case RESULT1_RECEND:
                            ExtResult = 0;
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    Result = RESULT6_SENDERR;
                    ExtResult = m_Com.Stat.Exception;
                }
                Status = STATUS0_IDLE;
            } while ((Result == RESULT1_RECEND) && (m_IsBlock));
        }

        private int MakeWriteText()
        {
            int IStart;
            int iResult = RESULT0_IDLE;

            int i;
            // Only the first frame of a selecting sequence carries EOT and the address; later
            // blocks start at STX after the send interval.
            if (!m_IsBlock)
            {
                m_Com.SendBuffer[m_Com.SendLength++] = 0x04;
                m_Com.SendBuffer[m_Com.SendLength++] = (byte)((Address / 10) | 0x30);
                m_Com.SendBuffer[m_Com.SendLength++] = (byte)((Address % 10) | 0x30);
            }
            else
            {
                m_Com.ThreadSleep(m_Com.Set.SendInterval);
            }

            m_Com.SendBuffer[m_Com.SendLength++] = 0x02;	//<STX>

            // Index of the first byte after STX, where the BCC range starts.
            IStart = m_Com.SendLength;
            if (!m_IsBlock)
            {
                // StrId is sent only in the first block; continuation blocks carry only data.
                TextToSbuff(StrId);
            }
            if (IsWriteCh)
            {
                // The loop bound is DataLen, but m_wCh carries the real position, so a
                // continuation block stops once m_wCh reaches DataLen.
                for (i = 0; i < DataLen; i++)
                {
                    if (m_wCh >= DataLen)
                    {
                        break;
                    }
                    else
                    {
                        if ((WriteCh[m_wCh] != "") && (Str[m_wCh] != ""))
                        {
                            // The frame must stay under 128 bytes counting pair, space and comma:
                            // at SendLength 120, WriteCh "1" and Str "25.0" give 120+1+1+4+1 = 127
                            // and fit, while one more byte would push the pair into the next
                            // block.
                            if (128 <= (m_Com.SendLength + WriteCh[m_wCh].Length + 1 + Str[m_wCh].Length + 1))
                            {
                                m_IsBlock = true;
                                break;
                            }

                            TextToSbuff(WriteCh[m_wCh]);
                            m_Com.SendBuffer[m_Com.SendLength++] = 0x20;//<SP>
                            TextToSbuff(Str[m_wCh]);

                            // Pairs are written as "ch value" separated by commas; the last index
                            // has no comma and ends the block sequence.
                            if (m_wCh < (DataLen - 1))
                            {
                                m_Com.SendBuffer[m_Com.SendLength++] = 0x2C;//<,>
                            }
                            else
                            {
                                m_IsBlock = false;
                            }
                        }
                        else
                        {
                            // The first pair with an empty WriteCh or Str ends the list, and no
                            // further block is sent.
                            m_IsBlock = false;
                            break;
                        }
                    }
                    m_wCh++;
                }
            }
            else
            {
                // Without WriteCh the frame carries only Str[0], and an empty Str[0] fails the
                // write.
                if (Str[0] != "")
                {
                    TextToSbuff(Str[0]);
                }
                else
                {
                    iResult = RESULT6_SENDERR;
                    ExtResult = m_Com.Stat.Exception;
                }
            }

            if (iResult == RESULT0_IDLE)
            {
                // ETB tells the device more blocks follow; such a block keeps its trailing comma,
                // which separates it from the next block's first pair.
                if (m_IsBlock)
                {
                    m_Com.SendBuffer[m_Com.SendLength++] = 0x17;//<ETB>
                }
                else
                {
                    // Only the final block drops a trailing comma, left when the list stopped at
                    // an empty pair.
                    if (m_Com.SendBuffer[m_Com.SendLength - 1] == 0x2C)
                    {
                        m_Com.SendLength--;
                    }
                    m_Com.SendBuffer[m_Com.SendLength++] = 0x03;//<ETX>
                }
                // C# evaluates the SendLength++ index before GetBcc's arguments, so the length
                // covers every byte from IStart through ETX or ETB: text "AB" at IStart k puts ETX
                // at k+2, SendLength is k+4 when the argument is read, and len = k+4-1-k = 3.
                m_Com.SendBuffer[m_Com.SendLength++] = GetBcc(m_Com.SendBuffer, IStart, m_Com.SendLength - 1 - IStart);
            }

            return iResult;
        }

        //--- PC受信電文取込み ---
        private int GetRecBuff(int result)
        {

            //ポートの受信完了を待つ
            while (result == RESULT0_IDLE)
            {
                // ポートの受信キャラクタ取り出し
                byte rec = m_Com.RecChar();

                // Reads one byte per pass until some state yields a result; a failed RecChar ends
                // the wait with RESULT7_RECERR1.
                if (m_Com.Stat.IsCompleted)
                {
                    switch (Status)
                    {
                        case STATUS1_WAITSTX:
                            {
                                // While waiting for STX, bytes other than STX and EOT are ignored
                                // and reading goes on.
                                int resultWk = RecPol(rec, result);
                                if (resultWk != RESULT0_IDLE)
                                {
                                    result = resultWk;
                                }
                                if (rec == 0x02)
                                {
                                    if (m_IsBlock)
                                    {
                                        // A later block's STX moves the write index back 2,
                                        // dropping the ETB and BCC appended for the previous
                                        // block, so the new text continues the old one without a
                                        // gap.
                                        if (2 < m_WorkBufferWriteIndex)
                                        {
                                            m_WorkBufferWriteIndex -= 2;
                                        }
                                    }
                                    else
                                    {
                                        // The first STX is stored at index 0 of the work buffer,
                                        // which is why GetTextData starts the ID check at offset
                                        // 1.
                                        if (!AppendWorkBuffer(rec))
                                        {
                                            result = RESULT5_TEXTERR;
                                        }
                                    }
                                }
                            }
                            break;
                        case STATUS2_WAITETX:
                        case STATUS3_WAITBCC:
                            {
                                // Text, the terminator and the BCC byte are all stored before
                                // RecPol looks at them, so GetData can stop at ETX or ETB.
                                if (!AppendWorkBuffer(rec))
                                {
                                    result = RESULT5_TEXTERR;
                                    break;
                                }
                                int resultWk = RecPol(rec, result);
                                if (resultWk != RESULT0_IDLE)
                                {
                                    result = resultWk;
                                }
                            }
                            break;
                        case STATUS4_WAITACK:
                            {
                                // In the ACK state the first byte decides the result; anything but
                                // ACK or NAK is a malformed reply.
                                int resultWk = RecSel(rec, result);
                                if (resultWk != RESULT0_IDLE)
                                {
                                    result = resultWk;
                                }
                            }
                            break;
                        default:
                            {
                                // Receiving in the idle state is treated as a malformed reply.
                                result = RESULT5_TEXTERR;
                            }
                            break;
                    }
                }
                else
                {
                    // 受信異常
                    result = RESULT7_RECERR1;
                    ExtResult = m_Com.Stat.Exception;
                }

                //オーバーラン等受信エラーが一つでもある場合
                if ((result == RESULT0_IDLE) && (m_Com.Stat.ErrReceived != 0))
                {
                    // A receive error from the port overrides the result only if this byte did not
                    // already decide one.
                    result = RESULT8_RECERR2;
                    ExtResult = m_Com.Stat.ErrReceived;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns false rather than growing the buffer when WORKBUFFER_SIZE bytes are already
        /// stored.
        /// </summary>
        private bool AppendWorkBuffer(byte rec)
        {
            if (m_WorkBufferWriteIndex < 0 || m_WorkBuffer.Length <= m_WorkBufferWriteIndex)
            {
                return false;
            }
            m_WorkBuffer[m_WorkBufferWriteIndex] = rec;
            m_WorkBufferWriteIndex++;
            return true;
        }

        /// <summary>
        /// 受信電文解析関数
        /// </summary>
        /// <param name="rec"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        private int RecPol(byte rec, int result)
        {
            // Returns the given result unchanged unless this byte ends the exchange; STX, ETX and
            // ETB only advance Status.
            switch (Status)
            {
                case STATUS3_WAITBCC:
                    // The BCC is the XOR of RecBuffer from index 1 over RecLength - 2 bytes,
                    // compared with the byte just received.
                    if (GetBcc(m_Com.RecBuffer, 1, m_Com.RecLength - 2) != rec)
                    {
                        result = RESULT4_BCCERR;	//BCCシーケンスエラー
                    }
                    else
                    {
                        result = RESULT1_RECEND;	//受信完了
                    }
                    break;
                case STATUS1_WAITSTX:
                    switch (rec)
                    {
                        case 0x02: //<STX>
                            Status = STATUS2_WAITETX;
                            break;
                        case 0x04: //<EOT>
                            result = RESULT3_EOT;
                            break;
                    }
                    break;
                case STATUS2_WAITETX:
                    switch (rec)
                    {
                        case 0x03: //<ETX>
                            Status = STATUS3_WAITBCC;
                            // ETX ends the reply; ETB marks another block to come, which makes
                            // ReadData send ACK after this block.
                            m_IsBlock = false;
                            break;
                        case 0x17: //<ETB>
                            Status = STATUS3_WAITBCC;
                            m_IsBlock = true;
                            break;
                        case 0x04: //<EOT>
                            result = RESULT3_EOT;
                            break;
                    }
                    break;
                default:
                    // In other states an EOT still ends the exchange.
                    if (rec == 0x04) //<EOT>
                    {
                        result = RESULT3_EOT;
                    }
                    break;
            }

            return result;
        }

        /// <summary>
        /// Maps the single reply byte of a selecting frame: ACK succeeds, NAK is reported as NAK,
        /// any other byte is a malformed reply.
        /// </summary>
        private int RecSel(byte rec, int result)
        {
            switch (rec)
            {
                case 0x06: //<ACK>
                    result = RESULT1_RECEND;
                    break;
                case 0x15: //<NAK>
                    result = RESULT2_NAK;
                    break;
                default:
                    result = RESULT5_TEXTERR;
                    break;
            }

            return result;
        }

        /// <summary>
        /// m_WorkBufferに入れた受信データからデータを分解してStr配列に空白テキストデータ等を解析し入れる。
        /// </summary>
        /// <returns>空白データは、受信電文異常とする。</returns>
        private int GetTextData(int result)
        {
            // 先頭ID
            if (!m_IsCheckedId)
            {
                // The ID check runs only at the start of a reply, so a read index past 0 here
                // means the buffer is out of step.
                if (0 != m_WorkBufferReadIndex)
                {
                    // おそらく来ない
                    return RESULT5_TEXTERR;
                }

                string CheckId;
                if (0 != RecId)
                {
                    // Only the last RecId characters are matched: StrId "M1" with RecId 1 checks
                    // "1", with RecId 0 the whole "M1".
                    CheckId = StrId.Substring(StrId.Length - RecId, RecId);
                }
                else
                {
                    CheckId = StrId;
                }

                // Too little text has arrived to hold the ID, so nothing is parsed and the result
                // stays RESULT1_RECEND.
                if (m_WorkBufferWriteIndex < (1 + CheckId.Length))
                {
                    // 到着が遅いためキャンセル
                    return result;
                }

                // The ID is read from RecBuffer at offset 1, just after STX.
                if (System.Text.Encoding.ASCII.GetString(m_Com.RecBuffer, 1, CheckId.Length) != CheckId)
                {
                    // 読み込んだIDと先頭の値が一致しない
                    return RESULT5_TEXTERR;
                }

                m_IsCheckedId = true;
                // Skips the STX and the ID, e.g. to index 3 for ID "M1".
                m_WorkBufferReadIndex += 1 + CheckId.Length;
            }

            string strWk = "";
            bool isOk;
            // Items look like "01 25.0,02 30.0" ending in ETX: a LenCh-digit channel, one
            // separator, then the value up to a comma or terminator.
            if (0 != LenCh)
            {
                while (m_WorkBufferReadIndex < m_WorkBufferWriteIndex)
                {
                    // At least the channel digits, the separator and one more byte must be
                    // present; after the last item the read index sits on the BCC, which fails
                    // this test and ends parsing.
                    if ((m_WorkBufferReadIndex + 1 + LenCh) < m_WorkBufferWriteIndex)
                    {
                        int dataId;
                        // A number that fails to parse leaves dataId at 0; channels are 1-based,
                        // so both "01" and "00" fill Str[0].
                        int.TryParse(System.Text.Encoding.ASCII.GetString(m_WorkBuffer, m_WorkBufferReadIndex, LenCh), out dataId);
                        if (0 < dataId)
                        {
                            dataId--;
                        }
                        // Skips the channel digits and the one separator after them.
                        m_WorkBufferReadIndex += LenCh + 1;

                        // A channel beyond Str is still read, so the read index moves past its
                        // value, but the value is dropped.
                        if (dataId < Str.Length)
                        {
                            isOk = GetData(out strWk);
                            if (isOk)
                            {
                                Str[dataId] = strWk;
                            }
                        }
                        else
                        {
                            isOk = GetData(out strWk);
                        }

                        if (!isOk)
                        {
                            break;
                        }
                        m_DataLenCount++;
                        // Reaching DataLen items clears m_IsBlock, so the read stops even if the
                        // device signalled more blocks.
                        if ((DataLen <= m_DataLenCount) && (0 != DataLen))
                        {
                            m_IsBlock = false;
                            break;
                        }
                        // Skips the comma, or the terminator after the last value.
                        m_WorkBufferReadIndex++;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            else
            {
                // Without channel numbers the whole text up to the first comma or terminator
                // becomes Str[0].
                isOk = GetData(out strWk);
                if (isOk)
                {
                    Str[0] = strWk;
                }
            }

            return result;
        }

        /// <summary>
        /// m_WorkBufferに入れた受信データからデータのみを分解して取り出す。
        /// </summary>
        /// <returns>true正常、false空白、</returns>
        private bool GetData(out string data)
        {
            // Copies bytes up to a comma, ETX or ETB, leaving the read index on that delimiter;
            // reaching the end of stored text first returns false with "", after the read index
            // has already moved to the end.
            byte[] byStrData = new byte[Math.Max(0, m_WorkBufferWriteIndex - m_WorkBufferReadIndex)];
            int dataLength = 0;
            bool isBreakFlag = true;
            byte rec;
            while (isBreakFlag)
            {
                if (m_WorkBufferWriteIndex <= m_WorkBufferReadIndex)
                {
                    // 文字の区切りが見つからず、電文の終わり
                    data = "";
                    return false;
                }
                rec = m_WorkBuffer[m_WorkBufferReadIndex];
                if ((rec == 0x03) || (rec == 0x17) || (rec == 0x2C))
                {
                    isBreakFlag = false;
                }
                if (!isBreakFlag)
                {
                    break;
                }
                byStrData[dataLength] = m_WorkBuffer[m_WorkBufferReadIndex];
                dataLength++;
                m_WorkBufferReadIndex++;
            }

            // Zero suppression turns leading zeros into spaces and moves the minus sign to the
            // first digit kept: "-0012.5" becomes "  -12.5" and "-000.5" becomes "  -0.5"; the
            // length never changes.
            if (IsZeroSuppress)
            {
                // RKC仕様　変数0:マイナス符号　1:空白　2:「0」
                isBreakFlag = true;
                bool isMinusFlag = false;
                int iCount;
                for (iCount = 0; iCount < dataLength; iCount++)
                {
                    rec = byStrData[iCount];

                    switch (rec)
                    {
                        case 0x30:  // 「0」
                            // A zero is blanked unless it is the last character or stands before
                            // the point, and that kept zero ends the scan.
                            if ((iCount != (dataLength - 1)) && (byStrData[iCount + 1] != 0x2E)) // 「.」
                            {
                                byStrData[iCount] = 0x20;
                            }
                            else
                            {
                                isBreakFlag = false;
                            }
                            break;
                        // A minus followed by a space or zero is blanked here and written back
                        // later just before the first kept character.
                        case 0x2D:  // 負符号「-」
                            isMinusFlag = true;
                            if (iCount < (dataLength - 1))
                            {
                                byte recNext;
                                recNext = byStrData[iCount + 1];
                                if ((recNext == 0x20) || (recNext == 0x30))
                                {
                                    byStrData[iCount] = 0x20;
                                }
                            }
                            break;
                        case 0x2E:  // ピリオド「.」
                            // A blanked character right before the point is restored to "0", so "
                            // .5" becomes "0.5".
                            if ((0 < iCount) && (byStrData[iCount - 1] == 0x20))
                            {
                                byStrData[iCount - 1] = 0x30;   // 上の処理の空白をここで「0」に置き換え
                            }
                            break;
                        // A slash ends the scan like a digit.
                        case 0x2F:  // スラッシュ「/」
                            isBreakFlag = false;
                            break;
                        case 0x20:  // 空白
                            break;
                        default:
                            isBreakFlag = false;
                            break;
                    }
                    if (!isBreakFlag)
                    {
                        if (isMinusFlag)
                        {
                            // The scan only stops at a later character once a minus has been seen,
                            // so iCount is at least 1 here and the sign lands just before that
                            // character.
                            byStrData[iCount - 1] = 0x2d;
                        }
                        break;
                    }
                }
            }
            else
            {
                // Without zero suppression a zero ends the scan, so "-0012.5" is unchanged while
                // space padding is still tightened: "-  12.5" becomes "  -12.5".
                isBreakFlag = true;
                bool isMinusFlag = false;
                for (int iCount = 0; iCount < dataLength; iCount++)
                {
                    rec = byStrData[iCount];

                    switch (rec)
                    {
                        case 0x2D:  // 負符号「-」
                            isMinusFlag = true;
                            if (iCount < (dataLength - 1))
                            {
                                byte recNext;
                                recNext = byStrData[iCount + 1];
                                if ((recNext == 0x20) || (recNext == 0x30))
                                {
                                    byStrData[iCount] = 0x20;
                                }
                            }
                            break;
                        case 0x2E:  // ピリオド「.」
                            if ((0 < iCount) && (byStrData[iCount - 1] == 0x20))
                            {
                                byStrData[iCount - 1] = 0x30;   // 上の処理の空白をここで「0」に置き換え
                            }
                            break;
                        case 0x20:  // 空白
                            break;
                        default:
                            isBreakFlag = false;
                            break;
                    }
                    if (!isBreakFlag)
                    {
                        if (isMinusFlag)
                        {
                            byStrData[iCount - 1] = 0x2d;
                        }
                        break;
                    }
                }
            }

            // Only the bytes up to the delimiter are returned; the delimiter stays for GetTextData
            // to skip.
            data = System.Text.Encoding.ASCII.GetString(byStrData, 0, dataLength);

            return true;
        }

        /// <summary>
        /// 文字の場合送信電文に追加する（Write）
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private bool TextToSbuff(string text)
        {
            // Appends the ASCII bytes of text to SendBuffer at SendLength; if an exception occurs,
            // bytes already appended stay in the buffer.
            try
            {
                byte[] byText = System.Text.Encoding.ASCII.GetBytes(text);
                for (int i = 0; i < byText.Length; i++)
                {
                    m_Com.SendBuffer[m_Com.SendLength++] = byText[i];
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// XORs len bytes from start, reading the first one unconditionally, so len must be at
        /// least 1: 0x31, 0x32, 0x03 give 0x31^0x32 = 0x03, then 0x03^0x03 = 0x00.
        /// </summary>
        private static byte GetBcc(byte[] buffer, int start, int len)
        {
            byte bcc = buffer[start++];
            len--;
            while (0 < (len--))
            {
                bcc ^= buffer[start++];
            }
            return bcc;
        }

        /// <summary>
        /// 通信プロトコル名取得
        /// </summary>
        /// <param name="locate">ロケール</param>
        /// <returns>通信プロトコル名文字列</returns>
        public static string GetProtocolName(int locate)
        {
            // 1041 is the Japanese Windows locale ID; every other locale gets the English name.
            switch (locate)
            {
                case 1041:
                    return NAME1041;
                case 1028:
                case 1033:
                case 2052:
                default:
                    return NAME1033;
            }
        }

        /// <summary>
        /// 通信結果(通信エラー除く)　メッセージ取得
        /// </summary>
        /// <param name="locate">ロケール</param>
        /// <param name="result">通信結果</param>
        /// <returns>通信結果(通信エラー除く)　メッセージ</returns>
        public static string GetComResultMessage(int locate, int result)
        {
            // Results past the end of the table give "".
            switch (locate)
            {
                case 1041:
                    if (result < ComResultMessage1041.Length)
                    {
                        return ComResultMessage1041[result];
                    }
                    break;
                case 1028:
                case 1033:
                case 2052:
                default:
                    if (result < ComResultMessage1033.Length)
                    {
                        return ComResultMessage1033[result];
                    }
                    break;
            }
            return "";
        }
        /// <summary>
        /// Indexed by result number; entries 0 (idle) and 1 (success) are empty, so success has no
        /// message.
        /// </summary>
        public static string[] ComResultMessage1033
            = new string[] { 
                "",
                "",
                "Received NAK",
                "Received EOT",
                "BCC error",
                "Abnormal message received",
                "Transmission timeout",
                "Reception timeout",
                "Overrun error or Parity error or Framing error"
        };
        public static string[] ComResultMessage1041
            = new string[] { 
                "",
                "",
                "NAK受信",
                "EOT受信",
                "BCC異常",
                "受信電文異常",
                "ポート異常または送信タイムアウト",
                "受信タイムアウト",
                "オーバーランまたはパリティまたはフレーミング"
        };

        /// <summary>
        /// 通信結果(通信エラーを含む)　メッセージ取得
        /// </summary>
        /// <param name="locate">ロケール</param>
        /// <param name="result">通信結果</param>
        /// <param name="extResult">通信エラーコード</param>
        /// <returns>通信結果(通信エラーを含む)　メッセージ</returns>
        public static string GetComResultMessage(int locate, int result, int extResult)
        {
            // Results 6 and 7 are described by the port's exception code and result 8 by its
            // receive-error code, both carried in extResult.
            switch (result)
            {
                case RESULT6_SENDERR:
                case RESULT7_RECERR1:
                    return CStat.GetExceptionMessage(locate, extResult);
                case RESULT8_RECERR2:
                    return CStat.GetErrReceivedMessage(locate, extResult);
                default:
                    return GetComResultMessage(locate, result);
            }
        }
    }
}
