namespace DRARODOR
{
    /// <summary>
    /// 읽기 인터페이스
    /// </summary>
    public interface ILoad
    {
        /// <summary>
        /// Returns whether the load went ahead; false means cancelled or failed.
        /// </summary>
        bool Load();
    }
}
