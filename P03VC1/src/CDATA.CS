/*
ファイル名：
	CDATA.CS

機能：
	ユーザプログラム用VCデータレコード

仕様：

更新履歴：
	2008.06.11	初版

*/
//---------------------------------------------------------------------------
using System;

//---------------------------------------------------------------------------
using P03VC1;

namespace P03VC1
{
	public class CData
	{
#region ユーザレベル定義
/*******************************************/
		public const int RESULT0_NOERR			= 0;		//正常終了
		public const int RESULT1_REC_NOT_EXIST	= 1;		//レコードが存在しない
		public const int RESULT2_REC_NEGATIVE	= 2;		//コントローラからの否定応答
		public const int RESULT3_TEXTERR		= 3;		//テキストエラー(10進数変換エラー)
		public const int RESULT4_REC_TIMEOUT	= 4;		//受信タイムアウトエラー
		public const int RESULT5_SEND_TIMEOUT	= 5;		//送信タイムアウトエラー
		public const int RESULT6_RECERR1		= 6;		//受信失敗
		public const int RESULT7_RECERR2		= 7;		//受信異常
		public const int RESULT8_SENDERR		= 8;		//送信失敗
/*******************************************/

		public const int DISP_INFO1_DEC			= 0;
		public const int DISP_INFO1_HEX			= 1;
		public const int DISP_INFO1_BIN			= 2;
		public const int DISP_INFO1_STR			= 3;

		public const int PROC_ATTRIB_MASK_NONE				= 0x00000000;
		public const int PROC_ATTRIB_RECIPE					= 0x00000001;
		public const int PROC_ATTRIB_LOGGING				= 0x00000002;
		public const int PROC_ATTRIB_LIMITLESS				= 0x7fffffff;
		public const int PROC_ATTRIB_RECIPE_AND_LOGGING	 	= PROC_ATTRIB_RECIPE | PROC_ATTRIB_LOGGING;

#endregion

