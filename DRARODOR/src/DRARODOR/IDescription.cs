namespace DRARODOR
{
	/// <summary>
	/// 설명을 설정하는 인터페이스
	/// </summary>
    public interface IDescription
    {
        /// <summary>
        /// Text describing the object, readable and writable.
        /// </summary>
        string Text { get; set; }
    }
}
