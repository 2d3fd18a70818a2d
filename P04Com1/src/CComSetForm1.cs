/*
 * Modal editor for a CSet. The constructor fills the choice lists and shows the current values,
 * adjusted to fit the controls. On OK the port name and baud rate are checked, and only then are
 * all fields written back and the dialog closed. Cancel closes without writing, so a cancelled
 * dialog leaves the CSet untouched.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace P04Com1
{
	/// <summary>
	/// 通信条件設定ダイアログ(モーダル)
	/// OK で閉じたときだけ入力値を CSet に書き込む
	/// </summary>
	public partial class CComSetForm1 : Form
	{
		/// <summary>
		/// The baud rate box is an editable combo rather than a drop-down list, so values not in
		/// this list can be typed and are accepted on OK if they parse as positive.
		/// </summary>
		private static readonly int[] BaudRateList = { 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 };
		private static readonly int[] DataBitsList = { 7, 8 };
		private static readonly Parity[] ParityList = { Parity.None, Parity.Odd, Parity.Even };
		private static readonly StopBits[] StopBitsList = { StopBits.One, StopBits.Two };

		private CSet m_Set;

		public CComSetForm1(CSet set, int locate)
		{
			InitializeComponent();

			m_Set = set;
			if (locate == 1041)
			{
				this.Text = "通信条件設定";
				labelPort.Text = "ポート";
				labelBaudRate.Text = "通信速度";
				labelDataBits.Text = "データビット";
				labelParity.Text = "パリティ";
				labelStopBits.Text = "ストップビット";
				labelSendInterval.Text = "送信間隔 [ms]";
				labelTimeout.Text = "タイムアウト [s]";
				labelRetry.Text = "リトライ回数";
				buttonCancel.Text = "キャンセル";
			}
			foreach (int baudRate in BaudRateList)
			{
				comboBoxBaudRate.Items.Add(baudRate.ToString());
			}
			foreach (int dataBits in DataBitsList)
			{
				comboBoxDataBits.Items.Add(dataBits.ToString());
			}
			foreach (Parity parity in ParityList)
			{
				comboBoxParity.Items.Add(parity.ToString());
			}
			foreach (StopBits stopBits in StopBitsList)
			{
				comboBoxStopBits.Items.Add(stopBits.ToString());
			}

			// ポート名は自由入力(GetPortNames に出ないポートもある)
			textBoxPort.Text = set.Name;
			comboBoxBaudRate.Text = set.BaudRate.ToString();
			// A value missing from the list gives IndexOf -1, which is turned into index 0. For
			// example, DataBits 5 shows as 7.
			comboBoxDataBits.SelectedIndex = Math.Max(0, Array.IndexOf(DataBitsList, set.DataBits));
			comboBoxParity.SelectedIndex = Math.Max(0, Array.IndexOf(ParityList, set.Parity));
			comboBoxStopBits.SelectedIndex = Math.Max(0, Array.IndexOf(StopBitsList, set.StopBits));
			// NumericUpDown throws when Value is set outside Minimum to Maximum, so each stored
			// value is clamped first. For example, a TimeoutTime of 0 shows as 1.
			numericUpDownSendInterval.Value = Math.Min(numericUpDownSendInterval.Maximum, Math.Max(0, set.SendInterval));
			numericUpDownTimeout.Value = Math.Min(numericUpDownTimeout.Maximum, Math.Max(numericUpDownTimeout.Minimum, set.TimeoutTime));
			numericUpDownRetry.Value = Math.Min(numericUpDownRetry.Maximum, Math.Max(0, set.RetryCount));
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{
			int baudRate;
			// An empty or blank port name, or a baud rate that is not a positive integer, keeps
			// the dialog open without changing CSet.
			if (textBoxPort.Text.Trim() == "" || !int.TryParse(comboBoxBaudRate.Text, out baudRate) || baudRate <= 0)
			{
				// 入力が正しくなければ閉じない
				return;
			}
			// Surrounding spaces are removed, so " COM3 " is stored as "COM3".
			m_Set.Name = textBoxPort.Text.Trim();
			m_Set.BaudRate = baudRate;
			m_Set.DataBits = DataBitsList[comboBoxDataBits.SelectedIndex];
			m_Set.Parity = ParityList[comboBoxParity.SelectedIndex];
			m_Set.StopBits = StopBitsList[comboBoxStopBits.SelectedIndex];
			m_Set.SendInterval = (int)numericUpDownSendInterval.Value;
			m_Set.TimeoutTime = (int)numericUpDownTimeout.Value;
			m_Set.RetryCount = (int)numericUpDownRetry.Value;
			// The OK button has no DialogResult of its own, so setting it here is what closes the
			// modal dialog.
			this.DialogResult = DialogResult.OK;
		}
	}
}
