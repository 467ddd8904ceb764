namespace Draw.Other
{
    /// <summary>
    /// 조정지를 나타낼 때 사용하는 객체
    /// </summary>
    public class RegulatingPondage : Draw.Core.DrawImage
    {
        public RegulatingPondage()
        {
            // Name shown for a regulating pond symbol.
            this.Name = "조정지";
            this.Image = Resource.Image.RegulatingPondage;
        }

        /// <summary>
        /// Clone 메소드를 지원하기 위한 복제자 생성자
        /// </summary>
        /// <param name="clone"></param>
        private RegulatingPondage(RegulatingPondage clone)
            : base(clone) { }

        public override Draw.Core.DrawObject Clone()
        {
            return new RegulatingPondage(this);
        }
    }
}