		public static string[]	ComResultMessage1033 =
		{
			"リスト外",
			"リスト外",
			"Negative response",									//0x02
			"Abnormal message received",							//0x03
			"Reception timeout",									//0x04
			"Transmission timeout",									//0x05
			"Cannot receive",										//0x06
			"Reception error",										//0x07
			"Cannot transmission"									//0x08
		};
		public static string[]	ComResultMessage1041 =
		{
			"リスト外",
			"リスト外",
			"否定応答受信",											//0x02
			"受信電文異常",											//0x03
			"受信タイムアウト",										//0x04
			"送信タイムアウト",										//0x05
			"受信失敗",												//0x06
			"受信異常",												//0x07
			"送信失敗"												//0x08
		};

#region 共通メンバ変数
		//オブジェクトアクセスロック用	
		private Object m_Lock;
#endregion

#region public変数
		public string LoggerPenDefault { get; set; }
		public bool IsTest { get; set; }
#endregion

#region private変数
		private bool	m_IsEnable;					//有効／無効プロパティ
		private string	m_Str;
		private int		m_DispInfo1;			//文字表示情報１
													// 10進数：0／
													// 16進数：1／
													//  2進数：2／
													//    文字：3
		private int		m_DispInfo2;			//文字表示情報２
													//　5bit：固定0／
													//　3bit：アラインメント
													//             右詰め:0
													//             左詰め:1
													//             中央　:2
		private int		m_DecimalPoint;			//小数点位置
		private int		m_ControllerItemNum;	//コントローラ記憶項目数
		private int		m_CycleGroupNum;		//周期グループ指定
		private int		m_UserLevel;			//書き込みを許可するユーザレベル
		private bool	m_IsWrite;				//データレコードの書き込みを呼び出し
		private int		m_ProcAttrib;			//処理属性
													// 0:記憶しない／
													// 1:レシピのみに記憶／
													// 2:ロギングのみに記憶／
													// 3:レシピとロギングの両方に記憶
		private bool	m_IsActWriteData;
		private int 	m_Result;
#endregion

//---------------------------------------------------------------------------
		public CData()
		{
//オブジェクトアクセスロック用	
			m_Lock = new Object();

//すべて初期化必要
			m_IsEnable		= true;
			m_Str			= "0.0";
			m_DispInfo1		= 0;
			m_DispInfo2		= 0;
			m_DecimalPoint	= 0;
			m_ControllerItemNum	= 0;
			m_CycleGroupNum	= 0;
			m_UserLevel		= 0;
			m_IsWrite		= false;
			LoggerPenDefault= false.ToString().ToLower();
			m_ProcAttrib	= CData.PROC_ATTRIB_MASK_NONE;
			m_IsActWriteData=false;
			m_Result		= CData.RESULT0_NOERR;
		}
//---------------------------------------------------------------------------
		public CData(CData src)
		{
//オブジェクトアクセスロック用	
			m_Lock = new Object();

			CData.Copy(this, src);
		}
//---------------------------------------------------------------------------

#region readonly変数
		public bool IsEnable
		{
			get {
				lock (m_Lock) {
					return m_IsEnable;
				}
			}
			set {
				lock (m_Lock) {
					m_IsEnable = value;
				}
			}
		}
		public string Str
		{
			get {
				lock (m_Lock) {
					return m_Str;
				}
			}
			set {
				lock (m_Lock) {
					m_Str = value;
				}
			}
		}
		public int DispInfo1
		{
			get {
				lock (m_Lock) {
					return m_DispInfo1;
				}
			}
			set {
				lock (m_Lock) {
					m_DispInfo1 = value;
				}
			}
		}
		public int DispInfo2
		{
			get {
				lock (m_Lock) {
					return m_DispInfo2;
				}
			}
			set {
				lock (m_Lock) {
					m_DispInfo2 = value;
				}
			}
		}
		public int DecimalPoint
		{
			get {
				lock (m_Lock) {
					return m_DecimalPoint;
				}
			}
			set {
				if (value < 0) {
				value = 0;
				}
				else if (4 < value && value < 10000) {
					value = 0;
				}
				else if (19999 < value) {
					value = 19999;
				}
				lock (m_Lock) {
					m_DecimalPoint = value;
				}
			}
		}
		public int ControllerItemNum
		{
			get {
				lock (m_Lock) {
					return m_ControllerItemNum;
				}
			}
			set {
				if (value < 0) {
					value = 0;
				}
				lock (m_Lock) {
					m_ControllerItemNum = value;
				}
			}
		}
		public int CycleGroupNum
		{
			get {
				lock (m_Lock) {
					return m_CycleGroupNum;
				}
			}
			set {
				if (value < 0) {
					value = 0;
				}
				else if (4 < value) {
					value = 4;
				}
				lock (m_Lock) {
					m_CycleGroupNum = value;
				}
			}
		}
		public int UserLevel
		{
			get {
				lock (m_Lock) {
					return m_UserLevel;
				}
			}
			set {
				if (value < 0) {
					value = 0;
				}
				else if (999 < value) {
					value = 999;
				}
				lock (m_Lock) {
					m_UserLevel = value;
				}
			}
		}
		public bool IsWrite
		{
			get {
				lock (m_Lock) {
					return m_IsWrite;
				}
			}
			set {
				lock (m_Lock) {
					m_IsWrite = value;
				}
			}
		}
		public int ProcAttrib
		{
			get {
				lock (m_Lock) {
					return m_ProcAttrib;
				}
			}
			set {
				lock (m_Lock) {
					m_ProcAttrib = value;
				}
			}
		}
		public bool IsActWriteData
		{
			get {
				lock (m_Lock) {
					return m_IsActWriteData;
				}
			}
			set {
				lock (m_Lock) {
					m_IsActWriteData = value;
				}
			}
		}
		public int Result
		{
			get {
				lock (m_Lock) {
					return m_Result;
				}
			}
			internal set {
				lock (m_Lock) {
					m_Result = value;
				}
			}
		}
#endregion

//---------------------------------------------------------------------------
// srcをdstにコピーする。
//---------------------------------------------------------------------------
		static public void Copy(CData dst, CData src)
		{
			if (dst != null && src != null) {
				lock (dst.m_Lock) {
					dst.IsEnable			= src.IsEnable;
					dst.Str					= src.Str;
					dst.DispInfo1			= src.DispInfo1;
					dst.DispInfo2			= src.DispInfo2;
					dst.DecimalPoint		= src.DecimalPoint;
					dst.ControllerItemNum	= src.ControllerItemNum;
					dst.CycleGroupNum		= src.CycleGroupNum;
					dst.UserLevel			= src.UserLevel;
					dst.IsWrite				= src.IsWrite;
					dst.LoggerPenDefault	= src.LoggerPenDefault;
					dst.ProcAttrib			= src.ProcAttrib;
					dst.IsActWriteData		= src.IsActWriteData;
					dst.Result				= src.Result;
				}
			}
		}
//---------------------------------------------------------------------------
// エラーメッセージをLocateとResultから取得する。
//---------------------------------------------------------------------------
		public static string GetResultMessage(int locate, int result)
		{
			switch (locate) {
				case 1041:
					if (result < CData.ComResultMessage1041.Length) {
						return CData.ComResultMessage1041[result];
					}
					break;
//1033
				case 1028:
				case 1033:
				case 2052:
				default:
					if (result < CData.ComResultMessage1033.Length) {
						return CData.ComResultMessage1033[result];
					}
					break;
			}
			return "";
		}
//---------------------------------------------------------------------------
	}
}
