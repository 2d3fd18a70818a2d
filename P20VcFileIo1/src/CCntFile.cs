/*
 * Loads a controller profile XML file once, at construction, and copies it into the parallel
 * arrays of a P03VC1.CCType. The constructor first fills m_CntType with defaults, then
 * ReadCntProfile reads the TypeRoot, the page tree for the selected protocol, the optional
 * InitialReceive and BatchSendOrder lists and the ItemRoot items. Finally it builds m_dicIdNum,
 * which maps an item id key to its index in m_ListCntItem. The key is the four-digit uppercase hex
 * ValId for protocols 1 and 2 and the StrId string for any other protocol. SetVcProfile uses the
 * same key to turn decimal-point references, initial-receive items and send-order items into item
 * indexes. A structural error shows a message box and ends the process with exit code -1.
 */
using System;
using System.IO.Ports;
using System.Collections.Generic;
using System.Linq;
using System.Security.AccessControl;
using System.Xml;

namespace P20VcFileIo1
{
    public class CCntFile
    {
		#region Public Property

        /// <summary>
        /// Returns the header object that the constructor filled; it is the same instance that
        /// reading wrote into.
        /// </summary>
        public CCntType CntType
        {
            get { return m_CntType; }
        }

		#endregion

        internal CCntType   m_CntType;

        /// <summary>
        /// Flattened page tree in document order. It holds GroupPage and ItemPage nodes with their
        /// depth, and each ItemPage node owns the page items listed under it.
        /// </summary>
        internal List<CCntItemNode> m_ListCntItemNode = new List<CCntItemNode>();
        /// <summary>
        /// Items from InitialReceive, holding only name, StrId and ValId, in document order.
        /// </summary>
        internal List<CCntItem>     m_ListCntInitialItem = new List<CCntItem>();    
        /// <summary>
        /// Items from BatchSendOrder, in document order; that order becomes WriteOrderList.
        /// </summary>
        internal List<CCntItem>     m_ListCntSendOrderItem = new List<CCntItem>();
        /// <summary>
        /// Full item definitions from ItemRoot in document order. The position in this list is the
        /// item index that every other table refers to.
        /// </summary>
        internal List<CCntItem>     m_ListCntItem = new List<CCntItem>();
        /// <summary>
        /// Id key to index in m_ListCntItem. When two items share a key, the first index is kept.
        /// </summary>
        internal Dictionary<string, int> m_dicIdNum = new Dictionary<string, int>();

        /// <summary>
        /// Set only in the constructor. 1 and 2 select hex ValId keys and Modbus pages; any other
        /// value selects StrId keys and Lorbedex pages.
        /// </summary>
        int m_iProtocolId;

        /// <summary>
        /// Current GroupPage depth during the page walk, raised on entering a GroupPage and lowered
        /// on leaving it.
        /// </summary>
        int m_iNodeLevel;

        /// <summary>
        /// Item count on the current ItemPage, reset at each ItemPage.
        /// </summary>
        int m_iPageItemCount;
        /// <summary>
        /// The most recent ItemPage node in document order; page Items are attached to it.
        /// </summary>
        CCntItemNode m_saveCntItemPage;
        /// <summary>
        /// Total count of page Items attached to any ItemPage.
        /// </summary>
        int m_iItemNodeCount;

        /// <summary>
        /// SetInitialValue must run before ReadCntProfile, so that values read from the profile
        /// overwrite the defaults and elements the profile omits keep them.
        /// </summary>
        public CCntFile(string strCntProfilePath, int iProtocolId)
        {
            m_iProtocolId = iProtocolId;

            m_CntType = new CCntType();
            SetInitialValue();

            ReadCntProfile(strCntProfilePath, iProtocolId);
        }

