using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using EvmeNia.Core;

namespace Visual.Core.Data
{
    /// <summary>
    /// 지도 위에 그리는 구름 도형의 기본 클래스입니다.
    /// 위치와 크기로 정한 사각형 안에 도형을 그리고, 레이더 색상으로 칠할 때는 가장자리에서
    /// 중심으로 갈수록 강우강도가 커지는 띠를 칠합니다.
    /// </summary>
    internal abstract class DrawObject
    {
        /// <summary>
        /// 레이더 색상으로 칠하는 띠의 수입니다.
        /// </summary>
        private const int BandCount = 5;

        /// <summary>
        /// 크기 조절 손잡이의 한 변 길이입니다.
        /// </summary>
        private const int HandleSize = 7;

        private static readonly Font indexFont = new Font(FontFamily.GenericSansSerif, 8);

        /// <summary>
        /// 마지막으로 부여한 도형 번호입니다. 새 도형은 이 값에 1을 더한 번호를 받습니다.
        /// </summary>
        public static int StaticIndex;

        private int index;
        private Point location;
        private Size size;
        private double rainfall = 10;
        private bool selected;

        /// <summary>
        /// 새 번호를 받는 도형을 만듭니다.
        /// </summary>
        /// <param name="bounds">도형을 둘러싸는 사각형</param>
        protected DrawObject(Rectangle bounds)
        {
            this.index = ++StaticIndex;
            this.location = bounds.Location;
            this.size = bounds.Size;
        }

        /// <summary>
        /// 다른 도형의 번호, 위치, 크기와 강우강도를 그대로 가지는 도형을 만듭니다.
        /// </summary>
        protected DrawObject(DrawObject source)
        {
            this.index = source.index;
            this.location = source.location;
            this.size = source.size;
            this.rainfall = source.rainfall;
        }

        /// <summary>
        /// 도형 번호. 시간이 달라도 번호가 같으면 같은 구름으로 보고 중간 시간을 보간합니다.
        /// </summary>
        [Category("구름"), Description("도형 번호입니다. 번호가 같은 구름끼리 중간 시간을 보간합니다.")]
        public int Index
        {
            get { return this.index; }
            internal set { this.index = value; }
        }

        /// <summary>
        /// 도형을 둘러싸는 사각형의 왼쪽 위 좌표입니다.
        /// </summary>
        [Category("구름"), Description("도형의 왼쪽 위 좌표입니다.")]
        public Point Location
        {
            get { return this.location; }
            set { this.location = value; }
        }

        /// <summary>
        /// 도형을 둘러싸는 사각형의 크기입니다.
        /// </summary>
        [Category("구름"), Description("도형의 크기입니다.")]
        public Size Size
        {
            get { return this.size; }
            set { this.size = value; }
        }

        /// <summary>
        /// 구름 중심의 강우강도(mm/hr)입니다.
        /// </summary>
        [Category("구름"), Description("구름 중심의 강우강도(mm/hr)입니다. 가장자리로 갈수록 줄어듭니다.")]
        public double Rainfall
        {
            get { return this.rainfall; }
            set { this.rainfall = value; }
        }

        /// <summary>
        /// 선택 유무.
        /// </summary>
        [Browsable(false)]
        public bool Selected
        {
            get { return this.selected; }
            set { this.selected = value; }
        }

        /// <summary>
        /// 도형을 둘러싸는 사각형입니다.
        /// </summary>
        [Browsable(false)]
        public Rectangle Bounds
        {
            get { return new Rectangle(this.location, this.size); }
            set
            {
                this.location = value.Location;
                this.size = value.Size;
            }
        }

        /// <summary>
        /// 같은 번호를 가진 복사본을 만듭니다.
        /// </summary>
        public abstract DrawObject Clone();

        /// <summary>
        /// 주어진 사각형에 맞춘 도형의 경로를 만듭니다.
        /// </summary>
        protected abstract GraphicsPath CreatePath(RectangleF bounds);

