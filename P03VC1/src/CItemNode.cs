/*
 * Describes one node of the display-item tree. Each property is guarded by a private lock, so it
 * can be read and set from different threads one value at a time.
 */
using System;

namespace P03VC1
{
	/// <summary>
	/// 表示項目ノード(ページ)
	/// ItemNumTop から ItemNumLen 個の表示項目(CVC1.ItemName、CVC1.Data の行)を持つ
	/// </summary>
	public class CItemNode
	{
		//オブジェクトアクセスロック用
		private Object m_Lock;

		private string	m_ItemNodeName;			//ノード名称
		private bool	m_IsEditable;			//編集可能
		private int		m_ItemNodeLevel;		//ノードレベル
		private bool	m_IsItemEndNode;		//項目を持つ末端ノード
		private int		m_ItemNumLen;			//項目数
		/// <summary>
		/// Together with m_ItemNumLen this covers items ItemNumTop through ItemNumTop+ItemNumLen-1;
		/// for example, top 20 and length 4 give items 20 to 23.
		/// </summary>
		private int		m_ItemNumTop;			//先頭の項目番号

		public CItemNode()
		{
			m_Lock = new Object();

			// The defaults describe an empty, non-editable, level-0 node that has zero items and
			// is not an end node.
			m_ItemNodeName	= "";
			m_IsEditable	= false;
			m_ItemNodeLevel	= 0;
			m_IsItemEndNode	= false;
			m_ItemNumLen	= 0;
			m_ItemNumTop	= 0;
		}

		public string ItemNodeName
		{
			get { lock (m_Lock) { return m_ItemNodeName; } }
			set { lock (m_Lock) { m_ItemNodeName = value; } }
		}
		public bool IsEditable
		{
			get { lock (m_Lock) { return m_IsEditable; } }
			set { lock (m_Lock) { m_IsEditable = value; } }
		}
		public int ItemNodeLevel
		{
			get { lock (m_Lock) { return m_ItemNodeLevel; } }
			set { lock (m_Lock) { m_ItemNodeLevel = value; } }
		}
		public bool IsItemEndNode
		{
			get { lock (m_Lock) { return m_IsItemEndNode; } }
			set { lock (m_Lock) { m_IsItemEndNode = value; } }
		}
		public int ItemNumLen
		{
			get { lock (m_Lock) { return m_ItemNumLen; } }
			set { lock (m_Lock) { m_ItemNumLen = value; } }
		}
		public int ItemNumTop
		{
			get { lock (m_Lock) { return m_ItemNumTop; } }
			set { lock (m_Lock) { m_ItemNumTop = value; } }
		}
	}
}
