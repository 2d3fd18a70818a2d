/*
 * Keeps the reflow report settings in memory as a base setting plus ten lists of item groups,
 * turns them into XML and reads them back. Reset builds the base setting first, hands its zone,
 * recipe and channel text lists to the nested group-list class, then gathers the ten lists into
 * ItemGroupListList and copies some group titles into the base setting's table and page titles.
 * WriteXmlDoc appends a ReflowItem element holding FormatVersion, BaseSetting and ItemGroup.
 * ReadXmlDoc walks the same names and passes the existing lists to the item reader rather than
 * building new ones. The nested constant classes hold the slot indexes that the getters and
 * updaters use, and UpdateNwsSamplingTime asks the owning report to save its project file when the
 * period changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace N01Report
{
    /// <summary>
    /// Holds the reflow report settings: ten item groups with their default values, the base
    /// setting, and the XML save and load of both.
    /// </summary>
    public class CReflowXml
    {
        /// <summary>
        /// Written into every saved file; ReadXmlDoc rejects any file whose FormatVersion differs
        /// from this value.
        /// </summary>
        private const int FORMAT_VERSION = 1;

        // Item group
        public int FormatVersion { get; set; }                 // 設定フォーマットVersio  番号、便宜上属性に加えるがReportSettingFormに含まれる具体値は使用しない。
        /// <summary>
        /// Reset replaces this with a new object each time it runs. A reference a caller kept from
        /// before a Reset no longer reaches the settings that WriteXmlDoc writes and ReadXmlDoc
        /// fills.
        /// </summary>
        public CItemTool.CBaseSetting BaseSetting { get; set; }
        /// <summary>
        /// The ten lists inside are the same list objects that ItemGroupListList holds.
        /// ReadXmlItemGroup passes these lists to the item reader and does not replace them, so
        /// both views stay in step after a load.
        /// </summary>
        public CItemGroupList ItemGroupList { get; set; }

        /// <summary>
        /// Set by WriteXmlDoc and read by WriteXmlDocItemGroup. ReadXmlDoc does not use it, and
        /// Reset sets it back to null.
        /// </summary>
        private XmlDocument XmlDoc { get; set; }                // XMLファイル
        /// <summary>
        /// Index 5 holds the RG list and index 6 the RF list. A caller that assigns a new inner
        /// list here does not change ItemGroupList, and the XML read and write go through
        /// ItemGroupList, not through this list.
        /// </summary>
        public List<List<CNwsReport.CItemGroup>> ItemGroupListList { get; set; } // CItemGroupListから各プロパティを呼び出してListに格納する

        /// <summary>
        /// The constructor does not check this for null. It is dereferenced only inside
        /// UpdateNwsSamplingTime, and only when the period really changes.
        /// </summary>
        private CNwsReport NwsReport { get; set; }

        //----------------
        // const section
        //----------------
        // ラベルの階層定数
        public const int GROUP1 = 0;
        /// <summary>
        /// GROUP1 to GROUP3 are the consecutive zero-based values 0, 1 and 2.
        /// </summary>
        public const int GROUP2 = 1;
        public const int GROUP3 = 2;

        /// <summary>
        /// The report object is kept so that UpdateNwsSamplingTime can save the project file after
        /// the period changes.
        /// </summary>
        public CReflowXml(CNwsReport nwsReport)
        {
            // Storing the report is the only step before Reset. No XML is read here, so a new
            // object holds defaults until ReadXmlDoc is called.
            NwsReport = nwsReport;
            Reset();
        }

        /// <summary>
        /// Rebuilds every group from its defaults, so all values loaded or edited earlier are
        /// discarded.
        /// </summary>
        public void Reset()
        {
            // FormatVersion goes back to the constant here, so a value a caller set on the
            // property does not survive a Reset.
            FormatVersion = FORMAT_VERSION;
            // The base setting is created first because the item groups take their zone, recipe
            // and channel text lists from it.
            BaseSetting = new CItemTool.CBaseSetting(CNwsReport.ENUM_REPORT_MODE.MODE1_REFLOW);
            // The group-list constructor reads the recipe list by index. If that list holds fewer
            // than ten texts, this line throws, leaving BaseSetting already replaced while
            // ItemGroupList still refers to the previous object.
            ItemGroupList = new CItemGroupList(BaseSetting);

            // The order of this list is the order callers see the groups in. Note that RG is added
            // before RF here, while the XML writes RF as Judge1Condition1 and RG as
            // Judge1Condition2.
            ItemGroupListList = new List<List<CNwsReport.CItemGroup>>();
            // The lists themselves are added, not copies. A value written into an item through
            // ItemGroupList is therefore seen through ItemGroupListList, and the other way round.
            ItemGroupListList.Add(ItemGroupList.MeasureInformationRA);
            ItemGroupListList.Add(ItemGroupList.EquipmentInformationRB);
            ItemGroupListList.Add(ItemGroupList.SetPointRC);
            ItemGroupListList.Add(ItemGroupList.BoardInformationRD);
            ItemGroupListList.Add(ItemGroupList.Judge1ResultRE);
            ItemGroupListList.Add(ItemGroupList.Judge1ConditionRG);
            ItemGroupListList.Add(ItemGroupList.Judge1ConditionRF);
            ItemGroupListList.Add(ItemGroupList.Judge2ResultRH);
            ItemGroupListList.Add(ItemGroupList.Judge2ConditionRI);
            // Ten lists are added, one for each group property of the group-list class, so
            // ItemGroupListList.Count is 10 after each Reset. A later call to one of the Initial
            // methods replaces that property's list, but this list still holds the old one.
            ItemGroupListList.Add(ItemGroupList.AnyTextRJ);

            // These titles index fixed slots of the item groups. The indexes stay valid only while
            // RB has two groups and RE has at least two groups.
            BaseSetting.TableTitleListList[0][0] = ItemGroupList.MeasureInformationRA[0].Title;
            // Each title is assigned when Reset runs. Assigning a new title to the group later
            // does not change this slot until Reset runs again.
            BaseSetting.TableTitleListList[0][1] = ItemGroupList.EquipmentInformationRB[0].Title;
            // EquipmentInformationRB[1] is the zone group, the second group built by
            // InitialEquipmentInformationRB.
            BaseSetting.TableTitleListList[0][2] = ItemGroupList.EquipmentInformationRB[1].Title;
            // Judge1ResultRE[0] is the single-slot group and Judge1ResultRE[1] the four-slot
            // group. The third RE group, with twenty slots, gets no table title slot here.
            BaseSetting.TableTitleListList[0][3] = ItemGroupList.Judge1ResultRE[0].Title;
            BaseSetting.TableTitleListList[0][4] = ItemGroupList.Judge1ResultRE[1].Title;

            // Page titles 1 and 2 share one label and differ only by the "(1)" and "(2)" suffix.
            BaseSetting.PageTitleList[0] = CText2.TextReportSettingItem.TabControl.MeasureInformation;
            BaseSetting.PageTitleList[1] = CText2.TextReportSettingItem.TabControl.Judge1Result + "(1)";
            BaseSetting.PageTitleList[2] = CText2.TextReportSettingItem.TabControl.Judge1Result + "(2)";
            // Pages 3 and 4 take the judge 2 result and set point labels, so Reset fills page
            // title slots 0 to 4.
            BaseSetting.PageTitleList[3] = CText2.TextReportSettingItem.TabControl.Judge2Result;
            BaseSetting.PageTitleList[4] = CText2.TextReportSettingItem.TabControl.SetPoint;

            // No document is held until WriteXmlDoc supplies one.
            XmlDoc = null;
        }

        /// <summary>
        /// Appends a ReflowItem element under rootNode. FormatVersion is written first, so a reader
        /// that meets elements in file order checks the version before it reads any settings.
        /// </summary>
        internal void WriteXmlDoc(XmlDocument xmlDocument, XmlElement rootNode)
        {
            // The document is kept because WriteXmlDocItemGroup creates its elements from it.
            XmlDoc = xmlDocument;

            // ReadXmlDoc looks for this exact name among the root's children. Renaming it here
            // makes a later load skip the whole block and still return true.
            XmlElement reflowNode = XmlDoc.CreateElement("ReflowItem");
            // XmlNode.AppendChild requires rootNode to belong to xmlDocument. A root from another
            // document makes this call throw.
            rootNode.AppendChild(reflowNode);

            XmlElement node = XmlDoc.CreateElement("FormatVersion");
            // The property is written, not the constant. After a Reset or a successful load the
            // two are equal, but if a caller sets FormatVersion to another number the file it
            // produces is rejected by ReadXmlDoc.
            node.InnerText = FormatVersion.ToString();
            reflowNode.AppendChild(node);

            node = XmlDoc.CreateElement("BaseSetting");
            // The shared item tool fills this element before it is attached. Its content is
            // whatever WriteXmlBaseSetting writes, and ReadXmlBaseSetting reads the same element
            // back.
            CItemTool.WriteXmlBaseSetting(XmlDoc, node, BaseSetting);
            reflowNode.AppendChild(node);

            node = XmlDoc.CreateElement("ItemGroup");
            // All ten groups go under this one ItemGroup element, and ReadXmlItemGroup reads them
            // back from that element's children.
            WriteXmlDocItemGroup(node);
            reflowNode.AppendChild(node);
        }

        /// <summary>
        /// Each element name here must match a case in ReadXmlItemGroup. A name changed on one side
        /// only means that group silently keeps its defaults on load.
        /// </summary>
        private void WriteXmlDocItemGroup(XmlElement node1)
        {
            // Depends on XmlDoc having been set by WriteXmlDoc. This private method is called from
            // WriteXmlDoc only, after that assignment.
            XmlElement node = XmlDoc.CreateElement("MeasureInformation");
            CItemTool.WriteXmlItemGroup(XmlDoc, node, ItemGroupList.MeasureInformationRA);
            node1.AppendChild(node);

            // The whole RB list goes into one element, so it carries both the equipment group and
            // the zone group.
            node = XmlDoc.CreateElement("EquipmentInformation");
            CItemTool.WriteXmlItemGroup(XmlDoc, node, ItemGroupList.EquipmentInformationRB);
            node1.AppendChild(node);

            // SetPoint carries both RC groups: the ten recipe names and the thirty per-recipe zone
            // items.
            node = XmlDoc.CreateElement("SetPoint");
            CItemTool.WriteXmlItemGroup(XmlDoc, node, ItemGroupList.SetPointRC);
            node1.AppendChild(node);

            node = XmlDoc.CreateElement("BoardInformation");
            CItemTool.WriteXmlItemGroup(XmlDoc, node, ItemGroupList.BoardInformationRD);
            node1.AppendChild(node);

            // Judge1Result carries all three RE groups in one element.
            node = XmlDoc.CreateElement("Judge1Result");
            CItemTool.WriteXmlItemGroup(XmlDoc, node, ItemGroupList.Judge1ResultRE);
            node1.AppendChild(node);

            // Judge1Condition1 holds the RF group and Judge1Condition2 holds the RG group. This
            // mapping must stay the same in ReadXmlItemGroup.
            node = XmlDoc.CreateElement("Judge1Condition1");
            CItemTool.WriteXmlItemGroup(XmlDoc, node, ItemGroupList.Judge1ConditionRF);
            node1.AppendChild(node);

            node = XmlDoc.CreateElement("Judge1Condition2");
            CItemTool.WriteXmlItemGroup(XmlDoc, node, ItemGroupList.Judge1ConditionRG);
            node1.AppendChild(node);

            node = XmlDoc.CreateElement("Judge2Result");
            // The judge 2 groups follow the judge 1 condition groups. The element order here
            // matters only for the file layout, because the reader matches by name.
            CItemTool.WriteXmlItemGroup(XmlDoc, node, ItemGroupList.Judge2ResultRH);
            node1.AppendChild(node);

            node = XmlDoc.CreateElement("Judge2Condition");
            CItemTool.WriteXmlItemGroup(XmlDoc, node, ItemGroupList.Judge2ConditionRI);
            node1.AppendChild(node);

            node = XmlDoc.CreateElement("AnyTextRJ");
            // Unlike the other element names, this one keeps the RJ suffix of the property name,
            // and ReadXmlItemGroup matches it as AnyTextRJ.
            CItemTool.WriteXmlItemGroup(XmlDoc, node, ItemGroupList.AnyTextRJ);
            node1.AppendChild(node);
        }

        /// <summary>
        /// Returns false on a version mismatch or a group that fails to parse. Values read before
        /// the failure stay applied, so the object can be partly loaded. If no ReflowItem or no
        /// FormatVersion element is present, nothing is checked and the result is true.
        /// </summary>
        internal bool ReadXmlDoc(XmlNode rootNode)
        {
            // Every child of the root is checked. Several ReflowItem elements are therefore read
            // in turn into the same object.
            foreach (XmlNode reflowNode in rootNode.ChildNodes)
            {
                // The name match is exact and case-sensitive. An element spelled differently is
                // skipped, and the load still returns true.
                if (reflowNode.Name == "ReflowItem")
                {
                    // Declared once per ReflowItem and assigned only by TryParse, which sets it
                    // even when parsing fails.
                    int version;
                    // Children are handled in file order. Elements with other names, comments and
                    // text nodes match no case and are passed over.
                    foreach (XmlNode node in reflowNode.ChildNodes)
                    {
                        switch (node.Name)
                        {
                            case "FormatVersion":
                                // If parsing fails, version becomes 0. That never equals
                                // FORMAT_VERSION, so an unreadable version also rejects the file.
                                int.TryParse(node.InnerText, out version);
                                // The check happens only when this element is reached. Any
                                // BaseSetting or ItemGroup element placed before it in the file
                                // has already been applied.
                                if (version != FORMAT_VERSION)
                                {
                                    return false;
                                }
                                // Reached only when version equals FORMAT_VERSION, so this
                                // assignment leaves the property at the constant's value.
                                FormatVersion = version;
                                break;
                            // The result of the base setting read is not checked, so this step
                            // never fails the load.
                            case "BaseSetting":
                                // The existing BaseSetting object is passed in, and Reset is not
                                // called first. Whatever the reader does not overwrite keeps its
                                // current value, whether a default or an earlier edit.
                                CItemTool.ReadXmlBaseSetting(node, BaseSetting);
                                break;
                            case "ItemGroup":
                                // A false from any group read stops the whole load at once. Later
                                // children of this ReflowItem and any later ReflowItem elements
                                // are not read.
                                if (!ReadXmlItemGroup(node))
                                {
                                    return false;
                                }
                                break;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Unknown child elements are skipped. Known groups are filled in document order, and the
        /// first group that fails stops the read.
        /// </summary>
        private bool ReadXmlItemGroup(XmlNode node1)
        {
            // Each matching child is passed with its fixed target list every time it appears. A
            // group name repeated in the file is therefore read twice into the same list.
            foreach (XmlNode node in node1.ChildNodes)
            {
                switch (node.Name)
                {
                    // GetItemFromNode receives the list that already exists. This method checks
                    // only its true or false result and leaves the matching of items to that
                    // reader.
                    case "MeasureInformation":
                        if (!CItemTool.GetItemFromNode(node, ItemGroupList.MeasureInformationRA))
                        {
                            return false;
                        }
                        break;
                    // EquipmentInformationRB holds two groups, so this one element is read against
                    // both the equipment group and the zone group.
                    case "EquipmentInformation":
                        if (!CItemTool.GetItemFromNode(node, ItemGroupList.EquipmentInformationRB))
                        {
                            return false;
                        }
                        break;
                    case "SetPoint":
                        if (!CItemTool.GetItemFromNode(node, ItemGroupList.SetPointRC))
                        {
                            return false;
                        }
                        break;
                    case "BoardInformation":
                        if (!CItemTool.GetItemFromNode(node, ItemGroupList.BoardInformationRD))
                        {
                            return false;
                        }
                        break;
                    case "Judge1Result":
                        if (!CItemTool.GetItemFromNode(node, ItemGroupList.Judge1ResultRE))
                        {
                            return false;
                        }
                        break;
                    // Judge1Condition1 goes into RF and Judge1Condition2 into RG, the same pairing
                    // as the write side. Swapping only one of the two cases would load RF values
                    // into the RG list.
                    case "Judge1Condition1":
                        if (!CItemTool.GetItemFromNode(node, ItemGroupList.Judge1ConditionRF))
                        {
                            return false;
                        }
                        break;
                    case "Judge1Condition2":
                        if (!CItemTool.GetItemFromNode(node, ItemGroupList.Judge1ConditionRG))
                        {
                            return false;
                        }
                        break;
                    case "Judge2Result":
                        if (!CItemTool.GetItemFromNode(node, ItemGroupList.Judge2ResultRH))
                        {
                            return false;
                        }
                        break;
                    case "Judge2Condition":
                        if (!CItemTool.GetItemFromNode(node, ItemGroupList.Judge2ConditionRI))
                        {
                            return false;
                        }
                        break;
                    // Each child is matched by name, not by position, so the order of these ten
                    // cases has no effect on the result.
                    case "AnyTextRJ":
                        if (!CItemTool.GetItemFromNode(node, ItemGroupList.AnyTextRJ))
                        {
                            return false;
                        }
                        break;
                }
            }
            // Also reached when the ItemGroup element has no children. An empty element loads
            // nothing and still succeeds.
            return true;
        }

        // ゾーン数
        public int GetZoneCount()
        {
            // The zone count is stored as a value in the first slot of RB13, with a default of
            // 8.0. The text is converted back to an int on each call.
            return CDataTool.GetIntData(ItemGroupList.EquipmentInformationRB[0].ItemArray[CRB.RB13].DataList[0].ToString());
        }

        // 温度設定レシピ番号
        public int GetRecipeNumber()
        {
            // The recipe number is read from the first slot of RB15, with a default of 1.0.
            return CDataTool.GetIntData(ItemGroupList.EquipmentInformationRB[0].ItemArray[CRB.RB15].DataList[0].ToString());
        }

        // 測定サンプリング周期
        public double GetNwsSamplingTime()
        {
            // The sampling period is stored as text in RA07 and parsed on every call.
            return CDataTool.GetDoubleData(ItemGroupList.MeasureInformationRA[0].ItemArray[CRA.RA07].DataList[0].ToString());
        }

        /// <summary>
        /// Accepts only periods from 1 to 60 inclusive; values outside that range return false and
        /// change nothing. The project file is saved only when the value really changes, and the
        /// result of that save is returned. Passing the same value returns true without a save.
        /// </summary>
        public bool UpdateNwsSamplingTime(double nwsSamplingTime)
        {
            // The bounds are inclusive: 1 and 60 pass, while 0.5 and 60.5 return false before
            // anything is read or written.
            if (nwsSamplingTime < 1d || 60d < nwsSamplingTime)
            {
                return false;
            }
            // The compare is an exact double compare. For example, a stored "1" and an incoming
            // 1.0 are equal, so no save is made.
            if (GetNwsSamplingTime() != nwsSamplingTime)
            {
                // The new value is stored as its string form, written with the current culture, in
                // the same slot that GetNwsSamplingTime reads. The store comes before the save, so
                // the value is already in place when SaveReportProjectFile runs.
                ItemGroupList.MeasureInformationRA[0].ItemArray[CRA.RA07].DataList[0] = nwsSamplingTime.ToString();
                // If the save returns false, the new period stays in memory. Only the result is
                // passed back, and nothing is undone.
                return NwsReport.SaveReportProjectFile();
            }
            return true;
        }

        /// <summary>
        /// Splits the DateTime into date (the current culture's short date) and time (the current
        /// culture's long time), the two parts of its default string form.
        /// </summary>
        public void UpdateMeasuredDateTime(DateTime dateTime)
        {
            // Both slots take parts of the same DateTime value, so they describe one instant. For
            // example, under the invariant culture a time of 14:05:09 gives the "T" text 14:05:09.
            ItemGroupList.MeasureInformationRA[0].ItemArray[CRA.RA04].DataList[0] = dateTime.ToString("d");
            ItemGroupList.MeasureInformationRA[0].ItemArray[CRA.RA05].DataList[0] = dateTime.ToString("T");
        }

        //--------------
        // enum section
        //--------------
        public class CRA
        {
            // 測定情報
            public const int RA01 = 0;                  // リポート番号
            public const int RA02 = 1;                  // リポート名
            public const int RA03 = 2;                  // 発行日
            /// <summary>
            /// RA04 and RA05 are the slots that UpdateMeasuredDateTime fills.
            /// </summary>
            public const int RA04 = 3;                  // 測定日
            public const int RA05 = 4;                  // 測定時刻
            public const int RA06 = 5;                  // 測定者
            /// <summary>
            /// RA07 is the slot that GetNwsSamplingTime reads and UpdateNwsSamplingTime writes.
            /// </summary>
            public const int RA07 = 6;                  // サンプリング周期
            public const int RA08 = 7;                  // 管理番号
            public const int RA09 = 8;                  // 備考

            /// <summary>
            /// One past RA09. It is passed as the element count of the single RA group, which gives
            /// slots 0 to 8.
            /// </summary>
            public const int COUNT_GROUP1 = 9;
        }

        /// <summary>
        /// RB01 to RB20 index the first RB group. RB21 to RB24 start again at 0 because they index
        /// the second, zone group.
        /// </summary>
        public class CRB
        {
            // RB装置情報
            public const int RB01 = 0;
            public const int RB02 = 1;
            public const int RB03 = 2;
            public const int RB04 = 3;
            public const int RB05 = 4;
            public const int RB06 = 5;
            public const int RB07 = 6;
            public const int RB08 = 7;
            public const int RB09 = 8;
            public const int RB10 = 9;
            public const int RB11 = 10;
            public const int RB12 = 11;
            /// <summary>
            /// RB13 holds the zone count that GetZoneCount reads.
            /// </summary>
            public const int RB13 = 12;
            public const int RB14 = 13;
            /// <summary>
            /// RB15 holds the recipe number that GetRecipeNumber reads.
            /// </summary>
            public const int RB15 = 14;
            public const int RB16 = 15;
            public const int RB17 = 16;
            public const int RB18 = 17;
            public const int RB19 = 18;
            public const int RB20 = 19;
            /// <summary>
            /// Equals RB20 plus one. The equipment group is created with this many slots.
            /// </summary>
            public const int COUNT_GROUP1 = 20;

            // ゾーン設定
            public const int RB21 = 0;
            public const int RB22 = 1;
            public const int RB23 = 2;
            public const int RB24 = 3;

            /// <summary>
            /// Used as the element count of the zone group, which gives slots 0 to 3 for RB21 to
            /// RB24.
            /// </summary>
            public const int COUNT_GROUP2 = 4;
        }

        //------SetPoint------//
        public class CRC
        {
            // ラベル名・レシピ名
            public const int RC01 = 0;

            // 1段目のグループはRecipeNameを追加登録
            public const int RC02 = 0;

            // 2段目のグループは全体のオフセット補正値
            public const int RC03 = 1;

            // 3段目のグループは各PVのオフセット補正値
            public const int RC04 = 2;

            /// <summary>
            /// InitialSetPointRC passes the literal counts 1 and 30 to its two groups instead of
            /// this constant. Of these indexes, it uses only RC01.
            /// </summary>
            public const int COUNT_GROUP1 = 3;
        }

        /// <summary>
        /// Slot indexes into the single board information group: RD01 to RD08 are 0 to 7, and
        /// COUNT_GROUP1 is 8.
        /// </summary>
        public class CRD
        {
            // RD基板情報
            public const int RD01 = 0;
            public const int RD02 = 1;
            public const int RD03 = 2;
            public const int RD04 = 3;
            public const int RD05 = 4;
            public const int RD06 = 5;
            public const int RD07 = 6;
            public const int RD08 = 7;
            public const int COUNT_GROUP1 = 8;
        }

        /// <summary>
        /// Each RE group restarts its indexes at 0. RE01 is in group 0, RE02 to RE05 are in group
        /// 1, and RE06 to RE25 are in group 2.
        /// </summary>
        public class CRE
        {
            // RE判定1結果(1)、Trigger使用時は結果(2)
            public const int RE01 = 0;      // 最高温

            /// <summary>
            /// RE group 0 has one slot, RE01. Reset copies this group's title into table title slot
            /// 3.
            /// </summary>
            public const int COUNT_GROUP1 = 1;

            // RE判定1結果(2)
            public const int RE02 = 0;      // 最高温度
            public const int RE03 = 1;      // ΔT
            public const int RE04 = 2;      // 昇温時間
            public const int RE05 = 3;      // 冷却時間

            /// <summary>
            /// RE group 1 gets four slots, RE02 to RE05 at 0 to 3.
            /// </summary>
            public const int COUNT_GROUP2 = 4;

            // RE判定1結果(3)
            public const int RE06 = 0;      // 予備加熱時間1
            public const int RE07 = 1;      // 予備加熱時間2
            public const int RE08 = 2;      // 予備加熱時間3
            public const int RE09 = 3;      // 予備加熱時間4
            public const int RE10 = 4;      // 予備加熱時間5
            public const int RE11 = 5;      // 本加熱時間1
            public const int RE12 = 6;      // 本加熱時間2
            public const int RE13 = 7;      // 本加熱時間3
            public const int RE14 = 8;      // 本加熱時間4
            public const int RE15 = 9;      // 本加熱時間5
            public const int RE16 = 10;     // 平均勾配1
            public const int RE17 = 11;     // 平均勾配2
            public const int RE18 = 12;     // 平均勾配3
            public const int RE19 = 13;     // 平均勾配4
            public const int RE20 = 14;     // 平均勾配5
            public const int RE21 = 15;     // 最大勾配1
            public const int RE22 = 16;     // 最大勾配2
            public const int RE23 = 17;     // 最大勾配3
            public const int RE24 = 18;     // 最大勾配4
            public const int RE25 = 19;     // 最大勾配5
            /// <summary>
            /// RE group 2 gets twenty slots in four runs of five: preheat times, main heat times,
            /// average slopes and maximum slopes, matching the English texts set in
            /// InitialJudge1ResultRE.
            /// </summary>
            public const int COUNT_GROUP3 = 20;
        }


        /// <summary>
        /// RF15 and the following indexes restart at 0 because they belong to the second RF group.
        /// </summary>
        public class CRF
        {
            // RF判定基準設定(1)
            public const int RF01 = 0;      // 最高温許容上限
            public const int RF02 = 1;      // 最高温許容下限

            public const int RF03 = 2;      // 最高温度許容上限
            public const int RF04 = 3;      // 最高温度許容下限

            public const int RF05 = 4;      // ΔT許容上限
            public const int RF06 = 5;      // ΔT許容下限

            public const int RF07 = 6;      // 到達許容時間監視開始温度
            public const int RF08 = 7;      // 到達許容時間監視終了温度
            public const int RF09 = 8;      // 到達許容時間上限
            public const int RF10 = 9;      // 到達許容時間下限

            public const int RF11 = 10;     // 冷却時間監視開始温度
            public const int RF12 = 11;     // 冷却時間監視終了温度
            public const int RF13 = 12;     // 冷却時間許容上限
            public const int RF14 = 13;     // 冷却時間許容下限

            /// <summary>
            /// RF01 to RF14 fill the first RF group, so its count is 14.
            /// </summary>
            public const int COUNT_GROUP1 = 14;


            // RF判定基準設定(4)
            public const int RF15 = 0;      // 平均勾配1監視開始時間
            public const int RF16 = 1;      // 平均勾配1監視終了時間
            public const int RF17 = 2;      // 平均勾配1許容上限
            public const int RF18 = 3;      // 平均勾配1許容下限

            public const int RF19 = 4;      // 平均勾配2監視開始時間
            public const int RF20 = 5;      // 平均勾配2監視終了時間
            public const int RF21 = 6;      // 平均勾配2許容上限
            public const int RF22 = 7;      // 平均勾配2許容下限

            public const int RF23 = 8;      // 平均勾配3監視開始時間
            public const int RF24 = 9;      // 平均勾配3監視終了時間
            public const int RF25 = 10;     // 平均勾配3許容上限
            public const int RF26 = 11;     // 平均勾配3許容下限

            public const int RF27 = 12;      // 平均勾配4監視開始時間
            public const int RF28 = 13;      // 平均勾配4監視終了時間
            public const int RF29 = 14;      // 平均勾配4許容上限
            public const int RF30 = 15;      // 平均勾配4許容下限

            public const int RF31 = 16;      // 平均勾配5監視開始時間
            public const int RF32 = 17;      // 平均勾配5監視終了時間
            public const int RF33 = 18;      // 平均勾配5許容上限
            public const int RF34 = 19;      // 平均勾配5許容下限

            public const int RF35 = 20;      // 最大勾配1監視開始時間
            public const int RF36 = 21;      // 最大勾配1監視終了時間
            public const int RF37 = 22;      // 最大勾配1許容上限
            public const int RF38 = 23;      // 最大勾配1許容下限

            public const int RF39 = 24;      // 最大勾配2監視開始時間
            public const int RF40 = 25;      // 最大勾配2監視終了時間
            public const int RF41 = 26;      // 最大勾配2許容上限
            public const int RF42 = 27;      // 最大勾配2許容下限

            public const int RF43 = 28;      // 最大勾配3監視開始時間
            public const int RF44 = 29;      // 最大勾配3監視終了時間
            public const int RF45 = 30;      // 最大勾配3許容上限
            public const int RF46 = 31;      // 最大勾配3許容下限

            public const int RF47 = 32;      // 最大勾配4監視開始時間
            public const int RF48 = 33;      // 最大勾配4監視終了時間
            public const int RF49 = 34;      // 最大勾配4許容上限
            public const int RF50 = 35;      // 最大勾配4許容下限

            public const int RF51 = 36;      // 最大勾配5監視開始時間
            public const int RF52 = 37;      // 最大勾配5監視終了時間
            public const int RF53 = 38;      // 最大勾配5許容上限
            public const int RF54 = 39;      // 最大勾配5許容下限

            /// <summary>
            /// The second RF group holds ten entries of four values each: start time, end time,
            /// upper limit and lower limit, for five average slopes and five maximum slopes, so 10
            /// × 4 = 40.
            /// </summary>
            public const int COUNT_GROUP2 = 40;
        }


        /// <summary>
        /// RG21 and the following indexes restart at 0 because they belong to the second RG group.
        /// </summary>
        public class CRG
        {
            // RG判定基準設定(2)
            public const int RG01 = 0;      // 予備加熱時間1監視開始温度
            public const int RG02 = 1;      // 予備加熱時間1監視終了温度
            public const int RG03 = 2;      // 予備加熱時間1許容上限
            public const int RG04 = 3;      // 予備加熱時間1許容下限

            public const int RG05 = 4;      // 予備加熱時間2監視開始温度
            public const int RG06 = 5;      // 予備加熱時間2監視終了温度
            public const int RG07 = 6;      // 予備加熱時間2許容上限
            public const int RG08 = 7;      // 予備加熱時間2許容下限

            public const int RG09 = 8;      // 予備加熱時間3監視開始温度
            public const int RG10 = 9;      // 予備加熱時間3監視終了温度
            public const int RG11 = 10;     // 予備加熱時間3許容上限
            public const int RG12 = 11;     // 予備加熱時間3許容下限

            public const int RG13 = 12;     // 予備加熱時間4監視開始温度
            public const int RG14 = 13;     // 予備加熱時間4監視終了温度
            public const int RG15 = 14;     // 予備加熱時間4許容上限
            public const int RG16 = 15;     // 予備加熱時間4許容下限

            public const int RG17 = 16;     // 予備加熱時間5監視開始温度
            public const int RG18 = 17;     // 予備加熱時間5監視終了温度
            public const int RG19 = 18;     // 予備加熱時間5許容上限
            public const int RG20 = 19;     // 予備加熱時間5許容下限


            /// <summary>
            /// Five preheat entries of four values each give 5 × 4 = 20.
            /// </summary>
            public const int COUNT_GROUP1 = 20;

            // RG判定基準設定(3)
            public const int RG21 = 0;      // 本加熱時間1監視開始温度
            public const int RG22 = 1;      // 本加熱時間1監視終了温度
            public const int RG23 = 2;      // 本加熱時間1許容上限
            public const int RG24 = 3;      // 本加熱時間1許容下限

            public const int RG25 = 4;      // 本加熱時間2監視開始温度
            public const int RG26 = 5;      // 本加熱時間2監視終了温度
            public const int RG27 = 6;      // 本加熱時間2許容上限
            public const int RG28 = 7;      // 本加熱時間2許容下限

            public const int RG29 = 8;      // 本加熱時間3監視開始温度
            public const int RG30 = 9;      // 本加熱時間3監視終了温度
            public const int RG31 = 10;     // 本加熱時間3許容上限
            public const int RG32 = 11;     // 本加熱時間3許容下限

            public const int RG33 = 12;     // 本加熱時間4監視開始温度
            public const int RG34 = 13;     // 本加熱時間4監視終了温度
            public const int RG35 = 14;     // 本加熱時間4許容上限
            public const int RG36 = 15;     // 本加熱時間4許容下限

            public const int RG37 = 16;     // 本加熱時間5監視開始温度
            public const int RG38 = 17;     // 本加熱時間5監視終了温度
            public const int RG39 = 18;     // 本加熱時間5許容上限
            public const int RG40 = 19;     // 本加熱時間5許容下限

            /// <summary>
            /// Five main heat entries of four values each give 20. RG21 is index 0 of this second
            /// group.
            /// </summary>
            public const int COUNT_GROUP2 = 20;
        }


        /// <summary>
        /// Slot indexes for the single judge 2 result group: maximum temperature first, then three
        /// preheat times and three main heat times numbered 6 to 8.
        /// </summary>
        public class CRH
        {
            // 判定2結果
            public const int RH01 = 0;          // 最高温度
            public const int RH02 = 1;          // 予備加熱時間6
            public const int RH03 = 2;          // 予備加熱時間7
            public const int RH04 = 3;          // 予備加熱時間8
            public const int RH05 = 4;          // 本加熱時間6
            public const int RH06 = 5;          // 本加熱時間7
            public const int RH07 = 6;          // 本加熱時間8

            public const int COUNT_GROUP1 = 7;
        }

        //------RI------//
        public class CRI
        {
            // 判定2設定
            public const int RI01 = 0;          // 測定点
            public const int RI02 = 1;          // 部品名
            public const int RI03 = 2;          // 最高温度許容上限
            public const int RI04 = 3;          // 最高温度許容下限
            public const int RI05 = 4;          // 予備加熱時間6監視開始温度
            public const int RI06 = 5;          // 予備加熱時間6監視終了温度
            public const int RI07 = 6;          // 予備加熱時間6許容上限
            public const int RI08 = 7;          // 予備加熱時間6許容下限
            public const int RI09 = 8;          // 予備加熱時間7監視開始温度
            public const int RI10 = 9;          // 予備加熱時間7監視終了温度
            public const int RI11 = 10;         // 予備加熱時間7許容上限
            public const int RI12 = 11;         // 予備加熱時間7許容下限
            public const int RI13 = 12;         // 予備加熱時間8監視開始温度
            public const int RI14 = 13;         // 予備加熱時間8監視終了温度
            public const int RI15 = 14;         // 予備加熱時間8許容上限
            public const int RI16 = 15;         // 予備加熱時間8許容下限
            public const int RI17 = 16;         // 本加熱時間6監視開始温度
            public const int RI18 = 17;         // 本加熱時間6監視終了温度
            public const int RI19 = 18;         // 本加熱時間6許容上限
            public const int RI20 = 19;         // 本加熱時間6許容下限
            public const int RI21 = 20;         // 本加熱時間7監視開始温度
            public const int RI22 = 21;         // 本加熱時間7監視終了温度
            public const int RI23 = 22;         // 本加熱時間7許容上限
            public const int RI24 = 23;         // 本加熱時間7許容下限
            public const int RI25 = 24;         // 本加熱時間8監視開始温度
            public const int RI26 = 25;         // 本加熱時間8監視終了温度
            public const int RI27 = 26;         // 本加熱時間8許容上限
            public const int RI28 = 27;         // 本加熱時間8許容下限

            /// <summary>
            /// Two text items, two maximum temperature limits, then six entries of four values
            /// (three preheat, three main heat) give 2 + 2 + 24 = 28.
            /// </summary>
            public const int COUNT_GROUP1 = 28;
        }

        //------RJ任意文字列------//
        public class CRJ
        {
            // 任意文字列
            public const int RJ01 = 0;      // 任意文字列1
            public const int RJ02 = 1;      // 任意文字列2
            public const int RJ03 = 2;      // 任意文字列3
            public const int RJ04 = 3;      // 任意文字列4
            public const int RJ05 = 4;      // 任意文字列5
            public const int RJ06 = 5;      // 任意文字列6
            public const int RJ07 = 6;      // 任意文字列7
            public const int RJ08 = 7;      // 任意文字列8
            public const int RJ09 = 8;      // 任意文字列9
            public const int RJ10 = 9;      // 任意文字列10

            /// <summary>
            /// Equals RJ10 plus one. InitialAnyTextRJ fills exactly this many slots.
            /// </summary>
            public const int COUNT_GROUP1 = 10;
        }

        /// <summary>
        /// Builds the default item groups for the reflow mode. Each group's element count comes
        /// from the matching COUNT_ constant, and every slot up to that count is filled here.
        /// </summary>
        public class CItemGroupList
        {
            /// <summary>
            /// Set to reflow mode in the constructor and not settable from outside. Reset builds
            /// the base setting it passes in with the same mode.
            /// </summary>
            public CNwsReport.ENUM_REPORT_MODE ReportMode { get; private set; }      // CNwsReport->ENUM_MODEの設定値通りで動作する

            /// <summary>
            /// Each of the ten lists is replaced, not cleared, when its Initial method runs.
            /// </summary>
            public List<CNwsReport.CItemGroup> MeasureInformationRA { get; set; }
            public List<CNwsReport.CItemGroup> EquipmentInformationRB { get; set; }
            public List<CNwsReport.CItemGroup> SetPointRC { get; set; }
            public List<CNwsReport.CItemGroup> BoardInformationRD { get; set; }
            public List<CNwsReport.CItemGroup> Judge1ResultRE { get; set; }
            public List<CNwsReport.CItemGroup> Judge1ConditionRF { get; set; }
            public List<CNwsReport.CItemGroup> Judge1ConditionRG { get; set; }
            public List<CNwsReport.CItemGroup> Judge2ResultRH { get; set; }
            public List<CNwsReport.CItemGroup> Judge2ConditionRI { get; set; }
            public List<CNwsReport.CItemGroup> AnyTextRJ { get; set; }

            /// <summary>
            /// The zone, recipe and channel lists are passed on as list-box strings. The recipe
            /// list must hold at least 10 entries, or InitialSetPointRC throws.
            /// </summary>
            public CItemGroupList(CItemTool.CBaseSetting baseSetting)
            {
                ReportMode = CNwsReport.ENUM_REPORT_MODE.MODE1_REFLOW;

                // The Initial methods do not read each other's results. A null recipe list makes
                // InitialSetPointRC throw, while the zone and channel lists are only handed on to
                // the group constructors.
                InitialMeasureInformationRA();
                InitialEquipmentInformationRB(baseSetting.ZoneTextList);
                InitialSetPointRC(baseSetting.RecipeTextList,baseSetting.ZoneTextList);
                InitialBoardInformationRD();
                InitialJudge1ResultRE(baseSetting.ChannelTextList);
                InitialJudge1ConditionRF();
                InitialJudge1ConditionRG();
                InitialJudge2ResultRH(baseSetting.ChannelTextList);
                InitialJudge2ConditionRI(baseSetting.ChannelTextList);
                InitialAnyTextRJ();
            }


            // 固定文字列
            public void InitialMeasureInformationRA()
            {
                // A new list is created here. Any list held before, including the one Reset put
                // into ItemGroupListList, is no longer the one this property returns.
                MeasureInformationRA = new List<CNwsReport.CItemGroup>();
                string itemName;

                CNwsReport.CItemGroup itemGroup;
                // One group with nine slots and null list-box strings, unlike the zone and channel
                // groups, which take text lists.
                itemGroup = new CNwsReport.CItemGroup
                                ( "測定情報"                       // ラベル
                                , null                              // リストボックス指定文字列
                                , true                              // 転記の可否
                                , 1                                 // GroupのItem行数
                                , 1                                 // GroupのItem列・行数
                                , CRA.COUNT_GROUP1);                // ItemGroup要素数

                itemName = "リポート番号";
                // In these short-overload text items the label string is also passed as the
                // default value, so the report number starts out holding its own label text.
                itemGroup.ItemArray[CRA.RA01] = new CNwsReport.CItem("RA01", 0, 0, 1, 1, itemName, true, itemName);

                itemName = "リポート名";
                itemGroup.ItemArray[CRA.RA02] = new CNwsReport.CItem("RA02", 0, 0, 1, 1, itemName, true, itemName);

                itemName = "発行日";
                itemGroup.ItemArray[CRA.RA03] = new CNwsReport.CItem("RA03", 0, 0, 1, 1, itemName, true, itemName);

                itemName = "測定日";
                // This item uses the longer CItem overload with layout numbers, unlike the items
                // around it.
                itemGroup.ItemArray[CRA.RA04] = new CNwsReport.CItem("RA04", 1, 1, 1, 3, 2, 3, 1, 1, 1, itemName, true, itemName); // 日付のみ 後に考慮して単数設定

                itemName = "測定時刻";
                // RA05 uses the short overload, although UpdateMeasuredDateTime writes it together
                // with RA04, which uses the long one.
                itemGroup.ItemArray[CRA.RA05] = new CNwsReport.CItem("RA05", 0, 0, 1, 1, itemName, true, itemName);

                itemName = "測定者";
                // The observer item uses the long overload with the same pattern as RA04, with 4
                // where RA04 has 3.
                itemGroup.ItemArray[CRA.RA06] = new CNwsReport.CItem("RA06", 1, 1, 1, 4, 2, 4, 1, 1, 1, itemName, true, itemName);

                itemName = "測定サンプリング周期";
                // The sampling period defaults to 1.0, which is the lower bound that
                // UpdateNwsSamplingTime accepts.
                itemGroup.ItemArray[CRA.RA07] = new CNwsReport.CItem("RA07", 1, 1, 1, 7, 2, 7, 1, 1, 1, itemName, true, 1.0d);

                itemName = "管理番号";
                itemGroup.ItemArray[CRA.RA08] = new CNwsReport.CItem("RA08", 0, 0, 1, 1, itemName, true, itemName);

                itemName = "備考";
                itemGroup.ItemArray[CRA.RA09] = new CNwsReport.CItem("RA09", 0, 0, 1, 1, itemName, true, itemName);
                // Added after all nine slots are set. The list has one group at index 0, which
                // each RA accessor in the outer class reads as MeasureInformationRA[0].
                MeasureInformationRA.Add(itemGroup);
            }


            public void InitialEquipmentInformationRB(List<string> zoneTextList)
            {
                // A new list replaces any earlier one, the same as in the other Initial methods.
                EquipmentInformationRB = new List<CNwsReport.CItemGroup>();
                string itemName;
                
                // 装置情報
                CNwsReport.CItemGroup itemGroup;
                // The first group has twenty slots and no list-box strings. Only the zone group
                // built later takes zoneTextList.
                itemGroup = new CNwsReport.CItemGroup
                                ( "装置情報"                       // ラベル
                                , null                              // リストボックス指定文字列
                                , true                              // 転記の可否
                                , 1                                 // GroupのItem行数
                                , 2                                 // GroupのItem列・行数
                                , CRB.COUNT_GROUP1);                // ItemGroup要素数

                // CNwsParserXml 入力値を仮の値で初期化する(サンプル)
                itemName = "装置名";
                itemGroup.ItemArray[CRB.RB01] = new CNwsReport.CItem("RB01", 1, 2, 1, 2, 2, 2, 1, 1, 1, itemName, true, itemName);

                itemName = "炉型式";
                itemGroup.ItemArray[CRB.RB02] = new CNwsReport.CItem("RB02", 0, 0, 1, 1, itemName, true, itemName);

                itemName = "生産ライン";
                itemGroup.ItemArray[CRB.RB03] = new CNwsReport.CItem("RB03", 0, 0, 1, 1, itemName, true, itemName);

                itemName = "炉内雰囲気";
                // The atmosphere defaults to the text N2, not to its label.
                itemGroup.ItemArray[CRB.RB04] = new CNwsReport.CItem("RB04", 0, 0, 1, 1, itemName, true, "N2");

                itemName = "O2濃度(N2使用時)";
                itemGroup.ItemArray[CRB.RB05] = new CNwsReport.CItem("RB05", 1, 2, 1, 4, 2, 4, 1, 1, 1, itemName, true, itemName);

                itemName = "コンベア速度[m/min]";
                // Numeric items such as the conveyor speed start at 0.0 rather than at a label
                // string.
                itemGroup.ItemArray[CRB.RB06] = new CNwsReport.CItem("RB06", 1, 2, 1, 3, 2, 3, 1, 1, 1, itemName, true, 0.0);

                itemName = "測定治具番号";
                itemGroup.ItemArray[CRB.RB07] = new CNwsReport.CItem("RB07", 0, 0, 1, 1, itemName, true, itemName);

                itemName = "使用チェッカー";
                itemGroup.ItemArray[CRB.RB08] = new CNwsReport.CItem("RB08", 0, 0, 1, 1, itemName, true, itemName);

                itemName = "測定箇所";
                itemGroup.ItemArray[CRB.RB09] = new CNwsReport.CItem("RB09", 0, 0, 1, 1, itemName, true, itemName);

                itemName = "ラビリンスゾーン長さ[mm]";
                itemGroup.ItemArray[CRB.RB10] = new CNwsReport.CItem("RB10", 0, 0, 1, 1, itemName, true, 0.0);

                itemName = "クーリングゾーン長さ[mm]";
                itemGroup.ItemArray[CRB.RB11] = new CNwsReport.CItem("RB11", 0, 0, 1, 1, itemName, true, 0.0);

                itemName = "クーリングゾーンファン設定";
                itemGroup.ItemArray[CRB.RB12] = new CNwsReport.CItem("RB12", 0, 0, 1, 1, itemName, true, 0.0);

                itemName = "ゾーン数";
                // The default of 8.0 is the value GetZoneCount returns until it is changed.
                itemGroup.ItemArray[CRB.RB13] = new CNwsReport.CItem("RB13", 1, 2, 1, 5, 2, 5, 1, 1, 1, itemName, true, 8.0);

                itemName = "加熱部長さ[mm]";
                itemGroup.ItemArray[CRB.RB14] = new CNwsReport.CItem("RB14", 1, 2, 1, 6, 2, 6, 1, 1, 1, itemName, true, 0.0);

                itemName = "温度設定レシピ番号";
                // The default of 1.0 is the value GetRecipeNumber returns until it is changed.
                itemGroup.ItemArray[CRB.RB15] = new CNwsReport.CItem("RB15", 0, 0, 1, 1, itemName, true, 1.0);

                itemName = "温度設定レシピ名称";
                // The recipe name starts as レシピ1, beside the RB15 default of 1.0 for the recipe
                // number.
                itemGroup.ItemArray[CRB.RB16] = new CNwsReport.CItem("RB16", 0, 0, 1, 1, itemName, true, "レシピ1");

                itemName = "N2圧力[MPa]";
                itemGroup.ItemArray[CRB.RB17] = new CNwsReport.CItem("RB17", 0, 0, 1, 1, itemName, true, itemName);

                itemName = "N2供給量[L/min]";
                itemGroup.ItemArray[CRB.RB18] = new CNwsReport.CItem("RB18", 0, 0, 1, 1, itemName, true, itemName);

                itemName = "N2供給箇所";
                itemGroup.ItemArray[CRB.RB19] = new CNwsReport.CItem("RB19", 0, 0, 1, 1, itemName, true, itemName);

                itemName = "備考";
                itemGroup.ItemArray[CRB.RB20] = new CNwsReport.CItem("RB20", 0, 0, 1, 1, itemName, true, itemName);
                // Index 0 of EquipmentInformationRB is the equipment group that GetZoneCount and
                // GetRecipeNumber read.
                EquipmentInformationRB.Add(itemGroup);


                // ゾーン設定
                itemGroup = new CNwsReport.CItemGroup
                                ( "ゾーン設定"                     // ラベル
                                , zoneTextList                      // リストボックス指定文字列
                                , true                              // 転記の可否
                                , 1                                 // GroupのItem行数
                                , 3                                 // GroupのItem列・行数
                                , CRB.COUNT_GROUP2);                // ItemGroup要素数

                itemName = "ファン設定";
                // All four zone items pass 1, 8 and 20 as the three numbers before the label. The
                // same 8 and 20 appear in the RC zone items, and 8 equals the RB13 default zone
                // count.
                itemGroup.ItemArray[CRB.RB21] = new CNwsReport.CItem("RB21", 1, 3, 1, 5, 2, 5, 1, 8, 20, itemName, true, 0.0);

                itemName = "上面温度設定[℃]";
                itemGroup.ItemArray[CRB.RB22] = new CNwsReport.CItem("RB22", 1, 3, 1, 2, 2, 2, 1, 8, 20, itemName, true, 0.0);

                itemName = "下面温度設定[℃]";
                itemGroup.ItemArray[CRB.RB23] = new CNwsReport.CItem("RB23", 1, 3, 1, 3, 2, 3, 1, 8, 20, itemName, true, 0.0);

                itemName = "ゾーン長さ[mm]";
                itemGroup.ItemArray[CRB.RB24] = new CNwsReport.CItem("RB24", 1, 3, 1, 4, 2, 4, 1, 8, 20, itemName, true, 0.0);
                // Index 1 is the zone group, whose title Reset copies into table title slot 2.
                EquipmentInformationRB.Add(itemGroup);
            }
            
            /// <summary>
            /// Group 0 holds the 10 recipe names. Group 1 holds 30 items: three per recipe, for 10
            /// recipes.
            /// </summary>
            public void InitialSetPointRC(List<string> recipeTextList, List<string> zoneTextList)
            {
                // Replaces both RC groups. The recipe list is read here while zoneTextList is only
                // handed to the second group's constructor.
                SetPointRC = new List<CNwsReport.CItemGroup>();
                string itemName;
                
                // ラベル名・レシピ名
                CNwsReport.CItemGroup itemGroup;
                itemGroup = new CNwsReport.CItemGroup
                                ( "温度設定レシピ名称"                // ラベル
                                , recipeTextList                      // リストボックス指定文字列
                                , true                                // 転記の可否
                                , 5                                   // グループのItem行数
                                , 1                                   // グループのItem列・行数
                                , 1);                                 // グループ要素数

                // レシピが10種あるので1次元の配列 レシピ名
                itemGroup.ItemArray[0] = new CNwsReport.CItem("RC01", 0, 0, 10, 10, "温度設定レシピ名称", true, "");
                // This loop reads recipeTextList[0] through recipeTextList[9], so a shorter list
                // throws here.
                for (int valueCount = 0; valueCount < 10; valueCount++)
                {
                    // The names are copied into the item's values in order; for example
                    // DataList[3] takes recipeTextList[3]. Each slot receives the string held at
                    // this moment, so replacing an entry of recipeTextList later does not change
                    // the item until it is rebuilt.
                    itemGroup.ItemArray[CRC.RC01].DataList[valueCount] = recipeTextList[valueCount];
                }
                // Index 0 of SetPointRC is the recipe name group, with its single item RC01.
                SetPointRC.Add(itemGroup);

                /*
                 * ゾーン設定に関して
                 *      RC02 レシピ1:ファン設定     →  Group1
                 *      RC03 レシピ1:上面温度設定
                 *      RC04 レシピ1:下面温度設定
                 * 
                 *      RC05 レシピ2:ファン設定
                 *      RC06 レシピ2:上面温度設定
                 *      RC07 レシピ2:下面温度設定     Group2
                 * 
                 *      RC08 レシピ3:ファン設定
                 *      RC09 レシピ3:上面温度設定
                 *      RC10 レシピ3:下面温度設定      :
                 *      RC29 レシピ10:ファン設定
                 *      RC30 レシピ10:上面温度設定
                 *      RC31 レシピ10:下面温度設定     Group10
                 *      
                 * 基本的な操作としては以下の需要の方が多いため、レシピ順を先に優先にして RC02～RC31を作成する
                 */
                itemGroup = new CNwsReport.CItemGroup
                                ( "温度設定レシピ"                    // ラベル
                                , zoneTextList                        // リストボックス指定文字列
                                , true                                // 転記の可否
                                , 5                                   // GroupのItem行数
                                , 2                                   // GroupのItem列・行数
                                , 30);                                // ItemGroup要素数
                // recipeCount advances once per pass and runs from 0 to 9 across the 10 passes.
                int recipeCount = 0;
                // valueCount is also advanced twice inside the body, so each pass fills three
                // slots. For example, the pass with recipeCount 2 fills slots 6, 7 and 8, named
                // RC08, RC09 and RC10. Any change to the item count per recipe must change both
                // this step and the 30.
                for (int valueCount = 0; valueCount < 30; valueCount++)    // ゾーン用のGroup全ての要素数
                {
                    // 計算を用いてRC02～RC31に登録する
                    string numberedPrefix = "レシピ" + (1 + recipeCount).ToString() + ":";
                    // The constructor label uses the recipe number ("レシピ3:"). Text is then
                    // overwritten with the recipe name from the list.
                    string namePrefix = recipeTextList[recipeCount] + ":";      // レシピ名称

                    // Each pass starts at a slot that is a multiple of three: 0, 3, 6 and so on up
                    // to 27.
                    itemName = "ファン設定";
                    // The id is the slot plus 2, formatted to two digits, so slot 0 is RC02 and
                    // slot 29 is RC31.
                    itemGroup.ItemArray[valueCount] = new CNwsReport.CItem("RC" + (valueCount + 2).ToString("d2"), 0, 0, 8, 20, numberedPrefix + itemName, true, 0.0);
                    itemGroup.ItemArray[valueCount].Text = namePrefix + itemName;               // レシピ名称
                    // This skips the loop's own increment to the next slot for the top-surface
                    // item.
                    valueCount++;

                    itemName = "上面温度設定[℃]";
                    // The slot is now one past the pass start. In the first pass this builds RC03
                    // at slot 1.
                    itemGroup.ItemArray[valueCount] = new CNwsReport.CItem("RC" + (valueCount + 2).ToString("d2"), 0, 0, 8, 20, numberedPrefix + itemName, true, 0.0);
                    itemGroup.ItemArray[valueCount].Text = namePrefix + itemName;               // レシピ名称
                    valueCount++;

                    itemName = "下面温度設定[℃]";
                    // In the first pass the third item lands at slot 2 with id RC04. The loop's
                    // own increment then moves to slot 3 for the next recipe.
                    itemGroup.ItemArray[valueCount] = new CNwsReport.CItem("RC" + (valueCount + 2).ToString("d2"), 0, 0, 8, 20, numberedPrefix + itemName, true, 0.0);
                    itemGroup.ItemArray[valueCount].Text = namePrefix + itemName;               // レシピ名称

                    // Only this counter moves to the next recipe. The loop's own increment moves
                    // valueCount past the bottom-surface slot.
                    recipeCount++;
                }
                // Index 1 of SetPointRC is the thirty-item zone group. The last pass, with
                // recipeCount 9, covers slots 27 to 29, named RC29 to RC31.
                SetPointRC.Add(itemGroup);
            }

            public void InitialBoardInformationRD()
            {
                // A new list replaces any earlier one. The board group has eight slots and null
                // list-box strings.
                BoardInformationRD = new List<CNwsReport.CItemGroup>();
                string itemName;

                CNwsReport.CItemGroup itemGroup;
                itemGroup = new CNwsReport.CItemGroup
                                ( "基板情報"                         // ラベル
                                , null                              // リストボックス指定文字列
                                , true                              // 転記の可否
                                , 1                                 // GroupのItem行数
                                , 6                                 // GroupのItem列・行数
                                , CRD.COUNT_GROUP1);                // ItemGroup要素数

                itemName = "基板名";
                // RD01 to RD03 and RD08 take the long overload, and RD04 to RD07 take the short
                // one.
                itemGroup.ItemArray[CRD.RD01] = new CNwsReport.CItem("RD01", 1, 1, 1, 5, 2, 5, 1, 1, 1, itemName, true, itemName);

                itemName = "基板番号";
                itemGroup.ItemArray[CRD.RD02] = new CNwsReport.CItem("RD02", 1, 1, 1, 6, 2, 6, 1, 1, 1, itemName, true, itemName);

                itemName = "データファイル";
                itemGroup.ItemArray[CRD.RD03] = new CNwsReport.CItem("RD03", 1, 1, 1, 2, 2, 2, 1, 1, 1, itemName, true, itemName);

                itemName = "機種名";
                itemGroup.ItemArray[CRD.RD04] = new CNwsReport.CItem("RD04", 0, 0, 1, 1, itemName, true, itemName);

                itemName = "基板寸法(搬送幅)";
                // The three board dimensions start at 0.0, while the name and note items start at
                // their label text.
                itemGroup.ItemArray[CRD.RD05] = new CNwsReport.CItem("RD05", 0, 0, 1, 1, itemName, true, 0.0);

                itemName = "基板寸法(搬送方向)";
                itemGroup.ItemArray[CRD.RD06] = new CNwsReport.CItem("RD06", 0, 0, 1, 1, itemName, true, 0.0);

                itemName = "基板寸法(厚さ)";
                itemGroup.ItemArray[CRD.RD07] = new CNwsReport.CItem("RD07", 0, 0, 1, 1, itemName, true, 0.0);

                itemName = "備考";
                itemGroup.ItemArray[CRD.RD08] = new CNwsReport.CItem("RD08", 1, 1, 1, 8, 2, 8, 1, 1, 1, itemName, true, itemName);
                // One group at index 0 of BoardInformationRD.
                BoardInformationRD.Add(itemGroup);
            }

            public void InitialJudge1ResultRE(List<string> channelTextList)
            {
                // All channel-based RE items are sized for six channels.
                int channelCount = 6;  // チャネル数

                // A new list replaces any earlier one. RE ends up with three groups of 1, 4 and 20
                // slots.
                Judge1ResultRE = new List<CNwsReport.CItemGroup>();
                CNwsReport.CItemGroup itemGroup;

                itemGroup = new CNwsReport.CItemGroup
                                ( "判定1結果(1)"                   // ラベル
                                , null                              // リストボックス指定文字列
                                , true                              // 転記の可否
                                , 2                                 // GroupのItem行数
                                , 1                                 // GroupのItem列・行数
                                , CRE.COUNT_GROUP1);                // ItemGroup要素数
                // The constructor label is in Japanese, and Text is replaced with the English
                // label.
                itemGroup.ItemArray[CRE.RE01] = new CNwsReport.CItem("RE01", 1, 4, 1, 2, 2, 2, 1, 1, 1, "最高温度(全チャネル)[℃]", false, 0.0);
                itemGroup.ItemArray[CRE.RE01].Text = "Temp Max Total [C]";  // テキストが異なる
                // Index 0 holds one slot, the maximum temperature over all channels.
                Judge1ResultRE.Add(itemGroup);

                itemGroup = new CNwsReport.CItemGroup
                                ( "判定1結果(2)"                   // ラベル
                                , channelTextList                   // リストボックス指定文字列
                                , true                              // 転記の可否
                                , 2                                 // GroupのItem行数
                                , 2                                 // GroupのItem列・行数
                                , CRE.COUNT_GROUP2);                // ItemGroup要素数
                // channelCount fills the place where single-value items pass 1 and 1. Changing it
                // resizes each RE item that uses it, while RH and RI pass a literal 6 and are not
                // affected.
                itemGroup.ItemArray[CRE.RE02] = new CNwsReport.CItem("RE02", 1, 5, 1, 5, 6, 5, 1, channelCount, channelCount, "最高温度[℃]", false, 0.0);
                itemGroup.ItemArray[CRE.RE02].Text = "Temp Max [C]";  // テキストが異なる

                itemGroup.ItemArray[CRE.RE03] = new CNwsReport.CItem("RE03", 1, 5, 1, 6, 6, 6, 1, channelCount, channelCount, "ΔT[℃]", false, 0.0);
                itemGroup.ItemArray[CRE.RE03].Text = "Delta T [C]";  // テキストが異なる

                // Items without layout numbers use the shorter CItem overload.
                itemGroup.ItemArray[CRE.RE04] = new CNwsReport.CItem("RE04", 0, 0, channelCount, channelCount, "到達許容時間[sec]", false, 0.0);
                itemGroup.ItemArray[CRE.RE04].Text = "Target Time [sec]";
 
                itemGroup.ItemArray[CRE.RE05] = new CNwsReport.CItem("RE05", 0, 0, channelCount, channelCount, "冷却時間[sec]", false, 0.0);
                itemGroup.ItemArray[CRE.RE05].Text = "Cooling time [sec]";
                // Index 1 holds RE02 to RE05, and Reset copies its title into table title slot 4.
                Judge1ResultRE.Add(itemGroup);

                itemGroup = new CNwsReport.CItemGroup
                                ( "判定1結果(3)"                   // ラベル
                                , channelTextList                   // リストボックス指定文字列
                                , true                              // 転記の可否
                                , 3                                 // GroupのItem行数
                                , 1                                 // GroupのItem列・行数
                                , CRE.COUNT_GROUP3);                // ItemGroup要素数
                // RE06, RE11 and RE12 take the long overload, and the other items of this group
                // take the short one.
                itemGroup.ItemArray[CRE.RE06] = new CNwsReport.CItem("RE06", 1, 5, 1, 2, 6, 2, 1, channelCount, channelCount, "予備加熱時間1[sec]", false, 0.0);
                itemGroup.ItemArray[CRE.RE06].Text = "Preheat Time 1 [sec]";

                itemGroup.ItemArray[CRE.RE07] = new CNwsReport.CItem("RE07", 0, 0, channelCount, channelCount, "予備加熱時間2[sec]", false, 0.0);
                itemGroup.ItemArray[CRE.RE07].Text = "Preheat Time 2 [sec]";

                itemGroup.ItemArray[CRE.RE08] = new CNwsReport.CItem("RE08", 0, 0, channelCount, channelCount, "予備加熱時間3[sec]", false, 0.0);
                itemGroup.ItemArray[CRE.RE08].Text = "Preheat Time 3 [sec]";

                itemGroup.ItemArray[CRE.RE09] = new CNwsReport.CItem("RE09", 0, 0, channelCount, channelCount, "予備加熱時間4[sec]", false, 0.0);
                itemGroup.ItemArray[CRE.RE09].Text = "Preheat Time 4 [sec]";

                itemGroup.ItemArray[CRE.RE10] = new CNwsReport.CItem("RE10", 0, 0, channelCount, channelCount, "予備加熱時間5[sec]", false, 0.0);
                itemGroup.ItemArray[CRE.RE10].Text = "Preheat Time 5 [sec]";

                itemGroup.ItemArray[CRE.RE11] = new CNwsReport.CItem("RE11", 1, 5, 1, 3, 6, 3, 1, channelCount, channelCount, "本加熱時間1[sec]", false, 0.0);
                itemGroup.ItemArray[CRE.RE11].Text = "Overtime 1 [sec]";

                itemGroup.ItemArray[CRE.RE12] = new CNwsReport.CItem("RE12", 1, 5, 1, 4, 6, 4, 1, channelCount, channelCount, "本加熱時間2[sec]", false, 0.0);
                itemGroup.ItemArray[CRE.RE12].Text = "Overtime 2 [sec]";

                itemGroup.ItemArray[CRE.RE13] = new CNwsReport.CItem("RE13", 0, 0, channelCount, channelCount, "本加熱時間3[sec]", false, 0.0);
                itemGroup.ItemArray[CRE.RE13].Text = "Overtime 3 [sec]";

                itemGroup.ItemArray[CRE.RE14] = new CNwsReport.CItem("RE14", 0, 0, channelCount, channelCount, "本加熱時間4[sec]", false, 0.0);
                itemGroup.ItemArray[CRE.RE14].Text = "Overtime 4 [sec]";

                itemGroup.ItemArray[CRE.RE15] = new CNwsReport.CItem("RE15", 0, 0, channelCount, channelCount, "本加熱時間5[sec]", false, 0.0);
                itemGroup.ItemArray[CRE.RE15].Text = "Overtime 5 [sec]";

                itemGroup.ItemArray[CRE.RE16] = new CNwsReport.CItem("RE16", 0, 0, channelCount, channelCount, "平均勾配1[℃/sec]", false, 0.0);
                itemGroup.ItemArray[CRE.RE16].Text = "Slope Ave. 1 [C/sec]";

                itemGroup.ItemArray[CRE.RE17] = new CNwsReport.CItem("RE17", 0, 0, channelCount, channelCount, "平均勾配2[℃/sec]", false, 0.0);
                itemGroup.ItemArray[CRE.RE17].Text = "Slope Ave. 2 [C/sec]";

                itemGroup.ItemArray[CRE.RE18] = new CNwsReport.CItem("RE18", 0, 0, channelCount, channelCount, "平均勾配3[℃/sec]", false, 0.0);
                itemGroup.ItemArray[CRE.RE18].Text = "Slope Ave. 3 [C/sec]";

                itemGroup.ItemArray[CRE.RE19] = new CNwsReport.CItem("RE19", 0, 0, channelCount, channelCount, "平均勾配4[℃/sec]", false, 0.0);
                itemGroup.ItemArray[CRE.RE19].Text = "Slope Ave. 4 [C/sec]";

                itemGroup.ItemArray[CRE.RE20] = new CNwsReport.CItem("RE20", 0, 0, channelCount, channelCount, "平均勾配5[℃/sec]", false, 0.0);
                itemGroup.ItemArray[CRE.RE20].Text = "Slope Ave. 5 [C/sec]";

                itemGroup.ItemArray[CRE.RE21] = new CNwsReport.CItem("RE21", 0, 0, channelCount, channelCount, "最大勾配1[℃/sec]", false, 0.0);
                itemGroup.ItemArray[CRE.RE21].Text = "Slope Max 1 [C/sec]";

                itemGroup.ItemArray[CRE.RE22] = new CNwsReport.CItem("RE22", 0, 0, channelCount, channelCount, "最大勾配2[℃/sec]", false, 0.0);
                itemGroup.ItemArray[CRE.RE22].Text = "Slope Max 2 [C/sec]";

                itemGroup.ItemArray[CRE.RE23] = new CNwsReport.CItem("RE23", 0, 0, channelCount, channelCount, "最大勾配3[℃/sec]", false, 0.0);
                itemGroup.ItemArray[CRE.RE23].Text = "Slope Max 3 [C/sec]";

                itemGroup.ItemArray[CRE.RE24] = new CNwsReport.CItem("RE24", 0, 0, channelCount, channelCount, "最大勾配4[℃/sec]", false, 0.0);
                itemGroup.ItemArray[CRE.RE24].Text = "Slope Max 4 [C/sec]";

                itemGroup.ItemArray[CRE.RE25] = new CNwsReport.CItem("RE25", 0, 0, channelCount, channelCount, "最大勾配5[℃/sec]", false, 0.0);
                itemGroup.ItemArray[CRE.RE25].Text = "Slope Max 5 [C/sec]";
                // Index 2, the twenty-slot group, gets no table title slot in Reset.
                Judge1ResultRE.Add(itemGroup);
            }


            public void InitialJudge1ConditionRF()
            {
                // A new list replaces any earlier one. RF ends up with two groups of 14 and 40
                // slots.
                Judge1ConditionRF = new List<CNwsReport.CItemGroup>();
                string itemName;

                CNwsReport.CItemGroup itemGroup;
                itemGroup = new CNwsReport.CItemGroup
                                ( "判定1設定(1)"                   // ラベル
                                , null                              // リストボックス指定文字列
                                , true                              // 転記の可否
                                , 2                                 // GroupのItem行数
                                , 3                                 // GroupのItem列・行数
                                , CRF.COUNT_GROUP1);                // ItemGroup要素数

                itemName = "最高温度(全チャネル)許容上限[℃]";
                // The defaults keep each upper limit at or above its lower limit: 250 over 240 for
                // the maximum temperatures and 5.0 over 0.0 for ΔT.
                itemGroup.ItemArray[CRF.RF01] = new CNwsReport.CItem("RF01", 0, 0, 1, 1, itemName, true, 250d);

                itemName = "最高温度(全チャネル)許容下限[℃]";
                itemGroup.ItemArray[CRF.RF02] = new CNwsReport.CItem("RF02", 0, 0, 1, 1, itemName, true, 240d);

                itemName = "最高温度許容上限[℃]";
                itemGroup.ItemArray[CRF.RF03] = new CNwsReport.CItem("RF03", 0, 0, 1, 1, itemName, true, 250d);

                itemName = "最高温度許容下限[℃]";
                itemGroup.ItemArray[CRF.RF04] = new CNwsReport.CItem("RF04", 0, 0, 1, 1, itemName, true, 240d);

                itemName = "ΔT許容上限[℃]";
                itemGroup.ItemArray[CRF.RF05] = new CNwsReport.CItem("RF05", 0, 0, 1, 1, itemName, true, 5.0);

                itemName = "ΔT許容下限[℃]";
                itemGroup.ItemArray[CRF.RF06] = new CNwsReport.CItem("RF06", 0, 0, 1, 1, itemName, true, 0.0);

                itemName = "到達許容時間監視開始温度[℃]";
                // The arrival and cooling windows and their limits all start at 0.0.
                itemGroup.ItemArray[CRF.RF07] = new CNwsReport.CItem("RF07", 0, 0, 1, 1, itemName, true, 0.0);

                itemName = "到達許容時間監視終了温度[℃]";
                itemGroup.ItemArray[CRF.RF08] = new CNwsReport.CItem("RF08", 0, 0, 1, 1, itemName, true, 0.0);

                itemName = "到達許容時間上限[sec]";
                itemGroup.ItemArray[CRF.RF09] = new CNwsReport.CItem("RF09", 0, 0, 1, 1, itemName, true, 0.0);

                itemName = "到達許容時間下限[sec]";
                itemGroup.ItemArray[CRF.RF10] = new CNwsReport.CItem("RF10", 0, 0, 1, 1, itemName, true, 0.0);

                itemName = "冷却時間監視開始温度[℃]";
                itemGroup.ItemArray[CRF.RF11] = new CNwsReport.CItem("RF11", 0, 0, 1, 1, itemName, true, 0.0);

                itemName = "冷却時間監視終了温度[℃]";
                itemGroup.ItemArray[CRF.RF12] = new CNwsReport.CItem("RF12", 0, 0, 1, 1, itemName, true, 0.0);

                itemName = "冷却時間許容上限[sec]";
                itemGroup.ItemArray[CRF.RF13] = new CNwsReport.CItem("RF13", 0, 0, 1, 1, itemName, true, 0.0);

                itemName = "冷却時間許容下限[sec]";
                itemGroup.ItemArray[CRF.RF14] = new CNwsReport.CItem("RF14", 0, 0, 1, 1, itemName, true, 0.0);
                // Index 0 of Judge1ConditionRF holds RF01 to RF14.
                Judge1ConditionRF.Add(itemGroup);

                itemGroup = new CNwsReport.CItemGroup
                                ( "判定1設定(4)"                    // ラベル
                                , null                              // リストボックス指定文字列
                                , true                              // 転記の可否
                                , 3                                 // GroupのItem行数
                                , 4                                 // GroupのItem列・行数
                                , CRF.COUNT_GROUP2);                // ItemGroup要素数

                itemName = "平均勾配1監視開始時間[sec]";
                itemGroup.ItemArray[CRF.RF15] = new CNwsReport.CItem("RF15", 0, 0, 1, 1, itemName, true, 0.0);

                itemName = "平均勾配1監視終了時間[sec]";
                // The end time defaults to 9999.0 against a start time of 0.0, so the default
                // window covers the whole measurement.
                itemGroup.ItemArray[CRF.RF16] = new CNwsReport.CItem("RF16", 0, 0, 1, 1, itemName, true, 9999.0);

                itemName = "平均勾配1許容上限[℃/sec]";
                // Average slope limits default to 5.0 upper and 0.0 lower, and the same numbers
                // repeat for each of the ten slope entries.
                itemGroup.ItemArray[CRF.RF17] = new CNwsReport.CItem("RF17", 0, 0, 1, 1, itemName, true, 5.0);

                itemName = "平均勾配1許容下限[℃/sec]";
                itemGroup.ItemArray[CRF.RF18] = new CNwsReport.CItem("RF18", 0, 0, 1, 1, itemName, true, 0.0);

                itemName = "平均勾配2監視開始時間[sec]";
                itemGroup.ItemArray[CRF.RF19] = new CNwsReport.CItem("RF19", 0, 0, 1, 1, itemName, true, 0.0);

                itemName = "平均勾配2監視終了時間[sec]";
                itemGroup.ItemArray[CRF.RF20] = new CNwsReport.CItem("RF20", 0, 0, 1, 1, itemName, true, 9999.0);

                itemName = "平均勾配2許容上限[℃/sec]";
                itemGroup.ItemArray[CRF.RF21] = new CNwsReport.CItem("RF21", 0, 0, 1, 1, itemName, true, 5.0);

                itemName = "平均勾配2許容下限[℃/sec]";
                itemGroup.ItemArray[CRF.RF22] = new CNwsReport.CItem("RF22", 0, 0, 1, 1, itemName, true, 0.0);

                itemName = "平均勾配3監視開始時間[sec]";
                itemGroup.ItemArray[CRF.RF23] = new CNwsReport.CItem("RF23", 0, 0, 1, 1, itemName, true, 0.0);

                itemName = "平均勾配3監視終了時間[sec]";
                itemGroup.ItemArray[CRF.RF24] = new CNwsReport.CItem("RF24", 0, 0, 1, 1, itemName, true, 9999.0);

                itemName = "平均勾配3許容上限[℃/sec]";
                itemGroup.ItemArray[CRF.RF25] = new CNwsReport.CItem("RF25", 0, 0, 1, 1, itemName, true, 5.0);

                itemName = "平均勾配3許容下限[℃/sec]";
                itemGroup.ItemArray[CRF.RF26] = new CNwsReport.CItem("RF26", 0, 0, 1, 1, itemName, true, 0.0);

                itemName = "平均勾配4監視開始時間[sec]";
                itemGroup.ItemArray[CRF.RF27] = new CNwsReport.CItem("RF27", 0, 0, 1, 1, itemName, true, 0.0);

                itemName = "平均勾配4監視終了時間[sec]";
                itemGroup.ItemArray[CRF.RF28] = new CNwsReport.CItem("RF28", 0, 0, 1, 1, itemName, true, 9999.0);

                itemName = "平均勾配4許容上限[℃/sec]";
                itemGroup.ItemArray[CRF.RF29] = new CNwsReport.CItem("RF29", 0, 0, 1, 1, itemName, true, 5.0);

                itemName = "平均勾配4許容下限[℃/sec]";
                itemGroup.ItemArray[CRF.RF30] = new CNwsReport.CItem("RF30", 0, 0, 1, 1, itemName, true, 0.0);

                itemName = "平均勾配5監視開始時間[sec]";
                itemGroup.ItemArray[CRF.RF31] = new CNwsReport.CItem("RF31", 0, 0, 1, 1, itemName, true, 0.0);

                itemName = "平均勾配5監視終了時間[sec]";
                itemGroup.ItemArray[CRF.RF32] = new CNwsReport.CItem("RF32", 0, 0, 1, 1, itemName, true, 9999.0);

                itemName = "平均勾配5許容上限[℃/sec]";
                itemGroup.ItemArray[CRF.RF33] = new CNwsReport.CItem("RF33", 0, 0, 1, 1, itemName, true, 5.0);

                itemName = "平均勾配5許容下限[℃/sec]";
                itemGroup.ItemArray[CRF.RF34] = new CNwsReport.CItem("RF34", 0, 0, 1, 1, itemName, true, 0.0);

                itemName = "最大勾配1監視開始時間[sec]";
                itemGroup.ItemArray[CRF.RF35] = new CNwsReport.CItem("RF35", 0, 0, 1, 1, itemName, true, 0.0);

                itemName = "最大勾配1監視終了時間[sec]";
                // Maximum slope entries use the same 0.0 to 9999.0 window and 5.0 and 0.0 limits
                // as the average slope entries.
                itemGroup.ItemArray[CRF.RF36] = new CNwsReport.CItem("RF36", 0, 0, 1, 1, itemName, true, 9999.0);

                itemName = "最大勾配1許容上限[℃/sec]";
                itemGroup.ItemArray[CRF.RF37] = new CNwsReport.CItem("RF37", 0, 0, 1, 1, itemName, true, 5.0);

                itemName = "最大勾配1許容下限[℃/sec]";
                itemGroup.ItemArray[CRF.RF38] = new CNwsReport.CItem("RF38", 0, 0, 1, 1, itemName, true, 0.0);

                itemName = "最大勾配2監視開始時間[sec]";
                itemGroup.ItemArray[CRF.RF39] = new CNwsReport.CItem("RF39", 0, 0, 1, 1, itemName, true, 0.0);

                itemName = "最大勾配2監視終了時間[sec]";
                itemGroup.ItemArray[CRF.RF40] = new CNwsReport.CItem("RF40", 0, 0, 1, 1, itemName, true, 9999.0);

                itemName = "最大勾配2許容上限[℃/sec]";
                itemGroup.ItemArray[CRF.RF41] = new CNwsReport.CItem("RF41", 0, 0, 1, 1, itemName, true, 5.0);

                itemName = "最大勾配2許容下限[℃/sec]";
                itemGroup.ItemArray[CRF.RF42] = new CNwsReport.CItem("RF42", 0, 0, 1, 1, itemName, true, 0.0);

                itemName = "最大勾配3監視開始時間[sec]";
                itemGroup.ItemArray[CRF.RF43] = new CNwsReport.CItem("RF43", 0, 0, 1, 1, itemName, true, 0.0);

                itemName = "最大勾配3監視終了時間[sec]";
                itemGroup.ItemArray[CRF.RF44] = new CNwsReport.CItem("RF44", 0, 0, 1, 1, itemName, true, 9999.0);

                itemName = "最大勾配3許容上限[℃/sec]";
                itemGroup.ItemArray[CRF.RF45] = new CNwsReport.CItem("RF45", 0, 0, 1, 1, itemName, true, 5.0);

                itemName = "最大勾配3許容下限[℃/sec]";
                itemGroup.ItemArray[CRF.RF46] = new CNwsReport.CItem("RF46", 0, 0, 1, 1, itemName, true, 0.0);

                itemName = "最大勾配4監視開始時間[sec]";
                itemGroup.ItemArray[CRF.RF47] = new CNwsReport.CItem("RF47", 0, 0, 1, 1, itemName, true, 0.0);

                itemName = "最大勾配4監視終了時間[sec]";
                itemGroup.ItemArray[CRF.RF48] = new CNwsReport.CItem("RF48", 0, 0, 1, 1, itemName, true, 9999.0);

                itemName = "最大勾配4許容上限[℃/sec]";
                itemGroup.ItemArray[CRF.RF49] = new CNwsReport.CItem("RF49", 0, 0, 1, 1, itemName, true, 5.0);

                itemName = "最大勾配4許容下限[℃/sec]";
                itemGroup.ItemArray[CRF.RF50] = new CNwsReport.CItem("RF50", 0, 0, 1, 1, itemName, true, 0.0);

                itemName = "最大勾配5監視開始時間[sec]";
                itemGroup.ItemArray[CRF.RF51] = new CNwsReport.CItem("RF51", 0, 0, 1, 1, itemName, true, 0.0);

                itemName = "最大勾配5監視終了時間[sec]";
                itemGroup.ItemArray[CRF.RF52] = new CNwsReport.CItem("RF52", 0, 0, 1, 1, itemName, true, 9999.0);

                itemName = "最大勾配5許容上限[℃/sec]";
                itemGroup.ItemArray[CRF.RF53] = new CNwsReport.CItem("RF53", 0, 0, 1, 1, itemName, true, 5.0);

                itemName = "最大勾配5許容下限[℃/sec]";
                itemGroup.ItemArray[CRF.RF54] = new CNwsReport.CItem("RF54", 0, 0, 1, 1, itemName, true, 0.0);
                // Index 1 of Judge1ConditionRF holds RF15 to RF54.
                Judge1ConditionRF.Add(itemGroup);
            }


            /// <summary>
            /// Each preheat or main-heat entry has four values: start temperature, end temperature,
            /// upper limit and lower limit. The defaults keep the upper limit above the lower
            /// limit.
            /// </summary>
            public void InitialJudge1ConditionRG()
            {
                // A new list replaces any earlier one. RG ends up with two groups of twenty slots
                // each.
                Judge1ConditionRG = new List<CNwsReport.CItemGroup>();
                string itemName;

                CNwsReport.CItemGroup itemGroup;
                itemGroup = new CNwsReport.CItemGroup
                                ( "判定1設定(2)"                    // ラベル
                                , null                              // リストボックス指定文字列
                                , true                              // 転記の可否
                                , 3                                 // GroupのItem行数
                                , 2                                 // GroupのItem列・行数
                                , CRG.COUNT_GROUP1);                // ItemGroup要素数

                itemName = "予備加熱時間1監視開始温度[℃]";
                // RG01 to RG04 take the long overload. Their third and fifth numbers run 2, 3, 5,
                // 4: the upper limit RG03 gets 5 and the lower limit RG04 gets 4, so these numbers
                // do not follow slot order.
                itemGroup.ItemArray[CRG.RG01] = new CNwsReport.CItem("RG01", 1, 5, 2, 1, 2, 2, 1, 1, 1, itemName, true, 150.0);

                itemName = "予備加熱時間1監視終了温度[℃]";
                itemGroup.ItemArray[CRG.RG02] = new CNwsReport.CItem("RG02", 1, 5, 3, 1, 3, 2, 1, 1, 1, itemName, true, 180.0);

                itemName = "予備加熱時間1許容上限[sec]";
                // Preheat defaults are a 150 to 180 window with limits of 90 to 120, and entries 2
                // to 5 repeat these numbers.
                itemGroup.ItemArray[CRG.RG03] = new CNwsReport.CItem("RG03", 1, 5, 5, 1, 5, 2, 1, 1, 1, itemName, true, 120.0);

                itemName = "予備加熱時間1許容下限[sec]";
                itemGroup.ItemArray[CRG.RG04] = new CNwsReport.CItem("RG04", 1, 5, 4, 1, 4, 2, 1, 1, 1, itemName, true, 90.0);

                itemName = "予備加熱時間2監視開始温度[℃]";
                // From preheat entry 2 on, the items use the short overload.
                itemGroup.ItemArray[CRG.RG05] = new CNwsReport.CItem("RG05", 0, 0, 1, 1, itemName, true, 150.0);

                itemName = "予備加熱時間2監視終了温度[℃]";
                itemGroup.ItemArray[CRG.RG06] = new CNwsReport.CItem("RG06", 0, 0, 1, 1, itemName, true, 180.0);

                itemName = "予備加熱時間2許容上限[sec]";
                itemGroup.ItemArray[CRG.RG07] = new CNwsReport.CItem("RG07", 0, 0, 1, 1, itemName, true, 120.0);

                itemName = "予備加熱時間2許容下限[sec]";
                itemGroup.ItemArray[CRG.RG08] = new CNwsReport.CItem("RG08", 0, 0, 1, 1, itemName, true, 90.0);

                itemName = "予備加熱時間3監視開始温度[℃]";
                itemGroup.ItemArray[CRG.RG09] = new CNwsReport.CItem("RG09", 0, 0, 1, 1, itemName, true, 150.0);

                itemName = "予備加熱時間3監視終了温度[℃]";
                itemGroup.ItemArray[CRG.RG10] = new CNwsReport.CItem("RG10", 0, 0, 1, 1, itemName, true, 180.0);

                itemName = "予備加熱時間3許容上限[sec]";
                itemGroup.ItemArray[CRG.RG11] = new CNwsReport.CItem("RG11", 0, 0, 1, 1, itemName, true, 120.0);

                itemName = "予備加熱時間3許容下限[sec]";
                itemGroup.ItemArray[CRG.RG12] = new CNwsReport.CItem("RG12", 0, 0, 1, 1, itemName, true, 90.0);

                itemName = "予備加熱時間4監視開始温度[℃]";
                itemGroup.ItemArray[CRG.RG13] = new CNwsReport.CItem("RG13", 0, 0, 1, 1, itemName, true, 150.0);

                itemName = "予備加熱時間4監視終了温度[℃]";
                itemGroup.ItemArray[CRG.RG14] = new CNwsReport.CItem("RG14", 0, 0, 1, 1, itemName, true, 180.0);

                itemName = "予備加熱時間4許容上限[sec]";
                itemGroup.ItemArray[CRG.RG15] = new CNwsReport.CItem("RG15", 0, 0, 1, 1, itemName, true, 120.0);

                itemName = "予備加熱時間4許容下限[sec]";
                itemGroup.ItemArray[CRG.RG16] = new CNwsReport.CItem("RG16", 0, 0, 1, 1, itemName, true, 90.0);

                itemName = "予備加熱時間5監視開始温度[℃]";
                itemGroup.ItemArray[CRG.RG17] = new CNwsReport.CItem("RG17", 0, 0, 1, 1, itemName, true, 150.0);

                itemName = "予備加熱時間5監視終了温度[℃]";
                itemGroup.ItemArray[CRG.RG18] = new CNwsReport.CItem("RG18", 0, 0, 1, 1, itemName, true, 180.0);

                itemName = "予備加熱時間5許容上限[sec]";
                itemGroup.ItemArray[CRG.RG19] = new CNwsReport.CItem("RG19", 0, 0, 1, 1, itemName, true, 120.0);

                itemName = "予備加熱時間5許容下限[sec]";
                itemGroup.ItemArray[CRG.RG20] = new CNwsReport.CItem("RG20", 0, 0, 1, 1, itemName, true, 90.0);
                // Index 0 of Judge1ConditionRG holds RG01 to RG20.
                Judge1ConditionRG.Add(itemGroup);

                itemGroup = new CNwsReport.CItemGroup
                                ( "判定1設定(3)"                    // ラベル
                                , null                              // リストボックス指定文字列
                                , true                              // 転記の可否
                                , 3                                 // GroupのItem行数
                                , 3                                 // GroupのItem列・行数
                                , CRG.COUNT_GROUP2);                // ItemGroup要素数

                itemName = "本加熱時間1監視開始温度[℃]";
                // Main heat entries start at 220. Entry 1 ends at 260, while entries 2 to 5 end at
                // 250.
                itemGroup.ItemArray[CRG.RG21] = new CNwsReport.CItem("RG21", 0, 0, 1, 1, itemName, true, 220.0);

                itemName = "本加熱時間1監視終了温度[℃]";
                // Unlike RG21, this item takes layout numbers.
                itemGroup.ItemArray[CRG.RG22] = new CNwsReport.CItem("RG22", 1, 5, 0, 0, 2, 3, 1, 1, 1, itemName, true, 260.0);

                itemName = "本加熱時間1許容上限[sec]";
                // Entry 1's upper limit is 40.0, below the 60.0 of entries 2 to 5, and all five
                // entries keep a lower limit of 30.0.
                itemGroup.ItemArray[CRG.RG23] = new CNwsReport.CItem("RG23", 1, 5, 0, 0, 5, 3, 1, 1, 1, itemName, true, 40.0);

                itemName = "本加熱時間1許容下限[sec]";
                // RG22 to RG24 take 3 as their sixth number and RG26 to RG28 take 4. As in the
                // preheat block, upper limits take 5 and lower limits 4 as their fifth number.
                itemGroup.ItemArray[CRG.RG24] = new CNwsReport.CItem("RG24", 1, 5, 0, 0, 4, 3, 1, 1, 1, itemName, true, 30.0);

                itemName = "本加熱時間2監視開始温度[℃]";
                itemGroup.ItemArray[CRG.RG25] = new CNwsReport.CItem("RG25", 0, 0, 1, 1, itemName, true, 220.0);

                itemName = "本加熱時間2監視終了温度[℃]";
                itemGroup.ItemArray[CRG.RG26] = new CNwsReport.CItem("RG26", 1, 5, 0, 0, 2, 4, 1, 1, 1, itemName, true, 250.0);

                itemName = "本加熱時間2許容上限[sec]";
                itemGroup.ItemArray[CRG.RG27] = new CNwsReport.CItem("RG27", 1, 5, 0, 0, 5, 4, 1, 1, 1, itemName, true, 60.0);

                itemName = "本加熱時間2許容下限[sec]";
                itemGroup.ItemArray[CRG.RG28] = new CNwsReport.CItem("RG28", 1, 5, 0, 0, 4, 4, 1, 1, 1, itemName, true, 30.0);

                itemName = "本加熱時間3監視開始温度[℃]";
                itemGroup.ItemArray[CRG.RG29] = new CNwsReport.CItem("RG29", 0, 0, 1, 1, itemName, true, 220.0);

                itemName = "本加熱時間3監視終了温度[℃]";
                itemGroup.ItemArray[CRG.RG30] = new CNwsReport.CItem("RG30", 0, 0, 1, 1, itemName, true, 250.0);

                itemName = "本加熱時間3許容上限[sec]";
                itemGroup.ItemArray[CRG.RG31] = new CNwsReport.CItem("RG31", 0, 0, 1, 1, itemName, true, 60.0);

                itemName = "本加熱時間3許容下限[sec]";
                itemGroup.ItemArray[CRG.RG32] = new CNwsReport.CItem("RG32", 0, 0, 1, 1, itemName, true, 30.0);

                itemName = "本加熱時間4監視開始温度[℃]";
                itemGroup.ItemArray[CRG.RG33] = new CNwsReport.CItem("RG33", 0, 0, 1, 1, itemName, true, 220.0);

                itemName = "本加熱時間4監視終了温度[℃]";
                itemGroup.ItemArray[CRG.RG34] = new CNwsReport.CItem("RG34", 0, 0, 1, 1, itemName, true, 250.0);

                itemName = "本加熱時間4許容上限[sec]";
                itemGroup.ItemArray[CRG.RG35] = new CNwsReport.CItem("RG35", 0, 0, 1, 1, itemName, true, 60.0);

                itemName = "本加熱時間4許容下限[sec]";
                itemGroup.ItemArray[CRG.RG36] = new CNwsReport.CItem("RG36", 0, 0, 1, 1, itemName, true, 30.0);

                itemName = "本加熱時間5監視開始温度[℃]";
                itemGroup.ItemArray[CRG.RG37] = new CNwsReport.CItem("RG37", 0, 0, 1, 1, itemName, true, 220.0);

                itemName = "本加熱時間5監視終了温度[℃]";
                itemGroup.ItemArray[CRG.RG38] = new CNwsReport.CItem("RG38", 0, 0, 1, 1, itemName, true, 250.0);

                itemName = "本加熱時間5許容上限[sec]";
                itemGroup.ItemArray[CRG.RG39] = new CNwsReport.CItem("RG39", 0, 0, 1, 1, itemName, true, 60.0);

                itemName = "本加熱時間5許容下限[sec]";
                itemGroup.ItemArray[CRG.RG40] = new CNwsReport.CItem("RG40", 0, 0, 1, 1, itemName, true, 30.0);
                // Index 1 of Judge1ConditionRG holds RG21 to RG40.
                Judge1ConditionRG.Add(itemGroup);
            }

            public void InitialJudge2ResultRH(List<string> channelTextList)
            {
                // A new list replaces any earlier one. The judge 2 result group has seven slots,
                // each sized 6 and 6.
                Judge2ResultRH = new List<CNwsReport.CItemGroup>();
                string itemName;

                CNwsReport.CItemGroup itemGroup;
                // This group takes the channel list for its list-box strings, like the RE groups 1
                // and 2.
                itemGroup = new CNwsReport.CItemGroup
                                ( "判定2結果"                      // ラベル
                                , channelTextList                   // リストボックス指定文字列
                                , true                              // 転記の可否
                                , 4                                 // GroupのItem行数
                                , 1                                 // GroupのItem列・行数
                                , CRH.COUNT_GROUP1);                // ItemGroup要素数

                itemName = "最高温度[℃]";
                // Judge 2 results are sized for six channels, the same as RE, and are not
                // transferable (false).
                itemGroup.ItemArray[CRH.RH01] = new CNwsReport.CItem("RH01", 0, 0, 6, 6, itemName, false, 0.0);

                itemName = "予備加熱時間6[sec]";
                itemGroup.ItemArray[CRH.RH02] = new CNwsReport.CItem("RH02", 0, 0, 6, 6, itemName, false, 0.0);

                itemName = "予備加熱時間7[sec]";
                itemGroup.ItemArray[CRH.RH03] = new CNwsReport.CItem("RH03", 0, 0, 6, 6, itemName, false, 0.0);

                itemName = "予備加熱時間8[sec]";
                itemGroup.ItemArray[CRH.RH04] = new CNwsReport.CItem("RH04", 0, 0, 6, 6, itemName, false, 0.0);

                itemName = "本加熱時間6[sec]";
                itemGroup.ItemArray[CRH.RH05] = new CNwsReport.CItem("RH05", 0, 0, 6, 6, itemName, false, 0.0);

                itemName = "本加熱時間7[sec]";
                itemGroup.ItemArray[CRH.RH06] = new CNwsReport.CItem("RH06", 0, 0, 6, 6, itemName, false, 0.0);

                itemName = "本加熱時間8[sec]";
                itemGroup.ItemArray[CRH.RH07] = new CNwsReport.CItem("RH07", 0, 0, 6, 6, itemName, false, 0.0);
                // One group at index 0 of Judge2ResultRH.
                Judge2ResultRH.Add(itemGroup);
            }
            
            /// <summary>
            /// Every RI item holds six values, one per channel. Its defaults match the RG preheat
            /// and main-heat defaults.
            /// </summary>
            public void InitialJudge2ConditionRI(List<string> channelTextList)
            {
                // A new list replaces any earlier one. The judge 2 setting group has 28 slots,
                // each sized 6 and 6.
                Judge2ConditionRI = new List<CNwsReport.CItemGroup>();
                string itemName;

                CNwsReport.CItemGroup itemGroup;
                itemGroup = new CNwsReport.CItemGroup
                                ( "判定2設定"                  // ラベル
                                , channelTextList                   // リストボックス指定文字列
                                , true                              // 転記の可否
                                , 4                                 // GroupのItem行数
                                , 2                                 // GroupのItem列・行数
                                , CRI.COUNT_GROUP1);                // ItemGroup要素数

                itemName = "測定点";
                // RI01 and RI02 are text items whose default value is their label string, unlike
                // the numeric limits after them.
                itemGroup.ItemArray[CRI.RI01] = new CNwsReport.CItem("RI01", 0, 0, 6, 6, itemName, true, itemName);

                itemName = "部品名";
                itemGroup.ItemArray[CRI.RI02] = new CNwsReport.CItem("RI02", 0, 0, 6, 6, itemName, true, itemName);

                itemName = "最高温度許容上限[℃]";
                itemGroup.ItemArray[CRI.RI03] = new CNwsReport.CItem("RI03", 0, 0, 6, 6, itemName, true, 250.0);

                itemName = "最高温度許容下限[℃]";
                // 250 and 240 match the RF03 and RF04 defaults for the maximum temperature limits.
                itemGroup.ItemArray[CRI.RI04] = new CNwsReport.CItem("RI04", 0, 0, 6, 6, itemName, true, 240.0);

                itemName = "予備加熱時間6監視開始温度[℃]";
                itemGroup.ItemArray[CRI.RI05] = new CNwsReport.CItem("RI05", 0, 0, 6, 6, itemName, true, 150.0);

                itemName = "予備加熱時間6監視終了温度[℃]";
                itemGroup.ItemArray[CRI.RI06] = new CNwsReport.CItem("RI06", 0, 0, 6, 6, itemName, true, 180.0);

                itemName = "予備加熱時間6許容上限[sec]";
                // Preheat entries 6 to 8 use the 150 to 180 window and the 90 to 120 limits of RG
                // preheat entries.
                itemGroup.ItemArray[CRI.RI07] = new CNwsReport.CItem("RI07", 0, 0, 6, 6, itemName, true, 120.0);

                itemName = "予備加熱時間6許容下限[sec]";
                itemGroup.ItemArray[CRI.RI08] = new CNwsReport.CItem("RI08", 0, 0, 6, 6, itemName, true, 90.0);

                itemName = "予備加熱時間7監視開始温度[℃]";
                itemGroup.ItemArray[CRI.RI09] = new CNwsReport.CItem("RI09", 0, 0, 6, 6, itemName, true, 150.0);

                itemName = "予備加熱時間7監視終了温度[℃]";
                itemGroup.ItemArray[CRI.RI10] = new CNwsReport.CItem("RI10", 0, 0, 6, 6, itemName, true, 180.0);

                itemName = "予備加熱時間7許容上限[sec]";
                itemGroup.ItemArray[CRI.RI11] = new CNwsReport.CItem("RI11", 0, 0, 6, 6, itemName, true, 120.0);

                itemName = "予備加熱時間7許容下限[sec]";
                itemGroup.ItemArray[CRI.RI12] = new CNwsReport.CItem("RI12", 0, 0, 6, 6, itemName, true, 90.0);

                itemName = "予備加熱時間8監視開始温度[℃]";
                itemGroup.ItemArray[CRI.RI13] = new CNwsReport.CItem("RI13", 0, 0, 6, 6, itemName, true, 150.0);

                itemName = "予備加熱時間8監視終了温度[℃]";
                itemGroup.ItemArray[CRI.RI14] = new CNwsReport.CItem("RI14", 0, 0, 6, 6, itemName, true, 180.0);

                itemName = "予備加熱時間8許容上限[sec]";
                itemGroup.ItemArray[CRI.RI15] = new CNwsReport.CItem("RI15", 0, 0, 6, 6, itemName, true, 120.0);

                itemName = "予備加熱時間8許容下限[sec]";
                itemGroup.ItemArray[CRI.RI16] = new CNwsReport.CItem("RI16", 0, 0, 6, 6, itemName, true, 90.0);

                itemName = "本加熱時間6監視開始温度[℃]";
                itemGroup.ItemArray[CRI.RI17] = new CNwsReport.CItem("RI17", 0, 0, 6, 6, itemName, true, 220.0);

                itemName = "本加熱時間6監視終了温度[℃]";
                itemGroup.ItemArray[CRI.RI18] = new CNwsReport.CItem("RI18", 0, 0, 6, 6, itemName, true, 250.0);

                itemName = "本加熱時間6許容上限[sec]";
                // Main heat entries 6 to 8 use 220 to 250 and 30 to 60, the values of RG main heat
                // entries 2 to 5, not the 260 and 40 of RG entry 1.
                itemGroup.ItemArray[CRI.RI19] = new CNwsReport.CItem("RI19", 0, 0, 6, 6, itemName, true, 60.0);

                itemName = "本加熱時間6許容下限[sec]";
                itemGroup.ItemArray[CRI.RI20] = new CNwsReport.CItem("RI20", 0, 0, 6, 6, itemName, true, 30.0);

                itemName = "本加熱時間7監視開始温度[℃]";
                itemGroup.ItemArray[CRI.RI21] = new CNwsReport.CItem("RI21", 0, 0, 6, 6, itemName, true, 220.0);

                itemName = "本加熱時間7監視終了温度[℃]";
                itemGroup.ItemArray[CRI.RI22] = new CNwsReport.CItem("RI22", 0, 0, 6, 6, itemName, true, 250.0);

                itemName = "本加熱時間7許容上限[sec]";
                itemGroup.ItemArray[CRI.RI23] = new CNwsReport.CItem("RI23", 0, 0, 6, 6, itemName, true, 60.0);

                itemName = "本加熱時間7許容下限[sec]";
                itemGroup.ItemArray[CRI.RI24] = new CNwsReport.CItem("RI24", 0, 0, 6, 6, itemName, true, 30.0);

                itemName = "本加熱時間8監視開始温度[℃]";
                itemGroup.ItemArray[CRI.RI25] = new CNwsReport.CItem("RI25", 0, 0, 6, 6, itemName, true, 220.0);

                itemName = "本加熱時間8監視終了温度[℃]";
                itemGroup.ItemArray[CRI.RI26] = new CNwsReport.CItem("RI26", 0, 0, 6, 6, itemName, true, 250.0);

                itemName = "本加熱時間8許容上限[sec]";
                itemGroup.ItemArray[CRI.RI27] = new CNwsReport.CItem("RI27", 0, 0, 6, 6, itemName, true, 60.0);

                itemName = "本加熱時間8許容下限[sec]";
                itemGroup.ItemArray[CRI.RI28] = new CNwsReport.CItem("RI28", 0, 0, 6, 6, itemName, true, 30.0);
                // One group at index 0 of Judge2ConditionRI.
                Judge2ConditionRI.Add(itemGroup);
            }

            public void InitialAnyTextRJ()
            {
                // A new list replaces any earlier one, so free text typed earlier is lost unless
                // it is read again from XML.
                AnyTextRJ = new List<CNwsReport.CItemGroup>();
                string itemName;

                CNwsReport.CItemGroup itemGroup;
                // The free-text group is not transferable and has no row or column layout.
                itemGroup = new CNwsReport.CItemGroup
                                ( "任意文字列"                     // ラベル
                                , null                              // リストボックス指定文字列
                                , false                             // 転記の可否
                                , 0                                 // GroupのItem行数
                                , 0                                 // GroupのItem列・行数
                                , CRJ.COUNT_GROUP1);                // ItemGroup要素数
                
                itemName = "任意文字列";
                // The loop runs with <= RJ10, so slots 0 to 9 are filled, which equals
                // COUNT_GROUP1. The ids run from RJ01 to RJ10, and the labels end in 1 to 10.
                for (int valueCount = 0; valueCount <= CRJ.RJ10; valueCount++)
                {
                    // This long overload has all six leading numbers at 0 and passes 1, 1 and 20
                    // after them. Each slot defaults to an empty string, not to its label.
                    itemGroup.ItemArray[valueCount] = new CNwsReport.CItem("RJ" + (valueCount + 1).ToString("d2"), 0, 0, 0, 0, 0, 0, 1, 1, 20, itemName + (valueCount + 1).ToString(), true, "");
                }
                // One group at index 0 of AnyTextRJ, with ten slots.
                AnyTextRJ.Add(itemGroup);
            }
        }
    }
}
