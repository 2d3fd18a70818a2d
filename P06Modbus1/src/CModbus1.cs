/*
 * Builds Modbus RTU request frames, sends them through the CCom1 object given to the constructor,
 * and parses the replies into Val and a numeric Result. The frames cover reading holding registers
 * (03h), writing one register or several (06h, 10h) and loopback (08h). ReadData, WriteData and
 * LoopBackTest all go through DataAccess, which does the work in order: a FuncXXhSendText builder
 * fills SendBuffer, GetCrc supplies the appended CRC, the frame is sent, GetRecBuff reads bytes
 * until the expected length, and the reply's CRC, exception bit and content are checked. Address,
 * DataLen, ValId and Val must be set before a call. Result and ExtResult hold the outcome
 * afterwards, and the static helpers turn them into messages.
 */
using System;
using System.Threading;

namespace P06Modbus1
{
	public class CModbus1
	{
		//==============================================================================
		// 定数定義

		public const string NAME = "MODBUS";		// プロトコル名
		/// <summary>
		/// The locale-keyed names are picked by GetProtocolName; all four hold the same text, so
		/// the locale never changes the returned name.
		/// </summary>
		public const string NAME1041 = "MODBUS";    // 日本語のプロトコル名

		public const string NAME1033 = "MODBUS";    // 英語のプロトコル名
		public const string NAME2052 = "MODBUS";    // 中国語のプロトコル名
		public const string NAME1028 = "MODBUS";    // 中国語のプロトコル名

		private const int MAX_READDATA_NUM  = 125;	// アクセス(読込み)可能な最大データ数
		/// <summary>
		/// Func10hSendText lowers DataLen to this before building a 10h frame; 123 registers give
		/// 246 data bytes, which still fits the one-byte byte count.
		/// </summary>
		private const int MAX_WRITDATA_NUM  = 123;	// アクセス(書込み)可能な最大データ数
		/// <summary>
		/// This is the upper bound kept by the DataLen setter and the size of the Val, m_Str and
		/// m_WriteCh arrays, so register offsets run 0 to 124.
		/// </summary>
		private const int MAX_DATA_NUM      = 125;	// 利用可能な最大データ数

		private const int STATUS0_IDLE      = 0;	// タスクステータス - IDLE
		/// <summary>
		/// This value also means "in progress": DataAccess resets Result to it, and GetRecBuff
		/// keeps reading bytes for as long as its result stays here.
		/// </summary>
		public  const int RESULT0_IDLE      = 0;	// 常に0
													
		/// <summary>
		/// This is the success code; WriteData stops its per-register loop on any other value.
		/// </summary>
		public  const int RESULT1_RECEND     = 1;	// 受信エンドを受信した
		public  const int RESULT4_CRCERR     = 4;	// CRCエラー
		public  const int RESULT5_TEXTERR    = 5;	// 電文の内容がモデルのものと違う
		public  const int RESULT6_SENDERR    = 6;	// データ送信でエラーが発生
		public  const int RESULT7_RECERR1    = 7;	// データ受信でエラーが発生(1パケット目)
		public  const int RESULT8_RECERR2    = 8;	// データ受信でエラーが発生(2パケット目以降)
		/// <summary>
		/// Codes 9 to 12 stand for exception codes 1 to 4 taken from byte 2 of an exception reply
		/// in GetErrorData; any other exception code becomes 13.
		/// </summary>
		public  const int RESULT9_EXCEPTION_CODE1 = 9;	// 例外コード1
		public  const int RESULT10_EXCEPTION_CODE2 = 10;	// 例外コード2
		public  const int RESULT11_EXCEPTION_CODE3 = 11;	// 例外コード3
		public  const int RESULT12_EXCEPTION_CODE4 = 12;	// 例外コード4
		public  const int RESULT13_EXCEPTION_CODE_OTHER = 13;	// 例外コードその他
		// CComThread が使う名前(上の結果コードの別名、WRITE_RANGE_ERR はこのクラスでは発生しない)
		public  const int RESULT_SUCCESS = RESULT1_RECEND, RESULT_CHECK_ERR = RESULT4_CRCERR, RESULT_CH_NUM_ERR = RESULT5_TEXTERR,
			RESULT_EOT_DATA = RESULT6_SENDERR, RESULT_TIME_OUT = RESULT7_RECERR1, RESULT_SYSTEM_LOAD_ERR = RESULT9_EXCEPTION_CODE1,
			RESULT_ITEM_NUM_ERR = RESULT10_EXCEPTION_CODE2, RESULT_PARAMETER_ERR = RESULT11_EXCEPTION_CODE3,
			RESULT_DEVICE_ERR = RESULT12_EXCEPTION_CODE4, RESULT_BUSY_ERR = RESULT13_EXCEPTION_CODE_OTHER, RESULT_WRITE_RANGE_ERR = 20;

