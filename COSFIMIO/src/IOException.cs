using System;

namespace COSFIM.IO
{
    /// <summary>
    /// 파일내 잘못된 데이터를 나타내는 에러
    /// </summary>
    public class IOException : System.IO.IOException
    {
        /// <summary>
        /// -1 means no line is known; Message then shows it as line 0.
        /// </summary>
        private int lineIndex=-1;

        /// <summary>
        /// IOException 클래스의 생성자 입니다.
        /// </summary>
        public IOException()
        { }

        /// <summary>
        /// IOException 클래스의 생성자 입니다.
        /// </summary>
        /// <param name="lineIndex">잘못된 라인의 위치</param>
        public IOException(int lineIndex)
        {
            this.lineIndex = lineIndex;
        }

        /// <summary>
        /// IOException 클래스의 생성자 입니다.
        /// </summary>
        /// <param name="message">에러 메세지</param>
        public IOException(string message)
            : base(message)
        { }

        /// <summary>
        /// IOException 클래스의 생성자 입니다.
        /// </summary>
        /// <param name="message">에러 메세지</param>
        /// <param name="lineIndex">잘못된 라인의 위치</param>
        public IOException(string message, int lineIndex)
            : base(message)
        {
            this.lineIndex = lineIndex;
        }

        /// <summary>
        /// IOException 클래스의 생성자 입니다.
        /// </summary>
        /// <param name="message">에러 메세지</param>
        /// <param name="innerException">상속 시킬 예외</param>
        public IOException(string message, Exception innerException)
            : base(message, innerException)
        { }

        /// <summary>
        /// IOException 클래스의 생성자 입니다.
        /// </summary>
        /// <param name="message">에러 메세지</param>
        /// <param name="innerException">상속 시킬 예외</param>
        /// <param name="lineIndex">잘못된 라인의 위치</param>
        public IOException(string message, Exception innerException, int lineIndex)
            : base(message, innerException)
        {
            this.lineIndex = lineIndex;
        }

        /// <summary>
        /// 에러의 메세지를 반환 합니다.
        /// </summary>
        public override string Message
        {
            get
            {
                // The index is stored 0-based and displayed 1-based, so index 4 reads as line 5.
                // This text is used even by the constructors that take no line number.
                return string.Format("{0} 번째 라인에 잘못된 데이터가 있습니다.\n{1}", this.lineIndex + 1, base.Message);
            }
        }

    }
}
