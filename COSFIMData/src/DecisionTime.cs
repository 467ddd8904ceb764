namespace COSFIM.Data
{
	/// <summary>
	/// DecisionTime에 대한 요약 설명입니다.
	/// </summary>
	public class DecisionTime : DRARODOR.Data.IDataObject
	{
        double time;

        #region Method
        /// <summary>
        /// 텍스트 값 생성
        /// </summary>
        /// <returns>텍스트 값 return</returns>
        public override string ToString()
        {
            // Uses the current culture's number format, so the decimal separator follows the
            // machine settings.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(64);
            builder.Append(time.ToString());
            builder.AppendLine();

            return builder.ToString();
        }
        #endregion

        #region 속성
        /// <summary>
        /// 시간
        /// </summary>
        public double Time
        {
            get { return time; }
            set { time = value; }
        }
        #endregion
    }
}
