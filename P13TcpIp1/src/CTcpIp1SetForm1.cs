/*
 * Shows the connection settings in a modal dialog and writes them back into the given CTcpIp1Set
 * only when OK is pressed with a valid IP address. Cancel leaves the object untouched, and
 * MonBufferSize is neither shown nor changed.
 */
using System;
using System.Net;
using System.Windows.Forms;

namespace P13TcpIp1
{
	/// <summary>
	/// TCP/IP 通信条件設定ダイアログ(モーダル)
	/// OK で閉じたときだけ入力値を CTcpIp1Set に書き込む
	/// </summary>
	public partial class CTcpIp1SetForm1 : Form
	{
		private CTcpIp1Set m_Set;

		public CTcpIp1SetForm1(CTcpIp1Set set, int locate)
		{
			InitializeComponent();

			m_Set = set;
			if (locate == 1041)
			{
				this.Text = "通信条件設定";
				labelIpAddress.Text = "IPアドレス";
				labelTcpPort.Text = "ポート番号";
				labelTimeout.Text = "タイムアウト [s]";
				labelRetry.Text = "リトライ回数";
				buttonCancel.Text = "キャンセル";
			}
			textBoxIpAddress.Text = (set.IpAddress == null) ? "" : set.IpAddress.ToString();
			// NumericUpDown.Value throws outside Minimum..Maximum, so stored values are clamped
			// first: a TimeoutTime of 0 shows as 1, and 120 as 60.
			numericUpDownTcpPort.Value = Math.Min(numericUpDownTcpPort.Maximum, Math.Max(numericUpDownTcpPort.Minimum, set.TcpPort));
			numericUpDownTimeout.Value = Math.Min(numericUpDownTimeout.Maximum, Math.Max(numericUpDownTimeout.Minimum, set.TimeoutTime));
			numericUpDownRetry.Value = Math.Min(numericUpDownRetry.Maximum, Math.Max(0, set.RetryCount));
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{
			IPAddress ipAddress;
			if (!IPAddress.TryParse(textBoxIpAddress.Text.Trim(), out ipAddress))
			{
				// アドレスが正しくなければ閉じない
				return;
			}
			// Fields are written only after the address parses, so a rejected entry leaves every
			// setting unchanged; setting DialogResult then closes the modal form.
			m_Set.IpAddress = ipAddress;
			m_Set.TcpPort = (int)numericUpDownTcpPort.Value;
			m_Set.TimeoutTime = (int)numericUpDownTimeout.Value;
			m_Set.RetryCount = (int)numericUpDownRetry.Value;
			this.DialogResult = DialogResult.OK;
		}
	}
}
