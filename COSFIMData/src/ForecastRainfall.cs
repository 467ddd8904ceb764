/*
 * Holds one forecast rainfall event: an amount, a duration, a pattern and the time it occurs.
 * ToString writes eight space-separated tokens, with the pattern as its integer value and the time
 * as year, month, day, hour and minute. Clone copies through the protected constructor.
 */
using DRARODOR.Data;
using System;

namespace COSFIM.Data
{
    /// <summary>
    /// 예측 강우량 데이터
    /// </summary>
    public class ForecastRainfall : IDataObject, ICloneable
    {
        double rainfall;
        double continuanceTime;
        /// <summary>
        /// Used when the parameterless constructor leaves the pattern unset.
        /// </summary>
        ForecastRainfallPattern pattern = ForecastRainfallPattern.증가감소;
        /// <summary>
        /// Not set by the parameterless constructor; ToString and Clone read its parts, so it must
        /// be assigned first.
        /// </summary>
        SimpleDateTime time;

        public ForecastRainfall()
        {
        }

        public ForecastRainfall(double rainfall, double continuanceTime, ForecastRainfallPattern pattern, SimpleDateTime time)
        {
            this.rainfall = rainfall;
            this.continuanceTime = continuanceTime;
            this.pattern = pattern;
            this.time = time;
        }

        /// <summary>
        /// 복제본 생성 생성자
        /// </summary>
        /// <param name="clone"></param>
        protected ForecastRainfall(ForecastRainfall clone)
        {
            this.rainfall = clone.rainfall;
            this.continuanceTime = clone.continuanceTime;
            this.pattern = clone.pattern;
            // A new SimpleDateTime is made so the clone and the source do not share one time
            // object.
            this.time = new SimpleDateTime(clone.time);
        }

        public override string ToString()
        {
            // No padding is applied, so a minute of 5 is written as 5, not 05.
            return string.Format("{0} {1} {2} {3} {4} {5} {6} {7}", 
                rainfall, continuanceTime, (int)pattern, time.Year, time.Month, time.Day, time.Hour, time.Minute);
        }

        /// <summary>
        /// 강우량
        /// </summary>
        public double Rainfall
        {
            get { return rainfall; }
            set { rainfall = value; }
        }

        /// <summary>
        /// 지속 시간
        /// </summary>
        public double ContinuanceTime
        {
            get { return continuanceTime; }
            set { continuanceTime = value; }
        }

        /// <summary>
        /// 강우 패턴
        /// </summary>
        public ForecastRainfallPattern Pattern
        {
            get { return pattern; }
            set { pattern = value; }
        }

        /// <summary>
        /// 발생 시간
        /// </summary>
        public SimpleDateTime Time
        {
            get { return time; }
            set { time = value; }
        }

        /// <summary>
        /// 복제본 생성
        /// </summary>
        /// <returns></returns>
        public ForecastRainfall Clone()
        {
            ForecastRainfall clone = new ForecastRainfall(this);
            return clone;
        }

        /// <summary>
        /// Explicit ICloneable member that returns the typed copy.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
