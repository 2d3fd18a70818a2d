/*
 * Sizes DataGridView tables to fit all their rows and columns, then places them left to right in
 * horizontal bands, starting a new band when the next table would pass the parent's width. The
 * three Point fields carry the layout state from one AdjustPlacementTable call to the next on the
 * same instance, so tables must be passed in display order. Call Initial, or use a fresh instance,
 * before laying out a new set of tables. CloneDataGridView is a separate static helper that builds
 * a new grid with the same display settings as a given one.
 */
using System;
using System.Drawing;
using System.Windows.Forms; //こいつが無いとControlが読めない

namespace N01Report
{
    public class CAdjustTable
    {
        /// <summary>
        /// Where the next table goes. Its X is used as is, but its Y is replaced by LastLocation.Y
        /// unless the band wraps.
        /// </summary>
        public Point CurrentLocation;
        public Point LastLocation;  // 最終行の位置を保持

        /// <summary>
        /// Furthest right and bottom edge reached in the current band. On a wrap its Y becomes the
        /// top of the new band, and it is then reset.
        /// </summary>
        public Point MaxLocation;   // printDocumentを行うために設けた

        public CAdjustTable()
        {
            Initial();
        }
        /// <summary>
        /// Resets all layout state so the next table is placed at the top left.
        /// </summary>
        public void Initial()
        {
            CurrentLocation = new Point(0, 0);
            LastLocation = new Point(0, 0);
            MaxLocation = new Point(0, 0);
        }
        /// <summary>
        /// For example, with parentControlWidth 800, formMargin 10, all margins 3 and tables 300
        /// wide, table 1 goes at (0,6) and table 2 at (306,6). Table 3 would need 612+3+300+20=935
        /// &gt; 800, so it starts a new band at X 0.
        /// </summary>
        public Point AdjustPlacementTable(DataGridView dataGridView, Int32 parentControlWidth, Int32 formMargin)
        {
            // 引数1：Table
            // 引数2：親ControlがForm→親Form、親ControlがPanel→親Panel
            // 戻り値：次のTableXY座標
            Int32 dg_w = 0;
            Int32 dg_h;

            //  行がない表のときは、表示しない
            if (dataGridView.Rows.Count == 0)
            {
                // Layout state is left unchanged, so the next table takes the slot this one would
                // have used.
                dataGridView.Visible = false;
                return (CurrentLocation);
            }

            // Tableの横幅を計算（ヘッダ、行、スクロールバー）
            foreach (DataGridViewColumn clm in dataGridView.Columns)
            {
                dg_w += clm.Width;
            }
            // Adds an allowance for a scroll bar and the grid's left and right margins to the
            // column total. The height below is built the same way.
            dg_w += System.Windows.Forms.SystemInformation.HorizontalScrollBarHeight;
            dg_w += dataGridView.Margin.Left + dataGridView.Margin.Right;
            // Tableの縦幅を計算（ヘッダ、行、スクロールバー）
            if (dataGridView.ColumnHeadersVisible == true)
                dg_h = dataGridView.ColumnHeadersHeight;
            else
                dg_h = 0;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                dg_h += row.Height;
            }
            dg_h += System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
            dg_h += dataGridView.Margin.Top + dataGridView.Margin.Bottom;
            // Tableサイズ
            dataGridView.Size = new Size(dg_w, dg_h);

            // Tableを配置する位置（X,Y）は、親コントロールの幅から決める。
            // もし、親コントロールの幅を超えた場合は、
            // その帯での最大高さに対して、新たな帯の位置を設定する。
            if (parentControlWidth < (CurrentLocation.X + (dataGridView.Margin.Left + dg_w) + (formMargin * 2)))
            {
                // Wrap: go back to the left edge, below the tallest table of the band just
                // finished, and start measuring the new band from zero.
                CurrentLocation.X = 0;
                CurrentLocation.Y = MaxLocation.Y;
                MaxLocation = new Point(0, 0);
            }
            else
            {
                // Same band: reuse the previous table's top, so every table in a band shares one
                // top edge.
                CurrentLocation.Y = LastLocation.Y;
            }
            if (CurrentLocation.Y == 0)
            {
                // Only the very top band gets this offset, so its first table does not sit flush
                // at Y 0.
                CurrentLocation.Y += dataGridView.Margin.Bottom + dataGridView.Margin.Top;
            }

            // Tableの配置
            dataGridView.Location = CurrentLocation;