		// バージョン
		public const int VERSION = 1;			// プロトコル１

		// エラーメッセージ
		public static string[] ComResultMessage1033 = {"", "", "", "", "CRC error",
							"Abnormal message received", "Transmission timeout",
							"Reception timeout",
							"Overrun error or Parity error or Framing error",
							"Received exception code 1",
							"Received exception code 2",
							"Received exception code 3",
							"Received exception code 4",
							"Received other exception code"};

		/// <summary>
		/// Both tables are indexed directly by result code, so codes 0 to 3 give an empty message.
		/// Codes at or past the length of 14, such as RESULT_WRITE_RANGE_ERR (20), also give an
		/// empty string in GetComResultMessage.
		/// </summary>
		public static string[] ComResultMessage1041 = {"", "", "", "", "CRCエラー",
							"受信電文異常", "ポート異常または送信タイムアウト",
							"受信タイムアウト",
							"オーバーランまたはパリティまたはフレーミング",
							"例外コード1受信",
							"例外コード2受信",
							"例外コード3受信",
							"例外コード4受信",
							"その他の例外コード受信"};

		//==============================================================================
		// 内部変数

		// オブジェクトの初期化
		private object m_Lock;

		// 親クラスの参照
		private P04Com1.CCom1 m_Com;

		// プロトコルの結果
		private int m_Result;

		// エラーが符号付16進数の場合の情報
		private int m_ExtResult;

		// この局のアドレス
		private int m_Address;

		// 読み書きするデータの数
		private int m_DataLen;

		// 内部ステータス
		private int m_Status;

		// 文字列のID
		private string m_StrId;

		// 読み出したデータ(文字)
		private string[] m_Str;

		// 受信したデータ数
		private int m_RecId;

		// 書き込むデータ(文字)
		private string[] m_WriteCh;

		// 書き込む文字数
		private int m_LenCh;

		// 書き込むかどうか
		private bool m_IsWriteCh;

		// データID
		private ushort m_ValId;

		// 読み出し/書き込みするデータ
		private float[] m_Val;

		// 機能10h使用の有無
		private bool m_IsFunc10hEnable;

		//==============================================================================
		// コンストラクタ

		public CModbus1(P04Com1.CCom1 com)
		{
			// 各親クラスへの参照を設定
			m_Com = com;

			// オブジェクトを初期化
			m_Lock      = new object();

			// 内部変数の初期化
			m_Result    = RESULT0_IDLE;
			m_ExtResult = 0;
			// A fresh object addresses station 1 with one register per frame.
			m_Address   = 1;
			m_DataLen   = 1;
			m_Status    = STATUS0_IDLE;

			// The buffers are sized to MAX_DATA_NUM, the same bound the DataLen setter clamps to;
			// a Val array set from outside replaces this one and must hold at least DataLen
			// entries.
			m_Str       = new string[MAX_DATA_NUM];
			m_WriteCh   = new string[MAX_DATA_NUM];
			m_LenCh     = 0;
			m_StrId     = "0";
			m_IsWriteCh = false;
			m_RecId     = 0;
			m_ValId     = 0x0000;
			m_Val       = new float[MAX_DATA_NUM];

			// With 10h enabled, WriteData sends several registers in one frame; disabling it makes
			// WriteData send one 06h frame per register.
			m_IsFunc10hEnable = true;
		}

		//==============================================================================
		// 外部向けインターフェース

