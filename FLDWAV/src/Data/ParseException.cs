using System;

namespace FLDWAV.Data
{
    /// <summary>
    /// 수리모형 입력 자료를 해석하는 중 발생한 오류를 나타냅니다.
    /// </summary>
    [Serializable]
    public class ParseException : System.Exception
    {
        /// <summary>
        /// 오류 메시지와 원인이 된 예외로 초기화합니다.
        /// </summary>
        public ParseException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
