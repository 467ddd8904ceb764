using System.Drawing;

namespace Visual.Core.Data
{
    /// <summary>
    /// 좌표를 정규화하는 도우미 클래스입니다.
    /// </summary>
    internal class NormalizedHelper
    {
        private NormalizedHelper()
        {
        }

        /// <summary>
        /// 두 꼭지점 좌표로부터 너비와 높이가 음수가 아닌 사각형을 구합니다.
        /// </summary>
        public static Rectangle Rectangle(int x1, int y1, int x2, int y2)
        {
            // Swapping the coordinates makes the rectangle the same whichever corner the drag
            // started from; for example (10, 5) to (2, 8) becomes x 2, y 5, width 8 and height 3.
            if (x2 < x1)
            {
                int tempX = x2;
                x2 = x1;
                x1 = tempX;
            }

            if (y2 < y1)
            {
                int tempY = y2;
                y2 = y1;
                y1 = tempY;
            }

            return new System.Drawing.Rectangle(x1, y1, x2 - x1, y2 - y1);
        }

        /// <summary>
        /// 두 점으로부터 너비와 높이가 음수가 아닌 사각형을 구합니다.
        /// </summary>
        public static Rectangle Rectangle(Point p1, Point p2)
        {
            return Rectangle(p1.X, p1.Y, p2.X, p2.Y);
        }
    }
}
