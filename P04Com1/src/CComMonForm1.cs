/*
 * Shows the CMon records as one line each: time, direction and decoded text. A 500 ms timer
 * refreshes the list unless Pause is checked, and the list is rebuilt only when the record count
 * or the length of the last record has changed. Clear empties the shared CMon as well, not just
 * the view.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace P04Com1
{
	/// <summary>
	/// 通信モニタ(モードレス)
	/// CMon に記録された送信と受信の電文を、CMon.DispDataForm の形式(0:文字 1:16進)で表示する
	/// </summary>
	public partial class CComMonForm1 : Form
	{
		// 表示する最新レコード数
		private const int DISP_RECORD_NUM_MAX = 500;

		private CMon m_Mon;
		private int m_DispCount;
		private int m_DispLastLength;

		public CComMonForm1(CMon mon, int locate)
		{
			InitializeComponent();

			m_Mon = mon;
			// -1 can never match a real count, so the first UpdateView call always fills the list.
			m_DispCount = -1;
			m_DispLastLength = -1;
			if (locate == 1041)
			{
				this.Text = "通信モニタ";
				buttonClear.Text = "クリア";
				checkBoxPause.Text = "一時停止";
			}
			UpdateView();
			timer1.Start();
		}

		// 1件の電文の表示文字列
		private string GetLine(CMon.CRecord record)
		{
			return record.Time.ToString("HH:mm:ss.fff") + (record.IsSend ? " SEND " : " REC  ") + m_Mon.GetText(record);
		}

		// 記録が増えていれば表示し直す
		private void UpdateView()
		{
			List<CMon.CRecord> list = m_Mon.RecordList;
			// The last record's length is compared as well because AppendRec adds bytes to the
			// last receive record without changing the count.
			int lastLength = (list.Count == 0) ? 0 : list[list.Count - 1].Data.Count;
			if (list.Count == m_DispCount && lastLength == m_DispLastLength)
			{
				return;
			}
			m_DispCount = list.Count;
			m_DispLastLength = lastLength;
			listBox1.BeginUpdate();
			listBox1.Items.Clear();
			// Only the newest 500 are listed. With 1200 records, the loop starts at index 700.
			for (int i = Math.Max(0, list.Count - DISP_RECORD_NUM_MAX); i < list.Count; i++)
			{
				listBox1.Items.Add(GetLine(list[i]));
			}
			if (0 < listBox1.Items.Count)
			{
				// Scrolls so that the newest line is visible.
				listBox1.TopIndex = listBox1.Items.Count - 1;
			}
			listBox1.EndUpdate();
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			if (!checkBoxPause.Checked)
			{
				UpdateView();
			}
		}

		private void buttonClear_Click(object sender, EventArgs e)
		{
			m_Mon.Clear();
			UpdateView();
		}

		private void CComMonForm1_FormClosed(object sender, FormClosedEventArgs e)
		{
			timer1.Stop();
		}
	}
}
