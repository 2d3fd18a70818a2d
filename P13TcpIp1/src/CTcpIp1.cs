/*
 * Runs a blocking TCP client for one request and its reply. Connect opens the socket with timeouts
 * from Set; a caller then fills SendBuffer and SendLength, calls SendMessage, and calls RecMessage
 * to read an exact byte count into RecBuffer. The transfer methods catch their exceptions and
 * record the outcome in Stat. Bytes sent and received are also appended to Mon for the monitor
 * window, which is tracked in m_ComMonForm so only one is open.
 */
using System;
using System.Drawing;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using P04Com1;

namespace P13TcpIp1
{
	/// <summary>
	/// TCP/IP クライアントによる通信
	/// プロトコル(CModbusTcp1)が SendBuffer に電文を作り、決まった長さずつ受信する
	/// </summary>
	public class CTcpIp1
	{
		private Object m_Lock;
		private TcpClient m_Client;
		private NetworkStream m_Stream;
		private CTcpIp1Set m_Set;
		private CStat m_Stat;
		private CMon m_Mon;
		private CErrorLog m_ErrorLog;
		private byte[] m_SendBuffer;
		private int m_SendLength;
		private byte[] m_RecBuffer;
		private int m_RecLength;
		private int m_DispLocate;
		private Form m_ComMonForm;

		public CTcpIp1(int bufferSize)
		{
			m_Lock = new Object();
			// Send and receive buffers share one size; a SendLength or receive length beyond it
			// makes the stream call throw, which is reported as a send or line error.
			m_SendBuffer = new byte[bufferSize];
			m_RecBuffer = new byte[bufferSize];
			m_Set = new CTcpIp1Set();
			m_Stat = new CStat();
			m_Mon = new CMon(m_Set.MonBufferSize);
			m_ErrorLog = new CErrorLog();
			m_DispLocate = 1041;
		}

		// 開いている通信モニタ(閉じていれば null)
		public Form ComMonForm
		{
			get { lock (m_Lock) { return m_ComMonForm; } }
		}

		public CTcpIp1Set Set
		{
			get { lock (m_Lock) { return m_Set; } }
		}

		public CStat Stat
		{
			get { lock (m_Lock) { return m_Stat; } }
		}

		public CMon Mon
		{
			get { lock (m_Lock) { return m_Mon; } }
		}

		public CErrorLog ErrorLog
		{
			get { lock (m_Lock) { return m_ErrorLog; } }
		}

		public byte[] SendBuffer
		{
			get { lock (m_Lock) { return m_SendBuffer; } }
		}

		public int SendLength
		{
			get { lock (m_Lock) { return m_SendLength; } }
			set { lock (m_Lock) { m_SendLength = value; } }
		}

		public byte[] RecBuffer
		{
			get { lock (m_Lock) { return m_RecBuffer; } }
		}

		public int RecLength
		{
			get { lock (m_Lock) { return m_RecLength; } }
			set { lock (m_Lock) { m_RecLength = value; } }
		}

		// メッセージの言語 1041:日本語 それ以外:英語
		public int DispLocate
		{
			get { lock (m_Lock) { return m_DispLocate; } }
			set { lock (m_Lock) { m_DispLocate = value; } }
		}

		// 接続する(例外は投げず Stat に結果を残す)
		// 接続先のアドレスが無い場合は接続しない
		public void Connect()
		{
			// Closing any earlier connection first leaves IsActCom false, so it becomes true only
			// after this attempt succeeds.
			Disconnect();
			if (Set.IpAddress == null)
			{
				Stat.Exception = CStat.EXCEPTION1_NOT_OPEN;
				return;
			}
			TcpClient client = new TcpClient(Set.IpAddress.AddressFamily);
			try
			{
				// タイムアウトの設定は秒、ソケットはミリ秒
				if (!client.ConnectAsync(Set.IpAddress, Set.TcpPort).Wait(Set.TimeoutTime * 1000))
				{
					// Wait returns false when the time runs out, e.g. TimeoutTime 1 gives up after
					// 1000 ms; a refused connection instead throws from Wait, and both end in the
					// catch below.
					throw new TimeoutException();
				}
				// These make blocking Read and Write fail after the same time, which RecMessage
				// turns into EXCEPTION2_TIMEOUT.
				client.ReceiveTimeout = Set.TimeoutTime * 1000;
				client.SendTimeout = Set.TimeoutTime * 1000;
				Mon.BufferSize = Set.MonBufferSize;
				lock (m_Lock)
				{
					m_Client = client;
					m_Stream = client.GetStream();
				}
				Stat.Exception = CStat.EXCEPTION0_NONE;
				Stat.IsActCom = true;
			}
			catch (Exception)
			{
				// The failed client was never stored in m_Client, so it has to be closed here.
				client.Close();
				Stat.Exception = CStat.EXCEPTION1_NOT_OPEN;
			}
		}

