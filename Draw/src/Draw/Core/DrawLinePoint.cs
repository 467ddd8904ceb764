/*
 * Draws the same line as its base but always dashed, and adds an arrowhead at EndPoint when the
 * line is not being dragged. All hit testing, dragging and XML handling come from the base class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Draw.Core
{
    /// <summary>
    /// DrawLine 상속받는 객체이며 끝점에 화살표를 표시합니다.
    /// </summary>
    [CLSCompliant(true)]
    public class DrawLinePoint : DrawLine
    {
        public DrawLinePoint()
        {
            // Runs after the base constructor has set the width to 2, so new instances start at 3.
            this.LineWidth = 3;
        }

        /// <summary>
        /// Clone 메소드를 지원하기 위한 복제자 생성자
        /// </summary>
        /// <param name="clone"></param>
        protected DrawLinePoint(DrawLinePoint clone)
            : base(clone)
        {
            this.EndPoint = clone.EndPoint;
            this.LineWidth = clone.LineWidth;
        }

        public override void Draw(Graphics g)
        {
            Color c1 = this.BackColor;

            if (!Enabled)
            {
                c1 = Color.Gray;
            }

            if (Select)
            {
                c1 = this.HighlightColor;
                Sizers.Draw(g);
            }

            Pen p = new Pen(c1, (float)LineWidth);
            
            // Dragging drops the arrowhead but keeps the dash, so the missing arrow shows the
            // moving state.
            if (!Moving)
			{
				p.DashStyle = DashStyle.Dash;
				p.EndCap = LineCap.ArrowAnchor;
                g.DrawLine(p, this.Location, EndPoint);
			}
            else
            {
                p.DashStyle = DashStyle.Dash;
                g.DrawLine(p, this.Location, EndPoint);
            }
			p.Dispose();
        }

        public override DrawObject Clone()
        {
            return new DrawLinePoint(this);
        }

        /// <summary>
        /// Overridden only to declare a default of 3 for the property grid, matching the
        /// constructor.
        /// </summary>
        [Category("형태정보")]
        [DefaultValue(3)]
        [Description("객체의 선 두께를 나타냅니다.")]
        public override int LineWidth
        {
            get
            {
                return base.LineWidth;
            }
            set
            {
                base.LineWidth = value;
            }
        }
    }
}
