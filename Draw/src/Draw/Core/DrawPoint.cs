/*
 * Draws a small marker point as a 3-pixel square at the center of a fixed 20 by 20 area that can
 * be dragged but not resized. This class writes its whole XML element itself instead of relying on
 * the base class. A drag runs OnMouseDown, OnMouseMove and OnMouseUp around one stored cursor
 * offset.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml;

namespace Draw.Core
{
    /// <summary>
    /// 점을 나타낼 때 사용하는 객체
    /// </summary>
    [CLSCompliant(true)]
    public class DrawPoint : DrawRectangle
    {
        private const int POINT_SIZE = 3;

        private Point tmpLocation = Point.Empty;

        public DrawPoint()
            : base("포인트")
        {
            // The area stays 20 by 20 because OnSizeChange does nothing and IsContainSizer always
            // returns false; only Location moves it.
            this.Size = new Size(20, 20);
        }

        /// <summary>
        /// Clone 메소드를 지원하기 위한 복제자 생성자
        /// </summary>
        /// <param name="clone"></param>
        protected DrawPoint(DrawPoint clone)
            : base(clone) { }

        public override void Draw(Graphics g)
        {
            Rectangle rect = this.ClientRect;
            // The fill color is fixed: black, or red when selected. It does not use BackColor.
            Color c1 = Color.Black;

            if (Select)
            {
                c1 = Color.Red;
            }

            if (!Moving)
            {
                using (SolidBrush brush = new SolidBrush(c1))
                {
                    // Starting one pixel before the center puts the 3-pixel square on it; a center
                    // of (10,10) fills pixels 9 through 11 on each axis.
                    g.FillRectangle(brush, this.CenterPoint.X - 1, CenterPoint.Y - 1, POINT_SIZE, POINT_SIZE);
                }
            }
            else
            {
                // While dragging, only the dashed outline of the area is drawn instead of the dot.
                GLStatic.DrawDashRectangle(g, c1, rect);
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
            // Does not call the base writer; it opens and closes its own member element, and
            // writes childKey only when a child is linked.
            writer.WriteStartElement("member");

            writer.WriteAttributeString("name", this.Name);
            writer.WriteAttributeString("assembly", this.GetType().Assembly.GetName().Name);
            writer.WriteAttributeString("type", this.GetType().FullName);
            writer.WriteAttributeString("index", this.Index.ToString());
            if (this.Child != null)
            {
                writer.WriteAttributeString("childKey", this.Child.Index.ToString());
            }

            writer.WriteAttributeString("x", this.Location.X.ToString());
            writer.WriteAttributeString("y", this.Location.Y.ToString());

            writer.WriteEndElement();
        }

        public override void ReadXml(XmlAttributeCollection items)
        {
            // Each attribute is applied only when present. Tag and color attributes are accepted
            // here even though this class's WriteXml does not write them, and childKey is not read
            // here.
            if (items["name"] != null)
            {
                this.Name = items["name"].Value;
            }

            if (items["index"] != null)
            {
                this.Index = int.Parse(items["index"].Value);
            }

            if (items["tag"] != null)
            {
                this.Tag = items["tag"].Value;
            }

            if (items["x"] != null && items["y"] != null)
            {
                this.Location = new Point(int.Parse(items["x"].Value), int.Parse(items["y"].Value));
            }

            if (items["colorA"] != null && items["colorR"] != null && items["colorG"] != null && items["colorB"] != null)
            {
                this.BackColor = Color.FromArgb(int.Parse(items["colorA"].Value), Color.FromArgb(int.Parse(items["colorR"].Value), int.Parse(items["colorG"].Value), int.Parse(items["colorB"].Value)));
            }
        }

        public override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            this.Moving = false;
            tmpLocation = this.Location;
            // Stores the cursor's offset from Location. With Location (40,40) and a click at
            // (45,48) the offset is (5,8), so moving the mouse to (60,60) puts Location at
            // (55,52).
            tmpLocation = new Point(e.X - tmpLocation.X, e.Y - tmpLocation.Y);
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

        public override bool IntersectsWith(Rectangle rect)
        {
            return this.ClientRect.IntersectsWith(rect);
        }

        public override DrawObject Clone()
        {
            return new DrawPoint(this);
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
        public override object Tag
        {
            get
            {
                return base.Tag;
            }
            set
            {
                base.Tag = value;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override Size Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                base.Size = value;
            }
        }
    }
}
