// Stand-in for Steema TeeChart for .NET (namespace Steema.TeeChart): the TChart control, written
// from the project's callers. It lays out the panel, header, legend, axes and the chart rectangle,
// draws each visible series on its axes with System.Drawing, raises ClickSeries, ClickAxis and
// ClickTitle on a mouse press over what they name (before OnMouseDown runs), toggles a series from
// its legend check box and shows its settings in a PropertyGrid dialog. No 3D, printing, export or
// zoom.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Tools;
using StyleSeries = Steema.TeeChart.Styles.Series;

namespace Steema.TeeChart
{
    #region 설정 개체
    /// <summary>
    /// 범례의 위치입니다.
    /// </summary>
    public enum LegendAlignments
    {
        Left,
        Right,
        Top,
        Bottom
    }

    /// <summary>
    /// 패널 여백의 단위입니다.
    /// </summary>
    public enum PanelMarginUnits
    {
        Percent,
        Pixels
    }

    /// <summary>
    /// 차트 위쪽 제목입니다.
    /// </summary>
    public class Header : TextShape
    {
    }

    /// <summary>
    /// 차트 아래쪽 제목입니다.
    /// </summary>
    public class Footer : TextShape
    {
    }

    /// <summary>
    /// 보기 방식입니다. 3D는 그리지 않습니다.
    /// </summary>
    public class Aspect : TeeObject
    {
        /// <summary>
        /// View3D is a plain flag that defaults to false, and nothing in the stub reads it, so
        /// every chart is drawn flat. TeeChart itself starts in 3D and draws the chart that way
        /// while View3D is true.
        /// </summary>
        public bool View3D { get; set; }
    }

    /// <summary>
    /// 쪽 나눔 설정 자리입니다(쓰이지 않음).
    /// </summary>
    public class Page : TeeObject
    {
    }

    /// <summary>
    /// 끌어 옮기기 설정 자리입니다(쓰이지 않음).
    /// </summary>
    public class Scroll : TeeObject
    {
    }

    /// <summary>
    /// 확대 설정 자리입니다(쓰이지 않음).
    /// </summary>
    public class Zoom : TeeObject
    {
    }

    /// <summary>
    /// 차트 영역의 벽입니다. Color가 있으면 차트 영역을 그 색으로 칠합니다.
    /// </summary>
    public class Walls : TeeObject
    {
        public Color Color { get; set; }
    }

    /// <summary>
    /// 차트 바탕 패널입니다. Brush.Color로 칠하고(비어 있으면 BackColor) 여백을 둡니다.
    /// </summary>
    public class Panel : TeeObject
    {
        public Panel()
        {
            Brush = new ChartBrush();
            Bevel = new Bevel();
            Shadow = new Shadow();
            MarginLeft = MarginTop = MarginRight = MarginBottom = 3;
        }

        public ChartBrush Brush { get; private set; }
        /// <summary>
        /// Bevel and Shadow are only kept as settings here, and Draw never paints either of them.
        /// TeeChart draws the panel's bevel and shadow when they are visible.
        /// </summary>
        public Bevel Bevel { get; private set; }
        public Shadow Shadow { get; private set; }
        public double MarginLeft { get; set; }
        public double MarginTop { get; set; }
        public double MarginRight { get; set; }
        public double MarginBottom { get; set; }
        public PanelMarginUnits MarginUnits { get; set; }
    }

    /// <summary>
    /// 범례 항목의 색 표시입니다.
    /// </summary>
    public class LegendSymbol : TeeObject
    {
        public LegendSymbol() { Visible = true; DefaultPen = true; }

        public bool Visible { get; set; }
        public bool DefaultPen { get; set; }
    }

    /// <summary>
    /// 계열 범례입니다. CheckBoxes면 항목 클릭으로 계열을 숨기거나 보입니다.
    /// </summary>
    public class Legend : TextShape
    {
        private Rectangle bounds;
        private int? customLeft, customTop;
        internal readonly List<Rectangle> itemRects = new List<Rectangle>();
        internal readonly List<StyleSeries> items = new List<StyleSeries>();

