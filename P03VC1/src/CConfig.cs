/*
 * Keeps the VC-wide settings behind one private lock, so each single property get or set is
 * serialized against the others; several reads made one after another do not form one consistent
 * snapshot.
 */
using System;

namespace P03VC1
{
	/// <summary>
	/// VCの構成情報(VCファイルの ConfigRoot から設定される)
	/// </summary>
	public class CConfig
	{
		public const int CYCLE_GROUP_NUM = 5;		//周期グループ数

		//オブジェクトアクセスロック用
		private Object m_Lock;

		private string	m_VcName;				//VC名称
		private int		m_VcVersion;			//VCバージョン
		private int		m_Locate;				//ロケールID
		private int		m_ProtocolId;			//プロトコルID 0:RKC 1:MODBUS 2:MODBUS/TCP
		private bool	m_IsLoader;				//ローダ通信
		private int[]	m_CycleGroupTime;		//周期グループごとの周期

		public CConfig()
		{
			m_Lock = new Object();

			m_VcName		= "";
			m_VcVersion		= 0;
			// Default locale 1041 is the Windows locale ID for Japanese.
			m_Locate		= 1041;
			m_ProtocolId	= 0;
			m_IsLoader		= false;
			m_CycleGroupTime = new int[CYCLE_GROUP_NUM];
		}

		public string VcName
		{
			get { lock (m_Lock) { return m_VcName; } }
			set { lock (m_Lock) { m_VcName = value; } }
		}
		public int VcVersion
		{
			get { lock (m_Lock) { return m_VcVersion; } }
			set { lock (m_Lock) { m_VcVersion = value; } }
		}
		public int Locate
		{
			get { lock (m_Lock) { return m_Locate; } }
			set { lock (m_Lock) { m_Locate = value; } }
		}
		public int ProtocolId
		{
			get { lock (m_Lock) { return m_ProtocolId; } }
			set { lock (m_Lock) { m_ProtocolId = value; } }
		}
		public bool IsLoader
		{
			get { lock (m_Lock) { return m_IsLoader; } }
			set { lock (m_Lock) { m_IsLoader = value; } }
		}
		public int[] CycleGroupTime
		{
			// There is no setter: the same five-element array is handed out each time, so callers
			// fill and read its elements directly, outside the lock, and its length stays
			// CYCLE_GROUP_NUM.
			get { lock (m_Lock) { return m_CycleGroupTime; } }
		}
	}
}
