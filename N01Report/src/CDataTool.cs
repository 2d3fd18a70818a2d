/*
 * Lays a report item group out in a DataGridView, one row per item, and copies the user's edits
 * back. UpdateData clears the grid through InitialView, appends the items with AppendView and
 * places the cursor. GetSetting later reads the rows back into the item array by index, so row n
 * must still hold item n. The other helpers parse strings with a zero fallback, copy a text column
 * back into a list, set the enabled count of some items and test a value against limits.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System;

namespace N01Report
{
    public class CDataTool
    {
        /// <summary>
        /// Column indexes of the item grid. The four fixed columns come first, and data values
        /// start at DATA_TOP.
        /// </summary>
        public class CCol
        {
            public const int ID = 0;
            public const int NAME = 1;
            public const int ENABLE = 2;
            public const int TEXT = 3;
            public const int DATA_TOP = 4;
            public const int ITEM_NAME = 0;
            public const int ITEM_DATA = 1;
        } // end of CCol

        /// <summary>
        /// Rebuilds the grid for one item group. The cursor ends on the first setting item's first
        /// data cell, or becomes null when the group has no setting item.
        /// </summary>
        public static void UpdateData(DataGridView dataGridView, int columnCount,
            CNwsReport.CItemGroup itemGroup)
        {
            DataGridViewCell currentCell = null;

            InitialView(dataGridView, columnCount);
            currentCell = AppendView(dataGridView, itemGroup, currentCell);

            dataGridView.CurrentCell = currentCell;

            return;
        } // end of UpdateData

        /// <summary>
        /// Adds ID, name, an enable check box and text columns, then the data columns. With
        /// columnCount 3 the data columns are headed 1, 2 and 3, for 7 columns in all. With
        /// columnCount 0 or 1, one data column with a blank header is added, for 5.
        /// </summary>
        public static void InitialView(DataGridView dataGridView, int columnCount)
        {
            dataGridView.Columns.Clear();
            dataGridView.Rows.Clear();

            dataGridView.Columns.Add("", CText2.TextReportSettingItem.RowTitle.ItemId);
            dataGridView.Columns.Add("", CText2.TextReportSettingItem.RowTitle.ItemName);
            DataGridViewCheckBoxColumn checkColumn = new DataGridViewCheckBoxColumn();
            checkColumn.HeaderText = CText2.TextReportSettingItem.RowTitle.ItemIsEnable;
            dataGridView.Columns.Add(checkColumn);
            dataGridView.Columns.Add("", CText2.TextReportSettingItem.RowTitle.ItemText);

            if (1 < columnCount)
            {
                for (int colLoop = 1; colLoop <= columnCount; colLoop++)
                {
                    dataGridView.Columns.Add("", colLoop.ToString());
                }
            }
            else
            {
                dataGridView.Columns.Add("", "");
            }

            // Header visual styles are turned off so that the grey row header colour takes effect.
            // Every column is made unsortable.
            dataGridView.EnableHeadersVisualStyles = false;
            dataGridView.RowHeadersDefaultCellStyle.BackColor = System.Drawing.Color.Gainsboro;
            foreach (DataGridViewColumn column in dataGridView.Columns)
            {
                column.SortMode =
                    DataGridViewColumnSortMode.NotSortable;
            }

            return;
        } // end of InitialView

        /// <summary>
        /// Passes currentCell through each call, so it keeps the cell chosen for the first setting
        /// item.
        /// </summary>
        private static DataGridViewCell AppendView(DataGridView dataGridView,
            CNwsReport.CItemGroup itemGroup, DataGridViewCell currentCell)
        {
            foreach (CNwsReport.CItem item in itemGroup.ItemArray)
            {
                currentCell = AppendView(dataGridView, item, currentCell);
            }
            return currentCell;

        } // end of AppendView

        /// <summary>
        /// Adds one row in CCol order: ID, name, enable flag, text and then the data values. It
        /// returns the cursor cell it was given, or the cell chosen here.
        /// </summary>
        public static DataGridViewCell AppendView(DataGridView dataGridView, CNwsReport.CItem item,
            DataGridViewCell currentCell)
        {
            List<object> viewDataList = new List<object>();
            viewDataList.Add(item.Id);
            viewDataList.Add(item.Name);
            viewDataList.Add(item.IsEnable);
            viewDataList.Add(item.Text);

            foreach (object data in item.DataList)
            {
                viewDataList.Add(data);
            }
            // Values past the grid's columns (zones and recipes beyond the shown count) are left
            // out, as .NET's Rows.Add ignores them; Mono's would add cells past the columns.
            dataGridView.Rows.Add(viewDataList.GetRange(0, Math.Min(viewDataList.Count, dataGridView.Columns.Count)).ToArray());

            dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[CCol.ID].ReadOnly = true;
            dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[CCol.ID].Style.BackColor = System.Drawing.Color.Gainsboro;

            dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[CCol.NAME].ReadOnly = true;
            dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[CCol.NAME].Style.BackColor = System.Drawing.Color.Gainsboro;

            // For items that are not settings, every data cell is locked and greyed, which leaves
            // only the enable flag and text editable.
            if (!item.IsSetting)
            {
                for (int loop = 0; loop < item.DataList.Count; loop++)
                {
                    dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[CCol.DATA_TOP + loop].ReadOnly = true;
                    dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[CCol.DATA_TOP + loop].Style.BackColor
                        = System.Drawing.Color.Gainsboro;
                }
            }
            else if (currentCell == null)
            {
                // The first setting item keeps the cursor, and later items leave it unchanged.
                currentCell = dataGridView[CCol.DATA_TOP, dataGridView.Rows.Count - 1];
            }

            return currentCell;
        } // end of AppendView

        /// <summary>
        /// Copies enable flags, text and data values from the grid into itemArray, treating row n
        /// as item n from indexRow to the end of the array. Returns true when any value differed.
        /// An empty grid returns false and leaves the items as they were.
        /// </summary>
        public static bool GetSetting(DataGridView dataGridView, int indexRow, CNwsReport.CItem[] itemArray)
        {
            int loop = 0;

            if (dataGridView.Rows.Count == 0) return false;

            bool fileChanged = false;

            for (loop = indexRow; loop < itemArray.Length; loop++)
            {
                if (itemArray[loop].IsEnable != (bool)dataGridView.Rows[loop].Cells[CCol.ENABLE].Value)
                {
                    itemArray[loop].IsEnable = (bool)dataGridView.Rows[loop].Cells[CCol.ENABLE].Value;
                    fileChanged = true;
                }

                if (itemArray[loop].Text != dataGridView.Rows[loop].Cells[CCol.TEXT].Value.ToString())
                {
                    itemArray[loop].Text = dataGridView.Rows[loop].Cells[CCol.TEXT].Value.ToString();
                    fileChanged = true;
                }

                for (int dataLoop = 0; dataLoop < itemArray[loop].DataList.Count; dataLoop++)
                {
                    // Data values beyond the row's last cell are skipped, because InitialView may
                    // have made fewer data columns than the item holds.
                    if (dataGridView.Rows[loop].Cells.Count <= CCol.DATA_TOP + dataLoop)
                    {
                        break;
                    }

                    // Values are compared as strings, so a stored 5 and a cell holding "5" count
                    // as equal. On a difference, the cell's object is stored as it is.
                    if (itemArray[loop].DataList[dataLoop].ToString()
                        != dataGridView.Rows[loop].Cells[CCol.DATA_TOP + dataLoop].Value.ToString())
                    {
                        itemArray[loop].DataList[dataLoop] = dataGridView.Rows[loop].Cells[CCol.DATA_TOP + dataLoop].Value;
                        fileChanged = true;
                    }
                }
            }

            return fileChanged;
        } // end of GetSetting



        /// <summary>
        /// On failure TryParse leaves 0 in its out value, so "12a" or null gives 0, the same as
        /// "0".
        /// </summary>
        public static int GetIntData(string dataString)
        {
            int dataInteger = 0;
            int.TryParse(dataString, out dataInteger);
            return dataInteger;
        } // end of GetIntData

        public static double GetDoubleData(string dataString)
        {
            double dataDouble = 0.0;
            double.TryParse(dataString, out dataDouble);
            return dataDouble;
        } // end of GetDoubleData

        /// <summary>
        /// decimal.TryParse always assigns its out value, 0 on failure, so dataDecimal needs no
        /// initial value.
        /// </summary>
        public static decimal GetDecimalData(string dataString)
        {
            decimal dataDecimal;
            decimal.TryParse(dataString, out dataDecimal);
            return dataDecimal;
        } // end of GetDecimalData



        /// <summary>
        /// Copies column 1 of the first channelTextList.Count rows into the list and returns true
        /// if any entry changed. The grid needs at least that many rows.
        /// </summary>
        public static bool GetChannelTextList(DataGridView dataGridView,
            List<string> channelTextList)
        {
            bool changed = false;

            for (int row = 0; row < channelTextList.Count; row++)
            {
                // An empty cell is written back into the grid as "", so the comparison has a
                // string and the list entry becomes empty.
                if (dataGridView.Rows[row].Cells[1].Value == null)
                {
                    dataGridView.Rows[row].Cells[1].Value = "";
                }

                if (channelTextList[row] != dataGridView.Rows[row].Cells[1].Value.ToString())
                {
                    channelTextList[row] = dataGridView.Rows[row].Cells[1].Value.ToString();
                    changed = true;
                }
            }

            return changed;
        } // end of GetChannelTextList

        /// <summary>
        /// Sets EnableCount to zoneCount on each item whose MaxCount is 20. All other items keep
        /// their count.
        /// </summary>
        public static void UpdateZoneCount(CNwsReport.CItemGroup itemGroup,
            int zoneCount)
        {
            foreach (CNwsReport.CItem item in itemGroup.ItemArray)
            {
                if (item.MaxCount == 20)
                {
                    item.EnableCount = zoneCount;
                }
            }

            return;
        } // end of UpdateZoneCount

        /// <summary>
        /// Both limits are inclusive. With low 5 and high 10, the values 5 and 10 return true,
        /// while 4.9 and 10.1 return false.
        /// </summary>
        public static bool IsWithinRange(double data, double low, double high)
        {
            if (data < low)
            {
                return false;
            }
            if (high < data)
            {
                return false;
            }
            return true;
        } // end of IsWithinRange

    } // end of CDataTool
}
