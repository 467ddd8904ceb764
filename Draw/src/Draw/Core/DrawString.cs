/*
 * Draws one string at Location in a cached 10-point font and sizes its bounding box from that
 * text. Assigning Text measures the string again and stores the result as the size. The Size
 * setter ignores its value, so the box follows the text alone. Hit testing, the selection outline
 * and the center point all use that box, and a drag runs OnMouseDown, OnMouseMove and OnMouseUp
 * around one stored cursor offset.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;

namespace Draw.Core
{
    /// <summary>
    /// 문자열을 나타낼 때 사용하는 객체
    /// </summary>
    [CLSCompliant(true)]
    public class DrawString : DrawObject
    {
        private Size size = Size.Empty;
        private string text = string.Empty;

        private Point tmpLocation = Point.Empty;

        public DrawString()
            : base("문자열")
        {
            this.Text = "문자열";
        }

        /// <summary>
        /// Clone 메소드를 지원하기 위한 복제자 생성자
        /// </summary>
        /// <param name="clone"></param>
        protected DrawString(DrawString clone)
            : base(clone)
        {
            // Has no effect, because the Size setter discards values; the next line sets Text,
            // which measures the string again and restores the size.
            this.Size = clone.Size;
            this.Text = clone.Text;
        }

        public override void Draw(Graphics g)
        {
            // While dragging, the text itself is not drawn; a selected string shows only its
            // dashed red box at the moving position.
            if (!this.Moving)
            {
                using (SolidBrush brush = new SolidBrush(this.ForeColor))
                {
                    // Text is painted in ForeColor; BackColor is hidden from the property grid and
                    // never drawn.
                    g.DrawString(text, GLStatic.GuLim, brush, this.Location);
                }
            }

            if (Select)
            {
                GLStatic.DrawDashRectangle(g, Color.Red, ClientRect);
            }
        }

        public override void OnSizeChange(Point location)
        {

        }

        public override bool IsContainSizer(Point location)
        {
            return false;
        }

        public override void WriteXml(XmlTextWriter writer)
        {
            base.WriteXml(writer);

            // Only the text, the position and ForeColor follow the base attributes before this
            // method closes the element.
            writer.WriteAttributeString("text", text);
            writer.WriteAttributeString("x", this.Location.X.ToString());
            writer.WriteAttributeString("y", Location.Y.ToString());
            writer.WriteAttributeString("fColorR", this.ForeColor.R.ToString());
            writer.WriteAttributeString("fColorG", ForeColor.G.ToString());
            writer.WriteAttributeString("fColorB", ForeColor.B.ToString());
            writer.WriteAttributeString("fColorA", ForeColor.A.ToString());

            writer.WriteEndElement();
        }

        public override void ReadXml(XmlAttributeCollection items)
        {
            base.ReadXml(items);

            if (items["x"] != null && items["y"] != null)
            {
                this.Location = new Point(int.Parse(items["x"].Value), int.Parse(items["y"].Value));
            }

            if (items["text"] != null)
            {
                this.Text = items["text"].Value;
            }

            // The foreground color is applied only when all four channels are present, and alpha
            // is combined with the RGB color.
            if (items["fColorA"] != null && items["fColorR"] != null && items["fColorG"] != null && items["fColorB"] != null)
            {
                this.ForeColor = Color.FromArgb(int.Parse(items["fColorA"].Value), Color.FromArgb(int.Parse(items["fColorR"].Value), int.Parse(items["fColorG"].Value), int.Parse(items["fColorB"].Value)));
            }
        }

        public override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            this.Moving = false;
            // Stores the cursor's offset from Location so that the clicked spot stays under the
            // cursor while moving.
            tmpLocation = new Point(e.X - Location.X, e.Y - Location.Y);
        }

        public override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            // A Point.Empty offset means no drag is in progress; OnMouseUp resets the offset to
            // it.
            if (!tmpLocation.Equals(Point.Empty))
            {
                this.Moving = true;

                this.Location = new Point(e.X - tmpLocation.X, e.Y - tmpLocation.Y);
            }
        }

        public override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            this.Moving = false;
            tmpLocation = Point.Empty;
        }

        public override bool IsContain(int x, int y)
        {
            // Hit testing uses the measured text box rather than the letter shapes, so a click in
            // a gap between letters still counts.
            return this.ClientRect.Contains(x, y);
        }

        public override bool IntersectsWith(Rectangle rect)
        {
            return this.ClientRect.IntersectsWith(rect);
        }

        public override DrawObject Clone()
        {
            return new DrawString(this);
        }

        #region Property

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }

        private Rectangle ClientRect
        {
            get
            {
                return new Rectangle(this.Location, this.Size);
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new Size Size
        {
            get
            {
                return size;
            }
            set
            {

            }
        }

        [Browsable(false)]
        public override Point CenterPoint
        {
            get
            {
                Point cpt = Point.Empty;
                
                // Integer division truncates; Location (10,20) with size (41,15) gives a center of
                // (30,27).
                cpt.X = this.Location.X + size.Width / 2;
                cpt.Y = this.Location.Y + size.Height / 2;

                return cpt;
            }
        }

        [Browsable(false)]
        public new ContentAlignment TextAlign
        {
            get
            {
                return base.TextAlign;
            }
            set
            {
                base.TextAlign = value;
            }
        }

        /// <summary>
        /// 해당 객체의 설명 텍스트를 나타냅니다.
        /// </summary>
        [Description("해당 객체의 설명 텍스트를 나타냅니다.")]
        [Category("표시정보")]
        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
                // The string is measured on every assignment, so the box always matches the
                // current text in the GuLim font.
                this.size = GLStatic.MeasureString(GLStatic.GuLim, text);
            }
        }

        #endregion
    }
}
