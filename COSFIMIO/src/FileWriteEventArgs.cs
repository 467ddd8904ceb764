using System;

namespace COSFIM.IO
{
    /// <summary>
    /// FileWrite 이벤트에 제공할 EventArgs 입니다.
    /// </summary>
    public class FileWriteEventArgs : EventArgs
    {
        private const int MAX = 100;
        private const int MIN = 0;
        private string text;
        private int percent;

        /// <summary>
        /// FileWriteEventArgs 클래스의 생성자 입니다.
        /// </summary>
        /// <param name="text"> 나타내고 하는 메세지</param>
        /// <param name="percent">파일 쓰기의 진행상황</param>
        public FileWriteEventArgs(string text, int percent)
        {
            this.text = text;
            // Out-of-range values are clamped rather than rejected; 150 becomes 100 and -5 becomes
            // 0.
            if (percent > MAX)
                percent = MAX;
            if (percent < MIN)
                percent = MIN;

            this.percent = percent;
        }

        /// <summary>
        /// 통보할 메세지
        /// </summary>
        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        /// <summary>
        /// 파일쓰기의 진행 %
        /// -100을 넘으면 100으로 -0보다 낮으면 0으로 자동변환
        /// </summary>
        public int Percent
        {
            get { return percent; }
            set
            {
                if (value > MAX)
                    value = MAX;
                if (value < MIN)
                    value = MIN;
                percent = value;
            }
        }
    }

}
