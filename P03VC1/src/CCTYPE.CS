/*
ファイル名：
	CCTYPE.CS

機能：
	ユーザプログラム用コントローラコンフィギュレーションレコード

仕様：
	
更新履歴：
2008.06.11	初版

*/
using System;

//---------------------------------------------------------------------------
using P03VC1;

namespace P03VC1
{
	public class CCType
	{
#region public変数
		public const int	MODBUS_WORD_MODE0	= 0;
		public const int	MODBUS_WORD_MODE1	= 1;
		public const int	MODBUS_WORD_MODE2	= 2;
#endregion

#region 共通メンバ変数
		//オブジェクトアクセスロック用	
		private Object m_Lock;
#endregion

#region private変数
		private int		m_TypeId;
		private string	m_TypeName;
		private int		m_ChLen;
		private bool	m_IsSelectChWriteEnable;
		private int		m_IncludeChNumMax;
		private bool	m_IsRecExtId;
		private int		m_StopValue;
		private bool	m_IsZeroSuppress;
		private bool	m_IsFunc10hEnable;
		private bool	m_IsModbusDoubleWord;
		private int[]	m_WriteOrderList;
		private int[]	m_InitialOrderList;
		private string[]	m_ItemNodeName;
		private int[]		m_ItemNodeLevel;
		private bool[]		m_IsItemEndNode;
		private int[]		m_ItemNumLen;
		private string[]	m_ItemName;
		private bool[]		m_IsChData;
		private int[]		m_ChDataLength;
		private string[]	m_StrId;
		private UInt16[]	m_ValId;
		private string[]	m_Default;
		private int[]		m_DataLength;
		private int[]		m_DecimalPoint;
		private bool[]		m_IsEnable;
		private int[]		m_StrDispInfo1;
		private int[]		m_StrDispInfo2;
		private int[]		m_ValDispInfo1;
		private int[]		m_ValDispInfo2;
		private int[]		m_UserLevel;
		private int[]		m_ReadOnlyLevel;
		private bool[]		m_RecipeTarget;
		private bool[]		m_LoggerTarget;
		private string[]	m_Symbol;
		private int[]		m_WriteWaitTime;
		private string[]	m_ItemNote;
		private int[]		m_ModbusWordMode;
		private int[]		m_DispItemNum;
#endregion

