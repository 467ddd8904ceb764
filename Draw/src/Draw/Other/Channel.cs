namespace Draw.Other
{
    /// <summary>
    /// 하도를 나타낼 때 사용하는 객체
    /// </summary>
    public sealed class Channel : Draw.Core.DrawImage
    {
        public Channel()
        {
            // Name shown for a channel symbol.
            this.Name = "하도";
            this.Image = Resource.Image.Channel;
        }

        /// <summary>
        /// Clone 메소드를 지원하기 위한 복제자 생성자
        /// </summary>
        /// <param name="clone"></param>
        private Channel(Channel clone)
            : base(clone) { }

        public override Draw.Core.DrawObject Clone()
        {
            return new Channel(this);
        }
    }
}
