/*
 * Drives one SerialPort for request-and-reply exchanges: the caller fills SendBuffer and sets
 * SendLength, calls SendText, then calls RecChar once per expected byte, and each byte is stored
 * at RecBuffer[RecLength++]. Connect must run before any transfer, because it is what copies the
 * CSet values onto the port. The port methods catch their exceptions and report through Stat
 * (Exception, IsActCom, IsCompleted), so callers check Stat after each call. Every sent block and
 * every received byte is also recorded in CMon, which the modeless monitor form reads on its own
 * timer.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace P04Com1
{
	/// <summary>
	/// シリアルポートによる通信
	/// プロトコル(CModbus1, CLorbedexCom1)が SendBuffer に電文を作り、1文字ずつ受信する
	/// </summary>
	public class CCom1
	{
		// バッファサイズの既定値
		public const int BUFFER_SIZE_DEFAULT = 1024;

		/// <summary>
		/// Guards the reference and int fields below. The buffer arrays themselves are handed out
		/// by reference, so writes into their contents are not covered by this lock.
		/// </summary>
		private Object m_Lock;
		private SerialPort m_Port;
		private CSet m_Set;
		private CStat m_Stat;
		private CMon m_Mon;
		private CErrorLog m_ErrorLog;
		private int m_BufferSize;
		private byte[] m_SendBuffer;
		private int m_SendLength;
		private byte[] m_RecBuffer;
		/// <summary>
		/// RecChar only ever increments this, so the caller must set it back to 0 through RecLength
		/// before collecting a new reply.
		/// </summary>
		private int m_RecLength;
		private int m_TermLen;
		private int m_DispLocate;
		private Form m_ComMonForm;

		public CCom1() : this(BUFFER_SIZE_DEFAULT)
		{
		}

		public CCom1(int bufferSize)
		{
			m_Lock = new Object();
			m_BufferSize = bufferSize;
			m_SendBuffer = new byte[bufferSize];
			m_RecBuffer = new byte[bufferSize];
			m_Set = new CSet();
			m_Stat = new CStat();
			// The monitor's record limit is taken from the default settings here and applied again
			// on each Connect.
			m_Mon = new CMon(m_Set.MonBufferSize);
			m_ErrorLog = new CErrorLog();
			m_Port = new SerialPort();
			// SerialPort raises this event on its own thread, so the handler only ORs flags into
			// Stat.
			m_Port.ErrorReceived += Port_ErrorReceived;
			// 1041 is the Japanese value in ENUM_LANGUAGE, so the dialogs start in Japanese unless
			// DispLocate is changed.
			m_DispLocate = 1041;
		}

		// 開いている通信モニタ(閉じていれば null)
		public Form ComMonForm
		{
			get { lock (m_Lock) { return m_ComMonForm; } }
		}

		public SerialPort Port
		{
			get { lock (m_Lock) { return m_Port; } }
		}

		public CSet Set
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

		public int BufferSize
		{
			get { lock (m_Lock) { return m_BufferSize; } }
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

		// 送信前に捨てる受信済みの文字数
		public int TermLen
		{
			get { lock (m_Lock) { return m_TermLen; } }
			set { lock (m_Lock) { m_TermLen = value; } }
		}

		// メッセージの言語 1041:日本語 それ以外:英語
		public int DispLocate
		{
			get { lock (m_Lock) { return m_DispLocate; } }
			set { lock (m_Lock) { m_DispLocate = value; } }
		}

		// ポートを開く(例外は投げず Stat に結果を残す)
		public void Connect()
		{
			try
			{
				// Closing first lets a second Connect reopen the port with changed settings, since
				// several of these properties cannot be changed on an open port.
				if (Port.IsOpen)
				{
					Port.Close();
				}
				Port.PortName = Set.Name;
				Port.BaudRate = Set.BaudRate;
				Port.DataBits = Set.DataBits;
				Port.Parity = Set.Parity;
				Port.StopBits = Set.StopBits;
				// タイムアウトの設定は秒、ポートはミリ秒
				Port.ReadTimeout = Set.TimeoutTime * 1000;
				// With the default TimeoutTime of 1, both timeouts become 1000 ms.
				Port.WriteTimeout = Set.TimeoutTime * 1000;
				Mon.BufferSize = Set.MonBufferSize;
				Port.Open();
				// The error flags are cleared only after Open has succeeded, so a failed open
				// leaves the previous ErrReceived value in place.
				Stat.Exception = CStat.EXCEPTION0_NONE;
				Stat.ErrReceived = 0;
				Stat.IsActCom = true;
			}
			catch (Exception)
			{
				Stat.Exception = CStat.EXCEPTION1_NOT_OPEN;
				Stat.IsActCom = false;
			}
		}

		// ポートを閉じる
		public void Disconnect()
		{
			try
			{
				Port.Close();
			}
			catch (Exception)
			{
				Stat.Exception = CStat.EXCEPTION3_LINE;
			}
			// The port is marked inactive even when Close throws.
			Stat.IsActCom = false;
		}

		// SendBuffer の SendLength 文字を送信する
		public void SendText()
		{
			try
			{
				Port.Write(SendBuffer, 0, SendLength);
				// The send is recorded in the monitor only after Write returns, so a failed write
				// leaves no SEND record.
				Mon.AppendSend(SendBuffer, SendLength);
				Stat.IsCompleted = true;
			}
			catch (Exception)
			{
				Stat.Exception = CStat.EXCEPTION4_SEND;
				Stat.IsCompleted = false;
			}
		}

		// 1文字受信して RecBuffer[RecLength++] に格納する(タイムアウトまで待つ)
		public byte RecChar()
		{
			try
			{
				// ReadByte blocks for up to ReadTimeout. A timeout lands in the TimeoutException
				// branch.
				byte data = (byte)Port.ReadByte();
				Mon.AppendRec(data);
				lock (m_Lock)
				{
					// A byte that arrives once the buffer is full is not stored. It is still
					// returned and still recorded in the monitor.
					if (m_RecLength < m_RecBuffer.Length)
					{
						m_RecBuffer[m_RecLength++] = data;
					}
				}
				Stat.IsCompleted = true;
				return data;
			}
			catch (TimeoutException)
			{
				Stat.Exception = CStat.EXCEPTION2_TIMEOUT;
			}
			catch (Exception)
			{
				Stat.Exception = CStat.EXCEPTION3_LINE;
			}
			Stat.IsCompleted = false;
			// 0 is also a valid received byte, so callers must tell success from failure by
			// Stat.IsCompleted.
			return 0;
		}

		// 受信済みで残っている TermLen 文字を捨て、受信エラーを消去する
		public void RecTextLen()
		{
			try
			{
				// Only bytes already waiting are read and logged. For example, with TermLen 3 and
				// 5 bytes waiting, 3 are recorded and the other 2 are dropped by DiscardInBuffer
				// without being monitored.
				for (int i = 0; (i < TermLen) && (Port.BytesToRead > 0); i++)
				{
					Mon.AppendRec((byte)Port.ReadByte());
				}
				Port.DiscardInBuffer();
			}
			catch (Exception)
			{
				Stat.Exception = CStat.EXCEPTION3_LINE;
			}
			// The error flags are cleared even if reading or discarding failed.
			Stat.ErrReceived = 0;
		}

		// 待機する
		public void ThreadSleep(int milliseconds)
		{
			if (milliseconds > 0)
			{
				Thread.Sleep(milliseconds);
			}
		}

		// 通信条件設定ダイアログ(モーダル) OK なら Set を書き換えて true
		public bool ComSetDialog()
		{
			using (CComSetForm1 form = new CComSetForm1(Set, DispLocate))
			{
				// The dialog only changes Set. The open port keeps its old settings until Connect
				// is called again.
				return form.ShowDialog() == DialogResult.OK;
			}
		}

		public bool ComSetDialog(string title, Icon icon)
		{
			using (CComSetForm1 form = new CComSetForm1(Set, DispLocate))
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
			// Activate brings an already open monitor to the front instead of creating a second
			// one.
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
			// The form is read outside the lock because Close raises FormClosed, whose handler
			// takes the same lock.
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
					// The handler clears the field only if it still refers to this form, so
					// closing an older form cannot clear a newer one.
					form.FormClosed += (sender, e) => { lock (m_Lock) { if (m_ComMonForm == form) m_ComMonForm = null; } };
					m_ComMonForm = form;
					form.Show();
				}
				return m_ComMonForm;
			}
		}

		private void Port_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
		{
			// Each event adds its SerialError bit. The bits stay set until Connect or RecTextLen
			// clears them.
			Stat.ErrReceived |= (int)e.EventType;
		}
	}
}
