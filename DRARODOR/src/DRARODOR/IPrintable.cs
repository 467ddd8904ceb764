namespace DRARODOR
{
    /// <summary>
    /// 인쇄가능 인터페이스
    /// </summary>
    public interface IPrintable
    {
        /// <summary>
        /// Prints the object; it returns nothing.
        /// </summary>
        void Print();
    }
}
