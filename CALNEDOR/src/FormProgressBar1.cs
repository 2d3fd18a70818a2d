/*
 * Shows a fixed, top-most dialog with a message, a progress bar and a "current / maximum" label.
 * The constructor sets the range once, and UpdateView then moves the bar on. The caller keeps
 * working without handling window messages, so UpdateView repaints the form and each control right
 * after changing them.
 */
using System;
using System.Windows.Forms;

namespace CALNEDOR
{
    /// <summary>
    /// 進捗表示ウィンドウ（ロギング終了時の補完読み出しなど）
    /// 呼び出し元はメッセージループを回さずに処理を続けるので、UpdateView で自分を再描画します。
    /// </summary>
    public partial class FormProgressBar1 : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="message">表示するメッセージ</param>
        /// <param name="minimum">最小値</param>
        /// <param name="maximum">最大値</param>
        public FormProgressBar1(string message, int minimum, int maximum)
        {
            InitializeComponent();

            this.Text = message;
            this.label1.Text = message;
            this.progressBar1.Minimum = minimum;
            this.progressBar1.Maximum = maximum;
            // Starting at the minimum makes the bar and the label agree before the first
            // UpdateView call.
            this.progressBar1.Value = minimum;
            this.label2.Text = minimum.ToString() + " / " + maximum.ToString();
        }

        /// <summary>
        /// 進捗の更新
        /// </summary>
        /// <param name="value">現在値（最小値～最大値）</param>
        public void UpdateView(int value)
        {
            // The value must lie within Minimum..Maximum, otherwise ProgressBar throws
            // ArgumentOutOfRangeException before the label changes; e.g. UpdateView(5) with
            // maximum 20 shows "5 / 20".
            this.progressBar1.Value = value;
            this.label2.Text = value.ToString() + " / " + this.progressBar1.Maximum.ToString();

            // 呼び出し元はメッセージを処理しないので、フォームと各コントロールをここで描画する
            this.Refresh();
            this.label1.Refresh();
            this.label2.Refresh();
            this.progressBar1.Refresh();
        }
    }
}
