/*
 * Keeps up to 1024 pen entries, each tying a logged item and channel to graph drawing settings,
 * and persists them as XML in the logger's config folder. The constructor resets the array and
 * then calls Load. Load parses into a temporary array, clamps each value, validates it and only
 * then copies it into the live array. If the file is missing, malformed, of an older format or
 * fails validation, Load builds a template from the logger's channel tables instead and writes it
 * back with Save. AppendPen, UpdatePen and DeletePen edit the live array in place, keeping active
 * pens packed at indices 0 to PenCount-1.
 */
using System;
using System.Linq;
using System.Xml;
namespace CALNEDOR
{
    // グラフ設定 P09PenCfg.p09
    public class CPenCfg
    {
        /// <summary>
        /// Appended directly to CfgFolderPath, so that path must already end with a separator.
        /// </summary>
        public const string FILE_NAME = "P09PenCfg.p09";
        /// <summary>
        /// Load accepts a file whose PenCfgFormatVer is equal to or higher than this, and falls
        /// back to the template for anything lower.
        /// </summary>
        public const int FILE_FORMAT_VERSION = 2;

        /// <summary>
        /// Its Logger.Vc tables (ModelNo, DispCh, DispChNumMax, ItemNameNumMax, Config.ProtocolId)
        /// supply every limit used for clamping, validation and template building.
        /// </summary>
        private CCfg m_Cfg;

