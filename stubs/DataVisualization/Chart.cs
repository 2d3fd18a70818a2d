// Stand-in for the .NET Framework's Chart control (System.Windows.Forms.DataVisualization.Charting):
// Mono's copy is an unimplemented shell (ChartAreas.Add throws NotImplementedException), so this
// assembly of the same name takes its place and draws with ZedGraph.
//
// The Chart holds a ZedGraphControl that fills it and shows the graph on screen. The user cursors
// (click) and the selection zoom (drag) are handled here: ZedGraph's own zoom drag calls gdi32,
// which Mono lacks, so it is left off. The Chart also draws the same GraphPane itself in OnPaint,
// because Mono's Control.DrawToBitmap (used by CALNEDOR to print and to save the report JPEG)
// paints only the control itself and not its children. Every setting change marks the chart dirty; the settings are
// copied into the GraphPane (Apply) before the next drawing.

using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using ZedGraph;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        /// <summary> Colours given to series without one, in series order. </summary>
        private static readonly Color[] Palette =
        {
            Color.FromArgb(0x41, 0x8C, 0xF0), Color.FromArgb(0xFC, 0xB4, 0x41), Color.FromArgb(0xE0, 0x40, 0x0A),
            Color.FromArgb(0x05, 0x64, 0x92), Color.FromArgb(0xBF, 0xBF, 0xBF), Color.FromArgb(0x1A, 0x3B, 0x69),
            Color.FromArgb(0xFF, 0xE3, 0x82), Color.FromArgb(0x12, 0x9C, 0xDD), Color.FromArgb(0xCA, 0x6B, 0x4B),
            Color.FromArgb(0x00, 0x5C, 0xDB), Color.FromArgb(0xF3, 0xD2, 0x88), Color.FromArgb(0x50, 0x63, 0x81),
            Color.FromArgb(0xF1, 0xB9, 0xA8), Color.FromArgb(0xE0, 0x83, 0x0A), Color.FromArgb(0x78, 0x93, 0xBE)
        };

        private readonly PlotControl plot;
        private GradientStyle backGradientStyle = GradientStyle.None;
        private Color backSecondaryColor = Color.Empty;
        private bool initializing;
        // Settings changed since the last Apply.
        private bool dirty = true;
        // The pane has been drawn since the last Apply, so its pixel scales and legend rectangle are current.
        private bool laidOut;
        // Left button held down inside the plot: where it went down and where it is now.
        private bool selecting;
        private Point selectionStart;
        private Point selectionEnd;

        public Chart()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.Opaque | ControlStyles.ResizeRedraw, true);

            this.ChartAreas = new ChartAreaCollection(this);
            this.Legends = new LegendCollection(this);
            this.Series = new SeriesCollection(this);
            this.Titles = new TitleCollection(this);

            this.plot = new PlotControl(this);
            this.plot.Dock = DockStyle.Fill;
            this.plot.IsAntiAlias = true;
            this.plot.IsEnableWheelZoom = false;
            this.plot.IsEnableHZoom = this.plot.IsEnableVZoom = false;
            this.plot.IsEnableHPan = this.plot.IsEnableVPan = false;
            this.plot.IsShowContextMenu = false;
            this.plot.ContextMenuBuilder += KeepOnlyUnzoomItems;
            // ZedGraphControl hides the mouse events with its own; the Control ones are the ones raised.
            Control plotControl = this.plot;
            plotControl.MouseDown += this.PlotMouseDown;
            plotControl.MouseMove += this.PlotMouseMove;
            plotControl.MouseUp += this.PlotMouseUp;
            this.Controls.Add(this.plot);

            this.SetupPane(this.plot.GraphPane);
        }

        public ChartAreaCollection ChartAreas { get; private set; }
        public LegendCollection Legends { get; private set; }
        public SeriesCollection Series { get; private set; }
        public TitleCollection Titles { get; private set; }

        /// <summary> With LeftRight the background runs from BackColor at the left to BackSecondaryColor at the right. </summary>
        public GradientStyle BackGradientStyle
        {
            get { return this.backGradientStyle; }
            set { this.backGradientStyle = value; this.Changed(); }
        }

        public Color BackSecondaryColor
        {
            get { return this.backSecondaryColor; }
            set { this.backSecondaryColor = value; this.Changed(); }
        }

        /// <summary> Gives every series that has no colour yet its palette colour, so Series.Color can be read. </summary>
        public void ApplyPaletteColors()
        {
            for (int i = 0; i < this.Series.Count; i++)
            {
                if (this.Series[i].Color.IsEmpty)
                {
                    this.Series[i].Color = Palette[i % Palette.Length];
                }
            }
        }

        /// <summary>
        /// One result for each requested element type: DataPoint (with the chart area) when a drawn
        /// series line passes within a few pixels of (x, y) inside the plot, otherwise Nothing.
        /// </summary>
        public HitTestResult[] HitTest(int x, int y, bool ignoreTransparent, params ChartElementType[] requestedElement)
        {
            this.EnsureLayout();
            HitTestResult[] results = new HitTestResult[requestedElement.Length];
            for (int i = 0; i < requestedElement.Length; i++)
            {
                if (requestedElement[i] == ChartElementType.DataPoint && this.IsOnSeriesLine(x, y))
                {
                    results[i] = new HitTestResult(ChartElementType.DataPoint, this.ChartAreas[0]);
                }
                else
                {
                    results[i] = new HitTestResult(ChartElementType.Nothing, null);
                }
            }
            return results;
        }

        void ISupportInitialize.BeginInit()
        {
            this.initializing = true;
        }

        void ISupportInitialize.EndInit()
        {
            this.initializing = false;
            this.Changed();
            this.plot.Invalidate();
        }

        /// <summary>
        /// A setting changed: copy the settings again before the next drawing. Only the first change
        /// after a drawing asks for a redraw, so adding many points stays cheap.
        /// </summary>
        internal void Changed()
        {
            bool wasDirty = this.dirty;
            this.dirty = true;
            this.laidOut = false;
            if (!wasDirty && !this.initializing)
            {
                this.plot.Invalidate();
            }
        }

        /// <summary> Copies the chart's settings into the ZedGraph pane and rescales its axes. </summary>
        internal void Apply()
        {
            this.dirty = false;
            this.laidOut = false;
            GraphPane pane = this.plot.GraphPane;

            pane.Fill = (this.backGradientStyle == GradientStyle.LeftRight)
                ? new Fill(this.BackColor, this.backSecondaryColor, 0f)
                : new Fill(this.BackColor);

            string title = (0 < this.Titles.Count) ? this.Titles[0].Text : "";
            pane.Title.Text = title;
            pane.Title.IsVisible = (0 < title.Length);

            ChartArea area = (0 < this.ChartAreas.Count) ? this.ChartAreas[0] : null;
            Legend legend = (0 < this.Legends.Count) ? this.Legends[0] : null;

            pane.CurveList.Clear();
            bool isDate = false;
            bool usesSecondary = false;
            if (area != null && 0 < area.Name.Length)
            {
                for (int i = 0; i < this.Series.Count; i++)
                {
                    Series series = this.Series[i];
                    if (series.ChartArea != area.Name)
                    {
                        continue;
                    }
                    Color color = series.Color.IsEmpty ? Palette[i % Palette.Length] : series.Color;
                    LineItem line = new LineItem(series.Name, series.Points.List, color, SymbolType.None, series.BorderWidth);
                    line.Line.IsAntiAlias = true;
                    line.IsY2Axis = (series.YAxisType == AxisType.Secondary);
                    line.Label.IsVisible = (legend != null && (series.Legend.Length == 0 || series.Legend == legend.Name));
                    pane.CurveList.Add(line);

                    isDate |= (series.XValueType == ChartValueType.DateTime);
                    usesSecondary |= line.IsY2Axis;
                }
            }

            if (area != null)
            {
                pane.Chart.Fill = area.BackColor.IsEmpty ? new Fill(Color.Empty, null, FillType.None) : new Fill(area.BackColor);
                ApplyAxis(area.AxisX, pane.XAxis, isDate, area.AxisX.Enabled != AxisEnabled.False);
                ApplyAxis(area.AxisY, pane.YAxis, false, area.AxisY.Enabled != AxisEnabled.False);
                ApplyAxis(area.AxisY2, pane.Y2Axis, false,
                    area.AxisY2.Enabled == AxisEnabled.True || (area.AxisY2.Enabled == AxisEnabled.Auto && usesSecondary));

                this.plot.IsShowContextMenu = area.CursorX.IsUserSelectionEnabled || area.CursorY.IsUserSelectionEnabled;
            }
            else
            {
                pane.XAxis.IsVisible = pane.YAxis.IsVisible = pane.Y2Axis.IsVisible = false;
                this.plot.IsShowContextMenu = false;
            }

            ZedGraph.Legend zedLegend = pane.Legend;
            zedLegend.IsVisible = (legend != null && legend.Enabled);
            if (legend != null)
            {
                zedLegend.Border.IsVisible = !legend.BorderColor.IsEmpty;
                zedLegend.Border.Color = legend.BorderColor;
                if (legend.Position.Auto)
                {
                    zedLegend.Position = LegendPos.Right;
                }
                else
                {
                    zedLegend.Position = LegendPos.Float;
                    zedLegend.Location = new Location(legend.Position.SetX / 100f, legend.Position.SetY / 100f,
                        CoordType.PaneFraction, AlignH.Left, AlignV.Top);
                }
            }

            // New settings end any zoom the user made.
            pane.ZoomStack.Clear();
            pane.AxisChange();
            this.UpdateCursorLines();
        }

        /// <summary> Makes sure the pane has been drawn with the current settings (its pixel scales and legend size are then known). </summary>
        internal void EnsureLayout()
        {
            if (this.dirty)
            {
                this.Apply();
            }
            if (!this.laidOut && 0 < this.ClientSize.Width && 0 < this.ClientSize.Height)
            {
                using (Bitmap bitmap = new Bitmap(this.ClientSize.Width, this.ClientSize.Height))
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    this.DrawPane(graphics);
                }
            }
        }

        internal double PixelPositionToValue(Axis.Kind kind, double position)
        {
            this.EnsureLayout();
            return this.ZedAxis(kind).Scale.ReverseTransform((float)position);
        }

        /// <summary> The ZedGraphControl is about to draw the pane: copy the settings first if they changed. </summary>
        internal void BeforePlotPaint()
        {
            if (this.dirty)
            {
                this.Apply();
            }
        }

        /// <summary> The ZedGraphControl has drawn the pane: take the legend's size, and show a selection being dragged. </summary>
        internal void AfterPlotPaint(Graphics graphics)
        {
            this.Measured();
            if (this.selecting)
            {
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(64, SystemColors.Highlight)))
                {
                    graphics.FillRectangle(brush, this.SelectionRectangle());
                }
            }
        }

        /// <summary>
        /// Draws the whole chart onto the control's own surface. This is what Control.DrawToBitmap
        /// captures for printing and for the report image; on screen the ZedGraphControl covers it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.dirty)
            {
                this.Apply();
            }
            this.DrawPane(e.Graphics);
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            this.Changed();
        }

        /// <summary> chart1.Invalidate() redraws the graph that is shown, which the ZedGraphControl draws. </summary>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            base.OnInvalidated(e);
            this.plot.Invalidate();
        }

        private void DrawPane(Graphics graphics)
        {
            GraphPane pane = this.plot.GraphPane;
            RectangleF rect = new RectangleF(0, 0, this.ClientSize.Width, this.ClientSize.Height);
            if (pane.Rect != rect)
            {
                pane.ReSize(graphics, rect);
            }
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            pane.Draw(graphics);
            this.Measured();
        }

        /// <summary> The pane has been drawn: its legend rectangle is the legend's position and size. </summary>
        private void Measured()
        {
            this.laidOut = true;
            GraphPane pane = this.plot.GraphPane;
            if (0 < this.Legends.Count && pane.Legend.IsVisible && 0 < pane.Rect.Width && 0 < pane.Rect.Height)
            {
                RectangleF legendRect = pane.Legend.Rect;
                this.Legends[0].Position.Measured(
                    100f * (legendRect.X - pane.Rect.X) / pane.Rect.Width,
                    100f * (legendRect.Y - pane.Rect.Y) / pane.Rect.Height,
                    100f * legendRect.Width / pane.Rect.Width);
            }
        }

        private ZedGraph.Axis ZedAxis(Axis.Kind kind)
        {
            GraphPane pane = this.plot.GraphPane;
            switch (kind)
            {
                case Axis.Kind.X:
                    return pane.XAxis;
                case Axis.Kind.Y2:
                    return pane.Y2Axis;
                default:
                    return pane.YAxis;
            }
        }

        /// <summary>
        /// Fixed looks of the pane, set once: no borders, no axis titles, tick marks outside, no minor
        /// tick marks. Text uses the generic sans-serif family (DejaVu Sans under Mono): ZedGraph draws
        /// the Y axis labels turned into a box of their measured size, and with its default Arial
        /// (Nimbus Sans or Liberation Sans here) libgdiplus cuts off their last character.
        /// </summary>
        private void SetupPane(GraphPane pane)
        {
            string family = FontFamily.GenericSansSerif.Name;
            pane.IsFontsScaled = false;
            pane.IsPenWidthScaled = false;
            pane.Border.IsVisible = false;
            pane.Title.FontSpec.Family = family;
            pane.Title.FontSpec.Size = 10;
            pane.Title.FontSpec.IsBold = false;
            pane.Chart.Border.IsVisible = false;
            pane.Legend.Fill = new Fill(Color.Empty, null, FillType.None);
            pane.Legend.IsHStack = false;
            pane.Legend.FontSpec.Family = family;
            pane.Legend.FontSpec.Size = 8;
            pane.X2Axis.IsVisible = false;
            foreach (ZedGraph.Axis axis in new ZedGraph.Axis[] { pane.XAxis, pane.YAxis, pane.Y2Axis })
            {
                axis.Title.IsVisible = false;
                axis.Scale.FontSpec.Family = family;
                axis.Scale.FontSpec.Size = 8;
                axis.Scale.MagAuto = false;
                axis.Scale.Mag = 0;
                axis.MajorTic.IsOpposite = false;
                axis.MajorTic.IsInside = false;
                axis.MajorTic.IsOutside = true;
                axis.MinorTic.IsAllTics = false;
                axis.MajorGrid.IsZeroLine = false;
                axis.MinorGrid.IsVisible = false;
            }
        }

        private static void ApplyAxis(Axis axis, ZedGraph.Axis zedAxis, bool isDate, bool isVisible)
        {
            zedAxis.IsVisible = isVisible;
            zedAxis.Type = isDate ? ZedGraph.AxisType.Date : ZedGraph.AxisType.Linear;
            zedAxis.Color = axis.LineColor;
            zedAxis.MajorTic.Color = axis.LineColor;

            zedAxis.MajorGrid.IsVisible = axis.MajorGrid.Enabled;
            zedAxis.MajorGrid.Color = axis.MajorGrid.LineColor;
            switch (axis.MajorGrid.LineDashStyle)
            {
                case ChartDashStyle.Dot:
                    zedAxis.MajorGrid.DashOn = 1f;
                    zedAxis.MajorGrid.DashOff = 2f;
                    break;
                case ChartDashStyle.Dash:
                    zedAxis.MajorGrid.DashOn = 5f;
                    zedAxis.MajorGrid.DashOff = 3f;
                    break;
                default:
                    zedAxis.MajorGrid.DashOn = 1f;
                    zedAxis.MajorGrid.DashOff = 0f;
                    break;
            }

            Scale scale = zedAxis.Scale;
            if (double.IsNaN(axis.Minimum)) { scale.MinAuto = true; } else { scale.Min = axis.Minimum; }
            if (double.IsNaN(axis.Maximum)) { scale.MaxAuto = true; } else { scale.Max = axis.Maximum; }

            double step = axis.Step;
            if (double.IsNaN(step))
            {
                scale.MajorStepAuto = true;
                scale.MinorStepAuto = true;
            }
            else
            {
                if (isDate)
                {
                    // Date values are in days.
                    scale.MajorUnit = DateUnit.Day;
                    scale.MinorUnit = DateUnit.Day;
                }
                scale.MajorStep = step;
                scale.MinorStep = step;
            }

            if (axis.LabelStyle.Format.Length == 0)
            {
                scale.FormatAuto = true;
            }
            else
            {
                scale.Format = axis.LabelStyle.Format;
            }
        }

        /// <summary> Red lines at the user cursor positions, as the pane's graphic objects. </summary>
        private void UpdateCursorLines()
        {
            GraphPane pane = this.plot.GraphPane;
            pane.GraphObjList.Clear();
            if (this.ChartAreas.Count == 0)
            {
                return;
            }
            ChartArea area = this.ChartAreas[0];
            if (area.CursorX.IsUserEnabled && !double.IsNaN(area.CursorX.Position))
            {
                LineObj line = new LineObj(Color.Red, area.CursorX.Position, 0, area.CursorX.Position, 1);
                line.Location.CoordinateFrame = CoordType.XScaleYChartFraction;
                line.IsClippedToChartRect = true;
                pane.GraphObjList.Add(line);
            }
            if (area.CursorY.IsUserEnabled && !double.IsNaN(area.CursorY.Position))
            {
                LineObj line = new LineObj(Color.Red, 0, area.CursorY.Position, 1, area.CursorY.Position);
                line.Location.CoordinateFrame = CoordType.XChartFractionYScale;
                line.IsClippedToChartRect = true;
                pane.GraphObjList.Add(line);
            }
        }

        private void PlotMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || this.ChartAreas.Count == 0)
            {
                return;
            }
            this.EnsureLayout();
            if (this.plot.GraphPane.Chart.Rect.Contains(e.X, e.Y))
            {
                this.selecting = true;
                this.selectionStart = this.selectionEnd = e.Location;
            }
        }

        /// <summary> Passes the move on to the Chart's MouseMove handlers, and follows a selection being dragged. </summary>
        private void PlotMouseMove(object sender, MouseEventArgs e)
        {
            if (this.selecting)
            {
                this.selectionEnd = e.Location;
                this.plot.Invalidate();
            }
            this.OnMouseMove(e);
        }

        /// <summary>
        /// Releasing the left button: after a drag the axes whose cursor allows selection zoom to the
        /// selected range (the zoom is kept on the pane's zoom stack for the Un-Zoom menu entries);
        /// after a click the enabled user cursors move to the clicked value.
        /// </summary>
        private void PlotMouseUp(object sender, MouseEventArgs e)
        {
            if (!this.selecting || e.Button != MouseButtons.Left)
            {
                return;
            }
            this.selecting = false;
            this.selectionEnd = e.Location;
            ChartArea area = this.ChartAreas[0];
            GraphPane pane = this.plot.GraphPane;
            Rectangle selection = this.SelectionRectangle();
            bool zoomX = area.CursorX.IsUserSelectionEnabled && 2 < Math.Abs(this.selectionEnd.X - this.selectionStart.X);
            bool zoomY = area.CursorY.IsUserSelectionEnabled && 2 < Math.Abs(this.selectionEnd.Y - this.selectionStart.Y);
            if (zoomX || zoomY)
            {
                pane.ZoomStack.Push(pane, ZoomState.StateType.Zoom);
                if (zoomX)
                {
                    ZoomTo(pane.XAxis.Scale, selection.Left, selection.Right);
                }
                if (zoomY)
                {
                    ZoomTo(pane.YAxis.Scale, selection.Bottom, selection.Top);
                    ZoomTo(pane.Y2Axis.Scale, selection.Bottom, selection.Top);
                }
                pane.AxisChange();
            }
            else
            {
                if (area.CursorX.IsUserEnabled)
                {
                    area.CursorX.Position = area.CursorX.Snap(pane.XAxis.Scale.ReverseTransform(e.X));
                }
                if (area.CursorY.IsUserEnabled)
                {
                    area.CursorY.Position = area.CursorY.Snap(pane.YAxis.Scale.ReverseTransform(e.Y));
                }
                this.UpdateCursorLines();
            }
            this.plot.Invalidate();
        }

        private static void ZoomTo(Scale scale, float fromPixel, float toPixel)
        {
            double from = scale.ReverseTransform(fromPixel);
            double to = scale.ReverseTransform(toPixel);
            scale.Min = Math.Min(from, to);
            scale.Max = Math.Max(from, to);
        }

        /// <summary> The dragged rectangle inside the plot; an axis without selection keeps its whole span. </summary>
        private Rectangle SelectionRectangle()
        {
            RectangleF plotRect = this.plot.GraphPane.Chart.Rect;
            ChartArea area = (0 < this.ChartAreas.Count) ? this.ChartAreas[0] : null;
            float left = plotRect.Left, right = plotRect.Right, top = plotRect.Top, bottom = plotRect.Bottom;
            if (area != null && area.CursorX.IsUserSelectionEnabled)
            {
                left = Math.Max(plotRect.Left, Math.Min(this.selectionStart.X, this.selectionEnd.X));
                right = Math.Min(plotRect.Right, Math.Max(this.selectionStart.X, this.selectionEnd.X));
            }
            if (area != null && area.CursorY.IsUserSelectionEnabled)
            {
                top = Math.Max(plotRect.Top, Math.Min(this.selectionStart.Y, this.selectionEnd.Y));
                bottom = Math.Min(plotRect.Bottom, Math.Max(this.selectionStart.Y, this.selectionEnd.Y));
            }
            return Rectangle.Round(RectangleF.FromLTRB(left, top, right, bottom));
        }

        private bool IsOnSeriesLine(int x, int y)
        {
            GraphPane pane = this.plot.GraphPane;
            if (this.ChartAreas.Count == 0 || !pane.Chart.Rect.Contains(x, y))
            {
                return false;
            }
            foreach (CurveItem curve in pane.CurveList)
            {
                LineItem line = curve as LineItem;
                if (line == null || !line.IsVisible)
                {
                    continue;
                }
                float tolerance = line.Line.Width / 2f + 3f;
                CoordType frame = line.IsY2Axis ? CoordType.AxisXY2Scale : CoordType.AxisXYScale;
                bool hasPrevious = false;
                PointF previous = PointF.Empty;
                for (int i = 0; i < line.Points.Count; i++)
                {
                    PointPair point = line.Points[i];
                    if (point.IsInvalid)
                    {
                        hasPrevious = false;
                        continue;
                    }
                    PointF pixel = pane.GeneralTransform(point.X, point.Y, frame);
                    float distance = hasPrevious ? DistanceToSegment(x, y, previous, pixel) : Distance(x, y, pixel);
                    if (distance <= tolerance)
                    {
                        return true;
                    }
                    previous = pixel;
                    hasPrevious = true;
                }
            }
            return false;
        }

        private static float Distance(float x, float y, PointF point)
        {
            float dx = x - point.X;
            float dy = y - point.Y;
            return (float)Math.Sqrt(dx * dx + dy * dy);
        }

        private static float DistanceToSegment(float x, float y, PointF start, PointF end)
        {
            float dx = end.X - start.X;
            float dy = end.Y - start.Y;
            float lengthSquared = dx * dx + dy * dy;
            if (lengthSquared <= 0f)
            {
                return Distance(x, y, start);
            }
            float t = ((x - start.X) * dx + (y - start.Y) * dy) / lengthSquared;
            t = Math.Max(0f, Math.Min(1f, t));
            return Distance(x, y, new PointF(start.X + t * dx, start.Y + t * dy));
        }

        /// <summary> The context menu offers only going back from a zoom (ZedGraph's copy, save and print entries are not the Chart's). </summary>
        private static void KeepOnlyUnzoomItems(ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            for (int i = menuStrip.Items.Count - 1; 0 <= i; i--)
            {
                string tag = menuStrip.Items[i].Tag as string;
                if (tag != "unzoom" && tag != "undo_all")
                {
                    menuStrip.Items.RemoveAt(i);
                }
            }
        }

        /// <summary> The ZedGraphControl that shows the pane; it copies changed settings before it draws. </summary>
        private sealed class PlotControl : ZedGraphControl
        {
            private readonly Chart chart;

            public PlotControl(Chart chart)
            {
                this.chart = chart;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                this.chart.BeforePlotPaint();
                base.OnPaint(e);
                this.chart.AfterPlotPaint(e.Graphics);
            }
        }
    }
}
