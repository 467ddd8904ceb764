// Stand-in for Steema TeeChart for .NET (namespace Steema.TeeChart.Styles): the series kinds the
// project uses (FastLine, Line, Points, Area, Volume) with their X/Y value lists, DataTable binding
// and plain drawing: lines, point markers, a filled area or vertical bars on the series' axes.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart.Styles
{
    /// <summary>
    /// 계열이 붙을 세로축입니다.
    /// </summary>
    public enum VerticalAxis
    {
        /// <summary>
        /// Only Left and Right exist here, whereas TeeChart's VerticalAxis also has Both and
        /// Custom; in this stub a custom axis is chosen only through CustomVertAxis.
        /// </summary>
        Left,
        Right
    }

    /// <summary>
    /// 점 표식의 모양입니다.
    /// </summary>
    public enum PointerStyles
    {
        /// <summary>
        /// This stub has only four pointer shapes, whereas TeeChart's PointerStyles has many more,
        /// such as DownTriangle, Cross, Star and SmallDot.
        /// </summary>
        Rectangle,
        Circle,
        Triangle,
        Diamond
    }

    /// <summary>
    /// 계열의 X 또는 Y 값 목록입니다. DataMember는 DataSource 표의 열 이름입니다.
    /// </summary>
    public class ValueList : TeeObject
    {
        private readonly Series series;
        private string dataMember = "";
        internal readonly List<double> Values = new List<double>();

        internal ValueList(Series series)
        {
            this.series = series;
        }

        /// <summary>
        /// 값을 가져올 DataSource 표의 열 이름을 가져오거나 설정합니다.
        /// </summary>
        public string DataMember
        {
            get { return dataMember; }
            set { dataMember = value ?? ""; series.CheckDataSource(); }
        }

        /// <summary>
        /// 값이 OLE 자동화 날짜인지 여부입니다.
        /// </summary>
        public bool DateTime { get; set; }

        public int Count
        {
            get { return Values.Count; }
        }

        public double this[int index]
        {
            get { return Values[index]; }
            set { Values[index] = value; series.Changed2(); }
        }
    }

    /// <summary>
    /// 계열의 점 하나입니다. X, Y를 바꾸면 계열 값이 바뀝니다.
    /// </summary>
    public class SeriesXYPoint
    {
        private readonly Series series;
        private readonly int index;

        internal SeriesXYPoint(Series series, int index)
        {
            this.series = series;
            this.index = index;
        }

        public double X
        {
            get { return series.XValues[index]; }
            set { series.XValues[index] = value; }
        }

        public double Y
        {
            get { return series.YValues[index]; }
            set { series.YValues[index] = value; }
        }
    }

    /// <summary>
    /// 점 표식 설정입니다.
    /// </summary>
    public class SeriesPointer : TeeObject
    {
        public SeriesPointer(bool visible)
        {
            Visible = visible;
            Brush = new ChartBrush();
            Pen = new ChartPen(Color.Black);
            HorizSize = VertSize = 4;
        }

        public bool Visible { get; set; }
        public ChartBrush Brush { get; private set; }
        public ChartPen Pen { get; private set; }
        public int HorizSize { get; set; }
        public int VertSize { get; set; }
        public PointerStyles Style { get; set; }

        /// <summary>
        /// 점 위치 p에 표식을 그립니다.
        /// </summary>
        internal void Draw(Graphics g, Point p, Color fallback)
        {
            int w = HorizSize, h = VertSize;
            Rectangle r = new Rectangle(p.X - w, p.Y - h, 2 * w, 2 * h);
            Point[] poly = null;
            if (Style == PointerStyles.Triangle)
                poly = new Point[] { new Point(p.X, r.Top), new Point(r.Right, r.Bottom), new Point(r.Left, r.Bottom) };
            else if (Style == PointerStyles.Diamond)
                poly = new Point[] { new Point(p.X, r.Top), new Point(r.Right, p.Y), new Point(p.X, r.Bottom), new Point(r.Left, p.Y) };

            using (Brush fill = new SolidBrush(Brush.Color.IsEmpty ? fallback : Brush.Color))
            using (Pen pen = Pen.CreatePen(Color.Black))
            {
                if (poly != null) g.FillPolygon(fill, poly);
                else if (Style == PointerStyles.Circle) g.FillEllipse(fill, r);
                else g.FillRectangle(fill, r);
                if (!Pen.Visible) return;
                if (poly != null) g.DrawPolygon(pen, poly);
                else if (Style == PointerStyles.Circle) g.DrawEllipse(pen, r);
                else g.DrawRectangle(pen, r);
            }
        }
    }

    /// <summary>
    /// 값 표시 글 설정입니다. 값만 보관합니다.
    /// </summary>
    public class SeriesMarks : TeeObject
    {
        /// <summary>
        /// Marks.Visible is stored but never drawn here, whereas TeeChart draws a value label
        /// beside each point when the marks are visible.
        /// </summary>
        public SeriesMarks() { Brush = new ChartBrush(); }

        public bool Visible { get; set; }
        public ChartBrush Brush { get; private set; }
    }

    /// <summary>
    /// 계열의 기반입니다. 값, 제목, 색, 축, 데이터 바인딩과 클릭 검사를 가집니다.
    /// </summary>
    public class Series : TeeObject
    {
        private object dataSource;
        private bool visible = true;
        private string title = "";
        private VerticalAxis vertAxis;
        private Axis customVertAxis;

        public Series()
        {
            XValues = new ValueList(this);
            YValues = new ValueList(this);
            Brush = new ChartBrush();
            Brush.Color = Color.Empty;
            LinePen = new ChartPen();
            Marks = new SeriesMarks();
            ShowInLegend = true;
        }

        #region 설정
        public ValueList XValues { get; private set; }
        public ValueList YValues { get; private set; }
        public ChartBrush Brush { get; private set; }
        public ChartPen LinePen { get; set; }
        public SeriesMarks Marks { get; private set; }
        public bool ShowInLegend { get; set; }

        public string Title
        {
            get { return title; }
            set { title = value ?? ""; Changed(); }
        }

        /// <summary>
        /// 계열 색입니다(Brush.Color와 같습니다).
        /// </summary>
        public Color Color
        {
            get { return Brush.Color; }
            set { Brush.Color = value; Changed(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed(); }
        }

        public VerticalAxis VertAxis
        {
            get { return vertAxis; }
            set { vertAxis = value; customVertAxis = null; Changed(); }
        }

        /// <summary>
        /// 계열을 붙일 사용자 세로축입니다. 설정하면 VertAxis보다 앞섭니다.
        /// </summary>
        [Browsable(false)]
        public Axis CustomVertAxis
        {
            get { return customVertAxis; }
            set { customVertAxis = value; Changed(); }
        }

        internal Axis GetVertAxis()
        {
            if (customVertAxis != null)
                return customVertAxis;
            return vertAxis == VerticalAxis.Right ? tchart.Axes.Right : tchart.Axes.Left;
        }

        internal Axis GetHorizAxis()
        {
            return tchart.Axes.Bottom;
        }
        #endregion

        #region 값
        public int Count
        {
            get { return YValues.Count; }
        }

        public SeriesXYPoint this[int index]
        {
            get { return new SeriesXYPoint(this, index); }
        }

        /// <summary>
        /// 점 하나를 더하고 그 위치를 돌려줍니다.
        /// </summary>
        public int Add(double x, double y)
        {
            XValues.Values.Add(x);
            YValues.Values.Add(y);
            Changed();
            return Count - 1;
        }

        /// <summary>
        /// 날짜 X의 점 하나를 더합니다. X 값 목록은 날짜가 됩니다.
        /// </summary>
        public int Add(DateTime x, double y)
        {
            XValues.DateTime = true;
            return Add(x.ToOADate(), y);
        }

        public void Clear()
        {
            XValues.Values.Clear();
            YValues.Values.Clear();
            Changed();
        }

        internal void Changed2()
        {
            Changed();
        }

        /// <summary>
        /// 값을 가져올 DataTable입니다. 설정하면 DataMember 열에서 값을 다시 읽습니다.
        /// </summary>
        [Browsable(false)]
        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; CheckDataSource(); }
        }

        /// <summary>
        /// DataSource 표에서 값을 다시 읽습니다. Y 열이 없으면 값을 그대로 둡니다.
        /// 빈 칸은 NaN이 되어 그려지지 않지만 행과 점의 순번은 같게 유지됩니다.
        /// </summary>
        internal void CheckDataSource(bool notify = true)
        {
            DataTable table = dataSource as DataTable;
            if (table == null || !table.Columns.Contains(YValues.DataMember))
                return;
            bool hasX = table.Columns.Contains(XValues.DataMember);
            if (hasX && table.Columns[XValues.DataMember].DataType == typeof(DateTime))
                XValues.DateTime = true;
            XValues.Values.Clear();
            YValues.Values.Clear();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow row = table.Rows[i];
                if (row.RowState == DataRowState.Deleted)
                    continue;
                XValues.Values.Add(hasX ? ToDouble(row[XValues.DataMember]) : i);
                YValues.Values.Add(ToDouble(row[YValues.DataMember]));
            }
            if (notify)
                Changed();
        }

        private static double ToDouble(object value)
        {
            if (value is DateTime)
                return ((DateTime)value).ToOADate();
            try
            {
                return value == null || value is DBNull ? double.NaN : Convert.ToDouble(value);
            }
            catch (Exception)
            {
                return double.NaN;
            }
        }
        #endregion

        #region 좌표 변환
        public double XScreenToValue(int x) { return GetHorizAxis().CalcPosPoint(x); }
        public double YScreenToValue(int y) { return GetVertAxis().CalcPosPoint(y); }
        public int CalcXPosValue(double value) { return GetHorizAxis().CalcPosValue(value); }
        public int CalcYPosValue(double value) { return GetVertAxis().CalcPosValue(value); }

        /// <summary>
        /// 점들의 화면 좌표입니다. 값이 NaN인 점은 null입니다.
        /// </summary>
        internal List<Point?> ScreenPoints()
        {
            List<Point?> list = new List<Point?>();
            for (int i = 0; i < Count; i++)
            {
                double x = XValues.Values[i], y = YValues.Values[i];
                if (double.IsNaN(x) || double.IsNaN(y))
                    list.Add(null);
                else
                    list.Add(new Point(CalcXPosValue(x), CalcYPosValue(y)));
            }
            return list;
        }
        #endregion

        #region 그리기와 클릭 검사
        internal Color LineColor
        {
            get { return LinePen.Color.IsEmpty ? Color : LinePen.Color; }
        }

        /// <summary>
        /// 계열을 그립니다. 기본은 점들을 잇는 선입니다.
        /// </summary>
        internal virtual void Draw(Graphics g)
        {
            DrawLines(g, ScreenPoints());
        }

        internal void DrawLines(Graphics g, List<Point?> points)
        {
            if (!LinePen.Visible)
                return;
            using (Pen pen = LinePen.CreatePen(LineColor))
            {
                List<Point> run = new List<Point>();
                foreach (Point? p in points)
                {
                    if (p.HasValue)
                    {
                        run.Add(p.Value);
                        continue;
                    }
                    if (run.Count > 1) g.DrawLines(pen, run.ToArray());
                    run.Clear();
                }
                if (run.Count > 1) g.DrawLines(pen, run.ToArray());
            }
        }

        /// <summary>
        /// 화면 점 (x, y)에 있는 값의 순번을 돌려줍니다. 없으면 -1입니다.
        /// 점에서 4픽셀 안이거나 두 점을 잇는 선에서 3픽셀 안이면 가까운 점입니다.
        /// </summary>
        public virtual int Clicked(int x, int y)
        {
            List<Point?> pts = ScreenPoints();
            for (int i = 0; i < pts.Count; i++)
            {
                if (pts[i].HasValue && Distance(pts[i].Value, x, y) <= 4)
                    return i;
            }
            for (int i = 0; i + 1 < pts.Count; i++)
            {
                if (!pts[i].HasValue || !pts[i + 1].HasValue)
                    continue;
                Point a = pts[i].Value, b = pts[i + 1].Value;
                double dx = b.X - a.X, dy = b.Y - a.Y, len2 = dx * dx + dy * dy;
                double t = len2 == 0 ? 0 : Math.Max(0, Math.Min(1, ((x - a.X) * dx + (y - a.Y) * dy) / len2));
                double px = a.X + t * dx - x, py = a.Y + t * dy - y;
                if (Math.Sqrt(px * px + py * py) <= 3)
                    return t < 0.5 ? i : i + 1;
            }
            return -1;
        }

        internal static double Distance(Point p, int x, int y)
        {
            return Math.Sqrt((double)(p.X - x) * (p.X - x) + (double)(p.Y - y) * (p.Y - y));
        }
        #endregion

        public override string ToString()
        {
            return Title.Length > 0 ? Title : GetType().Name;
        }
    }

    /// <summary>
    /// 점들을 잇는 빠른 선 계열입니다.
    /// </summary>
    public class FastLine : Series
    {
    }

    /// <summary>
    /// 선 계열입니다. Pointer가 보이면 점 표식도 그립니다.
    /// </summary>
    public class Line : Series
    {
        public Line() { Pointer = new SeriesPointer(false); }

        public SeriesPointer Pointer { get; private set; }

        internal override void Draw(Graphics g)
        {
            List<Point?> pts = ScreenPoints();
            DrawLines(g, pts);
            if (Pointer.Visible)
            {
                foreach (Point? p in pts)
                    if (p.HasValue) Pointer.Draw(g, p.Value, Color);
            }
        }
    }

    /// <summary>
    /// 점 표식만 그리는 계열입니다.
    /// </summary>
    public class Points : Series
    {
        public Points() { Pointer = new SeriesPointer(true); }

        public SeriesPointer Pointer { get; private set; }

        internal override void Draw(Graphics g)
        {
            foreach (Point? p in ScreenPoints())
                if (p.HasValue) Pointer.Draw(g, p.Value, Color);
        }

        public override int Clicked(int x, int y)
        {
            List<Point?> pts = ScreenPoints();
            for (int i = 0; i < pts.Count; i++)
            {
                if (pts[i].HasValue && Math.Abs(pts[i].Value.X - x) <= Pointer.HorizSize + 1
                    && Math.Abs(pts[i].Value.Y - y) <= Pointer.VertSize + 1)
                    return i;
            }
            return -1;
        }
    }

    /// <summary>
    /// 선 아래를 세로축 최소값까지 채우는 영역 계열입니다.
    /// </summary>
    public class Area : Line
    {
        public Area()
        {
            AreaBrush = new ChartBrush();
            AreaLines = new ChartPen();
        }

        public ChartBrush AreaBrush { get; private set; }
        public ChartPen AreaLines { get; private set; }
        public bool Stairs { get; set; }

        internal override void Draw(Graphics g)
        {
            List<Point?> pts = ScreenPoints();
            if (Stairs)
            {
                for (int i = pts.Count - 1; i > 0; i--)
                {
                    if (pts[i].HasValue && pts[i - 1].HasValue)
                        pts.Insert(i, new Point(pts[i].Value.X, pts[i - 1].Value.Y));
                }
            }
            Axis vert = GetVertAxis();
            int baseY = vert.CalcPosValue(vert.Minimum);
            List<Point> poly = new List<Point>();
            using (Brush fill = new SolidBrush(AreaBrush.Color.IsEmpty ? Color : AreaBrush.Color))
            {
                for (int i = 0; i <= pts.Count; i++)
                {
                    if (i < pts.Count && pts[i].HasValue)
                    {
                        poly.Add(pts[i].Value);
                        continue;
                    }
                    if (poly.Count > 1)
                    {
                        poly.Add(new Point(poly[poly.Count - 1].X, baseY));
                        poly.Add(new Point(poly[0].X, baseY));
                        g.FillPolygon(fill, poly.ToArray());
                    }
                    poly.Clear();
                }
            }
            DrawLines(g, pts);
        }
    }

    /// <summary>
    /// 각 점에서 세로축 최소값까지 세로 막대를 긋는 계열입니다(우량 그래프).
    /// </summary>
    public class Volume : Series
    {
        public bool ClickableLine { get; set; }

        internal override void Draw(Graphics g)
        {
            Axis vert = GetVertAxis();
            int baseY = vert.CalcPosValue(vert.Minimum);
            using (Pen pen = LinePen.CreatePen(LineColor))
            {
                foreach (Point? p in ScreenPoints())
                    if (p.HasValue) g.DrawLine(pen, p.Value.X, baseY, p.Value.X, p.Value.Y);
            }
        }

        public override int Clicked(int x, int y)
        {
            Axis vert = GetVertAxis();
            int baseY = vert.CalcPosValue(vert.Minimum);
            List<Point?> pts = ScreenPoints();
            for (int i = 0; i < pts.Count; i++)
            {
                if (pts[i].HasValue && Math.Abs(pts[i].Value.X - x) <= LinePen.Width / 2 + 2
                    && y >= Math.Min(baseY, pts[i].Value.Y) - 2 && y <= Math.Max(baseY, pts[i].Value.Y) + 2)
                    return i;
            }
            return -1;
        }
    }
}

namespace Steema.TeeChart
{
    using Steema.TeeChart.Styles;

    /// <summary>
    /// 차트의 계열 목록입니다. 더해진 계열은 차트에 붙고 기본 색을 받습니다.
    /// </summary>
    public class SeriesCollection : Collection<Series>
    {
        private static readonly Color[] Palette =
        {
            Color.Red, Color.Green, Color.Blue, Color.Orange, Color.Purple,
            Color.Teal, Color.Maroon, Color.Navy, Color.Olive, Color.Fuchsia
        };

        private readonly TChart tchart;

        internal SeriesCollection(TChart chart)
        {
            tchart = chart;
        }

        public void AddRange(Series[] series)
        {
            foreach (Series s in series)
                Add(s);
        }

        protected override void InsertItem(int index, Series item)
        {
            item.tchart = tchart;
            if (item.Color.IsEmpty)
                item.Color = Palette[Count % Palette.Length];
            base.InsertItem(index, item);
            item.CheckDataSource();
            tchart.Repaint();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            tchart.Repaint();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            tchart.Repaint();
        }
    }
}