        /// <summary>
        /// Fixed at 1024 slots; only the first PenCount entries are meaningful, and the slots after
        /// them keep whatever values they last held.
        /// </summary>
        private CPen[] m_Pen;
        private int m_PenCount;
        /// <summary>
        /// Number of distinct GraphNum values in use by pens that are both log- and graph-enabled;
        /// it is set only by Load and is not updated by AppendPen or DeletePen.
        /// </summary>
        private int m_GraphCount;
        public CPenCfg(CCfg cfg)
        {
            m_Cfg = cfg;
            // Initial must come first, because Load writes into m_Pen and copies validated pens
            // into it.
            Initial();
            Load();
        }
        public CPen[] Pen
        {
            get { return m_Pen; }
            // These setters store the value with no range check, so PenCount can be set beyond the
            // array length.
            set { m_Pen = value; }
        }
        public int PenCount
        {
            get { return m_PenCount; }
            set { m_PenCount = value; }
        }
        public int GraphCount
        {
            get { return m_GraphCount; }
            set { m_GraphCount = value; }
        }
        public void Initial()
        {
            int i;
            // Allocates new CPen objects, so references held to the old pens no longer reach the
            // live array; each pen's PenNum starts equal to its slot index.
            m_Pen = new CPen[1024];
            for (i = 0; i < 1024; i++) { m_Pen[i] = new CPen(); m_Pen[i].PenNum = i; }
            m_PenCount = 0;
        }
        /// <summary>
        /// Builds a default pen list and returns how many pens it wrote. For each type index l
        /// whose StrId is "M1" or whose ValId is zero, that has a DispItemNum other than -1, and
        /// that passes the protocol filter, it writes one pen per channel from 0 through
        /// DispChNumMax. For example, two qualifying types and a DispChNumMax of 3 give 8 pens: the
        /// first item on channels 0 to 3, then the second item on channels 0 to 3.
        /// </summary>
        private int MakeTemplate(CPen[] pen)
        {
            int i = 0;
            int j;
            int k;
            int l;
            int chNumMax;
            // The model is looked up from pen[0]'s ItemNum at call time, so the template covers
            // that one model only.
            j = m_Cfg.Logger.Vc.ModelNo[pen[i].ItemNum];

            k = m_Cfg.Logger.Vc.DispCh[j, 0].CType.StrId.Length;
            for (l = 0; l < k; l++)
            {
                if (m_Cfg.Logger.Vc.DispCh[j, 0].CType.StrId[l].CompareTo("M1") == 0 ||
                    m_Cfg.Logger.Vc.DispCh[j, 0].CType.ValId[l] == 0)
                {
                    if (m_Cfg.Logger.Vc.DispCh[j, 0].CType.DispItemNum[l] != -1)
                    {
                        bool flag = true;
                        // Protocols 1 and 2 mark an unused type with ValId 65535; every other
                        // protocol marks it with a "--" or empty StrId.
                        switch (m_Cfg.Logger.Vc.Config.ProtocolId)
                        {
                            case 1:
                            case 2:
                                if (m_Cfg.Logger.Vc.DispCh[j, 0].CType.ValId[l] == 65535)
                                {
                                    flag = false;
                                }
                                break;
                            default:
                                if (m_Cfg.Logger.Vc.DispCh[j, 0].CType.StrId[l].CompareTo("--") == 0 ||
                                    m_Cfg.Logger.Vc.DispCh[j, 0].CType.StrId[l] == String.Empty)
                                {
                                    flag = false;
                                }
                                break;
                        }
                        if (flag == true)
                        {
                            chNumMax = m_Cfg.Logger.Vc.DispChNumMax[j];
                            // The bound is inclusive because DispChNumMax is the highest channel
                            // index rather than a count, which matches Load clamping the 1-based
                            // file value to DispChNumMax + 1.
                            for (int n = 0; n <= chNumMax; n++)
                            {
                                pen[i].ItemNum = m_Cfg.Logger.Vc.DispCh[j, 0].CType.DispItemNum[l];
                                pen[i].ChNum = n;
                                pen[i].IsLogEnable = true;
                                i++;
                            }
                        }
                    }
                }
            }
            return i;
        }
        /// <summary>
        /// Rebuilds the whole document from the live array and overwrites the file. It writes the
        /// version element first, then one Pen element per active pen. It returns false instead of
        /// throwing when writing fails.
        /// </summary>
        public bool Save()
        {
            bool result;
            XmlDocument xmlDocPenCfg;
            XmlDeclaration xmlDeclarationHed;
            XmlElement xmlElementRoot, xmlElementData;
            int i;
            xmlDocPenCfg = new XmlDocument();
            xmlDeclarationHed = xmlDocPenCfg.CreateXmlDeclaration("1.0", "UTF-8", null);
            xmlDocPenCfg.AppendChild(xmlDeclarationHed);
            xmlElementRoot = xmlDocPenCfg.CreateElement("P09LoggerPenCfg");
            xmlDocPenCfg.AppendChild(xmlElementRoot);
            xmlElementData = xmlDocPenCfg.CreateElement("PenCfgFormatVer");
            xmlElementData.InnerText = FILE_FORMAT_VERSION.ToString();
            xmlElementRoot.AppendChild(xmlElementData);
            for (i = 0; i < this.PenCount; i++)
            {
                xmlElementData = xmlDocPenCfg.CreateElement("Pen");
                // Load uses this attribute as the slot index, so saved pens come back in the same
                // positions.
                xmlElementData.SetAttribute("No.", i.ToString());
                xmlElementRoot.AppendChild(xmlElementData);

                var xmlChild = xmlDocPenCfg.CreateElement("ItemNum");
                xmlChild.InnerText = Pen[i].ItemNum.ToString();
                xmlElementData.AppendChild(xmlChild);
                xmlChild = xmlDocPenCfg.CreateElement("ChNum");
                // Load subtracts one again after clamping; for example, an internal ChNum of 0 is
                // stored as 1.
                xmlChild.InnerText = (Pen[i].ChNum + 1).ToString(); // 1~
                xmlElementData.AppendChild(xmlChild);

                xmlChild = xmlDocPenCfg.CreateElement("PenNum");
                xmlChild.InnerText = Pen[i].PenNum.ToString();
                xmlElementData.AppendChild(xmlChild);
                xmlChild = xmlDocPenCfg.CreateElement("IsGraphEnable");
                // bool.ToString writes "True" or "False", which bool.TryParse in Load reads back.
                xmlChild.InnerText = Pen[i].IsGraphEnable.ToString();
                xmlElementData.AppendChild(xmlChild);
                xmlChild = xmlDocPenCfg.CreateElement("GraphNum");
                xmlChild.InnerText = Pen[i].GraphNum.ToString();
                xmlElementData.AppendChild(xmlChild);
                xmlChild = xmlDocPenCfg.CreateElement("PlotColor");
                // Colour encoding is delegated to CCfg, and Load reads it back with
                // CCfg.GetAttributeColor.
                CCfg.SetAttributeColor(xmlChild, Pen[i].PlotColor);
                xmlElementData.AppendChild(xmlChild);
                xmlChild = xmlDocPenCfg.CreateElement("LineWidth");
                xmlChild.InnerText = Pen[i].LineWidth.ToString();
                xmlElementData.AppendChild(xmlChild);
                xmlChild = xmlDocPenCfg.CreateElement("AxisNum");
                xmlChild.InnerText = Pen[i].AxisNum.ToString();
                xmlElementData.AppendChild(xmlChild);
                xmlChild = xmlDocPenCfg.CreateElement("IsDisplayEnable");
                xmlChild.InnerText = (Pen[i].IsDisplayEnable).ToString();
                xmlElementData.AppendChild(xmlChild);
                xmlChild = xmlDocPenCfg.CreateElement("IsAutoColor");
                xmlChild.InnerText = (Pen[i].IsAutoColor).ToString();
                xmlElementData.AppendChild(xmlChild);
            }
            try
            {
                // Any exception thrown while writing the file is caught below and reported only as
                // a false return value.
                xmlDocPenCfg.Save(m_Cfg.Logger.CfgFolderPath + FILE_NAME);
                result = true;
            }
            catch
            { result = false; }
            return result;
        }
        /// <summary>
        /// Returns true when the file was read and validated. Otherwise it returns the result of
        /// saving the fallback template, which can be true even if the template itself failed
        /// validation.
        /// </summary>
        public bool Load()
        {
            bool result;
            int i;
            int penCount;
            CPen[] pen;
            XmlDocument xmlDocPenCfg;

            result = true;
            penCount = 0;
            // Parsing goes into this separate array, so m_Pen stays untouched until the whole file
            // has passed validation.
            pen = new CPen[1024];

            //------------------- Initialize tenpolary paramter ------------------
            for (i = 0; i < 1024; i++)
            {
                pen[i] = new CPen();
                m_Pen[i].PenNum = i;
            }
            //--------- Read P09PenCfg.p09 and store temporary variable ----------
            xmlDocPenCfg = new XmlDocument();
            //result == true -> From P09PenCfg.p09
            //result == false -> Default setting
            try
            {
                bool flagValue;
                // A missing or unparsable file throws here and falls through to the outer catch,
                // which selects the template path.
                xmlDocPenCfg.Load(m_Cfg.Logger.CfgFolderPath + FILE_NAME);
                try
                {
                    // A missing P09LoggerPenCfg root makes Item(0) null, and the resulting
                    // exception is caught by the inner catch.
                    for (System.Xml.XmlNode xmlNode = xmlDocPenCfg.SelectNodes("P09LoggerPenCfg").Item(0).FirstChild; xmlNode != null; xmlNode = xmlNode.NextSibling)
                    {
                        //--------------- Read P09PenCfg.p09 and store temporary variable ---------------
                        if (xmlNode.Name == "PenCfgFormatVer")
                        {
                            // A non-numeric version parses as 0 and so fails the check. Save
                            // writes the version before any Pen, so for such files a break here
                            // leaves penCount at zero, and Validate then returns false.
                            int.TryParse(xmlNode.InnerText, out int tempInt);
                            if (tempInt >= FILE_FORMAT_VERSION)
                            {
                                continue;
                            }
                            else
                            {
                                result = false;
                                break;
                            }
                        }
                        else if (xmlNode.Name == "Pen")
                        {
                            // A missing or non-numeric No. parses as 0 and therefore writes into
                            // slot 0; indices outside 0 to 1023 are ignored.
                            int.TryParse(((XmlElement)xmlNode).GetAttribute("No."), out i);
                            if (i >= 0 && i < 1024)
                            {
                                // penCount becomes the highest index seen plus one. For example,
                                // pens numbered 0 and 3 give a penCount of 4, and the gap slots 1
                                // and 2 stay default pens that are not log-enabled.
                                if (penCount < (i + 1)) { penCount = i + 1; }
                                pen[i].IsLogEnable = true;
                                foreach (XmlNode childNode in xmlNode.ChildNodes)
                                {
                                    int tempInt;
                                    switch (childNode.Name)
                                    {
                                        case "ItemNum":
                                            // ItemNum is clamped to the range 0 to ItemNameNumMax
                                            // so that the ModelNo lookups below stay in range.
                                            int.TryParse(childNode.InnerText, out tempInt);
                                            if (tempInt < 0)
                                            {
                                                tempInt = 0;
                                            }
                                            else if (m_Cfg.Logger.Vc.ItemNameNumMax < tempInt)
                                            {
                                                tempInt = m_Cfg.Logger.Vc.ItemNameNumMax;
                                            }
                                            pen[i].ItemNum = tempInt;
                                            break;
                                        case "ChNum":
                                            // This uses the ItemNum already read for this pen, so
                                            // ChNum depends on ItemNum coming first, as Save
                                            // writes it. With a DispChNumMax of 7, a stored 12 is
                                            // clamped to 8 and gives ChNum 7, while a stored 0 is
                                            // raised to 1 and gives ChNum 0.
                                            int modelNo = m_Cfg.Logger.Vc.ModelNo[pen[i].ItemNum];
                                            int.TryParse(childNode.InnerText, out tempInt);
                                            if (tempInt < 1)
                                            {
                                                tempInt = 1;
                                            }
                                            else if (m_Cfg.Logger.Vc.DispChNumMax[modelNo] + 1 < tempInt)
                                            {
                                                tempInt = m_Cfg.Logger.Vc.DispChNumMax[modelNo] + 1;
                                            }
                                            pen[i].ChNum = tempInt - 1;
                                            break;
                                        //------------ Configure Graph tab -----------
                                        case "PenNum":
                                            int.TryParse(childNode.InnerText, out tempInt);
                                            if (tempInt < 0)
                                            {
                                                tempInt = 0;
                                            }
                                            else if (tempInt >= 1024)
                                            {
                                                tempInt = 1023;
                                            }
                                            pen[i].PenNum = tempInt;
                                            break;
                                        case "IsGraphEnable":
                                            // An unreadable value parses as false, which turns the
                                            // flag off.
                                            bool.TryParse(childNode.InnerText, out flagValue);
                                            pen[i].IsGraphEnable = flagValue;
                                            break;
                                        case "GraphNum":
                                            // GraphNum is clamped to 0 to 9, which matches the
                                            // 10-entry table in CalcGraphCount.
                                            int.TryParse(childNode.InnerText, out tempInt);
                                            if (tempInt < 0)
                                            {
                                                tempInt = 0;
                                            }
                                            else if (tempInt >= 10)
                                            {
                                                tempInt = 9;
                                            }
                                            pen[i].GraphNum = tempInt;
                                            break;
                                        case "PlotColor":
                                            pen[i].PlotColor = CCfg.GetAttributeColor((XmlElement)childNode);
                                            break;
                                        case "LineWidth":
                                            // LineWidth is clamped to the range 1 to 9.
                                            int.TryParse(childNode.InnerText, out tempInt);
                                            if (tempInt < 1)
                                            {
                                                tempInt = 1;
                                            }
                                            else if (9 < tempInt)
                                            {
                                                tempInt = 9;
                                            }
                                            pen[i].LineWidth = tempInt;
                                            break;
                                        case "AxisNum":
                                            int.TryParse(childNode.InnerText, out tempInt);
                                            // An out-of-range axis is reset to AXIS_NUM_1 rather
                                            // than clamped to the nearest bound.
                                            if (tempInt < CPen.AXIS_NUM_1 || tempInt > CPen.AXIS_NUM_2)
                                            {
                                                tempInt = CPen.AXIS_NUM_1;
                                            }
                                            pen[i].AxisNum = tempInt;
                                            break;
                                        case "IsDisplayEnable":
                                            bool.TryParse(childNode.InnerText, out flagValue);
                                            pen[i].IsDisplayEnable = flagValue;
                                            break;
                                        case "IsAutoColor":
                                            bool.TryParse(childNode.InnerText, out flagValue);
                                            pen[i].IsAutoColor = flagValue;
                                            break;
                                    }
                                }
                            }
                        }
                    }
                    // A duplicate or an out-of-range channel makes result false, and the template
                    // path below then runs.
                    result = Validate(pen, penCount);
                    if (result == true)
                    {
                        GraphCount = CalcGraphCount(pen, penCount);
                        PenCount = penCount;
                        for (i = 0; i < PenCount; i++)
                        {
                            // Copies each temporary pen into the matching live slot, destination
                            // first, as in this class's own DeepCopy.
                            CPen.DeepCopy(Pen[i], pen[i]);
                        }
                    }
                }
                catch
                { result = false; }
            }
            catch
            { result = false; }
            // Fallback path: the live array is reset, and if the template fails validation
            // PenCount stays 0 from Initial and GraphCount keeps its old value, so Save then
            // writes a file with no pens.
            if (result == false)
            {
                //---------------- Initialize temporary variable ---------------
                Initial();
                // Copies the fresh defaults from Initial into the temporary array, so the template
                // starts from default pens whose PenNum equals their slot index.
                for (i = 0; i < 1024; i++) { CPen.DeepCopy(pen[i], Pen[i]); }
                penCount = MakeTemplate(pen);
                result = Validate(pen, penCount);
                if (result == true)
                {
                    GraphCount = CalcGraphCount(pen, penCount);
                    PenCount = penCount;
                    for (i = 0; i < PenCount; i++)
                    {
                        CPen.DeepCopy(Pen[i], pen[i]);
                    }
                }
                //----------- Write P09PenCfg.p09 from the temporary variable ----------
                result = Save();
            }
            return result;
        }
        /// <summary>
        /// Counts how many of the ten graph numbers are used by at least one log- and graph-enabled
        /// pen among the first penCount. For example, enabled pens on graphs 0, 0 and 2 give 2. It
        /// relies on GraphNum being in 0 to 9.
        /// </summary>
        private int CalcGraphCount(CPen[] pen, int penCount)
        {
            bool[] flag = new bool[10];
            for (int i = 0; i < 10; i++) { flag[i] = false; }
            for (int i = 0; i < penCount; i++)
            {
                if (pen[i].IsLogEnable == true && pen[i].IsGraphEnable == true)
                {
                    flag[pen[i].GraphNum] = true;
                }
            }
            int graphCount = 0;
            for (int i = 0; i < 10; i++)
            {
                if (flag[i] == true) { graphCount++; }
            }
            return graphCount;
        }
        /// <summary>
        /// Returns false for an empty list, for a graph-enabled pen that repeats the item, channel
        /// and graph of an earlier pen, or for a pen whose ChNum exceeds its model's DispChNumMax.
        /// Pen 0 is only recorded, not range-checked, and the scan continues after the first
        /// failure.
        /// </summary>
        private bool Validate(CPen[] pen, int penCount)
        {
            if (penCount == 0) { return false; }
            bool result = true;
            CPen[] tempPen = new CPen[penCount];
            int i, j, k;
            //pen[0]
            tempPen[0] = new CPen();
            tempPen[0].ItemNum = pen[0].ItemNum;
            tempPen[0].ChNum = pen[0].ChNum;
            tempPen[0].GraphNum = pen[0].GraphNum;
            //pen[1]~pen[penCount-1]
            for (i = 1; i < penCount; i++)
            {
                // Only earlier pens have been copied into tempPen, so the null check stops the
                // comparison at index i; the earlier pen's own IsGraphEnable is not consulted.
                for (j = 0; j < tempPen.Length; j++)
                {
                    if (tempPen[j] == null) { break; }
                    if (pen[i].IsGraphEnable == true && pen[i].GraphNum == tempPen[j].GraphNum &&
                        pen[i].ItemNum == tempPen[j].ItemNum && pen[i].ChNum == tempPen[j].ChNum)
                    {
                        result = false;
                    }
                }
                // j is reused here as the model number of pen i's item.
                j = m_Cfg.Logger.Vc.ModelNo[pen[i].ItemNum];
                k = m_Cfg.Logger.Vc.DispChNumMax[j];
                if (k < pen[i].ChNum)
                {
                    result = false;
                }
                tempPen[i] = new CPen();
                tempPen[i].ItemNum = pen[i].ItemNum;
                tempPen[i].ChNum = pen[i].ChNum;
                tempPen[i].GraphNum = pen[i].GraphNum;
            }
            return result;
        }
        //----------------- Add a Pen ------------------
        public bool AppendPen(int itemNum)
        {
            bool result = false;
            if (this.PenCount < m_Pen.Length && 0 <= itemNum && itemNum <= m_Cfg.Logger.Vc.ItemNameNumMax)
            {
                CPen penWork = new CPen();
                // Resets the slot to a new CPen's values first, so settings left over from a
                // deleted pen do not carry over.
                CPen.DeepCopy(m_Pen[PenCount], penWork);
                m_Pen[PenCount].ItemNum = itemNum;
                int i, chNum = -1;
                for (i = 0; i < PenCount; i++)
                {
                    if (m_Pen[i].ItemNum == itemNum && chNum < m_Pen[i].ChNum)
                    {
                        chNum = m_Pen[i].ChNum;
                    }
                }
                m_Pen[PenCount].ChNum = chNum + 1;
                m_Pen[PenCount].IsLogEnable = true;
                PenCount++;
                result = true;
            }

            return result;
        }
        //----------------- Modify a Pen ---------------
        public bool UpdatePen(int penNum, int itemNum)
        {
            bool result = false;
            if (m_Pen[penNum].IsLogEnable == true && 0 <= itemNum && itemNum <= m_Cfg.Logger.Vc.ItemNameNumMax)
            {
                m_Pen[penNum].ItemNum = itemNum;
                result = true;
            }
            return result;
        }
        //------------------ Delete a Pen ------------------
        public bool DeletePen(int penNum)
        {
            if (m_Pen[penNum].IsLogEnable == true)
            {
                for (int i = penNum; i < PenCount - 1; i++)
                {
                    CPen.DeepCopy(m_Pen[i], m_Pen[i + 1]);
                }
                if (0 < PenCount) { PenCount--; }
                m_Pen[PenCount].IsLogEnable = false;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Copies pens over the shorter of the two arrays, unused slots included, then copies the
        /// two counts; dst keeps its own m_Cfg.
        /// </summary>
        public static void DeepCopy(CPenCfg dst, CPenCfg src)
        {
            for (int i = 0; i < dst.Pen.Length && i < src.Pen.Length; i++)
            {
                CPen.DeepCopy(dst.Pen[i], src.Pen[i]);
            }
            dst.PenCount = src.PenCount;
            dst.GraphCount = src.GraphCount;
        }
    }
}
