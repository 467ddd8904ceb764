namespace DRARODOR
{
    /// <summary>
    /// 저장 인터페이스
    /// </summary>
    public interface ISave
    {
        /// <summary>
        /// Returns whether the save went ahead; false means cancelled or failed.
        /// </summary>
        bool Save();
    }
}
