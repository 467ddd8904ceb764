using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Xml;
using DRARODOR.Drawing;

namespace Draw.Core
{
	/// <summary>
	/// 이미지 정보를 담고 있는 사각형의 정보를 그림니다.
	/// 마우스 다운 시점에서 마우스의 위치에 따라 이동 및 크기 변경이 가능합니다.
	/// </summary>
	[global::System.CLSCompliant(true)]
	public class DrawImage : DrawObject, IConnectable, IDisposable
	{
		/// <summary>
		/// 해당 객체의 방향 정보를 나타내거나 설정합니다.
		/// </summary>
		private Direction direction;
		/// <summary>
		/// 해당 객체의 내부 이미지를 나타내거나 설정합니다.
		/// </summary>
		private Bitmap innerImage;
		/// <summary>
		/// 해당 객체의 임시 이미지를 나타냅니다.
		/// </summary>
		private Bitmap tempImage;
		/// <summary>
		/// 해당 객체의 원본 이미지를 나타냅니다.
		/// 사용 여부를 FALSE로 설정했을 시 원본 이미지에 대한 GrayScale을 표시하기 위한 이미지를 나타냅니다.
		/// </summary>
		private Bitmap original;
		/// <summary>
		/// 해당 객체의 grayscale된 이미지를 나타냅니다.
		/// </summary>
		private Bitmap grayScale;
		/// <summary>
		/// 해당 객체의 자식 객체를 나타냅니다.
		/// </summary>
		private DrawObject child;
		/// <summary>
		/// 해당 객체의 부모 객체를 나타냅니다.
		/// </summary>
		private DrawObject parent;
		/// <summary>
		/// 내부 이미지의 크기를 나타냅니다.
		/// </summary>
		private Size size = Size.Empty;
		/// <summary>
		/// 텍스트 정보를 그리기 위한 Brush 입니다.
		/// </summary>
		private SolidBrush brush = new SolidBrush(Color.Black);
		/// <summary>
		/// Client Rect의 크기를 재정의 하기 위한 정보를 저장합니다.
		/// </summary>
		private Point tmpLocation = Point.Empty;


		/// <summary>
		/// 기본 생성자입니다.
		/// </summary>
		public DrawImage()
			: base("이미지")
		{
			// The default picture is the reservoir dam; subclasses replace it through Image, which
			// also rebuilds the original and greyscale copies.
			this.innerImage = Resource.Image.ReservoirDam;
			// tempImage keeps the unrotated picture so every change of Direction can rotate a
			// fresh copy instead of turning an already turned one again.
			tempImage = this.innerImage.Clone() as Bitmap;
			this.size = this.innerImage.Size;
			//Sizer 컬렉션에 사이저를 추가합니다.
			this.Sizers.Add(new Sizer());
			// Four sizers are needed because SubSize and OnSizeChange index them 0 to 3: top left,
			// bottom left, top right, bottom right.
			this.Sizers.Add(new Sizer());
			this.Sizers.Add(new Sizer());
			this.Sizers.Add(new Sizer());
		}
		/// <summary>
		/// 객체 소멸자입니다.
		/// </summary>
		~DrawImage()
		{
			// The finalizer releases the bitmaps and the text brush; Dispose then suppresses
			// finalization so this runs at most once through that path.
			this.Dispose();
		}
		/// <summary>
		/// 해당 객체를 복제하기 위한 생성자입니다.
		/// </summary>
		/// <param name="clone">복제할 대상</param>
		protected DrawImage(DrawImage clone)
			: base(clone)
		{
			// The clone starts from the source's unrotated picture and then applies the same
			// direction, so its rotation matches without turning twice.
			this.Image = clone.original ?? clone.tempImage;
			this.Direction = clone.direction;
			this.Size = clone.size;
		}

