/*
 * Holds the data types for controller items and device info, plus CVcConfig, which keeps one
 * virtual controller's name, locale, protocol, serial and TCP/IP settings. CVcConfig starts from
 * built-in defaults and can be filled from an XML profile with ReadVcProfile or from a CVC1 object
 * with GetVcConfig. SetVcConfig pushes the values into a CVC1, and WriteVcProfile appends them as
 * a ConfigRoot element. ReadVcProfile looks up fixed paths under
 * VirtualControllerProfile/ConfigRoot, so a profile round-trips only if WriteVcProfile's parent
 * element is the document's VirtualControllerProfile root. The item and device classes have no
 * behavior here.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

using P03VC1;

using P20VcFileIo1;

namespace P20VcFileIo1
{
    /// <summary>
    /// Groups item entries under one parent node, recording the node's name and level and whether
    /// it is the node that directly carries item data.
    /// </summary>
    class CCntItemNode
    {
        public string m_strItemNodeName;   // 項目の親ノード名称
        public int m_iItemNodeLevel;       // 項目の親ノードレベル
        public bool m_bIsItemEndNode;      // 項目データを持つ親ノードかどうかを示す論理変数
        /// <summary>
        /// Starts as an empty list, so callers can add items without a null check.
        /// </summary>
        public List<CCntPageItem> m_listCntItem = new List<CCntPageItem>();
    }

    /// <summary>
    /// Plain holder for a name, a string id and an unsigned 64-bit value id, with no logic of its
    /// own.
    /// </summary>
    public class CCntPageItem
    {
        public string m_strName;
        public string m_strStrId;
        public ulong m_ulValId;
    }

    /// <summary>
    /// Field bag describing one item's data and display settings; nothing in this file reads or
    /// writes these fields.
    /// </summary>
    public class CCntItem
    {
        public string m_strName;
        public string m_strStrId;
        public ulong m_ulValId;
        public bool m_bIsChData;
        public int m_iChDataLen;
        public int m_iWriteWaitTime;
        public string m_strDefaultValue;
        public int m_iDataLength;
        public bool m_bIsEnable;
        public int m_iStrDispInfo1;
        public int m_iStrDispInfo2;
        public int m_iValDispInfo1;
        public int m_iValDispInfo2;
        public int m_iDecimalPoint;           //! 小数点位置。
        public bool m_bIsDecPointIndirect;    //! 小数点位置は、間接指定か
        public bool m_bIsWrite;
        public string LoggerPenDefault;
        public int m_iReadOnlyLevel;
        public bool m_bRecipeTarget;
        public bool m_bLoggerTarget;
        public int m_iModbusWordMode;         //! 0:表示順、1:下位ワード :2上位ワード
        public string m_strSymbol;
        public string m_strItemHelp;

    }

    /// <summary>
    /// Holds a model id, address, channel count and one name per channel.
    /// </summary>
    public class CDevInfo
    {
        public int m_iModelId;
        public int m_iAddress;
        public int m_iChannelCount;
        public List<string> m_listChName;

        /// <summary>
        /// Creates the channel-name list up front so it is never null after construction.
        /// </summary>
        public CDevInfo()
        {
            m_listChName = new List<string>();
        }
    }


    /// <summary>
    /// Field values stay in memory between calls, so a partial read or a GetVcConfig call leaves
    /// untouched fields at whatever they held before.
    /// </summary>
    public class CVcConfig
    {
        private string m_strVcName;
        /// <summary>
        /// Filled by ReadVcProfile, but WriteVcProfile ignores it and writes the constant instead.
        /// </summary>
        private int m_iFormatVersion;
        /// <summary>
        /// Only read from the profile as plain text; on save a fresh timestamp is written in its
        /// place.
        /// </summary>
        private string m_strFileVersion;

        // ConfigAtr1
        private int m_iLocate;
        private int m_iProtocolId;
        private bool m_bIsLoader;
        private int m_iVcVersion;

        // ConfigAtr2
        private string m_strPort;
        private int m_iBaudRate;
        private int m_iDataBit;
        /// <summary>
        /// Only None, Odd and Even survive a save; any other Parity value is written as "None".
        /// </summary>
        private System.IO.Ports.Parity m_Parity;
        /// <summary>
        /// Only One, OnePointFive and Two survive a save; any other StopBits value is written as
        /// "One".
        /// </summary>
        private System.IO.Ports.StopBits m_StopBit;

        // ConfigAtr3
        private int m_iSendInterval;
        private int m_iTimeOut;
        private int m_iRetry;
        private int m_iMonBufferSize;

        // ConfigAtr4
        private System.Net.IPAddress m_IpAddress;
        private int m_iTcpPort;
        private int m_iTimeOutTcpIp;
        private int m_iRetryTcpIp;
        private int m_iMonBufferSizeTcpIp;

        //ForSPCToolUse
        private bool m_bSpcUse;

        public string VcName
        {
            get { return m_strVcName; }
            set { m_strVcName = value; }
        }

        public int FormatVersion
        {
            get { return m_iFormatVersion; }
            set { m_iFormatVersion = value; }
        }

        public string FileVersion
        {
            get { return m_strFileVersion; }
            set { m_strFileVersion = value; }
        }

        // ConfigAtr1
        public int Locate
        {
            get { return m_iLocate; }
            set { m_iLocate = value; }
        }

        public int ProtocolId
        {
            get { return m_iProtocolId; }
            set { m_iProtocolId = value; }
        }

        public bool IsLoader
        {
            get { return m_bIsLoader; }
            set { m_bIsLoader = value; }
        }

        public int VcVersion
        {
            get { return m_iVcVersion; }
            set { m_iVcVersion = value; }
        }

        // ConfigAtr2
        public string Port
        {
            get { return m_strPort; }
            set { m_strPort = value; }
        }

        public int BaudRate
        {
            get { return m_iBaudRate; }
            set { m_iBaudRate = value; }
        }

        public int DataBit
        {
            get { return m_iDataBit; }
            set { m_iDataBit = value; }
        }

        public System.IO.Ports.Parity Parity
        {
            get { return m_Parity; }
            set { m_Parity = value; }
        }

        public System.IO.Ports.StopBits StopBit
        {
            get { return m_StopBit; }
            set { m_StopBit = value; }
        }

        // ConfigAtr3
        public int SendInterval
        {
            get { return m_iSendInterval; }
            set { m_iSendInterval = value; }
        }
        
        public int TimeOut
        {
            get { return m_iTimeOut; }
            set { m_iTimeOut = value; }
        }

        public int Retry
        {
            get { return m_iRetry; }
            set { m_iRetry = value; }
        }

        public int MonBufferSize
        {
            get { return m_iMonBufferSize; }
            set { m_iMonBufferSize = value; }
        }


        // ConfigAtr4
        public System.Net.IPAddress IpAddress
        {
            get { return m_IpAddress; }
            set { m_IpAddress = value; }
        }

        public int TcpPort
        {
            get { return m_iTcpPort; }
            set { m_iTcpPort = value; }
        }

        public int TimeOutTcpIp
        {
            get { return m_iTimeOutTcpIp; }
            set { m_iTimeOutTcpIp = value; }
        }

        public int RetryTcpIp
        {
            get { return m_iRetryTcpIp; }
            set { m_iRetryTcpIp = value; }
        }

        public int MonBufferSizeTcpIp
        {
            get { return m_iMonBufferSizeTcpIp; }
            set { m_iMonBufferSizeTcpIp = value; }
        }

        public bool SpcUse
        {
            get { return m_bSpcUse; }
            set { m_bSpcUse = value; }
        }

        /// <summary>
        /// The defaults apply whenever a profile lacks a value and parsing does not overwrite it. A
        /// failed int TryParse overwrites them with zero; a failed IP parse keeps the previous address.
        /// </summary>
        public CVcConfig()
        {
            m_strVcName = "NoName";
            m_iFormatVersion = CDefine.FIT_FORMATVERSION;
            // Literal placeholder text, not a real time; it stays like this until a profile is
            // read.
            m_strFileVersion = "YYYY/MM/DD hh:mm:ss";

            // ConfigAtr1
            m_iLocate = 1041;  // ロケーションID日本語モード
            m_iProtocolId = 0;
            m_bIsLoader = false;
            m_iVcVersion = 0;

            // ConfigAtr2
            m_strPort = "COM1";
            m_iBaudRate = 9600;
            m_iDataBit = 8;
            m_Parity = System.IO.Ports.Parity.None;
            m_StopBit = System.IO.Ports.StopBits.One;


            // ConfigAtr3
            m_iSendInterval = 5;
            m_iTimeOut = 1000;
            m_iRetry = 3;

            // ConfigAtr4
            byte[] bIpAddress = { 192, 168, 1, 1 };
            m_IpAddress = new System.Net.IPAddress(bIpAddress);
            m_iTcpPort = 502;
            // This is the serial-side buffer size written under ConfigAtr3, even though it is set
            // next to the TCP/IP defaults; the TCP/IP one is set two lines below.
            m_iMonBufferSize = 10000;
            m_iRetryTcpIp = 3;
            m_iTimeOutTcpIp = 1000;
            m_iMonBufferSizeTcpIp = 15000;

            //ForSPCToolUse
            m_bSpcUse = false;
        }

        // 引数でSPCUseがtrueに設定できるように
        public CVcConfig(bool bSpcUse): this()
        {
            // The this() chain runs the parameterless constructor first, so every other default is
            // already set before SpcUse is overridden.
            SpcUse = bSpcUse;
        }

        // メンバー設定
        internal void SetVcConfig(P03VC1.CVC1 vc)
        {
            // Only name and version go to vc.Config; FormatVersion, FileVersion and SpcUse are not
            // passed to the controller object.
            vc.Config.VcName = m_strVcName;
            vc.Config.VcVersion = m_iVcVersion;

            vc.Config.Locate = m_iLocate;
            vc.Config.ProtocolId = m_iProtocolId;
            vc.Config.IsLoader = m_bIsLoader;
            // Clears every cycle group time.
            for (int i = 0; i < CConfig.CYCLE_GROUP_NUM; i++)
            {
                // With CYCLE_GROUP_NUM entries, indices 0 through CYCLE_GROUP_NUM-1 are zeroed;
                // any value vc held there is discarded.
                vc.Config.CycleGroupTime[i] = 0;
            }

            // A new CSet replaces the object vc held, so any CSet property not assigned below has
            // whatever value a new instance starts with.
            vc.VcComSet = new P04Com1.CSet();
            vc.VcComSet.Name = m_strPort;
            vc.VcComSet.BaudRate = m_iBaudRate;
            vc.VcComSet.DataBits = m_iDataBit;
            vc.VcComSet.Parity = m_Parity;
            vc.VcComSet.StopBits = m_StopBit;
            vc.VcComSet.SendInterval = m_iSendInterval;
            vc.VcComSet.TimeoutTime = m_iTimeOut;
            vc.VcComSet.RetryCount = m_iRetry;
            vc.VcComSet.MonBufferSize = m_iMonBufferSize;

            // Likewise, a fresh CTcpIp1Set replaces the previous one before the five TCP/IP values
            // are copied in.
            vc.VcTcpIp1Set = new P13TcpIp1.CTcpIp1Set();
            vc.VcTcpIp1Set.IpAddress = m_IpAddress;
            vc.VcTcpIp1Set.TcpPort = m_iTcpPort;
            vc.VcTcpIp1Set.TimeoutTime = m_iTimeOutTcpIp;
            vc.VcTcpIp1Set.RetryCount = m_iRetryTcpIp;
            vc.VcTcpIp1Set.MonBufferSize = m_iMonBufferSizeTcpIp;
        }

        /// <summary>
        /// Pulls back only the serial and TCP/IP settings, the counterpart of the second half of
        /// SetVcConfig. Name, locale, protocol, loader flag and version keep their current values.
        /// vc.VcComSet and vc.VcTcpIp1Set must already be assigned, since both are dereferenced.
        /// </summary>
        internal void GetVcConfig(P03VC1.CVC1 vc)
        {
            m_strPort = vc.VcComSet.Name;
            m_iBaudRate = vc.VcComSet.BaudRate;
            m_iDataBit = vc.VcComSet.DataBits;
            m_Parity = vc.VcComSet.Parity;
            m_StopBit = vc.VcComSet.StopBits;
            m_iSendInterval = vc.VcComSet.SendInterval;
            m_iTimeOut = vc.VcComSet.TimeoutTime;
            m_iRetry = vc.VcComSet.RetryCount;
            m_iMonBufferSize = vc.VcComSet.MonBufferSize;

            m_IpAddress = vc.VcTcpIp1Set.IpAddress;
            m_iTcpPort = vc.VcTcpIp1Set.TcpPort;
            m_iTimeOutTcpIp = vc.VcTcpIp1Set.TimeoutTime;
            m_iRetryTcpIp = vc.VcTcpIp1Set.RetryCount;
            m_iMonBufferSizeTcpIp = vc.VcTcpIp1Set.MonBufferSize;
            
        }

        /// <summary>
        /// Builds the ConfigRoot element and appends it under parentElem, with FormatVersion and
        /// FileVersion text children, then ConfigAtr1 to ConfigAtr4 attribute elements, then the
        /// optional ForSPCToolUse. It always returns true.
        /// </summary>
        internal bool WriteVcProfile(XmlDocument xmlDoc, XmlElement parentElem)
        {
            XmlElement rootElem;

            // 根要素
            rootElem = xmlDoc.CreateElement("ConfigRoot");
            // Stored as an attribute, where ReadVcProfile looks for it, not as a child element.
            rootElem.SetAttribute("VcName", m_strVcName);
            parentElem.AppendChild(rootElem);

            // 下位要素
            // AppendChildは、最後の子要素に追加。

            // フォーマットバージョン
            XmlElement elementVer = xmlDoc.CreateElement("FormatVersion");
            // FIT_FORMATVERSION is always written, not m_iFormatVersion, so a version loaded from a
            // file is not carried over on save.
            elementVer.InnerText = CDefine.FIT_FORMATVERSION.ToString();
            rootElem.AppendChild(elementVer);

            // ファイルバージョン
            XmlElement elementFileVer = xmlDoc.CreateElement("FileVersion");
            // プログラムバージョンの代わりに保存日を出力。
            System.DateTime sdtNow = System.DateTime.Now;
            // Both parts use the current culture's short date and long time formats, so the text
            // differs between machines. ReadVcProfile stores it unparsed, so the format never
            // breaks a load.
            elementFileVer.InnerText = sdtNow.ToShortDateString() + " " + sdtNow.ToLongTimeString();
            rootElem.AppendChild(elementFileVer);

            // Config付帯情報
            XmlElement elementAtr1 = xmlDoc.CreateElement("ConfigAtr1");
            elementAtr1.SetAttribute("Locate", m_iLocate.ToString());
            elementAtr1.SetAttribute("ProtocolId", m_iProtocolId.ToString());
            elementAtr1.SetAttribute("VcVersion", m_iVcVersion.ToString());
            // bool.ToString writes "True" or "False", which the case-insensitive bool.TryParse in
            // ReadVcProfile reads back.
            elementAtr1.SetAttribute("IsLoader", m_bIsLoader.ToString());
            rootElem.AppendChild(elementAtr1);


            // Config付帯情報
            XmlElement elementAtr2 = xmlDoc.CreateElement("ConfigAtr2");
            elementAtr2.SetAttribute("Port", m_strPort);
            elementAtr2.SetAttribute("BaudRate", m_iBaudRate.ToString());
            elementAtr2.SetAttribute("DataBit", m_iDataBit.ToString());

            // The strings written here match, ignoring case, the labels the reader's switch
            // compares against after ToLower.
            switch (m_Parity)
            {
                case System.IO.Ports.Parity.None:
                    elementAtr2.SetAttribute("Parity", "None");
                    break;
                case System.IO.Ports.Parity.Odd:
                    elementAtr2.SetAttribute("Parity", "Odd");
                    break;
                case System.IO.Ports.Parity.Even:
                    elementAtr2.SetAttribute("Parity", "Even");
                    break;
                default:
                    elementAtr2.SetAttribute("Parity", "None");
                    break;
            }

            switch (m_StopBit)
            {
                case System.IO.Ports.StopBits.One:
                    elementAtr2.SetAttribute("StopBit", "One");
                    break;
                case System.IO.Ports.StopBits.OnePointFive:
                    elementAtr2.SetAttribute("StopBit", "OnePointFive");
                    break;
                case System.IO.Ports.StopBits.Two:
                    elementAtr2.SetAttribute("StopBit", "Two");
                    break;
                default:
                    elementAtr2.SetAttribute("StopBit", "One");
                    break;
            }

            rootElem.AppendChild(elementAtr2);


            // Config付帯情報
            XmlElement elementAtr3 = xmlDoc.CreateElement("ConfigAtr3");
            elementAtr3.SetAttribute("SendInterval", m_iSendInterval.ToString());
            elementAtr3.SetAttribute("TimeOut", m_iTimeOut.ToString());
            elementAtr3.SetAttribute("Retry", m_iRetry.ToString());
            elementAtr3.SetAttribute("MonBufferSize", m_iMonBufferSize.ToString());
            rootElem.AppendChild(elementAtr3);

            // Config付帯情報
            XmlElement elementAtr4 = xmlDoc.CreateElement("ConfigAtr4");
            // IPAddress.ToString gives dotted text for IPv4, which IPAddress.TryParse in
            // ReadVcProfile accepts.
            elementAtr4.SetAttribute("IP", m_IpAddress.ToString());
            elementAtr4.SetAttribute("TCP", m_iTcpPort.ToString());
            // These attribute names repeat those in ConfigAtr3. They stay separate because the
            // reader looks them up on the ConfigAtr4 element's own collection.
            elementAtr4.SetAttribute("TimeOut", m_iTimeOutTcpIp.ToString());
            elementAtr4.SetAttribute("Retry", m_iRetryTcpIp.ToString());
            elementAtr4.SetAttribute("MonBufferSize", m_iMonBufferSizeTcpIp.ToString());
            rootElem.AppendChild(elementAtr4);

            // The element is written only when true. When it is absent, ReadVcProfile leaves
            // SpcUse as it was instead of clearing it.
            if (SpcUse == true)
            {
                // ForSPCToolUse
                XmlElement elementSpc = xmlDoc.CreateElement("ForSPCToolUse");
                elementSpc.InnerText = "True";
                rootElem.AppendChild(elementSpc);
            }
            return true;
        }

        /// <summary>
        /// Reads fields in a fixed order. The first missing element or attribute (other than
        /// IsLoader) dereferences null and jumps to the catch, so fields read before it are updated
        /// and all later ones keep their prior values. The SPC flag is read in a separate try. It
        /// always returns true, even after an error.
        /// </summary>
        internal bool ReadVcProfile(XmlDocument xmlDoc)
        {
            XmlNode node;
            XmlAttributeCollection collection;
            XmlAttribute attribute;
            // Reset before each lookup to the element path or attribute name being fetched, so the
            // error message names the exact step that failed.
            string strPath = "";

            try
            {
                strPath = "VirtualControllerProfile/ConfigRoot";
                node = xmlDoc.SelectSingleNode(strPath);
                collection = node.Attributes;
                // 属性を指定して値を獲得
                strPath = "VcName";
                attribute = (XmlAttribute)collection.GetNamedItem(strPath);
                // A missing VcName attribute makes attribute null here, which aborts the whole
                // read before any other field is touched.
                m_strVcName = attribute.Value;

                // フォーマットバージョン
                strPath = "VirtualControllerProfile/ConfigRoot/FormatVersion";
                node = xmlDoc.SelectSingleNode(strPath);
                int.TryParse(node.InnerText, out m_iFormatVersion);

                // ファイルバージョン
                strPath = "VirtualControllerProfile/ConfigRoot/FileVersion";
                node = xmlDoc.SelectSingleNode(strPath);
                // Kept as raw text; nothing checks that it is a date.
                m_strFileVersion = node.InnerText;

                // Config付帯情報1
                strPath = "VirtualControllerProfile/ConfigRoot/ConfigAtr1";
                node = xmlDoc.SelectSingleNode(strPath);

                collection = node.Attributes;
                // 属性を指定して値を獲得
                strPath = "Locate";
                attribute = (XmlAttribute)collection.GetNamedItem(strPath);
                int.TryParse(attribute.Value, out m_iLocate);

                strPath = "ProtocolId";
                attribute = (XmlAttribute)collection.GetNamedItem(strPath);
                int.TryParse(attribute.Value, out m_iProtocolId);

                strPath = "VcVersion";
                attribute = (XmlAttribute)collection.GetNamedItem(strPath);
                int.TryParse(attribute.Value, out m_iVcVersion);

                strPath = "IsLoader";
                attribute = (XmlAttribute)collection.GetNamedItem(strPath);
                // IsLoader is the one attribute that may be missing without aborting the read. In
                // that case it becomes false, as it also does when bool.TryParse fails.
                if (attribute != null)
                {
                    bool.TryParse(attribute.Value, out m_bIsLoader);
                }
                else
                {
                    m_bIsLoader = false;
                }

                // Config付帯情報2
                strPath = "VirtualControllerProfile/ConfigRoot/ConfigAtr2";
                node = xmlDoc.SelectSingleNode(strPath);

                collection = node.Attributes;
                // 属性を指定して値を獲得
                strPath = "Port";
                attribute = (XmlAttribute)collection.GetNamedItem(strPath);
                m_strPort = attribute.Value;

                strPath = "BaudRate";
                attribute = (XmlAttribute)collection.GetNamedItem(strPath);
                int.TryParse(attribute.Value, out m_iBaudRate);

                strPath = "DataBit";
                attribute = (XmlAttribute)collection.GetNamedItem(strPath);
                int.TryParse(attribute.Value, out m_iDataBit);

                strPath = "Parity";
                attribute = (XmlAttribute)collection.GetNamedItem(strPath);
                string strParity = attribute.Value;

                // Lowercasing makes the match case-insensitive; for example "Even" becomes "even"
                // and selects Parity.Even. Unknown text falls back to None instead of failing.
                switch (strParity.ToLower())
                {
                    case "none":
                        m_Parity = System.IO.Ports.Parity.None;
                        break;
                    case "even":
                        m_Parity = System.IO.Ports.Parity.Even;
                        break;
                    case "odd":
                        m_Parity = System.IO.Ports.Parity.Odd;
                        break;
                    default:
                        m_Parity = System.IO.Ports.Parity.None;
                        break;
                }

                strPath = "StopBit";
                attribute = (XmlAttribute)collection.GetNamedItem(strPath);
                string strStopBit = attribute.Value;

                // For example "OnePointFive" lowercases to "onepointfive" and selects
                // StopBits.OnePointFive; anything unrecognized becomes One.
                switch (strStopBit.ToLower())
                {
                    case "one":
                        m_StopBit = System.IO.Ports.StopBits.One;
                        break;
                    case "onepointfive":
                        m_StopBit = System.IO.Ports.StopBits.OnePointFive;
                        break;
                    case "two":
                        m_StopBit = System.IO.Ports.StopBits.Two;
                        break;
                    default:
                        m_StopBit = System.IO.Ports.StopBits.One;
                        break;
                }

                // Config付帯情報3
                strPath = "VirtualControllerProfile/ConfigRoot/ConfigAtr3";
                node = xmlDoc.SelectSingleNode(strPath);

                collection = node.Attributes;
                // 属性を指定して値を獲得
                strPath = "SendInterval";
                attribute = (XmlAttribute)collection.GetNamedItem(strPath);
                int.TryParse(attribute.Value, out m_iSendInterval);

                strPath = "TimeOut";
                attribute = (XmlAttribute)collection.GetNamedItem(strPath);
                int.TryParse(attribute.Value, out m_iTimeOut);

                strPath = "Retry";
                attribute = (XmlAttribute)collection.GetNamedItem(strPath);
                int.TryParse(attribute.Value, out m_iRetry);

                strPath = "MonBufferSize";
                attribute = (XmlAttribute)collection.GetNamedItem(strPath);
                int.TryParse(attribute.Value, out m_iMonBufferSize);

                // Config付帯情報4
                strPath = "VirtualControllerProfile/ConfigRoot/ConfigAtr4";
                node = xmlDoc.SelectSingleNode(strPath);

                collection = node.Attributes;
                // 属性を指定して値を獲得
                strPath = "IP";
                attribute = (XmlAttribute)collection.GetNamedItem(strPath);
                // When parsing fails, m_IpAddress keeps its previous value.
                System.Net.IPAddress ipAddress;
                if (System.Net.IPAddress.TryParse(attribute.Value, out ipAddress))
                {
                    m_IpAddress = ipAddress;
                }


                strPath = "TCP";
                attribute = (XmlAttribute)collection.GetNamedItem(strPath);
                int.TryParse(attribute.Value, out m_iTcpPort);
                // Same names as in ConfigAtr3, but collection now belongs to ConfigAtr4, so these
                // fill the TCP/IP fields.
                strPath = "TimeOut";
                attribute = (XmlAttribute)collection.GetNamedItem(strPath);
                int.TryParse(attribute.Value, out m_iTimeOutTcpIp);
                strPath = "Retry";
                attribute = (XmlAttribute)collection.GetNamedItem(strPath);
                int.TryParse(attribute.Value, out m_iRetryTcpIp);
                strPath = "MonBufferSize";
                attribute = (XmlAttribute)collection.GetNamedItem(strPath);
                int.TryParse(attribute.Value, out m_iMonBufferSizeTcpIp);


            }
            catch (System.Exception e)
            {
                // The message shows strPath at the point of failure. For example, a missing Parity
                // attribute on an existing ConfigAtr2 gives ":Parity:", while a missing ConfigAtr2
                // element gives its full path.
                MessageBox.Show("P20VcFileIo1.dll CVcConfig.ReadVcProfile():" + strPath + ":" + e.Message);
            }

            // Kept apart so the SPC flag is still read when the main block failed; any error in
            // this block is swallowed with no message.
            try
            {
                // ForSPCToolUse
                strPath = "VirtualControllerProfile/ConfigRoot/ForSPCToolUse";
                node = xmlDoc.SelectSingleNode(strPath);

                if (node != null)
                {
                    // Uppercasing makes "true", "True" and "TRUE" all enable the flag; any other
                    // text clears it.
                    string strUse = node.InnerText.ToUpper();
                    if (strUse == "TRUE")
                    {
                        SpcUse = true;
                    }
                    else
                    {
                        SpcUse = false;
                    }
                }
            }
            catch
            {

            }

            // Callers cannot tell a failed read from the return value; a failure is only reported
            // through the message box.
            return true;
        }
    }


}
