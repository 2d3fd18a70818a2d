/*
 * Holds report table data as nested lists of cell records and provides static helpers for showing
 * it in WinForms grids. CreateDataGridView builds a read-only grid with no row or column headers
 * that wraps cell text. AutoResizeCell then selects each tab in turn, so that each tab's grids are
 * shown before their column widths and row heights are recomputed. ToZeroOrigin converts one-based
 * report indices. CAbstruct and CTableData are nested data holders: summary counts with item
 * areas, and a cell string with a judgement.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using static N01Report.CNwsReport;

namespace N01Report
{
	/// <summary>
	/// ページと表の情報を保持する
	/// </summary>
	public class CTablePage
	{

        public CTablePage()
        {
            // Starts empty, so the property is not null after construction.
            this.TablePageList3 = new List<List<List<CTableData[]>>>();
        }


        /// <summary>
        /// 帳票形式で使われる１から始まる行、列の添え字を１引く
        /// </summary>
        /// <param name="data">データ</param>
        /// <returns>データ - 1</returns>
        public static int ToZeroOrigin(int data)
        {
            // Only positive values are shifted, so 3 gives 2, while 0 and -1 come back unchanged.
            if (data > 0)
            {
                return data - 1;
            }
            else
            {
                return data;
            }
        }


        public static DataGridView CreateDataGridView()
        {
			return new DataGridView()
			{
				//行を追加不可にする
				AllowUserToAddRows = false,
				//ヘッダーの高さを自動調整する
				ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize,
				//編集できないようにする
				ReadOnly = true,
				//行ヘッダを表示しない
				RowHeadersVisible = false,
				//列ヘッダーを表示しない
				ColumnHeadersVisible = false,
				//自動折り返し
				DefaultCellStyle = {
					WrapMode = DataGridViewTriState.True
				},
				//マージンすべて２
				Margin = new Padding( 2, 2, 2, 2 ),
				//縦横ともスクロールバーを表示する
				ScrollBars = ScrollBars.Both,
                //Meiryo UI 9
                Font = new Font("Meiryo UI", 9)
			};
		}


        /// <summary>
        /// タブコントロールのタブをすべて選択してグリッドビューを描画させる
        /// グリッドビューの列幅と行高をオートリサイズさせる
        /// </summary>
        public static void AutoResizeCell(TabControl tabControl, List<List<DataGridView>> dataGridViewListList)
        {
            tabControl.SelectedIndex = 0;
            foreach (List<DataGridView> dataGridViewList in dataGridViewListList)
            {
                // The index is raised before each inner list is handled, so the first list is
                // resized while tab 1 is selected, and list k while tab k+1 is selected.
                tabControl.SelectedIndex += 1;

                for (int j = 0; j < dataGridViewList.Count; j++)
                {
                    dataGridViewList[j].AutoResizeColumns();
                    dataGridViewList[j].AutoResizeRows();
                }
            }
            // Returns to the first tab once every grid has been resized.
            tabControl.SelectedIndex = 0;
        }


        /// <summary>
        /// Three nested lists wrap each array of cell records.
        /// </summary>
        public List<List<List<CTableData[]>>> TablePageList3 { get; set; }


        /// <summary>
        /// 要約データを格納するクラス
        /// </summary>
        public class CAbstruct
        {
            public CAbstruct()
            {
                // The defaults describe one page with one table holding one empty item area, so
                // none of the lists is empty after construction.
                this.PageCount = 1;
                this.TableCountList = new List<int>();
                this.TableCountList.Add(1);
                this.ItemAreaListList = new List<List<CReportImage.CItemArea>>()
                {
                    new List<CReportImage.CItemArea>()
                    {
                        new CReportImage.CItemArea()
                    }
                };
            }
            /// <summary>
            /// ページ数の合計
            /// </summary>
            public int PageCount { get; set; }
            /// <summary>
            /// 表の数の合計
            /// </summary>
            public List<int> TableCountList { get; set; }
            /// <summary>
            /// 各図の項目リストのリスト
            /// </summary>
            public List<List<CReportImage.CItemArea>> ItemAreaListList { get; set;  }
        }
        /// <summary>
        /// 表の各行の退避コピーをするための型
        /// </summary>
        public class CTableData
		{
			public CTableData()
			{
				// Data starts as an empty string rather than null.
				this.Data = "";
				this.Judgement = JUDGEMENT.NONE;
			}
			public string Data { get; set; }
			public JUDGEMENT Judgement { get; set; }
		}
    }
}
