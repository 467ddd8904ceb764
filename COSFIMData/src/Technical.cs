/*
 * Keeps the technical discharge settings: a water level, the inherited time, and up to ValueLength
 * pairs of volume and duration in a fixed array. ToString writes the water level, the time, a Y/N
 * flag that is N only when ValueLength is 0, the count, then a line of volumes and a line of
 * durations.
 */
using System;
using System.Text;

namespace COSFIM.Data
{
    public class Technical : DecisionTime
    {
        private double planFloodWaterLevel; //계획 홍수위
        
        private double alwaysMaxWaterLevel;

        private double floodLimitWaterLevel; //홍수기 제한수위
           
        private double waterLevel;

        private int valueLength;

        public override string ToString()
        {
            StringBuilder content = new StringBuilder(256);
            try
            {

                content.Append(waterLevel.ToString("0.00"));
                content.AppendLine();
                content.Append(Time);
                content.AppendLine();

                content.Append(valueLength == 0 ? "N" : "Y");
                content.AppendLine();

                content.Append(valueLength);
                content.AppendLine();

                // 발전량
                for (int i = 0; i < valueLength; i++)
                {
                    // Each value is followed by a space, so the line ends with a trailing space
                    // before the break.
                    content.AppendFormat("{0} ", value[i].UseWaterValume.ToString("0.00"));
                }

                content.AppendLine();

                // 운영시간
                for (int i = 0; i < valueLength; i++)
                {
                    content.AppendFormat("{0} ", value[i].ContinuanceTime.ToString("0.00"));
                }

                content.AppendLine();
            }
            catch (Exception ex)
            {
                throw new Exception("Technical 데이터를 문자열로 변환하는 중 오류가 발생 했습니다.", ex);
            }
            return content.ToString();
        }

        #region Property
        /// <summary>
        /// 계획 홍수위
        /// </summary>
        public double PlanFloodWaterLevel
        {
            get { return planFloodWaterLevel; }
            set { planFloodWaterLevel = value; }
        }

        public double AlwaysMaxWaterLevel
        {
            get { return alwaysMaxWaterLevel; }
            set { alwaysMaxWaterLevel = value; }
        }
        
        /// <summary>
        /// 홍수기 제한수위
        /// </summary>
        public double FloodLimitWaterLevel
        {
            get { return floodLimitWaterLevel; }
            set { floodLimitWaterLevel = value; }
        }
           
        public double WaterLevel
        {
            get { return waterLevel; }
            set { waterLevel = value; }
        }

        public int ValueLength
        {
            get { return valueLength; }
            set
            {
                // Growing the count fills the new slots with zero pairs; for example, going from 2
                // to 4 creates Value[2] and Value[3]. Shrinking leaves the old entries in the
                // array. A count above Value's length throws IndexOutOfRangeException.
                if (valueLength < value)
                {
                    for (int i = valueLength; i < value; i++)
                    {
                        Value[i] = new UseWaterVolumeContinuanceTime(0, 0);
                    }
                }
                valueLength = value;
            }
        }

        /// <summary>
        /// Replacing the array doesn't change ValueLength, so the new array must be at least that
        /// long for ToString.
        /// </summary>
        public UseWaterVolumeContinuanceTime[] Value
        {
            get { return value; }
            set { this.value = value; }
        }

        /// <summary>
        /// Ten slots by default, each null until ValueLength grows over it.
        /// </summary>
        private UseWaterVolumeContinuanceTime[] value = new UseWaterVolumeContinuanceTime[10];
        #endregion
    }
}
