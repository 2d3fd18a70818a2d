using System;
using System.Windows.Forms;
using System.Drawing;
using P03VC1;

namespace P03VC1
{
	class CDialogBoxCombo : System.Windows.Forms.Form
	{
		private const int				ITEM_NUM_MAX	= 4;
								
		private Object					m_Lock;

		private UInt16					m_SetDataVal;			//数値取得用

		private int						m_itemNumMax;
		private int						m_itemNum;

		private System.Windows.Forms.RadioButton[] 	m_RadioButton;
		private bool					m_IsWrite;
		private CVC1					m_Vc;


		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton3;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.RadioButton radioButton4;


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
		internal int itemNum
		{
			get { 
				lock (m_Lock) {
					return m_itemNum;
				}
			}
			set { 
				lock (m_Lock) {
					m_itemNum = value;
				}
			}
		}
#endregion

//---------------------------------------------------------------------------
		public CDialogBoxCombo(CVC1 vc, bool isWrite, int data, int no)
		{
			InitializeComponent();

//オブジェクトアクセスロック用	
			m_Lock = new Object();

			int		cnt			= 0;	//フォームでの数

			m_RadioButton = new System.Windows.Forms.RadioButton[ITEM_NUM_MAX];
			m_IsWrite		= isWrite;
			m_Vc			= vc;

			m_RadioButton[cnt++]		= radioButton1;
			m_RadioButton[cnt++]		= radioButton2;
			m_RadioButton[cnt++]		= radioButton3;
			m_RadioButton[cnt++]		= radioButton4;

			string[] tempStrArray = CVC1.GetComboBoxList(no, vc.DispLocate);
			if (tempStrArray.Length <= ITEM_NUM_MAX) {
				m_itemNumMax = tempStrArray.Length;
			}
			else {
				m_itemNumMax = 0;
			}
			for (int i=0; i<ITEM_NUM_MAX; i++) {
				if (i < m_itemNumMax) {
					m_RadioButton[i].Visible = true;

					m_RadioButton[i].Text = tempStrArray[i];
				
					if (i == data) {
						m_RadioButton[i].Checked = true;
					}
					else {
						m_RadioButton[i].Checked = false;
					}
					if (isWrite == false) {
						m_RadioButton[i].AutoCheck = false;	//書き込みでなければAutoCheckOFF
					}
					else {
						m_RadioButton[i].AutoCheck = true;	//書き込みならAutoCheckON
					}
				}
				else {
					m_RadioButton[i].Visible = false;
				}
			}
			if (isWrite == false) {
				button1.Enabled		= false;	//メッセージボックス終了ボタン使用不可

				button2.Select();
			}
		}
//---------------------------------------------------------------------------
//コンボボックス 定周期書込み処理
//---------------------------------------------------------------------------
		internal void CUpDate(int data)
		{
			for (int i=0; i<m_itemNumMax; i++) {
				if (i == data) {
					m_RadioButton[i].Checked = true;
				}
				else {
					m_RadioButton[i].Checked = false;
				}
			}
		}
//---------------------------------------------------------------------------
		private void button1_Click(object sender, EventArgs e)
		{
			for (int i=0; i<m_itemNumMax; i++) {
				if (m_RadioButton[i].Checked) {
					SetDataVal = (UInt16)i;
					return;
				}
			}
		}
//---------------------------------------------------------------------------
		private void CDialogBoxCombo_Load(object sender, EventArgs e)
		{
			if (m_IsWrite == false) {
				m_Vc.IsDialogBoxActRead = true;
			}
		}
//---------------------------------------------------------------------------
		private void CDialogBoxCombo_FormClosed(object sender, FormClosedEventArgs e)
		{
			m_Vc.IsDialogBoxActRead = false;
		}
//---------------------------------------------------------------------------
		private void button2_Click(object sender, EventArgs e)
		{
			m_Vc.IsDialogBoxActRead = false;
		}
//---------------------------------------------------------------------------
		private void CDialogBoxCombo_Load_1(object sender, EventArgs e)
		{
			if (m_IsWrite == false) {
				m_Vc.IsDialogBoxActRead = true;
			}
		}


		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CDialogBoxCombo));
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.radioButton4 = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// radioButton1
			// 
			resources.ApplyResources(this.radioButton1, "radioButton1");
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.TabStop = true;
			this.radioButton1.UseVisualStyleBackColor = true;
			// 
			// radioButton2
			// 
			resources.ApplyResources(this.radioButton2, "radioButton2");
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.TabStop = true;
			this.radioButton2.UseVisualStyleBackColor = true;
			// 
			// radioButton3
			// 
			resources.ApplyResources(this.radioButton3, "radioButton3");
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.TabStop = true;
			this.radioButton3.UseVisualStyleBackColor = true;
			// 
			// button1
			// 
			this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.button1, "button1");
			this.button1.Name = "button1";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.button2, "button2");
			this.button2.Name = "button2";
			this.button2.UseVisualStyleBackColor = true;
			// 
			// radioButton4
			// 
			resources.ApplyResources(this.radioButton4, "radioButton4");
			this.radioButton4.Name = "radioButton4";
			this.radioButton4.TabStop = true;
			this.radioButton4.UseVisualStyleBackColor = true;
			// 
			// CDialogBoxCombo
			// 
			this.AcceptButton = this.button1;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.button2;
			this.ControlBox = false;
			this.Controls.Add(this.radioButton4);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.radioButton3);
			this.Controls.Add(this.radioButton2);
			this.Controls.Add(this.radioButton1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CDialogBoxCombo";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CDialogBoxCombo_FormClosed);
			this.Load += new System.EventHandler(this.CDialogBoxCombo_Load_1);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
