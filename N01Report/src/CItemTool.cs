/*
 * Keeps report base settings and per-item layout, and moves them between XML elements and
 * DataGridView editors. WriteXmlBaseSetting and WriteXmlItemGroup append child elements to a
 * caller-supplied node. ReadXmlBaseSetting and GetItemFromNode read them back into objects that
 * already exist: the lists built by the CBaseSetting constructor, and item arrays matched by Id.
 * They index into these objects and never add entries. For editing, UpdateData fills a grid with
 * one row per item, CellEndEdit clamps each edited cell through LimitReportFileData, and
 * GetSetting copies the rows back into the items and reports whether anything changed. The title
 * and channel grids follow the same pattern of filling a grid and then reading it back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace N01Report
{
    public class CItemTool
    {
        /// <summary>
        /// Column indexes of the item grid, in the same order InitialDataGridViewReportSetting adds
        /// its columns, plus the range limits LimitReportFileData applies when a cell is edited.
        /// </summary>
        public  class CCol
        {
            public const int ID = 0;
            public const int NAME = 1;
            public const int PAGE = 2;
            public const int TABLE = 3;
            public const int ITEM_TEXT_C = 4;
            public const int ITEM_TEXT_R = 5;
            public const int ITEM_DATA_C = 6;
            public const int ITEM_DATA_R = 7;
            public const int STEP = 8;
            public const int ISVERTICAL = 9;
            /// <summary>
            /// COUNT is the index of the EnableCount column, the eleventh column; it is not the
            /// number of columns.
            /// </summary>
            public const int COUNT = 10;
            public const int ITEM_NAME = 0;
            public const int ITEM_DATA = 1;
            /// <summary>
            /// Bounds for position and step cells. The enable count uses ENABLE_COUNT_MIN as its
            /// lower bound, and its upper bound comes from the item's MaxCount capped at 999.
            /// </summary>
            public const int POSITION_MIN = 0;
            public const int POSITION_MAX = 999;
            public const int STEP_MIN = 1;
            public const int STEP_MAX = 999;
            public const int ENABLE_COUNT_MIN = 1;
        }

        /// <summary>
        /// Decides how result values are marked. WriteXmlBaseSetting stores the three flags as
        /// attributes of one ResultIndicateMark element, and UpdateIndicateImageSample previews
        /// them on two labels.
        /// </summary>
        public class CIndicateMark
        {
            public bool IsRedCharacter { get; set; }
            public bool IsBoldCharacter { get; set; }
            public bool IsAddMark { get; set; }

            /// <summary>
            /// Defaults are red characters, regular weight and no mark prefix.
            /// </summary>
            public CIndicateMark()
            {
                this.IsRedCharacter = true;
                this.IsBoldCharacter = false;
                this.IsAddMark = false;
            }

            /// <summary>
            /// Copies the three flags into a new object, so changing the copy's properties leaves
            /// the source unchanged.
            /// </summary>
            public CIndicateMark(CIndicateMark indicateMark)
            {
                this.IsRedCharacter = indicateMark.IsRedCharacter;
                this.IsBoldCharacter = indicateMark.IsBoldCharacter;
                this.IsAddMark = indicateMark.IsAddMark;
            }
        }

        public class CBaseSetting
        {
            /// <summary>
            /// Assigned to PageCount by the constructor. The title lists themselves are always
            /// built with five pages, whatever PageCount holds.
            /// </summary>
            public  const int DEFAULT_PAGE_COUNT = 2;

            public  const int DEFAULT_TABLE_COUNT = 1;

            public string ReportProjectName { get; set; }

            public CNwsReport.ENUM_REPORT_MODE ReportMode { get; set; }

            public bool IsStandardReport { get; set; }

            public bool IsEnableReportFileFormat { get; set; }

            public string ReportFileFormatPathAndName { get; set; }

            public int PageCount { get; set; }

            public List<string> PageTitleList { get; set; }

            public List<int> TableCountList { get; set; }

            public List<List<string>> TableTitleListList { get; set; }

            public CIndicateMark IndicateMark { get; set; }

            public List<string> ChannelTextList { get; set; }

            public List<string> ZoneTextList { get; set; }

            public List<string> RecipeTextList { get; set; }

            /// <summary>
            /// Builds fixed-size lists. There are five page titles "Sheet1" to "Sheet5", each with
            /// a table count of 1 and ten table titles "Table1" to "Table10". There are also six
            /// channel names "CH1" to "CH6", twenty zone names and ten recipe names. The XML
            /// readers assign entries by index into these lists, so these sizes are the most a
            /// loaded file can fill.
            /// </summary>
            public CBaseSetting(CNwsReport.ENUM_REPORT_MODE reportMode)
            {
                this.ReportMode = reportMode;
                this.ReportProjectName = "";
                this.IsStandardReport = true;
                this.IsEnableReportFileFormat = false;
                // Default template path under the application's startup folder.
                // IsEnableReportFileFormat starts false alongside it.
                this.ReportFileFormatPathAndName = Application.StartupPath + @"\Report\Form\ReportFormat1.xlsx";
                this.PageCount = DEFAULT_PAGE_COUNT;
                this.PageTitleList = new List<string>();
                this.TableCountList = new List<int>();
                this.TableTitleListList = new List<List<string>>();
                for (int i = 0; i < 5; i++)
                {
                    this.PageTitleList.Add("Sheet" + (1 + i).ToString());
                    this.TableCountList.Add(1);
                    List<string> list = new List<string>();
                    for (int j = 0; j < 10; j++)
                    {
                        list.Add("Table" + (1 + j).ToString());
                    }
                    this.TableTitleListList.Add(list);
                }
                this.IndicateMark = new CIndicateMark();
                this.ChannelTextList = new List<string>();
                for (int i = 1; i <= 6; i++)
                {
                    this.ChannelTextList.Add("CH" + i.ToString());
                }
                // Zone and recipe labels are numbered from 1. WriteXmlBaseSetting does not save
                // them, so they keep these defaults across a save and load.
                this.ZoneTextList = new List<string>();
                for (int i = 1; i <= 20; i++)
                {
                    this.ZoneTextList.Add("ゾーン" + i.ToString());
                }
                this.RecipeTextList = new List<string>();
                for (int i = 1; i <= 10; i++)
                {
                    this.RecipeTextList.Add("レシピ" + i.ToString());
                }
            }
        }

        public const int DISABLE = 0;

        /// <summary>
        /// Appends the base-setting elements under node1 in a fixed order. ReadXmlBaseSetting
        /// matches children by element name, so the order does not matter when reading. PageCount,
        /// TableCountList and the zone and recipe lists are not written.
        /// </summary>
        public static void WriteXmlBaseSetting(XmlDocument xmlDoc, XmlElement node1, CBaseSetting baseSetting)
        {
            // base setting.
            XmlElement nodeParent = xmlDoc.CreateElement("ReportProjectName");
            nodeParent.InnerText = baseSetting.ReportProjectName;
            node1.AppendChild(nodeParent);
            nodeParent = xmlDoc.CreateElement("ReportMode");
            // The mode is stored as the integer value of the enum. The reader maps any number
            // other than MODE1_REFLOW's value back to MODE0_GENERAL.
            nodeParent.InnerText = ((int)baseSetting.ReportMode).ToString();
            node1.AppendChild(nodeParent);
            nodeParent = xmlDoc.CreateElement("ReportFileFormatPathAndName");
            // bool.ToString gives "True" or "False", which bool.TryParse accepts when reading.
            nodeParent.SetAttribute("Enable", baseSetting.IsEnableReportFileFormat.ToString());
            nodeParent.InnerText = baseSetting.ReportFileFormatPathAndName;
            node1.AppendChild(nodeParent);
            // Writes one Page element per page title, with a 1-based Page attribute. Index 0
            // becomes Page="1", and each table title inside it gets its own 1-based Table
            // attribute.
            for (int i = 0; i < baseSetting.PageTitleList.Count; i++)
            {
                nodeParent = xmlDoc.CreateElement("Page");
                nodeParent.SetAttribute("Page", (i + 1).ToString());
                XmlElement node = xmlDoc.CreateElement("PageTitle");
                node.InnerText = baseSetting.PageTitleList[i];
                nodeParent.AppendChild(node);
                for (int j = 0; j < baseSetting.TableTitleListList[i].Count; j++)
                {
                    node = xmlDoc.CreateElement("TableTitle");
                    node.SetAttribute("Table", (j + 1).ToString());
                    node.InnerText = baseSetting.TableTitleListList[i][j];
                    nodeParent.AppendChild(node);
                }
                node1.AppendChild(nodeParent);
            }
            nodeParent = xmlDoc.CreateElement("IsStandardReport");
            nodeParent.InnerText = baseSetting.IsStandardReport.ToString();
            node1.AppendChild(nodeParent);
            nodeParent = xmlDoc.CreateElement("ResultIndicateMark");
            nodeParent.SetAttribute("IsRedCharacter", baseSetting.IndicateMark.IsRedCharacter.ToString());
            nodeParent.SetAttribute("IsBoldCharacter", baseSetting.IndicateMark.IsBoldCharacter.ToString());
            nodeParent.SetAttribute("IsAddMark", baseSetting.IndicateMark.IsAddMark.ToString());
            node1.AppendChild(nodeParent);
            for (int i = 0; i < baseSetting.ChannelTextList.Count; i++)
            {
                // The element name "ChennelText" must match the reader's case label exactly, or
                // saved channel names are ignored on load.
                nodeParent = xmlDoc.CreateElement("ChennelText");
                nodeParent.SetAttribute("ch", (i + 1).ToString());
                nodeParent.InnerText = baseSetting.ChannelTextList[i];
                node1.AppendChild(nodeParent);
            }
        }

        /// <summary>
        /// Writes one Group element per group. Its 1-based "No." attribute comes from the group's
        /// position in the list, and GetItemFromNode turns it back into a list index. Each item
        /// gets NameAndText, Attribute and Data children.
        /// </summary>
        public static void WriteXmlItemGroup(XmlDocument xmlDoc, XmlElement node2, List<CNwsReport.CItemGroup> itemGroupList)
        {
            int iGroup = 1;
            foreach (var itemGroup in itemGroupList)
            {
                XmlElement element1 = xmlDoc.CreateElement("Group");
                element1.SetAttribute("No.", iGroup.ToString());
                element1.SetAttribute("Title", itemGroup.Title);
                element1.SetAttribute("IsEnableStandard", itemGroup.IsEnableStandard.ToString());
                foreach (var item in itemGroup.ItemArray)
                {
                    XmlElement element2 = xmlDoc.CreateElement("Item");
                    // The Id attribute is the key GetIndividualItem uses to find the item again.
                    element2.SetAttribute("Id", item.Id);
                    XmlElement element3 = xmlDoc.CreateElement("NameAndText");
                    element3.SetAttribute("Enable", item.IsEnable.ToString());
                    element3.SetAttribute("Name", item.Name);
                    element3.SetAttribute("Text", item.Text);
                    element2.AppendChild(element3);
                    element3 = xmlDoc.CreateElement("Attribute");
                    element3.SetAttribute("Page", item.Page.ToString());
                    element3.SetAttribute("Table", item.Table.ToString());
                    element3.SetAttribute("TextC", item.PositionText.Column.ToString());
                    element3.SetAttribute("TextR", item.PositionText.Row.ToString());
                    element3.SetAttribute("DataC", item.PositionData.Column.ToString());
                    element3.SetAttribute("DataR", item.PositionData.Row.ToString());
                    element3.SetAttribute("Step", item.Step.ToString());
                    element3.SetAttribute("IsVertical", item.IsVertical.ToString());
                    element3.SetAttribute("EnableCount", item.EnableCount.ToString());
                    element2.AppendChild(element3);
                    element3 = xmlDoc.CreateElement("Data");
                    element3.SetAttribute("IsSetting", item.IsSetting.ToString());
                    // Data values are joined with commas. A null entry adds nothing but its comma,
                    // so [1.5, null, 2] becomes "1.5,,2" once the trailing comma is removed.
                    string str = "";
                    foreach (var data in item.DataList)
                    {
                        str += data?.ToString() + ",";
                    }
                    // The trailing comma is cut only when there was at least one value; an empty
                    // list writes an empty string.
                    if (0 < item.DataList.Count)
                    {
                        str = str.Substring(0, str.Length - 1);
                    }
                    element3.InnerText = str;
                    element2.AppendChild(element3);
                    element1.AppendChild(element2);
                }
                node2.AppendChild(element1);
                iGroup++;
            }
        }

        /// <summary>
        /// Reads base-setting children by element name and ignores names it does not know. Because
        /// TryParse outputs 0 or false when it fails, a missing or unreadable attribute sets the
        /// field to 0 or false rather than keeping its earlier value.
        /// </summary>
        public static void ReadXmlBaseSetting(XmlNode node1, CBaseSetting baseSetting)
        {
            // scan name element node.
            int number;
            bool flagValue;
            foreach (XmlNode node in node1.ChildNodes)
            {
                switch (node.Name)
                {
                    case "ReportProjectName":
                        baseSetting.ReportProjectName = node.InnerText;
                        break;
                    case "ReportMode":
                        // A failed parse leaves 0, which falls to the default case and gives
                        // MODE0_GENERAL.
                        int.TryParse(node.InnerText, out number);
                        switch (number)
                        {
                            case (int)CNwsReport.ENUM_REPORT_MODE.MODE1_REFLOW:
                                baseSetting.ReportMode = CNwsReport.ENUM_REPORT_MODE.MODE1_REFLOW;
                                break;
                            default:
                                baseSetting.ReportMode = CNwsReport.ENUM_REPORT_MODE.MODE0_GENERAL;
                                break;
                        }
                        break;
                    case "ReportFileFormatPathAndName":
                        bool.TryParse(((XmlElement)node).GetAttribute("Enable"), out flagValue);
                        baseSetting.IsEnableReportFileFormat = flagValue;
                        baseSetting.ReportFileFormatPathAndName = node.InnerText;
                        break;
                    case "Page":
                        // Converts the 1-based attribute to an index: "2" becomes 1, while "0" or
                        // unreadable text stays 0 and lands on the first page. The index is not
                        // range checked, so it must lie within PageTitleList (five entries from
                        // the constructor).
                        int.TryParse(((XmlElement)node).GetAttribute("Page"), out number);
                        if (0 < number)
                        {
                            number--;
                        }
                        int iPage = number;
                        ReadXmlBaseSettingPage(node, baseSetting, iPage);
                        break;
                    case "IsStandardReport":
                        bool.TryParse(node.InnerText, out flagValue);
                        baseSetting.IsStandardReport = flagValue;
                        break;
                    case "ResultIndicateMark":
                        bool.TryParse(((XmlElement)node).GetAttribute("IsRedCharacter"), out flagValue);
                        baseSetting.IndicateMark.IsRedCharacter = flagValue;
                        bool.TryParse(((XmlElement)node).GetAttribute("IsBoldCharacter"), out flagValue);
                        baseSetting.IndicateMark.IsBoldCharacter = flagValue;
                        bool.TryParse(((XmlElement)node).GetAttribute("IsAddMark"), out flagValue);
                        baseSetting.IndicateMark.IsAddMark = flagValue;
                        break;
                    case "ChennelText":
                        int.TryParse(((XmlElement)node).GetAttribute("ch"), out number);
                        // Only channels 1 to 6 are accepted; for example, "3" writes
                        // ChannelTextList[2]. Out-of-range or unreadable numbers are skipped.
                        if ((0 < number) && (number <= 6))
                        {
                            number--;
                            baseSetting.ChannelTextList[number] = node.InnerText;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Applies one Page element's title and table titles at indexPage. Table attributes are
        /// converted from 1-based numbers the same way as pages, and the result must lie within
        /// that page's table title list (ten entries from the constructor).
        /// </summary>
        private static void ReadXmlBaseSettingPage(XmlNode node2, CBaseSetting baseSetting, int indexPage)
        {
            int number;
            foreach (XmlNode node in node2.ChildNodes)
            {
                switch (node.Name)
                {
                    case "PageTitle":
                        baseSetting.PageTitleList[indexPage] = node.InnerText;
                        break;
                    case "TableTitle":
                        int.TryParse(((XmlElement)node).GetAttribute("Table"), out number);
                        if (0 < number)
                        {
                            number--;
                        }
                        int iTable = number;
                        baseSetting.TableTitleListList[indexPage][iTable] = node.InnerText;
                        break;
                }
            }
        }

        /// <summary>
        /// Fills existing groups and items from XML; it does not create any. It stops at the first
        /// item whose Id is unknown or whose name or setting flag disagrees, and returns false in
        /// that case.
        /// </summary>
        public static bool GetItemFromNode(XmlNode node2, List<CNwsReport.CItemGroup> itemGroupList)
        {
            bool flag = true;
            int number;
            bool flagValue;
            foreach (XmlElement element1 in node2.ChildNodes)
            {
                if (element1.Name == "Group")
                {
                    // Turns the 1-based "No." into a list index: "1" becomes 0, and 0 or
                    // unreadable text also gives 0. The group at that index must already exist.
                    int.TryParse(element1.GetAttribute("No."), out number);
                    if (0 < number)
                    {
                        number--;
                    }
                    // Title and IsEnableStandard are set before any item is read. A failing item
                    // therefore leaves this group partly updated.
                    itemGroupList[number].Title = element1.GetAttribute("Title");
                    bool.TryParse(element1.GetAttribute("IsEnableStandard"), out flagValue);
                    itemGroupList[number].IsEnableStandard = flagValue;
                    var itemArray = itemGroupList[number].ItemArray;
                    foreach (XmlElement element2 in element1.ChildNodes)
                    {
                        if (element2.Name == "Item")
                        {
                            // flag is overwritten for each Item. The break straight after it
                            // ensures a later success cannot hide an earlier failure.
                            flag = GetIndividualItem(element2, itemArray);
                        }
                        if (!flag)
                        {
                            break;
                        }
                    }
                }
                // Carries an item failure out of the group loop as well, so later groups are left
                // untouched.
                if (!flag)
                {
                    break;
                }
            }
            return flag;
        }

        /// <summary>
        /// Looks the item up by its Id attribute, then applies NameAndText, Attribute and Data in
        /// document order. An Id that no item has, or a false flag, stops any later children from
        /// being read.
        /// </summary>
        private static bool GetIndividualItem(XmlElement node4, CNwsReport.CItem[] itemArray)
        {
            bool flag = true;
            int number;
            bool flagValue;
            CNwsReport.CItem item = GetItemFromItemArray(node4.GetAttribute("Id"), itemArray);
            if (item == null)
            {
                return false;
            }
            foreach (XmlElement element3 in node4.ChildNodes)
            {
                string[] strArray;
                string name = element3.Name;
                switch (name)
                {
                    case "NameAndText":
                        // On a name mismatch, Text and IsEnable keep their values. This break
                        // leaves only the switch; the check after the switch ends the loop.
                        if (item.Name != element3.GetAttribute("Name"))
                        {
                            flag = false;
                            break;
                        }
                        item.Text = element3.GetAttribute("Text");
                        bool.TryParse(element3.GetAttribute("Enable"), out flagValue);
                        item.IsEnable = flagValue;
                        break;
                    case "Attribute":
                        int.TryParse(element3.GetAttribute("Page"), out number);
                        // Page is capped at 5 and Table at 10; for example, Page="7" is stored as
                        // 5. There is no lower bound here, and unreadable text gives 0.
                        if (5 < number) number = 5;
                        item.Page = number;
                        int.TryParse(element3.GetAttribute("Table"), out number);
                        if (10 < number) number = 10;
                        item.Table = number;
                        // Positions, step and enable count take the parsed value as it is, or 0
                        // when parsing fails; they are not clamped to the grid's limits.
                        int.TryParse(element3.GetAttribute("TextC"), out number); item.PositionText.Column = number;
                        int.TryParse(element3.GetAttribute("TextR"), out number); item.PositionText.Row = number;
                        int.TryParse(element3.GetAttribute("DataC"), out number); item.PositionData.Column = number;
                        int.TryParse(element3.GetAttribute("DataR"), out number); item.PositionData.Row = number;
                        int.TryParse(element3.GetAttribute("Step"), out number);
                        item.Step = number;
                        bool.TryParse(element3.GetAttribute("IsVertical"), out flagValue);
                        item.IsVertical = flagValue;
                        int.TryParse(element3.GetAttribute("EnableCount"), out number);
                        item.EnableCount = number;
                        break;
                    case "Data":
                        bool.TryParse(element3.GetAttribute("IsSetting"), out flagValue);
                        // A setting-flag mismatch marks failure, but the values below are still
                        // loaded before the loop stops.
                        if (item.IsSetting != flagValue)
                        {
                            flag = false;
                        }
                        // Values are assigned by position and limited by DataList.Count. With
                        // three entries and text "1,2", the first two are replaced and the third
                        // keeps its value. Extra values are ignored. Text-valued items take the
                        // raw fields, and other items take doubles, where an empty or unreadable
                        // field becomes 0. An empty Data element still splits into one empty
                        // field, so the first entry becomes "" or 0.
                        strArray = element3.InnerText.Split(',');
                        for (int i = 0; i < item.DataList.Count; i++)
                        {
                            if (i < strArray.Length)
                            {
                                if (item.IsString)
                                {
                                    item.DataList[i] = strArray[i];
                                }
                                else
                                {
                                    double d;
                                    double.TryParse(strArray[i], out d);
                                    item.DataList[i] = d;
                                }
                            }
                        }
                        break;
                }
                if (!flag)
                {
                    break;
                }
            }
            return flag;
        }

        /// <summary>
        /// Rebuilds the grid for one group and selects the Page cell of the first row. The group
        /// therefore needs at least one item. Rows follow ItemArray order, which GetSetting relies
        /// on when copying back.
        /// </summary>
        public static void UpdateData(DataGridView dataGridView, CNwsReport.CItemGroup itemGroup)
        {
            InitialDataGridViewReportSetting(dataGridView);
            AppendDataGridViewReportSetting(dataGridView, itemGroup);
            dataGridView.CurrentCell = dataGridView[CCol.PAGE, 0];
        }

        /// <summary>
        /// Columns are added in the order of the CCol indexes. Adding, removing or reordering a
        /// column here means changing CCol too.
        /// </summary>
        private static void InitialDataGridViewReportSetting(DataGridView dataGridView)
        {
            dataGridView.Columns.Clear();
            dataGridView.Rows.Clear();
            dataGridView.Columns.Add("", CText2.TextReportSettingItem.RowTitle.ItemId);
            dataGridView.Columns.Add("", CText2.TextReportSettingItem.RowTitle.ItemName);
            dataGridView.Columns.Add("", CText2.TextReportSettingItem.RowTitle.PageTitle);
            dataGridView.Columns.Add("", CText2.TextReportSettingItem.RowTitle.TableTitle);
            dataGridView.Columns.Add("", CText2.TextReportSettingItem.RowTitle.TextColumn);
            dataGridView.Columns.Add("", CText2.TextReportSettingItem.RowTitle.TextRow);
            dataGridView.Columns.Add("", CText2.TextReportSettingItem.RowTitle.DataColumn);
            dataGridView.Columns.Add("", CText2.TextReportSettingItem.RowTitle.DataRow);
            dataGridView.Columns.Add("", CText2.TextReportSettingItem.RowTitle.Step);
            dataGridView.Columns.Add("", CText2.TextReportSettingItem.RowTitle.Vertical);
            dataGridView.Columns.Add("", CText2.TextReportSettingItem.RowTitle.EnableCount);
            // Turning off header visual styles lets the Gainsboro row-header background set below
            // take effect.
            dataGridView.EnableHeadersVisualStyles = false;
            dataGridView.RowHeadersDefaultCellStyle.BackColor = Color.Gainsboro;
            foreach (DataGridViewColumn column in dataGridView.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;//禁止點標題排序
            }
        }

        /// <summary>
        /// Adds one row per item. The Id and name cells are made read-only and greyed, so only the
        /// layout columns can be edited.
        /// </summary>
        private static void AppendDataGridViewReportSetting(DataGridView dataGridView, CNwsReport.CItemGroup itemGroup)
        {
            foreach (var item in itemGroup.ItemArray)
            {
                dataGridView.Rows.Add(new object[]
                {
                    item.Id, item.Name, item.Page, item.Table,
                    item.PositionText.Column, item.PositionText.Row, item.PositionData.Column, item.PositionData.Row,
                    item.Step, item.IsVertical, item.EnableCount
                });
                dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[0].ReadOnly = true;
                dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[0].Style.BackColor = Color.Gainsboro;
                dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[1].ReadOnly = true;
                dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[1].Style.BackColor = Color.Gainsboro;
            }
        }

        /// <summary>
        /// An empty cell returns false without any check. Otherwise the current cell is limited,
        /// and the result is true when its value was rewritten.
        /// </summary>
        public static bool CellEndEdit(DataGridView dataGridView, List<List<CNwsReport.CItemGroup>> itemGroupListList)
        {
            if (dataGridView.CurrentCell.Value == null) return false;
            return LimitReportFileData(dataGridView, dataGridView.CurrentCell.RowIndex, dataGridView.CurrentCell.ColumnIndex, itemGroupListList);
        }

        /// <summary>
        /// Finds the row's item by the text of its Id cell, then checks the edited column. An
        /// unreadable value restores the item's stored value, and an out-of-range value is clamped.
        /// For example, a Step of "0" becomes 1, and "abc" becomes item.Step. The Id and name
        /// columns match no case and return false.
        /// </summary>
        public static bool LimitReportFileData(DataGridView dataGridView, int indexRow, int indexColumn, List<List<CNwsReport.CItemGroup>> itemGroupListList)
        {
            DataGridViewCell dataGridViewCell = dataGridView.Rows[indexRow].Cells[indexColumn];
            bool reWrite = false;
            // If no item has this Id, GetItemFromId returns the first item of the first group, and
            // that item's values are used for restoring.
            CNwsReport.CItem item = GetItemFromId(itemGroupListList, dataGridView[CCol.ID, indexRow].Value.ToString());
            switch (indexColumn)
            {
                case CCol.PAGE:
                    reWrite = SetLimitedReportFileData(dataGridViewCell, CCol.POSITION_MIN, 5, item.Page);
                    break;
                case CCol.TABLE:
                    reWrite = SetLimitedReportFileData(dataGridViewCell, CCol.POSITION_MIN, 10, item.Table);
                    break;
                case CCol.ITEM_TEXT_C:
                    reWrite = SetLimitedReportFileData(dataGridViewCell, CCol.POSITION_MIN, CCol.POSITION_MAX, item.PositionText.Column);
                    break;
                case CCol.ITEM_TEXT_R:
                    reWrite = SetLimitedReportFileData(dataGridViewCell, CCol.POSITION_MIN, CCol.POSITION_MAX, item.PositionText.Row);
                    break;
                case CCol.ITEM_DATA_C:
                    reWrite = SetLimitedReportFileData(dataGridViewCell, CCol.POSITION_MIN, CCol.POSITION_MAX, item.PositionData.Column);
                    break;
                case CCol.ITEM_DATA_R:
                    reWrite = SetLimitedReportFileData(dataGridViewCell, CCol.POSITION_MIN, CCol.POSITION_MAX, item.PositionData.Row);
                    break;
                case CCol.STEP:
                    reWrite = SetLimitedReportFileData(dataGridViewCell, CCol.STEP_MIN, CCol.STEP_MAX, item.Step);
                    break;
                case CCol.ISVERTICAL:
                    bool isVertical;
                    // Any text bool.TryParse accepts, such as "true" or "False", is kept. Anything
                    // else is replaced by the item's stored IsVertical.
                    if (bool.TryParse(dataGridViewCell.Value.ToString(), out isVertical))
                    {
                        reWrite = false;
                    }
                    else
                    {
                        reWrite = true;
                        dataGridViewCell.Value = item.IsVertical;
                    }
                    break;
                case CCol.COUNT:
                    int maxCount;
                    // The upper limit is the item's MaxCount capped at 999. A MaxCount of 20
                    // allows 1 to 20, and 5000 allows 1 to 999.
                    if (item.MaxCount < 999) maxCount = item.MaxCount;
                    else maxCount = 999;
                    reWrite = SetLimitedReportFileData(dataGridViewCell, CCol.ENABLE_COUNT_MIN, maxCount, item.EnableCount);
                    break;
            }
            return reWrite;
        }

        /// <summary>
        /// Returns true when it rewrites the cell. Text that is not an integer is replaced by
        /// savedData, which is not itself range checked. Otherwise a value below min or above max
        /// is clamped. With min 0 and max 5, "-2" becomes 0, "9" becomes 5 and "3" is left as it
        /// is.
        /// </summary>
        private static bool SetLimitedReportFileData(DataGridViewCell dataGridViewCell, int min, int max, int savedData)
        {
            int number;
            bool reWrite = false;
            if (!int.TryParse(dataGridViewCell.Value.ToString(), out number))
            {
                reWrite = true;
                dataGridViewCell.Value = savedData;
            }
            else
            {
                if (number < min)
                {
                    reWrite = true;
                    dataGridViewCell.Value = min;
                }
                else
                {
                    if (max < number)
                    {
                        reWrite = true;
                        dataGridViewCell.Value = max;
                    }
                }
            }
            return reWrite;
        }

        /// <summary>
        /// Searches every group list in order and returns the first item with a matching Id. When
        /// there is no match it falls back to the first item of the first group, so that group must
        /// have at least one item.
        /// </summary>
        public static CNwsReport.CItem GetItemFromId(List<List<CNwsReport.CItemGroup>> itemGroupListList, string id)
        {
            foreach (var itemGroupList in itemGroupListList)
            {
                foreach (var itemGroup in itemGroupList)
                {
                    foreach (var item in itemGroup.ItemArray)
                    {
                        if (item.Id == id)
                        {
                            return item;
                        }
                    }
                }
            }
            return itemGroupListList[0][0].ItemArray[0];
        }

        /// <summary>
        /// Copies each row from indexRow onward into the item at the same index, and returns true
        /// if any field changed. Grid text that does not parse is stored as 0 or false.
        /// </summary>
        public static bool GetSetting(DataGridView dataGridView, int indexRow, CNwsReport.CItem[] itemArray)
        {
            bool flag = false;
            int number;
            bool flagValue;

            // The loop is bounded by the item array, not the grid. The grid must therefore have at
            // least itemArray.Length rows, in ItemArray order as UpdateData builds them.
            for (int i = indexRow; i < itemArray.Length; i++)
            {
                int.TryParse(dataGridView.Rows[i].Cells[CCol.PAGE].Value.ToString(), out number);
                if (itemArray[i].Page != number)
                {
                    itemArray[i].Page = number;
                    flag = true;
                }
                int.TryParse(dataGridView.Rows[i].Cells[CCol.TABLE].Value.ToString(), out number);
                if (itemArray[i].Table != number)
                {
                    itemArray[i].Table = number;
                    flag = true;
                }
                int.TryParse(dataGridView.Rows[i].Cells[CCol.ITEM_TEXT_C].Value.ToString(), out number);
                if (itemArray[i].PositionText.Column != number)
                {
                    itemArray[i].PositionText.Column = number;
                    flag = true;
                }
                int.TryParse(dataGridView.Rows[i].Cells[CCol.ITEM_TEXT_R].Value.ToString(), out number);
                if (itemArray[i].PositionText.Row != number)
                {
                    itemArray[i].PositionText.Row = number;
                    flag = true;
                }
                int.TryParse(dataGridView.Rows[i].Cells[CCol.ITEM_DATA_C].Value.ToString(), out number);
                if (itemArray[i].PositionData.Column != number)
                {
                    itemArray[i].PositionData.Column = number;
                    flag = true;
                }
                int.TryParse(dataGridView.Rows[i].Cells[CCol.ITEM_DATA_R].Value.ToString(), out number);
                if (itemArray[i].PositionData.Row != number)
                {
                    itemArray[i].PositionData.Row = number;
                    flag = true;
                }
                int.TryParse(dataGridView.Rows[i].Cells[CCol.STEP].Value.ToString(), out number);
                if (itemArray[i].Step != number)
                {
                    itemArray[i].Step = number;
                    flag = true;
                }
                bool.TryParse(dataGridView.Rows[i].Cells[CCol.ISVERTICAL].Value.ToString(), out flagValue);
                if (itemArray[i].IsVertical != flagValue)
                {
                    itemArray[i].IsVertical = flagValue;
                    flag = true;
                }
                int.TryParse(dataGridView.Rows[i].Cells[CCol.COUNT].Value.ToString(), out number);
                if (itemArray[i].EnableCount != number)
                {
                    itemArray[i].EnableCount = number;
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// Shows one row per page. The first column is a read-only label made of the PageName text
        /// plus a 1-based number, and the second holds the editable title. The title cell of the
        /// first row is selected, so the list must not be empty.
        /// </summary>
        public static void UpdatePageTitleList(DataGridView dataGridView, List<string> titleList)
        {
            dataGridView.Columns.Clear();
            dataGridView.Rows.Clear();
            dataGridView.Columns.Add("", CText2.TextReportSettingItem.BaseSetting.PageName);
            dataGridView.Columns.Add("", CText2.TextReportSettingItem.BaseSetting.PageTitle);
            dataGridView.EnableHeadersVisualStyles = false;
            dataGridView.RowHeadersDefaultCellStyle.BackColor = Color.Gainsboro;
            foreach (DataGridViewColumn column in dataGridView.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;//禁止點標題排序
            }
            string target = CText2.TextReportSettingItem.BaseSetting.PageName;
            for (int i = 0; i < titleList.Count; i++)
            {
                dataGridView.Rows.Add(new object[] 
                {
                    target + (1 + i).ToString(), titleList[i]
                });
                dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[0].ReadOnly = true;
                dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[0].Style.BackColor = Color.Gainsboro;
            }
            dataGridView.CurrentCell = dataGridView[1, 0];
        }

        /// <summary>
        /// Fills up to five grids, one per page, each listing that page's table titles. It stops
        /// early when fewer grids are supplied.
        /// </summary>
        public static void UpdateTableTitleList(List<DataGridView> dataGridViewList, CBaseSetting baseSetting)
        {
            for (int i = 0; i < 5; i++)
            {
                if (dataGridViewList.Count <= i) break;
                DataGridView dataGridView = dataGridViewList[i];
                dataGridView.Columns.Clear();
                dataGridView.Rows.Clear();
                dataGridView.Columns.Add("", CText2.TextReportSettingItem.BaseSetting.TableName);
                dataGridView.Columns.Add("", CText2.TextReportSettingItem.BaseSetting.TableTitle);
                dataGridView.EnableHeadersVisualStyles = false;
                dataGridView.RowHeadersDefaultCellStyle.BackColor = Color.Gainsboro;
                foreach (DataGridViewColumn column in dataGridView.Columns)
                {
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;//禁止點標題排序
                }
                string target = CText2.TextReportSettingItem.BaseSetting.TableName;
                for (int j = 0; j < baseSetting.TableTitleListList[i].Count; j++)
                {
                    dataGridView.Rows.Add(new object[] 
                    {
                        target + (1 + j).ToString(), baseSetting.TableTitleListList[i][j]
                    });
                    dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[0].ReadOnly = true;
                    dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[0].Style.BackColor = Color.Gainsboro;
                }
                dataGridView.CurrentCell = dataGridView[1, 0];
            }
        }

        /// <summary>
        /// Writes edited titles back by row index and returns true if any changed. An empty cell is
        /// first set to "" in the grid so that ToString works, which also saves the title as empty.
        /// The grid needs at least titleList.Count rows.
        /// </summary>
        public static bool GetPageTitleList(DataGridView dataGridView, List<string> titleList)
        {
            bool flag = false;
            for (int i = 0; i < titleList.Count; i++)
            {
                if (dataGridView.Rows[i].Cells[1].Value == null) dataGridView.Rows[i].Cells[1].Value = "";
                if (titleList[i] != dataGridView.Rows[i].Cells[1].Value.ToString())
                {
                    titleList[i] = dataGridView.Rows[i].Cells[1].Value.ToString();
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// Grid j maps to page j, and row i to table i. Here the loop runs over the grid's rows, so
        /// titleListList[j] must have at least that many entries.
        /// </summary>
        public static bool GetTableTitleList(List<DataGridView> dataGridViewList, List<List<string>> titleListList)
        {
            bool flag = false;
            for (int j = 0; j < dataGridViewList.Count; j++)
            {
                DataGridView dataGridView = dataGridViewList[j];
                for (int i = 0; i < dataGridView.Rows.Count; i++)
                {
                    if (dataGridView.Rows[i].Cells[1].Value == null) dataGridView.Rows[i].Cells[1].Value = "";
                    if (titleListList[j][i] != dataGridView.Rows[i].Cells[1].Value.ToString())
                    {
                        titleListList[j][i] = dataGridView.Rows[i].Cells[1].Value.ToString();
                        flag = true;
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Returns the first item whose Id matches, or null. GetIndividualItem treats null as an
        /// unknown Id and fails the read.
        /// </summary>
        private static CNwsReport.CItem GetItemFromItemArray(string itemId, CNwsReport.CItem[] itemArray)
        {
            foreach (var item in itemArray)
            {
                if (item.Id == itemId)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Lists the channels with read-only labels "ch1", "ch2" and so on beside editable names,
        /// then selects the first name cell. The list must not be empty.
        /// </summary>
        public static void UpdateChannelText(DataGridView dataGridView, List<string> channelTextList)
        {
            dataGridView.Columns.Clear();
            dataGridView.Rows.Clear();
            dataGridView.Columns.Add("", "ch");
            dataGridView.Columns.Add("", CText2.TextReportSettingItem.BaseSetting.ChannelText);
            dataGridView.EnableHeadersVisualStyles = false;
            dataGridView.RowHeadersDefaultCellStyle.BackColor = Color.Gainsboro;
            foreach (DataGridViewColumn column in dataGridView.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;//禁止點標題排序
            }
            for (int i = 0; i < channelTextList.Count; i++)
            {
                dataGridView.Rows.Add(new object[] { "ch" + (1 + i).ToString(), channelTextList[i] });
                dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[0].ReadOnly = true;
                dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[0].Style.BackColor = Color.Gainsboro;
            }
            dataGridView.CurrentCell = dataGridView[1, 0];
        }

        /// <summary>
        /// Only the NG label takes the red and bold choices. Both labels get the "O" or "X" mark
        /// prefix when IsAddMark is set. The new Font is built from the label's current font with
        /// only the style replaced.
        /// </summary>
        public static void UpdateIndicateImageSample(Label labelOk, Label labelNg, CIndicateMark indicateMark)
        {
            if (indicateMark.IsRedCharacter)
            {
                labelNg.ForeColor = Color.Red;
            }
            else
            {
                labelNg.ForeColor = Color.Black;
            }
            if (indicateMark.IsBoldCharacter)
            {
                labelNg.Font = new Font(labelNg.Font, FontStyle.Bold);
            }
            else
            {
                labelNg.Font = new Font(labelNg.Font, FontStyle.Regular);
            }
            if (indicateMark.IsAddMark)
            {
                labelOk.Text = "O 123";
                labelNg.Text = "X 123";
            }
            else
            {
                labelOk.Text = "123";
                labelNg.Text = "123";
            }
        }
    }
}
