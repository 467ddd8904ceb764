namespace COSFIM.IO
{
    /// <summary>
    /// OutAnalysisReader로 읽은 데이터를 표현하는 클래스입니다.
    /// </summary>
    public class OutAnalysisData
    {
        /// <summary>
        /// Backing field for Total; the property exposes it under that name.
        /// </summary>
        private double total;
        private double real;
        private double rate;

        /// <summary>
        /// 총 발전량
        /// </summary>
        public double Total
        {
            // Plain pass-through with no range check, so Rate may hold any double.
            get { return total; }
            set { total = value; }
        }

        /// <summary>
        /// 실발전량
        /// </summary>
        public double Real
        {
            get { return real; }
            set { real = value; }
        }

        /// <summary>
        /// 이용율
        /// </summary>
        public double Rate
        {
            get { return rate; }
            set { rate = value; }
        }
    }
}