        /// <summary>
        /// 도형을 옮깁니다.
        /// </summary>
        public void Move(int x, int y)
        {
            this.location.Offset(x, y);
        }

        /// <summary>
        /// 좌표가 도형의 어디에 있는지 구합니다.
        /// </summary>
        /// <returns>-1: 도형 밖, 0: 도형 안, 1: 선택된 도형의 크기 조절 손잡이</returns>
        public int HitTest(Point point)
        {
            if (this.selected && this.GetHandle().Contains(point))
            {
                return 1;
            }

            if (this.size.Width < 1 || this.size.Height < 1)
            {
                return -1;
            }

            using (GraphicsPath path = this.CreatePath(this.Bounds))
            {
                return path.IsVisible(point) ? 0 : -1;
            }
        }

        /// <summary>
        /// 편집 화면에 도형을 그립니다.
        /// </summary>
        public void Draw(Graphics g)
        {
            if (this.size.Width >= 1 && this.size.Height >= 1)
            {
                using (GraphicsPath path = this.CreatePath(this.Bounds))
                using (Brush fill = new SolidBrush(Color.FromArgb(160, Color.WhiteSmoke)))
                using (Pen pen = new Pen(this.selected ? Color.Red : Color.DimGray, this.selected ? 2 : 1))
                {
                    g.FillPath(fill, path);
                    g.DrawPath(pen, path);
                }
            }

            g.DrawString(this.index.ToString(), indexFont, Brushes.Black, this.location);

            if (this.selected)
            {
                g.FillRectangle(Brushes.Red, this.GetHandle());
            }
        }

        /// <summary>
        /// 레이더 색상으로 도형을 칠합니다. 색상이 섞이지 않도록 안티 앨리어싱 없이 칠하므로
        /// 칠한 픽셀의 색상에서 강우강도를 다시 구할 수 있습니다.
        /// </summary>
        public void DrawRadar(Graphics g, ColorDictionary colorDictionary)
        {
            SmoothingMode mode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.None;
            this.FillBands(g, colorDictionary);
            g.SmoothingMode = mode;
        }

        /// <summary>
        /// 레이더 영상의 에코 층에 도형을 칠합니다.
        /// </summary>
        public void DrawRadarSpot(Graphics g, ColorDictionary colorDictionary)
        {
            this.FillBands(g, colorDictionary);
        }

        /// <summary>
        /// 바깥 띠부터 안쪽 띠까지 차례로 칠합니다. 띠 k(0부터)는 크기가 (1 - k/5)배이고
        /// 강우강도는 Rainfall × (k + 1)/5이며, 그 값 이하인 가장 큰 색상 구간의 색으로 칠합니다.
        /// </summary>
        private void FillBands(Graphics g, ColorDictionary colorDictionary)
        {
            if (this.size.Width < 1 || this.size.Height < 1)
            {
                return;
            }

            double[] keys = (double[])colorDictionary.Values.Clone();
            Array.Sort(keys);

            for (int k = 0; k < BandCount; k++)
            {
                double value = this.rainfall * (k + 1) / BandCount;
                int found = Array.BinarySearch(keys, value);
                // 정확히 같은 키가 없으면 그 값보다 작은 가장 큰 키를 씁니다.
                int key = (found >= 0) ? found : ~found - 1;
                if (key < 0)
                {
                    continue;
                }

                float scale = 1f - (float)k / BandCount;
                float width = this.size.Width * scale;
                float height = this.size.Height * scale;
                RectangleF band = new RectangleF(this.location.X + (this.size.Width - width) / 2,
                                                 this.location.Y + (this.size.Height - height) / 2,
                                                 width,
                                                 height);

                using (GraphicsPath path = this.CreatePath(band))
                {
                    g.FillPath(colorDictionary.GetBrush(keys[key]), path);
                }
            }
        }

        private Rectangle GetHandle()
        {
            return new Rectangle(this.location.X + this.size.Width - HandleSize / 2,
                                 this.location.Y + this.size.Height - HandleSize / 2,
                                 HandleSize,
                                 HandleSize);
        }
    }
}
