/*
 * Draws a straight line between Location and EndPoint that can be dragged, resized by either end,
 * hit-tested, and saved to or loaded from XML attributes. Handle 0 sits at the start and handle 1
 * at the end; SubSize rebuilds both whenever either endpoint is assigned. OnSizeChange uses the
 * active handle index to choose which endpoint follows the mouse. A drag runs OnMouseDown, then
 * OnMouseMove, then OnMouseUp, and these share the two stored cursor offsets.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;

namespace Draw.Core
{
    /// <summary>
    /// 선을 나타낼 때 사용하는 객체
    /// </summary>
    [CLSCompliant(true)]
    public class DrawLine : DrawObject
    {
        private int penWidth = 2;
        private Point endPoint = Point.Empty;

        private Point tmpLocationX = Point.Empty;
        private Point tmpLocationY = Point.Empty;

        public DrawLine()
            : base("선")
        {
            this.BackColor = Color.Black;
            // Both handles must exist before any endpoint is assigned, because SubSize indexes
            // Sizers[0] and Sizers[1].
            this.Sizers.Add(new Sizer());
            this.Sizers.Add(new Sizer());
        }

        /// <summary>
        /// Clone 메소드를 지원하기 위한 복제자 생성자
        /// </summary>
        /// <param name="clone"></param>
        protected DrawLine(DrawLine clone)
            : base(clone)
        {
            this.penWidth = clone.penWidth;
            // penWidth is copied first so that the EndPoint setter builds the handle squares with
            // the cloned width.
            this.EndPoint = clone.EndPoint;
        }

        public override void Draw(Graphics g)
        {
            // The color checks run in order, so a selected line shows the highlight color even
            // when disabled, and a disabled line that is not selected is gray.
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

            Pen p = new Pen(c1, penWidth);
            
            // While dragging, the line is drawn dashed to mark its in-progress position.
            if(!Moving)
                g.DrawLine(p, this.Location, endPoint);
            else
            {
                p.DashStyle = DashStyle.Dash;
                g.DrawLine(p, this.Location, endPoint);
            }

            p.Dispose();
        }

        public override void OnSizeChange(Point location)
        {
            // Index 0 is the start handle and index 1 the end handle, matching the order of the
            // squares set in SubSize; any other index changes nothing.
            switch (Sizers.SizerIndex)
            {
                //시작 포인트
                case 0:
                    this.Location = location;
                    break;
                //종료 포인트
                case 1:
                    this.EndPoint = location;
                    break;
                default:
                    break;
            }
        }

        public override bool IsContainSizer(Point location)
        {
            return Sizers.IsContain(location);
        }

        public override void WriteXml(XmlTextWriter writer)
        {
            // The line attributes follow the base attributes, and this method closes the element,
            // so nothing can be added to it after this call.
            base.WriteXml(writer);

            writer.WriteAttributeString("x1", this.Location.X.ToString());
            writer.WriteAttributeString("y1", Location.Y.ToString());
            writer.WriteAttributeString("x2", endPoint.X.ToString());
            writer.WriteAttributeString("y2", endPoint.Y.ToString());
            writer.WriteAttributeString("colorR", this.BackColor.R.ToString());
            writer.WriteAttributeString("colorG", BackColor.G.ToString());
            writer.WriteAttributeString("colorB", BackColor.B.ToString());
            writer.WriteAttributeString("colorA", BackColor.A.ToString());
            writer.WriteAttributeString("penWidth", penWidth.ToString());
            
            writer.WriteEndElement();
        }

        public override void ReadXml(XmlAttributeCollection items)
        {
            base.ReadXml(items);

            // Each coordinate pair is applied only when both attributes exist, so a missing pair
            // keeps the current point. A value that is not an integer makes int.Parse throw.
            if (items["x1"] != null && items["y1"] != null)
            {
                this.Location = new Point(int.Parse(items["x1"].Value), int.Parse(items["y1"].Value));
            }

            if (items["x2"] != null && items["y2"] != null)
            {
                this.EndPoint = new Point(int.Parse(items["x2"].Value), int.Parse(items["y2"].Value));
            }

            if (items["colorA"] != null && items["colorR"] != null && items["colorG"] != null && items["colorB"] != null)
            {
                // Alpha is combined with the RGB color; for example, colorA 128 with 255,0,0 gives
                // half-transparent red.
                this.BackColor = Color.FromArgb(int.Parse(items["colorA"].Value), Color.FromArgb(int.Parse(items["colorR"].Value), int.Parse(items["colorG"].Value), int.Parse(items["colorB"].Value)));
            }

            if (items["penWidth"] != null)
            {
                // penWidth is read after both endpoints are set, so the handle squares built by
                // those setters use the width held before this call.
                penWidth = int.Parse(items["penWidth"].Value);
            }
        }

        public override bool IsContain(int x, int y)
        {
            // The hit test widens the segment by the pen width, so a click close to the line
            // counts even when it is not exactly on it.
            using (Pen p = new Pen(BackColor, (float)penWidth))
            {
                GraphicsPath gp = new GraphicsPath();

                gp.AddLine(this.Location, this.endPoint);

                if (gp.IsOutlineVisible(x, y, p))
                {
                    return true;
                }
            }

            return false;
        }

        public override bool IntersectsWith(Rectangle rect)
        {
            GraphicsPath gp = new GraphicsPath();

            gp.AddLine(this.Location, this.endPoint);
            // The test uses the line's bounding box. A line from (0,0) to (100,100) therefore
            // matches any rectangle that overlaps that square, even one far from the diagonal
            // itself.
            RectangleF rc1 = gp.GetBounds();

            if (rc1.IntersectsWith(rect))
            {
                return true;
            }
                        
            return false;
        }

        public override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            this.Moving = false;
            // Stores the cursor's offset from each endpoint so that the whole line moves rigidly.
            // Example: start (10,10), end (50,30) and a click at (20,15) give offsets (10,5) and
            // (-30,-15).
            tmpLocationX = new Point(e.X - Location.X, e.Y - Location.Y);
            tmpLocationY = new Point(e.X - endPoint.X, e.Y - endPoint.Y);
        }

        public override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            // A Point.Empty offset means no drag is in progress; OnMouseUp resets both offsets to
            // it.
            if (!tmpLocationX.Equals(Point.Empty))
            {
                this.Moving = true;

                // Subtracting the stored offset keeps the clicked spot under the cursor. In the
                // earlier example, moving the mouse to (25,15) puts the start at (15,10) and the
                // end at (55,30).
                this.Location = new Point(e.X - tmpLocationX.X, e.Y - tmpLocationX.Y);
            }

            if (!tmpLocationY.Equals(Point.Empty))
            {
                this.Moving = true;
                this.EndPoint = new Point(e.X - tmpLocationY.X, e.Y - tmpLocationY.Y);
            }
            
        }

        public override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            this.Moving = false;
            tmpLocationX = Point.Empty;
            tmpLocationY = Point.Empty;
        }

        public override DrawObject Clone()
        {
            return new DrawLine(this);
        }

        #region Property

        [Description("해당 라인의 시작 포인트를 나타냅니다.")]
        [Category("형태정보")]
        public override Point Location
        {
            get
            {
                return base.Location;
            }
            set
            {
                base.Location = value;
                SubSize();
            }
        }

        [Description("해당 라인의 끝 포인트를 나타냅니다.")]
        [Category("형태정보")]
        public Point EndPoint
        {
            get
            {
                return endPoint;
            }
            set
            {
                endPoint = value;
                SubSize();
            }
        }

        /// <summary>
        /// 해당객체의크기
        /// </summary>
        private void SubSize()
        {
            // Each handle is a square of side 2*penWidth+1 centered on its endpoint; with penWidth
            // 2 and start (10,10) it is (8,8,5,5). Changing LineWidth alone does not rebuild these
            // squares.
            Sizers[0].ClientRect = new Rectangle(Location.X - penWidth, Location.Y - penWidth, (penWidth * 2) + 1, (penWidth * 2) + 1);
            Sizers[1].ClientRect = new Rectangle(endPoint.X - penWidth, endPoint.Y - penWidth, (penWidth * 2) + 1, (penWidth * 2) + 1);
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ContentAlignment TextAlign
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

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override Point CenterPoint
        {
            get
            {
                // A line reports no center point and returns Point.Empty.
                return Point.Empty;
            }
        }

        /// <summary>
        /// 객체의 선 두께를 나타냅니다.
        /// </summary>
        [Category("형태정보")]
        [DefaultValue(2)]
        [Description("객체의 선 두께를 나타냅니다.")]
        public virtual int LineWidth
        {
            get
            {
                return penWidth;
            }
            set
            {
                penWidth = value;
            }
        }

        /// <summary>
        /// 객체의 선의 색을 가져오거나 설정합니다.
        /// </summary>
        [Category("색상정보")]
        [DefaultValue(typeof(Color), "0,0,0")]
        [Description("객체의 선의 색을 가져오거나 설정합니다.")]
        public Color LineColor
        {
            get
            {
                // LineColor and BackColor share one stored color. BackColor is hidden from the
                // property grid, so the line color is edited only under this name.
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }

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

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
            }
        }

        #endregion
    }
}