 		/// <summary>
 		/// Copies the loaded profile into ct. Each array is allocated only when it is null, so an
 		/// array already present is reused and must be at least as long as the matching list, or
 		/// indexing throws.
 		/// </summary>
 		internal void SetVcProfile(P03VC1.CCType ct)
		{  
			ct.TypeId = m_CntType.m_iTypeId;
			ct.TypeName = m_CntType.m_strTypeName;
			ct.ChLen = m_CntType.m_iChLen;
			ct.IsSelectChWriteEnable = m_CntType.m_bIsSelectChWriteEnable;
			// Passed on as one less than the profile value: a profile value of 4 gives 3, and the
			// default of 1 gives 0.
			ct.IncludeChNumMax = m_CntType.m_iIncludeChNumMax - 1;
			ct.IsRecExtId = m_CntType.m_bIsRecExtId;
			ct.StopValue = m_CntType.m_iCtrlStopValue;
			ct.IsZeroSuppress = m_CntType.m_bNeedZeroSuppress;
            ct.IsFunc10hEnable = m_CntType.m_bIsFunc10hEnable;
			// item node
			if (ct.ItemNodeName == null) ct.ItemNodeName = new string[m_ListCntItemNode.Count];
			if (ct.ItemNodeLevel == null) ct.ItemNodeLevel = new int[m_ListCntItemNode.Count];
			if (ct.IsItemEndNode == null) ct.IsItemEndNode = new bool[m_ListCntItemNode.Count];
			if (ct.ItemNumLen == null) ct.ItemNumLen = new int[m_ListCntItemNode.Count];
			for (int i=0; i<m_ListCntItemNode.Count; i++)
			{
				ct.ItemNodeName[i] = m_ListCntItemNode[i].m_strItemNodeName;
				ct.ItemNodeLevel[i] = m_ListCntItemNode[i].m_iItemNodeLevel;
				ct.IsItemEndNode[i] = m_ListCntItemNode[i].m_bIsItemEndNode;
				// Count of page items attached to this node; it stays 0 for GroupPage nodes.
				ct.ItemNumLen[i] = m_ListCntItemNode[i].m_listCntItem.Count;
			}

			// item
			if (ct.ItemName == null) ct.ItemName = new string[m_ListCntItem.Count];
			if (ct.IsChData == null) ct.IsChData = new bool[m_ListCntItem.Count];
			if (ct.ChDataLength == null) ct.ChDataLength = new int[m_ListCntItem.Count];
			if (ct.StrId == null) ct.StrId = new string[m_ListCntItem.Count];
			if (ct.ValId == null) ct.ValId = new UInt16[m_ListCntItem.Count];
			if (ct.Default == null) ct.Default = new string[m_ListCntItem.Count];
			// Every slot starts at -1 and is not written anywhere in this method.
			if (ct.DispItemNum == null) ct.DispItemNum = Enumerable.Repeat(-1, m_ListCntItem.Count).ToArray();	// -1: not on a page
			if (ct.DataLength == null) ct.DataLength = new int[m_ListCntItem.Count];
			if (ct.DecimalPoint == null) ct.DecimalPoint = new int[m_ListCntItem.Count];
			if (ct.IsEnable == null) ct.IsEnable = new bool[m_ListCntItem.Count];
			if (ct.StrDispInfo1 == null) ct.StrDispInfo1 = new int[m_ListCntItem.Count];
			if (ct.StrDispInfo2 == null) ct.StrDispInfo2 = new int[m_ListCntItem.Count];
			if (ct.ValDispInfo1 == null) ct.ValDispInfo1 = new int[m_ListCntItem.Count];
			if (ct.ValDispInfo2 == null) ct.ValDispInfo2 = new int[m_ListCntItem.Count];
			if (ct.UserLevel == null) ct.UserLevel = new int[m_ListCntItem.Count];
            if (ct.ModbusWordMode == null) ct.ModbusWordMode = new int[m_ListCntItem.Count];
            if (ct.WriteWaitTime == null) ct.WriteWaitTime = new int[m_ListCntItem.Count];
			if (ct.ItemNote == null) ct.ItemNote = new string[m_ListCntItem.Count];
			if (ct.ReadOnlyLevel == null) ct.ReadOnlyLevel = new int[m_ListCntItem.Count];
			if (ct.RecipeTarget == null) ct.RecipeTarget = new bool[m_ListCntItem.Count];
			if (ct.LoggerTarget == null) ct.LoggerTarget = new bool[m_ListCntItem.Count];
			if (ct.Symbol == null) ct.Symbol = new string[m_ListCntItem.Count];

			for (int i=0; i<m_ListCntItem.Count; i++)
			{
				ct.ItemName[i] = m_ListCntItem[i].m_strName;
				ct.IsChData[i] = m_ListCntItem[i].m_bIsChData;
				ct.ChDataLength[i] = m_ListCntItem[i].m_iChDataLen;
				ct.StrId[i] = m_ListCntItem[i].m_strStrId;
				ct.ValId[i] = (UInt16)m_ListCntItem[i].m_ulValId;
				ct.Default[i] = m_ListCntItem[i].m_strDefaultValue;
				ct.DataLength[i] = m_ListCntItem[i].m_iDataLength;

                // An indirect decimal point holds the hex ValId of another item. That id is
                // formatted as an X4 key, looked up, and stored as 10000 plus the index. For
                // example, DecimalPoint "0105" is read as 261, gives the key "0105", and if that
                // item is at index 7 the result is 10007. A key that is not found throws, shows a
                // message and ends the process. The indirect flag is only set while reading with
                // protocol 1 or 2, and m_iProtocolId is set only in the constructor.
                if (m_ListCntItem[i].m_bIsDecPointIndirect)
                {
                    switch (m_iProtocolId)
                    {
                        case 1:
                        case 2:
                            int iNum = -1;
                            string strKey = m_ListCntItem[i].m_iDecimalPoint.ToString("X4");
                            try
                            {
                                iNum = m_dicIdNum[strKey];
                            }
                            catch (Exception ex)
                            {
                                System.Windows.Forms.MessageBox.Show(string.Format("P20VcFileIo.CCntFile.SetVcProfile() DecimalPoint error {0} : strKey={1}", ex.Message, strKey));
                                System.Environment.Exit(-1);
                            }

                            // After a successful lookup iNum is an index, so it is 0 or more.
                            if (iNum >= 0) ct.DecimalPoint[i] = 10000 + iNum;
                            else ct.DecimalPoint[i] = 0;

                            break;

                        default:
                            ct.DecimalPoint[i] = 0;
                            break;
                    }
                }
                else ct.DecimalPoint[i] = m_ListCntItem[i].m_iDecimalPoint;
                
                ct.IsEnable[i] = m_ListCntItem[i].m_bIsEnable;
				ct.StrDispInfo1[i] = m_ListCntItem[i].m_iStrDispInfo1;
				ct.StrDispInfo2[i] = m_ListCntItem[i].m_iStrDispInfo2;
				ct.ValDispInfo1[i] = m_ListCntItem[i].m_iValDispInfo1;
				ct.ValDispInfo2[i] = m_ListCntItem[i].m_iValDispInfo2;
				ct.ReadOnlyLevel[i] = m_ListCntItem[i].m_iReadOnlyLevel;
				ct.RecipeTarget[i] = m_ListCntItem[i].m_bRecipeTarget;
				ct.LoggerTarget[i] = m_ListCntItem[i].m_bLoggerTarget;
                ct.Symbol[i] = m_ListCntItem[i].m_strSymbol;
                ct.ModbusWordMode[i] = m_ListCntItem[i].m_iModbusWordMode;
                ct.WriteWaitTime[i] = m_ListCntItem[i].m_iWriteWaitTime;
                // Items with a placeholder id get an empty note: ValId 0xFFFF for protocols 1 and
                // 2, which is also what an unparsable ValId becomes in ItemRoot, and StrId "--"
                // for any other protocol.
                switch (m_iProtocolId)
                {
                    case 1:
                    case 2:
                        if (ct.ValId[i] == 0xFFFF) ct.ItemNote[i] = "";
                        else ct.ItemNote[i] = m_ListCntItem[i].m_strItemHelp;
                        break;
                    default:
                        if (ct.StrId[i] == "--") ct.ItemNote[i] = "";
                        else ct.ItemNote[i] = m_ListCntItem[i].m_strItemHelp;
                        break;
                }
			}

            // get start id
            int iInitialCount = 0;
            // Sized for every initial item, but only the first iInitialCount slots are filled, because
            // placeholder ids are skipped. Ids that are not found are stored as -1.
            int[] ilists = new int[m_ListCntInitialItem.Count];
            // Entries whose key is "--" or "FFFF" are skipped and leave no slot. For example, keys
            // "0010", "FFFF", "0020" give iInitialCount 2 and the two indexes of those items. A
            // ValId that could not be parsed in InitialReceive became 0, which gives the key
            // "0000", so it is not skipped. It maps to -1 unless some item has ValId 0000.
            for (int i = 0; i < m_ListCntInitialItem.Count; i++)
            {
                string strKey;
                switch (m_iProtocolId)
                {
                    case 1:
                    case 2:
                        strKey = m_ListCntInitialItem[i].m_ulValId.ToString("X4");
                        break;
                    default:
                        strKey = m_ListCntInitialItem[i].m_strStrId;
                        break;
                }

                if (strKey != "--" && strKey != "FFFF")
                {
                    iInitialCount++;
                    int iNum = -1;
                    try { iNum = m_dicIdNum[strKey]; }
                    catch { iNum = -1; }
                    ilists[iInitialCount - 1] = iNum;
                }
            }

            // Built only when null; an InitialOrderList already present is left unchanged.
            if (ct.InitialOrderList == null)
            {
                ct.InitialOrderList = new int[iInitialCount];
                for (int i = 0; i < iInitialCount; i++) ct.InitialOrderList[i] = ilists[i];

            }


            // write receive order1
            if (ct.WriteOrderList == null) ct.WriteOrderList = new int[m_ListCntSendOrderItem.Count];
            // Unlike the initial list, no placeholder is skipped here: every send-order entry gets
            // a slot, and -1 is stored for a key with no matching item. An array already present
            // is written slot by slot, so it must be long enough.
            for (int i = 0; i < m_ListCntSendOrderItem.Count; i++)
            {
                string strKey;
                switch (m_iProtocolId)
                {
                    case 1:
                    case 2:
                        strKey = m_ListCntSendOrderItem[i].m_ulValId.ToString("X4");
                        break;
                    default:
                        strKey = m_ListCntSendOrderItem[i].m_strStrId;
                        break;
                }

                int iNum = -1;
                try { iNum = m_dicIdNum[strKey]; }
                catch { iNum = -1; }
                ct.WriteOrderList[i] = iNum;
            }
        }

 


