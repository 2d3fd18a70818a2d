/*
 * Holds one model's devices, channel tabs and page tree, and moves them between memory and the
 * Model element of the profile XML. The constructor loads the CCntFile named by the path and
 * protocol and takes the type id and name from it. A model is filled either by ReadVcProfile,
 * which parses DeviceDefine, TabChDefine and PageDefine in that order, or by
 * CreateDefaultTabChDefine, CreateDefaultPageDefine and AddDevice. WriteVcProfile emits the same
 * three sections. Pages are kept as a flat preorder list of nodes tagged with their depth, which
 * the writer turns back into nested elements, and the running channel count kept by AddDevice
 * sizes the channel name and address arrays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;

namespace P20VcFileIo1
{
    public class CVcModel
    {
        /// <summary>
        /// One device in the model: its address text, channel count, position and one CChItem per
        /// channel. AddDevice creates exactly ChannelCount items, and the ModelChNames setter
        /// relies on that when it steps from one device to the next.
        /// </summary>
        public class CDevice
        {
            private string m_strAddress;
            internal int m_iChannelCount;
            private int m_iOrder;

            public string AddressString
            {
                get { return m_strAddress; }
                set { m_strAddress = value; }
            }
            public int ChannelCount
            {
                get { return m_iChannelCount; }
                set { m_iChannelCount = value; }
            }
            public List<CVcModel.CChItem> ListVcChItem
            {
                get { return m_listVcChItem; }
                set { m_listVcChItem = value; }
            }
            public int OrderNo
            {
                get { return m_iOrder; }
                set { m_iOrder = value; }
            }

            internal List<CVcModel.CChItem> m_listVcChItem = new List<CChItem>();

            /// <summary>
            /// Appends a Device element with Address, ChannelCount and OrderNo and one Channel
            /// child per channel item, in list order, using the names ReadVcProfile reads back. The
            /// address is written as stored, for example "05"; on reading, int.TryParse turns it
            /// into 5 and AddDevice formats it as "05" again.
            /// </summary>
            internal bool WriteVcProfile(XmlDocument xmlDoc, XmlElement parentElem)
            {
                XmlElement item = xmlDoc.CreateElement("Device");
                item.SetAttribute("Address", this.m_strAddress);
                item.SetAttribute("ChannelCount", this.m_iChannelCount.ToString());
                item.SetAttribute("OrderNo", this.OrderNo.ToString());

                foreach (CVcModel.CChItem vchitem in this.m_listVcChItem)
                {
                    XmlElement child = xmlDoc.CreateElement("Channel");
                    child.SetAttribute("Name", vchitem.m_strChName);
                    item.AppendChild(child);
                }
                parentElem.AppendChild(item);
                return true;
            }
        }
        /// <summary>
        /// A named channel range used as a tab. CreateDefaultTabChDefine makes one with StartCh 1
        /// and EndCh 0, and each AddDevice moves the last tab's EndCh to the running model channel
        /// count, so after two 4-channel devices the default tab spans 1 to 8.
        /// </summary>
        internal class CTabCh
        {
            internal string m_strName;
            internal int m_iStartCh;
            internal int m_iEndCh;

            /// <summary>
            /// Writes one TabCh element with the three fields as attributes, matching what
            /// ReadVcProfile parses.
            /// </summary>
            internal bool WriteVcProfile(XmlDocument xmlDoc, XmlElement parentElem)
            {
                XmlElement item = xmlDoc.CreateElement("TabCh");
                item.SetAttribute("Name", this.m_strName);
                item.SetAttribute("StartCh", this.m_iStartCh.ToString());
                item.SetAttribute("EndCh", this.m_iEndCh.ToString());
                parentElem.AppendChild(item);
                return true;
            }
        }

        /// <summary>
        /// Channel entry inside a device; its name is read-only from outside and is set through
        /// AddDevice or the ModelChNames setter.
        /// </summary>
        public class CChItem
        {
            public string ChName
            {
                get { return m_strChName; }
                
            }
            internal string m_strChName;
            /// <summary>
            /// Index of the channel within its own device, starting at 0, set by AddDevice.
            /// </summary>
            internal int m_iCntCh;
        }

        /// <summary>
        /// Entry of the flattened page tree. ItemNodeLevel is the depth below PageDefine, 0 for a
        /// direct child, and only end nodes (ItemPage entries) carry CVcItem lists. The list
        /// holding these nodes is in preorder, each parent before its children.
        /// </summary>
        [Serializable]
        public class CVcItemNode
        {
            private string m_strItemNodeName;
            private int m_iItemNodeLevel;
            private bool m_bIsItemEndNode;

            public string ItemNodeName
            {
                get { return m_strItemNodeName; }
                set { m_strItemNodeName = value; }
            }
            public int ItemNodeLevel
            {
                get { return m_iItemNodeLevel; }
                set { m_iItemNodeLevel = value; }
            }
            public bool IsItemEndNode
            {
                get { return m_bIsItemEndNode; }
                set { m_bIsItemEndNode = value; }
            }
            public List<CVcModel.CVcItem> ListVcItem
            {
                get { return m_listVcItem; }
                set { m_listVcItem = value; }
            }

            internal List<CVcModel.CVcItem> m_listVcItem = new List<CVcItem>();
        }

        /// <summary>
        /// Settings of one page item as stored under an ItemPage; the booleans are written as
        /// "true" or "false" and the decimal points as a comma-separated list.
        /// </summary>
        [Serializable]
        public class CVcItem
        {
            public string Name
            {
                get { return m_strName; }
                set { m_strName = value; }
            }
            public string StrId
            {
                get { return m_strId; }
                set { m_strId = value; }
            }
            public bool Enable
            {
                get { return m_bEnable; }
                set { m_bEnable = value; }
            }
            public int ReadOnlyLevel
            {
                get { return m_iReadOnlyLevel; }
                set { m_iReadOnlyLevel = value; }
            }
            public bool RecipeTarget
            {
                get { return m_bRecipeTarget; }
                set { m_bRecipeTarget = value; }
            }
            public bool LoggerTarget
            {
                get { return m_bLoggerTarget; }
                set { m_bLoggerTarget = value; }
            }
            public List<int> ListDecimalPoint
            {
                get { return m_listDecimalPoint; }
                set { m_listDecimalPoint = value; }
            }
            public bool OnOffline
            {
                get { return m_bOnline; }
                set { m_bOnline = value; }
            }

            /// <summary>
            /// One decimal-point entry per position, each 0 to 9 or -1 for none; AddDevice appends
            /// one -1 per new channel to every item that already exists.
            /// </summary>
            internal List<int> m_listDecimalPoint = new List<int>();

            internal string m_strName;
            internal string m_strId;
            internal bool m_bEnable;
            // Edit Attribute
            internal int m_iReadOnlyLevel;     // 0 지정하지 않음 , 1 - 4 Read Only 레벨 .
            // Recipe Attribute
            internal bool m_bRecipeTarget;     // Recipe 에의해 수정 target
                                               // Logger Attribute
            internal bool m_bLoggerTarget;     // loop logger 대상
            internal bool m_bOnline;           // On line 여부

            /// <summary>
            /// Replaces the list's contents with one entry per field of str, split on comma,
            /// semicolon or tab. A trimmed field of "0" gives 0, an integer from 1 to 9 gives
            /// itself, anything else gives -1. Example: "2, 0,x;12" gives [2, 0, -1, -1], and an
            /// empty string gives the single entry [-1] because Split still returns one empty
            /// field.
            /// </summary>
            public static void DecimalPointCSV2List(string str, List<int> list)
            {
                char[] charArr = { ',', ';', '\t' };
                list.Clear();
                string[] strArry = str.Split(charArr);
                foreach (string str1 in strArry)
                {
                    string str2 = str1.Trim();
                    // 0 is matched as text because TryParse also leaves 0 when it fails, so a real
                    // 0 could not otherwise be told apart from bad input.
                    if (str2 == "0")
                    {
                        list.Add(0);
                        continue;
                    }
                    int num;
                    int.TryParse(str2, out num);
                    if ((num >= 1) && (num <= 9))
                    {
                        list.Add(num);
                        continue;
                    }
                    list.Add(-1);
                }
            }

            //전달된 List<int>의 항목을 ',' 로 분리된 문자열로 return
            public static string DecimalPointList2CSV(List<int> list)
            {
                // Negative entries write nothing but keep their comma, so [2, -1, 3] becomes
                // "2,,3", which DecimalPointCSV2List reads back as [2, -1, 3]; an empty list gives
                // an empty string.
                string str = "";
                for (int j = 0; j < list.Count; j++)
                {
                    int num = list[j];
                    if (num < 0)
                    {
                        if (str == null)
                        {
                            str = "";
                        }
                    }
                    else
                    {
                        str = str + num.ToString();
                    }
                    if (j != (list.Count - 1))
                    {
                        str = str + ",";
                    }
                }
                return str;
            }
        }

        /// <summary>
        /// Type name and id are copied from the CCntFile type in the constructor and written as
        /// attributes of Model.
        /// </summary>
        private string m_strTypeName;
        private int m_iTypeId;
        private List<CDevice> m_listVcDevice = new List<CDevice>();
        private List<CTabCh> m_listVcTabCh = new List<CTabCh>();
        private List<CVcItemNode> m_listVcItemNode = new List<CVcModel.CVcItemNode>();
        private CCntFile m_CntFile;
        /// <summary>
        /// Total channels over all devices, raised by AddDevice once per channel. It sizes the
        /// arrays of ModelChNames and ModelAddressChannels, so it has to stay equal to the number
        /// of channel items across all devices.
        /// </summary>
        private int m_iModelChCount;
        /// <summary>
        /// Number of page items read with RecipeTarget true; ReadVcProfile resets it just before
        /// reading PageDefine, and ReadVcModelPageItem counts up from there.
        /// </summary>
        private int m_iRecipItemCount;

        #region P4 Communication Member Function
        public string ModelName
        {
            get { return this.m_strTypeName; }
        }
        public int TypeId
        {
            get { return this.m_iTypeId; }
        }
        public List<CVcModel.CDevice> ListVcDevice
        {
            get { return this.m_listVcDevice; }
        }
        public List<CVcModel.CVcItemNode> ListVcItemNode
        {
            get { return this.m_listVcItemNode; }
            set { this.m_listVcItemNode = value; }
        }
        public CCntFile CntFile
        {
            get { return this.m_CntFile; }
        }
        public int ModelChCount
        {
            get { return this.m_iModelChCount; }
        }
        public int RecipeItemCount
        {
            get { return this.m_iRecipItemCount; }
            set { this.m_iRecipItemCount = value; }
        }

        /// <summary>
        /// Channel names in device order, then channel order within each device: device A with 2
        /// channels and device B with 1 give [A1, A2, B1].
        /// </summary>
        public string[] ModelChNames
        {
            get
            {
                int iCnt = 0;
                string[] arrstr = new string[this.m_iModelChCount];
                foreach (CDevice device in this.ListVcDevice)
                {
                    foreach (CChItem vcitem in device.ListVcChItem)
                    {
                        arrstr[iCnt] = vcitem.m_strChName;
                        iCnt++;
                    }
                }
                return arrstr;
            }
            // Writes names back in the same order, moving to the next device once ChannelCount
            // names have gone to the current one. value must not be longer than the total channel
            // count; a shorter array leaves the remaining names unchanged.
            set
            {
                int iNum = 0;
                int iChCnt = 0;
                for (int i = 0; i < value.Length; i++)
                {
                    this.m_listVcDevice[iNum].m_listVcChItem[iChCnt].m_strChName = value[i];
                    iChCnt++;
                    if (iChCnt >= this.m_listVcDevice[iNum].ChannelCount)
                    {
                        iNum++;
                        iChCnt = 0;
                    }
                }
            }
        }

        /// <summary>
        /// One "address:channel" string per channel, with channel numbers starting at 1 in each
        /// device: a device with address "03" and 2 channels gives "03:1" and "03:2".
        /// </summary>
        public string[] ModelAddressChannels
        {
            get
            {
                int iCnt = 0;
                string[] arrstr = new string[this.m_iModelChCount];
                foreach (CDevice device in this.ListVcDevice)
                {
                    int iChan = 1;
                    foreach (CChItem vcitem in device.ListVcChItem)
                    {
                        arrstr[iCnt] =device.AddressString + ":" +  iChan.ToString();
                        iCnt++;
                        iChan++;
                    }
                }
                return arrstr;
            }
        }
        #endregion P4 Communication Member Function
        /// <summary>
        /// The CCntFile is loaded at once, so the type id and name are known before any profile is
        /// read or defaults are built; CreateDefaultPageDefine later copies its page tree.
        /// </summary>
        public CVcModel(string strCntPath, int iProtocolId)
        {
            this.m_CntFile = new CCntFile(strCntPath, iProtocolId);
            this.m_iTypeId = this.m_CntFile.m_CntType.m_iTypeId;
            this.m_strTypeName = this.m_CntFile.m_CntType.m_strTypeName;
        }


        /// <summary>
        /// Profile P_VC, xml 파일의 Model 노드의 자식 노드를 입력받으며,  Model 정보 ,  
        /// Channel 정보, Device 정보, TabChDEF,  PageDEFINE,  등의 정보를 Read해서 
        /// Vc Model 정보를 생성.
        /// </summary>
        internal bool ReadVcProfile(XmlDocument xmlDoc, XmlNode parentNode)
        {
            XmlAttribute attribute;
            int iOrder = 0;
            // strNode is set to each path or attribute name just before it is looked up, so the
            // catch can report where reading stopped.
            string strNode ="";
            try
            {
                // Each Device element becomes a CDevInfo passed to AddDevice with its own OrderNo.
                // Devices are read before tabs and pages, so on a freshly built model AddDevice
                // finds no tab or page item to adjust while this runs.
                strNode = "DeviceDefine/Device";
                foreach (XmlNode xmlnode in parentNode.SelectNodes(strNode))   
                {
                    CDevInfo devInfo = new CDevInfo();
                    XmlAttributeCollection atts = xmlnode.Attributes;
                    strNode = "Address";
                    attribute = (XmlAttribute)atts.GetNamedItem(strNode);
                    // A missing attribute leaves attribute null and the Value access throws, which
                    // ends the whole read in the catch; a value that does not parse leaves 0.
                    int.TryParse(attribute.Value, out devInfo.m_iAddress);
                    
                    strNode = "ChannelCount";
                    attribute = (XmlAttribute)atts.GetNamedItem(strNode);
                    int.TryParse(attribute.Value, out devInfo.m_iChannelCount);
                    
                    strNode = "OrderNo";
                    attribute = (XmlAttribute)atts.GetNamedItem(strNode);
                    int.TryParse(attribute.Value, out iOrder);

                    strNode = "Channel";
                    foreach (XmlNode node in xmlnode.SelectNodes(strNode))   
                    {
                        XmlAttributeCollection nodeAtts = node.Attributes;
                        strNode = "Name";
                        attribute = (XmlAttribute)nodeAtts.GetNamedItem(strNode);
                        devInfo.m_listChName.Add(attribute.Value);
                    }
                    // AddDevice's returned next order number is not used here because each Device
                    // element carries its own OrderNo.
                    this.AddDevice(devInfo, iOrder);
                }

                strNode = "TabChDefine/TabCh";
                foreach (XmlNode xmlnode in parentNode.SelectNodes(strNode))   
                {
                     CVcModel.CTabCh vctabch = new CTabCh();

                     XmlAttributeCollection atts = xmlnode.Attributes;
                     strNode = "Name";
                     attribute = (XmlAttribute)atts.GetNamedItem(strNode);
                     vctabch.m_strName = attribute.Value;
                     strNode = "StartCh";
                     attribute = (XmlAttribute)atts.GetNamedItem(strNode);
                     int.TryParse(attribute.Value, out vctabch.m_iStartCh);
                     strNode = "EndCh";
                     attribute = (XmlAttribute)atts.GetNamedItem(strNode);
                     int.TryParse(attribute.Value, out vctabch.m_iEndCh);

                     this.m_listVcTabCh.Add(vctabch);
                }

                // Reset here so the count covers only the items read from this PageDefine.
                m_iRecipItemCount = 0;
                strNode = "PageDefine";
                XmlNode pageDefNode = parentNode.SelectSingleNode(strNode);
                this.ReadVcModelPage(xmlDoc, pageDefNode);

            }
            catch (Exception ex)
            {
               // Any failure shows a message box with the last key tried. Whatever was added
               // before the failure stays in the model, and the method still returns true.
               MessageBox.Show("P20VcFileIo1.dll CVcModel.ReadVcProfile() : " + strNode + " : " + ex.Message);
            }
            return true;
        }
        
        /// <summary>
        /// Walks the children of PageDefine or a GroupPage in document order; other child names are
        /// ignored. A GroupPage is added to the flat list before its children are read recursively,
        /// which makes the list preorder, while an ItemPage is added only after its items are read.
        /// An exception ends the loop at the current depth only, since each recursive call has its
        /// own catch, and the node being built is not added.
        /// </summary>
        private bool ReadVcModelPage(XmlDocument xmlDoc, XmlNode parentNode)  
        {
            string strKey = "";
            try
            {
                foreach (XmlNode child in parentNode.ChildNodes)
                {
                    if (child.Name == "GroupPage")
                    {
                        CVcModel.CVcItemNode node = new CVcModel.CVcItemNode();

                        strKey = "Name";
                        node.ItemNodeName = ((XmlElement)child).GetAttribute(strKey);
                        node.ItemNodeLevel = this.GetNodeLevel(child);    //Node Level.  Group(페이지 트리 레벨 : 3 이면 [페이지1, 2, 3]  의 세번째  
                        node.IsItemEndNode = false;
                        this.m_listVcItemNode.Add(node);
                        node = null;

                        this.ReadVcModelPage(xmlDoc, child);       //Node 재귀 호출
                    }
                    if (child.Name == "ItemPage")
                    {
                        CVcModel.CVcItemNode node = new CVcModel.CVcItemNode();

                        strKey = "Name";
                        node.ItemNodeName = ((XmlElement)child).GetAttribute(strKey);
                        node.ItemNodeLevel = this.GetNodeLevel(child);
                        node.IsItemEndNode = true;
                        node.m_listVcItem = new List<CVcItem>();
                        this.ReadVcModelPageItem(xmlDoc, child, node.m_listVcItem);  //Item Page
                        this.m_listVcItemNode.Add(node);
                        node = null;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("P20VcFileIo1.dll CVcModel.ReadVcModelPage() : " + strKey + " : " + ex.Message);
            }
            return true;
        }

        /// <summary>
        /// Counts ancestors up to the PageDefine element: a GroupPage directly under PageDefine
        /// gets 0 and an ItemPage inside that group gets 1. The node has to lie below a PageDefine
        /// element, since the walk follows ParentNode until that name is found.
        /// </summary>
        private int GetNodeLevel(XmlNode node)
        {
            int level = 0;
            XmlNode pNode = node.ParentNode;
            while (pNode.Name != "PageDefine")
            {
                level++;
                pNode = pNode.ParentNode;
            }
            return level;
        }

        /// <summary>
        /// Treats each child of the ItemPage as an item, reading Name, Id and IsEnable from the
        /// child and the other settings from its ItemAtr child. A boolean is true only for the text
        /// "true" in any letter case, and ReadOnlyLevel stays 0 if it does not parse. Exceptions
        /// are not caught here and reach the catch in ReadVcModelPage.
        /// </summary>
        private bool ReadVcModelPageItem(XmlDocument xmlDoc, XmlNode parentNode, List<CVcItem> listVcItem)
        {
            XmlAttribute attribute;
            string strKey = "";
            foreach (XmlNode child in parentNode.ChildNodes)
            {
                CVcItem vcitem = new CVcItem();
                XmlAttributeCollection atts = child.Attributes;

                strKey = "Name";
                attribute = (XmlAttribute)atts.GetNamedItem(strKey);
                vcitem.m_strName = attribute.Value;
                strKey = "Id";
                attribute = (XmlAttribute)atts.GetNamedItem(strKey);
                vcitem.m_strId = attribute.Value;
                strKey = "IsEnable";
                attribute = (XmlAttribute)atts.GetNamedItem(strKey);
                if (attribute.Value.ToLower() == "true") vcitem.m_bEnable = true;
                else vcitem.m_bEnable = false;

                strKey = "ItemAtr";
                XmlAttributeCollection childAtts = child.SelectSingleNode(strKey).Attributes;
                strKey = "ReadOnlyLevel";
                attribute = (XmlAttribute)childAtts.GetNamedItem(strKey);
                int.TryParse(attribute.Value, out vcitem.m_iReadOnlyLevel);

                strKey = "RecipeTarget";
                attribute = (XmlAttribute)childAtts.GetNamedItem(strKey);
                if (attribute.Value.ToLower() == "true")
                {
                    vcitem.m_bRecipeTarget = true;
                    // RecipeItemCount depends on ReadVcProfile having reset it before this count
                    // starts.
                    m_iRecipItemCount++;
                }
                else vcitem.m_bRecipeTarget = false;
                strKey = "LoggerTarget";
                attribute = (XmlAttribute)childAtts.GetNamedItem(strKey);
                if (attribute.Value.ToLower() == "true") vcitem.m_bLoggerTarget = true;
                else vcitem.m_bLoggerTarget = false;

                strKey = "DecimalPoint";
                attribute = (XmlAttribute)childAtts.GetNamedItem(strKey);
                // The list created with the item is cleared and refilled in place.
                CVcItem.DecimalPointCSV2List(attribute.Value, vcitem.m_listDecimalPoint);

                strKey = "IsOnline";
                attribute = (XmlAttribute)childAtts.GetNamedItem(strKey);
                if (attribute.Value.ToLower() == "true") vcitem.m_bOnline = true;
                else vcitem.m_bOnline = false;

                listVcItem.Add(vcitem);
            }

            return true;
        }
        #region Member Function : Write VC Profile
        /// <summary>
        /// Profile P_VC.xml 파일의 Model 노드에 
        /// Channel 정보, Device 정보, TabCh 정보, Page 정보 등 속성, 하위 항목 을 Write
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="parentElem"></param>
        /// <returns></returns>
        internal bool WriteVcProfile(XmlDocument xmlDoc, XmlElement parentElem)
        {
            // Emits Model with TypeName and TypeId, then the DeviceDefine, TabChDefine and
            // PageDefine sections that ReadVcProfile reads back by path; each section is created
            // even when its list is empty.
            XmlElement item = xmlDoc.CreateElement("Model");
            item.SetAttribute("TypeName", this.m_strTypeName);
            item.SetAttribute("TypeId", this.m_iTypeId.ToString());
            parentElem.AppendChild(item);

            // DeviceDefine
            XmlElement ele1 = xmlDoc.CreateElement("DeviceDefine");
            item.AppendChild(ele1);
            foreach (CDevice device in this.m_listVcDevice)
            {
                device.WriteVcProfile(xmlDoc, ele1);
            }

            //TabChDefine
            XmlElement ele2 = xmlDoc.CreateElement("TabChDefine");
            item.AppendChild(ele2);
            foreach (CVcModel.CTabCh tabch in this.m_listVcTabCh)
            {
                tabch.WriteVcProfile(xmlDoc, ele2);
            }
            //Page
            XmlElement ele3 = xmlDoc.CreateElement("PageDefine");
            item.AppendChild(ele3);
            this.WriteVcModelPage(xmlDoc, ele3, this.m_listVcItemNode);

            return true;
        }

        /// <summary>
        /// Rebuilds nesting from the flat preorder list. listElem is a stack of parent elements
        /// with iPreIndex as its top: a deeper level pushes the last GroupPage written (parentElem
        /// at the start), and a shallower level pops one entry per level dropped. Example: A at 0,
        /// B at 1, item C at 2, D at 0 puts A under PageDefine, B under A, C under B, and D back
        /// under PageDefine after two pops. Only one push happens per increase, so each step deeper
        /// has to be a single level.
        /// </summary>
        private bool WriteVcModelPage(XmlDocument xmlDoc, XmlElement parentElem, List<CVcItemNode> listVcItemNode)
        {
            int iPreNodeLevel = -1;
            List<XmlElement> listElem = new List<XmlElement>();

            // Last GroupPage written; only group nodes replace it, so an ItemPage never becomes a
            // parent.
            XmlElement groupElem1 = parentElem;

            int iPreIndex = -1;
            foreach (CVcItemNode node in listVcItemNode)
            {
                if (!node.IsItemEndNode)
                {
                    XmlElement child = xmlDoc.CreateElement("GroupPage");
                    child.SetAttribute("Name", node.ItemNodeName);
                    if (iPreNodeLevel < node.ItemNodeLevel)
                    {
                        listElem.Add(groupElem1);
                         iPreIndex++;
                    }
                    if (iPreNodeLevel > node.ItemNodeLevel)
                    {
                        int iRemoveCount = iPreNodeLevel - node.ItemNodeLevel;
                        for (int i = 0; i < iRemoveCount; i++)
                        {
                            listElem.RemoveAt(iPreIndex);
                            iPreIndex--;
                        }
                    }
                    
                    iPreNodeLevel = node.ItemNodeLevel;

                    listElem[iPreIndex].AppendChild(child);
                    groupElem1 = child;
                }
                else
                {
                    XmlElement child = xmlDoc.CreateElement("ItemPage");
                    child.SetAttribute("Name", node.ItemNodeName);
                    if (iPreNodeLevel < node.ItemNodeLevel)
                    {
                        listElem.Add(groupElem1);
                         iPreIndex++;
                    }
                    if (iPreNodeLevel > node.ItemNodeLevel)
                    {
                        int iRemoveCount = iPreNodeLevel - node.ItemNodeLevel;
                        for (int i = 0; i < iRemoveCount; i++)
                        {
                            listElem.RemoveAt(iPreIndex);
                            iPreIndex--;
                        }
                    }
                    
                    iPreNodeLevel = node.ItemNodeLevel;

                    listElem[iPreIndex].AppendChild(child);

                    // Writes each item with the attribute names ReadVcModelPageItem reads, keeping
                    // the settings on the ItemAtr child.
                    foreach (CVcItem item in node.m_listVcItem)
                    {
                        XmlElement child1 = xmlDoc.CreateElement("Item");
                        child1.SetAttribute("Name", item.m_strName);
                        child1.SetAttribute("Id", item.m_strId);
                        if (item.m_bEnable) child1.SetAttribute("IsEnable", "true");
                        else child1.SetAttribute("IsEnable", "false");

                        XmlElement child2 = xmlDoc.CreateElement("ItemAtr");
                        child2.SetAttribute("ReadOnlyLevel", item.m_iReadOnlyLevel.ToString());
                        if(item.m_bRecipeTarget) child2.SetAttribute("RecipeTarget", "true");
                        else child2.SetAttribute("RecipeTarget", "false");

                        if (item.m_bLoggerTarget) child2.SetAttribute("LoggerTarget", "true");
                        else child2.SetAttribute("LoggerTarget", "false");

                        // Negative decimal points become empty fields, so [1, -1] is written as
                        // "1,".
                        child2.SetAttribute("DecimalPoint", CVcModel.CVcItem.DecimalPointList2CSV(item.m_listDecimalPoint));

                        // IsOnline is written true only when the item is also enabled, so a
                        // disabled item reads back as offline.
                        if (item.m_bOnline && item.m_bEnable) child2.SetAttribute("IsOnline", "true");
                        else child2.SetAttribute("IsOnline", "false");

                        child1.AppendChild(child2);
                        child.AppendChild(child1);
                    }
                }
            }

            return true;
        }
        #endregion P_VC.xml File Input & Output


        #region Member Function : Add / Remove Device
        /// <summary>
        /// Device를 추가함, Return 값은 다음 Device의 OrderNo가 됨
        /// </summary>
        /// <param name="devInfo"></param>
        /// <param name="iOrder"></param> 
        /// <returns></returns>

        internal int AddDevice(CDevInfo devInfo, int iOrder)
        {
            // Builds a device and its channel items from devInfo, then keeps the tabs and page
            // items in step with the new channel total. The device gets iOrder and the method
            // returns iOrder plus one.
            CDevice device = new CDevice();
            // Two-digit zero-padded address text: 5 gives "05", while 123 stays "123".
            device.AddressString = devInfo.m_iAddress.ToString("D2");
            device.m_iChannelCount = devInfo.m_iChannelCount;
            device.OrderNo = iOrder++;
            // The model channel count rises by one per channel whether or not a name is given.
            // When devInfo has fewer names than channels, the out-of-range index throws and the
            // channel is named from the new model total: with 4 channels already present, a second
            // device with 2 channels and names [X] gets X and "CH 6".
            for (int i = 0; i < device.m_iChannelCount; i++)
            {
                string strName = "";
                try
                {
                    strName = devInfo.m_listChName[i];
                    this.m_iModelChCount++;
                }
                catch
                {
                    strName = string.Format("CH {0}", (this.m_iModelChCount + 1).ToString());
                    this.m_iModelChCount++;
                }
                CChItem item = new CChItem();
                item.m_strChName = strName;
                item.m_iCntCh = i;
                device.m_listVcChItem.Add(item);
            }
            this.m_listVcDevice.Add(device);
            // Regulate Tab Channel Info
            int iTabCount = this.m_listVcTabCh.Count();
            // Only the last tab is stretched, its EndCh set to the new model total; with no tabs
            // nothing changes.
            if (iTabCount > 0) this.m_listVcTabCh[iTabCount - 1].m_iEndCh = this.m_iModelChCount;
            // Regulate Page Item Decimal Point List Count
            foreach (CVcItemNode node in this.m_listVcItemNode)
            {
                if (node.IsItemEndNode)
                {
                    foreach (CVcItem item in node.m_listVcItem)
                    {
                        for (int i = 0; i < device.m_iChannelCount; i++)
                        {
                            item.m_listDecimalPoint.Add(-1);
                        }
                    }
                }
            }
            return iOrder;
        }
 

        #endregion Member Function : Add / Remove Device

        // New Create Profile, xml 파일이 없는 경우
        internal bool CreateDefaultTabChDefine()
        {
            // One tab named "Page 1" starting at 1; EndCh 0 is raised by the next AddDevice to the
            // model channel count.
            CVcModel.CTabCh tabch = new CVcModel.CTabCh();
            tabch.m_iStartCh = 1;
            tabch.m_iEndCh = 0;
            tabch.m_strName = "Page 1";
            this.m_listVcTabCh.Add(tabch);
            return true;
        }

        /// <summary>
        /// Copies the CCntFile page tree into VC nodes in the same order, keeping names, levels and
        /// end flags. For end nodes, each page item gets an id key chosen by protocolId, then its
        /// read-only, recipe and logger settings from the matching CCntItem. Decimal-point lists
        /// start empty, and AddDevice fills them with -1 per channel for devices added afterwards.
        /// Returns false at the first id not found, keeping the nodes already added and dropping
        /// the one in progress.
        /// </summary>
        internal bool CreateDefaultPageDefine(int protocolId)
        {
            foreach (CCntItemNode node in this.m_CntFile.m_ListCntItemNode)
            {
                CVcModel.CVcItemNode vcnode = new CVcItemNode();
                vcnode.ItemNodeName = node.m_strItemNodeName;
                vcnode.ItemNodeLevel = node.m_iItemNodeLevel;
                vcnode.IsItemEndNode = node.m_bIsItemEndNode;
                if (node.m_bIsItemEndNode)
                {
                        foreach (CCntPageItem item in node.m_listCntItem)
                        {
                            CVcModel.CVcItem vcitem = new CVcItem();
                            vcitem.m_strName = item.m_strName;
                            string strKey;
                            switch (protocolId)
                            {
                                case 0:
                                    strKey = item.m_strStrId; break;
                                case 1:
                                    // Protocols 1 and 2 key items by the numeric id in uppercase
                                    // hex of at least four digits, so 26 gives "001A"; every other
                                    // protocol uses the string id.
                                    strKey = item.m_ulValId.ToString("X4");
                                    break;
                                case 2:
                                    strKey = item.m_ulValId.ToString("X4");
                                    break;
                                case 3:
                                    strKey = item.m_strStrId;
                                    break; 
                                default:
                                    strKey = item.m_strStrId;
                                    break;
                            } 
                            vcitem.m_strId = strKey;
                            // Profile P_Item에 Item Compare
                            CCntItem cntItem;
                            // These two keys skip the lookup: the item is created disabled and
                            // offline, with read-only level 0 and no recipe or logger role.
                            if ((strKey == "FFFF") || (strKey == "--"))
                            {
                                cntItem = new CCntItem();
                                cntItem.m_iChDataLen = this.m_CntFile.CntType.m_iIncludeChNumMax;
                                vcitem.m_iReadOnlyLevel = 0;
                                vcitem.m_bRecipeTarget = false;
                                vcitem.m_bLoggerTarget = false;
                                vcitem.m_bEnable = false;
                                vcitem.m_bOnline = false;
                            }
                            else
                            {
                                try
                                {
                                    // m_dicIdNum maps the key to an index into m_ListCntItem; a
                                    // missing key throws, and after a message box the whole method
                                    // returns false.
                                    int iNum = this.m_CntFile.m_dicIdNum[strKey];
                                    cntItem = this.m_CntFile.m_ListCntItem[iNum];
                                }
                                catch(Exception ex)
                                {
                                    MessageBox.Show(string.Format("P20VcFileIo1.dll CVcModel.CreateVcItemNodeFromCntItemNode  {0}  (strKey : {1}", ex.Message, strKey), "",   MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return false;
                                }
                                vcitem.m_iReadOnlyLevel = cntItem.m_iReadOnlyLevel;
                                vcitem.m_bRecipeTarget = cntItem.m_bRecipeTarget;
                                vcitem.m_bLoggerTarget = cntItem.m_bLoggerTarget;
                                vcitem.m_bEnable = true;    // New Create
                                vcitem.m_bOnline = true;    // New Create
                            }
                            vcnode.m_listVcItem.Add(vcitem);
                        }
                }
                this.m_listVcItemNode.Add(vcnode);
            }
            return true;
        }


    }
}
