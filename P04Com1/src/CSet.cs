/*
 * Holds serial port settings, with each property read and written under one lock. The constructor
 * sets the defaults: COM1, 9600 baud, 8 data bits, no parity, one stop bit, a 1 s timeout and
 * 10000 monitor records. CCom1.Connect reads the port values and MonBufferSize from here, and the
 * settings dialog writes them back.
 */
using System;
using System.IO.Ports;

namespace P04Com1
{
	/// <summary>
	/// シリアル通信の設定
	/// </summary>
	public class CSet
	{
		private Object m_Lock;
		private string m_Name;
		private int m_BaudRate;
		private int m_DataBits;
		private Parity m_Parity;
		private StopBits m_StopBits;
		private int m_SendInterval;
		/// <summary>
		/// Kept in seconds. Connect multiplies it by 1000 for the port's millisecond timeouts.
		/// </summary>
		private int m_TimeoutTime;
		private int m_RetryCount;
		/// <summary>
		/// Used as CMon's record limit, not as a byte count.
		/// </summary>
		private int m_MonBufferSize;

		public CSet()
		{
			m_Lock = new Object();
			m_Name = "COM1";
			m_BaudRate = 9600;
			m_DataBits = 8;
			m_Parity = Parity.None;
			m_StopBits = StopBits.One;
			m_SendInterval = 0;
			m_TimeoutTime = 1;
			m_RetryCount = 0;
			m_MonBufferSize = 10000;
		}

		// ポート名
		public string Name
		{
			get { lock (m_Lock) { return m_Name; } }
			set { lock (m_Lock) { m_Name = value; } }
		}

		// 通信速度
		public int BaudRate
		{
			get { lock (m_Lock) { return m_BaudRate; } }
			set { lock (m_Lock) { m_BaudRate = value; } }
		}

		// データビット長
		public int DataBits
		{
			get { lock (m_Lock) { return m_DataBits; } }
			set { lock (m_Lock) { m_DataBits = value; } }
		}

		// パリティ
		public Parity Parity
		{
			get { lock (m_Lock) { return m_Parity; } }
			set { lock (m_Lock) { m_Parity = value; } }
		}

		// ストップビット
		public StopBits StopBits
		{
			get { lock (m_Lock) { return m_StopBits; } }
			set { lock (m_Lock) { m_StopBits = value; } }
		}

		// 送信間隔 [ms]
		public int SendInterval
		{
			get { lock (m_Lock) { return m_SendInterval; } }
			set { lock (m_Lock) { m_SendInterval = value; } }
		}

		// 受信タイムアウト [s]
		public int TimeoutTime
		{
			get { lock (m_Lock) { return m_TimeoutTime; } }
			set { lock (m_Lock) { m_TimeoutTime = value; } }
		}

		// リトライ回数
		public int RetryCount
		{
			get { lock (m_Lock) { return m_RetryCount; } }
			set { lock (m_Lock) { m_RetryCount = value; } }
		}

		// 通信モニタに残すレコード数
		public int MonBufferSize
		{
			get { lock (m_Lock) { return m_MonBufferSize; } }
			set { lock (m_Lock) { m_MonBufferSize = value; } }
		}

		// 設定をコピーする
		public static void Copy(CSet dst, CSet src)
		{
			// Each property takes its own lock, so a thread reading dst during the copy can see
			// some fields already copied and others not yet.
			dst.Name = src.Name;
			dst.BaudRate = src.BaudRate;
			dst.DataBits = src.DataBits;
			dst.Parity = src.Parity;
			dst.StopBits = src.StopBits;
			dst.SendInterval = src.SendInterval;
			dst.TimeoutTime = src.TimeoutTime;
			dst.RetryCount = src.RetryCount;
			dst.MonBufferSize = src.MonBufferSize;
		}
	}
}
