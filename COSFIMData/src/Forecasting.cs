/*
 * Holds forecast rainfall entries and a list of lake level durations with heights.
 * ForecastRainfallCollection keeps its own current time. When it holds one entry and is not used
 * as a time series, it copies that time into the entry and raises CurrentTimeChanged;
 * River.CurrentTime pushes the simulation time into every collection. LavaCollecion turns its
 * duration/height pairs into a dated table by adding each duration, in hours, to the previous
 * row's date, and both classes write their entries as one space-separated line that begins with
 * the count.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DRARODOR;
using Exception = System.Exception;
using DRARODOR.Data;

namespace COSFIM.Data
{
    #region ForecastRainfallCollection

    /// <summary>
    /// 예측 강우 데이터.
    /// </summary>
    public class ForecastRainfallCollection : List<ForecastRainfall>, IDataObject
    {
        /// <summary>
        /// 현재 시간이 변경 됐을 때 발생하는 핸들러.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void TimeChangeHandler(object sender, SimpleDateTime e);

        /// <summary>
        /// This flag alone does not decide series use: IsTime reports true whenever the collection
        /// holds more than one entry.
        /// </summary>
        private bool isTime; // 예측강우를 시계열 사용 여부.
        public event TimeChangeHandler CurrentTimeChanged;

        private string rainforeRg = "최대(75%ile/Max)_KMA";

        public ForecastRainfallCollection()
        {
        }

        public ForecastRainfallCollection(SimpleDateTime currentTime)
        {
            this.currentTime = new SimpleDateTime(currentTime);
            // Minutes are set to zero, so forecast times start on the hour. For example, 10:47
            // becomes 10:00.
            this.currentTime.Minute = 0;// 00분으로 초기화.
        }

        public void Add()
        {
            // The new entry starts at 0.0, 0.0 with the 증가감소 pattern and the collection's current
            // time. That time stays null if the parameterless constructor was used.
            this.Add(new ForecastRainfall(0.0, 0.0, ForecastRainfallPattern.증가감소, this.currentTime));
        }

        private SimpleDateTime currentTime;

        /// <summary>
        /// 예측 강우를 계산하는 현재 시간.
        /// </summary>
        public SimpleDateTime CurrentTime
        {
            get { return currentTime; }
            set 
            {
                // With a single entry and no time series, that entry must follow the collection's
                // time. With several entries, each entry keeps its own time.
                if (Count == 1 && IsTime == false)
                {
                    //Time Series를 사용하지 않는 경우 시간을 맞추어 주기 위함.
                    this[0].Time = value;
                }
                currentTime = value;

                // The event is raised on every assignment, even when the value has not changed.
                if (this.CurrentTimeChanged != null)
                {
                    this.CurrentTimeChanged(this, value);
                }
            }
        }

        /// <summary>
        /// 예측 강우를 시계열로 사용 여부.
        /// </summary>
        public bool IsTime
        {
            get 
            {
                // Two or more entries always count as a time series, whatever the stored flag
                // says.
                if (Count > 1)
                {
                    return true;
                }
                return this.isTime; 
            }
            set { this.isTime = value; }
        }
        /// <summary>
        /// 최대 강우 유형 기본 : 최대(75%ile/Max)_KMA
        /// </summary>
        public string RainforeRg
        {
            get { return rainforeRg; }
            set { rainforeRg = value; }
        }

        /// <summary>
        /// 예측 강우를 문자열로 반환.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The output is the count, a space, the entries separated by single spaces, then a
            // line break. For example, two entries a and b give "2 a b" plus a newline. An empty
            // collection gives "0 " plus a newline.
            StringBuilder builder = new StringBuilder();
            builder.Append(this.Count);

            builder.Append(" ");
            for(int i = 0; i < Count; i++)
            {
                builder.Append(this[i].ToString());
                if ( i < Count-1 )
                {
                    builder.Append(" ");
                }
            }
            builder.AppendLine();
            
            return builder.ToString();
        }

    }

    #endregion ForecastRainfallCollection

    #region Lava and LavaCollecion

    /// <summary>
    /// 호수 수위 지속 시간과 높이 정보
    /// </summary>
    public class Lava
    {
        /// <summary>
        /// A duration in hours, used by CreateDataTable to move the date forward, paired with a
        /// level height.
        /// </summary>
        private double continuanceTime;
        private double height;

        /// <summary>
        /// <see cref="Lava"/> 의 생성자 입니다.
        /// </summary>
        /// <param name="continuanceTime">지속 시간</param>
        /// <param name="height">높이</param>
        public Lava(double continuanceTime, double height)
        {
            this.continuanceTime = continuanceTime;
            this.height = height;
        }

        public override string ToString()
        {
            return String.Format("{0} {1}", continuanceTime.ToString(), height.ToString());
        }

        public double ContinuanceTime
        {
            get { return continuanceTime; }
            set { continuanceTime = value; }
        }

        public double Height
        {
            get { return height; }
            set { height = value; }
        }

    }
    /// <summary>
    /// 호수 수위 컬렉션
    /// </summary>
    public class LavaCollecion : List<Lava>
    {
        /// <summary>
        /// The collection always starts with one entry of duration 0 at the given height.
        /// </summary>
        public LavaCollecion(double height)
        {
            this.Add(new Lava(0,height));
        }


        /// <summary>
        /// 수위 지속 데이터 테이블 생성.
        /// </summary>
        /// <param name="startTime">모의 시작 시간</param>
        /// <returns></returns>
        public System.Data.DataTable CreateDataTable(DateTime startTime)
        {
            System.Data.DataTable dataTable = null;

            try
            {
                dataTable = new System.Data.DataTable();
                dataTable.Columns.Add("일자", typeof(DateTime));
                dataTable.Columns.Add("지속시간", typeof(double));
                dataTable.Columns.Add("높이", typeof(double));

                //첫번째
                System.Data.DataRow row = dataTable.NewRow();
                // The first row carries only the start date; its duration and height cells stay
                // empty. The table therefore has Count + 1 rows.
                row[0] = startTime;
                dataTable.Rows.Add(row);
                
                for (int i = 1; i <= Count; i++)
                {
                    // 날자를 지속시간 만큼 증가.
                    DateTime newTime = Convert.ToDateTime(row[0]);

                    row = dataTable.NewRow();
                    // Each row's date is the previous row's date plus this entry's duration in
                    // hours. For example, a start of 00:00 with entries of 0 and 3 hours gives
                    // rows at 00:00, 00:00 and 03:00.
                    row[0] = newTime.AddHours(this[i-1].ContinuanceTime);
                    row[1] = this[i-1].ContinuanceTime;
                    row[2] = this[i-1].Height;
                    dataTable.Rows.Add(row);
                }

            }
            catch (Exception e)
            {
                // Any failure while building the table is rethrown as a general Exception that
                // wraps the original as its inner exception.
                throw new Exception("LavaCollecion 데이터 테이블을 생성하는 중 오류가 발생 했습니다.", e);
            }


            return dataTable;
        }

        /// <summary>
        /// 호수 수위 데이터 모두 반환
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(Count.ToString());
            builder.Append(" ");

            foreach (Lava lava in this)
            {
                builder.AppendFormat("{0} ", lava.ToString());
            }


            // Each entry appends a trailing space, so the last one is removed. For example, one
            // entry (0, 5) gives "1 0 5".
            if (Count > 0)
            {
                builder.Remove(builder.Length - 1, 1);
            }


            return builder.ToString();
        }

    }

    #endregion
}
