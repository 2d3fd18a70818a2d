/*
 * Reads an Excel workbook with NPOI into one 1-based object array per sheet, and writes such
 * arrays to a new workbook (CreateFile) or back into the workbook opened by ReadFile (UpdateFile).
 * ReadFile keeps the opened IWorkbook and a copy of each sheet's values. UpdateFile compares
 * against that copy and writes only cells whose value changed, so untouched cells keep their
 * formulas and formatting. Both writers go through WriteSheet and SetCellValue and name added
 * sheets with GetNewSheetName from SheetNameList. CreateFile and UpdateFile return false for any
 * exception, and ReadFile returns false when the file cannot be opened as a workbook.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace N01Report
{
    /// <summary>
    /// Excel workbook reader/writer (NPOI). Each sheet is held whole as a 1-based object[row, column]
    /// array: index 0 of each axis and entry 0 of DataObjectList are unused, and SheetNameList[p]
    /// names the sheet DataObjectList[p + 1].
    /// </summary>
    public class CExcelBase
    {
        /// <summary>
        /// 1から始まるセル位置（0は未配置）
        /// </summary>
        public class CSheetPosition
        {
            public int Row { get; set; }
            public int Column { get; set; }

            public CSheetPosition(int row, int column)
            {
                this.Row = row;
                this.Column = column;
            }

            /// <summary>
            /// Copies both values, so the new position can be moved without changing the source.
            /// </summary>
            public CSheetPosition(CSheetPosition sheetPosition)
            {
                this.Row = sheetPosition.Row;
                this.Column = sheetPosition.Column;
            }
        }

        /// <summary>
        /// シート毎のセル値（[0]は未使用、配列は[行, 列]で1から）
        /// </summary>
        public List<object[,]> DataObjectList { get; set; }

        /// <summary>
        /// シート名（0から始まるページ順）
        /// </summary>
        public List<string> SheetNameList { get; set; }

        /// <summary>
        /// ReadFileで開いたブック。UpdateFileはこのブックに書き込むので書式とシート名が残る
        /// </summary>
        private IWorkbook Workbook { get; set; }

        /// <summary>
        /// ReadFileで読んだ時点のセル値。UpdateFileは変わったセルだけを書き込む
        /// </summary>
        private List<object[,]> ReadDataObjectList { get; set; }

        /// <summary>
        /// Starts with empty lists and no workbook, so UpdateFile before a successful ReadFile
        /// writes into a new XSSF workbook.
        /// </summary>
        public CExcelBase()
        {
            this.DataObjectList = new List<object[,]>();
            this.SheetNameList = new List<string>();
            this.ReadDataObjectList = new List<object[,]>();
        }

        /// <summary>
        /// 作業域の確保：listCount個のシート（[0]を含む）を行rowCount、列columnCountまで使える大きさで作る
        /// </summary>
        public void InitialDataObjectList(int listCount, int rowCount, int columnCount)
        {
            // Also clears SheetNameList, so new sheets are named "Sheet1", "Sheet2"… unless the
            // caller fills it afterwards. Workbook and ReadDataObjectList are not cleared, so a
            // later UpdateFile still writes into a previously read workbook. Example: (3, 10, 5)
            // gives three object[11, 6] arrays; entries 1 and 2 become sheets with rows 1..10 and
            // columns 1..5, and entry 0 is allocated but never written.
            this.DataObjectList.Clear();
            this.SheetNameList.Clear();
            for (int ixSheet = 0; ixSheet < listCount; ixSheet++)
            {
                this.DataObjectList.Add(new object[rowCount + 1, columnCount + 1]);
            }
        }

        /// <summary>
        /// 新規ブックを作成し、DataObjectList[1..]をシート順に書き込んで保存する
        /// </summary>
        public bool CreateFile(string filePathAndName)
        {
            try
            {
                IWorkbook workbook = new XSSFWorkbook();
                // Starts at 1 because entry 0 is the unused slot; the sheet for entry ixSheet
                // takes its name from SheetNameList[ixSheet - 1].
                for (int ixSheet = 1; ixSheet < this.DataObjectList.Count; ixSheet++)
                {
                    ISheet sheet = workbook.CreateSheet(GetNewSheetName(workbook, ixSheet));
                    // Passing no read copy means every non-empty cell is written.
                    WriteSheet(sheet, this.DataObjectList[ixSheet], null);
                }
                return (Save(workbook, filePathAndName));
            }
            catch
            {
                return (false);
            }
        }

        /// <summary>
        /// ブックを読み込み、シート毎のセル値（空のシートはnull）とシート名を取り出す
        /// Excelファイルでない時はfalse
        /// </summary>
        public bool ReadFile(string filePathAndName)
        {
            // Everything is reset before opening, so a failed read leaves empty lists and no
            // workbook.
            this.DataObjectList.Clear();
            this.SheetNameList.Clear();
            this.ReadDataObjectList.Clear();
            this.Workbook = null;
            try
            {
                using (FileStream stream = new FileStream(filePathAndName, FileMode.Open, FileAccess.Read))
                {
                    this.Workbook = WorkbookFactory.Create(stream);
                }
            }
            catch
            {
                // Any exception here, such as a missing file or a file that is not a workbook, is
                // reported as false.
                return (false);
            }

            // The placeholders keep index p + 1 aligned with workbook sheet p in both value lists.
            this.DataObjectList.Add(null);
            this.ReadDataObjectList.Add(null);
            for (int ixSheet = 0; ixSheet < this.Workbook.NumberOfSheets; ixSheet++)
            {
                ISheet sheet = this.Workbook.GetSheetAt(ixSheet);
                object[,] dataObject = ReadSheet(sheet);
                this.DataObjectList.Add(dataObject);
                // A separate copy is needed because the DataObjectList arrays are the ones callers
                // change. Clone gives a new array, so an edit to DataObjectList[p][r, c] leaves
                // the read value for UpdateFile to compare.
                this.ReadDataObjectList.Add((dataObject == null) ? null : (object[,])dataObject.Clone());
                // A sheet with no values still gets its name, with null in both value lists.
                this.SheetNameList.Add(sheet.SheetName);
            }
            return (true);
        }

        /// <summary>
        /// ReadFileで開いたブックにDataObjectList[1..]の変わったセルだけを書き込み、上書き保存する
        /// 足りないシートはSheetNameListの名前で追加する
        /// </summary>
        public bool UpdateFile(string filePathAndName)
        {
            try
            {
                IWorkbook workbook = this.Workbook ?? new XSSFWorkbook();
                for (int ixSheet = 1; ixSheet < this.DataObjectList.Count; ixSheet++)
                {
                    ISheet sheet;
                    // Entry ixSheet goes to workbook sheet ixSheet - 1. For example, with 2 sheets
                    // in the workbook and DataObjectList.Count 4, entries 1 and 2 update existing
                    // sheets and entry 3 creates a new one.
                    if (ixSheet <= workbook.NumberOfSheets)
                    {
                        sheet = workbook.GetSheetAt(ixSheet - 1);
                    }
                    else
                    {
                        sheet = workbook.CreateSheet(GetNewSheetName(workbook, ixSheet));
                    }
                    // Sheets beyond those read have no read copy, so all their non-empty cells are
                    // written.
                    object[,] readDataObject = (ixSheet < this.ReadDataObjectList.Count) ? this.ReadDataObjectList[ixSheet] : null;
                    WriteSheet(sheet, this.DataObjectList[ixSheet], readDataObject);
                }
                return (Save(workbook, filePathAndName));
            }
            catch
            {
                return (false);
            }
        }

        private static bool Save(IWorkbook workbook, string filePathAndName)
        {
            // FileMode.Create truncates an existing file, so the whole workbook replaces it.
            // Exceptions reach the caller's catch; true means Write completed.
            using (FileStream stream = new FileStream(filePathAndName, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(stream);
            }
            return (true);
        }

        /// <summary>
        /// シート名：SheetNameListの名前（無ければSheet番号）をExcelで使える重複しない名前にする
        /// </summary>
        private string GetNewSheetName(IWorkbook workbook, int ixSheet)
        {
            // Default name from the entry number, e.g. "Sheet3" for entry 3.
            string name = "Sheet" + ixSheet.ToString();
            if ((ixSheet - 1 < this.SheetNameList.Count) && !string.IsNullOrEmpty(this.SheetNameList[ixSheet - 1]))
            {
                name = this.SheetNameList[ixSheet - 1];
            }
            // CreateSafeSheetName replaces characters Excel does not allow in sheet names and
            // limits the name to 31 characters.
            name = WorkbookUtil.CreateSafeSheetName(name);
            string uniqueName = name;
            // Appends "(2)", "(3)"… until no sheet has the name, cutting the base so the result
            // stays within 31 characters; e.g. a taken 31-character name becomes its first 28
            // characters plus "(2)".
            for (int count = 2; workbook.GetSheetIndex(uniqueName) >= 0; count++)
            {
                string suffix = "(" + count.ToString() + ")";
                uniqueName = name.Substring(0, Math.Min(name.Length, 31 - suffix.Length)) + suffix;
            }
            return (uniqueName);
        }

        /// <summary>
        /// シートのA1から最後の値のあるセルまでを1から始まる配列にする。空のシートはnull
        /// </summary>
        private static object[,] ReadSheet(ISheet sheet)
        {
            // The first pass finds how far values reach, so cells that exist only for formatting
            // do not enlarge the array; e.g. a single value in C5 gives rowCount 5, columnCount 3
            // and an object[6, 4].
            int rowCount = 0;
            int columnCount = 0;
            // LastRowNum is the 0-based index of the last row, so the bound is inclusive.
            for (int ixRow = 0; ixRow <= sheet.LastRowNum; ixRow++)
            {
                IRow row = sheet.GetRow(ixRow);
                if (row == null)
                {
                    continue;
                }
                foreach (ICell cell in row.Cells)
                {
                    if (GetCellValue(cell) != null)
                    {
                        rowCount = Math.Max(rowCount, ixRow + 1);
                        columnCount = Math.Max(columnCount, cell.ColumnIndex + 1);
                    }
                }
            }
            // A sheet without any value gives null rather than an empty array, and WriteSheet
            // skips null.
            if (rowCount == 0)
            {
                return (null);
            }

            object[,] dataObject = new object[rowCount + 1, columnCount + 1];
            // The second pass copies values from A1 on; positions without a cell stay null.
            for (int ixRow = 0; ixRow < rowCount; ixRow++)
            {
                IRow row = sheet.GetRow(ixRow);
                if (row == null)
                {
                    continue;
                }
                foreach (ICell cell in row.Cells)
                {
                    if (cell.ColumnIndex < columnCount)
                    {
                        dataObject[ixRow + 1, cell.ColumnIndex + 1] = GetCellValue(cell);
                    }
                }
            }
            return (dataObject);
        }

        /// <summary>
        /// セル値：数値はdouble、文字はstring、真偽はbool（数式はその結果）、空や誤りはnull
        /// </summary>
        private static object GetCellValue(ICell cell)
        {
            // For a formula the cached result type is used, so the last computed value is read
            // rather than the formula text.
            CellType cellType = (cell.CellType == CellType.Formula) ? cell.CachedFormulaResultType : cell.CellType;
            switch (cellType)
            {
                case CellType.Numeric:
                    // Dates are stored as numeric cells, so they arrive here as their
                    // serial-number double.
                    return (cell.NumericCellValue);
                case CellType.String:
                    // Empty strings become null, so they neither extend the sheet's extent nor
                    // differ from an absent cell.
                    return ((cell.StringCellValue == "") ? null : cell.StringCellValue);
                case CellType.Boolean:
                    return (cell.BooleanCellValue);
                default:
                    return (null);
            }
        }

        /// <summary>
        /// nullと空文字でないセルを書き込む。readDataObjectがあれば読んだ時と同じ値のセルは書かない（書式と数式を残す）
        /// </summary>
        private static void WriteSheet(ISheet sheet, object[,] dataObject, object[,] readDataObject)
        {
            // A null array leaves the sheet as it is.
            if (dataObject == null)
            {
                return;
            }
            for (int ixRow = 1; ixRow < dataObject.GetLength(0); ixRow++)
            {
                for (int ixCol = 1; ixCol < dataObject.GetLength(1); ixCol++)
                {
                    object data = dataObject[ixRow, ixCol];
                    // Null and "" are skipped, so a value set to either in DataObjectList leaves
                    // the workbook cell as it was.
                    if ((data == null) || data.Equals(""))
                    {
                        continue;
                    }
                    // A value equal to the one read counts as unchanged: a read 5.0 that is still
                    // 5.0 is skipped and keeps its formula and style. If the caller stored the
                    // string "5" instead, it does not equal 5.0, so it is written, and
                    // SetCellValue turns it into the number 5.
                    if ((readDataObject != null) && (ixRow < readDataObject.GetLength(0)) && (ixCol < readDataObject.GetLength(1))
                        && data.Equals(readDataObject[ixRow, ixCol]))
                    {
                        continue;
                    }
                    // Array indices are 1-based and NPOI's are 0-based, so entry [r, c] goes to
                    // sheet row r - 1, cell c - 1. Missing rows and cells are created, and
                    // existing ones are reused with their style.
                    IRow row = sheet.GetRow(ixRow - 1) ?? sheet.CreateRow(ixRow - 1);
                    ICell cell = row.GetCell(ixCol - 1) ?? row.CreateCell(ixCol - 1);
                    SetCellValue(cell, data);
                }
            }
        }

        /// <summary>
        /// 数値として読める文字列は数値で書く（ExcelのValue2と同じ）
        /// </summary>
        private static void SetCellValue(ICell cell, object data)
        {
            // Only double and bool keep their type. Other values, e.g. an int 3, go through
            // ToString and parsing and are written as 3.0.
            if (data is double)
            {
                cell.SetCellValue((double)data);
            }
            else if (data is bool)
            {
                cell.SetCellValue((bool)data);
            }
            else if (double.TryParse(data.ToString(), NumberStyles.Float, CultureInfo.CurrentCulture, out double value))
            {
                cell.SetCellValue(value);
            }
            else
            {
                // Anything that does not parse is written as text.
                cell.SetCellValue(data.ToString());
            }
        }
    }
}