		// プロトコルの制御結果
		public int Result
		{
			get
			{
				// Every accessor takes m_Lock around a single field read or write; a read followed
				// by a write, as in ValId++ in WriteData, takes the lock once for each.
				lock (m_Lock)
				{
					return m_Result;
				}
			}

			// Only code in this assembly sets the outcome; callers read it after ReadData,
			// WriteData or LoopBackTest returns.
			internal set
			{
				lock (m_Lock)
				{
					m_Result = value;
				}
			}
		}			

		// エラーが符号付16進数の場合の情報
		public int ExtResult
		{
			get
			{
				lock (m_Lock)
				{
					return m_ExtResult;
				}
			}
			
			// This holds the port exception code for RESULT6 and RESULT7 and the ErrReceived value
			// for RESULT8; DataAccess clears it to 0 on success.
			internal set
			{
				lock (m_Lock)
				{
					m_ExtResult = value;
				}
			}
		}

		// この局のアドレス
		public int Address
		{
			get
			{
				lock (m_Lock)
				{
					return m_Address;
				}
			}
			set
			{
				// 範囲を超える値であれば値を丸める
				if (value < 0)
				{
					// Negative input becomes 1 and anything above 255 becomes 255, so the value
					// fits the one-byte address field; 0 passes unchanged. For example, -5 gives 1
					// and 300 gives 255.
					value = 1;
				}
				else if (value > 255)
				{
					value = 255;
				}

				lock (m_Lock)
				{
					m_Address = value;
				}
			}
		}

		// 読み書きするデータの数
		public int DataLen
		{
			get
			{
				lock (m_Lock)
				{
					return m_DataLen;
				}
			}
			set
			{
				// 範囲を超える値であれば値を丸める
				if (value < 1)
				{
					// The value is clamped to 1..MAX_DATA_NUM, so 0 becomes 1 and 200 becomes 125;
					// the one-byte quantity fields in the 03h and 10h frames rely on this.
					value = 1;
				}
				else if (value > MAX_DATA_NUM)
				{
					value = MAX_DATA_NUM;
				}

				lock (m_Lock)
				{
					m_DataLen = value;
				}
			}
		}

		// タスクステータス
		private int Status
		{
			get
			{
				lock (m_Lock)
				{
					return m_Status;
				}
			}
			set
			{
				lock (m_Lock)
				{
					m_Status = value;
				}
			}
		}

		// 文字列のID
		private string StrId
		{
			get
			{
				lock (m_Lock)
				{
					return m_StrId;
				}
			}
			set
			{
				lock (m_Lock)
				{
					m_StrId = value;
				}
			}
		}

		// 読み出したデータ(文字)
		private string[] Str
		{
			get
			{
				lock (m_Lock)
				{
					return m_Str;
				}
			}
			set
			{
				lock (m_Lock)
				{
					m_Str = value;
				}
			}
		}

		// 受信したデータ数
		private int RecId
		{
			get
			{
				lock (m_Lock)
				{
					return m_RecId;
				}
			}
			set
			{
				lock (m_Lock)
				{
					m_RecId = value;
				}
			}
		}

		// 書き込むデータ(文字)
		private string[] WriteCh
		{
			get
			{
				lock (m_Lock)
				{
					return m_WriteCh;
				}
			}
			set
			{
				lock (m_Lock)
				{
					m_WriteCh = value;
				}
			}
		}

		// 書き込む文字数
		private int LenCh
		{
			get
			{
				lock (m_Lock)
				{
					return m_LenCh;
				}
			}
			set
			{
				lock (m_Lock)
				{
					m_LenCh = value;
				}
			}
		}

		// 書き込むかどうか
		private bool IsWriteCh
		{
			get
			{
				lock (m_Lock)
				{
					return m_IsWriteCh;
				}
			}
			set
			{
				lock (m_Lock)
				{
					m_IsWriteCh = value;
				}
			}
		}

		// データID
		public ushort ValId
		{
			// ValId is the starting register address for 03h, 06h and 10h frames and the
			// sub-function code for 08h, sent high byte first.
			get
			{
				lock (m_Lock)
				{
					return m_ValId;
				}
			}
			set
			{
				lock (m_Lock)
				{
					m_ValId = value;
				}
			}
		}

