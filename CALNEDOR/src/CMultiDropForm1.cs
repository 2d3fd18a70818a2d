using System;
using System.Windows.Forms;

namespace CALNEDOR
{
    /// <summary>
    /// 複数ペン追加ダイアログ
    /// 右ドラッグでドロップしたアイテムを何チャンネル分ペンに追加するかを選びます（1 ～ CountMax）。
    /// </summary>
    public partial class CMultiDropForm1 : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="owner">ペン設定フォーム（表示文字列を持つ）</param>
        public CMultiDropForm1(CPenCfgForm1 owner)
        {
            InitializeComponent();

            this.Text = owner.Cfg.Logger.Prop.GetPenCfgText(CXmlLogProp.PENCFG.MULTIDROP_FORM_NAME);
            label1.Text = owner.Cfg.Logger.Prop.GetPenCfgText(CXmlLogProp.PENCFG.MULTIDROP_FORM_NAME);
            button1.Text = owner.Cfg.Logger.Prop.GetPenCfgText(CXmlLogProp.PENCFG.OK) + "(&O)";
            button2.Text = owner.Cfg.Logger.Prop.GetPenCfgText(CXmlLogProp.PENCFG.CANCEL) + "(&C)";
        }

        /// <summary>
        /// 追加できる最大数。設定すると選択数もこの値になる。
        /// </summary>
        public int CountMax
        {
            get { return (int)numericUpDown1.Maximum; }
            set
            {
                numericUpDown1.Maximum = value;
                numericUpDown1.Value = value;
                label2.Text = "(" + numericUpDown1.Minimum.ToString() + " - " + value.ToString() + ")";
            }
        }

        /// <summary>
        /// 追加する数
        /// </summary>
        public int Count
        {
            get { return (int)numericUpDown1.Value; }
            set { numericUpDown1.Value = value; }
        }
    }
}
