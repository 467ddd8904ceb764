/*
 * Draws a dotted crosshair across the owning chart's ChartRect at the last mouse position seen
 * inside it. A mouse press inside ChartRect toggles the crosshair and repaints the chart. While it
 * is on, mouse moves swap the pointer for a blank cursor, so only the crosshair lines mark the
 * position. The owner has to forward its mouse events to this class and call Draw during painting.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Design;


namespace DRARODOR.Component
{
    [DesignTimeVisible(true)]
    public class ChartCursor : IDrawable
    {
        #region 멤버필드
        /// <summary>
        /// Updated only while the mouse is inside ChartRect, so when the mouse leaves, the
        /// crosshair stays at the last inside point.
        /// </summary>
        Point mousePoint;
        bool visible;
        /// <summary>
        /// Blank cursor made from the icon handle of a new 10x10 bitmap. It is static, so every
        /// ChartCursor shares it.
        /// </summary>
        static Cursor Empty = new Cursor(new Bitmap(10, 10).GetHicon());
        Chart powner;
        #endregion

        #region 프로퍼티
        public bool Visible
        {
            get
            {
                return visible;
            }
            set
            {
                visible = value;
            }
        }
        #endregion

        #region 생성자
        public ChartCursor(Chart powner)
        {
            this.powner = powner;
        }
        #endregion

        #region 이벤트 메서드        
        internal void OnMouseDown(MouseEventArgs e)
        {
            if (powner.ChartRect.Contains(new Point(e.X, e.Y)))
            {
                visible = !visible;
                // Turning the crosshair off restores the normal pointer. Turning it on leaves the
                // pointer as it is until the next move swaps in the blank cursor.
                if (!visible)
                {
                    powner.Cursor = Cursors.Default;
                }
                powner.Refresh();
            }
        }

        internal void OnMouseMove(MouseEventArgs e)
        {
            if (powner.ChartRect.Contains(new Point(e.X, e.Y)))
            {
                mousePoint = new Point(e.X, e.Y);
                if (visible)
                {
                    powner.Cursor = Empty;
                }
            }
            else
            {
                powner.Cursor = Cursors.Default;
            }
        }

        internal void OnMouseUp(MouseEventArgs e)
        {
             
        } 
        #endregion

        #region 그리기 메서드        
        public void Draw(Graphics g)
        {
            if (visible)
            {
                using (Pen pen = new Pen(Brushes.Black, 1f))
                {
                    pen.DashStyle = DashStyle.Custom;
                    pen.DashOffset = 0;
                    // Dashes and gaps of 1.25 pen widths each. With this 1-pixel pen, that gives
                    // the fine dotted line.
                    pen.DashPattern = new float[] { 1.25f, 1.25f };
                    g.DrawLine(pen, powner.ChartRect.Left, mousePoint.Y, powner.ChartRect.Right, mousePoint.Y);
                    g.DrawLine(pen, mousePoint.X, powner.ChartRect.Top, mousePoint.X, powner.ChartRect.Bottom);
                }
            }
        } 
        #endregion
    }
}
