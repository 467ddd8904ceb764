using System;

namespace DRARODOR.Data
{
    /// <summary>
    /// ToString(format, provider)에 넘기는 사용자 정의 서식
    /// </summary>
    public abstract class CustomFormatter : ICustomFormatter, IFormatProvider
    {
        /// <summary>
        /// arg를 문자열로 바꿉니다.
        /// </summary>
        public abstract string Format(string format, object arg, IFormatProvider formatProvider);

        /// <summary>
        /// ICustomFormatter를 요청받으면 자신을 돌려줍니다.
        /// </summary>
        public object GetFormat(Type formatType)
        {
            return formatType == typeof(ICustomFormatter) ? this : null;
        }
    }
}