		// 読み出し/書き込みするデータ
		public float[] Val
		{
			// Values are truncated to ushort when a frame is built, and replies store whole 16-bit
			// register values back, so fractions do not survive a write followed by a read.
			get
			{
				lock (m_Lock)
				{
					return m_Val;
				}
			}
			set
			{
				lock (m_Lock)
				{
					m_Val = value;
				}
			}
		}



		//==============================================================================
		// 外部向けインターフェース

		// 機能10h使用の有無
		public bool IsFunc10hEnable
		{
			get
			{
				lock (m_Lock)
				{
					return m_IsFunc10hEnable;
				}
			}
			set
			{
				lock (m_Lock)
				{
					m_IsFunc10hEnable = value;
				}
			}
		}


		//==============================================================================
		// 外部向けインターフェース

		// データを読み込む
		public void ReadData(int sleepTime)
		{
			// A 03h read of DataLen registers from ValId fills Val[0..DataLen-1].
			DataAccess(sleepTime, 0x03);
		}

		// データを書き込む
		public void WriteData(int sleepTime)
		{
			// データ数が１以下の場合は１通信で終了する
			if (DataLen <= 1)
			{
				// A single register goes out as one 06h frame whose value comes from Val[0].
				DataAccess(sleepTime, 0x06);
			}
			else
			{
				// １０hが使用可能であれば複数レジスタを一括で書き込み、
				// そうでなければ０６hで１レジスタずつ書き込む
				if (IsFunc10hEnable)
				{
					// One 10h frame carries Val[0..DataLen-1] to consecutive registers from ValId;
					// a DataLen above 123 is lowered to 123 first.
					DataAccess(sleepTime, 0x10);
				}
				else
				{
					ushort valIdTmp = ValId;
					float valTmp = Val[0];
					// For example, DataLen 3 and ValId 0x0100 send 06h frames to 0x0100, 0x0101
					// and 0x0102 with Val[0], Val[1] and Val[2]; a failure on the second frame
					// leaves the third unsent.
					for (int offset = 0; offset < DataLen; offset++)
					{
						// With 10h disabled, each register is sent as its own 06h frame: Val[0]
						// and ValId are moved along one step at a time. Both are put back
						// afterwards so the caller sees them unchanged. The first frame that
						// fails ends the run, and its Result is the one reported.
						Val[0] = Val[offset];
						DataAccess(sleepTime, 0x06);
						if (Result != RESULT1_RECEND)
						{
							break;
						}
						ValId++;
					}
					ValId = valIdTmp;
					Val[0] = valTmp;
				}
			}
		}

		// ループバックテストのときはfunc=0x08
		public void LoopBackTest(int sleepTime)
		{
			// The 08h frame carries ValId as the sub-function and Val[0..DataLen-1] as data; the
			// reply must echo the sub-function, and its data words are written back into Val.
			DataAccess(sleepTime, 0x08);
		}

		//==============================================================================
		// モデル独自の電文解析をおこなう

