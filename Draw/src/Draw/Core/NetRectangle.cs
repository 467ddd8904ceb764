/*
 * Tracks the rubber-band selection rectangle. DownPoint is set where a drag starts,
 * NetSelectionMove rebuilds the rectangle from it to the current point, and Draw paints it dashed
 * blue with a faint fill. The mouse handlers then drag the rectangle itself by keeping the offset
 * from its corner to the pointer, and InitRect clears it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrawCommand;

namespace Draw.Core
{
    /// <summary>
    /// Summary description for NetRectangle.
    /// </summary>
    [CLSCompliant(true)]
    public class NetRectangle
    {
        #region field
        private Rectangle rect = Rectangle.Empty;
        private Point downPoint = Point.Empty;
        /// <summary>
        /// Offset from the rectangle's corner to the pointer at mouse down; Point.Empty means no
        /// drag is under way.
        /// </summary>
        private Point tmpLocation = Point.Empty;
        private bool isMoving = false;
        #endregion

        #region property
        public Rectangle ClientRect
        {
            get { return rect; }
            set { rect = value; }
        }

        public Point DownPoint
        {
            get { return downPoint; }
            set { downPoint = value; }
        }
        #endregion

        #region function
        public void NetSelectionMove(Point pt)
        {
            int x = downPoint.X;
            int y = downPoint.Y;
            int cx = 0;
            int cy = 0;
            
            // Swaps so width and height stay positive: dragging from (100, 50) to (40, 80) gives x
            // 40, width 60, y 50, height 30.
            if(x > pt.X)
            {
                cx = x - pt.X;
                x = pt.X;
            }
            else
            {
                cx = pt.X - x;
            }

            if(y > pt.Y)
            {
                cy = y - pt.Y;
                y = pt.Y;
            }
            else
            {
                cy = pt.Y - y;
            }

            rect = new Rectangle(x, y, cx, cy);
        }

        public void InitRect()
        {
            this.downPoint = Point.Empty;
            this.rect      = Rectangle.Empty;
        }

        public void Draw(Graphics g)
        {
            if(ClientRect.Equals(Rectangle.Empty))
            {
                return;
            }

            GLStatic.DrawDashRectangle(g, System.Drawing.Color.Blue, ClientRect);
            // The translucent fill is skipped while the rectangle is being dragged, leaving only
            // the dashed outline.
            if(!isMoving)
            {
                SolidBrush brush = new SolidBrush(Color.FromArgb(10, 0, 0, 255));
                g.FillRectangle(brush, ClientRect);
                brush.Dispose();
            }
        }
        #endregion

        #region Mouse Event
        public void OnMouseDown(MouseEventArgs e)
        {
            isMoving = false;
            tmpLocation = rect.Location;
            tmpLocation = new Point(e.X - tmpLocation.X, e.Y - tmpLocation.Y);
        }

        public void OnMouseMove(MouseEventArgs e)
        {
            // Moves only between mouse down and mouse up, placing the corner so the pointer keeps
            // its original offset.
            if(!tmpLocation.Equals(Point.Empty))
            {
                isMoving = true;
                rect.Location = new Point(e.X - tmpLocation.X, e.Y - tmpLocation.Y);
            }
        }

        public void OnMouseUp(MouseEventArgs e)
        {
            isMoving = false;
            tmpLocation = Point.Empty;
        }
        #endregion
    }
}
