using System;

namespace P03VC1
{
	/// <summary>
	/// 数値入力ダイアログ(モーダル) DispInfo2 = 103
	/// 入力と表示は CDialogBoxNo1 と同じ
	/// </summary>
	public class CDialogBoxNo3 : CDialogBoxNo1
	{
		public CDialogBoxNo3(CVC1 vc, bool isWrite, int data) : base(vc, isWrite, data)
		{
			this.Name = "CDialogBoxNo3";
		}
	}
}
