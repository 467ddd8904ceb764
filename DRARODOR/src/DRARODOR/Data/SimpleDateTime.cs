using System;
using System.Globalization;

namespace DRARODOR.Data
{
    /// <summary>
    /// 분 단위 날짜시간 (저장 형식 yyyyMMddHHmm)
    /// </summary>
    [Serializable]
    public class SimpleDateTime : IFormattable
    {
        private const string StoredFormat = "yyyyMMddHHmm";
        private DateTime date;

        /// <summary>
        /// DateTime.MinValue로 생성
        /// </summary>
        public SimpleDateTime()
        {
        }

        /// <summary>
        /// 날짜시간으로 생성
        /// </summary>
        public SimpleDateTime(DateTime date)
        {
            this.date = date;
        }

        /// <summary>
        /// "yyyy-MM-dd HH:mm" 문자열로 생성
        /// </summary>
        public SimpleDateTime(string text)
            : this(DateTime.ParseExact(text.Trim(), "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture))
        {
        }

        /// <summary>
        /// 복사 생성
        /// </summary>
        public SimpleDateTime(SimpleDateTime other)
            : this(other.date)
        {
        }

        /// <summary>
        /// 년, 월, 일, 시, 분으로 생성
        /// </summary>
        public SimpleDateTime(int year, int month, int day, int hour, int minute)
            : this(new DateTime(year, month, day, hour, minute, 0))
        {
        }

        /// <summary>
        /// 날짜시간
        /// </summary>
        public DateTime Date
        {
            get { return date; }
            set { date = value; }
        }

        public int Year
        {
            get { return date.Year; }
            set { date = date.AddYears(value - date.Year); }
        }

        public int Month
        {
            get { return date.Month; }
            set { date = date.AddMonths(value - date.Month); }
        }

        public int Day
        {
            get { return date.Day; }
            set { date = date.AddDays(value - date.Day); }
        }

        public int Hour
        {
            get { return date.Hour; }
            set { date = date.AddHours(value - date.Hour); }
        }

        public int Minute
        {
            get { return date.Minute; }
            set { date = date.AddMinutes(value - date.Minute); }
        }

        /// <summary>
        /// "yyyyMMddHHmm" 문자열을 읽습니다.
        /// </summary>
        public static SimpleDateTime Parse(string text)
        {
            return new SimpleDateTime(DateTime.ParseExact(text.Trim(), StoredFormat, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// 두 날짜의 차이 (a - b)
        /// </summary>
        public static TimeSpan Compare(DateTime a, DateTime b)
        {
            return a - b;
        }

        /// <summary>
        /// 저장 형식 (yyyyMMddHHmm)
        /// </summary>
        public override string ToString()
        {
            return ToString(StoredFormat);
        }

        /// <summary>
        /// DateTime 서식으로 씁니다.
        /// </summary>
        public string ToString(string format)
        {
            return date.ToString(format, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// provider가 ICustomFormatter를 주면 그것으로, 아니면 DateTime 서식으로 씁니다.
        /// </summary>
        public string ToString(string format, IFormatProvider provider)
        {
            ICustomFormatter formatter = provider == null ? null : provider.GetFormat(typeof(ICustomFormatter)) as ICustomFormatter;
            if (formatter != null)
                return formatter.Format(format, this, provider);
            return date.ToString(format ?? StoredFormat, provider);
        }
    }
}