        public Legend()
        {
            Alignment = LegendAlignments.Right;
            Symbol = new LegendSymbol();
        }

        public LegendAlignments Alignment { get; set; }
        public bool CheckBoxes { get; set; }
        public bool FontSeriesColor { get; set; }
        public LegendSymbol Symbol { get; private set; }
        public int VertMargin { get; set; }

        /// <summary>
        /// 범례의 왼쪽 좌표입니다. 설정하면 그 위치에 고정됩니다.
        /// </summary>
        public int Left
        {
            get { return bounds.Left; }
            set { customLeft = value; Changed(); }
        }

        /// <summary>
        /// 범례의 위쪽 좌표입니다. 설정하면 그 위치에 고정됩니다.
        /// </summary>
        public int Top
        {
            get { return bounds.Top; }
            set { customTop = value; Changed(); }
        }

        public int Right { get { return bounds.Right; } }
        public int Bottom { get { return bounds.Bottom; } }

        /// <summary>
        /// 점 (x, y) 아래 범례 항목의 순번을 돌려줍니다. 없으면 -1입니다.
        /// </summary>
        public int Clicked(int x, int y)
        {
            for (int i = 0; i < itemRects.Count; i++)
            {
                if (itemRects[i].Contains(x, y))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// 항목 위치를 정하고, 범례가 차지한 만큼 줄인 영역을 돌려줍니다.
        /// </summary>
        internal Rectangle Layout(Graphics g, Font font, Rectangle r, IEnumerable<StyleSeries> series, Size control)
        {
            items.Clear();
            itemRects.Clear();
            bounds = Rectangle.Empty;
            if (Visible)
            {
                foreach (StyleSeries s in series)
                    if (s.ShowInLegend) items.Add(s);
            }
            if (items.Count == 0)
                return r;

            bool horizontal = Alignment == LegendAlignments.Top || Alignment == LegendAlignments.Bottom;
            int h = Math.Max(font.Height, 12) + 2;
            int x = 0, y = 0, width = 0;
            foreach (StyleSeries s in items)
            {
                int w = (CheckBoxes ? 14 : 0) + (Symbol.Visible ? 20 : 0) + (int)g.MeasureString(s.ToString(), font).Width + 8;
                if (horizontal && x > 0 && x + w > r.Width)
                {
                    x = 0;
                    y += h;
                }
                itemRects.Add(new Rectangle(x, y, w, h));
                if (horizontal) x += w; else y += h;
                width = Math.Max(width, horizontal ? x : w);
            }
            int height = (horizontal ? y + h : y) + 2 * VertMargin;

            int left, top;
            if (Alignment == LegendAlignments.Left) { left = r.Left; top = r.Top + (r.Height - height) / 2; r.X += width + 4; r.Width -= width + 4; }
            else if (Alignment == LegendAlignments.Right) { left = r.Right - width; top = r.Top + (r.Height - height) / 2; r.Width -= width + 4; }
            else if (Alignment == LegendAlignments.Top) { left = r.Left + (r.Width - width) / 2; top = r.Top; r.Y += height + 4; r.Height -= height + 4; }
            else { left = r.Left + (r.Width - width) / 2; top = r.Bottom - height; r.Height -= height + 4; }

            if (customLeft.HasValue || customTop.HasValue)
            {
                // A legend placed by hand floats over the chart and is kept inside the control.
                left = Math.Max(0, Math.Min(customLeft ?? left, control.Width - width));
                top = Math.Max(0, Math.Min(customTop ?? top, control.Height - height));
            }
            bounds = new Rectangle(left, top, width, height);
            for (int i = 0; i < itemRects.Count; i++)
                itemRects[i] = new Rectangle(itemRects[i].X + left, itemRects[i].Y + top + VertMargin, itemRects[i].Width, itemRects[i].Height);
            return r;
        }

        internal void Draw(Graphics g, Font font)
        {
            if (itemRects.Count == 0)
                return;
            if (!Transparent)
            {
                using (Brush fill = new SolidBrush(Brush.Color))
                    g.FillRectangle(fill, bounds);
                g.DrawRectangle(Pens.Gray, bounds);
            }
            using (StringFormat sf = new StringFormat())
            {
                sf.LineAlignment = StringAlignment.Center;
                for (int i = 0; i < items.Count; i++)
                {
                    StyleSeries s = items[i];
                    Rectangle r = itemRects[i];
                    int x = r.X + 2, mid = r.Y + r.Height / 2;
                    if (CheckBoxes)
                    {
                        g.FillRectangle(Brushes.White, x, mid - 5, 10, 10);
                        g.DrawRectangle(Pens.Black, x, mid - 5, 10, 10);
                        if (s.Visible)
                            g.DrawLines(Pens.Black, new Point[] { new Point(x + 2, mid), new Point(x + 4, mid + 3), new Point(x + 8, mid - 3) });
                        x += 14;
                    }
                    if (Symbol.Visible)
                    {
                        using (Brush fill = new SolidBrush(s.Color))
                            g.FillRectangle(fill, x, mid - 4, 16, 8);
                        x += 20;
                    }
                    using (Brush text = new SolidBrush(FontSeriesColor ? s.Color : Color.Black))
                        g.DrawString(s.ToString(), font, text, new RectangleF(x, r.Y, r.Right - x, r.Height), sf);
                }
            }
        }
    }

    /// <summary>
    /// 차트 본체입니다. 축, 계열과 차트 영역 사각형을 가져옵니다.
    /// </summary>
    public class Chart
    {
        private readonly TChart tchart;

        internal Chart(TChart chart)
        {
            tchart = chart;
        }

        public Axes Axes { get { return tchart.Axes; } }
        public SeriesCollection Series { get { return tchart.Series; } }

        /// <summary>
        /// 마지막 배치에서 계열이 그려지는 사각형입니다.
        /// </summary>
        public Rectangle ChartRect
        {
            get { tchart.EnsureLayout(); return tchart.chartRect; }
        }
    }
    #endregion

    /// <summary>
    /// 차트 컨트롤입니다.
    /// </summary>
    public class TChart : Control
    {
        /// <summary>
        /// 계열 클릭 이벤트의 처리기입니다. valueIndex는 클릭된 점의 순번입니다.
        /// </summary>
        public delegate void SeriesEventHandler(object sender, StyleSeries s, int valueIndex, MouseEventArgs e);

        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_RBUTTONDOWN = 0x0204;
        private const int WM_MBUTTONDOWN = 0x0207;
        private const int TickLength = 4;

        internal Rectangle chartRect;
        private bool laidOut;
        private bool autoRepaint = true;
        private Rectangle headerRect;
        private readonly Rectangle[] textRects = new Rectangle[3];
        private readonly List<Axis> shownAxes = new List<Axis>();

        public TChart()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Axes = new Axes(this);
            Series = new SeriesCollection(this);
            Tools = new ToolsCollection(this);
            Chart = new Chart(this);
            Header = new Header();
            Header.tchart = this;
            Header.Lines = new string[] { "TeeChart" };
            SubHeader = new Header();
            Footer = new Footer();
            SubFooter = new Footer();
            Legend = new Legend();
            Legend.tchart = this;
            Aspect = new Aspect();
            Panel = new Panel();
            Walls = new Walls();
            Page = new Page();
            Panning = new Scroll();
            // Zoom and Panning are empty placeholders, and mouse drags are only passed to the
            // tools' MouseMove. So dragging never zooms or scrolls the chart, unlike TeeChart,
            // which zooms to a rectangle dragged with the left button.
            Zoom = new Zoom();
        }

        #region 속성
        public Axes Axes { get; private set; }
        public SeriesCollection Series { get; private set; }
        public ToolsCollection Tools { get; private set; }
        [Browsable(false)]
        public Chart Chart { get; private set; }
        public Header Header { get; private set; }
        public Header SubHeader { get; private set; }
        public Footer Footer { get; private set; }
        public Footer SubFooter { get; private set; }
        public Legend Legend { get; private set; }
        public Aspect Aspect { get; private set; }
        public Panel Panel { get; private set; }
        public Walls Walls { get; private set; }
        public Page Page { get; private set; }
        public Scroll Panning { get; private set; }
        public Zoom Zoom { get; private set; }

        /// <summary>
        /// 순번의 계열을 가져옵니다.
        /// </summary>
        public StyleSeries this[int index]
        {
            get { return Series[index]; }
        }

        /// <summary>
        /// 설정이 바뀔 때 다시 그릴지 여부입니다. true로 바꾸면 한 번 다시 그립니다.
        /// </summary>
        public bool AutoRepaint
        {
            get { return autoRepaint; }
            set { autoRepaint = value; if (value) Invalidate(); }
        }

        internal void Repaint()
        {
            if (autoRepaint)
                Invalidate();
        }
        #endregion

        #region 배치
        private IEnumerable<Axis> AllAxes()
        {
            yield return Axes.Left;
            yield return Axes.Right;
            yield return Axes.Bottom;
            foreach (Axis axis in Axes.Custom)
                yield return axis;
        }

        /// <summary>
        /// 한 번도 그리지 않았으면 지금 크기로 배치를 계산합니다(좌표 변환용).
        /// </summary>
        internal void EnsureLayout()
        {
            if (laidOut)
                return;
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bitmap))
                DoLayout(g, new Rectangle(0, 0, Width, Height));
        }

