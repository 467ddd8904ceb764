/*
 * Draws an ellipse-shaped object built on DrawRectangle; a new one starts 50 by 20 with a
 * lime-green fill, and Clone copies it through the protected copy constructor. When not moving,
 * Draw fills and outlines the ellipse in its client rectangle, red when selected and black
 * otherwise, then writes the name in the fore color. While moving, only a dashed rectangle is
 * drawn.
 */
using System;
using System.Drawing;

namespace Draw.Core
{
    /// <summary>
    /// Summary description for DrawEllipse.
    /// </summary>
    [CLSCompliant(true)]
    public class DrawEllipse : DrawRectangle
    {
        #region constructor
        public DrawEllipse() : base("원")
        {
            this.Size = new Size(50, 20);
            this.BackColor = Color.LimeGreen;
        }

        protected DrawEllipse(DrawEllipse clone) : base(clone)
        {
            this.Size = clone.Size;
        }
        #endregion

        #region function
        public override void Draw(Graphics g)
        {
            Rectangle clientRect = this.ClientRect;

            SolidBrush brush = new SolidBrush(this.BackColor);
            Color color = Color.Empty;

            if(!this.Moving)
            {
                g.FillEllipse(brush, clientRect);
                brush.Dispose();

                if(this.Select)
                {
                    color = Color.Red;
                }
                else
                {
                    color = Color.Black;
                }

                Pen pen = new Pen(color, 1f);
                g.DrawEllipse(pen, clientRect);
                pen.Dispose();

                brush = new SolidBrush(this.ForeColor);
                g.DrawString(this.Name, GLStatic.GuLim, brush, this.TextLocation());
                brush.Dispose();
            }
            else
            {
                if(this.Select)
                {
                    color = Color.Red;
                }
                else
                {
                    color = Color.Black;
                }
                GLStatic.DrawDashRectangle(g, color, this.ClientRect);
            }

            // Handles are drawn last so they sit above the fill, outline and text in either mode.
            if(this.Select)
            {
                this.Sizers.Draw(g);
            }
        }

        public override DrawObject Clone()
        {
            return new DrawEllipse(this);
        }
        #endregion
    }
}
