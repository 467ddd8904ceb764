using System;
namespace DRARODOR
{
    /// <summary>
    /// Shares its name with System.Exception inside this namespace, so code under DRARODOR that
    /// writes plain "Exception" gets this type, not the framework one.
    /// </summary>
    public class Exception : System.Exception
    {
        /// <summary>
        /// 기본 생성자
        /// </summary>
        public Exception()
        {
        }
        /// <summary>
        /// 예외메시지로 생성
        /// </summary>
        /// <param name="message">예외메시지</param>
        public Exception(string message) : base(message)
        {
        }
        /// <summary>
        /// 예외메시지, 내부예외로 생성
        /// </summary>
        public Exception(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