		// データ読込み要求を送信
		private void DataAccess(int sleepTime, int func)
		{
			// ポートを開いていない場合終了
			if (m_Com.Port.IsOpen == false)
			{
				// A closed port is reported as a send error with the port's exception code, and
				// nothing is sent or read.
				Result = RESULT6_SENDERR;
				ExtResult = m_Com.Stat.Exception;
				return;
			}

			// The builders append at SendLength, so resetting it makes each frame start at byte 0.
			m_Com.SendLength = 0;

			// 初期化をおこなう
			Result    = RESULT0_IDLE;
			m_ExtResult = 0;
			
			// 受信バッファ中の文字数を取得する
			try
			{
				// Bytes already pending are recorded before the buffers are reset. If this query
				// fails, Result becomes RESULT6 and is no longer idle, so GetRecBuff returns it
				// without reading; the frame is still sent.
				m_Com.TermLen = m_Com.Port.BytesToRead;
			}
			catch (Exception )
			{
				// ポート異常と判断
				Result = RESULT6_SENDERR;
				ExtResult = m_Com.Stat.Exception;
			}

			// 受信バッファを初期化
			m_Com.RecTextLen();
			// Reply parsing indexes RecBuffer from 0 and GetRecBuff switches on RecLength, so the
			// receive count must start at zero for each exchange.
			m_Com.RecLength = 0;

			// Callers in this class pass only 03h, 06h, 10h or 08h; each builder writes the
			// address, the function code and the body.
			switch (func)
			{
				case 0x03:
					Func03hSendText();
					break;
				case 0x06:
					Func06hSendText();
					break;
				case 0x10:
					Func10hSendText();
					break;
				case 0x08:
					Func08hSendText();
					break;
			}

			// 送信データを作成する
			// CRCを算出して最後に付加する
			ushort crc = GetCrc(m_Com.SendBuffer, 0, m_Com.SendLength);
			// GetCrc returns the CRC with its bytes swapped, so writing the high byte of the
			// returned value first puts the CRC low byte first on the wire. For example, a raw CRC
			// of 0x1234 comes back as 0x3412 and goes out as 0x34 then 0x12.
			m_Com.SendBuffer[m_Com.SendLength++] = (byte)((crc >> 8) & 0xFF);
			m_Com.SendBuffer[m_Com.SendLength++] = (byte)(crc & 0xFF);

			// 送信をおこなう
			m_Com.SendText();

			if (m_Com.Stat.IsCompleted)
			{
				// スリープ
				if (sleepTime > 0)
				{
					System.Threading.Thread.Sleep(sleepTime);
				}


				// 受信したデータ長が結果を超えてしまうまで受信をおこなう
				//
				// ModBusとしては受信してCRCエラーのデータは捨てる
				// 場合もあるようであるが、CRCエラーのときにエラー
				// とした方が安全と判断する
				Result = GetRecBuff(Result);

				if ( ( Result == RESULT0_IDLE ) || ( Result == RESULT1_RECEND ) )
				{
					// 通信のリトライをおこなった時のため
					// エラー情報をクリアしておく
					m_ExtResult = 0;
				}

				// Only a complete reply is checked here; error results from GetRecBuff pass
				// through unchanged.
				if (Result == RESULT1_RECEND)
				{
					// CRCを確認する
					crc = (ushort)(m_Com.RecBuffer[m_Com.RecLength - 2] << 8);
					crc |= m_Com.RecBuffer[m_Com.RecLength - 1];

					if (crc != GetCrc(m_Com.RecBuffer, 0, m_Com.RecLength - 2))
					{
						Result = RESULT4_CRCERR;
					}
					else
					{
						// A function byte with bit 0x80 set marks an exception reply, for example
						// 0x83 for a 03h request.
						if ((m_Com.RecBuffer[1] & 0x80) != 0)
						{
							Result = GetErrorData(Result);
						}
						else
						{
							// データの内容を調べる
							Result = GetNormalData(Result);
						}
					}
				}
			}
			else
			{
				// A send that does not complete skips receiving entirely.
				Result = RESULT6_SENDERR;
				ExtResult = m_Com.Stat.Exception;
			}
		}

