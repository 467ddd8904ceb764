using Draw.Core;

namespace Draw.Other
{
    /// <summary>
    /// 조절점을 나타낼 때 사용하는 객체
    /// </summary>
    public class ControlPoint : Draw.Core.DrawImage
    {
        public ControlPoint()
        {
            // Name shown for a control point symbol.
            this.Name = "조절점";
            this.Image = Resource.Image.ControlPoint;
        }

        /// <summary>
        /// Clone 메소드를 지원하기 위한 복제자 생성자
        /// </summary>
        /// <param name="clone"></param>
        private ControlPoint(ControlPoint clone)
            : base(clone) { }

        public override DrawObject Clone()
        {
            return new ControlPoint(this);
        }
    }
}
