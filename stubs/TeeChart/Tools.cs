// Stand-in for Steema TeeChart for .NET (namespace Steema.TeeChart.Tools): the two chart tools the
// project adds, MarksTip (a tooltip with the value of the point under the mouse) and ColorBand
// (a filled band between two values of an axis, drawn behind the series).
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;

namespace Steema.TeeChart.Tools
{
    /// <summary>
    /// 차트 도구의 기반입니다.
    /// </summary>
    public class Tool : TeeObject
    {
        public Tool() { Active = true; }

        public bool Active { get; set; }

        internal virtual void DrawBack(Graphics g, Rectangle chartRect) { }
        internal virtual void MouseMove(MouseEventArgs e) { }
    }

    /// <summary>
    /// 마우스 아래 계열 점의 값을 풍선 도움말로 보여 줍니다.
    /// </summary>
    public class MarksTip : Tool
    {
        private ToolTip toolTip;
        private string shown;

        internal override void MouseMove(MouseEventArgs e)
        {
            if (!Active || tchart == null)
                return;
            string text = null;
            for (int i = tchart.Series.Count - 1; i >= 0 && text == null; i--)
            {
                Series s = tchart.Series[i];
                int index = s.Visible ? s.Clicked(e.X, e.Y) : -1;
                if (index >= 0)
                    text = s.YValues[index].ToString("#,##0.###");
            }
            if (text == shown)
                return;
            if (toolTip == null)
                toolTip = new ToolTip();
            toolTip.SetToolTip(tchart, text);
            shown = text;
        }
    }

    /// <summary>
    /// 축의 Start~End 값 구간을 Brush 색으로 칠합니다.
    /// </summary>
    public class ColorBand : Tool
    {
        public ColorBand() { Brush = new ChartBrush(); Brush.Color = Color.Silver; }

        public Axis Axis { get; set; }
        public double Start { get; set; }
        public double End { get; set; }
        public ChartBrush Brush { get; private set; }

        internal override void DrawBack(Graphics g, Rectangle chartRect)
        {
            if (!Active || Axis == null || !Brush.Visible)
                return;
            int lo = Math.Min(Axis.iStart, Axis.iEnd), hi = Math.Max(Axis.iStart, Axis.iEnd);
            int a = Math.Max(lo, Math.Min(Axis.CalcPosValue(Start), Axis.CalcPosValue(End)));
            int b = Math.Min(hi, Math.Max(Axis.CalcPosValue(Start), Axis.CalcPosValue(End)));
            if (b <= a)
                return;
            Rectangle band = Axis.Horizontal
                ? new Rectangle(a, chartRect.Top, b - a, chartRect.Height)
                : new Rectangle(chartRect.Left, a, chartRect.Width, b - a);
            using (Brush fill = new SolidBrush(Brush.Color))
                g.FillRectangle(fill, band);
        }
    }
}

namespace Steema.TeeChart
{
    using Steema.TeeChart.Tools;

    /// <summary>
    /// 차트의 도구 목록입니다.
    /// </summary>
    public class ToolsCollection : Collection<Tool>
    {
        private readonly TChart tchart;

        internal ToolsCollection(TChart chart)
        {
            tchart = chart;
        }

        protected override void InsertItem(int index, Tool item)
        {
            item.tchart = tchart;
            base.InsertItem(index, item);
            tchart.Repaint();
        }
    }
}