        /// <summary>
        /// Defaults that stay in effect for any TypeRoot element the profile omits.
        /// </summary>
        void SetInitialValue()
		{
			m_CntType.m_iFormatVersion = CDefine.FIT_FORMATVERSION;
			m_CntType.m_strFileVersion = "YYYY/MM/DD hh:mm:ss";
			m_CntType.m_iTypeId	= 0;
			m_CntType.m_strTypeName	= "type name";
			m_CntType.m_iChLen = 2;
			m_CntType.m_bIsSelectChWriteEnable = true;
			m_CntType.m_iIncludeChNumMax = 1;
			m_CntType.m_bIsRecExtId = false;
			m_CntType.m_iCtrlStopValue = 1;
			m_CntType.m_bNeedZeroSuppress = false;
            // ReadCntTypeRoot sets this to true before it reads, so after a load the value is true
            // unless the profile states IsFunc10hEnable.
            m_CntType.m_bIsFunc10hEnable = false;
            m_CntType.m_strSymbolFont = "LORBEDEX7SEG2008";

            // All four parameter slots start at 9600 baud, 8 data bits, no parity, one stop bit,
            // and TCP port 502.
            for (int i=0; i<m_CntType.m_DefComPar.Length; i++)
            {
                m_CntType.m_DefComPar[i].m_iBaudRate = 9600;
                m_CntType.m_DefComPar[i].m_iDataBit = 8;
                m_CntType.m_DefComPar[i].m_Parity = Parity.None;
                m_CntType.m_DefComPar[i].m_StopBit = StopBits.One;
                m_CntType.m_DefComPar[i].m_iSendInterval = 5;
                m_CntType.m_DefComPar[i].m_iTimeOut = 1000;
                m_CntType.m_DefComPar[i].m_iRetry = 3;
                m_CntType.m_DefComPar[i].m_iMonBufferSize = 10000;
                m_CntType.m_DefComPar[i].m_iTCPPort = 502;
            }
        }

