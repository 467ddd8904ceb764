using System;

namespace Visual.Core.Data
{
    /// <summary>
    /// 진행 상황(백분율과 안내 문구)을 알리는 이벤트 정보입니다.
    /// </summary>
    internal class ProgressEventArgs : EventArgs
    {
        /// <param name="progress">진행률(0~100)</param>
        /// <param name="text">안내 문구</param>
        public ProgressEventArgs(int progress, string text)
        {
            this.Progress = progress;
            this.Text = text;
        }

        /// <summary>
        /// 진행률(0~100).
        /// </summary>
        public int Progress { get; private set; }

        /// <summary>
        /// 안내 문구.
        /// </summary>
        public string Text { get; private set; }
    }
}
