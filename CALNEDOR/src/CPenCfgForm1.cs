/*
 * Lets the user edit the pen configuration: which logged item and channel each numbered pen slot
 * shows, and whether, on which graph, and how it is drawn. A tree on the left lists the items of
 * m_Cfg.Logger.Vc, and a grid on the right holds one row per pen slot, where row index equals pen
 * index. Double-clicks, drags from the tree, cell edits and the Delete key all change only the
 * working copy m_PenCfgLocal, and every change is followed by a redraw of the affected rows.
 * ValidatePenCfg marks conflicts in yellow. The OK button renumbers graphs, validates, copies the
 * working copy back into m_Cfg.PenCfg, saves and reloads it, and rebuilds the logger view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using N01Report;
using P06Modbus1;
using P04Com1;
using CALNEDOR;

namespace CALNEDOR
{
    /// <summary>
    /// Each edit goes to m_PenCfgLocal and reaches m_Cfg.PenCfg only through button1_Click, so
    /// closing by any other path discards the session's changes.
    /// </summary>
    public class CPenCfgForm1 : Form
    {
        /// <summary>
        /// Text given to tree leaves that IsLoggerTarget rejects; SelItem and the right-drag path
        /// compare node text with it so such leaves are never assigned to a pen.
        /// </summary>
        private const string NO_ITEM = "----";

        /// <summary>
        /// Grid column indexes; they must match the order in which DrawFrame adds the columns, so
        /// moving or adding a column there means changing these values.
        /// </summary>
        private const int COL0_PEN_NUM = 0;
        private const int COL1_ITEM = 1;
        private const int COL2_ID = 2;
        private const int COL3_CH = 3;
        private const int COL4_GRAPH_ENABLE = 4;
        private const int COL5_GRAPH_NUM = 5;
        private const int COL6_AXIS_NUM = 6;
        private const int COL7_LINE_WIDTH = 7;
        private const int COL8_COLOR_BUTTON = 8;
        private const int COL9_COLOR = 9;

        /// <summary>
        /// A row and column pair starting at 0,0; in this class it is only created, as m_OldPos.
        /// </summary>
        private class CPos
        {
            public int Row;
            public int Col;
            public CPos()
            {
                Row = 0;
                Col = 0;
            }
        }

        /// <summary>
        /// Shared configuration; its PenCfg is read once into the working copy and written back
        /// only when OK succeeds.
        /// </summary>
        private CCfg m_Cfg;
        /// <summary>
        /// False while the logger is online; the delete, click, double-click and drag handlers
        /// return at once when it is false.
        /// </summary>
        private bool m_IsEnable;
        /// <summary>
        /// Working copy of the pen configuration that every edit in this form changes.
        /// </summary>
        private CPenCfg m_PenCfgLocal;
        /// <summary>
        /// Grid row that SelItem writes to; it is set by CellEnter, double-click and drop, and
        /// clamped to PenCount so a new pen fills the first free slot rather than leaving a gap.
        /// </summary>
        private int m_CurrentPenNum;
        /// <summary>
        /// Cursors that treeView1AddNodes advances through vc.ItemNode and the item list while
        /// building the tree; UpdateItemView resets both before each build.
        /// </summary>
        private int m_ItemNodeNum;
        private int m_ItemNum;
        private CPos m_OldPos;
        /// <summary>
        /// Mouse button that started the last tree drag; DragDrop uses it to choose a single or a
        /// multiple drop.
        /// </summary>
        private MouseButtons m_MouseButtonAtDrag;
        /// <summary>
        /// Default back colour of a grid cell; used to clear yellow marks and, in CellEndEdit, to
        /// tell whether the edited cell currently carries a mark.
        /// </summary>
        private Color m_CurrentCellsBackColor;

        /// <summary>
        /// Order matters here: the working copy is filled by DeepCopy before DrawFrame creates the
        /// rows and UpdatePenView fills them, and the default colour is read from row 0 only after
        /// DrawFrame has created it.
        /// </summary>
        public CPenCfgForm1(CCfg cfg)
        {
            InitializeComponent();
            m_Cfg = cfg;
            m_IsEnable = true;
            m_PenCfgLocal = new CPenCfg(m_Cfg);
            m_CurrentPenNum = 0;
            m_ItemNodeNum = 0;
            m_ItemNum = 0;
            m_OldPos = new CPos();
            m_MouseButtonAtDrag = MouseButtons.None;
            CPenCfg.DeepCopy(m_PenCfgLocal, m_Cfg.PenCfg);
            DrawFrame();
            UpdatePenView();
            UpdateItemView();
            m_CurrentCellsBackColor = this.dataGridView1.Rows[0].Cells[1].Style.BackColor;
            // IsActCom true means the logger is communicating, so the form opens read-only.
            if (m_Cfg.Logger.Vc.IsActCom == false)
            {
                this.Offline();
            }
            else
            {
                this.Online();
            }
            toolStripStatusLabel1.Text = "";
            // Captions come from the logger's text properties, with an ampersand suffix so each
            // keeps its Alt mnemonic.
            helpHToolStripMenuItem.Text = m_Cfg.Logger.Prop.GetPenCfgText(CXmlLogProp.PENCFG.HELP) + "(&H)";
            button1.Text = m_Cfg.Logger.Prop.GetPenCfgText(CXmlLogProp.PENCFG.OK) + "(&O)";
            button2.Text = m_Cfg.Logger.Prop.GetPenCfgText(CXmlLogProp.PENCFG.CANCEL) + "(&C)";
            button3.Text = m_Cfg.Logger.Prop.GetPenCfgText(CXmlLogProp.PENCFG.EXPAND) + "(&E)";
            button4.Text = m_Cfg.Logger.Prop.GetPenCfgText(CXmlLogProp.PENCFG.SHRINK) + "(&S)";
            this.Text = m_Cfg.Logger.Prop.GetPenCfgText(CXmlLogProp.PENCFG.FORM_NAME);
        }

        /// <summary>
        /// Gives dialogs opened from here, such as CMultiDropForm1, access to the shared
        /// configuration; CellContentClick also reads it.
        /// </summary>
        public CCfg Cfg
        {
            get { return m_Cfg; }
        }

        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Records the row so that later double-clicks in the tree assign their item to it.
            m_CurrentPenNum = this.dataGridView1.CurrentCell.RowIndex;
            return;
        }

        /// <summary>
        /// Only the Delete key acts, and only while editing is enabled; the action depends on the
        /// column of the current cell.
        /// </summary>
        private void dataGridView1_KeyUp(object sender, KeyEventArgs e)
        {
            if (m_IsEnable == false)
            {
                return;
            }
            if (e.KeyCode != Keys.Delete)
            {
                return;
            }

            DataGridView dataGridView = (DataGridView)sender;
            int currentCol = dataGridView.CurrentCell.ColumnIndex;
            int currentRow = dataGridView.CurrentCell.RowIndex;
            CPen pen = m_PenCfgLocal.Pen[currentRow];
            switch (currentCol)
            {
                // Delete in the pen number or item column removes pens; with several cells
                // selected every row touched by the selection is removed.
                case COL0_PEN_NUM:
                case COL1_ITEM:
                    if (1 < dataGridView.SelectedCells.Count)
                    {
                        int i, j;
                        // One flag per pen slot, matching the fixed 1024 grid rows; duplicate
                        // selected cells in the same row just set the same flag twice.
                        bool[] delList = new bool[1024];
                        for (i = 0; i < dataGridView.SelectedCells.Count; i++)
                        {
                            delList[dataGridView.SelectedCells[i].RowIndex] = true;
                        }
                        // j advances only past kept rows, so each deletion uses the position a row
                        // has after the rows before it are removed; with rows 1 and 2 selected,
                        // DeletePen(1) is called twice.
                        j = 0;
                        for (i = 0; i < delList.Length; i++)
                        {
                            if (true == delList[i])
                            {
                                m_PenCfgLocal.DeletePen(j);
                            }
                            else
                            {
                                j++;
                            }
                        }
                    }
                    else
                    {
                        m_PenCfgLocal.DeletePen(currentRow);
                    }
                    break;
                // Delete in the ID, channel or graph-enable column only turns graph drawing off;
                // the pen stays logged.
                case COL2_ID:
                case COL3_CH:
                case COL4_GRAPH_ENABLE:
                    pen.IsGraphEnable = false;
                    break;
                case COL5_GRAPH_NUM:
                    break;
                case COL6_AXIS_NUM:
                    break;
                case COL7_LINE_WIDTH:
                    break;
                case COL8_COLOR_BUTTON:
                    break;
                case COL9_COLOR:
                    break;
            }

            // All rows are redrawn because a deletion moves later pens to new rows, then
            // validation is rerun so the yellow marks follow them.
            UpdatePenView();
            ValidatePenCfg();
            return;
        }

        /// <summary>
        /// Applies an edited value to the pen of the current row, clamping numbers into range
        /// before storing them.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int currentCol = dataGridView1.CurrentCell.ColumnIndex;
            int currentRow = dataGridView1.CurrentCell.RowIndex;
            int dispNum = currentRow;
            CPen pen = m_PenCfgLocal.Pen[dispNum];
            object obj = dataGridView1.CurrentCell.Value;
            int newValue;
            bool parseFlag;
            try
            {
                // The value is parsed as text: under Mono an edited number comes back as an int,
                // because the cell takes the type of the int that UpdatePenView wrote. A checkbox
                // value or a null value does not parse, so parseFlag is false and the edit ignored.
                parseFlag = int.TryParse(Convert.ToString(obj), out newValue);
            }
            catch
            {
                newValue = 0;
                parseFlag = false;
            }

            switch (currentCol)
            {
                // An entry in range whose item name is not blank fills an empty slot through
                // AppendPen or replaces the item of a logged pen through UpdatePen; any other
                // entry changes nothing, and the full redraw puts back the pen's own text.
                case COL1_ITEM:
                    if (true == parseFlag)
                    {
                        if (null == obj)
                        {
                            m_PenCfgLocal.DeletePen(dispNum);
                        }
                        else if ((0 <= newValue) && (newValue <= m_Cfg.Logger.Vc.ItemNameNumMax) && (m_Cfg.Logger.Vc.ItemName[newValue] != " "))
                        {
                            if (pen.IsLogEnable == false)
                            {
                                m_PenCfgLocal.AppendPen(newValue);
                            }
                            else
                            {
                                m_PenCfgLocal.UpdatePen(dispNum, newValue);
                            }
                        }
                    }
                    UpdatePenView();
                    break;
                // The channel is shown 1-based and stored 0-based, clamped to 1..DispChNumMax+1
                // for the item's model; with DispChNumMax 3, an entry of 7 becomes 4 and ChNum
                // becomes 3.
                case COL3_CH:
                    if (true == parseFlag)
                    {
                        int modelNo = m_Cfg.Logger.Vc.ModelNo[pen.ItemNum];
                        if (newValue < 1)
                        {
                            newValue = 1;
                        }
                        else if (m_Cfg.Logger.Vc.DispChNumMax[modelNo] + 1 < newValue)
                        {
                            newValue = m_Cfg.Logger.Vc.DispChNumMax[modelNo] + 1;
                        }
                        pen.ChNum = newValue - 1;
                        UpdatePenView(m_CurrentPenNum);
                    }
                    break;
                // Graph numbers are held to 0..9, the size of the per-graph arrays in
                // button1_Click and ValidatePenCfg.
                case COL5_GRAPH_NUM:
                    if (true == parseFlag)
                    {
                        if (newValue < 0)
                        {
                            newValue = 0;
                        }
                        else if (9 < newValue)
                        {
                            newValue = 9;
                        }
                        pen.GraphNum = newValue;
                        UpdatePenView(m_CurrentPenNum);
                    }
                    break;
                // Both bounds are 1, so any number entered stores AxisNum 1.
                case COL6_AXIS_NUM:
                    if (true == parseFlag)
                    {
                        if (newValue < 1)
                        {
                            newValue = 1;
                        }
                        else if (1 < newValue)
                        {
                            newValue = 1;
                        }
                        pen.AxisNum = newValue;
                        UpdatePenView(m_CurrentPenNum);
                    }
                    break;
                // Line width is clamped to 1..9; for example 0 becomes 1 and 12 becomes 9.
                case COL7_LINE_WIDTH:
                    if (true == parseFlag)
                    {
                        if (newValue < 1)
                        {
                            newValue = 1;
                        }
                        else if (9 < newValue)
                        {
                            newValue = 9;
                        }
                        pen.LineWidth = newValue;
                        UpdatePenView(m_CurrentPenNum);
                    }
                    break;
                case COL8_COLOR_BUTTON:
                    break;
            }

            // Validation reruns only when the edited cell has a non-default colour, as set by
            // ValidatePenCfg or by UpdatePenView's out-of-range channel mark, so fixing or causing
            // a marked value refreshes the marks and status text.
            if (dataGridView1.CurrentCell.Style.BackColor != m_CurrentCellsBackColor)
            {
                ValidatePenCfg();
            }
        }

        /// <summary>
        /// Leaving the item cell redraws that row, replacing any half-typed text with the pen's
        /// stored item.
        /// </summary>
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            switch (dataGridView1.CurrentCell.ColumnIndex)
            {
                case COL1_ITEM:
                    UpdatePenView(m_CurrentPenNum);
                    break;
            }
            return;
        }

        /// <summary>
        /// Handles clicks on the graph checkbox and the colour button; clicks on header rows, with
        /// a negative row index, are ignored.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (m_IsEnable == false)
            {
                return;
            }
            if (0 > e.RowIndex)
            {
                return;
            }

            int currentRow = dataGridView1.CurrentCell.RowIndex;
            switch (dataGridView1.CurrentCell.ColumnIndex)
            {
                case COL4_GRAPH_ENABLE:
                    // The cell value is taken as the state before the click, so false turns graph
                    // drawing on and true turns it off.
                    if ((bool)(dataGridView1.CurrentCell.Value) == false)
                    {
                        m_PenCfgLocal.Pen[currentRow].IsGraphEnable = true;
                    }
                    else
                    {
                        m_PenCfgLocal.Pen[currentRow].IsGraphEnable = false;
                    }
                    UpdatePenView(currentRow);
                    break;
                case COL8_COLOR_BUTTON:
                    {
                        // Colour can be picked only for a logged, graph-enabled pen; then the
                        // colour mode of that pen's graph decides between the colour dialog and a
                        // prompt.
                        if ((m_PenCfgLocal.Pen[currentRow].IsLogEnable == true) && (m_PenCfgLocal.Pen[currentRow].IsGraphEnable == true))
                        {
                            if (this.Cfg.ViewCfg.Graph[m_PenCfgLocal.Pen[currentRow].GraphNum].PenColorMode != CViewCfg.PEN_COLOR_MODE.CONST)
                            {
                                var curColor = dataGridView1.Rows[currentRow].Cells[COL9_COLOR].Style.BackColor;
                                var colorDialog = new ColorDialog
                                {
                                    CustomColors = new int[] { curColor.B * 0x10000 + curColor.G * 0x100 + curColor.R },
                                    Color = curColor
                                };
                                if (colorDialog.ShowDialog() == DialogResult.OK)
                                {
                                    // A picked colour turns automatic colouring off and is stored
                                    // both in the swatch cell and in the pen.
                                    m_PenCfgLocal.Pen[currentRow].IsAutoColor = false;
                                    dataGridView1.Rows[currentRow].Cells[COL9_COLOR].Style.BackColor = colorDialog.Color;
                                    m_PenCfgLocal.Pen[currentRow].PlotColor = colorDialog.Color;
                                }
                            }
                            else
                            {
                                DialogResult dialogResult;
                                // In CONST mode the pen colour is not picked here; answering Yes
                                // opens the log settings form instead.
                                dialogResult = MessageBox.Show(Cfg.Logger.Prop.GetMessageText(CXmlLogProp.MESSAGE.PEN_COLOR_MODE_AUTO), "PROTEM", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                if (DialogResult.Yes == dialogResult)
                                {
                                    Cfg.ShowLogCfgForm(this.Text);
                                }
                            }
                        }
                    }
                    break;
                default:
                    return;
            }
            return;
        }

        /// <summary>
        /// Assigns the selected tree item to the current row, then moves the selection to that
        /// row's item cell.
        /// </summary>
        private void treeView1_DoubleClick(object sender, EventArgs e)
        {
            if (m_IsEnable == false)
            {
                return;
            }
            m_CurrentPenNum = this.dataGridView1.CurrentCell.RowIndex;
            // If PenCount is 3 and row 10 is current, the item goes to row 3, the first free slot.
            if (m_PenCfgLocal.PenCount < m_CurrentPenNum)
            {
                m_CurrentPenNum = m_PenCfgLocal.PenCount;
            }
            SelItem(this.treeView1.SelectedNode);

            this.dataGridView1.CurrentCell.Selected = false;
            this.dataGridView1.Rows[m_CurrentPenNum].Cells[COL1_ITEM].Selected = true;
            return;
        }

        /// <summary>
        /// Drops are accepted only over a grid cell; the screen point from the event is turned into
        /// grid coordinates for the hit test.
        /// </summary>
        private void dataGridView1_DragDrop(object sender, DragEventArgs e)
        {
            if (m_IsEnable == false)
            {
                return;
            }
            Point clientPoint = dataGridView1.PointToClient(new Point(e.X, e.Y));
            var pos = dataGridView1.HitTest(clientPoint.X, clientPoint.Y);
            if (pos.Type != DataGridViewHitTestType.Cell)
            {
                return;
            }

            // A left-button drag assigns the selected item to the drop row, clamped to the first
            // free slot as in the double-click handler.
            if (m_MouseButtonAtDrag == MouseButtons.Left)
            {
                m_CurrentPenNum = pos.RowIndex;
                if (m_PenCfgLocal.PenCount < m_CurrentPenNum)
                {
                    m_CurrentPenNum = m_PenCfgLocal.PenCount;
                }
                SelItem(this.treeView1.SelectedNode);
            }
            else if (m_MouseButtonAtDrag == MouseButtons.Right)
            {
                // A right-button drag asks how many consecutive rows should receive the item,
                // limited to the number of channels of the item's model.
                var multiDropForm1 = new CMultiDropForm1(this);
                int itemNum = 0;
                if (treeView1.SelectedNode != null)
                {
                    if (treeView1.SelectedNode.Text.CompareTo(NO_ITEM) != 0)
                    {
                        // The first four characters of a leaf are the zero-padded item number
                        // written by treeView1AddNodes; a failed parse or an out-of-range number
                        // falls back to item 0 for this limit.
                        var check = int.TryParse(treeView1.SelectedNode.Text.Remove(4), out itemNum);
                        if ((itemNum < 0) || (m_Cfg.Logger.Vc.ItemNameNumMax < itemNum))
                        {
                            itemNum = 0;
                        }
                    }
                }
                int modelNo = m_Cfg.Logger.Vc.ModelNo[itemNum];
                multiDropForm1.CountMax = m_Cfg.Logger.Vc.DispChNumMax[modelNo] + 1;
                multiDropForm1.StartPosition = FormStartPosition.CenterParent;
                var re = multiDropForm1.ShowDialog();
                if (re == DialogResult.OK)
                {
                    // A wait cursor is shown while SelItem runs once per requested row, starting
                    // at the drop row and moving down one row each time.
                    var cursorOld = Cursor.Current;
                    Cursor.Current = Cursors.WaitCursor;
                    m_CurrentPenNum = pos.RowIndex;
                    if (m_PenCfgLocal.PenCount < m_CurrentPenNum)
                    {
                        m_CurrentPenNum = m_PenCfgLocal.PenCount;
                    }
                    for (int i = 0; i < multiDropForm1.Count; i++)
                    {
                        SelItem(this.treeView1.SelectedNode);
                        m_CurrentPenNum++;
                    }
                    Cursor.Current = cursorOld;
                }
            }
        }

        private void dataGridView1_DragEnter(object sender, DragEventArgs e)
        {
            if (m_IsEnable == false)
            {
                return;
            }
            // Accepts whatever effect the source allows, which is Copy from treeView1_ItemDrag.
            e.Effect = e.AllowedEffect;
        }

        private void treeView1_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (m_IsEnable == false)
            {
                return;
            }
            // The node under the mouse is selected first because DragDrop and SelItem read
            // SelectedNode, not the dragged item.
            Point clientPoint = treeView1.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y));
            treeView1.SelectedNode = treeView1.GetNodeAt(clientPoint);
            // Only left and right drags start a drop; the button is kept for DragDrop.
            if ((e.Button == MouseButtons.Left) || (e.Button == MouseButtons.Right))
            {
                m_MouseButtonAtDrag = e.Button;
                this.DoDragDrop(e.Item, DragDropEffects.Copy);
            }
            return;
        }

        /// <summary>
        /// Parses the item number from the leading four digits of the node text and assigns it to
        /// m_CurrentPenNum; group nodes, NO_ITEM leaves, numbers out of range and blank names are
        /// skipped. An empty slot gets a new pen through AppendPen, a logged one has its item
        /// replaced, and only that row is redrawn.
        /// </summary>
        private void SelItem(TreeNode treeNode)
        {
            if (treeNode == null)
            {
                return;
            }

            if (treeNode.Text.CompareTo(NO_ITEM) != 0)
            {
                int itemNum;
                var check = Int32.TryParse(treeNode.Text.Remove(4), out itemNum);
                if (check && 0 <= itemNum && itemNum <= m_Cfg.Logger.Vc.ItemNameNumMax)
                {
                    if (m_Cfg.Logger.Vc.ItemName[itemNum] != " ")
                    {
                        if (m_PenCfgLocal.Pen[m_CurrentPenNum].IsLogEnable == false)
                        {
                            m_PenCfgLocal.AppendPen(itemNum);
                        }
                        else
                        {
                            m_PenCfgLocal.UpdatePen(m_CurrentPenNum, itemNum);
                        }
                        UpdatePenView(m_CurrentPenNum);
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Recomputes PenCount and the graph numbering, then commits only if validation passes.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            int i;
            bool[] graphExist = new bool[10];

            for (i = 0; i < 10; i++)
            {
                graphExist[i] = false;
            }
            int tempPenCount = 1024;
            // The first slot that is not logged ends the list; with slots 0 to 4 logged and slot 5
            // not, PenCount becomes 5. Every logged pen before it marks its graph number as used.
            for (i = 0; i < 1024; i++)
            {
                if (m_PenCfgLocal.Pen[i].IsLogEnable == false)
                {
                    tempPenCount = i;
                    break;
                }
                else
                {
                    graphExist[m_PenCfgLocal.Pen[i].GraphNum] = true;
                }
            }
            int tempGraphCount = 0;
            for (i = 0; i < 10; i++)
            {
                if (true == graphExist[i])
                {
                    tempGraphCount++;
                }
            }
            m_PenCfgLocal.PenCount = tempPenCount;
            // Graph numbers are made consecutive: graph-enabled pens are sorted by GraphNum, and
            // each new distinct number gets the next index, so numbers 2,2,5,7 become 0,0,1,2 and
            // GraphCount 3. The sorted array holds references to the pens themselves, so the
            // working copy changes directly.
            if (tempGraphCount > 0)
            {
                CPen[] tempPens = new CPen[m_PenCfgLocal.PenCount];
                int n = 0;
                for (i = 0; i < m_PenCfgLocal.PenCount; i++)
                {
                    if (m_PenCfgLocal.Pen[i].IsGraphEnable == true)
                    {
                        tempPens[n] = m_PenCfgLocal.Pen[i];
                        n++;
                    }
                }

                if (0 < n)
                {
                    CPen[] sortPens = new CPen[n];
                    for (i = 0; i < n; i++)
                    {
                        sortPens[i] = tempPens[i];
                    }
                    IComparer comp = new CComp();
                    Array.Sort(sortPens, comp);

                    int newGraphNum = 0;
                    int oldGraphNum = sortPens[0].GraphNum;
                    sortPens[0].GraphNum = newGraphNum;
                    for (i = 1; i < n; i++)
                    {
                        if (oldGraphNum != sortPens[i].GraphNum)
                        {
                            oldGraphNum = sortPens[i].GraphNum;
                            newGraphNum++;
                        }
                        sortPens[i].GraphNum = newGraphNum;
                    }
                    m_PenCfgLocal.GraphCount = newGraphNum + 1;
                }
                else
                {
                    m_PenCfgLocal.GraphCount = 0;
                }
            }

            // Only a valid configuration is copied back, saved, reloaded and applied to the view,
            // and an open log file is replotted while viewing; otherwise the form stays open with
            // the marks and error text shown.
            if (ValidatePenCfg() == true)
            {
                CPenCfg.DeepCopy(m_Cfg.PenCfg, m_PenCfgLocal);
                m_Cfg.PenCfg.Save();
                m_Cfg.PenCfg.Load();
                m_Cfg.Logger.ViewSetup();
                if ((CLogger2.ENUM_ACQUIRE_STATUS.VIEWING == m_Cfg.Logger.Status) && (m_Cfg.Logger.LogFile.LogFileName != ""))
                {
                    m_Cfg.Logger.PlotFileData();
                }
                this.Close();
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Closes without copying, so the working copy is dropped.
            this.Close();
            return;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            treeView1.ExpandAll();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            Shrink();
        }

        private void helpHToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CHelpForm1 helpForm = new CHelpForm1(m_Cfg.Logger.Prop.GetPenCfgText(CXmlLogProp.PENCFG.HELP_MES));
            helpForm.ShowDialog();
        }

        /// <summary>
        /// Collapses the whole tree, then expands the root nodes and their children, which hides
        /// the deeper levels including the item leaves.
        /// </summary>
        private void Shrink()
        {
            treeView1.CollapseAll();
            for (int i = 0; i < treeView1.Nodes.Count; i++)
            {
                treeView1.Nodes[i].Expand();
                for (int j = 0; j < treeView1.Nodes[i].Nodes.Count; j++)
                {
                    treeView1.Nodes[i].Nodes[j].Expand();
                }
            }
        }

        /// <summary>
        /// Builds the ten columns in the order given by the COLn constants and the fixed pen rows.
        /// </summary>
        private void DrawFrame()
        {
            dataGridView1.Columns.Add("", m_Cfg.Logger.Prop.GetPenCfgText(CXmlLogProp.PENCFG.PEN_NUM));
            dataGridView1.Columns[COL0_PEN_NUM].ReadOnly = true;
            dataGridView1.Columns.Add("", m_Cfg.Logger.Prop.GetPenCfgText(CXmlLogProp.PENCFG.ITEM));
            dataGridView1.Columns.Add("", m_Cfg.Logger.Prop.GetPenCfgText(CXmlLogProp.PENCFG.ID));
            dataGridView1.Columns[COL2_ID].ReadOnly = true;
            dataGridView1.Columns.Add("", m_Cfg.Logger.Prop.GetPenCfgText(CXmlLogProp.PENCFG.CHANNEL));
            // The checkbox column is added without a header text, so its header is set afterwards
            // by index.
            DataGridViewCheckBoxColumn logEnableCheckBoxColumn = new DataGridViewCheckBoxColumn();
            this.dataGridView1.Columns.Add(logEnableCheckBoxColumn);
            dataGridView1.Columns[COL4_GRAPH_ENABLE].HeaderText = m_Cfg.Logger.Prop.GetPenCfgText(CXmlLogProp.PENCFG.GRAPH);
            dataGridView1.Columns.Add("", m_Cfg.Logger.Prop.GetPenCfgText(CXmlLogProp.PENCFG.GRAPG_NUM));
            dataGridView1.Columns.Add("", m_Cfg.Logger.Prop.GetPenCfgText(CXmlLogProp.PENCFG.AXIS_NUM));
            dataGridView1.Columns.Add("", m_Cfg.Logger.Prop.GetPenCfgText(CXmlLogProp.PENCFG.LINE_WIDTH));
            // The button column shows no text; the chosen colour appears as the back colour of the
            // COL9 cell beside it.
            DataGridViewButtonColumn buttonColumn = new DataGridViewButtonColumn();
            {
                buttonColumn.Name = m_Cfg.Logger.Prop.GetPenCfgText(CXmlLogProp.PENCFG.COLOR);
                buttonColumn.UseColumnTextForButtonValue = true;
                buttonColumn.Text = "";
                buttonColumn.FlatStyle = FlatStyle.Popup;
            }
            dataGridView1.Columns.Add(buttonColumn);
            dataGridView1.Columns.Add("", "");
            dataGridView1.Columns[COL9_COLOR].ReadOnly = true;

            int i;
            // A fixed 1024 rows are created, one for each possible pen slot. The other methods use
            // the same 1024 bound. Mono sizes the columns over all rows on each Add, so the
            // sizing is switched off until the rows are in.
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            for (i = 0; i < 1024; i++)
            {
                dataGridView1.Rows.Add(new object[] { i, "", "", "", "", "", "", "", "", "" });
            }
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            // Pen number and ID cells are grey to show they cannot be edited.
            for (i = 0; i < 1024; i++)
            {
                dataGridView1.Rows[i].Cells[COL0_PEN_NUM].Style.BackColor = Color.LightGray;
                dataGridView1.Rows[i].Cells[COL2_ID].Style.BackColor = Color.LightGray;
            }

            for (i = 0; i < dataGridView1.Columns.Count; i++)
            {
                // Programmatic sort mode stops header clicks from sorting, which keeps row index
                // equal to pen index for every handler.
                dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.Programmatic;
            }
        }

        /// <summary>
        /// Draws the logged pens and clears the remaining slots up to 1024, renumbering PenNum for
        /// every slot.
        /// </summary>
        public void UpdatePenView()
        {
            Cursor oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            int i;
            for (i = 0; i < m_PenCfgLocal.PenCount; i++)
            {
                UpdatePenView(i);
            }

            for (; i < 1024; i++)
            {
                m_PenCfgLocal.Pen[i].PenNum = i;
                dataGridView1.Rows[i].Cells[COL1_ITEM].Value = "";
                dataGridView1.Rows[i].Cells[COL2_ID].Value = "";
                dataGridView1.Rows[i].Cells[COL3_CH].Value = "";
                dataGridView1.Rows[i].Cells[COL4_GRAPH_ENABLE].Value = false;
                dataGridView1.Rows[i].Cells[COL5_GRAPH_NUM].Value = "";
                dataGridView1.Rows[i].Cells[COL6_AXIS_NUM].Value = "";
                dataGridView1.Rows[i].Cells[COL7_LINE_WIDTH].Value = "";
                dataGridView1.Rows[i].Cells[COL9_COLOR].Style.BackColor = m_CurrentCellsBackColor;
            }
            Cursor.Current = oldCursor;
        }

        /// <summary>
        /// Draws one row from the pen at the same index and writes that index back into PenNum.
        /// </summary>
        private void UpdatePenView(int num)
        {
            CPen pen = m_PenCfgLocal.Pen[num];
            dataGridView1.Rows[num].Cells[COL0_PEN_NUM].Value = pen.PenNum = num;
            if (true == pen.IsLogEnable)
            {
                P03VC1.CVC1 vc = m_Cfg.Logger.Vc;
                // Item text is "[model type] item name", the same form used for tree group nodes.
                dataGridView1.Rows[num].Cells[COL1_ITEM].Value = "[" + vc.CType[vc.ModelNo[pen.ItemNum]].TypeName + "] " + vc.ItemName[pen.ItemNum];
                int modelNo = m_Cfg.Logger.Vc.ModelNo[pen.ItemNum];
                // The ID is shown only when the stored channel fits the model and the channel has
                // a controller item (not -1); a channel beyond the model's range gets a yellow
                // channel cell instead, which stays until ValidatePenCfg clears it.
                if (pen.ChNum <= vc.DispChNumMax[modelNo])
                {
                    if (vc.Data[pen.ItemNum, pen.ChNum].ControllerItemNum != -1)
                    {
                        // The ID is shown as a string for the RKC protocol and as four hex
                        // digits for every other protocol.
                        switch (vc.Config.ProtocolId)
                        {
                            case P20VcFileIo1.CDefine.PROTOCOL_ID_0_RKCCOM:
                                dataGridView1.Rows[num].Cells[COL2_ID].Value = vc.DispCh[modelNo, pen.ChNum].CType.StrId[vc.Data[pen.ItemNum, pen.ChNum].ControllerItemNum];
                                break;
                            default:
                                dataGridView1.Rows[num].Cells[COL2_ID].Value = vc.DispCh[modelNo, pen.ChNum].CType.ValId[vc.Data[pen.ItemNum, pen.ChNum].ControllerItemNum].ToString("X4");
                                break;
                        }
                    }
                    else
                    {
                        dataGridView1.Rows[num].Cells[COL2_ID].Value = "";
                    }
                }
                else
                {
                    dataGridView1.Rows[num].Cells[COL3_CH].Style.BackColor = Color.Yellow;
                }
                dataGridView1.Rows[num].Cells[COL3_CH].Value = pen.ChNum + 1;

                // Graph columns and the colour swatch are filled only for graph-enabled pens; the
                // others show blanks and the default colour.
                if (true == pen.IsGraphEnable)
                {
                    dataGridView1.Rows[num].Cells[COL4_GRAPH_ENABLE].Value = pen.IsGraphEnable;
                    dataGridView1.Rows[num].Cells[COL5_GRAPH_NUM].Value = pen.GraphNum;
                    dataGridView1.Rows[num].Cells[COL6_AXIS_NUM].Value = pen.AxisNum;
                    dataGridView1.Rows[num].Cells[COL7_LINE_WIDTH].Value = pen.LineWidth;
                    dataGridView1.Rows[num].Cells[COL9_COLOR].Style.BackColor = pen.PlotColor;
                }
                else
                {
                    dataGridView1.Rows[num].Cells[COL4_GRAPH_ENABLE].Value = false;
                    dataGridView1.Rows[num].Cells[COL5_GRAPH_NUM].Value = "";
                    dataGridView1.Rows[num].Cells[COL6_AXIS_NUM].Value = "";
                    dataGridView1.Rows[num].Cells[COL7_LINE_WIDTH].Value = "";
                    dataGridView1.Rows[num].Cells[COL9_COLOR].Style.BackColor = m_CurrentCellsBackColor;
                }
            }
            else
            {
                dataGridView1.Rows[num].Cells[COL1_ITEM].Value = "";
                dataGridView1.Rows[num].Cells[COL2_ID].Value = "";
                dataGridView1.Rows[num].Cells[COL3_CH].Value = "";
                dataGridView1.Rows[num].Cells[COL4_GRAPH_ENABLE].Value = false;
                dataGridView1.Rows[num].Cells[COL5_GRAPH_NUM].Value = "";
                dataGridView1.Rows[num].Cells[COL6_AXIS_NUM].Value = "";
                dataGridView1.Rows[num].Cells[COL7_LINE_WIDTH].Value = "";
                dataGridView1.Rows[num].Cells[COL9_COLOR].Style.BackColor = m_CurrentCellsBackColor;
            }
        }

        /// <summary>
        /// Rebuilds the item tree under one root named "No.&lt;VcNum+1&gt;.&lt;VcName&gt;", then
        /// expands it fully.
        /// </summary>
        private void UpdateItemView()
        {
            treeView1.BeginUpdate();
            m_ItemNodeNum = 0;
            m_ItemNum = 0;
            treeView1.Nodes.Clear();
            treeView1.Nodes.Add("No." + (m_Cfg.Logger.Vc.VcNum + 1).ToString() + "." + m_Cfg.Logger.Vc.Config.VcName);
            treeView1AddNodes(treeView1.Nodes[m_ItemNodeNum]);
            treeView1.EndUpdate();
            treeView1.ExpandAll();
            return;
        }
        /// <summary>
        /// Walks vc.ItemNode in order, with m_ItemNodeNum as a cursor shared across the recursion.
        /// A node whose level equals the current tree node's level is added as its child; a non-end
        /// node is then descended into, and an end node gets ItemNumLen leaves, each using the next
        /// item number. A node at another level moves the walk up to the parent.
        /// </summary>
        private void treeView1AddNodes(TreeNode treeNode)
        {
            P03VC1.CVC1 vc = m_Cfg.Logger.Vc;
            while (m_ItemNodeNum <= vc.ItemNodeNumMax)
            {
                if (treeNode.Level == vc.ItemNode[m_ItemNodeNum].ItemNodeLevel)
                {
                    // The type label comes from the model of the next item to be numbered,
                    // m_ItemNum.
                    string itemNodeName = "[" + vc.CType[vc.ModelNo[m_ItemNum]].TypeName + "] " + vc.ItemNode[m_ItemNodeNum].ItemNodeName;
                    treeNode.Nodes.Add(itemNodeName);
                    if (vc.ItemNode[m_ItemNodeNum].IsItemEndNode == false)
                    {
                        m_ItemNodeNum++;
                        treeView1AddNodes(treeNode.Nodes[treeNode.Nodes.Count - 1]);
                    }
                    else
                    {
                        TreeNode tmpTreeNode = treeNode.Nodes[treeNode.Nodes.Count - 1];
                        bool addedFlag = false;
                        for (int i = 0; i < vc.ItemNode[m_ItemNodeNum].ItemNumLen; i++)
                        {
                            if (IsLoggerTarget(vc) == true)
                            {
                                // Leaf text is the item number padded to four digits; item 12
                                // gives "0012: name", which SelItem and DragDrop read back with
                                // Remove(4).
                                itemNodeName = m_ItemNum.ToString("d4") + ": " + vc.ItemName[m_ItemNum];
                                addedFlag = true;
                            }
                            else
                            {
                                itemNodeName = NO_ITEM;
                            }
                            treeNode.Nodes[treeNode.Nodes.Count - 1].Nodes.Add(itemNodeName);
                            // Rejected items still use up an item number, so item numbers stay
                            // aligned with the order of the nodes.
                            m_ItemNum++;
                        }
                        // A group with no selectable item is collapsed.
                        if (false == addedFlag)
                        {
                            tmpTreeNode.Collapse();
                        }
                    }
                    m_ItemNodeNum++;
                }
                else if (0 < treeNode.Level)
                {
                    treeNode = treeNode.Parent;
                }
            }
            return;
        }
        /// <summary>
        /// Decides whether the item at m_ItemNum may be assigned, judged by channel 0's controller
        /// item: it must be a logger target and have a non-blank name. An item is rejected for its
        /// ID only when StrId is "--" or empty and ValId is also 65535.
        /// </summary>
        private bool IsLoggerTarget(P03VC1.CVC1 vc)
        {
            int controllerItemNum = vc.Data[m_ItemNum, 0].ControllerItemNum;
            P03VC1.CCType cType = vc.CType[vc.ModelNo[m_ItemNum]];
            if (cType.LoggerTarget[controllerItemNum] == false)
            {
                return false;
            }

            if (vc.ItemName[m_ItemNum] == " " || vc.ItemName[m_ItemNum] == "")
            {
                return false;
            }

            if (cType.StrId[controllerItemNum] == "--" || cType.StrId[controllerItemNum] == "")
            {
                if (cType.ValId[controllerItemNum] == 65535)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Clears earlier marks on every row, then checks the working copy and returns true when
        /// nothing was marked; the status bar shows the error text whenever the result is false.
        /// </summary>
        private bool ValidatePenCfg()
        {
            bool re = true;
            int i;
            for (i = 0; i < dataGridView1.Rows.Count; i++)
            {
                dataGridView1.Rows[i].Cells[COL1_ITEM].Style.BackColor = m_CurrentCellsBackColor;
                dataGridView1.Rows[i].Cells[COL3_CH].Style.BackColor = m_CurrentCellsBackColor;
                dataGridView1.Rows[i].Cells[COL4_GRAPH_ENABLE].Style.BackColor = m_CurrentCellsBackColor;
                dataGridView1.Rows[i].Cells[COL5_GRAPH_NUM].Style.BackColor = m_CurrentCellsBackColor;
                dataGridView1.Rows[i].Cells[COL6_AXIS_NUM].Style.BackColor = m_CurrentCellsBackColor;
                dataGridView1.Rows[i].Cells[COL7_LINE_WIDTH].Style.BackColor = m_CurrentCellsBackColor;
            }

            if (0 < m_PenCfgLocal.PenCount)
            {
                // tmpPens holds the item, channel and graph of rows already checked; the inner
                // loop stops at the first null entry, so each row is compared only with the rows
                // before it. A graph-enabled row matching an earlier one on all three marks both
                // rows yellow.
                CPen[] tmpPens = new CPen[m_PenCfgLocal.PenCount];
                tmpPens[0] = new CPen();
                tmpPens[0].ItemNum = m_PenCfgLocal.Pen[0].ItemNum;
                tmpPens[0].ChNum = m_PenCfgLocal.Pen[0].ChNum;
                tmpPens[0].GraphNum = m_PenCfgLocal.Pen[0].GraphNum;
                int[] graphPenNum = new int[10];
                for (i = 0; i < 10; i++)
                {
                    graphPenNum[i] = 0;
                }
                graphPenNum[m_PenCfgLocal.Pen[0].GraphNum]++;
                for (i = 1; i < m_PenCfgLocal.PenCount; i++)
                {
                    for (int j = 0; j < tmpPens.Length; j++)
                    {
                        if (tmpPens[j] == null)
                        {
                            break;
                        }
                        if (true == m_PenCfgLocal.Pen[i].IsGraphEnable &&
                            m_PenCfgLocal.Pen[i].GraphNum == tmpPens[j].GraphNum &&
                            m_PenCfgLocal.Pen[i].ItemNum == tmpPens[j].ItemNum &&
                            m_PenCfgLocal.Pen[i].ChNum == tmpPens[j].ChNum)
                        {
                            dataGridView1.Rows[i].Cells[COL1_ITEM].Style.BackColor = Color.Yellow;
                            dataGridView1.Rows[i].Cells[COL3_CH].Style.BackColor = Color.Yellow;
                            dataGridView1.Rows[i].Cells[COL5_GRAPH_NUM].Style.BackColor = Color.Yellow;
                            dataGridView1.Rows[j].Cells[COL1_ITEM].Style.BackColor = Color.Yellow;
                            dataGridView1.Rows[j].Cells[COL3_CH].Style.BackColor = Color.Yellow;
                            dataGridView1.Rows[j].Cells[COL5_GRAPH_NUM].Style.BackColor = Color.Yellow;
                            re = false;
                        }
                    }
                    // A channel beyond the item model's range is also an error.
                    int modelNo = m_Cfg.Logger.Vc.ModelNo[m_PenCfgLocal.Pen[i].ItemNum];
                    if (m_Cfg.Logger.Vc.DispChNumMax[modelNo] < m_PenCfgLocal.Pen[i].ChNum)
                    {
                        dataGridView1.Rows[i].Cells[COL3_CH].Style.BackColor = Color.Yellow;
                        re = false;
                    }
                    tmpPens[i] = new CPen();
                    tmpPens[i].ItemNum = m_PenCfgLocal.Pen[i].ItemNum;
                    tmpPens[i].ChNum = m_PenCfgLocal.Pen[i].ChNum;
                    tmpPens[i].GraphNum = m_PenCfgLocal.Pen[i].GraphNum;
                    // Counts pens per graph; the row that takes a graph past CGraph.PEN_COUNT_LIM
                    // gets its graph cell marked.
                    if (m_PenCfgLocal.Pen[i].IsGraphEnable == true)
                    {
                        graphPenNum[m_PenCfgLocal.Pen[i].GraphNum]++;
                        if (CGraph.PEN_COUNT_LIM < graphPenNum[m_PenCfgLocal.Pen[i].GraphNum])
                        {
                            dataGridView1.Rows[i].Cells[COL5_GRAPH_NUM].Style.BackColor = Color.Yellow;
                            re = false;
                        }
                    }
                }

                // A reference-line error makes the whole result false.
                if (false == CheckReferenceLine(m_PenCfgLocal, dataGridView1.Rows))
                {
                    if (true == re)
                    {
                        re = false;
                    }
                }
            }
            if (true == re)
            {
                toolStripStatusLabel1.Text = "";
            }
            else
            {
                toolStripStatusLabel1.Text = m_Cfg.Logger.Prop.GetPenCfgText(CXmlLogProp.PENCFG.ERROR_MES);
            }
            return re;
        }

        /// <summary>
        /// Allows at most one pen for CPROFILE_ITEM_NUM_AREA_LOW and one for
        /// CPROFILE_ITEM_NUM_AREA_HIGH, and when both exist they must share a graph. With LOW at
        /// row 2 on graph 0 and HIGH at row 5 on graph 1, rows 2 and 5 are marked and false is
        /// returned; a second LOW marks the first LOW row and the new one.
        /// </summary>
        private bool CheckReferenceLine(CPenCfg penCfg, DataGridViewRowCollection dataGridViewRowCollection)
        {
            bool re = true;
            int referenceLineStart = -1;
            int referenceLineStartGraph = -1;
            int referenceLineEnd = -1;
            int referenceLineEndGraph = -1;

            for (int i = 0; i < penCfg.PenCount; i++)
            {
                CPen pen = penCfg.Pen[i];
                switch (pen.ItemNum)
                {
                    case CVCFile.CPROFILE_ITEM_NUM_AREA_LOW:
                        {
                            if (0 > referenceLineStart)
                            {
                                referenceLineStart = i;
                                referenceLineStartGraph = pen.GraphNum;
                                if (0 <= referenceLineEndGraph && referenceLineStartGraph != referenceLineEndGraph)
                                {
                                    CheckReferenceLineUpdateBackColor(referenceLineStart, dataGridViewRowCollection);
                                    CheckReferenceLineUpdateBackColor(referenceLineEnd, dataGridViewRowCollection);
                                    re = false;
                                }
                            }
                            else
                            {
                                CheckReferenceLineUpdateBackColor(referenceLineStart, dataGridViewRowCollection);
                                CheckReferenceLineUpdateBackColor(i, dataGridViewRowCollection);
                                re = false;
                            }
                            break;
                        }
                    case CVCFile.CPROFILE_ITEM_NUM_AREA_HIGH:
                        {
                            if (0 > referenceLineEnd)
                            {
                                referenceLineEnd = i;
                                referenceLineEndGraph = pen.GraphNum;
                                if (0 <= referenceLineStartGraph && referenceLineStartGraph != referenceLineEndGraph)
                                {
                                    CheckReferenceLineUpdateBackColor(referenceLineStart, dataGridViewRowCollection);
                                    CheckReferenceLineUpdateBackColor(referenceLineEnd, dataGridViewRowCollection);
                                    re = false;
                                }
                            }
                            else
                            {
                                CheckReferenceLineUpdateBackColor(referenceLineEnd, dataGridViewRowCollection);
                                CheckReferenceLineUpdateBackColor(i, dataGridViewRowCollection);
                                re = false;
                            }
                            break;
                        }
                }
            }
            return re;
        }

        /// <summary>
        /// Marks the item, channel and graph cells of one row, the same cells used for duplicate
        /// pens.
        /// </summary>
        private void CheckReferenceLineUpdateBackColor(int penNumber, DataGridViewRowCollection dataGridViewRowCollection)
        {
            dataGridViewRowCollection[penNumber].Cells[COL1_ITEM].Style.BackColor = Color.Yellow;
            dataGridViewRowCollection[penNumber].Cells[COL3_CH].Style.BackColor = Color.Yellow;
            dataGridViewRowCollection[penNumber].Cells[COL5_GRAPH_NUM].Style.BackColor = Color.Yellow;
        }

        /// <summary>
        /// Makes the form view-only: handlers return early, cells cannot be edited and OK is
        /// disabled.
        /// </summary>
        public void Online()
        {
            m_IsEnable = false;
            dataGridView1.ReadOnly = true;
            this.button1.Enabled = false;
            return;
        }

        /// <summary>
        /// Restores editing and enables OK.
        /// </summary>
        public void Offline()
        {
            m_IsEnable = true;
            dataGridView1.ReadOnly = false;
            this.button1.Enabled = true;
            return;
        }

        /// <summary>
        /// Container that Dispose releases along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CPenCfgForm1));
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.helpHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.AutoSize = true;
            this.button1.Location = new System.Drawing.Point(790, 640);
            this.button1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 36);
            this.button1.TabIndex = 4;
            this.button1.Text = "OK(&O)";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.AutoSize = true;
            this.button2.Location = new System.Drawing.Point(896, 640);
            this.button2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(100, 36);
            this.button2.TabIndex = 5;
            this.button2.Text = "Cancel(&C)";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowDrop = true;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView1.Location = new System.Drawing.Point(3, 4);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.Size = new System.Drawing.Size(719, 590);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            this.dataGridView1.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellLeave);
            this.dataGridView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGridView1_DragDrop);
            this.dataGridView1.DragEnter += new System.Windows.Forms.DragEventHandler(this.dataGridView1_DragEnter);
            this.dataGridView1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyUp);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(14, 34);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeView1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dataGridView1);
            this.splitContainer1.Size = new System.Drawing.Size(980, 598);
            this.splitContainer1.SplitterDistance = 247;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 3;
            // 
            // treeView1
            // 
            this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView1.Location = new System.Drawing.Point(3, 4);
            this.treeView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(240, 590);
            this.treeView1.TabIndex = 0;
            this.treeView1.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView1_ItemDrag);
            this.treeView1.DoubleClick += new System.EventHandler(this.treeView1_DoubleClick);
            // 
            // button4
            // 
            this.button4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button4.AutoSize = true;
            this.button4.Location = new System.Drawing.Point(118, 640);
            this.button4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(100, 36);
            this.button4.TabIndex = 3;
            this.button4.Text = "Shrink(&S)";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button3
            // 
            this.button3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button3.AutoSize = true;
            this.button3.Location = new System.Drawing.Point(12, 640);
            this.button3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(100, 36);
            this.button3.TabIndex = 2;
            this.button3.Text = "Expand(&E)";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.Navy;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 680);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1008, 22);
            this.statusStrip1.TabIndex = 6;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.ForeColor = System.Drawing.Color.White;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpHToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(1008, 24);
            this.menuStrip1.TabIndex = 7;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // helpHToolStripMenuItem
            // 
            this.helpHToolStripMenuItem.Name = "helpHToolStripMenuItem";
            this.helpHToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.helpHToolStripMenuItem.Text = "Help(&H)";
            this.helpHToolStripMenuItem.Click += new System.EventHandler(this.helpHToolStripMenuItem_Click);
            // 
            // CPenCfgForm1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 702);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CPenCfgForm1";
            this.Text = "CPenCfgForm1";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Controls created by InitializeComponent; button1 is OK, button2 Cancel, button3 expands
        /// the tree and button4 shrinks it, as wired to their Click handlers.
        /// </summary>
        private Button button1;
        private Button button2;
        private DataGridView dataGridView1;
        private SplitContainer splitContainer1;
        private TreeView treeView1;
        private Button button4;
        private Button button3;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem helpHToolStripMenuItem;

        /// <summary>
        /// Orders pens by ascending GraphNum; with values held to 0..9 the subtraction cannot
        /// overflow.
        /// </summary>
        private class CComp : IComparer
        {
            public int Compare(object object1, object object2)
            {
                CPen p1 = (CPen)object1;
                CPen p2 = (CPen)object2;
                return p1.GraphNum - p2.GraphNum;
            }
        }

        #endregion
    }
}