		/// <summary>
		/// On a load failure a message is shown and the process ends. The dictionary is built after
		/// the items are read because it indexes m_ListCntItem.
		/// </summary>
		void ReadCntProfile(string filepath, int protocolId)
		{
			XmlDocument xmlDoc = new XmlDocument();
			try { xmlDoc.Load(filepath); }
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message+"CCntFile ReadCntProfile() XML file error");
				System.Environment.Exit(-1);
			}

			ReadCntProfileData(xmlDoc, protocolId);
            MakeIdNumberDictionary(protocolId);
        }

		/// <summary>
		/// TypeRoot, PageRoot, the protocol page node, SpecialProcessRoot and ItemRoot must each
		/// appear exactly once, or the process ends. InitialReceive and BatchSendOrder are optional
		/// and are read only when exactly one of each exists; otherwise their lists stay empty.
		/// </summary>
		void ReadCntProfileData(XmlDocument xmlDoc, int protocolId)
		{
			XmlNodeList nodelist;

			nodelist = xmlDoc.SelectNodes("/ControllerProfile/TypeRoot");
			if (1 != nodelist.Count) {
				System.Windows.Forms.MessageBox.Show("CCntFile ReadCntProfileData() file format error [TypeRoot tag]");
				System.Environment.Exit(-1);
			}
			ReadCntTypeRoot(nodelist);

			nodelist = xmlDoc.SelectNodes("/ControllerProfile/PageRoot");
			if (1 != nodelist.Count) {
				System.Windows.Forms.MessageBox.Show("CCntFile ReadCntProfileData() file format error [PageRoot tag]");
				System.Environment.Exit(-1);
			}

            // Only the page subtree for the selected protocol is read. Protocols other than 1 and
            // 2 fall back to the Lorbedex pages.
            switch (protocolId)
            {
                case 0:
                    nodelist = xmlDoc.SelectNodes("/ControllerProfile/PageRoot/ProtocolLorbedex");
                    if (1 != nodelist.Count)
                    {
                        System.Windows.Forms.MessageBox.Show("CCntFile ReadCntProfileData() file format error [PageRoot tag(ProtocolLorbedex]");
                        System.Environment.Exit(-1);
                    }
                    break;
                case 1:
                case 2:
                    nodelist = xmlDoc.SelectNodes("/ControllerProfile/PageRoot/ProtocolModbus");
                    if (1 != nodelist.Count)
                    {
                        System.Windows.Forms.MessageBox.Show("CCntFile ReadCntProfileData() file format error [PageRoot tag(ProtocolModbus]");
                        System.Environment.Exit(-1);
                    }
                    break;

                default:
                    nodelist = xmlDoc.SelectNodes("/ControllerProfile/PageRoot/ProtocolLorbedex");
                    if (1 != nodelist.Count)
                    {
                        System.Windows.Forms.MessageBox.Show("CCntFile ReadCntProfileData() file format error [PageRoot tag(ProtocolLorbedex]");
                        System.Environment.Exit(-1);
                    }
                    break;
            }

			ReadCntPageNode(nodelist);

			nodelist = xmlDoc.SelectNodes("/ControllerProfile/SpecialProcessRoot");
			if (1 != nodelist.Count) {
				System.Windows.Forms.MessageBox.Show("class:CCntFile method:ReadCntProfileData() file format error [SpecialProcessRoot tag]");
				System.Environment.Exit(-1);
			}

			// These two lists are what SetVcProfile turns into InitialOrderList and
			// WriteOrderList.
			XmlNodeList nodelist1 = xmlDoc.SelectNodes("/ControllerProfile/SpecialProcessRoot/InitialReceive");
			if (1 == nodelist1.Count) ReadCntInitialNode(nodelist1);

			XmlNodeList nodelist2 = xmlDoc.SelectNodes("/ControllerProfile/SpecialProcessRoot/BatchSendOrder");
			if (1 == nodelist2.Count) ReadCntSendOrderNode(nodelist2);

			nodelist = xmlDoc.SelectNodes("/ControllerProfile/ItemRoot");
			if (1 != nodelist.Count) {
				System.Windows.Forms.MessageBox.Show(" class:CCntFile method:ReadCntProfileData() file format error [ItemRoot tag]");
				System.Environment.Exit(-1);
			} 
			ReadCntItemNode(nodelist);
		}

        /// <summary>
        /// Walks the direct children of TypeRoot, and each element it recognises overwrites its
        /// field. A failed TryParse still writes 0 or false, so for example
        /// &lt;ChLen&gt;abc&lt;/ChLen&gt; sets m_iChLen to 0 rather than keeping the default of 2.
        /// A repeated element takes its last value.
        /// </summary>
        void ReadCntTypeRoot(XmlNodeList nodelist)
		{
            int iValue;
            bool bValue;
            // Gives true as the effective default whenever the profile has no IsFunc10hEnable
            // element.
            m_CntType.m_bIsFunc10hEnable = true;

            XmlNode TypeRoot;
            TypeRoot = nodelist.Item(0).FirstChild;
			while(TypeRoot != null)
			{
				if(TypeRoot.Name == "FormatVersion")
				{
					int.TryParse(TypeRoot.InnerText, out iValue);
					m_CntType.m_iFormatVersion = iValue;

					// A version below LOW_FORMATVERSION ends the process, while the message names
					// FIT_FORMATVERSION. A non-numeric version parses as 0.
					if(iValue < CDefine.LOW_FORMATVERSION)
					{
						System.Windows.Forms.MessageBox.Show(string.Format("Version {0} file format is required.", CDefine.FIT_FORMATVERSION) + " CCntFile ReadCntTypeRoot() FormatVersion error");
						System.Environment.Exit(-1);
					}
				}
				if(TypeRoot.Name == "FileVersion")
					m_CntType.m_strFileVersion = TypeRoot.InnerText;

				if(TypeRoot.Name == "TypeId")
				{
					int.TryParse(((XmlElement)TypeRoot).InnerText, out iValue);
					m_CntType.m_iTypeId = iValue;
				}
				if(TypeRoot.Name == "TypeName")
					m_CntType.m_strTypeName = ((XmlElement)TypeRoot).InnerText;

				if(TypeRoot.Name == "ChLen")
				{
					int.TryParse(((XmlElement)TypeRoot).InnerText, out iValue);
					m_CntType.m_iChLen = iValue;
				}
				if(TypeRoot.Name == "IsSelectChWriteEnable")
				{
					bool.TryParse(((XmlElement)TypeRoot).InnerText, out bValue);
					m_CntType.m_bIsSelectChWriteEnable = bValue;
				}
				if(TypeRoot.Name == "IncludeChNumMax")
				{
					int.TryParse(((XmlElement)TypeRoot).InnerText, out iValue);
					m_CntType.m_iIncludeChNumMax = iValue;
				}
				if(TypeRoot.Name == "IsRecExtId")
				{
					bool.TryParse(((XmlElement)TypeRoot).InnerText, out bValue);
					m_CntType.m_bIsRecExtId = bValue;
				}
				if(TypeRoot.Name == "ControlStopValue")
				{
					int.TryParse(((XmlElement)TypeRoot).InnerText, out iValue);
					m_CntType.m_iCtrlStopValue = iValue;
				}
				if(TypeRoot.Name == "NeedZeroSuppress")
				{
					bool.TryParse(((XmlElement)TypeRoot).InnerText, out bValue);
					m_CntType.m_bNeedZeroSuppress = bValue;
				}
                if (TypeRoot.Name == "IsFunc10hEnable")
                {
                    bool.TryParse(((XmlElement)TypeRoot).InnerText, out bValue);
                    m_CntType.m_bIsFunc10hEnable = bValue;
                }
                if (TypeRoot.Name == "SymbolFont")
                {
                    m_CntType.m_strSymbolFont = ((XmlElement)TypeRoot).InnerText;
                }
                // Child names pick the parameter slot from 0 to 3; any other name is ignored.
                if (TypeRoot.Name == "DefaultComPara")
                {

                    foreach (XmlNode node in TypeRoot)
                    {
                        if (node.Name == "LorbedexStandard") ReadDefaultComPara(node, 0); // Standard Lorbedex
                        if (node.Name == "Modbus") ReadDefaultComPara(node, 1); // Modbus
                        if (node.Name == "ModbusTCP") ReadDefaultComPara(node, 2); // Modbus TCP
                        if (node.Name == "Loader") ReadDefaultComPara(node, 3); // Loader

                    }

                }
                
				TypeRoot = TypeRoot.NextSibling;
			}
			return;
		}

        /// <summary>
        /// Each recognised attribute overwrites one field of slot iComType, and unknown attributes
        /// are ignored. A failed parse writes 0 or the zero enum value over the default; for
        /// example, an invalid BaudRate becomes 0. Enum names ignore case, so "even" gives
        /// Parity.Even. The port comes from the attribute named TCP.
        /// </summary>
        void ReadDefaultComPara(XmlNode node, int iComType)
        {
            foreach (XmlAttribute attr in node.Attributes)
            {
                switch (attr.Name)
                {
                    case "BaudRate":
                        int.TryParse(attr.Value, out m_CntType.m_DefComPar[iComType].m_iBaudRate);
                        break;
                    case "DataBit":
                        int.TryParse(attr.Value, out m_CntType.m_DefComPar[iComType].m_iDataBit);
                        break;
                    case "Parity":
                        Enum.TryParse<Parity>(attr.Value, true, out m_CntType.m_DefComPar[iComType].m_Parity);
                        break;
                    case "StopBit":
                        Enum.TryParse<StopBits>(attr.Value, true, out m_CntType.m_DefComPar[iComType].m_StopBit);
                        break;
                    case "SendInterval":
                        int.TryParse(attr.Value, out m_CntType.m_DefComPar[iComType].m_iSendInterval);
                        break;
                    case "TimeOut":
                        int.TryParse(attr.Value, out m_CntType.m_DefComPar[iComType].m_iTimeOut);
                        break;
                    case "Retry":
                        int.TryParse(attr.Value, out m_CntType.m_DefComPar[iComType].m_iRetry);
                        break;
                    case "MonBufferSize":
                        int.TryParse(attr.Value, out m_CntType.m_DefComPar[iComType].m_iMonBufferSize);
                        break;
                    case "TCP":
                        int.TryParse(attr.Value, out m_CntType.m_DefComPar[iComType].m_iTCPPort);
                        break;
                }
            }
        }

        /// <summary>
        /// Clears the node list and depth before the walk. m_saveCntItemPage is not reset here.
        /// </summary>
        void ReadCntPageNode(XmlNodeList RootNodeList)
		{
			XmlNode anode = RootNodeList.Item(0);
			m_iNodeLevel = 0;
			m_ListCntItemNode.Clear();
			RecursiveReadCntPageNode(anode);
		}

        /// <summary>
        /// Depth-first walk in document order. A GroupPage takes the current level and raises it
        /// for its descendants, and the level is lowered again after them. For example, GroupPage A
        /// holding ItemPage B, followed by a sibling ItemPage C, gives A level 0, B level 1 and C
        /// level 0. An ItemPage does not raise the level.
        /// </summary>
        void RecursiveReadCntPageNode(XmlNode Parentnode)
		{
			foreach( XmlNode stNextNode in Parentnode.ChildNodes ) {

				// <GroupPage>
				if (stNextNode.Name == "GroupPage")
				{
					CCntItemNode aCntItemNode = new CCntItemNode();
					aCntItemNode.m_strItemNodeName = ((XmlElement)(stNextNode)).GetAttribute("Name");
					aCntItemNode.m_iItemNodeLevel	= m_iNodeLevel;
                    aCntItemNode.m_bIsItemEndNode = false;
                    m_ListCntItemNode.Add(aCntItemNode);
					aCntItemNode = null;
					m_iNodeLevel++;
				}

                // <ItemPage>
				if (stNextNode.Name == "ItemPage")
				{
					CCntItemNode aCntItemNode = new CCntItemNode();
					aCntItemNode.m_strItemNodeName = ((XmlElement)(stNextNode)).GetAttribute("Name");
					aCntItemNode.m_iItemNodeLevel	= m_iNodeLevel;
                    aCntItemNode.m_bIsItemEndNode = true;
                    m_ListCntItemNode.Add(aCntItemNode);
					// The count restarts for each new page.
					m_iPageItemCount = 0;
					m_saveCntItemPage = aCntItemNode;
					aCntItemNode = null;
				}

                // <Item>
				if (stNextNode.Name == "Item")
				{
					// An Item is attached to the most recent ItemPage in document order, which
					// need not be its own parent element.
					CCntPageItem aCntPageItem = new CCntPageItem();
					m_iPageItemCount++;

					aCntPageItem.m_strName = ((XmlElement)(stNextNode)).GetAttribute("Name");
					aCntPageItem.m_strStrId = ((XmlElement)(stNextNode)).GetAttribute("StrId");
					// GetAttribute returns an empty string when the attribute is missing. A
					// missing or non-hex ValId ends up as 0 here.
					try { aCntPageItem.m_ulValId = Convert.ToUInt16(((XmlElement)(stNextNode)).GetAttribute("ValId"), 16); }
					catch { aCntPageItem.m_ulValId = 0; }

					if (m_saveCntItemPage == null) {
						string.Format("P03VC1.dll CVcFilesIO.RecursiveReadCntPageNode  missing ItemPage");
					}
					else {
						// Items found before any ItemPage are not attached to any node.
						m_saveCntItemPage.m_listCntItem.Add(aCntPageItem);
						m_iItemNodeCount++;
					}
				}
				// Every child is walked, including Items, so Items nested inside Items are also
				// read.
				RecursiveReadCntPageNode(stNextNode);

				if (stNextNode.Name == "GroupPage")
				{
					m_iNodeLevel--;
				}
			}
		}

        /// <summary>
        /// Clears the list so that only this file's InitialReceive items remain.
        /// </summary>
        void ReadCntInitialNode(XmlNodeList InitialNodeList)
		{
			XmlNode anode = InitialNodeList.Item(0);
			m_iNodeLevel = 0;
 
			m_ListCntInitialItem.Clear();
			RecursiveReadCntInitialNode(anode);
		}

        /// <summary>
        /// Collects every Item at any depth in document order. An unparsable ValId becomes 0.
        /// </summary>
        void RecursiveReadCntInitialNode(XmlNode Parentnode)
		{
			foreach( XmlNode stNextNode in Parentnode.ChildNodes ) {

				// <Item>
				if (stNextNode.Name == "Item")
				{
					CCntItem ctItem = new CCntItem();
					m_iPageItemCount++;

					ctItem.m_strName = ((XmlElement)(stNextNode)).GetAttribute("Name");
					ctItem.m_strStrId = ((XmlElement)(stNextNode)).GetAttribute("StrId");
					try { ctItem.m_ulValId = Convert.ToUInt16(((XmlElement)(stNextNode)).GetAttribute("ValId"), 16); }
					catch { ctItem.m_ulValId = 0; }

					m_ListCntInitialItem.Add(ctItem);
				}
				// Recursion into every child, so nested Item elements are also added to
				// m_ListCntInitialItem.
				RecursiveReadCntInitialNode(stNextNode);
			}
		}

        /// <summary>
        /// Clears the list so that only this file's BatchSendOrder items remain.
        /// </summary>
        void ReadCntSendOrderNode(XmlNodeList SendOrderNodeList)
		{
			XmlNode anode = SendOrderNodeList.Item(0);
			m_iNodeLevel = 0;

			m_ListCntSendOrderItem.Clear();
			RecursiveReadCntSendOrderNode(anode);
		}

        /// <summary>
        /// Collects every Item at any depth in document order, and that order becomes the write
        /// order.
        /// </summary>
        void RecursiveReadCntSendOrderNode(XmlNode Parentnode)
		{
			foreach( XmlNode stNextNode in Parentnode.ChildNodes ) {

				// <Item>
				if (stNextNode.Name == "Item")
				{
					CCntItem ctItem = new CCntItem();
					m_iPageItemCount++;

					ctItem.m_strName = ((XmlElement)(stNextNode)).GetAttribute("Name");
					ctItem.m_strStrId = ((XmlElement)(stNextNode)).GetAttribute("StrId");
					try { ctItem.m_ulValId = Convert.ToUInt16(((XmlElement)(stNextNode)).GetAttribute("ValId"), 16); }
					catch { ctItem.m_ulValId = 0; }

					m_ListCntSendOrderItem.Add(ctItem);
				}
				RecursiveReadCntSendOrderNode(stNextNode);
			}
		}

		void ReadCntItemNode(XmlNodeList RootNodeList)
		{
			XmlNode anode = RootNodeList.Item(0);
			m_ListCntItem.Clear();
			RecursiveReadCntItemNode(anode);
		}

        /// <summary>
        /// Each Item's settings come from its ItemAtr1 to ItemAtr5 and ItemHelp children.
        /// GetAttribute returns an empty string for a missing attribute, so missing numbers and
        /// flags in ItemAtr1 to ItemAtr4 parse as 0 and false.
        /// </summary>
        void RecursiveReadCntItemNode(XmlNode Parentnode)
		{
            XmlNode Child;
            bool bl;
            int iChildValue;
            string data;
            foreach (XmlNode stNextNode in Parentnode.ChildNodes)
			{
				// <Item> 
				if (stNextNode.Name == "Item")
				{
					CCntItem aCntItem = new CCntItem();
					aCntItem.m_strName = ((XmlElement)(stNextNode)).GetAttribute("Name");
					aCntItem.m_strStrId = ((XmlElement)(stNextNode)).GetAttribute("StrId");
					// Unlike the other lists, a missing or unparsable ValId becomes 0xFFFF here.
					// That is the placeholder value whose key "FFFF" SetVcProfile treats as having
					// no note.
					try { aCntItem.m_ulValId = Convert.ToUInt16(((XmlElement)(stNextNode)).GetAttribute("ValId"), 16); }
					catch { aCntItem.m_ulValId = 0xFFFF; }

					Child = stNextNode.FirstChild;
					while (Child != null)
					{
						if (Child.Name == "ItemAtr1")
						{
							bool.TryParse(((XmlElement)Child).GetAttribute("IsChData"), out bl);
							aCntItem.m_bIsChData = bl;

							int.TryParse(((XmlElement)Child).GetAttribute("ChDataLen"), out iChildValue);
							aCntItem.m_iChDataLen = iChildValue;

							int.TryParse(((XmlElement)Child).GetAttribute("WriteWaitTime"), out iChildValue);
							aCntItem.m_iWriteWaitTime = iChildValue;
                        }

						if (Child.Name == "ItemAtr2")
						{
							aCntItem.m_strDefaultValue = ((XmlElement)(Child)).GetAttribute("Default");

							int.TryParse(((XmlElement)Child).GetAttribute("DataLength"), out iChildValue);
							aCntItem.m_iDataLength = iChildValue;

							bool.TryParse(((XmlElement)Child).GetAttribute("IsEnable"), out bl);
							aCntItem.m_bIsEnable = bl;
						}
						
						if (Child.Name == "ItemAtr3")
						{
							int.TryParse(((XmlElement)Child).GetAttribute("StrDispInfo1"), out iChildValue);
							aCntItem.m_iStrDispInfo1 = iChildValue;

							int.TryParse(((XmlElement)Child).GetAttribute("StrDispInfo2"), out iChildValue);
							aCntItem.m_iStrDispInfo2 = iChildValue;

							int.TryParse(((XmlElement)Child).GetAttribute("ValDispInfo1"), out iChildValue);
							aCntItem.m_iValDispInfo1 = iChildValue;

							int.TryParse(((XmlElement)Child).GetAttribute("ValDispInfo2"), out iChildValue);
							aCntItem.m_iValDispInfo2 = iChildValue;
						}
						
						if (Child.Name == "ItemAtr4")
						{
                            data = ((XmlElement)(Child)).GetAttribute("DecimalPoint");
                            // A one-character value is a direct digit count. For protocols 1 and
                            // 2, a four-character value is the hex ValId of another item, stored
                            // as an indirect reference. Any other length gives a direct 0. For
                            // example, "2" gives 2, "0105" gives 261 indirect, and "12" gives 0.
                            if (data.Length == 1)
                            {
                                // A non-digit single character parses as 0.
                                Int32.TryParse(data, out aCntItem.m_iDecimalPoint);
                                aCntItem.m_bIsDecPointIndirect = false;
                            }
                            else
                            {
                                aCntItem.m_iDecimalPoint = 0;
                                aCntItem.m_bIsDecPointIndirect = false;
                                switch (m_iProtocolId)
                                {
                                    case 1:
                                    case 2:
                                        if (data.Length == 4)
                                        {
                                            try { aCntItem.m_iDecimalPoint = Convert.ToUInt16(data, 16); }
                                            catch { aCntItem.m_iDecimalPoint = 0; }

                                            aCntItem.m_bIsDecPointIndirect = true;
                                        }
                                        break;
                                }
                            }



							bool.TryParse(((XmlElement)Child).GetAttribute("IsWrite"), out bl);
							aCntItem.m_bIsWrite = bl;

							aCntItem.LoggerPenDefault = ((XmlElement)Child).GetAttribute("IsLoggerPenDefault");
						}
                        if (Child.Name == "ItemAtr5")
                        {
                            // Each ItemAtr5 attribute is optional, and a missing one gets an
                            // explicit default of 0, false or an empty string.
                            if (((XmlElement)Child).HasAttribute("ReadOnlyLevel"))
                            {
                                data = ((XmlElement)(Child)).GetAttribute("ReadOnlyLevel");
                                Int32.TryParse(data, out aCntItem.m_iReadOnlyLevel);

                            }
                            else
                                aCntItem.m_iReadOnlyLevel = 0;

                            if (((XmlElement)Child).HasAttribute("RecipeTarget"))
                            {
                                bool.TryParse(((XmlElement)Child).GetAttribute("RecipeTarget"), out bl);
                                aCntItem.m_bRecipeTarget = bl;
                            }
                            else
                                aCntItem.m_bRecipeTarget = false;

                            if (((XmlElement)Child).HasAttribute("LoggerTarget"))
                            {
                                bool.TryParse(((XmlElement)Child).GetAttribute("LoggerTarget"), out bl);
                                aCntItem.m_bLoggerTarget = bl;
                            }
                            else
                                aCntItem.m_bLoggerTarget = false;

                            if (((XmlElement)Child).HasAttribute("ModbusWordMode"))
                            {
                                data = ((XmlElement)(Child)).GetAttribute("ModbusWordMode");
                                Int32.TryParse(data, out aCntItem.m_iModbusWordMode);

                            }
                            else
                                aCntItem.m_iModbusWordMode = 0;

                            if (((XmlElement)Child).HasAttribute("Symbol"))
                                aCntItem.m_strSymbol = ((XmlElement)Child).GetAttribute("Symbol");
                            else
                                aCntItem.m_strSymbol = "";
                        }
						if (Child.Name == "ItemHelp")
						{
							aCntItem.m_strItemHelp = Child.InnerText;
						}
						Child = Child.NextSibling;
					}

					// Added in document order, so its index matches its position when the id
					// dictionary is built.
					m_ListCntItem.Add(aCntItem);
					aCntItem = null;
				}
				// Every child is walked, so Items nested at any depth are also collected.
				RecursiveReadCntItemNode(stNextNode);
			}
		}

		/// <summary>
		/// Called after ReadCntItemNode. The key for each item is built the same way SetVcProfile
		/// builds its lookup keys. When keys repeat, Add throws ArgumentException, which is caught,
		/// so the first index stays. For example, items 0 and 3 both with ValId 0x0010 give "0010"
		/// mapped to 0. Any other exception ends the process.
		/// </summary>
		void MakeIdNumberDictionary(int iProtocolId)
		{
			for (int i=0; i<m_ListCntItem.Count; i++)
			{
				try
				{
                    string strKey = "";
                    switch (iProtocolId)
                    {
                        case 1:
                        case 2:
                            // X4 gives four uppercase hex digits, so ValId 0x1A becomes "001A",
                            // the same form used for lookups.
                            strKey = m_ListCntItem[i].m_ulValId.ToString("X4");
                            break;
                        default:
                            strKey = m_ListCntItem[i].m_strStrId;
                            break;
                    }

					// A null StrId is stored under the key "NotExist".
					if (strKey == null)  strKey = "NotExist";
					m_dicIdNum.Add(strKey, i);
				}
				catch (ArgumentException) {}    // Already same id exists
				catch (Exception) {
					System.Environment.Exit(-1);
				}
			}
		}
    }
}
