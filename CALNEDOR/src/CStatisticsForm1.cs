/*
 * Shows a per-pen statistics table for one CLogData: one grid row per pen with its item name and
 * channel, the start date and time of accumulation, count, minimum, maximum, sum and average. The
 * constructor builds the columns and one row per pen (DrawFrame), writes the item and channel
 * labels and blanks the figures (Reset), then copies current values from m_LogData.Statistics into
 * the cells (UpdateView). The per-row reset buttons and the "reset all" button clear the
 * underlying statistics objects after an OK/Cancel prompt and then refresh the view. Column
 * positions come from the COL constants, and row position equals pen number.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CALNEDOR
{
    public partial class CStatisticsForm1 : Form
    {
        /// <summary>
        /// Column indexes; these hold only because DrawFrame adds the ten columns in exactly this
        /// order, so adding or moving a column there means renumbering these constants.
        /// </summary>
        private const int COL0_PEN_NUM = 0;
        private const int COL1_RESET = 1;
        private const int COL2_ID = 2;
        private const int COL3_DATE = 3;
        private const int COL4_TIME = 4;
        private const int COL5_COUNT = 5;
        private const int COL6_MIN = 6;
        private const int COL7_MAX = 7;
        private const int COL8_SUM = 8;
        private const int COL9_AVERAGE = 9;

        /// <summary>
        /// Supplies the pen configuration, the localized captions and the per-pen statistics;
        /// Statistics is indexed by the same pen number as the grid rows.
        /// </summary>
        private CLogData m_LogData;

        public CStatisticsForm1(
            CLogData logData
        )
        {
            InitializeComponent();
            m_LogData = logData;
            toolStripStatusLabel1.Text = "";
            // The second label carries the cycle caption; the third shows "-" until UpdateView
            // writes the cycle time in seconds.
            toolStripStatusLabel2.Text = m_LogData.Logger.Prop.GetStatisticsText(CXmlLogProp.STATISTICS.CYCLE);
            toolStripStatusLabel3.Text = "-";

            // Order matters: DrawFrame must create the columns before Reset writes cells by column
            // index, and UpdateView expects a row for every pen.
            DrawFrame();
            Reset();
            UpdateView();
            // "(&R)" is appended after the localized text so that Alt+R stays the access key in
            // every language.
            button1.Text = m_LogData.Logger.Prop.GetStatisticsText(CXmlLogProp.STATISTICS.RESET_MESSAGE) + "(&R)";
            this.Text = m_LogData.Logger.Prop.GetStatisticsText(CXmlLogProp.STATISTICS.FORM_NAME);

        }

        /// <summary>各ペンの統計情報テーブルを作成</summary>
        private void DrawFrame()
        {
            dataGridView1.Columns.Add("", m_LogData.Logger.Prop.GetStatisticsText(CXmlLogProp.STATISTICS.PEN_NUM));
            dataGridView1.Columns[COL0_PEN_NUM].ReadOnly = true;
            // The reset column is a button column; with UseColumnTextForButtonValue and an empty
            // Text, every row shows the same blank button instead of a cell value.
            DataGridViewButtonColumn c1 = new DataGridViewButtonColumn();
            c1.Name = m_LogData.Logger.Prop.GetStatisticsText(CXmlLogProp.STATISTICS.RESET);
            c1.UseColumnTextForButtonValue = true;
            c1.Text = "";
            c1.FlatStyle = FlatStyle.Popup;
            dataGridView1.Columns.Add(c1);
            dataGridView1.Columns.Add("", m_LogData.Logger.Prop.GetStatisticsText(CXmlLogProp.STATISTICS.ITEM));
            dataGridView1.Columns[COL2_ID].ReadOnly = true;
            dataGridView1.Columns.Add("", m_LogData.Logger.Prop.GetStatisticsText(CXmlLogProp.STATISTICS.START_DATE));
            dataGridView1.Columns[COL3_DATE].ReadOnly = true;
            dataGridView1.Columns.Add("", m_LogData.Logger.Prop.GetStatisticsText(CXmlLogProp.STATISTICS.START_TIME));
            dataGridView1.Columns[COL4_TIME].ReadOnly = true;
            dataGridView1.Columns.Add("", m_LogData.Logger.Prop.GetStatisticsText(CXmlLogProp.STATISTICS.COUNT));
            dataGridView1.Columns[COL5_COUNT].ReadOnly = true;
            dataGridView1.Columns.Add("", m_LogData.Logger.Prop.GetStatisticsText(CXmlLogProp.STATISTICS.MINIMUM));
            dataGridView1.Columns[COL6_MIN].ReadOnly = true;
            dataGridView1.Columns.Add("", m_LogData.Logger.Prop.GetStatisticsText(CXmlLogProp.STATISTICS.MAXIMUM));
            dataGridView1.Columns[COL7_MAX].ReadOnly = true;
            dataGridView1.Columns.Add("", m_LogData.Logger.Prop.GetStatisticsText(CXmlLogProp.STATISTICS.SUM));
            dataGridView1.Columns[COL8_SUM].ReadOnly = true;
            dataGridView1.Columns.Add("", m_LogData.Logger.Prop.GetStatisticsText(CXmlLogProp.STATISTICS.AVERAGE));
            dataGridView1.Columns[COL9_AVERAGE].ReadOnly = true;
            // Sorting is turned off so that row index always equals pen number, which the click
            // handler, Reset and UpdateView all rely on.
            foreach (DataGridViewColumn col in dataGridView1.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            for (int node = 0; node < m_LogData.Logger.Cfg.PenCfg.PenCount; node++)
            {
                // Cell 0 holds the pen number; the other nine cells start as empty strings and are
                // filled by Reset and UpdateView.
                dataGridView1.Rows.Add(new object[] { node, "", "", "", "", "", "", "", "", "" });
            }
        }

        /// <summary>Statistics監視テーブルがセルクリックされたときのイベント</summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The row of the current cell is used as the pen number; this works because rows are
            // added in pen order and cannot be re-sorted.
            int curRow = dataGridView1.CurrentCell.RowIndex;
            if (dataGridView1.CurrentCell.ColumnIndex == COL1_RESET)
            {
                // The prompt reads like "<reset caption> No.3 ?" for pen 3; only OK clears that
                // single pen's statistics and redraws the table.
                if (MessageBox.Show(m_LogData.Logger.Prop.GetStatisticsText(CXmlLogProp.STATISTICS.RESET) + " No." + curRow + " ?", "", MessageBoxButtons.OKCancel) ==
                    DialogResult.OK)
                {
                    m_LogData.Statistics[curRow].Reset();
                    UpdateView();
                }


            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Clears the statistics object of every configured pen, not just the grid, so the
            // counts and sums start again from zero for all pens.
            if (MessageBox.Show(m_LogData.Logger.Prop.GetStatisticsText(CXmlLogProp.STATISTICS.RESET_MESSAGE) + " ?", "", MessageBoxButtons.OKCancel) ==
                    DialogResult.OK)
            {
                for (int node = 0; node < m_LogData.Logger.Cfg.PenCfg.PenCount; node++)
                {
                    m_LogData.Statistics[node].Reset();
                }
                UpdateView();
            }
        }

        /// <summary>Statistics 情報 テーブルをリセット</summary>
        public void Reset()
        {
            // Rows are rebuilt only when the configured pen count no longer matches the grid;
            // otherwise the existing rows are reused and just overwritten.
            if (m_LogData.Logger.Cfg.PenCfg.PenCount != dataGridView1.RowCount)
            {
                //統計情報 テーブル作成
                dataGridView1.Rows.Clear();
                for (int node = 0; node < m_LogData.Logger.Cfg.PenCfg.PenCount; node++)
                {
                    dataGridView1.Rows.Add(new object[] { node, "", "", "", "", "", "", "", "", "" });
                }
            }
            for (int node = 0; node < m_LogData.Logger.Cfg.PenCfg.PenCount; node++)
            {
                // Label is the item name chosen by the pen's ItemNum plus a 1-based channel, e.g.
                // ChNum 0 gives "<name> ch:1".
                dataGridView1.Rows[node].Cells[COL2_ID].Value = m_LogData.Logger.Vc.ItemName[m_LogData.Logger.Cfg.PenCfg.
                    Pen[node].ItemNum] + " ch:" + (m_LogData.Logger.Cfg.PenCfg.Pen[node].ChNum + 1);
                // The figures are blanked here and stay blank until the next UpdateView call.
                dataGridView1.Rows[node].Cells[COL3_DATE].Value = "";
                dataGridView1.Rows[node].Cells[COL4_TIME].Value = "";
                dataGridView1.Rows[node].Cells[COL5_COUNT].Value = "";
                dataGridView1.Rows[node].Cells[COL6_MIN].Value = "";
                dataGridView1.Rows[node].Cells[COL7_MAX].Value = "";
                dataGridView1.Rows[node].Cells[COL8_SUM].Value = "";
                dataGridView1.Rows[node].Cells[COL9_AVERAGE].Value = "";
            }
        }
        /// <summary>Statistics 情報表示更新</summary>
        public void UpdateView()
        {
            // LogCycleTime is divided by 1000 and shown as seconds, e.g. 500 gives "0.5[sec]".
            toolStripStatusLabel3.Text = (m_LogData.Logger.LogCycleTime/1000f).ToString() + "[sec]";

            // If any step throws, the loop stops without notice and the rows after that point keep
            // their earlier values.
            try
            {
                for (int node = 0; node < m_LogData.Logger.Cfg.PenCfg.PenCount; node++)
                {
                    // "d" and "T" give the current culture's short date and long time of the
                    // accumulation start.
                    dataGridView1.Rows[node].Cells[COL3_DATE].Value = m_LogData.Statistics[node].SumStartDateTime.ToString("d");
                    dataGridView1.Rows[node].Cells[COL4_TIME].Value = m_LogData.Statistics[node].SumStartDateTime.ToString("T");
                    dataGridView1.Rows[node].Cells[COL5_COUNT].Value = m_LogData.Statistics[node].SumCount;
                    dataGridView1.Rows[node].Cells[COL6_MIN].Value = m_LogData.Statistics[node].Min;
                    dataGridView1.Rows[node].Cells[COL7_MAX].Value = m_LogData.Statistics[node].Max;
                    // Sum and average are shown with four decimals, e.g. 12.5 becomes "12.5000";
                    // count, minimum and maximum are stored as raw values and formatted by the
                    // grid.
                    dataGridView1.Rows[node].Cells[COL8_SUM].Value = m_LogData.Statistics[node].Sum.ToString("f4");
                    dataGridView1.Rows[node].Cells[COL9_AVERAGE].Value = m_LogData.Statistics[node].Average.ToString("f4");
                }

            }
            catch 
            {
            }

        }


    }
}
