/*
 * Shows a rounded tooltip box over the owning chart that reports the axis values under the mouse.
 * A click inside the chart's plot rectangle toggles the box, and while it is visible each mouse
 * move rebuilds the text and repositions the box. OnCreateString builds the text from the owner's
 * bottom, left and right axes, and CreatedString handlers can rewrite it. DescriptionLocation then
 * measures that text, keeps the box near the plot area and rebuilds the rounded outline. Text,
 * rectangle and path are shared state, so Draw paints whatever the last mouse event computed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Steema.TeeChart.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;

namespace DRARODOR.Component
{
    /// <summary>
    /// ChartDescript에 대한 요약 설명입니다.
    /// </summary>
    public class ChartDescript : IDescription, IDrawable, IDisposable
    {
        #region delegate
        // Chart Descript생성시 이벤트 처리 할수 있는 함수를 지정할수 있으며 Descript에 출력할 Text를 수정할수 있다.
        [Description("챠트의 설명 글이 생성 된 후에 발생합니다.")]
        public event ChartCreatedStringHandler CreatedString;
        #endregion

        #region member variables
        private bool isVisible;
        private string text;
        private Rectangle rectangle = Rectangle.Empty;
        /// <summary>
        /// Owning chart; it supplies ChartRect for hit-testing and clamping, and the axes that turn
        /// pixel positions into values.
        /// </summary>
        private Chart powner;
        /// <summary>
        /// Rounded outline of the box, replaced on every DescriptionLocation call and disposed
        /// there or in Dispose.
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath path;
        private Font font;
        #endregion

        public ChartDescript(Chart powner)
        {
            this.powner = powner;
            font = new Font("굴림", 8f);
        }
        // mosue event handle
        internal void OnMouseDown(MouseEventArgs e) {
            // Clicks outside ChartRect, or on a chart with no series, change nothing. Otherwise
            // visibility flips before the text is built, so a null text from a handler keeps the
            // new visibility but skips repositioning. The box starts 2 pixels right of and below
            // the click, while mouse moves use the exact point.
            if(powner.ChartRect.Contains(new Point(e.X, e.Y))) {
                if (powner.Series.Count == 0) {
                    return;
                }
                this.isVisible = !this.isVisible;
                this.text = OnCreateString(new CreateStringEventArgs(this.text, new Point(e.X, e.Y)));
                if (text == null) { 
                    return;
                }
                this.DescriptionLocation(new Point(e.X + 2, e.Y + 2));
            }
        }
        internal void OnMouseMove(MouseEventArgs e) {
            if (this.isVisible) {
                this.text = OnCreateString(new CreateStringEventArgs(this.text, new Point(e.X, e.Y)));
                this.DescriptionLocation(new Point(e.X, e.Y));
            }
        }

        internal void OnMouseUp(MouseEventArgs e){ }

        // 그래프별 그래프객체정보 string 생성 메서드
        protected string OnCreateString(CreateStringEventArgs e) {
            // Builds one line per axis as caption, colon and value: X goes through the bottom
            // axis, Y through the left and right axes. Non-date values use "00", so 5.6 prints as
            // "06" and 123.4 as "123". Left and right lines appear only when that axis caption is
            // non-empty.
            StringBuilder sb = new StringBuilder();
            sb.Append(powner.Axes.Bottom.Title.Caption);
            sb.Append(": ");

            if (powner.UseXValueDateTime)
            {
                sb.Append(DateTime.FromOADate(powner.Axes.Bottom.CalcPosPoint(e.Point.X)).ToString("yyyy-MM-dd HH:mm"));
            }
            else {
                sb.Append(powner.Axes.Bottom.CalcPosPoint(e.Point.X).ToString("00"));
            }
            sb.Append("\r\n");

            if (powner.Axes.Left.Title.Caption != string.Empty) {
                sb.Append(powner.Axes.Left.Title.Caption);
                sb.Append(": ");
                sb.Append(powner.Axes.Left.CalcPosPoint(e.Point.Y).ToString("00"));
                sb.Append("\r\n");
            }

            if (powner.Axes.Right.Title.Caption != string.Empty) {
                sb.Append(powner.Axes.Right.Title.Caption);
                sb.Append(": ");
                sb.Append(powner.Axes.Right.CalcPosPoint(e.Point.Y).ToString("00"));
                sb.Append("\r\n");
            }
            // The incoming text is overwritten here, so handlers see the freshly built string
            // rather than the previous one, and whatever they leave in e.Text is returned.
            e.Text = sb.ToString();

            if (CreatedString != null) {
                CreatedString(this, e);
            }

            return e.Text;
        }

        // 위치설정
        public void DescriptionLocation(Point pt)
        {
            // Measures the text on a small scratch bitmap's Graphics; the box starts at pt with
            // the measured size.
            Graphics g = Graphics.FromImage(new Bitmap(10, 10));
            Font f = new Font("굴림", 9f);
            SizeF size = g.MeasureString(text, f);
            rectangle = new Rectangle(pt.X, pt.Y, (int)size.Width, (int)size.Height);
            g.Dispose();
            f.Dispose();

            // Left
            if (powner.ChartRect.X > pt.X)
            {
                rectangle = new Rectangle(powner.ChartRect.X, rectangle.Top, rectangle.Width, rectangle.Height);
            }
            // Right
            if (powner.ChartRect.X + powner.ChartRect.Width < pt.X - 1)
            {
                rectangle = new Rectangle(powner.ChartRect.X + powner.ChartRect.Width - (int)size.Width, rectangle.Top, rectangle.Width, rectangle.Height);
            }
            // Top
            if (powner.ChartRect.Y > pt.Y)
            {
                rectangle = new Rectangle(rectangle.Left, powner.ChartRect.Y, rectangle.Width, rectangle.Height);
            }
            // Bottom
            if (powner.ChartRect.Y + powner.ChartRect.Height < pt.Y - 1)
            {
                rectangle = new Rectangle(rectangle.Left, powner.ChartRect.Y + powner.ChartRect.Height - (int)size.Height, rectangle.Width, rectangle.Height);
            }

            // When the point is in the right or lower half of the plot, the box flips to the left
            // of or above it with a 4-pixel gap. Example: plot X 0, width 400, point X 300 and box
            // width 80 give X = 300 - 80 - 4 = 216.
            if (pt.X > powner.ChartRect.X + powner.ChartRect.Width / 2)
            {
                rectangle.X = rectangle.X - rectangle.Width - 4;
            }
            if (pt.Y > powner.ChartRect.Y + powner.ChartRect.Height / 2)
            {
                rectangle.Y = rectangle.Top - rectangle.Height - 4;
            }


            // The outline is four 10-pixel arcs inset 2 pixels from the corners, taken from
            // top-left at 180, 270, 0 and 90 degrees and closed into one rounded rectangle.
            int curveSize = 10;
            if (path != null) {
                path.Dispose();
            }
            path = new System.Drawing.Drawing2D.GraphicsPath();
            path.AddArc(rectangle.X + 2, rectangle.Y + 2, curveSize, curveSize, 180, 90);
            path.AddArc(rectangle.X + rectangle.Width - curveSize - 2, rectangle.Y + 2, curveSize, curveSize, 270, 90);
            path.AddArc(rectangle.X + rectangle.Width - curveSize - 2, rectangle.Y + rectangle.Height - curveSize - 2, curveSize, curveSize, 0, 90);
            path.AddArc(rectangle.X + 2, rectangle.Y + rectangle.Height - curveSize - 2, curveSize, curveSize, 90, 90);
            path.CloseFigure();

        }

        #region IDrawable 멤버

        public void Draw(Graphics g)
        {
            // Any exception while drawing, including a null path before the first positioning, is
            // written to Trace instead of propagating.
            try
            {
                if (Visible)
                {
                    g.FillPath(Brushes.Beige, path);
                    g.DrawPath(Pens.Black, path);
                    g.DrawString(Text, this.font, Brushes.Black, rectangle.X + 3, rectangle.Y + 3);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        #endregion

        #region IDescription 멤버
        public string Text
        {
            get { return this.text; }
            set { this.text = value; }
        }

        public bool Visible
        {
            get { return isVisible; }
            set { isVisible = value; }
        }

        /// <summary>
        /// Setting Rect does not rebuild the path, so Draw keeps using the outline from the last
        /// DescriptionLocation call.
        /// </summary>
        public Rectangle Rect
        {
            get { return this.rectangle; }
            set { this.rectangle = value; }
        }

        #endregion
        #region IDisposable 멤버

        public void Dispose() { 
            if (path != null) {
                path.Dispose();
            }
            font.Dispose();
        }

        #endregion
    }
}
