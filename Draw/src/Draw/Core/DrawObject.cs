/*
 * Base class for shapes on a drawing canvas. Each instance takes an index from
 * Counter.ObjectCounter when it is built and carries a name, colours, location, text alignment, an
 * enabled flag and a tag. Drawing, hit testing, mouse handling and cloning are left to subclasses.
 * WriteXml emits a member element whose assembly and type attributes are what DrawObjectFactory
 * needs to rebuild the object, and ReadXml restores the shared attributes from that element. The
 * base WriteXml does not write Select or Moving, so they stay runtime flags.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Draw.Core
{
    [CLSCompliant(true)]
    public abstract class DrawObject : ICloneable
    {
        #region Field

        protected readonly Color HighlightColor = Color.LightBlue;

        private int index;
        private bool isSelect;
        private bool isMoving;

        private string name = string.Empty;
        private Color backColor = Color.AliceBlue;
        private Color foreColor = Color.Black;
        private Point location = Point.Empty;
        private bool enabled = true;
        private ContentAlignment textAlign = ContentAlignment.TopCenter;

        private object tag;

        private SizerCollection sizers;

        #endregion Field

        #region 생성자

        public DrawObject()
        {
            // Every constructor chains here, so each new object, clones included, gets a fresh
            // value from the counter for its runtime type; ReadXml or the Index setter can
            // overwrite it later.
            this.index = Counter.ObjectCounter.Add(this.GetType());
        }

        internal DrawObject(string name)
            : this()
        {
            this.name = name;
        }

        /// <summary>
        /// Copies name, location, alignment and colours. Index, enabled, tag and selection are not
        /// copied, so the clone keeps the index it got from this(). Colours and alignment go
        /// through the virtual setters, so subclass overrides run; location is written to the field
        /// directly.
        /// </summary>
        protected DrawObject(DrawObject clone) : this()
        {
            Name = clone.Name;
            this.location = clone.Location;
            TextAlign = clone.TextAlign;
            BackColor = clone.BackColor;
            ForeColor = clone.ForeColor;

            // Only the number of sizers carries over: each slot gets a new Sizer, and nothing is
            // copied from the source ones. Reading the field avoids creating the source's
            // collection through its lazy getter.
            if (clone.sizers != null)
            {
                for (int i = 0; i < clone.sizers.Count; i++)
                {
                    this.Sizers.Add(new Sizer());
                }
            }
        }

        #endregion 생성자

        #region 메서드

        public abstract DrawObject Clone();

        public abstract void Draw(Graphics g);

        public abstract bool IsContain(int x, int y);

        public abstract bool IsContainSizer(Point location);

        public abstract bool IntersectsWith(Rectangle rect);

        public abstract void OnMouseDown(MouseEventArgs e);

        public abstract void OnMouseUp(MouseEventArgs e);

        public abstract void OnMouseMove(MouseEventArgs e);

        public abstract void OnSizeChange(Point location);

        /// <summary>
        /// Starts a member element and writes the shared attributes, but writes no end element, so
        /// the element is still open on return. For a type X.Y in assembly X it writes assembly="X"
        /// and type="X.Y", the pair that DrawObjectFactory.Create(asmName, typeName) takes back.
        /// </summary>
        public virtual void WriteXml(XmlTextWriter writer)
        {
            writer.WriteStartElement("member");
            writer.WriteAttributeString("name", name);
            writer.WriteAttributeString("assembly", this.GetType().Assembly.GetName().Name);
            writer.WriteAttributeString("type", this.GetType().FullName);

            writer.WriteAttributeString("index", this.index.ToString());
            writer.WriteAttributeString("enabled", this.enabled.ToString());

            // Tag is stored through ToString, so after a round trip through ReadXml it comes back
            // as a string whatever its type was.
            if (tag != null)
            {
                writer.WriteAttributeString("tag", tag.ToString());
            }
        }

        /// <summary>
        /// Every attribute is optional, and a missing one leaves the current value. A non-numeric
        /// index makes int.Parse throw, and enabled accepts the True/False text that bool.ToString
        /// wrote.
        /// </summary>
        public virtual void ReadXml(XmlAttributeCollection items)
        {
            if (items["name"] != null)
            {
                name = items["name"].Value;
            }
            if (items["index"] != null)
            {
                index = int.Parse(items["index"].Value);
            }

            if (items["enabled"] != null)
            {
                Enabled = Convert.ToBoolean(items["enabled"].Value);
            }

            if (items["tag"] != null)
            {
                this.tag = items["tag"].Value;
            }
        }

        /// <summary>
        /// 해당 객체의 텍스트가 표시되는 위치를 나타냅니다.
        /// </summary>
        public virtual Point TextLocation()
        {
            return Point.Empty;
        }

        protected Size MeasureString(Font font, string text)
        {
            return GLStatic.MeasureString(font, text);
        }

        /// <summary>
        /// Convenience overload that forwards to the abstract coordinate test.
        /// </summary>
        public bool IsContain(Point location)
        {
            return IsContain(location.X, location.Y);
        }

        #endregion 메서드

        #region Property

        [Browsable(false)]
        public abstract Point CenterPoint
        {
            get;
        }

        [Category("식별정보")]
        [Description("해당 객체의 식별명을 나타냅니다.")]
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        [Category("색상정보")]
        [Description("해당 객체의 배경색을 나타냅니다.")]
        [DefaultValue(typeof(Color), "240,248,255")]
        public virtual Color BackColor
        {
            get { return backColor; }
            set { backColor = value; }
        }

        [Category("색상정보")]
        [Description("해당 객체의 글자색을 나타냅니다.")]
        [DefaultValue(typeof(Color), "0,0,0")]
        public virtual Color ForeColor
        {
            get { return this.foreColor; }
            set { this.foreColor = value; }
        }

        [Category("식별정보")]
        [Description("해당 객체의 타입명을 나타냅니다.")]
        [ReadOnly(true)]
        public string TypeName
        {
            get { return this.GetType().FullName; }
        }

        [Category("식별정보")]
        [Description("해당 객체의 인덱스를 나타냅니다.")]
        [ReadOnly(true)]
        public int Index
        {
            get { return this.index; }
            set { this.index = value; }
        }

        [Category("식별정보")]
        [Description("해당 객체의 선택여부를 나타냅니다.")]
        [ReadOnly(true)]
        [Browsable(false)]
        public bool Select
        {
            get { return this.isSelect; }
            set { this.isSelect = value; }
        }

        [Category("식별정보")]
        [Description("해당 객체의 이동여부를 나타냅니다.")]
        [Browsable(false)]
        public bool Moving
        {
            get { return this.isMoving; }
            set { this.isMoving = value; }
        }

        [Category("형태정보")]
        [Description("해당 객체의 위치를 나타냅니다.")]
        public virtual Point Location
        {
            get { return this.location; }
            set { this.location = value; }
        }

        [Category("Behavior")]
        [Description("해당 객체의 사용여부를 나타냅니다.")]
        [DefaultValue(true)]
        public virtual bool Enabled
        {
            get { return this.enabled; }
            set { this.enabled = value; }
        }

        [Category("형태정보")]
        [Description("해당 객체의 설명 텍스트 정렬을 나타냅니다.")]
        [DefaultValue(ContentAlignment.TopCenter)]
        public virtual ContentAlignment TextAlign
        {
            get { return textAlign; }
            set { textAlign = value; }
        }

        [Browsable(false)]
        public SizerCollection Sizers
        {
            get
            {
                // Created on first access, so objects that never use sizers keep a null field; the
                // copy constructor relies on that null to skip the loop.
                if (sizers == null)
                {
                    sizers = new SizerCollection();
                }
                return sizers;
            }
        }

        [Category("Data")]
        [Bindable(true)]
        [DefaultValue((string)null)]
        [Description("객체에 대한 데이터가 들어 있는 개체를 가져오거나 설정합니다.")]
        [Localizable(false)]
        [TypeConverter(typeof(StringConverter))]
        public virtual object Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        #endregion Property

        #region System.ICloneable

        /// <summary>
        /// The explicit interface member returns the typed abstract Clone, so callers through
        /// ICloneable still get the subclass copy.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion System.ICloneable

        /// <summary>
        /// Returns the name, which is empty by default.
        /// </summary>
        public override string ToString()
        {
            return this.name;
        }
    }
}