		// 受信データを解析し、受信バッファに格納する
		// 受信終了の判定をおこなう
		private int GetRecBuff(int result)
		{
			// recLen starts at the buffer length so the loop ends even if no shorter count is set;
			// once byte 2 arrives, it is reset to the number of bytes still to come.
			int recLen = m_Com.RecBuffer.Length;

			// 戻り値が復帰コードのときはループを回り続ける
			while (result == RESULT0_IDLE)
			{
				// 無限ループを避けるためにループを回るたびにカウントダウンする
				recLen--;

				// 正常終了
				// 受診したデータが
				// ・０xー＞ 局アドレス
				// ・１xー＞ 機能番号
				//           エラー時は、 function | 0x80
				//
				// ・２ーー＞ 量の場合は、データ長
				//	          単数の場合はレジスタのアドレス
				//
				// ・３ーー＞ 当該アドレスの上位受信データ
				// ・４ーー＞ 当該アドレスの下位受信データ
				// ・５ーー＞ CRC Htoi
				// ・６ーー＞ CRC Ltoi
				// 結果を復帰コードに設定しループを抜ける
				m_Com.RecChar();
				if (m_Com.Stat.IsCompleted)
				{
					// 受信バッファ長以上ループをおこなった場合
					if (recLen <= 0)
					{
						// recLen reached zero, meaning the expected bytes were read or the buffer
						// length was used up.
						result = RESULT1_RECEND;
					}
					else
					{
						// Only the first two bytes are inspected here; later bytes are just
						// counted down by recLen.
						switch (m_Com.RecLength)
						{
							case 1:
								// A reply from another station ends the read at once with RESULT5.
								if (m_Com.RecBuffer[0] != Address)
								{
									result = RESULT5_TEXTERR;
								}
								break;

							case 2:
								if ((m_Com.RecBuffer[1] & 0x80) != 0)
								{
									// For an exception reply, the exception code and two CRC bytes
									// remain, 5 bytes in all.
									recLen = 3;
								}
								else
								{
									switch (m_Com.RecBuffer[1])
									{
										case 0x03:
											// データは一度に読み込むレジスタ数の2バイト分
											recLen = DataLen * 2 + 3;
											break;

										case 0x06:
										case 0x10:
											// アドレスは２バイト、Val（データ）は２バイトで合計６バイト
											recLen = 6;
											break;

										case 0x08:
											// サブコードは２バイト、データは送信したワード数の2バイト分、CRCは２バイト
											recLen = DataLen * 2 + 4;
											break;

										default:
											// Any other function code is treated as a foreign
											// message and ends the read.
											result = RESULT5_TEXTERR;
											break;
									}
								}
								break;
						}
					}
				}
				else
				{
					// A byte that fails to arrive ends the read with RESULT7 and the port's
					// exception code.
					result = RESULT7_RECERR1;
					ExtResult = m_Com.Stat.Exception;
				}

				// 受信途中で受信エラーが検出された場合はエラーとする
				if(result == RESULT0_IDLE)
				{
					// This is checked after every byte, so a line error reported by Stat ends the
					// read with RESULT8 even after earlier bytes came in.
					if (0 != m_Com.Stat.ErrReceived)
					{
						result = RESULT8_RECERR2;
						ExtResult = m_Com.Stat.ErrReceived;
					}
				}
			}
			return result;
		}

		// ０３ｈのデータ作成
		private void Func03hSendText()
		{
			// データ作成
			m_Com.SendBuffer[m_Com.SendLength++] = (byte)Address;
			m_Com.SendBuffer[m_Com.SendLength++] = 0x03;

			// アドレスは２バイト
			m_Com.SendBuffer[m_Com.SendLength++] = (byte)((ValId >> 8) & 0xFF);
			m_Com.SendBuffer[m_Com.SendLength++] = (byte)(ValId & 0xFF);

			// 素子数は２バイト
			m_Com.SendBuffer[m_Com.SendLength++] = (byte)((0 >> 8) & 0xFF);
			// The quantity high byte is always 0 and the low byte is DataLen, which the setter
			// keeps at 125 or less.
			m_Com.SendBuffer[m_Com.SendLength++] = (byte)DataLen;
		}

		// ０６ｈのデータ作成
		private void Func06hSendText()
		{
			// データ作成
			m_Com.SendBuffer[m_Com.SendLength++] = (byte)Address;
			m_Com.SendBuffer[m_Com.SendLength++] = 0x06;

			// アドレスは２バイト
			m_Com.SendBuffer[m_Com.SendLength++] = (byte)((ValId >> 8) & 0xFF);
			m_Com.SendBuffer[m_Com.SendLength++] = (byte)(ValId & 0xFF);

			// データは２バイト
			m_Com.SendBuffer[m_Com.SendLength++] = (byte)(((ushort)Val[0] >> 8) & 0xFF);
			// Together with the line above, this truncates Val[0] to ushort and splits it high
			// byte first; for example, 300.7 gives 0x012C, sent as 0x01 then 0x2C.
			m_Com.SendBuffer[m_Com.SendLength++] = (byte)((ushort)Val[0] & 0xFF);
		}

