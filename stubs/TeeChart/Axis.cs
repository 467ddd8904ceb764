// Stand-in for Steema TeeChart for .NET (namespace Steema.TeeChart): the axes. An axis keeps its
// range (automatic from its series or set by hand), works out its labels, draws its line, ticks,
// grid, labels and title, and converts between values and pixels on the rectangle it was last
// laid out on.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;

namespace Steema.TeeChart
{
    /// <summary>
    /// 축 제목입니다. Caption은 Text(줄들을 이은 글)와 같습니다.
    /// </summary>
    public class AxisTitle : TextShape
    {
        public string Caption
        {
            get { return Text; }
            set { Text = value; }
        }
    }

    /// <summary>
    /// 축 눈금 글의 형식과 간격 설정입니다.
    /// </summary>
    public class AxisLabels : TeeObject
    {
        public AxisLabels()
        {
            ValueFormat = "#,##0.###";
            DateTimeFormat = "";
            RoundFirstLabel = true;
            Separation = 10;
            OnAxis = true;
        }

        /// <summary>
        /// 숫자 눈금의 형식 문자열입니다.
        /// </summary>
        public string ValueFormat { get; set; }
        /// <summary>
        /// 날짜 눈금의 형식 문자열입니다. 비어 있으면 범위에 맞게 고릅니다.
        /// </summary>
        public string DateTimeFormat { get; set; }
        /// <summary>
        /// 첫 눈금을 간격의 배수로 맞출지 여부입니다.
        /// </summary>
        public bool RoundFirstLabel { get; set; }
        /// <summary>
        /// 눈금 글 사이에 둘 최소 여백(글 크기의 백분율)입니다.
        /// </summary>
        public int Separation { get; set; }
        public bool OnAxis { get; set; }
    }

    /// <summary>
    /// 차트의 축 하나입니다. 세로축은 위에서 아래로 StartPosition~EndPosition(%) 구간을 차지합니다.
    /// </summary>
    public class Axis : TeeObject
    {
        private double minimum, maximum, increment;
        private bool visible = true;
        // Pixel extent of the axis along its direction and the line position across it, from the
        // last layout.
        internal int iStart, iEnd, position, titlePos, labelSpace;

        public Axis() : this(false, null) { }

        /// <summary>
        /// 디자이너가 만드는 사용자 축입니다. Axes.Custom에 더해야 차트에 붙습니다.
        /// </summary>
        public Axis(IContainer container) : this(false, null) { }

        internal Axis(bool horizontal, TChart chart)
        {
            Horizontal = horizontal;
            tchart = chart;
            Title = new AxisTitle();
            Labels = new AxisLabels();
            AxisPen = new ChartPen(Color.Black);
            Ticks = new ChartPen(Color.DimGray);
            MinorTicks = new ChartPen(Color.Gray);
            TicksInner = new ChartPen(Color.Gray);
            TicksInner.Visible = false;
            Grid = new ChartPen(Color.LightGray);
            Grid.Style = DashStyle.Dot;
            AutomaticMinimum = AutomaticMaximum = true;
            EndPosition = 100;
        }

        #region 설정
        public AxisTitle Title { get; private set; }
        public AxisLabels Labels { get; private set; }
        public ChartPen AxisPen { get; private set; }
        public ChartPen Ticks { get; private set; }
        public ChartPen MinorTicks { get; private set; }
        public ChartPen TicksInner { get; private set; }
        public ChartPen Grid { get; private set; }

        /// <summary>
        /// 최소·최대를 계열 값에서 자동으로 구할지 여부입니다.
        /// </summary>
        public bool Automatic
        {
            get { return AutomaticMinimum && AutomaticMaximum; }
            set { AutomaticMinimum = AutomaticMaximum = value; Changed(); }
        }

        public bool AutomaticMinimum { get; set; }
        public bool AutomaticMaximum { get; set; }

        public double Minimum
        {
            get { return minimum; }
            set { minimum = value; Changed(); }
        }

        public double Maximum
        {
            get { return maximum; }
            set { maximum = value; Changed(); }
        }

