using DRARODOR.Data;

namespace COSFIM.IO
{
    /// <summary>
    /// INReader로 읽은 데이터를 표현하는 클래스 입니다.
    /// </summary>
    public class INData
    {
        /// <summary>
        /// This holds the reference passed in and does not copy it.
        /// </summary>
        private SimpleDateTime date;
        private int timeInterval;
        private double waterLevel;
        private double generationQ;
        private double spillQ1;

        /// <summary>
        /// 파일에서 읽어드린 일자를 반환합니다.
        /// </summary>
        public SimpleDateTime SimpleDateTime
        {
            get { return date; }
            set { date = value; }
        }

        /// <summary>
        /// [현재 사용되지 않음]
        /// 파일에서 읽어드린 시간을 반환합니다.
        /// </summary>
        public int TimeInterval
        {
            // INReader always stores 0 here.
            get { return timeInterval; }
            set { timeInterval = value; }
        }

        /// <summary>
        /// 파일에서 읽어드린 수위값을 반환합니다.
        /// </summary>
        public double WaterLevel
        {
            get { return waterLevel; }
            set { waterLevel = value; }
        }

        /// <summary>
        /// 파일에서 읽어드린 방류량값을 반환합니다.
        /// </summary>
        public double GenerationQ
        {
            // Filled from column 2 of the IN line.
            get { return generationQ; }
            set { generationQ = value; }
        }

        /// <summary>
        /// 파일에서 읽어드린 유입량값을 반환합니다.
        /// </summary>
        public double SpillQ1
        {
            // Filled from column 3 of the IN line.
            get { return spillQ1; }
            set { spillQ1 = value; }
        }
    }
}
