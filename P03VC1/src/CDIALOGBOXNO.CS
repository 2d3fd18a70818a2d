using System;
using System.Windows.Forms;
using System.Drawing;
using P03VC1;

namespace P03VC1
{
	public class CDialogBoxNo : System.Windows.Forms.Form
	{
		private Object					m_Lock;

		private string					m_SetDataStr;			//数値取得用

		private bool					m_IsWrite;
		private CVC1					m_Vc;

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;

#region readonly変数
		internal string SetDataStr
		{
			get { 
				lock (m_Lock) {
					return m_SetDataStr;
				}
			}
			set { 
				lock (m_Lock) {
					m_SetDataStr = value;
				}
			}
		}
#endregion

//---------------------------------------------------------------------------
		public CDialogBoxNo(CVC1 vc, bool isWrite, string data)
		{
			InitializeComponent();

//オブジェクトアクセスロック用	
			m_Lock = new Object();

			m_IsWrite		= isWrite;
			m_Vc			= vc;

			this.textBox1.Text = data;

			if (isWrite == false) {
				button1.Enabled		= false;	//メッセージボックス終了ボタン使用不可
				textBox1.ReadOnly	= true;

				button2.Select();
			}
		}
//---------------------------------------------------------------------------
//テキストボックス 定周期更新処理
//---------------------------------------------------------------------------
		internal void CUpDate(string data)
		{
			this.textBox1.Text = data;
		}
//---------------------------------------------------------------------------
		private void button1_Click(object sender, EventArgs e)
		{
			SetDataStr = this.textBox1.Text;
			m_Vc.IsDialogBoxActRead = false;
		}
//---------------------------------------------------------------------------
		private void button2_Click(object sender, EventArgs e)
		{
			m_Vc.IsDialogBoxActRead = false;
		}
//---------------------------------------------------------------------------
		private void CDialogBoxNo_FormClosed(object sender, FormClosedEventArgs e)
		{
			m_Vc.IsDialogBoxActRead = false;
		}
//---------------------------------------------------------------------------
		private void CDialogBoxNo_Load(object sender, EventArgs e)
		{
			if (m_IsWrite == false) {
				m_Vc.IsDialogBoxActRead = true;
			}
		}

//※省略厳禁。(コードの解析が出来ないとのこと)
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CDialogBoxNo));
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			resources.ApplyResources(this.textBox1, "textBox1");
			this.textBox1.Name = "textBox1";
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
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// CDialogBoxNo
			// 
			this.AcceptButton = this.button1;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.button2;
			this.ControlBox = false;
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.textBox1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CDialogBoxNo";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CDialogBoxNo_FormClosed);
			this.Load += new System.EventHandler(this.CDialogBoxNo_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
