/*
 * Holds one controller's address, model, last communication result and display channels for the
 * thread that writes them and the status dialog that reads them. Each property takes the same
 * per-instance lock for its single get or set. Separate reads, such as ComResult followed by
 * ResultMessage, can therefore see values from different updates.
 */
using System;
using System.Collections.Generic;

namespace P03VC1
{
	/// <summary>
	/// コントローラ(アドレス)ごとの通信状態
	/// 通信スレッドが最後の通信結果を書き込み、通信状態一覧ダイアログが表示する
	/// </summary>
	public class CCStat
	{
		//オブジェクトアクセスロック用
		private Object m_Lock;

		private int			m_Address;			//コントローラアドレス
		private int			m_TypeId;			//機種ID
		private int			m_IxModel;			//モデル番号
		/// <summary>
		/// CCStatForm1 shows 0 as OK and any other value as NG followed by ResultMessage.
		/// </summary>
		private int			m_ComResult;		//最後の通信結果(プロトコルの結果コード、0:正常)
		private int			m_ComExtResult;		//最後の通信結果の拡張情報
		private string		m_ResultMessage;	//最後の通信結果のメッセージ
		private CCType		m_CType;			//機種定義
		private List<int>	m_DispCh;			//このコントローラの表示チャンネル

		public CCStat()
		{
			m_Lock = new Object();

			m_Address		= 0;
			m_TypeId		= 0;
			m_IxModel		= 0;
			m_ComResult		= 0;
			m_ComExtResult	= 0;
			m_ResultMessage	= "";
			m_CType			= null;
			// DispCh starts as an empty list, so the dialog's channel label stays empty until
			// channels are added. The lock guards the reference, and the list itself is handed out
			// as is.
			m_DispCh		= new List<int>();
		}

		public int Address
		{
			get { lock (m_Lock) { return m_Address; } }
			set { lock (m_Lock) { m_Address = value; } }
		}
		public int TypeId
		{
			get { lock (m_Lock) { return m_TypeId; } }
			set { lock (m_Lock) { m_TypeId = value; } }
		}
		public int IxModel
		{
			get { lock (m_Lock) { return m_IxModel; } }
			set { lock (m_Lock) { m_IxModel = value; } }
		}
		public int ComResult
		{
			get { lock (m_Lock) { return m_ComResult; } }
			set { lock (m_Lock) { m_ComResult = value; } }
		}
		public int ComExtResult
		{
			get { lock (m_Lock) { return m_ComExtResult; } }
			set { lock (m_Lock) { m_ComExtResult = value; } }
		}
		public string ResultMessage
		{
			get { lock (m_Lock) { return m_ResultMessage; } }
			set { lock (m_Lock) { m_ResultMessage = value; } }
		}
		public CCType CType
		{
			get { lock (m_Lock) { return m_CType; } }
			set { lock (m_Lock) { m_CType = value; } }
		}
		public List<int> DispCh
		{
			get { lock (m_Lock) { return m_DispCh; } }
			set { lock (m_Lock) { m_DispCh = value; } }
		}
	}
}
