/*
 * Shows one 16-bit value in a modal dialog. Opened for writing, it offers OK and Cancel. Otherwise
 * it is a display refreshed through CUpDate while IsDialogBoxActRead on the VC stays true. OK
 * copies the spinner value into SetDataVal, and every way of closing clears the VC flag again.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using P03VC1;

namespace P03VC1
{
	/// <summary>
	/// 数値入力ダイアログ(モーダル) DispInfo2 = 101
	/// 書き込みでなければ表示のみで、CUpDate で定周期に更新される
	/// </summary>
	public partial class CDialogBoxNo1 : System.Windows.Forms.Form
	{
		private Object					m_Lock;

		/// <summary>
		/// Stays 0 unless OK is pressed.
		/// </summary>
		private UInt16					m_SetDataVal;			//数値取得用

		private bool					m_IsWrite;
		private CVC1					m_Vc;

#region readonly変数
		internal UInt16	SetDataVal
		{
			get { 
				lock (m_Lock) {
					return m_SetDataVal;
				}
			}
			set { 
				lock (m_Lock) {
					m_SetDataVal = value;
				}
			}
		}
#endregion

//---------------------------------------------------------------------------
		public CDialogBoxNo1(CVC1 vc, bool isWrite, int data)
		{
			InitializeComponent();

//オブジェクトアクセスロック用	
			m_Lock = new Object();

			m_IsWrite		= isWrite;
			m_Vc			= vc;

			// Locale 1041 switches the Cancel caption to Japanese.
			if (vc.DispLocate == 1041) {
				button2.Text = "キャンセル";
			}
			CUpDate(data);

			if (isWrite == false) {
				button1.Enabled			= false;	//メッセージボックス終了ボタン使用不可
				numericUpDown1.Enabled	= false;	//書き込みでなければ入力不可

				// OK is disabled here, so focus moves to Cancel, the only button that can still be
				// pressed.
				button2.Select();
			}
		}
//---------------------------------------------------------------------------
//数値 定周期更新処理
//---------------------------------------------------------------------------
		internal void CUpDate(int data)
		{
			// NumericUpDown.Value throws outside Minimum..Maximum, so data is clamped first: with
			// the designer range 0..65535, 70000 shows as 65535 and -5 as 0.
			numericUpDown1.Value = Math.Min(numericUpDown1.Maximum, Math.Max(numericUpDown1.Minimum, data));
		}
//---------------------------------------------------------------------------
		private void button1_Click(object sender, EventArgs e)
		{
			SetDataVal = (UInt16)numericUpDown1.Value;
			m_Vc.IsDialogBoxActRead = false;
		}
//---------------------------------------------------------------------------
		private void button2_Click(object sender, EventArgs e)
		{
			m_Vc.IsDialogBoxActRead = false;
		}
//---------------------------------------------------------------------------
		private void CDialogBoxNo1_Load(object sender, EventArgs e)
		{
			if (m_IsWrite == false) {
				m_Vc.IsDialogBoxActRead = true;
			}
		}
//---------------------------------------------------------------------------
		private void CDialogBoxNo1_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Clears the flag however the form closes, even if a button handler has already
			// cleared it.
			m_Vc.IsDialogBoxActRead = false;
		}
	}
}
