namespace DRARODOR.Controls.Default
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// 상태(BtnState)마다 다른 이미지를 그리는 버튼. 바깥 테두리, 안쪽 테두리, 이미지 테두리와
    /// 그림자, 글자 그림자를 직접 그린다.
    /// </summary>
    [System.ComponentModel.Designer(typeof(DefaultControlDesigner))]
    [Serializable]
    public class DefaultImageButton : System.Windows.Forms.Button, IBaseControl
    {
        #region 필드
        private BtnState state = BtnState.Normal;

        private Image imageNormal;
        private Image imageFocused;
        private Image imageInactive;
        private Image imageMouseOver;
        private Image imagePressed;

        private bool imageBorderEnabled;
        private Color imageBorderColor = Color.Chocolate;
        private bool imageDropShadow;
        private Color borderColor = Color.DarkBlue;
        private Color innerBorderColor = Color.LightGray;
        private Color innerBorderColorFocus = Color.LightBlue;
        private Color innerBorderColorMouseOver = Color.Gold;
        private bool focusRectangleEnabled = true;
        private bool offsetPressedContent = true;
        private bool stretchImage;
        private bool textDropShadow = true;
        private int padding = 5;
        #endregion

        /// <summary>
        /// 생성자
        /// </summary>
        public DefaultImageButton()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        #region 이미지 속성
        /// <summary>
        /// 보통 상태의 이미지. 다른 상태의 이미지가 없으면 이 이미지를 쓴다.
        /// </summary>
        [Category("Appearance"), Description("보통 상태의 이미지입니다.")]
        public Image ImageNormal
        {
            get { return this.imageNormal; }
            set { this.imageNormal = value; this.Invalidate(); }
        }

        /// <summary>
        /// 포커스를 가진 상태의 이미지
        /// </summary>
        [Category("Appearance"), Description("포커스를 가진 상태의 이미지입니다.")]
        public Image ImageFocused
        {
            get { return this.imageFocused; }
            set { this.imageFocused = value; this.Invalidate(); }
        }

        /// <summary>
        /// 사용할 수 없는 상태의 이미지. 없으면 보통 이미지를 흐리게 그린다.
        /// </summary>
        [Category("Appearance"), Description("사용할 수 없는 상태의 이미지입니다.")]
        public Image ImageInactive
        {
            get { return this.imageInactive; }
            set { this.imageInactive = value; this.Invalidate(); }
        }

        /// <summary>
        /// 마우스가 위에 있는 상태의 이미지
        /// </summary>
        [Category("Appearance"), Description("마우스가 위에 있을 때의 이미지입니다.")]
        public Image ImageMouseOver
        {
            get { return this.imageMouseOver; }
            set { this.imageMouseOver = value; this.Invalidate(); }
        }

        /// <summary>
        /// 눌린 상태의 이미지
        /// </summary>
        [Category("Appearance"), Description("눌린 상태의 이미지입니다.")]
        public Image ImagePressed
        {
            get { return this.imagePressed; }
            set { this.imagePressed = value; this.Invalidate(); }
        }

        /// <summary>
        /// 이미지 둘레에 테두리를 그릴지 여부
        /// </summary>
        [Category("Appearance"), DefaultValue(false)]
        public bool ImageBorderEnabled
        {
            get { return this.imageBorderEnabled; }
            set { this.imageBorderEnabled = value; this.Invalidate(); }
        }

        /// <summary>
        /// 이미지 테두리 색
        /// </summary>
        [Category("Appearance")]
        public Color ImageBorderColor
        {
            get { return this.imageBorderColor; }
            set { this.imageBorderColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// 이미지 아래에 그림자를 그릴지 여부
        /// </summary>
        [Category("Appearance"), DefaultValue(false)]
        public bool ImageDropShadow
        {
            get { return this.imageDropShadow; }
            set { this.imageDropShadow = value; this.Invalidate(); }
        }

        /// <summary>
        /// 이미지를 내용 영역에 맞추어 늘릴지 여부
        /// </summary>
        [Category("Appearance"), DefaultValue(false)]
        public bool StretchImage
        {
            get { return this.stretchImage; }
            set { this.stretchImage = value; this.Invalidate(); }
        }
        #endregion

        #region 테두리, 글자 속성
        /// <summary>
        /// 바깥 테두리 색
        /// </summary>
        [Category("Appearance")]
        public Color BorderColor
        {
            get { return this.borderColor; }
            set { this.borderColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// 보통 상태의 안쪽 테두리 색
        /// </summary>
        [Category("Appearance")]
        public Color InnerBorderColor
        {
            get { return this.innerBorderColor; }
            set { this.innerBorderColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// 포커스를 가진 상태의 안쪽 테두리 색
        /// </summary>
        [Category("Appearance")]
        public Color InnerBorderColor_Focus
        {
            get { return this.innerBorderColorFocus; }
            set { this.innerBorderColorFocus = value; this.Invalidate(); }
        }

        /// <summary>
        /// 마우스가 위에 있는 상태의 안쪽 테두리 색
        /// </summary>
        [Category("Appearance")]
        public Color InnerBorderColor_MouseOver
        {
            get { return this.innerBorderColorMouseOver; }
            set { this.innerBorderColorMouseOver = value; this.Invalidate(); }
        }

        /// <summary>
        /// 포커스를 가졌을 때 점선 사각형을 그릴지 여부
        /// </summary>
        [Category("Appearance"), DefaultValue(true)]
        public bool FocusRectangleEnabled
        {
            get { return this.focusRectangleEnabled; }
            set { this.focusRectangleEnabled = value; this.Invalidate(); }
        }

        /// <summary>
        /// 눌렸을 때 내용을 오른쪽 아래로 1 픽셀 옮길지 여부
        /// </summary>
        [Category("Appearance"), DefaultValue(true)]
        public bool OffsetPressedContent
        {
            get { return this.offsetPressedContent; }
            set { this.offsetPressedContent = value; this.Invalidate(); }
        }

        /// <summary>
        /// 글자 아래에 그림자를 그릴지 여부
        /// </summary>
        [Category("Appearance"), DefaultValue(true)]
        public bool TextDropShadow
        {
            get { return this.textDropShadow; }
            set { this.textDropShadow = value; this.Invalidate(); }
        }

        /// <summary>
        /// 테두리와 내용 사이의 여백 (픽셀)
        /// </summary>
        [Category("Layout"), DefaultValue(5)]
        public new int Padding
        {
            get { return this.padding; }
            set { this.padding = value; this.Invalidate(); }
        }
        #endregion

        #region 상태
        /// <summary>
        /// 지금 상태에 맞는 이미지. 그 상태의 이미지가 없으면 보통 이미지, 그것도 없으면 Image 를 쓴다.
        /// </summary>
        private Image CurrentImage
        {
            get
            {
                Image normal = this.imageNormal ?? this.Image;
                switch (this.state)
                {
                    case BtnState.Inactive:
                        return this.imageInactive ?? normal;
                    case BtnState.Pushed:
                        return this.imagePressed ?? this.imageMouseOver ?? normal;
                    case BtnState.MouseOver:
                        return this.imageMouseOver ?? normal;
                    default:
                        return (this.Focused ? this.imageFocused : null) ?? normal;
                }
            }
        }

        private void SetState(BtnState value)
        {
            if (this.state != value)
            {
                this.state = value;
                this.Invalidate();
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (this.Enabled && this.state != BtnState.Pushed)
                this.SetState(BtnState.MouseOver);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (this.Enabled)
                this.SetState(BtnState.Normal);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (this.Enabled && e.Button == MouseButtons.Left)
                this.SetState(BtnState.Pushed);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (this.Enabled)
                this.SetState(this.ClientRectangle.Contains(e.Location) ? BtnState.MouseOver : BtnState.Normal);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            this.SetState(this.Enabled ? BtnState.Normal : BtnState.Inactive);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            this.Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            this.Invalidate();
        }
        #endregion

        #region 그리기
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle bounds = this.ClientRectangle;
            g.Clear(this.BackColor);
            if (bounds.Width < 4 || bounds.Height < 4)
                return;

            // 바깥 테두리와 상태에 따른 안쪽 테두리
            using (Pen pen = new Pen(this.borderColor))
                g.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            Color inner = this.innerBorderColor;
            if (this.state == BtnState.MouseOver || this.state == BtnState.Pushed)
                inner = this.innerBorderColorMouseOver;
            else if (this.Focused)
                inner = this.innerBorderColorFocus;
            using (Pen pen = new Pen(inner, 2))
                g.DrawRectangle(pen, bounds.X + 2, bounds.Y + 2, bounds.Width - 4, bounds.Height - 4);

            Rectangle content = Rectangle.Inflate(bounds, -this.padding, -this.padding);
            if (this.state == BtnState.Pushed && this.offsetPressedContent)
                content.Offset(1, 1);

            Rectangle textArea = content;
            Image image = this.CurrentImage;
            if (image != null && content.Width > 0 && content.Height > 0)
            {
                Rectangle imageRect = this.stretchImage ? content : Align(content, image.Size, this.ImageAlign);
                if (!this.stretchImage)
                    textArea = TextBeside(content, imageRect, this.ImageAlign);
                if (this.imageDropShadow)
                {
                    using (Brush shadow = new SolidBrush(Color.FromArgb(80, Color.Black)))
                        g.FillRectangle(shadow, imageRect.X + 2, imageRect.Y + 2, imageRect.Width, imageRect.Height);
                }
                if (this.state == BtnState.Inactive && this.imageInactive == null)
                    ControlPaint.DrawImageDisabled(g, image, imageRect.X, imageRect.Y, this.BackColor);
                else
                    g.DrawImage(image, imageRect);
                if (this.imageBorderEnabled)
                {
                    using (Pen pen = new Pen(this.imageBorderColor))
                        g.DrawRectangle(pen, imageRect.X - 1, imageRect.Y - 1, imageRect.Width + 1, imageRect.Height + 1);
                }
            }

            if (!string.IsNullOrEmpty(this.Text))
            {
                TextFormatFlags flags = TextFlags(this.TextAlign) | TextFormatFlags.WordBreak;
                if (this.textDropShadow && this.Enabled)
                {
                    Rectangle shadowArea = textArea;
                    shadowArea.Offset(1, 1);
                    TextRenderer.DrawText(g, this.Text, this.Font, shadowArea, Color.FromArgb(160, Color.White), flags);
                }
                TextRenderer.DrawText(g, this.Text, this.Font, textArea, this.Enabled ? this.ForeColor : SystemColors.GrayText, flags);
            }

            if (this.focusRectangleEnabled && this.Focused && this.ShowFocusCues)
                ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(bounds, -4, -4));
        }

        /// <summary>
        /// 영역 안에서 정렬 방식에 따라 크기 size 의 사각형을 놓는다.
        /// </summary>
        private static Rectangle Align(Rectangle area, Size size, ContentAlignment align)
        {
            int x = area.X;
            int y = area.Y;
            if ((align & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
                x = area.X + (area.Width - size.Width) / 2;
            else if ((align & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
                x = area.Right - size.Width;
            if ((align & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0)
                y = area.Y + (area.Height - size.Height) / 2;
            else if ((align & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0)
                y = area.Bottom - size.Height;
            return new Rectangle(x, y, size.Width, size.Height);
        }

        /// <summary>
        /// 이미지가 왼쪽이나 오른쪽에 붙어 있으면 글자는 그 나머지 영역에 쓴다.
        /// </summary>
        private static Rectangle TextBeside(Rectangle content, Rectangle image, ContentAlignment align)
        {
            if ((align & (ContentAlignment.TopLeft | ContentAlignment.MiddleLeft | ContentAlignment.BottomLeft)) != 0)
                return Rectangle.FromLTRB(Math.Min(image.Right + 2, content.Right), content.Top, content.Right, content.Bottom);
            if ((align & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
                return Rectangle.FromLTRB(content.Left, content.Top, Math.Max(image.Left - 2, content.Left), content.Bottom);
            return content;
        }

        private static TextFormatFlags TextFlags(ContentAlignment align)
        {
            TextFormatFlags flags = TextFormatFlags.Default;
            if ((align & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
                flags |= TextFormatFlags.HorizontalCenter;
            else if ((align & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
                flags |= TextFormatFlags.Right;
            if ((align & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0)
                flags |= TextFormatFlags.VerticalCenter;
            else if ((align & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0)
                flags |= TextFormatFlags.Bottom;
            return flags;
        }
        #endregion
    }
}
