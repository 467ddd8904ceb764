using System;
using System.Drawing.Drawing2D;

namespace Draw.Core
{
    /// <summary>
    /// 배경 이미지 정보
    /// </summary>
    [CLSCompliant(true)]
    public class BackData
    {
        #region 인스턴스 멤버

        private readonly BackMode mode;
        private readonly object value;

        #endregion

        /// <summary>
        /// Hidden so every instance carries a mode and value chosen at construction.
        /// </summary>
        private BackData() { }

        /// <summary>
        /// BackData 인스턴스를 초기화합니다.
        /// </summary>
        /// <param name="mode">BackMode</param>
        /// <param name="value">값</param>
        public BackData(BackMode mode, object value)
        {
            this.mode = mode;
            this.value = value;
        }

        /// <summary>
        /// 백그라운드 이미지 Mode
        /// </summary>
        public BackMode Mode
        {
            get { return mode; }
        }

        /// <summary>
        /// 백그라운드 이미지 값
        /// </summary>
        public object Value
        {
            get { return value; }
        }
    }
}
