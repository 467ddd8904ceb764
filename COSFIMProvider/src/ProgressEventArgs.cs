/*
 * Event data carrying a progress message and a percent that are fixed at construction. The
 * providers raise it with 0 at the start of a step or on failure, with intermediate values during
 * a step, and with 100 when it completes.
 */
using System;

namespace COSFIM.Provider
{
    /// <summary>
    /// 진행상황을 표시하는 이벤트 매개변수 입니다.
    /// </summary>
    public class ProgressEventArgs : EventArgs
	{
		string message;
		int percent;

        #region Constractors

        public ProgressEventArgs(string message, int percent)
		{
			this.message = message;
			this.percent = percent;
		}

        #endregion

        public string Message
		{
			get
			{
				return this.message;
			}
		}

		public int Percent
		{
			get
			{
				return this.percent;
			}
		}
	}
}
