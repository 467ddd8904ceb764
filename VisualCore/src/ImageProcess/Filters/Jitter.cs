/*
 * Makes a new 32-bit ARGB bitmap where each pixel is copied from a random pixel up to radius away,
 * clamped to the image edges. Apply copies source rows into an int array, fills a second array by
 * random lookup, then writes it row by row into the new bitmap. The Random instance is shared by
 * every call on one filter.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using DRARODOR.ImageProcess.Base;

namespace DRARODOR.ImageProcess.Filters
{
    /// <summary>
    /// 각 픽셀을 반경 안의 임의 픽셀로 바꾸어 경계를 흩뜨리는 필터(잔상 처리)입니다.
    /// 색상을 섞지 않으므로 결과에는 원본에 있던 색상만 남습니다.
    /// </summary>
    internal class Jitter : IFilter
    {
        private readonly int radius;
        private readonly Random random = new Random();

        /// <param name="radius">픽셀을 가져올 최대 거리(픽셀)</param>
        public Jitter(int radius)
        {
            this.radius = radius;
        }

        public Bitmap Apply(Bitmap image)
        {
            int width = image.Width;
            int height = image.Height;
            int[] source = new int[width * height];
            int[] target = new int[width * height];

            BitmapData data = image.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < height; y++)
            {
                // Rows are copied one at a time because Stride may include padding, so the array
                // holds exactly width pixels per row.
                Marshal.Copy(new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), source, y * width, width);
            }
            image.UnlockBits(data);

            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    // Next excludes its upper bound, so offsets run from -radius to +radius; with
                    // radius 3 and x = 1, an offset of -3 gives -2, clamped to 0.
                    int sx = Math.Min(width - 1, Math.Max(0, x + this.random.Next(-this.radius, this.radius + 1)));
                    int sy = Math.Min(height - 1, Math.Max(0, y + this.random.Next(-this.radius, this.radius + 1)));
                    target[y * width + x] = source[sy * width + sx];
                }
            }

            Bitmap result = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            data = result.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < height; y++)
            {
                Marshal.Copy(target, y * width, new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), width);
            }
            result.UnlockBits(data);

            return result;
        }
    }
}
