using System;
using System.Windows.Forms;

namespace CALNEDOR
{
    /// <summary>
    /// ヘルプ表示ダイアログ（ペン設定のヘルプ）
    /// </summary>
    public partial class CHelpForm1 : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="message">表示するヘルプ文（改行で行を分ける）</param>
        public CHelpForm1(string message)
        {
            InitializeComponent();

            // XMLから読んだ文は改行が LF だけなので行に分けて表示する
            textBox1.Lines = message.Replace("\r", "").Split('\n');
            textBox1.SelectionStart = 0;
            textBox1.SelectionLength = 0;
        }
    }
}
