/*
 * Stores a polygon cloud as vertices given as fractions of its bounding rectangle, so moving or
 * resizing the bounds reshapes it. SetPoints turns screen points into bounds plus fractions.
 * CreatePath scales the fractions back onto the rectangle it is given. It draws a closed polygon
 * for three or more points and an open line for two.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Visual.Core.Data
{
    /// <summary>
    /// 비정형(다각형) 구름입니다. 꼭지점은 둘러싸는 사각형에 대한 비율(0~1)로 가지므로
    /// 옮기거나 크기를 바꾸면 모양이 그대로 따라갑니다.
    /// </summary>
    internal class DrawPolygon : DrawObject
    {
        private PointF[] points;

        /// <summary>
        /// 화면 좌표의 꼭지점들로 다각형 구름을 만듭니다.
        /// </summary>
        public DrawPolygon(IList<Point> points)
            : base(Rectangle.Empty)
        {
            this.SetPoints(points);
        }

        /// <summary>
        /// 사각형과 비율 꼭지점으로 다각형 구름을 만듭니다(파일에서 읽을 때).
        /// </summary>
        public DrawPolygon(Rectangle bounds, PointF[] relativePoints)
            : base(bounds)
        {
            // Keeps the given array itself rather than a copy.
            this.points = relativePoints;
        }

        private DrawPolygon(DrawPolygon source)
            : base(source)
        {
            // PointF is a struct, so cloning the array gives the copy its own vertices.
            this.points = (PointF[])source.points.Clone();
        }

        /// <summary>
        /// 둘러싸는 사각형에 대한 비율(0~1)로 나타낸 꼭지점들입니다.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public PointF[] RelativePoints
        {
            get { return this.points; }
        }

        /// <summary>
        /// 화면 좌표의 꼭지점들로 모양과 사각형을 다시 정합니다.
        /// </summary>
        public void SetPoints(IList<Point> screenPoints)
        {
            int left = int.MaxValue, top = int.MaxValue, right = int.MinValue, bottom = int.MinValue;
            foreach (Point p in screenPoints)
            {
                left = System.Math.Min(left, p.X);
                top = System.Math.Min(top, p.Y);
                right = System.Math.Max(right, p.X);
                bottom = System.Math.Max(bottom, p.Y);
            }

            // Width and height are at least 1 so the divisions below never divide by zero; points
            // on one vertical line all get an X fraction of 0. For example, (10,20), (30,20) and
            // (10,60) give bounds (10,20,20,40) and fractions (0,0), (1,0) and (0,1).
            int width = System.Math.Max(1, right - left);
            int height = System.Math.Max(1, bottom - top);
            this.Bounds = new Rectangle(left, top, width, height);

            this.points = new PointF[screenPoints.Count];
            for (int i = 0; i < screenPoints.Count; i++)
            {
                this.points[i] = new PointF((float)(screenPoints[i].X - left) / width, (float)(screenPoints[i].Y - top) / height);
            }
        }

        public override DrawObject Clone()
        {
            return new DrawPolygon(this);
        }

        protected override GraphicsPath CreatePath(RectangleF bounds)
        {
            GraphicsPath path = new GraphicsPath();
            PointF[] screen = new PointF[this.points.Length];
            for (int i = 0; i < screen.Length; i++)
            {
                // Maps a fraction back to the given bounds. For example, (1, 0.5) on bounds
                // (10,20,20,40) lands at (30,40).
                screen[i] = new PointF(bounds.X + this.points[i].X * bounds.Width, bounds.Y + this.points[i].Y * bounds.Height);
            }

            // With fewer than two points the path is returned empty.
            if (screen.Length >= 3)
            {
                path.AddPolygon(screen);
            }
            else if (screen.Length == 2)
            {
                path.AddLines(screen);
            }

            return path;
        }
    }
}
