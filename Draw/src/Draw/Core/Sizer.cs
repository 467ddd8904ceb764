using System;
using System.Drawing;

namespace Draw.Core
{
    /// <summary>
    /// 그려진 객체의 크기를 표시하는 클래스
    /// </summary>
    [CLSCompliant(true)]
    public class Sizer
    {
        /// <summary>
        /// Nominal handle size in pixels; line handles size themselves from the pen width instead.
        /// </summary>
        public const int SIZER_SIZE = 5;

        #region 인스턴스 멤버

        /// <summary>
        /// Starts empty, so IsContain returns false until a rectangle is assigned.
        /// </summary>
        private Rectangle rect = Rectangle.Empty;

        #endregion

        #region 생성자

        /// <summary>
        /// 사이저 클래스의 인스턴스를 초기화 합니다. 
        /// </summary>
        public Sizer() { }

        /// <summary>
        /// 사용자가 지정한 사각영역을 갖는 사이저 클래스의 인스턴스를 초기화합니다.
        /// </summary>
        /// <param name="rect"></param>
        public Sizer(Rectangle rect)
        {
            this.rect = rect;
        }

        #endregion

        /// <summary>
        /// 지정된 위치가 사이저 영역 포함하는지 여부
        /// </summary>
        /// <param name="location">체크할 위치정보</param>
        /// <returns>지정한 위치가 사이저 영역에 포함되면 true를 반환하고 그렇지 않으면 false를 반환합니다.</returns>
        public bool IsContain(Point location)
        {
            return rect.Contains(location);
        }

        /// <summary>
        /// 현재 사이저의 클라이언트 영역에 대한 Rectangle를 가져오거나 설정합니다.
        /// </summary>
        public Rectangle ClientRect
        {
            get { return rect; }
            set { rect = value; }
        }
    }
}
