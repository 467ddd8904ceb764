namespace Draw.Other
{
    /// <summary>
    /// 주요수위지점을 나타낼 때 사용하는 객체
    /// </summary>
    public sealed class OBSWL : Draw.Core.DrawImage
    {
        public OBSWL()
        {
            // Name shown for a major water-level station symbol.
            this.Name = "주요수위지점";
            this.Image = Resource.Image.OBSWL;
        }

        /// <summary>
        /// Clone 메소드를 지원하기 위한 복제자 생성자
        /// </summary>
        /// <param name="clone"></param>
        private OBSWL(OBSWL clone)
            : base(clone) { }

        public override Draw.Core.DrawObject Clone()
        {
            return new OBSWL(this);
        }
    }
}
