/*
 * Holds the descriptive and timing settings of a data set and converts them to and from a
 * line-based text form. Parse reads eight lines in a fixed order: name, description, current time,
 * start time, time unit, then the three time intervals. ToString writes the same eight lines in
 * the same order, followed by the EOM end marker. Line breaks inside the description are replaced
 * by the NewLine marker on write and restored on read, which keeps the description on one line.
 * End is neither written nor read by these two methods.
 */
using System;
using System.Text;

using DRARODOR;

namespace FLDWAV.Data
{
    /// <summary>
    /// 기본자료
    /// </summary>
    internal class DefaultData : IParseable
    {
        private const string ENDKEY = "EOM";
        /// <summary>
        /// Written in place of line breaks in the description, so the description takes exactly one
        /// line of the data file.
        /// </summary>
        private const string NewLine = "改行";

        private string name;
        private string desc = string.Empty;
        /// <summary>
        /// All three dates start at construction time; End changes only through its setter.
        /// </summary>
        private DateTime start = DateTime.Now;
        private DateTime current = DateTime.Now;
        private DateTime end = DateTime.Now;
        private int timeUnit = 60;
        private int firstTime;
        private int secondTime;
        private int thirdTime;

        /// <summary>
        /// 생성자
        /// </summary>
        public DefaultData()
        {
        }

        /// <summary>
        /// 이름을 지정하는 생성자
        /// </summary>
        public DefaultData( string name )
            : this()
        {
            this.name = name;
        }

        /// <summary>
        /// 기본 자료 설명
        /// </summary>
        public string Description
        {
            get
            {
                return desc;
            }
            set
            {
                desc = value;
            }
        }

        /// <summary>
        /// 데이터 이름
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
        }

        /// <summary>
        /// 자료 시작 일시
        /// </summary>
        public DateTime Start
        {
            get
            {
                return start;
            }
            set
            {
                start = value;
            }
        }

        /// <summary>
        /// 자료의 <c>DateTime.Now</c> 일시
        /// </summary>
        public DateTime Current
        {
            get
            {
                return current;
            }
            set
            {
                current = value;
            }
        }

        /// <summary>
        /// 자료의 종료 일시
        /// </summary>
        public DateTime End
        {
            get
            {
                return end;
            }
            set
            {
                end = value;
            }
        }

        /// <summary>
        /// 자료의 시간 간격 단위(분단위)
        /// </summary>
        public int TimeUnit
        {
            get
            {
                return timeUnit;
            }
            set
            {
                timeUnit = value;
            }
        }

        /// <summary>
        /// 첫번째 자료 생성 시간 간격
        /// </summary>
        public int FirstTime
        {
            get
            {
                return firstTime;
            }
            set
            {
                firstTime = value;
            }
        }

        /// <summary>
        /// 두번째 자료 생성 시간 간격
        /// </summary>
        public int SecondTime
        {
            get
            {
                return secondTime;
            }
            set
            {
                secondTime = value;
            }
        }

        /// <summary>
        /// 세번째 자료 생성 시간 간격
        /// </summary>
        public int ThirdTime
        {
            get
            {
                return thirdTime;
            }
            set
            {
                thirdTime = value;
            }
        }

        #region IParseable 멤버

        /// <summary>
        /// 입력받은 모든 문자를 분석하여 개체를 초기화 하는 메소드
        /// </summary>
        /// <param name="lines">분석할 문자열 배열</param>
        public void Parse( string[] lines )
        {
            // Fewer than eight lines throws; extra lines such as the EOM marker are ignored.
            if( lines.Length < 8 )
            {
                throw new ArgumentException( "데이터가 부족 합니다." );
            }

            this.name = lines[0];
            // Turns each marker back into Environment.NewLine, so a description with \n endings
            // comes back with the platform line ending.
            this.desc = lines[1].Replace( NewLine, Environment.NewLine );
            // A failed TryParse is not reported; it sets the field to DateTime.MinValue, replacing
            // the construction-time default.
            DateTime.TryParse( lines[2], out this.current );
            DateTime.TryParse( lines[3], out this.start );

            // On a failed parse the field becomes 0, replacing the default of 60 minutes; the
            // three intervals likewise fall to 0.
            int.TryParse( lines[4], out this.timeUnit );
            int.TryParse( lines[5], out this.firstTime );
            int.TryParse( lines[6], out this.secondTime );
            int.TryParse( lines[7], out this.thirdTime );
        }

        #endregion

        /// <summary>
        /// Data 파일에 저장하기 위한 문자열로 반환하는 메소드
        /// </summary>
        /// <returns>자료 파일에 저장하기 위한 문자열</returns>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder( 200 );

            builder.AppendLine( this.name );
            // The platform newline is replaced first, so on Windows \r\n becomes one marker rather
            // than a marker plus a stray \r; bare \n is replaced next.
            builder.AppendLine( this.desc.Replace( Environment.NewLine, NewLine ).Replace( "\n", NewLine ) );
            // Written to the minute, so seconds are lost when the text is parsed back.
            builder.AppendLine( this.current.ToString( "yyyy-MM-dd HH:mm" ) );
            builder.AppendLine( this.start.ToString( "yyyy-MM-dd HH:mm" ) );
            builder.AppendLine( this.timeUnit.ToString() );
            builder.AppendLine( this.firstTime.ToString() );
            builder.AppendLine( this.secondTime.ToString() );
            builder.AppendLine( this.thirdTime.ToString() );
            builder.AppendLine( ENDKEY );

            return builder.ToString();
        }
    }
}
