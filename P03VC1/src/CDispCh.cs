/*
 * Links one display channel to a controller address, a channel within that controller and the
 * controller's model, with every property read and written under a private lock.
 */
using System;

namespace P03VC1
{
	/// <summary>
	/// 表示チャンネル(表示チャンネルとコントローラのアドレス、チャンネルの対応)
	/// </summary>
	public class CDispCh
	{
		//オブジェクトアクセスロック用
		private Object m_Lock;

		private string	m_DispChName;			//表示チャンネル名称
		private int		m_ControllerAddress;	//コントローラアドレス
		private int		m_ControllerCh;			//コントローラ内のチャンネル番号
		/// <summary>
		/// The type ID and CType are separate fields; setting one does not update the other.
		/// </summary>
		private int		m_ControllerTypeId;		//コントローラの機種ID
		private CCType	m_CType;				//コントローラの機種定義

		public CDispCh()
		{
			m_Lock = new Object();

			m_DispChName		= "";
			m_ControllerAddress	= 0;
			m_ControllerCh		= 0;
			m_ControllerTypeId	= 0;
			// CType starts null and stays so until a caller assigns a model definition.
			m_CType				= null;
		}

		public string DispChName
		{
			get { lock (m_Lock) { return m_DispChName; } }
			set { lock (m_Lock) { m_DispChName = value; } }
		}
		public int ControllerAddress
		{
			get { lock (m_Lock) { return m_ControllerAddress; } }
			set { lock (m_Lock) { m_ControllerAddress = value; } }
		}
		public int ControllerCh
		{
			get { lock (m_Lock) { return m_ControllerCh; } }
			set { lock (m_Lock) { m_ControllerCh = value; } }
		}
		public int ControllerTypeId
		{
			get { lock (m_Lock) { return m_ControllerTypeId; } }
			set { lock (m_Lock) { m_ControllerTypeId = value; } }
		}
		public CCType CType
		{
			get { lock (m_Lock) { return m_CType; } }
			set { lock (m_Lock) { m_CType = value; } }
		}
	}
}