        private Rectangle TextBlock(Graphics g, Font font, TextShape shape, ref Rectangle r, bool top)
        {
            if (!shape.Visible || shape.Text.Length == 0)
                return Rectangle.Empty;
            int h = (int)g.MeasureString(shape.Text, font).Height + 2;
            Rectangle block = new Rectangle(r.Left, top ? r.Top : r.Bottom - h, r.Width, h);
            if (top) r.Y += h;
            r.Height -= h;
            return block;
        }

        /// <summary>
        /// 여백, 제목, 범례, 축 글 자리를 빼고 차트 영역과 각 축의 픽셀 구간을 정합니다.
        /// </summary>
        private void DoLayout(Graphics g, Rectangle bounds)
        {
            laidOut = true;
            foreach (StyleSeries s in Series)
                s.CheckDataSource(false);

            Font font = Font;
            double mx = Panel.MarginUnits == PanelMarginUnits.Pixels ? 1 : bounds.Width / 100.0;
            double my = Panel.MarginUnits == PanelMarginUnits.Pixels ? 1 : bounds.Height / 100.0;
            Rectangle r = Rectangle.FromLTRB(bounds.Left + (int)(Panel.MarginLeft * mx), bounds.Top + (int)(Panel.MarginTop * my),
                bounds.Right - (int)(Panel.MarginRight * mx), bounds.Bottom - (int)(Panel.MarginBottom * my));
            using (Font headerFont = new Font(font.FontFamily, font.Size + 2, FontStyle.Bold))
                headerRect = TextBlock(g, headerFont, Header, ref r, true);
            textRects[0] = TextBlock(g, font, SubHeader, ref r, true);
            textRects[1] = TextBlock(g, font, Footer, ref r, false);
            textRects[2] = TextBlock(g, font, SubFooter, ref r, false);
            r = Legend.Layout(g, font, r, Series, bounds.Size);

            shownAxes.Clear();
            int left = 0, right = 0, bottom = 0;
            foreach (Axis axis in AllAxes())
            {
                axis.AdjustRange();
                if (!axis.Visible || axis.GetSeries(true).Count == 0)
                    continue;
                shownAxes.Add(axis);
                SizeF size = axis.LabelSize(g, font);
                int labels = (axis.Ticks.Visible ? TickLength : 0) + 4 + (int)(axis.Horizontal ? size.Height : size.Width);
                axis.labelSpace = labels + (axis.HasTitle ? font.Height + 4 : 0);
                axis.titlePos = axis.Horizontal ? labels : axis.OtherSide ? r.Right : r.Left;
                if (axis.Horizontal)
                    bottom = Math.Max(bottom, axis.labelSpace);
                else if (axis.OtherSide)
                    right = Math.Max(right, axis.labelSpace);
                else
                    left = Math.Max(left, axis.labelSpace);
            }
            int halfLabel = font.Height / 2 + 1;
            chartRect = Rectangle.FromLTRB(r.Left + left, r.Top + halfLabel, r.Right - Math.Max(right, halfLabel * 2), r.Bottom - Math.Max(bottom, halfLabel));
            if (chartRect.Width < 1) chartRect.Width = 1;
            if (chartRect.Height < 1) chartRect.Height = 1;

            foreach (Axis axis in AllAxes())
            {
                int length = axis.Horizontal ? chartRect.Width : chartRect.Height;
                int origin = axis.Horizontal ? chartRect.Left : chartRect.Top;
                axis.iStart = origin + (int)Math.Round(length * axis.StartPosition / 100.0);
                axis.iEnd = origin + (int)Math.Round(length * axis.EndPosition / 100.0);
                if (axis.Horizontal)
                {
                    axis.position = axis.OtherSide ? chartRect.Top : chartRect.Bottom;
                    axis.titlePos += axis.position;
                }
                else
                    axis.position = axis.OtherSide ? chartRect.Right : chartRect.Left;
            }
        }
        #endregion

