/*
 * Keeps the most recent communication error records in a locked list. Each append drops the oldest
 * record once the count passes 100, and readers get a copy of the list.
 */
using System;
using System.Collections.Generic;

namespace P04Com1
{
	/// <summary>
	/// 通信エラーの履歴
	/// </summary>
	public class CErrorLog
	{
		// 履歴に残す最大件数
		public const int RECORD_NUM_MAX = 100;

		/// <summary>
		/// 通信エラー1件の記録
		/// </summary>
		public class CRecord
		{
			/// <summary>
			/// Both buffers are allocated at the given size. The lengths start at 0.
			/// </summary>
			public CRecord(int bufferSize)
			{
				Time = DateTime.Now;
				SendBuffer = new byte[bufferSize];
				RecBuffer = new byte[bufferSize];
			}

			public DateTime Time { get; set; }
			public int Result { get; set; }
			public int ExtResult { get; set; }
			public string ResultMessage { get; set; }
			public int Address { get; set; }
			public byte[] SendBuffer { get; set; }
			public int SendLength { get; set; }
			public byte[] RecBuffer { get; set; }
			public int RecLength { get; set; }
		}

		private Object m_Lock;
		private List<CRecord> m_RecordList;

		public CErrorLog()
		{
			m_Lock = new Object();
			m_RecordList = new List<CRecord>();
		}

		// 記録を追加する(古いものから捨てる)
		public void Append(CRecord record)
		{
			lock (m_Lock)
			{
				m_RecordList.Add(record);
				// Only one record is added per call, so removing a single oldest record is enough
				// to keep the count at 100.
				if (m_RecordList.Count > RECORD_NUM_MAX)
				{
					m_RecordList.RemoveAt(0);
				}
			}
		}

		// 記録の一覧(コピー)
		public List<CRecord> RecordList
		{
			// The list is new, but the CRecord objects in it are the same instances that are held
			// here.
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
	}
}
