// Stand-in for Microsoft.International.Windows.SupportType (Korean auto-complete text box):
// how the typed text is matched against the remembered entries. Written from the project's callers.
namespace Microsoft.International.Windows
{
    /// <summary>
    /// 입력한 글자와 기억된 항목을 맞추어 보는 방법
    /// </summary>
    public enum SupportType
    {
        /// <summary>
        /// 앞부분이 같은 항목. 마지막 글자는 조합 중인 한글 (ㄱ, 가 → 강) 도 맞는 것으로 봅니다.
        /// </summary>
        Korean,

        /// <summary>
        /// 초성 검색 : 자음만 입력한 글자는 그 초성으로 시작하는 한글 글자와 맞습니다 (ㅎㄱ → 홍길동).
        /// </summary>
        HangulSearch,

        /// <summary>
        /// 입력한 글자가 항목의 어디에든 들어 있으면 맞습니다.
        /// </summary>
        CharsetSubset
    }
}
