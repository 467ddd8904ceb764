using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace EvmeNia.Core
{
    /// <summary>
    /// 레이더 색상으로 칠한 이미지에서 유역의 평균 강우량을 구합니다.
    /// 픽셀의 색상을 레이더 색상 사전(ColorDictionary)에서 찾아 강우강도로 바꾸며,
    /// 사전에 없는 색상(칠하지 않은 곳)은 0입니다.
    /// </summary>
    internal class PixelWrapper
    {
        /// <summary>
        /// 레이더 색상(ARGB)별 강우강도(mm/hr)입니다.
        /// </summary>
        private static readonly Dictionary<int, double> rainfallByColor = CreateRainfallByColor();

        private Bitmap bitmap;

        /// <param name="bitmap">레이더 색상으로 칠한 이미지. 나중에 SetBitmap으로 정해도 됩니다.</param>
        public PixelWrapper(Bitmap bitmap)
        {
            this.bitmap = bitmap;
        }

        /// <summary>
        /// 평균을 구할 이미지를 바꿉니다.
        /// </summary>
        public void SetBitmap(Bitmap bitmap)
        {
            this.bitmap = bitmap;
        }

        /// <summary>
        /// 유역 안 픽셀들의 평균 강우강도를 구합니다. 이미지 밖의 픽셀은 세지 않습니다.
        /// </summary>
        /// <param name="path">유역 경계</param>
        /// <param name="visibleArray">GetPathVisibleArray로 구한 유역 안 픽셀 표시. null이거나 크기가 맞지 않으면 다시 구합니다.</param>
        /// <returns>평균 강우강도(mm/hr)</returns>
        public double GetAverageRainFall(GraphicsPath path, bool[,] visibleArray)
        {
            Rectangle bounds = GetPixelBounds(path);
            if (visibleArray == null || visibleArray.GetLength(0) != bounds.Height || visibleArray.GetLength(1) != bounds.Width)
            {
                visibleArray = this.GetPathVisibleArray(path);
            }

            Rectangle area = Rectangle.Intersect(bounds, new Rectangle(Point.Empty, this.bitmap.Size));
            if (area.Width <= 0 || area.Height <= 0)
            {
                return 0;
            }

            double sum = 0;
            int count = 0;
            int[] row = new int[area.Width];

            BitmapData data = this.bitmap.LockBits(area, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                for (int y = 0; y < area.Height; y++)
                {
                    Marshal.Copy(new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), row, 0, area.Width);
                    int i = area.Y + y - bounds.Y;

                    for (int x = 0; x < area.Width; x++)
                    {
                        if (!visibleArray[i, area.X + x - bounds.X])
                        {
                            continue;
                        }

                        double value;
                        if (rainfallByColor.TryGetValue(row[x], out value))
                        {
                            sum += value;
                        }

                        count++;
                    }
                }
            }
            finally
            {
                this.bitmap.UnlockBits(data);
            }

            return (count == 0) ? 0 : sum / count;
        }

        /// <summary>
        /// 경계를 둘러싸는 픽셀 사각형(GetPixelBounds)에서 유역 안에 드는 픽셀을 구합니다.
        /// </summary>
        /// <returns>[행, 열] 배열. 유역 안이면 true.</returns>
        public bool[,] GetPathVisibleArray(GraphicsPath path)
        {
            Rectangle bounds = GetPixelBounds(path);
            bool[,] visible = new bool[bounds.Height, bounds.Width];
            int[] row = new int[bounds.Width];

            using (Bitmap mask = new Bitmap(bounds.Width, bounds.Height, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(mask))
                {
                    g.SmoothingMode = SmoothingMode.None;
                    g.TranslateTransform(-bounds.X, -bounds.Y);
                    g.FillPath(Brushes.White, path);
                }

                BitmapData data = mask.LockBits(new Rectangle(Point.Empty, mask.Size), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                try
                {
                    for (int i = 0; i < bounds.Height; i++)
                    {
                        Marshal.Copy(new IntPtr(data.Scan0.ToInt64() + (long)i * data.Stride), row, 0, bounds.Width);
                        for (int j = 0; j < bounds.Width; j++)
                        {
                            visible[i, j] = row[j] != 0;
                        }
                    }
                }
                finally
                {
                    mask.UnlockBits(data);
                }
            }

            return visible;
        }

        /// <summary>
        /// 경계를 빠짐없이 덮는 정수 픽셀 사각형입니다. 유역 안 픽셀 표시 배열의 크기가 됩니다.
        /// </summary>
        internal static Rectangle GetPixelBounds(GraphicsPath path)
        {
            RectangleF bounds = path.GetBounds();
            int left = (int)Math.Floor(bounds.Left);
            int top = (int)Math.Floor(bounds.Top);
            int right = (int)Math.Ceiling(bounds.Right);
            int bottom = (int)Math.Ceiling(bounds.Bottom);
            return new Rectangle(left, top, right - left + 1, bottom - top + 1);
        }

        private static Dictionary<int, double> CreateRainfallByColor()
        {
            Dictionary<int, double> map = new Dictionary<int, double>();
            using (ColorDictionary colors = new ColorDictionary())
            {
                foreach (double value in colors.Values)
                {
                    map[colors[value].ToArgb()] = value;
                }
            }

            return map;
        }
    }
}