        #region 그리기
        /// <summary>
        /// 차트 전체를 g에 컨트롤 크기로 그립니다.
        /// </summary>
        public void Draw(Graphics g)
        {
            Rectangle bounds = new Rectangle(0, 0, Width, Height);
            DoLayout(g, bounds);
            Font font = Font;

            using (Brush back = new SolidBrush(Panel.Brush.Color.IsEmpty ? BackColor : Panel.Brush.Color))
                g.FillRectangle(back, bounds);
            if (!Walls.Color.IsEmpty)
            {
                using (Brush wall = new SolidBrush(Walls.Color))
                    g.FillRectangle(wall, chartRect);
            }

            using (StringFormat sf = new StringFormat())
            using (Font headerFont = new Font(font.FontFamily, font.Size + 2, FontStyle.Bold))
            {
                sf.Alignment = StringAlignment.Center;
                if (!headerRect.IsEmpty)
                    g.DrawString(Header.Text, headerFont, Brushes.Black, headerRect, sf);
                TextShape[] shapes = { SubHeader, Footer, SubFooter };
                for (int i = 0; i < shapes.Length; i++)
                {
                    if (!textRects[i].IsEmpty)
                        g.DrawString(shapes[i].Text, font, Brushes.Black, textRects[i], sf);
                }
            }

            System.Drawing.Drawing2D.GraphicsState state = g.Save();
            g.SetClip(Rectangle.Inflate(chartRect, 1, 1));
            foreach (Tool tool in Tools)
                tool.DrawBack(g, chartRect);
            foreach (Axis axis in shownAxes)
                axis.DrawGrid(g, font, chartRect);
            foreach (StyleSeries s in Series)
            {
                if (s.Visible)
                    s.Draw(g);
            }
            g.Restore(state);

            foreach (Axis axis in shownAxes)
                axis.Draw(g, font);
            Legend.Draw(g, font);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Draw(e.Graphics);
            base.OnPaint(e);
        }
        #endregion

