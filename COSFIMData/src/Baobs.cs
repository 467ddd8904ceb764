/*
 * Holds observed rainfall for a set of small basins as one series of doubles per basin, indexed by
 * time step, with -999 marking a missing value. Parse and ToString use a text form made of a step
 * count followed by one numbered row per step. Query instead fills the series from a provider's
 * DataTable, mapping basin numbers to station codes through the NumberAndCode list. The basin
 * count is set at construction or by ReLoad, and the step count through the Count setter. Query
 * stores its start time so the next Query can write the held values back over rows with matching
 * timestamps.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using DRARODOR;
using Exception = System.Exception;
using DRARODOR.Data;
using COSFIM.Provider;

namespace COSFIM.Data
{
    /// <summary>
    /// Baobs : BAsinObserved
    /// </summary>
    public class Baobs : IDataObject, IParseable
    {
        /// <summary>
        /// Missing-value marker; new slots start with it, and Query uses it for basins that have no
        /// station code.
        /// </summary>
        internal const int NullValue = -999;

        public event EventHandler QueryStart;
        public event EventHandler QueryEnd;

        #region 생성자
        /// <summary>
        /// Creates smallBasinCount series, each with count NullValue slots.
        /// </summary>
        public Baobs(int count, int smallBasinCount)
        {
            this.count = count;
            data = new List<BaobsData>(smallBasinCount);
            for (int i = 0; i < smallBasinCount; i++)
            {
                data.Add(new BaobsData(count));
            }
        }
        #endregion

        /// <summary>
        /// Grows or shrinks the number of series to smallBasinCount and leaves existing values
        /// alone; surplus series are dropped from the end.
        /// </summary>
        internal void ReLoad(int smallBasinCount)
        {
            if (data.Count < smallBasinCount)
            {
                int count = smallBasinCount - data.Count;
                // Added series copy the first series' length, or get one slot if there are none;
                // for example, 3 series of 24 steps reloaded to 5 gain two series of 24 NullValue
                // entries.
                int dataCount = 1;

                if (data.Count > 0)
                {
                    dataCount = data[0].Count;
                }

                for (int i = 0; i < count; i++)
                {
                    data.Add(new BaobsData(dataCount));
                }

                return;
            }

            if (data.Count > smallBasinCount)
            {
                int count = data.Count - smallBasinCount;

                for (int i = 0; i < count; i++)
                {
                    data.RemoveAt(data.Count - 1);
                }
            }
        }

        #region Method
        /// <summary>
        /// Returns the code of the first entry with this 1-based basin number, or an empty string
        /// if none matches; expects NumberAndCodes to be assigned.
        /// </summary>
        public string NumberToCode(int number)
        {
            foreach (NumberAndCode numberAndCode in numberAndCodes)
            {
                if (numberAndCode.Number == number)
                {
                    return numberAndCode.Code;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// 복제본 생성
        /// </summary>
        /// <returns>복제본 return</returns>
        public Baobs Clone()
        {
            // Builds an object of the same shape, then swaps in element-by-element copies of each
            // series so no lists are shared; event handlers are not carried over.
            Baobs baobs = new Baobs(this.count, this.data.Count);

            for (int i = 0; i < data.Count; i++)
            {
                BaobsData copy = new BaobsData(0);
                for (int j = 0; j < data[i].Count; j++)
                {
                    copy.Add(data[i][j]);
                }
                baobs.data[i] = copy;
            }

            if (start != null)
            {
                baobs.start = new SimpleDateTime(start);
            }

            if (numberAndCodes != null)
            {
                // NumberAndCode is a struct, so the copied list holds independent values.
                baobs.numberAndCodes = new List<NumberAndCode>(numberAndCodes);
            }

            return baobs;
        }

        #region IParseable 멤버

        public void Parse(string[] fileData)
        {
            // The basin count comes from the existing series, not from the file; Validate advances
            // indexer, and its value is reported on failure.
            int indexer = 0;            

            try
            {
                for (int i = 0; i < data.Count; i++)
                {
                    data[i].Clear();
                }

                string[] _data = null;
                _data = ValidateHelper.Validate(fileData, ref indexer, 1);

                count = int.Parse(_data[0]);

                for (int i = 0; i < count; i++)
                {
                    _data = ValidateHelper.Validate(fileData, ref indexer, 0);

                    for (int j = 0; j < data.Count; j++)
                    {
                        // Token 0 of each row, the step number that ToString writes, is skipped;
                        // token j+1 goes to series j.
                        data[j].Add(double.Parse(_data[j + 1]));
                    }
                }
            }
            catch (Exception ex)
            {
                throw new COSFIM.IO.IOException(ex.Message, ex, indexer);
            }
        }

        #region DB 관련
        /// <summary>
        /// 강우데이터 가져오기
        /// </summary>
        /// <param name="provider">provider</param>
        /// <param name="start">시작날짜</param>
        /// <param name="current">끝날짜</param>
        /// <param name="timeUnit">시간단위</param>
        public void Query(BaseProvider provider, SimpleDateTime start, SimpleDateTime current, int timeUnit)
        {
            Query(provider, start, current, timeUnit, true);
        }

        /// <summary>
        /// 강우데이터 가져오기
        /// </summary>
        /// <param name="provider">provider</param>
        /// <param name="start">시작날짜</param>
        /// <param name="current">끝날짜</param>
        /// <param name="timeUnit">시간단위</param>
        /// <param name="replace">레이더 데이터가 있다면 그 시간에 강우 데이터를 교체할 것인지 체크</param>
        public void Query(BaseProvider provider, SimpleDateTime start, SimpleDateTime current, int timeUnit, bool replace)
        {
            OnQueryStart(EventArgs.Empty);

            // Each returned row carries the timestamp in column 0 and is read by station code for
            // the basin values.
            DataTable dt = provider.GetSmallBasinRainFall(start, current, timeUnit, RadarCodes);

            // Columns are the timestamp, then "1" to N, one per basin, each defaulting to
            // NullValue so a basin without a code stays missing.
            DataTable newTable = new DataTable();
            newTable.Columns.Add("일시");

            for (int i = 0; i < data.Count; i++)
            {
                DataColumn column = new DataColumn((i + 1).ToString());
                column.DefaultValue = NullValue;
                newTable.Columns.Add(column);
            }

            foreach (DataRow dr in dt.Rows)
            {
                DataRow newRow = newTable.NewRow();
                newRow[0] = dr[0];

                for (int i = 0; i < data.Count; i++)
                {
                    string code = NumberToCode(i + 1);

                    if (!string.IsNullOrEmpty(code))
                    {
                        newRow[i + 1] = dr[code];
                    }
                }

                newTable.Rows.Add(newRow);
            }

            // Needs a previous Query to have set start, and must run before Count is reset below,
            // since it reads the old step count and values.
            if (replace && this.start != null)
            {
                ReplaceRadarData(newTable, timeUnit);
            }

            // The setter resizes every series to the row count; the getter then gives the basin
            // count, so row j of column i+1 becomes step j of series i.
            Count = newTable.Rows.Count;

            for (int i = 0; i < Count; i++)
            {
                for (int j = 0; j < this[i].Count; j++)
                {
                    this[i][j] = Convert.ToDouble(newTable.Rows[j][i + 1]);
                }
            }

            // Kept so the next call can rebuild the timestamps of the values held now.
            this.start = new SimpleDateTime(start);
            OnQueryEnd(EventArgs.Empty);
        }

        /// <summary>
        /// 레이더데이터로 강우데이터를 수정하는 메소드
        /// </summary>
        /// <param name="table">DataTable</param>
        /// <param name="timeUnit">시간단위</param>
        private void ReplaceRadarData(DataTable table, int timeUnit)
        {
            // For held step i, the expected stamp is start plus timeUnit × i minutes, formatted as
            // yyyy-MM-dd HH:mm and compared as text with the row's column 0; with timeUnit 10,
            // step 3 matches the row 30 minutes after start. A match overwrites that row with
            // every basin's held value.
            for (int i = 0; i < DataCount; i++)
            {
                foreach (DataRow dr in table.Rows)
                {
                    DateTime date = start.Date;

                    if (date.AddMinutes(timeUnit * i).ToString("yyyy-MM-dd HH:mm") == dr[0].ToString())
                    {
                        for (int j = 0; j < Count; j++)
                        {
                            dr[j + 1] = this.data[j][i];
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 텍스트 값 생성
        /// </summary>
        /// <returns>텍스트 값 return</returns>
        public override string ToString()
        {
            // Writes the step count, then for each step its 1-based number and each basin's value
            // separated by spaces, which is the layout Parse reads; using data[0] means at least
            // one series must exist.
            StringBuilder builder = new StringBuilder();
            builder.Append(data[0].Count.ToString());
            builder.AppendLine();

            for (int i = 0; i < data[0].Count; i++)
            {
                builder.Append(i + 1);
                builder.Append(" ");

                for (int j = 0; j < data.Count; j++)
                {
                    builder.Append(data[j][i].ToString());
                    if (j < data.Count - 1)
                    {
                        builder.Append(" ");
                    }
                }

                builder.AppendLine();
            }

            return builder.ToString();
        }
        #endregion
        #endregion

        #region 이벤트 처리
        protected virtual void OnQueryStart(EventArgs e)
        {
            // The local copy keeps an unsubscribe between the null check and the call from causing
            // a null invocation.
            EventHandler handler = QueryStart;

            if (handler != null)
                handler(this, e);
        }
        protected virtual void OnQueryEnd(EventArgs e)
        {
            EventHandler handler = QueryEnd;

            if (handler != null)
                handler(this, e);
        }
        #endregion

        #region 속성
        public bool IsRadar
        {
            get { return numberAndCodes != null; }
        }

        public int DataCount
        {
            // Step count read from the first series; assumes all series share its length.
            get { return data[0].Count; }
        }

        /// <summary>
        /// The getter gives the number of series, but the setter changes the step count of every
        /// series. Growing appends NullValue, so 10 steps set to 12 adds two per series; one less
        /// removes the last entry, and the same value changes nothing.
        /// </summary>
        public int Count
        {
            get { return this.data.Count; }
            set
            {
                if (value > DataCount)
                {
                    int count = value - DataCount;

                    for (int i = 0; i < count; i++)
                    {
                        for (int j = 0; j < Count; j++)
                        {
                            this.data[j].Add(NullValue);
                        }
                    }
                }
                else if (value + 1 == DataCount)
                {
                    for (int j = 0; j < Count; j++)
                    {
                        this[j].RemoveAt(DataCount - 1);
                    }
                }
                else
                {
                    // Other shrinks remove index value repeatedly. Example: 10 steps set to 4
                    // removes index 4 six times, leaving 4 values.
                    int count = DataCount - value;

                    for (int i = 0; i < count; i++)
                    {
                        for (int j = 0; j < Count; j++)
                        {
                            this[j].RemoveAt(value);
                        }
                    }
                }
            }
        }

        public List<BaobsData> Data
        {
            get { return data; }
        }

        public BaobsData this[int index]
        {
            get { return data[index]; }
            set { data[index] = value; }
        }

        /// <summary>
        /// 숫자와 관측소코드 리스트
        /// </summary>
        internal List<NumberAndCode> NumberAndCodes
        {
            get { return numberAndCodes; }
            set { numberAndCodes = value; }
        }

        /// <summary>
        /// 숫자와 관측소코드 리스트에 있는 코드 배열 값
        /// </summary>
        internal string[] RadarCodes
        {
            get
            {
                string[] values = new string[numberAndCodes.Count];

                for (int i = 0; i < values.Length; i++)
                {
                    values[i] = numberAndCodes[i].Code;
                }

                return values;
            }
        }
        #endregion

        #region Field
        /// <summary>
        /// Step count given at construction or read by Parse; Clone passes it to the new object.
        /// </summary>
        int count;
        readonly List<BaobsData> data;
        List<NumberAndCode> numberAndCodes;
        /// <summary>
        /// Start of the last Query; while it is null, Query skips ReplaceRadarData.
        /// </summary>
        SimpleDateTime start;
        #endregion
    }

    /// <summary>
    /// One basin's series; the constructor fills count slots with NullValue.
    /// </summary>
    public class BaobsData : IDataObject
    {
        readonly List<double> innerList;
        public BaobsData(int count)
        {
            innerList = new List<double>(count);
            for (int i = 0; i < count; i++)
            {
                Add();
            }
        }

        #region Method

        public void Add()
        {
            Add(Baobs.NullValue);
        }

        public void Add(double value)
        {
            innerList.Add(value);
        }

        public void RemoveAt(int index)
        {
            innerList.RemoveAt(index);
        }

        public void Clear()
        {
            innerList.Clear();
        }
        #endregion

        #region 속성
        public int Count
        {
            get { return innerList.Count; }
        }

        public double this[int index]
        {
            get { return innerList[index]; }
            set { innerList[index] = value; }
        }
        #endregion
    }

    /// <summary>
    /// 숫자와 관측소 코드를 가지고 있는 구조체
    /// </summary>
    internal struct NumberAndCode
    {
        int number;
        string code;

        public NumberAndCode(int number, string code)
        {
            this.number = number;
            this.code = code;
        }

        #region 속성
        public int Number
        {
            get { return number; }
            set { number = value; }
        }

        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        #endregion
    }
}