            // Point is a struct, so this stores a copy that later changes to CurrentLocation do
            // not affect.
            LastLocation.X = CurrentLocation.X;
            LastLocation.Y = CurrentLocation.Y;

            // 次のTableの位置
            CurrentLocation.X += dg_w + dataGridView.Margin.Left + dataGridView.Margin.Right;
            // This Y value is overwritten by the next same-band call. It matters only for
            // MaxLocation and for the caller's return value.
            CurrentLocation.Y += dg_h + dataGridView.Margin.Top + dataGridView.Margin.Bottom;

            MaxLocation.X = Math.Max(MaxLocation.X, CurrentLocation.X);
            MaxLocation.Y = Math.Max(MaxLocation.Y, CurrentLocation.Y);

            return (CurrentLocation);
        }


        // 説明）
        //　　DatGridView
        //　　　　　　　の複製をつくる
        // 使用
        //  　※コントロールを、そっくりコピーして、新しいコントロールを作るときに使用する。
        public static DataGridView CloneDataGridView(DataGridView originlDataGridView)
        {
            // Only the settings listed here are copied. The new grid has no columns, rows, data or
            // event handlers, so the caller must add them.
            DataGridView controlTable = new DataGridView
            {
                // プロパティの設定
                AllowUserToAddRows = originlDataGridView.AllowUserToAddRows,				// 手動による行の追加の可否は設計情報からコピー
                AllowUserToDeleteRows = originlDataGridView.AllowUserToDeleteRows,			// 手動による行の削除の可否は設計情報からコピー
                AllowUserToOrderColumns = originlDataGridView.AllowUserToOrderColumns,		// 手動による行の入れ替えの可否は設計情報からコピー
                AllowUserToResizeColumns = originlDataGridView.AllowUserToResizeColumns,	// 手動による列サイズ変更の可否は設計情報からコピー
                AllowUserToResizeRows = originlDataGridView.AllowUserToResizeRows,			// 手動による行サイズ変更の可否は設計情報からコピー
                AutoGenerateColumns = originlDataGridView.AutoGenerateColumns,
                AutoSizeColumnsMode = originlDataGridView.AutoSizeColumnsMode,				// 列サイズはプログラムで会定するので、初期状態を設定しておく
                AutoSizeRowsMode = originlDataGridView.AutoSizeRowsMode,					// 行サイズはプログラムで会定するので、初期状態を設定しておく
                ClipboardCopyMode = originlDataGridView.ClipboardCopyMode,					// クリップボードコピー・モードは設計情報からコピー
                ColumnHeadersHeightSizeMode = originlDataGridView.ColumnHeadersHeightSizeMode,// ヘッダの高さサイズモードは設計情報からコピー
                ColumnHeadersVisible = originlDataGridView.ColumnHeadersVisible,			// ヘッダの表示可否は設計情報からコピー
                EditMode = originlDataGridView.EditMode,									// 編集モードは設計情報からコピー
                MultiSelect = originlDataGridView.MultiSelect,								// マイパルチ選択可否は設計情報からコピー
                ReadOnly = originlDataGridView.ReadOnly,									// 読みとり専用は設計情報からコピー
                RowHeadersVisible = originlDataGridView.RowHeadersVisible,					// 行ヘッダの表示可否は設計情報からコピー
                RowHeadersWidthSizeMode = originlDataGridView.RowHeadersWidthSizeMode,		// 行ヘッダの横サイズは設計情報からコピー
                SelectionMode = originlDataGridView.SelectionMode,							// 選択モードは設計情報からコピー
                Anchor = originlDataGridView.Anchor,										// 位置アンカーは設計情報からコピー

                // 配置
                Location = new System.Drawing.Point(originlDataGridView.Location.X, originlDataGridView.Location.Y),	// 配置X,Y　　　は設計情報からコピー
                Margin = new Padding(
                    originlDataGridView.Margin.Left, originlDataGridView.Margin.Top,
                    originlDataGridView.Margin.Right, originlDataGridView.Margin.Bottom),	// 隙間（マージン）は設計情報からコピー
                ScrollBars = originlDataGridView.ScrollBars,								// スクロールバーの表示モード(詳細) は設計情報からコピー
                Size = new System.Drawing.Size(originlDataGridView.Size.Width, originlDataGridView.Size.Height),		// サイズ　　　  は設計情報からコピー
            };

            return (controlTable);
        }



    }
}
