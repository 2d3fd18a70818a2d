using System;

namespace P03VC1
{
	/// <summary>
	/// 数値入力ダイアログ(モーダル) DispInfo2 = 106
	/// 入力と表示は CDialogBoxNo1 と同じ
	/// </summary>
	public class CDialogBoxNo6 : CDialogBoxNo1
	{
		public CDialogBoxNo6(CVC1 vc, bool isWrite, int data) : base(vc, isWrite, data)
		{
			this.Name = "CDialogBoxNo6";
		}
	}
}
