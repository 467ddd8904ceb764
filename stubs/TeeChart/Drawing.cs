// Stand-in for Steema TeeChart for .NET (namespace Steema.TeeChart.Drawing): the pens, brushes
// and text shapes the project sets. Only solid colours are drawn; gradients, bevels and shadows
// keep their settings without being drawn.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Steema.TeeChart.Drawing
{
    /// <summary>
    /// 모든 차트 설정 개체의 기반입니다. 속성 창에서 펼쳐 볼 수 있고, 바뀌면 차트를 다시 그립니다.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TeeObject
    {
        internal TChart tchart;

        /// <summary>
        /// 소유 차트를 다시 그리도록 요청합니다.
        /// </summary>
        protected void Changed()
        {
            if (tchart != null)
                tchart.Repaint();
        }

        public override string ToString()
        {
            return GetType().Name;
        }
    }

    /// <summary>
    /// 선을 그리는 펜 설정입니다. Width 0은 1픽셀 선입니다.
    /// </summary>
    public class ChartPen : TeeObject
    {
        public ChartPen() : this(Color.Empty) { }
        internal ChartPen(Color color) { Color = color; Visible = true; Width = 1; Style = DashStyle.Solid; }

        public bool Visible { get; set; }
        public int Width { get; set; }
        public Color Color { get; set; }
        public DashStyle Style { get; set; }
        public int Length { get; set; }

        /// <summary>
        /// 설정에 맞는 GDI+ 펜을 만듭니다. Color가 비어 있으면 fallback 색을 씁니다.
        /// </summary>
        internal Pen CreatePen(Color fallback)
        {
            Pen pen = new Pen(Color.IsEmpty ? fallback : Color, Math.Max(1, Width));
            pen.DashStyle = Style;
            return pen;
        }
    }

    /// <summary>
    /// 채우기 설정입니다. 단색(Color)만 그립니다.
    /// </summary>
    public class ChartBrush : TeeObject
    {
        public ChartBrush() { Visible = true; Solid = true; Gradient = new Gradient(); }

        public Color Color { get; set; }
        public bool Visible { get; set; }
        public bool Solid { get; set; }
        public Gradient Gradient { get; private set; }
    }

    /// <summary>
    /// 그라데이션 설정입니다. 값만 보관합니다.
    /// </summary>
    public class Gradient : TeeObject
    {
        public bool Visible { get; set; }
        public int Transparency { get; set; }
        public Color StartColor { get; set; }
        public Color MiddleColor { get; set; }
        public Color EndColor { get; set; }
        public bool UseMiddle { get; set; }
        public bool GammaCorrection { get; set; }
        public bool Sigma { get; set; }
        public float SigmaFocus { get; set; }
        public LinearGradientMode Direction { get; set; }
    }

    /// <summary>
    /// 그림자 설정입니다. 값만 보관합니다.
    /// </summary>
    public class Shadow : TeeObject
    {
        public Shadow() { Brush = new ChartBrush(); }

        public bool Visible { get; set; }
        public ChartBrush Brush { get; private set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }

    /// <summary>
    /// 테두리 입체 모양의 종류입니다.
    /// </summary>
    public enum BevelStyles
    {
        None,
        Lowered,
        Raised
    }

    /// <summary>
    /// 패널 테두리 입체 설정입니다. 값만 보관합니다.
    /// </summary>
    public class Bevel : TeeObject
    {
        public Color ColorOne { get; set; }
        public BevelStyles Outer { get; set; }
    }

    /// <summary>
    /// 글꼴 설정입니다. Name이 주어지면 범례 글꼴에 씁니다.
    /// </summary>
    public class ChartFont : TeeObject
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// 여러 줄 글을 가진 도형(제목, 범례)의 기반입니다.
    /// </summary>
    public class TextShape : TeeObject
    {
        private string[] lines = new string[0];
        private bool visible = true;

        public TextShape()
        {
            Brush = new ChartBrush();
            Brush.Color = Color.White;
            Shadow = new Shadow();
            Font = new ChartFont();
        }

        /// <summary>
        /// 도형의 글 줄들을 가져오거나 설정합니다.
        /// </summary>
        public string[] Lines
        {
            get { return lines; }
            set { lines = value ?? new string[0]; Changed(); }
        }

        /// <summary>
        /// 줄들을 줄바꿈으로 이은 글을 가져오거나 설정합니다.
        /// </summary>
        public string Text
        {
            get { return string.Join("\n", lines); }
            set { Lines = (value ?? "").Replace("\r\n", "\n").Split('\n'); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed(); }
        }

        public bool Transparent { get; set; }
        public ChartBrush Brush { get; private set; }
        public Shadow Shadow { get; private set; }
        public ChartFont Font { get; private set; }
        public Gradient Gradient { get { return Brush.Gradient; } }
    }
}
