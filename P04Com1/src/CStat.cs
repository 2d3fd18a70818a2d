/*
 * Holds the shared status of one link: whether it is active, whether the last transfer finished,
 * the last exception code and the received serial error bits. It also turns codes into Japanese or
 * English messages. Each property takes the same lock, so threads see whole values, but a read
 * followed by a write is not one atomic step. CTcpIp1 sets these values after each call, and the
 * static methods let a caller show them.
 */
using System;
using System.IO.Ports;

namespace P04Com1
{
	/// <summary>
	/// 通信の状態とエラー情報
	/// </summary>
	public class CStat
	{
		// 例外コード
		public const int EXCEPTION0_NONE = 0;		// エラーなし
		public const int EXCEPTION1_NOT_OPEN = 1;	// ポートを開けない、または開いていない
		public const int EXCEPTION2_TIMEOUT = 2;	// 受信タイムアウト
		public const int EXCEPTION3_LINE = 3;		// ポートまたは回線の異常
		public const int EXCEPTION4_SEND = 4;		// 送信の異常

		/// <summary>
		/// Both tables are indexed by the EXCEPTION codes above, so their order and length must
		/// match them; index 0 is an empty message for no error.
		/// </summary>
		private static string[] ExceptionMessage1041 = { "", "ポートを開けません", "受信タイムアウト", "ポートまたは回線の異常", "送信異常" };
		private static string[] ExceptionMessage1033 = { "", "Cannot open the port", "Reception timeout", "Port or line error", "Transmission error" };

		private Object m_Lock;
		private bool m_IsActCom;
		private bool m_IsCompleted;
		private int m_Exception;
		private int m_ErrReceived;

		public CStat()
		{
			m_Lock = new Object();
		}

		// 通信中かどうか
		public bool IsActCom
		{
			get { lock (m_Lock) { return m_IsActCom; } }
			set { lock (m_Lock) { m_IsActCom = value; } }
		}

		// 最後の送信または受信が完了したかどうか
		public bool IsCompleted
		{
			get { lock (m_Lock) { return m_IsCompleted; } }
			set { lock (m_Lock) { m_IsCompleted = value; } }
		}

		// 最後に起きた例外コード
		public int Exception
		{
			get { lock (m_Lock) { return m_Exception; } }
			set { lock (m_Lock) { m_Exception = value; } }
		}

		// 受信エラー(SerialError のビット)
		public int ErrReceived
		{
			get { lock (m_Lock) { return m_ErrReceived; } }
			set { lock (m_Lock) { m_ErrReceived = value; } }
		}

		// 例外コードのメッセージ
		public static string GetExceptionMessage(int locate, int extResult)
		{
			// Any locate other than 1041 picks the English table; a code outside 0..4, such as 7,
			// returns Exception code 7 instead of throwing.
			string[] message = (locate == 1041) ? ExceptionMessage1041 : ExceptionMessage1033;
			if ((extResult < 0) || (extResult >= message.Length))
			{
				return (locate == 1041) ? "例外コード " + extResult : "Exception code " + extResult;
			}
			return message[extResult];
		}

		// 受信エラーのメッセージ
		public static string GetErrReceivedMessage(int locate, int extResult)
		{
			string message = "";
			// Enum.GetValues yields the flags in ascending numeric order, so a value of 6 (Overrun
			// 2 plus RXParity 4) gives Overrun error, Parity error, and 0 gives an empty string.
			foreach (SerialError error in Enum.GetValues(typeof(SerialError)))
			{
				if ((extResult & (int)error) != 0)
				{
					message += (message == "" ? "" : ", ") + GetErrorName(locate, error);
				}
			}
			return message;
		}

		private static string GetErrorName(int locate, SerialError error)
		{
			switch (error)
			{
				case SerialError.Overrun:
					return (locate == 1041) ? "オーバーラン" : "Overrun error";
				case SerialError.RXParity:
					return (locate == 1041) ? "パリティエラー" : "Parity error";
				case SerialError.Frame:
					return (locate == 1041) ? "フレーミングエラー" : "Framing error";
				case SerialError.RXOver:
					return (locate == 1041) ? "受信バッファオーバーフロー" : "Receive buffer overflow";
				default:
					// The only SerialError member not matched above is TXFull, which lands here.
					return (locate == 1041) ? "送信バッファフル" : "Transmit buffer full";
			}
		}
	}
}