        #region 마우스
        /// <summary>
        /// 마우스 누름 메시지를 OnMouseDown보다 먼저 보고 범례 체크, ClickSeries, ClickAxis, ClickTitle을 처리합니다.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_LBUTTONDOWN || m.Msg == WM_RBUTTONDOWN || m.Msg == WM_MBUTTONDOWN)
            {
                int lparam = m.LParam.ToInt32();
                MouseButtons button = m.Msg == WM_LBUTTONDOWN ? MouseButtons.Left : m.Msg == WM_RBUTTONDOWN ? MouseButtons.Right : MouseButtons.Middle;
                RaiseClicks(new MouseEventArgs(button, 1, (short)(lparam & 0xFFFF), (short)(lparam >> 16), 0));
            }
            base.WndProc(ref m);
        }

        private void RaiseClicks(MouseEventArgs e)
        {
            EnsureLayout();
            int item = Legend.Clicked(e.X, e.Y);
            if (item >= 0)
            {
                if (Legend.CheckBoxes && e.Button == MouseButtons.Left)
                    Legend.items[item].Visible = !Legend.items[item].Visible;
                return;
            }
            for (int i = Series.Count - 1; i >= 0; i--)
            {
                int index = Series[i].Visible ? Series[i].Clicked(e.X, e.Y) : -1;
                if (index >= 0)
                {
                    if (ClickSeries != null)
                        ClickSeries(this, Series[i], index, e);
                    return;
                }
            }
            foreach (Axis axis in shownAxes)
            {
                if (axis.Clicked(e.X, e.Y))
                {
                    if (ClickAxis != null)
                        ClickAxis(axis, e);
                    return;
                }
            }
            if (headerRect.Contains(e.X, e.Y) && ClickTitle != null)
                ClickTitle(Header, e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            foreach (Tool tool in Tools)
                tool.MouseMove(e);
        }

        /// <summary>
        /// 계열 점을 눌렀을 때 발생합니다.
        /// </summary>
        public event SeriesEventHandler ClickSeries;
        /// <summary>
        /// 축이나 축 글을 눌렀을 때 발생합니다. sender는 그 축입니다.
        /// </summary>
        public event MouseEventHandler ClickAxis;
        /// <summary>
        /// 제목을 눌렀을 때 발생합니다.
        /// </summary>
        public event MouseEventHandler ClickTitle;
        #endregion

        /// <summary>
        /// 차트 설정(제목, 범례, 패널, 벽, 축, 계열)을 속성 창 대화 상자로 보여 줍니다.
        /// </summary>
        public void ShowEditor()
        {
            using (Form form = new Form())
            {
                // TeeChart's ShowEditor opens its own chart editor dialog. This stub instead shows
                // a plain PropertyGrid over the header, legend, panel, walls, axes and a copy of
                // the series array. Edits reach the chart only through those objects, and it is
                // redrawn after the dialog closes.
                PropertyGrid grid = new PropertyGrid();
                grid.Dock = DockStyle.Fill;
                grid.SelectedObject = new EditorView(this);
                form.Text = "TeeChart";
                form.Size = new Size(420, 520);
                form.StartPosition = FormStartPosition.CenterParent;
                form.Controls.Add(grid);
                form.ShowDialog(FindForm());
            }
            Invalidate();
        }

        /// <summary>
        /// 편집 대화 상자에 보일 설정 묶음입니다.
        /// </summary>
        private sealed class EditorView
        {
            private readonly TChart chart;

            public EditorView(TChart chart)
            {
                this.chart = chart;
            }

            public Header Header { get { return chart.Header; } }
            public Legend Legend { get { return chart.Legend; } }
            public Panel Panel { get { return chart.Panel; } }
            public Walls Walls { get { return chart.Walls; } }
            public Axes Axes { get { return chart.Axes; } }
            public StyleSeries[] Series
            {
                get
                {
                    StyleSeries[] list = new StyleSeries[chart.Series.Count];
                    chart.Series.CopyTo(list, 0);
                    return list;
                }
            }
        }
    }
}