		// １０ｈのデータ作成
		private void Func10hSendText()
		{
			// データ作成
			m_Com.SendBuffer[m_Com.SendLength++] = (byte)Address;
			m_Com.SendBuffer[m_Com.SendLength++] = 0x10;

			// アドレスは２バイト
			m_Com.SendBuffer[m_Com.SendLength++] = (byte)((ValId >> 8) & 0xFF);
			m_Com.SendBuffer[m_Com.SendLength++] = (byte)(ValId & 0xFF);

			// データ数
			m_Com.SendBuffer[m_Com.SendLength++] = 0;
			if (MAX_WRITDATA_NUM < DataLen)
			{
				// The cap is written through the DataLen property, so DataLen stays at 123 after
				// the call.
				DataLen = MAX_WRITDATA_NUM;
			}
			m_Com.SendBuffer[m_Com.SendLength++] = (byte)(DataLen & 0xFF);

			// 書き込むデータ数のバイト数
			m_Com.SendBuffer[m_Com.SendLength++] = (byte)((DataLen * 2) & 0xFF);

			// データ
			for (int offset = 0; offset < DataLen; offset++)
			{
				// Each register goes out high byte first; for example, DataLen 2 gives a 7-byte
				// header plus 4 data bytes, 11 bytes before the CRC.
				m_Com.SendBuffer[m_Com.SendLength++] = (byte)(((ushort)Val[offset] >> 8) & 0xFF);
				m_Com.SendBuffer[m_Com.SendLength++] = (byte)((ushort)Val[offset] & 0xFF);
			}
		}

		// ８ｈのデータ作成
		private void Func08hSendText()
		{
			// データ作成
			m_Com.SendBuffer[m_Com.SendLength++] = (byte)Address;
			m_Com.SendBuffer[m_Com.SendLength++] = 0x08;

			// サブコードは２バイト
			m_Com.SendBuffer[m_Com.SendLength++] = (byte)((ValId >> 8) & 0xFF);
			m_Com.SendBuffer[m_Com.SendLength++] = (byte)(ValId & 0xFF);

			// データ
			for (int offset = 0; offset < DataLen; offset++)
			{
				// No count byte precedes this data, so GetRecBuff also derives the reply length
				// from DataLen.
				m_Com.SendBuffer[m_Com.SendLength++] = (byte)(((ushort)Val[offset] >> 8) & 0xFF);
				m_Com.SendBuffer[m_Com.SendLength++] = (byte)((ushort)Val[offset] & 0xFF);
			}
		}

		// エラーが帰ってきた場合の解析
		private int GetErrorData(int result)
		{
			int bufid = 2;

			// Byte 2 of an exception reply is the exception code.
			switch(m_Com.RecBuffer[bufid++])
			{
				// エラーコード
				case 0x01:
					result = RESULT9_EXCEPTION_CODE1;
					break;
				case 0x02:
					result = RESULT10_EXCEPTION_CODE2;
					break;
				case 0x03:
					result = RESULT11_EXCEPTION_CODE3;
					break;
				case 0x04:
					result = RESULT12_EXCEPTION_CODE4;
					break;
				default:
					result = RESULT13_EXCEPTION_CODE_OTHER;
					break;
			}
			return result;
		}

		// 正常に受信が完了した時の解析
		private int GetNormalData(int result)
		{
			// Function 08h and any other code fall through to RecFunc08.
			switch (m_Com.RecBuffer[1])
			{
				case 0x03:
					result = RecFunc03();
					break;

				case 0x06:
				case 0x10:
					result = RecFunc06_10();
					break;

				case 0x08:
				default:
					result = RecFunc08();
					break;
			}
			return result;
		}

		// 機能03.hの受信電文を解析
		private int RecFunc03()
		{
			ushort regData;

			// 機能03の時は局番号と機能番号と
			// データ長番号を飛ばしてからデータを読む
			int bufid = 2;

			// 電文パターンが合っていなければエラーとする
			if (m_Com.RecBuffer[bufid++] != (byte)(DataLen * 2))
			{
				// The byte count must be exactly 2 per requested register; for example, DataLen 3
				// expects 6.
				return RESULT5_TEXTERR;
			}

			for (int offset = 0; offset < DataLen; offset++)
			{
				regData = (ushort)(m_Com.RecBuffer[bufid++] << 8);
				// Each register is rebuilt high byte first; for example, bytes 0x00 and 0x64 give
				// 100.
				Val[offset] = (regData | m_Com.RecBuffer[bufid++]);
			}
			return RESULT1_RECEND;
		}

