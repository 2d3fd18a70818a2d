/*
 * Builds a printable report from a saved graph picture and tables made by CReportView. The
 * constructor chooses between the standard layout (item groups per page) and the custom layout (a
 * table page). SaveHtml writes the same content as an HTML file through CFileHtml. BeginPrint and
 * PrintPage match PrintDocument's BeginPrint and PrintPage events. BeginPrint resets the progress
 * fields. Each PrintPage call draws the picture once, then continues the tables row by row from
 * where the previous page stopped, and sets HasMorePages when a row does not fit. Fonts and
 * colours come from the DataGridView cells.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace N01Report
{
    /// <summary>
    /// Report for printing: the graph picture, then the report tables. Writes the HTML file of the
    /// report with CFileHtml and draws the same content on the pages of a PrintDocument.
    /// </summary>
    public class CReportPrint
    {
        /// <summary>
        /// Points between a cell's border and its text, on each side; TABLE_SPACE is the gap in
        /// points after the picture and after each table.
        /// </summary>
        private const float CELL_PADDING = 3;
        private const float TABLE_SPACE = 10;
        /// <summary>
        /// Converts 1/100 inch to points at 72 points per inch, so a margin of 100 (one inch)
        /// becomes 72 points.
        /// </summary>
        private const float POINT_PER_DISPLAY = 72.0f / 100.0f;

        /// <summary>
        /// グラフ画像
        /// </summary>
        public Image Picture { get; set; }

        /// <summary>
        /// 表示、印刷する表（ページ、表の順）
        /// </summary>
        public List<DataGridView> DataGridViewList { get; set; }

        private CNwsReport NwsReport { get; set; }
        private string BitmapFilePathAndName { get; set; }

        // 標準出力のページ毎のグループ、カスタム出力のページと表（使う方だけ）
        private List<List<CNwsReport.CItemGroup>> PageGroupListList { get; set; }
        /// <summary>
        /// The constructor sets only one of PageGroupListList and TablePage, and SaveHtml chooses
        /// the layout by testing PageGroupListList for null.
        /// </summary>
        private CTablePage TablePage { get; set; }

        // 印刷の進み具合（ページを跨ぐ）
        private bool IsPicturePrinted { get; set; }
        /// <summary>
        /// These are kept across PrintPage calls so the next page resumes at this table and row.
        /// BeginPrint must run first for a print to start from the beginning.
        /// </summary>
        private int IndexDataGridView { get; set; }
        private int IndexRow { get; set; }

        /// <summary>
        /// The layout follows baseSetting.IsStandardReport, as the report window does.
        /// </summary>
        public CReportPrint(CNwsReport nwsReport, string bitmapFilePathAndName,
            List<List<CNwsReport.CItemGroup>> itemGroupListList, CItemTool.CBaseSetting baseSetting)
        {
            this.NwsReport = nwsReport;
            this.BitmapFilePathAndName = bitmapFilePathAndName;
            // A copy of the picture: the file is not kept open (the next print writes it again), and
            // Mono does not show a JPEG that is read from a stream and not copied.
            using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(bitmapFilePathAndName)))
            using (Image image = Image.FromStream(stream))
            {
                this.Picture = new Bitmap(image);
            }

            List<List<DataGridView>> dataGridViewListList;
            if (baseSetting.IsStandardReport)
            {
                this.PageGroupListList = CReportView.GetStandardGroupListList(itemGroupListList);
                dataGridViewListList = CReportView.CreateStandardView(this.PageGroupListList, baseSetting.IndicateMark);
            }
            else
            {
                this.TablePage = CReportView.CreateTablePage(itemGroupListList, baseSetting);
                dataGridViewListList = CReportView.CreateCustomView(this.TablePage, baseSetting.IndicateMark);
            }
            // The page grouping is not kept for printing: tables follow one another, and pages
            // break only where rows run out of space.
            this.DataGridViewList = dataGridViewListList.SelectMany(dataGridViewList => dataGridViewList).ToList();
        }

        /// <summary>
        /// HTMLファイル：画像と表（標準出力はグループ毎、カスタム出力はページ、表毎）
        /// </summary>
        public bool SaveHtml(string htmlFilePathAndName)
        {
            CFileHtml fileHtml = new CFileHtml(this.NwsReport);
            fileHtml.CreateHtmlFileHeader(this.BitmapFilePathAndName);
            // Null means the constructor took the custom branch, so TablePage is set.
            if (this.PageGroupListList != null)
            {
                foreach (List<CNwsReport.CItemGroup> pageGroupList in this.PageGroupListList)
                {
                    foreach (CNwsReport.CItemGroup itemGroup in pageGroupList)
                    {
                        fileHtml.CreateListImageStandard(itemGroup);
                    }
                }
            }
            else
            {
                fileHtml.CreateListImageCustom(this.TablePage);
            }
            fileHtml.CreateHtmlFileFooter();
            return (fileHtml.Save(htmlFilePathAndName));
        }

        public void BeginPrint(object sender, PrintEventArgs e)
        {
            // Resetting here lets the same document be printed again, starting with the picture
            // and the first row.
            this.IsPicturePrinted = false;
            this.IndexDataGridView = 0;
            this.IndexRow = 0;
        }

        /// <summary>
        /// 1ページ分を描く：最初のページに画像（用紙の幅に合わせる）、続けて表を行単位で。入りきらない行は次のページ
        /// </summary>
        public void PrintPage(object sender, PrintPageEventArgs e)
        {
            // Drawn in points: Mono's printer graphics places text in points whatever the page
            // unit, so text and lines agree only in this unit. The margins are in 1/100 inch.
            e.Graphics.PageUnit = GraphicsUnit.Point;
            RectangleF bounds = new RectangleF(e.MarginBounds.X * POINT_PER_DISPLAY, e.MarginBounds.Y * POINT_PER_DISPLAY,
                e.MarginBounds.Width * POINT_PER_DISPLAY, e.MarginBounds.Height * POINT_PER_DISPLAY);
            float y = bounds.Top;

            if (!this.IsPicturePrinted)
            {
                // The picture is only scaled down, never up. A 1000-pixel-wide picture in
                // 468-point bounds gets scale 0.468 and is drawn 468 points wide, while a
                // 300-pixel one is drawn 300 points wide.
                float scale = Math.Min(1.0f, bounds.Width / this.Picture.Width);
                float height = this.Picture.Height * scale;
                e.Graphics.DrawImage(this.Picture, bounds.Left, y, this.Picture.Width * scale, height);
                y += height + TABLE_SPACE;
                // The flag is set at once, so later pages skip the picture.
                this.IsPicturePrinted = true;
            }

            // The increment resets IndexRow only when moving to the next table, so a table resumed
            // from the previous page keeps its row.
            for (; this.IndexDataGridView < this.DataGridViewList.Count; this.IndexDataGridView++, this.IndexRow = 0)
            {
                DataGridView dataGridView = this.DataGridViewList[this.IndexDataGridView];
                // An empty table takes no space, not even TABLE_SPACE.
                if (dataGridView.Rows.Count == 0)
                {
                    continue;
                }
                // 表が用紙の幅を超える時は文字を小さくする
                float padding = CELL_PADDING * 2 * dataGridView.Columns.Count;
                // Example: 3 columns give padding 18. With bounds 468 points wide and full-size
                // text widths summing to 600, the scale is (468 - 18) / 600 = 0.75. Widths are
                // then measured again at that size; a table that already fits keeps 1.0.
                float fontScale = Math.Min(1.0f, (bounds.Width - padding) / GetTextWidthArray(e.Graphics, dataGridView, 1.0f).Sum());
                float[] widthArray = GetTextWidthArray(e.Graphics, dataGridView, fontScale).Select(width => width + CELL_PADDING * 2).ToArray();
                for (; this.IndexRow < dataGridView.Rows.Count; this.IndexRow++)
                {
                    DataGridViewRow row = dataGridView.Rows[this.IndexRow];
                    float height = GetRowHeight(e.Graphics, dataGridView, row, fontScale);
                    // 入りきらない行は次のページへ（ページの先頭の行はそのまま描く）
                    if ((bounds.Bottom < y + height) && (bounds.Top < y))
                    {
                        // Returning here leaves IndexDataGridView and IndexRow on this row, so the
                        // next call starts its page with it. The test on bounds.Top keeps a row
                        // taller than the page from being deferred on every page, which would
                        // never end.
                        e.HasMorePages = true;
                        return;
                    }
                    float x = bounds.Left;
                    for (int column = 0; column < widthArray.Length; column++)
                    {
                        DrawCell(e.Graphics, row.Cells[column], GetCellFont(dataGridView, row.Cells[column], fontScale), new RectangleF(x, y, widthArray[column], height));
                        x += widthArray[column];
                    }
                    y += height;
                }
                // Gap before the next table, added only when a table is finished on this page.
                y += TABLE_SPACE;
            }
            // Reached only when every table has been drawn to its last row.
            e.HasMorePages = false;
        }

        private static string GetCellText(DataGridViewCell cell)
        {
            // A null value gives "" so measuring and drawing always get a string.
            return ((cell.Value == null) ? "" : cell.Value.ToString());
        }

        /// <summary>
        /// 画面の表と同じ文字（判定の太字を含む）。fontScaleが1未満の時は小さくする
        /// </summary>
        private static Font GetCellFont(DataGridView dataGridView, DataGridViewCell cell, float fontScale)
        {
            // A cell's own style font, such as the bold used for judgements, takes precedence over
            // the grid's font.
            Font font = cell.Style.Font ?? dataGridView.Font;
            if (fontScale < 1.0f)
            {
                // The scaled font is made in points to match PageUnit; e.g. 9 points at scale 0.75
                // becomes 6.75 points. At scale 1 the original font object is returned.
                font = new Font(font.FontFamily, font.SizeInPoints * fontScale, font.Style, GraphicsUnit.Point);
            }
            return (font);
        }

        /// <summary>
        /// 列毎の文字の最大幅（測った幅より1割広くとる）
        /// </summary>
        private static float[] GetTextWidthArray(Graphics graphics, DataGridView dataGridView, float fontScale)
        {
            float[] widthArray = new float[dataGridView.Columns.Count];
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                for (int column = 0; column < widthArray.Length; column++)
                {
                    DataGridViewCell cell = row.Cells[column];
                    SizeF size = graphics.MeasureString(GetCellText(cell), GetCellFont(dataGridView, cell, fontScale));
                    // 10% is added to the measured width, e.g. 40 points becomes 44, and each
                    // column keeps the widest cell.
                    widthArray[column] = Math.Max(widthArray[column], size.Width * 1.1f);
                }
            }
            return (widthArray);
        }

        private static float GetRowHeight(Graphics graphics, DataGridView dataGridView, DataGridViewRow row, float fontScale)
        {
            float height = 0;
            foreach (DataGridViewCell cell in row.Cells)
            {
                Font font = GetCellFont(dataGridView, cell, fontScale);
                // Each cell counts at least one line of its font even for empty text, or its
                // measured height for multi-line text. Padding is added above and below: for
                // example, a 12-point height becomes 18.
                height = Math.Max(height, Math.Max(font.GetHeight(graphics), graphics.MeasureString(GetCellText(cell), font).Height));
            }
            return (height + CELL_PADDING * 2);
        }

        /// <summary>
        /// セル：枠と文字。文字の色と太さは画面の表と同じ（判定の色）
        /// The text is drawn from a point: on Mono's printer graphics, text given a layout
        /// rectangle or a clip is not drawn at all.
        /// </summary>
        private static void DrawCell(Graphics graphics, DataGridViewCell cell, Font font, RectangleF rectangle)
        {
            graphics.DrawRectangle(Pens.Black, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
            // An empty ForeColor means the cell has no colour of its own, and black is used then.
            Color color = cell.Style.ForeColor.IsEmpty ? Color.Black : cell.Style.ForeColor;
            using (Brush brush = new SolidBrush(color))
            {
                // Text starts one padding inside the border and is neither wrapped nor clipped;
                // the column widths from GetTextWidthArray are what make room for it.
                graphics.DrawString(GetCellText(cell), font, brush, rectangle.X + CELL_PADDING, rectangle.Y + CELL_PADDING);
            }
        }
    }
}
