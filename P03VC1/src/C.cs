/*
 * Maps communication result names onto CData result codes. Some names share a code: FORMAT and
 * DATAERR both map to RESULT3_TEXTERR, and RECEIVE and CSUM both map to RESULT7_RECERR2, so a
 * stored result cannot tell these apart.
 */
using System;

namespace P03VC1
{
	/// <summary>
	/// 通信結果コード(CData.Result に格納し、CData.GetResultMessage で表示する値)
	/// </summary>
	public static class C
	{
		public const int IV_COMM_RESULT_SUCCESS	= CData.RESULT0_NOERR;			//正常終了
		public const int IV_COMM_RESULT_CMDERR	= CData.RESULT2_REC_NEGATIVE;	//コントローラからの否定応答
		public const int IV_COMM_RESULT_FORMAT	= CData.RESULT3_TEXTERR;		//受信電文異常
		public const int IV_COMM_RESULT_DATAERR	= CData.RESULT3_TEXTERR;		//受信データ異常
		public const int IV_COMM_RESULT_TIMEOUT	= CData.RESULT4_REC_TIMEOUT;	//受信タイムアウト
		public const int IV_COMM_RESULT_LINE	= CData.RESULT6_RECERR1;		//回線異常による受信失敗
		public const int IV_COMM_RESULT_RECEIVE	= CData.RESULT7_RECERR2;		//受信異常
		public const int IV_COMM_RESULT_CSUM	= CData.RESULT7_RECERR2;		//チェックサム(CRC、BCC)異常
		public const int IV_COMM_RESULT_SEND	= CData.RESULT8_SENDERR;		//送信失敗
	}
}