		// 切断する
		public void Disconnect()
		{
			lock (m_Lock)
			{
				if (m_Client != null)
				{
					m_Client.Close();
				}
				m_Client = null;
				m_Stream = null;
			}
			Stat.IsActCom = false;
		}

		// SendBuffer の SendLength バイトを送信する
		public void SendMessage()
		{
			try
			{
				// When not connected m_Stream is null, and the resulting exception is caught and
				// reported as a send error.
				m_Stream.Write(SendBuffer, 0, SendLength);
				Mon.AppendSend(SendBuffer, SendLength);
				Stat.IsCompleted = true;
			}
			catch (Exception)
			{
				Stat.Exception = CStat.EXCEPTION4_SEND;
				Stat.IsCompleted = false;
			}
		}

		// length バイトを受信して RecBuffer の先頭から格納する(タイムアウトまで待つ)
		public void RecMessage(int length)
		{
			RecLength = 0;
			try
			{
				while (RecLength < length)
				{
					// Read may return fewer bytes than asked, so the loop continues from
					// RecLength: for length 8, reads of 5 and then 3 bytes fill RecBuffer[0..7].
					int count = m_Stream.Read(RecBuffer, RecLength, length - RecLength);
					// A return of 0 means the peer closed the connection; throwing turns it into a
					// line error instead of looping forever.
					if (count <= 0)
					{
						throw new SocketException((int)SocketError.ConnectionReset);
					}
					for (int i = RecLength; i < RecLength + count; i++)
					{
						Mon.AppendRec(RecBuffer[i]);
					}
					RecLength += count;
				}
				Stat.IsCompleted = true;
				return;
			}
			catch (System.IO.IOException e) when (e.InnerException is SocketException se && se.SocketErrorCode == SocketError.TimedOut)
			{
				// A read that passes ReceiveTimeout surfaces as an IOException wrapping a
				// timed-out SocketException; any other failure counts as a line error.
				Stat.Exception = CStat.EXCEPTION2_TIMEOUT;
			}
			catch (Exception)
			{
				Stat.Exception = CStat.EXCEPTION3_LINE;
			}
			Stat.IsCompleted = false;
		}

		// 受信済みのデータを捨てる
		public void Flush()
		{
			try
			{
				byte[] buffer = new byte[256];
				// Only bytes that have already arrived are discarded, and they are not added to
				// Mon.
				while (m_Stream.DataAvailable)
				{
					m_Stream.Read(buffer, 0, buffer.Length);
				}
			}
			catch (Exception)
			{
				Stat.Exception = CStat.EXCEPTION3_LINE;
			}
		}

		// 待機する
		public void ThreadSleep(int milliseconds)
		{
			// Thread.Sleep throws for negatives other than -1 and treats -1 as infinite, so zero
			// and negative values return at once.
			if (milliseconds > 0)
			{
				Thread.Sleep(milliseconds);
			}
		}

		// 通信条件設定ダイアログ(モーダル) OK なら Set を書き換えて true
		public bool ComSetDialog()
		{
			// The dialog edits the live Set object, so on OK the values change at once, but
			// timeouts and monitor size reach the socket only at the next Connect.
			using (CTcpIp1SetForm1 form = new CTcpIp1SetForm1(Set, DispLocate))
			{
				return form.ShowDialog() == DialogResult.OK;
			}
		}

		public bool ComSetDialog(string title, Icon icon)
		{
			using (CTcpIp1SetForm1 form = new CTcpIp1SetForm1(Set, DispLocate))
			{
				form.Text = title;
				if (icon != null)
				{
					form.Icon = icon;
					form.ShowIcon = true;
				}
				return form.ShowDialog() == DialogResult.OK;
			}
		}

		// 通信モニタを開く(モードレス、開いていれば前面に出す)
		public void ComMonOpenDialog()
		{
			OpenComMonForm().Activate();
		}

		public void ComMonOpenDialog(string title, Icon icon)
		{
			Form form = OpenComMonForm();
			form.Text = title;
			if (icon != null)
			{
				form.Icon = icon;
			}
			form.Activate();
		}

		// 通信モニタを閉じる
		public void ComMonCloseDialog()
		{
			Form form = ComMonForm;
			if (form != null)
			{
				form.Close();
				form.Dispose();
			}
			lock (m_Lock) { m_ComMonForm = null; }
		}

		private Form OpenComMonForm()
		{
			lock (m_Lock)
			{
				if (m_ComMonForm == null)
				{
					CComMonForm1 form = new CComMonForm1(m_Mon, m_DispLocate);
					// The field is cleared only if it still points at this form, so a form opened
					// later is not forgotten when an older one closes.
					form.FormClosed += (sender, e) => { lock (m_Lock) { if (m_ComMonForm == form) m_ComMonForm = null; } };
					m_ComMonForm = form;
					form.Show();
				}
				return m_ComMonForm;
			}
		}
	}
}
