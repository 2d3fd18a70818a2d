/*
 * Grid helpers for the report screens. They build a title-and-values setting grid, compare and
 * normalise numeric strings, paste clipboard text on Ctrl+V, and colour or mark a cell by its
 * judgement. A paste runs from KeyDown to PasteBlock, which splits the text into lines, and then
 * to PasteLine, which splits a line at tabs into cells. When item groups are passed in, each
 * pasted cell is also handed to CItemTool.LimitReportFileData. The two-argument KeyDown passes no
 * groups, so its pastes skip that call.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System;

namespace N01Report
{
    public class CReportTool
    {
        /// <summary>
        /// Column indexes of the setting grid. The title is in column 0 and values start in column
        /// 1.
        /// </summary>
        public const int COL0_TEXT = 0;
        public const int COL1_DATA = 1;


        /// <summary>
        /// Rebuilds the grid with a title column, followed by either columnCount columns headed
        /// from dataNumberTextList or one blank column. When columnCount is above 1,
        /// dataNumberTextList needs at least columnCount entries.
        /// </summary>
        public static void InitialDataGridViewReportSetting(
            DataGridView dataGridView, string title, int columnCount, List<string> dataNumberTextList)
        {
            dataGridView.Columns.Clear();
            dataGridView.Rows.Clear();

            dataGridView.Columns.Add("", title);
            if ((1 < columnCount) && (dataNumberTextList != null))
            {
                for (int numberLoop = 0; numberLoop < columnCount; numberLoop++)
                {
                    dataGridView.Columns.Add("", dataNumberTextList[numberLoop]);
                }
            }
            else
            {
                dataGridView.Columns.Add("", "");
            }


            dataGridView.EnableHeadersVisualStyles = false;
            dataGridView.RowHeadersDefaultCellStyle.BackColor = System.Drawing.Color.Gainsboro;
            foreach (DataGridViewColumn column in dataGridView.Columns)
            {
                column.SortMode =
                    DataGridViewColumnSortMode.NotSortable;
            }


            // A row repeating the title and the labels is added unless the title is empty and no
            // list is given. With columnCount 1 and a list, that row holds the title and an empty
            // value.
            if ((title != "") || (dataNumberTextList != null))
            {
                dataGridView.Rows.Add();
                int rowIndex = dataGridView.Rows.Count - 1;
                dataGridView.Rows[rowIndex].Cells[COL0_TEXT].Value = title;

                if ((1 < columnCount) && (dataNumberTextList != null))
                {
                    for (int numberLoop = 0; numberLoop < columnCount; numberLoop++)
                    {
                        dataGridView.Rows[rowIndex].Cells[COL1_DATA + numberLoop].Value =
                            dataNumberTextList[numberLoop];
                    }
                }
                else
                {
                    dataGridView.Rows[rowIndex].Cells[COL1_DATA].Value = "";
                }
            }

            return;
        } // end of InitialDataGridViewReportSetting

        /// <summary>
        /// Compares the two strings as numbers, so "1.0" equals "1". An unparsable string counts as
        /// 0, so "abc" equals "0".
        /// </summary>
        public static bool IsEqualDoubleString(string data1, string data2)
        {
            double data1_d = CDataTool.GetDoubleData(data1);
            double data2_d = CDataTool.GetDoubleData(data2);

            return (data1_d == data2_d) ? true : false;
        } // end of IsEqualDoubleString

        /// <summary>
        /// Round-trips the text through double to normalise it: "1.50" becomes "1.5", and
        /// unparsable text becomes "0".
        /// </summary>
        public static string FormatDoubleString(string data)
        {
            return (CDataTool.GetDoubleData(data)).ToString();
        } // end of FormatDoubleString



        /// <summary>
        /// Handler for grids without item groups. It tests only the Control bit, so Ctrl+Shift+V
        /// pastes as well.
        /// </summary>
        public static void KeyDown(object sender, KeyEventArgs e)
        {
            DataGridView dataGridView = (DataGridView)sender;

            if (e.KeyCode == Keys.V && (e.Modifiers & Keys.Control) == Keys.Control)
            {
                PasteBlock(dataGridView, null);
            }
            return;
        } // end of KeyDown

        /// <summary>
        /// Same handler, but it passes the item groups on, so every pasted cell goes through
        /// CItemTool.LimitReportFileData.
        /// </summary>
        public static void KeyDown(object sender, KeyEventArgs e,
            List<List<CNwsReport.CItemGroup>> itemGroupListList
            )
        {
            DataGridView dataGridView = (DataGridView)sender;

            if (e.KeyCode == Keys.V && (e.Modifiers & Keys.Control) == Keys.Control)
            {
                PasteBlock(dataGridView, itemGroupListList);
            }
            return;
        } // end of KeyDown

        /// <summary>
        /// Pastes clipboard text starting at the current cell. Text with CRLF fills consecutive
        /// rows line by line. Text with tabs but no CRLF fills one row. Any other text is written
        /// whole into every selected cell.
        /// </summary>
        private static void PasteBlock(DataGridView dataGridView,
            List<List<CNwsReport.CItemGroup>> itemGroupListList)
        {
            int startRowIndex = dataGridView.CurrentCell.RowIndex;
            int startColumnIndex = dataGridView.CurrentCell.ColumnIndex;

            if ((0 <= startRowIndex) || (0 <= startColumnIndex))
            {
                IDataObject dataObject = Clipboard.GetDataObject();

                if (dataObject.GetDataPresent(DataFormats.Text))
                {
                    string dataString = (string)dataObject.GetData(DataFormats.UnicodeText);

                    if (0 <= dataString.IndexOf("\r\n"))
                    {
                        // For example, "1\t2\r\n3\t4\r\n" becomes "1\t2\r3\t4\r" and splits into
                        // "1\t2", "3\t4" and "". The trailing empty piece is skipped. A skipped
                        // empty line still uses up a row, because the target row is startRowIndex
                        // + loop.
                        dataString = dataString.Replace("\r\n", "\r");
                        string[] buffers = dataString.Split('\r');

                        for (int loop = 0; loop < buffers.Length; loop++)
                        {
                            if (buffers[loop] == "")
                            {
                                continue;
                            }

                            // Lines that would fall past the last grid row are dropped.
                            if (dataGridView.Rows.Count <= startRowIndex + loop)
                            {
                                break;
                            }

                            PasteLine(dataGridView, buffers[loop], startRowIndex + loop, startColumnIndex,
                                itemGroupListList);
                        }
                    }
                    else if (0 <= dataString.IndexOf("\t"))
                    {
                        PasteLine(dataGridView, dataString, startRowIndex, startColumnIndex, itemGroupListList);
                    }
                    else
                    {
                        foreach (DataGridViewCell cell in dataGridView.SelectedCells)
                        {
                            cell.Value = dataString;

                            if (itemGroupListList != null)
                            {
                                CItemTool.LimitReportFileData(dataGridView, cell.RowIndex, cell.ColumnIndex,
                                    itemGroupListList);
                            }
                        }
                    }
                }
            }

            return;
        } // end of PasteBlock

        /// <summary>
        /// Writes the tab-separated values of one line rightward from column in the given row. It
        /// stops at the row's last cell, so extra values are dropped.
        /// </summary>
        private static void PasteLine(DataGridView dataGridView, string buffer,
            int row, int column, List<List<CNwsReport.CItemGroup>> itemGroupListList)
        {
            string[] stringArray = buffer.Split('\t');
            for (int loop = 0; loop < stringArray.Length; loop++)
            {
                if (dataGridView.Rows[row].Cells.Count <= column + loop)
                {
                    break;
                }

                dataGridView.Rows[row].Cells[column + loop].Value = stringArray[loop];

                if (itemGroupListList != null)
                {
                    CItemTool.LimitReportFileData(dataGridView, row, column + loop, itemGroupListList);
                }
            }

            return;
        } // end of PasteLine





        /// <summary>
        /// Styles a cell by its judgement. OK gets black regular text. NG turns red and bold only
        /// where indicateMark asks for it. The font is replaced only when the grid has a font.
        /// </summary>
        public static void UpdateCellAttribute(DataGridView dataGridView,
            DataGridViewCell cell, CNwsReport.JUDGEMENT judgement,
            CItemTool.CIndicateMark indicateMark)
        {
            switch (judgement)
            {
                case CNwsReport.JUDGEMENT.OK:
                    cell.Style.ForeColor = Color.Black;
                    if (dataGridView.Font != null)
                    {
                        cell.Style.Font = new Font(dataGridView.Font, System.Drawing.FontStyle.Regular);
                    }

                    // The "O " prefix, like "X " below, is put in front of the current value, so
                    // each call adds one more prefix.
                    if (indicateMark.IsAddMark)
                    {
                        cell.Value = "O " + cell.Value.ToString();
                    }
                    break;

                case CNwsReport.JUDGEMENT.NG:

                    if (indicateMark.IsRedCharacter)
                    {
                        cell.Style.ForeColor = Color.Red;
                    }
                    else
                    {
                        cell.Style.ForeColor = Color.Black;
                    }

                    if (dataGridView.Font != null)
                    {
                        if (indicateMark.IsBoldCharacter)
                        {
                            cell.Style.Font = new Font(dataGridView.Font, System.Drawing.FontStyle.Bold);
                        }
                        else
                        {
                            cell.Style.Font = new Font(dataGridView.Font, System.Drawing.FontStyle.Regular);
                        }
                    }

                    if (indicateMark.IsAddMark)
                    {
                        cell.Value = "X " + cell.Value.ToString();
                    }
                    break;

                // NONE and any other value reset the colour and font and leave the cell value
                // without a mark.
                case CNwsReport.JUDGEMENT.NONE:
                default:
                    cell.Style.ForeColor = Color.Black;
                    if (dataGridView.Font != null)
                    {
                        cell.Style.Font = new Font(dataGridView.Font, System.Drawing.FontStyle.Regular);
                    }
                    break;
            }

            return;
        } // end of UpdateCellAttribute

    } // end of CReportTool


}
