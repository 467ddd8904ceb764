namespace DRARODOR
{
    /// <summary>
    /// 파싱가능 인터페이스
    /// </summary>
    public interface IParseable
    {
        /// <summary>
        /// Builds the object from text lines, such as those from ReadLines.
        /// </summary>
        void Parse(string[] lines);
    }
}
