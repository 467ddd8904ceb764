using System.Drawing.Drawing2D;

namespace EvmeNia.Core
{
    /// <summary>
    /// 이름이 있는 유역 경계(경로) 하나입니다.
    /// </summary>
    public class PathData
    {
        /// <param name="name">유역 이름</param>
        /// <param name="path">유역 경계</param>
        public PathData(string name, GraphicsPath path)
        {
            this.Name = name;
            this.Path = path;
        }

        /// <summary>
        /// 유역 이름. 저장할 때 파일 이름이 됩니다.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 유역 경계.
        /// </summary>
        public GraphicsPath Path { get; private set; }

        /// <summary>
        /// 선택 유무.
        /// </summary>
        public bool Selected { get; set; }

        /// <summary>
        /// 경계를 둘러싸는 픽셀 사각형에서 유역 안에 드는 픽셀 표시([행, 열]).
        /// PixelWrapper.GetPathVisibleArray가 만듭니다.
        /// </summary>
        public bool[,] VisibleArray { get; set; }
    }
}
