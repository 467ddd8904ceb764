using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace Draw.Core
{
	/// <summary>
	/// 사각형에 대한 정보를 그리는 클래스입니다.
	/// 마우스의 위치에 따라 이동 및 Size 값 변경 등이 가능합니다.
	/// </summary>
	[global::System.CLSCompliant(true)]
	public class DrawRectangle : DrawObject, IConnectable
	{
		/// <summary>
		/// 형태의 자식 객체를 나타냅니다.
		/// </summary>
		private DrawObject child;

		/// <summary>
		/// 형태의 부모 객체를 나타냅니다.
		/// </summary>
		private DrawObject parent;

		/// <summary>
		/// 형태의 크기를 나타냅니다.
		/// </summary>
		private Size size = Size.Empty;
		
		/// <summary>
		/// Client Rect의 크기를 재정의 하기 위한 정보를 저장합니다.
		/// </summary>
		private Point tmpLocation = Point.Empty;


		/// <summary>
		/// 기본 생성자입니다.
		/// </summary>
		public DrawRectangle()
			: base("사각형")
		{
			// A new rectangle starts 50 by 20 pixels with a green fill.
			this.size = new Size(50, 20);
			this.BackColor = Color.LimeGreen;

			//Sizer 컬렉션에 사이저를 추가합니다.
			this.Sizers.Add(new Sizer());
			// Four sizers are needed because SubSize and OnSizeChange index them 0 to 3: top left,
			// bottom left, top right, bottom right.
			this.Sizers.Add(new Sizer());
			this.Sizers.Add(new Sizer());
			this.Sizers.Add(new Sizer());
		}
		protected DrawRectangle(string name)
			:this()
		{
			Name = name;
		}
		/// <summary>
		/// 형태를 복제하기 위한 생성자입니다.
		/// </summary>
		/// <param name="clone">복제 대상</param>
		protected DrawRectangle(DrawRectangle clone)
			: base(clone)
		{
			// Assigning through Size also repositions the clone's sizers.
			this.Size = clone.Size;
		}

		/// <summary>
		/// 객체를 GDI+에 그립니다.
		/// </summary>
		/// <param name="g">GDI+ 객체</param>
		public override void Draw(Graphics g)
		{
			Rectangle rect = this.ClientRect;
			Color color = Color.Empty;

			if (!this.Moving)
			{
				//선택된 상태가 아닐 시 검은색
				//선택된 상태일 시 붉은색

				Brush brush = (rect.Width > 0 && rect.Height > 0)
					? (Brush)new System.Drawing.Drawing2D.LinearGradientBrush(rect, this.ForeColor, this.BackColor, 45)
					: new SolidBrush(this.BackColor);

				g.FillRectangle(brush, rect);

				brush.Dispose();

				//테두리 부분에 대한 선
				if (this.Select)
					color = Color.Red;
				else
					color = Color.Black;

				Pen pen = new Pen(color, 1);

				g.DrawRectangle(pen, rect);
				pen.Dispose();

				//선 위치에 대한 텍스트 표시
				brush = new SolidBrush(this.ForeColor);

				g.DrawString(this.Name, GLStatic.GuLim, brush, this.TextLocation());

				brush.Dispose();
			}
			else
			{
				if (this.Select)
					color = Color.Red;
				else
					color = Color.Black;

				GLStatic.DrawDashRectangle(g, color, this.ClientRect);
			}

			// Sizers appear only on a selected shape, whether or not it is moving.
			if (this.Select)
				this.Sizers.Draw(g); //필요시 사이저도 그린다.
		}

		/// <summary>
		/// 크기 변경 시 위치 지점을 전달받아 변경에 대한 대응을 수행하는 클래스입니다.
		/// </summary>
		/// <param name="location">위치 지점</param>
		public override void OnSizeChange(Point location)
		{
			// Each corner keeps the opposite corner fixed: a 50x20 shape at (100,100) with its
			// bottom right dragged to (160,130) becomes 60x30. Dragging past the opposite corner
			// gives a negative size, which ClientRect turns into a normal box.
			switch (this.Sizers.SizerIndex)
			{
				case 0: //왼쪽 상단 : 0
					this.Size = new Size(size.Width + this.Location.X - location.X, size.Height + this.Location.Y - location.Y);
					this.Location = location;
					break;
				case 1: //왼쪽 하단 : 1
					this.Size = new Size(size.Width + this.Location.X - location.X, size.Height + location.Y - (this.Location.Y + size.Height));
					this.Location = new Point(location.X, this.Location.Y);
					break;
				case 2: //오른쪽 상단 : 2
					this.Size = new Size(size.Width + location.X - (this.Location.X + size.Width), size.Height + this.Location.Y - location.Y);
					this.Location = new Point(this.Location.X, location.Y);
					break;
				case 3: //오른쪽 하단 : 3
					this.Size = new Size(size.Width + location.X - (this.Location.X + size.Width), size.Height + location.Y - (this.Location.Y + size.Height));
					break;
			}
		}
		/// <summary>
		/// 주어진 위치가 Sizer 객체에 포함되지 않을 시 false를 포함될 시 true를 반환합니다.
		/// </summary>
		/// <param name="location">마우스 위치</param>
		/// <returns></returns>
		public override bool IsContainSizer(Point location)
		{
			return this.Sizers.IsContain(location);
		}
		/// <summary>
		/// 객체의 문자열 시작 위치를 반환합니다.
		/// </summary>
		/// <returns></returns>
		public override Point TextLocation()
		{
			Size textSize = this.MeasureString(GLStatic.GuLim, this.Name);
			Point textPoint = this.Location;

			switch (this.TextAlign)
			{
				case ContentAlignment.TopLeft:
					textPoint.X = this.Location.X - textSize.Width;
					textPoint.Y = this.Location.Y - textSize.Height;
					break;
				case ContentAlignment.TopCenter:
					textPoint.X = this.Location.X + (this.size.Width / 2) - (textSize.Width / 2);
					textPoint.Y = this.Location.Y - textSize.Height;
					break;
				case ContentAlignment.TopRight:
					textPoint.X = this.Location.X + this.size.Width;
					textPoint.Y = this.Location.Y - textSize.Height;
					break;

				case ContentAlignment.MiddleLeft:
					textPoint.X = this.Location.X - textSize.Width;
					textPoint.Y = this.Location.Y + (this.size.Height / 2) - (textSize.Height / 2);
					break;
				case ContentAlignment.MiddleCenter:
					textPoint.X = this.Location.X + (this.size.Width / 2) - (textSize.Width / 2);
					textPoint.Y = this.Location.Y + (this.size.Height / 2) - (textSize.Height / 2);
					break;
				case ContentAlignment.MiddleRight:
					textPoint.X = this.Location.X + this.size.Width;
					textPoint.Y = this.Location.Y + (this.size.Height / 2) - (textSize.Height / 2);
					break;

				case ContentAlignment.BottomLeft:
					textPoint.X = this.Location.X - textSize.Width;
					textPoint.Y = this.Location.Y + this.size.Height + 2;
					break;
				case ContentAlignment.BottomCenter:
					textPoint.X = this.Location.X + (this.size.Width / 2) - (textSize.Width / 2);
					textPoint.Y = this.Location.Y + this.size.Height + 2;
					break;
				case ContentAlignment.BottomRight:
					textPoint.X = this.Location.X + this.size.Width;
					textPoint.Y = this.Location.Y + this.size.Height + 2;
					break;
			}
			return textPoint;
		}


		/// <summary>
		/// XML Writer를 이용해 해당 객체를 출력합니다.
		/// </summary>
		/// <param name="writer">XML Writer 타입 객체</param>
		public override void WriteXml(XmlTextWriter writer)
		{
			base.WriteXml(writer);

			//자식 객체가 있을 경우 정보를 출력합니다.
			if (this.Child != null)
				writer.WriteAttributeString("childKey", this.Child.Index.ToString());

			//텍스트 위치, 크기를 출력합니다.
			writer.WriteAttributeString("x", this.Location.X.ToString());
			writer.WriteAttributeString("y", this.Location.Y.ToString());
			writer.WriteAttributeString("width", size.Width.ToString());
			writer.WriteAttributeString("height", size.Height.ToString());

			//텍스트 정렬 정보를 출력합니다.
			writer.WriteAttributeString("align", this.TextAlign.ToString());

			//이미지 색상 정보를 출력합니다.
			writer.WriteAttributeString("bColorR", this.BackColor.R.ToString());
			writer.WriteAttributeString("bColorG", this.BackColor.G.ToString());
			writer.WriteAttributeString("bColorB", this.BackColor.B.ToString());
			writer.WriteAttributeString("bColorA", this.BackColor.A.ToString());

			//이미지 전경 정보를 출력합니다.
			writer.WriteAttributeString("fColorR", this.ForeColor.R.ToString());
			writer.WriteAttributeString("fColorG", this.ForeColor.G.ToString());
			writer.WriteAttributeString("fColorB", this.ForeColor.B.ToString());
			writer.WriteAttributeString("fColorA", this.ForeColor.A.ToString());

			writer.WriteEndElement();
		}
		/// <summary>
		/// 지정한 컬렉션 정보를 이용해 객체의 속성 값을 변경합니다.
		/// </summary>
		/// <param name="items">컬렉션 정보</param>
		public override void ReadXml(XmlAttributeCollection items)
		{
			base.ReadXml(items);

			//x, y값이 모두 존재을 시 텍스트를 시작할 지점을 변경합니다.
			if (items["x"] != null && items["y"] != null)
				this.Location = new Point(int.Parse(items["x"].Value), int.Parse(items["y"].Value));

			//width, height 값이 모두 존재할 시 텍스트의 크기를 변경합니다.
			if (items["width"] != null && items["height"] != null)
				this.Size = new Size(int.Parse(items["width"].Value), int.Parse(items["height"].Value));

			//align값이 존재할 시 텍스트 정렬을 변경합니다.
			if (items["align"] != null)
				this.TextAlign = (ContentAlignment)Enum.Parse(typeof(ContentAlignment), items["align"].Value);

			//bColorR, bColorG, bColorB, bColorA 값이 모두 대입될 때 해당 텍스트의 색상을 변경합니다.
			if (items["bColorA"] != null && items["bColorR"] != null && 
				items["bColorG"] != null && items["bColorB"] != null)
				this.BackColor = Color.FromArgb(int.Parse(items["bColorA"].Value),
					Color.FromArgb(int.Parse(items["bColorR"].Value), int.Parse(items["bColorG"].Value), int.Parse(items["bColorB"].Value)));

			//fColorR, fColorG, fColorB, fColorA 값이 모두 대입될 때 해당 텍스트의 전경 색상을 변경합니다.
			if (items["fColorA"] != null && items["fColorR"] != null &&
				items["fColorG"] != null && items["fColorB"] != null)
				this.ForeColor = Color.FromArgb(int.Parse(items["fColorA"].Value),
					Color.FromArgb(int.Parse(items["fColorR"].Value), int.Parse(items["fColorG"].Value), int.Parse(items["fColorB"].Value)));
		}

		/// <summary>
		/// 마우스 다운 이벤트를 처리합니다.
		/// </summary>
		/// <param name="e">마우스 버튼 이벤트 정보</param>
		public override void OnMouseDown(MouseEventArgs e)
		{
			this.Moving = false;
			// Stores the grab offset of the pointer inside the shape so dragging keeps the same
			// point under the cursor.
			this.tmpLocation = new Point(e.X - this.Location.X, e.Y - this.Location.Y);
		}
		/// <summary>
		/// 마우스 무브 이벤트를 처리합니다.
		/// </summary>
		/// <param name="e">마우스 버튼 이벤트 정보</param>
		public override void OnMouseMove(MouseEventArgs e)
		{
			// An offset of exactly (0,0) reads as no drag, so a press exactly on the top left
			// corner does not move the shape.
			if (!this.tmpLocation.Equals(Point.Empty))
			{
				this.Moving = true;
				this.Location = new Point(e.X - this.tmpLocation.X, e.Y - this.tmpLocation.Y);
			}
		}
		/// <summary>
		/// 마우스 업 이벤트를 처리합니다.
		/// </summary>
		/// <param name="e">마우스 버튼 이벤트 정보</param>
		public override void OnMouseUp(MouseEventArgs e)
		{
			this.Moving = false;
			// Clearing the offset ends the drag so later moves without a press do nothing.
			this.tmpLocation = Point.Empty;
		}
		/// <summary>
		/// 주어진 마우스 위치가 해당 객체 내부에 존재하는 지를 판단합니다.
		/// </summary>
		/// <param name="x">X 좌표</param>
		/// <param name="y">Y 좌표</param>
		/// <returns></returns>
		public override bool IsContain(int x, int y)
		{
			return this.ClientRect.Contains(x, y);
		}
		/// <summary>
		/// 해당 객체의 범위가 주어진 범위 내에 포함된 지를 확인 합니다.
		/// </summary>
		/// <param name="rect">검색 영역</param>
		/// <returns></returns>
		public override bool IntersectsWith(Rectangle rect)
		{
			return this.ClientRect.IntersectsWith(rect);				
		}


		/// <summary>
		/// 해당 객체를 복제합니다.
		/// </summary>
		/// <returns></returns>
		public override DrawObject Clone()
		{
			return new DrawRectangle(this);
		}


		/// <summary>
		/// 객체의 영역을 반환합니다.
		/// </summary>
		protected Rectangle ClientRect
		{
			get
			{
				int x, y, width, height;
				Rectangle rect;

				x = this.Location.X;
				y = this.Location.Y;
				width = this.size.Width;
				height = this.size.Height;

				// A negative width from dragging past the opposite side is flipped: x=100,
				// width=-30 gives a box from 70 with width 30. A width of 0 is unchanged.
				if (width < 1)
				{
					x += width;
					width = -1 * width;
				}
				if (height < 1)
				{
					y += height;
					height = -1 * height;
				}

				rect = new Rectangle(x, y, width, height);

				return rect;
			}
		}

		#region 프로퍼티 정보
		/// <summary>
		/// 해당 객체의 시작 위치를 나타내거나 설정합니다.
		/// </summary>
		[Category("형태정보")]
		[Description("해당 라인의 시작 포인트를 나타냅니다.")]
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
		/// <summary>
		/// 해당 형태의 넓이를 나타내거나 설정합니다.
		/// </summary>
		[Category("형태정보")]
		[Description("해당 객체의 크기를 나타냅니다.")]
		public virtual Size Size
		{
			get
			{
				return this.size;
			}
			set
			{
				this.size = value;
				SubSize();
			}
		}
		/// <summary>
		/// 해당 객체의 Size 정보에 따른 Clent Rect 정보를 사이저 객체의 위치 정보로 재정의합니다.
		/// </summary>
		protected void SubSize()
		{
			this.Sizers[0].ClientRect = new Rectangle(this.Location.X - 2, this.Location.Y - 2, Sizer.SIZER_SIZE, Sizer.SIZER_SIZE);
			// Sizers follow the raw, possibly negative, size, so with a negative size they stay at
			// the dragged corners.
			this.Sizers[1].ClientRect = new Rectangle(this.Location.X - 2, this.Location.Y + this.Size.Height - 2, Sizer.SIZER_SIZE, Sizer.SIZER_SIZE);
			this.Sizers[2].ClientRect = new Rectangle(this.Location.X + this.Size.Width - 2, this.Location.Y - 2, Sizer.SIZER_SIZE, Sizer.SIZER_SIZE);
			this.Sizers[3].ClientRect = new Rectangle(this.Location.X + this.Size.Width - 2, this.Location.Y + this.Size.Height - 2, Sizer.SIZER_SIZE, Sizer.SIZER_SIZE);
		}
		/// <summary>
		/// 객체의 중점 위치를 반환합니다.
		/// </summary>
		[Browsable(false)]
		public override Point CenterPoint
		{
			get
			{
				Point point = Point.Empty;
				
				// With a negative size the centre is still computed from the raw size, which still
				// lands in the middle of the flipped box.
				point.X = this.Location.X + this.size.Width / 2;
				point.Y = this.Location.Y + this.size.Height / 2;

				return point;
			}
		}
		/// <summary>
		/// 해당 객체의 부모 객체를 나타내거나 설정합니다.
		/// </summary>
		[Category("계층정보")]
		[ReadOnly(true)]
		[Description("해당 객체의 부모 객체를 나타냅니다.")]
		public DrawObject Parent
		{
			get { return this.parent; }
			set { this.parent = value; }
		}
		/// <summary>
		/// 해당 객체의 자식 객체를 나타내거나 설정합니다.
		/// </summary>
		[Category("계층정보")]
		[ReadOnly(true)]
		[Description("해당 객체의 자식 객체를 나타냅니다.")]
		public DrawObject Child
		{
			get { return this.child; }
			set { this.child = value; }
		}
		#endregion


		#region IConnectable 멤버

		/// <summary>
		/// 해당 객체를 다른 객체와 연결 시 처리를 수행합니다.
		/// </summary>
		/// <param name="child">연결 대상</param>
		public void Connect(DrawObject child)
		{
			// Linking a shape to itself is ignored; any other shape replaces the earlier child
			// without unlinking it.
			if (this.Equals(child))
				return;

			this.Child = child;
		}

		#endregion
	}
}