		public CCType()
		{
//オブジェクトアクセスロック用	
			m_Lock = new Object();

			m_TypeId				= 0;
			m_TypeName				= "";
			m_ChLen					= 2;
			m_IsSelectChWriteEnable	= false;
			m_IncludeChNumMax		= 0;
			m_IsRecExtId			= false;
			m_StopValue				= 0;
			m_IsZeroSuppress		= false;
			m_IsFunc10hEnable		= true;
			m_IsModbusDoubleWord	= false;
			m_WriteOrderList		= null;
			m_InitialOrderList		= null;
			m_ItemNodeName			= null;
			m_ItemNodeLevel			= null;
			m_IsItemEndNode			= null;
			m_ItemNumLen			= null;
			m_ItemName				= null;
			m_IsChData				= null;
			m_ChDataLength			= null;
			m_StrId					= null;
			m_ValId					= null;
			m_Default				= null;
			m_DataLength			= null;
			m_DecimalPoint			= null;
			m_IsEnable				= null;
			m_StrDispInfo1			= null;
			m_StrDispInfo2			= null;
			m_ValDispInfo1			= null;
			m_ValDispInfo2			= null;
			m_UserLevel				= null;
			m_ReadOnlyLevel			= null;
			m_RecipeTarget			= null;
			m_LoggerTarget			= null;
			m_WriteWaitTime			= null;
			m_ItemNote				= null;
			m_ModbusWordMode		= null;
			m_DispItemNum			= null;
		}

#region readonly変数
		public int TypeId
		{
			get {
				lock (m_Lock) {
					return m_TypeId;
				}
			}
			set {
				lock (m_Lock) {
					m_TypeId = value;
				}
			}
		}
		public string TypeName
		{
			get {
				lock (m_Lock) {
					return m_TypeName;
				}
			}
			set {
				lock (m_Lock) {
					m_TypeName = value;
				}
			}
		}
		public int ChLen
		{
			get {
				lock (m_Lock) {
					return m_ChLen;
				}
			}
			set {
				lock (m_Lock) {
					m_ChLen = value;
				}
			}
		}
		public bool IsSelectChWriteEnable
		{
			get {
				lock (m_Lock) {
					return m_IsSelectChWriteEnable;
				}
			}
			set {
				lock (m_Lock) {
					m_IsSelectChWriteEnable = value;
				}
			}
		}
		public int IncludeChNumMax
		{
			get {
				lock (m_Lock) {
					return m_IncludeChNumMax;
				}
			}
			set {
				lock (m_Lock) {
					m_IncludeChNumMax = value;
				}
			}
		}
		public bool IsRecExtId
		{
			get {
				lock (m_Lock) {
					return m_IsRecExtId;
				}
			}
			set {
				lock (m_Lock) {
					m_IsRecExtId = value;
				}
			}
		}
		public int StopValue
		{
			get {
				lock (m_Lock) {
					return m_StopValue;
				}
			}
			set {
				lock (m_Lock) {
					m_StopValue = value;
				}
			}
		}
		public bool IsZeroSuppress
		{
			get {
				lock (m_Lock) {
					return m_IsZeroSuppress;
				}
			}
			set {
				lock (m_Lock) {
					m_IsZeroSuppress = value;
				}
			}
		}
		public bool IsFunc10hEnable
		{
			get {
				lock (m_Lock) {
					return m_IsFunc10hEnable;
				}
			}
			set {
				lock (m_Lock) {
					m_IsFunc10hEnable = value;
				}
			}
		}
		public bool IsModbusDoubleWord
		{
			get {
				lock (m_Lock) {
					return m_IsModbusDoubleWord;
				}
			}
			set {
				lock (m_Lock) {
					m_IsModbusDoubleWord = value;
				}
			}
		}
		public int[] WriteOrderList
		{
			get {
				lock (m_Lock) {
					return m_WriteOrderList;
				}
			}
			set {
				lock (m_Lock) {
					m_WriteOrderList = value;
				}
			}
		}
		public int[] InitialOrderList
		{
			get {
				lock (m_Lock) {
					return m_InitialOrderList;
				}
			}
			set {
				lock (m_Lock) {
					m_InitialOrderList = value;
				}
			}
		}
		public string[] ItemNodeName
		{
			get {
				lock (m_Lock) {
					return m_ItemNodeName;
				}
			}
			set {
				lock (m_Lock) {
					m_ItemNodeName = value;
				}
			}
		}
		public int[] ItemNodeLevel
		{
			get {
				lock (m_Lock) {
					return m_ItemNodeLevel;
				}
			}
			set {
				lock (m_Lock) {
					m_ItemNodeLevel = value;
				}
			}
		}
		public bool[] IsItemEndNode
		{
			get {
				lock (m_Lock) {
					return m_IsItemEndNode;
				}
			}
			set {
				lock (m_Lock) {
					m_IsItemEndNode = value;
				}
			}
		}
		public int[] ItemNumLen
		{
			get {
				lock (m_Lock) {
					return m_ItemNumLen;
				}
			}
			set {
				lock (m_Lock) {
					m_ItemNumLen = value;
				}
			}
		}
		public string[] ItemName
		{
			get {
				lock (m_Lock) {
					return m_ItemName;
				}
			}
			set {
				lock (m_Lock) {
					m_ItemName = value;
				}
			}
		}
		public bool[] IsChData
		{
			get {
				lock (m_Lock) {
					return m_IsChData;
				}
			}
			set {
				lock (m_Lock) {
					m_IsChData = value;
				}
			}
		}
		public int[] ChDataLength
		{
			get {
				lock (m_Lock) {
					return m_ChDataLength;
				}
			}
			set {
				lock (m_Lock) {
					m_ChDataLength = value;
				}
			}
		}
		public string[] StrId
		{
			get {
				lock (m_Lock) {
					return m_StrId;
				}
			}
			set {
				lock (m_Lock) {
					m_StrId = value;
				}
			}
		}
		public UInt16[] ValId
		{
			get {
				lock (m_Lock) {
					return m_ValId;
				}
			}
			set {
				lock (m_Lock) {
					m_ValId = value;
				}
			}
		}
		public string[] Default
		{
			get {
				lock (m_Lock) {
					return m_Default;
				}
			}
			set {
				lock (m_Lock) {
					m_Default = value;
				}
			}
		}
		public int[] DataLength
		{
			get {
				lock (m_Lock) {
					return m_DataLength;
				}
			}
			set {
				lock (m_Lock) {
					m_DataLength = value;
				}
			}
		}
		public int[] DecimalPoint
		{
			get {
				lock (m_Lock) {
					return m_DecimalPoint;
				}
			}
			set {
				lock (m_Lock) {
					m_DecimalPoint = value;
				}
			}
		}
		public bool[] IsEnable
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
		public int[] StrDispInfo1
		{
			get {
				lock (m_Lock) {
					return m_StrDispInfo1;
				}
			}
			set {
				lock (m_Lock) {
					m_StrDispInfo1 = value;
				}
			}
		}
		public int[] StrDispInfo2
		{
			get {
				lock (m_Lock) {
					return m_StrDispInfo2;
				}
			}
			set {
				lock (m_Lock) {
					m_StrDispInfo2 = value;
				}
			}
		}
		public int[] ValDispInfo1
		{
			get {
				lock (m_Lock) {
					return m_ValDispInfo1;
				}
			}
			set {
				lock (m_Lock) {
					m_ValDispInfo1 = value;
				}
			}
		}
		public int[] ValDispInfo2
		{
			get {
				lock (m_Lock) {
					return m_ValDispInfo2;
				}
			}
			set {
				lock (m_Lock) {
					m_ValDispInfo2 = value;
				}
			}
		}
		public int[] UserLevel
		{
			get {
				lock (m_Lock) {
					return m_UserLevel;
				}
			}
			set {
				lock (m_Lock) {
					m_UserLevel = value;
				}
			}
		}
		public int[] ReadOnlyLevel
		{
			get {
				lock (m_Lock) {
					return m_ReadOnlyLevel;
				}
			}
			set {
				lock (m_Lock) {
					m_ReadOnlyLevel = value;
				}
			}
		}
		public bool[] RecipeTarget
		{
			get {
				lock (m_Lock) {
					return m_RecipeTarget;
				}
			}
			set {
				lock (m_Lock) {
					m_RecipeTarget = value;
				}
			}
		}
		public bool[] LoggerTarget
		{
			get {
				lock (m_Lock) {
					return m_LoggerTarget;
				}
			}
			set {
				lock (m_Lock) {
					m_LoggerTarget = value;
				}
			}
		}
		public string[] Symbol
		{
			get {
				lock (m_Lock) {
					return m_Symbol;
				}
			}
			set {
				lock (m_Lock) {
					m_Symbol = value;
				}
			}
		}
		public int[] WriteWaitTime
		{
			get {
				lock (m_Lock) {
					return m_WriteWaitTime;
				}
			}
			set {
				lock (m_Lock) {
					m_WriteWaitTime = value;
				}
			}
		}
		public string[] ItemNote
		{
			get {
				lock (m_Lock) {
					return m_ItemNote;
				}
			}
			set {
				lock (m_Lock) {
					m_ItemNote = value;
				}
			}
		}
		public int[] ModbusWordMode
		{
			get {
				lock (m_Lock) {
					return m_ModbusWordMode;
				}
			}
			set {
				lock (m_Lock) {
					m_ModbusWordMode = value;
				}
			}
		}
		public int[] DispItemNum
		{
			get {
				lock (m_Lock) {
					return m_DispItemNum;
				}
			}
			set {
				lock (m_Lock) {
					m_DispItemNum = value;
				}
			}
		}
#endregion
		}
	}
