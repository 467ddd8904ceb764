/*
 * Draws a cloud as the ellipse that fills whatever rectangle the base class passes to CreatePath.
 * Clone copies it through the base class's copy constructor.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Visual.Core.Data
{
    /// <summary>
    /// 원형(타원) 구름입니다.
    /// </summary>
    internal class DrawCloud : DrawObject
    {
        /// <summary>
        /// 사각형에 꼭 맞는 타원 구름을 만듭니다.
        /// </summary>
        public DrawCloud(Rectangle bounds)
            : base(bounds)
        {
        }

        /// <summary>
        /// Used only by Clone, so that copying goes entirely through the base class.
        /// </summary>
        private DrawCloud(DrawCloud source)
            : base(source)
        {
        }

        public override DrawObject Clone()
        {
            return new DrawCloud(this);
        }

        protected override GraphicsPath CreatePath(RectangleF bounds)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddEllipse(bounds);
            return path;
        }
    }
}
