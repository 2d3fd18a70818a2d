/*
 * Holds the connection settings that CTcpIp1 reads at Connect and the settings dialog edits. Every
 * property goes through one shared lock.
 */
using System;
using System.Net;

namespace P13TcpIp1
{
	/// <summary>
	/// TCP/IP 通信の設定
	/// </summary>
	public class CTcpIp1Set
	{
		private Object m_Lock;
		private IPAddress m_IpAddress;
		private int m_TcpPort;
		private int m_TimeoutTime;
		private int m_RetryCount;
		private int m_MonBufferSize;

		public CTcpIp1Set()
		{
			m_Lock = new Object();
			// TimeoutTime is in seconds and is multiplied by 1000 in Connect; MonBufferSize is the
			// monitor's record count.
			m_IpAddress = IPAddress.Loopback;
			m_TcpPort = 502;
			m_TimeoutTime = 1;
			m_RetryCount = 0;
			m_MonBufferSize = 15000;
		}

		// 接続先のIPアドレス
		public IPAddress IpAddress
		{
			get { lock (m_Lock) { return m_IpAddress; } }
			set { lock (m_Lock) { m_IpAddress = value; } }
		}

		// 接続先のポート番号
		public int TcpPort
		{
			get { lock (m_Lock) { return m_TcpPort; } }
			set { lock (m_Lock) { m_TcpPort = value; } }
		}

		// 接続と受信のタイムアウト [s]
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
		public static void Copy(CTcpIp1Set dst, CTcpIp1Set src)
		{
			// The IPAddress is copied by reference, so dst and src then share one object; each
			// property is copied under its own lock, so a change made meanwhile can leave dst with
			// a mix of old and new values.
			dst.IpAddress = src.IpAddress;
			dst.TcpPort = src.TcpPort;
			dst.TimeoutTime = src.TimeoutTime;
			dst.RetryCount = src.RetryCount;
			dst.MonBufferSize = src.MonBufferSize;
		}
	}
}