		// 機能６、１０ｈの受信電文を解析
		private int RecFunc06_10()
		{
			// 送信したコード２～５の送信データの一致を確認する
			for (int offset = 2; offset < 6; offset++)
			{
				// Bytes 2 to 5 of the reply must equal those of the request built in SendBuffer:
				// the register address and value for 06h, or the start address and quantity for
				// 10h.
				if (m_Com.RecBuffer[offset] != m_Com.SendBuffer[offset])
				{
					return RESULT5_TEXTERR;
				}
			}

			return RESULT1_RECEND;
		}

		// 機能８ｈの受信電文を解析
		private int RecFunc08()
		{
			ushort regData;

			// 機能08の時は局番号と機能番号を飛ばしてからデータを読む
			int bufid = 2;

			// 電文パターンが合っていなければエラーとする
			// サブコード（上位）
			if (m_Com.RecBuffer[bufid++] != (byte)((ValId >> 8) & 0xFF))
			{
				return RESULT5_TEXTERR;
			}

			// サブコード（下位）
			if (m_Com.RecBuffer[bufid++] != (byte)(ValId & 0xFF))
			{
				return RESULT5_TEXTERR;
			}

			for (int offset = 0; offset < DataLen; offset++)
			{
				regData = (ushort)(m_Com.RecBuffer[bufid++] << 8);
				// The echoed data words overwrite Val[0..DataLen-1].
				Val[offset] = (regData | m_Com.RecBuffer[bufid++]);
			}
			return RESULT1_RECEND;
		}

		// 電文のＣＲＣを作成する
		public ushort GetCrc(byte[] buffer, int start, int len)
		{
			ushort temp;
			// The Modbus CRC-16 starts at 0xFFFF, XORs in each byte, then shifts right 8 times,
			// XORing 0xA001 whenever the bit shifted out is 1.
			ushort crc = 0xFFFF;
			int end = start + len;

			for (;start < end; start++)
			{
				crc = (ushort)(crc ^ (buffer[start] & 0xFF));

				for (int offset = 8; offset > 0; offset--)
				{
					if ((crc & 0x0001) != 0)
					{
						crc = (ushort)((crc >> 1) ^ 0xA001);
					}
					else
					{
						crc >>= 1;
					}
				}
			}

			// The two bytes are swapped so callers can emit the result high byte first and still
			// send the CRC low byte first; with len 0 the loop is skipped and 0xFFFF is returned.
			temp = (ushort)((crc >> 8) & 0xFF);
			crc  = (ushort)(((crc & 0xFF) << 8) | temp);
			return crc;
		}

		//==============================================================================
		// 外部ユーティリティなど

		// プロトコルの名前
		public static string GetProtocolName(int locate)
		{
			// 1041, 2052 and 1028 each select their own constant; 1033 and any other number fall
			// back to NAME1033.
			switch (locate)
			{
				case 1041:
					return NAME1041;
				case 1033:
				default:
					return NAME1033;
				case 2052:
					return NAME2052;
				case 1028:
					return NAME1028;
			}
		}

		// プロトコルの制御結果
		public static string GetComResultMessage(int locate, int result)
		{
			// Only 1041 uses ComResultMessage1041, and every other locale uses
			// ComResultMessage1033; a result at or past the table length returns an empty string.
			switch (locate)
			{
				case 1041:
					if (result < ComResultMessage1041.Length)
					{
						return ComResultMessage1041[result];
					}
					break;
				default:
				case 1033:
				case 2052:
				case 1028:
					if (result < ComResultMessage1033.Length)
					{
						return ComResultMessage1033[result];
					}
					break;
			}
			return "";
		}

		// プロトコルの制御結果
		public static string GetComResultMessage(int locate, int result, int extResult)
		{
			switch(result)
			{
				// エラーが符号付16進数の場合
				case RESULT6_SENDERR:
				case RESULT7_RECERR1:
					// For send errors and first-packet receive errors, extResult is a port
					// exception code, so the text comes from CStat rather than the table.
					return P04Com1.CStat.GetExceptionMessage(locate, extResult);

				// 受信でエラー
				case RESULT8_RECERR2:
					// For RESULT8, extResult holds the ErrReceived value stored by GetRecBuff.
					return P04Com1.CStat.GetErrReceivedMessage(locate, extResult);

				default:
					return GetComResultMessage(locate, result);
			}
		}
	}
}