        /// <summary>
        /// 눈금 간격입니다. 0이면 자동이고, 글이 겹치면 더 넓힙니다.
        /// </summary>
        public double Increment
        {
            get { return increment; }
            set { increment = value; Changed(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed(); }
        }

        public bool Inverted { get; set; }
        public bool Horizontal { get; set; }
        public bool OtherSide { get; set; }
        /// <summary>
        /// 축이 시작하는 위치(차트 영역 길이의 %)입니다.
        /// </summary>
        public double StartPosition { get; set; }
        /// <summary>
        /// 축이 끝나는 위치(차트 영역 길이의 %)입니다.
        /// </summary>
        public double EndPosition { get; set; }
        #endregion

        #region 계열 값 범위
        /// <summary>
        /// 이 축에 붙은 계열 목록을 가져옵니다.
        /// </summary>
        internal List<Series> GetSeries(bool visibleOnly)
        {
            List<Series> list = new List<Series>();
            if (tchart == null)
                return list;
            foreach (Series s in tchart.Series)
            {
                if (visibleOnly && !s.Visible)
                    continue;
                if ((Horizontal ? s.GetHorizAxis() : s.GetVertAxis()) == this)
                    list.Add(s);
            }
            return list;
        }

        private double Extreme(bool x, bool max)
        {
            double result = double.NaN;
            foreach (Series s in GetSeries(true))
            {
                foreach (double v in (x ? s.XValues : s.YValues).Values)
                {
                    if (double.IsNaN(v))
                        continue;
                    if (double.IsNaN(result) || (max ? v > result : v < result))
                        result = v;
                }
            }
            return double.IsNaN(result) ? 0 : result;
        }

        public double MaxXValue { get { return Extreme(true, true); } }
        public double MinXValue { get { return Extreme(true, false); } }
        public double MaxYValue { get { return Extreme(false, true); } }
        public double MinYValue { get { return Extreme(false, false); } }

        /// <summary>
        /// 붙은 계열의 값이 날짜인지 여부를 가져옵니다.
        /// </summary>
        public bool IsDateTime
        {
            get
            {
                foreach (Series s in GetSeries(false))
                {
                    if ((Horizontal ? s.XValues : s.YValues).DateTime)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 자동 축이면 최소·최대를 계열 값으로 다시 구합니다.
        /// </summary>
        internal void AdjustRange()
        {
            if (!AutomaticMinimum && !AutomaticMaximum)
                return;
            double min = Horizontal ? MinXValue : MinYValue;
            double max = Horizontal ? MaxXValue : MaxYValue;
            if (max <= min)
            {
                min -= 1;
                max += 1;
            }
            if (AutomaticMinimum)
                minimum = min;
            if (AutomaticMaximum)
                maximum = max;
        }
        #endregion

        #region 값과 픽셀 변환
        private bool FromStart
        {
            // Horizontal axes grow to the right and vertical axes grow upward, unless inverted.
            get { return Horizontal ? !Inverted : Inverted; }
        }

        /// <summary>
        /// 값을 이 축 방향의 화면 좌표(픽셀)로 바꿉니다.
        /// </summary>
        public int CalcPosValue(double value)
        {
            if (tchart != null)
                tchart.EnsureLayout();
            double range = maximum - minimum;
            if (range == 0)
                range = 1;
            double frac = (value - minimum) / range;
            double p = FromStart ? iStart + frac * (iEnd - iStart) : iEnd - frac * (iEnd - iStart);
            return (int)Math.Round(Math.Max(-1e6, Math.Min(1e6, p)));
        }

        /// <summary>
        /// 값을 가로 화면 좌표로 바꿉니다.
        /// </summary>
        public int CalcXPosValue(double value)
        {
            return CalcPosValue(value);
        }

        /// <summary>
        /// 값을 세로 화면 좌표로 바꿉니다.
        /// </summary>
        public int CalcYPosValue(double value)
        {
            return CalcPosValue(value);
        }

        /// <summary>
        /// 이 축 방향의 화면 좌표(픽셀)를 값으로 바꿉니다. CalcPosValue의 역입니다.
        /// </summary>
        public double CalcPosPoint(int pos)
        {
            if (tchart != null)
                tchart.EnsureLayout();
            double range = maximum - minimum;
            if (range == 0)
                range = 1;
            int length = iEnd - iStart;
            if (length == 0)
                return minimum;
            double frac = FromStart ? (double)(pos - iStart) / length : (double)(iEnd - pos) / length;
            return minimum + frac * range;
        }
        #endregion

        #region 눈금과 그리기
        private static readonly double[] DateSteps =
        {
            1.0 / 1440, 5.0 / 1440, 10.0 / 1440, 15.0 / 1440, 30.0 / 1440,
            1.0 / 24, 2.0 / 24, 3.0 / 24, 6.0 / 24, 12.0 / 24,
            1, 2, 7, 14, 30, 61, 91, 182, 365
        };

        /// <summary>
        /// 눈금 값 하나를 글로 바꿉니다.
        /// </summary>
        internal string FormatLabel(double value)
        {
            if (IsDateTime)
            {
                if (value < -657435 || value > 2958465)
                    return "";
                string format = Labels.DateTimeFormat;
                if (string.IsNullOrEmpty(format))
                {
                    double range = maximum - minimum;
                    format = range < 1 ? "HH:mm" : range <= 7 ? "MM-dd HH:mm" : "yyyy-MM-dd";
                }
                return DateTime.FromOADate(value).ToString(format);
            }
            return Math.Round(value, 10).ToString(Labels.ValueFormat);
        }

        /// <summary>
        /// 가장 긴 눈금 글의 크기를 어림합니다(최소·중간·최대 값으로).
        /// </summary>
        internal SizeF LabelSize(Graphics g, Font font)
        {
            SizeF size = SizeF.Empty;
            foreach (double v in new double[] { minimum, (minimum + maximum) / 2, maximum })
            {
                SizeF s = g.MeasureString(FormatLabel(v), font);
                size = new SizeF(Math.Max(size.Width, s.Width), Math.Max(size.Height, s.Height));
            }
            return size;
        }

        internal bool HasTitle
        {
            get { return Title.Visible && Title.Caption.Trim().Length > 0; }
        }

        /// <summary>
        /// 글이 겹치지 않는 눈금 값들을 구합니다.
        /// </summary>
        internal List<double> LabelValues(Graphics g, Font font)
        {
            List<double> values = new List<double>();
            double range = maximum - minimum;
            int length = Math.Abs(iEnd - iStart);
            if (range <= 0 || length <= 0)
                return values;
            SizeF size = LabelSize(g, font);
            double labelPixels = (Horizontal ? size.Width : size.Height) * (1 + Labels.Separation / 100.0) + 2;
            double minStep = range * labelPixels / length;

            double step = increment;
            if (IsDateTime && step <= 0)
            {
                step = DateSteps[DateSteps.Length - 1];
                foreach (double d in DateSteps)
                {
                    if (d >= minStep) { step = d; break; }
                }
                while (step < minStep)
                    step *= 2;
            }
            else if (step <= 0 || step < minStep)
            {
                // Numeric steps go 1, 2, 5 times a power of ten.
                double basis = step > 0 ? step : Math.Pow(10, Math.Floor(Math.Log10(minStep)));
                double[] factors = { 1, 2, 5, 10 };
                step = basis * 10;
                foreach (double f in factors)
                {
                    if (basis * f >= minStep) { step = basis * f; break; }
                }
                while (step < minStep)
                    step *= 2;
            }

            double first = Labels.RoundFirstLabel ? Math.Ceiling(minimum / step - 1e-9) * step : minimum;
            for (double v = first; v <= maximum + step * 1e-9 && values.Count < 1000; v += step)
                values.Add(v);
            return values;
        }

        /// <summary>
        /// 격자선을 차트 영역 안에 그립니다.
        /// </summary>
        internal void DrawGrid(Graphics g, Font font, Rectangle rect)
        {
            if (!Grid.Visible)
                return;
            using (Pen pen = Grid.CreatePen(Color.LightGray))
            {
                foreach (double v in LabelValues(g, font))
                {
                    int p = CalcPosValue(v);
                    if (Horizontal)
                        g.DrawLine(pen, p, rect.Top, p, rect.Bottom);
                    else
                        g.DrawLine(pen, rect.Left, p, rect.Right, p);
                }
            }
        }

        /// <summary>
        /// 축선, 눈금, 눈금 글, 제목을 그립니다. 세로축은 OtherSide면 오른쪽에 글을 둡니다.
        /// </summary>
        internal void Draw(Graphics g, Font font)
        {
            int lo = Math.Min(iStart, iEnd), hi = Math.Max(iStart, iEnd);
            if (AxisPen.Visible)
            {
                using (Pen pen = AxisPen.CreatePen(Color.Black))
                {
                    if (Horizontal)
                        g.DrawLine(pen, lo, position, hi, position);
                    else
                        g.DrawLine(pen, position, lo, position, hi);
                }
            }

            int dir = Horizontal || OtherSide ? 1 : -1;
            int tick = Ticks.Visible ? 4 : 0;
            using (Pen tickPen = Ticks.CreatePen(Color.DimGray))
            using (StringFormat sf = new StringFormat())
            {
                sf.Alignment = Horizontal ? StringAlignment.Center : dir < 0 ? StringAlignment.Far : StringAlignment.Near;
                sf.LineAlignment = Horizontal ? StringAlignment.Near : StringAlignment.Center;
                foreach (double v in LabelValues(g, font))
                {
                    int p = CalcPosValue(v);
                    if (Horizontal)
                    {
                        if (tick > 0) g.DrawLine(tickPen, p, position, p, position + tick);
                        g.DrawString(FormatLabel(v), font, Brushes.Black, p, position + tick + 2, sf);
                    }
                    else
                    {
                        if (tick > 0) g.DrawLine(tickPen, position, p, position + dir * tick, p);
                        g.DrawString(FormatLabel(v), font, Brushes.Black, position + dir * (tick + 2), p, sf);
                    }
                }
            }

            if (HasTitle)
            {
                GraphicsState state = g.Save();
                using (StringFormat sf = new StringFormat())
                {
                    sf.Alignment = StringAlignment.Center;
                    if (Horizontal)
                    {
                        g.DrawString(Title.Caption, font, Brushes.Black, (lo + hi) / 2f, titlePos, sf);
                    }
                    else
                    {
                        g.TranslateTransform(titlePos, (lo + hi) / 2f);
                        g.RotateTransform(dir < 0 ? -90 : 90);
                        g.DrawString(Title.Caption, font, Brushes.Black, 0, 0, sf);
                    }
                }
                g.Restore(state);
            }
        }

        /// <summary>
        /// 축선과 눈금 글 영역에 점이 있는지 검사합니다.
        /// </summary>
        internal bool Clicked(int x, int y)
        {
            int lo = Math.Min(iStart, iEnd), hi = Math.Max(iStart, iEnd);
            int dir = Horizontal || OtherSide ? 1 : -1;
            int a = position - 5, b = position + 5;
            if (dir > 0) b = position + labelSpace; else a = position - labelSpace;
            return Horizontal ? (x >= lo && x <= hi && y >= a && y <= b) : (y >= lo && y <= hi && x >= a && x <= b);
        }
        #endregion
    }

    /// <summary>
    /// 사용자 축 목록입니다.
    /// </summary>
    public class CustomAxes : Collection<Axis>
    {
        private readonly TChart tchart;

        internal CustomAxes(TChart chart)
        {
            tchart = chart;
        }

        protected override void InsertItem(int index, Axis item)
        {
            item.tchart = tchart;
            base.InsertItem(index, item);
            tchart.Repaint();
        }
    }

    /// <summary>
    /// 차트의 축들입니다.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Axes
    {
        internal Axes(TChart chart)
        {
            Left = new Axis(false, chart);
            Right = new Axis(false, chart);
            Right.OtherSide = true;
            Bottom = new Axis(true, chart);
            Top = new Axis(true, chart);
            Depth = new Axis(true, null);
            Custom = new CustomAxes(chart);
        }

        public Axis Left { get; private set; }
        public Axis Right { get; private set; }
        public Axis Bottom { get; private set; }
        public Axis Top { get; private set; }
        public Axis Depth { get; private set; }
        [Browsable(false)]
        public CustomAxes Custom { get; private set; }

        public override string ToString()
        {
            return "Axes";
        }
    }
}
