/*
 * Records serial traffic as a list of records, one per sent block and one per uninterrupted run of
 * received bytes. Both append paths go through Add under the lock, and Add drops the oldest
 * records beyond BufferSize. GetText turns a record into display text, either as hex or as
 * characters with control codes shown by name.
 */
using System;
using System.Collections.Generic;

namespace P04Com1
{
	/// <summary>
	/// 通信モニタ: 送信と受信の電文を記録する
	/// </summary>
	public class CMon
	{
		/// <summary>
		/// 電文1件の記録
		/// </summary>
		public class CRecord
		{
			public DateTime Time { get; set; }
			public bool IsSend { get; set; }
			public List<byte> Data { get; set; }
		}

		private Object m_Lock;
		private int m_DispDataForm;
		private int m_BufferSize;
		private List<CRecord> m_RecordList;

		public CMon(int bufferSize)
		{
			m_Lock = new Object();
			m_BufferSize = bufferSize;
			m_RecordList = new List<CRecord>();
		}

		// 表示形式 0:文字(制御コード名) 1:16進
		public int DispDataForm
		{
			get { lock (m_Lock) { return m_DispDataForm; } }
			set { lock (m_Lock) { m_DispDataForm = value; } }
		}

		// 記録するレコード数
		public int BufferSize
		{
			get { lock (m_Lock) { return m_BufferSize; } }
			set { lock (m_Lock) { m_BufferSize = value; } }
		}

		// 送信した電文を記録する
		public void AppendSend(byte[] buffer, int length)
		{
			lock (m_Lock)
			{
				CRecord record = new CRecord() { Time = DateTime.Now, IsSend = true, Data = new List<byte>() };
				for (int i = 0; i < length; i++)
				{
					record.Data.Add(buffer[i]);
				}
				Add(record);
			}
		}

		// 受信した文字を記録する(続けて受信した文字は同じレコードに入れる)
		public void AppendRec(byte data)
		{
			lock (m_Lock)
			{
				// A new receive record starts only after a send record or on an empty list.
				// Otherwise the byte is appended to the current receive record.
				if ((m_RecordList.Count == 0) || m_RecordList[m_RecordList.Count - 1].IsSend)
				{
					Add(new CRecord() { Time = DateTime.Now, IsSend = false, Data = new List<byte>() });
				}
				m_RecordList[m_RecordList.Count - 1].Data.Add(data);
			}
		}

		/// <summary>
		/// Callers already hold m_Lock. At least one record is always kept, even when BufferSize is
		/// 0 or less.
		/// </summary>
		private void Add(CRecord record)
		{
			m_RecordList.Add(record);
			while ((m_RecordList.Count > 1) && (m_RecordList.Count > m_BufferSize))
			{
				m_RecordList.RemoveAt(0);
			}
		}

		// 記録の一覧(コピー)
		public List<CRecord> RecordList
		{
			// The CRecord objects are shared, and the last one's Data can keep growing after the
			// copy is taken.
			get { lock (m_Lock) { return new List<CRecord>(m_RecordList); } }
		}

		// 記録を消去する
		public void Clear()
		{
			lock (m_Lock)
			{
				m_RecordList.Clear();
			}
		}

		// 1件の電文を表示用の文字列にする
		public string GetText(CRecord record)
		{
			string text = "";
			foreach (byte data in record.Data)
			{
				if (DispDataForm == 1)
				{
					// Each byte gives two hex digits and a space. For example, 0x41 0x0D gives "41
					// 0D ".
					text += data.ToString("X2") + " ";
				}
				else if (data < 0x20)
				{
					// For example, 0x02 0x41 0x0D is shown as "<STX>A<CR>". Bytes from 0x80 upward
					// are cast straight to char.
					text += "<" + ControlName[data] + ">";
				}
				else
				{
					text += (char)data;
				}
			}
			return text;
		}

		private static readonly string[] ControlName = {
			"NUL", "SOH", "STX", "ETX", "EOT", "ENQ", "ACK", "BEL", "BS", "HT", "LF", "VT", "FF", "CR", "SO", "SI",
			"DLE", "DC1", "DC2", "DC3", "DC4", "NAK", "SYN", "ETB", "CAN", "EM", "SUB", "ESC", "FS", "GS", "RS", "US" };
	}
}