		/// <summary>
		/// 객체를 GDI+에 그립니다.
		/// </summary>
		/// <param name="g">GDI+ 객체</param>
		public override void Draw(Graphics g)
		{
			// While dragging, only a dashed outline and the sizers are drawn, which keeps redraws
			// cheap during a move.
			if (!this.Moving)
			{
				g.DrawImage(this.innerImage, this.ClientRect); //내부 이미지를 그린다.

				// A disabled shape draws its label in grey to match the greyscale picture.
				if (this.Enabled)
					this.brush.Color = this.ForeColor;
				else
					this.brush.Color = Color.Gray;

				g.DrawString(this.Name, GLStatic.GuLim, this.brush, this.TextLocation()); //Text를 그린다.
			}
			else
			{
				GLStatic.DrawDashRectangle(g, Color.Red, this.ClientRect);
				this.Sizers.Draw(g);
			}

			// A selected shape gets the outline and sizers on top of the picture, so a selected
			// shape being moved draws them twice.
			if (this.Select)
			{
				GLStatic.DrawDashRectangle(g, Color.Red, this.ClientRect);
				this.Sizers.Draw(g);
			}
		}

		/// <summary>
		/// 크기 변경 시 위치 지점을 전달받아 변경에 대한 대응을 수행하는 클래스입니다.
		/// </summary>
		/// <param name="location">위치 지점</param>
		public override void OnSizeChange(Point location)
		{
			//핸들 사이저는 마우스 위치에 따라 width, height의 값이 변경될 수 있기에
			//초기 값을 저장한다.
			int width = 0, height = 0;

			// size always holds the unrotated picture size; for Left and Right the on-screen width
			// and height are swapped, e.g. a 40x20 picture turned left occupies 20x40.
			switch (this.direction)
			{
				case Direction.Left:
				case Direction.Right:
					width = this.size.Height;
					height = this.size.Width;
					break;
				case Direction.Down:
				case Direction.Up:
					width = this.size.Width;
					height = this.size.Height;
					break;
			}

			// Each corner keeps the opposite corner fixed: for the top left, a 40x20 shape at
			// (100,100) dragged to (90,95) becomes 50x25 at (90,95). For Left and Right the new
			// size is swapped back afterwards, since size holds the unrotated picture size.
			switch (this.Sizers.SizerIndex)
			{
				case 0: //왼쪽 상단 : 0
					this.Size = new Size(width + this.Location.X - location.X, height + this.Location.Y - location.Y);
					this.Location = location;
					break;
				case 1: //왼쪽 하단 : 1
					this.Size = new Size(width + this.Location.X - location.X, height + location.Y - (this.Location.Y + height));
					this.Location = new Point(location.X, this.Location.Y);
					break;
				case 2: //오른쪽 상단 : 2
					this.Size = new Size(width + location.X - (this.Location.X + width), height + this.Location.Y - location.Y);
					this.Location = new Point(this.Location.X, location.Y);
					break;
				case 3: //오른쪽 하단 : 3
					this.Size = new Size(width + location.X - (this.Location.X + width), height + location.Y - (this.Location.Y + height));
					break;
			}

			if (this.direction == Direction.Left || this.direction == Direction.Right)
				this.Size = new Size(this.size.Height, this.size.Width);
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
			// The label is placed outside or inside the on-screen box depending on TextAlign,
			// using the rotated width and height.
			Size textSize = this.MeasureString(GLStatic.GuLim, this.Name);
			Point textPoint = this.Location;

			int width = 0, height = 0;

			switch (this.direction)
			{
				case Direction.Left:
				case Direction.Right:
					width = this.size.Height;
					height = this.size.Width;
					break;
				case Direction.Down:
				case Direction.Up:
					width = this.size.Width;
					height = this.size.Height;
					break;
			}

			switch (this.TextAlign)
			{
				case ContentAlignment.TopLeft:
					textPoint.X = this.Location.X - textSize.Width;
					textPoint.Y = this.Location.Y - textSize.Height;
					break;
				case ContentAlignment.TopCenter:
					textPoint.X = this.Location.X + (width / 2) - (textSize.Width / 2);
					textPoint.Y = this.Location.Y - textSize.Height;
					break;
				case ContentAlignment.TopRight:
					textPoint.X = this.Location.X + width;
					textPoint.Y = this.Location.Y - textSize.Height;
					break;

				case ContentAlignment.MiddleLeft:
					textPoint.X = this.Location.X - textSize.Width;
					textPoint.Y = this.Location.Y + (height / 2) - (textSize.Height / 2);
					break;
				case ContentAlignment.MiddleCenter:
					textPoint.X = this.Location.X + (width / 2) - (textSize.Width / 2);
					textPoint.Y = this.Location.Y + (height / 2) - (textSize.Height / 2);
					break;
				case ContentAlignment.MiddleRight:
					textPoint.X = this.Location.X + width;
					textPoint.Y = this.Location.Y + (height / 2) - (textSize.Height / 2);
					break;

				case ContentAlignment.BottomLeft:
					textPoint.X = this.Location.X - textSize.Width;
					// Bottom labels sit 2 pixels below the box so the text does not touch its
					// edge.
					textPoint.Y = this.Location.Y + height + 2;
					break;
				case ContentAlignment.BottomCenter:
					textPoint.X = this.Location.X + (width / 2) - (textSize.Width / 2);
					textPoint.Y = this.Location.Y + height + 2;
					break;
				case ContentAlignment.BottomRight:
					textPoint.X = this.Location.X + width;
					textPoint.Y = this.Location.Y + height + 2;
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
			// The base writes the element start and shared attributes; this method adds its own
			// attributes and closes the element, so the base must run first.
			base.WriteXml(writer);

			//자식 객체가 있을 경우 정보를 출력합니다.
			if (this.Child != null)
				writer.WriteAttributeString("childKey", this.Child.Index.ToString());

			//텍스트 위치, 크기를 출력합니다.
			writer.WriteAttributeString("x", this.Location.X.ToString());
			// Location is the top left of the shape box, not of the label.
			writer.WriteAttributeString("y", this.Location.Y.ToString());

			//이미지의 크기를 출력합니다.
			writer.WriteAttributeString("width", this.size.Width.ToString());
			// The unrotated picture size is saved; direction is saved separately, and reading
			// applies Size before Direction so the swap is redone on load.
			writer.WriteAttributeString("height", this.size.Height.ToString());

			//텍스트 정렬 정보를 출력합니다.
			writer.WriteAttributeString("align", this.TextAlign.ToString());

			//이미지 방향 정보를 출력합니다.
			writer.WriteAttributeString("direction", this.direction.ToString());

			// Closing the element here means subclasses cannot add attributes after calling this
			// method.
			writer.WriteEndElement();
		}
		/// <summary>
		/// 지정한 컬렉션 정보를 이용해 객체의 속성 값을 변경합니다.
		/// </summary>
		/// <param name="items">컬렉션 정보</param>
		public override void ReadXml(XmlAttributeCollection items)
		{
			// Each attribute is optional and kept at its current value when absent; a present but
			// malformed number or enum name throws from Parse.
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

			//direction 값이 존재할 시 이미지 방향 정보를 변경합니다.
			if (items["direction"] != null)
				this.Direction = (Direction)Enum.Parse(typeof(Direction), items["direction"].Value);
		}


		/// <summary>
		/// 마우스 다운 이벤트를 처리합니다.
		/// </summary>
		/// <param name="e">마우스 버튼 이벤트 정보</param>
		public override void OnMouseDown(MouseEventArgs e)
		{
			// Stores the grab offset of the pointer inside the shape so dragging keeps the same
			// point under the cursor.
			this.Moving = false;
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
			return new DrawImage(this);
		}


		/// <summary>
		/// 해당 객체의 영역을 나타냅니다.
		/// </summary>
		private Rectangle ClientRect
		{
			get
			{
				Rectangle rect = Rectangle.Empty;

				switch (this.direction)
				{
					case Direction.Left:
					case Direction.Right:
						// The box swaps the stored width and height for Left and Right, matching
						// the rotated bitmap.
						rect = new Rectangle(this.Location, new Size(size.Height, size.Width));
						break;
					case Direction.Down:
					case Direction.Up:
						rect = new Rectangle(this.Location, size);
						break;
				}

				return rect;
			}
		}


		#region 프로퍼티 정보
		/// <summary>
		/// 해당 객체의 크기를 나타내거나 설정합니다.
		/// </summary>
		[Category("형태정보")]
		[Description("해당 객체의 크기를 나타냅니다.")]
		public Size Size
		{
			get
			{
				return this.size;
			}
			set
			{
				// Sizer positions are rebuilt after every size change so hit testing follows the
				// new box.
				this.size = value;

				int width = 0, height = 0;

				switch (this.direction)
				{
					case Direction.Left:
					case Direction.Right:
						width = size.Height;
						height = size.Width;
						break;
					case Direction.Down:
					case Direction.Up:
						width = size.Width;
						height = size.Height;
						break;
				}

				// SubSize takes the on-screen width and height, already swapped for Left and
				// Right.
				this.SubSize(width, height);
			}
		}
		/// <summary>
		/// 해당 객체의 좌표를 나타내거나 설정합니다.
		/// </summary>
		[Category("형태정보")]
		[Description("해당 객체의 위치를 나타냅니다.")]
		public override Point Location
		{
			get
			{
				return base.Location;
			}
			set
			{
				// Moving the shape also moves its four sizers.
				base.Location = value;

				int width = 0, height = 0;

				switch (this.direction)
				{
					case Direction.Left:
					case Direction.Right:
						width = this.size.Height;
						height = this.size.Width;
						break;
					case Direction.Down:
					case Direction.Up:
						width = this.size.Width;
						height = this.size.Height;
						break;
				}

				this.SubSize(width, height);
			}
		}
		/// <summary>
		/// 해당 객체의 Size 정보에 따른 Clent Rect 정보를 사이저 객체의 위치 정보로 재정의합니다.
		/// </summary>
		protected void SubSize(int width, int height)
		{
			// Each sizer is a 5x5 square centred on a corner: an offset of 2 puts the corner pixel
			// in the middle.
			this.Sizers[0].ClientRect = new Rectangle(this.Location.X - 2, this.Location.Y - 2, Sizer.SIZER_SIZE, Sizer.SIZER_SIZE);
			this.Sizers[1].ClientRect = new Rectangle(this.Location.X - 2, this.Location.Y + height - 2, Sizer.SIZER_SIZE, Sizer.SIZER_SIZE);
			this.Sizers[2].ClientRect = new Rectangle(this.Location.X + width - 2, this.Location.Y - 2, Sizer.SIZER_SIZE, Sizer.SIZER_SIZE);
			this.Sizers[3].ClientRect = new Rectangle(this.Location.X + width - 2, this.Location.Y + height - 2, Sizer.SIZER_SIZE, Sizer.SIZER_SIZE);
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

				switch (this.direction)
				{
					case Direction.Left:
					case Direction.Right:
						point.X = this.Location.X + size.Height / 2;
						point.Y = this.Location.Y + size.Width / 2;
						break;
					case Direction.Down:
					case Direction.Up:
						point.X = this.Location.X + size.Width / 2;
						point.Y = this.Location.Y + size.Height / 2;
						break;
				}
				return point;
			}
		}
		/// <summary>
		/// 해당 객체의 이미지 방향을 나타내거나 설정합니다.
		/// </summary>
		[Category("형태정보")]
		[Description("해당 객체의 방향을 나타냅니다.")]
		[DefaultValue(Direction.Down)]
		public Direction Direction
		{
			get
			{
				return direction;
			}
			set
			{
				this.direction = value;

				// The previous rotated bitmap is released before a new rotated copy replaces it.
				if (this.innerImage != null)
					this.innerImage.Dispose();

				// Rotation always starts from the unrotated tempImage, so setting the same
				// direction twice gives the same result.
				this.innerImage = tempImage.Clone() as Bitmap;

				switch (direction)
				{
					case Direction.Up:
						// Down is the picture as stored; Up turns it 180 degrees and Left and
						// Right a quarter turn each way.
						this.innerImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
						break;
					case Direction.Left:
						this.innerImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
						break;
					case Direction.Right:
						this.innerImage.RotateFlip(RotateFlipType.Rotate270FlipNone);
						break;
					case Direction.Down:
						break;
				}

				// Reassigning Location repositions the sizers for the new, possibly swapped, box.
				this.Location = this.Location;
			}
		}
		#region 사용 안함
		/// <summary>
		/// 해당 객체의 배경 색상을 나타내거나 설정합니다.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override Color BackColor { get { return base.BackColor; } set { base.BackColor = value; } }
		/// <summary>
		/// 해당 객체의 전경 색상을 나타내거나 설정합니다.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override Color ForeColor { get { return base.ForeColor; } set { base.ForeColor = value; } }
		#endregion
		/// <summary>
		/// 해당 객체의 사용 여부를 나타내거나 설정합니다.
		/// </summary>
		[Category("Behavior")]
		[Description("해당 객체의 사용여부를 나타냅니다.")]
		public override bool Enabled
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				// Only a real change swaps pictures, which avoids needless bitmap copies.
				if (this.Enabled != value)
				{
					base.Enabled = value;

					// A shape whose picture was never assigned through Image has no copies yet,
					// so they are made here from its unrotated picture.
					if (this.grayScale == null)
					{
						this.original = this.tempImage.Clone() as Bitmap;
						this.grayScale = this.tempImage.Clone() as Bitmap;
						ImageProcess.GrayScale(this.grayScale);
					}

					// The Image setter keeps the existing original and greyscale copies, so
					// switching does not overwrite them.
					if (value == false)
						Image = this.grayScale;
					else
						Image = this.original;

					//이미지의 방향을 바꾼다.
					Direction = Direction;
				}
			}
		}

		public void ClearImage()
		{
			// Releases every bitmap this shape owns; original and greyscale are set to null so the
			// next Image assignment rebuilds them from the new picture.
			if (innerImage != null)
				innerImage.Dispose();
			if (tempImage != null)
				tempImage.Dispose();
			if (original != null)
				original.Dispose();
			if (grayScale != null)
				grayScale.Dispose();

			this.original = null;
			this.grayScale = null;
		}
		/// <summary>
		/// 해당 객체의 이미지를 나타내거나 설정합니다.
		/// </summary>
		[Category("이미지정보")]
		[Description("해당 객체의 내부이미지를 나타냅니다.")]
		public Bitmap Image
		{
			get
			{
				return innerImage;
			}
			set
			{
				if (innerImage != null)
					innerImage.Dispose();

				// Every field holds its own copy, so the caller keeps ownership of the bitmap it
				// passed and a null value throws here.
				this.innerImage = value.Clone() as Bitmap; //내부 이미지에는 값을 대입한다.

				if (tempImage != null)
					tempImage.Dispose();
				this.tempImage = value.Clone() as Bitmap; //임시 이미지에는 값에 대한 방향 복사본을 대입한다.

				// A new picture replaces the original and greyscale copies; the copies themselves,
				// which Enabled assigns, keep them.
				bool isNewPicture = value != this.original && value != this.grayScale;
				if (this.original == null || isNewPicture)
					this.original = value.Clone() as Bitmap; //원본 이미지에는 값에 대한 복사본을 대입한다.
				if (grayScale == null || isNewPicture)
				{
					grayScale = value.Clone() as Bitmap; //gray 이미지 처리를 한다.
					ImageProcess.GrayScale(grayScale);
				}

				// The shape takes the picture's own size, discarding any earlier resize.
				this.Size = this.innerImage.Size;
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

		#region IDisposable 멤버

		/// <summary>
		/// 해당 객체의 리소스를 정리합니다.
		/// </summary>
		public void Dispose()
		{
			// The brush is disposed here as well, so drawing after Dispose is not supported.
			this.ClearImage();
			this.brush.Dispose();

			GC.SuppressFinalize(this);
		}

		#endregion
	}
}
