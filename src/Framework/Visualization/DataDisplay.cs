/*
 * Plots multichannel samples in a control it paints itself. OnPaint splits the client area into
 * one graph per channel, or one shared graph, and maps sample index to x through the time view and
 * each value to y through its channel's amplitude view. It then draws the grid, scales, lines,
 * legend and box. The view fields are shared state: their setters invalidate, so the next paint
 * picks them up. The mouse wheel narrows or widens the time view, and the context menu, rebuilt
 * each time it opens, toggles the Show flags and applies amplitude presets. Events tell the host
 * when the user auto scales, zooms or toggles an option.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace LORREVEX.Framework.Visualization
{
    /// <summary>
    /// Samples of several channels: data[channel, sample].
    /// </summary>
    public class BigDouble
    {
        /// <summary>
        /// The array reference is kept, so values changed in it later show at the next paint.
        /// </summary>
        public BigDouble(double[,] data)
        {
            Data = data;
        }

        /// <summary>
        /// GetLength(0) is the channel count and GetLength(1) the sample count; ChannelCount,
        /// TimeView and DrawChannel read them this way.
        /// </summary>
        public double[,] Data { get; private set; }
    }

    /// <summary>
    /// A named amplitude range offered in the display's context menu.
    /// </summary>
    public class ZoomRanges
    {
        /// <summary>
        /// The menu item's text for this preset.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// A preset applies this and AmplitudeMinimum to every channel; the display reads no other
        /// field of the preset.
        /// </summary>
        public double AmplitudeMaximum { get; set; }
        public double AmplitudeMinimum { get; set; }
        public double AmplitudeScaleMaximum { get; set; }
        public double AmplitudeScaleMinimum { get; set; }
        public double Maximum { get; set; }
        public double Minimum { get; set; }
        public bool LogAmplitude { get; set; }
        public string Unit { get; set; }
    }

    /// <summary>
    /// Draws the channels of Data (data[channel, sample]) as lines over the time view (x = sample
    /// index) and each channel's amplitude view, all in one graph or one graph per channel stacked.
    /// The context menu offers auto scale, the zoom presets and the Show switches; the mouse wheel
    /// zooms the time axis around the mouse.
    /// </summary>
    public class DataDisplay : UserControl
    {
        public delegate void AutoScaleEventHandler(object sender, EventArgs e);
        public delegate void ShowOptionsEventHandler(object sender, EventArgs e);
        public delegate void ZoomEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Raised by the Auto scale menu item; the display changes no view itself, so the host has
        /// to set the views.
        /// </summary>
        public event AutoScaleEventHandler OnAutoScale;
        /// <summary>
        /// Raised after a Show check item has toggled its flag.
        /// </summary>
        public event ShowOptionsEventHandler OnShowOptions;
        /// <summary>
        /// Raised only after a wheel step that actually changed the time view.
        /// </summary>
        public event ZoomEventHandler OnZoom;

        /// <summary>
        /// The margin in pixels around the plot area, and the space between stacked graphs while
        /// scales are hidden.
        /// </summary>
        private const int Gap = 4;

        /// <summary>
        /// With null data there are no channels, and one empty graph frame is drawn.
        /// </summary>
        private BigDouble data;
        private bool showStairs, showGrid, showScales, showLegend, showBoxes, allChannelsInOneGraph;
        /// <summary>
        /// The time view is in sample indices; while the maximum is not above the minimum, as in
        /// the default 0 and 0, every sample is shown.
        /// </summary>
        private double timeViewMinimum, timeViewMaximum;
        /// <summary>
        /// Each array holds one entry per channel; channels beyond its length fall back to
        /// AmplitudeMinimum and AmplitudeMaximum.
        /// </summary>
        private double[] amplitudeViewMinimum = new double[0], amplitudeViewMaximum = new double[0];
        /// <summary>
        /// Starts empty, so the first menu build has no preset items.
        /// </summary>
        private ZoomRanges[] zoomRanges = new ZoomRanges[0];

        public DataDisplay()
        {
            // Double buffering with user paint lets OnPaint draw everything without flicker;
            // ResizeRedraw repaints on resize because every graph's size comes from ClientSize.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            // Empty arrays let ChannelColor and the legend fall back to ForeColor and empty names.
            DataColor = new Color[0];
            DataNames = new string[0];
            ContextMenuStrip = new ContextMenuStrip();
            // The menu is rebuilt on each opening so its check marks match flags that were set in
            // code since the last build.
            ContextMenuStrip.Opening += (sender, e) => BuildMenu();
            BuildMenu();
        }

        #region Drawn properties

        /// <summary>
        /// Each setter invalidates, and the drawing reads the new value at the next paint; nothing
        /// else is recalculated.
        /// </summary>
        public BigDouble Data { get { return data; } set { data = value; Invalidate(); } }
        public bool ShowStairs { get { return showStairs; } set { showStairs = value; Invalidate(); } }
        public bool ShowGrid { get { return showGrid; } set { showGrid = value; Invalidate(); } }
        public bool ShowScales { get { return showScales; } set { showScales = value; Invalidate(); } }
        public bool ShowLegend { get { return showLegend; } set { showLegend = value; Invalidate(); } }
        public bool ShowBoxes { get { return showBoxes; } set { showBoxes = value; Invalidate(); } }
        public bool AllChannelsInOneGraph { get { return allChannelsInOneGraph; } set { allChannelsInOneGraph = value; Invalidate(); } }
        /// <summary>
        /// The wheel writes these two through their setters.
        /// </summary>
        public double TimeViewMinimum { get { return timeViewMinimum; } set { timeViewMinimum = value; Invalidate(); } }
        public double TimeViewMaximum { get { return timeViewMaximum; } set { timeViewMaximum = value; Invalidate(); } }
        /// <summary>
        /// Only assigning a new array repaints; changing its elements in place waits for some other
        /// invalidation.
        /// </summary>
        public double[] AmplitudeViewMinimum { get { return amplitudeViewMinimum; } set { amplitudeViewMinimum = value; Invalidate(); } }
        public double[] AmplitudeViewMaximum { get { return amplitudeViewMaximum; } set { amplitudeViewMaximum = value; Invalidate(); } }
        /// <summary>
        /// Drawn only when DrawTitle is set; setting it does not repaint.
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// The entry at a channel's index colours it; a channel without an entry uses ForeColor.
        /// </summary>
        public Color[] DataColor { get; set; }
        /// <summary>
        /// Legend text per channel; a channel without an entry shows an empty name.
        /// </summary>
        public string[] DataNames { get; set; }

        /// <summary>
        /// The amplitude presets of the context menu; setting them rebuilds the menu.
        /// </summary>
        public ZoomRanges[] ZoomRanges { get { return zoomRanges; } set { zoomRanges = value; BuildMenu(); } }

        #endregion

        #region Designer properties

        /// <summary>
        /// None of these setters repaint. Drawing reads AmplitudeMinimum, AmplitudeMaximum,
        /// DrawTitle, GridColor, BoxColor, the two grid line lists, the two scale colours and
        /// TitleColor, and the wheel reads TimeScaleMinimum and TimeScaleMaximum.
        /// </summary>
        public int AdjustParentAutoScrollMinSize { get; set; }
        public int AmplitudeFormatDigits { get; set; }
        /// <summary>
        /// The fallback amplitude range for a channel that has no entry in the view arrays.
        /// </summary>
        public double AmplitudeMaximum { get; set; }
        public double AmplitudeMinimum { get; set; }
        public double AmplitudeScaleMaximum { get; set; }
        public double AmplitudeScaleMinimum { get; set; }
        public string AmplitudeUnit { get; set; }
        public Color BoxColor { get; set; }
        public float BoxLineWidth { get; set; }
        public double Cursor1 { get; set; }
        public int Cursor1Channel { get; set; }
        public double Cursor2 { get; set; }
        public int Cursor2Channel { get; set; }
        public Color CursorColor { get; set; }
        public double CursorLineWidth { get; set; }
        public float DataColorWidth { get; set; }
        public Color DataFillColor { get; set; }
        public bool DigitalIOMode { get; set; }
        public bool DrawTitle { get; set; }
        public Color GridColor { get; set; }
        public float GridLineWidth { get; set; }
        public bool HideHoricontalScaleStartAndStop { get; set; }
        public double HistoryColorGradient { get; set; }
        public int HistoryCount { get; set; }
        public int HistoryXOffset { get; set; }
        public int HistoryYOffset { get; set; }
        /// <summary>
        /// Inner grid lines per graph: graph g uses entry g, and later graphs reuse the last entry.
        /// With [2, 6] and three graphs the counts are 2, 6 and 6; null or empty gives 4 lines.
        /// </summary>
        public int[] HoricontalGridLines { get; set; }
        public Color HoricontalScaleColor { get; set; }
        public int HoricontalScaleStepWidth { get; set; }
        public bool ImportEnabled { get; set; }
        public string InstanceName { get; set; }
        public bool InternalTrigger { get; set; }
        public bool InternalTriggerEnabled { get; set; }
        public double InternalTriggerLevel { get; set; }
        public bool LogAmplitude { get; set; }
        public bool LogTime { get; set; }
        public bool LogTimeEnabled { get; set; }
        public double LowerTrigger { get; set; }
        public bool OptimizeDrawing { get; set; }
        public double SampleRate { get; set; }
        public double[] ScaleFactor { get; set; }
        public Font ScaleFont { get; set; }
        public int ScaleSpace { get; set; }
        public int ScaleSpaceMinimum { get; set; }
        public bool Show3D { get; set; }
        public bool Show3DEnabled { get; set; }
        public bool ShowTrigger { get; set; }
        public bool ShowTriggerEnabled { get; set; }
        public SmoothingMode SmoothingMode { get; set; }
        public string TimeFormat { get; set; }
        public int TimeRangeMaximumCount { get; set; }
        /// <summary>
        /// The wheel is bound by this and TimeScaleMinimum only when this is the larger one, so the
        /// default 0 and 0 sets no bound.
        /// </summary>
        public double TimeScaleMaximum { get; set; }
        public double TimeScaleMinimum { get; set; }
        public bool TimeScrollBarEnabled { get; set; }
        public string TimeUnit { get; set; }
        public Color TitleColor { get; set; }
        public Color TriggerColor { get; set; }
        public double TriggerLineWidth { get; set; }
        public double TriggerPoint { get; set; }
        public double UpperTrigger { get; set; }
        /// <summary>
        /// Inner column lines per graph, chosen by the same rule as HoricontalGridLines.
        /// </summary>
        public int[] VerticalGridLines { get; set; }
        public Color VerticalScaleColor { get; set; }
        public int VerticalScaleStepWidth { get; set; }

        #endregion

        #region Zoom and menu

        /// <summary>
        /// Does nothing: the display has no zoom input fields.
        /// </summary>
        public void SetZoomInputDecimalPlaces(int timeMinimum, int timeMaximum, int time, int amplitude)
        {
        }

        /// <summary>
        /// Sets the amplitude range of ZoomRanges[index] on every channel.
        /// </summary>
        public void SetZoomPreset(int index)
        {
            // The count is the larger of the channels and the existing view entries, so entries
            // kept for channels beyond the current data get the preset too; with 2 channels and 4
            // entries, 4 are written. index must lie within ZoomRanges.
            int count = Math.Max(ChannelCount, amplitudeViewMinimum.Length);
            double[] minimum = new double[count], maximum = new double[count];
            for (int c = 0; c < count; c++)
            {
                minimum[c] = zoomRanges[index].AmplitudeMinimum;
                maximum[c] = zoomRanges[index].AmplitudeMaximum;
            }
            // New arrays go through the setters so the display repaints.
            AmplitudeViewMinimum = minimum;
            AmplitudeViewMaximum = maximum;
        }

        private void BuildMenu()
        {
            ToolStripItemCollection items = ContextMenuStrip.Items;
            // Cleared first, so a rebuild replaces the items instead of adding to them.
            items.Clear();
            items.Add("Auto scale", null, (sender, e) => OnAutoScale?.Invoke(this, EventArgs.Empty));
            items.Add(new ToolStripSeparator());
            for (int i = 0; i < zoomRanges.Length; i++)
            {
                // The copy gives each item its own index; a lambda capturing the loop variable
                // would see its final value, one past the end.
                int index = i;
                items.Add(zoomRanges[i].Name, null, (sender, e) => SetZoomPreset(index));
            }
            // The separator is added only when there are presets, so two separators never stand
            // together.
            if (zoomRanges.Length > 0)
            {
                items.Add(new ToolStripSeparator());
            }
            // The flags go through the properties, so a toggle repaints.
            AddShowItem("Show boxes", () => ShowBoxes, value => ShowBoxes = value);
            AddShowItem("Show grid", () => ShowGrid, value => ShowGrid = value);
            AddShowItem("Show scales", () => ShowScales, value => ShowScales = value);
            AddShowItem("Show legend", () => ShowLegend, value => ShowLegend = value);
            AddShowItem("Show stairs", () => ShowStairs, value => ShowStairs = value);
            AddShowItem("All channels in one graph", () => AllChannelsInOneGraph, value => AllChannelsInOneGraph = value);
        }

        /// <summary>
        /// A check item showing a Show flag; a click toggles the flag and raises OnShowOptions.
        /// </summary>
        private void AddShowItem(string text, Func<bool> flag, Action<bool> setFlag)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text) { Checked = flag() };
            item.Click += (sender, e) =>
            {
                // The new value comes from the flag, not from the item's check mark, and the mark
                // is then set to match.
                setFlag(!flag());
                item.Checked = flag();
                OnShowOptions?.Invoke(this, EventArgs.Empty);
            };
            ContextMenuStrip.Items.Add(item);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // Taking focus on entry lets wheel messages reach this control.
            Focus();
        }

        /// <summary>
        /// Zooms the time view in (wheel up) or out around the time under the mouse, within
        /// TimeScaleMinimum..TimeScaleMaximum when that is set, and raises OnZoom.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            Rectangle area = PlotArea();
            double t0, t1;
            TimeView(out t0, out t1);
            // The mouse position is clamped to the plot area, so the margins zoom around the
            // view's edges. With view 0..100, area left 40 and width 400, x = 140 gives the
            // fraction 0.25 and t = 25.
            double t = t0 + (t1 - t0) * Math.Max(0.0, Math.Min(1.0, (e.X - area.Left) / (double)area.Width));
            // 0.8 shrinks both distances from t and 1.25 widens them; since 0.8 × 1.25 = 1, a step
            // up then down restores the view when no bound clamps it.
            double factor = e.Delta > 0 ? 0.8 : 1.25;
            // Continuing the example, 0.8 gives 25 − 20 = 5 and 25 + 60 = 85, and t stays at a
            // quarter of the new view: (25 − 5) / 80 = 0.25.
            double minimum = t - (t - t0) * factor, maximum = t + (t1 - t) * factor;
            if (TimeScaleMaximum > TimeScaleMinimum)
            {
                minimum = Math.Max(minimum, TimeScaleMinimum);
                maximum = Math.Min(maximum, TimeScaleMaximum);
            }
            // A view narrower than one sample is refused, so a zoomed view never collapses into
            // TimeView's show-everything case.
            if (maximum - minimum >= 1)
            {
                TimeViewMinimum = minimum;
                TimeViewMaximum = maximum;
                OnZoom?.Invoke(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Drawing

        private int ChannelCount
        {
            get { return data == null ? 0 : data.Data.GetLength(0); }
        }

        /// <summary>
        /// The time view, or all samples while the view is empty.
        /// </summary>
        private void TimeView(out double t0, out double t1)
        {
            t0 = timeViewMinimum;
            t1 = timeViewMaximum;
            // This also covers the default 0 and 0: 500 samples give 0..500. Max(1, …) keeps the
            // width above zero without data, so the divisions by t1 − t0 stay finite.
            if (t1 <= t0)
            {
                t0 = 0;
                t1 = Math.Max(1, data == null ? 0 : data.Data.GetLength(1));
            }
        }

        /// <summary>
        /// The channel's amplitude view; without an entry AmplitudeMinimum..AmplitudeMaximum.
        /// </summary>
        private void AmplitudeView(int c, out double a0, out double a1)
        {
            a0 = c < amplitudeViewMinimum.Length ? amplitudeViewMinimum[c] : AmplitudeMinimum;
            a1 = c < amplitudeViewMaximum.Length ? amplitudeViewMaximum[c] : AmplitudeMaximum;
            // The range is at least 1 wide, so the y scaling never divides by zero: 0..0 becomes
            // 0..1 and 5..2 becomes 5..6.
            a1 = Math.Max(a1, a0 + 1);
        }

        private static int Intervals(int[] gridLines, int graph)
        {
            // The number of intervals is one more than the line count: the default 4 lines give 5
            // intervals.
            return (gridLines == null || gridLines.Length == 0 ? 4 : gridLines[Math.Min(graph, gridLines.Length - 1)]) + 1;
        }

        private Color ChannelColor(int c)
        {
            return c < DataColor.Length ? DataColor[c] : ForeColor;
        }

        /// <summary>
        /// The area the graphs share: below the title, inside the scale numbers.
        /// </summary>
        private Rectangle PlotArea()
        {
            int top = Gap + (DrawTitle && !string.IsNullOrEmpty(Title) ? Font.Height : 0);
            int left = Gap, right = Gap, bottom = Gap;
            if (showScales)
            {
                // The left margin is wide enough for a label like "-00000" on the vertical scale.
                // Half a three-digit width on the right lets the last time label sit centred on
                // the edge, half a line on top does the same for the top amplitude label, and the
                // bottom takes the line of time labels.
                left += TextRenderer.MeasureText("-00000", Font).Width;
                right += TextRenderer.MeasureText("000", Font).Width / 2;
                top += Font.Height / 2;
                bottom += Font.Height;
            }
            // Sizes of at least 1 keep later divisions by width and height nonzero in a tiny
            // control.
            return new Rectangle(left, top, Math.Max(1, ClientSize.Width - left - right), Math.Max(1, ClientSize.Height - top - bottom));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle area = PlotArea();
            if (DrawTitle && !string.IsNullOrEmpty(Title))
            {
                TextRenderer.DrawText(g, Title, Font, new Point(area.Left, Gap / 2), TitleColor);
            }
            int channels = ChannelCount;
            // There is at least one graph, so an empty frame with its grid is drawn even without
            // data.
            int graphs = allChannelsInOneGraph ? 1 : Math.Max(1, channels);
            // With scales, a full line between graphs leaves room for the amplitude labels, which
            // stand half a line beyond each graph's top and bottom.
            int space = showScales ? Font.Height : Gap;
            // The height is what remains after the gaps, split evenly: an area 400 high with 3
            // graphs and a space of 13 gives (400 − 26) / 3 = 124.
            int height = Math.Max(1, (area.Height - (graphs - 1) * space) / graphs);
            double t0, t1, a0, a1;
            TimeView(out t0, out t1);
            for (int graph = 0; graph < graphs; graph++)
            {
                Rectangle r = new Rectangle(area.Left, area.Top + graph * (height + space), area.Width, height);
                int first = allChannelsInOneGraph ? 0 : graph;
                // In separate mode, a graph draws only its own channel; without data, first and
                // last are both 0, so nothing is drawn.
                int last = allChannelsInOneGraph ? channels : Math.Min(graph + 1, channels);
                int rows = Intervals(HoricontalGridLines, graph), columns = Intervals(VerticalGridLines, graph);
                if (showGrid)
                {
                    using (Pen pen = new Pen(GridColor))
                    {
                        // Only inner lines are drawn; the outer edges come from ShowBoxes.
                        for (int i = 1; i < columns; i++)
                        {
                            g.DrawLine(pen, r.Left + r.Width * i / columns, r.Top, r.Left + r.Width * i / columns, r.Bottom);
                        }
                        for (int i = 1; i < rows; i++)
                        {
                            // Rows are counted up from the bottom, in the direction amplitudes
                            // grow.
                            g.DrawLine(pen, r.Left, r.Bottom - r.Height * i / rows, r.Right, r.Bottom - r.Height * i / rows);
                        }
                    }
                }
                if (showScales)
                {
                    // The amplitude labels use the graph's first channel, so in one shared graph
                    // channel 0's range labels all channels.
                    AmplitudeView(first, out a0, out a1);
                    DrawScale(g, r, rows, a0, a1, true);
                    // All graphs share the time view, so the time labels go under the lowest graph
                    // only.
                    if (graph == graphs - 1)
                    {
                        DrawScale(g, r, columns, t0, t1, false);
                    }
                }
                // The clip reaches one pixel past the right and bottom edges, so lines on those
                // edges survive; samples drawn beyond the graph are cut off here.
                g.SetClip(new Rectangle(r.Left, r.Top, r.Width + 1, r.Height + 1));
                for (int c = first; c < last; c++)
                {
                    DrawChannel(g, r, c, t0, t1);
                }
                // The clip is reset so the legend and the box are drawn in full.
                g.ResetClip();
                if (showLegend)
                {
                    int x = r.Right - Gap;
                    // Names are laid from the right edge leftward, last channel first, so they
                    // read left to right in channel order.
                    for (int c = last - 1; c >= first; c--)
                    {
                        string name = c < DataNames.Length ? DataNames[c] : string.Empty;
                        x -= TextRenderer.MeasureText(name, Font).Width;
                        TextRenderer.DrawText(g, name, Font, new Point(x, r.Top + 2), ChannelColor(c));
                    }
                }
                if (showBoxes)
                {
                    using (Pen pen = new Pen(BoxColor))
                    {
                        // DrawRectangle covers Width + 1 by Height + 1 pixels, the same area the
                        // clip allowed.
                        g.DrawRectangle(pen, r);
                    }
                }
            }
        }

        /// <summary>
        /// Numbers v0..v1 at the grid positions along the left (vertical) or bottom edge of r;
        /// where they would overlap, only every n-th.
        /// </summary>
        private void DrawScale(Graphics g, Rectangle r, int intervals, double v0, double v1, bool vertical)
        {
            int length = vertical ? r.Height : r.Width;
            int labelLength = vertical ? Font.Height : TextRenderer.MeasureText("00000", Font).Width;
            // The step makes labels skip grid positions where they would overlap. A 124-pixel
            // graph, 13-pixel labels and 5 intervals give ceil(65 / 124) = 1, so every position is
            // labelled. A 40-pixel graph gives ceil(65 / 40) = 2, so only 0, 2 and 4 are labelled
            // and the end label is dropped.
            int step = Math.Max(1, (int)Math.Ceiling(labelLength * intervals / (double)length));
            for (int i = 0; i <= intervals; i += step)
            {
                // Shows at most two decimals, for example 2.5 or 0.33.
                string text = (v0 + (v1 - v0) * i / intervals).ToString("0.##");
                Size size = TextRenderer.MeasureText(text, Font);
                int offset = length * i / intervals;
                // Amplitude labels end at the left edge and are centred on their grid line; time
                // labels are centred below theirs.
                Point point = vertical ? new Point(r.Left - size.Width, r.Bottom - offset - size.Height / 2) : new Point(r.Left + offset - size.Width / 2, r.Bottom + 1);
                TextRenderer.DrawText(g, text, Font, point, vertical ? VerticalScaleColor : HoricontalScaleColor);
            }
        }

        /// <summary>
        /// The visible samples of channel c as a line through them or, with ShowStairs, as steps
        /// that hold each sample for one sample width.
        /// </summary>
        private void DrawChannel(Graphics g, Rectangle r, int c, double t0, double t1)
        {
            double[,] values = data.Data;
            // One extra sample on each side lets the line run to the graph's edges; the range is
            // clamped to the array. With t0 = 10.5 and t1 = 20.2 it covers 9..22, and with no
            // samples the loop never runs.
            int from = Math.Max(0, (int)Math.Floor(t0) - 1), to = Math.Min(values.GetLength(1) - 1, (int)Math.Ceiling(t1) + 1);
            double a0, a1;
            AmplitudeView(c, out a0, out a1);
            // Pixels per sample; stairs use it as the step width.
            double width = r.Width / (t1 - t0);
            List<PointF> points = new List<PointF>();
            for (int i = from; i <= to; i++)
            {
                float x = (float)(r.Left + (i - t0) * width);
                // a0 lands on the bottom and a1 on the top. With a0 = 0, a1 = 10, height 100 and
                // bottom 200, the value 2.5 lands at y = 175. Values outside the range stop one
                // pixel past the graph, where the clip hides them.
                float y = (float)Math.Max(r.Top - 1, Math.Min(r.Bottom + 1, r.Bottom - (values[c, i] - a0) * r.Height / (a1 - a0)));
                points.Add(new PointF(x, y));
                if (showStairs)
                {
                    // The second point holds the value for one sample width; the next sample's
                    // point starts at the same x, which draws the vertical step.
                    points.Add(new PointF((float)(x + width), y));
                }
            }
            // DrawLines needs at least two points, so a single visible sample draws nothing unless
            // stairs add a second point.
            if (points.Count > 1)
            {
                using (Pen pen = new Pen(ChannelColor(c)))
                {
                    g.DrawLines(pen, points.ToArray());
                }
            }
        }

        #endregion
    }
}
