using System;
using System.Windows.Forms;

namespace CALNEDOR
{
    public partial class FormCStatus : System.Windows.Forms.Form
    {
        #region 定数　定義

        /// <summary>
        ///  機器状態チェック周期[mSec]
        /// </summary>
        private const Int32 UpdateCycleMillisecond = 250;

        #endregion
    }
}
